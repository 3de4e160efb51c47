/*
 * Wizard step holding the program's file path and notes in the shared ProgramWizard state.
 * OnShowStep copies the state into the boxes, and SaveData copies it back on both Next and Back.
 * The read-only path box is filled only through Browse. Next stays unavailable until a path
 * exists, and OnNext then sends the wizard to the first option page the chamber supports.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using WizardBase;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Wizard step naming the program: the file it is saved to (chosen with Browse) and its notes.
	/// </summary>
	public class PrgWiz_Name : BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblProgramFile;
		private System.Windows.Forms.TextBox textPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox textNotes;
		private System.Windows.Forms.Button HideMe;
		/// <summary>
		/// Set while the notes text input is open, so a repeated GotFocus from the notes box is
		/// ignored.
		/// </summary>
		private object m_LastFocusControl = null;

		public PrgWiz_Name()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		public PrgWiz_Name(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			textPath.Text = pw.m_ProgramPath;
			textNotes.Text = pw.m_Profile.m_strNotes;
			UpdateNavButtons();
		}

		/// <summary>
		/// Next is offered once the program has a file.
		/// </summary>
		private void UpdateNavButtons()
		{
			// An empty path gives an empty NextStep; any chosen file gives "PrgWiz_InitVal", which
			// OnNext replaces with the actual route.
			NextStep = (textPath.Text.Length > 0) ? "PrgWiz_InitVal" : "";
			PreviousStep = "PrgWiz_Intro";
		}

		/// <summary>
		/// The first interval opens with the first option page the chamber offers: humidity, then
		/// PTC, then altitude, and otherwise the initial values.
		/// </summary>
		protected override void OnNext()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			SaveData();

			if (pw.m_JalreRo.m_RTParams.humAvail)
				NextStep = "PrgWiz_Humidity";
			else if (pw.m_JalreRo.m_RTParams.ptcAvail)
				NextStep = "PrgWiz_PTC";
			else if (pw.m_JalreRo.m_RTParams.altAvail)
				NextStep = "PrgWiz_Altitude";
			else
				NextStep = "PrgWiz_InitVal";

			base.OnNext();
		}

		protected override void OnBack()
		{
			// Saving on Back keeps the path and notes when the user returns to this page.
			SaveData();
			base.OnBack();
		}

		private void SaveData()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			pw.m_ProgramPath = textPath.Text;
			pw.m_Profile.m_strNotes = textNotes.Text;
		}

		/// <summary>
		/// A cancelled browse keeps the previous file; .mzp is appended when missing.
		/// </summary>
		private void OnClick_Browse(object sender, System.EventArgs e)
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			string strFile = "";
			string[] extensions = { ".mzp" };

			btnBrowse.Focus();
			// Save reports true only when a file was chosen, and returns the file's name through
			// strFile.
			if (Explorer.Save(BROWSER_ACCESS.Local, extensions, pw.m_JalreRo, ref strFile))
			{
				// The check ignores case: "RUN.MZP" is kept as it is, while "run" becomes
				// "run.mzp".
				if (strFile.ToLower().EndsWith(".mzp") == false)
				{
					strFile += ".mzp";
				}
				textPath.Text = strFile;
				UpdateNavButtons();
			}
		}

		private void GotFocus_Notes(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Moving focus to the hidden HideMe button takes it off the notes box before the
				// input opens.
				this.ActiveControl = this.HideMe;
				Input.GetTextInput((Control)sender);
				m_LastFocusControl = null;
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblProgramFile = new System.Windows.Forms.Label();
			this.textPath = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblNotes = new System.Windows.Forms.Label();
			this.textNotes = new System.Windows.Forms.TextBox();
			this.HideMe = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProgramFile
			// 
			this.lblProgramFile.Location = new System.Drawing.Point(16, 20);
			this.lblProgramFile.Name = "lblProgramFile";
			this.lblProgramFile.Size = new System.Drawing.Size(362, 20);
			this.lblProgramFile.Text = "Program File:";
			// 
			// textPath
			// 
			this.textPath.Location = new System.Drawing.Point(16, 44);
			this.textPath.Name = "textPath";
			this.textPath.ReadOnly = true;
			this.textPath.Size = new System.Drawing.Size(370, 23);
			this.textPath.TabIndex = 1;
			this.textPath.TabStop = false;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(394, 40);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 32);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.OnClick_Browse);
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(16, 84);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(362, 20);
			this.lblNotes.Text = "Notes:";
			// 
			// textNotes
			// 
			this.textNotes.Location = new System.Drawing.Point(16, 108);
			this.textNotes.Multiline = true;
			this.textNotes.Name = "textNotes";
			this.textNotes.Size = new System.Drawing.Size(458, 100);
			this.textNotes.TabIndex = 3;
			this.textNotes.TabStop = false;
			this.textNotes.GotFocus += new System.EventHandler(this.GotFocus_Notes);
			// 
			// HideMe
			// 
			this.HideMe.Location = new System.Drawing.Point(4, 220);
			this.HideMe.Name = "HideMe";
			this.HideMe.Size = new System.Drawing.Size(72, 20);
			this.HideMe.TabIndex = 4;
			this.HideMe.Text = "HideMe";
			this.HideMe.Visible = false;
			// 
			// PrgWiz_Name
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.HideMe);
			this.Controls.Add(this.textNotes);
			this.Controls.Add(this.lblNotes);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.textPath);
			this.Controls.Add(this.lblProgramFile);
			this.Name = "PrgWiz_Name";
			this.NextStep = "";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Intro";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Choose the file the program is saved to and enter any notes about it.";
			this.StepTitle = "Program Name";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
