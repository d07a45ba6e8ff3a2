/*
 * Starts the Windows Forms app: enables visual styles, keeps GDI text rendering as the default,
 * and runs Form1 until it closes.
 */
using System;
using System.Windows.Forms;

namespace GalleNix
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1()); //Form1是主表单
        }
    }
}
