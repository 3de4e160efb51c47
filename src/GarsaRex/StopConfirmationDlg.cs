/*
 * Asks the user to confirm a stop and offers a "do not ask again" box. The box's state is reported
 * only when the user presses OK.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Asks before the Stop key stops a running or held chamber. OK confirms; m_bStopAsking tells
	/// the caller that the user wants no more confirmations.
	/// </summary>
	public class StopConfirmationDlg : CenteredForm
	{
		/// <summary>
		/// This is set only in OnClick_OK, so after Cancel it keeps its default of false whatever
		/// the box shows.
		/// </summary>
		public bool m_bStopAsking;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblStopConfirm;
		private System.Windows.Forms.CheckBox checkStopAsking;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public StopConfirmationDlg()
		{
			InitializeComponent();

			Text = Lang.GetString("STOP_MODE");
			lblStopConfirm.Text = Lang.GetString("STOP_CONFIRM");
			checkStopAsking.Text = Lang.GetString("STOP_DONT_ASK");
			btnOK.Text = Lang.GetString("OK");
			btnCancel.Text = Lang.GetString("CANCEL");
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
			this.lblStopConfirm = new System.Windows.Forms.Label();
			this.checkStopAsking = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblStopConfirm
			// 
			this.lblStopConfirm.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblStopConfirm.Location = new System.Drawing.Point(12, 12);
			this.lblStopConfirm.Name = "lblStopConfirm";
			this.lblStopConfirm.Size = new System.Drawing.Size(356, 50);
			this.lblStopConfirm.Text = "Stop the chamber?";
			this.lblStopConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkStopAsking
			// 
			this.checkStopAsking.Location = new System.Drawing.Point(12, 72);
			this.checkStopAsking.Name = "checkStopAsking";
			this.checkStopAsking.Size = new System.Drawing.Size(356, 24);
			this.checkStopAsking.TabIndex = 0;
			this.checkStopAsking.Text = "Do not ask again";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Location = new System.Drawing.Point(97, 108);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 40);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(198, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 40);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// StopConfirmationDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 160);
			this.ControlBox = false;
			this.Controls.Add(this.lblStopConfirm);
			this.Controls.Add(this.checkStopAsking);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StopConfirmationDlg";
			this.Text = "Stop";
			this.ResumeLayout(false);
		}

		private void OnClick_OK(object sender, EventArgs e)
		{
			// This runs as OK closes the dialog with DialogResult.OK. The caller reads this field
			// afterward.
			m_bStopAsking = checkStopAsking.Checked;
		}
	}
}
