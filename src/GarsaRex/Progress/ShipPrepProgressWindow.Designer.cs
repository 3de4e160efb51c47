namespace GarsaRex.Progress
{
	public partial class ShipPrepProgressWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblStep1;
		private System.Windows.Forms.Label lblStep2;
		private System.Windows.Forms.Label lblStep3;
		private System.Windows.Forms.Label lblStep4;
		private System.Windows.Forms.Label lblStep5;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblStatus;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblStep1 = new System.Windows.Forms.Label();
			this.lblStep2 = new System.Windows.Forms.Label();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.lblStep4 = new System.Windows.Forms.Label();
			this.lblStep5 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.lblStep1.Location = new System.Drawing.Point(23, 13);
			this.lblStep1.Name = "lblStep1";
			this.lblStep1.Size = new System.Drawing.Size(367, 20);
			this.lblStep1.Text = "1.  Saving Configuration to the Customer's Flash Drive...";
			this.lblStep2.Location = new System.Drawing.Point(23, 33);
			this.lblStep2.Name = "lblStep2";
			this.lblStep2.Size = new System.Drawing.Size(367, 20);
			this.lblStep2.Text = "2.  Saving Factory Configuration...";
			this.lblStep3.Location = new System.Drawing.Point(23, 53);
			this.lblStep3.Name = "lblStep3";
			this.lblStep3.Size = new System.Drawing.Size(367, 20);
			this.lblStep3.Text = "3.  Creating System Backup...";
			this.lblStep4.Location = new System.Drawing.Point(23, 73);
			this.lblStep4.Name = "lblStep4";
			this.lblStep4.Size = new System.Drawing.Size(367, 20);
			this.lblStep4.Text = "4.  Miscellaneous Re-initialization...";
			this.lblStep5.Location = new System.Drawing.Point(23, 93);
			this.lblStep5.Name = "lblStep5";
			this.lblStep5.Size = new System.Drawing.Size(367, 20);
			this.lblStep5.Text = "5.  Removing Zalverel Programs...";
			this.progressBar.Location = new System.Drawing.Point(23, 143);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(435, 23);
			this.lblStatus.Location = new System.Drawing.Point(23, 120);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(435, 20);
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(481, 179);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.lblStep5);
			this.Controls.Add(this.lblStep4);
			this.Controls.Add(this.lblStep3);
			this.Controls.Add(this.lblStep2);
			this.Controls.Add(this.lblStep1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ShipPrepProgressWindow";
			this.Text = "Shipping Preparation";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
