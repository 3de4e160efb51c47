using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Trend graph: its GraphArea child shows the plots, and this control draws the Y scale on the
	/// left and the time scale below. Each plot in m_DataPlots holds one value per time in
	/// m_Timestamps, drawn in the colour of the same index in m_PlotColors; m_RunModeDataPlots holds
	/// the run mode at each time. The plots are drawn into the area's cached bitmap only when
	/// RedrawGraphArea is set, or the limits or the size changed, and the graph is repainted.
	/// </summary>
	public class Graph : UserControl
	{
		private const int LEFT_MARGIN = 48;
		private const int RIGHT_MARGIN = 16;
		private const int TOP_MARGIN = 8;
		private const int BOTTOM_MARGIN = 20;
		private const int Y_DIVISIONS = 5;
		private const int X_DIVISIONS = 6;

		/// <summary>
		/// Hours shown for each XIndex, in the order of the setup dialog's timespan list.
		/// </summary>
		private static readonly int[] Spans = { 1, 2, 4, 8, 12, 24 };

		public Collection<DateTime> m_Timestamps;
		public Collection<float>[] m_DataPlots;
		public Collection<float> m_RunModeDataPlots;
		public Collection<Color> m_PlotColors = new Collection<Color>();

		/// <summary>
		/// Largest and smallest value inside the shown time span at the last redraw; the Y limits
		/// when nothing is shown.
		/// </summary>
		public float m_fMaxYValue;
		public float m_fMinYValue;

		public Color colBackground;
		public Color colCursor;
		private Color colGrid;

		private GraphArea m_Area;
		private int m_nColorScheme;
		private int m_nXIndex;
		private bool m_bViewRunMode;
		private bool m_bRedrawGraphArea = true;

		public Graph()
		{
			InitializeComponent();
			SetColors();

			// Until settings are loaded: the hour up to the next half hour, from 0 to 100.
			DateTime now = DateTime.Now;
			XMaxDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute - now.Minute % 30, 0).AddMinutes(30);
			RecalcSpan();
			YMin = 0;
			YMax = 100;
		}

		#region Properties

		/// <summary>Set to have the plots drawn anew at the next paint.</summary>
		public bool RedrawGraphArea
		{
			get { return m_bRedrawGraphArea; }
			set { m_bRedrawGraphArea = value; }
		}

		/// <summary>0 is the light scheme, 1 the dark one.</summary>
		public int ColorScheme
		{
			get { return m_nColorScheme; }
			set
			{
				m_nColorScheme = value;
				SetColors();
				m_bRedrawGraphArea = true;
			}
		}

		/// <summary>Shades the time the chamber ran or held a program.</summary>
		public bool ViewRunMode
		{
			get { return m_bViewRunMode; }
			set
			{
				m_bViewRunMode = value;
				m_bRedrawGraphArea = true;
			}
		}

		/// <summary>
		/// Index of the shown timespan; setting it moves the left edge to keep the right one.
		/// </summary>
		public int XIndex
		{
			get { return m_nXIndex; }
			set
			{
				m_nXIndex = value;
				RecalcSpan();
			}
		}

		/// <summary>Hours of the chosen timespan.</summary>
		public int XSpan
		{
			get { return Spans[m_nXIndex]; }
		}

		public DateTime XMinDate
		{
			get { return m_Area.XMinDate; }
			set { m_Area.XMinDate = value; m_bRedrawGraphArea = true; }
		}

		public DateTime XMaxDate
		{
			get { return m_Area.XMaxDate; }
			set { m_Area.XMaxDate = value; m_bRedrawGraphArea = true; }
		}

		/// <summary>The left edge in whole seconds, as the options file keeps it.</summary>
		public long XMin
		{
			get { return m_Area.XMin; }
			set { m_Area.XMin = value; m_bRedrawGraphArea = true; }
		}

		public long XMax
		{
			get { return m_Area.XMax; }
			set { m_Area.XMax = value; m_bRedrawGraphArea = true; }
		}

		public float YMin
		{
			get { return m_Area.YMin; }
			set { m_Area.YMin = value; m_bRedrawGraphArea = true; }
		}

		public float YMax
		{
			get { return m_Area.YMax; }
			set { m_Area.YMax = value; m_bRedrawGraphArea = true; }
		}

		/// <summary>Shows the cursor line, which the user moves to read the values.</summary>
		public bool bCursor
		{
			get { return m_Area.bCursor; }
			set
			{
				m_Area.bCursor = value;
				m_Area.Invalidate();
			}
		}

		/// <summary>True while the user drags a zoom box.</summary>
		public bool bDragging
		{
			get { return m_Area.bDragging; }
		}

		#endregion

		/// <summary>Puts the left edge one timespan before the right edge.</summary>
		public void RecalcSpan()
		{
			XMinDate = XMaxDate - TimeSpan.FromHours(XSpan);
		}

		/// <summary>
		/// Drops the samples older than the left edge less the 2 min 30 s that a load adds.
		/// </summary>
		public void TrimData()
		{
			if (m_Timestamps == null)
				return;

			DateTime oldest = XMinDate - new TimeSpan(0, 2, 30);
			while (m_Timestamps.Count > 0 && m_Timestamps[0] < oldest)
			{
				m_Timestamps.RemoveAt(0);
				m_RunModeDataPlots.RemoveAt(0);
				foreach (Collection<float> plot in m_DataPlots)
				{
					plot.RemoveAt(0);
				}
			}
			m_bRedrawGraphArea = true;
		}

		/// <summary>
		/// Called by the area with the box the user dragged; the screen holding the graph zooms.
		/// </summary>
		public void ZoomBox(DateTime xmin, float ymin, DateTime xmax, float ymax)
		{
			GraphMode mode = Parent as GraphMode;
			if (mode != null)
				mode.ZoomBox(xmin, ymin, xmax, ymax);
			else
				m_Area.Invalidate();
		}

		/// <summary>
		/// Draws the whole graph, scales and plots, into g at the graph's size.
		/// </summary>
		public void DrawToBitmap(Graphics g)
		{
			DrawScales(g);
			g.TranslateTransform(m_Area.Left, m_Area.Top);
			DrawPlots(g);
			g.ResetTransform();
		}

		/// <summary>
		/// Moves the cursor to the sample nearest x inside the shown span and writes that sample's
		/// time and values beside the line, each value in its plot's colour. Returns the new x.
		/// </summary>
		public int DrawCursorLabels(Graphics gx, int x)
		{
			if (m_Timestamps == null || m_DataPlots == null)
				return x;

			DateTime t = m_Area.GetGraphX(x);
			int best = -1;
			long bestDiff = long.MaxValue;
			for (int i = 0; i < m_Timestamps.Count; i++)
			{
				if (m_Timestamps[i] < XMinDate || m_Timestamps[i] > XMaxDate)
					continue;
				long diff = Math.Abs((m_Timestamps[i] - t).Ticks);
				if (diff < bestDiff)
				{
					bestDiff = diff;
					best = i;
				}
			}
			if (best < 0)
				return x;

			x = m_Area.GetScreenX(m_Area.DateToLong(m_Timestamps[best]));

			List<string> lines = new List<string>();
			List<Color> colors = new List<Color>();
			lines.Add(Lang.GetGraphCursorDateTime(m_Timestamps[best]));
			colors.Add(colCursor);
			for (int p = 0; p < m_DataPlots.Length; p++)
			{
				if (best < m_DataPlots[p].Count)
				{
					lines.Add(Lang.FloatToString(m_DataPlots[p][best], 1));
					colors.Add(PlotColor(p));
				}
			}

			float width = 0;
			float height = 0;
			foreach (string s in lines)
			{
				SizeF sz = gx.MeasureString(s, Font);
				width = Math.Max(width, sz.Width);
				height = sz.Height;
			}
			// The box goes right of the line, or left of it near the right edge.
			Rectangle box = new Rectangle(x + 4, 2, (int)width + 6, (int)(height * lines.Count) + 4);
			if (box.Right >= m_Area.ClientRectangle.Width)
				box.X = x - 4 - box.Width;

			using (Brush bg = new SolidBrush(colBackground))
				gx.FillRectangle(bg, box);
			using (Pen border = new Pen(colCursor))
				gx.DrawRectangle(border, box);
			for (int n = 0; n < lines.Count; n++)
			{
				using (Brush br = new SolidBrush(colors[n]))
					gx.DrawString(lines[n], Font, br, box.Left + 3, box.Top + 2 + n * height);
			}
			return x;
		}

		#region Drawing

		private void SetColors()
		{
			if (m_nColorScheme == 1)
			{
				colBackground = Color.Black;
				colGrid = Color.FromArgb(64, 64, 64);
				colCursor = Color.White;
			}
			else
			{
				colBackground = Color.White;
				colGrid = Color.LightGray;
				colCursor = Color.Black;
			}
		}

		private Color PlotColor(int index)
		{
			return (index < m_PlotColors.Count) ? m_PlotColors[index] : colCursor;
		}

		private int ScreenX(DateTime t)
		{
			return m_Area.GetScreenX(m_Area.DateToLong(t));
		}

		/// <summary>
		/// The shade of a run mode with ViewRunMode set: running and holding a program. False for
		/// the other modes.
		/// </summary>
		private bool GetRunModeColor(float mode, out Color c)
		{
			bool dark = (m_nColorScheme == 1);
			if (mode == (float)(byte)JalreRo.RUNMODE.RP)
			{
				c = dark ? Color.FromArgb(0, 48, 0) : Color.FromArgb(224, 255, 224);
				return true;
			}
			if (mode == (float)(byte)JalreRo.RUNMODE.HP)
			{
				c = dark ? Color.FromArgb(48, 48, 0) : Color.FromArgb(255, 255, 208);
				return true;
			}
			c = colBackground;
			return false;
		}

		/// <summary>
		/// Draws the frame, the Y values at each division and the times below.
		/// </summary>
		private void DrawScales(Graphics g)
		{
			Rectangle r = m_Area.Bounds;
			g.Clear(BackColor);

			// Whole numbers when the range is wide, else one decimal.
			int precision = (Math.Abs(YMax - YMin) >= 50) ? 0 : 1;
			using (Brush br = new SolidBrush(ForeColor))
			using (Pen pen = new Pen(ForeColor))
			{
				g.DrawRectangle(pen, r.Left - 1, r.Top - 1, r.Width + 1, r.Height + 1);
				for (int k = 0; k <= Y_DIVISIONS; k++)
				{
					string s = Lang.FloatToString(YMin + (YMax - YMin) * k / Y_DIVISIONS, precision);
					int y = r.Top + (r.Height - 1) - k * (r.Height - 1) / Y_DIVISIONS;
					SizeF sz = g.MeasureString(s, Font);
					g.DrawLine(pen, r.Left - 4, y, r.Left - 1, y);
					g.DrawString(s, Font, br, r.Left - 5 - sz.Width, y - sz.Height / 2);
				}
				long span = (XMaxDate - XMinDate).Ticks;
				for (int k = 0; k <= X_DIVISIONS; k++)
				{
					string s = XMinDate.AddTicks(span * k / X_DIVISIONS).ToString("HH:mm");
					int x = r.Left + k * (r.Width - 1) / X_DIVISIONS;
					SizeF sz = g.MeasureString(s, Font);
					g.DrawLine(pen, x, r.Bottom, x, r.Bottom + 3);
					g.DrawString(s, Font, br, x - sz.Width / 2, r.Bottom + 3);
				}
			}
		}

		/// <summary>
		/// Draws the background, the run-mode shades, the grid and the plots at the area's size,
		/// and finds the largest and smallest value shown.
		/// </summary>
		private void DrawPlots(Graphics g)
		{
			int w = m_Area.ClientRectangle.Width;
			int h = m_Area.ClientRectangle.Height;
			g.SetClip(new Rectangle(0, 0, w, h));
			using (Brush bg = new SolidBrush(colBackground))
				g.FillRectangle(bg, 0, 0, w, h);

			bool bData = (m_Timestamps != null && m_DataPlots != null);

			// Each sample's shade reaches to the next sample.
			if (m_bViewRunMode && bData && m_RunModeDataPlots != null)
			{
				for (int i = 0; i < m_Timestamps.Count && i < m_RunModeDataPlots.Count; i++)
				{
					Color c;
					if (!GetRunModeColor(m_RunModeDataPlots[i], out c))
						continue;
					int x1 = Math.Max(0, ScreenX(m_Timestamps[i]));
					int x2 = Math.Min(w, (i + 1 < m_Timestamps.Count) ? ScreenX(m_Timestamps[i + 1]) : x1 + 1);
					if (x2 > x1)
					{
						using (Brush br = new SolidBrush(c))
							g.FillRectangle(br, x1, 0, x2 - x1, h);
					}
				}
			}

			using (Pen grid = new Pen(colGrid))
			{
				for (int k = 1; k < Y_DIVISIONS; k++)
				{
					int y = k * (h - 1) / Y_DIVISIONS;
					g.DrawLine(grid, 0, y, w, y);
				}
				for (int k = 1; k < X_DIVISIONS; k++)
				{
					int x = k * (w - 1) / X_DIVISIONS;
					g.DrawLine(grid, x, 0, x, h);
				}
			}

			float max = float.MinValue;
			float min = float.MaxValue;
			if (bData)
			{
				for (int p = 0; p < m_DataPlots.Length; p++)
				{
					Collection<float> plot = m_DataPlots[p];
					int n = Math.Min(plot.Count, m_Timestamps.Count);
					List<Point> points = new List<Point>();
					for (int i = 0; i < n; i++)
					{
						// The samples just outside the span are kept so the line reaches both edges.
						if ((i + 1 < n && m_Timestamps[i + 1] < XMinDate) || (i > 0 && m_Timestamps[i - 1] > XMaxDate))
							continue;
						if (m_Timestamps[i] >= XMinDate && m_Timestamps[i] <= XMaxDate)
						{
							max = Math.Max(max, plot[i]);
							min = Math.Min(min, plot[i]);
						}
						int y = Math.Max(-32000, Math.Min(32000, m_Area.GetScreenY(plot[i])));
						points.Add(new Point(ScreenX(m_Timestamps[i]), y));
					}
					using (Pen pen = new Pen(PlotColor(p)))
					{
						if (points.Count > 1)
							g.DrawLines(pen, points.ToArray());
						else if (points.Count == 1)
							g.DrawRectangle(pen, points[0].X, points[0].Y, 1, 1);
					}
				}
			}
			m_fMaxYValue = (max >= min) ? max : YMax;
			m_fMinYValue = (max >= min) ? min : YMin;
			g.ResetClip();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			DrawScales(e.Graphics);

			if (m_bRedrawGraphArea && m_Area.Width > 1 && m_Area.Height > 1)
			{
				using (Bitmap bmp = new Bitmap(m_Area.Width, m_Area.Height))
				{
					using (Graphics g = Graphics.FromImage(bmp))
					{
						DrawPlots(g);
					}
					m_Area.CacheBitmap(bmp);
				}
				m_bRedrawGraphArea = false;
			}
			m_Area.Invalidate();
		}

		/// <summary>The area fills the graph inside the margins the scales take.</summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			m_Area.Bounds = new Rectangle(LEFT_MARGIN, TOP_MARGIN,
				Math.Max(2, Width - LEFT_MARGIN - RIGHT_MARGIN), Math.Max(2, Height - TOP_MARGIN - BOTTOM_MARGIN));
			m_bRedrawGraphArea = true;
			Invalidate();
		}

		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.m_Area = new GarsaRex.Controls.GraphArea();
			this.SuspendLayout();
			// 
			// m_Area
			// 
			this.m_Area.Location = new System.Drawing.Point(48, 8);
			this.m_Area.Name = "m_Area";
			this.m_Area.Size = new System.Drawing.Size(361, 186);
			this.m_Area.TabIndex = 0;
			// 
			// Graph
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_Area);
			this.DoubleBuffered = true;
			this.Name = "Graph";
			this.Size = new System.Drawing.Size(425, 214);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
