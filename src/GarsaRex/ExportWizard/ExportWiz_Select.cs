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
	/// Wizard step for choosing what to export.
	/// </summary>
	public class ExportWiz_Select : WizardBase.BaseInteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioData;
		private System.Windows.Forms.RadioButton radioProgram;

		#region Construct / dispose
		public ExportWiz_Select() {
			InitializeComponent();
			Globalization.Lang.LoadStrings( this );
		}

		public ExportWiz_Select( string title, string desc ) {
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
			// m_iOptions 0 selects Program and 1 selects Data. Any other value leaves both buttons
			// unchecked, and the step then behaves as Data.
			radioProgram.Checked = wizard.m_iOptions == 0;
			radioData.Checked = wizard.m_iOptions == 1;
			UpdateNavButtons();
		}//OnShowStep()

		/// <summary>
		/// Update the wizard's navigation buttons
		/// </summary>
		private void UpdateNavButtons() {
			ExportWizard wizard = (ExportWizard)Wizard;
			// Runs again on every radio click, so the Next target always follows the current
			// choice.
			if( radioProgram.Checked )
				NextStep = "ExportWiz_ProgSelect";
			else
				NextStep = "ExportWiz_DataSelect";
			PreviousStep = "ExportWiz_Intro";
		}//UpdateNavButtons()

		/// <summary>
		/// Event handler for the OnNext event
		/// </summary>
		protected override void OnNext( ) {
			// The choice is stored before navigating because later steps branch on m_iOptions.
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
			// Anything other than Program is stored as 1, so m_iOptions leaves this step as only 0
			// or 1.
			if( radioProgram.Checked )
				wizard.m_iOptions = 0;
			else {
				wizard.m_iOptions = 1;
			}//else
		}//SaveData()

		/// <summary>
		/// Event handler for clicking on any of the radio buttons
		/// </summary>
		private void OnClick_Radio( object sender, System.EventArgs e ) {
			UpdateNavButtons();
		}//OnClick_Radio()
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioData = new System.Windows.Forms.RadioButton();
			this.radioProgram = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioData);
			this.panel1.Controls.Add(this.radioProgram);
			this.panel1.Location = new System.Drawing.Point( 168, 61 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 144, 62 );
			// 
			// radioData
			// 
			this.radioData.Checked = true;
			this.radioData.Location = new System.Drawing.Point( 4, 30 );
			this.radioData.Name = "radioData";
			this.radioData.Size = new System.Drawing.Size( 123, 20 );
			this.radioData.TabIndex = 1;
			this.radioData.Text = "Data Log File";
			this.radioData.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// radioProgram
			// 
			this.radioProgram.Location = new System.Drawing.Point( 4, 4 );
			this.radioProgram.Name = "radioProgram";
			this.radioProgram.TabStop = false;
			this.radioProgram.Size = new System.Drawing.Size( 123, 20 );
			this.radioProgram.TabIndex = 0;
			this.radioProgram.Text = "Program File";
			this.radioProgram.Click += new System.EventHandler(this.OnClick_Radio);
			// 
			// ExportWiz_Select
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel1);
			this.Name = "ExportWiz_Select";
			this.NextStep = "ExportWiz_ProgSelect";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Intro";
			this.Size = new System.Drawing.Size( 480, 298 );
			this.StepDescription = "Choose the type of data you wish to export.";
			this.StepTitle = "Export Options";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}//class
}//namespace
