/*
 * One class serves two wizard steps, chosen by bSpan: the zero wait sits between Zero and Span,
 * and the span wait sits between Span and Finish. When shown, it runs the calibration through the
 * wizard and then reports success or failure.
 */
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	/// <summary>
	/// Sends the zero (TACalWiz_ZeroWait) or span (TACalWiz_SpanWait) point of the alarm chosen
	/// earlier to the board when shown, and tells whether the board took it.
	/// </summary>
	public class TACalWiz_Wait : WizardBase.BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblWait;
		private bool m_bSpan;

		public TACalWiz_Wait(bool bSpan, string title, string desc)
		{
			InitializeComponent();
			m_bSpan = bSpan;
			Name = bSpan ? "TACalWiz_SpanWait" : "TACalWiz_ZeroWait";
			PreviousStep = bSpan ? "TACalWiz_Span" : "TACalWiz_Zero";
			NextStep = bSpan ? "TACalWiz_Finish" : "TACalWiz_Span";
			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			TACalWizard wiz = (TACalWizard)Wizard;

			// NextStep stays empty while Calibrate runs and is set again after it returns.
			NextStep = "";
			lblWait.Text = Lang.GetString("TA_CAL_WAIT");
			// Refresh repaints the label now, because Calibrate runs on this thread and blocks
			// painting until it returns.
			lblWait.Refresh();

			bool bSuccess = wiz.Calibrate(m_bSpan);

			lblWait.Text = Lang.GetString(bSuccess ? "FINISHED_READING" : "CAL_ERROR_MSG");
			// A failed calibration still leads on to the same next step; only the message differs.
			NextStep = m_bSpan ? "TACalWiz_Finish" : "TACalWiz_Span";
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
			// TACalWiz_Wait
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblWait);
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(480, 241);
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
