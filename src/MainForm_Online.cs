/*
 * Adds the online part of the main window: a Drive menu, a hidden panel with a target-drive list,
 * and the handlers that start, steer and end parameter access through a ParameterAccess object.
 * The UI-thread handlers do not talk to the drive themselves. They set ParaAccess's mark_ fields,
 * plus any data those need, to request a search, read, download or single write. The public
 * DisplayComponents_ methods wrap their work in UI, so they can be called from another thread.
 * They report start and finish to the window and update the drive list, the progress bar and the
 * status text. ReturnOffLine is the one place that clears ParaAccess and MonitorControl and hides
 * the panels again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Main window: online parameter access through ParameterAccess. The members that its thread
	/// calls run on the window's thread.
	/// </summary>
	public partial class MainForm
	{
		#region controls
		private System.Windows.Forms.ToolStripMenuItem menuItem_Drive;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ParameterAccess;
		private System.Windows.Forms.ToolStripMenuItem menuItem_SearchDrive;
		private System.Windows.Forms.ToolStripMenuItem menuItem_ReadParaSet;
		private System.Windows.Forms.ToolStripMenuItem menuItem_DownParaSet;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Offline;
		private System.Windows.Forms.Panel panel_Online;
		private System.Windows.Forms.Label label_TargetDrive;
		private System.Windows.Forms.ComboBox comboBox_TargetDrive;
		#endregion

		/// <summary>
		/// Non-null only while parameter access is online. IsOnline and the menu states are derived
		/// from it, and only ReturnOffLine sets it back to null.
		/// </summary>
		private ParameterAccess ParaAccess;
		/// <summary>
		/// True when the shown document is taken to be the drive's own set. It is set after a
		/// successful download and cleared by DriveDoc_NewEmpty. It gates single-parameter writes
		/// and live group 0 updates.
		/// </summary>
		private bool Mark_DocumentFromDrive=false;
		/// <summary>
		/// One flag per bus address 0-63. A search result replaces this array reference, and
		/// Drive_AddressChanged edits whichever array is held.
		/// </summary>
		private bool[] DrivesFound=new bool[64];
		/// <summary>
		/// Bus address of each entry in comboBox_TargetDrive, in the same order, so a combo index
		/// maps to an address.
		/// </summary>
		private List<int> DrivesListed=new List<int>();
		/// <summary>
		/// True while the code itself refills or reselects the combo, so SelectedIndexChanged does
		/// not treat it as a user choice.
		/// </summary>
		private bool DrivesListing=false;
		/// <summary>
		/// Last combo index the user's choice was accepted for, used to roll back a refused change.
		/// </summary>
		private int DrivesList_Selected=-1;

		private void InitializeComponent_Online()
		{
			this.menuItem_Drive=new System.Windows.Forms.ToolStripMenuItem("&Drive");
			this.menuItem_ParameterAccess=new System.Windows.Forms.ToolStripMenuItem("&Parameter access online",null,new System.EventHandler(this.menuItem_ParameterAccess_Click));
			this.menuItem_SearchDrive=new System.Windows.Forms.ToolStripMenuItem("&Search drives",null,new System.EventHandler(this.menuItem_SearchDrive_Click));
			this.menuItem_ReadParaSet=new System.Windows.Forms.ToolStripMenuItem("&Read parameter set from drive",null,new System.EventHandler(this.menuItem_ReadParaSet_Click));
			this.menuItem_DownParaSet=new System.Windows.Forms.ToolStripMenuItem("D&ownload parameter set to drive",null,new System.EventHandler(this.menuItem_DownParaSet_Click));
			this.menuItem_Offline=new System.Windows.Forms.ToolStripMenuItem("O&ffline",null,new System.EventHandler(this.menuItem_Offline_Click));
			this.panel_Online=new System.Windows.Forms.Panel();
			this.label_TargetDrive=new System.Windows.Forms.Label();
			this.comboBox_TargetDrive=new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// menuItem_Drive
			// 
			this.menuItem_Drive.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																									this.menuItem_ParameterAccess,
																									this.menuItem_SearchDrive,
																									this.menuItem_ReadParaSet,
																									this.menuItem_DownParaSet,
																									new System.Windows.Forms.ToolStripSeparator(),
																									this.menuItem_Offline});
			// The Drive menu goes at position 2 of the main menu strip.
			this.menuStrip_Main.Items.Insert(2,this.menuItem_Drive);
			// 
			// panel_Online
			// 
			this.label_TargetDrive.Location=new System.Drawing.Point(8,8);
			this.label_TargetDrive.Size=new System.Drawing.Size(90,20);
			this.label_TargetDrive.Text="Target drive";
			this.comboBox_TargetDrive.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_TargetDrive.Location=new System.Drawing.Point(100,5);
			this.comboBox_TargetDrive.Name="comboBox_TargetDrive";
			this.comboBox_TargetDrive.Size=new System.Drawing.Size(160,24);
			this.comboBox_TargetDrive.SelectedIndexChanged+=new System.EventHandler(this.comboBox_TargetDrive_SelectedIndexChanged);
			this.panel_Online.Controls.Add(this.label_TargetDrive);
			this.panel_Online.Controls.Add(this.comboBox_TargetDrive);
			this.panel_Online.Dock=System.Windows.Forms.DockStyle.Top;
			this.panel_Online.Height=34;
			this.panel_Online.Name="panel_Online";
			// Stays hidden until DisplayGUI_DriveParameterRealtimeAccess shows it online.
			this.panel_Online.Visible=false;
			this.Controls.Add(this.panel_Online);
			// The panel is docked at the top, and its z-order slot 1 decides how it stacks against
			// the window's other docked controls.
			this.Controls.SetChildIndex(this.panel_Online,1);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs the method on the window's thread.
		/// </summary>
		private void UI(MethodInvoker method)
		{
			// Invoke is synchronous, so a caller on another thread waits until the delegate has
			// run on the window's thread.
			if(InvokeRequired)
				Invoke(method);
			else
				method();
		}

		public bool IsOnline
		{
			get
			{
				return ParaAccess!=null || MonitorControl!=null;
			}
		}

		private void DisplayComponents_Menus()
		{
			// A mode's menu item is enabled only when that mode is not running. Parameter access
			// stays selectable while monitoring, and GoOnLine_ParameterAccess then switches over.
			menuItem_ParameterAccess.Enabled=ParaAccess==null;
			menuItem_MonitorControl.Enabled=MonitorControl==null;
			menuItem_SearchDrive.Enabled=IsOnline;
			menuItem_ReadParaSet.Enabled=ParaAccess!=null;
			menuItem_DownParaSet.Enabled=ParaAccess!=null;
			menuItem_Offline.Enabled=IsOnline;
		}

		private void DisplayComponents_Status(string status)
		{
			statusBarPanel_Status.Text=status;
		}

		/// <summary>
		/// Touches the ProgressBar directly, so it is only called from inside UI delegates.
		/// </summary>
		private void ProgressBar_Start(int maximum)
		{
			progressBar_Main.Value=0;
			progressBar_Main.Maximum=maximum;
		}

		public void ProgressBar_Update(int value)
		{
			// The value must lie within 0 and the Maximum set by ProgressBar_Start; otherwise
			// ProgressBar throws ArgumentOutOfRangeException.
			UI(delegate { progressBar_Main.Value=value; });
		}

		private static int ParaSet_Count()
		{
			// Sums the per-group counts in NUMBER_PARAS; for counts {10,20} the result is 30.
			int count=0;
			foreach(int number in ParaDoc_Drive.NUMBER_PARAS)
				count+=number;
			return count;
		}

		public void MainWindow_Enable(bool enable)
		{
			UI(delegate { Enabled=enable; });
		}

		public bool mark_DocumentFromDrive
		{
			get
			{
				return Mark_DocumentFromDrive;
			}
			set
			{
				Mark_DocumentFromDrive=value;
			}
		}

		#region going online and offline
		public void GoOnLine_ParameterAccess()
		{
			// When monitoring is online, the switch is handed to Switch_ParameterAccess instead of
			// opening a second session.
			if(MonitorControl!=null)
			{
				Switch_ParameterAccess();
				return;
			}
			// Going online is dropped when DocumentModified_Save returns false.
			if(!DocumentModified_Save())
				return;
			ParaAccess=new ParameterAccess(DriveDoc,this,true,new bool[64],false,false,-1);
			ParaAccess.ParameterAccess_Start();
		}

		public void DisplayGUI_DriveParameterRealtimeAccess()
		{
			UI(delegate
			{
				panel_Online.Visible=true;
				DisplayComponents_Menus();
				DisplayComponents_Status("Online: parameter access");
			});
		}

		public void GoOffLine()
		{
			// Only asks the running session to stop. Fields and panels are cleared later, in
			// ReturnOffLine.
			if(ParaAccess!=null)
				ParaAccess.ParameterAccess_Stop();
			else if(MonitorControl!=null)
				MonitorControl.MonitorControlDrive_Stop();
		}

		/// <summary>
		/// Back to the offline window once the thread has ended (or is ending).
		/// </summary>
		public void ReturnOffLine()
		{
			UI(delegate
			{
				// Both sessions are cleared here, so IsOnline becomes false before the menus are
				// refreshed.
				ParaAccess=null;
				MonitorControl=null;
				panel_Online.Visible=false;
				panel_Monitor.Visible=false;
				Controls_Enable(false);
				progressBar_Main.Value=0;
				statusBarPanel_COMPort.Text="COM"+Configurations.LocalCOM.ToString();
				DisplayComponents_Menus();
				DisplayComponents_Status("Offline");
			});
		}
		#endregion

		#region drives found
		public void DriveDoc_NewEmpty()
		{
			UI(delegate
			{
				DriveDoc=new ParaDoc_Drive();
				Mark_DocumentFromDrive=false;
				DisplayComponents_Document();
			});
		}

		public void DisplayComponents_SearchDrive_ParaAccess_Start(string COMPortName)
		{
			UI(delegate
			{
				// The C# literal is the text \\.\, so "\\.\COM12" is shown as "COM12".
				DisplayComponents_Status("Searching drives on "+COMPortName.Replace("\\\\.\\","")+"...");
				// One progress step per bus address, 64 in all.
				ProgressBar_Start(DrivesFound.Length);
			});
		}

		public void DisplayComponents_SearchDrive_ParaAccess_Finish(bool driveExist,bool[] drivesPresent)
		{
			// -1 is never in DrivesListed, so DrivesList_Display falls back to the first drive
			// listed.
			DisplayComponents_SearchDrive_ParaAccess_Finish(driveExist,drivesPresent,-1);
		}

		public void DisplayComponents_SearchDrive_ParaAccess_Finish(bool driveExist,bool[] drivesPresent,int driveSelected)
		{
			UI(delegate
			{
				DrivesFound=drivesPresent;
				DrivesList_Display(driveSelected);
				// The count shown is taken from the rebuilt list, not from driveExist.
				DisplayComponents_Status(driveExist?DrivesListed.Count.ToString()+" drive(s) found":"No drive found");
			});
		}

		/// <summary>
		/// Lists the drives found, that with the address given selected (else the first).
		/// </summary>
		private void DrivesList_Display(int driveSelected)
		{
			DrivesListing=true;
			comboBox_TargetDrive.Items.Clear();
			DrivesListed.Clear();
			for(int i=0;i<DrivesFound.Length;i++)
				if(DrivesFound[i])
				{
					DrivesListed.Add(i);
					comboBox_TargetDrive.Items.Add("Drive "+i.ToString());
				}
			if(DrivesListed.Count>0)
				comboBox_TargetDrive.SelectedIndex=Math.Max(0,DrivesListed.IndexOf(driveSelected));
			// When no drive was found, nothing is selected and TargetDriveAddress returns -1.
			DrivesListing=false;
		}

		/// <summary>
		/// Address of the drive selected as the target; -1 when none.
		/// </summary>
		public int TargetDriveAddress
		{
			get
			{
				if(InvokeRequired)
					return (int)Invoke(new Func<int>(delegate { return TargetDriveAddress; }));
				int index=comboBox_TargetDrive.SelectedIndex;
				return index<0?-1:DrivesListed[index];
			}
		}

		/// <summary>
		/// False when another drive found on the bus already has that address.
		/// </summary>
		public bool Judge_ChangeAddressPermitted(int address)
		{
			// Permitted when the address is outside 0-63, is free, or is the target's own. With
			// drives 3 and 7 found and 3 targeted: 7 gives false, while 3 and 10 give true.
			return !(address>=0 && address<DrivesFound.Length && DrivesFound[address] && address!=TargetDriveAddress);
		}

		private void Drive_AddressChanged(int address)
		{
			// Moves the found flag from the target's old address to the new one and relists with
			// the new address selected. The new address must lie within DrivesFound, and nothing
			// changes when no target is selected.
			int oldAddress=TargetDriveAddress;
			if(address==oldAddress || oldAddress==-1)
				return;
			DrivesFound[oldAddress]=false;
			DrivesFound[address]=true;
			DrivesList_Display(address);
		}

		private void comboBox_TargetDrive_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			// Only a user's choice while parameter access is online counts. A refused save
			// restores the previous index under DrivesListing; otherwise a read of the newly
			// chosen drive's set is requested.
			if(!DrivesListing && ParaAccess!=null)
			{
				if(!DocumentModified_Save())
				{
					DrivesListing=true;
					comboBox_TargetDrive.SelectedIndex=DrivesList_Selected;
					DrivesListing=false;
					return;
				}
				ParaAccess.mark_ReadParaSet=true;
			}
			// Reached for both accepted and programmatic changes, so it always holds the current
			// index.
			DrivesList_Selected=comboBox_TargetDrive.SelectedIndex;
		}
		#endregion

		#region parameter set from and to the drive
		public void DisplayComponents_ReadParaSet_Start(string COMPortName)
		{
			UI(delegate
			{
				DisplayComponents_Status("Reading the parameter set from drive "+TargetDriveAddress.ToString()+"...");
				// Total steps are all parameters of the set plus the group 5, group 6 and group 0
				// counts.
				ProgressBar_Start(ParaSet_Count()+ParaDoc_Drive.PARANUMBER_GROUP5+ParaDoc_Drive.PARANUMBER_GROUP6+ParaDoc_Drive.ParaNO_Group0);
			});
		}

		public void DisplayComponents_ReadParaSet_Finish(bool readSet_OK)
		{
			UI(delegate
			{
				if(readSet_OK)
				{
					// The set read by ParaAccess becomes the window's document before the display
					// is rebuilt.
					DriveDoc=ParaAccess.driveDoc;
					Document_Replaced();
					Group_Shown_Changed();
					DisplayComponents_Status("Parameter set read from drive "+TargetDriveAddress.ToString());
				}
				else
					DisplayComponents_Status("Failed to read the parameter set from drive "+TargetDriveAddress.ToString());
			});
		}

		public void DisplayComponents_ReadParaSet_Finish()
		{
			UI(delegate
			{
				// Recomputes whether live group 0 updates are wanted and shows the plain online
				// status.
				Group_Shown_Changed();
				DisplayComponents_Status("Online: drive "+TargetDriveAddress.ToString());
			});
		}

		public void DisplayComponents_WriteParameter_Start(string COMPortName)
		{
			UI(delegate { DisplayComponents_Status("Writing the parameter to drive "+TargetDriveAddress.ToString()+"..."); });
		}

		public void DisplayComponents_WriteParameter_Finish(bool feedBackOK,string errMess,bool addressParaChanged,int driveAddress)
		{
			UI(delegate
			{
				if(!feedBackOK)
				{
					DisplayComponents_Status("Failed to write the parameter to drive "+TargetDriveAddress.ToString());
					MessageBox.Show(errMess,CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				// When the written parameter changed the drive's address, the list is rebuilt so
				// the target follows it.
				if(addressParaChanged)
					Drive_AddressChanged(driveAddress);
				DisplayComponents_Status("Parameter written to drive "+TargetDriveAddress.ToString());
			});
		}

		public void DisplayComponents_DownParaSet_ParaAccess_Start(string COMPortName,bool group5_6_Valid)
		{
			UI(delegate
			{
				DisplayComponents_Status("Downloading the parameter set to drive "+TargetDriveAddress.ToString()+"...");
				// Groups 5 and 6 are counted only when group5_6_Valid, plus one further step.
				ProgressBar_Start(ParaSet_Count()+(group5_6_Valid?ParaDoc_Drive.PARANUMBER_GROUP5+ParaDoc_Drive.PARANUMBER_GROUP6:0)+1);
			});
		}

		public void DisplayComponents_DownParaSet_ParaAccess_Finish(bool feedBackOK,string errMess,bool addressParaChanged,int driveAddress)
		{
			UI(delegate
			{
				if(!feedBackOK)
				{
					DisplayComponents_Status("Failed to download the parameter set to drive "+TargetDriveAddress.ToString());
					// An empty errMess is replaced by a general message so the box is never blank.
					MessageBox.Show(errMess==""?"Failed to download Parameter Set to drive.":errMess,CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				if(addressParaChanged)
					Drive_AddressChanged(driveAddress);
				// After a download the document and the drive hold the same set, so later edits
				// are written to the drive.
				Mark_DocumentFromDrive=true;
				Group_Shown_Changed();
				DisplayComponents_Status("Parameter set downloaded to drive "+TargetDriveAddress.ToString());
			});
		}

		/// <summary>
		/// Writes a parameter changed in the window to the drive when the set is the drive's.
		/// </summary>
		private void Parameter_Changed(bool rangePara,int groupIndex,int paraIndex,int paraNO)
		{
			// Edits go to the drive only when online and the document is the drive's set.
			if(ParaAccess==null || !Mark_DocumentFromDrive)
				return;
			ParaAccess.paraType_Range=rangePara;
			ParaAccess.groupIndex_Write=groupIndex;
			ParaAccess.paraIndex_Write=paraIndex;
			// Group numbers start at 1, so groupIndex 1 is sent as group 2. mark_WritePara is set
			// last, after every field it needs.
			ParaAccess.groupNO_Write=groupIndex+1;
			ParaAccess.paraNO_Write=paraNO;
			ParaAccess.mark_WritePara=true;
		}

		/// <summary>
		/// Live values of group 0 from the drive while group 0 of the drive's set is shown.
		/// </summary>
		private void Group_Shown_Changed()
		{
			if(ParaAccess!=null)
				ParaAccess.mark_UpdateGroup0=(0==GroupShown && Mark_DocumentFromDrive);
		}

		public void Update_Group0Display()
		{
			UI(delegate
			{
				// Live values are redrawn only when group 0 is still the group shown.
				if(0==GroupShown)
					DisplayComponents_Document();
			});
		}
		#endregion

		#region menus
		private void menuItem_ParameterAccess_Click(object sender,System.EventArgs e)
		{
			GoOnLine_ParameterAccess();
		}

		private void menuItem_SearchDrive_Click(object sender,System.EventArgs e)
		{
			// In monitor mode the search is requested without asking to save the document.
			if(MonitorControl!=null)
				MonitorControl.mark_SearchDrive=true;
			else if(ParaAccess!=null && DocumentModified_Save())
				ParaAccess.mark_SearchDrive=true;
		}

		private void menuItem_ReadParaSet_Click(object sender,System.EventArgs e)
		{
			if(ParaAccess!=null && DocumentModified_Save())
				ParaAccess.mark_ReadParaSet=true;
		}

		private void menuItem_DownParaSet_Click(object sender,System.EventArgs e)
		{
			// Nothing is sent without a session or with an empty document. The current document is
			// handed to ParaAccess before the download flag is set.
			if(ParaAccess==null || DriveDoc.documentEmpty)
				return;
			ParaAccess.driveDoc=DriveDoc;
			ParaAccess.mark_DownParaSet=true;
		}

		private void menuItem_Offline_Click(object sender,System.EventArgs e)
		{
			GoOffLine();
		}
		#endregion
	}
}
