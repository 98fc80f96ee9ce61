/*
 * Keeps the identity of the connected machine in static state: model, serial number, name,
 * description, program number and the high-spec flag. MachineExplanationset fills these from
 * strings. filedataSelect then looks up the stored serial in DeserializeData's lists and replaces
 * the name and description. Other code, such as MeasResult parsing, reads Model and HiLowSpec from
 * here and sees whatever was last set.
 */
namespace Data.Machine
{
	public static class MachineArchive
	{
		/// <summary>
		/// Starts as Er, the fallback member, until a model string is set.
		/// </summary>
		private static Model model = Model.Er;
		public static Model Model { get { return model; } }
		private static string serial = null;
		public static string SerialNum { get { return serial; } }
		private static string name = null;
		public static string Name { get { return name; } }
		private static string description = null;
		public static string Description { get { return description; } }
		private static bool HiLow = false;
        /// <summary>
        /// Set from the model in MachineExplanationset, but the public setter lets other code
        /// override it until the next model string arrives.
        /// </summary>
        public static bool HiLowSpec
        {
            get { return HiLow; }
            set { HiLow = value; }
        }

		private static string programNo = null;
		public static string ProgramNo { get { return programNo; } }

		/// <summary>
		/// A null argument leaves its field unchanged, so callers can update one part at a time.
		/// </summary>
		public static void MachineExplanationset(string modelBuff, string se, string na, string descri, string program)
		{
			if (modelBuff != null)
			{
				// Matching is exact and case-sensitive. Any text not listed sets Er, which
				// ModelFunction maps to no channels and not high spec.
				switch (modelBuff)
				{
					case "F72":
						model = Model.F72;
						break;
					case "F73":
						model = Model.F73;
						break;
					case "F74":
						model = Model.F74;
						break;
					case "F75":
						model = Model.F75;
						break;
					case "DS72":
						model = Model.DS72;
						break;
					case "F71":
						model = Model.F71;
						break;
					case "F72BW":
						model = Model.F72BW;
						break;
					case "F74BW":
						model = Model.F74BW;
						break;
					case "DS71":
						model = Model.DS71;
						break;
					case "D72":
						model = Model.D72;
						break;
					case "D73":
						model = Model.D73;
						break;
					case "D74":
						model = Model.D74;
						break;
					case "D75":
						model = Model.D75;
						break;
					case "ES71":
						model = Model.ES71;
						break;
					case "OM71":
						model = Model.OM71;
						break;
					case "F72G":
						model = Model.F72G;
						break;
					case "F73G":
						model = Model.F73G;
						break;
					case "F74G":
						model = Model.F74G;
						break;
					case "F75G":
						model = Model.F75G;
						break;
					case "DS72G":
						model = Model.DS72G;
						break;

					case "LAQUA-PH1100":
						model = Model.PH1100;
						break;
					case "LAQUA-PH1200":
						model = Model.PH1200;
						break;
					case "LAQUA-PH1300":
						model = Model.PH1300;
						break;
					case "LAQUA-PC1100":
						model = Model.PC1100;
						break;
					case "LAQUA-EC1100":
						model = Model.EC1100;
						break;
					case "LAQUAact-PH120":
						model = Model.PH120;
						break;
					case "LAQUAact-PH130":
						model = Model.PH130;
						break;
					case "LAQUAact-PD110":
						model = Model.PD110;
						break;
					case "LAQUAact-DO120":
						model = Model.DO120;
						break;
					case "LAQUAact-PC110":
						model = Model.PC110;
						break;
					case "LAQUAact-EC120":
						model = Model.EC120;
						break;
					default:
						model = Model.Er;
						break;
				}

				// HiLowSpec is recomputed only when a model string is given.
				ModelFunction m = new ModelFunction(model);
				HiLowSpec = m.IsHighSpec;
			}
			if (se != null) //  シリアルNo.登録
				serial = se;
			if (na != null) //  名前登録
				name = na;
			if (descri != null) // 説明
				description = descri;
			if (program != null)
				programNo = program;
		}

		public static void filedataSelect()
		{
			// de_serial, de_name and de_descri are read as parallel lists by the same index. A
			// match copies the name and description at that index. Reaching the last index without
			// a match clears both to "". If de_serial is empty, the loop never runs and both keep
			// their earlier values.
			for (int i = 0; i < DeserializeData.de_serial.Count; i++)
			{
				if (serial == DeserializeData.de_serial[i])
				{
					name = DeserializeData.de_name[i];
					description = DeserializeData.de_descri[i];
					break;
				}

				if (i == DeserializeData.de_serial.Count - 1)
				{
					name = "";
					description = "";
				}
			}
		}

	}
}
