using Data.Machine;

namespace Data.Command {
	public static class ResReqOther {
		/// <summary>
		/// 日時データ
		/// </summary>
		public static System.DateTime? GetTimeData(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "ROT") {
				// The date fields start at field 1, right after the "ROT" header.
				return Utils.StringToDate(data, 1);
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}
		/// <summary>
		/// メモリ件数
		/// </summary>
		public static int GetMemCnt(string command) {
			// Reads the memory record count from an "RMC" reply; a non-numeric count throws.
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "RMC") {
				return int.Parse(data[1]);
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}
	}
}
