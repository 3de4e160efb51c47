/*
 * Draws a program's run progress. The program name is centred at the top, elapsed time is on the
 * left and total or remaining time is on the right, with a bar between them. The bar is filled by
 * tiling a resource bitmap in proportion to elapsed over total time. UpdateStatus stores the times
 * and repaints at once. OnPaint draws everything into an offscreen bitmap before copying it to the
 * screen, and background painting is suppressed. Clicking the right-hand time area switches
 * between total and remaining time.
 */
using System.ComponentModel;
using System.Drawing;
using System;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Description of ProgramProgress.
	/// </summary>
	public partial class ProgramProgress : Control
	{
		#region Basic Routines and Constructors
		private System.Drawing.Bitmap m_bmpBackground;

		public ProgramProgress(): base()
		{
			InitializeComponent();
			m_bmpBackground = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.PrgProgress Background.bmp");
		}
	
		/// <summary>
		/// Elapsed is derived as total minus time left; for example total 3600 and left 900 gives
		/// 2700, which is a 75% bar.
		/// </summary>
		public void UpdateStatus(uint time_left, uint total_time)
		{
			nTotal = total_time;
			nTimeLeft = time_left;
			nElapsed = total_time - time_left;

			Invalidate();
			// Update after Invalidate paints immediately instead of waiting for the message loop.
			Update();
		}
		#endregion

		#region OnPaint Routines
		protected override void OnPaint(PaintEventArgs pe)
		{
			// Dispose of the image when done!
			using (Bitmap imgBuff = new Bitmap(this.Width, this.Height))
			using (Graphics gBuff = Graphics.FromImage(imgBuff))
			{
				// Order matters: DrawBackground clears the buffer, so it must come before the
				// title and progress.
				DrawBackground(gBuff);
				DrawTitle(gBuff);
				DrawProgress(gBuff);
				
				pe.Graphics.DrawImage(imgBuff, 0, 0);
			}

		}

		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs paintg)
		{
			// Do nothing here since we are drawing everything in OnPaint().
		}

		private void DrawBackground(Graphics g)
		{			
			Pen   penBorder   = new Pen(colBorder);
			
			g.Clear(this.BackColor);
			g.DrawRectangle(penBorder, 0, 0, this.Width-1, this.Height-1);

			penBorder.Dispose();
		}

		private void DrawTitle(Graphics g)
		{
			SizeF TitleSize = g.MeasureString(strProgram, this.Font);
			
			int x0 = (Width - (int)TitleSize.Width) / 2;
			Brush TitleTextColor = new SolidBrush(this.ForeColor);
			g.DrawString(strProgram, this.Font, TitleTextColor, x0, 0);
			TitleTextColor.Dispose();
		}

		private void DrawProgress(Graphics g)
		{
			Pen   pen   = new Pen(Color.Black);
			Brush brush = new SolidBrush(this.ForeColor); 

			// The bar spans from x 80 to Width-80 and from y 16 to 26, leaving 80 pixels on each
			// side for the time strings.
			Rectangle rectProgress = new Rectangle(80, 16, this.Width-160, 10);
			
			// Used DrawImage to displace the bitmap on the background
			Rectangle rectSrc = new Rectangle(0, 0, m_bmpBackground.Width, m_bmpBackground.Height);

			g.DrawRectangle(pen, rectProgress);

			// Seconds are shown as hh:mm:ss; for example 3725 becomes 01:02:05. Hours are not
			// wrapped.
			string strElapsed = String.Format("{0:D2}:{1:D2}:{2:D2}", nElapsed / 3600, (nElapsed / 60) % 60, nElapsed % 60);
			string strTimeLeft = String.Format("{0:D2}:{1:D2}:{2:D2}", nTimeLeft / 3600, (nTimeLeft / 60) % 60, nTimeLeft % 60);
			string strTotal = String.Format("{0:D2}:{1:D2}:{2:D2}", nTotal / 3600, (nTotal / 60) % 60, nTotal % 60);

			SizeF szElapsed = g.MeasureString(strElapsed, Font);
			SizeF szTotal = g.MeasureString(strTotal, Font);
			SizeF szTimeLeft = g.MeasureString(strTimeLeft, Font);

			// Centres the text vertically on the bar.
			int y0 = rectProgress.Top  + (rectProgress.Height - (int)(szElapsed.Height+0.5)) / 2;

			// Elapsed time is right-aligned so it ends at x 76, just left of the bar.
			g.DrawString(strElapsed, Font, brush, 76-(int)szElapsed.Width, y0);

			// The click area is the rightmost 76 pixels at full height. It is recomputed on each
			// paint so it follows resizes, and OnClick tests against it.
			m_rectTotalTime.X = this.Width - 76;
			m_rectTotalTime.Y = 0;
			m_rectTotalTime.Width = 76;
			m_rectTotalTime.Height = this.Height;

			if (bDisplayTimeLeft)
			{
				g.DrawString(strTimeLeft, Font, brush, Width-76, y0);
			}
			else
			{
				g.DrawString(strTotal, Font, brush, Width-76, y0);
			}

			// Shrinks the rectangle to sit inside the one-pixel outline, then fills it with
			// ForeColor as the unfilled bar.
			rectProgress.Offset(1, 1);
			rectProgress.Width -= 1;
			rectProgress.Height -= 1;

			g.FillRectangle(brush, rectProgress.Left, rectProgress.Top, rectProgress.Width, rectProgress.Height);

			float fProgress = 0;

			// With a zero total, the ratio stays 0 and the bar is empty, which avoids dividing by
			// zero.
			if (nTotal > 0)
			{
				fProgress = ((float)nElapsed) / ((float)nTotal);
			}

			rectProgress.Width = (int)(rectProgress.Width * fProgress);
			
			int x = 0;

			// Whole tiles are drawn while more than one tile width remains. For example, with a
			// 16-pixel bitmap and a 179-pixel fill, tiles go at 0 through 160, the loop ends with
			// x at 176, and the last 3 pixels are drawn below.
			for ( ; x < rectProgress.Width - m_bmpBackground.Width; x += m_bmpBackground.Width )
			{
				g.DrawImage(m_bmpBackground, rectProgress.Left + x, rectProgress.Top);
			}

			rectSrc.X = 0;
			rectSrc.Y = 0;
			rectSrc.Width = rectProgress.Width - x;
			rectSrc.Height = m_bmpBackground.Height;

			// Draws only the leftmost rectangle-width of the bitmap, so the fill ends exactly at
			// the computed width.
			g.DrawImage(m_bmpBackground, rectProgress.Left + x, rectProgress.Top, rectSrc, GraphicsUnit.Pixel);

			brush.Dispose();
			pen.Dispose();
		}

		protected override void OnClick(EventArgs e)
		{
			Point pt = this.PointToClient(Control.MousePosition);

			if (m_rectTotalTime.Contains(pt))
			{
				bDisplayTimeLeft = !bDisplayTimeLeft;		
				Invalidate();
				Update();
			}

			base.OnClick (e);
		}
		#endregion

		#region Variables and Properties
		/// <summary>
		/// Stays empty until the first paint, so clicks before then toggle nothing.
		/// </summary>
		private Rectangle m_rectTotalTime = new Rectangle(0, 0, 0, 0);

		private string strProgram = "";
		private Color colBorder = Color.SteelBlue;
		/// <summary>
		/// False shows the total time; true shows the time left.
		/// </summary>
		private bool bDisplayTimeLeft = false;
		private uint nElapsed;
		private uint nTotal;
		private uint nTimeLeft;
		#endregion
		#region Properties
		/// <summary>
		/// The setter does not invalidate, so a new border colour appears on the next paint.
		/// </summary>
		public Color BorderColor
		{
			get
			{
				return colBorder;
			}
			set
			{
				colBorder = value;
			}
		}

		public string Program
		{
			get
			{
				return strProgram;
			}
			set
			{
				strProgram = value;
			}
		}
		#endregion
	}
}
