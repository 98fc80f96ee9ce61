/*
 * Reads replies to the "A" commands. Each method splits on commas, requires a specific header in
 * field 0 and returns field 1. Any other header throws
 * ApplicationException("InvalidCommandHeadder."). GetModel also translates the numeric code into a
 * Model value.
 */
using Data.Machine;

namespace Data.Command {
	public static class ResAbnormal {

		/// <summary>
		/// 内部ROMバージョンを取得します
		/// </summary>
		public static string GetRom(string command) {
			// Field 1 is returned as raw text, with no trimming. A reply that has only the header
			// throws IndexOutOfRangeException.
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "AER") {
				return data[1];
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}

		/// <summary>
		/// 形名データ
		/// </summary>
		public static Model GetModel(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "ARS") {
				// Codes are compared as exact strings and are not contiguous, so "ARS,34" gives
				// D74 while "5" or "01" throw "InvalidModelNumber.".
				switch(data[1]) {
					case "1": return Model.F72;
					case "2": return Model.F73;
					case "3": return Model.F74;
					case "4": return Model.F75;
					case "6": return Model.DS72;
					case "11": return Model.F71;
					case "12": return Model.F72BW;
					case "14": return Model.F74BW;
					case "21": return Model.DS71;
					case "32": return Model.D72;
					case "33": return Model.D73;
					case "34": return Model.D74;
					case "35": return Model.D75;
					case "36": return Model.ES71;
					case "37": return Model.OM71;
					case "41": return Model.F72G;
					case "42": return Model.F73G;
					case "43": return Model.F74G;
					case "44": return Model.F75G;
					case "46": return Model.DS72G;
					case "51": return Model.PH1100;
					case "52": return Model.PH1200;
					case "53": return Model.PH1300;
					case "54": return Model.PC1100;
					case "55": return Model.EC1100;
					case "62": return Model.PH120;
					case "63": return Model.PH130;
					case "64": return Model.PD110;
					case "66": return Model.DO120;
					case "67": return Model.PC110;
					case "69": return Model.EC120;
					default:
						throw new System.ApplicationException("InvalidModelNumber.");
				}
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}

		/// <summary>
		/// 製造番号データ
		/// </summary>
		/// <returns>[0...9 A...Z - _]</returns>
		public static string GetSerial(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "ASR") {
				return data[1];
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}

		/// <summary>
		/// ソフトverを取得します
		/// </summary>
		public static string GetSoftVer(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "AAV") {
				return data[1];
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}

		/// <summary>
		/// 導電率校正時取得モード(cell)
		/// </summary>
		public static string GetAdjCond(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "ACZ") {
				return data[1];
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}
	}
}
