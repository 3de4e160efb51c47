/*
 * Interior export wizard step where the user picks one .mzp program file from local folders. The
 * chosen path lives in the wizard's m_strProgramPath. OnShowStep copies it into a read-only text
 * box, Browse replaces the box's text through Explorer.Select, and SaveData writes the box back on
 * both Next and Back. UpdateNavButtons leaves NextStep empty while no path is chosen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.ExportWizard {
	/// <summary>
	/// Wizard step to select the program file to export.
	/// </summary>
	public class ExportWiz_ProgSelect : WizardBase.BaseInteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblProgramFile;
		private System.Windows.Forms.TextBox textProgramPath;
		private System.Windows.Forms.Button btnBrowse;

		#region Construct / dispose
		public ExportWiz_ProgSelect() {
			InitializeComponent();
			Lang.LoadStrings( this );
		}

		public ExportWiz_ProgSelect( string title, string desc ) {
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
			// The box is read-only, so the wizard field is its only source; showing the step again
			// restores an earlier choice.
			textProgramPath.Text = wizard.m_strProgramPath;
			UpdateNavButtons();
		}//OnShowStep()

		/// <summary>
		/// Eventhandler for clicking on the Browse button: picks a program of the local folders.
		/// </summary>
		private void OnClick_Browse( object sender, System.EventArgs e ) {
			ExportWizard wizard = (ExportWizard)Wizard;
			// Explorer.Select fills strPath by ref, and the text box is only changed when it
			// returns true, so a cancelled browse keeps the old path.
			string strPath = "";
			string[] astrExtensions = { ".mzp" };

			btnBrowse.Focus();	// Remove the 'tab highlight' from the 'Next' button
			if( Explorer.Select( BROWSER_ACCESS.Local, astrExtensions, wizard.m_JalreRo, ref strPath ) ) {
				textProgramPath.Text = strPath;
				UpdateNavButtons();
			}//if
		}//OnClick_Browse()

		/// <summary>
		/// Update the wizard's navigation buttons
		/// </summary>
		private void UpdateNavButtons() {
			// With no path, NextStep is emptied; once a path exists it is set back to the
			// destination step. This replaces the designer's default on every show and every
			// successful browse.
			if( textProgramPath.Text == "" )
				NextStep = "";
			else
				NextStep = "ExportWiz_Destination";
			PreviousStep = "ExportWiz_Select";
		}//UpdateNavButtons()

		protected override void OnNext( ) {
			// Saving before base.OnNext puts the path into the wizard field before the wizard
			// moves on.
			SaveData();
			base.OnNext();
		}//OnNext

		protected override void OnBack( ) {
			// Saving on Back as well keeps the pick when the user comes back to this step.
			SaveData();
			base.OnBack();
		}//OnBack

		/// <summary>
		/// Save the user's data
		/// </summary>
		private void SaveData() {
			ExportWizard wizard = (ExportWizard)Wizard;
			wizard.m_strProgramPath = textProgramPath.Text;
		}//SaveData()
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lblProgramFile = new System.Windows.Forms.Label();
			this.textProgramPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProgramFile
			// 
			this.lblProgramFile.Location = new System.Drawing.Point( 13, 39 );
			this.lblProgramFile.Name = "lblProgramFile";
			this.lblProgramFile.Size = new System.Drawing.Size( 200, 20 );
			this.lblProgramFile.Text = "Program File:";
			// 
			// textProgramPath
			// 
			this.textProgramPath.Location = new System.Drawing.Point( 13, 57 );
			this.textProgramPath.Name = "textProgramPath";
			this.textProgramPath.ReadOnly = true;
			this.textProgramPath.Size = new System.Drawing.Size( 377, 23 );
			this.textProgramPath.TabIndex = 4;
			this.textProgramPath.TabStop = false;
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
			// ExportWiz_ProgSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.textProgramPath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblProgramFile);
			this.Name = "ExportWiz_ProgSelect";
			this.NextStep = "ExportWiz_Destination";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Select";
			this.Size = new System.Drawing.Size( 480, 279 );
			this.StepDescription = "Choose the program file you wish to export.";
			this.StepTitle = "Export Program";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

	}//class
}//namespace
