/*
 * Describes, per model, whether it is high spec, which of its two channels can be used, and which
 * of 11 measurement modes each channel supports. The constructor fills these in as a table chosen
 * by a switch on the model. The static helpers answer single yes/no questions about a model from
 * fixed member lists without building a table, except IsChannelReplacementNecessary, which does
 * build one. MachineArchive uses IsHighSpec to set HiLowSpec, and MeasResult and
 * MeasconditionArchive call the static helpers with MachineArchive.Model.
 */
namespace Data.Machine
{
    /// <summary>
    /// 機種の機能に関するデータを規定する
    /// </summary>
	public class ModelFunction
	{
        /// <summary>
        /// hs is true only for F72, F73, F74, F75 and DS72 and their G variants; every other
        /// member, Er included, gets false.
        /// </summary>
        private bool hs;      // ハイスペック
		private bool ch1;     // CH1が使用可能か？
		private bool ch2;     // CH2が使用可能か？
		/// <summary>
		/// Each array has 11 entries, one per mode index, and an entry is true when that channel
		/// supports the mode. In every case a channel's true entries all fall inside one of the
		/// index blocks 0-3, 4-7 or 8-10.
		/// </summary>
		private bool[] mode1; // CH1で測定可能なモード
		private bool[] mode2; // CH2で測定可能なモード

        /// <summary>
        /// 機種に合わせ、フィールドに各種データを代入します
        /// </summary>
        /// <param name="model">機種</param>
		public ModelFunction( Model model )
		{
			// Both arrays are allocated fresh for each instance before the switch fills them.
			mode1 = new bool[11];
			mode2 = new bool[11];

			switch ( model )
			{
				// F72 and F72G share one table: high spec, CH1 only, with modes 0 to 3 on CH1.
				case Model.F72:
				case Model.F72G:
					hs = true;
					ch1 = true; ch2 = false;
					mode1[0] = true; mode1[1] = true; mode1[2] = true; mode1[3] = true;
					mode1[4] = mode1[5] = mode1[6] = mode1[7] = mode1[8] = mode1[9] = mode1[10] = false;
					mode2[0] = mode2[1] = mode2[2] = mode2[3] = mode2[4] = mode2[5]
						= mode2[6] = mode2[7] = mode2[8] = mode2[9] = mode2[10] = false;
					break;

				// Same as F72, except that CH2 is available and also offers modes 0 to 3.
				case Model.F73:
				case Model.F73G:
					hs = true;
					ch1 = true; ch2 = true;
					mode1[0] = true; mode1[1] = true; mode1[2] = true; mode1[3] = true;
					mode1[4] = mode1[5] = mode1[6] = mode1[7] = mode1[8] = mode1[9] = mode1[10] = false;
					mode2[0] = true; mode2[1] = true; mode2[2] = true; mode2[3] = true;
					mode2[4] = mode2[5] = mode2[6] = mode2[7] = mode2[8] = mode2[9] = mode2[10] = false;
					break;

				// CH1 offers modes 0 to 3 and CH2 offers modes 4 to 7. DS72 below has the same CH2
				// with CH1 switched off.
				case Model.F74:
				case Model.F74G:
					hs = true;
					ch1 = true; ch2 = true;
					mode1[0] = true; mode1[1] = true; mode1[2] = true; mode1[3] = true;
					mode1[4] = mode1[5] = mode1[6] = mode1[7] = mode1[8] = mode1[9] = mode1[10] = false;
					mode2[0] = mode2[1] = mode2[2] = mode2[3] = false;
					mode2[4] = mode2[5] = mode2[6] = mode2[7] = true;
					mode2[8] = mode2[9] = mode2[10] = false;
					break;

				// Like F72, but without mode 3 on CH1.
				case Model.F75:
				case Model.F75G:
					hs = true;
					ch1 = true; ch2 = false;
					mode1[0] = true; mode1[1] = true; mode1[2] = true; mode1[3] = false;
					mode1[4] = mode1[5] = mode1[6] = mode1[7] = mode1[8] = mode1[9] = mode1[10] = false;
					mode2[0] = mode2[1] = mode2[2] = mode2[3] = mode2[4] = mode2[5] = mode2[6] = mode2[7]
						= mode2[8] = mode2[9] = mode2[10] = false;
					break;

				// These are the only high-spec tables with CH1 unavailable.
				// IsChannelReplacementNecessary still returns false for them because they are high
				// spec.
				case Model.DS72:
				case Model.DS72G:
					hs = true;
					ch1 = false; ch2 = true;
					mode1[0] = mode1[1] = mode1[2] = mode1[3] = mode1[4] = mode1[5] = mode1[6] = mode1[7]
						= mode1[8] = mode1[9] = mode1[10] = false;
					mode2[0] = mode2[1] = mode2[2] = mode2[3] = false;
					mode2[4] = mode2[5] = mode2[6] = mode2[7] = true;
					mode2[8] = mode2[9] = mode2[10] = false;
					break;

				// The first low-spec table: CH1 only, with modes 0 and 1. D72 and PH120 further
				// down get an identical table.
				case Model.F71:
				case Model.PH1100:	// PH1100
				case Model.PH1200:	// PH1200
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// PH1300 and F72BW below share this table: CH1 only, with modes 0, 1 and 3.
				case Model.PH1300:	// PH1300
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = true;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				case Model.F72BW:
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = true;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// CH1 offers modes 0, 1 and 3, and CH2 offers modes 4 to 7.
				case Model.F74BW:
                    hs = false;
                    ch1 = true; ch2 = true;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = true;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = true; mode2[5] = true; mode2[6] = true; mode2[7] = true;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// Same as F74BW except that mode 3 is off on CH1. D74 and PC110 below get exactly
				// this table.
				case Model.PC1100:	// PC1100
                    hs = false;
                    ch1 = true; ch2 = true;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = true; mode2[5] = true; mode2[6] = true; mode2[7] = true;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// Low spec with only CH2, offering modes 4 to 7. These are the only members for
				// which IsChannelReplacementNecessary returns true.
				case Model.DS71:
				case Model.EC1100:	// EC1100
                    hs = false;
                    ch1 = false; ch2 = true;
                    mode1[0] = false; mode1[1] = false; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = true; mode2[5] = true; mode2[6] = true; mode2[7] = true;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				case Model.D72:		// D-72
				case Model.PH120:	// PH120
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// Both channels offer modes 0, 1 and 3.
				case Model.D73:		// D-73
				case Model.PH130:	// PH130
                    hs = false;
                    ch1 = true; ch2 = true;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = true;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = true; mode2[1] = true; mode2[2] = false; mode2[3] = true;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				case Model.D74:		// D-74
				case Model.PC110:	// PC110
                    hs = false;
                    ch1 = true; ch2 = true;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = true; mode2[5] = true; mode2[6] = true; mode2[7] = true;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// CH2 offers modes 8 to 10 here, unlike every other two-channel table.
				case Model.D75:		// D-75
				case Model.PD110:	// PD110
                    hs = false;
                    ch1 = true; ch2 = true;
                    mode1[0] = true; mode1[1] = true; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = true; mode2[9] = true; mode2[10] = true;
					break;

				// Single-channel tables that put modes outside 0 to 3 on CH1: 4 to 7 here, and 8
				// to 10 for OM71 and DO120 below.
				case Model.ES71:	// ES71
				case Model.EC120:	// EC120
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = false; mode1[1] = false; mode1[2] = false; mode1[3] = false;
                    mode1[4] = true; mode1[5] = true; mode1[6] = true; mode1[7] = true;
                    mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				case Model.OM71:	// OM71
				case Model.DO120:	// DO120
                    hs = false;
                    ch1 = true; ch2 = false;
                    mode1[0] = false; mode1[1] = false; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false;
                    mode1[8] = true; mode1[9] = true; mode1[10] = true;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;

				// Er, and any member not listed above, gets no channels, no modes and not high
				// spec.
				default:
                    hs = false;
                    ch1 = false; ch2 = false;
                    mode1[0] = false; mode1[1] = false; mode1[2] = false; mode1[3] = false;
                    mode1[4] = false; mode1[5] = false; mode1[6] = false; mode1[7] = false; mode1[8] = false; mode1[9] = false; mode1[10] = false;
                    mode2[0] = false; mode2[1] = false; mode2[2] = false; mode2[3] = false;
                    mode2[4] = false; mode2[5] = false; mode2[6] = false; mode2[7] = false;
                    mode2[8] = false; mode2[9] = false; mode2[10] = false;
					break;
			}
		}

        /// <summary>
        /// モデルが、瞬時値（ch2の）の測定をサポートしているかを返す
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>測定できるかどうか</returns>
        public static bool HasInstantaneousMode(Model model)
        {
            // Starts true, so every member not listed, Er included, reports the mode; only the
            // eleven listed members report false.
            bool hasInstantaeousMode = true;

            switch (model)
            {
                case Model.PH1100:
                case Model.PH1200:
                case Model.PH1300:
                case Model.PC1100:
                case Model.EC1100:
                case Model.PH120:
                case Model.PH130:
                case Model.PD110:
                case Model.DO120:
                case Model.PC110:
                case Model.EC120:
                    hasInstantaeousMode = false;
                    break;
            }
            return hasInstantaeousMode;
        }

        /// <summary>
        /// 専用コマンドの発行前に各測定モードは1秒待つ必要があるか
        /// どうか（「デジタル通信取扱説明書」の「機器応答時間設計」には
        /// 明記されていないのだが、この1秒間を経ないと一部機器ではタイ
        /// ミングによって測定終了ステータスにならないことがある）
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>待つ必要がある場合、true</returns>
        public static bool DoesNeed1SecWaitBeforeGetData(Model model)
        {
            // True only for the twelve listed members. MeasconditionArchive.GetMinValue combines
            // this with HasInstantaneousMode to raise the minimum interval.
            bool need = false;
            switch (model)
            {
                case Model.D72:
                case Model.D73:
                case Model.D74:
                case Model.D75:
                case Model.ES71:
                case Model.OM71:
                case Model.PH120:
                case Model.PH130:
                case Model.PD110:
                case Model.DO120:
                case Model.PC110:
                case Model.EC120:
                    need = true;
                    break;
            }
            return need;
        }

        /// <summary>
        /// 設定値としてユーザーIDを設定できる機種か
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>できる場合、true</returns>
        public static bool HasUserID(Model model)
        {
            // Only the five G-suffixed members return true.
            bool has = false;
            switch (model)
            {
                case Model.F72G:
                case Model.F73G:
                case Model.F74G:
                case Model.F75G:
                case Model.DS72G:
                    has = true;
                    break;
            }
            return has;
        }

        /// <summary>
        /// 機種が複数条件較正をサポートしているかを返す
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>複数条件較正ができるかどうかの真偽値</returns>
        public static bool IsMultipleCondCalib(Model model)
        {
            // 今の所APACの機種のみである
            return IsApacType(model);
        }

        /// <summary>
        /// Same member list and same default as HasInstantaneousMode: true unless the model is one
        /// of the eleven listed.
        /// </summary>
        public static bool HasSaltCalib(Model model)
        {
            bool hasSaltCalibration = true;

            switch (model)
            {
                case Model.PH1100:
                case Model.PH1200:
                case Model.PH1300:
                case Model.PC1100:
                case Model.EC1100:
                case Model.PH120:
                case Model.PH130:
                case Model.PD110:
                case Model.DO120:
                case Model.PC110:
                case Model.EC120:
                    hasSaltCalibration = false;
                    break;
            }

            return hasSaltCalibration;
        }

        /// <summary>
        /// 機種がAPACタイプの機種かどうかを返す
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>APACタイプの機種かどうかの真偽値</returns>
        public static bool IsApacType(Model model)
        {
            // Covers the five G members plus the eleven members excluded by HasInstantaneousMode
            // and HasSaltCalib, 16 in all. IsMultipleCondCalib returns exactly this result.
            bool isApacType = false;

            switch (model)
            {
                case Model.F72G:
                case Model.F73G:
                case Model.F74G:
                case Model.F75G:
                case Model.DS72G:
                case Model.PH1100:
                case Model.PH1200:
                case Model.PH1300:
                case Model.PC1100:
                case Model.EC1100:
                case Model.PH120:
                case Model.PH130:
                case Model.PD110:
                case Model.DO120:
                case Model.PC110:
                case Model.EC120:
                    isApacType = true;
                    break;
            }

            return isApacType;
        }

        /// <summary>
        /// CH差し替えが必要かどうかを返す
        /// </summary>
        /// <param name="model">機種</param>
        /// <returns>CH差し替えが必要かどうかの真偽値</returns>
        public static bool IsChannelReplacementNecessary(Model model)
        {
            // Builds a full table only to read three flags. The result is true only when the model
            // is not high spec, CH1 is unavailable and CH2 is available, which holds for DS71 and
            // EC1100. DS72 fails the high-spec test, and Er fails on CH2. MeasResult then stores
            // channel "2" for these models.
            ModelFunction function = new ModelFunction(model);
            bool isNecessary = false;

            if (!function.IsHighSpec && !function.Ch1Available && function.Ch2Available)
            {
                isNecessary = true;
            }

            return isNecessary;
        }
		#region プロパティ
		/// <summary>
		/// MachineArchive copies this into HiLowSpec, which makes MeasResult read an operator-name
		/// field.
		/// </summary>
		public bool IsHighSpec { get { return hs; } }
		public bool Ch1Available { get { return ch1; } }
		public bool Ch2Available { get { return ch2; } }
		/// <summary>
		/// These return the instance's own arrays, not copies, so writing to an element changes
		/// what later reads of this instance see.
		/// </summary>
		public bool[] Ch1CanMeas { get { return mode1; } }
		public bool[] Ch2CanMeas { get { return mode2; } }
		#endregion
	}
}
