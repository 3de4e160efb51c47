using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
	/// <summary>
	/// Process variable mode: picks the process variable channel whose input is calibrated and
	/// puts that input into calibration.
	/// </summary>
	public class AICalWiz_PVSelect : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblChannel;
		private ComboBox comboChannel;
		/// <summary>
		/// The m_AIConfig entry (0-11) of each item of comboChannel.
		/// </summary>
		private Collection<int> m_nChan = new Collection<int>();
		/// <summary>
		/// The m_AIConfig entry chosen last, chosen again when the step is shown again.
		/// </summary>
		private int m_nSelChan = -1;

		public AICalWiz_PVSelect()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public AICalWiz_PVSelect(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		/// <summary>
		/// Lists the configured process variables (m_AIConfig entries 0-11) whose input is on a CM
		/// found on the T-Bus.
		/// </summary>
		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			AICalWizard wizard = (AICalWizard)Wizard;

			comboChannel.Items.Clear();
			m_nChan.Clear();
			for (int ch = 0; ch < 12; ch++)
			{
				int nCM = wizard.m_JalreRo.m_AIConfig[ch].nSourceCM;
				if (wizard.m_JalreRo.m_AIConfig[ch].nType != 0 && nCM < 4 && wizard.m_TickLoop.TBus.m_bCM[nCM])
				{
					m_nChan.Add(ch);
					comboChannel.Items.Add(wizard.m_JalreRo.m_AIConfig[ch].name);
				}
			}
			comboChannel.SelectedIndex = m_nChan.IndexOf(m_nSelChan);
			UpdateNavButtons();
		}

		private void UpdateNavButtons()
		{
			NextStep = comboChannel.SelectedIndex < 0 ? "" : "AICalWiz_Zero";
			PreviousStep = "AICalWiz_Intro";
		}

		private void OnSelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateNavButtons();
		}

		protected override void OnNext()
		{
			SaveData();
			base.OnNext();
		}

		/// <summary>
		/// The chosen channel is the wizard's one calibrated channel. Its input is a thermocouple
		/// or RTD when it comes straight from a card (type below 3, or 10), as AICalWiz_MonSelect
		/// tells them apart; any other type is a processed variable on an analog input.
		/// </summary>
		private void SaveData()
		{
			AICalWizard wizard = (AICalWizard)Wizard;
			int ch = m_nChan[comboChannel.SelectedIndex];
			int nCM = wizard.m_JalreRo.m_AIConfig[ch].nSourceCM;
			int nInput = wizard.m_JalreRo.m_AIConfig[ch].nSourceInput;
			int nType = wizard.m_JalreRo.m_AIConfig[ch].nType;
			m_nSelChan = ch;

			wizard.m_JalreRo.m_CalData.index = 1;
			for (int i = 0; i < wizard.m_bCalChan.Length; i++)
			{
				wizard.m_bCalChan[i] = false;
			}
			wizard.m_bCalChan[0] = true;
			wizard.m_nCM[0] = nCM;
			wizard.m_nInput[0] = nInput;

			wizard.m_strCMInputs[0] = wizard.m_strCMInputs[1] = wizard.m_strCMInputs[2] = wizard.m_strCMInputs[3] = "";
			wizard.m_strCMInputs[nCM] = string.Format("CM{0:D}: {1:D}", nCM, nInput + 1);

			if (nType < 3 || nType == 10)
			{
				// Signal type 0 is an RTD, the others thermocouples.
				if (wizard.m_JalreRo.GetAISignalType((byte)nInput, (byte)nCM) == 0)
					wizard.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.RTD;
				else
					wizard.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
			}
			else
			{
				wizard.m_JalreRo.m_CalData.type = JalreRo.AI_CAL_TYPES.ANALOG_INPUT;
			}

			wizard.SendCalStat();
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
			this.lblChannel = new System.Windows.Forms.Label();
			this.comboChannel = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblChannel
			// 
			this.lblChannel.Location = new System.Drawing.Point(24, 34);
			this.lblChannel.Name = "lblChannel";
			this.lblChannel.Size = new System.Drawing.Size(120, 20);
			this.lblChannel.Text = "Channel";
			// 
			// comboChannel
			// 
			this.comboChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboChannel.Location = new System.Drawing.Point(150, 30);
			this.comboChannel.Name = "comboChannel";
			this.comboChannel.Size = new System.Drawing.Size(220, 23);
			this.comboChannel.TabIndex = 0;
			this.comboChannel.SelectedIndexChanged += new System.EventHandler(this.OnSelectedIndexChanged);
			// 
			// AICalWiz_PVSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.comboChannel);
			this.Controls.Add(this.lblChannel);
			this.Name = "AICalWiz_PVSelect";
			this.NextStep = "AICalWiz_Zero";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "AICalWiz_Intro";
			this.Size = new System.Drawing.Size(477, 233);
			this.StepDescription = "Select the process variable you wish to calibrate.";
			this.StepTitle = "Process Variable";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
