/*
 * Fills the level list with LOCKED plus one entry per stored password and preselects the current
 * level. On OK it checks the typed password against the one stored for the chosen level. A match
 * sets the level and saves the configuration. A mismatch warns the user and clears the field.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	/// <summary>
	/// The Access button's dialog: choose an access level and give that level's password. The
	/// configuration holds one password per level above LOCKED (m_Passwords[level - 1]), so only
	/// LOCKED and the levels with a password are offered; LOCKED needs none.
	/// </summary>
	public class AccessLevel : CenteredForm
	{
		private JalreRo.Config m_JalreRo;
		private object m_LastFocusControl;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblLevel;
		private System.Windows.Forms.ComboBox comboLevel;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox textPassword;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public AccessLevel(MainForm main)
		{
			m_JalreRo = main.m_TickLoop.m_JalreRo;
			InitializeComponent();

			Text = Lang.GetString("ACCESS_LEVEL");
			lblLevel.Text = Lang.GetString("LEVEL") + ":";
			lblPassword.Text = Lang.GetString("PASSWORD") + ":";
			btnOK.Text = Lang.GetString("OK");
			btnCancel.Text = Lang.GetString("CANCEL");

			// The loop runs Length + 1 times, once for index 0 (LOCKED) and once per password.
			// Resource keys are one-based: with 3 passwords the items come from IDS_ACCESS_LEVELS1
			// to IDS_ACCESS_LEVELS4.
			for (int level = 0; level <= m_JalreRo.m_Passwords.Length; level++)
			{
				comboLevel.Items.Add(Lang.GetString(string.Format("IDS_ACCESS_LEVELS{0:D}", level + 1)));
			}
			// Clamps the current level to the last offered item. For example, level 5 with 3
			// passwords preselects index 3.
			comboLevel.SelectedIndex = Math.Min((int)m_JalreRo.m_AccessLevel, m_JalreRo.m_Passwords.Length);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblLevel = new System.Windows.Forms.Label();
			this.comboLevel = new System.Windows.Forms.ComboBox();
			this.lblPassword = new System.Windows.Forms.Label();
			this.textPassword = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLevel
			// 
			this.lblLevel.Location = new System.Drawing.Point(12, 16);
			this.lblLevel.Name = "lblLevel";
			this.lblLevel.Size = new System.Drawing.Size(110, 20);
			this.lblLevel.Text = "Level:";
			this.lblLevel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboLevel
			// 
			this.comboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboLevel.Location = new System.Drawing.Point(128, 14);
			this.comboLevel.Name = "comboLevel";
			this.comboLevel.Size = new System.Drawing.Size(200, 23);
			this.comboLevel.TabIndex = 0;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(12, 56);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(110, 20);
			this.lblPassword.Text = "Password:";
			this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textPassword
			// 
			this.textPassword.Location = new System.Drawing.Point(128, 54);
			this.textPassword.Name = "textPassword";
			this.textPassword.PasswordChar = '*';
			this.textPassword.Size = new System.Drawing.Size(200, 23);
			this.textPassword.TabIndex = 1;
			this.textPassword.GotFocus += new System.EventHandler(this.GotFocus_Password);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Location = new System.Drawing.Point(78, 96);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 40);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(179, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 40);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// AccessLevel
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(342, 148);
			this.ControlBox = false;
			this.Controls.Add(this.lblLevel);
			this.Controls.Add(this.comboLevel);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.textPassword);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AccessLevel";
			this.Text = "Access Level";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The password is typed on the on-screen keyboard.
		/// </summary>
		private void GotFocus_Password(object sender, EventArgs e)
		{
			// m_LastFocusControl guards against re-entry: moving focus and the input dialog can
			// raise GotFocus again on this box while the first call is still running.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus leaves the box before the input dialog opens, so the box can raise
				// GotFocus again on a later tap.
				btnOK.Focus();
				Input.GetTextInput(textPassword, true);
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// Sets the chosen level when the password matches the one the configuration holds for
		/// it; a wrong password keeps the dialog open.
		/// </summary>
		private void OnClick_OK(object sender, EventArgs e)
		{
			int level = comboLevel.SelectedIndex;
			// Combo index equals the level; index 0 needs no password, and level n is checked
			// against m_Passwords[n - 1].
			if (level == 0 || textPassword.Text == m_JalreRo.m_Passwords[level - 1])
			{
				m_JalreRo.m_AccessLevel = (JalreRo.ACCESSLEVEL)level;
				// The new level is saved to the configuration as well as set in memory.
				m_JalreRo.SaveConfig();
				DialogResult = DialogResult.OK;
			}
			else
			{
				MsgBox.Show(Lang.GetString("UNAUTHORIZED_ACCESS"), Text);
				textPassword.Text = "";
			}
		}
	}
}
