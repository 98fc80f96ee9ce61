/*
 * Builds unit label strings from string codes for measurement mode, main unit and sub-unit, and
 * rescales numeric results between sub-unit prefixes. unitSet and unitSetForText put a prefix from
 * GetSubUnit in front of a base unit from GetMainUnit. They differ only in whether resistivity is
 * written as ASCII "Ohm" or with the Ω symbol. When no base unit is found the result is null, even
 * if a prefix exists. CompareSubUnit and ConvertResultIntoMaxUnit rank sub-unit codes through
 * GetSubUnitPower as powers of 1000, while calibUnitSet uses its own prefix and base tables for
 * calibration labels.
 */
using System;
using System.Linq;

namespace Data
{
    public enum SubUnit
    {
        Tera = 0,
        Giga = 1,
        Mega = 2,
        Kilo = 3,
        None = 4,
        Mili = 5,
        Micro = 6,
        Nano = 7,
        Pico = 8
    }

    public static class Unit
    {
        /// <summary>
        /// Maps sub-unit codes "1" to "4" onto the prefixes u, m, k and M. Any other code,
        /// including "0", gives null, which the callers' string concatenation treats as an empty
        /// prefix.
        /// </summary>
        private static string GetSubUnit(string subUnit)
        {
            string unit = null;

            switch (subUnit)
            {
                case "1": unit = "u"; break;
                case "2": unit = "m"; break;
                case "3": unit = "k"; break;
                case "4": unit = "M"; break;
            }

            return unit;
        }

        /// <summary>
        /// A main unit of a single space returns null before the mode is looked at. Mode "01", and
        /// any mode or main-unit pair not listed, also give null. Modes "02" to "04", "13", "15",
        /// "16" and "17" ignore mainUnit apart from that space check.
        /// </summary>
        private static string GetMainUnit(string msMode,string mainUnit,bool isAscii)
        {
            string unit = null;

            if (mainUnit == " ")
                return null;

            switch (msMode)
            {
                case "01":
                    unit = null;
                    break;

                case "02":
                case "03":
                case "04":
                    unit = "mV";
                    break;

                case "05":
                    if (mainUnit == "1") unit = "mol/L";
                    else if (mainUnit == "0") unit = "g/L";
                    break;

                case "10":
                    if (mainUnit == "1") unit = "S/cm";
                    else if (mainUnit == "2") unit = "S/cm";
                    else if (mainUnit == "0") unit = "S/m";
                    break;

                case "11":
                    if (mainUnit == "0") unit = "PPT";
                    else if (mainUnit == "1") unit = "%";
                    break;

                case "12":
                    if (mainUnit == "1")
                    {
                        // isAscii selects plain "Ohm" text instead of the Ω and middle-dot glyphs,
                        // so the label survives ASCII-only output.
                        if (isAscii == true)
                        {
                            unit = "Ohm cm";
                        }
                        else
                        {
                            unit = "Ω･cm";
                        }                      
                    }
                    else if (mainUnit == "0")
                    {
                        if (isAscii == true)
                        {
                            unit = "Ohm m";
                        }
                        else
                        {
                            unit = "Ω･m";
                        }
                    }
                    break;

                case "13":
                    unit = "g/L";
                    break;

                case "15":
                    unit = "mg/L";
                    break;

                case "16":
                    unit = "%";
                    break;
                case "17":
                    unit = "%";
                    break;
            }

            return unit;
        }

        /// <summary>
        /// Traced: ("10", "1", "2") gives "m" + "S/cm" = "mS/cm"; ("10", "1", "0") has a null
        /// prefix and gives "S/cm"; mode "01" gives null whatever the prefix is.
        /// </summary>
        public static string unitSet(string msMode, string mainUnit, string subUnit)
        {
            string unit = null;
            string main_unit = null;
            unit = GetSubUnit(subUnit);
            main_unit = GetMainUnit(msMode, mainUnit,false);
           
            // A null or empty base discards the prefix, so a lone prefix such as "k" is never
            // returned.
            if (!String.IsNullOrEmpty(main_unit))
                unit += main_unit;
            else
                unit = null;
            return unit;
        }

        /// <summary>
        /// Same path as unitSet but with ASCII resistivity labels, e.g. ("12", "0", "3") gives "k"
        /// + "Ohm m" = "kOhm m".
        /// </summary>
        public static string unitSetForText(string msMode, string mainUnit, string subUnit)
        {
            string unit = null;
            string main_unit = null;
            unit = GetSubUnit(subUnit);
            main_unit = GetMainUnit(msMode, mainUnit, true);

            if (!String.IsNullOrEmpty(main_unit))
                unit += main_unit;
            else
                unit = null;
            return unit;
        }

       

        /// <summary>
        /// Returns -1, 0 or 1 by comparing powers. Unrecognised codes rank as power 0, equal to
        /// having no prefix.
        /// </summary>
        public static int CompareSubUnit(string subUnit1, string subUnit2)
        {
            int comareResult = 0;
            int power1 = GetSubUnitPower(subUnit1);
            int power2 = GetSubUnitPower(subUnit2);

            if (power1 < power2)
                comareResult = -1;
            else if (power1 > power2)
                comareResult = 1;

            return comareResult;
        }

        /// <summary>
        /// Exponents of 1000 that match GetSubUnit's prefixes: "4" (M) is 2, "3" (k) is 1, "2" (m)
        /// is -1 and "1" (u) is -2. Every other code is 0.
        /// </summary>
        private static int GetSubUnitPower(string subUnit)
        {
            int power = 0;

            switch (subUnit)
            {
                case "3": ; power = 1; break;
                case "4": ; power = 2; break;

                case "1": ; power = -2; break;
                case "2": ; power = -1; break;
            }

            return power;
        }

        /// <summary>
        /// Rescales result from subUnit into maxSubUnit. For example, maxSubUnit "3" (power 1) and
        /// subUnit "2" (power -1) give powerDif 2, so the result is divided by 1000^2 and 5000
        /// becomes 0.005. A negative powerDif makes Math.Pow return a fraction, so the value is
        /// multiplied instead.
        /// </summary>
        public static double ConvertResultIntoMaxUnit(string maxSubUnit, double result, string subUnit)
        {
            int power1 = GetSubUnitPower(maxSubUnit);
            int power2 = GetSubUnitPower(subUnit);
            int powerDif = power1 - power2;
            double convert = 0;

            if (powerDif != 0)
            {
                convert = Math.Pow(1000, powerDif);
                result = result / convert;
            }

            return result;
        }

        /// <summary>
        /// Copies the first non-blank entry into every null or whitespace slot. The passed array is
        /// changed in place and returned as well. An empty array, or one that is entirely blank,
        /// comes back unchanged.
        /// </summary>
        public static string[] calibFillUnit(string[] units)
        {
            string firstUnit = " ";

            foreach (var unit in units)
            {
                if (!string.IsNullOrWhiteSpace(unit))
                {
                    firstUnit = unit;
                    break;
                }
            }
            // firstUnit is still the initial single space when no non-blank entry was found, so
            // this guard skips the fill.
            if (!string.IsNullOrWhiteSpace(firstUnit))
            {
                for (int i = 0; i < units.Count(); i++)
                {
                    if (string.IsNullOrWhiteSpace(units[i]))
                        units[i] = firstUnit;
                }
            }

            return units;
        }

        /// <summary>
        /// Unlike GetSubUnit, "0" gives an empty prefix and only "1" and "2" map to letters; other
        /// codes leave null, which concatenates as empty. Modes "01" and "12", and any unlisted
        /// mode, give null. In modes "05", "10" and "11", an unmatched mainUnit leaves just the
        /// prefix, which may be "", a letter or null.
        /// </summary>
        public static string calibUnitSet(string msMode, string mainUnit, string subUnit)
        {
            string unit = null;
            switch (subUnit)
            {
                case "0":
                    unit = "";
                    break;
                case "1":
                    unit = "u";
                    break;
                case "2":
                    unit = "m";
                    break;
            }

            switch (msMode)
            {
                case "01":
                    unit = null;
                    break;

                case "02":
                case "03":
                case "04":
                    unit = unit + "mV";
                    break;

                case "05":
                    if (mainUnit == "1") unit = unit + "mol/L";
                    else if (mainUnit == "0") unit = unit + "g/L";
                    break;

                case "10":
                    // Calibration labels for this mode are reciprocal lengths, e.g. ("10", "1",
                    // "0") gives "cm^-1" and ("10", "0", "1") gives "um^-1".
                    if (mainUnit == "1") unit = unit + "cm^-1";
                    else if (mainUnit == "2") unit = unit + "cm^-1";
                    else if (mainUnit == "0") unit = unit + "m^-1";
                    break;

                case "11":
                    if (mainUnit == "0") unit = unit + "PPT";
                    else if (mainUnit == "1") unit = unit + "%";
                    break;

                case "12":
                    unit = null;
                    break;

                case "13":
                    unit = unit + "g/L";
                    break;

                // These modes overwrite the prefix, so "15" always yields plain "mg/L".
                case "15":
                    unit = "mg/L";
                    break;

                case "16":
                    unit = "%";
                    break;
                case "17":
                    unit = "%";
                    break;

                default:
                    unit = null;
                    break;
            }

            return unit;
        }

       
    }
}
