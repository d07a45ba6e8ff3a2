/*
 * Scores a simulated series, the first argument, against an observed one with objective_function,
 * where each objective gives a score and a fitness, using tiny two-point series that Series writes
 * to temporary files.
 */
using System.Collections;
using System.IO;
using Xunit;

namespace GalleNix.Tests
{
    public class ObjectiveFunctionTests
    {
        // A series file: three header lines, then time,value lines.
        static string Series(params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { "header", "unit", "time,value" });
            File.AppendAllLines(file, lines);
            return file;
        }

        // Observed 1, 3 with its peak at 3600 s; simulated 2, 3.6 with its peak at 7200 s.
        [Theory]
        [InlineData("Nash指標", 0.32, 0.32)]
        [InlineData("流量誤差比率", 0.0755556, 0.9297521)]
        [InlineData("ピーク流量誤差", 1.2, 0.8333333)]
        [InlineData("ピーク生起位相差", 3600, 1.0 / 3601)]
        [InlineData("流出ボリューム誤差", 0.4, 0.7142857)]
        public void Each_objective_gives_its_score_and_fitness(string name, double score, double fitness)
        {
            // Worked numbers: squared errors 1 and 0.36 sum to 1.36 against 2 around the observed
            // mean 2, so the Nash row scores 1 − 0.68 = 0.32; peaks 3.6 over 3 give 1.2; volumes
            // 5.6 against 4 give 0.4 and fitness 1/1.4; peaks 3600 s apart give fitness 1/3601.
            objective_function obj = new objective_function(Series("0,2", "7200,3.6"), Series("0,1", "3600,3"));
            ArrayList result = obj.ob_cal(name, "s");
            Assert.Equal(score, (double)result[0], 6);
            Assert.Equal(fitness, (double)result[1], 6);
        }

        [Fact]
        public void Volume_error_scores_under_prediction_as_over_prediction()
        {
            // Volume 2 against 4 scores −0.5, and the fitness 1/1.5 is the same as for an
            // over-prediction of 0.5.
            ArrayList result = new objective_function(Series("0,0", "3600,2"), Series("0,1", "3600,3")).ob_cal("流出ボリューム誤差", "s");
            Assert.Equal(-0.5, (double)result[0], 9);
            Assert.Equal(1 / 1.5, (double)result[1], 9);
        }

        [Fact]
        public void Peak_time_with_dates_is_the_difference_in_seconds()
        {
            // With date times the two peaks lie 26 hours apart, which is 93600 s.
            objective_function obj = new objective_function(
                Series("2020/07/01 00:00,1", "2020/07/02 02:00,5"), Series("2020/07/01 00:00,4", "2020/07/02 02:00,2"));
            ArrayList result = obj.ob_cal("ピーク生起位相差", "date");
            Assert.Equal(93600.0, (double)result[0]);
            Assert.Equal(1.0 / 93601, (double)result[1], 9);
        }

        [Fact]
        public void An_unknown_objective_gives_an_empty_list()
        {
            Assert.Empty(new objective_function(Series("0,1"), Series("0,1")).ob_cal("RMSE", "s"));
        }
    }
}
