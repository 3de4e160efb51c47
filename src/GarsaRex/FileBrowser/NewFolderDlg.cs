/*
 * Dialog that collects a new folder name: focusing the text box opens an input session through
 * GetTextInput, and Create or Cancel closes the form with OK or Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// Dialog asking for the name of a new folder.
    /// </summary>
    public class NewFolderDlg : CenteredForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        protected System.Windows.Forms.Label lblNewFolderName;
        protected System.Windows.Forms.TextBox textFolderName;
		protected System.Windows.Forms.Button btnCreate;
		protected System.Windows.Forms.Button btnCancel;
		
		/// <summary>
		/// Written only when GetTextInput returns true, so it keeps its empty start value
		/// otherwise.
		/// </summary>
		public string m_strFolderName="";
		
		/// <summary>
		/// Holds the text box during an input session so a repeat GotFocus from it is ignored, then
		/// cleared.
		/// </summary>
		private Object m_LastFocusControl;

		public NewFolderDlg()
		{
			// Required designer code
			InitializeComponent();			
		}
		
		protected override void Dispose( bool disposing )
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
			
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			lblNewFolderName = new System.Windows.Forms.Label();
			textFolderName = new System.Windows.Forms.TextBox();
			btnCreate = new System.Windows.Forms.Button();
			btnCancel = new System.Windows.Forms.Button();
			SuspendLayout();
			// 
			// lblNewFolderName
			// 
			lblNewFolderName.ForeColor = System.Drawing.Color.WhiteSmoke;
			lblNewFolderName.Location = new System.Drawing.Point(15, 7);
			lblNewFolderName.Name = "lblNewFolderName";
			lblNewFolderName.Size = new System.Drawing.Size(298, 20);
			lblNewFolderName.Text = "Enter the name of the folder you wish to create.";
			// 
			// textFolderName
			// 
			textFolderName.Location = new System.Drawing.Point(14, 30);
			textFolderName.Name = "textFolderName";
			textFolderName.Size = new System.Drawing.Size(285, 23);
			textFolderName.TabIndex = 1;
			textFolderName.TabStop = false;
			textFolderName.GotFocus += new System.EventHandler(GotFocus_FolderName);
			
			btnCreate.BackColor = System.Drawing.Color.WhiteSmoke;
			btnCreate.ForeColor = System.Drawing.Color.Black;
			btnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnCreate.Location = new System.Drawing.Point(71, 63);
			btnCreate.Name = "btnCreate";
			btnCreate.Size = new System.Drawing.Size(72, 32);
			btnCreate.TabIndex = 2;
			btnCreate.Text = "Create";
			
			btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			btnCancel.ForeColor = System.Drawing.Color.Black;
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(169, 63);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(72, 32);
			btnCancel.TabIndex = 3;
			btnCancel.Text = "Cancel";
			// 
			// NewFolderDlg
			// 
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			BackColor = System.Drawing.Color.SteelBlue;
			ClientSize = new System.Drawing.Size(313, 102);
			ControlBox = false;
			Controls.Add(btnCancel);
			Controls.Add(btnCreate);
			Controls.Add(textFolderName);
			Controls.Add(lblNewFolderName);
			ForeColor = System.Drawing.Color.WhiteSmoke;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "NewFolderDlg";
			Text = "Create a New Folder";
			ResumeLayout(false);
		}
		#endregion
		
		private void GotFocus_FolderName(object sender, System.EventArgs e)
		{
			TextBox box = ((TextBox)sender);
			// A read-only box starts no input session.
			if(box.ReadOnly)
				return;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Moving focus off the box lets a later return to it raise GotFocus again.
				btnCancel.Focus();
				if (GarsaRex.UserInput.Input.GetTextInput((Control)sender))
				{
					m_strFolderName = textFolderName.Text;
				}
				m_LastFocusControl = null;
			}
		}
	} 
}
