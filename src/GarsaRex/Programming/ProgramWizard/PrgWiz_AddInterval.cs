/*
 * Wizard page that asks whether to add another interval to the program being built and picks the
 * next page from the Yes or No choice. Yes inserts an interval into the wizard's profile before
 * moving on to the interval pages, and No goes straight to the finish page.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Programming.ProgramWizard
{
    public class PrgWiz_AddInterval : WizardBase.BaseInteriorStep
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.RadioButton radioYes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAnotherInterval;

        /// <summary>
        /// Strings are loaded after InitializeComponent because they are applied to the controls it
        /// creates.
        /// </summary>
        public PrgWiz_AddInterval()
        {
            InitializeComponent();
            Globalization.Lang.LoadStrings(this);
        }

        /// <summary>
        /// Same as the default constructor, then replaces the designer's title and description with
        /// the given ones.
        /// </summary>
        public PrgWiz_AddInterval(string title, string desc)
        {
            InitializeComponent();
            Globalization.Lang.LoadStrings(this);

            StepTitle = title;
            StepDescription = desc;
        }

        protected override void OnBack()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;
            // Back always returns to the loops page, whichever choice is selected.
            PreviousStep = "PrgWiz_Loops";
            base.OnBack();
        }

        protected override void OnNext()
        {
            ProgramWizard wiz = (ProgramWizard)Wizard;

            if (radioYes.Checked)
            {
                // The interval is inserted only on Next, so going Back from this page adds
                // nothing.
                wiz.m_Profile.InsertInterval();
                wiz.UpdateTitle();

 
                // The first optional page the controller reports as available comes next, in the
                // order humidity, PTC, altitude; with none available the wizard goes to the
                // final-values page.
                if(wiz.m_JalreRo.m_RTParams.humAvail)
                {
                    NextStep = "PrgWiz_Humidity";
                }
                else if(wiz.m_JalreRo.m_RTParams.ptcAvail)
                {
                    NextStep = "PrgWiz_PTC";
                }
                else if(wiz.m_JalreRo.m_RTParams.altAvail)
                {
                    NextStep = "PrgWiz_Altitude";
                }
                else
                {
                    NextStep = "PrgWiz_FinalVal";
                }
            }
            else
            {
                // The designer checks No by default, so pressing Next without a change ends up
                // here.
                NextStep = "PrgWiz_Finish";
            }

            base.OnNext();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Initialization
        private void InitializeComponent()
        {
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAnotherInterval = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioNo
            // 
            this.radioNo.Checked = true;
            this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioNo.Location = new System.Drawing.Point(76, 3);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(58, 20);
            this.radioNo.TabIndex = 1;
            this.radioNo.TabStop = false;
            this.radioNo.Text = "No";
            // 
            // radioYes
            // 
            this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioYes.Location = new System.Drawing.Point(3, 3);
            this.radioYes.Name = "radioYes";
            this.radioYes.Size = new System.Drawing.Size(58, 20);
            this.radioYes.TabIndex = 0;
            this.radioYes.Text = "Yes";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioNo);
            this.panel1.Controls.Add(this.radioYes);
            this.panel1.Location = new System.Drawing.Point(174, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(142, 29);
            // 
            // lblAnotherInterval
            // 
            this.lblAnotherInterval.Location = new System.Drawing.Point(174, 50);
            this.lblAnotherInterval.Name = "lblAnotherInterval";
            this.lblAnotherInterval.Size = new System.Drawing.Size(142, 20);
            this.lblAnotherInterval.Text = "Add Another Interval?";
            // 
            // PrgWiz_AddInterval
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblAnotherInterval);
            this.Name = "PrgWiz_AddInterval";
            this.NextStep = "PrgWiz_Finish";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_Loops";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Specify whether you would like to add another interval to this program.";
            this.StepTitle = "Add Interval";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
