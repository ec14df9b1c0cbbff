 /*
  * A modal dialog for editing the current value of one range parameter held in a ParaDoc_Drive
  * document. The constructor stores the group and parameter positions. The Load handler fills the
  * description, unit, current, max, default and min fields from the document. OK checks the number
  * format first, then the range. It writes the value back only when the text differs from the
  * stored one, marking the parameter and document as modified. After the dialog closes, callers
  * read the changed property to learn whether anything was written.
  */
 using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;    //regular expression

namespace SolriTo
{
    /// <summary>
    /// Dialog for editing a range parameter.
    /// </summary>
    public class RangeParaEditForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label_Current;
        private System.Windows.Forms.Label label_Max;
        private System.Windows.Forms.Label label_Default;
        private System.Windows.Forms.Label label_Min;
        private System.Windows.Forms.Label label_ShortDescription;
        private System.Windows.Forms.TextBox textBox_LongDescription;
        private System.Windows.Forms.TextBox textBox_CurrentValue;
        private System.Windows.Forms.TextBox textBox_MaxValue;
        private System.Windows.Forms.TextBox textBox_DefaultValue;
        private System.Windows.Forms.TextBox textBox_MinValue;

        private System.Windows.Forms.Label label_Unit_1;
        private System.Windows.Forms.Label label_Unit_3;
        private System.Windows.Forms.Label label_Unit_4;
        private System.Windows.Forms.Label label_Unit_2;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;

        private int GroupNO;
        private int ParaNO;
        private int GroupIndex;
        private int ParaIndex;
        private int DescriptionIndex;

        /// <summary>
        /// Set to true only when OK writes a different value; Cancel and an unchanged OK leave it
        /// false.
        /// </summary>
        private bool Changed;

        private ParaDoc_Drive DriveDoc;

        public RangeParaEditForm(int groupNO, int paraNO, int paraIndex, int descriptionIndex, ParaDoc_Drive driveDoc)
        {
            InitializeComponent();

            DriveDoc = driveDoc;

            GroupNO = groupNO;
            ParaNO = paraNO;
            // The 1-based group number becomes a 0-based index, so group 3 is index 2. The numbers
            // go to the range check and the short description, the indices to reads and writes.
            GroupIndex = groupNO - 1;
            ParaIndex = paraIndex;
            DescriptionIndex = descriptionIndex;

            Changed = false;
        }

        public bool changed
        {
            get { return Changed; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            //WinFrom Designer
            this.label_ShortDescription = new System.Windows.Forms.Label();
            this.textBox_LongDescription = new System.Windows.Forms.TextBox();
            this.label_Current = new System.Windows.Forms.Label();
            this.label_Max = new System.Windows.Forms.Label();
            this.label_Default = new System.Windows.Forms.Label();
            this.label_Min = new System.Windows.Forms.Label();
            this.label_Unit_1 = new System.Windows.Forms.Label();
            this.label_Unit_3 = new System.Windows.Forms.Label();
            this.label_Unit_4 = new System.Windows.Forms.Label();
            this.label_Unit_2 = new System.Windows.Forms.Label();
            this.textBox_CurrentValue = new System.Windows.Forms.TextBox();
            this.textBox_MaxValue = new System.Windows.Forms.TextBox();
            this.textBox_DefaultValue = new System.Windows.Forms.TextBox();
            this.textBox_MinValue = new System.Windows.Forms.TextBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ShortDescription
            // 
            this.label_ShortDescription.Location = new System.Drawing.Point(8, 6);
            this.label_ShortDescription.Name = "label_ShortDescription";
            this.label_ShortDescription.Size = new System.Drawing.Size(589, 16);
            this.label_ShortDescription.TabIndex = 15;
            this.label_ShortDescription.Text = "ShortDescription";
            // 
            // textBox_LongDescription
            // 
            this.textBox_LongDescription.AcceptsReturn = true;
            this.textBox_LongDescription.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
																| System.Windows.Forms.AnchorStyles.Left) 
																| System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_LongDescription.Location = new System.Drawing.Point(9, 29);
            this.textBox_LongDescription.Multiline = true;
            this.textBox_LongDescription.Name = "textBox_LongDescription";
            this.textBox_LongDescription.ReadOnly = true;
            this.textBox_LongDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_LongDescription.Size = new System.Drawing.Size(638, 197);
            this.textBox_LongDescription.TabIndex = 14;
            this.textBox_LongDescription.Text = "LongDescription";
            // 
            // label_Current
            // 
            this.label_Current.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Current.Location = new System.Drawing.Point(87, 243);
            this.label_Current.Name = "label_Current";
            this.label_Current.Size = new System.Drawing.Size(60, 16);
            this.label_Current.TabIndex = 13;
            this.label_Current.Text = "Current";
            this.label_Current.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Max
            // 
            this.label_Max.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Max.Location = new System.Drawing.Point(380, 243);
            this.label_Max.Name = "label_Max";
            this.label_Max.Size = new System.Drawing.Size(40, 16);
            this.label_Max.TabIndex = 12;
            this.label_Max.Text = "Max";
            this.label_Max.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Default
            // 
            this.label_Default.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Default.Location = new System.Drawing.Point(84, 273);
            this.label_Default.Name = "label_Default";
            this.label_Default.Size = new System.Drawing.Size(64, 16);
            this.label_Default.TabIndex = 11;
            this.label_Default.Text = "Default";
            this.label_Default.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Min
            // 
            this.label_Min.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Min.Location = new System.Drawing.Point(382, 275);
            this.label_Min.Name = "label_Min";
            this.label_Min.Size = new System.Drawing.Size(32, 16);
            this.label_Min.TabIndex = 10;
            this.label_Min.Text = "Min";
            this.label_Min.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Unit_1
            // 
            this.label_Unit_1.Location = new System.Drawing.Point(263, 241);
            this.label_Unit_1.Name = "label_Unit_1";
            this.label_Unit_1.Size = new System.Drawing.Size(57, 16);
            this.label_Unit_1.TabIndex = 9;
            this.label_Unit_1.Text = "UN";
            this.label_Unit_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Unit_3
            // 
            this.label_Unit_3.Location = new System.Drawing.Point(263, 273);
            this.label_Unit_3.Name = "label_Unit_3";
            this.label_Unit_3.Size = new System.Drawing.Size(65, 16);
            this.label_Unit_3.TabIndex = 8;
            this.label_Unit_3.Text = "UN";
            this.label_Unit_3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Unit_4
            // 
            this.label_Unit_4.Location = new System.Drawing.Point(534, 274);
            this.label_Unit_4.Name = "label_Unit_4";
            this.label_Unit_4.Size = new System.Drawing.Size(58, 16);
            this.label_Unit_4.TabIndex = 7;
            this.label_Unit_4.Text = "UN";
            this.label_Unit_4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Unit_2
            // 
            this.label_Unit_2.Location = new System.Drawing.Point(534, 242);
            this.label_Unit_2.Name = "label_Unit_2";
            this.label_Unit_2.Size = new System.Drawing.Size(50, 16);
            this.label_Unit_2.TabIndex = 6;
            this.label_Unit_2.Text = "UN";
            this.label_Unit_2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_CurrentValue
            // 
            this.textBox_CurrentValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_CurrentValue.Location = new System.Drawing.Point(155, 239);
            this.textBox_CurrentValue.Name = "textBox_CurrentValue";
            this.textBox_CurrentValue.TabIndex = 0;
            this.textBox_CurrentValue.Text = "";
            // 
            // textBox_MaxValue
            // 
            this.textBox_MaxValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_MaxValue.Location = new System.Drawing.Point(428, 239);
            this.textBox_MaxValue.Name = "textBox_MaxValue";
            this.textBox_MaxValue.ReadOnly = true;
            this.textBox_MaxValue.TabIndex = 4;
            this.textBox_MaxValue.Text = "";
            // 
            // textBox_DefaultValue
            // 
            this.textBox_DefaultValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_DefaultValue.Location = new System.Drawing.Point(155, 272);
            this.textBox_DefaultValue.Name = "textBox_DefaultValue";
            this.textBox_DefaultValue.ReadOnly = true;
            this.textBox_DefaultValue.TabIndex = 3;
            this.textBox_DefaultValue.Text = "";
            // 
            // textBox_MinValue
            // 
            this.textBox_MinValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox_MinValue.Location = new System.Drawing.Point(428, 273);
            this.textBox_MinValue.Name = "textBox_MinValue";
            this.textBox_MinValue.ReadOnly = true;
            this.textBox_MinValue.TabIndex = 2;
            this.textBox_MinValue.Text = "";
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_OK.Location = new System.Drawing.Point(168, 309);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(76, 25);
            this.button_OK.TabIndex = 1;
            this.button_OK.Text = "OK";
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Cancel.Location = new System.Drawing.Point(431, 309);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(76, 25);
            this.button_Cancel.TabIndex = 1;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // ValueParaEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(656, 350);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.button_Cancel,
                                                                          this.button_OK,
                                                                          this.textBox_MinValue,
                                                                          this.textBox_DefaultValue,
                                                                          this.textBox_MaxValue,
                                                                          this.textBox_CurrentValue,
                                                                          this.textBox_LongDescription,
                                                                          this.label_Unit_2,
                                                                          this.label_Unit_4,
                                                                          this.label_Unit_3,
                                                                          this.label_Unit_1,
                                                                          this.label_Min,
                                                                          this.label_Default,
                                                                          this.label_Max,
                                                                          this.label_Current,
                                                                          this.label_ShortDescription});
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = "ValueParaEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adjust Parameter";
            this.Load += new System.EventHandler(this.RangeParaEditForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Only a leading sign and a decimal point are allowed, using MainForm.us as the culture.
        /// So "-12.5" passes, while " 5", "1,000" and "1e3" fail. The parsed value is discarded,
        /// because only the text's format is checked here.
        /// </summary>
        private bool InputValue_CheckFormat()
        {
	        // Does this strings consist of numbers only?
	        try
	        {
                float.Parse(textBox_CurrentValue.Text, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint, MainForm.us);
                return true;
	        }
	        catch
	        {
                MessageBox.Show("You can only input valid numeric number","LORBEVEL DriveManager",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);
		        textBox_CurrentValue.Focus();
                return false;
	        }
        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            // The format check runs before the range check, so Check_InputValueRange only ever
            // sees text that parses as a number.
            if (!InputValue_CheckFormat())
            {
                // Focus was already set by the failed check; selecting all lets the user simply
                // type over the bad entry.
                textBox_CurrentValue.SelectAll();
                return;
            }

            if (!DriveDoc.Check_InputValueRange(textBox_CurrentValue.Text, textBox_MaxValue.Text, textBox_MinValue.Text, GroupNO, ParaNO))
            {
                MessageBox.Show("Parameter value is out of range. Please select a value between " 
                    + textBox_MinValue.Text + " and " + textBox_MaxValue.Text, "LORBEVEL DriveManager", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBox_CurrentValue.Focus();
                textBox_CurrentValue.SelectAll();
                return;
            }
            
            string CurrentValue_DV = textBox_CurrentValue.Text;
            string OldValue_DV = DriveDoc.ReadRangePara_Current_DV(GroupIndex, ParaIndex);

            // The comparison is on strings, so "5.0" against a stored "5" counts as a change and
            // is written.
            if (CurrentValue_DV != OldValue_DV)
            {
                DriveDoc.WriteRangePara_Current_DV(GroupIndex, ParaIndex, CurrentValue_DV);
                DriveDoc.ModifyParaSet(GroupIndex, ParaIndex, true);   // modified

                DriveDoc.documentModified = true;

                //if this parameter change leads to some other parameters to become invalid
                if (DriveDoc.Judge_Para_AffectExtraParaValidity(GroupIndex, ParaNO) == true)
                {
                    DriveDoc.group5_6_Valid = false;
                }

                Changed = true;
            }

            // The form closes whether or not a value was written; Changed tells the caller which
            // happened.
            Close();
        }

        private void RangeParaEditForm_Load(object sender, System.EventArgs e)
        {
            //file not exist exception
            try
            {
                // Only a missing icon file is caught and reported; the dialog then loads without
                // the icon.
                this.Icon = new System.Drawing.Icon(MainForm.SoftwareWorkDirectory+"\\logo.ico");
            }
            catch(System.IO.FileNotFoundException)
            {
                MessageBox.Show("Icon File not found :\n" 
                    + MainForm.SoftwareWorkDirectory+"\\logo.ico", "LORBEVEL DriveManager",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }

            label_ShortDescription.Text = DriveDoc.Display_RangePara_EditForm_ShortDescription(GroupNO, ParaNO, GroupIndex, DescriptionIndex);
            label_Unit_1.Text = DriveDoc.ReadRangePara_Unit(GroupIndex, ParaIndex);
            label_Unit_2.Text = DriveDoc.ReadRangePara_Unit(GroupIndex, ParaIndex);
            label_Unit_3.Text = DriveDoc.ReadRangePara_Unit(GroupIndex, ParaIndex);
            label_Unit_4.Text = DriveDoc.ReadRangePara_Unit(GroupIndex, ParaIndex);
            textBox_LongDescription.Text = DriveDoc.ReadLongDescription(GroupIndex, DescriptionIndex);

            // This is the same read that OK compares against, so leaving the text untouched means
            // nothing gets written.
            textBox_CurrentValue.Text = DriveDoc.ReadRangePara_Current_DV(GroupIndex, ParaIndex);  
            textBox_MaxValue.Text = DriveDoc.ReadRangePara_Max_DV(GroupIndex, ParaIndex); 
            textBox_DefaultValue.Text = DriveDoc.ReadRangePara_Default_DV(GroupIndex, ParaIndex);   
            textBox_MinValue.Text = DriveDoc.ReadRangePara_Min_DV(GroupIndex, ParaIndex);  

	        textBox_CurrentValue.SelectAll();

            // These assignments let Enter trigger button_OK_Click with its validation, and Esc
            // trigger the Cancel handler.
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
        }

        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            // Closes without touching the document, so changed stays false.
            Close();
        }
    }
}
