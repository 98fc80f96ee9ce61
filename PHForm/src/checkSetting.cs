/*
 * Checks the machine's identity and the selected measurement channels, and turns the code strings
 * and enum values found in measurement data into display labels or enum values. Every mapping is a
 * plain switch. Most mode labels are fixed text, while hold modes, hold states, salinity and
 * resistivity come from the localized resources. Unrecognised input mostly yields null, but
 * IonSpec yields an empty string and measitemSelect falls back to MeasMode.Machine, so callers
 * must check for the right value.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using Data.Machine;
using ExtensionMethods;
using Res = PHForm.Properties.Resources;

namespace PHForm
{
    public static class checkSetting
    {
        /// <summary>
        /// Fails when the model's display name is the literal "Er" or the serial number is null or
        /// empty. Both values are copied into GraphDataProcess only when both checks pass, so a
        /// false result leaves the earlier model and serial there.
        /// </summary>
        public static bool checkInfo()
        {
            string modelName = MachineArchive.Model.DisplayName();
            if (modelName == "Er")
            {
                return false;
            }
            string serialNum = MachineArchive.SerialNum;
            if (serialNum == "" || serialNum == null)
            {
                return false;
            }
            PHForm.Common.GraphDataProcess.AddModelSetting(modelName, serialNum);
            return true;
        }

        /// <summary>
        /// Requires at least one selected channel, and for each selected channel an item that
        /// measModeitem can label; an unselected channel's item is not checked. For example, ch1
        /// selected with PH and ch2 off returns true even if item2Select is MeasMode.Machine.
        /// </summary>
        public static bool checkMeasinfo()
        {
            if (!MeasconditionArchive.ch1Select && !MeasconditionArchive.ch2Select)
            {
                return false;
            }
            if (MeasconditionArchive.ch1Select && measModeitem(MeasconditionArchive.item1Select) == null)
            {
                return false;
            }
            if (MeasconditionArchive.ch2Select && measModeitem(MeasconditionArchive.item2Select) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Salinity and resistivity labels come from resources. Any mode not listed, such as
        /// MeasMode.Machine, yields null, which checkMeasinfo treats as invalid.
        /// </summary>
        public static string measModeitem(MeasMode mode)
        {
            string str = null;
            switch (mode)
            {
                case MeasMode.PH:
                    str = "pH";
                    break;
                case MeasMode.MV:
                    str = "mV";
                    break;
                case MeasMode.ORP:
                    str = "ORP";
                    break;
                case MeasMode.Ion:
                    str = "ION";
                    break;
                case MeasMode.COND:
                    str = "COND";
                    break;
                case MeasMode.Sali:
                    str = Res.SALINITY;
                    break;
                case MeasMode.Resi:
                    str = Res.RESISTIVITY;
                    break;
                case MeasMode.Tds:
                    str = "TDS";
                    break;
                case MeasMode.DO:
                    str = "DO";
                    break;
                case MeasMode.SO:
                    str = "Sat.ratio";
                    break;
                case MeasMode.O2:
                    str = "O2";
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Maps hold mode numbers 0 to 6 to localized names; any number outside that range yields
        /// null.
        /// </summary>
        public static string holdModeitem(int number)
        {
            string str = null;

            switch (number)
            {
                case 0:
                    str = Res.EXACT;
                    break;
                case 1:
                    str = Res.NORMAL;
                    break;
                case 2:
                    str = Res.BRIEF;
                    break;
                case 3:
                    str = Res.TIME;
                    break;
                case 4:
                    str = Res.CUSTOMIZE;
                    break;
                case 5:
                    str = Res.MANUAL;
                    break;
                case 6:
                    str = Res.NoHoldSet;
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Matches exact strings only, so "1" gives Res.Hold but " 1" or "01" yields null.
        /// </summary>
        public static string holdStatus(string number)
        {
            string str = null;
            switch (number)
            {
                case "0":
                    str = Res.ActualValue;
                    break;
                case "1":
                    str = Res.Hold;
                    break;
                case "2":
                    str = Res.Meas;
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Works in two directions: the keywords INST, HOLD and MEAS give localized labels, while
        /// the digits 0, 1 and 2 give those keywords. Two calls turn a digit into a label: "1"
        /// gives "HOLD", and "HOLD" gives the Res.Hold text.
        /// </summary>
        public static string fileHoldState(string number)
        {
            string str = null;
            switch (number)
            {
                case "INST":
                    str = Res.ActualValue;
                    break;
                case "HOLD":
                    str = Res.Hold;
                    break;
                case "MEAS":
                    str = Res.Meas;
                    break;
                case "0":
                    str = "INST";
                    break;
                case "1":
                    str = "HOLD";
                    break;
                case "2":
                    str = "MEAS";
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Codes 02 and 03 both give mV, and codes not listed, such as 06, yield null. Salinity and
        /// resistivity are fixed text here (SAL and Res).
        /// </summary>
        public static string MeasToStringFromDigital(string num)
        {
            string str = null;
            switch (num)
            {
                case "01":
                    str = "pH";
                    break;
                case "02":
                case "03":
                    str = "mV";
                    break;
                case "04":
                    str = "ORP";
                    break;
                case "05":
                    str = "ION";
                    break;
                case "10":
                    str = "COND";
                    break;
                case "11":
                    str = "SAL";
                    break;
                case "12":
                    str = "Res";
                    break;
                case "13":
                    str = "TDS";
                    break;
                case "15":
                    str = "DO";
                    break;
                case "16":
                    str = "Sat.ratio";
                    break;
                case "17":
                    str = "O2";
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Uses the same code table as MeasToStringFromDigital, except that 11 and 12 give the
        /// localized salinity and resistivity names.
        /// </summary>
        public static string MeasToString(string num)
        {
            string str = null;
            switch (num)
            {
                case "01":
                    str = "pH";
                    break;
                case "02":
                case "03":
                    str = "mV";
                    break;
                case "04":
                    str = "ORP";
                    break;
                case "05":
                    str = "ION";
                    break;
                case "10":
                    str = "COND";
                    break;
                case "11":
                    str = Res.SALINITY;
                    break;
                case "12":
                    str = Res.RESISTIVITY;
                    break;
                case "13":
                    str = "TDS";
                    break;
                case "15":
                    str = "DO";
                    break;
                case "16":
                    str = "Sat.ratio";
                    break;
                case "17":
                    str = "O2";
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }

        /// <summary>
        /// Only "0" and "1" are recognised; anything else yields null.
        /// </summary>
        public static string tempSet(string number)
        {
            string str = null;
            switch (number)
            {
                case "0":
                    str = "ATC";
                    break;
                case "1":
                    str = "MTC";
                    break;
                default:
                    str = null;
                    break;
            }
            return str;
        }



        /// <summary>
        /// Matches the exact, case-sensitive spellings in the cases, so "Ion" works but "ION" or
        /// "pH" falls to the default. The mode is always overwritten, with MeasMode.Machine for
        /// unknown text.
        /// </summary>
        public static void measitemSelect(string item, ref MeasMode mode)
        {
            switch (item)
            {
                case "PH":
                    mode = MeasMode.PH;
                    break;
                case "MV":
                    mode = MeasMode.MV;
                    break;
                case "ORP":
                    mode = MeasMode.ORP;
                    break;
                case "Ion":
                    mode = MeasMode.Ion;
                    break;
                case "COND":
                    mode = MeasMode.COND;
                    break;
                case "Sali":
                    mode = MeasMode.Sali;
                    break;
                case "Resi":
                    mode = MeasMode.Resi;
                    break;
                case "Tds":
                    mode = MeasMode.Tds;
                    break;
                case "DO":
                    mode = MeasMode.DO;
                    break;
                case "SO":
                    mode = MeasMode.SO;
                    break;
                case "O2":
                    mode = MeasMode.O2;
                    break;
                default:
                    mode = MeasMode.Machine;
                    break;
            }
        }

        /// <summary>
        /// Maps the two-digit codes 01 to 20 to ion formulas. An unknown code gives an empty string
        /// rather than null, so a null check will not catch it.
        /// </summary>
        public static string IonSpec(string num)
        {
            string str = null;
            switch (num)
            {
                case "01":
                    str = "Na+";
                    break;
                case "02":
                    str = "K+";
                    break;
                case "03":
                    str = "NH4+";
                    break;
                case "04":
                    str = "Ag+";
                    break;
                case "05":
                    str = "X+";
                    break;
                case "06":
                    str = "CN-";
                    break;
                case "07":
                    str = "Cl-";
                    break;
                case "08":
                    str = "I-";
                    break;
                case "09":
                    str = "Br-";
                    break;
                case "10":
                    str = "SCN-";
                    break;
                case "11":
                    str = "F-";
                    break;
                case "12":
                    str = "NO3-";
                    break;
                case "13":
                    str = "X-";
                    break;
                case "14":
                    str = "Cu2+";
                    break;
                case "15":
                    str = "Cd2+";
                    break;
                case "16":
                    str = "Pd2+";
                    break;
                case "17":
                    str = "Ca2+";
                    break;
                case "18":
                    str = "X2+";
                    break;
                case "19":
                    str = "S2-";
                    break;
                case "20":
                    str = "X2-";
                    break;
                default:
                    str = "";
                    break;
            }
            return str;
        }

        /// <summary>
        /// There is no default branch, so any state other than "0", "1" or "2" returns null.
        /// </summary>
        public static string ElectrodeState(string state)
        {
            string str = null;
            switch (state)
            {
                case "0":                   
                    str = "OK";
                    break;
                
                case "1":
                    str = "CHECK";
                    break;
                case "2":
                    str = "ERROR";
                    break;
            }
            return str;
        }

        public static bool readInfo()
        {
            return true;
        }


      
    }


}
