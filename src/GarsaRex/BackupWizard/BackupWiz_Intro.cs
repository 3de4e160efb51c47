/*
 * Opening page of the Backup Wizard. It shows a fixed description and leads only to
 * BackupWiz_Select, with no previous step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.BackupWizard {

	/// <summary>
	/// Exterior wizard step that opens the Backup Wizard.
	/// </summary>
	public class BackupWiz_Intro : WizardBase.BaseExteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label Backup_IntroInfo;

		#region Construct / dispose
		public BackupWiz_Intro() {
			InitializeComponent();
			Lang.LoadStrings( this );
		}

		public BackupWiz_Intro( string title, string desc ) {
			InitializeComponent();
			Lang.LoadStrings( this );
			// The title and description passed in are assigned after InitializeComponent, so they
			// replace the designer's values.
			StepTitle = title;
			StepDescription = desc;
		}//ctor

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}//Dispose()
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.Backup_IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Backup_IntroInfo
			// 
			this.Backup_IntroInfo.Location = new System.Drawing.Point( 25, 75 );
			this.Backup_IntroInfo.Name = "Backup_IntroInfo";
			this.Backup_IntroInfo.Size = new System.Drawing.Size( 277, 191 );
			this.Backup_IntroInfo.Text = "This wizard backs up your programs, setup, data log and activity log to a backup file.\r\n\r\nHit <Next> to continue.";
			// 
			// BackupWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Backup_IntroInfo);
			this.Name = "BackupWiz_Intro";
			this.NextStep = "BackupWiz_Select";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "";
			this.Size = new System.Drawing.Size( 350, 261 );
			this.StepDescription = "Welcome to the Backup Wizard";
			this.ResumeLayout(false);
		}
		#endregion
	}

}//namespace
