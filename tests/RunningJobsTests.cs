using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalleNix.Tests
{
    // Multi-calculation and parameter identification with the stand-ins and the example model,
    // in a copy of the hymco folder that the build makes (bin).
    public class RunningJobsTests
    {
        static string HymcoCopy()
        {
            DirectoryInfo up = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(up.FullName, "bin", "hymco.exe")))
                up = up.Parent;
            string from = Path.Combine(up.FullName, "bin");
            string to = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (string file in new[] { "cmd.exe", "hymco.exe", "SCE-UA.exe", "sample.xml", "sampleProjectFile.xml", "multi.txt", "obs.csv", "in/rain.csv", "in2/rain.csv" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(to, file)));
                File.Copy(Path.Combine(from, file), Path.Combine(to, file));
            }
            Directory.SetCurrentDirectory(to);
            return to;
        }

        // Runs the job while a timer answers each modal window that it opens.
        static void Answering(Action<Form> answer, Action job)
        {
            // A Windows Forms timer raises Tick on this thread only while a message loop runs
            // there, such as a modal window's, so the answers happen inside the job's dialogs; the
            // list is copied first because answering can close forms and change OpenForms.
            using (Timer timer = new Timer())
            {
                timer.Interval = 200;
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        answer(form);
                };
                timer.Start();
                job();
            }
        }

        static Form1 Start(string hymco)
        {
            Form1 form = new Form1();
            Form1Tests.Find<TextBox>(form, "textBox_hymco").Text = hymco;
            return form;
        }

        [Fact]
        public void Multi_calculation_runs_hymco_once_per_block()
        {
            string hymco = HymcoCopy();
            Answering(f => f.Close(), () => Start(hymco).multi_calculation(Path.Combine(hymco, "multi.txt")));

            string log = File.ReadAllText(Path.Combine(hymco, "multi_log.txt"));
            Assert.Contains(@"Basin(2): f=0.8 k=0.2 in\rain.csv -> out\basin2.csv", log);
            Assert.Contains(@"Basin(1): f=0.9 k=0.3 in\rain.csv -> out\basin1.csv", log);
            Assert.Contains(@"Basin(2): f=0.5 k=0.5 in2\rain.csv -> out2\basin2.csv", log);
            // The model written for the runs is left holding the second block's paths.
            string model = File.ReadAllText(Path.Combine(hymco, "Multi_Calculate.xml"));
            Assert.Contains(@"Value=""in2\rain.csv""", model);
            Assert.Contains(@"Value=""out2\basin2.csv""", model);
        }

        [Fact]
        public void Parameter_identification_runs_the_optimiser_and_hymco_in_turn()
        {
            string hymco = HymcoCopy();
            Form1 form = Start(hymco);
            form.open_project(Path.Combine(hymco, "sampleProjectFile.xml"));
            Form1Tests.Find<ComboBox>(form, "comboBox_model").SelectedIndex = 0;
            DataGridView grid = Form1Tests.Find<DataGridView>(form, "dataGridView1");
            grid[4, 0].Value = "0";
            grid[5, 0].Value = "1";
            // The answer fills two rows of the settings window's grid, asks for five runs, names
            // the computed and observed series and presses OK.
            Answering(f =>
            {
                DataGridView groups = Form1Tests.Find<DataGridView>(f, "dataGridView1");
                for (int g = 0; g < 2; g++)
                {
                    groups[2, g].Value = "0.1";
                    groups[4, g].Value = "1";
                }
                Form1Tests.Find<NumericUpDown>(f, "numericUpDown_cal_count").Value = 5;
                Form1Tests.Find<TextBox>(f, "textBox_cal").Text = "out/basin2.csv";
                Form1Tests.Find<TextBox>(f, "textBox_obs").Text = "obs.csv";
                Form1Tests.Find<CheckBox>(f, "checkBox_out").Checked = true;
                Form1Tests.Find<Button>(f, "button_ok").PerformClick();
            }, form.parameter_identification);

            Form3 progress = Application.OpenForms.OfType<Form3>().Single();
            string[] runs = Form1Tests.Find<TextBox>(progress, "textBox1").Lines.Where(l => l.Length > 0).ToArray();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, runs.Select(l => l.Split(' ')[0]));
            Assert.StartsWith("1 ", runs[0]);
            Assert.EndsWith("0.5       0.5       1", runs[0]);
            // The result file holds the objective, the best line, one line per parameter with the
            // value left in the main grid, then the progress window's run lines; the written model
            // carries that value, and no cmpeeInitParam.dat is left in the folder.
            string[] result = File.ReadAllLines(Path.Combine(hymco, "Parameter_identification_result.txt"));
            Assert.Equal("Objective: Nash指標", result[0]);
            Assert.Equal(Form1Tests.Find<Label>(progress, "label_best").Text, result[1]);
            Assert.Equal("No.0 Group\tBasin(2) f\t" + grid[0, 0].Value, result[2]);
            Assert.Equal("No.1 Group\tBasin(2) k\t" + grid[1, 0].Value, result[3]);
            Assert.Equal(runs, result.Skip(4));
            Assert.Contains("Value=\"" + grid[0, 0].Value + "\"", File.ReadAllText(Path.Combine(hymco, "Parameter_identification.xml")));
            Assert.False(File.Exists(Path.Combine(hymco, "cmpeeInitParam.dat")));
            progress.Close();
        }
    }
}
