/*
 * Holds graph display settings as process-wide static state: colour lists, a time selection,
 * automatic or fixed ranges for the X axis and each channel's Y axis, and the graph and line
 * types. Nothing here checks the values or how they relate to each other, for example whether a
 * minimum is below its maximum.
 */
using System.Collections.Generic;

namespace Data.Machine
{
	//データ
	public static class GraphArchive
	{
		/// <summary>
		/// Starts empty. The getter hands out the live list, so callers that add to it change the
		/// stored colours, while the setter swaps in a different list.
		/// </summary>
		private static List<int> backColor = new List<int>();
		public static List<int> BackColor
		{
			get { return backColor; }
			set { backColor = value; }
		}

		private static List<int> aroundColor = new List<int>();
		public static List<int> AroundColor
		{
			get { return aroundColor; }
			set { aroundColor = value; }
		}

		//時間について
		private static string timeSelect = "0";
		/// <summary>
		/// The time selection, graph type and line type are kept as strings, and each starts at
		/// "0".
		/// </summary>
		public static string TimeSelect
		{
			get { return timeSelect; }
			set { timeSelect = value; }
		}

		//横軸
		private static bool Xauto = true;
		/// <summary>
		/// Each axis starts in automatic mode with both limits at 0. The X limits are integers and
		/// the channel Y limits are doubles.
		/// </summary>
		public static bool XAuto
		{
			get { return Xauto; }
			set { Xauto = value; }
		}

		private static int XmaxValue = 0;
		public static int XMaxValue
		{
			get { return XmaxValue; }
			set { XmaxValue = value; }
		}

		private static int XminValue = 0;
		public static int XMinValue
		{
			get { return XminValue; }
			set { XminValue = value; }
		}

		//CH1縦軸
		private static bool CH1Yauto = true;
		public static bool CH1YAuto
		{
			get { return CH1Yauto; }
			set { CH1Yauto = value; }
		}

		private static double CH1YmaxValue = 0;
		public static double CH1YMaxValue
		{
			get { return CH1YmaxValue; }
			set { CH1YmaxValue = value; }
		}

		private static double CH1YminValue = 0;
		public static double CH1YMinValue
		{
			get { return CH1YminValue; }
			set { CH1YminValue = value; }
		}

		//CH2縦軸
		private static bool CH2Yauto = true;
		public static bool CH2YAuto
		{
			get { return CH2Yauto; }
			set { CH2Yauto = value; }
		}

		private static double CH2YmaxValue = 0;
		public static double CH2YMaxValue
		{
			get { return CH2YmaxValue; }
			set { CH2YmaxValue = value; }
		}

		private static double CH2YminValue = 0;
		public static double CH2YMinValue
		{
			get { return CH2YminValue; }
			set { CH2YminValue = value; }
		}

		//X軸について
		private static string graphType = "0";
		public static string GraphType
		{
			get { return graphType; }
			set { graphType = value; }
		}

		//ラインタイプについて
		private static string lineType = "0";
		public static string LineType
		{
			get { return lineType; }
			set { lineType = value; }
		}
	}
}
