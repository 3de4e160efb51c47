/*
 * Owner-drawn status bar made of text panes added by name. Every paint redoes the whole layout:
 * CalcPaneBounds measures the pane texts, DrawBackground fills the bar and tiles the bitmaps, and
 * DrawPanes draws frames or dividers and the text. All of this goes into an off-screen bitmap that
 * is copied to the screen in one step. Pane 0 also carries the alert text, and its width sets how
 * far the alert bitmap reaches. Setters repaint only when something changed; adding or removing
 * panes does not repaint.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;


namespace GarsaRex.Controls {
    public partial class MZStatusBar : Control {

        /// <summary>
        /// Index of each pane in m_Panes, keyed by the name given to AddPane. RemovePane keeps it
        /// in step with m_Panes.
        /// </summary>
        private Collection<StatusPaneInfo> m_Panes = new Collection<StatusPaneInfo>();
        private Dictionary<string, int> m_PaneDict = new Dictionary<string, int>();

        private Pen m_GrayPen = new Pen(Color.Gray);
        private Pen m_WhitePen = new Pen(Color.White);
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Regular);

        /// <summary>
        /// pane_left_margin is the gap at both ends and the offset of the divider after a pane;
        /// pane_top_margin is the gap at both top and bottom.
        /// </summary>
        private const int pane_text_padding = 6;
        private const int pane_spacing = 7;
        private const int pane_left_margin = 3;
        private const int pane_top_margin = 2;

        public MZStatusBar() {
            InitializeComponent();
        }

        public void SetStyle(SB_STYLE style) {
            m_Style = style;
            Invalidate();
        }
        public void SetBitmap(Bitmap bmp) {
            SetBitmap(bmp, null, null, null);
        }
        public void SetBitmap(Bitmap bmp, Bitmap warning, Bitmap alarm, Bitmap tip) {
            m_bmpBackground = bmp;
            m_bmpWarning = warning;
            m_bmpAlarm = alarm;
            m_bmpTip = tip;
            Invalidate();
        }
        /// <summary>
        /// The index is the pane count before the add. A duplicate name makes Dictionary.Add throw
        /// before the pane is added, so both collections stay in step. Bounds stay empty until the
        /// next paint.
        /// </summary>
        public void AddPane(string name, string text, SB_SIZING sizing) {
            m_PaneDict.Add(name, m_Panes.Count);

            StatusPaneInfo info = new StatusPaneInfo(text, sizing, new Rectangle(0, 0, 0, 0));
            m_Panes.Add(info);
        }
        public void RemovePane(string name) {
            // An unknown name throws KeyNotFoundException.
            RemovePane(m_PaneDict[name]);
        }
        public void RemovePane(int index) {
            m_Panes.RemoveAt(index);
            // The keys are copied first because changing a Dictionary while enumerating it throws.
            // Example: with a=0, b=1 and c=2, removing 1 drops b and moves c to 1.
            foreach (string key in new List<string>(m_PaneDict.Keys)) {
                if (m_PaneDict[key] == index) {
                    m_PaneDict.Remove(key);
                }
                else if (m_PaneDict[key] > index) {
                    m_PaneDict[key] = m_PaneDict[key] - 1;
                }
            }
        }
        public void SetPaneText(string name, string text) {
            SetPaneText(m_PaneDict[name], text);
        }
        public void SetPaneText(int index, string text) {
            if (text != m_Panes[index].text) {
                m_Panes[index].text = text;
                Invalidate();
            }
        }
        public SB_ALERT GetAlert() {
            return m_Alert;
        }
        public void SetAlert(SB_ALERT alert, string text) {
            // Needs at least one pane, since the alert text lives in pane 0; it repaints only if
            // the alert or its text changed.
            if ( (alert != m_Alert) ||  (text != m_Panes[0].text) ) {
                m_Panes[0].text = text;
                m_Alert = alert;
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs pe) {
            using (Bitmap b = new Bitmap(this.Width, this.Height)) {
                using (Graphics g = Graphics.FromImage(b)) {

                    // Bounds must be calculated before the background is drawn, because the
                    // background reads pane 0's right edge to size the alert strip.
                    CalcPaneBounds(g);
                    DrawBackground(g);
                    DrawPanes(g);

                    pe.Graphics.DrawImage(b, 0, 0);
                }
            }


        }
        private void DrawBackground(Graphics g) {
            // The Windows style and a missing background bitmap both give a plain silver bar with
            // no alert strip.
            if (m_Style == SB_STYLE.Windows || m_bmpBackground == null) {
                g.Clear(Color.Silver);
                return;
            }

            g.Clear(Color.Aquamarine);
            int x = 0;
            Bitmap alertBitmap = null;
            if (m_Alert == SB_ALERT.Warning) {
                alertBitmap = m_bmpWarning;
            }
            else if (m_Alert == SB_ALERT.Alarm) {
                alertBitmap = m_bmpAlarm;
            }
            else if (m_Alert == SB_ALERT.Tip) {
                alertBitmap = m_bmpTip;
            }
            // Example: with pane 0's right edge at 150 and a 64 px alert tile, tiles go at 0, 64
            // and 128 and reach 192; x is then set back to 153, where the background tiles begin.
            if (alertBitmap != null) {
                // Draw alert section first at 0.
                int i_End = m_Panes[0].bounds.Right + pane_left_margin;
                while (x < i_End) {
                    g.DrawImage(alertBitmap, x, 0);
                    x += alertBitmap.Width;
                }
                x = i_End;
            }

            // Whole tiles are drawn while another one fits, and the remainder is cut from the left
            // part of the tile. Example: width 800 with a 100 px tile and no alert: tiles go at 0
            // to 600, x ends at 700, and the last 100 px come from the cropped draw.
            while (x < (this.Width - m_bmpBackground.Width)) {
                g.DrawImage(m_bmpBackground, x, 0);
                x += m_bmpBackground.Width;
            }
            Rectangle r = new Rectangle();
            r.X = 0;
            r.Y = 0;
            r.Width = this.Width - x;
            r.Height = m_bmpBackground.Height;
            g.DrawImage(m_bmpBackground, x, 0, r, GraphicsUnit.Pixel);

            
        }
        /// <summary>
        /// Fixed panes are as wide as their measured text plus pane_text_padding. Only the first
        /// Auto pane stretches into the space left over; later Auto panes are measured like fixed
        /// ones.
        /// </summary>
        private void CalcPaneBounds(Graphics g) {

            int i_Top = pane_top_margin;
            int i_Bottom = this.Height - pane_top_margin;
            int i_Height = i_Bottom - i_Top;
            int i_Width = 0;

            // A single pane spans the full width, whatever its sizing.
            if (m_Panes.Count == 1) {
                Rectangle r = new Rectangle(pane_left_margin, i_Top, this.Width - 2 * pane_left_margin, i_Height);
                m_Panes[0].bounds = r;
                return;
            }

            int i_firstAuto = -1;
            for (int i = 0; i < m_Panes.Count; i++) {
                if (m_Panes[i].sizing == SB_SIZING.Auto) {
                    i_firstAuto = i;
                    break;
                }
            }
            if (i_firstAuto == -1) {
                // Default to left.
                int curLeft = pane_left_margin;
                for (int i = 0; i < m_Panes.Count; i++) {
                    SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                    i_Width = (int)sz.Width + pane_text_padding;

                    Rectangle r = new Rectangle(curLeft, i_Top, i_Width, i_Height);
                    m_Panes[i].bounds = r;
                    curLeft += r.Width + pane_spacing;
                }
                return;
            }
            else if (i_firstAuto == 0) {
                // Auto first: the other panes are right-aligned and pane 0 fills the space up to
                // pane 1. Example: width 400 and pane 1 measuring 30.4 px place pane 1 at 361–397,
                // so pane 0 starts at 3 and is 351 px wide.
                int curRight = this.Width - pane_left_margin;
                // Start on right, calculate pane sizes and place, first is left for last.
                for (int i = m_Panes.Count - 1; i > 0; i--) {
                    SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                    i_Width = (int)sz.Width + pane_text_padding;

                    Rectangle r = new Rectangle(curRight - i_Width, i_Top, i_Width, i_Height);
                    m_Panes[i].bounds = r;
                    curRight -= r.Width + pane_spacing;

                }
                Rectangle r1 = m_Panes[1].bounds;
                Rectangle r0 = new Rectangle(pane_left_margin, i_Top, r1.Left - pane_spacing - pane_left_margin, i_Height);
                m_Panes[0].bounds = r0;

            }
            else if (i_firstAuto == (m_Panes.Count - 1)) {
                // Auto last: the other panes go left to right, spaced here by pane_text_padding,
                // and the last pane runs from pane_spacing past its neighbour to the right margin.
                int curLeft = pane_left_margin;
                // Start on left to last, place then calc last.
                for (int i = 0; i < m_Panes.Count - 1; i++) {
                    SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                    i_Width = (int)sz.Width + pane_text_padding;

                    Rectangle r = new Rectangle(curLeft, i_Top, i_Width, i_Height);
                    m_Panes[i].bounds = r;
                    curLeft += r.Width + pane_text_padding;
                }
                Rectangle r2 = m_Panes[m_Panes.Count - 2].bounds;
                Rectangle r3 = new Rectangle(r2.Right + pane_spacing, i_Top, this.Width - pane_left_margin - (r2.Right + pane_spacing), i_Height );
                m_Panes[m_Panes.Count - 1].bounds = r3;
            }
            else {
                // Some in the middle.
                int curLeft = pane_left_margin;
                for (int i = 0; i < i_firstAuto; i++) {
                    SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                    i_Width = (int)sz.Width + pane_text_padding;

                    Rectangle r = new Rectangle(curLeft, i_Top, i_Width, i_Height);
                    m_Panes[i].bounds = r;
                    curLeft += r.Width + pane_spacing;
                }
                int curRight = this.Width - pane_left_margin;
                for (int i = m_Panes.Count - 1; i > i_firstAuto; i--) {
                    SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                    i_Width = (int)sz.Width + pane_text_padding;

                    Rectangle r = new Rectangle(curRight - i_Width, i_Top, i_Width, i_Height);
                    m_Panes[i].bounds = r;
                    curRight -= r.Width + pane_spacing;
                }
                Rectangle r4 = m_Panes[i_firstAuto - 1].bounds;
                Rectangle r5 = m_Panes[i_firstAuto + 1].bounds;
                Rectangle r6 = new Rectangle(r4.Right + pane_spacing, i_Top, r5.Left - pane_spacing - (r4.Right + pane_spacing), i_Height);
                m_Panes[i_firstAuto].bounds = r6;
            }
        }
        private void DrawPanes(Graphics g) {
            for (int i = 0; i < m_Panes.Count; ++i) {
                Rectangle r = m_Panes[i].bounds;
                // The Windows style draws a sunken frame (gray top and left, white right and
                // bottom) only around panes with text; the other style draws a gray divider 3 px
                // right of every pane but the last.
                if (m_Style == SB_STYLE.Windows) {
                    if (m_Panes[i].text.Length > 0) {
                        g.DrawLine(m_GrayPen, r.Left, r.Top, r.Right, r.Top);
                        g.DrawLine(m_GrayPen, r.Left, r.Top, r.Left, r.Bottom);
                        g.DrawLine(m_WhitePen, r.Right, r.Top + 1, r.Right, r.Bottom);
                        g.DrawLine(m_WhitePen, r.Left + 1, r.Bottom, r.Right, r.Bottom);
                    }
                }
                else {
                    if (i != (m_Panes.Count - 1)) {
                        int x = r.Right + pane_left_margin;
                        g.DrawLine(m_GrayPen, x, r.Top, x, r.Bottom);
                    }
                }
                SolidBrush blackBrush = new SolidBrush(Color.Black);
                SizeF sz = g.MeasureString(m_Panes[i].text, m_Font);
                // Text starts 4 px in and is centred vertically, with the offset truncated to
                // whole pixels.
                float f_y = ((float)r.Height - sz.Height) / 2;
                g.DrawString(m_Panes[i].text, m_Font, blackBrush, (float)(r.Left + 4), (float)(r.Top + (int)f_y));
                blackBrush.Dispose();
                
            }
        }

        /// <summary>
        /// OnPaint covers the whole control with its bitmap, so the default erase is skipped to
        /// avoid painting twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
	      // do nothing . . .
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // Pane bounds depend on the width, so any resize needs a full repaint.
            Invalidate();
        }
    }
}
