/*
 * Keeps one ParaDoc_Drive document, creates it new or from a file, saves it, and lists one group
 * of its parameters in a list view whose rows open the edit dialogs. The static Configurations
 * carry the drive type, power unit, language and COM port across documents; DocumentNew and
 * DocumentOpen update them before Document_Replaced redraws. The document and group changes here
 * end in DisplayComponents_Document, which rebuilds the list, the menus and the title. New, Open
 * and closing the window first go through DocumentModified_Save, whose cancel stops them.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Main window of LORBEVEL DriveManager: the parameter set document, its groups and the menus.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region statics
		/// <summary>
		/// Settings of the program.
		/// </summary>
		public class Configuration
		{
			public int LocalCOM=1;
			public int DriveType=0;
			public string PowerUnit=ParaDoc_Drive.KW;
			public string Language=ParaDoc_Drive.LANGUAGEDEFAULT;
		}

		public static Configuration Configurations=new Configuration();
		public static CultureInfo us=new CultureInfo("en-US");
		/// <summary>
		/// Get_Languages searches this folder for the description files.
		/// </summary>
		public static string SoftwareWorkDirectory=AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/','\\');
		public const int Listview_DriveStatus_ColumnsNO=12;
		public const string CAPTION="LORBEVEL DriveManager";
		public const string FILEHEAD="OWP ";
		#endregion

		#region controls
		private System.Windows.Forms.MenuStrip menuStrip_Main;
		private System.Windows.Forms.ToolStripMenuItem menuItem_File;
		private System.Windows.Forms.ToolStripMenuItem menuItem_New;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Open;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Save;
		private System.Windows.Forms.ToolStripMenuItem menuItem_SaveAs;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Exit;
		private System.Windows.Forms.ToolStripMenuItem menuItem_View;
		/// <summary>
		/// One item for each group from 0 to NUMBER_GROUPS; each item's Tag holds its group number
		/// for menuItem_Group_Click.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem[] menuItem_Groups=new System.Windows.Forms.ToolStripMenuItem[ParaDoc_Drive.NUMBER_GROUPS+1];
		private System.Windows.Forms.ToolStripMenuItem menuItem_Options;
		private System.Windows.Forms.ToolStripMenuItem menuItem_Configuration;
		private System.Windows.Forms.ListView listView_ParameterSet;
		private System.Windows.Forms.StatusBar statusBar_Main;
		private System.Windows.Forms.StatusBarPanel statusBarPanel_Status;
		public System.Windows.Forms.StatusBarPanel statusBarPanel_COMPort;
		private System.Windows.Forms.StatusBarPanel statusBarPanel_DriveType;
		private System.Windows.Forms.ProgressBar progressBar_Main;
		#endregion

		private ParaDoc_Drive DriveDoc;
		/// <summary>
		/// Group whose rows are listed; 0 lists the group 0 items, any other the parameter rows of
		/// that group.
		/// </summary>
		private int GroupShown=1;
		/// <summary>
		/// Group the list held at the last redraw, -1 before any; the scroll position is kept only
		/// when it equals GroupShown.
		/// </summary>
		private int GroupListed=-1;

		public MainForm()
		{
			InitializeComponent();
			InitializeComponent_Online();
			InitializeComponent_Monitor();
			// The window starts with a new document of the configured drive type and power unit.
			DocumentNew(Configurations.DriveType,Configurations.PowerUnit);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.menuStrip_Main=new System.Windows.Forms.MenuStrip();
			this.menuItem_File=new System.Windows.Forms.ToolStripMenuItem("&File");
			this.menuItem_New=new System.Windows.Forms.ToolStripMenuItem("&New...",null,new System.EventHandler(this.menuItem_New_Click),Keys.Control|Keys.N);
			this.menuItem_Open=new System.Windows.Forms.ToolStripMenuItem("&Open...",null,new System.EventHandler(this.menuItem_Open_Click),Keys.Control|Keys.O);
			this.menuItem_Save=new System.Windows.Forms.ToolStripMenuItem("&Save",null,new System.EventHandler(this.menuItem_Save_Click),Keys.Control|Keys.S);
			this.menuItem_SaveAs=new System.Windows.Forms.ToolStripMenuItem("Save &As...",null,new System.EventHandler(this.menuItem_SaveAs_Click));
			this.menuItem_Exit=new System.Windows.Forms.ToolStripMenuItem("E&xit",null,new System.EventHandler(this.menuItem_Exit_Click));
			this.menuItem_View=new System.Windows.Forms.ToolStripMenuItem("&View");
			this.menuItem_Options=new System.Windows.Forms.ToolStripMenuItem("&Options");
			this.menuItem_Configuration=new System.Windows.Forms.ToolStripMenuItem("&Configuration...",null,new System.EventHandler(this.menuItem_Configuration_Click));
			this.listView_ParameterSet=new System.Windows.Forms.ListView();
			this.statusBar_Main=new System.Windows.Forms.StatusBar();
			this.statusBarPanel_Status=new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel_COMPort=new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel_DriveType=new System.Windows.Forms.StatusBarPanel();
			this.progressBar_Main=new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// menuStrip_Main
			// 
			for(int i=0;i<menuItem_Groups.Length;i++)
			{
				menuItem_Groups[i]=new System.Windows.Forms.ToolStripMenuItem("Group &"+i.ToString(),null,new System.EventHandler(this.menuItem_Group_Click));
				menuItem_Groups[i].Tag=i;
			}
			this.menuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
																								   this.menuItem_New,
																								   this.menuItem_Open,
																								   this.menuItem_Save,
																								   this.menuItem_SaveAs,
																								   new System.Windows.Forms.ToolStripSeparator(),
																								   this.menuItem_Exit});
			this.menuItem_View.DropDownItems.AddRange(this.menuItem_Groups);
			this.menuItem_Options.DropDownItems.Add(this.menuItem_Configuration);
			this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
																							this.menuItem_File,
																							this.menuItem_View,
																							this.menuItem_Options});
			this.menuStrip_Main.Name="menuStrip_Main";
			// 
			// listView_ParameterSet
			// 
			this.listView_ParameterSet.Dock=System.Windows.Forms.DockStyle.Fill;
			this.listView_ParameterSet.FullRowSelect=true;
			this.listView_ParameterSet.GridLines=true;
			this.listView_ParameterSet.HideSelection=false;
			this.listView_ParameterSet.MultiSelect=false;
			this.listView_ParameterSet.Name="listView_ParameterSet";
			this.listView_ParameterSet.View=System.Windows.Forms.View.Details;
			this.listView_ParameterSet.Columns.Add("Parameter",80,HorizontalAlignment.Left);
			this.listView_ParameterSet.Columns.Add("Value",170,HorizontalAlignment.Left);
			this.listView_ParameterSet.Columns.Add("Description",420,HorizontalAlignment.Left);
			this.listView_ParameterSet.Columns.Add("Changed",70,HorizontalAlignment.Center);
			this.listView_ParameterSet.ItemActivate+=new System.EventHandler(this.listView_ParameterSet_ItemActivate);
			// 
			// statusBar_Main
			// 
			this.statusBarPanel_Status.AutoSize=System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel_Status.Text="Offline";
			this.statusBarPanel_COMPort.Text="COM"+Configurations.LocalCOM.ToString();
			this.statusBarPanel_DriveType.Width=200;
			this.statusBar_Main.Name="statusBar_Main";
			this.statusBar_Main.ShowPanels=true;
			this.statusBar_Main.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							  this.statusBarPanel_Status,
																							  this.statusBarPanel_DriveType,
																							  this.statusBarPanel_COMPort});
			// 
			// progressBar_Main
			// 
			this.progressBar_Main.Dock=System.Windows.Forms.DockStyle.Bottom;
			this.progressBar_Main.Height=14;
			this.progressBar_Main.Name="progressBar_Main";
			// 
			// MainForm
			// 
			this.ClientSize=new System.Drawing.Size(800,560);
			this.Controls.Add(this.listView_ParameterSet);
			this.Controls.Add(this.progressBar_Main);
			this.Controls.Add(this.statusBar_Main);
			this.Controls.Add(this.menuStrip_Main);
			this.MainMenuStrip=this.menuStrip_Main;
			this.Name="MainForm";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Closing+=new System.ComponentModel.CancelEventHandler(this.MainForm_Closing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region document
		/// <summary>
		/// A new parameter set of the drive type's class.
		/// </summary>
		public static ParaDoc_Drive Create_DriveDoc(int driveType,string language,string powerUnit)
		{
			// The drive type is an index into ImportLangText.DriveTypeNames; any value other than
			// 1 to 4, 0 included, gives ParaDoc_ODPDrive.
			switch(driveType)
			{
				case 1:
					return new ParaDoc_ODPCDrive(language,powerUnit);
				case 2:
					return new ParaDoc_VTCDrive(language,powerUnit);
				case 3:
					return new ParaDoc_3GVW(language,powerUnit);
				case 4:
					return new ParaDoc_GP(language,powerUnit);
				default:
					return new ParaDoc_ODPDrive(language,powerUnit);
			}
		}

		public void DocumentNew(int driveType,string powerUnit)
		{
			Configurations.DriveType=driveType;
			Configurations.PowerUnit=powerUnit;
			DriveDoc=Create_DriveDoc(driveType,Configurations.Language,powerUnit);
			Mark_DocumentFromDrive=false;
			// The language is read back from the document so Configurations agrees with whatever
			// language the document ended up with.
			Configurations.Language=DriveDoc.language;
			Document_Replaced();
		}

		/// <summary>
		/// Opens a parameter set file: "OWP typea.b.c#" (Write_ParaSet_File: "OWP 3GV2.2.0#") then the document's data.
		/// </summary>
		public void DocumentOpen(string fileName)
		{
			string content;
			using(StreamReader reader=new StreamReader(fileName))
			{
				content=reader.ReadToEnd();
			}
			// The head is the text between "OWP " and the first '#', e.g. "3GV-M2.2.0" for content
			// "OWP 3GV-M2.2.0#...".
			int headEnd=content.IndexOf('#');
			if(!content.StartsWith(FILEHEAD) || -1==headEnd)
				throw new CommonException("This is not a parameter set file.");
			string head=content.Substring(FILEHEAD.Length,headEnd-FILEHEAD.Length);
			int driveType=-1;
			// The longest matching name wins, since "3GV" is also a prefix of "3GV-M" and "3GV-W";
			// for head "3GV-M2.2.0" indexes 0 and 1 both match and 1 is kept.
			for(int i=0;i<ImportLangText.DriveTypeNames.Length;i++)
				if(head.StartsWith(ImportLangText.DriveTypeNames[i]) && (-1==driveType || ImportLangText.DriveTypeNames[i].Length>ImportLangText.DriveTypeNames[driveType].Length))
					driveType=i;
			if(-1==driveType)
				throw new CommonException("Unknown drive type in parameter set file.");
			int fileVersion;
			// The rest of the head with its dots removed is read as the version number, e.g.
			// "2.2.0" becomes 220; NumberStyles.None rejects signs, spaces and any other
			// character.
			if(!Int32.TryParse(head.Substring(ImportLangText.DriveTypeNames[driveType].Length).Replace(".",""),NumberStyles.None,us,out fileVersion))
				throw new CommonException("Unknown file version in parameter set file.");
			// Everything after the first '#' goes to the document's constructor together with the
			// file's folder and name.
			string data=content.Substring(headEnd+1);
			string directory=Path.GetDirectoryName(Path.GetFullPath(fileName));
			string name=Path.GetFileName(fileName);
			ParaDoc_Drive doc;
			switch(driveType)
			{
				case 1:
					doc=new ParaDoc_ODPCDrive(data,directory,name,fileVersion);
					break;
				case 2:
					doc=new ParaDoc_VTCDrive(data,directory,name,fileVersion);
					break;
				case 3:
					doc=new ParaDoc_3GVW(data,directory,name,fileVersion);
					break;
				case 4:
					doc=new ParaDoc_GP(data,directory,name,fileVersion);
					break;
				default:
					doc=new ParaDoc_ODPDrive(data,directory,name,fileVersion);
					break;
			}
			// Configurations and DriveDoc are replaced only after the constructor returns, so an
			// exception there leaves the current document in place; menuItem_Open_Click shows such
			// exceptions.
			Configurations.DriveType=driveType;
			Configurations.Language=doc.language;
			DriveDoc=doc;
			Mark_DocumentFromDrive=false;
			Document_Replaced();
		}

		public void DocumentSaveAs(string fileName)
		{
			DriveDoc.documentDirectory=Path.GetDirectoryName(Path.GetFullPath(fileName));
			DriveDoc.documentName=Path.GetFileName(fileName);
			DriveDoc.SaveDocument();
			DisplayComponents_Document();
		}

		/// <summary>
		/// Asks to save the changes of the document; false when the user cancels.
		/// </summary>
		private bool DocumentModified_Save()
		{
			// Nothing to ask when there is no document, or it is empty or unchanged; true lets the
			// caller go on.
			if(DriveDoc==null || DriveDoc.documentEmpty || !DriveDoc.documentModified)
				return true;
			switch(MessageBox.Show("Save the changes to "+DriveDoc.documentName+"?",CAPTION,MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question))
			{
				case DialogResult.Yes:
					// Yes returns whether the save went through, so cancelling the Save As dialog
					// also cancels the caller.
					return DocumentSave();
				case DialogResult.No:
					return true;
				default:
					return false;
			}
		}

		private bool DocumentSave()
		{
			// A document without a file yet goes through the Save As dialog.
			if(!DriveDoc.documentIsFile)
				return DocumentSaveAs_Dialog();
			DriveDoc.SaveDocument();
			DisplayComponents_Document();
			return true;
		}

		private bool DocumentSaveAs_Dialog()
		{
			using(SaveFileDialog dialog=new SaveFileDialog())
			{
				dialog.Filter="Parameter set files (*.owp)|*.owp|All files (*.*)|*.*";
				dialog.FileName=DriveDoc.documentName;
				if(dialog.ShowDialog(this)!=DialogResult.OK)
					return false;
				DocumentSaveAs(dialog.FileName);
				return true;
			}
		}

		/// <summary>
		/// Sets the description language of the program and reloads the descriptions of the document.
		/// </summary>
		public void Language_Change(string language)
		{
			// The language is set on both before reloading, and Configurations takes the
			// document's language again after Load_LanguageDescription.
			Configurations.Language=language;
			DriveDoc.language=language;
			DriveDoc.Load_LanguageDescription();
			Configurations.Language=DriveDoc.language;
			DisplayComponents_Document();
		}

		/// <summary>
		/// The description languages: the default one and each Para_text_[Language].txt of the program's folder.
		/// </summary>
		public static string[] Get_Languages()
		{
			string[] files=Directory.GetFiles(SoftwareWorkDirectory,"Para_text_*.txt");
			string[] languages=new string[files.Length+1];
			languages[0]=ParaDoc_Drive.LANGUAGEDEFAULT;
			for(int i=0;i<files.Length;i++)
			{
				string name=Path.GetFileNameWithoutExtension(files[i]);
				// Each file Para_text_X.txt adds language X after the default one.
				languages[i+1]=name.Substring("Para_text_".Length);
			}
			return languages;
		}
		#endregion

		#region display
		private void Document_Replaced()
		{
			// With extended access not granted, a shown group above 1 falls back to group 1, since
			// those groups are selectable only while Judge_ExtendParaAcc holds.
			if(!DriveDoc.documentEmpty && GroupShown>1 && !DriveDoc.Judge_ExtendParaAcc())
				GroupShown=1;
			DisplayComponents_Document();
		}

		/// <summary>
		/// Shows the group of the document in the list, and its name and drive type.
		/// </summary>
		public void DisplayComponents_Document()
		{
			// Selection and top row are taken before the list is cleared; the scroll position is
			// kept only when the same group is redrawn, otherwise the list starts at the top.
			int selected=listView_ParameterSet.SelectedIndices.Count>0?listView_ParameterSet.SelectedIndices[0]:-1;
			int top=(GroupListed==GroupShown && listView_ParameterSet.TopItem!=null)?listView_ParameterSet.TopItem.Index:0;
			GroupListed=GroupShown;
			listView_ParameterSet.BeginUpdate();
			listView_ParameterSet.Items.Clear();
			if(!DriveDoc.documentEmpty)
			{
				if(0==GroupShown)
					listView_ParameterSet.Items.AddRange(DriveDoc.ListView_Group0_CreateItems());
				else
					listView_ParameterSet.Items.AddRange(DriveDoc.ListView_ParameterSet_CreateItems(GroupShown));
			}
			// The old selection is restored by row number, only when the new list still has that
			// row.
			if(selected>=0 && selected<listView_ParameterSet.Items.Count)
				listView_ParameterSet.Items[selected].Selected=true;
			listView_ParameterSet.EndUpdate();
			if(top<listView_ParameterSet.Items.Count)
				listView_ParameterSet.TopItem=listView_ParameterSet.Items[top];
			// Groups 0 and 1 stay selectable; groups from 2 up only while the document is not
			// empty and Judge_ExtendParaAcc holds.
			bool extended=!DriveDoc.documentEmpty && DriveDoc.Judge_ExtendParaAcc();
			for(int i=0;i<menuItem_Groups.Length;i++)
			{
				menuItem_Groups[i].Checked=(i==GroupShown);
				menuItem_Groups[i].Enabled=i<2 || extended;
			}
			string name=DriveDoc.documentEmpty?"":DriveDoc.documentName+(DriveDoc.documentModified?ParaDoc_Drive.MARK_MODIFIED:"");
			Text=name+" - Group "+GroupShown.ToString()+" - "+CAPTION;
			statusBarPanel_DriveType.Text=ImportLangText.DriveTypeNames[Configurations.DriveType]+" "+Configurations.PowerUnit;
		}

		/// <summary>
		/// Shows group 0-4; groups 2-4 only while the extended parameters are accessible.
		/// </summary>
		public void Group_Show(int groupNO)
		{
			if(groupNO>1 && !DriveDoc.Judge_ExtendParaAcc())
				return;
			GroupShown=groupNO;
			Group_Shown_Changed();
			DisplayComponents_Document();
		}
		#endregion

		#region parameter edit
		/// <summary>
		/// Opens the edit dialog of the parameter in that row of the group shown; true when it changed.
		/// </summary>
		public bool Parameter_Edit(int row)
		{
			// Group 0 rows and rows of an empty document open no dialog.
			if(0==GroupShown || DriveDoc.documentEmpty)
				return false;
			int paraIndex=-1;
			// List rows count from 0 but Get_ParaIndex is given row+1; its result picks the range
			// or list readers used with paraIndex below.
			bool rangePara=DriveDoc.Get_ParaIndex(GroupShown,row+1,ref paraIndex);
			int groupIndex=GroupShown-1;
			int paraNO=rangePara?DriveDoc.ReadRangePara_ParaNO(groupIndex,paraIndex):DriveDoc.ReadListPara_ParaNO(groupIndex,paraIndex);
			// Reserved parameters open no dialog.
			if(DriveDoc.Judge_ParameterReserved(GroupShown,paraNO))
				return false;
			bool changed;
			if(rangePara)
			{
				// The row is passed as the description index, so descriptions follow the list's
				// row order.
				using(RangeParaEditForm form=new RangeParaEditForm(GroupShown,paraNO,paraIndex,row,DriveDoc))
				{
					form.ShowDialog(this);
					changed=form.changed;
				}
			}
			else
			{
				using(ListParaEditForm form=new ListParaEditForm(GroupShown,paraNO,paraIndex,row,DriveDoc))
				{
					form.ShowDialog(this);
					changed=form.changed;
				}
			}
			// Only a change made in the dialog runs Parameter_Changed and redraws the list.
			if(changed)
			{
				Parameter_Changed(rangePara,groupIndex,paraIndex,paraNO);
				DisplayComponents_Document();
			}
			return changed;
		}

		private void listView_ParameterSet_ItemActivate(object sender,System.EventArgs e)
		{
			if(listView_ParameterSet.SelectedIndices.Count>0)
				Parameter_Edit(listView_ParameterSet.SelectedIndices[0]);
		}
		#endregion

		#region menus
		private void menuItem_New_Click(object sender,System.EventArgs e)
		{
			// Cancelling the save prompt leaves the current document as it is.
			if(!DocumentModified_Save())
				return;
			using(SelectionForm form=new SelectionForm("New parameter set",new string[] {"Drive type","Power unit"},
					  new string[][] {ImportLangText.DriveTypeNames,new string[] {ParaDoc_Drive.KW,ParaDoc_Drive.HP}},
					  new string[] {ImportLangText.DriveTypeNames[Configurations.DriveType],Configurations.PowerUnit}))
			{
				if(form.ShowDialog(this)==DialogResult.OK)
					DocumentNew(form.SelectedIndex(0),form.SelectedText(1));
			}
		}

		private void menuItem_Open_Click(object sender,System.EventArgs e)
		{
			if(!DocumentModified_Save())
				return;
			using(OpenFileDialog dialog=new OpenFileDialog())
			{
				dialog.Filter="Parameter set files (*.owp)|*.owp|All files (*.*)|*.*";
				if(dialog.ShowDialog(this)!=DialogResult.OK)
					return;
				try
				{
					DocumentOpen(dialog.FileName);
				}
				catch(Exception exce)
				{
					// Any exception from reading the file or building the document is shown, and
					// the current document stays.
					MessageBox.Show(exce.Message+"\nCan't open "+dialog.FileName,CAPTION,MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		private void menuItem_Save_Click(object sender,System.EventArgs e)
		{
			// Save and Save As do nothing on an empty document.
			if(!DriveDoc.documentEmpty)
				DocumentSave();
		}

		private void menuItem_SaveAs_Click(object sender,System.EventArgs e)
		{
			if(!DriveDoc.documentEmpty)
				DocumentSaveAs_Dialog();
		}

		private void menuItem_Exit_Click(object sender,System.EventArgs e)
		{
			Close();
		}

		private void menuItem_Group_Click(object sender,System.EventArgs e)
		{
			Group_Show((int)((ToolStripMenuItem)sender).Tag);
		}

		private void menuItem_Configuration_Click(object sender,System.EventArgs e)
		{
			// Ports COM1 to COM9; the index chosen plus 1 becomes the port number.
			string[] ports=new string[9];
			for(int i=0;i<ports.Length;i++)
				ports[i]="COM"+(i+1).ToString();
			using(SelectionForm form=new SelectionForm("Configuration",new string[] {"COM port","Language"},
					  new string[][] {ports,Get_Languages()},
					  new string[] {"COM"+Configurations.LocalCOM.ToString(),Configurations.Language}))
			{
				if(form.ShowDialog(this)!=DialogResult.OK)
					return;
				Configurations.LocalCOM=form.SelectedIndex(0)+1;
				Configurations.Language=form.SelectedText(1);
				// The status panel shows the new port only while not online.
				if(!IsOnline)
					statusBarPanel_COMPort.Text="COM"+Configurations.LocalCOM.ToString();
				// Descriptions reload only when the language differs from the document's and the
				// document is not empty; Configurations.Language is set above either way.
				if(form.SelectedText(1)!=DriveDoc.language && !DriveDoc.documentEmpty)
					Language_Change(form.SelectedText(1));
			}
		}

		private void MainForm_Closing(object sender,System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the save prompt keeps the window open; otherwise GoOffLine runs before
			// the window closes.
			if(!DocumentModified_Save())
			{
				e.Cancel=true;
				return;
			}
			GoOffLine();
		}
		#endregion
	}
}
