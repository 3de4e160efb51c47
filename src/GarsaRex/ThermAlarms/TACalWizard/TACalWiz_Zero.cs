/*
 * Runs the zero-point step of the therm alarm calibration wizard. When the step is shown, it reads
 * the alarm type chosen earlier (`m_iSelAlarmType`) from the owning `TACalWizard` and sets the
 * ignore flags on `m_JalreRo`. It then shows either the thermocouple instructions or the analog
 * instructions together with a numeric input row. A value entered in that row is stored in
 * `m_fZeroVal` on the wizard. Next leads to `TACalWiz_ZeroWait`, and Back leads to
 * `TACalWiz_Select` or `TACalWiz_Intro` depending on `m_AlarmConfig`.
 */
#region Using directives

using System;
using GarsaRex.UserInput;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

#endregion



namespace GarsaRex.ThermAlarms.TACalWizard
{
	public class TACalWiz_Zero : WizardBase.BaseInteriorStep
	{
        
		public TACalWiz_Zero()
		{
			InitializeComponent();
		}
        
		public TACalWiz_Zero(string title, string desc)
		{
			InitializeComponent();
			
			// The 'StepTitle' and 'StepDescription' properties belong to the BaseInteriorStep class
			this.StepTitle = title;
			this.StepDescription = desc;
		}

		
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
            TACalWizard TACalWiz;

            TACalWiz = ((TACalWizard)this.Wizard);

            NextStep = "TACalWiz_ZeroWait";

            // Type 0 ignores TA and not AA, type 1 does the reverse, and any other value leaves
            // both flags false.
            TACalWiz.m_JalreRo.m_bIgnoreTA = TACalWiz.m_iSelAlarmType == 0;
            TACalWiz.m_JalreRo.m_bIgnoreAA = TACalWiz.m_iSelAlarmType == 1;  // only ignore AA is selected

            // The label visibility follows the same type test, so the input row is shown only for
            // type 1.
            lblTempAlarmMsg2.Visible = TACalWiz.m_iSelAlarmType == 0;
            lblAnalogAlarmMsg2.Visible = TACalWiz.m_iSelAlarmType == 1;
            lblInput.Visible = (TACalWiz.m_iSelAlarmType == 1);
            textInput.Visible = (TACalWiz.m_iSelAlarmType == 1);
		}

		
		// This method is called when the "Next" button is clicked
		protected override void OnNext()
		{
			base.OnNext();
		}

		
		// This method is called when the "Back" button is clicked
		protected override void OnBack()
		{
            TACalWizard TACalWiz;

            TACalWiz = ((TACalWizard)this.Wizard);

            if ( TACalWiz.m_AlarmConfig == 3 /*dual*/ )
                PreviousStep = "TACalWiz_Select";
            else
                PreviousStep = "TACalWiz_Intro";  // Step to show when the "Back" button is clicked

			base.OnBack();
		}

        private object m_LastFocusControl;

        private void GotFocus_Text(object sender, EventArgs e)
        {
            // A repeat focus event from the text box last handled does nothing, so the input is
            // not reopened for the same box.
            if (this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;
                TextBox textBox = (TextBox)sender;

                TACalWizard TACalWiz;

                TACalWiz = ((TACalWizard)this.Wizard);

                // The range passed is -200.0 to 400.0. Only when the input returns true is the
                // control's `Text` read back, parsed as an int and stored.
                if (Input.GetNumericInput(-200.0f, 400.0f, 0, (Control)sender, TACalWiz.m_JalreRo))
                {
                    TACalWiz.m_fZeroVal = int.Parse(((Control)sender).Text);
                }

                // Moves focus off the text box onto `btnHideMe`, which is kept invisible.
                btnHideMe.Focus();
            }
        }

		/// <summary>
		/// Sets default `NextStep` and `PreviousStep` values, which `OnShowStep` and `OnBack` later
		/// overwrite, and hooks `OnShowStep` to `ShowStep`.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TACalWiz_Zero));
            this.lblTempAlarmMsg2 = new System.Windows.Forms.Label();
            this.lblAnalogAlarmMsg2 = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.textInput = new System.Windows.Forms.TextBox();
            this.btnHideMe = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTempAlarmMsg2
            // 
            this.lblTempAlarmMsg2.Location = new System.Drawing.Point(6, 16);
            this.lblTempAlarmMsg2.Name = "lblTempAlarmMsg2";
            this.lblTempAlarmMsg2.Size = new System.Drawing.Size(411, 141);
            this.lblTempAlarmMsg2.Text = "Therm Alarm Calibration\r\n\r\n1.  Connect a type \'T\' thermocouple calibrator to the T" +
                "herm Alarm.\r\n\r\n2.  Set the calibrator to -87.2°C.\r\n\r\n3.  Hit Next when ready.";
            // 
            // lblAnalogAlarmMsg2
            // 
            this.lblAnalogAlarmMsg2.Location = new System.Drawing.Point(6, 16);
            this.lblAnalogAlarmMsg2.Name = "lblAnalogAlarmMsg2";
            this.lblAnalogAlarmMsg2.Size = new System.Drawing.Size(411, 173);
            this.lblAnalogAlarmMsg2.Text = resources.GetString("lblAnalogAlarmMsg2.Text");
            // 
            // lblInput
            // 
            this.lblInput.Location = new System.Drawing.Point(107, 206);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(100, 20);
            this.lblInput.Text = "Input Value:";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textInput
            // 
            this.textInput.Location = new System.Drawing.Point(214, 205);
            this.textInput.Name = "textInput";
            this.textInput.Size = new System.Drawing.Size(62, 23);
            this.textInput.TabIndex = 4;
            this.textInput.Text = "textBox1";
            this.textInput.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // btnHideMe
            // 
            this.btnHideMe.Location = new System.Drawing.Point(6, 225);
            this.btnHideMe.Name = "btnHideMe";
            this.btnHideMe.Size = new System.Drawing.Size(72, 20);
            this.btnHideMe.TabIndex = 5;
            this.btnHideMe.Text = "HideMe";
            this.btnHideMe.Visible = false;
            // 
            // TACalWiz_Zero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnHideMe);
            this.Controls.Add(this.textInput);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.lblAnalogAlarmMsg2);
            this.Controls.Add(this.lblTempAlarmMsg2);
            this.Name = "TACalWiz_Zero";
            this.NextStep = "TACalWiz_ZeroWait";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "TACalWiz_Intro";
            this.Size = new System.Drawing.Size(480, 253);
            this.StepDescription = "Follow the instructions to set the zero calibration point.";
            this.StepTitle = "Zero Calibration";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTempAlarmMsg2;
        private System.Windows.Forms.Label lblAnalogAlarmMsg2;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox textInput;
        private System.Windows.Forms.Button btnHideMe;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		
	}
	
}
