/*
 * Runs a background thread that keeps polling drives on a serial bus and sends the start, stop,
 * reset and set-speed commands that the main window requests. The constructor copies the known
 * drive map and sets up the COM port, and MonitorControlDrive_Start clears pending commands and
 * starts the thread. Each pass of the loop may rescan all 64 addresses, then reads status from the
 * checked rows, then sends any flagged commands, then sleeps 100 ms. The window sets the
 * mark_Send* flags, and the thread clears each one as it sends that command. Decoded status fills
 * ControlInfo, which the getters expose, and MonitorControlDrive_Stop aborts the thread, waits for
 * it and closes the port.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SolriTo
{
	/// <summary>
	/// Monitors the drives on the serial bus and sends control commands to them.
	/// </summary>
	public class MonitorControlDrive
	{
		#region class variable

		/// <summary>
		/// Holds values decoded from the latest status replies; the single-control fields are
		/// filled in ListView_DriveStatus_SpecifiedRow_GetDriveStatus and handed to the window.
		/// </summary>
		public struct ControlInformation
		{
			 public string MaxSpeedLimit_SingleControl;
			 public int Sfactor_SingleControl;
			 public int Pfactor_SingleControl;
			 public int ControlMode_SingleControl;
			 public string SpeedUnit_SingleControl;
			 public int Sfactor_GlobalControl;
			 public int Pfactor_GlobalControl;
			 public string SpeedUnit_GlobalControl;
		}
		public const string DriveControl_Start = "Start";
		public const string DriveControl_Stop = "Stop";
		public const string DriveControl_Fwd = "Forward";
		public const string DriveControl_FwdRev = "Fwd/Rev";
	
		/// <summary>
		/// When true, the next loop pass listens for sync messages and rescans every address; it is
		/// cleared before the scan starts.
		/// </summary>
		private bool Mark_SearchDrive = false;
		public Thread Thread_MonitorControlDrive;
	
		private ParaDoc_Drive DriveDoc;
		private MainForm MainWindow;
		private ControlInformation ControlInfo = new ControlInformation();

		private string SpeedReferenceValue;
		private SerialCommunication SerialComm = new SerialCommunication_Local();
		private bool Mark_SendStartCmd = false;
		private bool Mark_SendStopCmd = false;
		private bool Mark_SendResetCmd = false;
		private bool Mark_SendSetspeedCmd = false;
		/// <summary>
		/// True when the last scan, or the caller's map, found at least one drive; monitoring and
		/// control do nothing while it is false.
		/// </summary>
		private bool Mark_DriveExist;
		/// <summary>
		/// Result of the last sync-message listen; it is passed to every bus call.
		/// </summary>
		private bool Mark_SynMess_Exist;
		private bool Mark_SynMessMaster_Exist;
		private string RealSpeed;
		private int DriveSelected;
		/// <summary>
		/// Indexed by bus address 0 to 63, so the constructor's DrivesExisted may have at most 64
		/// entries.
		/// </summary>
		private bool[] DrivesPresent = new bool[64];
		private bool ReadParaSet;
		/// <summary>
		/// Fallback address used when none or several rows are checked.
		/// </summary>
		private int DriveAddressINAccessMode;
		#endregion

		#region public method
		public MonitorControlDrive(ParaDoc_Drive driveDoc, MainForm mainWindow, 
			bool ScanDrives, bool[] DrivesExisted, bool driveExist, int driveAddressINAccessMode)
		{
			DriveDoc = driveDoc;
			MainWindow = mainWindow;
			Mark_SearchDrive = ScanDrives;
			Mark_DriveExist = driveExist;
			DriveAddressINAccessMode = driveAddressINAccessMode;
			for (int i=0;i<DrivesExisted.Length;i++)
			{
				DrivesPresent[i] = DrivesExisted[i];
			}
			SerialComm.Initialize_COMPort();
			// Strips the Win32 device prefix "\\.\" so the status bar shows only the port name.
			MainWindow.statusBarPanel_COMPort.Text = SerialComm.COMPortName.Replace("\\\\.\\","");
		}

		public int driveSelected 
		{
			get {return DriveSelected;}
		}
		public bool readParaSet 
		{
			get {return ReadParaSet;}
		}
		/// <summary>
		/// Picks the drive for parameter access and sets ReadParaSet. With exactly one checked row
		/// its address is used; with none or several the access-mode address is used. For example,
		/// if rows 0 and 2 are checked, k reaches 2 and DriveSelected falls back, so ReadParaSet is
		/// false when the document came from a drive.
		/// </summary>
		public void Switch_Monitor_ParaAccess()
		{
			if (Mark_DriveExist == false)
			{
				ReadParaSet = false;
				return;
			}
			int k = 0;
			for (int i=0;i<MainWindow.ListView_DriveStatus_RowsNO;i++)  
			{
				if (MainWindow.ListView_DriveStatus_SpecifiedRow_Checked_Judge(i))
				{
					k++;
					// Stops at the second checked row, so k is never above 2.
					if (k != 1) break;
					DriveSelected = MainWindow.ListView_DriveStatus_SpecifiedRow_DriveAddress(i);
				}
			}
			if ((k == 0) || (k >= 2))
			{
				DriveSelected = DriveAddressINAccessMode;
			}

			if (MainWindow.mark_DocumentFromDrive == true)
			{
				if (DriveSelected == DriveAddressINAccessMode)
				{
					ReadParaSet = false;
					return;
				}
				else
				{
					ReadParaSet = true;
					return;
				}
			}
			else
			{
				// -1 here means no drive; it can only come from the row address or the
				// constructor's fallback.
				if (DriveSelected == -1)
				{
					ReadParaSet = false;
					return;
				}
				else
				{
					ReadParaSet = true;
					return;
				}
			}
		}
		#endregion

		#region monitor and control operation

		/// <summary>
		/// Clears the flags first so a command clicked before start isn't sent on the first pass.
		/// </summary>
		public void MonitorControlDrive_Start() 
		{
			Mark_SendStartCmd = false;
			Mark_SendStopCmd = false;
			Mark_SendSetspeedCmd = false;
			Mark_SendResetCmd = false;
			MainWindow.DisplayGUI_MonitorControlDrive();
			Initialize_Threads();   
			Thread_MonitorControlDrive.Start();
		}

		/// <summary>
		/// Like the other getters below, returns the value from the last decoded status reply, or
		/// the default before the first poll.
		/// </summary>
		public int ControlMode
		{
			get
			{
				return ControlInfo.ControlMode_SingleControl;
			}
		}

		public int Pfactor_SingleControl 
		{
			get 
			{
				return ControlInfo.Pfactor_SingleControl;
			}
		}
		public int Sfactor_SingleControl 
		{
			get 
			{
				return ControlInfo.Sfactor_SingleControl;
			}
		}
		public int Sfactor_GlobalControl 
		{
			get 
			{
				return ControlInfo.Sfactor_GlobalControl;
			}
		}
		public int Pfactor_GlobalControl 
		{
			get 
			{
				return ControlInfo.Pfactor_GlobalControl;
			}
		}
		public string MaxSpeedLimit 
		{
			get 
			{
				return ControlInfo.MaxSpeedLimit_SingleControl;
			}
		}
		public string SpeedReference 
		{
			set 
			{
				SpeedReferenceValue = value;
			}
		}
		/// <summary>
		/// Any assignment schedules a rescan on the next loop pass; the assigned value is not read.
		/// </summary>
		public bool mark_SearchDrive 
		{
			set 
			{
				Mark_SearchDrive = true;
			}
		}
		/// <summary>
		/// These flags are read and cleared by ControlDrive on the monitor thread.
		/// </summary>
		public bool mark_SendStartCmd 
		{
			set 
			{
				Mark_SendStartCmd = value;
			}
		}
		public bool mark_SendStopCmd 
		{
			set 
			{
				Mark_SendStopCmd = value;
			}
		}
		public bool mark_SendResetCmd 
		{
			set 
			{
				Mark_SendResetCmd = value;
			}
		}
		public bool mark_SendSetspeedCmd 
		{
			set 
			{
				Mark_SendSetspeedCmd = value;
			}
		}

		/// <summary>
		/// Builds a new Thread on each start, because a .NET thread that has already run can't be
		/// started again.
		/// </summary>
		private void Initialize_Threads()
		{
			ThreadStart myThreadStart = new ThreadStart(ThreadStartMonitorControlDrive);
			Thread_MonitorControlDrive = new Thread(myThreadStart);
			Thread_MonitorControlDrive.Name = "Monitor and control Drive";
		}

		/// <summary>
		/// Probes every address 0 to 63 with command 3. Result 0 or 3 counts as present, and the
		/// progress bar gets 1 to 64. Any drive found sets Mark_DriveExist.
		/// </summary>
		private void SearchDrives()
		{

			MainWindow.DisplayComponents_SearchDrive_MonitorDrive_Start(SerialComm.COMPortName);
		
			Mark_DriveExist = false;	
			string strCmdData = "";
			for (int i=0;i<64;i++)
			{
				int commRes = SerialComm.CommunicateWithDrive_OPBusPlus(i,
					3,
					"",ref strCmdData,
					1,Mark_SynMess_Exist);
				if (commRes == 0 || commRes == 3)
				{
					DrivesPresent[i] = true;
					Mark_DriveExist = true;
				}
				else
				{
					DrivesPresent[i] = false;
				}
				MainWindow.ProgressBar_Update(i+1);
			}
			MainWindow.DisplayComponents_SearchDrive_MonitorDrive_Finish(Mark_DriveExist, DrivesPresent);
		}

		public bool[] drivePresent 
		{
			get {return DrivesPresent;}
		}
		public bool mark_DriveExist
		{
			get {return Mark_DriveExist;}
		}
		
		/// <summary>
		/// For each checked row, sends status commands 3, 4 and 9. The row is still updated with
		/// whatever replies arrived when a call fails, but flagged as unsuccessful. With global
		/// control on, row 0 is forced checked first.
		/// </summary>
		private void MonitorDrive()
		{
			if (Mark_DriveExist) 
			{
				MainWindow.ListView_DriveStatus_DisplayColumnsNeeded();
				if (MainWindow.CheckBox_GlobalControl_Checked)
					MainWindow.ListView_DriveStatus_SpecifiedRow_Checked_Set(0,true);

				for (int i=0;i<MainWindow.ListView_DriveStatus_RowsNO;i++)  
				{
					if (MainWindow.ListView_DriveStatus_SpecifiedRow_Checked_Judge(i))
					{
						MainWindow.ListView_DriveStatus_HighlightRowSelected(true,i);  

						bool cmdCommSuccessful = true;
						
						// Indexed by command number, so only slots 3, 4 and 9 are filled and the
						// rest stay null.
						string[] DriveStatus_cmdReply = new string[11];
						int driveAddress = MainWindow.ListView_DriveStatus_SpecifiedRow_DriveAddress(i);
						for (int j=0;j<11;j++)
						{
							if (j == 3 || j == 4 || j == 9) 
							{
								int commRes = SerialComm.CommunicateWithDrive_OPBusPlus(driveAddress,j,
									"",ref DriveStatus_cmdReply[j],
									5,Mark_SynMess_Exist);
								if (commRes  != 0) 
								{
									cmdCommSuccessful = false;
								}
							}
						}

						MainWindow.ListView_DriveStatus_SpecifiedRow_UpdateDisplay(i,cmdCommSuccessful,
							DriveStatus_cmdReply,
							ref ControlInfo);
					}
					else
					{
						MainWindow.ListView_DriveStatus_HighlightRowSelected(false,i);  
					}

				}		
			}
		}
	
		/// <summary>
		/// Decodes replies to commands 3, 4 and 9 into display columns: 1 state, 2 speed, 3
		/// current, 4 power, 5 temperature, 6 voltage, 7 to 11 info bits. Column 0 is never
		/// written, and column 11 is, so the window needs at least 12 columns. Also updates
		/// ControlInfo and RealSpeed.
		/// </summary>
		public string[] ListView_DriveStatus_SpecifiedRow_GetDriveStatus(string[] DriveStatus_CmdReply, ref ControlInformation ControlInfo)
		{
			string[] resultString = new string[MainForm.Listview_DriveStatus_ColumnsNO];
			int tempSpeed = 0;
			int maxSpeedAllow = 0;

			for (int i=0;i<11;i++)
			{
				if (i == 3 || i == 4 || i == 9) 
				{
					int[] DriveStatus_Parameters = DriveDoc.DecodeReply(SerialComm.cmdStructures, 
						DriveStatus_CmdReply[i],
						i,-1,-1,false);
					switch (i) 
					{
						case 4:
							resultString[3] = DriveDoc.Convert_IV_DV_DriveStatus(DriveStatus_Parameters[0],1,0)+"A";
										
							// Codes 0, 1 and 2 give 60, 30 and 15; any other code keeps the
							// previous Sfactor.
							switch (DriveStatus_Parameters[2]) 
							{
								case 0:
									ControlInfo.Sfactor_SingleControl = 60; 
									break; 
								case 1:
									ControlInfo.Sfactor_SingleControl = 30; 
									break;
								case 2:
									ControlInfo.Sfactor_SingleControl = 15; 
									break;
							}
							ControlInfo.Pfactor_SingleControl = DriveStatus_Parameters[3];
							tempSpeed = DriveStatus_Parameters[1];
							// The low nibble of parameter 5 picks the unit: 0 is kW, anything else
							// HP.
							int powerUnit = DriveStatus_Parameters[5]&0x000F;
							resultString[4] = DriveDoc.Convert_IV_DV_DriveStatus(DriveStatus_Parameters[4],2,3)+
								(powerUnit == 0 ? "kW" : "HP") ;  
			
							break;
						case 9:
							maxSpeedAllow = DriveStatus_Parameters[2];
							resultString[6] = DriveDoc.Convert_IV_DV_DriveStatus(DriveStatus_Parameters[1],0,0)+"V";
							resultString[5] = DriveDoc.Convert_IV_DV_DriveStatus(DriveStatus_Parameters[3],0,0)+ParaDoc_Drive.DEGREE; 
							// Bit 7 feeds column 11, and bits 0 to 3 feed columns 7 to 10.
							byte infoBits = (byte)DriveStatus_Parameters[4];
							resultString[11] = (infoBits & 0x80) == 0 ? "Off" : "On";  
							resultString[7] = (infoBits & 0x01) == 0 ? "Off" : "On";  
							resultString[8] = (infoBits & 0x02) == 0 ? "Off" : "On";  
							resultString[9] = (infoBits & 0x04) == 0 ? "Off" : "On";  
							resultString[10] = (infoBits & 0x08) == 0 ? "Off" : "On";
			 
							ControlInfo.ControlMode_SingleControl = DriveStatus_Parameters[5];
            
							break;
						case 3:
							// States other than 0, 1, 2, 3 and 9 leave column 1 null, and trip
							// codes outside 1 to 17 show plain "Tripped".
							switch (DriveStatus_Parameters[0])
							{
								case 0:  
									resultString[1] =  "Stopped";
									break;
								case 1: 
									resultString[1] =  "Running";
									break;
								case 2: 
									resultString[1] =  "Standby";
									break;
								case 3: 
									resultString[1] = "Auto-tune";
									break;
								case 9:
									resultString[1] = "Tripped";
									switch (DriveStatus_Parameters[1])
									{
										case 1: resultString[1] += SerialCommunication.TRIPDES_BREAK_SHORT; break;
										case 2: resultString[1] += SerialCommunication.TRIPDES_OI; break;
										case 3: resultString[1] += SerialCommunication.TRIPDES_EXTERNAL; break;
										case 4: resultString[1] += SerialCommunication.TRIPDES_OV; break;
										case 5: resultString[1] += SerialCommunication.TRIPDES_UV; break;
										case 6: resultString[1] += SerialCommunication.TRIPDES_TEMPERATURE; break;
										case 7: resultString[1] += SerialCommunication.TRIPDES_UNDER_TEMPERATURE; break;
										case 8: resultString[1] += SerialCommunication.TRIPDES_FLASH_DATA_ERROR; break;
										case 9: resultString[1] += SerialCommunication.TRIPDES_PARA_DEFAULT; break;
										case 10: resultString[1] += SerialCommunication.TRIPDES_OVERLOAD; break;
										case 11: resultString[1] += SerialCommunication.TRIPDES_PHASE_UNBALANCE; break;
										case 12: resultString[1] += SerialCommunication.TRIPDES_BREAK_OL; break;
										case 13: resultString[1] += SerialCommunication.TRIPDES_POWER_STAGE; break;
										case 14: resultString[1] += SerialCommunication.TRIPDES_COM_LINK; break;
										case 15: resultString[1] += SerialCommunication.TRIPDES_PHASE_LOSS; break;
										case 16: resultString[1] += SerialCommunication.TRIPDES_THERMISTOR; break;
										case 17: resultString[1] += SerialCommunication.TRIPDES_TUNE_FAILURE; break;
									}
									break;
							}
							break;
					}
				}
			}

			
			// A Pfactor of 0 gives Hz; otherwise rpm. With tempSpeed 300 and Sfactor 60, the Hz
			// path passes 3000/60 = 50 to the formatter. With tempSpeed 300, Sfactor 30 and
			// Pfactor 2, the rpm path gives 300*(60/30)/2 = 300 rpm. 60/Sfactor is exact for 60,
			// 30 and 15, but the final division truncates.
			if (ControlInfo.Pfactor_SingleControl == 0) 
			{
				resultString[2] = DriveDoc.Convert_IV_DV_DriveStatus((tempSpeed*10/ControlInfo.Sfactor_SingleControl),1,4)+"Hz"; 
				ControlInfo.MaxSpeedLimit_SingleControl = DriveDoc.Convert_IV_DV_DriveStatus((maxSpeedAllow*10/ControlInfo.Sfactor_SingleControl),1,4);
				ControlInfo.SpeedUnit_SingleControl = "Hz";
			}
			else 
			{
				resultString[2] = Convert.ToString(tempSpeed*(60/ControlInfo.Sfactor_SingleControl)/ControlInfo.Pfactor_SingleControl) + "rpm" ; 
			
				ControlInfo.MaxSpeedLimit_SingleControl = Convert.ToString(maxSpeedAllow*(60/ControlInfo.Sfactor_SingleControl)/ControlInfo.Pfactor_SingleControl);
				ControlInfo.SpeedUnit_SingleControl = "rpm";
			}
			// Written on the monitor thread and read through realSpeed.
			RealSpeed = resultString[2];
			return resultString;
		}
		public string realSpeed 
		{
			get {return RealSpeed;}
		}

		/// <summary>
		/// Sends pending commands to the broadcast address under global control, otherwise to the
		/// first checked row. Loop indices 0, 1, 2 and 10 are start, stop, reset and set speed; the
		/// other indices send nothing.
		/// </summary>
		private void ControlDrive() 
		{
			if (Mark_DriveExist) 
			{
				MainWindow.DisplayComponents_ControlDrive_Start(ControlInfo,Mark_SynMessMaster_Exist);
				int driveAddrSelected;
				if (MainWindow.CheckBox_GlobalControl_Checked) 
				{
					driveAddrSelected = SerialCommunication.ADDRESS_ALLDRIVES;
				}
				else 
				{
					int[] selectedRows = MainWindow.ListView_DriveStatus_RowsIndexChecked();
					// Returns with the flags still set, so a pending command goes out once a row
					// is checked.
					if (selectedRows.Length == 0) 
					{
						return;
					}
					else
					{
						int topRow = selectedRows[0];
						driveAddrSelected = MainWindow.ListView_DriveStatus_SpecifiedRow_DriveAddress(topRow);
					}
				}
				for (int i=0;i<11;i++) 
				{
					string strCmdData = "";
					// Starts at 1 so an unsent start or stop skips the reply decode below.
					int commRes  = 1;
					switch (i) 
					{
						case 0:
							if (Mark_SendStartCmd)
							{ 
								// Cleared before the call, so a failed send is not repeated.
								Mark_SendStartCmd = false; 
								commRes = SerialComm.CommunicateWithDrive_OPBusPlus(driveAddrSelected,i,"",ref strCmdData,5,Mark_SynMess_Exist);
							}
							break;
						case 1:
							if (Mark_SendStopCmd)
							{
								Mark_SendStopCmd = false;
								commRes = SerialComm.CommunicateWithDrive_OPBusPlus(driveAddrSelected,i,"",ref strCmdData,5,Mark_SynMess_Exist);
							}
							break;
						case 2:
							if (Mark_SendResetCmd)
							{
								Mark_SendResetCmd = false;
								SerialComm.CommunicateWithDrive_OPBusPlus(driveAddrSelected,i,"",ref strCmdData,5,Mark_SynMess_Exist);
							}
							break;
						case 10:
							if (Mark_SendSetspeedCmd)
							{
								Mark_SendSetspeedCmd = false;
								SerialComm.CommunicateWithDrive_OPBusPlus(driveAddrSelected,i,SpeedReferenceValue,ref strCmdData,5,Mark_SynMess_Exist);
							}
							break;
					}
					switch (i)
					{
						case 0:
						case 1:
							// Only start and stop replies are checked: result 3 carries a reply
							// that is decoded, and code 6 means the drive is not enabled.
							if (commRes == 3) 
							{
								int[] DriveStatus_Parameters = DriveDoc.DecodeReply(SerialComm.cmdStructures,strCmdData,i,-1,-1,true);
								if (DriveStatus_Parameters[0] == 6)
								{
									MainWindow.MainWindow_Enable(false);
									System.Windows.Forms.MessageBox.Show("Drive not enabled and can't start.","LORBEVEL DriveManager",MessageBoxButtons.OK,MessageBoxIcon.Information);
									MainWindow.MainWindow_Enable(true);
								}
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Thread body. Without a requested scan it shows the caller's drive map; then it loops
		/// until aborted or a CommonException escapes.
		/// </summary>
		private void ThreadStartMonitorControlDrive()
		{
			try
			{
				SerialComm.COMPort_Open();
				if (!Mark_SearchDrive) 
				{
					MainWindow.DisplayComponents_SearchDrive_MonitorDrive_Finish(Mark_DriveExist,DrivesPresent,DriveAddressINAccessMode);
				}
	
				while (true)
				{
					string strCOM = SerialComm.COMPortName;
					// Skips the 7 characters of "\\.\COM", so "\\.\COM12" yields 12, which is
					// compared with the configured port.
					strCOM = strCOM.Substring(7);			
					if(MainForm.Configurations.LocalCOM!=Convert.ToInt16(strCOM)) 
					{
						SerialComm.ComPort_Close();
						SerialComm.Initialize_COMPort();
						MainWindow.statusBarPanel_COMPort.Text = SerialComm.COMPortName.Replace("\\\\.\\","");
						SerialComm.COMPort_Open();
					}
					if (Mark_SearchDrive)
					{		
						// Sync listening runs before the scan because SearchDrives passes its
						// result to every probe.
						SerialComm.ClearInputBuffer();
						Mark_SynMess_Exist = SerialComm.SynMess_Listen();
						if (Mark_SynMess_Exist)
							Mark_SynMessMaster_Exist = SerialComm.Master_SynMess_Listen();
						else
							Mark_SynMessMaster_Exist = false;

						Mark_SearchDrive = false;

						SearchDrives();
					}	
					// The input buffer is cleared between phases so stale bytes aren't read as the
					// reply to the next command.
					SerialComm.ClearInputBuffer();

					MonitorDrive();

					SerialComm.ClearInputBuffer();

					ControlDrive();
					// Polls command 4 on the drive in row 0 once per pass, with the reply
					// discarded.
					if (Mark_DriveExist)
					{	
						Mark_SynMess_Exist = SerialComm.SynMess_Listen();
						int driveAddrID = MainWindow.ListView_DriveStatus_SpecifiedRow_DriveAddress(0);
						string dummy = "";
						SerialComm.CommunicateWithDrive_OPBusPlus(driveAddrID,4,
							"",ref dummy,
							1,Mark_SynMess_Exist);
					}
					SerialComm.ClearInputBuffer();
					Thread.Sleep(100);
				}
			}
			catch (CommonException exception)
			{
				// The window is disabled while the modal box is up, then the app returns offline.
				MainWindow.MainWindow_Enable(false);
				System.Windows.Forms.MessageBox.Show(exception.Message,
					"LORBEVEL DriveManager",MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				MainWindow.MainWindow_Enable(true);
				MainWindow.ReturnOffLine();
			}
			finally
			{
				// The finally block also runs when Thread_Abort ends the loop.
				CleanUpResource();
				System.Console.WriteLine("Clean up resources of Monitor and control Drive thread");
			}
		}
		/// <summary>
		/// Calls Timer_Comm_Control(0, false) whenever the thread ends.
		/// </summary>
		private void CleanUpResource()
		{
			SerialComm.Timer_Comm_Control(0,false);
		}
		public void Thread_Abort()
		{
			// Raises ThreadAbortException inside the loop, which the catch above does not handle.
			Thread_MonitorControlDrive.Abort();
		}

		public void MonitorControlDrive_Stop()
		{
			Thread_Abort();
			// Join waits for the finally block before the port is closed, so the port is not
			// closed while the thread still uses it.
			Thread_MonitorControlDrive.Join();
			SerialComm.ComPort_Close();
			
			System.Console.WriteLine("Monitor and control thread finished");

			MainWindow.ReturnOffLine();
		}
		#endregion
	}

}
