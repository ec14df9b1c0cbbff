/*
 * Calls SerialCommunication_Local directly over a DriveBus on COM2. Each OPBusPlus request names a
 * drive address, a command number and a data string; it returns a status code and fills the reply,
 * which a ParaDoc_Drive from Create_DriveDoc decodes. Open sets the port and opens it before any
 * request, and each test closes the port in finally.
 */
using System;
using SolriTo;
using Xunit;

namespace DriveManager.Tests
{
	/// <summary>
	/// OPBusPlus through the local COM port to the drive stand-in.
	/// </summary>
	public class SerialCommunicationTests
	{
		private static SerialCommunication Open(int com)
		{
			// Initialize_COMPort takes the port from LocalCOM, as the \\.\COM2 name checked below
			// shows, so LocalCOM is set first.
			MainForm.Configurations.LocalCOM=com;
			SerialCommunication serialComm=new SerialCommunication_Local();
			serialComm.Initialize_COMPort();
			serialComm.COMPort_Open();
			return serialComm;
		}

		[Fact]
		public void DrivesAnswerStatusParametersAndErrors()
		{
			using(new DriveBus(2,"1:VTC:rating=Size2/1.5kW/400V:version=220","5:3GV:disabled"))
			{
				SerialCommunication serialComm=Open(2);
				ParaDoc_Drive doc=MainForm.Create_DriveDoc(2,ParaDoc_Drive.LANGUAGEDEFAULT,ParaDoc_Drive.KW);
				string reply="";
				try
				{
					Assert.Equal(@"\\.\COM2",serialComm.COMPortName);
					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(1,3,"",ref reply,5,false));
					Assert.Equal(new int[] {0,0},doc.DecodeReply(serialComm.cmdStructures,reply,3,-1,-1,false));

					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(1,6,"11",ref reply,5,false));
					int[] p101=doc.DecodeReply(serialComm.cmdStructures,reply,6,1,1,false);
					Assert.Equal(new int[] {3000,7200,0,1,0,0},p101);

					// The written value follows "11" as four uppercase hex digits: 2700 gives
					// "0A8C". Reading back then shows 2700 at PI.CV.
					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(1,5,"11"+String.Format("{0:X4}",2700),ref reply,5,false));
					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(1,6,"11",ref reply,5,false));
					Assert.Equal(2700,doc.DecodeReply(serialComm.cmdStructures,reply,6,1,1,false)[(int)PI.CV]);

					// Drive 5 is disabled and answers command 0 with status 3.
					Assert.Equal(3,serialComm.CommunicateWithDrive_OPBusPlus(5,0,"",ref reply,5,false));
					Assert.Equal(6,doc.DecodeReply(serialComm.cmdStructures,reply,0,-1,-1,true)[0]);

					// Nothing answers at address 9, which must give a failure code other than 0
					// and 3.
					int noDrive=serialComm.CommunicateWithDrive_OPBusPlus(9,3,"",ref reply,2,false);
					Assert.True(noDrive!=0 && noDrive!=3);

					int version=0;
					Assert.True(serialComm.Get_DSPVersion(1,false,ref version));
					Assert.Equal(220,version);
					ParaDoc_Drive.PowerRating rating=new ParaDoc_Drive.PowerRating();
					Assert.True(serialComm.Get_PowerRating_ParaTransfer(1,false,ref rating));
					Assert.Equal("2 1.5kW 400V 2",rating.Size+" "+rating.PowerValue+rating.PowerUnit+" "+rating.Voltage+" "+rating.DriveType);
					// No drive on this bus is a master, so no synchronisation message is heard.
					Assert.False(serialComm.SynMess_Listen());
				}
				finally
				{
					serialComm.ComPort_Close();
				}
			}
		}

		[Fact]
		public void AllDrivesActOnAddress71WithoutAnswer()
		{
			using(new DriveBus(2,"1:VTC","5:3GV"))
			{
				SerialCommunication serialComm=Open(2);
				ParaDoc_Drive doc=MainForm.Create_DriveDoc(0,ParaDoc_Drive.LANGUAGEDEFAULT,ParaDoc_Drive.KW);
				string reply="";
				try
				{
					// Address 71 reaches both drives at once and returns 0 without a reply from
					// either. Afterward each drive decodes command 3 to 1, where the first test
					// got 0.
					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(71,0,"",ref reply,5,false));
					foreach(int address in new int[] {1,5})
					{
						Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(address,3,"",ref reply,5,false));
						Assert.Equal(1,doc.DecodeReply(serialComm.cmdStructures,reply,3,-1,-1,false)[0]);
					}
				}
				finally
				{
					serialComm.ComPort_Close();
				}
			}
		}

		[Fact]
		public void MasterDriveSynchronisationMessageIsHeardAndRequestsPassInItsGap()
		{
			using(new DriveBus(2,"1:VTC","5:3GV:master"))
			{
				SerialCommunication serialComm=Open(2);
				string reply="";
				try
				{
					Assert.True(serialComm.SynMess_Listen());
					Assert.True(serialComm.Master_SynMess_Listen());
					// With the last argument true, the request to drive 1 still succeeds while the
					// master drive sends its synchronisation messages.
					Assert.Equal(0,serialComm.CommunicateWithDrive_OPBusPlus(1,3,"",ref reply,5,true));
				}
				finally
				{
					serialComm.ComPort_Close();
				}
			}
		}

		[Fact]
		public void MissingPortCannotBeOpened()
		{
			MainForm.Configurations.LocalCOM=9;
			SerialCommunication serialComm=new SerialCommunication_Local();
			serialComm.Initialize_COMPort();
			// COM9 has no DriveBus, so opening throws CommonException and no close is needed.
			Assert.Throws<CommonException>(() => serialComm.COMPort_Open());
		}
	}
}
