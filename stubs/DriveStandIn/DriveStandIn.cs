// Drive stand-in, not part of the program: it stands in for the motor drives on the serial bus,
// for tests and tries on a machine without drives. It is started on the far end of a pseudo-terminal
// (socat, see stubs/run) and answers, on its standard input and output, the OPBusPlus
// frames that SolriTo.SerialCommunication writes, as the drives named on its command line:
//
//   DriveStandIn.exe ADDRESS:TYPE[:OPTION...] ...
//     TYPE     3GV, 3GV-M, VTC, 3GV-W or GP
//     OPTION   rating=Size2/1.5kW/400V   power rating (default: the first of the type's kW list)
//              version=221               motor control software version (P0-29)
//              disabled                  drive enable signal off: start answers error 6
//              running                   running from the start
//              tripped=N                 tripped with trip code N (1-17)
//              master                    master drive: broadcasts the synchronisation message
//              type=N                    drive type code in P2-40 (default: TYPE's), such as one the program doesn't know
//
// The parameters start from the defaults of the program's own document class of the type; what is
// written (commands 5 and 7) is read back (command 6); start, stop, reset and set speed change the
// status (3) and the running values (4, 9).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using SolriTo;

namespace DriveStandIn
{
	public class Drive
	{
		public const int ERROR_UNKNOWNCOMMAND=1;
		public const int ERROR_UNKNOWNPARAMETER=2;
		public const int ERROR_NOTENABLED=6;
		public const int ERROR_TRIPPED=7;

		public int Address;
		public int DriveType;
		public int TypeCode;
		public bool Enabled=true;
		public bool Master;
		public int State;
		public int TripCode;
		public int Speed;
		public int SpeedReference;
		public double KWh;
		public int Ticks;
		public bool ExtraGroupsValid=true;
		private Dictionary<int,int[]> Parameters=new Dictionary<int,int[]>();
		private ParaDoc_Drive Doc;

		public Drive(string spec)
		{
			string[] parts=spec.Split(':');
			Address=Int32.Parse(parts[0]);
			DriveType=Array.IndexOf(ImportLangText.DriveTypeNames,parts[1]);
			if(DriveType<0)
				throw new ArgumentException("Unknown drive type "+parts[1]);
			TypeCode=DriveType;
			string rating=null;
			int version=221;
			for(int i=2;i<parts.Length;i++)
			{
				string[] option=parts[i].Split('=');
				switch(option[0])
				{
					case "rating":
						rating=option[1].Replace('/',' ');
						break;
					case "version":
						version=Int32.Parse(option[1]);
						break;
					case "disabled":
						Enabled=false;
						break;
					case "running":
						State=1;
						break;
					case "tripped":
						State=9;
						TripCode=Int32.Parse(option[1]);
						break;
					case "master":
						Master=true;
						break;
					case "type":
						TypeCode=Int32.Parse(option[1]);
						break;
					default:
						throw new ArgumentException("Unknown option "+parts[i]);
				}
			}
			string unit=rating!=null && rating.Contains(ParaDoc_Drive.HP)?ParaDoc_Drive.HP:ParaDoc_Drive.KW;
			Doc=MainForm.Create_DriveDoc(DriveType,ParaDoc_Drive.LANGUAGEDEFAULT,unit);
			if(rating==null)
				rating=Doc.Get_PowerRatingText().Replace(" 3 phase output","");
			Initialize_Parameters(rating,version);
			SpeedReference=Parameter(1,1)[0];
			if(State==1)
				Speed=SpeedReference;
		}

		private static int Key(int groupNO,int paraNO)
		{
			return groupNO*1000+paraNO;
		}

		public int[] Parameter(int groupNO,int paraNO)
		{
			int[] values;
			Parameters.TryGetValue(Key(groupNO,paraNO),out values);
			return values;
		}

		private static int Decimals(string value)
		{
			int point=value==null?-1:value.IndexOf('.');
			return point<0?0:value.Length-point-1;
		}

		/// <summary>
		/// Decimals of a range parameter's internal value: the power of ten between its display and
		/// internal maximum; 1 for a speed (internal in speed units, shown in tenths of Hz).
		/// </summary>
		private int Decimals(int groupIndex,int paraIndex)
		{
			string max=Doc.ReadRangePara_Max_DV(groupIndex,paraIndex);
			double value;
			int internalValue=InternalValue(groupIndex,paraIndex,max);
			if(!Double.TryParse(max,System.Globalization.NumberStyles.Float,MainForm.us,out value) || value==0 || internalValue==0)
				return Decimals(Doc.ReadRangePara_Default_DV(groupIndex,paraIndex));
			double scale=Math.Log10(Math.Abs(internalValue/value));
			return Math.Abs(scale-Math.Round(scale))<0.01?Math.Max(0,(int)Math.Round(scale)):1;
		}

		/// <summary>
		/// The internal value of a display value, by the document class's own conversion.
		/// </summary>
		private int InternalValue(int groupIndex,int paraIndex,string value)
		{
			string current=Doc.ReadRangePara_Current_DV(groupIndex,paraIndex);
			try
			{
				Doc.WriteRangePara_Current_DV(groupIndex,paraIndex,value);
				Doc.Convert_RangePara_DV_IV(groupIndex,paraIndex);
				return Doc.ReadRangePara_Current_IV(groupIndex,paraIndex);
			}
			catch(FormatException)
			{
				return 0;
			}
			finally
			{
				Doc.WriteRangePara_Current_DV(groupIndex,paraIndex,current);
			}
		}

		private void Initialize_Parameters(string rating,int version)
		{
			for(int g=0;g<ParaDoc_Drive.NUMBER_GROUPS;g++)
			{
				for(int i=0;i<Doc.ReadRangePara_Number(g);i++)
				{
					int paraNO=Doc.ReadRangePara_ParaNO(g,i);
					if(Doc.Get_CmdYContents(g+1,paraNO)==null)
						continue;
					Parameters[Key(g+1,paraNO)]=new int[] {
						InternalValue(g,i,Doc.ReadRangePara_Current_DV(g,i)),
						InternalValue(g,i,Doc.ReadRangePara_Max_DV(g,i)),
						InternalValue(g,i,Doc.ReadRangePara_Min_DV(g,i)),
						Decimals(g,i),0,0};
					// P2-12 and P2-14 hold two parts in one value: the limits are those of a part, as its row shows them
					if(1==g && (12==paraNO || 14==paraNO))
					{
						Parameter(2,paraNO)[1]=Int32.Parse(Doc.ReadRangePara_Max_DV(g,i));
						Parameter(2,paraNO)[2]=Int32.Parse(Doc.ReadRangePara_Min_DV(g,i));
					}
				}
				for(int i=0;i<Doc.ReadListPara_Number(g);i++)
				{
					int paraNO=Doc.ReadListPara_ParaNO(g,i);
					if(Doc.Get_CmdYContents(g+1,paraNO)==null)
						continue;
					Parameters[Key(g+1,paraNO)]=new int[] {Doc.ReadListPara_CurrentIndex(g,i),Doc.ReadListPara_ParameterList(g,i).Length-1,0,0,0,0};
				}
			}
			Parameter(2,27)[0]=Address;

			// P2-40: the power rating ("Size2 1.5kW 400V")
			string[] fields=rating.Split(' ');
			bool hp=fields[1].EndsWith(ParaDoc_Drive.HP);
			string power=fields[1].Substring(0,fields[1].Length-2);
			int decimals=Decimals(power);
			Parameters[Key(2,40)]=new int[] {
				(int)Math.Round(Double.Parse(power,MainForm.us)*Math.Pow(10,decimals)),0,0,decimals,
				Int32.Parse(fields[0].Substring(4)),TypeCode*32+(hp?16:0)+Array.IndexOf(SerialCommunication.Voltages,fields[2])};

			for(int p=1;p<=ParaDoc_Drive.ParaNO_Group0;p++)
				Parameters[Key(0,p)]=new int[] {0,0,0,0,0,0};
			Parameter(0,28)[4]=version;
			Parameter(0,29)[4]=version;
			Parameter(0,30)[4]=12;
			Parameter(0,30)[0]=3456;
			Parameter(0,31)[4]=7;
			Parameter(0,31)[0]=890+Address;
			for(int p=1;p<=ParaDoc_Drive.PARANUMBER_GROUP5;p++)
			{
				Parameters[Key(5,p)]=new int[] {0,0,0,0,0,0};
				Parameters[Key(6,p)]=new int[] {0,0,0,0,0,0};
			}
		}

		/// <summary>
		/// Speed toward the reference while running, toward 0 otherwise: a twentieth of the maximum speed a step.
		/// </summary>
		public void Step()
		{
			int target=State==1?SpeedReference:0;
			int step=Math.Max(1,Math.Abs(Parameter(1,1)[0])/20);
			if(Math.Abs(target-Speed)<=step)
				Speed=target;
			else
				Speed+=Math.Sign(target-Speed)*step;
			if(State==1)
				KWh+=0.01;
			Ticks++;
			Parameter(0,20)[0]=540+Ticks%5;
			Parameter(0,21)[0]=30+Math.Abs(Speed)/200;
			Parameter(0,25)[0]=Speed;
			Parameter(0,26)[0]=(int)KWh;
		}

		private int Sfactor_Code()
		{
			int p109=Parameter(1,9)[0];
			return p109<=100?0:(p109<=200?1:2);
		}

		private int Pfactor()
		{
			int p109=Parameter(1,9)[0];
			int p110=Parameter(1,10)[0];
			return p110==0?0:Math.Max(1,(int)Math.Round(p109*60.0/p110));
		}

		/// <summary>
		/// Executes a command; the reply's values as hex digits, or an error code.
		/// </summary>
		public string Execute(char command,string data,ref int error)
		{
			switch(command)
			{
				case 'G':
					if(!Enabled)
						error=ERROR_NOTENABLED;
					else if(State==9)
						error=ERROR_TRIPPED;
					else
						State=1;
					return "";
				case 'H':
					if(State==1)
						State=0;
					return "";
				case 'R':
					if(State==9)
					{
						State=0;
						TripCode=0;
					}
					return "";
				case 'S':
					return String.Format("{0:X2}{1:X2}",State,TripCode);
				case 'V':
				{
					int maxSpeed=Math.Max(1,Math.Abs(Parameter(1,1)[0]));
					int current=Math.Abs(Speed)*40/maxSpeed+(State==1?5:0);
					int power=Math.Abs(Speed)*150/maxSpeed;
					int unit=(Parameter(2,40)[5]&0x10)==0?0:1;
					return String.Format("{0:X4}{1:X4}{2:X2}{3:X2}{4:X4}{5:X2}",current,(ushort)(short)Speed,Sfactor_Code(),Pfactor(),power,unit);
				}
				case 'W':
				case 'D':
				{
					if(data.Length!=6)
					{
						error=ERROR_UNKNOWNPARAMETER;
						return "";
					}
					int groupNO=data[0]-'0';
					int paraNO=data[1]-'0';
					short value=(short)Int32.Parse(data.Substring(2),System.Globalization.NumberStyles.HexNumber);
					if(command=='D' && (data[0]=='E' || data[0]=='F'))
					{
						ExtraGroupsValid=data[0]=='E';
						return "";
					}
					int[] values=Parameter(groupNO,paraNO);
					if(values==null || groupNO==0)
					{
						error=ERROR_UNKNOWNPARAMETER;
						return "";
					}
					values[0]=value;
					if(groupNO==2 && paraNO==27)
						Address=value;
					return "";
				}
				case 'Y':
				{
					int[] values=data.Length==2?Parameter(data[0]-'0',data[1]-'0'):null;
					if(values==null)
					{
						error=ERROR_UNKNOWNPARAMETER;
						return "";
					}
					return String.Format("{0:X4}{1:X4}{2:X4}{3:X2}{4:X2}{5:X2}",(ushort)(short)values[0],(ushort)(short)values[1],(ushort)(short)values[2],values[3],values[4],values[5]);
				}
				case 'I':
				{
					int inputs=(Enabled?0x01:0)|(State==1?0x02:0);
					return String.Format("{0:X4}{1:X4}{2:X4}{3:X2}{4:X2}{5:X2}",0,Parameter(0,20)[0],(ushort)(short)Parameter(1,1)[0],(byte)(sbyte)Parameter(0,21)[0],inputs,0);
				}
				case 'F':
					if(data.Length!=4)
					{
						error=ERROR_UNKNOWNPARAMETER;
						return "";
					}
					SpeedReference=(short)Int32.Parse(data,System.Globalization.NumberStyles.HexNumber);
					return "";
				default:
					error=ERROR_UNKNOWNCOMMAND;
					return "";
			}
		}
	}

	public class Program
	{
		public const int TICK=40;

		private static Stream Output;

		private static string Checksum(string text)
		{
			int sum=0;
			foreach(char c in text)
				sum+=c;
			return String.Format("{0:X2}",sum%256);
		}

		private static void Send(string frame)
		{
			byte[] bytes=Encoding.ASCII.GetBytes(frame+Checksum(frame)+"\r");
			Output.Write(bytes,0,bytes.Length);
			Output.Flush();
		}

		private static void Answer(List<Drive> drives,string line)
		{
			int start=line.IndexOf(SerialCommunication.FRAME_REQUEST);
			if(start<0 || line.Length-start<6)
				return;
			line=line.Substring(start);
			string body=line.Substring(0,line.Length-2);
			if(Checksum(body)!=line.Substring(line.Length-2))
				return;
			int address;
			if(!Int32.TryParse(body.Substring(1,2),System.Globalization.NumberStyles.HexNumber,null,out address))
				return;
			char command=body[3];
			string data=body.Substring(4);
			foreach(Drive drive in drives.ToArray())
			{
				if(address!=drive.Address && address!=SerialCommunication.ADDRESS_ALLDRIVES)
					continue;
				int replyAddress=drive.Address;
				int error=0;
				string values=drive.Execute(command,data,ref error);
				if(address==SerialCommunication.ADDRESS_ALLDRIVES)
					continue;
				string head=SerialCommunication.FRAME_REPLY+String.Format("{0:X2}",replyAddress);
				if(error!=0)
					Send(head+SerialCommunication.REPLY_ERROR+String.Format("{0:X2}",error));
				else
					Send(head+SerialCommunication.REPLY_ACK+values);
				return;
			}
		}

		public static int Main(string[] args)
		{
			List<Drive> drives=new List<Drive>();
			foreach(string arg in args)
				drives.Add(new Drive(arg));
			Drive master=drives.Find(d => d.Master);
			Output=Console.OpenStandardOutput();
			Stream input=Console.OpenStandardInput();
			Queue<string> lines=new Queue<string>();
			bool closed=false;
			Thread reader=new Thread(() =>
			{
				StringBuilder line=new StringBuilder();
				int c;
				while((c=input.ReadByte())!=-1)
				{
					if(c!='\r')
					{
						line.Append((char)c);
						continue;
					}
					lock(lines)
					{
						lines.Enqueue(line.ToString());
						Monitor.Pulse(lines);
					}
					line.Length=0;
				}
				lock(lines)
				{
					closed=true;
					Monitor.Pulse(lines);
				}
			});
			reader.IsBackground=true;
			reader.Start();

			Stopwatch clock=Stopwatch.StartNew();
			long nextStep=0;
			while(true)
			{
				string line=null;
				lock(lines)
				{
					if(lines.Count==0 && !closed)
						Monitor.Wait(lines,TICK);
					if(lines.Count>0)
						line=lines.Dequeue();
					else if(closed)
						return 0;
				}
				if(clock.ElapsedMilliseconds>=nextStep)
				{
					nextStep=clock.ElapsedMilliseconds+100;
					foreach(Drive drive in drives)
						drive.Step();
				}
				if(line!=null)
					Answer(drives,line);
				else if(master!=null)
				{
					byte[] bytes=Encoding.ASCII.GetBytes(""+SerialCommunication.FRAME_SYNMESS+SerialCommunication.SYNMESS_MASTER+String.Format("{0:X2}",master.Address)+"\r");
					Output.Write(bytes,0,bytes.Length);
					Output.Flush();
				}
			}
		}
	}
}
