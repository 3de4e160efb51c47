/*
 * Shows a message in a multiline text box with OK and Cancel buttons that set DialogResult, titled
 * with the localized "INFO" string plus an optional caption. On load it centers itself over the
 * parent of the control passed in. When the text box gets focus, it hands that box to
 * Input.GetTextInput and then moves focus to OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
namespace GarsaRex {
	public class InfoPanel : Form {
		private IContainer components;
		public TextBox textInfo;
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// Holds the control whose GotFocus is being handled, so a second GotFocus from the same
		/// control during Input.GetTextInput is ignored instead of starting input again.
		/// </summary>
		System.Object m_LastFocusControl = null;
		Control InputControl;
		//==============================================
		public InfoPanel(Control c, string text, string caption) {
			InitializeComponent();
			textInfo.Text = text;
			InputControl = c;
			Text = Lang.GetString("INFO") + ": " + caption;
		}
		//==============================================
		public InfoPanel(Control c, string text) {
			InitializeComponent();
			textInfo.Text = text;
			InputControl = c;
			Text = Lang.GetString("INFO");
		}
		//========================= OnLoad() ===========================
		private void OnLoad(object sender, EventArgs e) {
			if (InputControl.Parent != null) {
				// Place this window at the center of its parent.
				Rectangle parent_rect = InputControl.Parent.RectangleToScreen(InputControl.Parent.ClientRectangle);
				Rectangle child_rect = InputControl.Parent.RectangleToScreen(ClientRectangle);
				// Only the width and height of child_rect matter; e.g. a parent 800 wide at screen
				// left 100 and the 334-wide client give Left = 100 + (800 - 334) / 2 = 333.
				Left = parent_rect.Left + (parent_rect.Width - child_rect.Width) / 2;
				Top  = parent_rect.Top + (parent_rect.Height - child_rect.Height) / 2;
			}
		}
		//===================== OnOK() =================
		void OnOK(object sender, System.EventArgs e) {
			DialogResult = DialogResult.OK;
		}
		//===================== OnCancel() ============
		void OnCancel(object sender, System.EventArgs e) {
			DialogResult = DialogResult.Cancel;
		}
		//========================= OnSetFocus() ==============
		void OnSetFocus(object sender, System.EventArgs e) {
			if (m_LastFocusControl != sender) {
				m_LastFocusControl = sender;
				Input.GetTextInput((Control)sender);
				btnOK.Focus();
				m_LastFocusControl = null;
			}
		}
		//========================= Dispose() ===========================
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//=========================== InitializeComponent() ===========================
		#region Windows Form Designer generated code
		private void InitializeComponent() {
            this.textInfo = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textInfo
            // 
            this.textInfo.Location = new System.Drawing.Point(2, 3);
            this.textInfo.Multiline = true;
            this.textInfo.Name = "textInfo";
            this.textInfo.Size = new System.Drawing.Size(330, 69);
            this.textInfo.TabIndex = 0;
            this.textInfo.TabStop = false;
            this.textInfo.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.Location = new System.Drawing.Point(88, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnOK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.Location = new System.Drawing.Point(175, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.OnCancel);
            // 
            // InfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(334, 118);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoPanel";
            this.Text = "Info";
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);

		}
		#endregion
    }
}
