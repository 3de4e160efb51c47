/*
 * Wizard page where the user says whether the program's current interval controls humidity.
 * OnShowStep sets the radio buttons from the profile's current interval. SaveData copies the
 * choice back, and choosing Yes also clears the interval's PTC and altitude flags. OnBack and
 * OnNext then choose the next page by name from that saved state.
 */
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Wizard step asking whether the current interval controls humidity; both Back and Next save
	/// the answer to that interval.
	/// </summary>
	public class PrgWiz_Humidity : BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblEnableHumidity;

		protected override void Dispose(bool disposing) 
		{
			if(disposing && components != null) {components.Dispose();}
			base.Dispose(disposing);
		}

		#region WINDOWS FORM DESIGNER GENERATED CODE

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.lblEnableHumidity = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(139, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(212, 29);
			// 
			// radioNo
			// 
			this.radioNo.Checked = true;
			this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo.Location = new System.Drawing.Point(112, 3);
			this.radioNo.Name = "radioNo";
			this.radioNo.Size = new System.Drawing.Size(58, 20);
			this.radioNo.TabIndex = 1;
			this.radioNo.TabStop = false;
			this.radioNo.Text = "No";
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes.Location = new System.Drawing.Point(39, 3);
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size(58, 20);
			this.radioYes.TabIndex = 0;
			this.radioYes.TabStop = false;
			this.radioYes.Text = "Yes";
			// 
			// lblEnableHumidity
			// 
			this.lblEnableHumidity.Location = new System.Drawing.Point(139, 50);
			this.lblEnableHumidity.Name = "lblEnableHumidity";
			this.lblEnableHumidity.Size = new System.Drawing.Size(212, 20);
			this.lblEnableHumidity.Text = "Will you need Humidity?";
			// 
			// PrgWiz_Humidity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblEnableHumidity);
			this.Name = "PrgWiz_Humidity";
			this.NextStep = "PrgWiz_PTC";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Name";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Specify if you wish to control Humidity.";
			this.StepTitle = "Humidity Setup";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		public PrgWiz_Humidity()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public PrgWiz_Humidity(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			// Set after Lang.LoadStrings so the caller's title and description replace any loaded
			// text.
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			radioYes.Checked = pw.m_Profile.CurrentInterval.m_bHumidity;
			radioNo.Checked = !pw.m_Profile.CurrentInterval.m_bHumidity;
		}

		/// <summary>
		/// Humidity is the first option page of an interval: Back leaves interval 1 for the name
		/// step and any later interval for the previous interval's Loops step.
		/// </summary>
		protected override void OnBack()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			// Must run before GotoPrevious, because SaveData writes to whichever interval is
			// current.
			SaveData();

			if (pw.m_Profile.CurrentInterval.m_nIndex == 1)
			{
				PreviousStep = "PrgWiz_Name";
			}
			else
			{
				// Steps the profile back one interval, and UpdateTitle then shows it, so Back
				// returns to that interval's Loops page.
				pw.m_Profile.GotoPrevious();
				pw.UpdateTitle();
				PreviousStep = "PrgWiz_Loops";
			}

			base.OnBack();
		}

		/// <summary>
		/// PTC and altitude are offered only when they are available and humidity is off.
		/// Otherwise interval 1 goes to initial values and later intervals go to final values.
		/// </summary>
		protected override void OnNext()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			// Saving first means the checks below read the answer just chosen. Example: Yes on
			// interval 1 with PTC available skips PTC and altitude and goes to PrgWiz_InitVal.
			SaveData();

			if (pw.m_JalreRo.m_RTParams.ptcAvail && !pw.m_Profile.CurrentInterval.m_bHumidity)
				NextStep = "PrgWiz_PTC";
			else if (pw.m_JalreRo.m_RTParams.altAvail && !pw.m_Profile.CurrentInterval.m_bHumidity)
				NextStep = "PrgWiz_Altitude";
			else if (pw.m_Profile.CurrentInterval.m_nIndex == 1)
				NextStep = "PrgWiz_InitVal";
			else
				NextStep = "PrgWiz_FinalVal";

			base.OnNext();
		}

		private void SaveData()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			pw.m_Profile.CurrentInterval.m_bHumidity = radioYes.Checked;
			// Humidity excludes PTC and altitude, whose pages are then skipped.
			if (radioYes.Checked)
			{
				pw.m_Profile.CurrentInterval.m_bPTC = false;
				pw.m_Profile.CurrentInterval.m_bAltitude = false;
			}
		}
	}
}
