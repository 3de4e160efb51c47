/*
 * Builds the closing page of the backup wizard. When the step is shown, it reads the wizard's
 * chosen items and location and writes a localized summary into FinishInfo. InitializeComponent
 * wires OnShowStep to ShowStep, marks the step finished and links back to the location step, so
 * the text is rebuilt every time the page appears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.BackupWizard {

	#region Finish
	/// <summary>
	/// Exterior wizard step to summarize what was performed.
	/// <seealso cref="WizardBase.BaseExteriorStep"/>
	/// </summary>
	public class BackupWiz_Finish : WizardBase.BaseExteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label Backup_FinishInfo;
		private System.Windows.Forms.Label FinishInfo;

		#region Construct / dispose
		public BackupWiz_Finish() {
			InitializeComponent();
			Lang.LoadStrings( this );
		}

		public BackupWiz_Finish( string title, string desc ) {
			InitializeComponent();
			Lang.LoadStrings( this );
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

		#region Wizard Step Overrides
		/// <summary>
		/// Eventhandler for ShowStep
		/// </summary>
		private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e ) {
			// The cast assumes this step is hosted by a BackupWizard and throws for any other
			// wizard.
			BackupWizard wizard = (BackupWizard)Wizard;
			string str = Lang.GetString( "COMPLETED_BACKUP_WIZ" );
			string str2 = "";

			if( wizard.m_bPrograms )
				str2 += Lang.GetString( "PROGRAM_FILES" );
			if( wizard.m_bSetup ) {
				// A separator is added only once an item is already listed, so setup plus data log
				// gives "setup, data log" with no leading comma.
				if( str2.Length != 0 )
					str2 += ", ";
				str2 += Lang.GetString( "SETUP_INFO" );
			}//if
			if( wizard.m_bDataLog ) {
				if( str2.Length != 0 )
					str2 += ", ";
				str2 += Lang.GetString( "DATA_LOG" );
			}//if
			if( wizard.m_bActivityLog ) {
				if( str2.Length != 0 )
					str2 += ", ";
				str2 += Lang.GetString( "ACTIVITY_LOG" );
			}//if
			// With no items chosen, only these line breaks follow the completion text.
			str2 += "\n\n";
			str += str2;
			// The location fills the localized format string's placeholder.
			str += String.Format( Lang.GetString( "BACKUP_WIZ_MEDIA" ), wizard.m_strLocation );
			FinishInfo.Text = str;
		}//OnShowStep()
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.Backup_FinishInfo = new System.Windows.Forms.Label();
			this.FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Backup_FinishInfo
			// 
			this.Backup_FinishInfo.Location = new System.Drawing.Point( 25, 75 );
			this.Backup_FinishInfo.Name = "Backup_FinishInfo";
			this.Backup_FinishInfo.Size = new System.Drawing.Size( 277, 191 );
			this.Backup_FinishInfo.Text = "You have successfully completed the Backup Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// FinishInfo
			// 
			this.FinishInfo.Location = new System.Drawing.Point( 25, 75 );
			this.FinishInfo.Name = "FinishInfo";
			this.FinishInfo.Size = new System.Drawing.Size( 277, 191 );
			this.FinishInfo.Text = "You have successfully completed the Backup Wizard!\r\n\r\nHit <Finish> to end the wizard.";
			// 
			// BackupWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.FinishInfo);
			this.Controls.Add(this.Backup_FinishInfo);
			this.IsFinished = true;
			this.Name = "BackupWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "BackupWiz_Location";
			this.Size = new System.Drawing.Size( 350, 261 );
			this.StepDescription = "Completing the Backup Wizard";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
	#endregion

}//namespace
