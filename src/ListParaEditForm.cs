/*
 * Shows one list parameter of a ParaDoc_Drive with its descriptions and default, lets the user
 * pick a new choice in a combo box, and writes that choice back on OK. The constructor only stores
 * the numbers and the document; the Load handler fills the controls and keeps ChoiceListIndex
 * parallel to the combo items, so OK can map the picked item back to the parameter's list index.
 * The caller reads changed after the dialog closes to learn whether the document was written.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Dialog for editing a list parameter.
	/// </summary>
	public class ListParaEditForm : System.Windows.Forms.Form
	{
		public const string EMPTYCHOICE="Empty";

		private System.Windows.Forms.Label label_ShortDescription;
		private System.Windows.Forms.TextBox textBox_LongDescription;
		private System.Windows.Forms.Label label_Current;
		private System.Windows.Forms.Label label_Default;
		private System.Windows.Forms.ComboBox comboBox_CurrentValue;
		private System.Windows.Forms.TextBox textBox_DefaultValue;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		private int GroupNO;
		private int ParaNO;
		private int GroupIndex;
		private int ParaIndex;
		private int DescriptionIndex;

		private bool Changed;

		private ParaDoc_Drive DriveDoc;

		/// <summary>
		/// Index in the parameter's list of each choice of the combo box ("Empty" entries are not choices).
		/// </summary>
		private List<int> ChoiceListIndex=new List<int>();

		public ListParaEditForm(int groupNO,int paraNO,int paraIndex,int descriptionIndex,ParaDoc_Drive driveDoc)
		{
			InitializeComponent();

			DriveDoc=driveDoc;

			GroupNO=groupNO;
			ParaNO=paraNO;
			// Group numbers start at 1 while the document's arrays are indexed from 0, so group 1
			// is group index 0.
			GroupIndex=groupNO-1;
			ParaIndex=paraIndex;
			DescriptionIndex=descriptionIndex;

			Changed=false;
		}

		public bool changed
		{
			get
			{
				return Changed;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_ShortDescription=new System.Windows.Forms.Label();
			this.textBox_LongDescription=new System.Windows.Forms.TextBox();
			this.label_Current=new System.Windows.Forms.Label();
			this.label_Default=new System.Windows.Forms.Label();
			this.comboBox_CurrentValue=new System.Windows.Forms.ComboBox();
			this.textBox_DefaultValue=new System.Windows.Forms.TextBox();
			this.button_OK=new System.Windows.Forms.Button();
			this.button_Cancel=new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_ShortDescription
			// 
			this.label_ShortDescription.Location=new System.Drawing.Point(8,6);
			this.label_ShortDescription.Name="label_ShortDescription";
			this.label_ShortDescription.Size=new System.Drawing.Size(589,16);
			this.label_ShortDescription.Text="ShortDescription";
			// 
			// textBox_LongDescription
			// 
			this.textBox_LongDescription.Location=new System.Drawing.Point(9,29);
			this.textBox_LongDescription.Multiline=true;
			this.textBox_LongDescription.Name="textBox_LongDescription";
			this.textBox_LongDescription.ReadOnly=true;
			this.textBox_LongDescription.ScrollBars=System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_LongDescription.Size=new System.Drawing.Size(638,197);
			this.textBox_LongDescription.TabStop=false;
			// 
			// label_Current
			// 
			this.label_Current.Location=new System.Drawing.Point(9,246);
			this.label_Current.Name="label_Current";
			this.label_Current.Size=new System.Drawing.Size(260,18);
			this.label_Current.Text="Current";
			// 
			// label_Default
			// 
			this.label_Default.Location=new System.Drawing.Point(300,246);
			this.label_Default.Name="label_Default";
			this.label_Default.Size=new System.Drawing.Size(260,18);
			this.label_Default.Text="Default";
			// 
			// comboBox_CurrentValue
			// 
			this.comboBox_CurrentValue.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CurrentValue.Location=new System.Drawing.Point(9,268);
			this.comboBox_CurrentValue.Name="comboBox_CurrentValue";
			this.comboBox_CurrentValue.Size=new System.Drawing.Size(270,24);
			this.comboBox_CurrentValue.TabIndex=0;
			// 
			// textBox_DefaultValue
			// 
			this.textBox_DefaultValue.Location=new System.Drawing.Point(300,268);
			this.textBox_DefaultValue.Name="textBox_DefaultValue";
			this.textBox_DefaultValue.ReadOnly=true;
			this.textBox_DefaultValue.Size=new System.Drawing.Size(270,22);
			this.textBox_DefaultValue.TabStop=false;
			// 
			// button_OK
			// 
			this.button_OK.Location=new System.Drawing.Point(440,310);
			this.button_OK.Name="button_OK";
			this.button_OK.TabIndex=1;
			this.button_OK.Text="OK";
			this.button_OK.Click+=new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location=new System.Drawing.Point(540,310);
			this.button_Cancel.Name="button_Cancel";
			this.button_Cancel.TabIndex=2;
			this.button_Cancel.Text="Cancel";
			this.button_Cancel.Click+=new System.EventHandler(this.button_Cancel_Click);
			// 
			// ListParaEditForm
			// 
			this.ClientSize=new System.Drawing.Size(656,350);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.button_Cancel,
																		  this.button_OK,
																		  this.textBox_DefaultValue,
																		  this.comboBox_CurrentValue,
																		  this.label_Default,
																		  this.label_Current,
																		  this.textBox_LongDescription,
																		  this.label_ShortDescription});
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MinimizeBox=false;
			this.Name="ListParaEditForm";
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text="Adjust Parameter";
			this.Load+=new System.EventHandler(this.ListParaEditForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void ListParaEditForm_Load(object sender,System.EventArgs e)
		{
			label_ShortDescription.Text=DriveDoc.Display_ListPara_EditForm_ShortDescription(GroupNO,ParaNO,GroupIndex,DescriptionIndex);
			textBox_LongDescription.Text=DriveDoc.ReadLongDescription(GroupIndex,DescriptionIndex);
			textBox_DefaultValue.Text=DriveDoc.Display_ListPara_EditForm_DefaultSelection(GroupNO,ParaNO,GroupIndex,ParaIndex);

			String[] list=DriveDoc.ReadListPara_ParameterList(GroupIndex,ParaIndex);
			int currentIndex=DriveDoc.ReadListPara_CurrentIndex(GroupIndex,ParaIndex);
			for(int i=0;i<list.Length;i++)
			{
				// An Empty entry is offered only when it is the current value, so the combo can
				// still show the current selection; e.g. list {A, Empty, B} with current 2 gives
				// items A and B, mapped to 0 and 2.
				if(list[i]==EMPTYCHOICE && i!=currentIndex)
					continue;
				ChoiceListIndex.Add(i);
				comboBox_CurrentValue.Items.Add(list[i]);
				if(i==currentIndex)
					comboBox_CurrentValue.SelectedIndex=comboBox_CurrentValue.Items.Count-1;
			}
			comboBox_CurrentValue.Enabled=!DriveDoc.ReadListPara_ReadOnly(GroupIndex,ParaIndex);

			AcceptButton=button_OK;
			CancelButton=button_Cancel;
		}

		private void button_OK_Click(object sender,System.EventArgs e)
		{
			// No selection maps to -1, which the check below treats as nothing to write.
			int newIndex=comboBox_CurrentValue.SelectedIndex<0?-1:ChoiceListIndex[comboBox_CurrentValue.SelectedIndex];
			if(comboBox_CurrentValue.Enabled && newIndex!=-1 && newIndex!=DriveDoc.ReadListPara_CurrentIndex(GroupIndex,ParaIndex))
			{
				DriveDoc.WriteListPara_CurrentIndex(GroupIndex,ParaIndex,newIndex);
				DriveDoc.ModifyParaSet(GroupIndex,ParaIndex,false);   // modified

				DriveDoc.documentModified=true;

				//if this parameter change leads to some other parameters to become invalid
				if(DriveDoc.Judge_Para_AffectExtraParaValidity(GroupIndex,ParaNO)==true)
				{
					DriveDoc.group5_6_Valid=false;
				}

				Changed=true;
			}

			Close();
		}

		private void button_Cancel_Click(object sender,System.EventArgs e)
		{
			Close();
		}
	}
}
