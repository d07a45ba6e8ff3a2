/*
 * Opening a project finds its model file, loads it into Fl and lists its model kinds in the combo
 * box. Choosing a kind rebuilds model_pass and fills the grid with that kind's elements. Save,
 * sort, multi-calculation and identification then work from the same Fl, filename_model,
 * model_pass and grid, so a project has to be opened and, for save and identification, a model
 * chosen first.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace GalleNix
{
    /// <summary>
    /// Main window: opens a project file, shows one model kind's elements and parameters in the
    /// grid, and starts save, sort, multi-calculation and parameter identification on that model.
    /// </summary>
    public partial class Form1 : Form
    {
        private FileIO Fl = new FileIO();
        /// <summary>
        /// Stays empty until a project is opened; save, sort and identification all hand it to
        /// FileIO.
        /// </summary>
        private string filename_model = "";
        // Model name, parameter count, then the parameter names, as Multi_Calculate builds total_data.
        private ArrayList model_pass = new ArrayList();

        public Form1()
        {
            InitializeComponent();
            textBox_hymco.Text = Application.StartupPath;
        }

        private void button_open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Project file (*ProjectFile.xml)|*ProjectFile.xml|All files (*.*)|*.*";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    open_project(ofd.FileName);
                }
            }
        }

        public void open_project(string file_project)
        {//the model file stands beside the project file
            // A new FileIO is made for each project, so the name lists read below belong to this
            // project only.
            Fl = new FileIO();
            // The directory comes from the project path and the file name from pro_to_xmlfile. A
            // project under C:\p gives C:\p joined with the returned name.
            filename_model = Path.Combine(Path.GetDirectoryName(file_project), Fl.pro_to_xmlfile(file_project));
            Fl.check_file(filename_model);
            // Clearing here keeps columns and model kinds of an earlier project from staying on
            // screen.
            dataGridView1.Columns.Clear();
            comboBox_model.Items.Clear();
            for (int i = 0; i < Fl.Element_model_name.Count; i++)
            {
                comboBox_model.Items.Add(Fl.Element_model_name[i]);
            }
        }

        private void comboBox_model_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items were added in Element_model_name order, so the index also selects the matching
            // entry of ALL_Para_name.
            show_model(comboBox_model.SelectedIndex);
        }

        private void show_model(int index)
        {//one row per element, one column per parameter, then one group column per parameter
            ArrayList para_name = (ArrayList)Fl.ALL_Para_name[index];
            // For a model "M" with parameters a and b, model_pass becomes ["M", 2, "a", "b"].
            model_pass = new ArrayList();
            model_pass.Add(Fl.Element_model_name[index]);
            model_pass.Add(para_name.Count);
            model_pass.AddRange(para_name);
            ArrayList buf = Fl.file_in(filename_model, 0, model_pass);

            dataGridView1.Columns.Clear();
            for (int j = 0; j < para_name.Count; j++)
            {
                dataGridView1.Columns.Add(para_name[j].ToString(), para_name[j].ToString());
            }
            for (int j = 0; j < para_name.Count; j++)
            {
                dataGridView1.Columns.Add("Group_" + para_name[j], "Group " + para_name[j]);
            }
            // file_in gives the model name, the element name and the values of each element in turn.
            int width = para_name.Count + 2;
            // With two parameters, width is 4, so a buf of 8 entries gives rows at i = 0 and 4.
            // The i + width <= Count test drops a trailing incomplete entry.
            for (int i = 0; i + width <= buf.Count; i += width)
            {
                int row = dataGridView1.Rows.Add();
                // The element name goes in the row header; parameter_identification reads it back
                // from there.
                dataGridView1.Rows[row].HeaderCell.Value = buf[i + 1];
                for (int j = 0; j < para_name.Count; j++)
                {
                    dataGridView1[j, row].Value = buf[i + 2 + j];
                    // "*" marks a value that belongs to no group.
                    dataGridView1[para_name.Count + j, row].Value = "*";
                }
            }
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Model file (*.xml)|*.xml";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    save_model(sfd.FileName);
                }
            }
        }

        public void save_model(string filename_out)
        {//the grid values go into a new model file and its project file
            // The original model is read in mode 1, the edited values come from the grid, and
            // file_out writes both into filename_out.
            ArrayList buf_out = Fl.file_in(filename_model, 1, model_pass);
            ArrayList buf_datagridview = Fl.read_datagrid(dataGridView1, 1);
            Fl.file_out(filename_model, filename_out, buf_out, buf_datagridview, model_pass);
        }

        private void button_sort_Click(object sender, EventArgs e)
        {
            sort_model();
        }

        public void sort_model()
        {//writes NewSCF.xml beside GalleNix.exe
            Fl.Alignment(filename_model, Fl.All_Elementname_Number, Fl.Component_Line, Fl.All_Element_Model_name, Fl.Element_model_name);
        }

        private void button_multi_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    multi_calculation(ofd.FileName);
                }
            }
        }

        public void multi_calculation(string file_data)
        {
            // The hymco folder is whatever the text box holds, which starts as the application's
            // startup path.
            new Multi_Calculate().multi_calculate(file_data, textBox_hymco.Text);
        }

        private void button_identify_Click(object sender, EventArgs e)
        {
            parameter_identification();
        }

        public void parameter_identification()
        {//group numbers 0, 1, 2, ... typed into the group columns
            // Reads the count that show_model stored as an int, so a model must have been shown
            // first.
            int para_count = (int)model_pass[1];
            int group_count = 0;
            for (int c = para_count; c < dataGridView1.Columns.Count; c++)
            {
                // Rows.Count - 1 leaves out the grid's trailing new-row line.
                for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
                {
                    if (dataGridView1[c, r].Value.ToString() != "*")
                    {
                        // group_count is one past the largest group number. Entries 0 and 2 give
                        // 3, and group 1 then stays null below.
                        group_count = Math.Max(group_count, int.Parse(dataGridView1[c, r].Value.ToString()) + 1);
                    }
                }
            }
            string[] columns = new string[group_count];
            string[] rows = new string[group_count];
            for (int c = para_count; c < dataGridView1.Columns.Count; c++)
            {
                for (int r = 0; r < dataGridView1.Rows.Count - 1; r++)
                {
                    if (dataGridView1[c, r].Value.ToString() != "*")
                    {
                        int g = int.Parse(dataGridView1[c, r].Value.ToString());
                        // columns[g] gathers each value in group g, tab-separated, and rows[g]
                        // gathers matching "element parameter" labels.
                        columns[g] += dataGridView1[c - para_count, r].Value + "\t";
                        rows[g] += dataGridView1.Rows[r].HeaderCell.Value + " " + dataGridView1.Columns[c - para_count].HeaderText + "\t";
                    }
                }
            }
            ArrayList x_value = new ArrayList();
            ArrayList para_info = new ArrayList();
            for (int g = 0; g < group_count; g++)
            {
                // A group's initial value is its first collected value: "0.3\t0.5\t" gives "0.3".
                // An empty group gives "".
                x_value.Add(columns[g] == null ? "" : columns[g].Split('\t')[0]);
                para_info.Add(rows[g]);
            }
            new Parameter_Identification().parameter_identify(x_value, para_info, textBox_hymco.Text, model_pass, dataGridView1, filename_model, columns, rows);
        }
    }
}
