/*
 * Reads a Shift_JIS control file made of [Calculate_start] blocks, edits a project XML for each
 * block through FileIO, and then runs hymco.exe in hymco_dir, collecting its console output.
 * Within a block, the [Xml_Directry] path is resolved first, and that step fills the element-name
 * and parameter-name lists. Each later section header ([Model_name_of_parameter],
 * [Output_Directry_Change], [Input_Directry_Change]) then builds a total_data description and a
 * list of new values and passes both to file_in and file_out. After all blocks, or after a caught
 * cast error, the gathered output is written to multi_log.txt and an end message is shown.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;


namespace GalleNix
{
    class Multi_Calculate
    {
        /// <summary>
        /// Gets one entry per hymco run and is never cleared, so a reused instance writes the
        /// output of its earlier calls to multi_log.txt again on each call.
        /// </summary>
        private ArrayList multi_log = new ArrayList();

        /// <summary>
        /// Several cases end the call without writing multi_log.txt or showing the end message: a
        /// missing data file, unequal marker counts, a missing project file, or a block without
        /// [Xml_Directry].
        /// </summary>
        public void multi_calculate(string file_data, string hymco_dir)
        {
            //一次配列への格納
            if (!System.IO.File.Exists(file_data))
            {

                MessageBox.Show("There is not a Data file ", "Error");
            }
            else
            {
                // Keeps the lines that survive the filter, in file order.
                ArrayList file_all = new ArrayList();
                {
                    string line;
                    using (StreamReader sr = new StreamReader(file_data, Encoding.GetEncoding("shift_jis")))
                    {
                        while ((line = sr.ReadLine()) != null)
                        {
                            if (line.Length > 0)
                            {
                                // Empty lines, '#' comment lines and lines starting with a space
                                // are dropped, so an indented marker is ignored, but a line
                                // starting with a tab is kept.
                                if (!(line[0] == '#' || line[0] == '\n' || line[0] == ' '))
                                {
                                    file_all.Add(line);
                                }
                            }
                        }
                    }

                }
                //MultiCalculationに"[Calculate_start]","[Calculate_end]"の数を数える
                int start_count = 0, end_count = 0;
                for (int i = 0; i < file_all.Count; i++)
                {
                    
                    // A marker counts only when the whole line matches exactly, so trailing spaces
                    // or a different case are not counted.
                    if ((String)file_all[i] == "[Calculate_start]")
                        start_count++;
                    else if ((String)file_all[i] == "[Calculate_end]")
                        end_count++;
                }




                // Only the totals are compared; the order and nesting of the markers are not
                // checked.
                if (start_count != end_count)
                {

                    MessageBox.Show("Numbers of start and end are difference", "DataError");
                }

                else
                {
                    // Holds the 1-based number of the block being processed and is declared
                    // outside the try so the error message can report it.
                    int block_number=0;
                    try
                    {
                       // Each pass rescans file_all from the top to cut out block i.
                       for (int i = 0; i < start_count; i++)
                    {
                        block_number++;
                        ArrayList data_arr = new ArrayList();
                        // marker_index is the number of start markers seen minus one, so lines
                        // before the first start stay at -1 and are skipped. For example, the
                        // lines S,a,E,S,b,E give block 0 = S,a,E and block 1 = S,b,E, and anything
                        // between an end marker and the next start joins the earlier block.
                        int marker_index = -1, num;
                        for (num = 0; num < file_all.Count; num++)
                        {
                            if(file_all[num].ToString()=="[Calculate_start]")
                                marker_index++;
                            if(marker_index==i)
                                data_arr.Add(file_all[num]);
                            else if(marker_index==(i+1))
                                break;
                        }
                        // Set once the [Xml_Directry] path has been resolved, so that setup runs
                        // only once per block.
                        bool flag = false;
                        //ProFIle情報
                        string filename_pro = "" ;
                        string Model_adress="";
                        ArrayList Element_name = new ArrayList();
                        ArrayList Para_name = new ArrayList();
                        ArrayList total_data = new ArrayList();
                        ArrayList xmlData = new ArrayList();
                        FileIO Fl = new FileIO();
                        for (num = 0; num < data_arr.Count; num++)
                        {
                            // Requires data_arr[1] to be the header and data_arr[2] the project
                            // path. The test runs at every num but only does work on the first
                            // pass.
                            if (data_arr[1].ToString() == "[Xml_Directry]" && flag == false)
                            {
                                string filename_all = data_arr[2].ToString();
                                // Splits on both slash kinds; dir_count is the index of the last
                                // segment.
                                string[] itemsPath = filename_all.Split('\\','/');
                                int dir_count =( itemsPath.Count())-1;
                                // Replace swaps every occurrence of the last segment's text, so
                                // C:\work\a.xml becomes C:\work\Multi_Calculate.xml.
                                Model_adress = filename_all.Replace(itemsPath[dir_count], "Multi_Calculate.xml");
                                filename_pro = Fl.pro_to_xmlfile(filename_all);
                                // The name returned by pro_to_xmlfile takes the place of the last
                                // segment, so it is placed in the project file's folder.
                                filename_pro = filename_all.Replace(itemsPath[dir_count], filename_pro);
                               // Element_name and Para_name are read after check_file; below,
                               // Para_name[j] is cast to an ArrayList and used as the parameter
                               // list of Element_name[j].
                               Fl.check_file(filename_pro);
                               Element_name = Fl.Element_model_name;
                                Para_name = Fl.ALL_Para_name;
                                // A missing project file ends the whole call, skipping the later
                                // blocks, every hymco run and the log.
                                if (System.IO.File.Exists(filename_all) == false)
                                {
                                    MessageBox.Show("There is not a ProjectFile", "DataError");
                                    return ;
                                }
                                else
                                {
                                    
                                    flag = true;
                                }
                            }
                            //xml変換
                            else if (data_arr[1].ToString() != "[Xml_Directry]")
                            {
                                // A block whose second line is not [Xml_Directry] ends the whole
                                // call with no log written.
                                MessageBox.Show("There is not Xml_Directry in Datafile", "DataError");
                                return;
                            }
                            //xml出力元
                            total_data.Clear();
                            // Sections are found by testing every line of the block, and
                            // total_data is emptied just before, so each header starts its own
                            // description.
                            if (data_arr[num].ToString() == "[Model_name_of_parameter]")
                            {
                                int para_num = 0;
                                // para_num ends as the last index whose element name matches; an
                                // unknown model name leaves it at 0, so the first element's
                                // parameters are used.
                                string model_name = data_arr[num + 1].ToString();
                                for (int j = 0; j < Element_name.Count; j++)
                                {
                                    if (Element_name[j].ToString() == model_name)
                                    {
                                        para_num = j;
                                    }
                                }
                                // total_data layout here: model name, parameter count, then each
                                // parameter name.
                                total_data.Add(model_name);
                                total_data.Add(((ArrayList)Para_name[para_num]).Count);
                                for (int j = 0; j < ((ArrayList)Para_name[para_num]).Count; j++)
                                {
                                    total_data.Add(((ArrayList)Para_name[para_num])[j]);
                                }

                                //変換しようとしてるファイルの成形
                                ArrayList change_data = new ArrayList();

                                // Value lines start three lines after the header (the line at
                                // num+2 is not read) and run until a line beginning with '[', such
                                // as [Calculate_end]. Each is split on spaces and tabs, and all
                                // tokens, including empty ones from doubled separators, are queued
                                // in order.
                                for (int j = 0; data_arr[num + 3 + j].ToString().ToCharArray()[0] != '['; j++)
                                {
                                    string[] change_arr = (data_arr[num + 3 + j].ToString()).Split(' ', '\t');
                                    for (int k = 0; k < change_arr.Count(); k++)
                                    {


                                        change_data.Add(change_arr[k]);
                                    }
                                }
                                // Called with mode 1 and total_data; its result and change_data
                                // then go to file_out together with filename_pro and Model_adress.
                                ArrayList data_total = Fl.file_in(filename_pro, 1, total_data);
                                Fl.file_out(filename_pro, Model_adress, data_total, change_data, total_data);
                                // Every later file_in and file_out call in this block then works
                                // from Model_adress instead of the first project XML.
                                filename_pro = Model_adress;
                                
                            }
                            else if (data_arr[num].ToString() == "[Output_Directry_Change]")
                            {
                                int para_num = 0;
                                string model_name = data_arr[num+1].ToString();
                                for (int j = 0; j < Element_name.Count; j++)
                                {
                                    if (Element_name[j].ToString() == model_name)
                                    {
                                        para_num = j;
                                    }
                                }

                                // The three lines after the header (model name, the value at num+2
                                // and the directory) must all be present and none may start with
                                // '['; otherwise the section is skipped without a message.
                                bool header_found = false;
                                for (int n = 1; n < 4; n++)
                                {
                                    
                                    if (data_arr[num + n].ToString().StartsWith("["))
                                    {
                                        header_found = true;
                                        break;
                                    }
                                }
                                if (header_found)
                                    continue;
                                // total_data layout here: model name, parameter count, then the
                                // line at num+2, with file_in called in mode 2.
                                total_data.Add(model_name);
                                total_data.Add(((ArrayList)Para_name[para_num]).Count);
                                total_data.Add((data_arr[num + 2]));
                                ArrayList data_total = Fl.file_in(filename_pro, 2, total_data);
                               
                                
                                

                                    // Asterisks are stripped from the directory line, and the
                                    // directory is created before file_out is called;
                                    // CreateDirectory does nothing if it already exists.
                                    string dir = data_arr[num + 3].ToString().Replace("*", "");
                                    System.IO.Directory.CreateDirectory(dir);
                                
                                ArrayList change_data = new ArrayList();
                                // Puts one copy of the directory in change_data for each pair of
                                // entries in data_total, so a 6-item result yields 3 copies.
                                for (int j = 0; j < data_total.Count / 2; j++)
                                {
                                    change_data.Add(dir);
                                }
                                // As in the parameter case, later sections of the block then use
                                // Model_adress.
                                Fl.file_out(filename_pro, Model_adress, data_total, change_data, total_data);
                                filename_pro = Model_adress;
                                    
                            }
                            else if (data_arr[num].ToString() == "[Input_Directry_Change]")
                            {
                                
                                int para_num = 0;
                                string model_name = data_arr[num + 1].ToString();
                                for (int j = 0; j < Element_name.Count; j++)
                                {
                                    if (Element_name[j].ToString() == model_name)
                                    {
                                        para_num = j;
                                    }
                                }

                                bool header_found = false;
                                for (int n = 1; n < 4; n++)
                                {

                                    if (data_arr[num + n].ToString().StartsWith("["))
                                    {
                                        header_found = true;
                                        break;
                                    }
                                }
                                if (header_found)
                                    continue;
                                total_data.Add(model_name);
                                total_data.Add(((ArrayList)Para_name[para_num]).Count);
                                total_data.Add((data_arr[num + 2]));
                                ArrayList data_total = Fl.file_in(filename_pro, 2, total_data);



                                ArrayList change_data = new ArrayList();
                                for (int j = 0; j < data_total.Count / 2; j++)
                                {
                                    // Same as the output case, except the directory is not
                                    // created; data_arr[num + 3] without asterisks is repeated
                                    // once per two entries of data_total.
                                    change_data.Add(data_arr[num + 3].ToString().Replace("*", ""));
                                }
                                Fl.file_out(filename_pro, Model_adress, data_total, change_data, total_data);
                                filename_pro = Model_adress;
                                
                            }

                        }
                       // hymco runs once per block, from hymco_dir, after all of that block's
                       // edits. The project name on its command line is fixed and does not depend
                       // on Model_adress.
                       System.IO.Directory.SetCurrentDirectory(hymco_dir);
                    Process p = new Process();
                    p.StartInfo.FileName = "cmd.exe";
                    // /C ends cmd with hymco, so the stream closes once hymco is done.
                    p.StartInfo.Arguments = "/C hymco.exe -c Multi_CalculateProjectFile.xml";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.Start();
                    // ReadToEnd returns only once hymco closes its output, so the following
                    // ReadLine returns null. The loop therefore stores the whole output as one
                    // multi_log entry, with each doubled carriage return before a newline reduced
                    // to a plain newline.
                    string stdout = p.StandardOutput.ReadToEnd();
                    while (stdout != null)
                    {
                        stdout = stdout.Replace("\r\r\n", "\n");
                        multi_log.Add(stdout);
                        // A new listener is added on each pass and stays registered in
                        // Debug.Listeners after the call.
                        Debug.Listeners.Add(new TextWriterTraceListener(Console.Out));
                        stdout = p.StandardOutput.ReadLine();
                    }
                    p.WaitForExit();
                    if (!p.HasExited)
                    {
                        p.Kill();
                    }
                    p.Close();
                    p.Dispose();
                    //マルチ複数回使用時に配列リセットは絶対必須
                    data_arr.Clear();
                }
                
            }
                    catch (InvalidCastException ex)
                    {
                        // Only cast errors are caught here; the reported block number is 1-based,
                        // and the log below is still written.
                        MessageBox.Show("Calculate No."+block_number.ToString()+" have some errors", "Error");
                        MessageBox.Show(ex.ToString(), "Error");
                    }
                    // Written to the current directory, which is hymco_dir once a block has
                    // reached its hymco run; the file is overwritten, not appended.
                    using (StreamWriter sw = new StreamWriter("multi_log.txt"))
                    {
                        for (int j = 0; j < multi_log.Count; j++)
                        {
                            sw.WriteLine(multi_log[j]);
                        }
                        sw.Close();
                    }
                    MessageBox.Show("Multi_Caliculate Finishes", "End Message");
                }
            }
        }
    }
}
