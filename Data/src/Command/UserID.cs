/*
 * Adds or strips a trailing user-ID field for models where ModelFunction.HasUserID is true.
 * Strings whose first field is "A", and null or empty input, pass through unchanged. ReplaceUserID
 * toggles the field without checking the model.
 */
using Data.Machine;
using System.Collections.Generic;

namespace Data.Command {
	public static class UserID {
		public static string CheckAndAddUserID(string sndData, Model model) {
			string ret = sndData;

			if(sndData == null || sndData.Length == 0) return sndData;
			if(Data.Machine.ModelFunction.HasUserID(model)) {

				string[] snd = sndData.Split(new char[] { ',' });
				if(snd[0].CompareTo("A") != 0) {//シリアル取得除く
					ret += ", ";
				}
			}
			return ret;
		}

		public static string CheckAndRemoveUserID(string rcvData, Model model) {
			string ret = rcvData;
			if(rcvData == null || rcvData.Length == 0) return ret;

			if(Data.Machine.ModelFunction.HasUserID(model)) {
				string[] rcv = rcvData.Split(new char[] { ',' });
				if(rcv[0].CompareTo("A") != 0) {
					// For "RMC,12,abc", 10 − 3 − 1 = 6, so Remove(6) gives "RMC,12". Input with a
					// single field gives −1 and is left unchanged.
					int cur = rcvData.Length - rcv[rcv.Length - 1].Length - 1;//UID除去
					if(cur > 0) {
						ret = ret.Remove(cur);
					}
				}
			}
			return ret;
		}

		public static string ReplaceUserID(string sndData) {
			string ret = sndData;

			if(sndData == null || sndData.Length == 0) return sndData;

			string[] snd = sndData.Split(new char[] { ',' });
			if(snd[0].CompareTo("A") != 0) {//シリアル取得除く

				// A string whose last field is " " loses its final ", ", and any other gets ", "
				// added.
				if(snd[snd.Length - 1].CompareTo(" ") == 0) {
					ret = ret.Remove(ret.Length - 2);
				} else {
					ret += ", ";
				}
			}
			return ret;
		}
	}
}
