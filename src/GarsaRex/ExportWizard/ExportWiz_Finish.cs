/*
 * Closing step of the export wizard; it only shows a fixed message, marks itself finished and
 * links back to the destination step. Strings are loaded after the designer runs, and the title
 * and description passed to the second constructor are assigned last, so they override both.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.ExportWizard {
	/// <summary>
	/// Exterior wizard step ending the export; MainForm writes the file once the wizard closes
	/// with OK.
	/// </summary>
	public class ExportWiz_Finish : WizardBase.BaseExteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label Export_FinishInfo;

		#region Construct / dispose
		public ExportWiz_Finish() {
			InitializeComponent();
			// Runs after InitializeComponent so the translated strings replace the designer's
			// English text.
			Lang.LoadStrings( this );
		}

		public ExportWiz_Finish( string title, string desc ) {
			InitializeComponent();
			Lang.LoadStrings( this );
			// Assigned after Lang.LoadStrings, so the caller's title and description win over any
			// translated ones.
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
			this.Export_FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Export_FinishInfo
			// 
			this.Export_FinishInfo.Location = new System.Drawing.Point( 25, 75 );
			this.Export_FinishInfo.Name = "Export_FinishInfo";
			this.Export_FinishInfo.Size = new System.Drawing.Size( 277, 191 );
			this.Export_FinishInfo.Text = "You have successfully completed the Export Wizard!\r\n\r\nHit <Finish> to export the data.";
			// 
			// ExportWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Export_FinishInfo);
			this.IsFinished = true;
			this.Name = "ExportWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Destination";
			this.Size = new System.Drawing.Size( 350, 261 );
			this.StepDescription = "Completing the Export Wizard";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
