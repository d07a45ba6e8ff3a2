/*
 * Runs a parameter search in which SCE-UA.exe runs alongside while this code evaluates parameter
 * sets with hymco. After checking the group columns and taking settings from a Form2 dialog, it
 * writes bounds and a counter to exchange files in hymco_dir, starts SCE-UA.exe, and runs hymco
 * once with the initial values. Then, for each later evaluation, it waits for a new line in
 * cmpeeUpdateParam.dat, copies its values into the grid, rewrites the project XML, reruns hymco
 * and writes the objective value to a cmpeeObjVal file. Progress is shown in a Form3 window, and
 * the exchange files are deleted at the end. read_calculate runs hymco once for a given project
 * file.
 */
using System;
using System.Text;
using System.Linq;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

namespace GalleNix
{
    class Parameter_Identification
    {

        /// <summary>
        /// Returns without running anything if a group column is inconsistent or the dialog is not
        /// confirmed. model_pass[1] serves as the column offset between the group-number cells and
        /// the value cells they fill.
        /// </summary>
        public void parameter_identify(ArrayList x_value, ArrayList para_info,string hymco_dir, ArrayList model_pass, DataGridView dataGridView1, string filename, string[] columns, string[] rows)
        {
            for (int i = 0; i < columns.Count(); i++)
            {
                if (columns[i] != null)
                {
                    // Every tab field but the last must equal the first: fields 2,2,2 followed by
                    // one more field pass, while 2,3 followed by one more fail at field 1, and the
                    // last field is never compared.
                    string[] data_row = columns[i].Split('\t');
                    for (int j = 0; j < data_row.Count()-1; j++)
                    {
                        if (data_row[0] != data_row[j])
                        {
                            System.Windows.Forms.MessageBox.Show("Please unify parameters in the group", "Error");
                            return;
                        }
                    }
                }
            }
            //Form2   
            Form2 f2 = new Form2(x_value, para_info);
            f2.ShowDialog();
            if (!f2.check_ok) return;

            int Cal_count = f2.Cal_count;
            ArrayList Minimum_Parameter = f2.Minimum_data();
            ArrayList Initial_Parameter = f2.Initial_data();
            ArrayList Maximum_Parameter = f2.Maximum_data();
            string Filename_of_cal = f2.Filename_of_cal;
            string Filename_of_obs = f2.Filename_of_obs;
            string Modelname = f2.Modelname;
            string Ob_func = f2.Ob_func;
            string Time_type = f2.Time_type;
            bool Check_out = f2.Check_out;
            // Every file name below is relative, so the exchange files, SCE-UA.exe and the
            // objective files are all in hymco_dir.
            System.IO.Directory.SetCurrentDirectory(hymco_dir);
               
            using (var sw = new StreamWriter("cmpeeInitParam.dat"))
            {
                // Layout: the number of minima, then all minima, all initial values and all
                // maxima, one per line, so 2 groups give 7 lines.
                sw.WriteLine(Minimum_Parameter.Count);
                for (int i = 0; i < Minimum_Parameter.Count; i++)
                {
                    sw.WriteLine(Minimum_Parameter[i]);
                }
                for (int i = 0; i < Initial_Parameter.Count; i++)
                {
                    sw.WriteLine(Initial_Parameter[i]);
                }
                for (int i = 0; i < Maximum_Parameter.Count; i++)
                {
                    sw.WriteLine(Maximum_Parameter[i]);
                }
                sw.Close();
            }
            // Update files left from an earlier run are removed before the optimiser starts,
            // because the loop below treats the file's appearance and line count as new results.
            if (System.IO.File.Exists("cmpeeUpdateParam.dat"))
                System.IO.File.Delete("cmpeeUpdateParam.dat");
            if (System.IO.File.Exists("cmpeeUpdateParamTmp.dat"))
                System.IO.File.Delete("cmpeeUpdateParamTmp.dat");
            using (var sw = new StreamWriter("cmpeeCount.dat"))
            {
                sw.WriteLine("0");
                sw.Close();
            }
            if (System.IO.File.Exists("SCE-UA.exe") == false)
            {
                
                System.Windows.Forms.MessageBox.Show("There is no SCE-UA.exe", "Error");
            }
            //SCE-UA.exe
            else
            {
                Process p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                // /K keeps cmd running after SCE-UA.exe returns, so this process does not end by
                // itself and is killed at the end.
                p.StartInfo.Arguments = "/K SCE-UA.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.Start();
                // The optimiser's output is read and dropped, so a full pipe never stops it.
                p.BeginOutputReadLine();

                // Collects every update line read so far; Lines[i] is the parameter set used for
                // evaluation i+1, and Lines[0] is never applied.
                ArrayList Lines = new ArrayList();
                
                Form3 f3 = new Form3();
                f3.Show();
                string text = "Parameter Identification Start";
                f3.textDisplay0(text);
                // Adds one column label per group after Count and objective.
                text = "Count             objective             ";
                for (int i = 0; i < Initial_Parameter.Count; i++)
                {
                    text += "No." + i + " Group               ";
                }
                
                f3.textDisplay0(text);
                //結果で帰ってきたものをデータグリッドビューに反映させる
                for (int i = (int)model_pass[1]; i < dataGridView1.Columns.Count; i++)
                {
                    // Columns from model_pass[1] on hold group numbers or "*". Each number picks a
                    // value that is written model_pass[1] columns to the left in the same row, so
                    // with offset 3 a "1" in column 4 puts Initial_Parameter[1] in column 1. The
                    // grid's last row is not scanned.
                    for (int j = 0; j < dataGridView1.Rows.Count - 1; j++)
                    {
                        if (dataGridView1[i, j].Value.ToString() != "*")
                        {
                            int group_number = int.Parse(dataGridView1[i, j].Value.ToString());
                            dataGridView1[i - (int)model_pass[1], j].Value = Initial_Parameter[group_number].ToString();
                        }
                    }
                }
                FileIO Fl = new FileIO();

                // file_in and read_datagrid are called with mode 1, and their results go to
                // file_out with filename, Model_adress and model_pass.
                ArrayList ALL_Para_Out = Fl.file_in(filename, 1, model_pass);
                ArrayList ALL_Para_Data = Fl.read_datagrid(dataGridView1, 1);
                int dir_count = filename.Split('\\').Count();
                string change_dir = filename.Split('\\')[dir_count-1];
                // The new name replaces the text after the last backslash, placing
                // Parameter_identification.xml in filename's folder.
                string Model_adress = filename.Replace(change_dir, "Parameter_identification.xml");
                Fl.file_out(filename, Model_adress, ALL_Para_Out, ALL_Para_Data, model_pass);

                
                //1回目の計算(初期値でのやつ)
                read_calculate read_cal = new read_calculate();
                // hymco always runs Parameter_identificationProjectFile.xml from hymco_dir; this
                // first run uses the initial values just written to the grid.
                read_cal.calculate("Parameter_identificationProjectFile.xml", hymco_dir);


                objective_function obj = new objective_function(Filename_of_cal, Filename_of_obs);

                // ob_cal returns the raw score at [0] and the fitness at [1]; it is called
                // twice, so the score is computed twice.
                string raw_score = obj.ob_cal(Ob_func, Time_type)[0].ToString();
                double fitness = double.Parse(obj.ob_cal(Ob_func, Time_type)[1].ToString());
                // The initial run is shown as count 1 but passed as index 0, and its fitness goes
                // to cmpeeObjVal 0.dat.
                f3.best(fitness, 0);

                using (var sw = new StreamWriter("cmpeeObjVal 0.dat"))
                {
                    sw.WriteLine(fitness);
                    sw.Close();
                }
               
                text = "1          " + raw_score + "       ";
                for (int i = 0; i < Initial_Parameter.Count; i++)
                {
                    text = text + Initial_Parameter[i].ToString() + "       ";
                }
                text += "1";
                f3.textDisplay1(text);
                // Cal_count counts every evaluation including the initial one, so this loop
                // performs Cal_count - 1 more.
                for (int i = 1; i < Cal_count; i++)
                {
                    while(true)
                    {
                        // Spins without sleeping until cmpeeUpdateParam.dat first appears.
                        if (System.IO.File.Exists("cmpeeUpdateParam.dat"))
                            break;
                    }
                    while (true)
                    {
                    // The file is read through a copy that is deleted after each read, so the next
                    // File.Copy, which does not overwrite, finds no target.
                    System.IO.File.Copy("cmpeeUpdateParam.dat","cmpeeUpdateParamTmp.dat");
                    ArrayList List_of_Lines = new ArrayList();
                    string l;
                    using (var sr = new StreamReader("cmpeeUpdateParamTmp.dat", Encoding.GetEncoding("shift_jis")))
                    {
                        while ((l = sr.ReadLine()) != null)
                        {
                            List_of_Lines.Add(l);
                        }
                        sr.Close();
                    }
                    System.IO.File.Delete("cmpeeUpdateParamTmp.dat");
                    int count_file_row = List_of_Lines.Count;
                    int arr_row = Lines.Count;
                    // num is how many lines the file holds beyond those already in Lines. If the
                    // file has fewer than i+1 lines, the copy-and-read is repeated, because
                    // evaluation i needs line i (0-based).
                    int num = count_file_row - arr_row;

                    //まだ結果として計算結果が一つも出力されていない時は、計算の事後処理に進まずに、
                    //待機するように変更
                    if (count_file_row < i + 1)
                        continue;

                    for (int j = num; j > 0; j--)
                    {
                        Lines.Add(List_of_Lines[count_file_row - j]);
                    }
                    // Field 0 is skipped, group g takes field g+1, and the last field names the
                    // objective file. For example, the fields a 0.5 1.2 7 set group 0 to 0.5 and
                    // group 1 to 1.2 and write cmpeeObjVal 7.dat.
                    string[] dat_last = Lines[i].ToString().Split(' ', '\t');
                    for (int j = (int)model_pass[1]; j < dataGridView1.Columns.Count; j++)
                    {
                        for (int k = 0; k < dataGridView1.Rows.Count - 1; k++)
                        {
                            if (dataGridView1[j, k].Value.ToString() != "*")
                            {
                                int group_number = int.Parse(dataGridView1[j, k].Value.ToString());
                                dataGridView1[j - (int)model_pass[1], k].Value = dat_last[group_number + 1];
                            }
                        }
                    }

                    // Repeats the initial run's file_in, read_datagrid and file_out sequence using
                    // the updated grid.
                    ALL_Para_Out.Clear();
                    ALL_Para_Data.Clear();

                    
                    ALL_Para_Out = Fl.file_in(filename, 1, model_pass);
                    ALL_Para_Data = Fl.read_datagrid(dataGridView1, 1);
                    Fl.file_out(filename, Model_adress, ALL_Para_Out, ALL_Para_Data, model_pass);

                    //2回目以降の計算
                    read_cal.calculate("Parameter_identificationProjectFile.xml", hymco_dir);
                    // A new objective_function is built for each evaluation from the two file
                    // names chosen in the dialog.
                    objective_function obj0 = new objective_function(Filename_of_cal, Filename_of_obs);

                    raw_score = obj0.ob_cal(Ob_func, Time_type)[0].ToString();
                    fitness = double.Parse(obj0.ob_cal(Ob_func, Time_type)[1].ToString());
                    f3.best(fitness, i);

                    using (var sw = new StreamWriter("cmpeeObjVal " + dat_last[dat_last.Count() - 1] + ".dat"))
                    {
                        // The final evaluation writes 99999 instead of its fitness.
                        if (i < Cal_count-1)
                        {
                            sw.WriteLine(fitness);

                        }
                        else
                        {
                            sw.WriteLine("99999");
                        }
                        sw.Close();
                    }
                    // Row text shows the 1-based count, the raw score and the whole update line as
                    // read.
                    text = (i + 1) + "          " + raw_score + "       " + Lines[i].ToString();
                    f3.textDisplay1(text);

                    // Leaves the retry loop once one line has been handled and moves on to the
                    // next evaluation.
                    break;

                }
                }




                f3.textDisplay0("Parameter Identification Finish");

                //後処理
                for (int i = 0; i < Cal_count; i++)
                {
                    // Only objective files numbered 0 to Cal_count-1 are removed; a file named by
                    // a different last field stays.
                    string last_file = "cmpeeObjVal " + i.ToString() + ".dat";
                    if (System.IO.File.Exists(last_file))
                        System.IO.File.Delete(last_file);
                }
                // The temporary copy is not listed, since it is deleted after every read.
                string file = "cmpeeCount.dat";
                if (System.IO.File.Exists(file))
                    System.IO.File.Delete(file);
                file = "cmpeeInitParam.dat";
                if (System.IO.File.Exists(file))
                    System.IO.File.Delete(file);
                file = "cmpeeUpdateParam.dat";
                if (System.IO.File.Exists(file))
                    System.IO.File.Delete(file);

                if (Check_out == true)
                {
                    // Results are written only if Check_out was set in the dialog.
                    f3.fileOutput(dataGridView1, columns, rows, Ob_func);
                }

                // Because of /K, the cmd process is normally still running here, so it is killed.
                if (!p.HasExited)
                {
                    p.Kill();
                }
                p.Close();
                p.Dispose();
            }
        }

        }
        class read_calculate
        {
            public void calculate(string filename_pro, string hymco_dir)
            {
                System.IO.Directory.SetCurrentDirectory(hymco_dir);

                Process p = new Process();
                p.StartInfo.FileName = "cmd.exe";
                // Quotes are stripped from the file name and a null becomes empty, so the name
                // stays one quoted argument even when it contains spaces.
                p.StartInfo.Arguments = "/C hymco.exe -c \"" + (filename_pro ?? "").Replace("\"", "") + "\"";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.RedirectStandardOutput = true;

                p.Start();
                // Output is read to the end so hymco cannot stall on a full pipe; the text itself
                // is not used.
                string stdout = p.StandardOutput.ReadToEnd();
                // With /C cmd ends with hymco, so ReadToEnd and WaitForExit return then.
                p.WaitForExit();

                if (!p.HasExited)
                {
                    p.Kill();
                }
                p.Close();
                p.Dispose();
            }
            
        }
    }
