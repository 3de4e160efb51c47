using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	public class LegendItem : Control
	{
		#region "Microsoft control designer code"
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion


		public LegendItem()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Left empty because OnPaint covers the whole area with its bitmap; erasing first would
		/// only add flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			Bitmap	bmp;
			int		y;

			// Text and line are composed off screen and copied in a single draw.
			using (bmp = new Bitmap(Width, Height))
			{
				using (Graphics g = System.Drawing.Graphics.FromImage(bmp))
				{
					g.Clear(BackColor);

					// draw the label
					using (Brush br = new SolidBrush( ForeColor ))
					{
						g.DrawString( Text, Font, br, 1, 0 );
					}

					// draw the dash underline
					using (Pen pn = new Pen( ForeColor ))
					{
						// The line sits a quarter of the height above the bottom: Height 25 gives
						// 25 - 6 = 19.
						y = Height - (int)(Height * 0.25);
						g.DrawLine(pn, 1, y, Width - 2, y);
					}
					
					pe.Graphics.DrawImage(bmp, 0, 0);	
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing)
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
			this.SuspendLayout();
			// 
			// LegendItem
			// 
			this.Size = new System.Drawing.Size(88, 25);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
