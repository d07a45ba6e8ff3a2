/*
 * Reads XML model files and writes edited copies of them line by line for a grid editor.
 * check_file scans a file twice. The first pass records each CalElement tag's model, line and
 * element number. The second collects the Variable names of the first element of each distinct
 * model. The results are kept in the instance lists that the properties expose. file_in finds one
 * model's Variable values, or their line numbers and texts, and file_out writes a copy of the
 * input with grid values put back on those lines, also rewriting a matching ProjectFile.xml whose
 * SCFile name pro_to_xmlfile reads back. Alignment copies a file to NewSCF.xml with its components
 * grouped by model and ordered by element number.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;
using System.Linq;
namespace GalleNix
{
    class FileIO
    {
        /// <summary>
        /// Distinct Model values in first-seen order, filled by check_file; check_file never clears
        /// these lists, so a second call appends to what the first call stored.
        /// </summary>
        private ArrayList need_element_model_name = new ArrayList();
        /// <summary>
        /// ShapeKind of the first CalElement of each model, at the same index as
        /// need_element_model_name.
        /// </summary>
        private ArrayList need_shapeKind_name = new ArrayList();
        /// <summary>
        /// One entry per ElementName attribute met in check_file: the integer inside the
        /// parentheses, e.g. 12 from "Beam(12)", or the string "Null" when there are no parentheses
        /// or their content is not a number.
        /// </summary>
        private ArrayList all_elementname_number = new ArrayList();
        /// <summary>
        /// 1-based line numbers of CalElement tags; a start tag and its separate end tag each add
        /// one, so an element normally takes two entries (start, end), and Alignment reads them as
        /// such pairs.
        /// </summary>
        private ArrayList component_line = new ArrayList();
        /// <summary>
        /// Model recorded for each CalElement start and end tag, in step with component_line; an
        /// end tag has no attributes, so it repeats the last Model seen.
        /// </summary>
        private ArrayList all_element_model_name = new ArrayList();
        /// <summary>
        /// One ArrayList of Variable Name attributes per distinct model, in the same order as
        /// need_element_model_name.
        /// </summary>
        private ArrayList all_para_name = new ArrayList();
        /// <summary>
        /// Returns cell values row by row. check 0 takes every column; any other check takes the
        /// first Columns.Count / 2 columns, rounded down. With 4 columns, 3 rows and check 1 the
        /// result is cells (col 0,row 0), (1,0), (0,1), (1,1), in that order, and file_out takes
        /// grid values by this position.
        /// </summary>
        public ArrayList read_datagrid(DataGridView dataGridView1, int check)
        {//读DataGridView
            ArrayList buf_datagridview = new ArrayList();
            int i_number,i_loop2_max,i,j;//i_number:列数 i_loop2_max:行数
            
            if (check == 0)//check为0时，是从datagird保存到output.xml中
            {
                i_number = dataGridView1.Columns.Count;
            }
            else // otherwise(>1)，是从output.xml中保存到buf、从buf再保存到datagird
            {
                i_number = dataGridView1.Columns.Count / 2;
            }
            
            // Rows.Count - 1 leaves out the last row; with no rows at all this is -1 and nothing
            // is read.
            i_loop2_max = dataGridView1.Rows.Count - 1;

            for (i = 0; i < i_loop2_max; i++)
            {
                for (j = 0; j < i_number; j++)
                {
                    // The cell value is added as it is, so an empty cell can add null.
                    buf_datagridview.Add(dataGridView1[j, i].Value);
                }

            }
           
            return buf_datagridview;
        }
        /// <summary>
        /// Handles every CalElement whose Model equals model_name_pass[0], reading forward until
        /// model_name_pass[1] Variable elements have been seen or the element ends. check 0 returns
        /// the model name, the last attribute value, then the Value texts. Any other check returns
        /// flat (line number, text) pairs, which file_out uses to replace values in place.
        /// </summary>
        public ArrayList file_in(string filename, int check, ArrayList model_name_pass)
        {// open the file to load the datagridview / optput.xml , return value to check==0?buf:datagridview

            ArrayList buf_out = new ArrayList();//all value of Type KinematicVariable in xml

            ArrayList buf_store = new ArrayList();//the location in xml of value to get

            // With XmlResolver set to null, no external resources such as a DTD are fetched while
            // reading.
            XmlTextReader reader_load = new XmlTextReader(filename);
            reader_load.XmlResolver = null;
            while (reader_load.Read())
            {
                // MoveToContent skips whitespace, comments and processing instructions, so Name
                // and NodeType refer to a content node.
                reader_load.MoveToContent();
                if (reader_load.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (reader_load.Name == "CalElement")
                    {//find CalElement

                        // A CalElement without a Model attribute keeps this single space, so it
                        // matches only a requested name of one space.
                        string model_name = " ";

                        for (int att_index = 0; att_index < reader_load.AttributeCount; att_index++)
                        {//find Model and get its value to compare
                            reader_load.MoveToAttribute(att_index);
                           
                            if (reader_load.Name == "Model")
                                {
                                    model_name = reader_load.GetAttribute(att_index);
                                }
                        }//end for att_index attributeCount
                        
                        // model_name_pass holds the model name as a string and the Variable count
                        // as a boxed int. When a Key attribute is met, it must also hold the key
                        // at index 2; index 1 is cast to int, so any other numeric type throws.
                        if (model_name == (string)model_name_pass[0])
                        {//if the value  of Model is equal to what we want is ok

                            buf_out.Add(model_name);
                            // The last attribute of the CalElement is taken as the element name,
                            // whatever that attribute is called.
                            buf_out.Add(reader_load.GetAttribute(reader_load.AttributeCount - 1));//Element name
                            // This inner loop moves the same reader that the outer while uses, so
                            // after it stops the outer loop carries on from the node reached here.
                            for (int num = 0; num < (int)model_name_pass[1]; )
                            {//read para one by one

                                // Stops at the end of the element or of the file, so an element
                                // with fewer Variables takes none from the elements after it.
                                if (!reader_load.Read() || (reader_load.NodeType == System.Xml.XmlNodeType.EndElement && reader_load.Name == "CalElement"))
                                {
                                    break;
                                }
                                // Any node named Variable counts toward the limit, including a
                                // Variable end tag, which has no attributes and adds nothing.
                                if (reader_load.Name == "Variable")
                                {//find Variable(para
                                    for (int attr_index = 0; attr_index < reader_load.AttributeCount; attr_index++)
                                    {//find attribute

                                        reader_load.MoveToAttribute(attr_index);
                                        // Value attributes are collected only when check is 0 or
                                        // 1. The text goes to buf_out, and the line number plus
                                        // the same text go to buf_store, so file_out can later
                                        // find and replace that exact text on that line.
                                        if ((reader_load.Name == "Value" && check < 2))
                                        {
                                            buf_out.Add(reader_load.GetAttribute(attr_index));
                                            //in case of editing datagridview, we need to search the position of para
                                            buf_store.Add(reader_load.LineNumber);
                                            buf_store.Add(reader_load.GetAttribute(attr_index));



                                        }
                                        else if (reader_load.Name == "Key" && model_name_pass[2].ToString() == reader_load.GetAttribute(attr_index))
                                        {

                                            // A Variable whose Key equals model_name_pass[2] adds
                                            // its line and, below, the folder part of its Value.
                                            // This happens for every check, so with check 0 or 1
                                            // such a Variable adds two pairs to buf_store.
                                            buf_store.Add(reader_load.LineNumber);
                                            for (int att_ind = 0; att_ind < reader_load.AttributeCount; att_ind++)
                                            {
                                                reader_load.MoveToAttribute(att_ind);
                                                if (reader_load.Name == "Value")
                                                {

                                                    // Keeps everything up to and including the last
                                                    // backslash: "C:\data\a.csv" gives "C:\data\". A
                                                    // value with no backslash gives "", which file_out
                                                    // handles by inserting instead of replacing.
                                                    string[] All_value = reader_load.GetAttribute(att_ind).Split('\\');

                                                    int folder_count = All_value.Count() - 1;
                                                    string changebuf = "";
                                                    for (int i = 0; i < folder_count; i++)
                                                    {
                                                        changebuf += All_value[i] + "\\";
                                                    }

                                                    buf_store.Add(changebuf);




                                                }
                                            }//end for att_ind

                                        }//end if variable

                                    }
                                    num++;
                                }//end if read variable
                            }//end for num
                        }//end if ==filename
                    }//end if ==CalElement
                }//end if ==Element
            }


            reader_load.Close();
            // check 0 gives the model name, element name and values; any other check gives the
            // (line, text) pairs.
            if (check == 0)
            {
                return buf_out;
            }
            else
            {
                return buf_store;
            }

        }
        //write
        public bool file_out(string filename_in, string filename_out, ArrayList buf_out, ArrayList buf_datagridview, ArrayList model_name_pass)
        {//
            // All lines are read and the reader closed before the writer opens, so filename_out
            // may even be the same path as filename_in.
            ArrayList buf_in = new ArrayList();
            string buf;

            StreamReader sr = new StreamReader(filename_in);
            try
            {//open input stream
                while ((buf = sr.ReadLine()) != null)
                {
                    buf_in.Add(buf);
                }
                sr.Close();
            }
            finally
            {
                sr.Dispose();
            }

            // The false argument overwrites any existing file; Encoding.UTF8 makes the writer
            // start the file with a byte order mark.
            StreamWriter sw = new StreamWriter(filename_out, false, System.Text.Encoding.UTF8);//初始化之UTF-8
            try
            {
                //open output stream
                for (int i = 0; i < buf_in.Count; i++)
                {
                    int check = 0;
                    // buf_out here is the (line, text) pair list that file_in returns for a
                    // nonzero check. XmlTextReader lines are 1-based, hence the -1. Each pair
                    // pointing at this line writes its own edited copy of the original line.
                    for (int j = 0; j < buf_out.Count; j = j + 2)
                    {
                        if (i == (int)buf_out[j] - 1)
                        {
                            // The three values reduce to j / 2, so pair k takes the k-th grid
                            // value. With model_name_pass[1] = 3 and j = 8: key_loc = 1, space =
                            // 1, loc_datagridview = 4. A count of 0 divides by zero.
                            int key_loc = j / ((int)model_name_pass[1] * 2), space = (j - (int)model_name_pass[1] * 2 * (key_loc)) / 2, loc_datagridview = key_loc * (int)model_name_pass[1] + space;


                            string[] ans = { " Value=" };
                            // Only the text after the last " Value=" is changed, so equal text
                            // earlier on the line stays as it is. Every match inside that last
                            // part is replaced; an empty old text has the new one put after the
                            // opening quote.
                            string[] buf_split = buf_in[i].ToString().Split(ans, StringSplitOptions.None);
                            int buf_split_count = buf_split.Count();
                            // Grid values are cast to string, so a non-string cell throws. A null
                            // cell makes Replace remove the old text, while Insert throws on it.
                            // Replace rejects an empty old text, hence the separate Insert branch.
                            buf_split[buf_split_count - 1] = ((string)buf_out[j + 1]).Length == 0
                                ? buf_split[buf_split_count - 1].Insert(1, (string)buf_datagridview[loc_datagridview])
                                : buf_split[buf_split_count - 1].Replace((string)buf_out[j + 1], (string)buf_datagridview[loc_datagridview]);
                            // Rejoining puts back the " Value=" separators that Split removed.
                            string buf_joint = buf_split[0];
                            for (int count_split = 1; count_split < buf_split_count; count_split++)
                            {
                                buf_joint = buf_joint + " Value=" + buf_split[count_split];
                            }
                            sw.WriteLine(buf_joint);
                            check = 1;
                        }
                    } //end for j
                    
                    // Lines that no pair points at are copied unchanged.
                    if (check == 0)
                    {
                        sw.WriteLine(buf_in[i]);
                    }

                }

                sw.Close();
            }
            finally
            {
                sw.Dispose();
            }

            // For example, model.xml becomes modelProjectFile.xml. Only the extension is
            // replaced, whatever it is.
            string filename_in_pro = Path.ChangeExtension(filename_in, null) + "ProjectFile.xml";//seek if there is projectfile

            ArrayList buf_in_pro = new ArrayList();

            if (System.IO.File.Exists(filename_in_pro) == true)
            {//if projectfile exist
                sr = new StreamReader(filename_in_pro);
                try
                {
                    while ((buf = sr.ReadLine()) != null)
                    {
                        buf_in_pro.Add(buf);
                    }
                    sr.Close();
                }
                finally
                {
                    sr.Dispose();
                }

                // The output gets a companion file named the same way, e.g. out.xml gives
                // outProjectFile.xml. The last piece of out_file is the output's bare file name,
                // split on either kind of slash.
                string out_file_buf = Path.ChangeExtension(filename_out, null) + "ProjectFile.xml";
                string[] out_file = filename_out.Split('\\', '/');

                sw = new StreamWriter(out_file_buf, false, System.Text.Encoding.UTF8);//初始化之UTF-8
                try
                {
                    //open output stream
                    for (int i = 0; i < buf_in_pro.Count; i++)
                    {
                        // The third line (index 2) is replaced with an SCFile tag naming the new
                        // output, so the project file must keep that tag on its third line;
                        // pro_to_xmlfile reads this name back.
                        if (i == 2)
                        {
                            string pro_buf = "  <SCFile FileName=\"" + out_file[out_file.Count() - 1] + "\" />";
                            sw.WriteLine(pro_buf);
                        }
                        else
                        {
                            sw.WriteLine(buf_in_pro[i]);
                        }


                    }

                    sw.Close();
                }
                finally
                {
                    sw.Dispose();
                }

            }
            //if projectfile is not exit, we have no way to create project file, cause element unknown

            return true;
        }


        public bool check_file(string filename)
        {//check the filename for info searching

            // ShapeKind for each CalElement tag, in step with all_element_model_name.
            ArrayList all_shapeKind_name = new ArrayList();//all Type
            // These keep their values from node to node, so a tag without Model or ShapeKind
            // records the last ones seen.
            string model_name = "", buf_name = "", type_buf = "", name_buf = "";
            XmlTextReader reader_load = null;
            // An exception in this first pass shows an error box and still returns true; every
            // path that does not throw returns true.
            try
            {
                reader_load = new XmlTextReader(filename);
                reader_load.XmlResolver = null;

                while (reader_load.Read())
                {
                    reader_load.MoveToContent();

                    // Name is taken before the attribute loop moves the reader onto attributes,
                    // which changes Name.
                    buf_name = reader_load.Name;
                    for (int at = 0; at < reader_load.AttributeCount; at++)
                    {
                        reader_load.MoveToAttribute(at);
                        if (reader_load.Name == "Model")
                        {
                            model_name = reader_load.GetAttribute(at);
                        }
                        else if (reader_load.Name == "ShapeKind")
                        {
                            type_buf = reader_load.GetAttribute(at);
                        }
                        else if (reader_load.Name == "ElementName")
                        {
                            name_buf = reader_load.GetAttribute(at);
                            try
                            {
                                // Split gives the text between the first "(" and the next ")":
                                // "Beam(12)" gives 12. "Beam" has no second piece, and "Beam(x)"
                                // fails to parse; both end in the catch.
                                string buf_num = name_buf.Split('(', ')')[1];
                                all_elementname_number.Add(int.Parse(buf_num));
                            }
                            catch
                            {
                                all_elementname_number.Add("Null");
                            }

                        }

                    }//end for

                    // Start and end tags both match, since both are named CalElement. The end tag
                    // has no attributes, so it records the start tag's Model and ShapeKind with
                    // its own line. For a start tag the reader sits on its last attribute here, so
                    // the line is that attribute's line.
                    if (buf_name == "CalElement")
                    {
                        all_element_model_name.Add(model_name);
                        all_shapeKind_name.Add(type_buf);
                        component_line.Add(reader_load.LineNumber);
                    }
                }
                reader_load.Close();
            }
            catch
            {
                if (reader_load != null) reader_load.Close();
                MessageBox.Show("No this file", "Error");
                return true;
            }


            // With no CalElement there is nothing to group, and the second pass is skipped.
            if (all_element_model_name.Count == 0)
            {
                return true;
            }
            // Builds the distinct list by linear search in first-seen order, e.g. A, A, B, B, A, A
            // gives A, B, each with the ShapeKind of its first tag.
            need_element_model_name.Add(all_element_model_name[0]);
            need_shapeKind_name.Add(all_shapeKind_name[0]);
            for (int imEMN = 1; imEMN < all_element_model_name.Count; imEMN++)
            {
                bool exist = false;
                for (int im_NEMN = 0; im_NEMN < need_element_model_name.Count; im_NEMN++)
                {
                    if (need_element_model_name[im_NEMN].ToString() == all_element_model_name[imEMN].ToString())
                    {//存在したら追加しない
                        exist = true;
                        break;

                    }
                }
                if (!exist)
                {
                    need_element_model_name.Add(all_element_model_name[imEMN]);
                    need_shapeKind_name.Add(all_shapeKind_name[imEMN]);
                }

            }

            // Index in need_element_model_name of the next model whose Variable names are wanted.
            int flag = 0;

            // This second pass is outside the try, so its errors reach the caller.
            XmlTextReader reader_load_2 = new XmlTextReader(filename);
            reader_load_2.XmlResolver = null;
            while (reader_load_2.Read())
            {
                reader_load_2.MoveToContent();

                buf_name = reader_load_2.Name;

                if (buf_name == "CalElement")
                {
                    ArrayList para_name_buf = new ArrayList();//memory version of all name of para in element

                    for (int at = 0; at < reader_load_2.AttributeCount; at++)
                    {
                        reader_load_2.MoveToAttribute(at);
                        if (reader_load_2.Name == "Model")
                        {
                            model_name = reader_load_2.GetAttribute(at);
                        }
                    }

                    // need_element_model_name is in file order, so walking it with flag meets the
                    // first CalElement of each model in turn. Later elements of a model already
                    // read, and their end tags, do not match the next name.
                    if (model_name == need_element_model_name[flag].ToString())
                    {
                        reader_load_2.Read();
                        // Reads on until the next node named CalElement, normally this element's
                        // end tag, and collects the Name of each Variable on the way.
                        while (reader_load_2.Name != "CalElement")
                        {


                            buf_name = reader_load_2.Name;
                            if (buf_name == "Variable")
                            {
                                for (int at = 0; at < reader_load_2.AttributeCount; at++)
                                {
                                    reader_load_2.MoveToAttribute(at);
                                    if (reader_load_2.Name == "Name")
                                    {
                                        para_name_buf.Add(reader_load_2.GetAttribute(at));
                                    }
                                } //end for 
                            }
                            reader_load_2.Read();
                        }//end while CalElement End version



                        // One list per distinct model, so ALL_Para_name[i] belongs to
                        // Element_model_name[i].
                        all_para_name.Add(para_name_buf);
                        flag++;
                        // Stops reading once every distinct model has its list.
                        if (flag == need_element_model_name.Count)
                        {
                            break;
                        }
                    }//end if need_element_model_name

                }//end if
            }//while end
            reader_load_2.Close();

            return true;

        }






        //pro XML change
        public string pro_to_xmlfile(string file_project)
        {//tranform the Project File->*.scf


            // Returns the FileName of the last SCFile element found, or "" when there is none;
            // file_out writes this tag on the project file's third line.
            string file = "";
            XmlTextReader reader_load = new XmlTextReader(file_project);
            reader_load.XmlResolver = null;
            while (reader_load.Read())
            {
                reader_load.MoveToContent();
                if (reader_load.NodeType == System.Xml.XmlNodeType.Element)
                {
                    if (reader_load.Name == "SCFile")
                    {
                        for (int at = 0; at < reader_load.AttributeCount; at++)
                        {
                            reader_load.MoveToAttribute(at);
                            if (reader_load.Name == "FileName")
                            {
                                file = reader_load.GetAttribute(at);
                            }
                        }
                    }
                }
            }
            reader_load.Close();



            return file;
        }



        //sorting comonents in xml
        public void Alignment(string filename, ArrayList all_elementname_number, ArrayList component_line, ArrayList all_element_model_name, ArrayList need_element_model_name)
        {

            // The parameters hide the fields of the same names, so only the lists passed in are
            // used, expected in the layout that check_file builds.
            ArrayList buf_filewrite = new ArrayList();
            string buf;
            StreamReader sr = new StreamReader(filename);
            try
            {//open input stream
                while ((buf = sr.ReadLine()) != null)
                {
                    buf_filewrite.Add(buf);
                }
                sr.Close();
            }
            finally
            {
                sr.Dispose();
            }
            int num_component = all_elementname_number.Count;


            // Each component needs one number plus a start and an end entry in the two other
            // lists. Because of integer division, 3 numbers accept 6 or 7 entries.
            if (num_component != component_line.Count / 2 || num_component != all_element_model_name.Count / 2)
            {
                MessageBox.Show("Can't sort by number", "Error");
                return;
            }

            // Fixed output NewSCF.xml next to the running assembly; it is deleted first because
            // every writer below opens it in append mode.
            string filewrite_path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\NewSCF.xml";


            if (System.IO.File.Exists(filewrite_path))
            {
                System.IO.File.Delete(filewrite_path);
            }
            StreamWriter fs = new StreamWriter(filewrite_path, true, System.Text.Encoding.UTF8);
            try
            {//open output stream
                int line = int.Parse(component_line[0].ToString());
                for (int i = 0; i < line - 1; i++)
                {//top to through 

                    fs.WriteLine(buf_filewrite[i]);


                }
            }
            finally
            {
                fs.Dispose();

            }

            for (int i = 0; i < need_element_model_name.Count; i++)
            {//sorting
                ArrayList buf_file_sort = new ArrayList();
                // Collects a (number, start line, end line) triple for each component of this
                // model; its model and lines sit at 2j and 2j+1 because of the start/end pairing.
                for (int j = 0; j < num_component; j++)
                {
                    if (need_element_model_name[i].ToString() == all_element_model_name[(2 * j)].ToString())
                    {
                        buf_file_sort.Add(all_elementname_number[j]);
                        buf_file_sort.Add(component_line[2 * j]);
                        buf_file_sort.Add(component_line[2 * j + 1]);
                    }
                }//end for member

                bool checker = false;
                //ルピッシュを実施する
                while (checker == false)
                {
                    checker = true;
                    // Stopping three short of the end keeps j + 3 on the next triple.
                    for (int j = 0; j < buf_file_sort.Count - 3; j = j + 3)
                    {//小さい->大きい

                        if (buf_file_sort[j].ToString() != "Null" && buf_file_sort[j + 3].ToString() != "Null")
                        {//前がNULLなら比較しない

                            if (int.Parse(buf_file_sort[j].ToString()) > int.Parse(buf_file_sort[j + 3].ToString()))
                            {
                                string buf_number = buf_file_sort[j].ToString();
                                string buf_comp_s = buf_file_sort[j + 1].ToString();
                                string buf_comp_e = buf_file_sort[j + 2].ToString();

                                buf_file_sort[j] = buf_file_sort[j + 3].ToString();
                                buf_file_sort[j + 1] = buf_file_sort[j + 4].ToString();
                                buf_file_sort[j + 2] = buf_file_sort[j + 5].ToString();

                                buf_file_sort[j + 3] = buf_number;
                                buf_file_sort[j + 4] = buf_comp_s;
                                buf_file_sort[j + 5] = buf_comp_e;

                                checker = false;
                            }
                        }
                    }//ルピッシュ終(線型アルゴリズム)


                }
                //ルピッシュを実施したら、ここの動作
                fs = new StreamWriter(filewrite_path, true, System.Text.Encoding.UTF8);
                try
                {//open output stream
                    // Writes each component from its start line to its end line inclusive: start
                    // 10 and end 14 give indices 9 to 13. Lines between components, and components
                    // of models not in need_element_model_name, are not copied.
                    for (int j = 0; j < buf_file_sort.Count - 1; j = j + 3)
                    {

                        int start_com = int.Parse(buf_file_sort[j + 1].ToString()), end_com = int.Parse(buf_file_sort[j + 2].ToString());
                        for (int k = start_com - 1; k < end_com; k++)
                        {
                            fs.WriteLine(buf_filewrite[k]);
                        }
                    }
                }
                finally
                {
                    fs.Dispose();
                }

            }

            //end

            fs = new StreamWriter(filewrite_path, true, System.Text.Encoding.UTF8);
            try
            {//open output stream
                // Copies everything after the last recorded line, which is the end tag of the last
                // CalElement in the file.
                int all_count = component_line.Count;
                int line_end = int.Parse(component_line[all_count - 1].ToString());

                for (int i = line_end; i < buf_filewrite.Count; i++)
                {
                    fs.WriteLine(buf_filewrite[i]);
                }
            }
            finally
            {
                fs.Dispose();
            }

        }









        /// <summary>
        /// Each property hands out or replaces the list object itself. Element_model_name,
        /// Shapekind_name and ALL_Para_name share indexes, as do Component_Line and
        /// All_Element_Model_name.
        /// </summary>
        public ArrayList Element_model_name
        {
            set { need_element_model_name = value; }
            get { return need_element_model_name; }
        }
        public ArrayList Shapekind_name
        {
            set { need_shapeKind_name = value; }
            get { return need_shapeKind_name; }
        }
        public ArrayList Component_Line
        {
            set { component_line = value; }
            get { return component_line; }
        }
        public ArrayList All_Elementname_Number
        {
            set { all_elementname_number = value; }
            get { return all_elementname_number; }
        }
        public ArrayList All_Element_Model_name
        {
            set { all_element_model_name = value; }
            get { return all_element_model_name; }
        }
        public ArrayList ALL_Para_name
        {
            set { all_para_name = value; }
            get { return all_para_name; }
        }
    }
}
