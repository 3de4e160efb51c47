/*
 * A dialog that collects a share name, network location, user name and password for a new network
 * share. Its text boxes are not typed into directly: focusing one opens Input.GetTextInput on it,
 * and the OK button is rechecked after each edit. OK asks Explorer.AddNetShare to add the share
 * and closes the dialog only if that call returns true. Cancel closes it with DialogResult.Cancel.
 */
using GarsaRex.UserInput;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.FileBrowser
{
	public class AddNetShareDlg : CenteredForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLocalName;
		private System.Windows.Forms.TextBox textLocalName;
		private System.Windows.Forms.TextBox textRemoteName;
		private System.Windows.Forms.Label lblNetLocation;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private TextBox textUserName;
		private Label lblUserName;
		private TextBox textPassword;
		private Label lblPassword2;
		private Label lblLocalNameHelp;
		private Label lblNetLocationExample;

        private JalreRo.Config m_JalreRo;

		/// <summary>
		/// Holds the text box whose editor is open, so a second GotFocus from that box during
		/// editing is ignored; it is cleared once the editor returns.
		/// </summary>
		private object                 m_LastFocusControl;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblLocalName = new System.Windows.Forms.Label();
            this.textLocalName = new System.Windows.Forms.TextBox();
            this.textRemoteName = new System.Windows.Forms.TextBox();
            this.lblNetLocation = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.textUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.textPassword = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.lblLocalNameHelp = new System.Windows.Forms.Label();
            this.lblNetLocationExample = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLocalName
            // 
            this.lblLocalName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLocalName.Location = new System.Drawing.Point(4, 10);
            this.lblLocalName.Name = "lblLocalName";
            this.lblLocalName.Size = new System.Drawing.Size(119, 20);
            this.lblLocalName.Text = "Share Name:";
            this.lblLocalName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textLocalName
            // 
            this.textLocalName.Location = new System.Drawing.Point(130, 8);
            this.textLocalName.Name = "textLocalName";
            this.textLocalName.Size = new System.Drawing.Size(255, 23);
            this.textLocalName.TabIndex = 1;
            this.textLocalName.TabStop = false;
            this.textLocalName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textRemoteName
            // 
            this.textRemoteName.Location = new System.Drawing.Point(130, 63);
            this.textRemoteName.Name = "textRemoteName";
            this.textRemoteName.Size = new System.Drawing.Size(255, 23);
            this.textRemoteName.TabIndex = 3;
            this.textRemoteName.TabStop = false;
            this.textRemoteName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblNetLocation
            // 
            this.lblNetLocation.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNetLocation.Location = new System.Drawing.Point(4, 65);
            this.lblNetLocation.Name = "lblNetLocation";
            this.lblNetLocation.Size = new System.Drawing.Size(119, 20);
            this.lblNetLocation.Text = "Network Location:";
            this.lblNetLocation.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(94, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // textUserName
            // 
            this.textUserName.Location = new System.Drawing.Point(130, 125);
            this.textUserName.Name = "textUserName";
            this.textUserName.Size = new System.Drawing.Size(152, 23);
            this.textUserName.TabIndex = 10;
            this.textUserName.TabStop = false;
            this.textUserName.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblUserName
            // 
            this.lblUserName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblUserName.Location = new System.Drawing.Point(4, 126);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(119, 20);
            this.lblUserName.Text = "User Name:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textPassword
            // 
            this.textPassword.Location = new System.Drawing.Point(130, 154);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(152, 23);
            this.textPassword.TabIndex = 13;
            this.textPassword.TabStop = false;
            this.textPassword.GotFocus += new System.EventHandler(this.GotFocus_Password);
            // 
            // lblPassword2
            // 
            this.lblPassword2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPassword2.Location = new System.Drawing.Point(4, 155);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(119, 20);
            this.lblPassword2.Text = "Password:";
            this.lblPassword2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblLocalNameHelp
            // 
            this.lblLocalNameHelp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.lblLocalNameHelp.ForeColor = System.Drawing.Color.LightGray;
            this.lblLocalNameHelp.Location = new System.Drawing.Point(130, 33);
            this.lblLocalNameHelp.Name = "lblLocalNameHelp";
            this.lblLocalNameHelp.Size = new System.Drawing.Size(255, 20);
            this.lblLocalNameHelp.Text = "Provide a name for this share location";
            // 
            // lblNetLocationExample
            // 
            this.lblNetLocationExample.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Italic);
            this.lblNetLocationExample.ForeColor = System.Drawing.Color.LightGray;
            this.lblNetLocationExample.Location = new System.Drawing.Point(130, 88);
            this.lblNetLocationExample.Name = "lblNetLocationExample";
            this.lblNetLocationExample.Size = new System.Drawing.Size(255, 20);
            this.lblNetLocationExample.Text = "Shares have the format: //Server/Folder";
            // 
            // AddNetShareDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(398, 234);
            this.ControlBox = false;
            this.Controls.Add(this.lblNetLocationExample);
            this.Controls.Add(this.lblLocalNameHelp);
            this.Controls.Add(this.textPassword);
            this.Controls.Add(this.lblPassword2);
            this.Controls.Add(this.textUserName);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textRemoteName);
            this.Controls.Add(this.lblNetLocation);
            this.Controls.Add(this.textLocalName);
            this.Controls.Add(this.lblLocalName);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddNetShareDlg";
            this.Text = "Add Network Share";
            this.ResumeLayout(false);

        }
		#endregion

		public AddNetShareDlg( JalreRo.Config ram )
		{
			InitializeComponent();
			m_JalreRo = ram;
			UpdateControls();
		}


		private void GotFocus_Text( object sender, System.EventArgs e )
		{
			TextBox    tb = (TextBox)sender;

			// Read-only boxes never open the editor.
			if ( tb.ReadOnly ) return;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				//need this line so to update the text properly
				btnCancel.Focus();

				if (Input.GetTextInput( (Control)sender )) 
					UpdateControls();
		
				m_LastFocusControl = null;
			}

		}


		private void GotFocus_Password( object sender, System.EventArgs e )
		{
			TextBox    tb = (TextBox)sender;

			if ( tb.ReadOnly ) return;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				//need this line so to update the text properly
				btnCancel.Focus();

				// Same flow as GotFocus_Text, but GetTextInput gets an extra true argument for the
				// password box.
				if (Input.GetTextInput( (Control)sender, true )) 
					UpdateControls();
		
				m_LastFocusControl = null;
			}
		}


		private void UpdateControls()
		{
			// OK needs both a share name and a network location: "Data" with an empty location
			// leaves it disabled. The constructor also calls this, so OK starts disabled.
			btnOK.Enabled = (textRemoteName.Text.Length > 0 && textLocalName.Text.Length > 0);
		}


		private void OnClick_OK(object sender, System.EventArgs e)
		{
			// On a false return DialogResult is left unset, so the dialog stays open for another
			// try.
			if (Explorer.AddNetShare( textLocalName.Text, textRemoteName.Text, 
				textUserName.Text, textPassword.Text,
				true ))
					DialogResult = DialogResult.OK;
		}
	}
}
