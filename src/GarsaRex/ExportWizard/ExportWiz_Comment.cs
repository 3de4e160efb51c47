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
	/// Wizard step for entering a comment
	/// </summary>
	public class ExportWiz_Comment : WizardBase.BaseInteriorStep {
		/// <summary>
		/// Holds the text box while its text input is open, so a repeated GotFocus for the same box
		/// is ignored until input finishes.
		/// </summary>
		object m_LastFocusControl;
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.TextBox textComment;
		private System.Windows.Forms.Button HideMe;

		#region Construct / dispose
		public ExportWiz_Comment() {
			InitializeComponent();
			Globalization.Lang.LoadStrings( this );
		}

		public ExportWiz_Comment( string title, string desc ) {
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
			// Reloads on every show, so coming back to this step shows the stored comment.
			LoadData();
		}//OnShowStep()

		/// <summary>
		/// Event handler for the OnNext event
		/// </summary>
		protected override void OnNext( ) {
			// The comment is stored on both Next and Back, so moving either way keeps what was
			// typed, even if it is empty.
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
			wizard.m_strComment = textComment.Text;
		}//SaveData()

		/// <summary>
		/// Load the user's data
		/// </summary>
		private void LoadData() {
			ExportWizard wizard = (ExportWizard)Wizard;
			textComment.Text = wizard.m_strComment;
		}//LoadData()

		/// <summary>
		/// Event handler for having the focus set on text field.
		/// </summary>
		private void GotFocus_Comment( object sender, System.EventArgs e ) {
			TextBox Text = (TextBox)sender;
			if( Text.ReadOnly )//don't allow editing if the control is readonly
				return;

			//GotFocus can get called quite often.  This prevents recursion
			if( m_LastFocusControl != sender ) {
				m_LastFocusControl = sender;
				this.ActiveControl = this.HideMe;
				Input.GetTextInput((Control)sender);
				// Cleared after input returns, so a later tap on the box opens input again.
				m_LastFocusControl = null;
			}//if
		}//GotFocus_Comment()
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.lblComment = new System.Windows.Forms.Label();
			this.textComment = new System.Windows.Forms.TextBox();
			this.HideMe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblComment
			// 
			this.lblComment.Location = new System.Drawing.Point( 43, 30 );
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size( 100, 20 );
			this.lblComment.Text = "Comment:";
			// 
			// textComment
			// 
			this.textComment.Location = new System.Drawing.Point( 43, 49 );
			this.textComment.Multiline = true;
			this.textComment.Name = "textComment";
			this.textComment.Size = new System.Drawing.Size( 395, 185 );
			this.textComment.TabIndex = 1;
			this.textComment.TabStop = false;
			this.textComment.GotFocus += new System.EventHandler(this.GotFocus_Comment);
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point( 405, 0 );
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size( 72, 20 );
			this.HideMe.TabIndex = 3;
			this.HideMe.Text = "HideMe";
			this.HideMe.Visible = false;
			// 
			// ExportWiz_Comment
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.textComment);
			this.Controls.Add(this.lblComment);
			this.Name = "ExportWiz_Comment";
			this.NextStep = "ExportWiz_Destination";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_DataRange";
			this.Size = new System.Drawing.Size( 480, 242 );
			this.StepDescription = "Enter a description or comment for the data being exported.";
			this.StepTitle = "Export Data";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
		#endregion

	}//class
}//namespace
