/*
 * A modal dialog that shows one label and one drop-down list per row and preselects a given entry
 * in each. The constructor builds every control from parallel arrays. After the dialog closes with
 * OK, the caller reads each row's choice by its index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolriTo
{
	/// <summary>
	/// Dialog choosing one entry of each of several lists (new parameter set, configuration).
	/// </summary>
	public class SelectionForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox[] comboBox_Selections;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;

		public SelectionForm(string title,string[] labels,string[][] choices,string[] selections)
		{
			// labels gives the row count; choices and selections need at least that many entries
			// each.
			this.comboBox_Selections=new System.Windows.Forms.ComboBox[labels.Length];
			for(int i=0;i<labels.Length;i++)
			{
				Label label=new Label();
				// Rows are 34 pixels apart, and the buttons and client height grow with the row
				// count.
				label.Location=new System.Drawing.Point(12,16+i*34);
				label.Size=new System.Drawing.Size(100,20);
				label.Text=labels[i];
				this.comboBox_Selections[i]=new System.Windows.Forms.ComboBox();
				this.comboBox_Selections[i].DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.comboBox_Selections[i].Location=new System.Drawing.Point(120,12+i*34);
				this.comboBox_Selections[i].Name="comboBox_Selection"+i.ToString();
				this.comboBox_Selections[i].Size=new System.Drawing.Size(200,24);
				this.comboBox_Selections[i].Items.AddRange(choices[i]);
				// A selection not in the list gives IndexOf -1, which becomes 0: with choices
				// {"A","B"} and selection "C", "A" is preselected. An empty choices list makes
				// setting index 0 throw ArgumentOutOfRangeException.
				this.comboBox_Selections[i].SelectedIndex=Math.Max(0,Array.IndexOf(choices[i],selections[i]));
				this.Controls.Add(label);
				this.Controls.Add(this.comboBox_Selections[i]);
			}
			this.button_OK=new System.Windows.Forms.Button();
			this.button_OK.DialogResult=System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location=new System.Drawing.Point(120,20+labels.Length*34);
			this.button_OK.Name="button_OK";
			this.button_OK.Text="OK";
			this.button_Cancel=new System.Windows.Forms.Button();
			this.button_Cancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location=new System.Drawing.Point(220,20+labels.Length*34);
			this.button_Cancel.Name="button_Cancel";
			this.button_Cancel.Text="Cancel";
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			// Enter closes with OK and Escape with Cancel through these buttons' DialogResult
			// values.
			this.AcceptButton=this.button_OK;
			this.CancelButton=this.button_Cancel;
			this.ClientSize=new System.Drawing.Size(340,60+labels.Length*34);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text=title;
		}

		public int SelectedIndex(int list)
		{
			// list is the row number in constructor order; -1 means nothing is selected.
			return comboBox_Selections[list].SelectedIndex;
		}

		public string SelectedText(int list)
		{
			// Null when the row has no selected item.
			return (string)comboBox_Selections[list].SelectedItem;
		}
	}
}
