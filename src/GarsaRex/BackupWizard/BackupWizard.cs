/*
 * Holds the choices that every backup wizard step reads and writes, together with the Config
 * passed in, and registers the five steps under the names they use for NextStep and PreviousStep.
 * The flags, the date range and m_strLocation are public fields, so each step saves into them
 * directly and reloads from them when shown. The run begins at BackupWiz_Intro, which is set as
 * FirstStepName.
 */
using System;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.BackupWizard
{
    /// <summary>
    /// Summary description for Wizard.
    /// </summary>
    public class BackupWizard : WizardBase.BaseWizard
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only through m_JalreRo.
        /// </summary>
        private JalreRo.Config m_Config;

        public bool m_bPrograms;
        public bool m_bSetup;
        public bool m_bDataLog;
        public bool m_bActivityLog;

        /// <summary>
        /// The date fields default to the last seven days, counted from the moment the wizard is
        /// built.
        /// </summary>
        public bool m_bCustomDates;
        public DateTime m_StartDate;
        public DateTime m_EndDate;

        public JalreRo.Config m_JalreRo
        {
            get { return m_Config; }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.Container components = null;

        protected override void Dispose( bool disposing )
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BackupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(488, 355);
            this.ControlBox = false;
            this.FirstStepName = "BackupWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupWizard";
            this.Text = "Backup Wizard";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Starts empty.
        /// </summary>
        public string m_strLocation = "";

        /// <summary>
        /// Each step is added under the same string that other steps put in NextStep or
        /// PreviousStep, so renaming one key means changing those references too.
        /// </summary>
        public BackupWizard(JalreRo.Config ram)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            Lang.LoadStrings(this);

            m_Config = ram;

            // Both dates use DateTime.Now, so the start date is exactly seven days before the end
            // date, including the time of day.
            this.m_EndDate = DateTime.Now;
            this.m_StartDate = DateTime.Now.AddDays(-7.0); // 7 days ago...

            this.AddStep("BackupWiz_Intro", new BackupWiz_Intro(
                Lang.GetString("BackupWiz_Intro_Title"), 
                Lang.GetString("BackupWiz_Intro_Desc")));
            this.AddStep("BackupWiz_Select", new BackupWiz_Select(
                Lang.GetString("BackupWiz_Select_Title"), 
                Lang.GetString("BackupWiz_Select_Desc")));
                        this.AddStep("BackupWiz_Date", new BackupWiz_Date(
                Lang.GetString("BackupWiz_Date_Title"), 
                Lang.GetString("BackupWiz_Date_Desc")));
            this.AddStep("BackupWiz_Location", new BackupWiz_Location(
                Lang.GetString("BackupWiz_Location_Title"), 
                Lang.GetString("BackupWiz_Location_Desc")));

            this.AddStep("BackupWiz_Finish", new BackupWiz_Finish(
                Lang.GetString("BackupWiz_Finish_Title"), 
                Lang.GetString("BackupWiz_Finish_Desc")));
        }
    }
}
