/*
 * Shows a scrolling trend chart of logged and live readings inside a tab, with eight legend labels
 * and a row of navigation and zoom buttons. OnLoad builds the list of enabled series from the
 * selection flags, asks TickLoop.DataLog for the stored history of the visible time window and
 * hands it to Graph. After that, UpdateTimer_Tick appends one live sample per series while the
 * window covers the current time. The setup dialog, the binary options file and the CSV header all
 * walk the series in one fixed order (PV group, monitors, IC group, refrigeration, thermal
 * alarms), so that order must stay the same everywhere.
 */
namespace GarsaRex {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Collections.ObjectModel;
	using System.IO;
	using System.Runtime.InteropServices;

	public class GraphMode : System.Windows.Forms.UserControl {
		/// <summary>
		/// Written as the first Int32 of every options file. On load, ColorScheme is read only when
		/// the stored version is at least 0x40000002, and ViewRunMode only when it is at least this
		/// value. Older files therefore stop after the thermal-alarm flags.
		/// </summary>
		private const int GraphOptionsVersion = 0x40000003;

		private System.ComponentModel.IContainer components;

    private GarsaRex.Controls.Graph Graph;
    private System.Windows.Forms.Label title;
    private System.Windows.Forms.Timer UpdateTimer;
    private GarsaRex.Controls.PictureButton buSetup;
    private GarsaRex.Controls.PictureButton buGoto;
    private GarsaRex.Controls.PictureButton buPrev;
    private GarsaRex.Controls.PictureButton buNext;
    private GarsaRex.Controls.PictureButton buNow;
    private GarsaRex.Controls.PictureButton buZoom;
    private GarsaRex.Controls.PictureButton buAutoY;
    private GarsaRex.Controls.PictureButton buCursor;
    private GarsaRex.Controls.LegendItem legendItem1;
    private GarsaRex.Controls.LegendItem legendItem2;
    private GarsaRex.Controls.LegendItem legendItem3;
    private GarsaRex.Controls.LegendItem legendItem4;
    private GarsaRex.Controls.LegendItem legendItem5;
    private GarsaRex.Controls.LegendItem legendItem6;
    private GarsaRex.Controls.LegendItem legendItem7;
    private GarsaRex.Controls.LegendItem legendItem8;
		/// <summary>
		/// Source of the device object (m_JalreRo), the data log and TBus. Every read of live
		/// values, configuration and access level goes through it.
		/// </summary>
		private TickLoop m_TickLoop;
		/// <summary>
		/// True while the current time falls inside Graph's X window. OnLoad recomputes it, and
		/// UpdateTimer_Tick only appends samples while it is set.
		/// </summary>
		public bool m_bLiveData = true;
		/// <summary>
		/// Created lazily by the first OnLoad, which also sizes every selection array from its
		/// checkbox collections. InternationalificationizeText, buSetup_Click and the load and save
		/// routines all dereference it, so they depend on that first OnLoad.
		/// </summary>
		private GraphSetup m_SetupDlg = null;

		/// <summary>
		/// Set by ShowTab and cleared by HideTab. The periodic redraw in UpdateTimer_Tick only runs
		/// while it is true, but samples are still appended while it is false.
		/// </summary>
		private bool Active = false;
		/// <summary>
		/// Disposes the designer components first, then the base control, and finally the setup
		/// dialog, which this control creates and owns.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );

			if (m_SetupDlg != null)
				m_SetupDlg.Dispose();
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphMode));
      this.title = new System.Windows.Forms.Label();
      this.UpdateTimer = new System.Windows.Forms.Timer();
      this.legendItem8 = new GarsaRex.Controls.LegendItem();
      this.legendItem7 = new GarsaRex.Controls.LegendItem();
      this.legendItem6 = new GarsaRex.Controls.LegendItem();
      this.legendItem5 = new GarsaRex.Controls.LegendItem();
      this.legendItem4 = new GarsaRex.Controls.LegendItem();
      this.legendItem3 = new GarsaRex.Controls.LegendItem();
      this.legendItem2 = new GarsaRex.Controls.LegendItem();
      this.legendItem1 = new GarsaRex.Controls.LegendItem();
      this.buCursor = new GarsaRex.Controls.PictureButton();
      this.buAutoY = new GarsaRex.Controls.PictureButton();
      this.buZoom = new GarsaRex.Controls.PictureButton();
      this.buNow = new GarsaRex.Controls.PictureButton();
      this.buNext = new GarsaRex.Controls.PictureButton();
      this.buPrev = new GarsaRex.Controls.PictureButton();
      this.buGoto = new GarsaRex.Controls.PictureButton();
      this.buSetup = new GarsaRex.Controls.PictureButton();
      this.Graph = new GarsaRex.Controls.Graph();
      this.SuspendLayout();
      // 
      // title
      // 
      this.title.BackColor = System.Drawing.Color.SteelBlue;
      this.title.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
      this.title.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.title.Location = new System.Drawing.Point(3, 2);
      this.title.Name = "title";
      this.title.Size = new System.Drawing.Size(713, 19);
      this.title.Text = "Title";
      this.title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // UpdateTimer
      // 
      this.UpdateTimer.Interval = 6000;
      this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
      // 
      // legendItem8
      // 
      this.legendItem8.Location = new System.Drawing.Point(627, 295);
      this.legendItem8.Name = "legendItem8";
      this.legendItem8.Size = new System.Drawing.Size(89, 25);
      this.legendItem8.TabIndex = 10;
      this.legendItem8.Visible = false;
      // 
      // legendItem7
      // 
      this.legendItem7.Location = new System.Drawing.Point(538, 295);
      this.legendItem7.Name = "legendItem7";
      this.legendItem7.Size = new System.Drawing.Size(89, 25);
      this.legendItem7.TabIndex = 9;
      this.legendItem7.Visible = false;
      // 
      // legendItem6
      // 
      this.legendItem6.Location = new System.Drawing.Point(449, 295);
      this.legendItem6.Name = "legendItem6";
      this.legendItem6.Size = new System.Drawing.Size(89, 25);
      this.legendItem6.TabIndex = 8;
      this.legendItem6.Visible = false;
      // 
      // legendItem5
      // 
      this.legendItem5.Location = new System.Drawing.Point(360, 295);
      this.legendItem5.Name = "legendItem5";
      this.legendItem5.Size = new System.Drawing.Size(89, 25);
      this.legendItem5.TabIndex = 7;
      this.legendItem5.Visible = false;
      // 
      // legendItem4
      // 
      this.legendItem4.Location = new System.Drawing.Point(271, 295);
      this.legendItem4.Name = "legendItem4";
      this.legendItem4.Size = new System.Drawing.Size(89, 25);
      this.legendItem4.TabIndex = 6;
      this.legendItem4.Visible = false;
      // 
      // legendItem3
      // 
      this.legendItem3.Location = new System.Drawing.Point(182, 295);
      this.legendItem3.Name = "legendItem3";
      this.legendItem3.Size = new System.Drawing.Size(89, 25);
      this.legendItem3.TabIndex = 5;
      this.legendItem3.Visible = false;
      // 
      // legendItem2
      // 
      this.legendItem2.Location = new System.Drawing.Point(93, 295);
      this.legendItem2.Name = "legendItem2";
      this.legendItem2.Size = new System.Drawing.Size(89, 25);
      this.legendItem2.TabIndex = 4;
      this.legendItem2.Visible = false;
      // 
      // legendItem1
      // 
      this.legendItem1.Location = new System.Drawing.Point(4, 295);
      this.legendItem1.Name = "legendItem1";
      this.legendItem1.Size = new System.Drawing.Size(89, 25);
      this.legendItem1.TabIndex = 3;
      this.legendItem1.Visible = false;
      // 
      // buCursor
      // 
      this.buCursor.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buCursor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buCursor.BackgroundImage")));
      this.buCursor.Location = new System.Drawing.Point(612, 326);
      this.buCursor.Name = "buCursor";
      this.buCursor.PressedImage = ((System.Drawing.Image)(resources.GetObject("buCursor.PressedImage")));
      this.buCursor.Size = new System.Drawing.Size(72, 50);
      this.buCursor.TabIndex = 1;
      this.buCursor.TabStop = false;
      this.buCursor.Text = "Cursor";
      this.buCursor.Click += new System.EventHandler(this.buCursor_Click);
      // 
      // buAutoY
      // 
      this.buAutoY.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buAutoY.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buAutoY.BackgroundImage")));
      this.buAutoY.Location = new System.Drawing.Point(534, 326);
      this.buAutoY.Name = "buAutoY";
      this.buAutoY.PressedImage = ((System.Drawing.Image)(resources.GetObject("buAutoY.PressedImage")));
      this.buAutoY.Size = new System.Drawing.Size(72, 50);
      this.buAutoY.TabIndex = 1;
      this.buAutoY.TabStop = false;
      this.buAutoY.Text = "Auto Y";
      this.buAutoY.Click += new System.EventHandler(this.buAutoY_Click);
      // 
      // buZoom
      // 
      this.buZoom.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buZoom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buZoom.BackgroundImage")));
      this.buZoom.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buZoom.DisabledImage")));
      this.buZoom.Location = new System.Drawing.Point(456, 326);
      this.buZoom.Name = "buZoom";
      this.buZoom.PressedImage = ((System.Drawing.Image)(resources.GetObject("buZoom.PressedImage")));
      this.buZoom.Size = new System.Drawing.Size(72, 50);
      this.buZoom.TabIndex = 1;
      this.buZoom.TabStop = false;
      this.buZoom.Text = "Restore";
      this.buZoom.Click += new System.EventHandler(this.buZoom_Click);
      // 
      // buNow
      // 
      this.buNow.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buNow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buNow.BackgroundImage")));
      this.buNow.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buNow.DisabledImage")));
      this.buNow.Location = new System.Drawing.Point(363, 326);
      this.buNow.Name = "buNow";
      this.buNow.PressedImage = ((System.Drawing.Image)(resources.GetObject("buNow.PressedImage")));
      this.buNow.Size = new System.Drawing.Size(72, 50);
      this.buNow.TabIndex = 1;
      this.buNow.TabStop = false;
      this.buNow.Text = "Now";
      this.buNow.Click += new System.EventHandler(this.buNow_Click);
      // 
      // buNext
      // 
      this.buNext.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buNext.BackgroundImage")));
      this.buNext.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buNext.DisabledImage")));
      this.buNext.Location = new System.Drawing.Point(285, 326);
      this.buNext.Name = "buNext";
      this.buNext.PressedImage = ((System.Drawing.Image)(resources.GetObject("buNext.PressedImage")));
      this.buNext.Size = new System.Drawing.Size(72, 50);
      this.buNext.TabIndex = 1;
      this.buNext.TabStop = false;
      this.buNext.Text = "Next";
      this.buNext.Click += new System.EventHandler(this.buNext_Click);
      // 
      // buPrev
      // 
      this.buPrev.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buPrev.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buPrev.BackgroundImage")));
      this.buPrev.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buPrev.DisabledImage")));
      this.buPrev.Location = new System.Drawing.Point(207, 326);
      this.buPrev.Name = "buPrev";
      this.buPrev.PressedImage = ((System.Drawing.Image)(resources.GetObject("buPrev.PressedImage")));
      this.buPrev.Size = new System.Drawing.Size(72, 50);
      this.buPrev.TabIndex = 1;
      this.buPrev.TabStop = false;
      this.buPrev.Text = "Prev";
      this.buPrev.Click += new System.EventHandler(this.buPrev_Click);
      // 
      // buGoto
      // 
      this.buGoto.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buGoto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buGoto.BackgroundImage")));
      this.buGoto.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buGoto.DisabledImage")));
      this.buGoto.Location = new System.Drawing.Point(114, 327);
      this.buGoto.Name = "buGoto";
      this.buGoto.PressedImage = ((System.Drawing.Image)(resources.GetObject("buGoto.PressedImage")));
      this.buGoto.Size = new System.Drawing.Size(72, 50);
      this.buGoto.TabIndex = 1;
      this.buGoto.TabStop = false;
      this.buGoto.Text = "Goto";
      this.buGoto.Click += new System.EventHandler(this.buGoto_Click);
      // 
      // buSetup
      // 
      this.buSetup.BackColor = System.Drawing.Color.WhiteSmoke;
      this.buSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSetup.BackgroundImage")));
      this.buSetup.Location = new System.Drawing.Point(36, 327);
      this.buSetup.Name = "buSetup";
      this.buSetup.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSetup.PressedImage")));
      this.buSetup.Size = new System.Drawing.Size(72, 50);
      this.buSetup.TabIndex = 1;
      this.buSetup.TabStop = false;
      this.buSetup.Text = "Setup";
      this.buSetup.Click += new System.EventHandler(this.buSetup_Click);
      // 
      // Graph
      // 
      this.Graph.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Graph.Location = new System.Drawing.Point(3, 23);
      this.Graph.Name = "Graph";
      this.Graph.Size = new System.Drawing.Size(713, 268);
      this.Graph.TabIndex = 0;
      // 
      // GraphMode
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.Controls.Add(this.legendItem8);
      this.Controls.Add(this.legendItem7);
      this.Controls.Add(this.legendItem6);
      this.Controls.Add(this.legendItem5);
      this.Controls.Add(this.legendItem4);
      this.Controls.Add(this.legendItem3);
      this.Controls.Add(this.legendItem2);
      this.Controls.Add(this.legendItem1);
      this.Controls.Add(this.buCursor);
      this.Controls.Add(this.buAutoY);
      this.Controls.Add(this.buZoom);
      this.Controls.Add(this.buNow);
      this.Controls.Add(this.buNext);
      this.Controls.Add(this.buPrev);
      this.Controls.Add(this.buGoto);
      this.Controls.Add(this.buSetup);
      this.Controls.Add(this.title);
      this.Controls.Add(this.Graph);
      this.Name = "GraphMode";
      this.Size = new System.Drawing.Size(720, 380);
      this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// True after Auto Y has rescaled the Y axis. While it or bZoom is set, m_fRestoreYMin/Max
		/// hold the limits to return to.
		/// </summary>
		private bool bAutoY = false;
    /// <summary>
    /// Forwards straight to Graph.bCursor, so the cursor state lives in the Graph control, not
    /// here.
    /// </summary>
    private bool bCursor {
      get {
        return Graph.bCursor;
      }
      set {
        Graph.bCursor = value;
      }
    }

    /// <summary>
    /// Dark-scheme colours, chosen when Graph.ColorScheme is 1. Each array is indexed by channel
    /// number, and the getters below bounds-check the index first.
    /// </summary>
    public static Color[] Dark_PVColorList = { 
                                               Color.FromArgb(255,0,0), 
                                               Color.FromArgb(255,255,0),
                                               Color.FromArgb(0,255,0),
                                               Color.FromArgb(0,0,255) };
    public static Color[] Dark_SPColorList = { 
                                               Color.FromArgb(255,192,192),
                                               Color.FromArgb(255,255,192),
                                               Color.FromArgb(192,255,192),
                                               Color.FromArgb(192,192,255) };
    private Color[] Dark_THColorList = { 
                                                Color.FromArgb(164,0,0),
                                                Color.FromArgb(164,164,0),
                                                Color.FromArgb(0,164,0),
                                                Color.FromArgb(0,0,164) };
    private Color[] Dark_MonColorList = { 
                                                 Color.FromArgb(255,0,255),
                                                 Color.FromArgb(0,255,255),
                                                 Color.FromArgb(64,192,255),
                                                 Color.FromArgb(255,192,64),
                                                 Color.FromArgb(255,192,255),
                                                 Color.FromArgb(192,255,255),
                                                 Color.FromArgb(64,255,192),
                                                 Color.FromArgb(192,255,64),
                                                 Color.FromArgb(164,0,164),
                                                 Color.FromArgb(0,164,164),
                                                 Color.FromArgb(255,64,192),
                                                 Color.FromArgb(192,128,128),
                                                 Color.FromArgb(192,128,192),
                                                 Color.FromArgb(128,192,192),
                                                 Color.FromArgb(192,64,255),
                                                 Color.FromArgb(192,192,128) };
    private Color[] Dark_TAColorList = { 
                                                Color.FromArgb(128, 96, 128), 
                                                Color.FromArgb(96, 128, 128), 
                                                Color.FromArgb(32, 128, 96), 
                                                Color.FromArgb(96, 128, 32)
                                              };
    private Color[] Dark_ICPVColorList = { 
                                                  Color.FromArgb(255,192,255),
                                                  Color.FromArgb(192,255,255),
                                                  Color.FromArgb(64,255,192),
                                                  Color.FromArgb(192,255,64) };
    private Color[] Dark_ICSPColorList = { 
                                                  Color.FromArgb(192,128,192),
                                                  Color.FromArgb(128,192,192),
                                                  Color.FromArgb(48,192,128),
                                                  Color.FromArgb(128,192,48) };
    private Color[] Dark_ICTHColorList = { 
                                                  Color.FromArgb(128,96,128), 
                                                  Color.FromArgb(96,128,128), 
                                                  Color.FromArgb(32,128,96), 
                                                  Color.FromArgb(96,128,32) };
    /// <summary>
    /// One row per refrigeration system (0 to 3) and one column per reading, in the same column
    /// order as RefrigNames.
    /// </summary>
    private Color[,] Dark_RefrigColorList = { 
  //                                HS PSI    HD PSI   LS PSI    LD PSI   HS Temp   HD Temp   LS Temp   LD Temp
                                            { Color.FromArgb(255,0,0), Color.FromArgb(255,192,192), Color.FromArgb(164,0,0), Color.FromArgb(164,92,92),
                                               Color.FromArgb(192,192,128), Color.FromArgb(192,64,255), Color.FromArgb(128,192,192), Color.FromArgb(192,128,192) },
                                            { Color.FromArgb(255,255,0), Color.FromArgb(255,255,192), Color.FromArgb(164,164,0), Color.FromArgb(164,164,92),
                                               Color.FromArgb(192,128,128), Color.FromArgb(255,64,192), Color.FromArgb(0,164,164), Color.FromArgb(164,0,164) },
                                            { Color.FromArgb(0,255,0), Color.FromArgb(192,255,192), Color.FromArgb(0,164,0), Color.FromArgb(92,164,92),
                                               Color.FromArgb(255,192,255), Color.FromArgb(192,255,255), Color.FromArgb(64,255,192), Color.FromArgb(192,255,64) },
                                            { Color.FromArgb(0,0,255), Color.FromArgb(192,192,255), Color.FromArgb(0,0,164), Color.FromArgb(92,92,164),
                                               Color.FromArgb(255,0,255), Color.FromArgb(0,255,255), Color.FromArgb(64,192,255), Color.FromArgb(255,192,64) }
                                              };

    /// <summary>
    /// Light-scheme colours, used for every ColorScheme value other than 1.
    /// </summary>
    public static Color[] Light_PVColorList = { 
                                               Color.FromArgb(255,0,0), 
                                               Color.FromArgb(164,164,0),
                                               Color.FromArgb(0,255,0),
                                               Color.FromArgb(0,0,255) };
    private Color[] Light_SPColorList = { 
                                               Color.FromArgb(255,192,192),
                                               Color.FromArgb(164,164,128),
                                               Color.FromArgb(128,255,128),
                                               Color.FromArgb(128,128,255) };
    private Color[] Light_THColorList = { 
                                                Color.FromArgb(164,0,0),
                                                Color.FromArgb(100,100,0),
                                                Color.FromArgb(0,164,0),
                                                Color.FromArgb(0,0,164) };
    private Color[] Light_MonColorList = { 
                                                 Color.FromArgb(255,0,255),
                                                 Color.FromArgb(0,255,255),
                                                 Color.FromArgb(64,192,255),
                                                 Color.FromArgb(255,192,64),
                                                 Color.FromArgb(255,192,255),
                                                 Color.FromArgb(192,255,255),
                                                 Color.FromArgb(64,255,192),
                                                 Color.FromArgb(192,255,64),
                                                 Color.FromArgb(164,0,164),
                                                 Color.FromArgb(0,164,164),
                                                 Color.FromArgb(255,64,192),
                                                 Color.FromArgb(192,128,128),
                                                 Color.FromArgb(192,128,192),
                                                 Color.FromArgb(128,192,192),
                                                 Color.FromArgb(192,64,255),
                                                 Color.FromArgb(192,192,128) };
    private Color[] Light_TAColorList = { 
                                                Color.FromArgb(128, 96, 128), 
                                                Color.FromArgb(96, 128, 128), 
                                                Color.FromArgb(32, 128, 96), 
                                                Color.FromArgb(96, 128, 32)
                                              };
    private Color[] Light_ICPVColorList = { 
                                                  Color.FromArgb(255,128,255),
                                                  Color.FromArgb(128,255,255),
                                                  Color.FromArgb(64,255,128),
                                                  Color.FromArgb(128,255,64) };
    private Color[] Light_ICSPColorList = { 
                                                  Color.FromArgb(192,128,192),
                                                  Color.FromArgb(128,192,192),
                                                  Color.FromArgb(48,192,128),
                                                  Color.FromArgb(128,192,48) };
    private Color[] Light_ICTHColorList = { 
                                                  Color.FromArgb(128,96,128), 
                                                  Color.FromArgb(96,128,128), 
                                                  Color.FromArgb(32,128,96), 
                                                  Color.FromArgb(96,128,32) };
    private Color[,] Light_RefrigColorList = { 
  //                                HS PSI    HD PSI   LS PSI    LD PSI   HS Temp   HD Temp   LS Temp   LD Temp
                                            { Color.FromArgb(255,0,0), Color.FromArgb(255,192,192), Color.FromArgb(164,0,0), Color.FromArgb(164,92,92),
                                               Color.FromArgb(192,192,128), Color.FromArgb(192,64,255), Color.FromArgb(128,192,192), Color.FromArgb(192,128,192) },
                                            { Color.FromArgb(255,255,0), Color.FromArgb(255,255,192), Color.FromArgb(164,164,0), Color.FromArgb(164,164,92),
                                               Color.FromArgb(192,128,128), Color.FromArgb(255,64,192), Color.FromArgb(0,164,164), Color.FromArgb(164,0,164) },
                                            { Color.FromArgb(0,255,0), Color.FromArgb(192,255,192), Color.FromArgb(0,164,0), Color.FromArgb(92,164,92),
                                               Color.FromArgb(255,192,255), Color.FromArgb(192,255,255), Color.FromArgb(64,255,192), Color.FromArgb(192,255,64) },
                                            { Color.FromArgb(0,0,255), Color.FromArgb(192,192,255), Color.FromArgb(0,0,164), Color.FromArgb(92,92,164),
                                               Color.FromArgb(255,0,255), Color.FromArgb(0,255,255), Color.FromArgb(64,192,255), Color.FromArgb(255,192,64) }
                                              };

		/// <summary>
		/// Default options file name. It is appended to the device DataPath both when options are
		/// loaded on first use and when they are saved after setup or Open.
		/// </summary>
		private string m_strGraphConfig = "GraphConfig.dat";
		/// <summary>
		/// Legend and CSV labels for the eight refrigeration readings. Index y matches the second
		/// dimension of m_bRefrigInfo and the refrigeration colour tables.
		/// </summary>
		private string[] RefrigNames = {
																			"HSS PSI",
																			"HSD PSI",
																			"LSS PSI",
																			"LSD PSI",
																			"HSS Temp",
																			"HSD Temp",
																			"LSS Temp",
																			"LSD Temp"
																		};

		/// <summary>
		/// One flag per selectable series, each sized in OnLoad from the matching checkbox
		/// collection of the setup dialog. A true entry means the series is requested from the log,
		/// gets a colour and a legend label, and receives live samples.
		/// </summary>
		private bool[] m_bProcVar, m_bSetpoint, m_bThrottle, m_bMonitor, m_bThermAlarm;
		private bool[] m_bICProcVar, m_bICSetpoint, m_bICThrottle;
		/// <summary>
		/// Indexed [system, reading]. UpdateTimer_Tick takes readings 0 to 3 from m_fXdcrValue and
		/// readings 4 to 7 from m_fTCData.
		/// </summary>
		private bool[,] m_bRefrigInfo = new bool[4,8];
		private bool bZoom = false;

		/// <summary>
		/// The eight legend labels in left-to-right screen order, filled by the constructor. The
		/// centring arithmetic in OnLoad depends on that order.
		/// </summary>
		private Collection<GarsaRex.Controls.LegendItem> m_Legend = new Collection<GarsaRex.Controls.LegendItem>();
		/// <summary>
		/// Legend text for each enabled series, rebuilt by every OnLoad in the same order as the
		/// series types and colours.
		/// </summary>
		private Collection<string> m_Names = new Collection<string>();
		/// <summary>
		/// Y limits saved on entry to Auto Y or a zoom box, put back by buZoom_Click.
		/// </summary>
		private float m_fRestoreYMax;
		private float m_fRestoreYMin;
		/// <summary>
		/// X window saved on the first zoom box only, put back by buZoom_Click.
		/// </summary>
		private DateTime m_fRestoreXMax;
		private DateTime m_fRestoreXMin;
		/// <summary>
		/// Language the button and dialog texts were last built for. Starting at -1 forces the
		/// first InternationalificationizeText call to fill them.
		/// </summary>
		private int m_PrevLanguage = -1;
		/// <summary>
		/// Temperature unit character used for the last data load. A change makes OnLoad reload the
		/// history even when no reload was asked for.
		/// </summary>
		private char m_LastTempChar = 'C';
		/// <summary>
		/// Counts timer ticks between redraws of the graph area.
		/// </summary>
		private int Redraw;

		/// <summary>
		/// Out-of-range indexes give Black instead of throwing. Only ColorScheme 1 selects the dark
		/// table.
		/// </summary>
		public Color GetPVColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_PVColorList[index]; return Light_PVColorList[index]; }
		public Color GetSPColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_SPColorList[index]; return Light_SPColorList[index]; }
		public Color GetTHColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_THColorList[index]; return Light_THColorList[index]; }
		/// <summary>
		/// Monitors have sixteen colour slots, so the valid range here is 0 to 15 rather than 0 to
		/// 3.
		/// </summary>
		public Color GetMONColor(int index) { if (index < 0 || index > 15) return Color.Black; if (Graph.ColorScheme == 1) return Dark_MonColorList[index]; return Light_MonColorList[index]; }
		public Color GetICPVColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_ICPVColorList[index]; return Light_ICPVColorList[index]; }
		public Color GetICSPColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_ICSPColorList[index]; return Light_ICSPColorList[index]; }
		public Color GetICTHColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_ICTHColorList[index]; return Light_ICTHColorList[index]; }
		public Color GetTAColor(int index) { if (index < 0 || index > 3) return Color.Black; if (Graph.ColorScheme == 1) return Dark_TAColorList[index]; return Light_TAColorList[index]; }
		/// <summary>
		/// x selects the refrigeration system (0 to 3) and y the reading (0 to 7). Either one out
		/// of range gives Black.
		/// </summary>
		public Color GetRefrigColor(int x, int y) { if (x < 0 || x > 3 || y < 0 || y > 7) return Color.Black; if (Graph.ColorScheme == 1) return Dark_RefrigColorList[x,y]; return Light_RefrigColorList[x,y]; }

		/// <summary>
		/// The tick loop must be supplied before anything else, because every later method reads
		/// device data through it.
		/// </summary>
		public GraphMode(TickLoop tickloop) {
			m_TickLoop = tickloop;
			//
			// NON-Required for Windows Forms support
			//
			InitializeComponent();

			// Init Zoom status;
			bZoom = false;
			// Restore stays disabled until Auto Y or a zoom box gives it something to undo.
			buZoom.Enabled = false;

			// Legend items are added left to right, matching their designer X positions from 4 to
			// 627, so that index arithmetic maps onto screen position.
			m_Legend.Add(legendItem1);
			m_Legend.Add(legendItem2);
			m_Legend.Add(legendItem3);
			m_Legend.Add(legendItem4);
			m_Legend.Add(legendItem5);
			m_Legend.Add(legendItem6);
			m_Legend.Add(legendItem7);
			m_Legend.Add(legendItem8);
		}

		/// <summary>
		/// Rebuilds the localised button captions and the setup dialog's list entries, but only
		/// when the device language differs from the one used last time. Requires m_SetupDlg to
		/// exist, which OnLoad guarantees by creating it first.
		/// </summary>
		private void InternationalificationizeText() {

			if (m_PrevLanguage != (int)m_TickLoop.m_JalreRo.CurrentLanguage)
			{
				// Each caption is looked up with the button's Name as the key, then invalidated
				// because PictureButton draws its own text.
				buAutoY.Text = Globalization.Lang.GetString(buAutoY.Name);
				buAutoY.Invalidate();
				buCursor.Text = Globalization.Lang.GetString(buCursor.Name);
				buCursor.Invalidate();
				buGoto.Text = Globalization.Lang.GetString(buGoto.Name);
				buGoto.Invalidate();
				buNext.Text = Globalization.Lang.GetString(buNext.Name);
				buNext.Invalidate();
				buNow.Text = Globalization.Lang.GetString(buNow.Name);
				buNow.Invalidate();
				buPrev.Text = Globalization.Lang.GetString(buPrev.Name);
				buPrev.Invalidate();
				buSetup.Text = Globalization.Lang.GetString(buSetup.Name);
				buSetup.Invalidate();
				buZoom.Text = Globalization.Lang.GetString(buZoom.Name);
				buZoom.Invalidate();

				// Setup Dialog
				this.m_SetupDlg.listColorScheme.Items.Clear();
				// Entry order matters: the selected index is the ColorScheme value, so 0 is light
				// and 1 is dark.
				this.m_SetupDlg.listColorScheme.Items.Add(Globalization.Lang.GetString("LIGHT"));
				this.m_SetupDlg.listColorScheme.Items.Add(Globalization.Lang.GetString("DARK"));

				this.m_SetupDlg.listRunMode.Items.Clear();
				// Index 0 turns ViewRunMode off and index 1 turns it on, as buSetup_Click maps
				// them.
				this.m_SetupDlg.listRunMode.Items.Add(Globalization.Lang.GetString("OFF"));
				this.m_SetupDlg.listRunMode.Items.Add(Globalization.Lang.GetString("ON"));

				this.m_SetupDlg.listTimespans.Items.Clear();
				// These six entries line up with Graph.XIndex, which buSetup_Click copies to and
				// from SelectedIndex.
				this.m_SetupDlg.listTimespans.Items.Add("1 "+Globalization.Lang.GetString("HOUR"));
				this.m_SetupDlg.listTimespans.Items.Add("2 "+Globalization.Lang.GetString("HOURS"));
				this.m_SetupDlg.listTimespans.Items.Add("4 "+Globalization.Lang.GetString("HOURS"));
				this.m_SetupDlg.listTimespans.Items.Add("8 "+Globalization.Lang.GetString("HOURS"));
				this.m_SetupDlg.listTimespans.Items.Add("12 "+Globalization.Lang.GetString("HOURS"));
				this.m_SetupDlg.listTimespans.Items.Add("24 "+Globalization.Lang.GetString("HOURS"));

				// Recorded only after the lists have been rebuilt, so the next call skips the work
				// unless the language changes again.
				m_PrevLanguage = (int)m_TickLoop.m_JalreRo.CurrentLanguage;
			}
		}

		/// <summary>
		/// Starting the timer here is what begins live sampling. HideTab does not stop the timer;
		/// it only suppresses the periodic redraw through Active.
		/// </summary>
		public void ShowTab() {
			Active = true;
			UpdateTimer.Enabled = true;
			this.BringToFront();
		}

		public void HideTab() {
			Active = false;
		}

		/// <summary>
		/// Rebuilds the series list, legend and colours, and reloads history from the data log when
		/// bReloadData is true or the temperature unit changed. A loading screen is shown for the
		/// whole call and closed at the end.
		/// </summary>
		public void OnLoad(bool bReloadData) {
			LoadingData loadscr = new LoadingData(Globalization.Lang.GetString("LOADING_DATA"));
			loadscr.Show();

			// First call only: creates the setup dialog, sizes all flag arrays from its
			// collections, turns on the first two process variables as defaults and then lets the
			// saved options file overwrite them. Forcing bReloadData here makes sure the first
			// display fetches data.
			if (m_SetupDlg == null) {
				bReloadData = true;
				m_SetupDlg = new GraphSetup(m_TickLoop.m_JalreRo);
				m_bProcVar = new bool[m_SetupDlg.m_pvProcVar.Count];
				m_bSetpoint = new bool[m_SetupDlg.m_pvSetpoint.Count];
				m_bThrottle = new bool[m_SetupDlg.m_pvThrottle.Count];
				m_bMonitor = new bool[m_SetupDlg.m_Monitor.Count];
				m_bThermAlarm = new bool[m_SetupDlg.m_ThermAlarm.Count];

  			m_bICProcVar = new bool[m_SetupDlg.m_icProcVar.Count];
  			m_bICSetpoint = new bool[m_SetupDlg.m_icSetpoint.Count];
  			m_bICThrottle = new bool[m_SetupDlg.m_icThrottle.Count];
    
				// These defaults survive only if the options file is missing or cannot be read as
				// far as the PV flags.
				m_bProcVar[0] = true;  m_bProcVar[1] = true;

				LoadGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);
			}

			// Runs after the dialog exists, because it fills dialog lists as well as the button
			// captions.
			InternationalificationizeText();

			// The sample interval grows with the span. XSpan 1 gives 6000 ms and XSpan 24 gives
			// 144000 ms, so a full window holds the same number of ticks either way (3600 s / 6 s
			// = 86400 s / 144 s = 600).
			UpdateTimer.Interval = 6000 * Graph.XSpan;

			// Leaving zoom or Auto Y first puts the saved X and Y limits back before the window is
			// tested and the data is fetched.
			if (bZoom || bAutoY) {  // this automatically handles the Y restore (buttons reset)
				this.buZoom_Click(null, null);
			}

			// Live means the current time lies inside the window, inclusive at both ends. Only
			// then does the timer append samples.
			if (DateTime.Now.CompareTo(Graph.XMinDate) >= 0 && DateTime.Now.CompareTo(Graph.XMaxDate) <= 0)
				m_bLiveData = true;
			else
				m_bLiveData = false;

			UpdateTitleText();

			Application.DoEvents();

			// The window is widened by 2 minutes 30 seconds on each side for the data log query.
			// Note the names: first is the later bound and last is the earlier one, and they are
			// passed to LoadPlotData as (last, first).
			DateTime first = Graph.XMaxDate + new TimeSpan(0, 2, 30);
			DateTime last = Graph.XMinDate - new TimeSpan(0, 2, 30);
			Collection<LOG_TYPE> types = new Collection<LOG_TYPE>();
			Collection<byte> indexes = new Collection<byte>();
			Collection<Color> colors = new Collection<Color>();
			Collection<DateTime> timestamps;
			Collection<float>[] dataPlots;
			Collection<float> runModes;

			// types, indexes, colors and m_Names are filled in step, so position n in each
			// describes the same series. UpdateTimer_Tick relies on this exact order.
			m_Names.Clear();

			byte i;
			// Within each channel, PV, SP and TH are added in that order. The loop also indexes
			// the SP and TH arrays by the PV count, so all three arrays must be the same size.
			for (i = 0; i < m_SetupDlg.m_pvProcVar.Count; i++) {
				if (m_bProcVar[i]) {
					types.Add(LOG_TYPE.PV);
					indexes.Add(i);
					colors.Add(GetPVColor(i));
					m_Names.Add("PV: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
				}
				if (m_bSetpoint[i]) {
					types.Add(LOG_TYPE.SP);
					indexes.Add(i);
					colors.Add(GetSPColor(i));
					m_Names.Add("SP: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
				}
				if (m_bThrottle[i]) {
					types.Add(LOG_TYPE.TH);
					indexes.Add(i);
					colors.Add(GetTHColor(i));
					m_Names.Add("TH: " + m_TickLoop.m_JalreRo.m_AIConfig[i].name);
				}
			}
			for (i = 0; i < m_SetupDlg.m_Monitor.Count; i++) {
				if (m_bMonitor[i]) {
					types.Add(LOG_TYPE.MON);
					indexes.Add(i);
					colors.Add(GetMONColor(i));
					// Monitor channel i reads its name from m_AIConfig entry i+12, the same offset
					// UpdateTimer_Tick uses for temperature conversion.
					m_Names.Add(m_TickLoop.m_JalreRo.m_AIConfig[i+12].name);
				}
			}
			for (i = 0; i < m_SetupDlg.m_icProcVar.Count; i++) {
    	  if (m_bICProcVar[i]) {
    	    types.Add(LOG_TYPE.IC_PV);
    	    indexes.Add(i);
    	    colors.Add(GetICPVColor(i));
    	    // IC channel i uses m_AIConfig entry i+4, so IC channels occupy entries 4 to 7, after
    	    // the four process variables.
    	    m_Names.Add("PV: " + m_TickLoop.m_JalreRo.m_AIConfig[i+4].name);
    	  }
    	  if (m_bICSetpoint[i]) {
    	    types.Add(LOG_TYPE.IC_SP);
    	    indexes.Add(i);
    	    colors.Add(GetICSPColor(i));
    	    m_Names.Add("SP: " + m_TickLoop.m_JalreRo.m_AIConfig[i+4].name);
    	  }
    	  if (m_bICThrottle[i]) {
    	    types.Add(LOG_TYPE.IC_TH);
    	    indexes.Add(i);
    	    colors.Add(GetICTHColor(i));
    	    m_Names.Add("TH: " + m_TickLoop.m_JalreRo.m_AIConfig[i+4].name);
    	  }

    	}
			for (int x=0; x < 4; x ++) {
				for (byte y=0; y<8; y++) {
					if (m_bRefrigInfo[x,y]) {
						// The log type value is offset by the system number, so system 2 is
						// REFRIGERATION+2, and indexes carries the reading number y.
						types.Add(LOG_TYPE.REFRIGERATION + (byte)x);
						indexes.Add(y);
						colors.Add(GetRefrigColor(x, y));
						string name = "";
						// The "x:" system prefix is only added when more than one refrigeration
						// system exists, to tell their labels apart.
						if (m_TickLoop.m_JalreRo.NumRefrigSystems() > 1)
							name = x.ToString() + ":";
						m_Names.Add(name + RefrigNames[y]);
					}
				}
			}

			for (i = 0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
				if (m_bThermAlarm[i]) {
					types.Add(LOG_TYPE.TA);
					indexes.Add(i);
					colors.Add(GetTAColor(i));
					// Alarm labels are numbered from 1, so index 0 shows as THERM_ALARM followed
					// by 1.
					m_Names.Add(Globalization.Lang.GetString("THERM_ALARM")+(i+1));
				}
			}

			int firstLabel;
			int lastLabel;
			// Fewer series than labels are centred in the row. With 3 series, firstLabel is 4-1=3
			// and lastLabel is 3+2=5, so labels 3 to 5 are used. With 0 series, first 4 and last 3
			// show nothing. With 8 or more, all eight labels are used and any extra series get no
			// label.
			if (types.Count < m_Legend.Count) {
				firstLabel = ((4 - types.Count/2));
				lastLabel = (3 + ((types.Count + 1)/2));
			} else {
				firstLabel = 0;
				lastLabel = m_Legend.Count - 1;
			}
		
			// colors and m_Names are indexed relative to firstLabel, so the leftmost visible label
			// shows series 0.
			for (i=0; i < m_Legend.Count; i++) {
				// CRAZY HACK
				if (i >= firstLabel && i <= lastLabel) {
					m_Legend[i].BackColor = Graph.colBackground;
					m_Legend[i].ForeColor = colors[i-firstLabel];
					m_Legend[i].Text = m_Names[i-firstLabel];
					m_Legend[i].Show();
					m_Legend[i].Refresh();
				} else {
					m_Legend[i].Hide();
				}
			}

			// Colours are replaced on every call, even when no data is reloaded, so a scheme
			// change alone recolours the existing plots.
			Graph.m_PlotColors = colors;

			// Only this branch replaces the timestamps, plots and run-mode series. Otherwise Graph
			// keeps its existing arrays with the new colours and legend.
			if (bReloadData || m_LastTempChar != m_TickLoop.m_JalreRo.m_chTempChar) {
				m_LastTempChar = m_TickLoop.m_JalreRo.m_chTempChar;
				m_TickLoop.DataLog.LoadPlotData(last, first, types, indexes, out timestamps, out dataPlots, out runModes);
				Graph.m_Timestamps = timestamps;
				Graph.m_DataPlots = dataPlots;
				Graph.m_RunModeDataPlots = runModes;
			}

			// RedrawGraphArea plus Invalidate and Update forces a full synchronous repaint before
			// the loading screen closes.
			Graph.RedrawGraphArea = true;

			Graph.Invalidate();
			Graph.Update();

			loadscr.Close();
		}

		/// <summary>
		/// Appends one live sample per enabled series while this control is visible and the window
		/// covers now. Plots are addressed by a running plotIndex, so the loops must visit series
		/// in exactly the order OnLoad listed them, or values would land in the wrong plot.
		/// </summary>
		private void UpdateTimer_Tick(object sender, System.EventArgs e) {
			if (this.Visible && m_bLiveData) {
				// One timestamp per tick. Each enabled series and the run-mode list also get
				// exactly one value below, which keeps all the lists the same length.
				Graph.m_Timestamps.Add(DateTime.Now);
				int plotIndex = 0;
				byte i;
				for (i = 0; i < m_SetupDlg.m_pvProcVar.Count; i++) {
					if (m_bProcVar[i])
						Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.GetPV(i), i));
					if (m_bSetpoint[i])
						Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.GetSP(i), i));
					if (m_bThrottle[i])
						Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.GetDisplayThrottle(i));
				}					
				for (i=0; i < m_SetupDlg.m_Monitor.Count; i++) {
					if (m_bMonitor[i])
						Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.GetMON(i), (byte)(i+12)));
				}					
				for (i = 0; i < m_SetupDlg.m_icProcVar.Count; i++) {
        	if (m_bICProcVar[i])
        		Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.GetPV((byte)(i+4)), (byte)(i+4)));
        	if (m_bICSetpoint[i])
        		Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.GetSP((byte)(i+4)), (byte)(i+4)));
        	if (m_bICThrottle[i])
        		Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.GetDisplayThrottle((byte)(i+4)));
		    }
				for (int x=0; x < 4; x ++) {
					for (int y=0; y<8; y++) {
						if (m_bRefrigInfo[x,y]) {
							// Readings 0 to 3 are taken from m_fXdcrValue without conversion.
							// Readings 4 to 7 come from m_fTCData and are converted with channel
							// index 0.
							if (y < 4)
								Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.m_fXdcrValue[x][y]);
							else
								Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.m_fTCData[x][y], (byte)0));
						}
					}
				}
				for (i = 0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
					if (m_bThermAlarm[i])
						Graph.m_DataPlots[plotIndex ++].Add(m_TickLoop.m_JalreRo.CelToFar(m_TickLoop.m_JalreRo.m_nTATemp[i], (byte)0));
				}

        // The run mode is stored as a float so it can share Graph's plotting path, and it is added
        // on every tick whether or not ViewRunMode is on.
        Graph.m_RunModeDataPlots.Add((float)(byte)m_TickLoop.m_JalreRo.GetRunMode());

				// While the user drags or a zoom box is active, the view is left untouched.
				if (!Graph.bDragging && !bZoom) {
					// Once now passes the right edge, buNow_Click moves the window forward.
					if (DateTime.Now > Graph.XMaxDate) {
						this.buNow_Click(null, null);
					} else {
						// Redraw counts 0, 1, 2, then redraws on the tick where it reaches 3 and
						// resets to 0. The graph area is therefore repainted on every fourth tick,
						// and only while the tab is active.
						if( Active && ((Redraw % 4)==3) ) {
							if (Graph.Enabled) {
								Graph.RedrawGraphArea = true;
								UpdateTitleText();
								Graph.Invalidate();
							}
							Redraw = 0;
						} else
							Redraw ++;
					}
				}
			}
		}

		/// <summary>
		/// Acts only when now lies outside the window. The window is moved to end at the next
		/// boundary. A non-live view reloads its history; a live one keeps its data and lets Graph
		/// trim it.
		/// </summary>
		private void buNow_Click(object sender, System.EventArgs e) {
			if (DateTime.Now >= Graph.XMaxDate || DateTime.Now <= Graph.XMinDate) {
				RecalcNowSpan();
				if (!m_bLiveData)
					this.OnLoad(true);
				else {
					Graph.TrimData();
					Graph.Invalidate();
				}
			}
		}

		/// <summary>
		/// Moves the right edge to the next half-hour when XIndex is 0, and to the next hour
		/// otherwise, then lets Graph recompute the span from it. At 10:17:42 the seconds are
		/// dropped to give 10:17; XIndex 0 then adds 13 minutes for 10:30, and any other index adds
		/// 43 minutes for 11:00.
		/// </summary>
		public void RecalcNowSpan() {
			Graph.XMaxDate = DateTime.Now;
			Graph.XMaxDate -= new TimeSpan(0, 0, Graph.XMaxDate.Second);
			// On an exact boundary a full step is still added. For XIndex 0, 10:30 gives 30-0=30
			// minutes and so 11:00, which keeps now strictly before the right edge.
			if (Graph.XIndex == 0)
				Graph.XMaxDate += new TimeSpan(0, 30-((Graph.XMaxDate.Minute % 30)), 0);
			else
				Graph.XMaxDate += new TimeSpan(0, 60-(Graph.XMaxDate.Minute), 0);
			Graph.RecalcSpan();
		}

		/// <summary>
		/// Fills the setup dialog from the current state, shows it modally, and on OK copies the
		/// choices back, noting whether a data reload is needed. The graph is disabled while the
		/// dialog is open and re-enabled on either outcome.
		/// </summary>
		private void buSetup_Click(object sender, System.EventArgs e) {
			Graph.Enabled = false;

			// weird, but this is all we have to do to get the restore values since we are
			// not zoomed or y-skewed
			m_SetupDlg.textMinY.Text = (bAutoY || bZoom) ? (m_fRestoreYMin).ToString() : (Graph.YMin).ToString();
			m_SetupDlg.textMaxY.Text = (bAutoY || bZoom) ? (m_fRestoreYMax).ToString() : (Graph.YMax).ToString();
			m_SetupDlg.buGetLimits.Enabled = (bAutoY || bZoom) ? true : false;
			m_SetupDlg.listRunMode.SelectedIndex = (Graph.ViewRunMode ? 1 : 0);

			// must do this here in order to preserve current limits
			if (bAutoY || bZoom) {
				// The temporary limits are handed to the dialog now, because the OK path below
				// restores the normal ones before reading the dialog back.
				m_SetupDlg.m_ZoomedMax = Graph.YMax.ToString();
				m_SetupDlg.m_ZoomedMin = Graph.YMin.ToString();
			}

			m_SetupDlg.listColorScheme.SelectedIndex = Graph.ColorScheme;
			m_SetupDlg.listTimespans.SelectedIndex = Graph.XIndex;

			int i;
      for (i = 0; i < m_SetupDlg.m_pvPanel.Count; i++) {
        
        // An unconfigured input (nType 0) has its panel hidden and all three of its boxes cleared.
        // The copy-back after OK then turns its series off.
        if (m_TickLoop.m_JalreRo.m_AIConfig[i].nType == 0) { // input not configured and checkbox panel to be hidden
          m_SetupDlg.m_pvPanel[i].Hide();
          m_SetupDlg.m_pvProcVar[i].Checked = false;
          m_SetupDlg.m_pvSetpoint[i].Checked = false;
          m_SetupDlg.m_pvThrottle[i].Checked = false;
        } else {
          m_SetupDlg.m_pvPanel[i].Show();
          m_SetupDlg.m_pvProcVar[i].Checked = m_bProcVar[i];
          m_SetupDlg.m_pvSetpoint[i].Checked = m_bSetpoint[i];
          m_SetupDlg.m_pvThrottle[i].Checked = m_bThrottle[i];
        }
      }
      m_SetupDlg.pv1Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[0].name;
      m_SetupDlg.pv2Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[1].name;
      m_SetupDlg.pv3Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[2].name;
      m_SetupDlg.pv4Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[3].name;

      for (i = 0; i < m_SetupDlg.m_icPanel.Count; i++) {
        // IC panels follow the same rule, using m_AIConfig entries 4 to 7.
        if (m_TickLoop.m_JalreRo.m_AIConfig[i+4].nType == 0) { // input not configured
          m_SetupDlg.m_icPanel[i].Hide();
          m_SetupDlg.m_icProcVar[i].Checked = false;
          m_SetupDlg.m_icSetpoint[i].Checked = false;
          m_SetupDlg.m_icThrottle[i].Checked = false;
        } else {
          m_SetupDlg.m_icPanel[i].Show();
          m_SetupDlg.m_icProcVar[i].Checked = m_bICProcVar[i];
          m_SetupDlg.m_icSetpoint[i].Checked = m_bICSetpoint[i];
          m_SetupDlg.m_icThrottle[i].Checked = m_bICThrottle[i];
        }
      }
      m_SetupDlg.ic1Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[4].name;
      m_SetupDlg.ic2Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[5].name;
      m_SetupDlg.ic3Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[6].name;
      m_SetupDlg.ic4Label.Text = m_TickLoop.m_JalreRo.m_AIConfig[7].name;

			bool bMonitorExist = false;
			// Monitors without a valid input are hidden and unchecked. bMonitorExist records
			// whether the monitor tab is worth showing.
			for (i=0; i < m_SetupDlg.m_Monitor.Count; i++) {
				if(m_TickLoop.m_JalreRo.GetMONValid(i))
				{
					m_SetupDlg.m_Monitor[i].Show();
					bMonitorExist = true;
					m_SetupDlg.m_Monitor[i].Checked = m_bMonitor[i];
				} else {
					m_SetupDlg.m_Monitor[i].Hide();
					m_SetupDlg.m_Monitor[i].Checked = false;
				}
				m_SetupDlg.m_Monitor[i].Text = m_TickLoop.m_JalreRo.m_AIConfig[i+12].name;
			}

			bool bTAExist = false;
			for (i=0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
				// Thermal alarm boxes are shown only where TBus reports that alarm as present.
				if (m_TickLoop.TBus.m_bTA[i] == false) {
					m_SetupDlg.m_ThermAlarm[i].Hide();
					m_SetupDlg.m_ThermAlarm[i].Checked = false;
				} else {
					m_SetupDlg.m_ThermAlarm[i].Show();
					bTAExist = true;
					m_SetupDlg.m_ThermAlarm[i].Checked = m_bThermAlarm[i];
				}
			}

			// HACK
			int prevSelect = m_SetupDlg.tabControl1.SelectedIndex;
			// The tab set is rebuilt on every open so it matches the current device. The previous
			// selection index is reapplied afterwards, so it refers to a position, not a
			// particular tab.
			m_SetupDlg.tabControl1.TabPages.Clear();
			m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabView);
			m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabControlSel);
      // The internal-channel (IC) tab is only offered at FACTORY access level or above.
      if ((byte)m_TickLoop.m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY)
			  m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabIntChannels);
			if (bMonitorExist)
				m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabMonitorSel);
			if (m_TickLoop.m_JalreRo.RefrigSystemExists()) {
				m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabRefrigInfo);
				for (i=0; i<4; i++) {
					// A system's selector is enabled only when its high-side or low-side value in
					// m_RFConfig is non-zero. The refrigeration flags are copied into the dialog
					// either way.
					m_SetupDlg.m_CMSel[i].Enabled = ((m_TickLoop.m_JalreRo.m_RFConfig.hscpsr[i] != 0x00) || (m_TickLoop.m_JalreRo.m_RFConfig.lscpsr[i] != 0x00));
					for (byte j=0; j<8; j++)
						m_SetupDlg.m_bRefrigInfo[i,j] = m_bRefrigInfo[i,j];
				}
			}
			if (bTAExist)
				m_SetupDlg.tabControl1.TabPages.Add(m_SetupDlg.tabThermAlarms);
			m_SetupDlg.tabControl1.SelectedIndex = prevSelect;

			// Every path through OK ends with the options being saved, whether or not anything
			// changed.
			if (m_SetupDlg.ShowDialog() == DialogResult.OK) {
				bool bReload = false;
				bool bColorChange = false;

				// Zoom and Auto Y are undone before the new settings apply, and the navigation
				// buttons are re-enabled and repainted.
				if (bZoom || bAutoY)
					this.buZoom_Click(null, null);
				bAutoY = false;
				bZoom = false;
				buZoom.Enabled = false;
				buNext.Enabled = true;
				buPrev.Enabled = true;
				buNow.Enabled = true;
				buGoto.Enabled = true;
				buZoom.Invalidate();
				buNext.Invalidate();
				buPrev.Invalidate();
				buNow.Invalidate();
				buGoto.Invalidate();

        int prevMode = Graph.ViewRunMode ? 1 : 0;
        if (prevMode != m_SetupDlg.listRunMode.SelectedIndex)
				    Graph.ViewRunMode = ((m_SetupDlg.listRunMode.SelectedIndex == 0) ? false : true);
				
				if (Graph.ColorScheme != m_SetupDlg.listColorScheme.SelectedIndex) {
					Graph.ColorScheme = m_SetupDlg.listColorScheme.SelectedIndex;
					bColorChange = true;
				}

				// The Y limit texts are parsed through the localised parser, and a change in
				// either limit sets bReload.
				if (Graph.YMin != (Globalization.Lang.ParseFloat(m_SetupDlg.textMinY.Text))) {
					Graph.YMin = Globalization.Lang.ParseFloat(m_SetupDlg.textMinY.Text);
					bReload = true;
				}
				if (Graph.YMax != Globalization.Lang.ParseFloat(m_SetupDlg.textMaxY.Text)) {
					Graph.YMax = Globalization.Lang.ParseFloat(m_SetupDlg.textMaxY.Text);
					bReload = true;
				}
				// Reversed limits are swapped, so entering 50 for the minimum and 20 for the
				// maximum gives 20 to 50.
				if (Graph.YMin > Graph.YMax) {
					float temp = Graph.YMin;
					Graph.YMin = Graph.YMax;
					Graph.YMax = temp;
				}
				// Equal limits are separated by 0.1, so 30 and 30 become 30 and 30.1.
				if (Graph.YMin == Graph.YMax)
					Graph.YMax += (float).1;

				if (Graph.XIndex != m_SetupDlg.listTimespans.SelectedIndex) {
					Graph.XIndex = m_SetupDlg.listTimespans.SelectedIndex;
					bReload = true;
				}

				// Each flag that differs from its checkbox is copied and marks a reload. Hidden
				// panels were unchecked above, so their series end up off.
				for (i = 0; i < m_SetupDlg.m_pvPanel.Count; i++) {
				    
					if (m_bProcVar[i] != m_SetupDlg.m_pvProcVar[i].Checked) {
						m_bProcVar[i] = m_SetupDlg.m_pvProcVar[i].Checked;							
						bReload = true;
					}
					if (m_bSetpoint[i] != m_SetupDlg.m_pvSetpoint[i].Checked) {
						m_bSetpoint[i] = m_SetupDlg.m_pvSetpoint[i].Checked;							
						bReload = true;
					}
					if (m_bThrottle[i] != m_SetupDlg.m_pvThrottle[i].Checked) {
						m_bThrottle[i] = m_SetupDlg.m_pvThrottle[i].Checked;							
						bReload = true;
					}
				}
				for (i=0; i < m_SetupDlg.m_Monitor.Count; i++) {
					if (m_bMonitor[i] != m_SetupDlg.m_Monitor[i].Checked) {
						m_bMonitor[i] = m_SetupDlg.m_Monitor[i].Checked;							
						bReload = true;
					}
				}
				for (i = 0; i < m_SetupDlg.m_icPanel.Count; i++) {
				    // Below FACTORY access the IC tab was not shown, so its boxes are ignored and
				    // any IC series still on is switched off, forcing a reload.
				    if ((byte)m_TickLoop.m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY) {
					if (m_bICProcVar[i] != m_SetupDlg.m_icProcVar[i].Checked) {
						m_bICProcVar[i] = m_SetupDlg.m_icProcVar[i].Checked;							
						bReload = true;
					}
					if (m_bICSetpoint[i] != m_SetupDlg.m_icSetpoint[i].Checked) {
						m_bICSetpoint[i] = m_SetupDlg.m_icSetpoint[i].Checked;							
						bReload = true;
					}
					if (m_bICThrottle[i] != m_SetupDlg.m_icThrottle[i].Checked) {
						m_bICThrottle[i] = m_SetupDlg.m_icThrottle[i].Checked;							
						bReload = true;
					}
        }
        else { // commercial, so disable IC graphing
            if (m_bICProcVar[i])
            {
          m_bICProcVar[i] = false;							
          bReload = true;
        }
            if (m_bICSetpoint[i])
            {
          m_bICSetpoint[i] = false;							
          bReload = true;
        }
            if (m_bICThrottle[i])
            {
          m_bICThrottle[i] = false;							
          bReload = true;
        }
        }
				}
				for (int x=0; x < 4; x ++) {
					for (int y=0; y<8; y++) {
						// Selections for a system whose selector is disabled are cleared rather
						// than copied.
						if (m_SetupDlg.m_CMSel[x].Enabled) {
							if (m_bRefrigInfo[x,y] != m_SetupDlg.m_bRefrigInfo[x,y]) {
								m_bRefrigInfo[x,y] = m_SetupDlg.m_bRefrigInfo[x,y];
								bReload = true;
							}
						} else if (m_bRefrigInfo[x,y]) {
							m_bRefrigInfo[x,y] = false;
							bReload = true;
						}
					}
				}
				for (i=0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
					if (m_bThermAlarm[i] != m_SetupDlg.m_ThermAlarm[i].Checked) {
						m_bThermAlarm[i] = m_SetupDlg.m_ThermAlarm[i].Checked;							
						bReload = true;
					}
				}

        // A colour-only change still runs OnLoad, but with bReload false it only recolours and
        // relabels without querying the data log.
        if (bColorChange || bReload)
				    OnLoad(bReload);
				SaveGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);

				// The sample interval follows the span chosen in the dialog.
				UpdateTimer.Interval = 6000 * Graph.XSpan;

			}
			Graph.Enabled = true;
		}	

		/// <summary>
		/// Steps back one span: the old left edge becomes the new right edge, and Graph recomputes
		/// the left edge before the history is reloaded.
		/// </summary>
		private void buPrev_Click(object sender, System.EventArgs e) {
			Graph.XMaxDate = Graph.XMinDate;
			Graph.RecalcSpan();
			OnLoad(true);
		}

		/// <summary>
		/// Steps forward one span width. A window from 08:00 to 12:00 gets a right edge of 16:00,
		/// and Graph recomputes the left edge from it.
		/// </summary>
		private void buNext_Click(object sender, System.EventArgs e) {
			Graph.XMaxDate += Graph.XMaxDate - Graph.XMinDate;
			Graph.RecalcSpan();
			OnLoad(true);
		}

    /// <summary>
    /// Opens the date picker at the centre of the current window, then shifts both edges by the
    /// difference between the chosen time and that centre, so the chosen time becomes the new
    /// centre and the span width is kept.
    /// </summary>
    private void buGoto_Click(object sender, System.EventArgs e) {
			long center = (Graph.XMinDate.Ticks + Graph.XMaxDate.Ticks)/2;
			
			DateTime last = new DateTime(center);
			DateTimeSelector selector = new DateTimeSelector(last, false, this.m_TickLoop.m_JalreRo);
      selector.Title = Globalization.Lang.GetString("SELECT_DATE");
			if (selector.ShowDialog() == DialogResult.OK) {
				// For a window from 08:00 to 12:00 the centre is 10:00. Picking 15:00 shifts both
				// edges by 5 hours, to 13:00 to 18:00.
				TimeSpan shift = selector.ChosenDateTime.Subtract(last);
				Graph.XMinDate += shift;
				Graph.XMaxDate += shift;
				OnLoad(true);
			}
      selector.Dispose();
    }

		/// <summary>
		/// Reads options in exactly the field order SaveGraphOptions writes them, with the flag
		/// counts taken from the setup dialog. Any exception is logged and reading stops there, so
		/// fields already read stay applied and the rest keep their prior values.
		/// </summary>
		private void LoadGraphOptions(string filename) {
			try {
				// FileShare.None blocks any other opener while the file is read.
				using (FileStream fs = new FileStream( filename, FileMode.Open, FileAccess.Read, FileShare.None)) {
					using (BinaryReader br = new BinaryReader(fs)) {
						// The version is read first but only consulted for the two trailing
						// fields.
						int version = br.ReadInt32();
						Graph.XIndex = br.ReadInt32();
						Graph.XMax = br.ReadInt64();
						Graph.XMin = br.ReadInt64();
						Graph.YMax = br.ReadSingle();
						Graph.YMin = br.ReadSingle();
            int i;
						for (i = 0; i < this.m_SetupDlg.m_pvProcVar.Count; i++) {
							m_bProcVar[i] = br.ReadBoolean();
							m_bSetpoint[i] = br.ReadBoolean();
							m_bThrottle[i] = br.ReadBoolean();
						}
						for (i=0; i < m_SetupDlg.m_Monitor.Count; i++) {
							m_bMonitor[i] = br.ReadBoolean();
						}
						for (i = 0; i < this.m_SetupDlg.m_icProcVar.Count; i++) {
							m_bICProcVar[i] = br.ReadBoolean();
							m_bICSetpoint[i] = br.ReadBoolean();
							m_bICThrottle[i] = br.ReadBoolean();
						}
						for (i=0; i < 4; i++) {
							for (int j=0; j<8; j++)
								m_bRefrigInfo[i,j] = br.ReadBoolean();
						}
						for (i=0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
							m_bThermAlarm[i] = br.ReadBoolean();
						}
						// The colour scheme is read only from files written at version 0x40000002
						// or later.
						if (version >= 0x40000002)
							Graph.ColorScheme = br.ReadInt32();
						if (version >= GraphOptionsVersion)
            Graph.ViewRunMode = br.ReadBoolean();
						br.Close();
					}
					fs.Close();
				}
			} catch (Exception e) {
				// A missing, locked or truncated file is not treated as an error for the caller;
				// the exception is only logged.
				GlobalMethods.LogException(e);
				// bail if any file problems
			}
		}
		/// <summary>
		/// Writes the current view and every selection flag as a binary file in the layout
		/// LoadGraphOptions expects. It always writes the newest version, including the colour
		/// scheme and run-mode fields. Failures are logged and not rethrown.
		/// </summary>
		private void SaveGraphOptions(string filename) {
			try {
				using (FileStream fs = new FileStream( filename, FileMode.Create, FileAccess.Write, FileShare.None)) {
					using (BinaryWriter bw = new BinaryWriter(fs)) {
						// The version must stay the first value written, because LoadGraphOptions
						// uses it to decide whether the trailing fields exist.
						bw.Write(GraphOptionsVersion);
						bw.Write(Graph.XIndex);
						bw.Write(Graph.XMax);
						bw.Write(Graph.XMin);
						bw.Write(Graph.YMax);
						bw.Write(Graph.YMin);
						int i;
						for (i = 0; i < this.m_SetupDlg.m_pvProcVar.Count; i++) {
							bw.Write(m_bProcVar[i]);
							bw.Write(m_bSetpoint[i]);
							bw.Write(m_bThrottle[i]);
						}
						for (i=0; i < m_SetupDlg.m_Monitor.Count; i++) {
							bw.Write(m_bMonitor[i]);
						}
						for (i = 0; i < this.m_SetupDlg.m_icProcVar.Count; i++) {
							bw.Write(m_bICProcVar[i]);
							bw.Write(m_bICSetpoint[i]);
							bw.Write(m_bICThrottle[i]);
						}
						for (i=0; i < 4; i++) {
							for (int j=0; j<8; j++)
								bw.Write(m_bRefrigInfo[i,j]);
						}
						for (i=0; i < m_SetupDlg.m_ThermAlarm.Count; i++) {
							bw.Write(m_bThermAlarm[i]);
						}
						// These two fields must stay last so that files from older versions, which
						// stop before them, still load.
						bw.Write(Graph.ColorScheme);
            bw.Write(Graph.ViewRunMode);
						bw.Close();
					}
					fs.Close();
				}
			} catch (Exception e) {
				GlobalMethods.LogException(e);
				// bail if any file problems
			}
		}

		/// <summary>
		/// Rescales Y to the data's extremes with a margin of 5 on each side. A data maximum of
		/// 72.6 rounds to 73 and gives 78; a minimum of 40.4 rounds to 40 and gives 35. Math.Round
		/// rounds halves to even, so 72.5 becomes 72.
		/// </summary>
		private void buAutoY_Click(object sender, System.EventArgs e) {
			// Restore limits are captured only on entering the first temporary mode, so repeated
			// Auto Y clicks or a zoom followed by Auto Y still return to the original limits.
			if (!bAutoY && !bZoom) {
				m_fRestoreYMax = Graph.YMax;
				m_fRestoreYMin = Graph.YMin;
			}
			bAutoY = true;
			buZoom.Enabled = true;
			buZoom.Invalidate();
			Graph.YMax = (float)(Math.Round(Graph.m_fMaxYValue) + 5);
			Graph.YMin = (float)(Math.Round(Graph.m_fMinYValue) - 5);
			UpdateTitleText();
			Graph.Invalidate();
		}

		/// <summary>
		/// Undoes zoom and Auto Y. A zoom also gets its X window back and its navigation buttons
		/// re-enabled. Other handlers call this with null arguments to leave those modes, and it
		/// does nothing when neither mode is active.
		/// </summary>
		private void buZoom_Click(object sender, System.EventArgs e) {
			if (bZoom) { // will from a click from other button leaving skewed limits on X axis
				Graph.XMaxDate = m_fRestoreXMax;
				Graph.XMinDate = m_fRestoreXMin;
					
				buNext.Enabled = true;
				buPrev.Enabled = true;
				buNow.Enabled = true;
				buGoto.Enabled = true;
				buNext.Invalidate();
				buPrev.Invalidate();
				buNow.Invalidate();
				buGoto.Invalidate();
			}
			// Y is restored for either mode, and both flags are cleared together, so the restore
			// values are captured again the next time either mode is entered.
			if (bAutoY || bZoom) {
				Graph.YMax = m_fRestoreYMax;
				Graph.YMin = m_fRestoreYMin;
				bAutoY = false;
				bZoom = false;
				buZoom.Enabled = false;
				buZoom.Invalidate();
				UpdateTitleText();
				Graph.Invalidate();
			}
		}

		/// <summary>
		/// Applies an arbitrary X and Y box and locks out time navigation until Restore is pressed,
		/// because Prev, Next, Now and Goto would act on the zoomed X window.
		/// </summary>
		public void ZoomBox(DateTime xmin, float ymin, DateTime xmax, float ymax) {
			// Y restore limits are taken only if neither temporary mode is active yet. X restore
			// limits are taken only if no zoom is active, so nested zooms still return to the
			// first window.
			if (!bAutoY && !bZoom) {
				m_fRestoreYMax = Graph.YMax;
				m_fRestoreYMin = Graph.YMin;
			}
			if (!bZoom) {
				m_fRestoreXMax = Graph.XMaxDate;
				m_fRestoreXMin = Graph.XMinDate;
			}
			
			bZoom = true;
			buZoom.Enabled = true;

			buNext.Enabled = false;
			buPrev.Enabled = false;
			buNow.Enabled = false;
			buGoto.Enabled = false;
			buZoom.Invalidate();
			buNext.Invalidate();
			buPrev.Invalidate();
			buNow.Invalidate();
			buGoto.Invalidate();

			Graph.YMax = ymax;
			Graph.YMin = ymin;
			Graph.XMaxDate = xmax;
			Graph.XMinDate = xmin;
			UpdateTitleText();
			Graph.Invalidate();
		}

		/// <summary>
		/// Builds the heading from the span, the date range, the mode suffix and a live prefix. The
		/// date range shortens as more of the two ends match.
		/// </summary>
		private void UpdateTitleText() {
			string s = Graph.XSpan.ToString() + " " + Globalization.Lang.GetString("HOUR_GRAPH") + " - ";

			string sDatesRange;
				// Different years show both long dates. A different month or day shows a month-day
				// start and a long end date. The same day shows one long date.
				if (Graph.XMinDate.Year != Graph.XMaxDate.Year)
					sDatesRange = Globalization.Lang.GetLongDateString(Graph.XMinDate) + " " + 
						Globalization.Lang.GetString("TO") + " " + Globalization.Lang.GetLongDateString(Graph.XMaxDate);
				else
				if (Graph.XMinDate.Month != Graph.XMaxDate.Month)
					sDatesRange = Globalization.Lang.GetLongMonthDay(Graph.XMinDate) + " " + 
						Globalization.Lang.GetString("TO") + " " + Globalization.Lang.GetLongDateString(Graph.XMaxDate);
				else
				if (Graph.XMinDate.Day != Graph.XMaxDate.Day)
					sDatesRange = Globalization.Lang.GetLongMonthDay(Graph.XMinDate) + " " + 
						Globalization.Lang.GetString("TO") + " " + Globalization.Lang.GetLongDateString(Graph.XMaxDate);
				else
					sDatesRange = Globalization.Lang.GetLongDateString(Graph.XMinDate);

      s += sDatesRange;
			if (bZoom)
				s+= Globalization.Lang.GetString("ZOOMED");
			else if (bAutoY)
				s += Globalization.Lang.GetString("AUTO_Y");
			// The LIVE prefix is left off while zoomed, even if the zoomed window contains now.
			if (!bZoom && m_bLiveData)			
				s = Globalization.Lang.GetString("LIVE") + " " + s;
			title.Text = s;
		}

    /// <summary>
    /// Toggles Graph's cursor mode through the bCursor property.
    /// </summary>
    private void buCursor_Click(object sender, System.EventArgs e) {
      bCursor = !bCursor;
    }

    /// <summary>
    /// Loads a saved view chosen in the file browser, redraws it with fresh data, then saves it as
    /// the default options file so the choice persists.
    /// </summary>
    public void OnOpenClick() {
			string path = "";
			string[] exts = new string[1] {".gvs"};
			if (FileBrowser.Explorer.Open(FileBrowser.BROWSER_ACCESS.All, exts, m_TickLoop.m_JalreRo, ref path)) {
				// Zoom and Auto Y are cleared first so their restore values do not override the
				// loaded limits.
				if (bZoom || bAutoY)
					this.buZoom_Click(null, null);
				LoadGraphOptions(path);
				OnLoad(true);
				SaveGraphOptions(m_TickLoop.m_JalreRo.DataPath + m_strGraphConfig);
			}
		}

		/// <summary>
		/// The extension of the chosen path, compared in lower case, picks the format: .csv exports
		/// data, .png exports a picture, and anything else saves the view options.
		/// </summary>
		public void OnSaveAsClick() {
			string path = "";
			string[] exts = new string[3] {".gvs", ".csv", ".png"};
			if (FileBrowser.Explorer.Save(FileBrowser.BROWSER_ACCESS.All, exts, m_TickLoop.m_JalreRo, ref path)) {
				if (path.ToLower().EndsWith(".csv")) {
					this.SaveCSVFile(path);
				
				} else if (path.ToLower().EndsWith(".png")) {
					this.SavePNGFile(path);
				} else {
					SaveGraphOptions(path);
				}
			}
		}

		/// <summary>
		/// Renders the graph, title and visible legend labels into one white-backed image that is
		/// as wide as this control and reaches 20 pixels below the legend row.
		/// </summary>
		private void SavePNGFile(string path) {
			using (Bitmap bp = new Bitmap(this.ClientRectangle.Width, this.m_Legend[0].Bottom+20)) {
			using (Graphics g = Graphics.FromImage(bp)) {
				SolidBrush sb = new SolidBrush(Color.White);
				g.FillRectangle(sb, 0, 0, bp.Size.Width, bp.Size.Height);
				// The graph is drawn into its own bitmap through Graph.DrawToBitmap, then copied
				// in at the graph's offset inside this control.
				using (Bitmap b = new Bitmap(this.Graph.ClientRectangle.Width, this.Graph.ClientRectangle.Height)) {
					using (Graphics g2 = Graphics.FromImage(b)) {
						this.Graph.DrawToBitmap(g2);
						g.DrawImage(b, this.Graph.Left, this.Graph.Top);
					}
				}

						Font f = new Font("Tahoma", 12, FontStyle.Bold);
						SolidBrush sb2 = new SolidBrush(Color.Black);
						SizeF titleStringSize = g.MeasureString(this.title.Text, f);
						// The title is centred horizontally across the full image width and drawn
						// in black at its on-screen top.
						int tx = (bp.Size.Width - (int)titleStringSize.Width)/2;
						g.DrawString(this.title.Text, f, sb2, tx, this.title.Top);

						SolidBrush bgSB = new SolidBrush(this.Graph.colBackground);
						// Hidden legend labels are skipped. Each visible one gets the graph
						// background, its text centred in its bounds, and a line in the series
						// colour 6 pixels above its bottom edge, inset 3 pixels at each end.
						for (byte i=0; i < this.m_Legend.Count; i++) {
							if (!m_Legend[i].Visible)
								continue;
							SolidBrush sb3 = new SolidBrush(m_Legend[i].ForeColor);
							Pen darkPen = new Pen(m_Legend[i].ForeColor);
							g.FillRectangle(bgSB, m_Legend[i].Left, m_Legend[i].Top, m_Legend[i].Width, m_Legend[i].Height);
							SizeF stringSize = g.MeasureString(m_Legend[i].Text, m_Legend[i].Font);
							int x = (m_Legend[i].Width - (int)stringSize.Width)/2;
							g.DrawString(m_Legend[i].Text, m_Legend[i].Font, sb3, m_Legend[i].Left+x, 
								m_Legend[i].Top);
							g.DrawLine(darkPen, m_Legend[i].Bounds.Left+3, m_Legend[i].Bounds.Bottom-6, 
								m_Legend[i].Bounds.Right-3, m_Legend[i].Bounds.Bottom-6);
						}
						// The image is written as PNG to the chosen path.
						bp.Save(path, System.Drawing.Imaging.ImageFormat.Png);
			}
			}
		}

		/// <summary>
		/// Writes a header of series names followed by one row per stored timestamp with every
		/// plot's value at that index, to one decimal place. The header loops must follow the same
		/// series order as OnLoad so that columns line up with m_DataPlots.
		/// </summary>
		private void SaveCSVFile(string path) {
			using (System.IO.StreamWriter output = System.IO.File.CreateText(path)) {
				output.Write(Globalization.Lang.GetString("DATE"));
				output.Write(", ");
				output.Write(Globalization.Lang.GetString("TIME"));
				output.Write(", ");
				// Process variable names come straight from m_AIConfig, and SP and TH columns add
				// the localised word after the name.
				for (byte x = 0; x < 4; x ++) {
					if (m_bProcVar[x]) {
						output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x].name + ",");
					} 
					if (m_bSetpoint[x])
						output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x].name + " " + Globalization.Lang.GetString("SETPOINT") + ",");
					if (m_bThrottle[x])
						output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x].name + " " + Globalization.Lang.GetString("THROTTLE") + ",");
				}

				// Monitor columns cover 16 channels, with names from m_AIConfig entries 12 and up.
				for (byte x = 0; x < 16; x ++) {
					if (m_bMonitor[x])
						output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x+12].name + ",");
				}
		
				for (byte x=0; x < 4; x ++) {
					if (m_bICProcVar[x])
	  				output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x+4].name + ",");
					if (m_bICSetpoint[x])
    				output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x+4].name + " " + Globalization.Lang.GetString("SETPOINT") + ",");
					if (m_bICThrottle[x])
    				output.Write(m_TickLoop.m_JalreRo.m_AIConfig[x+4].name + " " + Globalization.Lang.GetString("THROTTLE") + ",");
				}
				for (int x=0; x < 4; x ++) {
					for (byte y=0; y<8; y++) {
						if (m_bRefrigInfo[x,y]) {
							string name = "";
							if (m_TickLoop.m_JalreRo.NumRefrigSystems() > 1)
								name = x.ToString() + ":";
							output.Write(name + RefrigNames[y] + ",");
						}
					}
				}

				for (byte x = 0; x < 4; x ++) {
					if (m_bThermAlarm[x])
						output.Write(Globalization.Lang.GetString("THERM_ALARM")+(x+1).ToString() + ",");
				}

				output.WriteLine("");

				// With no plots or no timestamps only the header line is written. Otherwise every
				// plot is expected to hold at least as many values as there are timestamps.
				if (this.Graph.m_DataPlots.Length > 0 && this.Graph.m_Timestamps.Count > 0) {
					for (int y = 0; y < this.Graph.m_Timestamps.Count; y ++) {
						// The format string writes the date and the time as two comma-separated
						// fields, matching the DATE and TIME header columns, and ends with the
						// separator for the first value.
						output.Write(this.Graph.m_Timestamps[y].ToString("MM/dd/yyyy, HH:mm:ss,"));
						for (int x=0; x < this.Graph.m_DataPlots.Length; x ++) {
							output.Write(this.Graph.m_DataPlots[x][y].ToString("F1") + ",");
						}
						output.WriteLine("");
					}
				}
			}
		}

		private void Print() {
			Printing.DEVMODE dm;
			dm = new Printing.DEVMODE();
			dm.dmSize = System.Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(dm));
			dm.dmOrientation = 0x0001;
			dm.dmPrintQuality = -3;
			dm.dmPaperSize = 9;
	
			uint n;
			Printing.DISPLAY_DEVICE d;
			d = new Printing.DISPLAY_DEVICE();
			d.cb = Marshal.SizeOf(d);
			try {
				for (n=0; Printing.EnumDisplayDevices(null, n, ref d, 0) ; n++) {
					MessageBox.Show(String.Format("{0}, {1}, {2}, {3}, {4}, {5}", 
						n, d.DeviceName, d.DeviceString,  d.StateFlags,  d.DeviceID,  d.DeviceKey)); 
					d.cb = Marshal.SizeOf(d);
				}
			} catch (Exception e) {
				MessageBox.Show(String.Format("{0}", 
					e.ToString())); 
			}
		
			IntPtr hdc;
			Graphics g;

			hdc = Printing.CreateDC("ddi.dll", "", "LPT1", ref dm);
			if (hdc.ToInt32() == 0)
			{
				MessageBox.Show("CreateDC failed, trying LPT2");
				hdc = Printing.CreateDC("ddi.dll", "", "LPT2", ref dm);
			}
			if (hdc.ToInt32() == 0)
			{
				MessageBox.Show("CreateDC failed again");
				return;
			}
			g = Graphics.FromHdc(hdc);

			Printing.DOCINFO di;
			di = new Printing.DOCINFO();
			di.cbSize = System.Runtime.InteropServices.Marshal.SizeOf(di);
			Printing.StartDoc(hdc, ref di);
			Printing.StartPage(hdc);

			g.DrawRectangle(new Pen(Color.Blue), 0,0,500,500);

			Printing.EndPage(hdc);
			Printing.EndDoc(hdc);
			Printing.DeleteDC(hdc);
		}
	}
}
