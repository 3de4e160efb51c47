/*
 * Sets the high calibration point of an analog output. The operator steps a count with the Up and
 * Down buttons or types one through numeric input. Each change is stored in the span table at the
 * wizard's m_nCM and m_nOutput and is also sent to the output with SetAOThrottle, so the device
 * follows the value as it is adjusted. OnShowStep seeds the box from the wizard's m_SpanCounts and
 * fills the instruction labels. Next asks the tick loop to send the calibration data and waits for
 * it before moving on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.AOCalWizard
{
	/// <summary>
	/// Summary description for AOCalWiz_High.
	/// </summary>
	public class AOCalWiz_High : BaseInteriorStep
	{
		private System.Windows.Forms.Label lblOutput2;
		private System.Windows.Forms.Label lblInstructions3;
		private System.Windows.Forms.Label lblInstructions2;
		private System.Windows.Forms.Label lblInstructions1;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.TextBox textCounts;
		private System.Windows.Forms.Button HideMe;
		private System.Windows.Forms.Label lblOutput;

		/// <summary>
		/// Holds the text box while a numeric entry is running, so a repeated GotFocus from the
		/// same box does not start a second entry.
		/// </summary>
		private object m_LastFocusControl = null;

		public AOCalWiz_High()
		{
			InitializeComponent();

			Lang.LoadStrings(this);
	    }

		public AOCalWiz_High(string title, string desc)
		{
			InitializeComponent();

			Lang.LoadStrings(this);

			StepTitle = title;
			StepDescription = desc;
		}

		private void OnDown(object sender, System.EventArgs e)
		{
			AOCalWizard wiz = (AOCalWizard)Wizard;

			int iCount = int.Parse(this.textCounts.Text);

			// The count is clamped at zero, so "0" stays 0 instead of becoming -1.
			iCount--;

			if(iCount < 0)
				iCount = 0;

			// The table and the live output get the same value, so the stored span matches what
			// the output is driving.
			wiz.m_JalreRo.m_AOutCalData.span[wiz.m_nCM][wiz.m_nOutput] = (ushort)iCount;
			
			wiz.m_JalreRo.SetAOThrottle( (byte)wiz.m_nAONum, (ushort)iCount );

			this.textCounts.Text = iCount.ToString();
		}

		private void OnUp(object sender, System.EventArgs e)
		{
			AOCalWizard wiz = (AOCalWizard)Wizard;

			int iCount = int.Parse(this.textCounts.Text);

			iCount++;

			// 8191 is the same upper bound that OnSetFocus passes to GetNumericInput, so "8191"
			// stays 8191.
			if(iCount > 8191)
				iCount = 8191;

			wiz.m_JalreRo.m_AOutCalData.span[wiz.m_nCM][wiz.m_nOutput] = (ushort)iCount;

			wiz.m_JalreRo.SetAOThrottle( (byte)wiz.m_nAONum, (ushort)iCount );

			this.textCounts.Text = iCount.ToString();
		}

		private void OnSetFocus(object sender, EventArgs e)
		{
			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				TextBox tempBox = (TextBox)sender;

				AOCalWizard wiz = (AOCalWizard)Wizard;

				// Accepts 0 to 8191. The text is parsed and applied only when the entry returns
				// true.
				if(Input.GetNumericInput(0, 8191, 0, ((Control)sender), wiz.m_JalreRo))
				{
					wiz.m_JalreRo.m_AOutCalData.span[wiz.m_nCM][wiz.m_nOutput] = ushort.Parse(((Control)sender).Text);

					wiz.m_JalreRo.SetAOThrottle( (byte)wiz.m_nAONum, ushort.Parse(((Control)sender).Text) );

					UpdateNavButtons();
				}

				// Focus moves to HideMe and the guard is cleared, so the next tap on the text box
				// starts a new entry.
				this.ActiveControl = this.HideMe;
				m_LastFocusControl = null;
			}
		}

		private void HideMe_Focus(object sender, EventArgs e)
		{
			m_LastFocusControl = null;
		}
		
		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			AOCalWizard wiz = (AOCalWizard)Wizard;

			int iCnt = wiz.m_SpanCounts;

			this.textCounts.Text = iCnt.ToString();

			this.lblInstructions1.Text = "1. " + Lang.GetString("AO_CAL_TEXT4");
			this.lblInstructions2.Text = "2. " + Lang.GetString("AO_CAL_TEXT3");
			this.lblInstructions3.Text = "";

			UpdateNavButtons();
		}

		protected override void OnNext()
		{
			// Confirm entered values.
			SaveData();

			base.OnNext();
		}

		private void SaveData()
		{		
			AOCalWizard wiz = (AOCalWizard)Wizard;
		
			// The event is reset before the flag is raised, so an earlier signal cannot end this
			// wait. WaitOne returns on the signal or after 5000 ms, and m_CalData.success then
			// decides the error flag.
			wiz.m_TickLoop.SendAOCalDataEvent.Reset();
			wiz.m_TickLoop.SendAOCalData = true;
			wiz.m_TickLoop.SendAOCalDataEvent.WaitOne(5000, false);

			if (!wiz.m_JalreRo.m_CalData.success) 
			{
				wiz.m_bCalError = true;
			}
		}
		private void UpdateNavButtons()
		{
			// Finish can be reached only while the box holds text. Back always goes to the low
			// step.
			if(this.textCounts.Text.Length > 0)
			{
				NextStep = "AOCalWiz_Finish";
				PreviousStep = "AOCalWiz_Low";
			}
			else
			{
				NextStep = "";
				PreviousStep = "AOCalWiz_Low";
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required for designer support - do not modify
		/// the following method
		/// </summary>
		private void InitializeComponent()
		{
			this.HideMe = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.textCounts = new System.Windows.Forms.TextBox();
			this.lblOutput2 = new System.Windows.Forms.Label();
			this.lblInstructions3 = new System.Windows.Forms.Label();
			this.lblInstructions2 = new System.Windows.Forms.Label();
			this.lblInstructions1 = new System.Windows.Forms.Label();
			this.lblOutput = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(4, 213);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(72, 20);
			this.HideMe.TabIndex = 26;
			this.HideMe.Text = "HideMe";
			this.HideMe.Visible = false;
			this.HideMe.GotFocus += new System.EventHandler(this.HideMe_Focus);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(309, 176);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(73, 28);
			this.btnDown.TabIndex = 25;
			this.btnDown.Text = "Down";
			this.btnDown.Click += new System.EventHandler(this.OnDown);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(220, 176);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(73, 28);
			this.btnUp.TabIndex = 24;
			this.btnUp.Text = "Up";
			this.btnUp.Click += new System.EventHandler(this.OnUp);
			// 
			// textCounts
			// 
			this.textCounts.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.textCounts.Location = new System.Drawing.Point(144, 176);
			this.textCounts.Name = "textCounts";
			this.textCounts.Size = new System.Drawing.Size(60, 29);
			this.textCounts.TabIndex = 23;
			this.textCounts.TabStop = false;
			this.textCounts.GotFocus += new System.EventHandler(this.OnSetFocus);
			// 
			// lblOutput2
			// 
			this.lblOutput2.Location = new System.Drawing.Point(72, 182);
			this.lblOutput2.Name = "lblOutput2";
			this.lblOutput2.Size = new System.Drawing.Size(63, 20);
			this.lblOutput2.Text = "Output:";
			this.lblOutput2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblInstructions3
			// 
			this.lblInstructions3.Location = new System.Drawing.Point(25, 87);
			this.lblInstructions3.Name = "lblInstructions3";
			this.lblInstructions3.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions3.Text = "3.  ";
			// 
			// lblInstructions2
			// 
			this.lblInstructions2.Location = new System.Drawing.Point(25, 67);
			this.lblInstructions2.Name = "lblInstructions2";
			this.lblInstructions2.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions2.Text = "2.  ";
			// 
			// lblInstructions1
			// 
			this.lblInstructions1.Location = new System.Drawing.Point(25, 47);
			this.lblInstructions1.Name = "lblInstructions1";
			this.lblInstructions1.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions1.Text = "1.  ";
			// 
			// lblOutput
			// 
			this.lblOutput.Location = new System.Drawing.Point(72, 182);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(63, 20);
			this.lblOutput.Text = "Output:";
			this.lblOutput.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AOCalWiz_High
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.textCounts);
			this.Controls.Add(this.lblOutput2);
			this.Controls.Add(this.lblInstructions3);
			this.Controls.Add(this.lblInstructions2);
			this.Controls.Add(this.lblInstructions1);
			this.Name = "AOCalWiz_High";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(425, 244);
			this.StepDescription = "Follow the instructions to set the high calibration point.";
			this.StepTitle = "High Calibration Value";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
