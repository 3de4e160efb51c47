/*
 * Wizard step for choosing whether a backup covers all data or a custom date range. OnShowStep
 * copies the wizard's start date, end date and custom flag into the step, and SaveData copies them
 * back on both Next and Back. The date boxes are enabled only when Custom is selected. Focusing a
 * date box opens a date picker dialog, and an OK result updates the local date and the box text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.BackupWizard
{
	public class BackupWiz_Date : WizardBase.BaseInteriorStep
	{
        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblBackupDateInfo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioCustom;
        private System.Windows.Forms.RadioButton radioAll;
        private System.Windows.Forms.Label lblDateEntry;
        private GarsaRex.Controls.EtchedLine etchedLine1;
        private System.Windows.Forms.Label lblStart;
        private System.Windows.Forms.TextBox textStart;
        private System.Windows.Forms.TextBox textEnd;
        private System.Windows.Forms.Label lblEnd2;
		/// <summary>
		/// Re-entry guard for the date handlers. It is set while a picker is open, so further
		/// GotFocus events from the same box are skipped.
		/// </summary>
		private object m_LastFocusControl=null;

		/// <summary>
		/// Working copies of the range. They reach the wizard only through SaveData.
		/// </summary>
		private System.DateTime StartDate;
		private System.DateTime EndDate;

		protected override void Dispose(bool disposing)	
		{
			if (disposing && components != null)		
				components.Dispose();
			
			base.Dispose(disposing);		
		}

        private void InitializeComponent()
        {
            this.lblBackupDateInfo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioCustom = new System.Windows.Forms.RadioButton();
            this.radioAll = new System.Windows.Forms.RadioButton();
            this.lblDateEntry = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.lblStart = new System.Windows.Forms.Label();
            this.textStart = new System.Windows.Forms.TextBox();
            this.textEnd = new System.Windows.Forms.TextBox();
            this.lblEnd2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBackupDateInfo
            // 
            this.lblBackupDateInfo.Location = new System.Drawing.Point(42, 4);
            this.lblBackupDateInfo.Name = "lblBackupDateInfo";
            this.lblBackupDateInfo.Size = new System.Drawing.Size(328, 56);
            this.lblBackupDateInfo.Text = "To include all of your data in the backup, click All.  To include only a portion " +
    "of your data, click Custom and select the appropriate dates.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioCustom);
            this.panel1.Controls.Add(this.radioAll);
            this.panel1.Location = new System.Drawing.Point(42, 76);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(115, 57);
            // 
            // radioCustom
            // 
            this.radioCustom.Location = new System.Drawing.Point(4, 30);
            this.radioCustom.Name = "radioCustom";
            this.radioCustom.Size = new System.Drawing.Size(100, 20);
            this.radioCustom.TabIndex = 1;
            this.radioCustom.TabStop = false;
            this.radioCustom.Text = "Custom";
            this.radioCustom.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // radioAll
            // 
            this.radioAll.Checked = true;
            this.radioAll.Location = new System.Drawing.Point(4, 4);
            this.radioAll.Name = "radioAll";
            this.radioAll.Size = new System.Drawing.Size(100, 20);
            this.radioAll.TabIndex = 0;
            this.radioAll.Text = "All";
            this.radioAll.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // lblDateEntry
            // 
            this.lblDateEntry.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblDateEntry.Location = new System.Drawing.Point(46, 152);
            this.lblDateEntry.Name = "lblDateEntry";
            this.lblDateEntry.Size = new System.Drawing.Size(69, 20);
            this.lblDateEntry.Text = "Date Entry";
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point(113, 157);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(274, 10);
            this.etchedLine1.TabIndex = 3;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(60, 176);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(72, 20);
            this.lblStart.Text = "Start:";
            this.lblStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textStart
            // 
            this.textStart.Location = new System.Drawing.Point(137, 175);
            this.textStart.Name = "textStart";
            this.textStart.Size = new System.Drawing.Size(233, 23);
            this.textStart.TabIndex = 5;
            this.textStart.GotFocus += new System.EventHandler(this.GotFocus_StartDate);
            // 
            // textEnd
            // 
            this.textEnd.Location = new System.Drawing.Point(137, 204);
            this.textEnd.Name = "textEnd";
            this.textEnd.Size = new System.Drawing.Size(233, 23);
            this.textEnd.TabIndex = 7;
            this.textEnd.GotFocus += new System.EventHandler(this.GotFocus_EndDate);
            // 
            // lblEnd2
            // 
            this.lblEnd2.Location = new System.Drawing.Point(60, 205);
            this.lblEnd2.Name = "lblEnd2";
            this.lblEnd2.Size = new System.Drawing.Size(72, 20);
            this.lblEnd2.Text = "End:";
            this.lblEnd2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // BackupWiz_Date
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textEnd);
            this.Controls.Add(this.lblEnd2);
            this.Controls.Add(this.textStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.lblDateEntry);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblBackupDateInfo);
            this.Name = "BackupWiz_Date";
            this.NextStep = "BackupWiz_Location";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "BackupWiz_Select";
            this.Size = new System.Drawing.Size(408, 274);
            this.StepDescription = "Choose how much of the data you wish to include in this backup.";
            this.StepTitle = "Backup Dates";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public BackupWiz_Date()
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public BackupWiz_Date(string title, string desc)
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title; StepDescription = desc;
		}

		void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			BackupWizard bwiz = (BackupWizard)Wizard;
			StartDate = bwiz.m_StartDate;
			EndDate = bwiz.m_EndDate;

			textStart.Text = StartDate.ToLongDateString();
			textEnd.Text = EndDate.ToLongDateString();
			radioAll.Checked = !bwiz.m_bCustomDates;
			radioCustom.Checked = bwiz.m_bCustomDates;

			UpdateControls();
		}
 
		protected override void OnNext()
		{
			SaveData();
			base.OnNext();
		}

		protected override void OnBack()
		{
			// Saving on Back as well keeps an edited range when the user returns to this step.
			SaveData();
			base.OnBack();
		}

		void SaveData()
		{
			BackupWizard bwiz = (BackupWizard)Wizard;
		
			bwiz.m_bCustomDates = radioCustom.Checked;
			bwiz.m_StartDate = StartDate;
			bwiz.m_EndDate = EndDate;
		}

		private void OnClick_Radio(object sender, System.EventArgs e)
		{
			UpdateControls();
		}

		void UpdateControls()
		{
			lblStart.Enabled = radioCustom.Checked;
			textStart.Enabled = radioCustom.Checked;
			lblEnd2.Enabled = radioCustom.Checked;
			textEnd.Enabled = radioCustom.Checked;
		}

		void GotFocus_StartDate(object sender, System.EventArgs e)
		{
			BackupWizard bwiz = (BackupWizard)Wizard;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus moves to radioCustom before the dialog opens. When the dialog closes, the
				// text box no longer holds focus, so a later tap raises GotFocus again.
				radioCustom.Focus();
				
				DateTimeSelector dtDlg = new DateTimeSelector(StartDate, true, bwiz.m_JalreRo);
				dtDlg.Title = Globalization.Lang.GetString("BACKUP_DATES");
		
				if (dtDlg.ShowDialog() == DialogResult.OK) 
				{
					// On Cancel, or any result other than OK, the date and text stay unchanged.
					StartDate = dtDlg.ChosenDateTime;
					textStart.Text = Globalization.Lang.GetLongDateString(StartDate);
				}

				dtDlg.Dispose();
				// Clearing the guard lets the next focus of either box open a picker.
				m_LastFocusControl = null;
			}
		}

		void GotFocus_EndDate(object sender, System.EventArgs e)
		{
			BackupWizard bwiz = (BackupWizard)Wizard;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				radioCustom.Focus();
				
				DateTimeSelector dtDlg = new DateTimeSelector(EndDate, true, bwiz.m_JalreRo);
				dtDlg.Title = Globalization.Lang.GetString("BACKUP_DATES");
		
				if (dtDlg.ShowDialog() == DialogResult.OK) 
				{
					EndDate = dtDlg.ChosenDateTime;
					textEnd.Text = Globalization.Lang.GetLongDateString(EndDate);
				}

				dtDlg.Dispose();
				m_LastFocusControl = null;
			}
		}
	}
}
