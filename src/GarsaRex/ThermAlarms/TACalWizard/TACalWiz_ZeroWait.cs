using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	/// <summary>
	/// Sends the zero point of the alarm chosen earlier to the board when shown, and tells
	/// whether the board took it.
	/// </summary>
	public class TACalWiz_ZeroWait : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblWait;

		public TACalWiz_ZeroWait()
		{
			InitializeComponent();
		}

		public TACalWiz_ZeroWait(string title, string desc)
		{
			InitializeComponent();
			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			TACalWizard wiz = (TACalWizard)Wizard;

			NextStep = "";
			lblWait.Text = Lang.GetString("TA_CAL_WAIT");
			lblWait.Refresh();

			bool bSuccess = wiz.Calibrate(false);

			lblWait.Text = Lang.GetString(bSuccess ? "FINISHED_READING" : "CAL_ERROR_MSG");
			NextStep = "TACalWiz_Span";
		}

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
			this.lblWait = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblWait
			// 
			this.lblWait.Location = new System.Drawing.Point(51, 46);
			this.lblWait.Name = "lblWait";
			this.lblWait.Size = new System.Drawing.Size(371, 60);
			this.lblWait.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// TACalWiz_ZeroWait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblWait);
			this.Name = "TACalWiz_ZeroWait";
			this.NextStep = "TACalWiz_Span";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "TACalWiz_Zero";
			this.Size = new System.Drawing.Size(480, 241);
			this.StepDescription = "Please wait while the calibration point is sent to the Therm Alarm.";
			this.StepTitle = "Zero Calibration";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
