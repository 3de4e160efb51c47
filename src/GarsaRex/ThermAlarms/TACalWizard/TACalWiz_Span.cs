using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	/// <summary>
	/// Provides the ability to fix the span calibration point for the alarm
	/// </summary>
	public class TACalWiz_Span : WizardBase.BaseInteriorStep
	{
        private object   m_LastFocusControl    = null;
        private System.Windows.Forms.Button btnHideMe;
        private System.Windows.Forms.TextBox textInput;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Label lblAnalogAlarmMsg;
        private System.Windows.Forms.Label lblTempAlarmMsg;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the TACalWiz_Span class
		/// </summary>
		public TACalWiz_Span()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// Initializes a new instance of the TACalWiz_Span class
        /// </summary>
        public TACalWiz_Span(string title, string desc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These replace the designer's default title and description.
			StepTitle = title;
			StepDescription = desc;
		}

		/// <summary>
		/// Event routine that is called when this step is being made visible
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">Event Arguments</param>
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			TACalWizard wiz = (TACalWizard) Wizard;

			// Routing is reset every time the step is shown, matching the designer defaults.
			NextStep		= "TACalWiz_SpanWait";
			PreviousStep	= "TACalWiz_ZeroWait";

			// Only the message for the selected alarm type is shown. Any other type leaves both
			// message labels and the input hidden.
			lblTempAlarmMsg.Visible		= (wiz.m_iSelAlarmType == (int)TACalWizard.ENUM_ALARM_TYPE.TEMPERATURE ? true: false);
			lblAnalogAlarmMsg.Visible	= (wiz.m_iSelAlarmType == (int)TACalWizard.ENUM_ALARM_TYPE.ANALOG ? true: false);
			// The input label and box exist only for analog alarms, because temperature
			// calibration uses a fixed calibrator point.
			lblInput.Visible			= (wiz.m_iSelAlarmType == (int)TACalWizard.ENUM_ALARM_TYPE.ANALOG ? true: false);
			textInput.Visible			= (wiz.m_iSelAlarmType == (int)TACalWizard.ENUM_ALARM_TYPE.ANALOG ? true: false);
		}

		/// <summary>
		/// Occurs when the next button is clicked and the step is valid
		/// </summary>
		protected override void OnNext()
		{
			base.OnNext ();
		}

		/// <summary>
		/// Occurs when the back button is clicked and the step is valid
		/// </summary>
		protected override void OnBack()
		{
			base.OnBack ();
		}

		/// <summary>
		/// Pops the keypad when the analog input needs to receive input
		/// </summary>
		/// <param name="sender">The object that fired the event</param>
		/// <param name="e">Event Arguments</param>
        private void GotFocus_Text(object sender, System.EventArgs e)
        {
            // The keypad opens only when focus arrives from a different control than the last one
            // that opened it. This stops it from popping again for the same control.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                System.Windows.Forms.TextBox tb = (System.Windows.Forms.TextBox) sender;

                TACalWizard wiz = (TACalWizard) Wizard;

                // Keypad input is limited to the range -200 to 400 and is written into the
                // sender's Text.
                if (GarsaRex.UserInput.Input.GetNumericInput(-200f, 400f, 0, (Control) sender, wiz.m_JalreRo)) 
				{
                    // The span value is stored only when the keypad reports success. The text is
                    // parsed as an integer, so a fractional or empty entry would throw here.
                    wiz.m_fSpanVal =  int.Parse(((Control) sender).Text);
				}
                // Focus moves to the hidden button so the text box does not keep focus once the
                // keypad has closed.
                btnHideMe.Focus();
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnHideMe = new System.Windows.Forms.Button();
            this.textInput = new System.Windows.Forms.TextBox();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblAnalogAlarmMsg = new System.Windows.Forms.Label();
            this.lblTempAlarmMsg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnHideMe
            // 
            this.btnHideMe.Location = new System.Drawing.Point(6, 225);
            this.btnHideMe.Name = "btnHideMe";
            this.btnHideMe.Size = new System.Drawing.Size(72, 20);
            this.btnHideMe.TabIndex = 10;
            this.btnHideMe.Text = "HideMe";
            this.btnHideMe.Visible = false;
            // 
            // textInput
            // 
            this.textInput.Location = new System.Drawing.Point(214, 205);
            this.textInput.Name = "textInput";
            this.textInput.Size = new System.Drawing.Size(62, 23);
            this.textInput.TabIndex = 9;
            this.textInput.Text = "textBox1";
            this.textInput.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblInput
            // 
            this.lblInput.Location = new System.Drawing.Point(107, 206);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(100, 20);
            this.lblInput.Text = "Input Value:";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblAnalogAlarmMsg
            // 
            this.lblAnalogAlarmMsg.Location = new System.Drawing.Point(6, 16);
            this.lblAnalogAlarmMsg.Name = "lblAnalogAlarmMsg";
            this.lblAnalogAlarmMsg.Size = new System.Drawing.Size(411, 173);
            this.lblAnalogAlarmMsg.Text = "Analog Alarm Calibration\r\n\r\n1.  Adjust the source to the highest signal to be seen" +
                " by the Alarm.\r\n\r\n2.  Enter the value corresponding to this signal.\r\n\r\n3.  Hit" +
                " Next when ready.";
            // 
            // lblTempAlarmMsg
            // 
            this.lblTempAlarmMsg.Location = new System.Drawing.Point(6, 16);
            this.lblTempAlarmMsg.Name = "lblTempAlarmMsg";
            this.lblTempAlarmMsg.Size = new System.Drawing.Size(411, 141);
            this.lblTempAlarmMsg.Text = "Therm Alarm Calibration\r\n\r\n1.  Adjust the calibrator to 218.3°C.\r\n\r\n2.  Hit Next " +
                "when ready.";
            // 
            // TACalWiz_Span
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnHideMe);
            this.Controls.Add(this.textInput);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.lblAnalogAlarmMsg);
            this.Controls.Add(this.lblTempAlarmMsg);
            this.Name = "TACalWiz_Span";
            this.NextStep = "TACalWiz_SpanWait";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "TACalWiz_ZeroWait";
            this.Size = new System.Drawing.Size(480, 258);
            this.StepDescription = "Follow the instructions to set the span calibration point.";
            this.StepTitle = "Span Calibration";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
