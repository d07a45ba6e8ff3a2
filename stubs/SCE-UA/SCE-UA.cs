// Stand-in for the optimiser SCE-UA.exe: a plain random search, not the shuffled complex evolution
// method. It speaks the cmpee*.dat exchange of GalleNix's parameter identification in the current
// folder. cmpeeInitParam.dat gives the group count, then the minimums, initial values and maximums.
// After "cmpeeObjVal 0.dat" brings the score of the initial values, cmpeeUpdateParam.dat holds lines
// "BEST V0 .. Vk-1 N": line 0 the initial values, line N the N-th candidate, BEST the best score so
// far (higher is better). Each candidate is a random point within the bounds around the best one
// so far, with a step that shrinks; after each line it waits for "cmpeeObjVal N.dat". It stops on
// the score 99999 or when cmpeeInitParam.dat is gone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

static class SceUa
{
    const string InitFile = "cmpeeInitParam.dat";

    static int Main()
    {
        if (!File.Exists(InitFile))
            return 1;
        double[] init = File.ReadAllLines(InitFile).Where(l => l.Trim().Length > 0).Select(Parse).ToArray();
        int count = (int)init[0];
        double[] min = init.Skip(1).Take(count).ToArray();
        double[] best_x = init.Skip(1 + count).Take(count).ToArray();
        double[] max = init.Skip(1 + 2 * count).Take(count).ToArray();

        double? best = WaitScore(0);
        if (best == null || best == 99999)
            return 0;
        List<string> lines = new List<string> { Line(best.Value, best_x, 0) };
        Random random = new Random();
        double step = 0.5;
        for (int n = 1; ; n++)
        {
            double[] candidate = best_x.Select((x, g) =>
                Math.Round(Math.Min(max[g], Math.Max(min[g], x + (2 * random.NextDouble() - 1) * step * (max[g] - min[g]))), 6)).ToArray();
            lines.Add(Line(best.Value, candidate, n));
            // The whole file is written under another name first, so it is never seen half written.
            File.WriteAllLines("cmpeeUpdateParamNew.dat", lines);
            if (File.Exists("cmpeeUpdateParam.dat"))
                File.Replace("cmpeeUpdateParamNew.dat", "cmpeeUpdateParam.dat", null);
            else
                File.Move("cmpeeUpdateParamNew.dat", "cmpeeUpdateParam.dat");

            double? score = WaitScore(n);
            if (score == null || score == 99999)
                return 0;
            if (score > best)
            {
                best = score;
                best_x = candidate;
            }
            step *= 0.9;
        }
    }

    static double? WaitScore(int n)
    {
        string file = "cmpeeObjVal " + n + ".dat";
        while (File.Exists(InitFile))
        {
            double score;
            if (File.Exists(file) && double.TryParse(File.ReadAllText(file).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out score))
                return score;
            Thread.Sleep(20);
        }
        return null;
    }

    static double Parse(string text)
    {
        return double.Parse(text.Trim(), CultureInfo.InvariantCulture);
    }

    static string Line(double best, double[] x, int n)
    {
        return string.Join(" ", new[] { best }.Concat(x).Select(v => v.ToString("R", CultureInfo.InvariantCulture))) + " " + n;
    }
}
