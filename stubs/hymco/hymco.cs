// Stand-in for the rainfall-runoff model program hymco.exe; the real model is not rebuilt here.
// "hymco.exe -c PROJECTFILE" reads the project file and the model file that its SCFile names. For
// each CalElement with an Input (rainfall) and an Output (discharge) Variable it runs a linear
// reservoir with the element's f and k (s += f * r; q = k * s; s -= q) over the rainfall series and
// writes the discharge series with the rainfall's time column. Series files have three header
// lines, then "time,value" lines. It prints one line per element; a file it cannot read or write
// gives an error line and no series.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

static class Hymco
{
    static int Main(string[] args)
    {
        int at = Array.IndexOf(args, "-c");
        if (at < 0 || at + 1 >= args.Length)
        {
            Console.WriteLine("usage: hymco.exe -c PROJECTFILE");
            return 1;
        }
        XDocument model;
        string dir;
        try
        {
            string project = Local(args[at + 1]);
            dir = Path.GetDirectoryName(Path.GetFullPath(project));
            string scf = (string)XDocument.Load(project).Descendants("SCFile").Last().Attribute("FileName");
            model = XDocument.Load(Path.Combine(dir, Local(scf)));
        }
        catch (Exception ex)
        {
            Console.WriteLine("hymco error: " + ex.Message);
            return 1;
        }
        int failed = 0;
        foreach (XElement element in model.Descendants("CalElement"))
        {
            string name = (string)element.Attribute("ElementName");
            Func<string, string, string> variable = (attribute, value) => element.Elements("Variable")
                .Where(v => (string)v.Attribute(attribute) == value).Select(v => (string)v.Attribute("Value")).FirstOrDefault();
            string input = variable("Key", "Input"), output = variable("Key", "Output");
            if (input == null || output == null)
            {
                Console.WriteLine(name + ": no Input and Output, not computed");
                continue;
            }
            try
            {
                double f = double.Parse(variable("Name", "f"), CultureInfo.InvariantCulture);
                double k = double.Parse(variable("Name", "k"), CultureInfo.InvariantCulture);
                string[] rain = File.ReadAllLines(Path.Combine(dir, Local(input)));
                StringBuilder series = new StringBuilder();
                series.AppendLine(name).AppendLine("discharge").AppendLine("time,q");
                double s = 0, peak = 0;
                foreach (string line in rain.Skip(3).Where(l => l.Length > 0))
                {
                    string[] fields = line.Split(',');
                    s += f * double.Parse(fields[1], CultureInfo.InvariantCulture);
                    double q = k * s;
                    s -= q;
                    peak = Math.Max(peak, q);
                    series.AppendLine(fields[0] + "," + q.ToString("0.######", CultureInfo.InvariantCulture));
                }
                string path = Path.Combine(dir, Local(output));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, series.ToString());
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: f={1} k={2} {3} -> {4} peak={5:0.####}", name, f, k, input, output, peak));
            }
            catch (Exception ex)
            {
                Console.WriteLine(name + ": error: " + ex.Message);
                failed++;
            }
        }
        return failed == 0 ? 0 : 1;
    }

    // Model files give paths with backslashes.
    static string Local(string path)
    {
        return path.Replace('\\', Path.DirectorySeparatorChar);
    }
}
