/*
 * Closing page of the therm alarm calibration wizard: shows a completion message, marks itself
 * finished with FinishStep as the next step, and goes back to the span wait step.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using WizardBase;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWiz_Finish : BaseExteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label TACal_FinishInfo;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.TACal_FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// TACal_FinishInfo
			// 
			this.TACal_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.TACal_FinishInfo.Name = "TACal_FinishInfo";
			this.TACal_FinishInfo.Size = new System.Drawing.Size(277, 191);
			this.TACal_FinishInfo.Text = "You have successfully completed the Therm Alarm Calibration Wizard!\r\n\r\nHit <Finis" +
				"h> to end the wizard.";
			// 
			// TACalWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.TACal_FinishInfo);
			this.IsFinished = true;
			this.Name = "TACalWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "TACalWiz_SpanWait";
			this.Size = new System.Drawing.Size(414, 369);
			this.StepDescription = "Completing the Therm Alarm Calibration Wizard";
			this.StepTitle = "step title";
			this.ResumeLayout(false);

		}
		#endregion

		public TACalWiz_Finish()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Replaces the designer's title and description with the ones passed in.
		/// </summary>
		public TACalWiz_Finish(string title, string desc)
			: this()
		{
			StepTitle = title;
			StepDescription = desc;
		}
	}
}
