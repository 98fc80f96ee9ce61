/*
 * Holds the measurement conditions as static state: the selected channels, the mode for each, the
 * measurement interval and the hold settings. conditionSet stores each of its arguments as given,
 * overwriting all of them at once. GetMinValue gives the smallest interval for
 * MachineArchive.Model.
 */
namespace Data.Machine
{
	public static class MeasconditionArchive
	{
		public const int dataFreqMin = 2;
		public const int dataFreqMinDAPAC = 4;
	    /// <summary>
	    /// The interval starts at 2 and the hold time at 6. Hold itself starts off, because
	    /// CheckHold defaults to false.
	    /// </summary>
	    private static int MeasInterval = dataFreqMin; //測定周期初期値
		private static int MeasHold = 6;		//測定時間初期値６sec

		private static bool channel1 = false;
		public static bool ch1Select
		{
			get { return channel1; }
			set { channel1 = value; }
		}

		private static bool channel2 = false;
		public static bool ch2Select
		{
			get { return channel2; }
			set { channel2 = value; }
		}

		private static MeasMode ch1Item = MeasMode.Machine;
		public static MeasMode item1Select
		{
			get { return ch1Item; }
			set { ch1Item = value; }
		}

		private static MeasMode ch2Item = MeasMode.Machine;
		public static MeasMode item2Select
		{
			get { return ch2Item; }
			set { ch2Item = value; }
		}

		public static int IntervalSet
		{
			get { return MeasInterval; }
			set { MeasInterval = value; }
		}

		private static bool CheckHold;	//Holdするかしないかの選択
		public static bool checkHold
		{
			get { return CheckHold; }
			set { CheckHold = value;}
		}

		public static int HoldSet
		{
			get { return MeasHold; }
			set { MeasHold = value; }
		}

		//すべて
		public static void conditionSet(bool ch1, bool ch2, MeasMode item1, MeasMode item2, int interval, bool holdcheck, int hold)
		{
			channel1 = ch1;
			channel2 = ch2;
			ch1Item = item1;
			ch2Item = item2;
			MeasInterval = interval;
            CheckHold = holdcheck;
			MeasHold = hold;
		}

        /// <summary>
        /// 現在の機種に応じた測定周期の最小値を返す
        /// </summary>
        /// <returns>測定周期の最小値</returns>
        public static int GetMinValue()
        {
            // Only models that both lack instantaneous mode and need the one-second wait get 4;
            // that leaves PH120, PH130, PD110, DO120, PC110 and EC120. Example: D72 needs the wait
            // but has instantaneous mode, so it gets 2. PH1100 needs no wait, so it also gets 2.
            int returnVal = dataFreqMin;
            if (!ModelFunction.HasInstantaneousMode(MachineArchive.Model) &&
                ModelFunction.DoesNeed1SecWaitBeforeGetData(MachineArchive.Model)) {
                returnVal = dataFreqMinDAPAC;
            }
            else {
                returnVal = dataFreqMin;
            }
            return returnVal;
        }
	}
}
