/*
 * Drives MainForm through its parameter-set jobs with no drive attached: new sets, range and list
 * edits, group views, saving and reopening files, file heads and description languages. Each edit
 * dialog is answered by a DialogDriver handler that is registered under the dialog's form name
 * before the MainForm call that opens it. The tests rely on handlers for one name being used in
 * the order they were added. Drive type, power unit and language are read back from the static
 * MainForm.Configurations, which DocumentNew, DocumentOpen and Language_Change set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolriTo;
using Xunit;

namespace DriveManager.Tests
{
	/// <summary>
	/// The main window's jobs on a parameter set without a drive.
	/// </summary>
	public class OfflineTests
	{
		/// <summary>
		/// Handler for an edit dialog: it fills the current-value box and presses OK, so the
		/// dialog's own checks run as they would for a user.
		/// </summary>
		public static void Type_OK(Form form,string value)
		{
			DialogDriver.Find(form,"textBox_CurrentValue").Text=value;
			((Button)DialogDriver.Find(form,"button_OK")).PerformClick();
		}

		/// <summary>
		/// As these tests read a row, sub-item 1 holds the value text, 2 the description and 3 the
		/// modified mark "*".
		/// </summary>
		public static ListViewItem Row(MainForm mainForm,int row)
		{
			return ((ListView)DialogDriver.Find(mainForm,"listView_ParameterSet")).Items[row];
		}

		/// <summary>
		/// Builds a new HP set of the given drive type, sets row 0 to p101 and row 17 to p114
		/// through two queued range dialogs, saves it and returns the path; the caller deletes the
		/// file.
		/// </summary>
		private static string SaveNewSet(int driveType,string p101,string p114)
		{
			// The drive type is part of the name, so each theory case writes its own file.
			string fileName=Path.Combine(Path.GetTempPath(),"DriveManagerTest"+driveType.ToString()+".owp");
			using(MainForm mainForm=new MainForm())
			using(new DialogDriver().On("RangeParaEditForm",f => Type_OK(f,p101)).On("RangeParaEditForm",f => Type_OK(f,p114)).Start())
			{
				mainForm.DocumentNew(driveType,ParaDoc_Drive.HP);
				mainForm.Parameter_Edit(0);
				mainForm.Parameter_Edit(17);
				mainForm.DocumentSaveAs(fileName);
				// Saving must clear the modified mark from the window title.
				Assert.DoesNotContain(ParaDoc_Drive.MARK_MODIFIED+" ",mainForm.Text);
			}
			return fileName;
		}

		[Fact]
		public void NewSetOfChosenTypeAndUnit()
		{
			using(MainForm mainForm=new MainForm())
			using(new DialogDriver().On("RangeParaEditForm",f => Type_OK(f,"702")).Start())
			{
				mainForm.DocumentNew(2,ParaDoc_Drive.HP);
				Assert.Equal(2,MainForm.Configurations.DriveType);
				Assert.Equal(ParaDoc_Drive.HP,MainForm.Configurations.PowerUnit);
				Assert.Equal("60Hz",Row(mainForm,8).SubItems[1].Text);
				mainForm.Parameter_Edit(17);
				mainForm.Group_Show(4);
				Assert.Equal("Reserved",Row(mainForm,0).SubItems[2].Text);
				mainForm.Group_Show(2);
				Assert.Equal("Size2 3.0HP 230V 3 phase output",Row(mainForm,41).SubItems[1].Text);
			}
		}

		/// <summary>
		/// All three handlers are used within one Parameter_Edit call. 500 lies above the 0.0 to
		/// 250.0 range and "abc" is not a number, so each is refused with a message. Only 45 is
		/// taken, and it shows as "45.0Hz" with the "*" mark.
		/// </summary>
		[Fact]
		public void RangeParameterEditRefusesOutOfRangeAndNonNumbers()
		{
			using(MainForm mainForm=new MainForm())
			using(DialogDriver driver=new DialogDriver()
					  .On("RangeParaEditForm",f => Type_OK(f,"500"))
					  .On("RangeParaEditForm",f => Type_OK(f,"abc"))
					  .On("RangeParaEditForm",f => Type_OK(f,"45"))
					  .Start())
			{
				mainForm.DocumentNew(0,ParaDoc_Drive.KW);
				Assert.True(mainForm.Parameter_Edit(0));
				Assert.Equal("45.0Hz",Row(mainForm,0).SubItems[1].Text);
				Assert.Equal("*",Row(mainForm,0).SubItems[3].Text);
				Assert.Contains(ParaDoc_Drive.MARK_MODIFIED,mainForm.Text);
				Assert.Equal(new string[] {"Parameter value is out of range. Please select a value between 0.0 and 250.0","You can only input valid numeric number"},driver.Messages);
			}

			// speeds in rpm go through Hz when the rated motor speed changes, on a machine with a decimal comma
			CultureInfo culture=Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture=new CultureInfo("de-DE");
			try
			{
				using(MainForm mainForm=new MainForm())
				using(new DialogDriver().On("RangeParaEditForm",f => Type_OK(f,"1450")).On("RangeParaEditForm",f => Type_OK(f,"1234")).On("RangeParaEditForm",f => Type_OK(f,"2900")).Start())
				{
					// Rated speed 1450 goes into row 9, then 1234rpm into row 0. Raising row 9 to
					// 2900 rescales row 0 by 2900/1450, so 1234 becomes 2468rpm.
					mainForm.DocumentNew(4,ParaDoc_Drive.KW);
					mainForm.Parameter_Edit(9);
					mainForm.Parameter_Edit(0);
					mainForm.Parameter_Edit(9);
					Assert.Equal("2468rpm",Row(mainForm,0).SubItems[1].Text);
				}
			}
			finally
			{
				// CurrentCulture is per thread, so it is restored even when an assertion fails,
				// leaving later tests on this thread unaffected.
				Thread.CurrentThread.CurrentCulture=culture;
			}
		}

		/// <summary>
		/// Row 4 is edited through the list dialog by choosing entry 1, after which its value text
		/// changes and starts with "1". Group_Show(2) puts " - Group 1 - " in the title, while
		/// Group_Show(4) puts " - Group 4 - ".
		/// </summary>
		[Fact]
		public void ListParameterEditAndExtendedGroups()
		{
			using(MainForm mainForm=new MainForm())
			using(new DialogDriver()
					  .On("ListParaEditForm",f => { ((ComboBox)DialogDriver.Find(f,"comboBox_CurrentValue")).SelectedIndex=1; ((Button)DialogDriver.Find(f,"button_OK")).PerformClick(); })
					  .On("RangeParaEditForm",f => Type_OK(f,"702"))
					  .Start())
			{
				mainForm.DocumentNew(0,ParaDoc_Drive.KW);
				string before=Row(mainForm,4).SubItems[1].Text;
				Assert.True(mainForm.Parameter_Edit(4));
				Assert.NotEqual(before,Row(mainForm,4).SubItems[1].Text);
				Assert.StartsWith("1",Row(mainForm,4).SubItems[1].Text);
				Assert.Equal("*",Row(mainForm,4).SubItems[3].Text);

				mainForm.Group_Show(2);
				Assert.Contains(" - Group 1 - ",mainForm.Text);
				Assert.True(mainForm.Parameter_Edit(17));
				mainForm.Group_Show(4);
				Assert.Contains(" - Group 4 - ",mainForm.Text);
				Assert.Equal("Control mode",Row(mainForm,0).SubItems[2].Text);
			}
		}

		/// <summary>
		/// DriveType is zeroed before opening, so matching driveType afterward proves that
		/// DocumentOpen takes it from the file.
		/// </summary>
		[Theory]
		[InlineData(1)]
		[InlineData(2)]
		[InlineData(4)]
		public void SavedSetOpensWithItsValuesAndDriveType(int driveType)
		{
			string fileName=SaveNewSet(driveType,"45","702");
			MainForm.Configurations.DriveType=0;
			using(MainForm mainForm=new MainForm())
			{
				mainForm.DocumentOpen(fileName);
				Assert.Equal(driveType,MainForm.Configurations.DriveType);
				Assert.Equal(ParaDoc_Drive.HP,MainForm.Configurations.PowerUnit);
				Assert.Equal("45.0Hz",Row(mainForm,0).SubItems[1].Text);
				Assert.StartsWith(Path.GetFileName(fileName)+" ",mainForm.Text);
			}
			File.Delete(fileName);
		}

		/// <summary>
		/// The saved file starts with the head "OWP 3GV2.2.0#". Rewriting only the version part to
		/// 2.0.0 changes group 4 row 4 from 0.75 to 0.85, and an unknown head makes DocumentOpen
		/// throw CommonException.
		/// </summary>
		[Fact]
		public void FileVersionFromTheHeadOrRefused()
		{
			string fileName=SaveNewSet(0,"45","702");
			string content=File.ReadAllText(fileName);
			Assert.StartsWith("OWP 3GV2.2.0#",content);
			using(MainForm mainForm=new MainForm())
			{
				mainForm.DocumentOpen(fileName);
				mainForm.Group_Show(4);
				Assert.Equal("0.75",Row(mainForm,4).SubItems[1].Text);

				File.WriteAllText(fileName,content.Replace("OWP 3GV2.2.0#","OWP 3GV2.0.0#"));
				mainForm.DocumentOpen(fileName);
				mainForm.Group_Show(4);
				Assert.Equal("0.85",Row(mainForm,4).SubItems[1].Text);

				File.WriteAllText(fileName,content.Replace("OWP 3GV2.2.0#","OWP XYZ2.2.0#"));
				Assert.Throws<CommonException>(() => mainForm.DocumentOpen(fileName));
			}
			File.Delete(fileName);
		}

		/// <summary>
		/// Files named Para_text_&lt;name&gt;.txt in SoftwareWorkDirectory are listed after the
		/// default language. "Test" is the default description text with one phrase replaced, so
		/// its descriptions show. "Bad" lacks the expected head, so changing to it brings up one
		/// message and falls back to the default descriptions and language setting.
		/// </summary>
		[Fact]
		public void LanguageFileDescriptionsOrFallBack()
		{
			string good=Path.Combine(MainForm.SoftwareWorkDirectory,"Para_text_Test.txt");
			string bad=Path.Combine(MainForm.SoftwareWorkDirectory,"Para_text_Bad.txt");
			File.WriteAllText(good,ParaDoc_Drive.DescriptionText_Default.Replace("Maximum speed limit","Top speed")+"\r\n",Encoding.UTF7);
			File.WriteAllText(bad,"Description file",Encoding.UTF7);
			try
			{
				using(MainForm mainForm=new MainForm())
				using(DialogDriver driver=new DialogDriver().Start())
				{
					Assert.Equal(new string[] {ParaDoc_Drive.LANGUAGEDEFAULT,"Bad","Test"},MainForm.Get_Languages());
					mainForm.Language_Change("Test");
					Assert.Equal("Top speed",Row(mainForm,0).SubItems[2].Text);

					mainForm.Language_Change("Bad");
					Assert.Equal("Maximum speed limit",Row(mainForm,0).SubItems[2].Text);
					Assert.Equal(ParaDoc_Drive.LANGUAGEDEFAULT,MainForm.Configurations.Language);
					Assert.StartsWith("Language file head information incorrect.",Assert.Single(driver.Messages));
				}
			}
			finally
			{
				// Both files are removed even on failure, so they don't show up in the language
				// list of later runs.
				File.Delete(good);
				File.Delete(bad);
			}
		}
	}
}
