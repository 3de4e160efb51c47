/*
 * A wizard step where the user picks the temperature alarm or the analog alarm to calibrate. When
 * the user moves on, it stores 0 for temperature or 1 for analog in the owning TACalWizard's
 * m_iSelAlarmType, then lets the base class go to the next step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWiz_Select : WizardBase.BaseInteriorStep
	{
		private RadioButton radioLinear;
		private RadioButton radioTemp;
		private Panel panel1;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioLinear = new System.Windows.Forms.RadioButton();
			this.radioTemp = new System.Windows.Forms.RadioButton();
			panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(radioLinear);
			this.panel1.Controls.Add(this.radioTemp);
			this.panel1.Location = new System.Drawing.Point(159, 28);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(162, 100);
			// 
			// radioLinear
			// 
			this.radioLinear.Location = new System.Drawing.Point(4, 30);
			this.radioLinear.Name = "radioLinear";
			this.radioLinear.Size = new System.Drawing.Size(151, 20);
			this.radioLinear.TabIndex = 1;
            radioLinear.TabStop = false;
			this.radioLinear.Text = "Analog Alarm";
			// 
			// radioTemp
			// 
			this.radioTemp.Checked = true;
			this.radioTemp.Location = new System.Drawing.Point(4, 4);
			this.radioTemp.Name = "radioTemp";
			this.radioTemp.Size = new System.Drawing.Size(151, 20);
			this.radioTemp.TabIndex = 0;
			this.radioTemp.Text = "Temperature Alarm";

			// 
			// TACalWiz_Select
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel1);
			this.Name = "TACalWiz_Select";
			this.NextStep = "TACalWiz_Zero";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "TACalWiz_Intro";
			this.Size = new System.Drawing.Size(480, 241);
			this.StepDescription = "Select the Therm Alarm you wish to calibrate.";
			this.StepTitle = "Therm Alarms";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		public TACalWiz_Select()
		{
			InitializeComponent();
		}

		/// <summary>
		/// These values replace the title and description that InitializeComponent sets.
		/// </summary>
		public TACalWiz_Select(string title, string desc)
		{
			InitializeComponent();
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
		}

		protected override void OnNext()
		{
			// The choice is saved before base.OnNext so that the following step reads the current
			// selection.
			SaveData();
			base.OnNext();
		}

		private void SaveData()
		{
			TACalWizard wiz = (TACalWizard)this.Wizard;
			// radioTemp starts checked, so the value stays 0 unless the user picks the analog
			// alarm.
			wiz.m_iSelAlarmType = (radioTemp.Checked == true) ? 0 : 1;
		}
	}

}
