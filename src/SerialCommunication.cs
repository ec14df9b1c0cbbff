using System;
using System.Text;
using System.Threading;
using System.Globalization;

namespace SolriTo
{
	/// <summary>
	/// OPBusPlus protocol between the PC and the drives on the serial bus (addresses 0-63, 71 = all drives).
	/// Every character is ASCII; numbers are upper case hex digits.
	///   Request:  ':' address(2) command(1) data checksum(2) '\r'
	///   Reply:    '>' address(2) 'A' values checksum(2) '\r'       the drive executed the command
	///             '>' address(2) 'E' error(2) checksum(2) '\r'     the drive refused it (error code)
	///   Checksum: the sum of all characters before it, modulo 256.
	///   A request to address 71 is executed by every drive and answered by none.
	///   Drives in master/slave operation: the master drive broadcasts the synchronisation message
	///   '*' 'M' address(2) '\r' over and over; a request is then sent in the gap right after it.
	/// The reply values start at index 4 of the reply (Reply_ValueStartIndex); an error code stands there too.
	///
	/// P2-40 (power rating), read with command 6:
	///   CV = power times 10^DECIMAL (37 with DECIMAL 2 is 0.37), BOUNDARY = frame size,
	///   DISPLAYSYMBOL = drive type * 32 + (16 when the power is in HP) + voltage code (ParaDoc_Drive.VoltageRating).
	/// </summary>
	public abstract class SerialCommunication
	{
		#region trip descriptions
		public const string TRIPDES_BREAK_SHORT=": Brake channel over current";
		public const string TRIPDES_OI=": Instantaneous over current";
		public const string TRIPDES_EXTERNAL=": External trip";
		public const string TRIPDES_OV=": Over voltage on DC bus";
		public const string TRIPDES_UV=": Under voltage on DC bus";
		public const string TRIPDES_TEMPERATURE=": Heatsink over temperature";
		public const string TRIPDES_UNDER_TEMPERATURE=": Under temperature";
		public const string TRIPDES_FLASH_DATA_ERROR=": Parameter memory fault";
		public const string TRIPDES_PARA_DEFAULT=": Factory default parameters loaded";
		public const string TRIPDES_OVERLOAD=": Motor overload";
		public const string TRIPDES_PHASE_UNBALANCE=": Supply phase imbalance";
		public const string TRIPDES_BREAK_OL=": Brake resistor overload";
		public const string TRIPDES_POWER_STAGE=": Power stage fault";
		public const string TRIPDES_COM_LINK=": Communication link lost";
		public const string TRIPDES_PHASE_LOSS=": Input phase loss";
		public const string TRIPDES_THERMISTOR=": Motor thermistor trip";
		public const string TRIPDES_TUNE_FAILURE=": Auto-tune failed";
		#endregion

		public const int ADDRESS_ALLDRIVES=71;
		public const char FRAME_REQUEST=':';
		public const char FRAME_REPLY='>';
		public const char FRAME_SYNMESS='*';
		public const char REPLY_ACK='A';
		public const char REPLY_ERROR='E';
		public const char SYNMESS_MASTER='M';
		/// <summary>
		/// Both times are in milliseconds, used as the interval of timer 0.
		/// </summary>
		public const int REPLY_TIMEOUT=100;
		public const int SYNMESS_LISTENTIME=150;

		public struct CmdStructure
		{
			public char Command;
			public int Reply_ValueNumber;
			public int Reply_ValueStartIndex;
			/// <summary>
			/// Hex digits of each value of the reply.
			/// </summary>
			public int[] Reply_ValueDigits;

			public CmdStructure(char command,params int[] reply_ValueDigits)
			{
				Command=command;
				Reply_ValueNumber=reply_ValueDigits.Length;
				// Reply indices 0-3 hold '>', the address and 'A' or 'E', so values start at 4.
				Reply_ValueStartIndex=4;
				Reply_ValueDigits=reply_ValueDigits;
			}
		};

		/// <summary>
		/// Voltages by their codes (ParaDoc_Drive.VoltageRating).
		/// </summary>
		public static string[] Voltages=new string[] {null,ParaDoc_Drive.VOLTAGE_115,ParaDoc_Drive.VOLTAGE_230,
			ParaDoc_Drive.VOLTAGE_400,ParaDoc_Drive.VOLTAGE_460,ParaDoc_Drive.VOLTAGE_525,ParaDoc_Drive.VOLTAGE_575};

		/// <summary>
		/// 0 start, 1 stop, 2 trip reset, 3 status, 4 running values, 5 write parameter, 6 read parameter,
		/// 7 parameter of a set download, 8 free, 9 drive values, 10 set speed
		/// </summary>
		public CmdStructure[] cmdStructures=new CmdStructure[]
			{
				new CmdStructure('G'),
				new CmdStructure('H'),
				new CmdStructure('R'),
				new CmdStructure('S',2,2),
				new CmdStructure('V',4,4,2,2,4,2),
				new CmdStructure('W'),
				new CmdStructure('Y',4,4,4,2,2,2),
				new CmdStructure('D'),
				new CmdStructure('X'),
				new CmdStructure('I',4,4,4,2,2,2),
				new CmdStructure('F')
			};

		protected string PortName="";
		/// <summary>
		/// Elapsed runs on a thread-pool thread, while ReadLine polls the flag on the caller's
		/// thread; the volatile flag is shared between them.
		/// </summary>
		private System.Timers.Timer[] CommTimers=new System.Timers.Timer[] {new System.Timers.Timer(REPLY_TIMEOUT)};
		private volatile bool[] CommTimersElapsed=new bool[] {false};

		protected SerialCommunication()
		{
			// One-shot, so each Start gives at most one time-out.
			CommTimers[0].AutoReset=false;
			CommTimers[0].Elapsed+=new System.Timers.ElapsedEventHandler(CommTimer0_Elapsed);
		}

		#region port access, given by the port's class
		public string COMPortName
		{
			get
			{
				return PortName;
			}
		}

		public abstract void Initialize_COMPort();

		public abstract void COMPort_Open();

		public abstract void ComPort_Close();

		public abstract void ClearInputBuffer();

		protected abstract void WriteText(string text);

		/// <summary>
		/// One character from the port; -1 when none came within the port's read time-out.
		/// </summary>
		protected abstract int ReadCharacter();
		#endregion

		/// <summary>
		/// The time-out of the run that elapsed; an event that comes late, when the timer was started
		/// again since (enabled once more), belongs to an earlier run and is left.
		/// </summary>
		private void CommTimer0_Elapsed(object sender,System.Timers.ElapsedEventArgs e)
		{
			lock(CommTimers)
			{
				if(!CommTimers[0].Enabled)
					CommTimersElapsed[0]=true;
			}
		}

		/// <summary>
		/// Starts (enable) or stops the communication timer of that index; timer 0 is the reply time-out.
		/// </summary>
		public void Timer_Comm_Control(int index,bool enable)
		{
			lock(CommTimers)
			{
				// The timer is stopped and the flag cleared under the lock before restarting. A
				// stale time-out from the previous run therefore cannot end the new one at once.
				CommTimers[index].Stop();
				CommTimersElapsed[index]=false;
				if(enable)
					CommTimers[index].Start();
			}
		}

		private static string Checksum(string text)
		{
			int sum=0;
			foreach(char c in text)
				sum+=c;
			// Example: ":00G" is 58+48+48+71 = 225, which gives "E1".
			return String.Format("{0:X2}",sum%256);
		}

		/// <summary>
		/// Reads one line ended by '\r' within the running timer 0; null when the time ran out.
		/// </summary>
		private string ReadLine()
		{
			StringBuilder line=new StringBuilder();
			// Only the timer ends the loop. ReadCharacter gives -1 after the port's read time-out,
			// so the flag is checked again at least that often. A partly read line is dropped when
			// the time runs out.
			while(!CommTimersElapsed[0])
			{
				int c=ReadCharacter();
				if(c==-1)
					continue;
				if(c=='\r')
					return line.ToString();
				line.Append((char)c);
			}
			return null;
		}

		/// <summary>
		/// Listens to the bus for the time given; true when a synchronisation message
		/// (from a master drive only, with masterOnly) was heard.
		/// </summary>
		private bool Listen_SynMess(int time,bool masterOnly)
		{
			// The interval is set before the start so this listen uses its own length; finally
			// puts back REPLY_TIMEOUT for the reply waits.
			CommTimers[0].Interval=time;
			Timer_Comm_Control(0,true);
			try
			{
				string line;
				while((line=ReadLine())!=null)
				{
					int start=line.IndexOf(FRAME_SYNMESS);
					// With masterOnly, 'M' must directly follow the '*'.
					if(-1!=start && (!masterOnly || line.IndexOf(SYNMESS_MASTER,start)==start+1))
						return true;
				}
				// Listening ends at the first synchronisation message, so the request that follows
				// goes out in the gap after it.
				return false;
			}
			finally
			{
				Timer_Comm_Control(0,false);
				CommTimers[0].Interval=REPLY_TIMEOUT;
			}
		}

		/// <summary>
		/// True when drives in master/slave operation broadcast their synchronisation message on the bus.
		/// </summary>
		public bool SynMess_Listen()
		{
			return Listen_SynMess(SYNMESS_LISTENTIME,false);
		}

		/// <summary>
		/// True when a master drive broadcasts the synchronisation message on the bus.
		/// </summary>
		public bool Master_SynMess_Listen()
		{
			return Listen_SynMess(SYNMESS_LISTENTIME,true);
		}

		/// <summary>
		/// Sends a command to the drive and waits for its reply.
		/// Returns 0 when the drive answered (reply: the frame, its values from Reply_ValueStartIndex),
		/// 3 when the drive answered with an error (its code at index 4 of reply),
		/// 1 when no valid answer came within the tries. Address 71: every drive acts and none answers: 0.
		/// </summary>
		public int CommunicateWithDrive_OPBusPlus(int address,int command,string data,ref string reply,int tries,bool synMessExist)
		{
			// The address is two upper-case hex digits (71 is "47"). The checksum covers
			// everything from ':' on.
			string request=FRAME_REQUEST+String.Format("{0:X2}",address)+cmdStructures[command].Command+data;
			request+=Checksum(request)+"\r";
			string head=FRAME_REPLY+String.Format("{0:X2}",address);
			for(int i=0;i<tries;i++)
			{
				// Drops earlier replies and synchronisation messages so they are not taken as this
				// reply.
				ClearInputBuffer();
				if(synMessExist)
					Listen_SynMess(SYNMESS_LISTENTIME,false);
				WriteText(request);
				// Nothing is awaited for a broadcast; one write counts as success even when tries
				// is more than 1.
				if(ADDRESS_ALLDRIVES==address)
					return 0;
				// The reply time-out counts from the moment the request has been written.
				Timer_Comm_Control(0,true);
				try
				{
					string line;
					while((line=ReadLine())!=null)
					{
						int start=line.IndexOf(head);
						// Lines without this address's head (synchronisation messages, other
						// drives) are skipped and reading goes on. 6 is the shortest frame: head
						// 3, type 1, checksum 2.
						if(-1==start || line.Length-start<6)
							continue;
						// Characters before the head are dropped.
						line=line.Substring(start);
						string body=line.Substring(0,line.Length-2);
						// A bad checksum ends this try; the request is sent again.
						if(Checksum(body)!=line.Substring(line.Length-2))
							break;
						// An error body is '>' address(2) 'E' code(2), 6 characters.
						if(REPLY_ERROR==line[3] && body.Length==6)
						{
							reply=body;
							return 3;
						}
						// The length must match exactly: command 3 needs 4+2+2 = 8 characters,
						// command 6 needs 4+18 = 22.
						if(REPLY_ACK==line[3] && body.Length==cmdStructures[command].Reply_ValueStartIndex+ReplyLength(cmdStructures[command]))
						{
							reply=body;
							return 0;
						}
						// A reply from this address of another type or length also costs a try.
						break;
					}
				}
				finally
				{
					Timer_Comm_Control(0,false);
				}
			}
			// With tries 0 nothing is sent and 1 is returned.
			return 1;
		}

		/// <summary>
		/// Number of hex digits of the values a command replies.
		/// </summary>
		private static int ReplyLength(CmdStructure cmdStructure)
		{
			int length=0;
			foreach(int digits in cmdStructure.Reply_ValueDigits)
				length+=digits;
			return length;
		}

		/// <summary>
		/// Reads one parameter (command 6); the values CV, MAX, MIN, DECIMAL, BOUNDARY, DISPLAYSYMBOL.
		/// </summary>
		private bool ReadParameter(int address,int groupNO,int paraNO,bool synMessExist,int[] values)
		{
			string reply="";
			// Group and parameter number are one character each, '0'+n. Parameter 40 gives '0'+40
			// = 88, the character 'X'.
			string data=""+(char)('0'+groupNO)+(char)('0'+paraNO);
			if(0!=CommunicateWithDrive_OPBusPlus(address,6,data,ref reply,5,synMessExist))
				return false;
			int index=cmdStructures[6].Reply_ValueStartIndex;
			int[] digits=cmdStructures[6].Reply_ValueDigits;
			for(int i=0;i<digits.Length;i++)
			{
				// Fields follow Reply_ValueDigits: CV 4-7, MAX 8-11, MIN 12-15, DECIMAL 16-17,
				// BOUNDARY 18-19, DISPLAYSYMBOL 20-21. Values are read unsigned, so "FFFF" is
				// 65535.
				values[i]=Int32.Parse(reply.Substring(index,digits[i]),NumberStyles.HexNumber);
				index+=digits[i];
			}
			return true;
		}

		/// <summary>
		/// Motor control software version: the BOUNDARY of P0-29 (221 = 2.21).
		/// </summary>
		public bool Get_DSPVersion(int address,bool synMessExist,ref int version)
		{
			// Six entries, one for each value of command 6.
			int[] values=new int[6];
			if(!ReadParameter(address,0,(int)ParaDoc_Drive.PN_G0.P029,synMessExist,values))
				return false;
			version=values[(int)PI.BOUNDARY];
			return true;
		}

		/// <summary>
		/// Drive type and power rating of the drive, from its P2-40.
		/// </summary>
		public bool Get_PowerRating_ParaTransfer(int address,bool synMessExist,ref ParaDoc_Drive.PowerRating powerRating)
		{
			int[] values=new int[6];
			if(!ReadParameter(address,2,(int)ParaDoc_Drive.PN_G2.P240,synMessExist,values))
				return false;
			Get_PowerRating(values[(int)PI.DECIMAL],values[(int)PI.BOUNDARY],values[(int)PI.CV],values[(int)PI.DISPLAYSYMBOL],ref powerRating);
			return true;
		}

		/// <summary>
		/// Decodes P2-40's values (see the class's summary) into a power rating.
		/// </summary>
		public static void Get_PowerRating(int decimals,int boundary,int value,int displaySymbol,ref ParaDoc_Drive.PowerRating powerRating)
		{
			powerRating.Size=boundary;
			// Invariant culture always gives '.': 37 with 2 decimals is "0.37", and with 0
			// decimals "37".
			powerRating.PowerValue=(value/Math.Pow(10,decimals)).ToString("F"+decimals.ToString(),CultureInfo.InvariantCulture);
			powerRating.PowerUnit=(displaySymbol&0x10)==0?ParaDoc_Drive.KW:ParaDoc_Drive.HP;
			// Example: type 2, HP, voltage code 3 is 2*32+16+3 = 83. Then 83>>5 = 2, 83&0x10 = 16,
			// and 83&0x0F = 3.
			powerRating.DriveType=displaySymbol>>5;
			int voltage=displaySymbol&0x0F;
			// Code 0, and codes 7 to 15 beyond the table, give null.
			powerRating.Voltage=voltage<Voltages.Length?Voltages[voltage]:null;
		}
	}
}
