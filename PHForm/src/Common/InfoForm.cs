/*
 * Builds the text for a two-channel information window: measurement conditions, the latest
 * measurement and the calibration record for each channel. Each section is produced in three forms
 * at once: display text for the read-only boxes, print text kept in the PrintData arrays, and
 * comma-separated file text stored in the FileProcess Basic, Result and Calibration arrays.
 * basicData formats the conditions. displayData takes each channel's latest record from
 * DataArchive, then calls calibrationData, which stores HiLowSpec and picks a per-type calib
 * formatter from the channel's mode. StLength pads labels to a fixed byte width so colons line up
 * in a fixed-pitch font.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace PHForm.Common {
    public partial class InfoForm : Form {
        /// <summary>
        /// Two slots: index 0 is channel 1 and index 1 is channel 2. basicData fills them with the
        /// print form of the condition text, and displayClear sets both back to null.
        /// </summary>
        private string[] printDataInfo = new String[2];
        /// <summary>
        /// The getter hands out the array itself, so a caller sees later writes by basicData and
        /// displayClear. The setter swaps in another array that those methods then write into, so
        /// it needs at least two elements.
        /// </summary>
        public string[] PrintDataInfo {
            get {
                return printDataInfo;
            }

            set {
                printDataInfo = value;
            }
        }

        /// <summary>
        /// Holds the print form of each channel's latest measurement, written by displayData. Index
        /// 0 is channel 1 and index 1 is channel 2.
        /// </summary>
        private string[] printDataMeas = new String[2];
        public string[] PrintDataMeas {
            get {
                return printDataMeas;
            }

            set {
                printDataMeas = value;
            }
        }

        /// <summary>
        /// Each calib formatter writes its print form at index ch - 1. In that form the calibration
        /// date and time sit on separate lines. A formatter that returns early leaves its slot as
        /// it was.
        /// </summary>
        private String[] printDataCalib = new String[2];
        public string[] PrintDataCalib {
            get {
                return printDataCalib;
            }

            set {
                printDataCalib = value;
            }
        }

        public InfoForm() {
            // This has to run first, because it creates the six text boxes and places them in
            // tableLayoutPanel1, which the loop below walks.
            InitializeComponent();
            // Mono's TextBox shows its own edit menu ahead of the ContextMenuStrip; without it the font item shows.
            foreach (Control box in tableLayoutPanel1.Controls) box.ContextMenu = null;
        }
        /// <summary>
        /// Retrieves the left aligned string of the specified length from the left.
        /// </summary>
        /// <param name="rawdata"></param>
        /// <returns></returns>
        public static string StLength(string rawdata) {
            // The width is a count of Shift-JIS bytes, read from the InfoDisplayStringNum
            // resource. Full-width characters take two bytes and half-width ones take one, so
            // padding by bytes gives equal on-screen width in a fixed-pitch font. A label whose
            // byte count already reaches the width comes back unchanged and is never cut.
            var encoding = System.Text.Encoding.GetEncoding("shift-jis");
            byte[] bytes = encoding.GetBytes(rawdata);
            string outStr = rawdata;
            // Worked example with a width of 10. "ABC" is 3 bytes, so it is padded to 10
            // characters, which is also 10 bytes, and kept whole. Four full-width characters make
            // 8 bytes; padding to 10 characters adds six spaces for 14 bytes, and keeping the
            // first 10 bytes leaves the four characters plus two spaces. The cut always falls
            // inside the added single-byte spaces, so no double-byte character is split. An empty
            // label becomes 10 spaces.
            if (bytes.Length < int.Parse(PHForm.Properties.Resources.InfoDisplayStringNum)) {
                outStr = outStr.PadRight(int.Parse(PHForm.Properties.Resources.InfoDisplayStringNum), ' ');
                byte[] outArray = encoding.GetBytes(outStr);
                outStr = encoding.GetString(outArray, 0, int.Parse(PHForm.Properties.Resources.InfoDisplayStringNum));
            }
            return outStr;
        }

        /// <summary>
        /// An iterator that yields three strings in a fixed order: display text, print text, then
        /// file text. Nothing in its body runs until the caller's first MoveNext, so any exception
        /// from the record's fields also surfaces there.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> GetMeasData(Data.Command.MeasResult mr, bool isPrintDateSingle,
            bool isUseCalibDate) {
            // The starting value is always replaced. When isUseCalibDate is true the record's
            // calibration date is used instead of its measurement date, and displayData always
            // passes true.
            DateTime? measDate = new DateTime(0);
            if (!isUseCalibDate) {
                measDate = mr.MeasDate;
            }
            else {
                measDate = mr.CalibDate;
            }

            string printData;
            string textData;
            {
                // 表示用文字列
                string itemName = PHForm.Properties.Resources.InfoDisplayUser;
                string StText = StLength(itemName);
                string valData = mr.OpeName.Trim();
                string lineData = string.Format("{0}:{1}\r\n", StText, valData);
                // The display text always puts date and time on one line. The print text follows
                // isPrintDateSingle, where false splits them onto two lines. The file text uses
                // the comma form with the label left unpadded.
                string dispData = GetMeasDateTime(measDate, true, false);
                printData = GetMeasDateTime(measDate, isPrintDateSingle, false);
                textData = GetMeasDateTime(measDate, true, true);

                dispData += lineData;
                printData += lineData;
                // File lines carry the raw label, a comma and the value, with no padding. This
                // gives one comma-separated pair per line.
                textData += string.Format("{0},{1}\r\n", itemName, valData);

                // 試料
                itemName = PHForm.Properties.Resources.InfoDisplaySample;
                StText = StLength(itemName);
                valData = mr.IDNum.Trim();
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, valData);

                // 計測結果
                itemName = PHForm.Properties.Resources.InfoDisplayResult;
                StText = StLength(itemName);
                // The value is trimmed, then followed by a space and the unit text. Display and
                // print lines use unitSet, while the file line uses unitSetForText for the same
                // unit fields.
                valData = mr.MeasValue.Trim() + " " + Data.Unit.unitSet(mr.MeasElm, mr.MainUnit, mr.SubUnit);
                string valData2 = mr.MeasValue.Trim() + " " + Data.Unit.unitSetForText(mr.MeasElm, mr.MainUnit, mr.SubUnit);
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, valData2);

                // 温度
                itemName = PHForm.Properties.Resources.InfoDisplayTemp;
                StText = StLength(itemName);
                valData = mr.TempValue.Trim();
                valData2 = checkSetting.tempSet(mr.TempComp);
                // For display and print this makes one line: padded label, value, temperature unit
                // resource, a space, then the compensation text from tempSet. The file splits this
                // into two lines, the value with a literal C and the compensation under the
                // InfoDisplayTempSetting label.
                lineData = string.Format("{0}:{1}{2} {3}\r\n", StText, valData, PHForm.Properties.Resources.InfoDisplayTempUnit,
                    valData2);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}C\r\n", itemName, valData);
                textData += string.Format("{0},{1}\r\n", PHForm.Properties.Resources.InfoDisplayTempSetting, valData2);

                // 計測状態
                itemName = PHForm.Properties.Resources.InfoDisplayMeasState;
                StText = StLength(itemName);
                valData = checkSetting.holdStatus(mr.HoldStatus.Trim());
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, valData);
                // The display string is yielded as soon as it is built, and the print and file
                // strings follow on the next two MoveNext calls. A caller therefore needs three
                // MoveNext calls to collect all of them.
                yield return dispData;
            }
            yield return printData;
            yield return textData;
        }
        /// <summary>
        /// Only a channel whose DataArchive list holds something is refreshed, and only its last
        /// element is used. That element is parsed by MeasResult.CreateInstance for the current
        /// model and formatted with its calibration date. A channel with an empty list keeps its
        /// previous box text, print slot and file slot.
        /// </summary>
        public void displayData()
        {
           
            System.Collections.Generic.IEnumerable<string> printItems = null;
            System.Collections.Generic.IEnumerator<string> enumerator = null;
            // Ch1のデータがあるとき
            if (PHForm.Meas.DataArchive.CH1Data.Count != 0) {
                // 計測結果
                var rcvData = Data.Command.MeasResult.CreateInstance(Data.Machine.MachineArchive.Model, PHForm.Meas.DataArchive.CH1Data[PHForm.Meas.DataArchive.CH1Data.Count - 1]);
                printItems = GetMeasData(rcvData, false, true);
                enumerator = printItems.GetEnumerator();
                // These three MoveNext calls must stay in this order. The first Current is the
                // display text, the second the print text, and the third the file text. The return
                // values are not checked, because GetMeasData yields exactly three strings unless
                // it throws.
                enumerator.MoveNext();
                tbCH1MeasResult.Text = enumerator.Current;
                enumerator.MoveNext();
                printDataMeas[0] = enumerator.Current;
                enumerator.MoveNext();
                // FileProcess.Result is indexed the same way as the print arrays, with 0 for
                // channel 1. Channel 2 below writes index 1.
                FileProcess.Result[0] = enumerator.Current;
                // 校正結果
                tbCH1Calibration.Text = calibrationData(1);
            }
            // Ch2のデータがあるとき
            if (PHForm.Meas.DataArchive.CH2Data.Count != 0) {
                // 計測結果
                var rcvData = Data.Command.MeasResult.CreateInstance(Data.Machine.MachineArchive.Model, PHForm.Meas.DataArchive.CH2Data[PHForm.Meas.DataArchive.CH2Data.Count - 1]);
                printItems = GetMeasData(rcvData, false, true);
                enumerator = printItems.GetEnumerator();
                enumerator.MoveNext();
                tbCH2MeasResult.Text = enumerator.Current;
                enumerator.MoveNext();
                printDataMeas[1] = enumerator.Current;
                enumerator.MoveNext();
                FileProcess.Result[1] = enumerator.Current;
                // 校正結果
                tbCH2Calibration.Text = calibrationData(2);
            }
        }

        /// <summary>
        /// It first copies the model's IsHighSpec into MachineArchive.HiLowSpec, which calibSal and
        /// calibCond read to choose their field layout. Calling those two directly without this
        /// step uses whatever value was stored last. It returns null when ch is neither 1 nor 2,
        /// when the mode matches none of the branches, or for salinity on a model without salt
        /// calibration, and the box is then emptied.
        /// </summary>
        private string calibrationData(int ch)
        {
            string retString = null;
            // 製品機能クラスのインスタンスを作成
            Data.Machine.ModelFunction modelFunction = new Data.Machine.ModelFunction(Data.Machine.MachineArchive.Model);
            // Hi,Lowの仕様を格納
            Data.Machine.MachineArchive.HiLowSpec = modelFunction.IsHighSpec;
            if (ch == 1)
            {
                // The mode is compared as the text returned by MeasToString. Salinity is matched
                // against a localized resource string, and the other modes against fixed literals.
                // The first match wins.
                if (checkSetting.MeasToString(GraphDataProcess.mode1) == "pH")
                {
                    retString = calibpH(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode1) == "ION")
                {
                    retString = calibIon(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode1) == "ORP")
                {
                    retString = calibORP(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode1) == "COND")
                {
                    retString = calibCond(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode1) == Properties.Resources.SALINITY)
                {
                    // Salinity is formatted only when the model supports salt calibration.
                    // Otherwise retString stays null, and this channel's printDataCalib and
                    // FileProcess.Calibration slots keep their earlier contents.
                    if (Data.Machine.ModelFunction.HasSaltCalib(Data.Machine.MachineArchive.Model))
                    {
                        retString = calibSal(ch);
                    }
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode1) == "DO")
                {
                    retString = calibDO(ch);
                }
            }
            else if (ch == 2)
            {
                // This is the same chain for channel 2, reading GraphDataProcess.mode2 instead of
                // mode1.
                if (checkSetting.MeasToString(GraphDataProcess.mode2) == "pH")
                {
                    retString = calibpH(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode2) == "ION")
                {
                    retString = calibIon(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode2) == "ORP")
                {
                    retString = calibORP(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode2) == "COND")
                {
                    retString = calibCond(ch);
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode2) == Properties.Resources.SALINITY)
                {
                    if (Data.Machine.ModelFunction.HasSaltCalib(Data.Machine.MachineArchive.Model))
                    {
                        retString = calibSal(ch);
                    }
                }
                else if (checkSetting.MeasToString(GraphDataProcess.mode2) == "DO")
                {
                    retString = calibDO(ch);
                }
            }
            return retString;
        }
        /// <summary>
        /// Maps a DO calibration mode code to a label. "1" gives the air label and "2" the solution
        /// label, both padded by StLength. "0" and any other code give two spaces.
        /// </summary>
        private static string GetDOCalMode(string rcvMode)
        {
            string retString = null;
            // 校正モード
            if (rcvMode == "0")
            {
                retString = "  ";
            }
            else if (rcvMode == "1")
            {
                retString = StLength(PHForm.Properties.Resources.InfoDisplayModeAir);
            }
            else if (rcvMode == "2")
            {
                retString = StLength(PHForm.Properties.Resources.InfoDisplayModeSolution);
            }
            else
            {
                retString = "  ";
            }
            return retString;
        }
        /// <summary>
        /// Passes the measurement labels for the three possible layouts into GetDateTime.
        /// </summary>
        private static string GetMeasDateTime(System.DateTime? date, bool isSingle, bool isFile) {
            return GetDateTime(date, isSingle, isFile, PHForm.Properties.Resources.InfoDisplayDateTime, PHForm.Properties.Resources.InfoDisplayDate,
                PHForm.Properties.Resources.InfoDisplayTime);
        }

        /// <summary>
        /// The single-line label depends on the target: the display label normally, or
        /// InfoFileCalDateTime when writing the file. The split-line date and time labels are the
        /// same either way.
        /// </summary>
        private static string GetCalDateTime(System.DateTime? date, bool isSingle, bool isFile) {
            string dateTimeName = null;
            if (!isFile) {
                dateTimeName = PHForm.Properties.Resources.InfoDisplayCalDateTime;
            }
            else {
                dateTimeName = PHForm.Properties.Resources.InfoFileCalDateTime;
            }

            return GetDateTime(date, isSingle, isFile, dateTimeName, PHForm.Properties.Resources.InfoDisplayCalDate,
                PHForm.Properties.Resources.InfoDisplayCalTime);
        }

        /// <summary>
        /// Builds the date and time block in one of three layouts. The date is written as
        /// yyyy/MM/dd and the time as HH:mm:ss.
        /// </summary>
        private static string GetDateTime(System.DateTime? date, bool isSingle,
            bool isFile, string dateTimeName, string dateName, string timeName) {
            string datePart = null;
            string timePart = null;
            string StText = null;
            string retvalue = null;
            // A null date still prints its label or labels, just with nothing after the colon or
            // comma.
            if (!date.HasValue) {
                datePart = "";
                timePart = "";
            }
            else {
                // In .NET custom formats, "/" and ":" are replaced by the current culture's date
                // and time separators, so the output can differ by locale.
                datePart = date.Value.ToString("yyyy/MM/dd");
                timePart = date.Value.ToString("HH:mm:ss");
            }

            // Single display gives "padded label:date  time" with two spaces between date and
            // time. Single file gives "label,date  time". Not single gives two padded lines, date
            // then time, and isFile has no effect in that branch. Each layout ends with CRLF.
            if (isSingle) {
                if (!isFile) {
                    StText = StLength(dateTimeName);
                    retvalue = string.Format("{0}:{1}  {2}\r\n", StText, datePart, timePart);
                }
                else {
                    retvalue = string.Format("{0},{1}  {2}\r\n", dateTimeName, datePart, timePart);
                }
            }
            else {
                StText = StLength(dateName);
                retvalue = string.Format("{0}:{1}\r\n", StText, datePart);
                StText = StLength(timeName);
                retvalue = retvalue + string.Format("{0}:{1}\r\n", StText, timePart);
            }

            return retvalue;
        }

        /// <summary>
        /// DO校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibDO(int ch)
        {
            string calibData = null;
            string calibDataSingle = null;
            string calibDataFile = null;
            string calibratorName = null;
            string itemName = null;
            string StText = null;
            string lineData = null;
            string dataField = null;
            string valData = null;
            string zeroDataStr = null;
            string spanDataStr = null;
            string humidityDataStr = null;
            string zeroValueStr = null;
            string spanValueStr = null;
            string saltCoefValStr = null;
            string[] pressureCoefs = new string[2] {"", ""};
            string[] tempValue8Bit = new string[2] { "", "" };
            string[] tempValueStr = new string[2] { "", "" };
            DateTime? calDate = new DateTime(0);
            string[] calibResult;

            // Any ch other than 1 or 2 leaves dataField null, and the method then returns null
            // without touching the print or file slots.
            if (ch == 1)
            {
                dataField = Meas.DataArchive.CH1Calibration;
            }
            else if (ch == 2)
            {
                dataField = Meas.DataArchive.CH2Calibration;
            }
            if (dataField == null)
            {
                return null;
            }
            // A record split into exactly five fields holds nothing past the date and gives null.
            // Any other record goes on to the fixed indices below, the highest of which is 22, so
            // it needs at least 23 fields.
            calibResult = dataField.Split(',');
            // 校正日時以降の要素がないとき処理を抜ける
            if (calibResult.Length == 5)
            {
                return null;
            }
            // DO never shows a calibrator name; the line is printed with an empty value. The date
            // is parsed from the fields starting at index 5.
            calibratorName = "";
            // 校正日の格納
            calDate = Data.Utils.StringToDate(calibResult, 5);
            // The two layouts place the same items at different indices. Non-Apac models read two
            // mode codes at 11 and 16. Apac models read two per-point groups at 13 to 15 and 18 to
            // 20, and the salt and last value at 11 and 12.
            if (!Data.Machine.ModelFunction.IsApacType(Data.Machine.MachineArchive.Model))
            {
                // 標準水の校正モード
                zeroDataStr = GetDOCalMode(calibResult[11]);
                // 飽和空気の校正モード
                spanDataStr = GetDOCalMode(calibResult[16]);
                // 圧力補正値
                pressureCoefs[0] = calibResult[13];
                pressureCoefs[1] = calibResult[18];
                // 0%値
                zeroValueStr = calibResult[15];
                // 100%値
                spanValueStr = calibResult[20];
                // 塩分補正値
                saltCoefValStr = calibResult[21];
                // フィルム2補正値
                humidityDataStr = calibResult[22];
            }
            else
            {
                // 圧力補正値
                pressureCoefs[0] = calibResult[15];
                pressureCoefs[1] = calibResult[20];
                // 0%値
                zeroValueStr = calibResult[17];
                // 100%値
                spanValueStr = calibResult[22];
                // 塩分補正値
                saltCoefValStr = calibResult[11];
                // フィルム2補正値
                humidityDataStr = calibResult[12];
                // センサー+温度8bit
                tempValue8Bit[0] = calibResult[14];
                // For Apac only, the flag fields at 14 and 19 and the values at 13 and 18 feed the
                // per-point lines built further down.
                tempValue8Bit[1] = calibResult[19];
                // 温度実測値
                tempValueStr[0] = calibResult[13];
                tempValueStr[1] = calibResult[18];
            }

            // 校正者名
            itemName = PHForm.Properties.Resources.InfoDisplayCalName;
            StText = StLength(itemName);
            valData = string.Format("{0}:{1}\r\n", StText, calibratorName); // Hi,Lowの時校正者名はNULL
            // The display and print texts start identically with the padded name line. The file
            // text starts with the unpadded comma form.
            calibData = valData;
            calibDataSingle = valData;
            calibDataFile = string.Format("{0},{1}\r\n", itemName, calibratorName);
            // 校正日時
            calibData = calibData + GetCalDateTime(calDate, true, false);
            calibDataSingle = calibDataSingle + GetCalDateTime(calDate, false, false);
            calibDataFile = calibDataFile + GetCalDateTime(calDate, true, true);
            // 校正モード
            if (!Data.Machine.ModelFunction.IsApacType(Data.Machine.MachineArchive.Model))
            {
                // The CAL Mode section is added only for non-Apac models. The same colon-separated
                // text goes into all three outputs, including the file.
                lineData = "\r\nCAL Mode\r\n";
                lineData += string.Format("{0}:{1}\r\n", "ZERO", zeroDataStr);
                lineData += string.Format("{0}:{1}\r\n", "SPAN", spanDataStr);

                calibData = calibData + lineData;
                calibDataSingle = calibDataSingle + lineData;
                calibDataFile = calibDataFile + lineData;
            }
            // 校正データ
            string pressUnit = "";
            // Non-Apac models get only a "CAL Data" heading. Apac models get the result heading
            // followed by one line for each of the two points.
            if (!Data.Machine.ModelFunction.IsApacType(Data.Machine.MachineArchive.Model))
            {
                lineData = "\r\nCAL Data\r\n";
            }
            else
            {
                itemName = PHForm.Properties.Resources.InfoDisplayCalResult;
                lineData = string.Format("\r\n{0}:\r\n", itemName);
                for (int i = 0; i < tempValueStr.Length; i++)
                {
                    // A flag of "0" picks unit code "16", and anything else picks "15".
                    // calibUnitSet turns that code into the unit text that follows the first
                    // bracketed value.
                    if (tempValue8Bit[i] == "0")
                    {
                        pressUnit = Data.Unit.calibUnitSet("16", "", "");
                    }
                    else
                    {
                        pressUnit = Data.Unit.calibUnitSet("15", "", "");
                    }
                    // Each point line looks like "[ 12.3unit][  101.3tempunit]". The first value
                    // is right-aligned to 5 characters and the second to 7, so the brackets line
                    // up between the two points.
                    lineData += string.Format
                        (
                            "[{0}{1}][{2}{3}]\r\n",
                            tempValueStr[i].Trim().PadLeft(5),
                            pressUnit,
                            pressureCoefs[i].Trim().PadLeft(7),
                            PHForm.Properties.Resources.InfoDisplayTempUnit
                        );
                }
                lineData += string.Format("{0}:{1}\r\n", StLength(PHForm.Properties.Resources.InfoDisplayCalZero), zeroValueStr);
                lineData += string.Format("{0}:{1}\r\n", StLength(PHForm.Properties.Resources.InfoDisplayCalSpan), spanValueStr);
            }
            // 塩分補正計数
            StText = StLength(PHForm.Properties.Resources.InfoDisplaySalCoef);
            // The salt value is followed directly by the literal "PPT" with no space.
            lineData += string.Format("{0}:{1}\r\n", StText, saltCoefValStr + "PPT");
            // 圧力補正計数
            if (!Data.Machine.ModelFunction.IsApacType(Data.Machine.MachineArchive.Model))
            {
                // The unit text depends only on the model type. It replaces whatever the Apac loop
                // left in pressUnit and is appended to the value from field 22 or 12 on the line
                // labelled by InfoDisplayPresCoef.
                pressUnit = "hpa";
            }
            else
            {
                pressUnit = "KPa";
            }
            StText = StLength(PHForm.Properties.Resources.InfoDisplayPresCoef);
            lineData += string.Format("{0}:{1}\r\n", StText, humidityDataStr + pressUnit);

            // The same data section goes into all three outputs, so the file copy of this section
            // uses colon lines rather than commas.
            calibData = calibData + lineData;
            calibDataSingle = calibDataSingle + lineData;
            calibDataFile = calibDataFile + lineData;
            // Here ch can only be 1 or 2, because other values already returned null, so ch - 1 is
            // a valid index into both two-slot arrays.
            printDataCalib[ch - 1] = calibDataSingle;
            FileProcess.Calibration[ch - 1] = calibDataFile;
            return calibData;
        }

        /// <summary>
        /// 塩分校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibSal(int ch)
        {
            string calibData = null;
            string calibratorName = null;
            string itemName = null;
            string StText = null;
            string lineData = null;
            string calibDataSingle = null;
            string calibDataFile = null;
            string dataField = null;
            string valData = null;
            String[] calibResult;
            System.DateTime? calDate = new DateTime(0);
            string calibCoef = null;

            // Any ch other than 1 or 2 leaves dataField null, so the method returns null.
            if (ch == 1)
            {
                dataField = Meas.DataArchive.CH1Calibration;
            }
            else if (ch == 2)
            {
                dataField = Meas.DataArchive.CH2Calibration;
            }
            if (dataField == null)
            {
                return null;
            }
            calibResult = dataField.Split(',');
            // 校正日時以降の要素がないとき処理を抜ける
            if (calibResult.Length == 5)
            {
                return null;
            }
            // HiLowSpec, stored by calibrationData, chooses the layout. When true, the name comes
            // from field 1, the date from 6 and the coefficient from 12. Otherwise the name is
            // blank, the date starts at 4 and the coefficient is field 14. So the record needs at
            // least 13 or 15 fields.
            if (Data.Machine.MachineArchive.HiLowSpec)
            {
                calibratorName = calibResult[1].Trim();
                calDate = Data.Utils.StringToDate(calibResult, 6);
                calibCoef = calibResult[12];
            }
            else
            {
                calibratorName = "";
                calDate = Data.Utils.StringToDate(calibResult, 4);
                calibCoef = calibResult[14];
            }
            // 校正者名
            itemName = PHForm.Properties.Resources.InfoDisplayCalName;
            StText = StLength(itemName);
            valData = string.Format("{0}:{1}\r\n", StText, calibratorName); // Hi,Lowの時校正者名はNULL
            calibData = valData;
            calibDataSingle = valData;
            calibDataFile = string.Format("{0},{1}\r\n", itemName, calibratorName);
            // 校正日時
            calibData = calibData + GetCalDateTime(calDate, true, false);
            calibDataSingle = calibDataSingle + GetCalDateTime(calDate, false, false);
            calibDataFile = calibDataFile + GetCalDateTime(calDate, true, true);
            // 校正係数
            itemName = PHForm.Properties.Resources.InfoDisplayCalCoef;
            StText = StLength(itemName);
            lineData = string.Format("{0}:{1}\r\n", StText, calibCoef);
            calibData = calibData + lineData;
            calibDataSingle = calibDataSingle + lineData;
            calibDataFile = calibDataFile + string.Format("{0},{1}\r\n", itemName, calibCoef);
            printDataCalib[ch - 1] = calibDataSingle;
            FileProcess.Calibration[ch - 1] = calibDataFile;
            return calibData;
        }
        /// <summary>
        /// 導電率校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibCond(int ch)
        {
            string calibData = null;
            string calibratorName = null;
            string itemName = null;
            string StText = null;
            string lineData = null;
            string calibDataSingle = null;
            string calibDataFile = null;
            string dataField = null;
            string valData = null;
            String[] calibResult;
            System.DateTime? calDate = new DateTime(0);
            string[] CellCoef = new string[5] { "", "", "", "", "" };
            string[] MeasUnit = new string[5] { "", "", "", "", "" };
            string CellConst = null;
            int conductivityCalibDataCount = 0;
            int i;

            if (ch == 1)
            {
                dataField = Meas.DataArchive.CH1Calibration;
            }
            else if (ch == 2)
            {
                dataField = Meas.DataArchive.CH2Calibration;
            }
            if (dataField == null)
            {
                return null;
            }
            calibResult = dataField.Split(',');
            // 校正日時以降の要素がないとき処理を抜ける
            if (calibResult.Length == 5)
            {
                return null;
            }
            // HiLowSpec selects the field layout, the same way as in calibSal: a trimmed name from
            // field 1 and a date from 6, or a blank name and a date from 4.
            if (Data.Machine.MachineArchive.HiLowSpec)
            {
                calibratorName = calibResult[1].Trim();
                calDate = Data.Utils.StringToDate(calibResult, 6);

                // Models with several cell calibrations read five points. HiLow records take the
                // constant from 12, coefficients from 17, 22, 27, 32 and 37, and units from 14 to
                // 34 in steps of 5, so they need at least 38 fields.
                if (Data.Machine.ModelFunction.IsMultipleCondCalib(Data.Machine.MachineArchive.Model))
                {
                    CellConst = calibResult[12];
                    conductivityCalibDataCount = CellCoef.Count();
                    for (int int_i = 0; int_i < conductivityCalibDataCount; int_i++)
                    {
                        CellCoef[int_i] = calibResult[17 + 5 * int_i];
                        MeasUnit[int_i] = calibResult[14 + 5 * int_i];    
                    }
                    MeasUnit = Data.Unit.calibFillUnit(MeasUnit);
                }
                else
                {
                    // With a single calibration only slot 0 is filled. The other four stay empty
                    // strings, and the loops below skip them.
                    CellConst = calibResult[13];
                    CellCoef[0] = calibResult[12];
                    MeasUnit[0] = calibResult[14];
                }
            }
            else
            {
                calibratorName = "";
                calDate = Data.Utils.StringToDate(calibResult, 4);

                // Without HiLow, the constant is at 10 and each point is 6 fields apart.
                // Coefficients run from 16 to 40 and units from 12 to 36, so the record needs at
                // least 41 fields.
                if (Data.Machine.ModelFunction.IsMultipleCondCalib(Data.Machine.MachineArchive.Model))
                {
                    CellConst = calibResult[10];
                    conductivityCalibDataCount = CellCoef.Count();
                    for (int int_i = 0; int_i < conductivityCalibDataCount; int_i++)
                    {
                        CellCoef[int_i] = calibResult[16 + 6 * int_i];
                        MeasUnit[int_i] = calibResult[12 + 6 * int_i];
                    }
                    MeasUnit = Data.Unit.calibFillUnit(MeasUnit);
                }
                else
                {
                    CellConst = calibResult[16];
                    CellCoef[0] = calibResult[15];
                    MeasUnit[0] = calibResult[11];
                }
            }
            // Every slot, empty or not, passes through calibUnitSet with code "10" and the flag
            // "0". This turns the raw unit field into the unit text printed after the constant.
            for (i = 0; i < MeasUnit.Count(); i++)
            {
                MeasUnit[i] = Data.Unit.calibUnitSet("10", MeasUnit[i], "0");
            }
            // 校正者名
            itemName = PHForm.Properties.Resources.InfoDisplayCalName;
            StText = StLength(itemName);
            valData = string.Format("{0}:{1}\r\n", StText, calibratorName); // Hi,Lowの時校正者名はNULL
            calibData = valData;
            calibDataSingle = valData;
            calibDataFile = string.Format("{0},{1}\r\n", itemName, calibratorName);
            // 校正日時
            calibData = calibData + GetCalDateTime(calDate, true, false);
            calibDataSingle = calibDataSingle + GetCalDateTime(calDate, false, false);
            calibDataFile = calibDataFile + GetCalDateTime(calDate, true, true);
            // セル定数
            StText = StLength(PHForm.Properties.Resources.InfoDisplayCellConst); // 値は全てのデータで同じ
            // Each non-empty coefficient gives a line "label:coef x const unit", for example
            // "label:0.98 x 1.02" followed by the unit. After index 0 the label becomes
            // StLength(""), which is all spaces, so later lines indent under the first. This
            // switch happens even when slot 0 was empty.
            for (i = 0; i < CellCoef.Count(); i++)
            {
                if (!string.IsNullOrEmpty(CellCoef[i]))
                {
                    lineData = string.Format("{0}:{1} x {2}{3}\r\n", StText, CellCoef[i], CellConst, MeasUnit[i]);
                    
                    calibData = calibData + lineData;
                    calibDataSingle = calibDataSingle + lineData;
                }
                if (i == 0)
                {
                    StText = StLength("");
                }
            }
            // The file gets three lines for each non-empty coefficient: the cell constant,
            // repeated every time, then the coefficient, then the unit. All three use unpadded
            // labels with commas.
            for (i = 0; i < CellCoef.Count(); i++)
            {
                if (!string.IsNullOrEmpty(CellCoef[i]))
                {
                    calibDataFile = calibDataFile + string.Format("{0},{1}\r\n", PHForm.Properties.Resources.InfoDisplayCellConst, CellConst);
                    calibDataFile = calibDataFile + string.Format("{0},{1}\r\n", PHForm.Properties.Resources.InfoDisplayCellCoef, CellCoef[i]);
                    calibDataFile = calibDataFile + string.Format("{0},{1}\r\n", PHForm.Properties.Resources.InfoDisplayUnit, MeasUnit[i]);
                }
            }

            // The print and file slots for this channel are overwritten only when the record
            // passed the checks above.
            printDataCalib[ch - 1] = calibDataSingle;
            FileProcess.Calibration[ch - 1] = calibDataFile;
            return calibData;
        }
        /// <summary>
        /// ORP校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibORP(int ch)
        {
            string calibData = null;
            string calibDataSingle = null;
            string calibDataFile = null;
            string dataField = null;
            string valData = null;
            string itemName = null;
            string StText = null;
            string lineData = null;
            String[] calibResult;
            System.DateTime? calDate = new DateTime(0);

            // Any ch other than 1 reads channel 2's record. Only a null record or a five-field
            // record returns early.
            if (ch == 1)
            {
                dataField = Meas.DataArchive.CH1Calibration;
            }
            else
            {
                dataField = Meas.DataArchive.CH2Calibration;
            }
            if (dataField == null)
            {
                return null;
            }
            calibResult = dataField.Split(',');
            // 校正日時以降の要素がないとき処理を抜ける
            if (calibResult.Length == 5)
            {
                return null;
            }
            // ORP always takes the name from field 1 and the date from field 6, whatever HiLowSpec
            // says. Offset is at 12 and temperature at 13, so the record needs at least 14 fields.
            calDate = Data.Utils.StringToDate(calibResult, 6);
            // 校正者名
            itemName = PHForm.Properties.Resources.InfoDisplayCalName;
            StText = StLength(itemName);
            // The name always comes from field 1 and is trimmed, whatever HiLowSpec holds.
            lineData = string.Format("{0}:{1}\r\n", StText, calibResult[1].Trim());
            calibData = lineData;
            calibDataSingle = lineData;
            calibDataFile = string.Format("{0},{1}\r\n", itemName, calibResult[1].Trim());
            // 校正日時
            calibData = calibData + GetCalDateTime(calDate, true, false);
            calibDataSingle = calibDataSingle + GetCalDateTime(calDate, false, false);
            calibDataFile = calibDataFile + GetCalDateTime(calDate, true, true);
            // 校正温度
            itemName = PHForm.Properties.Resources.InfoDisplayTemp;
            StText = StLength(itemName);
            // The temperature uses the unit resource in display and print, but the file line
            // appends a literal C.
            valData = calibResult[13];
            lineData = string.Format("{0}:{1}{2}\r\n", StText, valData, PHForm.Properties.Resources.InfoDisplayTempUnit);
            calibData = calibData + lineData;
            calibDataSingle = calibDataSingle + lineData;
            calibDataFile = calibDataFile + string.Format("{0},{1}C\r\n", itemName, valData);
            // オフセット電位
            itemName = PHForm.Properties.Resources.InfoDisplayOffsetPotential;
            StText = StLength(itemName);
            // The offset potential is shown as stored, with "mV" appended in all three outputs.
            valData = calibResult[12];
            lineData = string.Format("{0}:{1}mV\r\n", StText, valData);
            calibData = calibData + lineData;
            calibDataSingle = calibDataSingle + lineData;
            calibDataFile = calibDataFile + string.Format("{0},{1}mV\r\n", itemName, valData);

            printDataCalib[ch - 1] = calibDataSingle;
            FileProcess.Calibration[ch - 1] = calibDataFile;
            return calibData;
        }
        /// <summary>
        /// Ion校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibIon(int ch)
        {
            Data.Command.CalibIon calibData;
            string calibStr = null;
            string calibStrSingle = null;
            string calibStrFile = null;
            string itemName = null;
            string StText = null;
            string lineData = null;
            string valData = null;
            string valData1 = null;

            // CreateInstance parses the raw record for the current model. When it gives null, the
            // method returns null and leaves this channel's print and file slots unchanged. Any ch
            // other than 1 reads channel 2.
            if (ch == 1)
            {
                calibData = Data.Command.CalibIon.CreateInstance(Data.Machine.MachineArchive.Model, Meas.DataArchive.CH1Calibration);
            }
            else
            {
                calibData = Data.Command.CalibIon.CreateInstance(Data.Machine.MachineArchive.Model, Meas.DataArchive.CH2Calibration);
            }
            if (calibData != null)
            {
                // 校正者名
                itemName = PHForm.Properties.Resources.InfoDisplayCalName;
                StText = StLength(itemName);
                lineData = string.Format("{0}:{1}\r\n", StText, calibData.OpeName);
                calibStr = lineData;
                calibStrSingle = lineData;
                calibStrFile = string.Format("{0},{1}\r\n", itemName, calibData.OpeName);
                // 校正日時
                calibStr = calibStr + GetCalDateTime(calibData.CalibDate, true, false);
                calibStrSingle = calibStrSingle + GetCalDateTime(calibData.CalibDate, false, false);
                calibStrFile = calibStrFile + GetCalDateTime(calibData.CalibDate, true, true);
                // 校正データ
                if (calibData.CalibValues.Length > 0)
                {
                    // 校正データ
                    itemName = PHForm.Properties.Resources.InfoDisplayCalResult;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);

                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    // Each point line is right-aligned into columns: concentration to 4, unit text
                    // from calibUnitSet("05", ...) to 6, potential to 7, and temperature to 5. For
                    // example, a concentration of "1" becomes "   1". The file copy uses the same
                    // values unpadded, separated by commas.
                    for (int i = 0; i < calibData.CalibValues.Length; i++)
                    {
                        valData1 = Data.Unit.calibUnitSet("05", calibData.CalibValues[i].MainUnit, calibData.CalibValues[i].SubUnit);
                        lineData = string.Format("[{0}{1}][{2}mV][{3}{4}]\r\n",
                            calibData.CalibValues[i].CalibConc.Trim().PadLeft(4),
                            valData1.PadLeft(6),
                            calibData.CalibValues[i].ElePotent.Trim().PadLeft(7),
                            calibData.CalibValues[i].TempValue.Trim().PadLeft(5),
                            PHForm.Properties.Resources.InfoDisplayTempUnit);

                        calibStr = calibStr + lineData;
                        calibStrSingle = calibStrSingle + lineData;
                        calibStrFile = calibStrFile + string.Format("{0}{1},{2}mV,{3}C\r\n",
                            calibData.CalibValues[i].CalibConc,
                            valData1,
                            calibData.CalibValues[i].ElePotent,
                            calibData.CalibValues[i].TempValue);
                    }
                }
                // 使用前チェック
                if (calibData.InspPreUse == "1") {
                    // 使用前チェック
                    itemName = PHForm.Properties.Resources.CheckingBeforeUse;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    // valData1 still holds the unit of the last calibration point from the loop
                    // above, or null when there were none, and Format writes null as nothing. The
                    // pre-use values themselves are not trimmed or padded.
                    lineData = string.Format("[{0}{1}][{2}mV][{3}{4}]\r\n",
                            calibData.CalibValue0,
                            valData1,
                            calibData.ElePotent0,
                            calibData.TempValue0,
                            PHForm.Properties.Resources.InfoDisplayTempUnit);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("{0}{1},{2}mV,{3}C\r\n",
                            calibData.CalibValue0,
                            valData1,
                            calibData.ElePotent0,
                            calibData.TempValue0);
                }
                // 感度
                if (calibData.CalibValues.Length >= 2)
                {
                    // 感度
                    itemName = PHForm.Properties.Resources.Sensitivity;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    // n points give n - 1 lines, each pairing a point with the next one. For 3
                    // points this makes pairs (0,1) and (1,2). Each line's percentage comes from
                    // the lower point's SensValue.
                    for (int i = 0; i < (calibData.CalibValues.Length - 1); i++)
                    {
                        valData = Data.Unit.calibUnitSet("05", calibData.CalibValues[i].MainUnit, calibData.CalibValues[i].SubUnit);
                        valData1 = Data.Unit.calibUnitSet("05", calibData.CalibValues[i + 1].MainUnit, calibData.CalibValues[i + 1].SubUnit);
                        lineData = string.Format("[{0}{1}][{2}{3}][{4}%]\r\n",
                            calibData.CalibValues[i].CalibConc.Trim().PadLeft(4),
                            valData.PadLeft(6),
                            calibData.CalibValues[i + 1].CalibConc.Trim().PadLeft(5),
                            valData1.PadLeft(6),
                            calibData.CalibValues[i].SensValue.Trim().PadLeft(5));
                        calibStr = calibStr + lineData;
                        calibStrSingle = calibStrSingle + lineData;
                        calibStrFile = calibStrFile + string.Format("{0}{1},{2}{3},{4}%\r\n",
                            calibData.CalibValues[i].CalibConc,
                            valData,
                            calibData.CalibValues[i + 1].CalibConc,
                            valData1,
                            calibData.CalibValues[i].SensValue);
                    }
                }
                // Written only when parsing succeeded, so a failed parse keeps the earlier print
                // and file text for this channel.
                printDataCalib[ch - 1] = calibStrSingle;
                FileProcess.Calibration[ch - 1] = calibStrFile;
            }
            return calibStr;
        }
        /// <summary>
        /// pH校正結果の取得
        /// </summary>
        /// <returns></returns>
        public string calibpH(int ch)
        {
            Data.Command.CalibPH calibData;
            string calibStr = null;
            string calibStrSingle = null;
            string calibStrFile = null;
            string itemName = null;
            string StText = null;
            string lineData = null;

            // Works like calibIon: a null parse result leaves calibStr null and the slots
            // untouched, and any ch other than 1 reads channel 2.
            if (ch == 1)
            {
                calibData = Data.Command.CalibPH.CreateInstance(Data.Machine.MachineArchive.Model, PHForm.Meas.DataArchive.CH1Calibration);
            }
            else
            {
                calibData = Data.Command.CalibPH.CreateInstance(Data.Machine.MachineArchive.Model, PHForm.Meas.DataArchive.CH2Calibration);
            }

            if (calibData != null)
            {
                // 校正者名
                itemName = PHForm.Properties.Resources.InfoDisplayCalName;
                StText = StLength(itemName);
                lineData = string.Format("{0}:{1}\r\n", StText, calibData.OpeName);
                calibStr = lineData;
                calibStrSingle = lineData;
                calibStrFile = string.Format("{0},{1}\r\n", itemName, calibData.OpeName);
                // 校正日時
                calibStr = calibStr + GetCalDateTime(calibData.CalibDate, true, false);
                calibStrSingle = calibStrSingle + GetCalDateTime(calibData.CalibDate, false, false);
                calibStrFile = calibStrFile + GetCalDateTime(calibData.CalibDate, true, true);
                // 校正データ
                if (calibData.CalibValues.Length > 0)
                {
                    // 校正データ
                    itemName = PHForm.Properties.Resources.InfoDisplayCalResult;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);

                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    for (int i = 0; i < calibData.CalibValues.Length; i++)
                    {
                        // pH point lines print the stored values as they are, with no trimming or
                        // column padding. Only "mV" and the temperature unit are added.
                        lineData = string.Format("[{0}][{1}mV][{2}{3}]\r\n",
                            calibData.CalibValues[i].CalibValue,
                            calibData.CalibValues[i].ElePotent,
                            calibData.CalibValues[i].TempValue,
                            PHForm.Properties.Resources.InfoDisplayTempUnit);

                        calibStr = calibStr + lineData;
                        calibStrSingle = calibStrSingle + lineData;
                        calibStrFile = calibStrFile + string.Format("{0},{1}mV,{2}C\r\n",
                            calibData.CalibValues[i].CalibValue,
                            calibData.CalibValues[i].ElePotent,
                            calibData.CalibValues[i].TempValue);
                    }
                }
                // 使用前チェック
                if (calibData.InspPreUse == "1")
                {
                    // 使用前チェック
                    itemName = PHForm.Properties.Resources.CheckingBeforeUse;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    lineData = string.Format("[{0}][{1}mV][{2}{3}]\r\n",
                            calibData.CalibValue0,
                            calibData.ElePotent0,
                            calibData.TempValue0,
                            PHForm.Properties.Resources.InfoDisplayTempUnit);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("{0},{1}mV,{2}C\r\n",
                            calibData.CalibValue0,
                            calibData.ElePotent0,
                            calibData.TempValue0);
                }
                // 感度
                if (calibData.CalibValues.Length >= 2)
                {
                    // 感度
                    itemName = PHForm.Properties.Resources.Sensitivity;
                    lineData = string.Format("\r\n{0}:\r\n", itemName);
                    calibStr = calibStr + lineData;
                    calibStrSingle = calibStrSingle + lineData;
                    calibStrFile = calibStrFile + string.Format("\r\n{0}\r\n", itemName);
                    // With n points there are n - 1 sensitivity lines. Each shows two neighbouring
                    // calibration values and the lower point's SensValue as a percentage.
                    for (int i = 0; i < (calibData.CalibValues.Length - 1); i++)
                    {
                        lineData = string.Format("[{0}][{1}][{2}%]\r\n",
                            calibData.CalibValues[i].CalibValue,
                            calibData.CalibValues[i + 1].CalibValue,
                            calibData.CalibValues[i].SensValue);
                        calibStr = calibStr + lineData;
                        calibStrSingle = calibStrSingle + lineData;
                        calibStrFile = calibStrFile + string.Format("{0},{1},{2}%\r\n",
                            calibData.CalibValues[i].CalibValue,
                            calibData.CalibValues[i + 1].CalibValue,
                            calibData.CalibValues[i].SensValue);
                    }
                }
                printDataCalib[ch - 1] = calibStrSingle;
                FileProcess.Calibration[ch - 1] = calibStrFile;
            }
            return calibStr;
        }

        /// <summary>
        /// 条件データ
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.IEnumerable<string> GetBacisData(string measMode, string channel,
            string model, string serialNum, int holdSet) {
            // Like GetMeasData, this is a lazy iterator. Its body runs on the first MoveNext and
            // then yields display, print and file text in that order. The display and print
            // strings are identical here.
            string itemName;
            string StText;
            string valData;
            string lineData;
            string dispData;
            string printData;
            string textData;
            {
                // 表示用文字列
                itemName = PHForm.Properties.Resources.InfoDisplayMeasMode;
                StText = StLength(itemName);
                valData = checkSetting.MeasToString(measMode);
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData = lineData;
                printData = lineData;
                textData = string.Format("{0},{1}\r\n", itemName, valData);

                // チャンネル
                itemName = PHForm.Properties.Resources.InfoDisplayChannel;
                StText = StLength(itemName);
                lineData = string.Format("{0}:{1}\r\n", StText, channel);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, channel);

                // 計器機種
                itemName = PHForm.Properties.Resources.InstrumentModel;
                StText = StLength(itemName);
                // When model is null, valData still holds the mode text from the first line, so
                // the model line repeats it.
                if (model != null)
                {
                    valData = model;
                }
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, valData);

                // 計器シリアル
                itemName = PHForm.Properties.Resources.InstrumentSerial;
                StText = StLength(itemName);
                lineData = string.Format("{0}:{1}\r\n", StText, serialNum);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, serialNum);
                // HOLD種別
                itemName = PHForm.Properties.Resources.InfoDisplayHoldType;
                StText = StLength(itemName);
                // The hold setting arrives as a number, and holdModeitem turns it into the text
                // printed on this line.
                valData = checkSetting.holdModeitem(holdSet);
                lineData = string.Format("{0}:{1}\r\n", StText, valData);
                dispData += lineData;
                printData += lineData;
                textData += string.Format("{0},{1}\r\n", itemName, valData);
            }
            yield return dispData;
            yield return printData;
            yield return textData;
        }

        /// <summary>
        /// Both channels use the same model, serial number and hold setting; only the mode and the
        /// channel label differ. A channel whose select flag is off keeps its previous box text,
        /// print slot and file slot.
        /// </summary>
        public void basicData() {
            System.Collections.Generic.IEnumerable<string> printItems = null;
            System.Collections.Generic.IEnumerator<string> enumerator = null;
            // CH1
            if (Data.Machine.MeasconditionArchive.ch1Select) {
                // 計測条件の格納
                printItems = GetBacisData(GraphDataProcess.mode1, "1", GraphDataProcess.Model, GraphDataProcess.SerialNum, Data.Machine.MeasconditionArchive.HoldSet);
                // The three MoveNext calls below must stay in this order: display text, then print
                // text, then file text.
                enumerator = printItems.GetEnumerator();
                // 表示用文字列
                enumerator.MoveNext();
                tbCH1infomation.Text = enumerator.Current;
                enumerator.MoveNext();
                printDataInfo[0] = enumerator.Current;
                enumerator.MoveNext();
                FileProcess.Basic[0] = enumerator.Current;
            }

            if (Data.Machine.MeasconditionArchive.ch2Select)
            {
                // 計測条件の格納
                printItems = GetBacisData(GraphDataProcess.mode2, "2", GraphDataProcess.Model, GraphDataProcess.SerialNum, Data.Machine.MeasconditionArchive.HoldSet);
                enumerator = printItems.GetEnumerator();
                // 表示用文字列
                enumerator.MoveNext();
                tbCH2infomation.Text = enumerator.Current;
                enumerator.MoveNext();
                printDataInfo[1] = enumerator.Current;
                enumerator.MoveNext();
                FileProcess.Basic[1] = enumerator.Current;
            }
        }

        /// <summary>
        /// Empties the six boxes and all three print arrays. The FileProcess arrays are not touched
        /// here; only the FormClosed handler calls fileDataClear.
        /// </summary>
        public void displayClear()
        {
            tbCH1infomation.Text =null;
            tbCH1MeasResult.Text=null;
            tbCH1Calibration.Text=null;
            tbCH2infomation.Text =null;
            tbCH2MeasResult.Text =null;
            tbCH2Calibration.Text =null;

            // The loop assumes each print array has at least two elements, which holds unless a
            // setter replaced one with a shorter array.
            for (int i = 0; i < 2; i++)
            {
                printDataInfo[i] = null;
                printDataMeas[i] = null;
                printDataCalib[i] = null;
            }
        }

        private void Font_Click(object sender, System.EventArgs e)
        {
            // The dialog result is not checked. After Cancel, the dialog's Font is still the last
            // one chosen, or the fixed-pitch font set in InitializeComponent, and it is applied
            // again. The dialog offers only fixed-pitch fonts, so StLength padding keeps the
            // columns aligned.
            fontDialog1.ShowDialog();                             //フォントダイアログ表示   
            var font = fontDialog1.Font;
            // All six boxes share the same Font object, so they always change together.
            tbCH1infomation.Font = font;
            tbCH1MeasResult.Font = font;
            tbCH1Calibration.Font = font;
            tbCH2infomation.Font = font;
            tbCH2MeasResult.Font = font;
            tbCH2Calibration.Font = font;
        }

        private void InfoForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // A new FileProcess instance is created only to call fileDataClear. That call runs
            // after the form has closed.
            FileProcess fileProcess = new FileProcess();
            fileProcess.fileDataClear();
        }
    }
}
