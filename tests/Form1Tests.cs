/*
 * Checks Form1 and FileIO against a small model of two Basin elements and one River element: what
 * the grid shows, what saving and sorting write, and where reading stops when a parameter line is
 * missing. The form tests start from OpenBasin, which writes the model and a project file naming
 * it into a fresh temporary folder, opens the project and picks Basin. Parallel test runs are off
 * for the whole assembly, and the job tests change the process's current folder and read
 * Application.OpenForms.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalleNix.Tests
{
    public class Form1Tests
    {
        // Basin(1) k is left empty.
        const string Model = @"<?xml version=""1.0"" encoding=""utf-8""?>
<SCF>
  <CalElement Model=""Basin"" ShapeKind=""Polygon"" ElementName=""Basin(2)"">
    <Variable Name=""f"" Value=""0.5"" />
    <Variable Name=""k"" Value=""0.25"" />
  </CalElement>
  <CalElement Model=""River"" ShapeKind=""Line"" ElementName=""River(1)"">
    <Variable Name=""n"" Value=""0.03"" />
  </CalElement>
  <CalElement Model=""Basin"" ShapeKind=""Polygon"" ElementName=""Basin(1)"">
    <Variable Name=""f"" Value=""0.7"" />
    <Variable Name=""k"" Value="""" />
  </CalElement>
</SCF>
";

        /// <summary>
        /// Searches nested containers too, and Single throws unless exactly one control has the
        /// name; the job tests reuse it on their own forms.
        /// </summary>
        internal static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Writes mProjectFile.xml and m.xml into a new folder, opens the project and chooses Basin.
        static Form1 OpenBasin(out string dir)
        {
            dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "m.xml"), Model);
            File.WriteAllText(Path.Combine(dir, "mProjectFile.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Project>\n  <SCFile FileName=\"m.xml\" />\n</Project>\n");
            Form1 form = new Form1();
            form.open_project(Path.Combine(dir, "mProjectFile.xml"));
            ComboBox kinds = Find<ComboBox>(form, "comboBox_model");
            // The list has one entry per kind, Basin then River, although the model holds two
            // Basin elements; index 0 selects Basin and fills the grid.
            Assert.Equal(new object[] { "Basin", "River" }, kinds.Items.Cast<object>());
            kinds.SelectedIndex = 0;
            return form;
        }

        [Fact]
        public void Open_fills_the_grid_with_the_chosen_kind()
        {
            string dir;
            DataGridView grid = Find<DataGridView>(OpenBasin(out dir), "dataGridView1");
            Assert.Equal(new[] { "f", "k", "Group f", "Group k" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // Three rows are expected for the two Basin elements; only the first two are checked,
            // and they keep file order with Basin(2) first.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("Basin(2)", grid.Rows[0].HeaderCell.Value);
            Assert.Equal("Basin(1)", grid.Rows[1].HeaderCell.Value);
            Assert.Equal(new object[] { "0.5", "0.25", "*", "*" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "0.7", "", "*", "*" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

        [Fact]
        public void Save_writes_the_edited_values_and_a_project_file()
        {
            string dir;
            Form1 form = OpenBasin(out dir);
            // The indexer takes column then row, so this is k of Basin(1), the value left empty in
            // the model.
            Find<DataGridView>(form, "dataGridView1")[1, 1].Value = "0.9";
            form.save_model(Path.Combine(dir, "new.xml"));

            string[] saved = File.ReadAllLines(Path.Combine(dir, "new.xml"));
            // Stripping carriage returns and the final newline makes the verbatim model split into
            // the same 14 lines that ReadAllLines gives; index 11 is the edited k line, and every
            // other line must come back unchanged.
            string[] model = Model.Replace("\r", "").TrimEnd('\n').Split('\n');
            Assert.Equal(model.Length, saved.Length);
            Assert.Equal(@"    <Variable Name=""k"" Value=""0.9"" />", saved[11]);
            Assert.Equal(model.Where((line, i) => i != 11), saved.Where((line, i) => i != 11));
            // The project file takes the model's name without its extension plus ProjectFile.xml.
            Assert.Equal(@"  <SCFile FileName=""new.xml"" />", File.ReadAllLines(Path.Combine(dir, "newProjectFile.xml"))[2]);

            form.save_model(Path.Combine(dir, "upper.XML"));
            Assert.Equal(saved, File.ReadAllLines(Path.Combine(dir, "upper.XML")));
            Assert.Equal(@"  <SCFile FileName=""upper.XML"" />", File.ReadAllLines(Path.Combine(dir, "upperProjectFile.xml"))[2]);
        }

        [Fact]
        public void Reading_an_element_stops_at_its_end_when_it_lacks_a_parameter()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, Model.Replace(@"    <Variable Name=""k"" Value="""" />", ""));
            // The 10 s limit makes a read that never ends fail instead of hanging; Basin(1) ends
            // after 0.7 with no k entry, and River(1) is left out.
            Task<ArrayList> read = Task.Run(() => new FileIO().file_in(file, 0, new ArrayList { "Basin", 2, "f", "k" }));
            Assert.True(read.Wait(10000));
            Assert.Equal(new object[] { "Basin", "Basin(2)", "0.5", "0.25", "Basin", "Basin(1)", "0.7" }, read.Result.Cast<object>());
        }

        [Fact]
        public void Sort_writes_each_kinds_elements_in_number_order()
        {
            string dir;
            OpenBasin(out dir).sort_model();
            // The sorted model is written beside the Form1 assembly, not in the project folder;
            // the first Variable being 0.7 shows that Basin(1)'s values moved with it.
            string sorted = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "NewSCF.xml");
            XDocument doc = XDocument.Load(sorted);
            Assert.Equal(new[] { "Basin(1)", "Basin(2)", "River(1)" },
                doc.Descendants("CalElement").Select(e => (string)e.Attribute("ElementName")));
            Assert.Equal("0.7", doc.Descendants("Variable").First().Attribute("Value").Value);
        }
    }
}
