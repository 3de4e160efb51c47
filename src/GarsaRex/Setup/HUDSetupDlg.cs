/*
 * Shows the stored heads-up display brightness and contrast on two sliders, each 0 to 255, and on
 * OK writes the slider positions back into the configuration and saves it. Cancel has no handler,
 * so the stored values stay as they were.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.Setup
{
	/// <summary>
	/// Brightness and contrast of the heads-up display. OK stores them in m_HUDOptions; the
	/// caller then has the tick loop send them.
	/// </summary>
	public class HUDSetupDlg : CenteredForm
	{
		private JalreRo.Config m_JalreRo;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblBrightness;
		private System.Windows.Forms.TrackBar trackBrightness;
		private System.Windows.Forms.Label lblContrast;
		private System.Windows.Forms.TrackBar trackContrast;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public HUDSetupDlg(JalreRo.Config ram)
		{
			m_JalreRo = ram;
			InitializeComponent();

			Text = Lang.GetString("HUD_SETUP");
			lblBrightness.Text = Lang.GetString("BRIGHTNESS");
			lblContrast.Text = Lang.GetString("CONTRAST");
			btnOK.Text = Lang.GetString("OK");
			btnCancel.Text = Lang.GetString("CANCEL");

			// This runs after InitializeComponent because that call raises Maximum to 255. A value
			// outside the slider range would throw here.
			trackBrightness.Value = m_JalreRo.m_HUDOptions.brightness;
			trackContrast.Value = m_JalreRo.m_HUDOptions.contrast;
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
			this.lblBrightness = new System.Windows.Forms.Label();
			this.trackBrightness = new System.Windows.Forms.TrackBar();
			this.lblContrast = new System.Windows.Forms.Label();
			this.trackContrast = new System.Windows.Forms.TrackBar();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBrightness
			// 
			this.lblBrightness.Location = new System.Drawing.Point(12, 16);
			this.lblBrightness.Name = "lblBrightness";
			this.lblBrightness.Size = new System.Drawing.Size(100, 20);
			this.lblBrightness.Text = "Brightness:";
			// 
			// trackBrightness
			// 
			this.trackBrightness.LargeChange = 16;
			this.trackBrightness.Location = new System.Drawing.Point(118, 12);
			this.trackBrightness.Maximum = 255;
			this.trackBrightness.Name = "trackBrightness";
			this.trackBrightness.Size = new System.Drawing.Size(250, 45);
			this.trackBrightness.TabIndex = 0;
			this.trackBrightness.TickFrequency = 16;
			// 
			// lblContrast
			// 
			this.lblContrast.Location = new System.Drawing.Point(12, 66);
			this.lblContrast.Name = "lblContrast";
			this.lblContrast.Size = new System.Drawing.Size(100, 20);
			this.lblContrast.Text = "Contrast:";
			// 
			// trackContrast
			// 
			this.trackContrast.LargeChange = 16;
			this.trackContrast.Location = new System.Drawing.Point(118, 62);
			this.trackContrast.Maximum = 255;
			this.trackContrast.Name = "trackContrast";
			this.trackContrast.Size = new System.Drawing.Size(250, 45);
			this.trackContrast.TabIndex = 1;
			this.trackContrast.TickFrequency = 16;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Location = new System.Drawing.Point(97, 116);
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
			this.btnCancel.Location = new System.Drawing.Point(198, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 40);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// HUDSetupDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(380, 168);
			this.ControlBox = false;
			this.Controls.Add(this.lblBrightness);
			this.Controls.Add(this.trackBrightness);
			this.Controls.Add(this.lblContrast);
			this.Controls.Add(this.trackContrast);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HUDSetupDlg";
			this.Text = "Heads-Up Display";
			this.ResumeLayout(false);
		}

		private void OnClick_OK(object sender, EventArgs e)
		{
			// These casts cannot lose data, since both sliders span 0 to 255.
			m_JalreRo.m_HUDOptions.brightness = (byte)trackBrightness.Value;
			m_JalreRo.m_HUDOptions.contrast = (byte)trackContrast.Value;
			m_JalreRo.SaveConfig();
		}
	}
}
