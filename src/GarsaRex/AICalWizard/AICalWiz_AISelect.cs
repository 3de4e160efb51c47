/*
 * Wizard page where the user ticks any of the four analog inputs of the configuration CM. On Next,
 * it writes the choice into the shared AICalWizard state and sends the calibration status. Every
 * click or Select All recounts the ticks and clears NextStep when none is ticked, which keeps the
 * wizard from moving on. SaveData runs only from OnNext, before the base class moves to the next
 * step.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Wizard step that picks which of the chosen CM's four analog inputs get calibrated and puts
	/// them into calibration.
	/// </summary>
	public class AICalWiz_AISelect : WizardBase.BaseInteriorStep
	{
		/// <summary>
		/// Indexed in input order, so position i is analog input i+1, the CM's input i+8.
		/// </summary>
		private System.Collections.ObjectModel.Collection<System.Windows.Forms.CheckBox> chkAI = new System.Collections.ObjectModel.Collection<System.Windows.Forms.CheckBox>();
		/// <summary> Required designer variable.</summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblAnalogInputs;
		private GarsaRex.Controls.EtchedLine etchedLine1;
		private System.Windows.Forms.CheckBox chkAI1;
		private System.Windows.Forms.CheckBox chkAI2;
		private System.Windows.Forms.CheckBox chkAI3;
		private System.Windows.Forms.CheckBox chkAI4;
		private System.Windows.Forms.Button btnSelectAll;

		public AICalWiz_AISelect()
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			// Must follow InitializeComponent, which creates the boxes. The order added sets index
			// i to input i+1.
			chkAI.Add(chkAI1); chkAI.Add(chkAI2); chkAI.Add(chkAI3); chkAI.Add(chkAI4);
		}

		public AICalWiz_AISelect(string title, string desc)
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title; StepDescription = desc;
			chkAI.Add(chkAI1); chkAI.Add(chkAI2); chkAI.Add(chkAI3); chkAI.Add(chkAI4);
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i=0; i<chkAI.Count; i++)
			{
				chkAI[i].Checked = true;
			}
			// Setting Checked in code does not raise Click, so the navigation is updated here.
			UpdateNavButtons();
		}

		void UpdateNavButtons()
		{
			int		numChecked = 0;

			for (int i=0; i<chkAI.Count; i++)
			{
				if (chkAI[i].Checked) {numChecked++;}
			}

			// With nothing checked Next is cleared, so at least one input must be chosen.
			if (numChecked == 0) {NextStep = "";}
			else {NextStep = "AICalWiz_Zero";}

			// Back always leads to AICalWiz_Select.
			PreviousStep = "AICalWiz_Select";
		}

		void SaveData()
		{
			AICalWizard		aiwiz = (AICalWizard)Wizard;

			aiwiz.m_JalreRo.m_CalData.index = 1;
			// The checked inputs go to SendCalStat as channels of the configuration CM.
			for (int i=0; i<aiwiz.m_bCalChan.Length; i++)
			{
				// Entries past the four boxes are cleared, so only inputs 1-4 can be selected.
				aiwiz.m_bCalChan[i] = i < chkAI.Count && chkAI[i].Checked;
				aiwiz.m_nCM[i] = aiwiz.m_CfgCalCM;
				// Every entry names the same CM; analog input i+1 is the CM's input i+8.
				aiwiz.m_nInput[i] = i + 8;
			}

			// Text such as "CM2: 1, 3", as AICalWiz_TCSelect builds it for thermocouples.
			string s="";
			for (int j=0; j < chkAI.Count; j++)
			{
				if(chkAI[j].Checked)
				{
					if(s == "")
						s = string.Format("CM{0:D}: {1:D}",aiwiz.m_CfgCalCM, (j+1));
					else
						s = string.Format("{0:S}, {1:D}",s, (j+1));
				}
			}

			// All inputs belong to one CM, so only the first line gets text and the other three
			// are emptied.
			aiwiz.m_strCMInputs[0] = s;
			aiwiz.m_strCMInputs[1] = "";
			aiwiz.m_strCMInputs[2] = "";
			aiwiz.m_strCMInputs[3] = "";

			// The calibration type is set before the status is sent.
			aiwiz.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.ANALOG_INPUT;
			aiwiz.SendCalStat();
		}

		protected override void OnNext()
		{
			// Saved before base.OnNext, so the status is sent before the next step shows.
			SaveData();
			base.OnNext();
		}

		void OnCheck(object sender, System.EventArgs e)
		{
			UpdateNavButtons();
		}

		void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			// Recounted each time the step shows, since the boxes keep their state from an earlier
			// visit.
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
			this.lblAnalogInputs = new System.Windows.Forms.Label();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.chkAI1 = new System.Windows.Forms.CheckBox();
			this.chkAI2 = new System.Windows.Forms.CheckBox();
			this.chkAI3 = new System.Windows.Forms.CheckBox();
			this.chkAI4 = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblAnalogInputs
			// 
			this.lblAnalogInputs.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblAnalogInputs.Location = new System.Drawing.Point(24, 30);
			this.lblAnalogInputs.Name = "lblAnalogInputs";
			this.lblAnalogInputs.Size = new System.Drawing.Size(105, 20);
			this.lblAnalogInputs.Text = "Analog Inputs";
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
			// chkAI1
			// 
			this.chkAI1.Location = new System.Drawing.Point(40, 54);
			this.chkAI1.Name = "chkAI1";
			this.chkAI1.Size = new System.Drawing.Size(39, 20);
			this.chkAI1.TabIndex = 8;
			this.chkAI1.Text = "1";
			this.chkAI1.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkAI2
			// 
			this.chkAI2.Location = new System.Drawing.Point(114, 54);
			this.chkAI2.Name = "chkAI2";
			this.chkAI2.Size = new System.Drawing.Size(39, 20);
			this.chkAI2.TabIndex = 9;
			this.chkAI2.Text = "2";
			this.chkAI2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkAI3
			// 
			this.chkAI3.Location = new System.Drawing.Point(188, 54);
			this.chkAI3.Name = "chkAI3";
			this.chkAI3.Size = new System.Drawing.Size(39, 20);
			this.chkAI3.TabIndex = 10;
			this.chkAI3.Text = "3";
			this.chkAI3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkAI4
			// 
			this.chkAI4.Location = new System.Drawing.Point(262, 54);
			this.chkAI4.Name = "chkAI4";
			this.chkAI4.Size = new System.Drawing.Size(39, 20);
			this.chkAI4.TabIndex = 11;
			this.chkAI4.Text = "4";
			this.chkAI4.Click += new System.EventHandler(this.OnCheck);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(122, 106);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(103, 38);
			this.btnSelectAll.TabIndex = 12;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// AICalWiz_AISelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.chkAI4);
			this.Controls.Add(this.chkAI3);
			this.Controls.Add(this.chkAI2);
			this.Controls.Add(this.chkAI1);
			this.Controls.Add(this.etchedLine1);
			this.Controls.Add(this.lblAnalogInputs);
			this.Name = "AICalWiz_AISelect";
			this.NextStep = "AICalWiz_Zero";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Select";
			this.Size = new System.Drawing.Size(347, 198);
			this.StepDescription = "Select the analog inputs you wish to calibrate.";
			this.StepTitle = "Analog Inputs";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
	}
}
