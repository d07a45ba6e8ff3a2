namespace GalleNix
{
    partial class Form2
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column_group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_para = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_min = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_init = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_max = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_cal_count = new System.Windows.Forms.Label();
            this.numericUpDown_cal_count = new System.Windows.Forms.NumericUpDown();
            this.label_cal = new System.Windows.Forms.Label();
            this.textBox_cal = new System.Windows.Forms.TextBox();
            this.label_obs = new System.Windows.Forms.Label();
            this.textBox_obs = new System.Windows.Forms.TextBox();
            this.label_modelname = new System.Windows.Forms.Label();
            this.textBox_modelname = new System.Windows.Forms.TextBox();
            this.label_ob_func = new System.Windows.Forms.Label();
            this.comboBox_ob_func = new System.Windows.Forms.ComboBox();
            this.label_time_type = new System.Windows.Forms.Label();
            this.comboBox_time_type = new System.Windows.Forms.ComboBox();
            this.checkBox_out = new System.Windows.Forms.CheckBox();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cal_count)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_group,
            this.Column_para,
            this.Column_min,
            this.Column_init,
            this.Column_max});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(640, 180);
            this.Column_group.HeaderText = "Group";
            this.Column_group.ReadOnly = true;
            this.Column_group.Width = 50;
            this.Column_para.HeaderText = "Parameters";
            this.Column_para.ReadOnly = true;
            this.Column_para.Width = 200;
            this.Column_min.HeaderText = "Minimum";
            this.Column_init.HeaderText = "Initial";
            this.Column_max.HeaderText = "Maximum";
            // 
            // label_cal_count
            // 
            this.label_cal_count.AutoSize = true;
            this.label_cal_count.Location = new System.Drawing.Point(12, 205);
            this.label_cal_count.Text = "Number of runs";
            // 
            // numericUpDown_cal_count
            // 
            this.numericUpDown_cal_count.Location = new System.Drawing.Point(160, 202);
            this.numericUpDown_cal_count.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_cal_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_cal_count.Name = "numericUpDown_cal_count";
            this.numericUpDown_cal_count.Size = new System.Drawing.Size(100, 20);
            this.numericUpDown_cal_count.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label_cal
            // 
            this.label_cal.AutoSize = true;
            this.label_cal.Location = new System.Drawing.Point(12, 233);
            this.label_cal.Text = "Calculated series file";
            // 
            // textBox_cal
            // 
            this.textBox_cal.Location = new System.Drawing.Point(160, 230);
            this.textBox_cal.Name = "textBox_cal";
            this.textBox_cal.Size = new System.Drawing.Size(492, 20);
            // 
            // label_obs
            // 
            this.label_obs.AutoSize = true;
            this.label_obs.Location = new System.Drawing.Point(12, 261);
            this.label_obs.Text = "Observed series file";
            // 
            // textBox_obs
            // 
            this.textBox_obs.Location = new System.Drawing.Point(160, 258);
            this.textBox_obs.Name = "textBox_obs";
            this.textBox_obs.Size = new System.Drawing.Size(492, 20);
            // 
            // label_modelname
            // 
            this.label_modelname.AutoSize = true;
            this.label_modelname.Location = new System.Drawing.Point(12, 289);
            this.label_modelname.Text = "Model name";
            // 
            // textBox_modelname
            // 
            this.textBox_modelname.Location = new System.Drawing.Point(160, 286);
            this.textBox_modelname.Name = "textBox_modelname";
            this.textBox_modelname.Size = new System.Drawing.Size(200, 20);
            // 
            // label_ob_func
            // 
            this.label_ob_func.AutoSize = true;
            this.label_ob_func.Location = new System.Drawing.Point(12, 317);
            this.label_ob_func.Text = "Objective function";
            // 
            // comboBox_ob_func
            // 
            this.comboBox_ob_func.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ob_func.Items.AddRange(new object[] {
            "Nash指標",
            "流量誤差比率",
            "ピーク流量誤差",
            "ピーク生起位相差",
            "流出ボリューム誤差"});
            this.comboBox_ob_func.Location = new System.Drawing.Point(160, 314);
            this.comboBox_ob_func.Name = "comboBox_ob_func";
            this.comboBox_ob_func.Size = new System.Drawing.Size(200, 21);
            // 
            // label_time_type
            // 
            this.label_time_type.AutoSize = true;
            this.label_time_type.Location = new System.Drawing.Point(12, 345);
            this.label_time_type.Text = "Time type";
            // 
            // comboBox_time_type
            // 
            this.comboBox_time_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_time_type.Items.AddRange(new object[] {
            "s",
            "date"});
            this.comboBox_time_type.Location = new System.Drawing.Point(160, 342);
            this.comboBox_time_type.Name = "comboBox_time_type";
            this.comboBox_time_type.Size = new System.Drawing.Size(100, 21);
            // 
            // checkBox_out
            // 
            this.checkBox_out.AutoSize = true;
            this.checkBox_out.Location = new System.Drawing.Point(160, 372);
            this.checkBox_out.Name = "checkBox_out";
            this.checkBox_out.Text = "Write the result file";
            // 
            // button_ok
            // 
            this.button_ok.Location = new System.Drawing.Point(496, 400);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 25);
            this.button_ok.Text = "OK";
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.Location = new System.Drawing.Point(577, 400);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 25);
            this.button_cancel.Text = "Cancel";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(664, 437);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label_cal_count);
            this.Controls.Add(this.numericUpDown_cal_count);
            this.Controls.Add(this.label_cal);
            this.Controls.Add(this.textBox_cal);
            this.Controls.Add(this.label_obs);
            this.Controls.Add(this.textBox_obs);
            this.Controls.Add(this.label_modelname);
            this.Controls.Add(this.textBox_modelname);
            this.Controls.Add(this.label_ob_func);
            this.Controls.Add(this.comboBox_ob_func);
            this.Controls.Add(this.label_time_type);
            this.Controls.Add(this.comboBox_time_type);
            this.Controls.Add(this.checkBox_out);
            this.Controls.Add(this.button_ok);
            this.Controls.Add(this.button_cancel);
            this.Name = "Form2";
            this.Text = "Parameter identification settings";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_cal_count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_group;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_para;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_min;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_init;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_max;
        private System.Windows.Forms.Label label_cal_count;
        private System.Windows.Forms.NumericUpDown numericUpDown_cal_count;
        private System.Windows.Forms.Label label_cal;
        private System.Windows.Forms.TextBox textBox_cal;
        private System.Windows.Forms.Label label_obs;
        private System.Windows.Forms.TextBox textBox_obs;
        private System.Windows.Forms.Label label_modelname;
        private System.Windows.Forms.TextBox textBox_modelname;
        private System.Windows.Forms.Label label_ob_func;
        private System.Windows.Forms.ComboBox comboBox_ob_func;
        private System.Windows.Forms.Label label_time_type;
        private System.Windows.Forms.ComboBox comboBox_time_type;
        private System.Windows.Forms.CheckBox checkBox_out;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.Button button_cancel;
    }
}
