/*
 * Classifies a reply by its first comma field. CheckError turns "ER,n" into n + 10 (for example
 * "ER,3" gives 13) and anything else into 0. CheckOK gives 0 for "OK" and 1 otherwise.
 */
using Data.Machine;

namespace Data.Command {
	/// <summary>
	/// コマンド送受信時のエラーチェック等を行います。
	/// </summary>
	public static class CheckResponse {
		/// <summary>
		/// ER*** をチェック
		/// </summary>
		public static int CheckError(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "ER") {
				int errorNum = int.Parse( data[1] );
				return errorNum + 10;
			}
			return 0;
		}
		/// <summary>
		/// OK をチェック
		/// </summary>
		public static int CheckOK(string command) {
			string[] data = command.Split(new char[] { ',' });
			if(data[0] == "OK") {
				return 0;
			}
			return 1;
		}
	}
}
