using System.Windows.Forms;

namespace GarsaRex
{
	/// <summary>
	/// Small window shown while a slow screen is built; the caller shows it and closes it.
	/// </summary>
	public class LoadingData : CenteredForm
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblMessage;

		public LoadingData(string message)
		{
			InitializeComponent();
			lblMessage.Text = message;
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblMessage.Location = new System.Drawing.Point(10, 25);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(280, 30);
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LoadingData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(300, 80);
			this.ControlBox = false;
			this.Controls.Add(this.lblMessage);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadingData";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Paints the message at once, since the caller keeps the UI thread busy until it closes
		/// this window.
		/// </summary>
		public new void Show()
		{
			base.Show();
			Refresh();
		}
	}
}
