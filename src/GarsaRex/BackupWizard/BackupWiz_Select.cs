/*
 * Lets the user pick which of the four backup item groups to include, using one check box per flag
 * held in BackupWizard. OnShowStep copies the wizard's flags into the boxes, and OnNext and OnBack
 * copy them back, so the choices survive moving through the wizard in either direction. Each click
 * re-runs UpdateNavButtons, so Next leads to BackupWiz_Date only while at least one box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
    /// <summary>
    /// Summary description for BackupWiz_Select.
    /// </summary>
    public class BackupWiz_Select : WizardBase.BaseInteriorStep
    {
        private CheckBox chkPrograms;
        private CheckBox chkSetup;
        private CheckBox chkDataLog;
        private CheckBox chkActivityLog;
        private System.ComponentModel.Container components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.chkPrograms = new System.Windows.Forms.CheckBox();
            this.chkSetup = new System.Windows.Forms.CheckBox();
            this.chkDataLog = new System.Windows.Forms.CheckBox();
            this.chkActivityLog = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkPrograms
            // 
            this.chkPrograms.Location = new System.Drawing.Point(61, 75);
            this.chkPrograms.Name = "chkPrograms";
            this.chkPrograms.Size = new System.Drawing.Size(195, 20);
            this.chkPrograms.TabIndex = 0;
            this.chkPrograms.Text = "Program Files";
            this.chkPrograms.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkSetup
            // 
            this.chkSetup.Location = new System.Drawing.Point(61, 101);
            this.chkSetup.Name = "chkSetup";
            this.chkSetup.Size = new System.Drawing.Size(278, 20);
            this.chkSetup.TabIndex = 1;
            this.chkSetup.Text = "Setup Data (User setup && Configuration)";
            this.chkSetup.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkDataLog
            // 
            this.chkDataLog.Location = new System.Drawing.Point(61, 127);
            this.chkDataLog.Name = "chkDataLog";
            this.chkDataLog.Size = new System.Drawing.Size(195, 20);
            this.chkDataLog.TabIndex = 2;
            this.chkDataLog.Text = "Data Log";
            this.chkDataLog.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkActivityLog
            // 
            this.chkActivityLog.Location = new System.Drawing.Point(61, 153);
            this.chkActivityLog.Name = "chkActivityLog";
            this.chkActivityLog.Size = new System.Drawing.Size(195, 20);
            this.chkActivityLog.TabIndex = 3;
            this.chkActivityLog.Text = "Activity Log";
            this.chkActivityLog.Click += new System.EventHandler(this.OnCheck);
            // 
            // BackupWiz_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkActivityLog);
            this.Controls.Add(this.chkDataLog);
            this.Controls.Add(this.chkSetup);
            this.Controls.Add(this.chkPrograms);
            this.Name = "BackupWiz_Select";
            this.NextStep = "BackupWiz_Date";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "BackupWiz_Intro";
            this.Size = new System.Drawing.Size(357, 298);
            this.StepDescription = "Choose the items you wish to include in this backup.";
            this.StepTitle = "Backup Selections";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
        #endregion

        public BackupWiz_Select() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Lang.LoadStrings(this);
        }

        /// <summary>
        /// Title and description are assigned after Lang.LoadStrings, so they override the designer
        /// and loaded text.
        /// </summary>
        public BackupWiz_Select(string title, string desc)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            Lang.LoadStrings(this);

            this.StepTitle = title;
            this.StepDescription = desc;
        }

        /// <summary>
        /// The boxes are reloaded on every show, so returning from a later step shows the choices
        /// saved when that step was reached.
        /// </summary>
        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            BackupWizard wizard = (BackupWizard)this.Wizard;

            chkPrograms.Checked = wizard.m_bPrograms;
            chkSetup.Checked = wizard.m_bSetup;
            chkDataLog.Checked = wizard.m_bDataLog;
            chkActivityLog.Checked = wizard.m_bActivityLog;

            this.UpdateNavButtons();
        }

        protected override void OnNext()
        {
            this.SaveData();
            base.OnNext();
        }

        /// <summary>
        /// Saving on Back too keeps ticks made here when the user returns to the intro and comes
        /// forward again.
        /// </summary>
        protected override void OnBack()
        {
            this.SaveData();
            base.OnBack();
        }

        private void SaveData()
        {
            BackupWizard wizard = (BackupWizard)this.Wizard;
            wizard.m_bPrograms = chkPrograms.Checked;
            wizard.m_bSetup = chkSetup.Checked;
            wizard.m_bDataLog = chkDataLog.Checked;
            wizard.m_bActivityLog = chkActivityLog.Checked;
        }

        /// <summary>
        /// Example: all four boxes unticked gives an empty NextStep, so there is no next step;
        /// ticking only Data Log sets it back to BackupWiz_Date. Back always leads to
        /// BackupWiz_Intro.
        /// </summary>
        private void UpdateNavButtons()
        {
            if (chkPrograms.Checked || chkSetup.Checked || chkDataLog.Checked || chkActivityLog.Checked)
            {
                NextStep = "BackupWiz_Date";
                PreviousStep = "BackupWiz_Intro";
            }
            else
            {
                NextStep = "";
                PreviousStep = "BackupWiz_Intro";
            }
        }

        /// <summary>
        /// Bound to Click on all four boxes, so the Next target follows each tick or untick right
        /// away.
        /// </summary>
        private void OnCheck(object sender, System.EventArgs e)
        {
            this.UpdateNavButtons();
        }


    }
}
