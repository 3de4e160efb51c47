using System;
using System.IO;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// The help window the Help button opens and closes: it shows the text of one help file.
	/// </summary>
	public class OnlineHelp : CenteredForm
	{
		private System.Windows.Forms.TextBox textHelp;
		private System.Windows.Forms.Button btnClose;

		public OnlineHelp()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns false, and keeps the text shown before, when the file cannot be read.
		/// </summary>
		public bool LoadText(string filename)
		{
			try
			{
				string text = File.ReadAllText(filename);
				textHelp.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
				textHelp.Select(0, 0);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The title and button follow the language each time the window is shown.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				Lang.LoadStrings(this);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Hide();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textHelp = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textHelp
			// 
			this.textHelp.BackColor = System.Drawing.Color.WhiteSmoke;
			this.textHelp.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.textHelp.Location = new System.Drawing.Point(6, 6);
			this.textHelp.Multiline = true;
			this.textHelp.Name = "textHelp";
			this.textHelp.ReadOnly = true;
			this.textHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textHelp.Size = new System.Drawing.Size(448, 286);
			this.textHelp.TabIndex = 0;
			this.textHelp.TabStop = false;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.Location = new System.Drawing.Point(194, 298);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(72, 30);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// OnlineHelp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(460, 334);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.textHelp);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OnlineHelp";
			this.Text = "Help";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
