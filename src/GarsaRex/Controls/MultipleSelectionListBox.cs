/*
 * A custom-drawn list in which each click toggles one item's selection, so any number of items can
 * be selected at once. Painting goes into an off-screen bitmap that is then copied onto the
 * control. The scroll bar's Value is the index of the first drawn row, and its LargeChange is the
 * number of visible rows. Scroll bar layout is redone inside OnPaint whenever the size or item
 * count has changed. Item changes repaint the control and are passed on to ListChanged
 * subscribers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
  public class MultipleSelectionListBox : Control
  {
    private const int DRAW_OFFSET = 5;
    private const int SCROLL_WIDTH = 20;
    
    private System.ComponentModel.Container components = null;

    public MultipleSelectionListBox()
    {
      InitializeComponent();

      vs = new VScrollBar();
      vs.Parent = this;
      vs.Visible = false;
      vs.SmallChange = 1;
      vs.ValueChanged += new EventHandler(ScrollValueChanged);
      
      items = new ListItems();
      items.Changed += new EventHandler<ListChangedEventArgs>(ChangedHandler);
      
      using (Graphics g = CreateGraphics())
      {
        // Row height is 1.3 times the height of one line of text in the font at construction time;
        // it is measured only here.
        ItemHeight = (int)(g.MeasureString("A", Font).Height * 1.3);
      }
    }
    
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    private Size m_LastSize = new Size(0, 0);
    
    private Color m_SelectedBackColor = Color.SteelBlue;
    public Color SelectedBackColor {
      get { return m_SelectedBackColor; }
      set { m_SelectedBackColor = value; }
    }

    private Color m_SelectedForeColor = Color.WhiteSmoke; 
    public Color SelectedForeColor {
      get { return m_SelectedForeColor; }
      set { m_SelectedForeColor = value; }
    }

    private Color m_DisabledForeColor = Color.Gray; 
    public Color DisabledForeColor {
      get { return m_DisabledForeColor; }
      set { m_DisabledForeColor = value; }
    }

    private ListItems items;
    public ListItems Items {
      get { return items; }
    }
    
    private VScrollBar vs;
    protected VScrollBar VScrollBar {
      get { return vs; }
    }

    private event EventHandler<ListChangedEventArgs> al;
    /// <summary>
    /// Subscriptions go to the private delegate under a lock on this control, and ChangedHandler
    /// raises it.
    /// </summary>
    public event EventHandler<ListChangedEventArgs> ListChanged {
      add { lock (this) { al += value; } }
      remove { lock (this) { al -= value; } }
    }
    /// <summary>
    /// Repaints first, then re-raises the collection's change with its original sender and
    /// arguments.
    /// </summary>
    private void ChangedHandler(object source, ListChangedEventArgs e)
    {
      Invalidate();
      if (al != null)
      {
        al(source, e);  // and then call all the event listeners
      }
    }

    private int m_LastItemCount;

    private int itemHeight = 10;
    protected virtual int ItemHeight {
      get { return itemHeight; }
      set { itemHeight = value; }
    }
    
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
    {
      // Partial rows are dropped: a 100-pixel client height with 20-pixel rows gives 5 rows.
      // ItemHeight must be above zero for this division.
      int itemCount = ClientSize.Height / ItemHeight;

      // Layout is redone only when the size or item count differs from the last paint; resizing
      // and item changes only invalidate, so they rely on this check.
      if (m_LastSize != Size || m_LastItemCount != items.Count)
      {
        LayoutControl(itemCount);
        m_LastSize = Size;

        m_LastItemCount = items.Count;
      }
      
      // the bitmap is narrower when the scrollbar is shown
      Bitmap b;
      // When the rows overflow, the bitmap stops short of the scroll bar so that copying it does
      // not paint over the scroll bar.
      if (items.Count <= itemCount)
      {
        b = new Bitmap(ClientSize.Width, ClientSize.Height);
      }
      else
      {
        b = new Bitmap(ClientSize.Width - SCROLL_WIDTH, ClientSize.Height);
      }

      using (b)
      using (Graphics g = Graphics.FromImage(b))
      {
        // paint background
        g.FillRectangle(new SolidBrush(base.BackColor), ClientRectangle);
        g.DrawRectangle(new Pen(Color.Black), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

        // paint items
        int y = 0;
        // Draws DrawCount rows, starting at the row given by the scroll bar's Value.
        for (int i = VScrollBar.Value; i < VScrollBar.Value + DrawCount; i++)
        {
          Color c;
          if (items[i].Selected)
          {
            g.FillRectangle(new SolidBrush(m_SelectedBackColor), 1, y + 1, ClientSize.Width - ((VScrollBar.Visible) ? VScrollBar.Width : 2),
              ItemHeight);
            c = Enabled ? m_SelectedForeColor : m_DisabledForeColor;
          }
          else
          {
            c = Enabled ? ForeColor : m_DisabledForeColor;
          }
          SolidBrush brush = new SolidBrush(c);

          g.DrawString(items[i].Text, Font, brush, DRAW_OFFSET, y);

          y += ItemHeight;
          brush.Dispose();
        }

        pe.Graphics.DrawImage(b, 0, 0);
      }
    }
    
    /// <summary>
    /// The bitmap already fills the whole client area, so the default background erase is skipped.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {}
    
    protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
      if (Enabled)
      {
        // Example: with Value 3, 20-pixel rows and a click at Y 45, the index is 3 + 2 = 5. Clicks
        // below the last item are ignored.
        int index = vs.Value + e.Y / ItemHeight;
        if (index >= 0 && index < items.Count)
        {
          items[index].Selected = !items[index].Selected;
          Refresh();
        }
      }
    }
    
    protected void ScrollValueChanged(Object o, EventArgs e)
    {
      Refresh();
    }

    /// <summary>
    /// Scrolls as little as possible: with Value 0 and 5 visible rows, index 7 sets Value to 3,
    /// which shows rows 3 to 7.
    /// </summary>
    public void EnsureVisible(int index)
    {
      if (index < vs.Value)
      {
        vs.Value = index;
        Refresh();
        return;
      }

      if (index >= vs.Value+DrawCount)
      {
        vs.Value = index-DrawCount+1;
        Refresh();
        return;
      }
    }

    protected override void OnClick(EventArgs e)
    {
      Focus();
      base.OnClick(e);
    }

    protected int DrawCount
    {
      get
      {
        // Maximum is the item count minus one, so near the end fewer rows remain. Example: 10
        // items, LargeChange 4, Value 8 gives 9 - 8 + 1 = 2 rows.
        if (vs.Value + vs.LargeChange > vs.Maximum)
        {
          return vs.Maximum - vs.Value + 1;
        }

        return vs.LargeChange;
      }
    }

    private bool m_bEnabled = true;
    /// <summary>
    /// Hides Control.Enabled, so the base control stays enabled. This flag only switches text to
    /// the disabled color and blocks click toggling.
    /// </summary>
    public new bool Enabled
    {
      get
      {
        return m_bEnabled;
      }

      set
      {
        m_bEnabled = value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// The scroll bar sits on the right edge at full height. LargeChange is set to the visible row
    /// count, or to the item count when everything fits, and a hidden bar is reset to the top.
    /// </summary>
    private void LayoutControl(int viewableItemCount)
    {
      vs.Bounds = new Rectangle(ClientSize.Width - SCROLL_WIDTH, 0, SCROLL_WIDTH, ClientSize.Height);

      if (items.Count > viewableItemCount)
      {
        vs.Visible = true;
        vs.LargeChange = viewableItemCount;
      }
      else
      {
        vs.Visible = false;
        vs.LargeChange = items.Count;
      }
      
      vs.Minimum = 0;
      vs.Maximum = items.Count - 1;
      if (!vs.Visible)
      {
        vs.Value = vs.Minimum;
      }
    }
    
    protected override void OnResize(EventArgs e)
    {
      Invalidate();
    }
  }
}
