/*
 * Lets the user pick a control module and whether thermocouples or analog inputs are calibrated,
 * and stores both choices in the owning AICalWizard. On ShowStep it enables only the module radios
 * whose T-Bus flag is set and restores the saved module and input type. Every radio click
 * recomputes NextStep, which leads to the analog or the thermocouple selection step. OnNext writes
 * the choice back before the wizard moves on.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Configuration mode: picks the control module and the kind of inputs to calibrate, and leads
	/// to the thermocouple or the analog input selection.
	/// </summary>
	public class AICalWiz_Select : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblControlModule;
		private Panel panelCM;
		private RadioButton radioCM0;
		private RadioButton radioCM1;
		private RadioButton radioCM2;
		private RadioButton radioCM3;
		private Label lblInputType;
		private Panel panelInputType;
		private RadioButton radioThermocouples;
		private RadioButton radioAnalogInputs;
		/// <summary>
		/// Indexed by CM number.
		/// </summary>
		private Collection<RadioButton> radioCM = new Collection<RadioButton>();

		public AICalWiz_Select()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			// The list is filled after InitializeComponent, because the radios do not exist before
			// it runs. Adding CM0 to CM3 in order makes the list index equal the CM number, which
			// OnShowStep, SelectedCM and UpdateNavButtons all rely on.
			radioCM.Add(radioCM0); radioCM.Add(radioCM1); radioCM.Add(radioCM2); radioCM.Add(radioCM3);
		}

		public AICalWiz_Select(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			StepTitle = title; StepDescription = desc;
			radioCM.Add(radioCM0); radioCM.Add(radioCM1); radioCM.Add(radioCM2); radioCM.Add(radioCM3);
		}

		/// <summary>
		/// Only the CMs found on the T-Bus can be chosen.
		/// </summary>
		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			AICalWizard wizard = (AICalWizard)Wizard;
			for (int cm = 0; cm < radioCM.Count; cm++)
			{
				// A module missing from the bus is disabled but can still be checked by the next
				// line when it was saved earlier. UpdateNavButtons then treats that case as having
				// no valid choice.
				radioCM[cm].Enabled = wizard.m_TickLoop.TBus.m_bCM[cm];
				// If m_CfgCalCM is -1 or outside 0..3, no module radio ends up checked.
				radioCM[cm].Checked = cm == wizard.m_CfgCalCM;
			}
			radioThermocouples.Checked = wizard.m_CfgCalType == AI_CFGCAL_INPUTTYPE.Thermocouple;
			radioAnalogInputs.Checked = wizard.m_CfgCalType == AI_CFGCAL_INPUTTYPE.AnalogInput;
			UpdateNavButtons();
		}

		private void UpdateNavButtons()
		{
			int cm = SelectedCM();
			// NextStep is cleared when no module is checked or the checked one is disabled. For
			// example, CM2 checked while m_bCM[2] is false gives "".
			if (cm < 0 || !radioCM[cm].Enabled)
				NextStep = "";
			else if (radioAnalogInputs.Checked)
				NextStep = "AICalWiz_AISelect";
			else
				NextStep = "AICalWiz_TCSelect";
			PreviousStep = "AICalWiz_Intro";
		}

		private int SelectedCM()
		{
			for (int cm = 0; cm < radioCM.Count; cm++)
			{
				if (radioCM[cm].Checked)
					return cm;
			}
			// -1 means no module radio is checked, and SaveData stores it unchanged.
			return -1;
		}

		private void SaveData()
		{
			AICalWizard wizard = (AICalWizard)Wizard;
			wizard.m_CfgCalCM = SelectedCM();
			// Any state other than Analog Inputs checked is saved as Thermocouple.
			wizard.m_CfgCalType = radioAnalogInputs.Checked ? AI_CFGCAL_INPUTTYPE.AnalogInput : AI_CFGCAL_INPUTTYPE.Thermocouple;
		}

		protected override void OnNext()
		{
			// The choice must be saved before base.OnNext so the following step reads the current
			// module and input type.
			SaveData();
			base.OnNext();
		}

		private void OnClick_Radio(object sender, System.EventArgs e)
		{
			UpdateNavButtons();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblControlModule = new System.Windows.Forms.Label();
			this.panelCM = new System.Windows.Forms.Panel();
			this.radioCM0 = new System.Windows.Forms.RadioButton();
			this.radioCM1 = new System.Windows.Forms.RadioButton();
			this.radioCM2 = new System.Windows.Forms.RadioButton();
			this.radioCM3 = new System.Windows.Forms.RadioButton();
			this.lblInputType = new System.Windows.Forms.Label();
			this.panelInputType = new System.Windows.Forms.Panel();
			this.radioThermocouples = new System.Windows.Forms.RadioButton();
			this.radioAnalogInputs = new System.Windows.Forms.RadioButton();
			this.panelCM.SuspendLayout();
			this.panelInputType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblControlModule
			// 
			this.lblControlModule.Location = new System.Drawing.Point(24, 30);
			this.lblControlModule.Name = "lblControlModule";
			this.lblControlModule.Size = new System.Drawing.Size(140, 20);
			this.lblControlModule.Text = "Control Module:";
			// 
			// panelCM
			// 
			this.panelCM.Controls.Add(this.radioCM3);
			this.panelCM.Controls.Add(this.radioCM2);
			this.panelCM.Controls.Add(this.radioCM1);
			this.panelCM.Controls.Add(this.radioCM0);
			this.panelCM.Location = new System.Drawing.Point(170, 26);
			this.panelCM.Name = "panelCM";
			this.panelCM.Size = new System.Drawing.Size(280, 28);
			// 
			// radioCM0
			// 
			this.radioCM0.Checked = true;
			this.radioCM0.Location = new System.Drawing.Point(4, 4);
			this.radioCM0.Name = "radioCM0";
			this.radioCM0.Size = new System.Drawing.Size(64, 20);
			this.radioCM0.TabIndex = 0;
			this.radioCM0.Text = "CM0";
			this.radioCM0.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioCM1
			// 
			this.radioCM1.Location = new System.Drawing.Point(72, 4);
			this.radioCM1.Name = "radioCM1";
			this.radioCM1.Size = new System.Drawing.Size(64, 20);
			this.radioCM1.TabIndex = 1;
			this.radioCM1.Text = "CM1";
			this.radioCM1.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioCM2
			// 
			this.radioCM2.Location = new System.Drawing.Point(140, 4);
			this.radioCM2.Name = "radioCM2";
			this.radioCM2.Size = new System.Drawing.Size(64, 20);
			this.radioCM2.TabIndex = 2;
			this.radioCM2.Text = "CM2";
			this.radioCM2.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioCM3
			// 
			this.radioCM3.Location = new System.Drawing.Point(208, 4);
			this.radioCM3.Name = "radioCM3";
			this.radioCM3.Size = new System.Drawing.Size(64, 20);
			this.radioCM3.TabIndex = 3;
			this.radioCM3.Text = "CM3";
			this.radioCM3.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// lblInputType
			// 
			this.lblInputType.Location = new System.Drawing.Point(24, 74);
			this.lblInputType.Name = "lblInputType";
			this.lblInputType.Size = new System.Drawing.Size(140, 20);
			this.lblInputType.Text = "Input Type:";
			// 
			// panelInputType
			// 
			this.panelInputType.Controls.Add(this.radioAnalogInputs);
			this.panelInputType.Controls.Add(this.radioThermocouples);
			this.panelInputType.Location = new System.Drawing.Point(170, 70);
			this.panelInputType.Name = "panelInputType";
			this.panelInputType.Size = new System.Drawing.Size(280, 54);
			// 
			// radioThermocouples
			// 
			this.radioThermocouples.Checked = true;
			this.radioThermocouples.Location = new System.Drawing.Point(4, 4);
			this.radioThermocouples.Name = "radioThermocouples";
			this.radioThermocouples.Size = new System.Drawing.Size(200, 20);
			this.radioThermocouples.TabIndex = 4;
			this.radioThermocouples.Text = "Thermocouples";
			this.radioThermocouples.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioAnalogInputs
			// 
			this.radioAnalogInputs.Location = new System.Drawing.Point(4, 30);
			this.radioAnalogInputs.Name = "radioAnalogInputs";
			this.radioAnalogInputs.Size = new System.Drawing.Size(200, 20);
			this.radioAnalogInputs.TabIndex = 5;
			this.radioAnalogInputs.Text = "Analog Inputs";
			this.radioAnalogInputs.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// AICalWiz_Select
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelInputType);
			this.Controls.Add(this.lblInputType);
			this.Controls.Add(this.panelCM);
			this.Controls.Add(this.lblControlModule);
			this.Name = "AICalWiz_Select";
			this.NextStep = "AICalWiz_TCSelect";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Intro";
			this.Size = new System.Drawing.Size(477, 233);
			this.StepDescription = "Select the control module and the type of inputs you wish to calibrate.";
			this.StepTitle = "Input Selection";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panelCM.ResumeLayout(false);
			this.panelInputType.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
