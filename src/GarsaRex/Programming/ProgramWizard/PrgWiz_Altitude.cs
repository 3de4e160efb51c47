/*
 * Runs a wizard step that asks, with a Yes/No radio pair, whether the profile's current interval
 * controls altitude. On show, it copies that interval's altitude flag into the radios. On Back or
 * Next, it first writes the Yes choice back to the interval and then picks the neighbouring step
 * from the profile and device flags. Going back from a later interval moves the profile to its
 * previous interval and refreshes the wizard title.
 */
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	public class PrgWiz_Altitude : BaseInteriorStep
    {
        private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblAltitudeChannel;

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
			this.lblAltitudeChannel = new System.Windows.Forms.Label();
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
			// lblAltitudeChannel
			// 
			this.lblAltitudeChannel.Location = new System.Drawing.Point(139, 50);
			this.lblAltitudeChannel.Name = "lblAltitudeChannel";
			this.lblAltitudeChannel.Size = new System.Drawing.Size(212, 20);
			this.lblAltitudeChannel.Text = "Do you want an Altitude Channel?";
			// 
			// PrgWiz_Altitude
			// 
			
		    this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		    
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblAltitudeChannel);
			this.Name = "PrgWiz_Altitude";
			this.NextStep = "PrgWiz_InitVal";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_PTC";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Specify if you wish to control Altitude.";
			this.StepTitle = "Altitude Setup";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public PrgWiz_Altitude()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the controls it may relabel already exist.
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

        public PrgWiz_Altitude(string title, string desc)
        {
            InitializeComponent();
            GarsaRex.Globalization.Lang.LoadStrings(this);
            // Set after LoadStrings so the caller's title and description override both the
            // designer and loaded text.
            this.StepTitle = title;
            this.StepDescription = desc;
        }

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			radioYes.Checked = pw.m_Profile.CurrentInterval.m_bAltitude;
			// Both radios are set so the pair always mirrors the flag, even when revisiting the
			// step.
			radioNo.Checked = !pw.m_Profile.CurrentInterval.m_bAltitude;
		}

		/// <summary>
		/// Called when the user clicks the "Back" button.
		/// </summary>
		protected override void OnBack()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			// Saved before branching because the second test reads the freshly stored altitude
			// flag.
			SaveData();

            //	Select the correct previous step.
            if ((pw.m_Profile.CurrentInterval.m_bHumidity == false) && (pw.m_JalreRo.m_RTParams.ptcAvail == true))
            {
                this.PreviousStep = "PrgWiz_PTC";
            }
            else if ((pw.m_Profile.CurrentInterval.m_bPTC == false) && (pw.m_Profile.CurrentInterval.m_bAltitude == false) && (pw.m_JalreRo.m_RTParams.humAvail == true))
            {
                this.PreviousStep = "PrgWiz_Humidity";
            }
            else if (pw.m_Profile.CurrentInterval.m_nIndex == 1)
            {
                this.PreviousStep = "PrgWiz_Name";
            }
            else
            {
                // The choice was already saved on the interval being left, so moving
                // CurrentInterval does not lose it.
                pw.m_Profile.GotoPrevious();
				
				pw.UpdateTitle();

                this.PreviousStep = "PrgWiz_Loops";
            }
			
			base.OnBack();
        }


		/// <summary>
		/// Called when the user clicks the "Next" button.
		/// </summary>
		protected override void OnNext()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			SaveData();
		    
            // Interval index 1 leads to initial values; every other index leads to final values.
            if (pw.m_Profile.CurrentInterval.m_nIndex == 1)
                this.NextStep = "PrgWiz_InitVal";
            else
                this.NextStep = "PrgWiz_FinalVal";
			
			base.OnNext();
		}

        private void SaveData()
        {
            ProgramWizard pw = (ProgramWizard)Wizard;
            pw.m_Profile.CurrentInterval.m_bAltitude = radioYes.Checked;
        }
	}
}
