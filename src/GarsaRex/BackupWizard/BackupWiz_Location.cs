/*
 * Lets the user pick where a backup file goes and keeps that path in the parent BackupWizard's
 * m_strLocation. Each time the step is shown, the stored path is copied into the read-only text
 * box. Moving Next or Back writes the box's text back, so the value survives travel between steps.
 * The Browse button is the only way to change the box, and it always leaves a path ending in
 * ".bak".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.FileBrowser;

namespace GarsaRex.BackupWizard
{
	public class BackupWiz_Location : WizardBase.BaseInteriorStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblBackupLocation;
		private System.Windows.Forms.TextBox textLocation;
		private System.Windows.Forms.Button btnBrowse;

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
			this.lblBackupLocation = new System.Windows.Forms.Label();
			this.textLocation = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBackupLocation
			// 
			this.lblBackupLocation.Location = new System.Drawing.Point(16, 28);
			this.lblBackupLocation.Name = "lblBackupLocation";
			this.lblBackupLocation.Size = new System.Drawing.Size(362, 20);
			this.lblBackupLocation.Text = "Choose a location to store this backup:";
			// 
			// textLocation
			// 
			this.textLocation.Location = new System.Drawing.Point(16, 52);
			this.textLocation.Name = "textLocation";
			this.textLocation.ReadOnly = true;
			this.textLocation.Size = new System.Drawing.Size(318, 23);
			this.textLocation.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(341, 48);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(72, 32);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
			// 
			// BackupWiz_Location
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.textLocation);
			this.Controls.Add(this.lblBackupLocation);
			this.Name = "BackupWiz_Location";
			this.NextStep = "BackupWiz_Finish";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "BackupWiz_Date";
			this.Size = new System.Drawing.Size(423, 154);
			this.StepDescription = "Choose the location you wish to store the backup information.";
			this.StepTitle = "Backup Location";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		public BackupWiz_Location()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			Lang.LoadStrings(this);
		}


		public BackupWiz_Location( string title, string desc )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			Lang.LoadStrings(this);
			StepTitle       = title;
			StepDescription = desc;
		}

		private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e )
		{
			BackupWizard backupwiz = (BackupWizard)Wizard;

			// The box is reloaded on every show, so a path saved on an earlier visit reappears
			// when the user returns.
			textLocation.Text = backupwiz.m_strLocation;
		}

		protected override void OnNext ()
		{
			// The save runs before the base call, so the wizard holds the current text whichever
			// way the user leaves the step.
			SaveData ();
			base.OnNext();
		}
		
		protected override void OnBack ()
		{
			SaveData ();
			base.OnBack();
		}

		private void SaveData ()
		{
			BackupWizard backupwiz = (BackupWizard)Wizard;

			// textLocation is read-only, so this text comes only from OnShowStep or a successful
			// browse.
			backupwiz.m_strLocation = textLocation.Text;
		}
		
		private void OnClick_Browse(object sender, System.EventArgs e)
		{
			BackupWizard backupwiz = (BackupWizard)Wizard;

			string strFile = "";
			
			string[] extensions = {".bak"};
	
			btnBrowse.Focus();
		
			// Only a true result from Explorer.Save changes the box; a false result keeps the
			// previous text.
			if( Explorer.Save( BROWSER_ACCESS.Remote, extensions, backupwiz.m_JalreRo, ref strFile) )
			{
				// The check ignores case, so "Data.BAK" is kept as it is, while "Data" becomes
				// "Data.bak".
				if( strFile.ToLower().EndsWith(".bak") == false )
				{
					strFile += ".bak";
				}
			
				textLocation.Text = strFile;
			}
		}
	}
}
