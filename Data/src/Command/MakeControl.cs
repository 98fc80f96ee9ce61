/*
 * Builds outgoing control command strings. Each method fills an array starting with "C" and a
 * two-letter code, then joins it with commas; for example, Connect(true) gives "C,OL,1". Numbers
 * are written as fixed-width text. Rejected input mostly gives an empty string rather than an
 * exception, while StartMeasRow gives null. No state is kept between calls.
 */
using Data.Machine;
using System.Linq;

namespace Data.Command {
	public static class MakeControl {
		/// <summary>
		/// 接続コマンド
		/// </summary>
		/// <param name="status">[true]接続, ([false]切断)</param>
		public static string Connect(bool status) {
			string[] data = new string[] { "C", "OL", (status) ? "1" : "0" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 測定継続
		/// </summary>
		public static string BreakFollow() {
			string[] data = new string[] { "C", "BR" };
			return string.Join(",", data);
		}
		/// <summary>
		/// Uses ch.ToString() without "D1", but a byte prints the same either way; for example, 10
		/// gives "C,BR,10".
		/// </summary>
		public static string BreakFollowRow(byte ch) {
			string[] data = new string[] { "C", "BR", ch.ToString() };
			return string.Join(",", data);
		}

		/// <summary>
		/// モード変更コマンド
		/// </summary>
		/// <param name="channel">1,2</param>
		public static string SetMeasMode(MeasMode mode, byte channel) {
			// Only PH, MV, ORP and Ion append the channel; the other listed modes ignore it. Any
			// mode not listed returns "".
			string[] data;
			switch(mode) {
				case MeasMode.PH: data = new string[] { "C", "PH", channel.ToString("D1") }; break;
				case MeasMode.MV: data = new string[] { "C", "MV", channel.ToString("D1") }; break;
				case MeasMode.ORP: data = new string[] { "C", "OR", channel.ToString("D1") }; break;
				case MeasMode.Ion: data = new string[] { "C", "IO", channel.ToString("D1") }; break;
				case MeasMode.COND: data = new string[] { "C", "CO" }; break;
				case MeasMode.Sali: data = new string[] { "C", "SA" }; break;
				case MeasMode.Resi: data = new string[] { "C", "OH" }; break;
				case MeasMode.Tds: data = new string[] { "C", "TD" }; break;
				case MeasMode.DO: data = new string[] { "C", "DO" }; break;
				case MeasMode.SO: data = new string[] { "C", "SO" }; break;
				case MeasMode.O2: data = new string[] { "C", "OX" }; break;
				default: return "";
			}
			return string.Join(",", data);
		}

		/// <summary>
		/// スタートコマンド
		/// </summary>
		public static string StartMeas() {
			string[] data = new string[] { "C", "MS" };
			return string.Join(",", data);
		}
		/// <summary>
		/// Only channel 1 or 2 builds a command; any other value returns null, not "".
		/// </summary>
		public static string StartMeasRow(byte ch) {
			string data = null;
			if(ch == 1) {
				data = "C,MS,1";
			} else if(ch == 2) {
				data = "C,MS,2";
			}
			return data;
		}
		/// <summary>
		/// pH校正スタートコマンド
		/// </summary>
		/// <param name="channel">[1][2]</param>
		/// <param name="value">校正値 [0.0-14.0]</param>
		public static string StartCalibPH(byte channel, decimal value) {
			// Both bounds are inclusive. F3 followed by PadLeft(6) gives 7 → " 7.000" and 14 →
			// "14.000", and 14.0005 returns "".
			if(0.0m <= value && value <= 14.0m) {
				string strValue = value.ToString("F3").PadLeft(6);
				string[] data = new string[] { "C", "CP", channel.ToString("D1"), strValue };
				return string.Join(",", data);
			}
			return "";
		}
		/// <summary>
		/// イオン校正スタートコマンド
		/// </summary>
		/// <param name="channel">[1][2]</param>
		/// <param name="value">校正値(濃度) [0.0-999.0]</param>
		/// <param name="subunit">[0][1][2]:unit ±（m または μ）</param>
		public static string StartCalibIon(byte channel, decimal value, SubUnit subunit) {
			if(0.0m <= value && value <= 999.0m) {
				int fieldWidth = 4;
				// The value's default text is cut to four characters, a trailing '.' is dropped,
				// and the result is left-padded. For example, 123.45 → "123." → "123" → " 123",
				// and 2.5 → " 2.5". Digits are cut, not rounded: 1.239 → "1.23".
				string strValue = value.ToString();
				if(fieldWidth < strValue.Length) {
					strValue = strValue.Substring(0, fieldWidth).TrimEnd(new char[] { '.' });
				}
				strValue = strValue.PadLeft(fieldWidth);
				string unitCode;
				// None, Mili and Micro map to "0", "1" and "2"; any other SubUnit returns "".
				switch(subunit) {
					case SubUnit.None: unitCode = "0"; break;
					case SubUnit.Mili: unitCode = "1"; break;
					case SubUnit.Micro: unitCode = "2"; break;
					default: return "";
				}
				string[] data = new string[] { "C", "CI", channel.ToString("D1"), strValue, unitCode };
				return string.Join(",", data);
			}
			return "";
		}

		/// <summary>
		/// 導電率校正スタートコマンド
		/// </summary>
		/// <param name="value">校正値(濃度) [0.0-999.9][0.0-199.9]</param>
		/// <param name="subunit">[0][1][2]:unit ±（m または μ）</param>
		public static string StartCalibCond(decimal value, SubUnit subunit) {
			// Micro accepts values up to 999.9, formatted with F1, which rounds, and padded to
			// five: 12.34 → " 12.3". In this branch the switch always yields "2".
			if(subunit == SubUnit.Micro && (0.0m <= value && value <= 999.9m)) {
				string strValue = value.ToString("F1").PadLeft(5);
				string unitCode;
				switch(subunit) {
					case SubUnit.None: unitCode = "0"; break;
					case SubUnit.Mili: unitCode = "1"; break;
					case SubUnit.Micro: unitCode = "2"; break;
					default: return "";
				}
				string[] data = new string[] { "C", "CD", strValue, unitCode };
				return string.Join(",", data);
			}
			// None or Mili accept 0 to 199.9, with digits cut to five characters rather than
			// rounded: 12.345 → "12.34". A Micro value above 999.9 reaches this point, fails the
			// check and returns "".
			if(subunit == SubUnit.Mili || subunit == SubUnit.None) {
				if(0.0m <= value && value <= 199.9m) {
					int fieldWidth = 5;
					string strValue = value.ToString();
					if(fieldWidth < strValue.Length) {
						strValue = strValue.Substring(0, fieldWidth).TrimEnd(new char[] { '.' });
					}
					strValue = strValue.PadLeft(fieldWidth);
					string unitCode;
					switch(subunit) {
						case SubUnit.None: unitCode = "0"; break;
						case SubUnit.Mili: unitCode = "1"; break;
						case SubUnit.Micro: unitCode = "2"; break;
						default: return "";
					}
					string[] data = new string[] { "C", "CD", strValue, unitCode };
					return string.Join(",", data);
				}
			}
			return "";
		}

		/// <summary>
		/// 塩分校正スタートコマンド
		/// </summary>
		/// <param name="value">校正値(濃度)</param>
		public static string StartCalibSali(decimal value) {
			// There is no range check: any value is cut to five characters, so 35.127 → "35.12"
			// and 1234567 → "12345".
			int fieldWidth = 5;
			string strValue = value.ToString();
			if(fieldWidth < strValue.Length) {
				strValue = strValue.Substring(0, fieldWidth).TrimEnd(new char[] { '.' });
			}
			strValue = strValue.PadLeft(fieldWidth);
			string[] data = new string[] { "C", "CS", strValue };
			return string.Join(",", data);
		}

		/// <summary>
		/// 校正値消去コマンド
		/// </summary>
		/// <param name="channel">[1][2]</param>
		public static string ClearCalib(byte channel) {
			string[] data = new string[] { "C", "CC", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// 全メモリデータ消去コマンド
		/// </summary>
		public static string ClearData() {
			string[] data = new string[] { "C", "DC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// メモリデータ印刷コマンド
		/// </summary>
		public static string SetDataIn() {
			string[] data = new string[] { "C", "IN" };
			return string.Join(",", data);
		}
		/// <summary>
		/// メモリデータ印刷終了コマンド
		/// </summary>
		public static string BreakInMem() {
			string[] data = new string[] { "C", "CN" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 表示画面切換えコマンド
		/// </summary>
		public static string SetIndCh(byte channel) {
			string[] data = new string[] { "C", "CH", channel.ToString("D1") };
			return string.Join(",", data);
		}

		/// <summary>
		/// HOLD コマンド
		/// </summary>
		public static string SetHold(int status) {
			// D1 sets a minimum digit count, not a width: 10 → "C,HC,10" and −1 → "C,HC,-1".
			string[] data = new string[] { "C", "HC", status.ToString("D1") };
			return string.Join(",", data);
		}
	}
}
