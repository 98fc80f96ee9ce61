/*
 * Wraps one serial port set to 2400 baud, 8 data bits, one stop bit, Shift_JIS text and CRLF line
 * ends, and sends and receives whole lines. Outcomes come back as integer codes rather than
 * exceptions. A caller picks a port with portComfirmation, calls Open, and then uses Write and
 * Read, or Communicate, which clears both buffers, sends one line and waits for one reply line.
 * Separate send and receive locks serialize writers and readers on their own. Dispose closes and
 * releases the port.
 */
using System;
using System.IO.Ports;

namespace Connection
{
	public class F7Rs : IDisposable
	{
		private SerialPort m_port;
		private Object m_sndLock;
		private Object m_rcvLock;

		/// <summary>
		/// Holds the name last accepted by portComfirmation, or the port's current name after a
		/// failed assignment. It is null until the first accepted call.
		/// </summary>
		private String PNum;

		public F7Rs()
		{
			m_port = GetInitializedPort();
			m_sndLock = new Object();
			m_rcvLock = new Object();
		}

		~F7Rs()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private bool _disposed = false;

		/// <summary>
		/// Only the disposing path closes and releases the port, and a finalizer call just sets the
		/// flag. Exceptions are swallowed, and if one is thrown before the flag is set, _disposed
		/// stays false and a later call runs the body again.
		/// </summary>
		protected virtual void Dispose(Boolean disposing)
		{
			try
			{
				if ( !_disposed )
				{
					if ( disposing && (m_port != null) )
					{
						if ( m_port.IsOpen )
						{
							m_port.Close();
						}
						m_port.Dispose();
					}
					_disposed = true;
				}
			}
			catch ( ArgumentException exception )
			{
			}
			catch ( System.InvalidOperationException exception )
			{
			}
			catch ( System.IO.IOException exception )
			{
			}
			catch ( System.UnauthorizedAccessException exception )
			{
			}
			catch ( Exception exception )
			{
			}
		}

		/// <summary>
		/// A name missing from the current port list is ignored and the previous selection stays.
		/// For example, with "COM3" selected and open, passing "COM3" returns at once, and an
		/// absent "COM9" changes nothing.
		/// </summary>
		public void portComfirmation(string portNum)
		{
			if ( (PNum == portNum) && IsOpen )
			{
				return;
			}
            
			bool isExistPort = CheckPortName(portNum);
			try
			{
				if ( isExistPort == true )
				{
					m_port.PortName = portNum;
					PNum = portNum;
				}
			}
			catch
			{
				// If assigning PortName throws (the port is open), PNum keeps the port in use, so
				// PortNumber reports it.
				PNum = m_port.PortName;
			}
		}

		public String[] GetPortNames()
		{
			return SerialPort.GetPortNames();
		}

		/// <summary>
		/// ReadTimeout (5000 ms) bounds how long Read blocks waiting for a full line, and
		/// WriteTimeout (500 ms) bounds how long Write waits.
		/// </summary>
		private static SerialPort GetInitializedPort()
		{
			SerialPort tmpPort = new SerialPort();

			tmpPort.BaudRate = 2400;
			tmpPort.DataBits = 8;
			tmpPort.StopBits = StopBits.One;
			tmpPort.Handshake = Handshake.None;
			tmpPort.WriteBufferSize = 2048;
			tmpPort.ReadBufferSize = 4096;
			tmpPort.WriteTimeout = 500;
			tmpPort.ReadTimeout = 5000;
			tmpPort.DtrEnable = true;
			tmpPort.RtsEnable = true;
			tmpPort.Encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
			tmpPort.NewLine = "\r\n";

			return tmpPort;
		}

		/// <summary>
		/// Array.IndexOf uses default string equality, so the name must match an enumerated port
		/// exactly, including case.
		/// </summary>
		public static bool CheckPortName(String portName)
		{
			// [パラメータ]・portName : ポート名
			// [戻り値]・BOOL型 : SerialPortのポート名に存在していればTRUE
			String[] portNames = SerialPort.GetPortNames();
			return (0 <= Array.IndexOf<String>(portNames, portName));
		}

		/// <summary>
		/// Returns 0 if the port is open or already was, -12 for an argument error such as a bad
		/// name, -13 for I/O or access failures, and -49 for anything else.
		/// </summary>
		public int Open()
		{
			int retValue = -10;

			if ( m_port.IsOpen )
			{
				retValue = 0;
			}
			else
			{
				try
				{
					m_port.Open();
					retValue = 0;
				}
				catch ( ArgumentOutOfRangeException ex )
				{
					retValue = -12;
				}
				catch ( ArgumentException ex )
				{
					retValue = -12;
				}
				catch ( System.IO.IOException ex )
				{
					retValue = -13;
				}
				catch ( UnauthorizedAccessException ex )
				{
					retValue = -13;
				}
				catch ( System.Exception ex )
				{
					retValue = -49;
				}
			}
			return retValue;
		}

		public void Close()
		{
			try
			{
				if ( m_port.IsOpen )
				{
					m_port.Close();
				}
			}
			catch ( System.IO.IOException e )
			{
			}
		}

		/// <summary>
		/// WriteLine appends NewLine ("\r\n"). A null string gives -12 before the open state is
		/// checked, a closed port gives -33, a timeout -31 and any other failure -32.
		/// </summary>
		public int Write(String data)
		{
			int retValue = -20;
			if ( data != null )
			{
				if ( m_port.IsOpen )
				{
					lock ( m_sndLock )
					{
						try
						{
							m_port.WriteLine(data);
							retValue = 0;
						}
						catch ( TimeoutException ex )
						{
							retValue = -31;
						}
						catch ( Exception ex )
						{
							retValue = -32;
						}
					}
				}
				else
				{
					retValue = -33;
				}
			}
			else
			{
				retValue = -12;
			}

			return retValue;
		}

		/// <summary>
		/// data is "" on every failure. ReadLine blocks until "\r\n" or the 5000 ms timeout and
		/// strips the terminator. It returns -21 for I/O errors, -31 on timeout, -32 otherwise and
		/// -33 when the port is closed.
		/// </summary>
		public int Read(out String data)
		{
			data = "";
			int retValue = -30;
			if ( m_port.IsOpen )
			{
				lock ( m_rcvLock )
				{
					try
					{
						data = m_port.ReadLine();
						retValue = 0;
					}
					catch ( System.IO.IOException ex )
					{
						retValue = -21;
					}
					catch ( TimeoutException ex )
					{
						retValue = -31;
					}
					catch ( Exception ex )
					{
						retValue = -32;
					}
				}
			}
			else
			{
				retValue = -33;
			}
			return retValue;
		}

		public int Communicate(String sndData, ref String rcvData)
		{
			int retValue;

			// Stale input is discarded under the receive lock and stale output under the send
			// lock. This keeps a late reply to an earlier command from being read as the answer to
			// this one. A closed port has no buffers, and Write then returns -33.
			if ( m_port.IsOpen )
			{
				lock ( m_rcvLock )
				{
					m_port.DiscardInBuffer();
				}

				lock ( m_sndLock )
				{
					m_port.DiscardOutBuffer();
				}
			}

			// A nonzero Write code is returned as is with rcvData cleared. Otherwise Read's code
			// and line become the result.
			retValue = Write(sndData);
			if ( retValue == 0 )
			{
				return Read(out rcvData);
			}
			else
			{
				rcvData = "";
				return retValue;
			}
		}

		public bool IsOpen
		{
			get
			{
				return m_port.IsOpen;
			}
		}

		public String PortNumber { get { return PNum; } }
	}
}
