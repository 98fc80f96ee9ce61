/*
 * Builds request command strings: "R", a two-letter code and optional parameters joined by commas;
 * for example, ReqCalibPH(1) gives "R,PC,1". No state is kept. Only ReqMemData and ReqAlmData
 * reject input, and they return "" for it.
 */
using Data.Machine;
using System.Linq;

namespace Data.Command {
	/// <summary>
	/// コマンド送受信時のエラーチェック等を行います。
	/// </summary>
	public static class MakeRequest {
		/// <summary>
		/// ｐH校正値要求
		/// </summary>
		/// <param name="channel">[1][2]</param>
		public static string ReqCalibPH(byte channel) {
			string[] data = new string[] { "R", "PC", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// イオン校正値要求
		/// </summary>
		/// <param name="channel">[1][2]</param>
		public static string ReqCalibIon(byte channel) {
			string[] data = new string[] { "R", "IC", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// 導電率校正値要求
		/// </summary>
		public static string ReqCalibCond() {
			string[] data = new string[] { "R", "CC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 塩分校正値要求
		/// </summary>
		public static string ReqCalibSali() {
			string[] data = new string[] { "R", "SC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// DO校正値要求
		/// </summary>
		public static string ReqCalibDO() {
			string[] data = new string[] { "R", "AC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// ORP校正値要求
		/// </summary>
		public static string ReqCalibORP(byte channel) {
			string[] data = new string[] { "R", "OC", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// 測定データ要求
		/// </summary>
		/// <param name="channel">[1][2]</param>
		public static string ReqMeasData(byte channel) {
			string[] data = new string[] { "R", "MD", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// 日時データ要求
		/// </summary>
		public static string ReqTimeData() {
			string[] data = new string[] { "R", "OT" };
			return string.Join(",", data);
		}

		/// <summary>
		/// メモリ件数要求
		/// </summary>
		public static string ReqMemCnt() {
			string[] data = new string[] { "R", "MC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// メモリデータ要求
		/// </summary>
		/// <param name="index">[1:2000]</param>
		public static string ReqMemData(ushort index) {
			// Both bounds are inclusive and D4 zero-pads: 5 → "R,MS,0005" and 2000 → "R,MS,2000",
			// while 0 or 2001 returns "".
			if(1 <= index && index <= 2000) {
				string[] data = new string[] { "R", "MS", index.ToString("D4") };
				return string.Join(",", data);
			}
			return "";
		}

		/// <summary>
		/// 警報データ要求
		/// </summary>
		/// <param name="channel">[1][2]</param>
		/// <param name="mode">測定モードを 0-4 に置き換えたもの</param>
		public static string ReqAlmData(byte channel, MeasMode mode) {
			// Several modes share one code: MV and ORP give "2", and COND, Sali and Resi give "4".
			// For example, ReqAlmData(2, MeasMode.ORP) gives "R,AL,2,2". Modes such as DO or Tds
			// return "".
			string strMode;
			switch(mode) {
				case MeasMode.Machine: strMode = "0"; break;
				case MeasMode.PH: strMode = "1"; break;
				case MeasMode.MV: case MeasMode.ORP: strMode = "2"; break;
				case MeasMode.Ion: strMode = "3"; break;
				case MeasMode.COND: case MeasMode.Sali: case MeasMode.Resi: strMode = "4"; break;
				default: return "";
			}
			string[] data = new string[] { "R", "AL", channel.ToString("D1"), strMode };
			return string.Join(",", data);
		}
	}
}
