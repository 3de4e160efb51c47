/*
 * Wizard step that sets an analog output's low calibration count, from 0 to 8191. On showing, it
 * loads the wizard's zero counts into the box and fills three instruction lines. Entering a value
 * through the numeric prompt or pressing Up or Down writes the count to zero[m_nCM][m_nOutput] and
 * immediately drives the output with SetAOThrottle. On Next, SaveData moves the output to the
 * stored span counts and has the tick loop send the calibration data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.AOCalWizard
{
	public class AOCalWiz_Low : WizardBase.BaseInteriorStep
	{
        /// <summary>
        /// Re-entry guard for OnSetFocus. It holds the text box while its prompt is open, so a
        /// repeated GotFocus from that box is ignored.
        /// </summary>
        private object m_LastFocusControl=null;
        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblInstructions1;
        private System.Windows.Forms.Label lblInstructions2;
        private System.Windows.Forms.Label lblInstructions3;
        private System.Windows.Forms.Label lblOutput2;
        private System.Windows.Forms.TextBox textCounts;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button HideMe;
        private System.Windows.Forms.Label lblOutput;
	    public AOCalWiz_Low()
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
	        
		}

		public AOCalWiz_Low(string title, string desc)
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title; StepDescription = desc;
		}

		void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			AOCalWizard	aowiz = (AOCalWizard)Wizard;

			int  counts;

			counts = aowiz.m_ZeroCounts;

			textCounts.Text = counts.ToString();

		    string tmpstr = string.Format(Globalization.Lang.GetString("AO_CAL_TEXT1"),aowiz.m_strTBString, aowiz.m_strSignal);
			lblInstructions1.Text = "1. " + tmpstr;

			lblInstructions2.Text = "2. " + Globalization.Lang.GetString("AO_CAL_TEXT2");

			lblInstructions3.Text = "3. " + Globalization.Lang.GetString("AO_CAL_TEXT3");

			UpdateNavButtons();
		}
		void OnSetFocus(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{	
				m_LastFocusControl = sender;
				TextBox text = (TextBox)sender;

				AOCalWizard	aowiz = (AOCalWizard)Wizard;

				// Prompts for a value between 0 and 8191. A value is written to the table and the
				// output only when the prompt returns true.
				if (GarsaRex.UserInput.Input.GetNumericInput(0f, 8191f, 0, text, aowiz.m_JalreRo)) 
				{
					aowiz.m_JalreRo.m_AOutCalData.zero[aowiz.m_nCM][aowiz.m_nOutput] = ushort.Parse(text.Text);
					aowiz.m_JalreRo.SetAOThrottle((byte)aowiz.m_nAONum, ushort.Parse(text.Text));

					UpdateNavButtons();
				}
				// The hidden button becomes the active control (it cannot take the focus while
				// hidden) and the guard is cleared, so textCounts raises GotFocus again.
				ActiveControl = HideMe;
				m_LastFocusControl = null;
			}
		}

		void OnUp(object sender, System.EventArgs e)
		{	 
			AOCalWizard	aowiz = (AOCalWizard)Wizard;

		    int temp = Int32.Parse(textCounts.Text);

			temp++;
			// Clamps at 8191, the same upper bound the prompt uses. From 8191, a press gives 8192,
			// which is set back to 8191.
			if (temp > 8191)
			{
				temp = 8191;
			}

			aowiz.m_JalreRo.m_AOutCalData.zero[aowiz.m_nCM][aowiz.m_nOutput] = (ushort)temp;
			aowiz.m_JalreRo.SetAOThrottle((byte)aowiz.m_nAONum, (ushort)temp);
			textCounts.Text = temp.ToString();

		}

		void OnDown(object sender, System.EventArgs e)
		{
			AOCalWizard		aowiz = (AOCalWizard)Wizard;
		    int tmp = Int32.Parse(textCounts.Text);

			tmp--;
			// Clamps at 0 so the ushort cast below cannot wrap. From 0, a press gives -1, which is
			// set back to 0.
			if (tmp < 0)
			{
				tmp = 0;
			}

            aowiz.m_JalreRo.m_AOutCalData.zero[aowiz.m_nCM][aowiz.m_nOutput] = (ushort)tmp;
			aowiz.m_JalreRo.SetAOThrottle((byte)aowiz.m_nAONum, (ushort)tmp);
			textCounts.Text = tmp.ToString();
		}

		protected override void OnNext()
		{
			SaveData();
			base.OnNext();
		}

		void SaveData()
		{
			AOCalWizard	aowiz = (AOCalWizard)Wizard;

			// Copies the stored span counts into the wizard and drives the output there, so
			// leaving this step sets the output to the span value rather than the low one.
			aowiz.m_SpanCounts = aowiz.m_JalreRo.m_AOutCalData.span[aowiz.m_nCM][aowiz.m_nOutput];
			aowiz.m_JalreRo.SetAOThrottle((byte)aowiz.m_nAONum, (ushort)(aowiz.m_SpanCounts));

			// The event is reset before the flag is raised, so a signal left from an earlier send
			// cannot end the wait early. The wait lasts at most 5000 ms, and its result is not
			// checked.
			aowiz.m_TickLoop.SendAOCalDataEvent.Reset();
			aowiz.m_TickLoop.SendAOCalData = true;
			aowiz.m_TickLoop.SendAOCalDataEvent.WaitOne(5000, false);
		}

		void UpdateNavButtons()
		{
			if (textCounts.Text.Length > 0)
			{
				NextStep = "AOCalWiz_High";
				PreviousStep = "AOCalWiz_Select";
			}
			else
			{
				NextStep = "";
				PreviousStep = "AOCalWiz_Select";
			}
		}

		void HideMe_GotFocus(object sender, System.EventArgs e)
		{
			m_LastFocusControl = null;
		}

		protected override void Dispose(bool disposing)		
		{
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);		
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblInstructions1 = new System.Windows.Forms.Label();
			this.lblInstructions2 = new System.Windows.Forms.Label();
			this.lblInstructions3 = new System.Windows.Forms.Label();
			this.lblOutput2 = new System.Windows.Forms.Label();
			this.textCounts = new System.Windows.Forms.TextBox();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.HideMe = new System.Windows.Forms.Button();
			this.lblOutput = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblInstructions1
			// 
			this.lblInstructions1.Location = new System.Drawing.Point(25, 47);
			this.lblInstructions1.Name = "lblInstructions1";
			this.lblInstructions1.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions1.Text = "1.  ";
			// 
			// lblInstructions2
			// 
			this.lblInstructions2.Location = new System.Drawing.Point(25, 67);
			this.lblInstructions2.Name = "lblInstructions2";
			this.lblInstructions2.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions2.Text = "2.  ";
			// 
			// lblInstructions3
			// 
			this.lblInstructions3.Location = new System.Drawing.Point(25, 87);
			this.lblInstructions3.Name = "lblInstructions3";
			this.lblInstructions3.Size = new System.Drawing.Size(423, 20);
			this.lblInstructions3.Text = "3.  ";
			// 
			// lblOutput2
			// 
			this.lblOutput2.Location = new System.Drawing.Point(72, 182);
			this.lblOutput2.Name = "lblOutput2";
			this.lblOutput2.Size = new System.Drawing.Size(63, 20);
			this.lblOutput2.Text = "Output:";
			this.lblOutput2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textCounts
			// 
			this.textCounts.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.textCounts.Location = new System.Drawing.Point(144, 176);
			this.textCounts.Name = "textCounts";
			this.textCounts.Size = new System.Drawing.Size(60, 29);
			this.textCounts.TabIndex = 7;
			this.textCounts.TabStop = false;
			this.textCounts.GotFocus += new System.EventHandler(this.OnSetFocus);
			// 
			// btnUp
			// 
			this.btnUp.Location = new System.Drawing.Point(220, 176);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(73, 28);
			this.btnUp.TabIndex = 12;
			this.btnUp.Text = "Up";
			this.btnUp.Click += new System.EventHandler(this.OnUp);
			// 
			// btnDown
			// 
			this.btnDown.Location = new System.Drawing.Point(309, 176);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(73, 28);
			this.btnDown.TabIndex = 13;
			this.btnDown.Text = "Down";
			this.btnDown.Click += new System.EventHandler(this.OnDown);
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(4, 213);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(72, 20);
			this.HideMe.TabIndex = 18;
			this.HideMe.Text = "HideMe";
			this.HideMe.Visible = false;
			this.HideMe.GotFocus += new System.EventHandler(this.HideMe_GotFocus);
			// 
			// lblOutput
			// 
			this.lblOutput.Location = new System.Drawing.Point(72, 182);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(63, 20);
			this.lblOutput.Text = "Output:";
			this.lblOutput.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// AOCalWiz_Low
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
			this.Name = "AOCalWiz_Low";
			this.NumLinesToDraw = 0;
			this.Size = new System.Drawing.Size(405, 269);
			this.StepDescription = "Follow the instructions to set the low calibration point.";
			this.StepTitle = "Low Calibration Value";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
	}
}
