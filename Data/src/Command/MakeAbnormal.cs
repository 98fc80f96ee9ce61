namespace Data.Command {
	/// <summary>
	/// コマンド送受信時のエラーチェック等を行います。
	/// </summary>
	public static class MakeAbnormal {
		/// <summary>
		/// 異常解析モードの設定
		/// </summary>
		/// <param name="status">[true]異常解析モード, ([false]通常モード)</param>
		public static string ToAbnormalMode(bool status) {
			// Every command is its fields joined by commas with no terminator; a true status sends
			// "1" and false sends "0".
			string[] data = new string[] { "A", "AM", (status) ? "1" : "0" };
			return string.Join(",", data);
		}

		/// <summary>
		/// メモリクリア
		/// </summary>
		public static string ClearMem() {
			string[] data = new string[] { "A", "MC" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 形名パラメータ要求
		/// </summary>
		public static string ReadModel() {
			string[] data = new string[] { "A", "RS" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 製造番号設定
		/// </summary>
		/// <param name="serial">[0...9 A...Z - _]</param>
		public static string WriteSerial(string serial) {
			string[] data = new string[] { "A", "SW", serial };
			return string.Join(",", data);
		}

		/// <summary>
		/// 製造番号要求
		/// </summary>
		public static string ReadSerial() {
			string[] data = new string[] { "A", "SR" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 日時データ設定
		/// </summary>
		public static string WriteTimeData(System.DateTime date) {
			string[] data = new string[] { "A", "OT", Utils.DateToString(date) };
			return string.Join(",", data);
		}

		/// <summary>
		/// キーボード入力の要求
		/// </summary>
		public static string ReqKeyInput() {
			string[] data = new string[] { "A", "KY" };
			return string.Join(",", data);
		}

		/// <summary>
		/// カスタムメードLCD有無の要求
		/// </summary>
		/// <param name="status">[true]有, ([false]無)</param>
		public static string ReqCstmLcd(bool status) {
			string[] data = new string[] { "A", "LC", (status) ? "1" : "0" };
			return string.Join(",", data);
		}

		/// <summary>
		/// プリントアウト
		/// </summary>
		public static string ReqPrint() {
			string[] data = new string[] { "A", "PR" };
			return string.Join(",", data);
		}

		/// <summary>
		/// ソフトver の要求
		/// </summary>
		public static string ReqSoftVer() {
			string[] data = new string[] { "A", "AV" };
			return string.Join(",", data);
		}

		/// <summary>
		/// デジタル出力の設定
		/// </summary>
		/// <param name="status">[true]STOP(none data), ([false]いろんなモード)</param>
		public static string AdjRecorder(bool status) {
			// A true status sends "1" (stop) and false sends "0".
			string[] data = new string[] {"A", "DA", (status) ? "1" : "0" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 電流出力の調整
		/// </summary>
		/// <param name="mode">[1]ZD, [2]ZU, [3]SD, [4]SU</param>
		/// <param name="channel">[1][2]</param>
		/// <param name="output">[0-9]</param>
		public static string AdjRecorder(byte mode, byte channel, byte output) {
			// The "ZD" placed here is only a placeholder; the switch below always overwrites it or
			// returns an empty string.
			string[] data = new string[] { "A", "ZD", channel.ToString("D1"), output.ToString("D1") };
			switch(mode) {
				case 1: data[1] = "ZD"; break;
				case 2: data[1] = "ZU"; break;
				case 3: data[1] = "SD"; break;
				case 4: data[1] = "SU"; break;
				// A mode outside 1 to 4 yields an empty string rather than an exception, so
				// callers must check for "" before sending.
				default: return "";
			}
			return string.Join(",", data);
		}

		/// <summary>
		/// アンプの調整
		/// </summary>
		/// <param name="mode">[0-9]</param>
		/// <param name="channel">[1][2]</param>
		/// <param name="output">[1]VA, [2]TA</param>
		public static string AdjAmp(byte mode, byte channel, byte output) {
			string[] data;
			switch(output) {
				// Only the VA form carries the mode digit; TA sends the channel alone, e.g. mode
				// 3, channel 1, output 1 gives "A,VA,1,3" and output 2 gives "A,TA,1".
				case 1: data = new string[] { "A", "VA", channel.ToString("D1"), mode.ToString("D1") }; break;
				case 2: data = new string[] { "A", "TA", channel.ToString("D1") }; break;
				default: return "";
			}
			return string.Join(",", data);
		}

		/// <param name="mode">[0-9]0:，1=ZERO ADJ , 2=ケーブル抵抗 , 3=割合測定メモリ , 4=絶対測定メモリ</param>
		/// <param name="range">[0-3]設定必要無し,設定</param>
		public static string AdjCond(byte mode, byte range) {
			// The third field starts empty and is replaced for modes 2 to 4; mode 1 swaps in a
			// two-field array so no trailing comma is sent, giving "A,CZ".
			string[] data = new string[] { "A", "CZ", "" };
			switch(mode) {
				case 1: data = new string[] { "A", "CZ" }; break;
				case 2: data[1] = "CA"; data[2] = range.ToString("D1"); break;
				case 3: data[1] = "CS"; data[2] = range.ToString("D1"); break;
				case 4: data[1] = "CR"; data[2] = range.ToString("D1"); break;
				default: return "";
			}
			return string.Join(",", data);
		}

		/// <summary>
		/// アラーム出力(リレー)の設定
		/// </summary>
		/// <param name="channel">[1][2]</param>
		/// <param name="status">[true]ON, [false]OFF</param>
		public static string SetAlarmOutput(byte channel, bool status) {
			// The flag is inverted on the wire: ON sends "0" and OFF sends "1", e.g. channel 2 ON
			// gives "A,AO,2,0".
			string[] data = new string[] { "A", "AO", channel.ToString("D1"), (status) ? "0" : "1" };
			return string.Join(",", data);
		}

		/// <summary>
		/// 電源OFFの設定
		/// </summary>
		public static string SetPower() {
			string[] data = new string[] { "A", "OF" };
			return string.Join(",", data);
		}
		/// <summary>
		/// 電源OFFの設定
		/// </summary>
		/// <param name="mode">[1]記録計出力続ける, [2]記録計出力強制0,4mA</param>
		public static string SetPower(byte mode) {
			string[] data = new string[] { "A", "OF", "" };
			switch(mode) {
				// Mode numbers shift down by one on the wire: mode 1 sends "0" and mode 2 sends
				// "1".
				case 1: data[2] = "0"; break;
				case 2: data[2] = "1"; break;
				default: return "";
			}
			return string.Join(",", data);
		}
	}
}
