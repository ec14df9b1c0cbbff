/*
 * Drives MainForm against drives run through DriveBus and checks the results in the cells of
 * listView_DriveStatus. Buttons are clicked only once they are enabled. A DialogDriver collects
 * the text of any message box the program opens, so the test can assert on it. Every test ends
 * with GoOffLine inside its using blocks.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SolriTo;
using Xunit;

namespace DriveManager.Tests
{
	/// <summary>
	/// Monitor and control through MainForm and MonitorControlDrive to the drive stand-in.
	/// </summary>
	public class MonitorTests
	{
		private static ListView DriveStatus(MainForm mainForm)
		{
			return (ListView)DialogDriver.Find(mainForm,"listView_DriveStatus");
		}

		/// <summary>
		/// Row is the drive, in bus order; column 1 is the status, 2 the speed and 6 a voltage.
		/// </summary>
		private static string Cell(MainForm mainForm,int row,int column)
		{
			return DriveStatus(mainForm).Items[row].SubItems[column].Text;
		}

		/// <summary>
		/// Waits for the button first, because PerformClick does nothing on a disabled button.
		/// </summary>
		private static void Click(MainForm mainForm,string button)
		{
			OnlineTests.WaitFor(() => DialogDriver.Find(mainForm,button).Enabled);
			((Button)DialogDriver.Find(mainForm,button)).PerformClick();
		}

		private static MainForm Monitor(int com,int rows)
		{
			// Set before MainForm is constructed, because SerialCommunication_Local builds its
			// port from this value.
			MainForm.Configurations.LocalCOM=com;
			MainForm mainForm=new MainForm();
			mainForm.Show();
			mainForm.GoOnLine_MonitorControl();
			// Returns only once the expected number of rows exists and the last row shows a
			// status, that is, every drive has been read once.
			OnlineTests.WaitFor(() => DriveStatus(mainForm).Items.Count==rows && Cell(mainForm,rows-1,1)!="");
			return mainForm;
		}

		[Fact]
		public void MonitorStartSetSpeedStopAndGlobalControl()
		{
			using(new DriveBus(15,"1:VTC","5:3GV"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Monitor(15,2))
			{
				// the port is opened once, not again on each pass: it goes on without its name
				File.Delete(Path.Combine(DriveBus.Folder,"COM15"));
				Assert.Equal("Stopped",Cell(mainForm,0,1));
				Assert.Equal("Stopped",Cell(mainForm,1,1));
				Assert.Equal("0.0Hz",Cell(mainForm,1,2));
				// The drive reports 540 plus its tick count modulo 5, so this cell reads 540 to
				// 544 V.
				Assert.Matches("^54[0-4]V$",Cell(mainForm,1,6));

				// Unchecked rows are left out of the commands; only drive 1 should start.
				DriveStatus(mainForm).Items[1].Checked=false;
				Click(mainForm,"button_Start");
				OnlineTests.WaitFor(() => Cell(mainForm,0,1)=="Running" && Cell(mainForm,0,2)!="0.0Hz");
				Assert.Equal("Stopped",Cell(mainForm,1,1));

				DialogDriver.Find(mainForm,"textBox_Speed").Text="200";
				Click(mainForm,"button_SetSpeed");
				OnlineTests.WaitFor(() => driver.Messages.Count==1);
				// 200 is outside the ±50.0 Hz limit, so a message box opens and the DialogDriver
				// keeps its text.
				Assert.Equal("Speed is out of range. Please select a value between -50.0 and 50.0",driver.Messages[0]);
				DialogDriver.Find(mainForm,"textBox_Speed").Text="25";
				Click(mainForm,"button_SetSpeed");
				// The speed ramps in steps, so the test waits until it reaches exactly 25.0Hz.
				OnlineTests.WaitFor(() => Cell(mainForm,0,2)=="25.0Hz");

				Click(mainForm,"button_Stop");
				OnlineTests.WaitFor(() => Cell(mainForm,0,1)=="Stopped");

				DriveStatus(mainForm).Items[1].Checked=true;
				((CheckBox)DialogDriver.Find(mainForm,"checkBox_GlobalControl")).Checked=true;
				Click(mainForm,"button_Start");
				OnlineTests.WaitFor(() => Cell(mainForm,0,1)=="Running" && Cell(mainForm,1,1)=="Running");
				mainForm.GoOffLine();
				Assert.False(DialogDriver.Find(mainForm,"panel_Monitor").Visible);
			}
		}

		[Fact]
		public void TrippedDriveResetsAndDriveNotEnabledCannotStart()
		{
			using(new DriveBus(5,"3:3GV:tripped=6","4:GP:disabled"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Monitor(5,2))
			{
				// Trip code 6 is expected to show as "Tripped" followed by TRIPDES_TEMPERATURE.
				Assert.Equal("Tripped"+SerialCommunication.TRIPDES_TEMPERATURE,Cell(mainForm,0,1));
				DriveStatus(mainForm).Items[1].Checked=false;
				Click(mainForm,"button_Reset");
				OnlineTests.WaitFor(() => Cell(mainForm,0,1)=="Stopped");

				DriveStatus(mainForm).Items[1].Checked=true;
				DriveStatus(mainForm).Items[0].Checked=false;
				Click(mainForm,"button_Start");
				OnlineTests.WaitFor(() => driver.Messages.Count==1);
				// The disabled drive answers Start with error 6, which the program reports in this
				// message while the drive stays stopped.
				Assert.Equal("Drive not enabled and can't start.",driver.Messages[0]);
				Assert.Equal("Stopped",Cell(mainForm,1,1));
				mainForm.GoOffLine();
			}
		}

		[Fact]
		public void SwitchToParameterAccessReadsTheCheckedDrive()
		{
			using(new DriveBus(5,"1:VTC","5:3GV"))
			using(MainForm mainForm=Monitor(5,2))
			{
				DriveStatus(mainForm).Items[0].Checked=false;
				mainForm.GoOnLine_ParameterAccess();
				// Only drive 5 (3GV, type index 0) is checked, so parameter access reads that
				// drive's set, yet both drives stay selectable as targets.
				OnlineTests.WaitFor(() => OnlineTests.Status(mainForm)[0].Text=="Parameter set read from drive 5");
				Assert.Equal(0,MainForm.Configurations.DriveType);
				Assert.Equal(2,((ComboBox)DialogDriver.Find(mainForm,"comboBox_TargetDrive")).Items.Count);
				Assert.False(DialogDriver.Find(mainForm,"panel_Monitor").Visible);
				mainForm.GoOffLine();
			}
		}

		[Fact]
		public void MasterDriveHoldsTheControlsBack()
		{
			using(new DriveBus(5,"1:VTC:master"))
			using(MainForm mainForm=Monitor(5,1))
			{
				// A master drive keeps broadcasting its synchronisation message, and the program
				// answers by keeping Start disabled.
				OnlineTests.WaitFor(() => DialogDriver.Find(mainForm,"label_ControlInformation").Text=="Master drive on the bus: control held back");
				Assert.False(DialogDriver.Find(mainForm,"button_Start").Enabled);
				Assert.Equal("Stopped",Cell(mainForm,0,1));
				mainForm.GoOffLine();
			}
		}
	}
}
