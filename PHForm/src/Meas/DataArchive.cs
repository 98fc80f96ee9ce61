/*
 * Loads a saved line-based text file into shared static state. FromBinData walks the lines in
 * order; a section header such as "[Data1]" or "[GraphSetting]" chooses where the following lines
 * go. Data lines are kept per channel and also passed to GraphDataProcess, while setting lines are
 * split at '=' and written into MeasconditionArchive, GraphArchive or MachineArchive by the three
 * private Save methods. CheckType can be called first to see whether the lines name the current
 * model. Callers then read the results through CH1Data, CH2Data and the two calibration
 * properties, which hand back the stored lists and strings themselves.
 */
using System;
using System.Collections.Generic;

using PHForm.Properties;
using PHForm.Common;
using Data.Machine;

using Connection;
using ExtensionMethods;

using System.Linq;

namespace PHForm.Meas
{
    /// <summary>
    /// 測定値格納クラス
    /// </summary>
    public class DataArchive
    {
        /// <summary>
        /// CH1演算器校正値を格納
        /// </summary>
        private static string _CH1calib = null;
        /// <summary>
        /// CH2演算器校正値を格納
        /// </summary>
        private static string _CH2calib = null;
        /// <summary>
        /// CH1測定値を格納
        /// </summary>
        private static List<string> _CH1rcvData = new List<string>();
        /// <summary>
        /// CH2測定値を格納
        /// </summary>
        private static List<string> _CH2rcvData = new List<string>();

        /// <summary>
        /// 測定値取り込み(予約)
        /// ch：0…CH1，1…CH2
        /// </summary>
        public static void setData(string rcvData, int ch, int count)
        {
            // Only a count of 1 empties both channel lists; any other count leaves them as they
            // are, and no value is added here.
            if (count == 1)
            {
                _CH1rcvData.Clear();
                _CH2rcvData.Clear();
            }
        }

        /// <summary>
        /// 受信ファイルのチェック
        /// </summary>
        /// <param name="binData"></param>
        /// <returns></returns>
        public static bool CheckType(List<string> binData)
        {
            // Stays false unless some line starts with "Machine=" and its text after the last '='
            // equals the current model's display name. For example, "Machine=X" matches only when
            // MachineArchive.Model.DisplayName() returns "X". An empty list gives false, and the
            // first match ends the search.
            bool result = false;
            foreach (string data in binData)
            {
                if (data.StartsWith("Machine="))
                {
                    string modelName = MachineArchive.Model.DisplayName();
                    if (data.Split('=').Last() == modelName)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Compiled data txtReadボタン
        /// </summary>
        /// <param name="binData"></param>
        public static void FromBinData(List<string> binData)
        {
            // 初期化
            _CH1rcvData.Clear();
            // Both lists are cleared in place, so a list a caller got earlier from CH1Data or
            // CH2Data is emptied too.
            _CH2rcvData.Clear();

            // フラグ
            bool[] flag = new bool[7]{false, false, false, false, false, false, false};

            // GraphDataProcess is cleared before the loop feeds it this file's data lines.
            GraphDataProcess.DataClear();

            // 演算器の校正値
            _CH1calib = null;
            // Resetting here means a file with no [Calib1] or [Calib2] content leaves these null
            // rather than holding values from an earlier load.
            _CH2calib = null;

            // Headers are matched exactly, case and spacing included. flag holds which of the
            // seven sections is open, with indexes 0 to 6 in the header order below. Each header
            // sets its own entry and clears the rest, so at most one is true. Lines before the
            // first header find every flag false and are dropped.
            for (int idx = 0; idx < binData.Count; idx++)
            {
                if (binData[idx] == "[Data1]")
                {
                    flag[0] = true;
                    flag[1] = flag[2] = flag[3] = flag[4] = flag[5] = flag[6] = false;
                }
                else if (binData[idx] == "[Data2]")
                {
                    flag[1] = true;
                    flag[0] = flag[2] = flag[3] = flag[4] = flag[5] = flag[6] = false;
                }
                else if (binData[idx] == "[Calib1]")
                {
                    flag[2] = true;
                    flag[0] = flag[1] = flag[3] = flag[4] = flag[5] = flag[6] = false;
                }
                else if (binData[idx] == "[Calib2]")
                {
                    flag[3] = true;
                    flag[0] = flag[1] = flag[2] = flag[4] = flag[5] = flag[6] = false;
                }
                else if (binData[idx] == "[MeasSetting]")
                {
                    flag[4] = true;
                    flag[0] = flag[1] = flag[2] = flag[3] = flag[5] = flag[6] = false;
                }
                else if (binData[idx] == "[GraphSetting]")
                {
                    // The colour lists are emptied only when this header is met. Each colour line
                    // in the section then appends to a fresh list in the order the lines appear,
                    // while a file without this header keeps the old colours.
                    GraphArchive.BackColor.Clear();
                    GraphArchive.AroundColor.Clear();
                    flag[5] = true;
                    flag[0] = flag[1] = flag[2] = flag[3] = flag[4] = flag[6] = false;
                }
                else if (binData[idx] == "[MachineSetting]")
                {
                    flag[6] = true;
                    flag[0] = flag[1] = flag[2] = flag[3] = flag[4] = flag[5] = false;
                }
                else if (binData[idx] == "" || binData[idx] == null)
                {
                    // 処理なし
                }
                else
                {
                    // Empty and null lines were skipped above, so each line here is content of the
                    // open section, or of no section if no header came yet.
                    if (flag[0])
                    {
                        // Each data line is kept as text and also handed to GraphDataProcess; no
                        // parsing happens here.
                        _CH1rcvData.Add(binData[idx]);
                        GraphDataProcess.AddMeasResult1(binData[idx]);
                    }
                    else if (flag[1])
                    {
                        _CH2rcvData.Add(binData[idx]);
                        GraphDataProcess.AddMeasResult2(binData[idx]);
                    }
                    else if (flag[2])
                    {
                        // Each line overwrites the one before, so with lines "a" and "b" under
                        // [Calib1] only "b" remains.
                        _CH1calib = binData[idx];
                    }
                    else if (flag[3])
                    {
                        _CH2calib = binData[idx];
                    }
                    else if (flag[4])
                    {
                        // A line with a key the Save methods don't know is ignored. A known key
                        // whose value doesn't parse throws out of FromBinData, leaving the lines
                        // before it applied and the closing graph calls below not run.
                        MeasSettingSave(binData[idx]);
                    }
                    else if (flag[5])
                    {
                        GraphSettingSave(binData[idx]);
                    }
                    else if (flag[6])
                    {
                        MachineSettingSave(binData[idx]);
                    }
                }
            }
            // Runs after every line is read, so it sees MachineArchive as left by any
            // [MachineSetting] lines. FinishMeasResult is called last, after all AddMeasResult
            // calls.
            GraphDataProcess.AddModelSetting(MachineArchive.Model.DisplayName(), MachineArchive.SerialNum);
            GraphDataProcess.FinishMeasResult();
        }

        /// <summary>
        /// 測定条件の保存
        /// </summary>
        /// <param name="line"></param>
        private static void MeasSettingSave(string line)
        {
            // Keys are matched by prefix, and the value is the text after the last '='. For
            // example, "Interval=60" sets IntervalSet to 60, and "Channel1=True" sets ch1Select to
            // true. Boolean.Parse accepts only "True" or "False", ignoring case, and Int32.Parse
            // throws on anything that isn't a whole number.
            MeasMode item1 = MeasMode.PH;
            MeasMode item2 = MeasMode.PH;

            if (line.StartsWith("Channel1"))
            {
                string[] buf = line.Split('=');
                MeasconditionArchive.ch1Select = Boolean.Parse(buf.Last());
            }
            else if (line.StartsWith("Channel2"))
            {
                string[] buf = line.Split('=');
                MeasconditionArchive.ch2Select = Boolean.Parse(buf.Last());
            }
            else if (line.StartsWith("Item1"))
            {
                // The item starts as PH before being handed by reference to measitemSelect, which
                // may replace it.
                item1 = MeasMode.PH;
                string[] buf = line.Split('=');
                // measitemSelect receives the value text and item1 by reference, and whatever it
                // leaves in item1 is stored.
                checkSetting.measitemSelect(buf.Last(), ref item1);
                MeasconditionArchive.item1Select = item1;
            }
            else if (line.StartsWith("Item2"))
            {
                item2 = MeasMode.PH;
                string[] buf = line.Split('=');
                checkSetting.measitemSelect(buf.Last(), ref item2);
                MeasconditionArchive.item2Select = item2;
            }
            else if (line.StartsWith("Interval"))
            {
                string[] buf = line.Split('=');
                MeasconditionArchive.IntervalSet = Int32.Parse(buf.Last());
            }
            else if (line.StartsWith("HoldCheck"))
            {
                string[] buf = line.Split('=');
                MeasconditionArchive.checkHold = Boolean.Parse(buf.Last());
            }
            else if (line.StartsWith("Way"))
            {
                string[] buf = line.Split('=');
                // The Way value is stored as HoldSet, parsed as a whole number like Interval.
                MeasconditionArchive.HoldSet = Int32.Parse(buf.Last());
            }
        }

        /// <summary>
        /// グラフ表示条件の保存
        /// </summary>
        /// <param name="line"></param>
        private static void GraphSettingSave(string line)
        {
            // Prefix checks run top to bottom and the first match wins. None of these keys is a
            // prefix of a later one, so every key reaches its own branch. Colour lines ignore
            // which letter they name. AreaColorR=10, AreaColorG=20, AreaColorB=30 give BackColor
            // [10, 20, 30], but the same lines in B, G, R order give [30, 20, 10].
            if (line.StartsWith("AreaColorR"))
            {
                GraphArchive.BackColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("AreaColorG"))
            {
                GraphArchive.BackColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("AreaColorB"))
            {
                GraphArchive.BackColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("AroundColorR"))
            {
                GraphArchive.AroundColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("AroundColorG"))
            {
                GraphArchive.AroundColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("AroundColorB"))
            {
                GraphArchive.AroundColor.Add(Int32.Parse(line.Split('=').Last()));
            }
            else if (line.StartsWith("TimeStyle"))
            {
                GraphArchive.TimeSelect = line.Split('=').Last();
            }
            else if (line.StartsWith("Style"))
            {
                GraphArchive.GraphType = line.Split('=').Last();
            }
            else if (line.StartsWith("LineType"))
            {
                GraphArchive.LineType = line.Split('=').Last();
            }
            else if (line.StartsWith("Xauto"))
            {
                GraphArchive.XAuto = Boolean.Parse(line.Split('=').Last());
            }
            else if (line.StartsWith("XminValue"))
            {
                // Convert.ToInt32 on a string throws on non-integer text, as Int32.Parse does.
                GraphArchive.XMinValue = Convert.ToInt32(line.Split('=').Last());
            }
            else if (line.StartsWith("XmaxValue"))
            {
                GraphArchive.XMaxValue = Convert.ToInt32(line.Split('=').Last());
            }
            else if (line.StartsWith("CH1Yauto"))
            {
                GraphArchive.CH1YAuto = Boolean.Parse(line.Split('=').Last());
            }
            else if (line.StartsWith("CH1YminValue"))
            {
                GraphArchive.CH1YMinValue = Convert.ToDouble(line.Split('=').Last());
            }
            else if (line.StartsWith("CH1YmaxValue"))
            {
                GraphArchive.CH1YMaxValue = Convert.ToDouble(line.Split('=').Last());
            }
            else if (line.StartsWith("CH2Yauto"))
            {
                GraphArchive.CH2YAuto = Boolean.Parse(line.Split('=').Last());
            }
            else if (line.StartsWith("CH2YminValue"))
            {
                GraphArchive.CH2YMinValue = Convert.ToDouble(line.Split('=').Last());
            }
            else if (line.StartsWith("CH2YmaxValue"))
            {
                GraphArchive.CH2YMaxValue = Convert.ToDouble(line.Split('=').Last());
            }
        }

        /// <summary>
        /// 機種設定値の保存
        /// </summary>
        /// <param name="line"></param>
        private static void MachineSettingSave(string line)
        {
            // Each key fills one of the five MachineExplanationset arguments and passes null for
            // the other four. For example, "Serial=123" calls it with "123" as the second
            // argument. Any key that begins with one of these five words is caught by its branch.
            if (line.StartsWith("Machine"))
            {
                MachineArchive.MachineExplanationset(line.Split('=').Last(), null, null, null, null);
            }
            else if (line.StartsWith("Serial"))
            {
                MachineArchive.MachineExplanationset(null, line.Split('=').Last(), null, null, null);
            }
            else if (line.StartsWith("Name"))
            {
                MachineArchive.MachineExplanationset(null, null, line.Split('=').Last(), null, null);
            }
            else if (line.StartsWith("Descri"))
            {
                MachineArchive.MachineExplanationset(null, null, null, line.Split('=').Last(), null);
            }
            else if (line.StartsWith("Program"))
            {
                MachineArchive.MachineExplanationset(null, null, null, null, line.Split('=').Last());
            }
        }

        /// <summary>
        /// CH1測定値
        /// </summary>
        public static List<string> CH1Data
        {
            // The stored list itself is returned, not a copy. The setter swaps in another list,
            // which later FromBinData or setData calls then clear and fill.
            get { return _CH1rcvData; }
            set { _CH1rcvData = value; }
        }

        /// <summary>
        /// CH2測定値
        /// </summary>
        public static List<string> CH2Data
        {
            get { return _CH2rcvData; }
            set { _CH2rcvData = value; }
        }

        /// <summary>
        /// CH1演算器校正値
        /// </summary>
        public static string CH1Calibration
        {
            // Null until a load finds [Calib1] content, and reset to null at the start of each
            // FromBinData.
            get { return _CH1calib; }
            set { _CH1calib = value; }
        }

        /// <summary>
        /// CH2演算器校正値
        /// </summary>
        public static string CH2Calibration
        {
            // Holds the last content line of [Calib2], or null when the last load had none.
            get { return _CH2calib; }
            set { _CH2calib = value; }
        }
    }
}
