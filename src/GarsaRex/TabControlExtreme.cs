/*
 * Imitates a tab control with ten PictureButton tabs over a shared page area. AddPanel pairs each
 * page with the tab of the same index in m_Tabs, sizes the tab to its label and places the page on
 * the hidden panelLoc bounds; m_bVisibleTabs decides which tabs InitTabVisibility shows and packs
 * from the left margin. The usual order is construction with a MainForm, AddPanel for each page,
 * then OnLoad, which relabels tabs for the current language, lays them out, loads every page's
 * data and activates the current page. Load, save, open and save-as go to the pages, and
 * ConfigChanged is mirrored into the main form's save button.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using GarsaRex.Globalization;
using GarsaRex.Controls;

namespace GarsaRex
{
    public class TabControlExtreme : UserControl
    {
        private const int Tabs_LeftMargin = 6;
        private const int Tabs_Spacing    = 0;

        /// <summary>
        /// Index shared by m_Panels and m_Tabs for the displayed page; it starts at 0 and changes
        /// on tab clicks or when InitTabVisibility finds the active tab hidden.
        /// </summary>
        private int               m_iActivePanelIdx;
	    private Bitmap            m_bmpActive;
	    private Bitmap            m_bmpEndActive;
	    private Bitmap            m_bmpInactive;
	    private Bitmap            m_bmpEndInactive;
	    private Bitmap            m_bmpPressed;
	    private Bitmap            m_bmpEndPressed;

	    private bool              bConfigChanged;

	    public MainForm           m_MainForm;
        private IContainer        components;
        private PictureButton     button1;
        private PictureButton     button2;
        private PictureButton     button3;
        private PictureButton     button4;
        private PictureButton     button5;
        private PictureButton     button6;
        private PictureButton     button7;
        private PictureButton     button8;
        /// <summary>
        /// Kept hidden; its bounds are the placeholder that each added page is moved to.
        /// </summary>
        private Panel             panelLoc;
        private PictureButton     button9;
        private PictureButton     button10;
        private PictureBox        HorizBar;

        private Collection<TabControlExtremePage> m_Panels = new Collection<TabControlExtremePage>();
        private Collection<PictureButton>         m_Tabs   = new Collection<PictureButton>();

        /// <summary>
        /// One flag per tab button, matched by index; AddPanel sets a page's flag, ShowTab and
        /// RemovePanel change it, and InitTabVisibility applies it.
        /// </summary>
        private bool[]            m_bVisibleTabs = new bool[10];
        /// <summary>
        /// Starts at -1 so the first OnLoad relabels the tabs, unless the current language converts
        /// to -1.
        /// </summary>
        private int               m_PrevLanguage = -1;

        /// <summary>
        /// This constructor leaves m_Tabs empty and the bitmaps null, so tab layout and
        /// SetTabBitmaps need the MainForm constructor.
        /// </summary>
        public TabControlExtreme()
        {
            InitializeComponent();

            for (int n = 0; n < m_bVisibleTabs.Length; n++)
            {
                m_bVisibleTabs[n] = false;
            }
        }
        public TabControlExtreme(MainForm mainform)
        {
            InitializeComponent();
            // The control's own window is made first, so the tabs that AddPanel measures get their
            // windows inside it and go along when the mode is placed on the main window.
            CreateControl();
            // Adds button1 through button10 in order, so a page's position in m_Panels selects the
            // same-numbered button.
            InitControlCollections();

            this.m_MainForm   = mainform;
            bConfigChanged = false;

            m_bmpActive       = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Active.bmp");
		    m_bmpInactive     = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Inactive.bmp");
		    m_bmpPressed      = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Tab Pressed.bmp");
		    m_bmpEndActive    = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Active.bmp");
		    m_bmpEndInactive  = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Inactive.bmp");
		    m_bmpEndPressed   = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.EndCap Pressed.bmp");

		    // Every tab starts inactive; the pressed images are set only here, since SetTabBitmaps
		    // swaps just the normal and end-cap images.
		    for(int n = 0; n < m_Tabs.Count; n++)
		    {
		        m_Tabs[n].BackgroundImage = m_bmpInactive;
		        m_Tabs[n].EndCap          = m_bmpEndInactive;
			    m_Tabs[n].PressedImage    = m_bmpPressed;
			    m_Tabs[n].EndCapPressed   = m_bmpEndPressed;
		    }
        }
       
        void InitControlCollections()
        {
            m_Tabs.Add(button1);
            m_Tabs.Add(button2);
            m_Tabs.Add(button3);
            m_Tabs.Add(button4);
            m_Tabs.Add(button5);
            m_Tabs.Add(button6);
            m_Tabs.Add(button7);
            m_Tabs.Add(button8);
            m_Tabs.Add(button9);
            m_Tabs.Add(button10);
        }
	    //========================= InternationalificationizeText() ===================
	    private void InternationalificationizeText()
	    {
		    // Relabels only when the language differs from the last one applied, so repeated
		    // OnLoad calls in the same language keep the current labels and widths.
		    if(m_PrevLanguage != (int)Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage)
		    {
                Lang.LoadStrings(this);

                m_PrevLanguage = (int)Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage;

                for (int n = 0; n < m_Panels.Count; n++)
                {
                    m_Tabs[n].Text = Lang.GetString(m_Panels[n].Name);
                    
                    using (Graphics gr = m_Tabs[n].CreateGraphics())
                    {
                        SizeF sz = gr.MeasureString(m_Tabs[n].Text, m_Tabs[n].Font);
                        // Same sizing as AddPanel: label width plus 32, so a label measuring 40.6
                        // pixels gives a 72-pixel tab.
                        m_Tabs[n].Width = (int)sz.Width + 32;

                        if (n > 0)
                        {
                            // Tabs are chained edge to edge here; InitTabVisibility, which OnLoad
                            // calls next, recomputes every visible left from Tabs_LeftMargin.
                            m_Tabs[n].Left = m_Tabs[n - 1].Right;
                        }
                    }
                }
            }
        }

	    /// <summary>Called after all the panels on this tab have been created.</summary>
	    public virtual void  OnLoad()
	    {
		    InternationalificationizeText();
            // Layout must follow relabeling because it uses the widths just measured, and it may
            // move the active index to the first visible tab before that page is activated.
            InitTabVisibility();

		    LoadData();
            
            this.Focus();

            // ActivePanel is null when no page was added, so at least one AddPanel must come
            // before OnLoad, OnUpdate and OnExit.
            ActivePanel.OnSetActive();
	    }
	    /// <summary>Called cyclically to update the contents of the displayed panel.</summary>
	    public virtual void  OnUpdate()
	    {
            ActivePanel.OnUpdate();
	    }
	    /// <summary>Called when exiting this control.</summary>
	    public virtual void  OnExit()
	    {
		    ActivePanel.OnKillActive();
	    }
        public bool ConfigChanged
        {
            get 
            {
                return bConfigChanged;
            }
            set
            {
		        bConfigChanged = value;
		        // Each assignment, true or false, enables or disables the main form's save button
		        // to match.
		        m_MainForm.EnableSaveButton(bConfigChanged);            
            }
        }
	    
        public void LoadData()
	    {
		    foreach (TabControlExtremePage panel in m_Panels)
		    {
                panel.LoadData();
		    }
		    // Cleared after every page has loaded, which also disables the main form's save
		    // button.
		    ConfigChanged = false;
	    }
	    public void SaveData()
	    {
		    foreach (TabControlExtremePage panel in m_Panels)
		    {
                // Only pages with their own ConfigChanged set write back, and the shared config is
                // then written once by SaveConfig for all of them.
                if (panel.ConfigChanged)
                {
                    panel.SaveData();
                }
		    }
		    m_MainForm.m_TickLoop.m_JalreRo.SaveConfig();
		    ConfigChanged = false;
	    }

	    /// <summary>Handler for the Open menu command.</summary>
	    public void OnOpenClick()
	    {
            ActivePanel.OnOpenClick();
	    }
	    /// <summary>Handler for the Save As menu command.</summary>
	    public void OnSaveAsClick()
	    {
		    ActivePanel.OnSaveAsClick();
	    }

        /// <summary>
        /// Allow retrieval of the actively selected panel.
        /// </summary>
	    public int ActivePanelIdx
	    {
            get
            {
                return m_iActivePanelIdx;
            }
	    }
        /// <summary>
        /// Allow retrieval of the actively selected panel.
        /// </summary>
	    public TabControlExtremePage ActivePanel
	    {
            get
		    {
			    // Returns null when the index is at or past the page count, including when no page
			    // was added.
			    if(ActivePanelIdx < m_Panels.Count)
			    {
                    return m_Panels[ActivePanelIdx];
			    }
			    return null;
		    }
	    }
        public void AddPanel(TabControlExtremePage newpanel, string label)
        {
		    // Pages beyond the ten tab buttons are dropped without any error.
		    if(m_Panels.Count < m_Tabs.Count)
		    {
			    newpanel.Parent = this;
			    // Every page takes the same bounds, so pages overlap and the one seen is whichever
			    // Paint shows and brings to front.
			    newpanel.Bounds = panelLoc.Bounds;
		        newpanel.BackColor = BackColor;

			    m_Panels.Add(newpanel);
                this.Controls.Add(newpanel);

                int n = m_Panels.Count - 1;
			    m_Tabs[n].Text = label;
                m_bVisibleTabs[n] = true;

                using (Graphics gr = m_Tabs[n].CreateGraphics())
                {
                    SizeF sz = gr.MeasureString(label, m_Tabs[n].Font);
                    m_Tabs[n].Width = (int)sz.Width + 32;

                    if (n > 0)
                    {
                        // The tab is placed right after the previous one; hidden tabs are skipped
                        // later by InitTabVisibility.
                        m_Tabs[n].Left = m_Tabs[n - 1].Right;
                    }
                }
		    }
        }
        public void RemovePanel(TabControlExtremePage remove)
        {
            if (remove != null)
            {
                // A page that was never added gives IndexOf -1, which the overload ignores.
                RemovePanel(m_Panels.IndexOf(remove));
            }
        }
        public void RemovePanel(int remove)
        {
		    if(remove >= 0 && remove < m_Panels.Count)
		    {
                // Removing shifts later pages down one index, and their tab labels, widths and
                // visibility shift down with them so tab and page indexes keep lining up.
			    m_Panels.Remove(m_Panels[remove]);
                // n + 1 stays within the ten tabs because the loop ends at the new count, which is
                // at most nine.
                for (int n = remove; n < m_Panels.Count; n++)
                {
                    m_Tabs[n].Text = m_Tabs[n + 1].Text;
                    m_Tabs[n].Width = m_Tabs[n + 1].Width;
                    m_bVisibleTabs[n] = m_bVisibleTabs[n + 1];
                }
                // The last slot is now unused and is hidden before the tabs are laid out again.
                m_bVisibleTabs[m_Panels.Count] = false;
                InitTabVisibility();
		    }
	    }
        public void ShowTab(TabControlExtremePage tab, bool bShow)
        {
            if (tab != null)
            {
                int idx = m_Panels.IndexOf(tab);
                if (idx != -1)
                {
                    // Only the flag changes; the tab shows or hides at the next InitTabVisibility,
                    // from OnLoad or RemovePanel.
                    m_bVisibleTabs[idx] = bShow;
                }
            }
        }

        private void TabControlExtreme_GotFocus(object sender, EventArgs e)
        {
        }
        private void TabControlExtreme_Paint(object sender, PaintEventArgs e)
        {
            // Each paint shows the active page and raises it above the other overlapping pages.
            if (ActivePanel != null)
            {
                ActivePanel.BackColor = BackColor;
                ActivePanel.Show();
                ActivePanel.BringToFront();
            }
        }
        private void button_Click(object sender, EventArgs e)
        {
            // Clicking the tab that is already active does nothing.
            if (m_iActivePanelIdx != m_Tabs.IndexOf((PictureButton)sender))
            {
                // OnKillActive must reach the outgoing page, so it runs before the index changes.
                ActivePanel.OnKillActive();

                m_iActivePanelIdx = m_Tabs.IndexOf((PictureButton)sender);
                SetTabBitmaps();

                ActivePanel.OnSetActive();
                // The repaint runs the Paint handler, which raises the newly active page.
                Invalidate();
            }
        }
        private void InitTabVisibility()
        {
            int left = Tabs_LeftMargin;

            // Visible tabs are packed from the left margin with no gap, e.g. widths 72 and 50 with
            // tab 1 hidden put tab 0 at 6 and tab 2 at 78.
            for (int n = 0; n < m_Tabs.Count; n++)
            {
                m_Tabs[n].Visible = m_bVisibleTabs[n];

                if (m_bVisibleTabs[n])
                {
                    m_Tabs[n].Left = left;
                    left += m_Tabs[n].Width;
                }
            }
            // If the active tab was hidden, the first visible tab becomes active; with none
            // visible the index stays.
            if (!m_bVisibleTabs[m_iActivePanelIdx])
            {
                for (int n = 0; n < m_Tabs.Count; n++)
                {
                    if (m_bVisibleTabs[n])
                    {
                        m_iActivePanelIdx = n;
                        break;
                    }
                }
            }
            SetTabBitmaps();
        }
	    void SetTabBitmaps()
	    {
		    m_Tabs[m_iActivePanelIdx].BackgroundImage = m_bmpActive;
		    m_Tabs[m_iActivePanelIdx].EndCap          = m_bmpEndActive;
		    m_Tabs[m_iActivePanelIdx].ForeColor       = Color.White;

		    // The bar is raised first and the active tab above it, so the active tab covers the
		    // bar while inactive tabs sit behind it.
		    HorizBar.BringToFront();
		    m_Tabs[m_iActivePanelIdx].BringToFront();

	        // Now, set all the other tabs, if there are any.
		    for(int n = 0; n < m_Panels.Count; n++)
		    {
			    // The loop covers only tabs that have a page; each one that is not active is reset
			    // to the inactive look, and every one is redrawn.
			    if(n != m_iActivePanelIdx)
			    {
				    m_Tabs[n].BackgroundImage = m_bmpInactive;
				    m_Tabs[n].EndCap          = m_bmpEndInactive;
				    m_Tabs[n].ForeColor       = Color.Black;
			    }
			    m_Tabs[n].Invalidate();
		    }
	    }

	    /// <summary> 
	    /// Clean up any resources being used.
	    /// </summary>
	    protected override void Dispose(bool disposing)
	    {
		    if(disposing && (components != null))
		    {
			    components.Dispose();
		    }

		    // Bitmaps loaded by the MainForm constructor are released even when called from the
		    // finalizer.
		    if (m_bmpActive != null) m_bmpActive.Dispose();
		    if (m_bmpEndActive != null) m_bmpEndActive.Dispose();
		    if (m_bmpEndInactive != null) m_bmpEndInactive.Dispose();
		    if (m_bmpEndPressed != null) m_bmpEndPressed.Dispose();
		    if (m_bmpInactive != null) m_bmpInactive.Dispose();
		    if (m_bmpPressed != null) m_bmpPressed.Dispose();

		    base.Dispose(disposing);
	    }

	    #region Component Designer generated code
	    /// <summary> 
	    /// Required method for Designer support - do not modify 
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void  InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TabControlExtreme));
            this.panelLoc = new System.Windows.Forms.Panel();
            this.HorizBar = new System.Windows.Forms.PictureBox();
            this.button10 = new GarsaRex.Controls.PictureButton();
            this.button9 = new GarsaRex.Controls.PictureButton();
            this.button8 = new GarsaRex.Controls.PictureButton();
            this.button7 = new GarsaRex.Controls.PictureButton();
            this.button6 = new GarsaRex.Controls.PictureButton();
            this.button5 = new GarsaRex.Controls.PictureButton();
            this.button4 = new GarsaRex.Controls.PictureButton();
            this.button3 = new GarsaRex.Controls.PictureButton();
            this.button2 = new GarsaRex.Controls.PictureButton();
            this.button1 = new GarsaRex.Controls.PictureButton();
            this.SuspendLayout();
            // 
            // panelLoc
            // 
            this.panelLoc.Location = new System.Drawing.Point(6, 35);
            this.panelLoc.Name = "panelLoc";
            this.panelLoc.Size = new System.Drawing.Size(705, 338);
            this.panelLoc.Visible = false;
            // 
            // HorizBar
            // 
            this.HorizBar.Image = ((System.Drawing.Image)(resources.GetObject("HorizBar.Image")));
            this.HorizBar.Location = new System.Drawing.Point(6, 33);
            this.HorizBar.Name = "HorizBar";
            this.HorizBar.Size = new System.Drawing.Size(705, 2);
            // 
            // button10
            // 
            this.button10.BackgroundImage = null;
            this.button10.CenterVertically = true;
            this.button10.DisabledImage = null;
            this.button10.Location = new System.Drawing.Point(636, 3);
            this.button10.Name = "button10";
            this.button10.PressedImage = null;
            this.button10.Size = new System.Drawing.Size(59, 32);
            this.button10.TabIndex = 9;
            this.button10.Text = "button10";
            this.button10.Visible = false;
            this.button10.Click += new System.EventHandler(this.button_Click);
            // 
            // button9
            // 
            this.button9.BackgroundImage = null;
            this.button9.CenterVertically = true;
            this.button9.DisabledImage = null;
            this.button9.Location = new System.Drawing.Point(567, 3);
            this.button9.Name = "button9";
            this.button9.PressedImage = null;
            this.button9.Size = new System.Drawing.Size(72, 32);
            this.button9.TabIndex = 8;
            this.button9.Text = "button9";
            this.button9.Visible = false;
            this.button9.Click += new System.EventHandler(this.button_Click);
            // 
            // button8
            // 
            this.button8.BackgroundImage = null;
            this.button8.CenterVertically = true;
            this.button8.DisabledImage = null;
            this.button8.Location = new System.Drawing.Point(489, 3);
            this.button8.Name = "button8";
            this.button8.PressedImage = null;
            this.button8.Size = new System.Drawing.Size(72, 32);
            this.button8.TabIndex = 7;
            this.button8.Text = "button8";
            this.button8.Visible = false;
            this.button8.Click += new System.EventHandler(this.button_Click);
            // 
            // button7
            // 
            this.button7.BackgroundImage = null;
            this.button7.CenterVertically = true;
            this.button7.DisabledImage = null;
            this.button7.Location = new System.Drawing.Point(411, 3);
            this.button7.Name = "button7";
            this.button7.PressedImage = null;
            this.button7.Size = new System.Drawing.Size(72, 32);
            this.button7.TabIndex = 6;
            this.button7.Text = "button7";
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button_Click);
            // 
            // button6
            // 
            this.button6.BackgroundImage = null;
            this.button6.CenterVertically = true;
            this.button6.DisabledImage = null;
            this.button6.Location = new System.Drawing.Point(333, 3);
            this.button6.Name = "button6";
            this.button6.PressedImage = null;
            this.button6.Size = new System.Drawing.Size(72, 32);
            this.button6.TabIndex = 5;
            this.button6.Text = "button6";
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button_Click);
            // 
            // button5
            // 
            this.button5.BackgroundImage = null;
            this.button5.CenterVertically = true;
            this.button5.DisabledImage = null;
            this.button5.Location = new System.Drawing.Point(264, 3);
            this.button5.Name = "button5";
            this.button5.PressedImage = null;
            this.button5.Size = new System.Drawing.Size(72, 32);
            this.button5.TabIndex = 4;
            this.button5.Text = "button5";
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button_Click);
            // 
            // button4
            // 
            this.button4.BackgroundImage = null;
            this.button4.CenterVertically = true;
            this.button4.DisabledImage = null;
            this.button4.Location = new System.Drawing.Point(211, 3);
            this.button4.Name = "button4";
            this.button4.PressedImage = null;
            this.button4.Size = new System.Drawing.Size(47, 32);
            this.button4.TabIndex = 3;
            this.button4.Text = "button4";
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button_Click);
            // 
            // button3
            // 
            this.button3.BackgroundImage = null;
            this.button3.CenterVertically = true;
            this.button3.DisabledImage = null;
            this.button3.Location = new System.Drawing.Point(133, 3);
            this.button3.Name = "button3";
            this.button3.PressedImage = null;
            this.button3.Size = new System.Drawing.Size(72, 32);
            this.button3.TabIndex = 2;
            this.button3.Text = "button3";
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button_Click);
            // 
            // button2
            // 
            this.button2.BackgroundImage = null;
            this.button2.CenterVertically = true;
            this.button2.DisabledImage = null;
            this.button2.Location = new System.Drawing.Point(77, 3);
            this.button2.Name = "button2";
            this.button2.PressedImage = null;
            this.button2.Size = new System.Drawing.Size(50, 32);
            this.button2.TabIndex = 1;
            this.button2.Text = "button2";
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button_Click);
            // 
            // button1
            // 
            this.button1.BackgroundImage = null;
            this.button1.CenterVertically = true;
            this.button1.DisabledImage = null;
            this.button1.Location = new System.Drawing.Point(6, 3);
            this.button1.Name = "button1";
            this.button1.PressedImage = null;
            this.button1.Size = new System.Drawing.Size(70, 32);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button_Click);
            // 
            // TabControlExtreme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HorizBar);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.panelLoc);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Name = "TabControlExtreme";
            this.Size = new System.Drawing.Size(714, 376);
            this.GotFocus += new System.EventHandler(this.TabControlExtreme_GotFocus);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TabControlExtreme_Paint);
            this.ResumeLayout(false);

        }
	    #endregion
    }
}
