/*
 * Adds to the main window a monitor panel with a checkable list of the drives found and buttons to
 * start, stop, reset and set speed. GoOnLine_MonitorControl and Switch_ParameterAccess hand the
 * drives found, the existence flag and the selected drive between ParameterAccess and
 * MonitorControlDrive, stopping the old object before the new one starts. The monitoring object
 * reports through the Display and ListView members and reads the rows and check boxes through the
 * getters, which re-invoke themselves on the window's thread when called from another. The buttons
 * only set flags and the speed reference on MonitorControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Main window: monitor and control of the drives through MonitorControlDrive. The members that
	/// its thread calls run on the window's thread.
	/// </summary>
	public partial class MainForm
	{
		#region controls
		private System.Windows.Forms.ToolStripMenuItem menuItem_MonitorControl;
		private System.Windows.Forms.Panel panel_Monitor;
		private System.Windows.Forms.ListView listView_DriveStatus;
		private System.Windows.Forms.Panel panel_Control;
		private System.Windows.Forms.CheckBox checkBox_GlobalControl;
		private System.Windows.Forms.Button button_Start;
		private System.Windows.Forms.Button button_Stop;
		private System.Windows.Forms.Button button_Reset;
		private System.Windows.Forms.TextBox textBox_Speed;
		private System.Windows.Forms.Label label_SpeedUnit;
		private System.Windows.Forms.Button button_SetSpeed;
		private System.Windows.Forms.Label label_ControlInformation;
		#endregion

		/// <summary>
		/// Column titles; the Status column gets width 240, the others 66. Their count must equal
		/// Listview_DriveStatus_ColumnsNO, which the rows and the column check rely on.
		/// </summary>
		private static string[] Listview_DriveStatus_Columns=new string[Listview_DriveStatus_ColumnsNO]
			{"Address","Status","Speed","Current","Power","Temperature","DC voltage","Input 1","Input 2","Input 3","Input 4","Input 8"};

		private MonitorControlDrive MonitorControl;

		private void InitializeComponent_Monitor()
		{
			this.menuItem_MonitorControl=new System.Windows.Forms.ToolStripMenuItem("&Monitor and control",null,new System.EventHandler(this.menuItem_MonitorControl_Click));
			this.panel_Monitor=new System.Windows.Forms.Panel();
			this.listView_DriveStatus=new System.Windows.Forms.ListView();
			this.panel_Control=new System.Windows.Forms.Panel();
			this.checkBox_GlobalControl=new System.Windows.Forms.CheckBox();
			this.button_Start=new System.Windows.Forms.Button();
			this.button_Stop=new System.Windows.Forms.Button();
			this.button_Reset=new System.Windows.Forms.Button();
			this.textBox_Speed=new System.Windows.Forms.TextBox();
			this.label_SpeedUnit=new System.Windows.Forms.Label();
			this.button_SetSpeed=new System.Windows.Forms.Button();
			this.label_ControlInformation=new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// menuItem_MonitorControl
			// 
			this.menuItem_Drive.DropDownItems.Insert(1,this.menuItem_MonitorControl);
			// 
			// listView_DriveStatus
			// 
			this.listView_DriveStatus.CheckBoxes=true;
			this.listView_DriveStatus.Dock=System.Windows.Forms.DockStyle.Fill;
			this.listView_DriveStatus.FullRowSelect=true;
			this.listView_DriveStatus.GridLines=true;
			this.listView_DriveStatus.Name="listView_DriveStatus";
			this.listView_DriveStatus.View=System.Windows.Forms.View.Details;
			// 
			// panel_Control
			// 
			this.checkBox_GlobalControl.Location=new System.Drawing.Point(8,8);
			this.checkBox_GlobalControl.Name="checkBox_GlobalControl";
			this.checkBox_GlobalControl.Size=new System.Drawing.Size(110,22);
			this.checkBox_GlobalControl.Text="&Global control";
			this.button_Start.Location=new System.Drawing.Point(125,6);
			this.button_Start.Name="button_Start";
			this.button_Start.Text="St&art";
			this.button_Start.Click+=new System.EventHandler(this.button_Start_Click);
			this.button_Stop.Location=new System.Drawing.Point(205,6);
			this.button_Stop.Name="button_Stop";
			this.button_Stop.Text="Sto&p";
			this.button_Stop.Click+=new System.EventHandler(this.button_Stop_Click);
			this.button_Reset.Location=new System.Drawing.Point(285,6);
			this.button_Reset.Name="button_Reset";
			this.button_Reset.Text="&Reset";
			this.button_Reset.Click+=new System.EventHandler(this.button_Reset_Click);
			this.textBox_Speed.Location=new System.Drawing.Point(380,7);
			this.textBox_Speed.Name="textBox_Speed";
			this.textBox_Speed.Size=new System.Drawing.Size(70,22);
			this.label_SpeedUnit.Location=new System.Drawing.Point(452,10);
			this.label_SpeedUnit.Name="label_SpeedUnit";
			this.label_SpeedUnit.Size=new System.Drawing.Size(35,20);
			this.button_SetSpeed.Location=new System.Drawing.Point(490,6);
			this.button_SetSpeed.Name="button_SetSpeed";
			this.button_SetSpeed.Size=new System.Drawing.Size(85,23);
			this.button_SetSpeed.Text="Set sp&eed";
			this.button_SetSpeed.Click+=new System.EventHandler(this.button_SetSpeed_Click);
			this.label_ControlInformation.Location=new System.Drawing.Point(585,10);
			this.label_ControlInformation.Name="label_ControlInformation";
			this.label_ControlInformation.Size=new System.Drawing.Size(300,20);
			this.panel_Control.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.checkBox_GlobalControl,
																						this.button_Start,
																						this.button_Stop,
																						this.button_Reset,
																						this.textBox_Speed,
																						this.label_SpeedUnit,
																						this.button_SetSpeed,
																						this.label_ControlInformation});
			this.panel_Control.Dock=System.Windows.Forms.DockStyle.Bottom;
			this.panel_Control.Height=36;
			// 
			// panel_Monitor
			// 
			this.panel_Monitor.Controls.Add(this.listView_DriveStatus);
			this.panel_Monitor.Controls.Add(this.panel_Control);
			this.panel_Monitor.Dock=System.Windows.Forms.DockStyle.Top;
			this.panel_Monitor.Height=220;
			this.panel_Monitor.Name="panel_Monitor";
			// Hidden until DisplayGUI_MonitorControlDrive shows it; docked at the top, it sits
			// above the parameter list.
			this.panel_Monitor.Visible=false;
			this.Controls.Add(this.panel_Monitor);
			// Its place in the control order decides how it docks among the other docked controls.
			this.Controls.SetChildIndex(this.panel_Monitor,1);
			this.ResumeLayout(false);
			// The control buttons start disabled until DisplayComponents_ControlDrive_Start
			// enables them.
			Controls_Enable(false);
			DisplayComponents_Menus();
		}

		private void Controls_Enable(bool enable)
		{
			button_Start.Enabled=enable;
			button_Stop.Enabled=enable;
			button_Reset.Enabled=enable;
			button_SetSpeed.Enabled=enable;
		}

		#region going online
		public void GoOnLine_MonitorControl()
		{
			// From parameter access, its drives found, existence flag and selected drive are read
			// before it stops and are handed to the new monitor, with !driveExist as the third
			// argument.
			if(ParaAccess!=null)
			{
				bool[] drivesPresent=ParaAccess.drivePresent;
				bool driveExist=ParaAccess.mark_DriveExist;
				int driveSelected=ParaAccess.driveSelected;
				ParaAccess.ParameterAccess_Stop();
				MonitorControl=new MonitorControlDrive(DriveDoc,this,!driveExist,drivesPresent,driveExist,driveSelected);
			}
			else
				MonitorControl=new MonitorControlDrive(DriveDoc,this,true,new bool[64],false,-1);
			MonitorControl.MonitorControlDrive_Start();
		}

		/// <summary>
		/// From monitor and control to parameter access with the drives found, the checked drive as the target.
		/// </summary>
		private void Switch_ParameterAccess()
		{
			// Switch_Monitor_ParaAccess is called first, and the state is read before
			// MonitorControlDrive_Stop, then handed to the new ParameterAccess.
			MonitorControl.Switch_Monitor_ParaAccess();
			bool[] drivesPresent=MonitorControl.drivePresent;
			bool driveExist=MonitorControl.mark_DriveExist;
			bool readParaSet=MonitorControl.readParaSet;
			int driveSelected=MonitorControl.driveSelected;
			MonitorControl.MonitorControlDrive_Stop();
			ParaAccess=new ParameterAccess(DriveDoc,this,!driveExist,drivesPresent,driveExist,readParaSet,driveSelected);
			ParaAccess.ParameterAccess_Start();
		}

		public void DisplayGUI_MonitorControlDrive()
		{
			UI(delegate
			{
				panel_Monitor.Visible=true;
				DisplayComponents_Menus();
				DisplayComponents_Status("Online: monitor and control");
			});
		}

		public void DisplayComponents_SearchDrive_MonitorDrive_Start(string COMPortName)
		{
			UI(delegate
			{
				listView_DriveStatus.Items.Clear();
				Controls_Enable(false);
				// Removes the Win32 device prefix from the port name, e.g. "\\.\COM10" shows as
				// "COM10".
				DisplayComponents_Status("Searching drives on "+COMPortName.Replace("\\\\.\\","")+"...");
				ProgressBar_Start(DrivesFound.Length);
			});
		}

		public void DisplayComponents_SearchDrive_MonitorDrive_Finish(bool driveExist,bool[] drivesPresent)
		{
			DisplayComponents_SearchDrive_MonitorDrive_Finish(driveExist,drivesPresent,-1);
		}

		/// <summary>
		/// A checkable row for each drive found; the drive of parameter access checked (else all).
		/// </summary>
		public void DisplayComponents_SearchDrive_MonitorDrive_Finish(bool driveExist,bool[] drivesPresent,int driveAddressINAccessMode)
		{
			UI(delegate
			{
				DrivesFound=drivesPresent;
				listView_DriveStatus.Items.Clear();
				for(int i=0;i<drivesPresent.Length;i++)
					if(drivesPresent[i])
					{
						ListViewItem item=new ListViewItem(i.ToString());
						for(int j=1;j<Listview_DriveStatus_ColumnsNO;j++)
							item.SubItems.Add("");
						// A row is checked when no access-mode drive is given (-1), when that
						// address was not found, or when the row is that drive; e.g. drives 1 and
						// 3 found with 3 given checks only 3, with 5 given checks both.
						item.Checked=(-1==driveAddressINAccessMode || !drivesPresent[driveAddressINAccessMode] || i==driveAddressINAccessMode);
						listView_DriveStatus.Items.Add(item);
					}
				DisplayComponents_Status(driveExist?listView_DriveStatus.Items.Count.ToString()+" drive(s) found":"No drive found");
			});
		}
		#endregion

		#region drive status list
		public void ListView_DriveStatus_DisplayColumnsNeeded()
		{
			UI(delegate
			{
				// Columns are rebuilt only when their count differs, so repeated calls leave the
				// existing columns and their widths alone.
				if(listView_DriveStatus.Columns.Count==Listview_DriveStatus_ColumnsNO)
					return;
				listView_DriveStatus.Columns.Clear();
				foreach(string column in Listview_DriveStatus_Columns)
					listView_DriveStatus.Columns.Add(column,column==Listview_DriveStatus_Columns[1]?240:66,HorizontalAlignment.Left);
			});
		}

		public bool CheckBox_GlobalControl_Checked
		{
			get
			{
				// Called from another thread, the getter runs again through Invoke on the window's
				// thread and returns that result; the other getters below do the same.
				if(InvokeRequired)
					return (bool)Invoke(new Func<bool>(delegate { return CheckBox_GlobalControl_Checked; }));
				return checkBox_GlobalControl.Checked;
			}
		}

		public int ListView_DriveStatus_RowsNO
		{
			get
			{
				if(InvokeRequired)
					return (int)Invoke(new Func<int>(delegate { return ListView_DriveStatus_RowsNO; }));
				return listView_DriveStatus.Items.Count;
			}
		}

		public bool ListView_DriveStatus_SpecifiedRow_Checked_Judge(int row)
		{
			if(InvokeRequired)
				return (bool)Invoke(new Func<bool>(delegate { return ListView_DriveStatus_SpecifiedRow_Checked_Judge(row); }));
			return listView_DriveStatus.Items[row].Checked;
		}

		public void ListView_DriveStatus_SpecifiedRow_Checked_Set(int row,bool check)
		{
			UI(delegate { listView_DriveStatus.Items[row].Checked=check; });
		}

		public int ListView_DriveStatus_SpecifiedRow_DriveAddress(int row)
		{
			if(InvokeRequired)
				return (int)Invoke(new Func<int>(delegate { return ListView_DriveStatus_SpecifiedRow_DriveAddress(row); }));
			// The row's text is the drive address written when the search finished, so a row maps
			// back to its address.
			return Int32.Parse(listView_DriveStatus.Items[row].Text);
		}

		public int[] ListView_DriveStatus_RowsIndexChecked()
		{
			// CheckedIndices gives row numbers, not addresses;
			// ListView_DriveStatus_SpecifiedRow_DriveAddress maps a row to its address.
			if(InvokeRequired)
				return (int[])Invoke(new Func<int[]>(ListView_DriveStatus_RowsIndexChecked));
			List<int> rows=new List<int>();
			foreach(int row in listView_DriveStatus.CheckedIndices)
				rows.Add(row);
			return rows.ToArray();
		}

		public void ListView_DriveStatus_HighlightRowSelected(bool highlight,int row)
		{
			// Unhighlighting gives the row the list's own back color again.
			UI(delegate { listView_DriveStatus.Items[row].BackColor=highlight?Color.LightYellow:listView_DriveStatus.BackColor; });
		}

		/// <summary>
		/// Shows the status of the drive of that row from the replies to commands 3, 4 and 9.
		/// </summary>
		public void ListView_DriveStatus_SpecifiedRow_UpdateDisplay(int row,bool cmdCommSuccessful,string[] driveStatus_CmdReply,ref MonitorControlDrive.ControlInformation controlInfo)
		{
			// values stays null after a failed command, and the row then shows "No reply" under
			// Status with the other columns cleared; controlInfo changes only on success.
			string[] values=null;
			if(cmdCommSuccessful)
			{
				MonitorControlDrive.ControlInformation information=controlInfo;
				values=MonitorControl.ListView_DriveStatus_SpecifiedRow_GetDriveStatus(driveStatus_CmdReply,ref information);
				controlInfo=information;
			}
			UI(delegate
			{
				ListViewItem item=listView_DriveStatus.Items[row];
				for(int i=1;i<Listview_DriveStatus_ColumnsNO;i++)
					item.SubItems[i].Text=values==null?(i==1?"No reply":""):values[i];
			});
		}
		#endregion

		#region control
		public void DisplayComponents_ControlDrive_Start(MonitorControlDrive.ControlInformation controlInfo,bool synMessMaster_Exist)
		{
			UI(delegate
			{
				label_SpeedUnit.Text=controlInfo.SpeedUnit_SingleControl;
				// The buttons are enabled only when no master drive is on the bus and a speed unit
				// is known; with a null unit and no master the information label is left as it
				// was.
				Controls_Enable(!synMessMaster_Exist && controlInfo.SpeedUnit_SingleControl!=null);
				if(synMessMaster_Exist)
					label_ControlInformation.Text="Master drive on the bus: control held back";
				else if(controlInfo.SpeedUnit_SingleControl!=null)
					label_ControlInformation.Text="Maximum speed "+controlInfo.MaxSpeedLimit_SingleControl+controlInfo.SpeedUnit_SingleControl;
			});
		}

		private void button_Start_Click(object sender,System.EventArgs e)
		{
			// Start, stop and reset only set flags on MonitorControl; these handlers send nothing
			// themselves.
			MonitorControl.mark_SendStartCmd=true;
		}

		private void button_Stop_Click(object sender,System.EventArgs e)
		{
			MonitorControl.mark_SendStopCmd=true;
		}

		private void button_Reset_Click(object sender,System.EventArgs e)
		{
			MonitorControl.mark_SendResetCmd=true;
		}

		/// <summary>
		/// Sends the speed typed, in the unit shown, within the maximum speed, in the drive's speed units.
		/// </summary>
		private void button_SetSpeed_Click(object sender,System.EventArgs e)
		{
			float speed;
			// Parsed with en-US rules: a sign and a '.' decimal point are allowed, thousands
			// separators and exponents are rejected.
			if(!Single.TryParse(textBox_Speed.Text,System.Globalization.NumberStyles.AllowLeadingSign|System.Globalization.NumberStyles.AllowDecimalPoint,us,out speed))
			{
				MessageBox.Show("You can only input valid numeric number",CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			// The maximum is a string parsed with the same culture; any speed from minus to plus
			// that maximum is accepted.
			float maxSpeed=Single.Parse(MonitorControl.MaxSpeedLimit,us);
			if(Math.Abs(speed)>maxSpeed)
			{
				MessageBox.Show("Speed is out of range. Please select a value between -"+MonitorControl.MaxSpeedLimit+" and "+MonitorControl.MaxSpeedLimit,CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			int sfactor=MonitorControl.Sfactor_SingleControl;
			int pfactor=MonitorControl.Pfactor_SingleControl;
			// With pfactor 0 the speed is scaled by sfactor only; otherwise it is multiplied by
			// pfactor and sfactor and divided by 60, e.g. speed 50, pfactor 2, sfactor 10 gives
			// 16.67, rounded to 17.
			int speedValue=(int)Math.Round(pfactor==0?speed*sfactor:speed*pfactor*sfactor/60);
			// Sent as four hex digits of the 16-bit two's complement, e.g. 17 becomes "0011" and
			// -17 becomes "FFEF".
			MonitorControl.SpeedReference=String.Format("{0:X4}",(ushort)(short)speedValue);
			// The speed reference is stored before the flag is raised, so it is in place when the
			// flag is seen.
			MonitorControl.mark_SendSetspeedCmd=true;
		}

		private void menuItem_MonitorControl_Click(object sender,System.EventArgs e)
		{
			GoOnLine_MonitorControl();
		}
		#endregion
	}
}
