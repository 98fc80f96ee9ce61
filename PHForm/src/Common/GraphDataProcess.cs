/*
 * Collects comma-separated measurement rows for two channels into static lists, converts each
 * channel's values to a single sub-unit, and picks which channel's timestamps become the graph's
 * time axis. The expected order is DataClear, then AddMeasResult1 or AddMeasResult2 for each row,
 * then FinishMeasResult, after which CH1Result, CH2Result, CHDate and InDexDate are read. All
 * state is static and shared, so two loads must not overlap. Every step swallows exceptions rather
 * than reporting them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data;

namespace PHForm.Common
{
    public static class GraphDataProcess
    {
        /// <summary>
        /// Each list runs parallel with its sub-unit list: value i was measured in sub-unit i until
        /// FinishMeasResult rewrites both to one sub-unit.
        /// </summary>
        private static List<double> _CH1reData = new List<double>();
        private static List<double> _CH2reData = new List<double>();
        private static List<string> _CH1reData_subUnit = new List<string>();
        private static List<string> _CH2reData_subUnit = new List<string>();

        private static List<DateTime> _reDate1 = new List<DateTime>();
        private static List<DateTime> _reDate2 = new List<DateTime>();

        /// <summary>
        /// Refers to _reDate1 or _reDate2 itself rather than to a copy. It is null until
        /// FinishMeasResult first runs.
        /// </summary>
        private static List<DateTime> _reDateRef = null;

        private static List<string> _IndexDate1 = new List<string>();
        private static List<string> _IndexDate2 = new List<string>();

        private static List<string> _IndexDateRef = null;

        /// <summary>
        /// Taken from the first row of each channel; DataClear does not reset it.
        /// </summary>
        public static string mode1;
        public static string mode2;

        /// <summary>
        /// Holds the unit field of the channel's first row, then the common sub-unit appended by
        /// FinishMeasResult, so after a normal load it has two entries.
        /// </summary>
        public static List<string> MeUnit1 = new List<string>();
        public static List<string> MeUnit2 = new List<string>();

        public static string Model = null;
        public static string SerialNum = null;

        /// <summary>
        /// Because the reference lists point at channel lists cleared here, CHDate and InDexDate
        /// read as empty until FinishMeasResult runs again.
        /// </summary>
        public static void DataClear()
        {
            _CH1reData.Clear();
            _CH2reData.Clear();
            _CH1reData_subUnit.Clear();
            _CH2reData_subUnit.Clear();
            _reDate1.Clear();
            _reDate2.Clear();
            _IndexDate1.Clear();
            _IndexDate2.Clear();
            MeUnit1.Clear();
            MeUnit2.Clear();
            Model = null;
            SerialNum = null;
        }

        public static void AddModelSetting(string model, string serialNo)
        {
            Model = model;
            SerialNum = serialNo;
        }

        /// <summary>
        /// The field count selects the column layout. With 20 fields the mode is at 2, the value at
        /// 13, the sub-unit at 14, the unit at 15 and the date at 7; each extra field shifts all of
        /// these right by one, so 22 fields put the value at 15 and the date at 9. Rows with any
        /// other count are ignored.
        /// </summary>
        public static void AddMeasResult1(string line)
        {
            if (line == null) return;

            try
            {


                string[] data = line.Split(',');
                if (data.Length == 20)
                {
                    // The value list still being empty marks the channel's first accepted row, the
                    // only one whose mode and unit are kept.
                    if (_CH1reData.Count() == 0)
                    {
                        mode1 = data[2];

                        MeUnit1.Add(data[15]);
                    }

                    _CH1reData.Add(Utils.TryParseDouble(data[13]));
                    _CH1reData_subUnit.Add(data[14]);

                    // An unparsable date gives an empty label, from ToString on a null nullable,
                    // while the timestamp falls back to the current time.
                    _reDate1.Add(CheckAndSetIndexDateTime(data, 7));
                    _IndexDate1.Add(Utils.StringToDate(data, 7).ToString());
                }
                else if (data.Length == 21)
                {
                    if (_CH1reData.Count() == 0)
                    {
                        mode1 = data[3];

                        MeUnit1.Add(data[16]);
                    }

                    _CH1reData.Add(Utils.TryParseDouble(data[14]));
                    _CH1reData_subUnit.Add(data[15]);

                    _reDate1.Add(CheckAndSetIndexDateTime(data, 8));

                    // The first field picks the label. RMD rows use the date, and RMS rows number
                    // themselves 1, 2, 3 and so on from the current label count. Any other value
                    // adds no label, which leaves the label list shorter than the value list.
                    if (data[0] == "RMD")
                    {
                        _IndexDate1.Add(Utils.StringToDate(data, 8).ToString());
                    }
                    else if (data[0] == "RMS")
                    {
                        _IndexDate1.Add((_IndexDate1.Count() + 1).ToString());
                    }
                }
                else if (data.Length == 22)
                {
                    if (_CH1reData.Count() == 0)
                    {
                        mode1 = data[4];

                        MeUnit1.Add(data[17]);
                    }

                    _CH1reData.Add(Utils.TryParseDouble(data[15]));
                    _CH1reData_subUnit.Add(data[16]);

                    _reDate1.Add(CheckAndSetIndexDateTime(data, 9));

                    if (data[0] == "RMD")
                    {
                        _IndexDate1.Add(Utils.StringToDate(data, 9).ToString());
                    }
                    else if (data[0] == "RMS")
                    {
                        _IndexDate1.Add((_IndexDate1.Count() + 1).ToString());
                    }
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Uses the same layout rules as AddMeasResult1 but fills the channel-2 lists, mode2 and
        /// MeUnit2.
        /// </summary>
        public static void AddMeasResult2(string line)
        {
            if (line == null) return;

            try
            {
            string[] data = line.Split(',');
            if (data.Length == 20)
            {
                if (_CH2reData.Count() == 0)
                {
                    mode2 = data[2];

                    MeUnit2.Add(data[15]);
                }

                _CH2reData.Add(Utils.TryParseDouble(data[13]));
                _CH2reData_subUnit.Add(data[14]);

                _reDate2.Add(CheckAndSetIndexDateTime(data, 7));
                _IndexDate2.Add(Utils.StringToDate(data, 7).ToString());
            }
            else if (data.Length == 21)
            {
                if (_CH2reData.Count() == 0)
                {
                    mode2 = data[3];

                    MeUnit2.Add(data[16]);
                }

                _CH2reData.Add(Utils.TryParseDouble(data[14]));
                _CH2reData_subUnit.Add(data[15]);

                _reDate2.Add(CheckAndSetIndexDateTime(data, 8));

                if (data[0] == "RMD")
                {
                    _IndexDate2.Add(Utils.StringToDate(data, 8).ToString());
                }
                else if (data[0] == "RMS")
                {
                    _IndexDate2.Add((_IndexDate2.Count() + 1).ToString());
                }
            }
            else if (data.Length == 22)
            {
                if (_CH2reData.Count() == 0)
                {
                    mode2 = data[4];

                    MeUnit2.Add(data[17]);
                }

                _CH2reData.Add(Utils.TryParseDouble(data[15]));
                _CH2reData_subUnit.Add(data[16]);

                _reDate2.Add(CheckAndSetIndexDateTime(data, 9));

                if (data[0] == "RMD")
                {
                    _IndexDate2.Add(Utils.StringToDate(data, 9).ToString());
                }
                else if (data[0] == "RMS")
                {
                    _IndexDate2.Add((_IndexDate2.Count() + 1).ToString());
                }
            }
            }
            catch
            {}
        }

        /// <summary>
        /// Returns the date from Utils.StringToDate for the given index, or DateTime.Now when that
        /// yields null.
        /// </summary>
        private static DateTime CheckAndSetIndexDateTime(string[] data, int index)
        {
            DateTime dateTime = DateTime.Now;

            DateTime? tmp = Utils.StringToDate(data, index);
            if (tmp != null)
            {
                dateTime = (DateTime)Utils.StringToDate(data, index);
            }

            return dateTime;
        }

        /// <summary>
        /// Converts both channels to their largest sub-unit and appends it to MeUnit1 or MeUnit2,
        /// adding nothing for a channel with no values. It then chooses the reference axis. Calling
        /// it again appends another unit entry.
        /// </summary>
        public static void FinishMeasResult()
        {
            string maxSubUnit = null;

            bool isCH2 = false;

            try
            {
            maxSubUnit = ConvertMeasResult(_CH1reData, _CH1reData_subUnit);

            if (!string.IsNullOrEmpty(maxSubUnit))
            {
                MeUnit1.Add(maxSubUnit);
            }

            maxSubUnit = ConvertMeasResult(_CH2reData, _CH2reData_subUnit);

            if (!string.IsNullOrEmpty(maxSubUnit))
            {
                MeUnit2.Add(maxSubUnit);
            }

            // Channel 2 becomes the reference only when it has dates and either channel 1 has none
            // or channel 2's latest date is strictly later. For example, CH1 ending 10:00 and CH2
            // ending 10:05 picks CH2, while equal latest dates or two empty channels keep CH1.
            if (_reDate2.Count != 0)
            {
                if (_reDate1.Count == 0)
                {
                    isCH2 = true;
                }
                else
                {
                    if (_reDate1.Max() < _reDate2.Max())
                    {
                        isCH2 = true;
                    }
                }
            }

            // set reference data
            if (!isCH2)
            {
                _reDateRef = _reDate1;
                _IndexDateRef = _IndexDate1;
            }
            else
            {
                _reDateRef = _reDate2;
                _IndexDateRef = _IndexDate2;
            }
            }
            catch
            {}
        }

        /// <summary>
        /// Rewrites both lists in place: Unit.ConvertResultIntoMaxUnit converts each value from its
        /// own sub-unit to the largest one, and every sub-unit entry is set to that. An empty list
        /// returns null.
        /// </summary>
        private static string ConvertMeasResult(List<double> result, List<string> subUnit)
        {
            string maxSubUnit = null;
            int resultCount = 0;

            try
            {
            resultCount = result.Count;

            if (resultCount > 0)
            {
                maxSubUnit = GetMaxSubUnit(subUnit);

                for (int i = 0; i < resultCount; i++)
                {
                    result[i] = Unit.ConvertResultIntoMaxUnit(maxSubUnit, result[i], subUnit[i]);
                    subUnit[i] = maxSubUnit;
                }
            }
            }
            catch
            {}

            return maxSubUnit;
        }

        /// <summary>
        /// A linear scan from the first entry. An entry replaces the current maximum only when
        /// Unit.CompareSubUnit returns a negative number, so among equal entries the earliest
        /// stays. Returns null for an empty list.
        /// </summary>
        private static string GetMaxSubUnit(List<string> subUnit)
        {
            string maxSubUnit = null;
            int subUnitCount = 0;
            int result = 0;

            try
            {
                subUnitCount = subUnit.Count;

                if (subUnitCount > 0)
                {
                    maxSubUnit = subUnit[0];

                    for (int i = 1; i < subUnitCount; i++)
                    {
                        result = Unit.CompareSubUnit(maxSubUnit, subUnit[i]);
                        if (result < 0)
                        {
                            maxSubUnit = subUnit[i];
                        }
                    }
                }
            }
            catch
            {}

            return maxSubUnit;
        }

        public static void FileGetResult(int index)
        {
        }

        public static List<double> CH1Result
        {
            get { return _CH1reData; }
            set { _CH1reData = value; }
        }
        public static List<double> CH2Result
        {
            get { return _CH2reData; }
            set { _CH2reData = value; }
        }
        /// <summary>
        /// Null before the first FinishMeasResult; after it, the timestamp list of the chosen
        /// channel.
        /// </summary>
        public static List<DateTime> CHDate
        {
            get { return _reDateRef; }
        }
        public static List<string> InDexDate
        {
            get { return _IndexDateRef; }
        }
    }
}
