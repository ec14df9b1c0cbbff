/*
 * Carries the base SerialCommunication's port operations over a System.IO.Ports.SerialPort on the
 * COM number set in MainForm.Configurations.LocalCOM, at 9600 baud, 8 data bits, no parity, one
 * stop bit. Initialize_COMPort must run before the other methods, because it creates Port. Apart
 * from thread aborts, every port error is rethrown as a CommonException that names the port.
 */
using System;
using System.IO.Ports;

namespace SolriTo
{
	/// <summary>
	/// OPBusPlus on the local COM port of the PC (MainForm.Configurations.LocalCOM).
	/// </summary>
	public class SerialCommunication_Local : SerialCommunication
	{
		public const int BAUDRATE=9600;
		/// <summary>
		/// Milliseconds ReadByte waits before it throws TimeoutException, which ReadCharacter turns
		/// into -1.
		/// </summary>
		public const int READTIMEOUT=10;

		private SerialPort Port;

		public override void Initialize_COMPort()
		{
			// PortName keeps the device-path form, while the SerialPort gets the plain name:
			// LocalCOM 15 gives "\\.\COM15" here and "COM15" below.
			PortName="\\\\.\\COM"+MainForm.Configurations.LocalCOM.ToString();
			Port=new SerialPort("COM"+MainForm.Configurations.LocalCOM.ToString(),BAUDRATE,Parity.None,8,StopBits.One);
			Port.ReadTimeout=READTIMEOUT;
			Port.Encoding=System.Text.Encoding.ASCII;
		}

		public override void COMPort_Open()
		{
			try
			{
				Port.Open();
			}
			catch(System.Threading.ThreadAbortException)
			{
				// Rethrown unchanged, so a thread abort is never wrapped as a port error.
				throw;
			}
			catch(Exception exce)
			{
				throw new CommonException("Can't open serial port "+Port.PortName+".\n"+exce.Message);
			}
		}

		public override void ComPort_Close()
		{
			// Does nothing if the port was never created or is already closed.
			if(Port!=null && Port.IsOpen)
				Port.Close();
		}

		public override void ClearInputBuffer()
		{
			try
			{
				Port.DiscardInBuffer();
			}
			catch(System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch(Exception exce)
			{
				throw new CommonException("Serial port "+Port.PortName+" lost.\n"+exce.Message);
			}
		}

		protected override void WriteText(string text)
		{
			try
			{
				Port.Write(text);
			}
			catch(System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch(Exception exce)
			{
				throw new CommonException("Serial port "+Port.PortName+" lost.\n"+exce.Message);
			}
		}

		protected override int ReadCharacter()
		{
			try
			{
				return Port.ReadByte();
			}
			catch(TimeoutException)
			{
				// -1 means no byte arrived within READTIMEOUT, as distinct from a lost port, which
				// throws.
				return -1;
			}
			catch(System.Threading.ThreadAbortException)
			{
				throw;
			}
			catch(Exception exce)
			{
				throw new CommonException("Serial port "+Port.PortName+" lost.\n"+exce.Message);
			}
		}
	}
}
