/*
 * Holds the chosen connection settings in static fields shared by the whole process. They default
 * to USB on, RS off and no port until ConnectionMethodset replaces all three at once.
 */
namespace Data.Machine {
	/// <summary>
	/// 接続方法を保管するクラスです。
	/// </summary>
	/// <remarks>接続方法の保管と取り出し</remarks>
	public static class ConnectionArchive {
		static private bool USBcon=true;
		static private bool Rscon=false;
		static private string portNum=null;
		public static void ConnectionMethodset( bool USB, bool rscon, string port ){
			USBcon=USB;
			Rscon=rscon;
			portNum=port;
		}
		public static bool UsbCon {
			get { return USBcon; }
		}
		public static bool RsCon {
			get { return Rscon; }
		}
		public static string PortNum {
			get { return portNum; }
		}
	}
}
