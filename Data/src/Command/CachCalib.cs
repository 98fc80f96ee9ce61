/*
 * Parses comma-separated pH ("RPC") and ion ("RIC") calibration replies into objects with
 * read-only properties. Each CreateInstance splits the reply and checks the header. It uses the
 * static MachineArchive.HiLowSpec flag to decide whether field 1 holds an operator name, which
 * moves every later index by one. A reply has header fields, then a date, then calibPoint point
 * records of fixed width, and for pH, when inspPreUse is "1", one trailing reference record. Point
 * records become CalibPHValue or CalibIonValue objects, and the whole reply string is kept as
 * RawData.
 */
using System;

namespace Data.Command {
	/// <summary>
	/// One pH calibration point: four raw reply fields kept as text, in the order CalibValue,
	/// TempValue, ElePotent, SensValue, taken from four consecutive fields with no parsing.
	/// </summary>
	public class CalibPHValue {
		string calibValue;
		string tempValue;
		string elePotent;
		string sensValue;

		public CalibPHValue(string calibValue, string tempValue, string elePotent, string sensValue) {
			this.calibValue = calibValue;
			this.tempValue = tempValue;
			this.elePotent = elePotent;
			this.sensValue = sensValue;
		}

		public string CalibValue { get { return this.calibValue; } }

		public string TempValue { get { return this.tempValue; } }

		public string ElePotent { get { return this.elePotent; } }

		public string SensValue { get { return this.sensValue; } }

	}

	/// <summary>
	/// pH校正要求のレスポンスを格納します。
	/// </summary>
	public class CalibPH {
		string rawData = null;
		string opeName = null;
		string channelNum = null;
		byte calibPoint = 0;
		string calibResult = null;
		string tempComp = null;
		string asymPotent = null;
		string inspPreUse = null;
		DateTime? calibDate = null;
		CalibPHValue[] calibValues = null;
		string calibValue0 = null;
		string tempValue0 = null;
		string elePotent0 = null;
		string repValue0 = null;

		/// <summary>
		/// Private, so instances come only from CreateInstance.
		/// </summary>
		private CalibPH(string rawData, string opeName, string channelNum, byte calibPoint, string calibResult, string tempComp, string asymPotent, string inspPreUse, DateTime? calibDate, CalibPHValue[] calibValues,
			string calibValue0, string tempValue0, string elePotent0, string repValue0) {
			this.rawData = rawData;
			this.opeName = opeName;
			this.channelNum = channelNum;
			this.calibPoint = calibPoint;
			this.calibResult = calibResult;
			this.tempComp = tempComp;
			this.asymPotent = asymPotent;
			this.inspPreUse = inspPreUse;
			this.calibDate = calibDate;
			this.calibValues = calibValues;
			this.calibValue0 = calibValue0;
			this.tempValue0 = tempValue0;
			this.elePotent0 = elePotent0;
			this.repValue0 = repValue0;
		}

		/// <summary>
		/// pH校正要求のレスポンスをパースします。
		/// </summary>
		/// <param name="model">形名</param>
		/// <param name="command">コマンド</param>
		/// <returns>パースに失敗した場合はnull</returns>
		public static CalibPH CreateInstance(Data.Machine.Model model, string command) {
			// Split does no trimming, so any spaces inside a field stay in the stored strings.
			string[] cmds = command.Split(new char[] { ',' });
			int pos = 0;
			string opeName = "";
			// A reply of exactly five fields returns null. Other lengths are indexed directly, so
			// a reply shorter than its header and records throws IndexOutOfRangeException instead
			// of returning null.
			if(cmds.Length == 5) return null;

			// With HiLowSpec set, "RPC,OP,1,..." gives opeName "OP" and channel "1" from index 2.
			// Without it, the channel comes from index 1 and OpeName is "".
			if(cmds[0] == "RPC") {
				if(Data.Machine.MachineArchive.HiLowSpec) {
					opeName = cmds[1];
					pos = 2;
				} else {
					opeName = "";
					pos = 1;
				}
			} else return null;

			string channelNum = cmds[pos];
			// A non-numeric value or a value above 255 makes byte.Parse throw, and that exception
			// is not caught. The parsed count sets both the array size and the number of point
			// records read.
			byte calibPoint = byte.Parse(cmds[pos + 1]);
			string calibResult = cmds[pos + 2];
			string tempComp = cmds[pos + 3];
			string asymPotent = cmds[pos + 4];
			string inspPreUse = cmds[pos + 5];
			DateTime? calibDate;
			// Only the date conversion is guarded: any exception from Utils.StringToDate turns the
			// whole result into null.
			try {
				calibDate = Utils.StringToDate(cmds, pos + 6);
			} catch { return null; }

			CalibPHValue[] calibValues = new CalibPHValue[calibPoint];
			// Point records begin six fields after the date's start index (pos + 6). With pos 2,
			// the date starts at index 8, the first point at 14, and point i at 14 + 4i.
			int basePos = 12 + pos;
			for(int i = 0; i < calibPoint; i++) {
				pos = basePos + i * 4;
				string calibValue = cmds[pos];
				string tempValue = cmds[pos + 1];
				string elePotent = cmds[pos + 2];
				string sensValue = cmds[pos + 3];
				calibValues[i] = new CalibPHValue(calibValue, tempValue, elePotent, sensValue);
			}
			string calibValue0 = null;
			string tempValue0 = null;
			string elePotent0 = null;
			string repValue0 = null;
			// The reference record is read only when inspPreUse is exactly "1", and it sits right
			// after the last point. With pos 1 and 3 points, the points are at 13, 17 and 21 and
			// the reference is at 25 to 28. Otherwise the four reference values stay null.
			if(inspPreUse == "1") {
				pos = basePos + calibPoint * 4;
				calibValue0 = cmds[pos];
				tempValue0 = cmds[pos + 1];
				elePotent0 = cmds[pos + 2];
				repValue0 = cmds[pos + 3];
			}
			// The untouched command string is stored as RawData next to the parsed fields.
			return new CalibPH(command, opeName, channelNum, calibPoint, calibResult, tempComp, asymPotent, inspPreUse, calibDate, calibValues,
				calibValue0, tempValue0, elePotent0, repValue0);
		}

		public string RawData { get { return this.rawData; } }

		public string OpeName { get { return this.opeName; } }

		public string ChannelNum { get { return this.channelNum; } }

		public byte CalibPoint { get { return this.calibPoint; } }

		public string CalibResult { get { return this.calibResult; } }

		public string TempComp { get { return this.tempComp; } }

		public string AsymPotent { get { return this.asymPotent; } }

		public string InspPreUse { get { return this.inspPreUse; } }

		public DateTime? CalibDate { get { return this.calibDate; } }

		public CalibPHValue[] CalibValues { get { return this.calibValues; } }

		public string CalibValue0 { get { return this.calibValue0; } }

		public string TempValue0 { get { return this.tempValue0; } }

		public string ElePotent0 { get { return this.elePotent0; } }

		public string RepValue0 { get { return this.repValue0; } }
	}

	/// <summary>
	/// One ion calibration point. In the HiLowSpec layout MainUnit comes from each point record;
	/// otherwise every point gets the same mainUnit read from the header.
	/// </summary>
	public class CalibIonValue {
		string calibConc;
		string subUnit;
		string mainUnit;
		string tempValue;
		string elePotent;
		string sensValue;

		public CalibIonValue(string calibConc, string subUnit, string mainUnit, string tempValue, string elePotent, string sensValue) {
			this.calibConc = calibConc;
			this.subUnit = subUnit;
			this.mainUnit = mainUnit;
			this.tempValue = tempValue;
			this.elePotent = elePotent;
			this.sensValue = sensValue;
		}

		public string CalibConc { get { return this.calibConc; } }

		public string SubUnit { get { return this.subUnit; } }

		public string MainUnit { get { return this.mainUnit; } }

		public string TempValue { get { return this.tempValue; } }

		public string ElePotent { get { return this.elePotent; } }

		public string SensValue { get { return this.sensValue; } }
	}
	/// <summary>
	/// イオン校正要求のレスポンスを格納します。
	/// </summary>
	public class CalibIon {
		string rawData = null;
		string opeName = null;
		string channelNum = null;
		string ionSpec = null;
		byte calibPoint = 0;
		string eleStatus = null;
		string tempComp = null;
		string asymPotent = null;
		string inspPreUse = null;
		DateTime? calibDate = null;
		CalibIonValue[] calibValues = null;
		string calibValue0 = null;
		string tempValue0 = null;
		string elePotent0 = null;
		string repValue0 = null;

		private CalibIon(string rawData, string opeName, string channelNum, string ionSpec, byte calibPoint, string eleStatus, string tempComp, string asymPotent, string inspPreUse, DateTime? calibDate, CalibIonValue[] calibValues,
			string calibValue0, string tempValue0, string elePotent0, string repValue0) {
			this.rawData = rawData;
			this.opeName = opeName;
			this.channelNum = channelNum;
			this.ionSpec = ionSpec;
			this.calibPoint = calibPoint;
			this.eleStatus = eleStatus;
			this.tempComp = tempComp;
			this.asymPotent = asymPotent;
			this.inspPreUse = inspPreUse;
			this.calibDate = calibDate;
			this.calibValues = calibValues;
			this.calibValue0 = calibValue0;
			this.tempValue0 = tempValue0;
			this.elePotent0 = elePotent0;
			this.repValue0 = repValue0;
		}

		/// <summary>
		/// イオン校正要求のレスポンスをパースします。
		/// </summary>
		/// <param name="model">形名</param>
		/// <param name="command">コマンド</param>
		/// <returns>パースに失敗した場合はnull</returns>
		public static CalibIon CreateInstance(Data.Machine.Model model, string command) {
			string[] cmds = command.Split(new char[] { ',' });
			int pos = 0;
			string opeName = "";

			// A reply of five or six fields returns null. Other short replies throw on indexing.
			if(cmds.Length == 6 || cmds.Length == 5) return null;

			if(cmds[0] == "RIC") {
				if(Data.Machine.MachineArchive.HiLowSpec) {
					opeName = cmds[1];
					pos = 2;
				} else {
					opeName = "";
					pos = 1;
				}
			} else return null;

			string channelNum = null;
			string ionSpec = null;
			byte calibPoint = 0;
			string eleStatus = null;
			string tempComp = null;
			string asymPotent = null;
			string inspPreUse = null;

			string mainUnit = null;
			// The two layouts differ in field order as well as in offset. With pos 1, field pos +
			// 2 is skipped, ionSpec and mainUnit come from the header, and EleStatus and
			// InspPreUse stay null.
			if(pos == 2) {
				channelNum = cmds[pos];
				ionSpec = cmds[pos + 1];
				calibPoint = byte.Parse(cmds[pos + 2]);
				eleStatus = cmds[pos + 3];
				tempComp = cmds[pos + 4];
				asymPotent = cmds[pos + 5];
				inspPreUse = cmds[pos + 6];
			} else if(pos == 1) {
				channelNum = cmds[pos];
				calibPoint = byte.Parse(cmds[pos + 1]);
				tempComp = cmds[pos + 3];
				asymPotent = cmds[pos + 4];
				ionSpec = cmds[pos + 5];
				mainUnit = cmds[pos + 6];
			}
			// The date starts at pos + 7 in both layouts. Unlike CalibPH, this call is not
			// guarded, so an exception from StringToDate propagates to the caller.
			DateTime? calibDate = Utils.StringToDate(cmds, pos + 7);

			CalibIonValue[] calibValues = new CalibIonValue[calibPoint];
			// Records start at 13 + pos: index 15 when HiLowSpec is set, 14 otherwise.
			int basePos = 13 + pos;
			int pointWidth = 0;
			// pointWidth is 0 on the first pass and is set to the record width only inside the loop,
			// so the first point always reads from basePos and later points step by 6 or 5.
			for(int i = 0; i < calibPoint; i++) {
				int cur = basePos + i * pointWidth;
				string calibConc = cmds[cur];
				string subUnit = cmds[cur + 1];
				string tempValue = null;
				string elePotent = null;
				string sensValue = null;
				if(pos == 2) {
					// HiLowSpec records are six fields wide (conc, subunit, mainUnit, temp,
					// potential, sens), so mainUnit is overwritten for each point.
					mainUnit = cmds[cur + 2];
					tempValue = cmds[cur + 3];
					elePotent = cmds[cur + 4];
					sensValue = cmds[cur + 5];
					pointWidth = 6;
				} else if(pos == 1) {
					tempValue = cmds[cur + 2];
					elePotent = cmds[cur + 3];
					sensValue = cmds[cur + 4];
					pointWidth = 5;
				}
				calibValues[i] = new CalibIonValue(calibConc, subUnit, mainUnit, tempValue, elePotent, sensValue);
			}
			string calibValue0 = null;
			string tempValue0 = null;
			string elePotent0 = null;
			string repValue0 = null;
			if(inspPreUse == "1") {
				if(pos == 2) {
					// With pos 2 and 2 points, the points are at 15 and 21 and the reference
					// record starts at 27. It reads 27, 30, 31 and 32, skipping the two slots that
					// hold subunit and mainUnit in a point. With 0 points the product is 0, so the
					// record is read at basePos.
					pos = basePos + calibPoint * pointWidth;
					calibValue0 = cmds[pos];
					tempValue0 = cmds[pos + 3];
					elePotent0 = cmds[pos + 4];
					repValue0 = cmds[pos + 5];
				} else if(pos == 1) {
					pos = basePos + calibPoint * pointWidth;
					calibValue0 = cmds[pos];
					tempValue0 = cmds[pos + 2];
					elePotent0 = cmds[pos + 3];
					repValue0 = cmds[pos + 4];
				}
			}
			// As in CalibPH, the raw command string is kept as RawData.
			return new CalibIon(command, opeName, channelNum, ionSpec, calibPoint, eleStatus, tempComp, asymPotent, inspPreUse, calibDate, calibValues,
				calibValue0, tempValue0, elePotent0, repValue0);
		}

		public string RawData { get { return this.rawData; } }

		public string OpeName { get { return this.opeName; } }

		public string ChannelNum { get { return this.channelNum; } }

		public string IonSpec { get { return this.ionSpec; } }

		public byte CalibPoint { get { return this.calibPoint; } }

		public string EleStatus { get { return this.eleStatus; } }

		public string TempComp { get { return this.tempComp; } }

		public string AsymPotent { get { return this.asymPotent; } }

		public string InspPreUse { get { return this.inspPreUse; } }

		public DateTime? CalibDate { get { return this.calibDate; } }

		public CalibIonValue[] CalibValues { get { return this.calibValues; } }

		public string CalibValue0 { get { return this.calibValue0; } }

		public string TempValue0 { get { return this.tempValue0; } }

		public string ElePotent0 { get { return this.elePotent0; } }

		public string RepValue0 { get { return this.repValue0; } }
	}
}
