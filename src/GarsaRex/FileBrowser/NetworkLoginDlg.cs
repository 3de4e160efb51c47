/*
 * Dialog that asks for credentials to a named network resource, with all visible text taken from
 * Lang in the constructor. Focusing either text box moves focus to Cancel and opens
 * GarsaRex.UserInput.Input.GetTextInput on that box. When that call returns true, both boxes are
 * copied into the public m_strUserName and m_strPassword fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// Asks for the user name and password that give access to a network resource.
    /// </summary>
    public class NetworkLoginDlg : CenteredForm
    {
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label lblResource;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox textUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox textPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Changed only after a successful input session, and then together with m_strPassword from
        /// both boxes.
        /// </summary>
        public string m_strUserName = "";
        public string m_strPassword = "";

        /// <summary>
        /// The text box whose input session is open, or null; GotFocus_Text ignores a focus event
        /// on that same box while this is set.
        /// </summary>
        private Object m_LastFocusControl;

        public NetworkLoginDlg(string strResource)
        {
            InitializeComponent();

            Text = Lang.GetString("NETWORK_LOGIN");
            // strResource fills the prompt's {0} placeholder.
            lblResource.Text = string.Format(Lang.GetString("NETWORK_LOGIN_PROMPT"), strResource);
            lblUserName.Text = Lang.GetString("USER_NAME");
            lblPassword.Text = Lang.GetString("PASSWORD");
            btnOK.Text = Lang.GetString("OK");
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
            lblResource = new System.Windows.Forms.Label();
            lblUserName = new System.Windows.Forms.Label();
            textUserName = new System.Windows.Forms.TextBox();
            lblPassword = new System.Windows.Forms.Label();
            textPassword = new System.Windows.Forms.TextBox();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lblResource
            // 
            lblResource.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblResource.Location = new System.Drawing.Point(8, 8);
            lblResource.Name = "lblResource";
            lblResource.Size = new System.Drawing.Size(330, 40);
            // 
            // lblUserName
            // 
            lblUserName.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblUserName.Location = new System.Drawing.Point(4, 58);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new System.Drawing.Size(119, 20);
            lblUserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textUserName
            // 
            textUserName.Location = new System.Drawing.Point(130, 56);
            textUserName.Name = "textUserName";
            textUserName.Size = new System.Drawing.Size(200, 23);
            textUserName.TabIndex = 1;
            textUserName.TabStop = false;
            textUserName.GotFocus += new System.EventHandler(GotFocus_Text);
            // 
            // lblPassword
            // 
            lblPassword.ForeColor = System.Drawing.Color.WhiteSmoke;
            lblPassword.Location = new System.Drawing.Point(4, 89);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new System.Drawing.Size(119, 20);
            lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textPassword
            // 
            textPassword.Location = new System.Drawing.Point(130, 87);
            textPassword.Name = "textPassword";
            textPassword.PasswordChar = '*';
            textPassword.Size = new System.Drawing.Size(200, 23);
            textPassword.TabIndex = 2;
            textPassword.TabStop = false;
            textPassword.GotFocus += new System.EventHandler(GotFocus_Text);
            // 
            // btnOK
            // 
            btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            btnOK.ForeColor = System.Drawing.Color.Black;
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(80, 124);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(84, 30);
            btnOK.TabIndex = 3;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            btnCancel.ForeColor = System.Drawing.Color.Black;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(184, 124);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(84, 30);
            btnCancel.TabIndex = 4;
            // 
            // NetworkLoginDlg
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.SteelBlue;
            ClientSize = new System.Drawing.Size(346, 162);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(textPassword);
            Controls.Add(lblPassword);
            Controls.Add(textUserName);
            Controls.Add(lblUserName);
            Controls.Add(lblResource);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NetworkLoginDlg";
            ResumeLayout(false);
        }
        #endregion

        private void GotFocus_Text(object sender, System.EventArgs e)
        {
            TextBox box = ((TextBox)sender);
            // Read-only boxes never open input.
            if (box.ReadOnly)
                return;

            // Same re-entry guard as NewFolderDlg: focus moves to Cancel before the input opens.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnCancel.Focus();
                // The second argument is true only for the password box.
                if (GarsaRex.UserInput.Input.GetTextInput((Control)sender, box == textPassword))
                {
                    m_strUserName = textUserName.Text;
                    m_strPassword = textPassword.Text;
                }
                // Cleared after the session so a later focus on either box opens input again.
                m_LastFocusControl = null;
            }
        }
    }
}
