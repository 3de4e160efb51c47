/*
 * Collects the value each of up to four chamber channels starts the program from. The constructor
 * records the designer positions of the four label/box pairs as row slots. OnShowStep fills the
 * boxes from the current interval, decides which channels are shown and packs the shown ones into
 * the top slots. UpdateNavButtons holds Next back until every shown box has text. SaveData parses
 * all four boxes back into the interval on both Next and Back. Tapping a box opens numeric input.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.Programming;

using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
    /// <summary>
    /// Wizard step for the values each channel starts the program from; shown for the first
    /// interval only. Laid out as PrgWiz_FinalVal: only channels in use are shown, packed upward.
    /// </summary>
    public class PrgWiz_InitVal : BaseInteriorStep
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox textChan4;
        private System.Windows.Forms.Label lblChan4;
        private System.Windows.Forms.TextBox textChan3;
        private System.Windows.Forms.Label lblChan3;
        private System.Windows.Forms.TextBox textChan2;
        private System.Windows.Forms.Label lblChan2;
        private System.Windows.Forms.TextBox textChan1;
        private System.Windows.Forms.Label lblChan1;

        /// <summary>
        /// Set while numeric input is open for a box, so a second GotFocus from the same box during
        /// that input is ignored.
        /// </summary>
        private object m_LastFocusControl;
        /// <summary>
        /// Row slots taken from the designer layout; index j is the j-th shown row, not a channel
        /// number.
        /// </summary>
        private Collection<Rectangle> rectText = new Collection<Rectangle>();
        private Collection<Rectangle> rectLabel = new Collection<Rectangle>();
        private Collection<Label> lblChans = new Collection<Label>();
        private Collection<TextBox> textChans = new Collection<TextBox>();
        /// <summary>
        /// Which channels are shown and so must be filled; written by OnShowStep and read by
        /// UpdateNavButtons.
        /// </summary>
        private bool[] m_bChannels = new bool[4];

        public PrgWiz_InitVal()
        {
            InitializeComponent();
            Lang.LoadStrings(this);

            // The slots are captured before OnShowStep moves any control, in channel order, so
            // slot 0 is the top row.
            rectText.Add(this.textChan1.Bounds);
            rectText.Add(this.textChan2.Bounds);
            rectText.Add(this.textChan3.Bounds);
            rectText.Add(this.textChan4.Bounds);

            rectLabel.Add(this.lblChan1.Bounds);
            rectLabel.Add(this.lblChan2.Bounds);
            rectLabel.Add(this.lblChan3.Bounds);
            rectLabel.Add(this.lblChan4.Bounds);

            lblChans.Add(this.lblChan1);
            lblChans.Add(this.lblChan2);
            lblChans.Add(this.lblChan3);
            lblChans.Add(this.lblChan4);

            textChans.Add(this.textChan1);
            textChans.Add(this.textChan2);
            textChans.Add(this.textChan3);
            textChans.Add(this.textChan4);
        }

        public PrgWiz_InitVal(string title, string desc)
            : this()
        {
            StepTitle = title;
            StepDescription = desc;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textChan4 = new System.Windows.Forms.TextBox();
            this.lblChan4 = new System.Windows.Forms.Label();
            this.textChan3 = new System.Windows.Forms.TextBox();
            this.lblChan3 = new System.Windows.Forms.Label();
            this.textChan2 = new System.Windows.Forms.TextBox();
            this.lblChan2 = new System.Windows.Forms.Label();
            this.textChan1 = new System.Windows.Forms.TextBox();
            this.lblChan1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textChan4
            // 
            this.textChan4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textChan4.Location = new System.Drawing.Point(294, 176);
            this.textChan4.Name = "textChan4";
            this.textChan4.Size = new System.Drawing.Size(85, 29);
            this.textChan4.TabIndex = 17;
            this.textChan4.TabStop = false;
            this.textChan4.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan4
            // 
            this.lblChan4.Location = new System.Drawing.Point(118, 183);
            this.lblChan4.Name = "lblChan4";
            this.lblChan4.Size = new System.Drawing.Size(169, 20);
            this.lblChan4.Text = "Starting Air Temp Value:";
            this.lblChan4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan3
            // 
            this.textChan3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textChan3.Location = new System.Drawing.Point(294, 134);
            this.textChan3.Name = "textChan3";
            this.textChan3.Size = new System.Drawing.Size(85, 29);
            this.textChan3.TabIndex = 16;
            this.textChan3.TabStop = false;
            this.textChan3.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan3
            // 
            this.lblChan3.Location = new System.Drawing.Point(118, 140);
            this.lblChan3.Name = "lblChan3";
            this.lblChan3.Size = new System.Drawing.Size(169, 20);
            this.lblChan3.Text = "Starting Air Temp Value:";
            this.lblChan3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan2
            // 
            this.textChan2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textChan2.Location = new System.Drawing.Point(294, 92);
            this.textChan2.Name = "textChan2";
            this.textChan2.Size = new System.Drawing.Size(85, 29);
            this.textChan2.TabIndex = 15;
            this.textChan2.TabStop = false;
            this.textChan2.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan2
            // 
            this.lblChan2.Location = new System.Drawing.Point(118, 97);
            this.lblChan2.Name = "lblChan2";
            this.lblChan2.Size = new System.Drawing.Size(169, 20);
            this.lblChan2.Text = "Starting Air Temp Value:";
            this.lblChan2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textChan1
            // 
            this.textChan1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textChan1.Location = new System.Drawing.Point(294, 50);
            this.textChan1.Name = "textChan1";
            this.textChan1.Size = new System.Drawing.Size(85, 29);
            this.textChan1.TabIndex = 14;
            this.textChan1.TabStop = false;
            this.textChan1.GotFocus += new System.EventHandler(this.GotFocus_Values);
            // 
            // lblChan1
            // 
            this.lblChan1.Location = new System.Drawing.Point(118, 54);
            this.lblChan1.Name = "lblChan1";
            this.lblChan1.Size = new System.Drawing.Size(169, 20);
            this.lblChan1.Text = "Starting Air Temp Value:";
            this.lblChan1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // PrgWiz_InitVal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textChan4);
            this.Controls.Add(this.lblChan4);
            this.Controls.Add(this.textChan3);
            this.Controls.Add(this.lblChan3);
            this.Controls.Add(this.textChan2);
            this.Controls.Add(this.lblChan2);
            this.Controls.Add(this.textChan1);
            this.Controls.Add(this.lblChan1);
            this.Name = "PrgWiz_InitVal";
            this.NextStep = "PrgWiz_FinalVal";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_Name";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Enter the values for where the chamber should be at the start of the program.";
            this.StepTitle = "Interval Starting Values";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
        #endregion

        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            for (byte i = 0; i < 4; i++)
            {
                textChans[i].Text = wizard.m_JalreRo.FormatData(i, JalreRo.FORMAT.IV, wizard.m_Profile.CurrentInterval.m_fInitVal[i], 0);
            }

            // The channel settings are 1-based; a setting of 0 wraps to 255 in the default
            // unchecked context, so it matches none of 0..3 and that channel is never shown
            // through it.
            byte altchan = (byte)(wizard.m_JalreRo.m_iAltChan-1);
            byte ptcchan = (byte)(wizard.m_JalreRo.m_iPTCChan-1);
            byte humchan = (byte)(wizard.m_JalreRo.m_iHumChan-1);

            for (byte i = 0; i < 4; i++)
            {
                bool display = false;
                // Channel 0 is always shown; if two settings name the same channel, humidity is
                // checked first, then PTC, then altitude.
                if (i == 0)
                {
                    display = true;
                }
                else if (i == humchan)
                {
                    display = wizard.m_Profile.CurrentInterval.m_bHumidity;
                }
                else if (i == ptcchan)
                {
                    display = wizard.m_Profile.CurrentInterval.m_bPTC;
                }
                else if (i == altchan)
                {
                    display = wizard.m_Profile.CurrentInterval.m_bAltitude;
                }

                m_bChannels[i] = display;

                textChans[i].Visible = display;
                lblChans[i].Visible = display;
                lblChans[i].Text = string.Format(Lang.GetString("IDS_WIZ_INIT_VAL"), wizard.m_JalreRo.m_AIConfig[i].name);
            }

            // The PTC reference channel is not entered.
            if (wizard.m_Profile.CurrentInterval.m_bPTC && wizard.m_JalreRo.m_iPTCChan != 0)
            {
                // nRefPV is used directly as an index into the four boxes.
                byte i = wizard.m_JalreRo.m_AIConfig[ptcchan].nRefPV;

                textChans[i].Visible = false;
                lblChans[i].Visible = false;
                m_bChannels[i] = false;
            }

            // Shown channels move up into consecutive slots: with channels 0 and 2 shown, channel
            // 2 takes slot 1 (box at y 92) instead of its own slot 2.
            byte j = 0;
            for (byte i = 0; i < 4; i++)
            {
                if (m_bChannels[i])
                {
                    lblChans[i].Bounds = rectLabel[j];
                    textChans[i].Bounds = rectText[j++];
                }
            }

            UpdateNavButtons();
        }

        /// <summary>
        /// Next is offered once every shown channel has a value.
        /// </summary>
        private void UpdateNavButtons()
        {
            bool bFilled = true;
            for (byte i = 0; i < 4; i++)
            {
                // Hidden channels never block Next, even when their boxes are empty.
                if (m_bChannels[i] && textChans[i].Text.Length == 0)
                {
                    bFilled = false;
                }
            }
            NextStep = bFilled ? "PrgWiz_FinalVal" : "";
        }

        /// <summary>
        /// Back returns to the last option page the chamber offered for this interval, as the
        /// option pages route forward.
        /// </summary>
        protected override void OnBack()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            // Values are saved before leaving, so the page shows them again on return.
            SaveData();

            // The checks run in reverse of the forward order in PrgWiz_Name. With humidity on for
            // the interval, altitude and PTC are skipped: a chamber with humidity and altitude
            // returns to PrgWiz_Humidity.
            if (wizard.m_JalreRo.m_RTParams.altAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
            {
                PreviousStep = "PrgWiz_Altitude";
            }
            else if (wizard.m_JalreRo.m_RTParams.ptcAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
            {
                PreviousStep = "PrgWiz_PTC";
            }
            else if (wizard.m_JalreRo.m_RTParams.humAvail)
            {
                PreviousStep = "PrgWiz_Humidity";
            }
            else
            {
                PreviousStep = "PrgWiz_Name";
            }

            base.OnBack();
        }

        protected override void OnNext()
        {
            SaveData();
            // NextStep is set again here because UpdateNavButtons may have cleared it.
            NextStep = "PrgWiz_FinalVal";
            base.OnNext();
        }

        private void SaveData()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            for (byte i = 0; i < 4; i++)
            {
                // All four boxes are parsed, including hidden ones, which still hold the text
                // OnShowStep formatted from the stored value.
                wizard.m_Profile.CurrentInterval.m_fInitVal[i] = wizard.m_JalreRo.ParseData(i, JalreRo.FORMAT.IV, textChans[i].Text);
            }

            // With PTC on, channel 0 starts where the PTC channel starts.
            if (wizard.m_Profile.CurrentInterval.m_bPTC && wizard.m_JalreRo.m_iPTCChan != 0)
            {
                byte ptcchan = (byte)(wizard.m_JalreRo.m_iPTCChan-1);
                // Runs after the loop, so it overrides whatever was entered for channel 0.
                wizard.m_Profile.CurrentInterval.m_fInitVal[0] = wizard.m_Profile.CurrentInterval.m_fInitVal[ptcchan];
            }
        }

        private void GotFocus_Values(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;
            TextBox cntrl = (TextBox)sender;

            // A read-only box opens no input.
            if (cntrl.ReadOnly)
            {
                return;
            }

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                // Make sure focus is no longer on the control
                this.Parent.Focus();
                // The buttons are rechecked only when the input returns true.
                if (Input.GetNumericInput(sender as Control, wizard.m_JalreRo))
                {
                    UpdateNavButtons();
                }

                // Clearing the guard lets the next tap on the same box open the input again.
                m_LastFocusControl = null;
            }
        }
    }
}
