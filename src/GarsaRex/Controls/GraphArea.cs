using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Plot surface whose parent must be a Graph. X values are times handled as whole seconds and Y
	/// values are floats. The plot comes from the cached bitmap, with the cursor line or zoom box
	/// drawn over it.
	/// </summary>
	public class GraphArea : UserControl
	{
		// graph variables are stored as DateTime for the X dimension, and a float for the Y dimension
		public DateTime			XMinDate;
		public DateTime			XMaxDate;
		public float			YMin;
		public float			YMax;
		public bool				bCursor;
		public bool				m_bZoomBox = true;

		// current cursor position in screen coordinates
		private int				m_iCursorPos;

		// mouse cursor dragging coordinates for graph area
		public bool				bDragging;
		private Point			StartDrag;
		private Point			EndDrag;
		private Rectangle		ZoomBox;

		// graphics cache
		private Bitmap			bmpCache;


		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion

		public GraphArea()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// constructor stuff
			m_iCursorPos = Width/2;
		}


		// utility functions to convert between long/DateTime
		public long DateToLong(DateTime date)
		{
			// Counts whole seconds since DateTime.MinValue. LongToDate reverses it, so any
			// fraction of a second is lost.
			return date.Ticks / TimeSpan.TicksPerSecond;
		}

		public DateTime LongToDate(long date)
		{
			return new DateTime(date * TimeSpan.TicksPerSecond);
		}



		public long XMin
		{
			get { return DateToLong(XMinDate); }
			set { XMinDate = LongToDate(value); }
		}
		public long XMax
		{
			get { return DateToLong(XMaxDate); }
			set { XMaxDate = LongToDate(value); }
		}




		protected override void OnPaintBackground(PaintEventArgs paintg)
		{
		}


		public int GetScreenX(double x)
		{
			int    		total_width;
			double		w;
			
			// Width - 1 maps XMax onto the last pixel column, so width 361 gives columns 0 to 360.
			// XMax must exceed XMin, or the result is not finite.
			total_width = this.ClientRectangle.Width - 1;
			
			// calculate the position from the minimum graph unit, and round it off
			w = Math.Round((x - XMin) / (XMax - XMin) * total_width);
			
			return (int) w;
		}
		public DateTime GetGraphX(int x)
		{
			double 		unit_size;
			long		w;
			
			// calculate the actual pixels per graph units
			unit_size   = (XMax - XMin) / (double)(this.ClientRectangle.Width - 1);
			
			// calculate the position from the minimum graph unit
			w = (long)(x * unit_size) + XMin;
			
			return LongToDate( w );
		}
		public int GetScreenY(float y)
		{
			double 		w;
			int    		total_height;
			Rectangle	rc;
			
			rc = this.ClientRectangle;
			total_height = rc.Height - 1;
			
			// calculate the position from the minimum graph unit, and round it off
			w  = (rc.Height - 1) - Math.Round((double)((y - YMin) / (YMax - YMin) * total_height));

			return (int)w;
		}
		public float GetGraphY(int y)
		{
			double 		w;
			int    		total_height;
			Rectangle	rc;
			
			rc = this.ClientRectangle;
			total_height = rc.Height - 1;

			// calculate the position from the minimum graph unit, and round it off
			w  = (float)(total_height - y) / (float)total_height * (YMax - YMin) + YMin;
			// Rounds to one decimal, e.g. 12.34 becomes 12.3.
			w  = Math.Round(w * 10) / 10;

			return (float)w;
		}



		private void GraphArea_Paint(object sender, PaintEventArgs e)
		{
			if (bmpCache != null)
			{
				e.Graphics.DrawImage( bmpCache, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel );
			}

			// draw the cursor line
			if (bCursor)
			{
				DrawCursor(e.Graphics);
			}
		}


		private void GraphArea_MouseDown(object sender, MouseEventArgs e)
		{
			if (bCursor)
			{
				// clicked on cursor
				SetCursor(e.X);
			}
			else if (m_bZoomBox)
			{
				bDragging = true;
			
				StartDrag = new Point(e.X, e.Y);
			}
		}


		public void CacheBitmap(Bitmap bmp)
		{
			if (bmpCache != null) 
				bmpCache.Dispose();

			// Cloned so the caller keeps ownership of its bitmap; the previous copy is disposed
			// first.
			bmpCache = (Bitmap)bmp.Clone();
		}


		private void GraphArea_MouseUp(object sender, MouseEventArgs e)
		{
			// mouse button up for end of a zoom-box drag
			if (bDragging && !bCursor && m_bZoomBox)
			{
				EndDrag = new Point(e.X, e.Y);
				ZoomBox = new Rectangle(StartDrag.X, StartDrag.Y, EndDrag.X - StartDrag.X, EndDrag.Y - StartDrag.Y);
				bDragging = false;
			
				// zoom the graph to the box
				if (Math.Abs(ZoomBox.Width) >= 5 && Math.Abs(ZoomBox.Height) >= 5)
				{
					DateTime	xmin, xmax;
					float		ymin, ymax;

                    xmin = GetGraphX(StartDrag.X);
					ymin = GetGraphY(StartDrag.Y);

                    xmax = GetGraphX(EndDrag.X);
					ymax = GetGraphY(EndDrag.Y);
			
					// swap min/max values if needed
					if (xmin > xmax)
					{
                        DateTime xtemp;
			
						xtemp = xmin;
						xmin = xmax;
						xmax = xtemp;
					}
 
					if (ymin > ymax)
					{
						float		ytemp;
			
						ytemp = ymin;
						ymin = ymax;
						ymax = ytemp;
					}

					// do the zooming
					((Graph)Parent).ZoomBox( xmin, ymin, xmax, ymax );
				}
				else
					Invalidate(); // deletes zoom-box
			}
		}


		private void GraphArea_MouseMove(object sender, MouseEventArgs e)
		{
			if (bCursor && e.Button == MouseButtons.Left)
			{
				SetCursor(e.X);
			}
			else if (bDragging && e.Button == MouseButtons.Left)
			{
				// The box is drawn over a copy of the cache and put straight on screen rather than
				// through Invalidate, so the next paint removes it. Without a cache, nothing is
				// drawn.
				if (bmpCache != null)
				{
					using (Bitmap		bmp = new Bitmap(Width, Height))
					{
						using (Graphics		gx  = System.Drawing.Graphics.FromImage(bmp) )
						{
							// define the zoom-box
							ZoomBox = new Rectangle(StartDrag.X, StartDrag.Y, e.X - StartDrag.X, e.Y - StartDrag.Y);
		
							// do the drawing on an off-screen bitmap
							gx.DrawImage( bmpCache, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel );
					
							using (Pen	cursorPen = new Pen( ((Graph)Parent).colCursor ))
							{
								gx.DrawRectangle(cursorPen, ZoomBox);
							}

							// write the bitmap
							using (Graphics tmp = this.CreateGraphics())
							{
								tmp.DrawImage( bmp, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel );
							}
						}
					}
				}
			}
			else
			{
				// feels kind of weird, but it's actually necessary. Basically, when: 
				//   (a) the user releases mouse, 
				// OR
				//   (b) zooms
				// before doing any more dragging

				GraphArea_MouseUp(sender, e);
				bDragging = false;
			}
		}


        // this function is used to update the cursor position based on a corresponding location graph
		public void SetCursor()
		{
			// public function which the plugin can call to force a 
			// redraw of the cursor to update the label on the cursor label/line
			SetCursor(m_iCursorPos);
		}


		private void SetCursor(int x)
		{
			if (bCursor)
			{
				// limit the cursor to actual screen real estate
				if (x < 0) m_iCursorPos = 0;
				else if (x >= this.Width) m_iCursorPos = this.Width - 1;
				else m_iCursorPos = x;

				// refresh cached bitmap
				if (bmpCache != null)
				{
					using (Bitmap		bmp = new Bitmap(Width, Height))
					{
						using (Graphics gx = System.Drawing.Graphics.FromImage(bmp) )
						{
							gx.DrawImage( bmpCache, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel );

							// redraw the cursor line
							DrawCursor(gx);

							using (Graphics g = this.CreateGraphics() )
							{
								g.DrawImage( bmp, 0, 0, this.ClientRectangle, GraphicsUnit.Pixel );
							}
						}
					}
				}
			}
		}

        // public so the plugin can call this function to
        // update the cursor position for the label
		public void DrawCursor( Graphics gx )
		{
			using (Pen	cursorPen = new Pen( ((Graph)Parent).colCursor ))
			{
				// The parent may move the position while drawing the labels; the stored position
				// and the line follow its result.
				m_iCursorPos = ((Graph)Parent).DrawCursorLabels(gx, m_iCursorPos);
				gx.DrawLine(cursorPen, m_iCursorPos, 0, m_iCursorPos, this.Height);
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
			// GraphArea
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Name = "GraphArea";
			this.Size = new System.Drawing.Size(361, 186);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseMove);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GraphArea_Paint);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GraphArea_MouseUp);
		    this.ResumeLayout(false);

		}
		#endregion
	}
}
