using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// Dialog asking for the new name of a file or folder. m_strFolderName holds the current
    /// name when the dialog opens and the new one when it closes with OK.
    /// </summary>
    public class RenameFileDlg : CenteredForm
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblNewName;
        private System.Windows.Forms.TextBox textFolderName;
        private System.Windows.Forms.Button btnRename;
        private System.Windows.Forms.Button btnCancel;

        public string m_strFolderName = "";

        private Object m_LastFocusControl;

        public RenameFileDlg()
        {
            InitializeComponent();

            Text = Lang.GetString("RENAME_FILE");
            lblNewName.Text = Lang.GetString("RENAME_PROMPT");
            btnRename.Text = Lang.GetString("OK");
            btnCancel.Text = Lang.GetString("CANCEL");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            lblNewName = new System.Windows.Forms.Label();
            textFolderName = new System.Windows.Forms.TextBox();
            btnRename = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblNewName
            // 
            lblNewName.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblNewName.Location = new System.Drawing.Point(15, 7);
            lblNewName.Name = "lblNewName";
            lblNewName.Size = new System.Drawing.Size(298, 20);
            // 
            // textFolderName
            // 
            textFolderName.Location = new System.Drawing.Point(14, 30);
            textFolderName.Name = "textFolderName";
            textFolderName.Size = new System.Drawing.Size(285, 23);
            textFolderName.TabIndex = 1;
            textFolderName.TabStop = false;
            textFolderName.GotFocus += new System.EventHandler(GotFocus_FolderName);
            // 
            // btnRename
            // 
            btnRename.BackColor = System.Drawing.Color.WhiteSmoke;
            btnRename.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnRename.Location = new System.Drawing.Point(71, 63);
            btnRename.Name = "btnRename";
            btnRename.Size = new System.Drawing.Size(72, 32);
            btnRename.TabIndex = 2;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(169, 63);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(72, 32);
            btnCancel.TabIndex = 3;
            // 
            // RenameFileDlg
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(313, 102);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(btnRename);
            Controls.Add(textFolderName);
            Controls.Add(lblNewName);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RenameFileDlg";
            ResumeLayout(false);
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            textFolderName.Text = m_strFolderName;
        }

        private void GotFocus_FolderName(object sender, System.EventArgs e)
        {
            TextBox box = ((TextBox)sender);
            if (box.ReadOnly)
                return;

            // Same re-entry guard as NewFolderDlg: focus moves to Cancel before the input opens.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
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
