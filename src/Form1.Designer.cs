namespace GalleNix
{
    partial class Form1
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
            this.label_hymco = new System.Windows.Forms.Label();
            this.textBox_hymco = new System.Windows.Forms.TextBox();
            this.button_open = new System.Windows.Forms.Button();
            this.button_save = new System.Windows.Forms.Button();
            this.button_sort = new System.Windows.Forms.Button();
            this.button_multi = new System.Windows.Forms.Button();
            this.button_identify = new System.Windows.Forms.Button();
            this.comboBox_model = new System.Windows.Forms.ComboBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_hymco
            // 
            this.label_hymco.AutoSize = true;
            this.label_hymco.Location = new System.Drawing.Point(12, 15);
            this.label_hymco.Name = "label_hymco";
            this.label_hymco.Text = "hymco folder";
            // 
            // textBox_hymco
            // 
            this.textBox_hymco.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_hymco.Location = new System.Drawing.Point(100, 12);
            this.textBox_hymco.Name = "textBox_hymco";
            this.textBox_hymco.Size = new System.Drawing.Size(660, 20);
            // 
            // button_open
            // 
            this.button_open.Location = new System.Drawing.Point(12, 42);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(90, 25);
            this.button_open.Text = "Open";
            this.button_open.Click += new System.EventHandler(this.button_open_Click);
            // 
            // button_save
            // 
            this.button_save.Location = new System.Drawing.Point(108, 42);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(90, 25);
            this.button_save.Text = "Save";
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // button_sort
            // 
            this.button_sort.Location = new System.Drawing.Point(204, 42);
            this.button_sort.Name = "button_sort";
            this.button_sort.Size = new System.Drawing.Size(90, 25);
            this.button_sort.Text = "Sort";
            this.button_sort.Click += new System.EventHandler(this.button_sort_Click);
            // 
            // button_multi
            // 
            this.button_multi.Location = new System.Drawing.Point(300, 42);
            this.button_multi.Name = "button_multi";
            this.button_multi.Size = new System.Drawing.Size(130, 25);
            this.button_multi.Text = "Multi-calculation";
            this.button_multi.Click += new System.EventHandler(this.button_multi_Click);
            // 
            // button_identify
            // 
            this.button_identify.Location = new System.Drawing.Point(436, 42);
            this.button_identify.Name = "button_identify";
            this.button_identify.Size = new System.Drawing.Size(170, 25);
            this.button_identify.Text = "Parameter identification";
            this.button_identify.Click += new System.EventHandler(this.button_identify_Click);
            // 
            // comboBox_model
            // 
            this.comboBox_model.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_model.Location = new System.Drawing.Point(12, 75);
            this.comboBox_model.Name = "comboBox_model";
            this.comboBox_model.Size = new System.Drawing.Size(200, 21);
            this.comboBox_model.SelectedIndexChanged += new System.EventHandler(this.comboBox_model_SelectedIndexChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 105);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 120;
            this.dataGridView1.Size = new System.Drawing.Size(748, 380);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(772, 497);
            this.Controls.Add(this.label_hymco);
            this.Controls.Add(this.textBox_hymco);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.button_save);
            this.Controls.Add(this.button_sort);
            this.Controls.Add(this.button_multi);
            this.Controls.Add(this.button_identify);
            this.Controls.Add(this.comboBox_model);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Form1";
            this.Text = "GalleNix";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_hymco;
        private System.Windows.Forms.TextBox textBox_hymco;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.Button button_sort;
        private System.Windows.Forms.Button button_multi;
        private System.Windows.Forms.Button button_identify;
        private System.Windows.Forms.ComboBox comboBox_model;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
