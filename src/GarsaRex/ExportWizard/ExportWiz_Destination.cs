using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.UserInput;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.ExportWizard {
	/// <summary>
	/// Wizard step to select the destination option.
	/// </summary>
	public class ExportWiz_Destination : WizardBase.BaseInteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox textPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblFilePath;

		#region Construct / dispose
		public ExportWiz_Destination() {
			InitializeComponent();
			Globalization.Lang.LoadStrings( this );
		}

		public ExportWiz_Destination( string title, string desc ) {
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
			ExportWizard wizard = (ExportWizard)Wizard;
			// Restores the path kept in the wizard, so returning to this step keeps the earlier
			// choice.
			textPath.Text = wizard.m_strDestinationPath;
			UpdateNavButtons();
		}//OnShowStep()

		/// <summary>
		/// Eventhandler for clicking on the Browse button
		/// </summary>
		private void OnClick_Browse( object sender, System.EventArgs e ) {
			ExportWizard wizard = (ExportWizard)Wizard;
			string strSave = "";
			// The browser gets one extension: .mzp when m_iOptions is 0, otherwise .csv.
			string[] astrExtra = new string[1];

			// Get the save location
			if( wizard.m_iOptions == 0 )
				astrExtra[0] = ".mzp";
			else
				astrExtra[0] = ".csv";
			btnBrowse.Focus();	// Remove the 'tab highlight' from the 'Next' button
			// The path changes only when Save returns true. A cancelled browse keeps the previous
			// path and buttons.
			if( Explorer.Save( BROWSER_ACCESS.Remote, astrExtra, wizard.m_JalreRo, ref strSave ) ) {
				textPath.Text = strSave;
				UpdateNavButtons();
			}//if
		}//OnClick_Browse()

		/// <summary>
		/// Update the wizard's navigation buttons
		/// </summary>
		private void UpdateNavButtons() {
			ExportWizard wizard = (ExportWizard)Wizard;
			// textPath is read-only, so only Browse can fill it. While it is empty, NextStep is
			// cleared and Next has no target.
			if( textPath.Text == "" )
				NextStep = "";
			else
				NextStep = "ExportWiz_Finish";
			// The Back route mirrors the forward route: program exports came from ProgSelect, data
			// exports from Comment.
			if( wizard.m_iOptions == 0 )
				PreviousStep = "ExportWiz_ProgSelect";
			else
				PreviousStep = "ExportWiz_Comment";
		}//UpdateNavButtons()

		/// <summary>
		/// Event handler for the OnNext event
		/// </summary>
		protected override void OnNext( ) {
			// The path is stored on both Next and Back, so it survives leaving this step in either
			// direction.
			SaveData();
			base.OnNext();
		}//OnNext

		/// <summary>
		/// Event handler for the OnBack event
		/// </summary>
		protected override void OnBack( ) {
			SaveData();
			base.OnBack();
		}//OnBack

		/// <summary>
		/// Save the user's data
		/// </summary>
		private void SaveData() {
			ExportWizard wizard = (ExportWizard)Wizard;
			wizard.m_strDestinationPath = textPath.Text;
		}//SaveData()
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.textPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblFilePath = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textPath
			// 
			this.textPath.Location = new System.Drawing.Point( 13, 57 );
			this.textPath.Name = "textPath";
			this.textPath.ReadOnly = true;
			this.textPath.Size = new System.Drawing.Size( 377, 23 );
			this.textPath.TabIndex = 4;
			this.textPath.TabStop = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point( 396, 52 );
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size( 72, 32 );
			this.btnBrowse.TabIndex = 5;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
			// 
			// lblFilePath
			// 
			this.lblFilePath.Location = new System.Drawing.Point( 13, 39 );
			this.lblFilePath.Name = "lblFilePath";
			this.lblFilePath.Size = new System.Drawing.Size( 100, 20 );
			this.lblFilePath.Text = "File Path:";
			// 
			// ExportWiz_Destination
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.textPath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblFilePath);
			this.Name = "ExportWiz_Destination";
			this.NextStep = "ExportWiz_Finish";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_ProgSelect";
			this.Size = new System.Drawing.Size( 480, 279 );
			this.StepDescription = "Choose a destination for the exported file.";
			this.StepTitle = "Export File";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

	}//class
}//namespace
