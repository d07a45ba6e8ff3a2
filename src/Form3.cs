using System;
using System.IO;
using System.Windows.Forms;

namespace GalleNix
{
    /// <summary>
    /// Progress of a parameter identification: messages, one result row per run and the best
    /// score so far. Each call repaints the window, since the identification loop holds the UI
    /// thread.
    /// </summary>
    public partial class Form3 : Form
    {
        private double best_value = 0;
        /// <summary>
        /// -1 means no run yet, so the first score is taken whatever its sign.
        /// </summary>
        private int best_count = -1;

        public Form3()
        {
            InitializeComponent();
        }

        public void textDisplay0(string text)
        {
            textBox0.AppendText(text + Environment.NewLine);
            Refresh();
        }

        public void textDisplay1(string text)
        {
            textBox1.AppendText(text + Environment.NewLine);
            Refresh();
        }

        public void best(double value, int count)
        {//every objective's fitness is higher for a better fit
            // Strictly greater: on a tie the earlier run stays best.
            if (best_count < 0 || value > best_value)
            {
                best_value = value;
                best_count = count;
            }
            label_best.Text = best_text();
            Refresh();
        }

        private string best_text()
        {// run numbers start at 1, as in the result rows
            // Example: count 0 shows as run 1.
            return "Best: " + best_value + " (run " + (best_count + 1) + ")";
        }

        public void fileOutput(DataGridView dataGridView1, string[] columns, string[] rows, string ob_func)
        {//written to the current folder, the hymco folder
            // Half the columns: assumes Form1's layout of n value columns followed by n group
            // columns.
            int para_count = dataGridView1.Columns.Count / 2;
            using (StreamWriter sw = new StreamWriter("Parameter_identification_result.txt"))
            {
                sw.WriteLine("Objective: " + ob_func);
                sw.WriteLine(best_text());
                for (int g = 0; g < columns.Length; g++)
                {
                    string value = "";
                    for (int c = para_count; c < dataGridView1.Columns.Count; c++)
                    {
                        for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
                        {
                            if (dataGridView1[c, r].Value.ToString() == g.ToString())
                            {
                                // If a group holds several cells, the last found in
                                // column-then-row order is written.
                                value = dataGridView1[c - para_count, r].Value.ToString();
                            }
                        }
                    }
                    sw.WriteLine("No." + g + " Group\t" + rows[g] + value);
                }
                // The run rows follow the group lines.
                sw.Write(textBox1.Text);
            }
        }
    }
}
