/*
 * Drives a USB device through native USBAccess.dll functions, sending a CRLF-terminated command on
 * one endpoint and reading the reply on another. Communicate runs a full cycle: open, enable
 * check, write, read, strip CRLF, close. Each exchange therefore opens and closes the device.
 * Write and Read each hold their own lock, and when the native call throws they reset both pipes
 * before returning a negative code.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Connection
{
	public class F7Usb
	{
		private Object usb_sndLock;
		private Object usb_rcvLock;

		[DllImport("USBAccess.dll", EntryPoint = "IsEnableUSB")]
		public static extern bool IsEnableUSB(bool bFlag);

		[DllImport("USBAccess.dll", EntryPoint = "OpenUSB")]
		public static extern uint OpenUSB(ref ushort pProduct);

		[DllImport("USBAccess.dll", EntryPoint = "CloseUSB")]
		public static extern uint CloseUSB();

		[DllImport("USBAccess.dll", EntryPoint = "CheckUSBProtocol")]
		public static extern uint CheckUSBProtocol();

		[DllImport("USBAccess.dll")]
		public static extern uint ReceiveUSB(ushort Product, System.Text.StringBuilder pBuf, uint bufSize, byte No,
		                                     ref uint pError);

		[DllImport("USBAccess.dll")]
		public static extern uint SendUSB(ushort Product, byte[] pBuf, uint bufSize, byte No, ref uint pError);

		[DllImport("USBAccess.dll")]
		public static extern int GetNumDevice();

		[DllImport("USBAccess.dll")]
		public static extern void SetUSBTimeouts(uint dwTime);

		[DllImport("USBAccess.dll")]
		public static extern uint GetUSBTimeouts();

		[DllImport("USBAccess.dll")]
		public static extern uint ResetUSBPipe(ushort Product, byte No);

		/// <summary>
		/// OpenUSB takes this field by ref, so the native call may overwrite it, and later sends,
		/// receives and pipe resets use whatever value it leaves.
		/// </summary>
		private ushort productID = 0x100b;		// 0x100b F7用USBデバイスのProductID
		private byte sendNo = 2;				// Tx端点番号
		private byte recNo = 1;					// Rx端点番号

		public F7Usb()
		{
			usb_sndLock = new Object();
			usb_rcvLock = new Object();
		}

		/// <summary>
		/// Any nonzero native result maps to 1, not a negative code. Only on success is the native
		/// timeout set to 3000 before returning 0.
		/// </summary>
		public virtual int Open()
		{
			int retValue = -10;
			uint ret;
			ret = OpenUSB(ref productID);

			if ( ret != 0 )
			{
				retValue = 1;
			}
			else
			{
				retValue = 0;
				SetUSBTimeouts(3000);
			}

			return retValue;
		}

		public virtual uint Close()
		{
			return CloseUSB();
		}

		/// <summary>
		/// Maps the native bool to 0 for true and -21 for false.
		/// </summary>
		public virtual int isEnable(bool bFlag)
		{
			int retValue = -50;
			bool ret;
			ret = IsEnableUSB(bFlag);

			if ( !ret )
			{
				retValue = -21;
			}
			else
			{
				retValue = 0;
			}

			return retValue;
		}

		/// <summary>
		/// bufSize counts encoded bytes, which can exceed the character count for multibyte text.
		/// SendUSB's return value is ignored, and an error code of 121 turns the result into -35
		/// even when no exception occurred.
		/// </summary>
		private int Write(String data)
		{
			data += "\r\n";
			int retValue = -20;
			uint usb_pError = 0;	// 0 : エラーなし  121:送信タイムアウトエラー
			Byte[] sndData = System.Text.Encoding.Default.GetBytes(data);	//送信データをASCIIからシフトJISエンコードに変換
			uint bufSize = (uint)sndData.Count();
			lock ( usb_sndLock )
			{
				try
				{
					SendUSB(productID, sndData, bufSize, sendNo, ref usb_pError);
					retValue = 0;
				}
				catch ( System.IO.IOException ex )
				{
					retValue = -13;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}
				catch ( TimeoutException ex )
				{
					retValue = -31;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}
				catch ( Exception ex )
				{
					retValue = -32;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}

				if ( usb_pError == 121 )
				{
					retValue = -35;
				}
			}
			return retValue;
		}

		/// <summary>
		/// The returned count limits the buffer text: a count of 12 keeps the first 12 characters.
		/// If the count exceeds the text length, Substring throws, the general handler returns -32
		/// and resets both pipes, and data keeps the whole buffer text assigned just before.
		/// </summary>
		public virtual int Read(ref String data)
		{
			data = "";
			uint usb_pRetReceivedBytes = 0;
			int retValue = -30;
			uint usb_pError = 0;
			uint bufSize = 500;
			StringBuilder rcvData = new StringBuilder((int)bufSize);
			rcvData.Length = 0;

			String sbuf;

			lock ( usb_rcvLock )
			{
				try
				{
					usb_pRetReceivedBytes = ReceiveUSB(productID, rcvData, bufSize, recNo, ref usb_pError);
					retValue = 0;
					sbuf = rcvData.ToString();
					data = sbuf;
					data = sbuf.Substring(0, (int)usb_pRetReceivedBytes);
				}
				catch ( System.IO.IOException ex )
				{
					retValue = -13;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}
				catch ( TimeoutException ex )
				{
					retValue = -31;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}
				catch ( Exception ex )
				{
					retValue = -32;
					ResetUSBPipe(productID, sendNo);
					ResetUSBPipe(productID, recNo);
				}
			}
			return retValue;
		}

		public virtual int Communicate(String sndData, ref String rcvData)
		{
			try
			{
				// Open's result is ignored, and IsEnableUSB(true) decides whether to go on. If it
				// returns false, the device is closed and -21 is returned.
				Open();
			}
			catch
			{
			}

			bool ret = IsEnableUSB(true);
			if ( !ret )
			{
				Close();
				return -21;
			}

			int writeResult = Write(sndData);
			if ( writeResult == 0 )
			{
				int readResult = Read(ref rcvData);

				// Replace removes every CRLF, including ones inside the reply, not only the
				// trailing one. Close then runs on both paths with its result ignored.
				rcvData = rcvData.Replace("\r\n", "");

				Close();

				return readResult;
			}
			else
			{
				rcvData = "";
				Close();
				return writeResult;
			}
		}
	}
}
