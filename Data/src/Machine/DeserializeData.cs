using System.Collections.Generic;

namespace Data.Machine {
	/// <summary>
	/// Five public, mutable, static string lists, created empty when the type is first used and
	/// shared by the whole process. Nothing in this type fills, clears or locks them, so callers
	/// handle all of that.
	/// </summary>
	public static class DeserializeData {
		public static System.Collections.Generic.List<string> de_model = new System.Collections.Generic.List<string>();
		public static System.Collections.Generic.List<string> de_serial = new System.Collections.Generic.List<string>();
		public static System.Collections.Generic.List<string> de_name = new System.Collections.Generic.List<string>();
		public static System.Collections.Generic.List<string> de_descri = new System.Collections.Generic.List<string>();
		public static System.Collections.Generic.List<string> de_Program = new System.Collections.Generic.List<string>();
	}
}
