/*
 * The constructor shows one row per group with its number, labels and initial value. OK copies the
 * settings into the public fields and sets check_ok before closing; Cancel closes with check_ok
 * still false, so a caller can tell them apart. Minimum_data, Initial_data and Maximum_data read
 * the edited grid afterwards.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GalleNix
{
    /// <summary>
    /// Settings of a parameter identification: the bounds and initial value of each group, the
    /// number of model runs, the series to compare and the objective.
    /// </summary>
    public partial class Form2 : Form
    {
        public bool check_ok = false;
        public int Cal_count;
        public string Filename_of_cal;
        public string Filename_of_obs;
        public string Modelname;
        public string Ob_func;
        public string Time_type;
        public bool Check_out;

        public Form2(ArrayList x_value, ArrayList para_info)
        {
            InitializeComponent();
            // Selecting the first entries means Ob_func and Time_type are never empty on OK.
            comboBox_ob_func.SelectedIndex = 0;
            comboBox_time_type.SelectedIndex = 0;
            for (int i = 0; i < x_value.Count; i++)
            {
                // Minimum and maximum start as empty strings for the user to fill in.
                dataGridView1.Rows.Add(i, para_info[i], "", x_value[i], "");
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The control's range of 1 to 1000000 keeps this cast in range.
            Cal_count = (int)numericUpDown_cal_count.Value;
            Filename_of_cal = textBox_cal.Text;
            Filename_of_obs = textBox_obs.Text;
            Modelname = textBox_modelname.Text;
            // The shown text of the entry is stored, not its index.
            Ob_func = comboBox_ob_func.Text;
            Time_type = comboBox_time_type.Text;
            Check_out = checkBox_out.Checked;
            check_ok = true;
            Close();
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        public ArrayList Minimum_data()
        {
            return column_data(2);
        }

        public ArrayList Initial_data()
        {
            return column_data(3);
        }

        public ArrayList Maximum_data()
        {
            return column_data(4);
        }

        private ArrayList column_data(int column)
        {//one entry per group
            ArrayList data = new ArrayList();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Values are returned as held by the cell, without parsing. With user row adding
                // off, there is one row per group.
                data.Add(dataGridView1[column, i].Value);
            }
            return data;
        }
    }
}
