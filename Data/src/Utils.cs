/*
 * Helpers for one-time settings migration, comma-separated six-field date text, tolerant double
 * parsing and NaN-skipping min/max. TryParseDouble marks unparseable input as NaN, which
 * MinMaxNoNaN then ignores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Properties;

namespace Data
{
    public static class Utils
    {
        /// <summary>
        /// Upgrade pulls values from earlier settings. IsUpgrated is set afterwards so later calls
        /// in this run skip the upgrade.
        /// </summary>
        public static void UpgradeSetting()
        {
            if (Settings.Default.IsUpgrated == false)
            {
                Settings.Default.Upgrade();
                Settings.Default.IsUpgrated = true;
            }
        }

        /// <summary>
        /// Reads six consecutive fields from index as year, month, day, hour, minute and second,
        /// the order DateToString writes. A null array, or exactly four spaces at index, means no
        /// date and returns null. Non-numeric fields make int.Parse throw.
        /// </summary>
        public static DateTime? StringToDate(string[] text, int index)
        {
            DateTime? data = new DateTime?();
            if (text == null)
            {
                return data;
            }

            if (text[index].CompareTo("    ") != 0)     
            {
                int year = int.Parse(text[index]);
                int month = int.Parse(text[index + 1]);
                int day = int.Parse(text[index + 2]);
                int hour = int.Parse(text[index + 3]);
                int min = int.Parse(text[index + 4]);
                int sec = int.Parse(text[index + 5]);
                data = new DateTime(year, month, day, hour, min, sec);
            }
            return data;
        }

        public static string  DateToString(DateTime date)
        {
            return date.ToString("yyyy,MM,dd,HH,mm,ss");
                
        }

        /// <summary>
        /// Null or unparseable text gives NaN rather than 0, so a bad value cannot be mistaken for
        /// a real zero.
        /// </summary>
        public static double TryParseDouble(string data)
        {
            double result = 0.0;
            if (!Double.TryParse(data, out result))
            {
                result = double.NaN;
            }
            return result;
        }

        /// <summary>
        /// Returns false and leaves min and max untouched when the list is null, empty or all NaN.
        /// For {3, NaN, 1} it sets min to 1 and max to 3.
        /// </summary>
        public static bool MinMaxNoNaN(List<double> list, ref double min, ref double max)
        {
            bool success = false;
            if (list == null || list.Count <= 0)
            {
                return success;
            }

            if (list.Exists(check => Double.IsNaN(check)))
            {
                // Filters a copy so the caller's list keeps its NaN entries.
                double[] no_nan = new double[list.Count];
                list.CopyTo(no_nan);
                List<double> no_nan_list = new List<double>(no_nan);
                no_nan_list.RemoveAll(check => Double.IsNaN(check));
                if (no_nan_list.Count() <= 0)
                {
                    return success;
                }
                min = no_nan_list.Min();
                max = no_nan_list.Max();
                success = true;
            }
            else
            {
                min = list.Min();
                max = list.Max();
                success = true;
            }
           
            return success;
        }

       

    }
}
