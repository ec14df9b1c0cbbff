/*
 * Runs a background worker that talks to drives over a serial port and carries out the scan, read,
 * single-write and download requests that the main window raises through flag properties. The
 * constructor only prepares the port. ParameterAccess_Start creates and starts the worker thread,
 * which opens the port and then loops, sleeping 100 ms between passes. Each pass re-checks the
 * configured port and then serves the raised flags in a fixed order: scan, read set, single write,
 * set download, group 0 refresh and a status poll. Results go back to the window through its
 * DisplayComponents_* and progress calls, and ParameterAccess_Stop aborts and joins the thread
 * before closing the port.
 */
namespace SolriTo
{
	using System;
	using System.Threading;

	/// <summary>
	/// Acess serial channel and drive
	/// </summary>
    public class ParameterAccess: IDisposable
    {
        #region == Private data  ==

        /// <summary>
        /// Local-port channel shared by every operation. The constructor initializes it, the worker
        /// thread opens and may reinitialize it, and ParameterAccess_Stop closes it.
        /// </summary>
        SerialCommunication SerialComm = new SerialCommunication_Local();

        /// <summary>
        /// The request flags below are set from the main window through the properties and read by
        /// the worker loop, which clears each one just before running the matching operation.
        /// </summary>
        private bool Mark_SearchDrive = false;

        private bool Mark_ReadParaSet = false;

        private bool Mark_WritePara = false;

        private bool Mark_DownParaSet = false;

        /// <summary>
        /// The loop never clears this request flag, unlike the others, so group 0 is re-read on
        /// every pass until the main window sets it false.
        /// </summary>
        private bool Mark_UpdateGroup0 = false;

        /// <summary>
        /// Position of the parameter to write inside the document; WriteParameter uses these
        /// indexes to read the value from DriveDoc.
        /// </summary>
        int GroupIndex_Write = 0, ParaIndex_Write = 0;

        /// <summary>
        /// Selects the path in WriteParameter. True takes the range path, where the displayed value
        /// is converted to an internal value; false takes the list path, which sends a selection
        /// index.
        /// </summary>
        private bool ParaType_Range = true;

        /// <summary>
        /// Group and parameter numbers that go into the write message sent to the drive, as opposed
        /// to the document indexes above.
        /// </summary>
        int GroupNO_Write = 0, ParaNO_Write = 0;

        public Thread Thread_ParameterAccess;

        /// <summary>
        /// Document used for writes and downloads; ReadParameterSet swaps in a freshly read
        /// document through the driveDoc property when a read succeeds.
        /// </summary>
        ParaDoc_Drive DriveDoc;

        /// <summary>
        /// One entry per bus address from 0 to 63; SearchDrives sets an entry true when that
        /// address answers.
        /// </summary>
        bool[] DrivesPresent = new bool[64];

        private MainForm MainWindow;

        /// <summary>
        /// True once a scan found at least one drive; WriteParameter, DownloadParameterSet and
        /// ReadParameterSet do nothing while it is false.
        /// </summary>
        private bool Mark_DriveExist = false;

        private bool Mark_CurrentStatus_RealtimeAccess;

        /// <summary>
        /// Result of SynMess_Listen, refreshed before each operation and passed to every drive
        /// exchange of that operation.
        /// </summary>
        private bool Mark_SynMess_Exist = false;

        /// <summary>
        /// Address the last successful read used, or -1 after a failed read; the driveSelected
        /// getter overwrites it with the window's current target.
        /// </summary>
        private int DriveSelected;

        #endregion

        #region == Public ==

        /// <summary>
        /// Takes over the window's existing scan state. ScanDrives asks the first pass to rescan,
        /// and readParaSet asks it to read the selected drive's set. DrivesExisted must have no
        /// more than 64 entries, because each entry is copied into the fixed 64-slot array.
        /// </summary>
        public ParameterAccess(ParaDoc_Drive driveDoc, MainForm mainWindow, bool ScanDrives, 
            bool[] DrivesExisted, bool driveExist, bool readParaSet, int driveSelected)
        { 
            DriveDoc = driveDoc;
            MainWindow = mainWindow; 
            Mark_SearchDrive = ScanDrives; 
            Mark_DriveExist = driveExist;

            Mark_ReadParaSet = readParaSet;

            DriveSelected = driveSelected;

            for (int i=0; i < DrivesExisted.Length; i++)
                DrivesPresent[i] = DrivesExisted[i];

            // The port is only prepared here; the worker thread opens it when
            // ParameterAccess_Start runs.
            SerialComm.Initialize_COMPort();
            
            // The status bar shows the port name with the \\.\ prefix removed.
            MainWindow.statusBarPanel_COMPort.Text = SerialComm.COMPortName.Replace(@"\\.\", "");
           
        }

        /// <summary>
        /// Returns the live array rather than a copy, so callers see the results of later scans.
        /// </summary>
        public bool[] drivePresent { get { return DrivesPresent; } }

        public bool mark_DriveExist { get { return Mark_DriveExist; } }

        #endregion

        #region == Parameter Realtime Access ==

        public void ParameterAccess_Start()
        { 
            // Clears the write, download and group 0 requests, but keeps the scan and read
            // requests given to the constructor, so the first pass performs them.
            Mark_CurrentStatus_RealtimeAccess = true;
            Mark_WritePara = false;
            Mark_DownParaSet = false;
            Mark_UpdateGroup0 = false;
            MainWindow.DisplayGUI_DriveParameterRealtimeAccess();
            /// Intial and start the parameter realtime access thread
            Initialize_Threads();
            // A new Thread object is built on every start, because a .NET thread cannot be started
            // twice.
            Thread_ParameterAccess.Start();
        }

        /// <summary>
        /// paraType is Range or List
        /// </summary>
        public bool paraType_Range { set { ParaType_Range = value; } }

        /// <summary>
        /// Parameter indexes. indicates the storage position in the document structure 
        /// </summary>
        public int groupIndex_Write { set { GroupIndex_Write = value; } }

        /// <summary>
        /// Parameter NO., real NO. for each device
        /// </summary>
        public int groupNO_Write { set { GroupNO_Write = value; } }

        public int paraNO_Write { set { ParaNO_Write = value; } }

        public int paraIndex_Write { set { ParaIndex_Write = value; } }

        /// <summary>
        /// Raise this only after paraType_Range, groupIndex_Write, paraIndex_Write, groupNO_Write
        /// and paraNO_Write are set. The worker reads all of them when it sees the flag on its next
        /// pass.
        /// </summary>
        public bool mark_WritePara { set { Mark_WritePara = value; } }

        public bool mark_CurrentStatus_RealtimeAccess
        {
            get { return Mark_CurrentStatus_RealtimeAccess; }

            set { Mark_CurrentStatus_RealtimeAccess = value; }
        }

        /// <summary>
        /// Setting this true makes the next pass replace the document with an empty one and probe
        /// all 64 addresses.
        /// </summary>
        public bool mark_SearchDrive { set { Mark_SearchDrive = value; } }

        public bool mark_DownParaSet
        {
            get { return Mark_DownParaSet; }

            set { Mark_DownParaSet = value; }
        }

        public bool mark_UpdateGroup0
        {
            get { return Mark_UpdateGroup0; }

            set { Mark_UpdateGroup0 = value; }
        }

        /// <summary>
        /// Setting this true makes the next pass read the whole parameter set from the window's
        /// target drive.
        /// </summary>
        public bool mark_ReadParaSet { set { Mark_ReadParaSet = value; } }

        /// <summary>
        /// Intial the threads used for set parameters
        /// </summary>
        private void Initialize_Threads()
        {
            // The thread runs ThreadStartParameterRealtimeAccess until it is aborted or catches a
            // CommonException.
            ThreadStart MyThreadStart 
                = new ThreadStart(ThreadStartParameterRealtimeAccess);
            Thread_ParameterAccess = new Thread(MyThreadStart);
            Thread_ParameterAccess.Name = "Parameter access";
        }

        /// <summary>
        /// Sends one parameter of DriveDoc to the target drive. The checks run in order: the
        /// document must allow the change, the drive software must be newer than DSP_102, the drive
        /// type must match the configured type, and the drive status must permit the write. Any
        /// failed check sets ErrMess and returns. The finally block reports the outcome to the
        /// window even after an early return or an exception.
        /// </summary>
        private void WriteParameter()
        {
            if (Mark_DriveExist)
            {
                bool FeedBackOK = false, Mark_AddressParaChanged = false;

                // This is reported as the new address only when the written parameter is the
                // address parameter; otherwise it stays 64, one past the highest address the scan
                // probes.
                int DriveAddress = 64;
                
                string ErrMess = "";

                try
                {
                    if (DriveDoc.Judge_ChangeDrivePara(ParaType_Range, GroupIndex_Write, ParaIndex_Write))
                    {
                        MainWindow.DisplayComponents_WriteParameter_Start(SerialComm.COMPortName);

                        // Read once from the window; every exchange of this write goes to this
                        // address.
                        int DriveAddressWrite = MainWindow.TargetDriveAddress;

                        string CmdResponse = "";

                        int CommFeedBack = 0;

                        int VersionNo = 0;

                        // Versions at or below DSP_102 are rejected. The message shows the version
                        // divided by 100, so a reported 102 appears as 1.02.
                        if (SerialComm.Get_DSPVersion(DriveAddressWrite, Mark_SynMess_Exist, ref VersionNo))
                        {
                            if (VersionNo <= (int)ParaDoc_Drive.DSPVersion.DSP_102)
                            {
                                ErrMess = "Target drvie motor control software version is " 
                                    + Convert.ToString((float)VersionNo / 100.0) 
                                    + "\nLORBEVEL DriveManager V2.21 rev 3 only support 1.03 and higher version.";

                                return;
                            }
                        }
                        else
                        {
                            ErrMess = "Motor control software version unknown. Can't change selected parameter on drive.";
                            return;
                        }

                        /// Verfy that the found drive is the method we expect				
                        ParaDoc_Drive.PowerRating WelrobexPowerRating = new ParaDoc_Drive.PowerRating();				

                        // The drive's reported type must equal MainForm.Configurations.DriveType.
                        // Type numbers 0 to 4 are turned into names only for the message; any
                        // other number leaves that name null.
                        if (SerialComm.Get_PowerRating_ParaTransfer(DriveAddressWrite,
                            Mark_SynMess_Exist, ref WelrobexPowerRating))
                        {				
                            if (WelrobexPowerRating.DriveType != MainForm.Configurations.DriveType)
                            {
                                string DriveTypeTarget = null, DriveTypeFound = null;
                                switch (WelrobexPowerRating.DriveType)
                                {
                                    case 0: DriveTypeFound = "3GV"; break;
                                    case 1: DriveTypeFound = "3GV-M"; break;
                                    case 2: DriveTypeFound = "VTC"; break;
                                    case 3: DriveTypeFound = "3GV-W"; break;
                                    case 4: DriveTypeFound = "GP"; break;
                                }
                                switch (MainForm.Configurations.DriveType)
                                {
                                    case 0: DriveTypeTarget = "3GV"; break;
                                    case 1: DriveTypeTarget = "3GV-M"; break;
                                    case 2: DriveTypeTarget = "VTC"; break;
                                    case 3: DriveTypeTarget = "3GV-W"; break;
                                    case 4: DriveTypeTarget = "GP"; break;
                                }
                                
                                ErrMess = "Target drive type:\n" + DriveTypeTarget + "\n\nFound drive type:\n" + DriveTypeFound + "\nCan't change selected parameter on drive.";
                                    
                                return;
                            }
                        }
                        else
                        {
                            ErrMess = "Drive type unknown. Can't change selected parameter on drive.";
                            return;
                        }

                        /// client status
                        CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                            3, "", 
                            ref CmdResponse, 5, Mark_SynMess_Exist);

                        if (CommFeedBack != 0)
                        {
                            ErrMess = "Drive status unknown. Can't change selected parameter on drive.";
                            return;
                        }

                        int[] dataCalculated 
                            = DriveDoc.DecodeReply(SerialComm.cmdStructures, CmdResponse,
                            3, -1, -1, false);

                        // Element 0 of the decoded status reply selects the case. A value of 1 is
                        // reported as running and 2 as standby; either still lets the write go
                        // ahead if Judge_ChangeDrivePara_Running accepts the parameter. A value of
                        // 3 blocks the write as auto-tune, and any other value lets it proceed.
                        switch (dataCalculated[0])
                        {
                            case 1:
                            case 2:

                                bool ParaWritable 
                                    = DriveDoc.Judge_ChangeDrivePara_Running(GroupNO_Write, ParaNO_Write);

                                if (ParaWritable)
                                    break;

                                string DriveStatus = null;
                                if (dataCalculated[0] == 1)
                                    DriveStatus = "Running";
                                else DriveStatus = "Standby";
                                ErrMess = "Drive is " + DriveStatus + ". Can't change parameter P" +
                                    GroupNO_Write.ToString() + "-" + ParaNO_Write.ToString() + " on drive";
                                return;

                            case 3:
                                ErrMess = "Auto-tune running. Can't change selected parameter on drive";
                                return;

                            default:
                                break;
                        }

                        // The 16-bit value sent to the drive. It comes from the range path or the
                        // list path below and may then be adjusted for older drive software.
                        short Value = 0; 

                        if (ParaType_Range)
                        {
                            /// Before set to drive, get internal value
                            DriveDoc.Convert_RangePara_DV_IV(GroupIndex_Write, 
                                ParaIndex_Write);

                            // Convert_RangePara_DV_IV must run first, so that the current internal
                            // value read here matches the value the user set.
                            Value = (short)DriveDoc.ReadRangePara_Current_IV(
                                GroupIndex_Write, ParaIndex_Write);

                            /// Compatible with old drive
                            if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_220)
                            {
                                // For software below DSP_220, group 2 parameters 31 and 34 are
                                // sent divided by 10 with integer division, so 157 becomes 15.
                                // ReadParameterSet multiplies the same two parameters by 10 when
                                // reading. Parameter 32 is clamped to the range 0 to 1000.
                                if (GroupNO_Write == 2)
                                {
                                    if (ParaNO_Write == 31 || ParaNO_Write == 34)
                                    {
                                        Value = System.Convert.ToInt16(Value / 10);
                                    }
                                    else if (ParaNO_Write == 32)
                                    {
                                        if (Value > 1000)
                                            Value = 1000;
                                        else if (Value < 0)
                                            Value = 0;
                                    }
                                }
                                else if (GroupNO_Write == 1 
                                    && ParaNO_Write == 7 && Value == 0)
                                {
                                    // On older software, an internal value of 0 for group 1
                                    // parameter 7 is replaced by the document's default for it.
                                    Value = System.Convert.ToInt16(
                                        DriveDoc.ReadRangePara_Default_DV(
                                        GroupIndex_Write, ParaIndex_Write));
                                }

                                // Drive type 2 is handled differently here. Other types send group
                                // 4 parameter 5 from extra group 0 slot 5 when groups 5 and 6 are
                                // valid, or the value 5 otherwise. Type 2 instead sends 0 for
                                // group 2 parameter 16.
                                if (WelrobexPowerRating.DriveType != 2)
                                {
                                    if (GroupNO_Write == 4 && ParaNO_Write == 5)
                                    {
                                        if (DriveDoc.group5_6_Valid)
                                            Value = (short)DriveDoc.ReadExtraPara_IV(0, 5);
                                        else Value = 5;
                                    }
                                }
                                else
                                {								
                                    if (GroupNO_Write == 2 && ParaNO_Write == 16)
                                    {
                                        Value = 0;
                                    }
                                }
                            }
                            else if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_221)
                            {
                                // From DSP_220 up to, but not including, DSP_221 only two
                                // adjustments remain: type 2 zeroes group 2 parameter 16, and
                                // other types replace a zero group 4 parameter 5 with its default.
                                if (WelrobexPowerRating.DriveType == 2)
                                {
                                    if (GroupNO_Write == 2 && ParaNO_Write == 16)
                                    {
                                        Value = 0;
                                    }
                                }
                                else
                                {
                                    if (GroupNO_Write == 4 && ParaNO_Write == 5 && Value == 0)
                                    {
                                        Value = System.Convert.ToInt16(
                                            DriveDoc.ReadRangePara_Default_DV(
                                            GroupIndex_Write, ParaIndex_Write));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // List parameters send a selection index, remapped for software below
                            // DSP_200 by GetListInternalValue_VersionCompatible_Update.
                            Value = GetListInternalValue_VersionCompatible_Update(GroupNO_Write, ParaNO_Write,
                                GroupIndex_Write, ParaIndex_Write, VersionNo, WelrobexPowerRating.DriveType);

                            /// Disable sleep mode for old drive
                            if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_221)
                            {
                                // For software below DSP_221, indexes above 2 of group 2 parameter
                                // 30 are replaced by 0.
                                if (GroupNO_Write == 2 && ParaNO_Write == 30 && Value > 2)
                                {
                                    Value = 0;
                                }
                            }
                        }

                        /// Judge address conflict
                        if (DriveDoc.Judge_AddressParameter(GroupNO_Write, ParaNO_Write))
                        {
                            // When the written parameter is the drive address, the window must
                            // accept the new value before anything is sent. The accepted value is
                            // handed back as the new address in the finish call.
                            if (MainWindow.Judge_ChangeAddressPermitted(Value))
                            {
                                Mark_AddressParaChanged = true;
                                DriveAddress = Value;
                            }
                            else
                            {
                                ErrMess = "Address conflict. Ensure that each drive has a unique drive address in the network.";
                                return;
                            }
                        }

                        /// Convert parameters for transferring. called by ParameterAccess.Thread
                        DriveDoc.ModifySpecial_WritePara(GroupNO_Write, ref ParaNO_Write, ref Value);

                        // ModifySpecial_WritePara may already have changed the parameter number
                        // and value. The message is one character for the group and one for the
                        // parameter, each formed as '0' plus the number, followed by the value as
                        // four uppercase hex digits. For example, group 2, parameter 31 and value
                        // 15 give "2O000F", because '0' plus 31 is 'O'. A negative short such as
                        // -1 formats as FFFF.
                        string ParaValue = String.Format("{0:X4}", Value);

                        string WriteMessage = "" + (char)('0' + GroupNO_Write);
                            
                        WriteMessage = WriteMessage + (char)('0' + ParaNO_Write) + ParaValue;

                        CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                            5, WriteMessage, 
                            ref CmdResponse, 5, Mark_SynMess_Exist);

                        // While the address parameter is being written, a nonzero result from this
                        // exchange is not treated as a failure, and the write is still reported as
                        // successful.
                        if (!Mark_AddressParaChanged && CommFeedBack != 0)
                        {
                            ErrMess = "Failed to change selected parameter on drive.";
                            return;
                        }
                        FeedBackOK = true;
                    }
                    else
                    {
                        // Reached when the document rejects the change; nothing is sent to the
                        // drive.
                        ErrMess = "The Drive parameter cannot be changed.";
                    }
                }
                finally
                {
                    MainWindow.DisplayComponents_WriteParameter_Finish(FeedBackOK, ErrMess, 
                        Mark_AddressParaChanged, DriveAddress);
                }
            }
        }

        /// <summary>
        /// Starts from the document's current selection index and changes it only for drive
        /// software below DSP_200. Group 1 parameter 6 becomes 0 on drive type 0 with software
        /// above DSP_103. Group 2 parameter 11 at index 10 is sent as 8. Group 2 parameter 24 set
        /// to "Auto" sends the default index instead. Every other case returns the current index
        /// unchanged.
        /// </summary>
        private short GetListInternalValue_VersionCompatible_Update(int GroupNO, int ParaNO, 
            int GroupIndex, int ParaIndex, int DSPVersion, int DriveType)
        {
            short ParaValue = (short)DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex);
            
            if (DSPVersion < (int)ParaDoc_Drive.DSPVersion.DSP_200)
            {
                switch (GroupNO)
                {
                    case 1:
                        if (ParaNO == 6)
                        {
                            if (DriveType == 0 
                                && DSPVersion > (int)ParaDoc_Drive.DSPVersion.DSP_103)
                                /// ODP-3GV new version, it is leftover to user
                                ParaValue = 0;
                            else ParaValue 
                                    = (short)DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex);
                        }
                        else ParaValue 
                                = (short)DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex);
                        break;

                    case 2:
                        switch (ParaNO)
                        {
                            case 11:
                                if (DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex) 
                                    == 10)		
                                    ParaValue = 8;
                                else ParaValue 
                                        = (short)DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex);		
                                break;

                            case 24:
                                /// "Auto" is not reasonable for encoder type, leftover to user
                                if (DriveDoc.ReadListPara_CurrentSelection(GroupIndex, ParaIndex) == "Auto")
                                    ParaValue 
                                        = (short)DriveDoc.ReadListPara_DefaultIndex(GroupIndex, ParaIndex);
                                else ParaValue 
                                        = (short)DriveDoc.ReadListPara_CurrentIndex(GroupIndex, ParaIndex);
                                break;

                            default:
                                break;
                        }
                        break;
                }
            }

            return ParaValue;
        }

        /// <summary>
        /// Body of the worker thread. It opens the port once, reports any scan result carried over
        /// from the constructor, and then loops without end. It leaves the loop only through a
        /// CommonException, which sends the window offline, or a thread abort; in both cases the
        /// finally block still runs.
        /// </summary>
        private void ThreadStartParameterRealtimeAccess()
        {
            try
            {
                SerialComm.COMPort_Open();
                // When no scan is requested, the window receives the constructor's scan result at
                // once. When no read is requested either, the window is also told that the read
                // phase has finished.
                if (!Mark_SearchDrive)
                {
                    MainWindow.DisplayComponents_SearchDrive_ParaAccess_Finish(
                        Mark_DriveExist, DrivesPresent, DriveSelected);
                    if (!Mark_ReadParaSet)
                    {
                        MainWindow.DisplayComponents_ReadParaSet_Finish(); 
                    }
                }

                while (true)
                {
                    /// If user changes local port without restart
                    SerialComm.ClearInputBuffer();

                    string tempstr = SerialComm.COMPortName;
                    // Skips the first seven characters of the port name and parses the rest as the
                    // port number. If the configured LocalCOM differs, the port is closed,
                    // reinitialized and reopened before any request is served.
                    tempstr = tempstr.Substring(7);

                    if (MainForm.Configurations.LocalCOM != Convert.ToInt16(tempstr))
                    {
                        SerialComm.ComPort_Close();

                        SerialComm.Initialize_COMPort();

                        MainWindow.statusBarPanel_COMPort.Text 
                            = SerialComm.COMPortName.Replace(@"\\.\", "");

                        SerialComm.COMPort_Open();
                    }

                    // The input buffer is cleared between steps, so bytes left from one exchange
                    // are not taken as part of the next reply.
                    SerialComm.ClearInputBuffer();
                    
                    if (Mark_SearchDrive)
                    {
                        // A scan starts from an empty document and resets Mark_DriveExist, so a
                        // scan that finds nothing leaves the later operations disabled.
                        MainWindow.DriveDoc_NewEmpty();

                        Mark_SynMess_Exist = SerialComm.SynMess_Listen();

                        Mark_DriveExist = false;

                        Mark_SearchDrive = false;

                        // SearchDrives raises the read flag when it finds a drive. Because the
                        // read check comes next in this same pass, the parameter set is read
                        // without waiting for another loop.
                        SearchDrives();
                    }

                    SerialComm.ClearInputBuffer();
                    
                    if (Mark_ReadParaSet)
                    {
                        Mark_SynMess_Exist = SerialComm.SynMess_Listen();

                        Mark_ReadParaSet = false;

                        ReadParameterSet();
                    }
                    
                    SerialComm.ClearInputBuffer();

                    if (Mark_WritePara)
                    {
                        Mark_SynMess_Exist = SerialComm.SynMess_Listen();

                        // The flag is cleared before the call, so a new write request raised while
                        // this one runs is served on the next pass.
                        Mark_WritePara = false;

                        WriteParameter();
                    }

                    SerialComm.ClearInputBuffer();

                    if (Mark_DownParaSet)
                    {
                        Mark_SynMess_Exist = SerialComm.SynMess_Listen();

                        Mark_DownParaSet = false;

                        DownloadParameterSet();
                    }

                    // While the flag stays set, every group 0 parameter of the target drive is
                    // re-read. A failed exchange skips only that parameter, and a target address
                    // of -1 skips the whole refresh.
                    if (Mark_UpdateGroup0)
                    {
                        int paraGroup = 0;
                        int drive_address_current = MainWindow.TargetDriveAddress;
                        if (drive_address_current != -1)
                        {
                            for (int i = 0; i < ParaDoc_Drive.ParaNO_Group0; i++)
                            {
                                int paraNO = DriveDoc.ReadGroup0Para_ParaNO(i);

                                string cmdResponse = "";
                                string strMessage = "";

                                // Group 0 requests are two characters, '0' followed by '0' plus
                                // the parameter number, so parameter 5 gives "05".
                                strMessage = strMessage + Convert.ToChar('0' + paraGroup);
                                strMessage = strMessage + Convert.ToChar('0' + paraNO);

                                int CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(
                                    drive_address_current,
                                    6, strMessage,
                                    ref cmdResponse, 5, Mark_SynMess_Exist);

                                if (CommFeedBack == 0)
                                {
                                    int[] data_Group0_Para = DriveDoc.DecodeReply(
                                        SerialComm.cmdStructures, cmdResponse, 
                                        6, 
                                        paraGroup, paraNO, false);
                                    DriveDoc.WriteGroup0Para_IV(data_Group0_Para, i);
                                }
                            }

                            /// Convert from internal values
		                    DriveDoc.WriteGroup0_ConvertInternalValue();
		                    // The display is refreshed only after every group 0 value has been
		                    // read and converted.
		                    MainWindow.Update_Group0Display();
                        }
                    }
                    // While a drive is known, each pass refreshes the sync state and sends command
                    // 4 to the target. Its result is ignored, so a missing reply does not stop the
                    // loop.
                    if (Mark_DriveExist)
                    {
                        Mark_SynMess_Exist = SerialComm.SynMess_Listen();
                        int drive_address_current = MainWindow.TargetDriveAddress;
                        if (drive_address_current != -1)
                        {
                            /// To make dynamic parameter display
                            string cmdResponse = ""; 
                            SerialComm.CommunicateWithDrive_OPBusPlus(drive_address_current, 
                                4, "", 
                                ref cmdResponse, 1, 
                                Mark_SynMess_Exist);
                        }
                    }
                    SerialComm.ClearInputBuffer();
			
                    // The pause between passes also sets how soon a newly raised flag can be
                    // served.
                    Thread.Sleep(100);
                }
            }
            catch (CommonException Excep)
            {
                // A CommonException ends the thread. The window is disabled while the message box
                // is shown, then re-enabled and sent back offline.
                MainWindow.MainWindow_Enable(false);
                System.Windows.Forms.MessageBox.Show(Excep.Message, "LORBEVEL DriveManager", 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Warning);
                MainWindow.MainWindow_Enable(true);
                MainWindow.ReturnOffLine();
            }
            finally
            {		
                /// Need in case abort call while asleep
		        CleanUpResource();

                System.Console.WriteLine("Clean up resources of parameter realtime access thread");
	        }
        }

        public int driveSelected
        {
            // Reading this property has a side effect: it replaces the stored address with the
            // window's current target before returning it.
            get { DriveSelected = MainWindow.TargetDriveAddress; return DriveSelected; }
        }

        /// <summary>
        /// Sends the whole document to the target drive. It repeats WriteParameter's version and
        /// type checks, then refuses status values 1, 2 and 3 and requires a compatible power
        /// rating and a permitted address. Range and list parameters of the main groups are sent
        /// first, then the extra groups. Any failed exchange ends the download, and every path
        /// reports through the finally block.
        /// </summary>
        private void DownloadParameterSet()
        {
            if (Mark_DriveExist)
            {
                bool FeedBackOK = false, Mark_AddressParaChanged = false;
                
                int DriveAddressWrite = MainWindow.TargetDriveAddress;

                int ProgNum = 0;

                string ErrMess = "";

                // Stays -1 unless the address check passes; it then carries the document's address
                // parameter to the finish call.
                int DriveAddressChanged = -1;

                
                try
                {
                    MainWindow.DisplayComponents_DownParaSet_ParaAccess_Start(
                        SerialComm.COMPortName, DriveDoc.group5_6_Valid);

                    string CmdResponse = "";

                    int CommFeedBack = -1;

                    int VersionNo = 0;

                    if (SerialComm.Get_DSPVersion(DriveAddressWrite, Mark_SynMess_Exist, 
                        ref VersionNo))
                    {
                        if (VersionNo <= (int)ParaDoc_Drive.DSPVersion.DSP_102)
                        {
                            ErrMess = "Target drvie motor control software version is "
                                + Convert.ToString((float)VersionNo / 100.0)
                                + "\nLORBEVEL DriveManager V2.21 rev 3 only support 1.03 and higher version.";

                            return;
                        }
                    }
                    else
                    {
                        ErrMess = "Motor control software version unknown. Can't transfer the parameter set from PC to drive.";
                        return;
                    }

                    /// Verfy that the found drive is the method we expect				
                    ParaDoc_Drive.PowerRating WelrobexPowerRating = new ParaDoc_Drive.PowerRating();				
                    
                    if (SerialComm.Get_PowerRating_ParaTransfer(DriveAddressWrite, 
                        Mark_SynMess_Exist, ref WelrobexPowerRating))
                    {				
                        if (WelrobexPowerRating.DriveType 
                            != MainForm.Configurations.DriveType)
                        {
                            string DriveTypeTarget = null, DriveTypeFound = null;
                            switch (WelrobexPowerRating.DriveType)
                            {
                                case 0: DriveTypeFound = "3GV"; break;
                                case 1: DriveTypeFound = "3GV-M"; break;
                                case 2: DriveTypeFound = "VTC"; break;
                                case 3: DriveTypeFound = "3GV-W"; break;
                                case 4: DriveTypeFound = "GP"; break;
                            }
                            switch (MainForm.Configurations.DriveType)
                            {
                                case 0: DriveTypeTarget = "3GV"; break;
                                case 1: DriveTypeTarget = "3GV-M"; break;
                                case 2: DriveTypeTarget = "VTC"; break;
                                case 3: DriveTypeTarget = "3GV-W"; break;
                                case 4: DriveTypeTarget = "GP"; break;
                            }
                            
                            ErrMess = "Target drive type:\n" + DriveTypeTarget 
                                + "\n\nFound drive type:\n" + DriveTypeFound 
                                + "\nCan't transfer the parameter set from PC to drive.";
                            
                            return;
                        }                        
                    }
                    else
                    {
                        ErrMess = "Drive type unknown. Can't transfer the parameter set from PC to drive.";
                        return;
                    }

                    /// client status
                    CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                        3, "", 
                        ref CmdResponse, 5, Mark_SynMess_Exist);

                    if (CommFeedBack != 0)
                    {
                        ErrMess = "Drive  status unknown. Can't download Parameter Set to drive.";				
                        return;
                    }

                    int[] dataCalculated 
                        = DriveDoc.DecodeReply(SerialComm.cmdStructures, CmdResponse,
                        3, -1, -1, false);

                    // Only status values 1, 2 and 3 stop the download; 0, 9 and every other value
                    // fall through to the transfer.
                    switch (dataCalculated[0])
                    {
                        case 1:
                            ErrMess = "Drive is running. Can't download the parameter set to drive";
                            return;

                        case 2:
                            ErrMess = "Drive is in Standby. Can't download the parameter set to drive";
                            return;

                        case 3:
                            ErrMess = "Auto-tune running. Can't download the parameter set to drive";
                            return;

                        case 0:
                        case 9:
                        default:
                            
                            // The found rating is written as text: "Size" joined directly to the
                            // size, a space, the power value joined to its unit, a space, the
                            // voltage, then " 3 phase output". That text is compared with the
                            // document's rating through Judge_PowerRatingCompatible.
                            string FoundPowerRating = "Size" 
                                + WelrobexPowerRating.Size.ToString() + " " 
                                + WelrobexPowerRating.PowerValue + WelrobexPowerRating.PowerUnit 
                                + " " + WelrobexPowerRating.Voltage + " 3 phase output";

                            if (!(DriveDoc.Judge_PowerRatingCompatible(FoundPowerRating)))
                            {
                                ErrMess = "Drive power rating uncompatible.\nTarget: " 
                                    + DriveDoc.Get_PowerRatingText() 
                                    + "\nFound: " + FoundPowerRating 
                                    + "\nCan't download the parameter set to drive";
                                
                                return;
                            }

                            // The document's address value is checked before any parameter is
                            // sent, and Mark_AddressParaChanged is set at this point. The finish
                            // call therefore receives true even when a later parameter write
                            // fails.
                            int DriveAddressNew = DriveDoc.Get_AddressParaValue();

                            if (MainWindow.Judge_ChangeAddressPermitted(DriveAddressNew))
                            {
                                Mark_AddressParaChanged = true;
                                DriveAddressChanged = DriveAddressNew;
                            }
                            else
                            {
                                ErrMess = "Address conflict. Ensure that each drive has a unique drive address.";
                                return;
                            }
                            
                            /// Range parameters of all groups
                            for (int i = 0; i < ParaDoc_Drive.NUMBER_GROUPS; i++)
                            {
                                // The group number sent to the drive is the document index plus
                                // one, so index 0 is sent as group 1.
                                int j = i + 1;
                                for (int IDX_Para = 0; IDX_Para < DriveDoc.ReadRangePara_Number(i); IDX_Para++)
                                {
                                    // The progress counter advances for every parameter, including
                                    // those skipped below.
                                    MainWindow.ProgressBar_Update(ProgNum++);
                                    int ParaNO = DriveDoc.ReadRangePara_ParaNO(i, IDX_Para);

                                    // For drive type 2, group 4 (index 3) sends only parameter
                                    // numbers up to 1. The configured type equals the drive's type
                                    // here, because a mismatch has already returned.
                                    if (MainForm.Configurations.DriveType == 2 
                                        && i == 3
                                        && ParaNO > 1)
                                    {
                                        continue;
                                    }
                                    // Judge_TransferPara_DownloadParaSet decides which parameters
                                    // are sent at all; a rejected parameter costs no exchange.
                                    if (DriveDoc.Judge_TransferPara_DownloadParaSet(j, ParaNO))
                                    {
                                        CmdResponse = "";

                                        /// Get internal values from value index using local language
                                        DriveDoc.Convert_RangePara_DV_IV(i, IDX_Para);

                                        short Value = (short)DriveDoc.ReadRangePara_Current_IV(i, IDX_Para);

                                        /// Compatible with old drive
                                        if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_220)
                                        {
                                            // These are the same old-software adjustments as in
                                            // WriteParameter, keyed on the group number j instead
                                            // of GroupNO_Write.
                                            if (j == 2)
                                            {
                                                /// Current limit level, current limit rate, deadtime
                                                if (ParaNO == 31 || ParaNO == 34)
                                                {
                                                    Value = System.Convert.ToInt16(Value / 10);
                                                }
                                                /// Positioning ovshot level
                                                else if (ParaNO == 32)
                                                {
                                                    if (Value > 1000)
                                                        Value = 1000;
                                                    else if (Value < 0)
                                                        Value = 0;
                                                }
                                            }
                                            else if (j == 1 && ParaNO == 7 && Value == 0)
                                            {
                                                Value = System.Convert.ToInt16(
                                                    DriveDoc.ReadRangePara_Default_DV(
                                                    i, IDX_Para)
                                                    );
                                            }

                                            if (WelrobexPowerRating.DriveType != 2)
                                            {
                                                if (j == 4 && ParaNO == 5)
                                                {
                                                    if (DriveDoc.group5_6_Valid)
                                                        Value = (short)DriveDoc.ReadExtraPara_IV(0, 5);
                                                    else Value = 5;
                                                }
                                            }
                                            else
                                            {
                                                if (j == 2 && ParaNO == 16)
                                                {
                                                    Value = 0;
                                                }
                                            }
                                        }
                                        else if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_221)
                                        {
                                            if (WelrobexPowerRating.DriveType == 2)
                                            {
                                                if (j == 2 && ParaNO == 16)
                                                {
                                                    Value = 0;
                                                }
                                            }
                                            else
                                            {
                                                if (j == 4 && ParaNO == 5 && Value == 0)
                                                {
                                                    Value 
                                                        = System.Convert.ToInt16(
                                                        DriveDoc.ReadRangePara_Default_DV(
                                                        i, IDX_Para));
                                                }
                                            }
                                        }

                                        string ParaValue = String.Format("{0:X4}", Value);

                                        string WriteMessage = "" + (char)('0' + j);

                                        WriteMessage = WriteMessage + (char)('0' + ParaNO) + ParaValue;

                                        // Command 7 uses the single-write message layout: group
                                        // character, parameter character and four hex digits. Any
                                        // nonzero result aborts the whole download.
                                        CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                                            7, WriteMessage, 
                                            ref CmdResponse, 5, Mark_SynMess_Exist);

                                        if (CommFeedBack != 0)
                                        {
                                            ErrMess = "Failed to download Parameter Set to drive.";
                                            return;
                                        }
                                    }
                                }

                                /// List parameters of all groups
                                for (int IDX_Para = 0; IDX_Para < DriveDoc.ReadListPara_Number(i); IDX_Para++)
                                {
                                    MainWindow.ProgressBar_Update(ProgNum++);
                                    int ParaNO = DriveDoc.ReadListPara_ParaNO(i, IDX_Para);

                                    if (MainForm.Configurations.DriveType == 2 
                                        && i == 3
                                        && ParaNO > 1)
                                    {
                                        continue;
                                    }
                                    // List parameters that the document marks read-only are never
                                    // sent.
                                    if (!(DriveDoc.ReadListPara_ReadOnly(i, IDX_Para))
                                        && DriveDoc.Judge_TransferPara_DownloadParaSet(j, ParaNO))
                                    {
                                        CmdResponse = "";
			
                                        /// Get internal values from value index using local language
                                        short Value = GetListInternalValue_VersionCompatible_Update(j, ParaNO,
                                            i, IDX_Para, VersionNo, WelrobexPowerRating.DriveType);

                                        /// Disable sleep mode for old drive
                                        if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_221 && j == 2 && ParaNO == 30 && Value > 2)
                                        {
                                            Value = 0;
                                        }

                                        string ParaValue = String.Format("{0:X4}", Value);

                                        string WriteMessage = "" + (char)('0' + j);

                                        WriteMessage = WriteMessage + (char)('0' + ParaNO) + ParaValue;

                                        CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                                            7, WriteMessage, 
                                            ref CmdResponse, 5, Mark_SynMess_Exist);
			
                                        if (CommFeedBack != 0)
                                        {
                                            ErrMess = "Failed to download Parameter Set to drive.";
                                            return;
                                        }
                                    }
                                }
                            }

                            /// Extra parameters
                            if (!DriveDoc.group5_6_Valid)
                            {
                                // When groups 5 and 6 are not valid, a single message is sent:
                                // "F", then the character '0', then "0000", giving "F00000".
                                MainWindow.ProgressBar_Update(ProgNum);

                                CmdResponse = "";

                                string ParaValue = String.Format("{0:X4}", 0);

                                string WriteMessage = "F";
                                WriteMessage = WriteMessage + '0' + ParaValue;

                                CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                                    7, WriteMessage, 
                                    ref CmdResponse, 5, Mark_SynMess_Exist);

                                if (CommFeedBack != 0)
                                {
                                    ErrMess = "Failed to download Parameter Set to drive.";
                                    return;
                                }
                            }
                            else
                            {
                                for (int i = 0; i < ParaDoc_Drive.NUMBER_EXTRAGROUPS; i++)
                                {
                                    // Extra groups are numbered from 5, so index 0 is sent as
                                    // group '5' and index 1 as '6'; parameter numbers count from
                                    // 1.
                                    int j = i + 5;
                                    for (int IDX_Para = 0; IDX_Para < DriveDoc.ReadExtraPara_Number(i); IDX_Para++)
                                    {
                                        MainWindow.ProgressBar_Update(ProgNum++);
				                        int ParaNO = IDX_Para + 1;

                                        CmdResponse = "";

                                        short Value = (short)DriveDoc.ReadExtraPara_IV(i, IDX_Para);
                                        /// Compatible with old drive
                                        if (VersionNo < (int)ParaDoc_Drive.DSPVersion.DSP_220 
                                            && WelrobexPowerRating.DriveType != 2 && i == 0)
                                        {
                                            // For software below DSP_220 on types other than 2,
                                            // extra group 0 slot 2 is sent divided by 10. Slot 4
                                            // takes the current range value at group index 3,
                                            // parameter index 2, and slot 5 takes extra slot 4.
                                            // ReadParameterSet moves values among these same slots
                                            // for such drives.
                                            if (IDX_Para == 2)
                                            {
                                                Value /= 10;
                                            }
                                            else if (IDX_Para == 4)
                                            {
                                                Value = (short)DriveDoc.ReadRangePara_Current_IV(3, 2);
                                            }
                                            else if (IDX_Para == 5)
                                            {
                                                Value = (short)DriveDoc.ReadExtraPara_IV(0, 4);
                                            }
                                        }

                                        string ParaValue = String.Format("{0:X4}", Value);

                                        string WriteMessage = "" + (char)('0' + j);

                                        WriteMessage = WriteMessage + (char)('0' + ParaNO) + ParaValue;

                                        CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                                            7, WriteMessage, 
                                            ref CmdResponse, 5, Mark_SynMess_Exist);

                                        if (CommFeedBack != 0)
                                        {
                                            // A result of 3 ends only the current extra group. The
                                            // counter then skips the entries that remain: a group
                                            // of 6 stopping at index 2 adds 6-2-1 = 3, so the
                                            // three counted entries plus 3 account for all 6. Any
                                            // other nonzero result aborts the download.
                                            if (3 == CommFeedBack)
                                            {
                                                ProgNum += (DriveDoc.ReadExtraPara_Number(i) 
                                                    - IDX_Para -1);
                                                break;
                                            }
                                            ErrMess = "Failed to download Parameter Set to drive.";
                                            return;
                                        }
                                    }
                                }
                                
                                MainWindow.ProgressBar_Update(ProgNum);

                                CmdResponse = "";

                                string ParaValueEnd = String.Format("{0:X4}", 0);

                                // "E" plus the character '0' plus "0000" gives "E00000". It is
                                // sent after the extra groups only when they are valid, and its
                                // failure fails the whole download.
                                string WriteMessageEnd = "E";
                                WriteMessageEnd = WriteMessageEnd + '0' + ParaValueEnd;

                                CommFeedBack = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressWrite,
                                    7, WriteMessageEnd, 
                                    ref CmdResponse, 5, Mark_SynMess_Exist);
                                if (CommFeedBack !=0)
                                { 
                                    ErrMess = "Failed to download Parameter Set to drive.";
                                    return;
                                }
                            }

                            // Success is recorded only after every exchange has completed; the
                            // return still runs the finally block.
                            FeedBackOK = true;

                            return;
                    }
                }
                finally
                {
                    MainWindow.DisplayComponents_DownParaSet_ParaAccess_Finish(
                        FeedBackOK, ErrMess, Mark_AddressParaChanged, DriveAddressChanged);
                }
            }
        }
     
        /// <summary>
        /// Probes addresses 0 to 63 with command 3 and marks an address present when the exchange
        /// returns 0 or 3. Mark_DriveExist is only ever set true here, which is why the loop resets
        /// it before calling. The progress bar is set to the address plus one, so it ends at 64.
        /// </summary>
        private void SearchDrives()
        {
            MainWindow.DisplayComponents_SearchDrive_ParaAccess_Start(
                SerialComm.COMPortName);

            string CmdResponse = "";

            for (int DriveAddress = 0; DriveAddress < 64; DriveAddress++)
            {
                /// Check client status
		        int comm_rt = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddress, 
                    3, "", 
                    ref CmdResponse, 1, Mark_SynMess_Exist);

                if (comm_rt == 0 || 3 == comm_rt)
		        {
                    DrivesPresent[DriveAddress] = true;
			        Mark_DriveExist = true;
                }
                else DrivesPresent[DriveAddress] = false;

                MainWindow.ProgressBar_Update(DriveAddress+1);
            }

            MainWindow.DisplayComponents_SearchDrive_ParaAccess_Finish(
               Mark_DriveExist, DrivesPresent); 

            /// Open protocal scan boolean if open communication successfully
	        if (Mark_DriveExist)
	        {
		        mark_ReadParaSet = true;
	        }
        }

        /// <summary>
        /// Runs from the worker's finally block, whether the loop ended through the caught
        /// exception or through an abort.
        /// </summary>
        private void CleanUpResource()
        { 
            SerialComm.Timer_Comm_Control(0, false);
        }
        
        /// <summary>
        /// Reads the target drive's full parameter set into a new document whose class depends on
        /// the drive's reported type. Only if every exchange succeeds is the document converted,
        /// made the shared DriveDoc, and its type and power unit recorded in the configuration.
        /// ReadSet_Ok turns false at the first failure, and every loop tests it before touching
        /// Read_DriveDoc, so the null document left by an unknown type is never dereferenced.
        /// </summary>
        private void ReadParameterSet()
        {		
	        if (Mark_DriveExist)
	        {
		        MainWindow.DisplayComponents_ReadParaSet_Start(SerialComm.COMPortName);
		
		        bool ReadSet_Ok = true;

		        int DriveAddressRead = MainWindow.TargetDriveAddress;

		        int ProgNum = 0;

		        ParaDoc_Drive Read_DriveDoc = null;

		        /// Verfy that the found drive is the method we expect				
		        ParaDoc_Drive.PowerRating WelrobexPowerRating = new ParaDoc_Drive.PowerRating();				

                if (SerialComm.Get_PowerRating_ParaTransfer(DriveAddressRead, 
                    Mark_SynMess_Exist, ref WelrobexPowerRating))
		        {
			        // Types 0 to 4 each select their own document class, built with the configured
			        // language and the drive's power unit; any other type fails the read.
			        switch (WelrobexPowerRating.DriveType)
			        {				
				        case 0:
					        Read_DriveDoc = new ParaDoc_ODPDrive(MainForm.Configurations.Language, 
						        WelrobexPowerRating.PowerUnit);
					        break;

				        case 2:
					        Read_DriveDoc = new ParaDoc_VTCDrive(MainForm.Configurations.Language, 
						        WelrobexPowerRating.PowerUnit);
					        break;

				        case 1:
					        Read_DriveDoc = new ParaDoc_ODPCDrive(MainForm.Configurations.Language, 
						        WelrobexPowerRating.PowerUnit);
					        break;

				        case 3:
					        Read_DriveDoc = new ParaDoc_3GVW(MainForm.Configurations.Language, 
						        WelrobexPowerRating.PowerUnit);
					        break;

				        case 4:
					        Read_DriveDoc = new ParaDoc_GP(MainForm.Configurations.Language, 
						        WelrobexPowerRating.PowerUnit);
					        break;

				        default:
					        ReadSet_Ok = false;
					        break;
			        }
                }
		        else
		        {
			        ReadSet_Ok = false;
		        }				
		
		        /// Motor control software version
		        int MotorControlSoft_VersionNO 
			        = 0;					

                // The version is fetched only when a document was built; it steers the
                // old-software corrections below.
                if (ReadSet_Ok && !SerialComm.Get_DSPVersion(DriveAddressRead, Mark_SynMess_Exist, 
                    ref MotorControlSoft_VersionNO))					
                { 
                    ReadSet_Ok = false;
                }

		        for (int i = 0; ReadSet_Ok && i < ParaDoc_Drive.NUMBER_GROUPS; i++)			/// Each parameter group	
		        {
			        int j = i + 1;
			        for (int IDX_Para = 0; ReadSet_Ok && IDX_Para < Read_DriveDoc.ReadRangePara_Number(i);
                        IDX_Para++)
			        {
				        MainWindow.ProgressBar_Update(ProgNum++);
				        int ParaNO = Read_DriveDoc.ReadRangePara_ParaNO(i, IDX_Para);
				        string cmdResponse = "";

				        // Get_CmdYContents returns the request text for a parameter, or null to
				        // skip it. A skipped parameter does not fail the read but still advances
				        // the progress counter.
				        string strMessage = Read_DriveDoc.Get_CmdYContents(j, ParaNO);
				        if (strMessage == null) continue;				                        

				        int comm_rt = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressRead,
                            6,
					        strMessage, ref cmdResponse, 5, Mark_SynMess_Exist);					

				        if (comm_rt == 0)
				        {						
					        int[] data_Parameter 
                                = Read_DriveDoc.DecodeReply(SerialComm.cmdStructures, cmdResponse, 
                                6, 
                                j, ParaNO, false);
					        
					        /// Compatible with old drive
					        if (MotorControlSoft_VersionNO < (int)ParaDoc_Drive.DSPVersion.DSP_220 
                                && j == 2)
					        {						
						         // This reverses the download-side division for software below
						         // DSP_220. Group 2 parameters 31 and 34 have their first three
						         // decoded values multiplied by 10, so a drive value of 15 is
						         // stored as 150, and elements 3 and 4 are set to 1 and 4.
						         // Parameter 32 only has element 4 set to 4.
						         if (ParaNO == 31 || ParaNO == 34)
						         {
                                     data_Parameter[0] *= 10;
							         data_Parameter[1] *= 10;
							         data_Parameter[2] *= 10;
							         data_Parameter[3] = 1;
							         data_Parameter[4] = 4;
						         }
						         else if (ParaNO == 32)
							         data_Parameter[4] = 4;					
					        }

					        Read_DriveDoc.WriteRangePara_IV(data_Parameter, i, IDX_Para, MotorControlSoft_VersionNO);
				        }
				        else { ReadSet_Ok = false; }
			        }

			        /// List parameter numbers of selected group
			        for (int IDX_Para = 0; ReadSet_Ok && IDX_Para < Read_DriveDoc.ReadListPara_Number(i); 
                        IDX_Para++)
			        {
				        MainWindow.ProgressBar_Update(ProgNum++);
				        int ParaNO = Read_DriveDoc.ReadListPara_ParaNO(i, IDX_Para);
				        string cmdResponse = "";
				        string strMessage = Read_DriveDoc.Get_CmdYContents(j, ParaNO);

				        if (strMessage == null)	continue;						
				
				        int comm_rt = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressRead,
					        6, strMessage, 
					        ref cmdResponse, 5, Mark_SynMess_Exist);
				
				        if (comm_rt == 0)
				        {
					        int[] data_Parameter 
                                = Read_DriveDoc.DecodeReply(SerialComm.cmdStructures, cmdResponse, 
                                6, 
                                j, ParaNO, false);

					        Read_DriveDoc.WriteListPara_IV(data_Parameter, i, IDX_Para);
				        }
				        else { ReadSet_Ok = false; }
			        }
		        }			

		        for (int i = 0; ReadSet_Ok && i < ParaDoc_Drive.NUMBER_EXTRAGROUPS; i++)			/// Each parameter group	
		        {
			        int j = i + 5;
			        for (int IDX_Para = 0; ReadSet_Ok && IDX_Para < Read_DriveDoc.ReadExtraPara_Number(i); 
                        IDX_Para++)
			        {
				        MainWindow.ProgressBar_Update(ProgNum++);
				
				        // Extra parameters are requested with the group digit followed by the
				        // parameter digit, so the third parameter of the first extra group is
				        // "53". Only decoded element 0 is stored.
				        int ParaNO = IDX_Para + 1;
				        
				        string cmdResponse = "";
				        string strMessage = "";

				        strMessage = strMessage + Convert.ToChar('0' + j);
				        strMessage = strMessage + Convert.ToChar('0' + ParaNO);

				        int comm_rt = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressRead,
					        6, strMessage, 
					        ref cmdResponse, 5, Mark_SynMess_Exist);

				        if (comm_rt == 0)
				        {
					        int[] data_Parameter = Read_DriveDoc.DecodeReply(SerialComm.cmdStructures, 
						        cmdResponse, 6,
                                j, ParaNO, false);

					        Read_DriveDoc.WriteExtraPara_IV(data_Parameter[0], i, IDX_Para);
				        }
				        else { ReadSet_Ok = false; }
			        }
		        }
		    
		        /// Original motor control software version below 2.20
		        if (ReadSet_Ok && MotorControlSoft_VersionNO < (int)ParaDoc_Drive.DSPVersion.DSP_220 
                    && WelrobexPowerRating.DriveType != 2)
			    {				
			        // For software from DSP_104 up to, but not including, DSP_220 on types other
			        // than 2, the values are rearranged. Extra slot 2 is multiplied by 10, slot 4
			        // takes slot 5's value, and slot 5 takes the range value at group index 3,
			        // parameter index 2. That range entry is then rewritten with the old slot 4
			        // value as element 0, followed by fixed elements. Below DSP_104, the same
			        // range entry is written from fixed values only.
			        if (MotorControlSoft_VersionNO >= (int)ParaDoc_Drive.DSPVersion.DSP_104)
			        {
				        int TempInt = Read_DriveDoc.ReadExtraPara_IV(0, 2);
				        TempInt = TempInt * 10;
				        Read_DriveDoc.WriteExtraPara_IV(TempInt, 0, 2);

				        TempInt = Read_DriveDoc.ReadExtraPara_IV(0, 4);
				        int TempInt1 = Read_DriveDoc.ReadExtraPara_IV(0, 5);
				        Read_DriveDoc.WriteExtraPara_IV(TempInt1, 0, 4);
				        TempInt1 = Read_DriveDoc.ReadRangePara_Current_IV(3, 2);
				        Read_DriveDoc.WriteExtraPara_IV(TempInt1, 0, 5);

				        int[] TempArray = new int[6];

				        TempArray[0] = TempInt;	TempArray[1] = 99; 
				        TempArray[2] = 50; TempArray[3] = 2; 
				        TempArray[4] = 3;

				        Read_DriveDoc.WriteRangePara_IV(TempArray, 3, 2, MotorControlSoft_VersionNO);
			        }
			        else
			        {
				        int[] TempArray1 = new int[6];
				        TempArray1[0] = 85;	TempArray1[1] = 99; TempArray1[2] = 50; 
				        TempArray1[3] = 2; TempArray1[4] = 3;

				        Read_DriveDoc.WriteRangePara_IV(TempArray1, 3, 2, MotorControlSoft_VersionNO);
			        }
			    }

		        // Group 0 is read last; each request is built from group digit 0 and the parameter
		        // number.
		        if (ReadSet_Ok)
		        {
		            /// List parameter numbers of group 0
		            MainWindow.ProgressBar_Update(ProgNum);
                    int IDX_Group = 0;
		            for (int IDX_Para = 0; ReadSet_Ok && IDX_Para < ParaDoc_Drive.ParaNO_Group0; IDX_Para++)
		            {
			            MainWindow.ProgressBar_Update(ProgNum++);

			            int ParaNO = Read_DriveDoc.ReadGroup0Para_ParaNO(IDX_Para);
			            string cmdResponse = "";
			            string strMessage = "";

			            strMessage = strMessage + Convert.ToChar('0' + IDX_Group);
			            strMessage = strMessage + Convert.ToChar('0' + ParaNO);

			            int comm_rt = SerialComm.CommunicateWithDrive_OPBusPlus(DriveAddressRead,
				            6, strMessage, 
				            ref cmdResponse, 5, Mark_SynMess_Exist);

			            if (comm_rt == 0)
			            {
				            int[] data_Parameter = Read_DriveDoc.DecodeReply(SerialComm.cmdStructures, 
					            cmdResponse, 6, 
                                IDX_Group, ParaNO, false);

				            Read_DriveDoc.WriteGroup0Para_IV(data_Parameter, IDX_Para);
			            }
			            else { ReadSet_Ok = false; }
		            }

		            if (ReadSet_Ok)
		                MainWindow.ProgressBar_Update(ProgNum);
		        }

		        if (ReadSet_Ok)
		        {
			        // On success, the address that was read becomes the selected drive, and the
			        // window is told that the document came from the drive.
			        DriveSelected = DriveAddressRead;							
			
			        /// Doc has been read from drive
			        MainWindow.mark_DocumentFromDrive = true;	

			        /// Convert parameters from PC to drive pattern. 
			        /// called by ParameterAccess.Thread
			        Read_DriveDoc.WriteParaSet_ConvertInternalValue();
			        // Both conversions run on the new document before it replaces DriveDoc.
			        Read_DriveDoc.WriteGroup0_ConvertInternalValue();

			        /// Five and six parameters group are valid
			        Read_DriveDoc.group5_6_Valid = true;

			        // The shared document is replaced first and the configured drive type updated
			        // after it, so later writes and downloads check against the type just read.
			        driveDoc = Read_DriveDoc;

			        MainForm.Configurations.DriveType = WelrobexPowerRating.DriveType;
			        MainForm.Configurations.PowerUnit = WelrobexPowerRating.PowerUnit;
		        }
		        else
		        {
			        // A failed read leaves DriveDoc unchanged but sets the selection to -1.
			        DriveSelected = -1;

			        /// Doc has been read from drive unsuccessfully
			        MainWindow.mark_DocumentFromDrive = false;
		        }

		        // Called after both success and failure; it is skipped only when no drive exists.
		        MainWindow.DisplayComponents_ReadParaSet_Finish(ReadSet_Ok);
	        }
        }

        /// <summary>
        /// Requires ParameterAccess_Start to have created the thread. Abort raises
        /// ThreadAbortException in the worker, whose finally block then runs CleanUpResource.
        /// </summary>
        public void Threads_Abort()
        {
            Thread_ParameterAccess.Abort();
        }

        /// <summary>
        /// The thread is aborted and joined before the port is closed, so the worker has stopped
        /// using the port by the time it closes; the window then goes offline.
        /// </summary>
        public void ParameterAccess_Stop()
        {
            Threads_Abort();

            Thread_ParameterAccess.Join();

            SerialComm.ComPort_Close();

            Console.WriteLine("Parameter access thread finished");
            
            MainWindow.ReturnOffLine();
        }

        /// <summary>
        /// Besides callers of this property, ReadParameterSet assigns through it after a successful
        /// read.
        /// </summary>
        public ParaDoc_Drive driveDoc { get { return DriveDoc; } set { DriveDoc = value; } }
        #endregion

        public void Dispose()
        { 
        }
    }
}
