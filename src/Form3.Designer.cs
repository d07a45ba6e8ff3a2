namespace GalleNix
{
    partial class Form3
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBox0 = new System.Windows.Forms.TextBox();
            this.label_best = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox0
            // 
            this.textBox0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox0.Location = new System.Drawing.Point(12, 12);
            this.textBox0.Multiline = true;
            this.textBox0.Name = "textBox0";
            this.textBox0.ReadOnly = true;
            this.textBox0.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox0.Size = new System.Drawing.Size(760, 80);
            // 
            // label_best
            // 
            this.label_best.AutoSize = true;
            this.label_best.Location = new System.Drawing.Point(12, 100);
            this.label_best.Name = "label_best";
            this.label_best.Text = "Best:";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(12, 122);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(760, 330);
            this.textBox1.WordWrap = false;
            // 
            // Form3
            // 
            this.ClientSize = new System.Drawing.Size(784, 464);
            this.Controls.Add(this.textBox0);
            this.Controls.Add(this.label_best);
            this.Controls.Add(this.textBox1);
            this.Name = "Form3";
            this.Text = "Parameter identification";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox textBox0;
        private System.Windows.Forms.Label label_best;
        private System.Windows.Forms.TextBox textBox1;
    }
}
