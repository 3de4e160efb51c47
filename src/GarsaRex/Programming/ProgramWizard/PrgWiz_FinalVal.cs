/*
 * Wizard step where the user enters the ending value of each of up to four controller channels for
 * the current interval. On each show it fills the boxes and shows the first channel plus whichever
 * humidity, PTC or altitude channels the interval uses. It then hides the PTC reference channel
 * and packs the visible rows upward into the slots recorded at construction. Leaving by Back or
 * Next saves the boxes as the interval's final values and copies them into the next interval's
 * initial values. Focusing a box opens numeric input, and the step links are recomputed once that
 * input returns true.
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
    public class PrgWiz_FinalVal : BaseInteriorStep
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
        /// Records each row's designer position before any repacking, so slot j in rectText and
        /// rectLabel is the j-th row's original place, and index i in lblChans and textChans is
        /// channel index i.
        /// </summary>
        public PrgWiz_FinalVal()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Lang.LoadStrings(this);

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

        public PrgWiz_FinalVal(string title, string desc)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Strings should be loaded through the objects constructor.
            Lang.LoadStrings(this);

            // since we can't do a single bounds rectangle list, we have to explicitly do it
            // so we can place the interface elements back in their respective locations
            // after we resequence them.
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

            // Set last, so the caller's title and description replace the ones set in
            // InitializeComponent.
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
            // PrgWiz_FinalVal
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
            this.Name = "PrgWiz_FinalVal";
            this.NextStep = "PrgWiz_Time";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_InitVal";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Enter the values for where the chamber should be at the conclusion of the interva" +
                "l.";
            this.StepTitle = "Interval Ending Values";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The box whose numeric input is in progress, or null when no input is open.
        /// </summary>
        private object m_LastFocusControl;
        private Collection<Rectangle> rectText = new Collection<Rectangle>();
        private Collection<Rectangle> rectLabel = new Collection<Rectangle>();
        private Collection<Label> lblChans = new Collection<Label>();
        private Collection<TextBox> textChans = new Collection<TextBox>();
        /// <summary>
        /// Marks which channel rows are visible after the last show, indexed like textChans;
        /// GotFocus_Values reads it.
        /// </summary>
        private bool[] m_bChannels = new bool[4];

        /// <summary>
        /// True until the first show, so the boxes of a new interval start from its initial values
        /// rather than its final ones.
        /// </summary>
        private bool m_bFirstInit = true;

        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            LoadData();

            //
            // Display only controller channels needed
            //
            byte altchan = (byte)(wizard.m_JalreRo.m_iAltChan-1);
            byte ptcchan = (byte)(wizard.m_JalreRo.m_iPTCChan-1);
            byte humchan = (byte)(wizard.m_JalreRo.m_iHumChan-1);

            for (byte i = 0; i < 4; i++)
            {
                bool display = false;
                // Index 0 is always shown. The humidity test comes first, so if two channel
                // numbers coincide, the humidity flag decides.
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
                // Every label gets the localized format with that channel's configured name,
                // whether or not the row is shown.
                lblChans[i].Text = string.Format(Lang.GetString("IDS_WIZ_FINAL_VAL"), wizard.m_JalreRo.m_AIConfig[i].name);
            }

            //
            // Hide the reference channel
            //
            if (wizard.m_Profile.CurrentInterval.m_bPTC && wizard.m_JalreRo.m_iPTCChan != 0)
            {
                // nRefPV is used directly as a row index, so it must lie in 0 to 3. That row ends
                // up hidden even if a feature flag showed it above.
                byte i = wizard.m_JalreRo.m_AIConfig[ptcchan].nRefPV;
                
                textChans[i].Visible = false;
                lblChans[i].Visible = false;
                m_bChannels[i] = false;
            }
            
            //
            // Reposition the channels
            //

            {
                // Visible rows fill the slots in channel order. With indexes 0 and 2 visible,
                // index 0 takes slot 0 and index 2 takes slot 1, and the lower slots stay unused.
                // Hidden rows keep their old bounds.
                byte j = 0;
                bool bEmpty = true;

                for (byte i = 0; i < 4; i++)
                {
                    if (m_bChannels[i])
                    {
                        lblChans[i].Bounds = rectLabel[j];
                        textChans[i].Bounds = rectText[j++];
                        if (textChans[i].Text.Length == 0)
                            bEmpty = false;
                    }
                }

                // bEmpty stays true only when every visible box holds text. In that case Next
                // leads to the time step; otherwise NextStep is cleared.
                if (bEmpty)
                {
                    NextStep = "PrgWiz_Time";
                    PreviousStep = "PrgWiz_Altitude";
                }
                else
                {
                    NextStep = "";
                    PreviousStep = "PrgWiz_Altitude";
                }
            }

            // Later shows load the stored final values instead of the initial ones.
            m_bFirstInit = false;
        }

        /// <summary>
        /// Saves before any interval change, so the boxes land in the current interval. Interval 1
        /// goes back to the initial values. Other intervals go back to the altitude, PTC or
        /// humidity step when that feature is available and the interval's flags allow it. Failing
        /// all of these, the profile moves to the previous interval, the title is refreshed, and
        /// Back leads to the loops step.
        /// </summary>
        protected override void OnBack()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            SaveData();

            if (wizard.m_Profile.CurrentInterval.m_nIndex == 1)
            {
                PreviousStep = "PrgWiz_InitVal";
            }
            else if (wizard.m_JalreRo.m_RTParams.altAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
            {
                PreviousStep = "PrgWiz_Altitude";
            }
            else if (wizard.m_JalreRo.m_RTParams.ptcAvail && !wizard.m_Profile.CurrentInterval.m_bHumidity)
            {
                PreviousStep = "PrgWiz_PTC";
            }
            else if (wizard.m_JalreRo.m_RTParams.humAvail && !wizard.m_Profile.CurrentInterval.m_bPTC && !wizard.m_Profile.CurrentInterval.m_bAltitude)
            {
                PreviousStep = "PrgWiz_Humidity";
            }
            else
            {
                wizard.m_Profile.GotoPrevious();
                wizard.UpdateTitle();
                PreviousStep = "PrgWiz_Loops";
            }

            base.OnBack();
        }

        protected override void OnNext()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            SaveData();

            // Always leads to the time step, whatever the show logic chose.
            NextStep = "PrgWiz_Time";

            base.OnNext();
        }

        private void LoadData()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            // First show of a new interval seeds the boxes from the initial values (FORMAT.IV);
            // later shows and an edited interval load the stored final values.
            if (m_bFirstInit && !wizard.m_bEditInterval)
            {
                for (byte i = 0; i < 4; i++)
                {
                    // Every box is filled, hidden or not, so SaveData can read all four back.
                    textChans[i].Text = wizard.m_JalreRo.FormatData(i, JalreRo.FORMAT.IV, wizard.m_Profile.CurrentInterval.m_fInitVal[i], 0);
                }
            }
            else
            {
                for (byte i = 0; i < 4; i++)
                {
                    textChans[i].Text = wizard.m_JalreRo.FormatData(i, JalreRo.FORMAT.IV, wizard.m_Profile.CurrentInterval.m_fFinalVal[i], 0);
                }
            }
        }

        private void SaveData()
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;

            for (byte i = 0; i < 4; i++)
            {
                // Parses all four boxes, including hidden ones, which still hold what LoadData put
                // there.
                wizard.m_Profile.CurrentInterval.m_fFinalVal[i] = wizard.m_JalreRo.ParseData(i, JalreRo.FORMAT.FV, textChans[i].Text);
            }

            if (wizard.m_Profile.CurrentInterval.m_bPTC)
            {
                byte ptcchan = (byte)(wizard.m_JalreRo.m_iPTCChan-1);
                // With PTC on, the first channel's final value mirrors the PTC channel's entry;
                // for example, PTC channel 3 copies index 2 into index 0.
                wizard.m_Profile.CurrentInterval.m_fFinalVal[0] = wizard.m_Profile.CurrentInterval.m_fFinalVal[ptcchan];
            }

            // Unless this is the last interval, its final values become the next interval's
            // initial values, so consecutive intervals join up: if interval 2 ends at 50, interval
            // 3 starts at 50.
            if (wizard.m_Profile.CurrentInterval.m_nIndex != wizard.m_Profile.NumIntervals)
            {
                // The values are copied out first, because after GotoNext CurrentInterval refers
                // to the next interval.
                float[] iv = new float[4];

                iv[0] = wizard.m_Profile.CurrentInterval.m_fFinalVal[0];
                iv[1] = wizard.m_Profile.CurrentInterval.m_fFinalVal[1];
                iv[2] = wizard.m_Profile.CurrentInterval.m_fFinalVal[2];
                iv[3] = wizard.m_Profile.CurrentInterval.m_fFinalVal[3];

                wizard.m_Profile.GotoNext();

                wizard.m_Profile.CurrentInterval.m_fInitVal[0] = iv[0];
                wizard.m_Profile.CurrentInterval.m_fInitVal[1] = iv[1];
                wizard.m_Profile.CurrentInterval.m_fInitVal[2] = iv[2];
                wizard.m_Profile.CurrentInterval.m_fInitVal[3] = iv[3];

                // Steps back so the caller still sees the same current interval, then refreshes
                // the title.
                wizard.m_Profile.GotoPrevious();
                wizard.UpdateTitle();
            }
        }

        /// <summary>
        /// Read-only boxes are ignored. While m_LastFocusControl holds a box, a repeat focus event
        /// from that same box does nothing, until the input call returns and the field is reset to
        /// null.
        /// </summary>
        private void GotFocus_Values(object sender, System.EventArgs e)
        {
            ProgramWizard wizard = (ProgramWizard)Wizard;
            TextBox cntrl = (TextBox)sender;

            if (cntrl.ReadOnly)
            {
                return;
            }

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                //
                // Make sure focus is no longer on the control
                //
                this.Parent.Focus();
                // The step links are recomputed only when the input call returns true.
                if (Input.GetNumericInput(sender as Control, wizard.m_JalreRo))
                {
                    bool bEmpty = true;

                    // Here bEmpty turns false as soon as any visible box is blank. A blank box
                    // clears NextStep; otherwise Next leads to the initial-values step.
                    for (byte i = 0; i < 4; i++)
                    {
                        if (m_bChannels[i] && textChans[i].Text.Length == 0)
                        {
                            bEmpty = false;
                            break;
                        }
                    }

                    if (!bEmpty)
                    {
                        NextStep = "";
                        PreviousStep = "PrgWiz_Time";
                    }
                    else
                    {
                        NextStep = "PrgWiz_InitVal";
                        PreviousStep = "PrgWiz_Time";
                    }
                }

                m_LastFocusControl = null;
            }
        }
    }
}
