/*
 * Edits the settings of twelve solenoids in a six-row grid that shows either solenoids 1-6 or 7-12
 * at a time. When the dialog loads, it copies the configuration's solenoid records into a private
 * array. LoadScreen and SaveScreen move one group of six records between that array and the text
 * boxes. Changing the group saves the visible rows first, and it reloads the grid only if every
 * box parsed. OK saves the visible rows again, writes all twelve records back into the
 * configuration and calls SaveConfig. Focusing a box opens an input helper instead of editing the
 * box in place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.UserInput;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Summary description for PulseCountsDlg.
	/// </summary>
	public class PulseCountsDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox textDesc1;
		private System.Windows.Forms.TextBox textCM1;
		private System.Windows.Forms.Label lblCM;
		private System.Windows.Forms.TextBox textOutput1;
		private System.Windows.Forms.Label lblOutput;
		private System.Windows.Forms.TextBox textLimit1;
		private System.Windows.Forms.Label lblLimit;
        private System.Windows.Forms.TextBox textCounts1;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox textCounts2;
        private System.Windows.Forms.TextBox textLimit2;
        private System.Windows.Forms.TextBox textOutput2;
        private System.Windows.Forms.TextBox textCM2;
        private System.Windows.Forms.TextBox textDesc2;
        private System.Windows.Forms.TextBox textCounts3;
        private System.Windows.Forms.TextBox textLimit3;
        private System.Windows.Forms.TextBox textOutput3;
        private System.Windows.Forms.TextBox textCM3;
        private System.Windows.Forms.TextBox textDesc3;
        private System.Windows.Forms.TextBox textCounts4;
        private System.Windows.Forms.TextBox textLimit4;
        private System.Windows.Forms.TextBox textOutput4;
        private System.Windows.Forms.TextBox textCM4;
        private System.Windows.Forms.TextBox textDesc4;
        private System.Windows.Forms.TextBox textCounts5;
        private System.Windows.Forms.TextBox textLimit5;
        private System.Windows.Forms.TextBox textOutput5;
        private System.Windows.Forms.TextBox textCM5;
        private System.Windows.Forms.TextBox textDesc5;
        private System.Windows.Forms.TextBox textCounts6;
        private System.Windows.Forms.TextBox textLimit6;
        private System.Windows.Forms.TextBox textOutput6;
        private System.Windows.Forms.TextBox textCM6;
        private System.Windows.Forms.TextBox textDesc6;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioGroup2;
        private System.Windows.Forms.RadioButton radioGroup1;

		/// <summary>
		/// These five collections hold each column's boxes in screen order, so index 0 is the top
		/// row. LoadScreen and SaveScreen index them by row, so InitControlCollections must fill
		/// them before either method runs.
		/// </summary>
		private System.Collections.ObjectModel.Collection<TextBox> textDesc =
			new System.Collections.ObjectModel.Collection<TextBox>();

		private System.Collections.ObjectModel.Collection<TextBox> textCM =
            new System.Collections.ObjectModel.Collection<TextBox>();

		private System.Collections.ObjectModel.Collection<TextBox> textOutput =
            new System.Collections.ObjectModel.Collection<TextBox>();

        private System.Collections.ObjectModel.Collection<TextBox> textLimit =
            new System.Collections.ObjectModel.Collection<TextBox>();

        private System.Collections.ObjectModel.Collection<TextBox> textCounts =
            new System.Collections.ObjectModel.Collection<TextBox>();

		private JalreRo.Config m_JalreRo;
		/// <summary>
		/// Working copies of all twelve records. The array index is the group's start plus the row:
		/// row 2 of the second group is element 8, which is solenoid 9.
		/// </summary>
		private JalreRo.SolenoidInfo[] m_SolInfo = new
			JalreRo.SolenoidInfo[12];
		/// <summary>
		/// Set while an input helper is open for a box. A repeated GotFocus from that same box is
		/// then ignored until the helper returns and this is cleared.
		/// </summary>
		private object m_LastFocusControl;
		private int group;  // 0 = solenoids 1-6, 1 = solenoids 7-12
		/// <summary>
		/// True when the last SaveScreen call could not parse every box.
		/// </summary>
		private bool m_SaveFailed;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblDescription = new System.Windows.Forms.Label();
            this.textDesc1 = new System.Windows.Forms.TextBox();
            this.textCM1 = new System.Windows.Forms.TextBox();
            this.lblCM = new System.Windows.Forms.Label();
            this.textOutput1 = new System.Windows.Forms.TextBox();
            this.lblOutput = new System.Windows.Forms.Label();
            this.textLimit1 = new System.Windows.Forms.TextBox();
            this.lblLimit = new System.Windows.Forms.Label();
            this.textCounts1 = new System.Windows.Forms.TextBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.textCounts2 = new System.Windows.Forms.TextBox();
            this.textLimit2 = new System.Windows.Forms.TextBox();
            this.textOutput2 = new System.Windows.Forms.TextBox();
            this.textCM2 = new System.Windows.Forms.TextBox();
            this.textDesc2 = new System.Windows.Forms.TextBox();
            this.textCounts3 = new System.Windows.Forms.TextBox();
            this.textLimit3 = new System.Windows.Forms.TextBox();
            this.textOutput3 = new System.Windows.Forms.TextBox();
            this.textCM3 = new System.Windows.Forms.TextBox();
            this.textDesc3 = new System.Windows.Forms.TextBox();
            this.textCounts4 = new System.Windows.Forms.TextBox();
            this.textLimit4 = new System.Windows.Forms.TextBox();
            this.textOutput4 = new System.Windows.Forms.TextBox();
            this.textCM4 = new System.Windows.Forms.TextBox();
            this.textDesc4 = new System.Windows.Forms.TextBox();
            this.textCounts5 = new System.Windows.Forms.TextBox();
            this.textLimit5 = new System.Windows.Forms.TextBox();
            this.textOutput5 = new System.Windows.Forms.TextBox();
            this.textCM5 = new System.Windows.Forms.TextBox();
            this.textDesc5 = new System.Windows.Forms.TextBox();
            this.textCounts6 = new System.Windows.Forms.TextBox();
            this.textLimit6 = new System.Windows.Forms.TextBox();
            this.textOutput6 = new System.Windows.Forms.TextBox();
            this.textCM6 = new System.Windows.Forms.TextBox();
            this.textDesc6 = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioGroup2 = new System.Windows.Forms.RadioButton();
            this.radioGroup1 = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDescription.Location = new System.Drawing.Point(4, 4);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(124, 20);
            this.lblDescription.Text = "Description";
            // 
            // textDesc1
            // 
            this.textDesc1.Location = new System.Drawing.Point(4, 28);
            this.textDesc1.Name = "textDesc1";
            this.textDesc1.Size = new System.Drawing.Size(124, 23);
            this.textDesc1.TabIndex = 1;
            this.textDesc1.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textCM1
            // 
            this.textCM1.Location = new System.Drawing.Point(134, 28);
            this.textCM1.Name = "textCM1";
            this.textCM1.Size = new System.Drawing.Size(54, 23);
            this.textCM1.TabIndex = 3;
            this.textCM1.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // lblCM
            // 
            this.lblCM.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCM.Location = new System.Drawing.Point(134, 4);
            this.lblCM.Name = "lblCM";
            this.lblCM.Size = new System.Drawing.Size(54, 20);
            this.lblCM.Text = "CM";
            // 
            // textOutput1
            // 
            this.textOutput1.Location = new System.Drawing.Point(194, 28);
            this.textOutput1.Name = "textOutput1";
            this.textOutput1.Size = new System.Drawing.Size(54, 23);
            this.textOutput1.TabIndex = 6;
            this.textOutput1.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // lblOutput
            // 
            this.lblOutput.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOutput.Location = new System.Drawing.Point(194, 4);
            this.lblOutput.Name = "lblOutput";
            this.lblOutput.Size = new System.Drawing.Size(54, 20);
            this.lblOutput.Text = "Output";
            // 
            // textLimit1
            // 
            this.textLimit1.Location = new System.Drawing.Point(254, 28);
            this.textLimit1.Name = "textLimit1";
            this.textLimit1.Size = new System.Drawing.Size(54, 23);
            this.textLimit1.TabIndex = 9;
            this.textLimit1.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // lblLimit
            // 
            this.lblLimit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLimit.Location = new System.Drawing.Point(254, 4);
            this.lblLimit.Name = "lblLimit";
            this.lblLimit.Size = new System.Drawing.Size(54, 20);
            this.lblLimit.Text = "Limit";
            // 
            // textCounts1
            // 
            this.textCounts1.Location = new System.Drawing.Point(314, 28);
            this.textCounts1.Name = "textCounts1";
            this.textCounts1.Size = new System.Drawing.Size(54, 23);
            this.textCounts1.TabIndex = 12;
            this.textCounts1.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // lblCount
            // 
            this.lblCount.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCount.Location = new System.Drawing.Point(314, 4);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(54, 20);
            this.lblCount.Text = "Count";
            // 
            // textCounts2
            // 
            this.textCounts2.Location = new System.Drawing.Point(314, 57);
            this.textCounts2.Name = "textCounts2";
            this.textCounts2.Size = new System.Drawing.Size(54, 23);
            this.textCounts2.TabIndex = 18;
            this.textCounts2.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textLimit2
            // 
            this.textLimit2.Location = new System.Drawing.Point(254, 57);
            this.textLimit2.Name = "textLimit2";
            this.textLimit2.Size = new System.Drawing.Size(54, 23);
            this.textLimit2.TabIndex = 17;
            this.textLimit2.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textOutput2
            // 
            this.textOutput2.Location = new System.Drawing.Point(194, 57);
            this.textOutput2.Name = "textOutput2";
            this.textOutput2.Size = new System.Drawing.Size(54, 23);
            this.textOutput2.TabIndex = 16;
            this.textOutput2.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textCM2
            // 
            this.textCM2.Location = new System.Drawing.Point(134, 57);
            this.textCM2.Name = "textCM2";
            this.textCM2.Size = new System.Drawing.Size(54, 23);
            this.textCM2.TabIndex = 15;
            this.textCM2.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textDesc2
            // 
            this.textDesc2.Location = new System.Drawing.Point(4, 57);
            this.textDesc2.Name = "textDesc2";
            this.textDesc2.Size = new System.Drawing.Size(124, 23);
            this.textDesc2.TabIndex = 14;
            this.textDesc2.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textCounts3
            // 
            this.textCounts3.Location = new System.Drawing.Point(314, 86);
            this.textCounts3.Name = "textCounts3";
            this.textCounts3.Size = new System.Drawing.Size(54, 23);
            this.textCounts3.TabIndex = 23;
            this.textCounts3.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textLimit3
            // 
            this.textLimit3.Location = new System.Drawing.Point(254, 86);
            this.textLimit3.Name = "textLimit3";
            this.textLimit3.Size = new System.Drawing.Size(54, 23);
            this.textLimit3.TabIndex = 22;
            this.textLimit3.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textOutput3
            // 
            this.textOutput3.Location = new System.Drawing.Point(194, 86);
            this.textOutput3.Name = "textOutput3";
            this.textOutput3.Size = new System.Drawing.Size(54, 23);
            this.textOutput3.TabIndex = 21;
            this.textOutput3.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textCM3
            // 
            this.textCM3.Location = new System.Drawing.Point(134, 86);
            this.textCM3.Name = "textCM3";
            this.textCM3.Size = new System.Drawing.Size(54, 23);
            this.textCM3.TabIndex = 20;
            this.textCM3.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textDesc3
            // 
            this.textDesc3.Location = new System.Drawing.Point(4, 86);
            this.textDesc3.Name = "textDesc3";
            this.textDesc3.Size = new System.Drawing.Size(124, 23);
            this.textDesc3.TabIndex = 19;
            this.textDesc3.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textCounts4
            // 
            this.textCounts4.Location = new System.Drawing.Point(314, 115);
            this.textCounts4.Name = "textCounts4";
            this.textCounts4.Size = new System.Drawing.Size(54, 23);
            this.textCounts4.TabIndex = 28;
            this.textCounts4.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textLimit4
            // 
            this.textLimit4.Location = new System.Drawing.Point(254, 115);
            this.textLimit4.Name = "textLimit4";
            this.textLimit4.Size = new System.Drawing.Size(54, 23);
            this.textLimit4.TabIndex = 27;
            this.textLimit4.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textOutput4
            // 
            this.textOutput4.Location = new System.Drawing.Point(194, 115);
            this.textOutput4.Name = "textOutput4";
            this.textOutput4.Size = new System.Drawing.Size(54, 23);
            this.textOutput4.TabIndex = 26;
            this.textOutput4.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textCM4
            // 
            this.textCM4.Location = new System.Drawing.Point(134, 115);
            this.textCM4.Name = "textCM4";
            this.textCM4.Size = new System.Drawing.Size(54, 23);
            this.textCM4.TabIndex = 25;
            this.textCM4.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textDesc4
            // 
            this.textDesc4.Location = new System.Drawing.Point(4, 115);
            this.textDesc4.Name = "textDesc4";
            this.textDesc4.Size = new System.Drawing.Size(124, 23);
            this.textDesc4.TabIndex = 24;
            this.textDesc4.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textCounts5
            // 
            this.textCounts5.Location = new System.Drawing.Point(314, 144);
            this.textCounts5.Name = "textCounts5";
            this.textCounts5.Size = new System.Drawing.Size(54, 23);
            this.textCounts5.TabIndex = 33;
            this.textCounts5.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textLimit5
            // 
            this.textLimit5.Location = new System.Drawing.Point(254, 144);
            this.textLimit5.Name = "textLimit5";
            this.textLimit5.Size = new System.Drawing.Size(54, 23);
            this.textLimit5.TabIndex = 32;
            this.textLimit5.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textOutput5
            // 
            this.textOutput5.Location = new System.Drawing.Point(194, 144);
            this.textOutput5.Name = "textOutput5";
            this.textOutput5.Size = new System.Drawing.Size(54, 23);
            this.textOutput5.TabIndex = 31;
            this.textOutput5.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textCM5
            // 
            this.textCM5.Location = new System.Drawing.Point(134, 144);
            this.textCM5.Name = "textCM5";
            this.textCM5.Size = new System.Drawing.Size(54, 23);
            this.textCM5.TabIndex = 30;
            this.textCM5.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textDesc5
            // 
            this.textDesc5.Location = new System.Drawing.Point(4, 144);
            this.textDesc5.Name = "textDesc5";
            this.textDesc5.Size = new System.Drawing.Size(124, 23);
            this.textDesc5.TabIndex = 29;
            this.textDesc5.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textCounts6
            // 
            this.textCounts6.Location = new System.Drawing.Point(314, 173);
            this.textCounts6.Name = "textCounts6";
            this.textCounts6.Size = new System.Drawing.Size(54, 23);
            this.textCounts6.TabIndex = 38;
            this.textCounts6.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textLimit6
            // 
            this.textLimit6.Location = new System.Drawing.Point(254, 173);
            this.textLimit6.Name = "textLimit6";
            this.textLimit6.Size = new System.Drawing.Size(54, 23);
            this.textLimit6.TabIndex = 37;
            this.textLimit6.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textOutput6
            // 
            this.textOutput6.Location = new System.Drawing.Point(194, 173);
            this.textOutput6.Name = "textOutput6";
            this.textOutput6.Size = new System.Drawing.Size(54, 23);
            this.textOutput6.TabIndex = 36;
            this.textOutput6.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textCM6
            // 
            this.textCM6.Location = new System.Drawing.Point(134, 173);
            this.textCM6.Name = "textCM6";
            this.textCM6.Size = new System.Drawing.Size(54, 23);
            this.textCM6.TabIndex = 35;
            this.textCM6.GotFocus += new System.EventHandler(this.GotFocus_Numbers);
            // 
            // textDesc6
            // 
            this.textDesc6.Location = new System.Drawing.Point(4, 173);
            this.textDesc6.Name = "textDesc6";
            this.textDesc6.Size = new System.Drawing.Size(124, 23);
            this.textDesc6.TabIndex = 34;
            this.textDesc6.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(405, 107);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 40);
            this.btnOK.TabIndex = 69;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(405, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 40);
            this.btnCancel.TabIndex = 70;
            this.btnCancel.Text = "Cancel";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.radioGroup2);
            this.panel1.Controls.Add(this.radioGroup1);
            this.panel1.Location = new System.Drawing.Point(381, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(127, 57);
            // 
            // radioGroup2
            // 
            this.radioGroup2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGroup2.Location = new System.Drawing.Point(4, 30);
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Size = new System.Drawing.Size(115, 20);
            this.radioGroup2.TabIndex = 1;
            this.radioGroup2.TabStop = false;
            this.radioGroup2.Text = "Solenoids 7-12";
            this.radioGroup2.Click += new System.EventHandler(this.OnClick_Group);
            // 
            // radioGroup1
            // 
            this.radioGroup1.Checked = true;
            this.radioGroup1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGroup1.Location = new System.Drawing.Point(4, 4);
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Size = new System.Drawing.Size(115, 20);
            this.radioGroup1.TabIndex = 0;
            this.radioGroup1.Text = "Solenoids 1-6";
            this.radioGroup1.Click += new System.EventHandler(this.OnClick_Group);
            // 
            // PulseCountsDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(512, 206);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textCounts6);
            this.Controls.Add(this.textLimit6);
            this.Controls.Add(this.textOutput6);
            this.Controls.Add(this.textCM6);
            this.Controls.Add(this.textDesc6);
            this.Controls.Add(this.textCounts5);
            this.Controls.Add(this.textLimit5);
            this.Controls.Add(this.textOutput5);
            this.Controls.Add(this.textCM5);
            this.Controls.Add(this.textDesc5);
            this.Controls.Add(this.textCounts4);
            this.Controls.Add(this.textLimit4);
            this.Controls.Add(this.textOutput4);
            this.Controls.Add(this.textCM4);
            this.Controls.Add(this.textDesc4);
            this.Controls.Add(this.textCounts3);
            this.Controls.Add(this.textLimit3);
            this.Controls.Add(this.textOutput3);
            this.Controls.Add(this.textCM3);
            this.Controls.Add(this.textDesc3);
            this.Controls.Add(this.textCounts2);
            this.Controls.Add(this.textLimit2);
            this.Controls.Add(this.textOutput2);
            this.Controls.Add(this.textCM2);
            this.Controls.Add(this.textDesc2);
            this.Controls.Add(this.textCounts1);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.textLimit1);
            this.Controls.Add(this.lblLimit);
            this.Controls.Add(this.textOutput1);
            this.Controls.Add(this.lblOutput);
            this.Controls.Add(this.textCM1);
            this.Controls.Add(this.lblCM);
            this.Controls.Add(this.textDesc1);
            this.Controls.Add(this.lblDescription);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulseCountsDlg";
            this.Text = "Solenoid Pulse Counts";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		public PulseCountsDlg(JalreRo.Config ram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because the boxes must exist before they are added to
			// the collections.
			InitControlCollections();

			m_JalreRo = ram;
		}

		private void InitControlCollections()
		{
			// description
			textDesc.Add(textDesc1);
			textDesc.Add(textDesc2);
			textDesc.Add(textDesc3);
			textDesc.Add(textDesc4);
			textDesc.Add(textDesc5);
			textDesc.Add(textDesc6);
			// CM
			textCM.Add(textCM1);
			textCM.Add(textCM2);
			textCM.Add(textCM3);
			textCM.Add(textCM4);
			textCM.Add(textCM5);
			textCM.Add(textCM6);
			// Output
			textOutput.Add(textOutput1);
			textOutput.Add(textOutput2);
			textOutput.Add(textOutput3);
			textOutput.Add(textOutput4);
			textOutput.Add(textOutput5);
			textOutput.Add(textOutput6);
			// Limit
			textLimit.Add(textLimit1);
			textLimit.Add(textLimit2);
			textLimit.Add(textLimit3);
			textLimit.Add(textLimit4);
			textLimit.Add(textLimit5);
			textLimit.Add(textLimit6);
			// Count
			textCounts.Add(textCounts1);
			textCounts.Add(textCounts2);
			textCounts.Add(textCounts3);
			textCounts.Add(textCounts4);
			textCounts.Add(textCounts5);
			textCounts.Add(textCounts6);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// Works on a copy so that Cancel leaves m_JalreRo unchanged. The copy is taken here
			// rather than in the constructor, so it reflects the configuration when the dialog
			// loads.
			for(int i = 0; i < m_SolInfo.Length; i++)
			{
				m_SolInfo[i].cm = m_JalreRo.m_SolInfo[i].cm;
				m_SolInfo[i].count = m_JalreRo.m_SolInfo[i].count;
				m_SolInfo[i].description = m_JalreRo.m_SolInfo[i].description;
				m_SolInfo[i].limit = m_JalreRo.m_SolInfo[i].limit;
				m_SolInfo[i].output = m_JalreRo.m_SolInfo[i].output;
			}

			LoadScreen();
		}

		private void OnClick_OK(object sender, EventArgs e)
		{
			SaveScreen();
			if(m_SaveFailed)
			{
				// btnOK's DialogResult of OK would otherwise close the dialog. Resetting it to
				// None keeps the dialog open so the bad entry can be corrected.
				this.DialogResult = DialogResult.None;
				return;
			}

			// All twelve records are copied, including the group not on screen. That group's
			// values come from the last successful SaveScreen or from OnLoad.
			for(int i = 0; i < m_SolInfo.Length; i++)
			{
				m_JalreRo.m_SolInfo[i].cm = m_SolInfo[i].cm;
				m_JalreRo.m_SolInfo[i].count = m_SolInfo[i].count;
				m_JalreRo.m_SolInfo[i].description = m_SolInfo[i].description;
				m_JalreRo.m_SolInfo[i].limit = m_SolInfo[i].limit;
				m_JalreRo.m_SolInfo[i].output = m_SolInfo[i].output;
			}

			m_JalreRo.SaveConfig();
		}

		private void LoadScreen()
		{
			// Group 0 maps rows 0-5 to elements 0-5, and group 1 maps them to elements 6-11.
			int start = (group == 0) ? 0 : 6;

			for(int i = 0; i < 6; i++)
			{
				textDesc[i].Text = m_SolInfo[i + start].description;
				textCM[i].Text = m_SolInfo[i + start].cm.ToString();
				textOutput[i].Text = m_SolInfo[i + start].output.ToString();
				textLimit[i].Text = m_SolInfo[i + start].limit.ToString();
				textCounts[i].Text = m_SolInfo[i + start].count.ToString();
			}
		}

		private void SaveScreen()
		{
			int start = (group == 0) ? 0 : 6;

			m_SaveFailed = false;
			// Byte.Parse accepts 0-255 and UInt32.Parse accepts 0-4294967295. Empty, non-numeric
			// or out-of-range text throws. Fields parsed before the throw keep their new values in
			// m_SolInfo. For example, if row 3's CM box holds "300", rows 0-2 and row 3's
			// description are already stored when the catch runs.
			try
			{
				for(int i = 0; i < 6; i++)
				{
					m_SolInfo[i + start].description = textDesc[i].Text;
					m_SolInfo[i + start].cm = Byte.Parse(textCM[i].Text);
					m_SolInfo[i + start].output = Byte.Parse(textOutput[i].Text);
					m_SolInfo[i + start].limit = UInt32.Parse(textLimit[i].Text);
					m_SolInfo[i + start].count = UInt32.Parse(textCounts[i].Text);
				}
			}
			catch
			{
				m_SaveFailed = true;
				MsgBox.Show("Saving Pulse Counts Error!");
			}
		}


		private void GotFocus_Numbers(object sender, System.EventArgs e)
		{
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				TextBox tb = (TextBox)sender;

				// Focus moves to the Cancel button before the helper opens, so the box itself is
				// not focused while the helper runs.
				btnCancel.Focus();

				// m_JalreRo is passed along with the box.
				Input.GetNumericInput((Control)sender, m_JalreRo);

				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Text(object sender, System.EventArgs e)
		{
			TextBox tb = (TextBox)sender;
			// Read-only description boxes do not open the text input helper.
			if(tb.ReadOnly)
				return;

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				btnCancel.Focus();


				Input.GetTextInput((Control)sender);
				m_LastFocusControl = null;
			}
		}

		private void OnClick_Group(object sender, EventArgs e)
		{
			SaveScreen();
			if(m_SaveFailed)
			{
				// The click has already changed which button is checked, so the selection is set
				// back to the group still displayed. Those rows stay on screen so the failing
				// entry can be fixed.
				radioGroup1.Checked = (group == 0);
				radioGroup2.Checked = (group == 1);
				return;
			}

			// Only radioGroup1 is read: if it is checked the group is 0, otherwise it is 1.
			group = (radioGroup1.Checked) ? 0 : 1;

			LoadScreen();
		}




	}
}
