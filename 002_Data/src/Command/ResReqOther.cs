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
				System.DateTime? data2 = Utils.StringToDate(data, 1);
				return data2;
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}
		/// <summary>
		/// メモリ件数
		/// </summary>
		public static int GetAlmData(string command) {
			// Despite its name this reads the memory record count from an "RMC" reply; a
			// non-numeric count throws.
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "RMC") {
				int data2 = int.Parse(data[1]);
				return data2;
			}
			throw new System.ApplicationException("InvalidCommandHeadder.");
		}
	}
}
