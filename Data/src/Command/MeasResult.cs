/*
 * Turns one comma-separated measurement response line into a MeasResult whose values cannot change
 * afterwards. CreateInstance splits the line and uses the first field to choose the RMD or RMS
 * layout. From that layout and MachineArchive.HiLowSpec it computes a field offset, and reads
 * every later field at a fixed distance from that offset. It reads MachineArchive.HiLowSpec and
 * MachineArchive.Model, so those must already describe the connected machine before a response is
 * parsed. A line whose first field is neither RMD nor RMS yields null.
 */
using System;
using Data.Machine;

namespace Data.Command
{
    public class MeasResult
    {
        /// <summary>
        /// Holds the whole unsplit response line exactly as it was passed to CreateInstance.
        /// </summary>
        private string rawData;
        private string memNum;
        private string opeName;
        private string idNum;
        private string measElm;
        private string channelNum;
        private string mechStatus;
        private string holdStatus;
        private string ionSpec;
        private DateTime calibDate;
        private DateTime? measDate;
        private string measValue;
        private string subUnit;
        private string mainUnit;
        private string tempComp;
        private string tempValue;
        private string elePotent;
        private string errStatus;

        /// <summary>
        /// Private, so CreateInstance is the only way to build an instance; the properties have
        /// getters only, so every value is fixed at construction.
        /// </summary>
        private MeasResult(string rawData, string memNum, string opeName, string idNum, string measElm,
			string channelNum, string mechStatus, string holdStatus, string ionSpec, DateTime calibDate, DateTime? measDate,
			string measValue, string subUnit, string mainUnit, string tempComp, string tempValue, string elePotent, string errStatus)
        {
            this.rawData = rawData;
            this.memNum = memNum;
            this.opeName = opeName;
            this.idNum = idNum;
            this.measElm = measElm;
			this.channelNum = channelNum;
            this.mechStatus = mechStatus;
            this.holdStatus = holdStatus;
            this.ionSpec = ionSpec;
            this.calibDate = calibDate;
            this.measDate = measDate;
            this.measValue = measValue;
            this.subUnit = subUnit;
            this.mainUnit = mainUnit;
            this.tempComp = tempComp;
            this.tempValue = tempValue;
            this.elePotent = elePotent;
            this.errStatus = errStatus;
        }

        //response: RMD, RMS
        public static MeasResult CreateInstance(Model model, string command)
        {

            //StringをParseして、要素のリストにする
            string[] commands = command.Split(',');

            //各要素
            int offset = 0;
            string memNum = "";
            string opeName = "";
            // RMD has no memory-number field, so memNum is set to "-1". RMS takes it from field 1,
            // which pushes every later field one place to the right.
            if( commands[0] == "RMD" )
            {
                memNum = "-1";
                // The operator-name field is read when the machine is high spec or the line has
                // exactly 21 fields. Example: a non-high-spec RMD line with 20 fields gets offset
                // 1, so errStatus is read at 1+18 = 19, the last index. A 21-field line gets
                // offset 2, with errStatus at 20. A line with fewer than offset+19 fields throws
                // IndexOutOfRangeException.
                if (MachineArchive.HiLowSpec || commands.Length == 21) {
                    opeName = commands[1];
                    offset = 2;
                }
                else {
                    opeName = "";
                    offset = 1;
                }
            }
            else if( commands[0] == "RMS" )
            {
                memNum = commands[1];
                // RMS decides on HiLowSpec alone whether field 2 is an operator name, so it needs
                // at least 22 fields when high spec and 21 otherwise.
                if (MachineArchive.HiLowSpec) {
                    opeName = commands[2];
                    offset = 3;
                }
                else {
                    opeName = "";
                    offset = 2;
                }
            }
            else
            {
                return null;
            }
            string idNum = commands[offset+0];
            string measElm = commands[offset+1];
			string chNum = commands[offset + 2];
            // For models where this holds (not high spec, CH1 unavailable, CH2 available), the
            // channel field from the line is ignored and "2" is stored instead.
            if (ModelFunction.IsChannelReplacementNecessary(MachineArchive.Model))
            {
                chNum = "2";
            }
            string mechStatus = commands[offset+3];
            string holdStatus = commands[offset+4];
            string ionSpec = commands[offset+5];

            DateTime calibDate;
            DateTime? measDate;
            // RMD carries the calibration date starting at offset+6 and is stamped with the local
            // time of parsing as its measurement date. RMS carries the measurement date at that
            // position instead and stores DateTime.MinValue as its calibration date.
            if( commands[0] == "RMD" )
            {
                calibDate = (DateTime)Utils.StringToDate(commands, offset+6);
                measDate = DateTime.Now;
            }
            else if( commands[0] == "RMS" )
            {
                calibDate = DateTime.MinValue;
                measDate = Utils.StringToDate(commands, offset + 6);
            }
            else
            {
                return null;
            }

            // Fields offset+7 to offset+11 are never indexed here; only offset+6 is passed to
            // StringToDate as a start index, and the value fields resume at offset+12.
            string measValue = commands[offset+12];
            string subUnit = commands[offset+13];
            string mainUnit = commands[offset+14];
            string tempComp = commands[offset+15];
            string tempValue = commands[offset+16];
            string elePotent = commands[offset+17];
            string errStatus = commands[offset+18];

            return new MeasResult(command, memNum, opeName, idNum, measElm, chNum , mechStatus,
				holdStatus, ionSpec, calibDate, measDate, measValue, subUnit, mainUnit, tempComp, tempValue, elePotent, errStatus);
        }

        public string RawData { get { return rawData; } }
        public string MemNum { get { return memNum; } }
        public string OpeName { get { return opeName; } }
        public string IDNum { get { return idNum; } }
        public string MeasElm { get { return measElm; } }
        public string ChannelNum { get { return channelNum; } }
        public string MechStatus { get { return mechStatus; } }
        public string HoldStatus { get { return holdStatus; } }
        public string IonSpec { get { return ionSpec; } }
        public DateTime CalibDate { get { return calibDate; } }
        public DateTime? MeasDate { get { return measDate; } }
        public string MeasValue { get { return measValue; } }
        public string SubUnit { get { return subUnit; } }
        public string MainUnit { get { return mainUnit; } }
        public string TempComp { get { return tempComp; } }
        public string TempValue { get { return tempValue; } }
        public string ElePotent { get { return elePotent; } }
        public string ErrStatus { get { return errStatus; } }
    }
}
