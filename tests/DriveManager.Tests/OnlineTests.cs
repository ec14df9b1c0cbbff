/*
 * Runs MainForm online against DriveBus instances opened on numbered COM ports, with drives given
 * as address:type strings, and against a port with none. The form does its drive work in the
 * background. Each test therefore waits with WaitFor on the first status panel, the parameter list
 * or the DialogDriver's messages while the message loop is pumped. Port and drive type go through
 * the static MainForm.Configurations, and each test that went online calls GoOffLine before the
 * form is disposed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SolriTo;
using Xunit;

namespace DriveManager.Tests
{
	/// <summary>
	/// Online parameter access through MainForm and ParameterAccess to the drive stand-in.
	/// </summary>
	public class OnlineTests
	{
		/// <summary>
		/// Checks the condition first and only then the time, pumping the message loop every 20 ms
		/// so the form's updates can run. Once the limit passes, the test fails with "timed out".
		/// </summary>
		public static void WaitFor(Func<bool> condition,int seconds=60)
		{
			Stopwatch clock=Stopwatch.StartNew();
			while(!condition())
			{
				Assert.True(clock.Elapsed.TotalSeconds<seconds,"timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// As the tests read them, panel 0 holds the connection state text and panel 2 the port
		/// name.
		/// </summary>
		public static StatusBar.StatusBarPanelCollection Status(MainForm mainForm)
		{
			return ((StatusBar)DialogDriver.Find(mainForm,"statusBar_Main")).Panels;
		}

		private static ComboBox Drives(MainForm mainForm)
		{
			return (ComboBox)DialogDriver.Find(mainForm,"comboBox_TargetDrive");
		}

		/// <summary>
		/// Goes online on COM[n] and waits for the set of the first drive found.
		/// </summary>
		private static MainForm Online(int com)
		{
			// DriveType is zeroed so that a drive read is seen setting it again.
			MainForm.Configurations.LocalCOM=com;
			MainForm.Configurations.DriveType=0;
			MainForm mainForm=new MainForm();
			mainForm.Show();
			mainForm.GoOnLine_ParameterAccess();
			WaitFor(() => Status(mainForm)[0].Text.StartsWith("Parameter set read"));
			return mainForm;
		}

		private static void Menu(MainForm mainForm,string text)
		{
			// Clicks each item of the third top-level menu whose text, ampersand included,
			// matches. A text that matches nothing clicks nothing, which shows up only as a later
			// wait timing out.
			foreach(ToolStripMenuItem item in ((ToolStripMenuItem)mainForm.MainMenuStrip.Items[2]).DropDownItems.OfType<ToolStripMenuItem>())
				if(item.Text==text)
					item.PerformClick();
		}

		private static void Edit(MainForm mainForm,DialogDriver driver,int row,string value)
		{
			// One handler is queued per edit, answering the range dialog that Parameter_Edit
			// opens.
			driver.On("RangeParaEditForm",f => OfflineTests.Type_OK(f,value));
			Assert.True(mainForm.Parameter_Edit(row));
		}

		[Fact]
		public void SearchReadAndWriteTheDrives()
		{
			string fileName=Path.Combine(Path.GetTempPath(),"DriveManagerOnline.owp");
			// Drive 1 is a VTC with a rating, 5 is a 3GV and 7 is a type the program doesn't know.
			// The drive list holds all three, and reading drive 1 first sets DriveType 2.
			using(new DriveBus(3,"1:VTC:rating=Size2/1.5kW/400V","5:3GV","7:GP:type=5"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Online(3))
			{
				Assert.Equal(new object[] {"Drive 1","Drive 5","Drive 7"},Drives(mainForm).Items.Cast<object>().ToArray());
				Assert.Equal(2,MainForm.Configurations.DriveType);

				Edit(mainForm,driver,0,"45");
				// The wait also ends on any message, so a refused write fails at the next line
				// instead of timing out.
				WaitFor(() => Status(mainForm)[0].Text=="Parameter written to drive 1" || driver.Messages.Count>0);
				Assert.Empty(driver.Messages);
				// Saving clears the unsaved change, so picking another target afterward doesn't
				// bring up the save question.
				mainForm.DocumentSaveAs(fileName);

				Drives(mainForm).SelectedIndex=1;
				WaitFor(() => Status(mainForm)[0].Text=="Parameter set read from drive 5");
				Assert.Equal(0,MainForm.Configurations.DriveType);
				ListViewItem before=OfflineTests.Row(mainForm,0);
				Assert.Equal("50.0Hz",before.SubItems[1].Text);
				Menu(mainForm,"&Read parameter set from drive");
				// The read is detected by the list holding a new row object, since its values may
				// equal the ones shown before.
				WaitFor(() => OfflineTests.Row(mainForm,0)!=before);

				Drives(mainForm).SelectedIndex=0;
				WaitFor(() => Status(mainForm)[0].Text=="Parameter set read from drive 1");
				Assert.Equal(2,MainForm.Configurations.DriveType);
				Assert.Equal("45.0Hz",OfflineTests.Row(mainForm,0).SubItems[1].Text);
				Assert.Equal("*",OfflineTests.Row(mainForm,0).SubItems[3].Text);

				// a drive of a type the program doesn't know
				Drives(mainForm).SelectedIndex=2;
				WaitFor(() => Status(mainForm)[0].Text=="Failed to read the parameter set from drive 7");

				mainForm.GoOffLine();
				Assert.Equal("Offline",Status(mainForm)[0].Text);
				Assert.False(DialogDriver.Find(mainForm,"panel_Online").Visible);
			}
			File.Delete(fileName);
		}

		/// <summary>
		/// With an unsaved edit, picking drive 5 brings up the save question, which is cancelled.
		/// The choice then goes back to drive 1, no read starts and the edited set stays.
		/// </summary>
		[Fact]
		public void TargetChangeWithUnsavedChangesCancelledKeepsTheSetAndTarget()
		{
			using(new DriveBus(3,"1:VTC","5:3GV"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Online(3))
			{
				mainForm.DocumentNew(2,ParaDoc_Drive.KW);
				Edit(mainForm,driver,0,"30");
				Drives(mainForm).SelectedIndex=1;
				Assert.StartsWith("Save the changes to ",Assert.Single(driver.Messages));
				Assert.Equal(0,Drives(mainForm).SelectedIndex);
				// A second of waiting and one pump give a read, had one started, time to show
				// "Reading" in the status.
				Thread.Sleep(1000);
				Application.DoEvents();
				Assert.DoesNotContain("Reading",Status(mainForm)[0].Text);
				Assert.Equal("30.0Hz",OfflineTests.Row(mainForm,0).SubItems[1].Text);
				Assert.Contains(ParaDoc_Drive.MARK_MODIFIED,mainForm.Text);
				mainForm.GoOffLine();
			}
		}

		[Fact]
		public void WriteRefusedByARunningDrive()
		{
			using(new DriveBus(3,"1:VTC:running"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Online(3))
			{
				// Drive 1 is running, so the write of row 6 is refused with a message naming the
				// parameter P1-7.
				Edit(mainForm,driver,6,"220");
				WaitFor(() => driver.Messages.Count>0);
				Assert.Equal("Drive is Running. Can't change parameter P1-7 on drive",driver.Messages[0]);
				mainForm.GoOffLine();
			}
		}

		/// <summary>
		/// Drive 1's own set, read on going online, is saved first. A 3GV set is refused for its
		/// type and a new VTC set for its rating. The saved set, edited to 40, downloads without a
		/// new message and reads back as 40.0Hz.
		/// </summary>
		[Fact]
		public void DownloadRefusesOtherTypeOrRatingAndSendsAMatchingSet()
		{
			string fileName=Path.Combine(Path.GetTempPath(),"DriveManagerDownload.owp");
			using(new DriveBus(3,"1:VTC:rating=Size2/1.5kW/400V"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Online(3))
			{
				mainForm.DocumentSaveAs(fileName);

				mainForm.DocumentNew(0,ParaDoc_Drive.KW);
				Menu(mainForm,"D&ownload parameter set to drive");
				WaitFor(() => driver.Messages.Count==1);
				Assert.StartsWith("Target drive type:\n3GV\n\nFound drive type:\nVTC",driver.Messages[0]);

				mainForm.DocumentNew(2,ParaDoc_Drive.KW);
				Menu(mainForm,"D&ownload parameter set to drive");
				WaitFor(() => driver.Messages.Count==2);
				Assert.StartsWith("Drive power rating uncompatible.",driver.Messages[1]);

				mainForm.DocumentOpen(fileName);
				Edit(mainForm,driver,0,"40");
				Menu(mainForm,"D&ownload parameter set to drive");
				WaitFor(() => Status(mainForm)[0].Text=="Parameter set downloaded to drive 1" || driver.Messages.Count>2);
				Assert.Equal(2,driver.Messages.Count);

				mainForm.DocumentNew(2,ParaDoc_Drive.KW);
				Menu(mainForm,"&Read parameter set from drive");
				WaitFor(() => Status(mainForm)[0].Text.StartsWith("Parameter set read"));
				Assert.Equal("40.0Hz",OfflineTests.Row(mainForm,0).SubItems[1].Text);
				mainForm.GoOffLine();
			}
			File.Delete(fileName);
		}

		[Fact]
		public void LiveGroup0GoesOnAfterAChangeOfTheComPort()
		{
			// Both ports carry a drive 1, so changing LocalCOM alone moves the running live group
			// 0 to COM13.
			using(new DriveBus(3,"1:VTC"))
			using(new DriveBus(13,"1:VTC"))
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=Online(3))
			{
				mainForm.Group_Show(0);
				ListView list=(ListView)DialogDriver.Find(mainForm,"listView_ParameterSet");
				// Scrolling to the last item gives a nonzero top index, and that index must
				// survive each refresh of the live values.
				list.TopItem=list.Items[list.Items.Count-1];
				int top=list.TopItem.Index;
				Assert.NotEqual(0,top);
				// Row 19 of group 0 is a value ending in V that changes between refreshes, so a
				// change in its text marks a new pass.
				string dcBus=OfflineTests.Row(mainForm,19).SubItems[1].Text;
				WaitFor(() => OfflineTests.Row(mainForm,19).SubItems[1].Text!=dcBus);
				Assert.EndsWith("V",OfflineTests.Row(mainForm,19).SubItems[1].Text);
				Assert.Equal(top,list.TopItem.Index);

				MainForm.Configurations.LocalCOM=13;
				WaitFor(() => Status(mainForm)[2].Text=="COM13");
				dcBus=OfflineTests.Row(mainForm,19).SubItems[1].Text;
				WaitFor(() => OfflineTests.Row(mainForm,19).SubItems[1].Text!=dcBus);
				// the port is opened once, not again on each pass: it goes on without its name
				File.Delete(Path.Combine(DriveBus.Folder,"COM13"));
				dcBus=OfflineTests.Row(mainForm,19).SubItems[1].Text;
				WaitFor(() => OfflineTests.Row(mainForm,19).SubItems[1].Text!=dcBus || driver.Messages.Count>0);
				Assert.Empty(driver.Messages);
				mainForm.GoOffLine();
			}
		}

		[Fact]
		public void NoPortShowsTheErrorAndGoesOffline()
		{
			// No DriveBus is opened on COM7, so going online shows the open error once and returns
			// the status to Offline. The form is left enabled and not online.
			MainForm.Configurations.LocalCOM=7;
			using(DialogDriver driver=new DialogDriver().Start())
			using(MainForm mainForm=new MainForm())
			{
				mainForm.Show();
				mainForm.GoOnLine_ParameterAccess();
				WaitFor(() => driver.Messages.Count==1 && Status(mainForm)[0].Text=="Offline");
				Assert.StartsWith("Can't open serial port COM7.",driver.Messages[0]);
				Assert.True(mainForm.Enabled);
				Assert.False(mainForm.IsOnline);
			}
		}
	}
}
