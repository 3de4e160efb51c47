/*
 * A divider control that paints a grey line with a white line one pixel below it; its Width setter
 * always resets the height to 2.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Summary description for EtchedLine.
	/// </summary>
	public class EtchedLine : Control
	{
		public EtchedLine()
		{
		}
	
		protected override void OnPaint(PaintEventArgs pe)
		{
			int mid = this.Size.Height / 2;
			Graphics g = pe.Graphics;
			using (Pen p = new Pen(Color.FromArgb(128, 128, 128)))
			{
				g.DrawLine(p, 0, mid, this.Width, mid);
			}
			using (Pen p = new Pen(Color.FromArgb(255, 255, 255)))
			{
				g.DrawLine(p, 0, mid+1, this.Width, mid+1);
			}
			base.OnPaint(pe);
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size(75, 2);
			}
		}

		public int Width 
		{
			get 
			{
				return this.Size.Width;
			}
			set 
			{
				// This Width hides Control.Width, so only a set made through an EtchedLine
				// reference forces the height back to 2.
				base.Size = new Size(value, 2);
			}
		}
	}
}
