/*
 * Loads a simulated and an observed time series from two comma-separated files and scores their
 * agreement under one of five named measures. The constructor fills four lists, a time column and
 * a value column per file, and ob_cal reads them by index, so the measures that pair rows expect
 * both files to hold the same number of rows. Each known measure returns two entries: the raw
 * statistic first, then a fitness where larger means closer agreement. An unknown measure name
 * returns an empty list.
 */
using System;
using System.Collections;
using System.IO;

namespace GalleNix
{
    class objective_function
    {
        /// <summary>
        /// Simulated values as doubles; buf_cal_time holds the first column of the same row as text
        /// at the same index, and the two observed lists mirror this.
        /// </summary>
        ArrayList buf_cal = new ArrayList();
        ArrayList buf_obs = new ArrayList();
        ArrayList buf_cal_time = new ArrayList();
        ArrayList buf_obs_time = new ArrayList();
       
        /// <summary>
        /// Scratch fields shared by the constructor and ob_cal and overwritten on each use, so they
        /// carry nothing meaningful between calls.
        /// </summary>
        string time;
        double value_cal;
        double value_obs;
        string line_data;

        public objective_function(string filename_cal, string filename_obs)
        {
            // A missing file is skipped without error and leaves its two lists empty.
            if (File.Exists(filename_cal))
            {
                using (StreamReader sr = new StreamReader(filename_cal))
                {
                    // The first three lines are discarded as headers; a shorter file simply
                    // reaches end of stream.
                    for (int i = 0; i < 3; i++)
                    {
                        line_data = sr.ReadLine();
                    }
                    while ((line_data = sr.ReadLine()) != null)
                    {
                        if (line_data.Length > 0)
                        {
                            // Only the first two fields are used; a row without a comma or with a
                            // non-numeric second field throws out of the constructor.
                            time = line_data.Split(',')[0];
                            buf_cal_time.Add(time);
                            value_cal = double.Parse(line_data.Split(',')[1]);
                            buf_cal.Add(value_cal);
                        }
                    }
                }
            }
            if (File.Exists(filename_obs))
            {
                using (StreamReader sr = new StreamReader(filename_obs))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        line_data = sr.ReadLine();
                    }
                    while ((line_data = sr.ReadLine()) != null)
                    {
                        if (line_data.Length > 0)
                        {
                            time = line_data.Split(',')[0];
                            buf_obs_time.Add(time);
                            value_obs = double.Parse(line_data.Split(',')[1]);
                            buf_obs.Add(value_obs);
                        }
                    }
                }
            }
        }

        public ArrayList ob_cal(string cal_name, string time_type)
        {
            ArrayList result = new ArrayList();

            // Nash–Sutcliffe efficiency, 1 − Σ(obs−cal)² / Σ(obs−mean)². Observed 1,2,3 against
            // simulated 1,2,4 gives 1 − 1/2 = 0.5, returned as both the statistic and the fitness.
            if (cal_name == "Nash指標")
            {
                //estimation Nash value of discharge
                double ob_min = 1;
                double ob_sum1 = 0;
                double ob_sum2 = 0;
                double ob_sum3 = 0;

                for (int i = 0; i < buf_obs.Count; i++)
                {
                    value_obs = double.Parse(buf_obs[i].ToString());
                    ob_sum3 = ob_sum3 + value_obs;
                }

                // With no observed rows this is 0/0 and the result is NaN.
                ob_sum3 = ob_sum3 / buf_obs.Count;

                for (int i = 0; i < buf_obs.Count; i++)
                {
                    value_obs = double.Parse(buf_obs[i].ToString());
                    value_cal = double.Parse(buf_cal[i].ToString());

                    ob_sum1 = ob_sum1 + Math.Pow((value_obs - value_cal), 2);

                    ob_sum2 = ob_sum2 + Math.Pow(value_obs - ob_sum3, 2);
                }
                // If every observed value is equal, ob_sum2 is 0 and the result is infinite or
                // NaN.
                ob_min = 1 - (ob_sum1 / ob_sum2);

                result.Add(ob_min);
                result.Add(ob_min);
                return result;
            }
            else if (cal_name == "流量誤差比率")
            {
                //estimation error of discharge rate
                double ob_min = 0;
                // Starting the scale at 0.1 keeps the divisor positive even when all observed
                // values are zero or below 0.1.
                double pram_max = 0.1;
                value_obs = 0;
                value_cal = 0;

                for (int i = 0; i < buf_obs.Count; i++)
                {
                    if (pram_max < double.Parse(buf_obs[i].ToString()))
                    {
                        pram_max = double.Parse(buf_obs[i].ToString());
                    }
                }

                for (int i = 0; i < buf_obs.Count; i++)
                {
                    value_obs = double.Parse(buf_obs[i].ToString());
                    value_cal = double.Parse(buf_cal[i].ToString());
                    ob_min = ob_min + Math.Pow((value_obs - value_cal) / pram_max, 2);
                }
                // Observed 2,4 against simulated 1,4: the scale is 4, ((1/4)² + 0)/2 = 0.03125,
                // and the fitness is 1/1.03125 ≈ 0.970.
                ob_min = ob_min / buf_obs.Count;

                result.Add(ob_min);
                result.Add(1 / (ob_min + 1));
                return result;
            }
            else if (cal_name == "ピーク流量誤差")
            {
                //estimation error of peak discharge rate
                double ob_min = 1;
                // Both peaks are floored at 0.1, so the ratio never divides by zero.
                double pram_cal_max = 0.1;
                double pram_obs_max = 0.1;
                double fitness = 1;

                for (int i = 0; i < buf_cal.Count; i++)
                {
                    if (pram_cal_max < double.Parse(buf_cal[i].ToString()))
                    {
                        pram_cal_max = double.Parse(buf_cal[i].ToString());
                    }
                }

                for (int i = 0; i < buf_obs.Count; i++)
                {
                    if (pram_obs_max < double.Parse(buf_obs[i].ToString()))
                    {
                        pram_obs_max = double.Parse(buf_obs[i].ToString());
                    }
                }

                ob_min = pram_cal_max / pram_obs_max;
                // A simulated peak of 12 against an observed 10 gives a ratio of 1.2 and a fitness
                // of 1/1.2 ≈ 0.833; a ratio of 0.8 gives the same fitness.
                fitness = 1 / (Math.Abs(ob_min - 1) + 1);

                result.Add(ob_min);
                result.Add(fitness);
                return result;

            }
            else if (cal_name == "ピーク生起位相差")
            {
                //estimation arrival time of peak discharge
                double peak = 0;
                DateTime dt_obs;
                DateTime dt_cal;
                string t_cal = "0.0";
                string t_obs = "0.0";
                double phase_time = 0;

                // The strict comparison keeps the first time of a tied peak; if no value exceeds
                // 0, the time stays at its initial text.
                for (int i = 0; i < buf_cal.Count; i++)
                {
                    if (peak < double.Parse(buf_cal[i].ToString()))
                    {
                        peak = double.Parse(buf_cal[i].ToString());
                        t_cal = buf_cal_time[i].ToString();
                    }
                }

                // The peak is reset so the observed search starts from zero rather than the
                // simulated maximum.
                peak = 0;
                for (int i = 0; i < buf_obs.Count; i++)
                {
                    if (peak < double.Parse(buf_obs[i].ToString()))
                    {
                        peak = double.Parse(buf_obs[i].ToString());
                        t_obs = buf_obs_time[i].ToString();
                    }
                }

                phase_time = 0;

                try
                {
                    // With "s" both times must be plain numbers; any other value parses them as
                    // dates. If parsing fails, the message is shown, phase_time is infinite and
                    // the fitness is 0.
                    if (time_type == "s")
                    {
                        phase_time = (double.Parse(t_cal) - double.Parse(t_obs));
                    }
                    else
                    {
                        dt_cal = DateTime.Parse(t_cal);
                        dt_obs = DateTime.Parse(t_obs);
                        // The difference is rebuilt from its day, hour, minute and second parts,
                        // dropping fractions of a second. A simulated peak at 10:30 and an
                        // observed one at 09:00 gives 5400, positive because the simulated peak
                        // comes later, and a fitness of 1/5401.
                        phase_time = (dt_cal - dt_obs).Days * 3600 * 24 + (dt_cal - dt_obs).Hours * 3600 + (dt_cal - dt_obs).Minutes * 60 + (dt_cal - dt_obs).Seconds;
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("TimeType is error", "Error");
                    phase_time = double.PositiveInfinity;
                }

                result.Add(phase_time);
                result.Add(1 / (Math.Abs(phase_time) + 1));
                return result;

            }
            else if (cal_name == "流出ボリューム誤差")
            {
                //estimation Volume of discharge
                double ob_vol = 0;
                value_obs = 0;
                value_cal = 0;
                
                // The loop runs over the simulated count and indexes the observed list with it.
                for (int i = 0; i < buf_cal.Count; i++)
                {
                    value_cal = value_cal + double.Parse(buf_cal[i].ToString());
                    value_obs = value_obs + double.Parse(buf_obs[i].ToString());
                }

                // Relative volume error; an observed total of zero gives an infinite or NaN
                // result.
                ob_vol = (value_cal - value_obs) / value_obs;

                result.Add(ob_vol);
                // Simulated total 110 against observed 100 gives 0.1 and a fitness of about 0.909,
                // as does 90 against 100.
                result.Add(1 / (Math.Abs(ob_vol) + 1));
                return result;
            }
            else
            {
                return result;
            }
        }
    }
}
