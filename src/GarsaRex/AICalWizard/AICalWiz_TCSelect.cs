/*
 * Wizard step where the user picks which of eight thermocouple inputs to calibrate. The
 * constructors add the eight check boxes to chkTC in order 1 to 8, so list index i stands for
 * input i+1. A check click, Select All, or showing the step recounts the boxes and sets the step's
 * navigation targets. On Next, SaveData copies the selection into the wizard, builds the input
 * summary string, sets the calibration type and calls SendTCCalStat, and then the base class runs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.AICalWizard
{
	public class AICalWiz_TCSelect : WizardBase.BaseInteriorStep
	{
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.CheckBox> chkTC = new System.Collections.ObjectModel.Collection<System.Windows.Forms.CheckBox>();
        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblThermocouples;
        private GarsaRex.Controls.EtchedLine etchedLine1;
        private System.Windows.Forms.CheckBox chkTC1;
        private System.Windows.Forms.CheckBox chkTC5;
        private System.Windows.Forms.CheckBox chkTC2;
        private System.Windows.Forms.CheckBox chkTC6;
        private System.Windows.Forms.CheckBox chkTC3;
        private System.Windows.Forms.CheckBox chkTC7;
        private System.Windows.Forms.CheckBox chkTC4;
        private System.Windows.Forms.CheckBox chkTC8;
        private System.Windows.Forms.Button btnSelectAll;
	    public AICalWiz_TCSelect()
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			chkTC.Add(chkTC1); chkTC.Add(chkTC2); chkTC.Add(chkTC3); chkTC.Add(chkTC4);
			chkTC.Add(chkTC5); chkTC.Add(chkTC6); chkTC.Add(chkTC7); chkTC.Add(chkTC8);

		}

		public AICalWiz_TCSelect(string title, string desc)
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title; StepDescription = desc;
			chkTC.Add(chkTC1); chkTC.Add(chkTC2); chkTC.Add(chkTC3); chkTC.Add(chkTC4);
			chkTC.Add(chkTC5); chkTC.Add(chkTC6); chkTC.Add(chkTC7); chkTC.Add(chkTC8);
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<chkTC.Count; i++)
			{
				chkTC[i].Checked = true;
			}
			// Setting Checked in code does not raise Click, so OnCheck never runs here and the
			// navigation targets must be refreshed directly.
			UpdateNavButtons();
		}

		void UpdateNavButtons()
		{
			int		numChecked = 0;

			// See if any thermocouples are checked
			for (int i=0; i<chkTC.Count; i++)
			{
				if (chkTC[i].Checked) {numChecked++;}
			}

			// NextStep is cleared while no box is checked. These assignments replace the
			// designer's Finish and Intro targets each time they run.
			if (numChecked == 0) {NextStep = "";}
			else {NextStep = "AICalWiz_Zero";}

			PreviousStep = "AICalWiz_Select";
		}

		void SaveData()
		{
			AICalWizard		aiwiz = (AICalWizard)Wizard;

			aiwiz.m_JalreRo.m_CalData.index = 1;
			// Set the boolean array that says which channels are to be calibrated
			for (int i=0; i<chkTC.Count; i++)
			{
				aiwiz.m_bTC[i] = chkTC[i].Checked;
			}

			//build the string indicating the thermocouple panels and inputs to calibrate
			string s="";
			string st="";

			//build inputs string
			for (int j=0; j < chkTC.Count; j++)
			{
				if(chkTC[j].Checked)
				{
					// The first checked box starts the string with the m_CfgCalCM value, and later
					// boxes append to s. With boxes 1 and 3 checked and m_CfgCalCM of 2, s becomes
					// "CM2: 1" and then "CM2: 1, 3". If none is checked, s stays empty.
					if(st == "")
						st = string.Format("CM{0:D}: {1:D}",aiwiz.m_CfgCalCM, (j+1));
					else
						st = string.Format("{0:S}, {1:D}",s, (j+1));
					
					s = st;
				}
			}

			// Only the first entry carries inputs. The other three are cleared so that no earlier
			// text remains in them.
			aiwiz.m_strCMInputs[0] = s;
			aiwiz.m_strCMInputs[1] = "";
			aiwiz.m_strCMInputs[2] = "";
			aiwiz.m_strCMInputs[3] = "";

			// Send the calibration type
			aiwiz.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
			aiwiz.SendTCCalStat();
		}

		protected override void OnNext()
		{
			// SaveData runs before base.OnNext, so the wizard already holds the selection and the
			// status has been sent by then.
			SaveData();
			base.OnNext();
		}

		void OnCheck(object sender, System.EventArgs e)
		{
			UpdateNavButtons();
		}

		void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			UpdateNavButtons();
		}

		protected override void Dispose(bool disposing)		
		{
			if (disposing && components != null)		
				components.Dispose();
			
			base.Dispose(disposing);		
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblThermocouples = new System.Windows.Forms.Label();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.chkTC1 = new System.Windows.Forms.CheckBox();
			this.chkTC5 = new System.Windows.Forms.CheckBox();
			this.chkTC2 = new System.Windows.Forms.CheckBox();
			this.chkTC6 = new System.Windows.Forms.CheckBox();
			this.chkTC3 = new System.Windows.Forms.CheckBox();
			this.chkTC7 = new System.Windows.Forms.CheckBox();
			this.chkTC4 = new System.Windows.Forms.CheckBox();
			this.chkTC8 = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblThermocouples
			// 
			this.lblThermocouples.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblThermocouples.Location = new System.Drawing.Point(24, 30);
			this.lblThermocouples.Name = "lblThermocouples";
			this.lblThermocouples.Size = new System.Drawing.Size(105, 20);
			this.lblThermocouples.Text = "Thermocouples";
			// 
			// etchedLine1
			// 
			this.etchedLine1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.etchedLine1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.etchedLine1.Location = new System.Drawing.Point(121, 40);
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size(196, 2);
			this.etchedLine1.TabIndex = 3;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// chkTC1
			// 
			this.chkTC1.Location = new System.Drawing.Point(40, 54);
			this.chkTC1.Name = "chkTC1";
			this.chkTC1.Size = new System.Drawing.Size(39, 20);
			this.chkTC1.TabIndex = 8;
			this.chkTC1.Text = "1";
			this.chkTC1.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC5
			// 
			this.chkTC5.Location = new System.Drawing.Point(40, 80);
			this.chkTC5.Name = "chkTC5";
			this.chkTC5.Size = new System.Drawing.Size(39, 20);
			this.chkTC5.TabIndex = 9;
			this.chkTC5.Text = "5";
			this.chkTC5.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC2
			// 
			this.chkTC2.Location = new System.Drawing.Point(114, 54);
			this.chkTC2.Name = "chkTC2";
			this.chkTC2.Size = new System.Drawing.Size(39, 20);
			this.chkTC2.TabIndex = 10;
			this.chkTC2.Text = "2";
			this.chkTC2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC6
			// 
			this.chkTC6.Location = new System.Drawing.Point(114, 80);
			this.chkTC6.Name = "chkTC6";
			this.chkTC6.Size = new System.Drawing.Size(39, 20);
			this.chkTC6.TabIndex = 11;
			this.chkTC6.Text = "6";
			this.chkTC6.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC3
			// 
			this.chkTC3.Location = new System.Drawing.Point(188, 54);
			this.chkTC3.Name = "chkTC3";
			this.chkTC3.Size = new System.Drawing.Size(39, 20);
			this.chkTC3.TabIndex = 12;
			this.chkTC3.Text = "3";
			this.chkTC3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC7
			// 
			this.chkTC7.Location = new System.Drawing.Point(188, 80);
			this.chkTC7.Name = "chkTC7";
			this.chkTC7.Size = new System.Drawing.Size(39, 20);
			this.chkTC7.TabIndex = 13;
			this.chkTC7.Text = "7";
			this.chkTC7.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC4
			// 
			this.chkTC4.Location = new System.Drawing.Point(262, 54);
			this.chkTC4.Name = "chkTC4";
			this.chkTC4.Size = new System.Drawing.Size(39, 20);
			this.chkTC4.TabIndex = 14;
			this.chkTC4.Text = "4";
			this.chkTC4.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTC8
			// 
			this.chkTC8.Location = new System.Drawing.Point(262, 80);
			this.chkTC8.Name = "chkTC8";
			this.chkTC8.Size = new System.Drawing.Size(39, 20);
			this.chkTC8.TabIndex = 15;
			this.chkTC8.Text = "8";
			this.chkTC8.Click += new System.EventHandler(this.OnCheck);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(122, 132);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(103, 38);
			this.btnSelectAll.TabIndex = 16;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// AICalWiz_TCSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.chkTC8);
			this.Controls.Add(this.chkTC4);
			this.Controls.Add(this.chkTC7);
			this.Controls.Add(this.chkTC3);
			this.Controls.Add(this.chkTC6);
			this.Controls.Add(this.chkTC2);
			this.Controls.Add(this.chkTC5);
			this.Controls.Add(this.chkTC1);
			this.Controls.Add(this.etchedLine1);
			this.Controls.Add(this.lblThermocouples);
			this.Name = "AICalWiz_TCSelect";
			this.NextStep = "AICalWiz_Finish";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Intro";
			this.Size = new System.Drawing.Size(347, 198);
			this.StepDescription = "Select the thermocouples you wish to calibrate.";
			this.StepTitle = "Thermocouples";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
	}
}
