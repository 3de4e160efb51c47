/*
 * Builds and runs the main touch-screen window: a top bar of run, stop, hold, file, light, access
 * and help buttons, a side bar of page buttons, a bitmap status bar, and page controls laid over
 * panelLoc's area. The constructor builds the UI, starts a background thread running TickLoop.Exec
 * and the computer I/O servers, and enables the timers last. From then on, UI-thread timers poll
 * the shared m_TickLoop.m_JalreRo state once a second to refresh buttons, the status bar, system
 * messages and the graph cache; another timer drives the backlight blank screen. Every page switch
 * goes through ChangeMode, which can ask the page being left to save or discard its changes and
 * can cancel the switch. Other threads reach the form through PostMessage, which marshals onto the
 * UI thread, and OnClosing stops the tick thread and the servers in turn.
 */
namespace GarsaRex
{
    using GarsaRex.Controls;
    using GarsaRex.FileBrowser;
    using GarsaRex.Programming;
    using GarsaRex.Setup;
    using GarsaRex.ThermAlarms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Text;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Diagnostics;
    using GarsaRex.Globalization;

    /// <summary>
    /// PostMessage is the only method here that checks InvokeRequired. Every other member reads or
    /// writes controls directly, so it expects to be called on the UI thread, as timer ticks and
    /// click handlers are.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Base of the window caption. The constructor appends "Demo " in demo builds, and each
        /// ChangeMode branch rebuilds Text as this value, then " ", the VERSION string, then the
        /// page name in brackets.
        /// </summary>
        private string title = Lang.GetString("MAIN_TITLE");
        /// <summary>
        /// Holds the language value last applied to the button texts. Because it starts at -1, the
        /// first Internationalificationize call applies the texts unless the current language casts
        /// to -1.
        /// </summary>
        private int m_PrevLanguage = -1;

        #region Members

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer UpdateTimer;
        private GarsaRex.Controls.PictureButton buMain;
        private GarsaRex.Controls.PictureButton buManMode;
        private System.Windows.Forms.PictureBox sideBar;
        private System.Windows.Forms.PictureBox topBar;
        private GarsaRex.Controls.PictureButton buRun;
        private GarsaRex.Controls.PictureButton buStop;
        private GarsaRex.Controls.PictureButton buHold;
        private GarsaRex.Controls.PictureButton buSave;
        private GarsaRex.Controls.PictureButton buSetupMode;
        private System.Windows.Forms.Timer timerCheckErrors;
        private System.Windows.Forms.Panel panelLoc;
        private GarsaRex.Controls.PictureButton buSysInfo;
        private GarsaRex.Controls.PictureButton buProgMode;
        private GarsaRex.Controls.PictureButton buOpen;
        private GarsaRex.Controls.PictureButton buSaveAs;
        private GarsaRex.Controls.PictureButton buAccess;
        private GarsaRex.Controls.PictureButton buProgStatus;
        private GarsaRex.Controls.PictureButton buGraphMode;
        private GarsaRex.Controls.PictureButton buThermAlarm;
        private GarsaRex.Controls.PictureButton buExport;
        private GarsaRex.Controls.PictureButton buLight;
        private GarsaRex.Controls.MZStatusBar MainStatusBar;
        private System.Windows.Forms.Timer MousePosTimer;
        private System.Windows.Forms.Timer BacklightTimer;
        private GarsaRex.Controls.PictureButton buHelp;

        #endregion Controls

        /// <summary>
        /// This object is shared between threads. Its Exec runs on m_TickLoopThread, while the UI
        /// timers here read and write its m_JalreRo, TBus and DataLog members.
        /// </summary>
        public TickLoop m_TickLoop = new TickLoop();

        /// <summary>
        /// Background colour given to the form and to each page on entry in ChangeMode; the
        /// highlight colour is passed only to the manual page.
        /// </summary>
        private Color ThemeBackground = Color.WhiteSmoke;
        private Color ThemeHighlights = Color.SteelBlue;

        /// <summary>
        /// Side-bar bitmap sets use the order loaded in LoadImages: 0 is the up image, 1 the
        /// pressed image and 2 the image shown while the page is active. For example, entering
        /// ProgStatus sets m_buProgStatBmp[2], and leaving it restores [0].
        /// </summary>
        private Bitmap[] m_buMainBmp = new Bitmap[3];
        private Bitmap[] m_buProgStatBmp = new Bitmap[3];
        private Bitmap[] m_buManModeBmp = new Bitmap[3];
        private Bitmap[] m_buDeepConfigBmp = new Bitmap[3];
        private Bitmap[] m_buSetupModeBmp = new Bitmap[3];
        private Bitmap[] m_buProgModeBmp = new Bitmap[3];
        private Bitmap[] m_buSysInfoBmp = new Bitmap[3];
        private Bitmap[] m_buGraphModeBmp = new Bitmap[3];
        private Bitmap[] m_buThermAlarmBmp = new Bitmap[3];
        /// <summary>
        /// Same layout as m_buThermAlarmBmp. UpdateTimer_Tick alternates between the two sets to
        /// make the button blink while any alarm flag is set.
        /// </summary>
        private Bitmap[] m_buThermAlarmAlarmingBmp = new Bitmap[3];
        /// <summary>
        /// Index 0 is the normal image and 1 the pressed one. SetLightBitmap compares buLight's
        /// background against element 0 of each array to detect when nothing needs changing.
        /// </summary>
        private Bitmap[] m_bmpLightOn = new Bitmap[2];
        private Bitmap[] m_bmpLightOff = new Bitmap[2];
        /// <summary>
        /// Run and Stop use pairs 0/1 and 2/3. InitButtons starts Run on 2/3 and Stop on 0/1, and
        /// UpdateModeButtons swaps both while a mode is running. Hold has a fifth entry, index 4,
        /// used when it is disabled.
        /// </summary>
        private Bitmap[] m_buRunBmp = new Bitmap[4];
        private Bitmap[] m_buStopBmp = new Bitmap[4];
        private Bitmap[] m_buHoldBmp = new Bitmap[5];
        /// <summary>
        /// Assigned as DisabledImage in ChangeMode's first-call setup. These are the two side
        /// buttons that UpdateTimer_Tick enables and disables.
        /// </summary>
        private Bitmap m_buManModeDisabledBmp;
        private Bitmap m_buProgStatDisabledBmp;
        /// <summary>
        /// Last point read from GetMouseMovePoints on Windows CE. It is kept so that a call that
        /// gets no new points returns the previous position instead of (0,0).
        /// </summary>
        private Point position = new Point(0, 0);
        /// <summary>
        /// Compared with the position read on each backlight tick, where any difference counts as
        /// activity. It starts away from (0,0), so the first tick that reads the default position
        /// counts as movement and restarts the countdown.
        /// </summary>
        private Point LastPosition = new Point(-42, -42);

        /// <summary>
        /// Init (0) is m_CurrentMode's value until the first ChangeMode call, which tests for 0 to
        /// run its one-time button setup.
        /// </summary>
        public enum ViewMode : int
        {
            Init = 0,
            Main = 1,
            ProgStatus = 2,
            ManualMode = 3,
            GraphMode = 4,
            SysInfo = 5,
            ProgramMode = 6,
            SetupMode = 7,
            ThermAlarm = 8,
            DeepConfig = 9,
        }
        /// <summary>
        /// Written only at the end of a completed ChangeMode. Save, Open, Save As, Access, help
        /// lookup and the status-bar tip all branch on it.
        /// </summary>
        public ViewMode m_CurrentMode;

        /// <summary>
        /// Stays empty until GetPageRect first computes and caches the page area in screen
        /// coordinates.
        /// </summary>
        private Rectangle m_rectPage = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Blink phase for the thermal alarm button. While an alarm is active it flips on every
        /// UpdateTimer tick, so the alarm and normal images alternate.
        /// </summary>
        private bool m_bShowTABmp;
        /// <summary>
        /// Run mode seen on the previous UpdateTimer tick; the mode buttons and the Mode pane are
        /// redrawn only when the current mode differs.
        /// </summary>
        private JalreRo.RUNMODE m_LastMode;
        /// <summary>
        /// Light state seen on the previous tick, so SetLightBitmap is called only when the light
        /// state changes outside this form.
        /// </summary>
        private bool m_LastLightStatus;

        /// <summary>
        /// Has the same signature as PostMessage, so PostMessage can BeginInvoke itself with the
        /// same three arguments.
        /// </summary>
        private delegate void MessageDelegate(MAINFORM_MSG msg, int wParam, int lParam);

        #region new file/progress stuff

        /// <summary>
        /// Each page stays null until first needed. The Create* methods check for null, so each
        /// page is built and added to Controls once and then reused; m_MainScreen is built inside
        /// ChangeMode instead.
        /// </summary>
        private MainScreen m_MainScreen;
        private SetupMode m_SetupMode;
        private ManualMode m_ManMode;
        private DeepConfig m_DeepConfig;
        private SysInfoMode m_SysInfo;
        private ProgramStatus m_ProgStatus;
        private GraphMode m_GraphMode;
        private ProgramMode m_ProgMode;
        private ThermAlarmMode m_ThermAlarm;
        /// <summary>
        /// Counts UpdateTimer ticks, so that graph data is added on every sixth tick.
        /// </summary>
        private int cachecounter;
        /// <summary>
        /// Filled with the tick loop's DataLog at the end of the constructor, then sampled from
        /// UpdateTimer_Tick.
        /// </summary>
        public GraphCache m_GraphCache = new GraphCache();

        #endregion new file/progress stuff

        #region computer control

        /// <summary>
        /// Created in the constructor with this form. Only the servers whose JalreRo enable flags
        /// are set are started, but OnClosing asks it to kill all four interfaces.
        /// </summary>
        public ComputerIO.CIOManager m_CIOManager;

        /// <summary>
        /// Windows CE native export. It is called only inside the IsWinCE branch of
        /// GetMousePosition, so desktop runs never reach it.
        /// </summary>
        [DllImport("coredll.dll")]
        public static extern bool GetMouseMovePoints(
            [In, Out] MainForm.POINT[] pptBuf,
            uint nBufPoints,
            ref uint pnPointsRetrieved);

        #region packet

        /// <summary>
        /// Sequential layout makes each element two consecutive ints, matching the native point
        /// buffer that GetMouseMovePoints fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        };

        #endregion packet

        /// <summary>
        /// Runs m_TickLoop.Exec. OnClosing stops it by setting m_KillLoop and joining for up to
        /// five seconds.
        /// </summary>
        private Thread m_TickLoopThread;

        #endregion computer control

        #region blankscreen

        /// <summary>
        /// Exists only while the display is blanked. OnTimer_Backlight creates it when the
        /// countdown reaches zero and disposes it on the tick that finishes waking up.
        /// </summary>
        private BlankScreen BlankScreen;
        /// <summary>
        /// Counts consecutive backlight ticks with a mouse button held on Windows CE; any tick with
        /// no button down resets it to zero.
        /// </summary>
        private int touchcal_ticks;

        /// <summary>
        /// Small marker window that MousePosTimer_Tick moves to the pointer position while
        /// ToggleCursor has it shown.
        /// </summary>
        private MouseCursor MyCursor = new MouseCursor();

        #endregion blankscreen

        #region onlinehelp

        /// <summary>
        /// Created once with the form. buHelp_Click shows or hides it, and UpdateTimer_Tick reloads
        /// its text when the current page's help file changes.
        /// </summary>
        private OnlineHelp m_HelpScreen = new OnlineHelp();
        /// <summary>
        /// Path of the help file last loaded. Its starting value cannot match any path
        /// GetHelpFilename builds, because those all begin with HelpPath.
        /// </summary>
        private string lasthelpfilename = "blank";

        #endregion onlinehelp

        #endregion Members

        #region Constructor, destructor

        public MainForm()
        {
            // Unhandled Error Handling - Moved up top
            AppDomain CurrentDomain = AppDomain.CurrentDomain;
            // Registered before anything else, so an unhandled exception raised during the rest of
            // construction already reaches GlobalHandler.
            CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(GlobalHandler);

            // Shown for the whole start-up and closed as the constructor's last step. The
            // Application.DoEvents calls between steps let it repaint while the constructor blocks
            // the message loop.
            BootScreen bootscreen = new BootScreen();
            bootscreen.Show();

            // Find and set CE memory limit - BEFORE INIT COMPONENT
            if (GlobalMethods.IsWinCE())
            {
                // On Windows CE, the allocator storage is set to 4096 KB before
                // InitializeComponent creates any controls. The form's control box is also removed
                // and the backlight switched on.
                MemoryAllocator.MemoryAllocator memalloc = new MemoryAllocator.MemoryAllocator();
                memalloc.SetStorageInKB(4096);
                this.ControlBox = false;

                GlobalMethods.Backlight_On();
            }

            #region special case for testers

            // The demo marker goes into title before ChangeMode first builds the caption from it.
            if (GlobalMethods.IsDemo())
            {
                title += "Demo ";
            }

            #endregion special case for testers

            Application.DoEvents();

            // Creates every designer control; all later steps set up or read these controls.
            InitializeComponent();

            // inter_neymentize the form
            Internationalificationize();

            // Init Subsystems
            GarsaRex.UserInput.Input.Init();
            // Input is initialised just before this; both are cleaned up again at the start of
            // OnClosing.
            Explorer.Init();

            #region update software?

            // Runs before the power-up entry is added, so an update note, if any, appears ahead of
            // it in the activity log.
            CheckForSoftwareUpdate();

            #endregion update software?

            ActivityLog.Add(GarsaRex.Globalization.Lang.GetString("IDS_POWER_UP"), ACT_CATEGORY.NOTIFY);

            BackColor = ThemeBackground;

            // Demo builds show a normal window instead of the maximized one set in
            // InitializeComponent.
            if (GlobalMethods.IsDemo())
            {
                WindowState = FormWindowState.Normal;
            }

            Application.DoEvents();

            // Must come before InitButtons and the first ChangeMode, because both assign button
            // images straight from the bitmap arrays filled here.
            LoadImages();

            Application.DoEvents();

            InitButtons();

            Application.DoEvents();

            // m_CurrentMode is still Init here, so this call runs the one-time side-button setup,
            // creates the main screen and makes it the active page.
            ChangeMode(ViewMode.Main);

            // With fast boot set, the pages are not pre-built; each one is then created on first
            // visit by the Create* call in ChangeMode.
            if(!m_TickLoop.m_JalreRo.m_bFastBoot)
                CreateViewPages();

            Application.DoEvents();

            // The tick loop starts only once the UI exists. It runs above normal priority and
            // keeps going until OnClosing sets m_KillLoop.
            m_TickLoopThread = new Thread(new ThreadStart(m_TickLoop.Exec));
            m_TickLoopThread.Priority = ThreadPriority.AboveNormal;
            m_TickLoopThread.Start();

            #region computerIO

            // TCP enables both the TCP and the UDP server, while the module I/O and web servers
            // each have their own enable flag.
            m_CIOManager = new GarsaRex.ComputerIO.CIOManager(this);

            if (m_TickLoop.m_JalreRo.IsTCPCompIOEnabled())
            {
                m_CIOManager.StartServer(GarsaRex.ComputerIO.COMM_INTERFACE.TCP);
                m_CIOManager.StartServer(GarsaRex.ComputerIO.COMM_INTERFACE.UDP);
            }

            if (m_TickLoop.m_JalreRo.IsCMCompIOEnabled())
            {
                m_CIOManager.StartServer(GarsaRex.ComputerIO.COMM_INTERFACE.CM_IO);
            }

            if (m_TickLoop.m_JalreRo.IsWebServerEnabled())
            {
                m_CIOManager.StartServer(GarsaRex.ComputerIO.COMM_INTERFACE.HTTP);
            }            

            #endregion computerIO

            // Creates the four named panes and fills time, access and mode once; UpdateTimer keeps
            // them current after that.
            InitStatusBar();
            m_GraphCache.InitGraphCache(m_TickLoop.DataLog);

            // These two timers are created disabled in InitializeComponent and enabled only now,
            // after the panes, pages and graph cache they read exist.
            UpdateTimer.Enabled = true;
            timerCheckErrors.Enabled = true;
            bootscreen.Close();
        }

        #region catch it all for the dog

        /// <summary>
        /// Last-chance handler. It logs the exception, shows a message box and pumps messages until
        /// the user answers, then restarts the software through the boot program on Windows CE and
        /// closes the form. Any exception inside the try is swallowed, so the restart and close
        /// still happen.
        /// </summary>
        private void GlobalHandler(Object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                Exception ex = (Exception)args.ExceptionObject;

                GlobalMethods.LogException(m_TickLoop.m_JalreRo.DataPath, ex, true);
                ActivityLog.Add(Lang.GetString("LOGGED_8200_ERROR"), ACT_CATEGORY.ERROR);

                // The 10000 argument has the same value that CheckTouchCal's MsgBox call marks as
                // ten seconds.
                MsgBox m = new MsgBox(Lang.GetString("FATAL_ERROR"), Lang.GetString("8200_ERROR"),
                    10000, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, DialogResult.OK);
                m.Show();

                // Keeps the UI responsive while it waits: it checks m_Result every 100 ms and
                // stops once the box reports anything other than None.
                do
                {
                    Application.DoEvents();
                    Thread.Sleep(100);

                } while (m.m_Result == DialogResult.None);
            }
            catch{ }

            #region restart the software

            if (GlobalMethods.IsWinCE())
            {
                // On Windows CE the boot program is started with the BOOTUP argument before this
                // instance closes.
                System.Diagnostics.Process.Start(@"\Windows\MZBoot.exe", "BOOTUP");
            }

            #endregion restart the software

            this.Close();
        }

        #endregion catch it all for the dog

        protected override void Dispose(bool disposing)
        {
            // components can be null when no designer component registered with it; base disposal
            // runs in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shutdown order: the input and explorer subsystems and the bitmaps go first. Then the
        /// buzzer thread is killed and the tick thread is signalled and joined. Join returns after
        /// at most 5000 ms whether or not Exec has ended, and the servers are killed after that.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            Explorer.CleanUp();
            GarsaRex.UserInput.Input.CleanUp();
            CleanUpImages();

            m_TickLoop.m_Buzzer.KillThread();
            m_TickLoop.m_KillLoop.Set();
            m_TickLoopThread.Join(5000);

            m_CIOManager.KillServer(GarsaRex.ComputerIO.COMM_INTERFACE.TCP);
            m_CIOManager.KillServer(GarsaRex.ComputerIO.COMM_INTERFACE.UDP);
            m_CIOManager.KillServer(GarsaRex.ComputerIO.COMM_INTERFACE.CM_IO);
            m_CIOManager.KillServer(GarsaRex.ComputerIO.COMM_INTERFACE.HTTP);

            MainStatusBar.Dispose();

            base.OnClosing(e);
        }

        #endregion Constructor, destructor

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));            
            this.UpdateTimer = new System.Windows.Forms.Timer();            
            this.sideBar = new System.Windows.Forms.PictureBox();            
            this.topBar = new System.Windows.Forms.PictureBox();
            this.timerCheckErrors = new System.Windows.Forms.Timer();
            this.panelLoc = new System.Windows.Forms.Panel();
            this.MousePosTimer = new System.Windows.Forms.Timer();
            this.BacklightTimer = new System.Windows.Forms.Timer();
            this.buHelp = new PictureButton();
            this.MainStatusBar = new Controls.MZStatusBar();
            this.buLight = new GarsaRex.Controls.PictureButton();
            this.buExport = new GarsaRex.Controls.PictureButton();
            this.buThermAlarm = new GarsaRex.Controls.PictureButton();
            this.buGraphMode = new GarsaRex.Controls.PictureButton();
            this.buProgStatus = new GarsaRex.Controls.PictureButton();
            this.buAccess = new GarsaRex.Controls.PictureButton();
            this.buSaveAs = new GarsaRex.Controls.PictureButton();
            this.buOpen = new GarsaRex.Controls.PictureButton();
            this.buProgMode = new GarsaRex.Controls.PictureButton();
            this.buSysInfo = new GarsaRex.Controls.PictureButton();
            this.buSetupMode = new GarsaRex.Controls.PictureButton();
            this.buSave = new GarsaRex.Controls.PictureButton();
            this.buHold = new GarsaRex.Controls.PictureButton();
            this.buStop = new GarsaRex.Controls.PictureButton();
            this.buRun = new GarsaRex.Controls.PictureButton();
            this.buManMode = new GarsaRex.Controls.PictureButton();
            this.buMain = new GarsaRex.Controls.PictureButton();
            this.SuspendLayout();
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new System.EventHandler(this.UpdateTimer_Tick);
            // 
            // sideBar
            // 
            this.sideBar.Image = ((System.Drawing.Image)(resources.GetObject("sideBar.Image")));
            this.sideBar.Location = new System.Drawing.Point(720, 0);            
            this.sideBar.Name = "sideBar";
            this.sideBar.Size = new System.Drawing.Size(78, 431);
            // 
            // topBar
            // 
            this.topBar.Image = ((System.Drawing.Image)(resources.GetObject("topBar.Image")));
            this.topBar.Location = new System.Drawing.Point(0, 0);            
            this.topBar.Name = "topBar";
            this.topBar.Size = new System.Drawing.Size(798, 50);
            // 
            // timerCheckErrors
            // 
            this.timerCheckErrors.Interval = 1000;
            this.timerCheckErrors.Tick += new System.EventHandler(this.timerCheckErrors_Tick);
            // 
            // panelLoc
            // 
            this.panelLoc.Location = new System.Drawing.Point(0, 50);            
            this.panelLoc.Name = "panelLoc";
            this.panelLoc.Size = new System.Drawing.Size(720, 381);
            this.panelLoc.Visible = false;
            // 
            // MousePosTimer
            // 
            this.MousePosTimer.Interval = 25;
            this.MousePosTimer.Tick += new System.EventHandler(this.MousePosTimer_Tick);
            // 
            // BacklightTimer
            // 
            this.BacklightTimer.Enabled = true;
            this.BacklightTimer.Interval = 1000;
            this.BacklightTimer.Tick += new System.EventHandler(this.OnTimer_Backlight);
            // 
            // buHelp
            //             
            this.buHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buHelp.BackgroundImage")));
            this.buHelp.CenterVertically = false;
            this.buHelp.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buHelp.DisabledImage")));
            this.buHelp.Location = new System.Drawing.Point(720, 3);
            this.buHelp.Name = "buHelp";
            this.buHelp.PressedImage = ((System.Drawing.Image)(resources.GetObject("buHelp.PressedImage")));            
            this.buHelp.Size = new System.Drawing.Size(72, 42);
            this.buHelp.TabIndex = 216;
            this.buHelp.Text = "Help";            
            this.buHelp.Click += new System.EventHandler(this.buHelp_Click);
            // 
            // MainStatusBar
            // 
            this.MainStatusBar.BackColor = System.Drawing.Color.Silver;
            this.MainStatusBar.Location = new System.Drawing.Point(0, 431);            
            this.MainStatusBar.Name = "MainStatusBar";
            this.MainStatusBar.Size = new System.Drawing.Size(798, 24);
            this.MainStatusBar.TabIndex = 212;
            this.MainStatusBar.Text = "MZStatusBar";            
            // 
            // buLight
            // 
            this.buLight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buLight.BackgroundImage")));
            this.buLight.CenterVertically = false;
            this.buLight.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buLight.DisabledImage")));
            this.buLight.Location = new System.Drawing.Point(543, 3);            
            this.buLight.Name = "buLight";
            this.buLight.PressedImage = ((System.Drawing.Image)(resources.GetObject("buLight.PressedImage")));            
            this.buLight.Size = new System.Drawing.Size(72, 42);
            this.buLight.TabIndex = 200;
            this.buLight.Text = "Light";            
            this.buLight.Click += new System.EventHandler(this.buLight_Click);
            // 
            // buExport
            // 
            this.buExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buExport.BackgroundImage")));
            this.buExport.CenterVertically = false;
            this.buExport.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buExport.DisabledImage")));
            this.buExport.Location = new System.Drawing.Point(443, 3);
            this.buExport.Name = "buExport";
            this.buExport.PressedImage = ((System.Drawing.Image)(resources.GetObject("buExport.PressedImage")));
            this.buExport.Size = new System.Drawing.Size(72, 42);
            this.buExport.TabIndex = 188;
            this.buExport.Text = "Export";
            this.buExport.Click += new System.EventHandler(this.buExport_Click);
            // 
            // buThermAlarm
            // 
            this.buThermAlarm.BackgroundImage = null;
            this.buThermAlarm.CenterVertically = false;
            this.buThermAlarm.Location = new System.Drawing.Point(720, 384);
            this.buThermAlarm.Name = "buThermAlarm";
            this.buThermAlarm.Size = new System.Drawing.Size(72, 42);
            this.buThermAlarm.TabIndex = 176;
            this.buThermAlarm.Text = "T-Alarm";
            this.buThermAlarm.Visible = false;
            this.buThermAlarm.Click += new System.EventHandler(this.buThermAlarm_Click);
            // 
            // buGraphMode
            // 
            this.buGraphMode.BackgroundImage = null;
            this.buGraphMode.CenterVertically = false;
            this.buGraphMode.Location = new System.Drawing.Point(720, 196);
            this.buGraphMode.Name = "buGraphMode";
            this.buGraphMode.Size = new System.Drawing.Size(72, 42);
            this.buGraphMode.TabIndex = 164;
            this.buGraphMode.Text = "Graph";
            this.buGraphMode.Click += new System.EventHandler(this.buGraphMode_Click);
            // 
            // buProgStatus
            // 
            this.buProgStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buProgStatus.BackgroundImage")));            
            this.buProgStatus.CenterVertically = false;
            this.buProgStatus.Location = new System.Drawing.Point(720, 102);
            this.buProgStatus.Name = "buProgStatus";
            this.buProgStatus.PressedImage = ((System.Drawing.Image)(resources.GetObject("buProgStatus.PressedImage")));            
            this.buProgStatus.Size = new System.Drawing.Size(72, 42);
            this.buProgStatus.TabIndex = 152;
            this.buProgStatus.Text = "Prog Stat";            
            this.buProgStatus.Click += new System.EventHandler(this.buProgStatus_Click);            
            // 
            // buAccess
            // 
            this.buAccess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buAccess.BackgroundImage")));
            this.buAccess.CenterVertically = false;
            this.buAccess.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buAccess.DisabledImage")));
            this.buAccess.Location = new System.Drawing.Point(623, 3);
            this.buAccess.Name = "buAccess";
            this.buAccess.PressedImage = ((System.Drawing.Image)(resources.GetObject("buAccess.PressedImage")));
            this.buAccess.Size = new System.Drawing.Size(72, 42);
            this.buAccess.TabIndex = 140;
            this.buAccess.Text = "Access";
            this.buAccess.Click += new System.EventHandler(this.buAccess_Click);
            // 
            // buSaveAs
            // 
            this.buSaveAs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.BackgroundImage")));
            this.buSaveAs.CenterVertically = false;
            this.buSaveAs.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.DisabledImage")));
            this.buSaveAs.Location = new System.Drawing.Point(443, 3);
            this.buSaveAs.Name = "buSaveAs";
            this.buSaveAs.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSaveAs.PressedImage")));
            this.buSaveAs.Size = new System.Drawing.Size(72, 42);
            this.buSaveAs.TabIndex = 128;
            this.buSaveAs.Text = "Save As";
            this.buSaveAs.Click += new System.EventHandler(this.buSaveAs_Click);
            // 
            // buOpen
            // 
            this.buOpen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buOpen.BackgroundImage")));            
            this.buOpen.CenterVertically = false;
            this.buOpen.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buOpen.DisabledImage")));            
            this.buOpen.Location = new System.Drawing.Point(363, 3);            
            this.buOpen.Name = "buOpen";            
            this.buOpen.PressedImage = ((System.Drawing.Image)(resources.GetObject("buOpen.PressedImage")));
            this.buOpen.Size = new System.Drawing.Size(72, 42);            
            this.buOpen.TabIndex = 127;
            this.buOpen.Text = "Open";
            this.buOpen.Click += new System.EventHandler(this.buOpen_Click);
            // 
            // buProgMode
            // 
            this.buProgMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buProgMode.BackgroundImage")));
            this.buProgMode.CenterVertically = false;
            this.buProgMode.Location = new System.Drawing.Point(720, 290);            
            this.buProgMode.Name = "buProgMode";
            this.buProgMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buProgMode.PressedImage")));            
            this.buProgMode.Size = new System.Drawing.Size(72, 42);
            this.buProgMode.TabIndex = 115;
            this.buProgMode.Text = "Program";            
            this.buProgMode.Click += new System.EventHandler(this.buProgMode_Click);
            // 
            // buSysInfo
            // 
            this.buSysInfo.BackgroundImage = null;
            this.buSysInfo.CenterVertically = false;
            this.buSysInfo.Location = new System.Drawing.Point(720, 243);
            this.buSysInfo.Name = "buSysInfo";
            this.buSysInfo.Size = new System.Drawing.Size(72, 42);
            this.buSysInfo.TabIndex = 91;
            this.buSysInfo.Text = "Sys Info";
            this.buSysInfo.Click += new System.EventHandler(this.buSysInfo_Click);
            // 
            // buSetupMode
            // 
            this.buSetupMode.BackgroundImage = null;
            this.buSetupMode.CenterVertically = false;
            this.buSetupMode.Location = new System.Drawing.Point(720, 337);
            this.buSetupMode.Name = "buSetupMode";
            this.buSetupMode.Size = new System.Drawing.Size(72, 42);
            this.buSetupMode.TabIndex = 79;
            this.buSetupMode.Text = "Setup";
            this.buSetupMode.Click += new System.EventHandler(this.buSetupMode_Click);
            // 
            // buSave
            // 
            this.buSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buSave.BackgroundImage")));
            this.buSave.CenterVertically = false;
            this.buSave.DisabledImage = ((System.Drawing.Image)(resources.GetObject("buSave.DisabledImage")));
            this.buSave.Location = new System.Drawing.Point(283, 3);            
            this.buSave.Name = "buSave";
            this.buSave.PressedImage = ((System.Drawing.Image)(resources.GetObject("buSave.PressedImage")));
            this.buSave.Size = new System.Drawing.Size(72, 42);
            this.buSave.TabIndex = 69;
            this.buSave.Text = "Save";
            this.buSave.Click += new System.EventHandler(this.buSave_Click);
            // 
            // buHold
            // 
            this.buHold.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buHold.BackgroundImage")));
            this.buHold.CenterVertically = false;
            this.buHold.Location = new System.Drawing.Point(183, 3);
            this.buHold.Name = "buHold";
            this.buHold.PressedImage = ((System.Drawing.Image)(resources.GetObject("buHold.PressedImage")));
            this.buHold.Size = new System.Drawing.Size(72, 42);
            this.buHold.TabIndex = 59;
            this.buHold.Text = "Hold";
            this.buHold.Click += new System.EventHandler(this.buHold_Click);
            // 
            // buStop
            // 
            this.buStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buStop.BackgroundImage")));
            this.buStop.CenterVertically = false;
            this.buStop.Location = new System.Drawing.Point(103, 3);
            this.buStop.Name = "buStop";
            this.buStop.PressedImage = ((System.Drawing.Image)(resources.GetObject("buStop.PressedImage")));            
            this.buStop.Size = new System.Drawing.Size(72, 42);
            this.buStop.TabIndex = 49;
            this.buStop.Text = "Stop";
            this.buStop.Click += new System.EventHandler(this.buStop_Click);
            // 
            // buRun
            // 
            this.buRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buRun.BackgroundImage")));            
            this.buRun.CenterVertically = false;
            this.buRun.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.buRun.Location = new System.Drawing.Point(23, 3);            
            this.buRun.Name = "buRun";
            this.buRun.PressedImage = ((System.Drawing.Image)(resources.GetObject("buRun.PressedImage")));            
            this.buRun.Size = new System.Drawing.Size(72, 42);
            this.buRun.TabIndex = 40;
            this.buRun.Text = "Run";
            this.buRun.Click += new System.EventHandler(this.buRun_Click);
            // 
            // buManMode
            // 
            this.buManMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buManMode.BackgroundImage")));
            this.buManMode.CenterVertically = false;
            this.buManMode.Location = new System.Drawing.Point(720, 149);
            this.buManMode.Name = "buManMode";
            this.buManMode.PressedImage = ((System.Drawing.Image)(resources.GetObject("buManMode.PressedImage")));
            this.buManMode.Size = new System.Drawing.Size(72, 42);
            this.buManMode.TabIndex = 13;
            this.buManMode.Text = "Manual";
            this.buManMode.Click += new System.EventHandler(this.buManMode_Click);            
            // 
            // buMain
            // 
            this.buMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buMain.BackgroundImage")));
            this.buMain.CenterVertically = false;
            this.buMain.Location = new System.Drawing.Point(720, 55);
            this.buMain.Name = "buMain";
            this.buMain.PressedImage = ((System.Drawing.Image)(resources.GetObject("buMain.PressedImage")));            
            this.buMain.Size = new System.Drawing.Size(72, 42);
            this.buMain.TabIndex = 12;
            this.buMain.Text = "Main";
            this.buMain.Click += new System.EventHandler(this.buMain_Click);            
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(798, 455);
            this.Controls.Add(this.buHelp);
            this.Controls.Add(this.MainStatusBar);
            this.Controls.Add(this.buLight);
            this.Controls.Add(this.buExport);
            this.Controls.Add(this.buThermAlarm);
            this.Controls.Add(this.buGraphMode);
            this.Controls.Add(this.buProgStatus);
            this.Controls.Add(this.buAccess);
            this.Controls.Add(this.buSaveAs);
            this.Controls.Add(this.buOpen);
            this.Controls.Add(this.buProgMode);
            this.Controls.Add(this.buSysInfo);
            this.Controls.Add(this.buSetupMode);
            this.Controls.Add(this.buSave);
            this.Controls.Add(this.buHold);
            this.Controls.Add(this.buStop);
            this.Controls.Add(this.buRun);
            this.Controls.Add(this.topBar);
            this.Controls.Add(this.buManMode);
            this.Controls.Add(this.buMain);            
            this.Controls.Add(this.sideBar);
            this.Controls.Add(this.panelLoc);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "Zalverel 8200 v0.01";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);            
        }

        #endregion Windows Form Designer generated code

        #region Resource Methods

        public void Internationalificationize()
        {
            // Runs only when the language has changed since the last call, so repeated calls after
            // the first are cheap.
            if ((int)m_TickLoop.m_JalreRo.CurrentLanguage != this.m_PrevLanguage)
            {
                // setup all the buttons
                buRun.Text = Lang.GetString(buRun.Name);
                // Each button's caption is looked up by the control's Name ("buRun", "buStop" and
                // so on), so renaming a designer control changes which string it gets.
                buRun.Invalidate();

                buStop.Text = Lang.GetString(buStop.Name);
                buStop.Invalidate();

                buHold.Text = Lang.GetString(buHold.Name);
                buHold.Invalidate();

                buSave.Text = Lang.GetString(buSave.Name);
                buSave.Invalidate();

                buOpen.Text = Lang.GetString(buOpen.Name);
                buOpen.Invalidate();

                buExport.Text = Lang.GetString(buExport.Name);
                buExport.Invalidate();

                buLight.Text = Lang.GetString(buLight.Name);
                buLight.Invalidate();

                buAccess.Text = Lang.GetString(buAccess.Name);
                buAccess.Invalidate();

                buHelp.Text = Lang.GetString(buHelp.Name);
                buHelp.Invalidate();

                buMain.Text = Lang.GetString(buMain.Name);
                buMain.Invalidate();

                buProgStatus.Text = Lang.GetString(buProgStatus.Name);
                buProgStatus.Invalidate();

                buManMode.Text = Lang.GetString(buManMode.Name);
                buManMode.Invalidate();

                buGraphMode.Text = Lang.GetString(buGraphMode.Name);
                buGraphMode.Invalidate();

                buSysInfo.Text = Lang.GetString(buSysInfo.Name);
                buSysInfo.Invalidate();

                buProgMode.Text = Lang.GetString(buProgMode.Name);
                buProgMode.Invalidate();

                buSetupMode.Text = Lang.GetString(buSetupMode.Name);
                buSetupMode.Invalidate();

                buThermAlarm.Text = Lang.GetString(buThermAlarm.Name);
                buThermAlarm.Invalidate();

                // The setup page is the only page reloaded here. m_SetupMode is non-null in this
                // branch, because ChangeMode always creates it before setting SetupMode as the
                // current mode.
                if (m_CurrentMode == ViewMode.SetupMode)
                {
                    m_SetupMode.OnLoad();
                }

                this.m_PrevLanguage = (int)m_TickLoop.m_JalreRo.CurrentLanguage;
            }
        }

        #endregion Resource Methods

        #region Main Screen Methods

        private void InitStatusBar()
        {
            // The bitmaps are passed in the order background, warning, alarm, tip; SetAlert later
            // picks among the last three.
            MainStatusBar.SetBitmap(GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Background.bmp"),
                GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Warning.bmp"),
                GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Alarm.bmp"),
                GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Status Bar Tip.bmp"));

            MainStatusBar.SetStyle(SB_STYLE.Bitmap);

            #region create stuff

            // Panes are addressed by these names in every later SetPaneText call, so the name
            // strings must match. Generic sizes itself automatically, and the other panes are
            // fixed width.
            MainStatusBar.AddPane("Generic", "", SB_SIZING.Auto);
            MainStatusBar.AddPane("Time", "", SB_SIZING.Fixed);
            MainStatusBar.AddPane("Access", "", SB_SIZING.Fixed);
            MainStatusBar.AddPane("Mode", "", SB_SIZING.Fixed);

            UpdateStatusBar_Time();
            UpdateStatusBar_Access();
            UpdateStatusBar_Mode();

            #endregion create stuff
        }

        private void UpdateStatusBar_Time()
        {
            DateTime now = DateTime.Now;
            // Formatted through Lang, so the date format follows the current language. The pane is
            // refreshed on each UpdateTimer tick, roughly once a second.
            MainStatusBar.SetPaneText("Time", Lang.GetLongDateTimeString(now));
        }

        /// <summary>
        /// Shows the first match in priority order: low-disk alarm, then low-disk warning, then the
        /// graph tip while the graph page is active. When none of these applies, the alert is
        /// cleared.
        /// </summary>
        private void UpdateStatusBar_Alerts()
        {
            if (m_TickLoop.DataLog.m_bLowDiskAlarm)
            {
                MainStatusBar.SetAlert(SB_ALERT.Alarm, Lang.GetString("LOW_DISK_ALARM"));
                return;
            }

            if (m_TickLoop.DataLog.m_bLowDiskWarning)
            {
                MainStatusBar.SetAlert(SB_ALERT.Warning, Lang.GetString("LOW_DISK_WARNING"));
                return;
            }

            if (m_CurrentMode == ViewMode.GraphMode)
            {
                MainStatusBar.SetAlert(SB_ALERT.Tip, Lang.GetString("GRAPH_TIP"));
                return;
            }

            MainStatusBar.SetAlert(SB_ALERT.None, "");
        }

        public void UpdateStatusBar_Access()
        {
            string sAccess = Lang.GetString("ACCESS_LEVEL");
            sAccess += ": ";
            // The access level is shifted by one to form the string key; for example, a level
            // whose numeric value is 2 looks up "IDS_ACCESS_LEVELS3".
            sAccess += Lang.GetString(string.Format("IDS_ACCESS_LEVELS{0:D}", (int)m_TickLoop.m_JalreRo.m_AccessLevel + 1));

            MainStatusBar.SetPaneText("Access", sAccess);
        }

        private void UpdateStatusBar_Mode()
        {
            // A run mode not listed in the switch leaves the pane empty.
            string text = "";

            switch (m_TickLoop.m_JalreRo.m_Mode)
            {
                case JalreRo.RUNMODE.STOP:
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_STOP");
                    break;
                case JalreRo.RUNMODE.RM:
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_RM");
                    break;
                case JalreRo.RUNMODE.HM:
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_HM");
                    break;
                case JalreRo.RUNMODE.RP:
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_RP");
                    break;
                case JalreRo.RUNMODE.HP:
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_HP");
                    break;
                case JalreRo.RUNMODE.RP_DLY:
                    DateTime now = DateTime.Now;
                    // The delayed-start case appends the current time, not the scheduled start
                    // time. The pane is rebuilt only when the mode changes, so this time reflects
                    // that moment.
                    text = Lang.GetString("MODE") + " " + Lang.GetString("IDS_MODE_DELAY") + " - " + Lang.GetLongDateTimeString(now);
                    break;
            }
            MainStatusBar.SetPaneText("Mode", text);
        }

        private void CheckForSoftwareUpdate()
        {
            // And you thought I forgot about the MZUpdater.exe?
            if (File.Exists(m_TickLoop.m_JalreRo.ApplicationPath + "MZUpdater.exe"))
            {
                File.Delete(m_TickLoop.m_JalreRo.ApplicationPath + "MZUpdater.exe");
            }

            try
            {
                // The third argument makes a missing value read as 0. If the key itself is
                // missing, GetValue returns null and the cast throws; that exception and a
                // non-integer value both end in the catch below.
                object o = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Zalverel\8200", "UpdatedSoftware", 0);
                int updated = (int)o;

                // A non-zero flag is logged once and then reset to 0, so later start-ups do not
                // log the update again.
                if (updated != 0)
                {
                    ActivityLog.Add(string.Format("{0:S}: {1:S}", Lang.GetString("UPDATED_SOFTWARE"), Lang.GetString("VERSION")), ACT_CATEGORY.NOTIFY);
                    Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Zalverel\8200", "UpdatedSoftware", 0, RegistryValueKind.DWord);
                }
            }
            catch (Exception excep)
            {
                // Any registry failure is absorbed here, and start-up carries on without an update
                // entry in the log.
                excep.Message.ToString();
            }
        }

        private void InitButtons()
        {
            // Sets the stopped state: dark Run images, normal Stop images, and a disabled Hold
            // button with its disabled image in place. UpdateModeButtons redraws these once the
            // run mode is first seen on a timer tick.
            this.buRun.BackgroundImage = m_buRunBmp[2];
            this.buRun.PressedImage = m_buRunBmp[3];

            this.buStop.BackgroundImage = m_buStopBmp[0];
            this.buStop.PressedImage = m_buStopBmp[1];

            this.buHold.BackgroundImage = m_buHoldBmp[2];
            this.buHold.PressedImage = m_buHoldBmp[3];
            this.buHold.DisabledImage = m_buHoldBmp[4];
            this.buHold.Enabled = false;

            this.buSave.Enabled = false;
            // Save As sits at the same spot as Export. Bringing it to the front means that,
            // whenever EnableSaveAsButton shows it, it covers Export.
            this.buSaveAs.Visible = false;
            this.buSaveAs.BringToFront();
            this.buExport.Visible = true;
            this.buOpen.Enabled = false;

            this.buLight.BackgroundImage = m_bmpLightOff[0];
            this.buLight.PressedImage = m_bmpLightOff[1];

            this.buAccess.Enabled = true;   // I was confused for a while why the button was ghosted
            this.buExport.Enabled = true;
        }

        /// <summary>
        /// Redraws Run, Stop and Hold for the current run mode. It is called from UpdateTimer on a
        /// mode change and straight after the Hold and Stop handlers act.
        /// </summary>
        private void UpdateModeButtons()
        {
            JalreRo.RUNMODE mode = m_TickLoop.m_JalreRo.GetRunMode();

            if (this.m_TickLoop.m_JalreRo.IsRunning())
            {
                this.buRun.BackgroundImage = m_buRunBmp[0];
                this.buRun.PressedImage = m_buRunBmp[1];

                this.buStop.BackgroundImage = m_buStopBmp[2];
                this.buStop.PressedImage = m_buStopBmp[3];

                // While running, Hold is always enabled: held modes HM and HP get images 0/1, and
                // the other running modes get 2/3.
                if (mode == JalreRo.RUNMODE.HM || mode == JalreRo.RUNMODE.HP)
                {
                    this.buHold.BackgroundImage = m_buHoldBmp[0];
                    this.buHold.PressedImage = m_buHoldBmp[1];
                    this.buHold.Enabled = true;
                }
                else
                {
                    this.buHold.BackgroundImage = m_buHoldBmp[2];
                    this.buHold.PressedImage = m_buHoldBmp[3];
                    this.buHold.Enabled = true;
                }
            }
            else
            {
                this.buRun.BackgroundImage = m_buRunBmp[2];
                this.buRun.PressedImage = m_buRunBmp[3];

                this.buStop.BackgroundImage = m_buStopBmp[0];
                this.buStop.PressedImage = m_buStopBmp[1];

                // When not running, Hold shows its disabled bitmap as the background and cannot be
                // pressed.
                this.buHold.BackgroundImage = m_buHoldBmp[4];
                this.buHold.Enabled = false;
            }

            this.buRun.Invalidate();
            this.buStop.Invalidate();
            this.buHold.Invalidate();
        }

        #region External Methods

        /// <summary>
        /// Runs once a second on the UI thread. It keeps help text, the status bar, side-button
        /// states, mode buttons, the light and thermal alarm images, and the graph cache in step
        /// with JalreRo and TBus.
        /// </summary>
        private void UpdateTimer_Tick(object sender, System.EventArgs e)
        {
            // While help is open, switching page or panel changes the filename, so the help text
            // follows the user. A missing file falls back to the DoesNotExist text.
            if (this.m_HelpScreen.Visible == true && this.lasthelpfilename != GetHelpFilename())
            {
                this.lasthelpfilename = GetHelpFilename();
                if (this.m_HelpScreen.LoadText(this.lasthelpfilename) == false)
                {
                    this.m_HelpScreen.LoadText(this.m_TickLoop.m_JalreRo.HelpPath + "\\DoesNotExist.txt");
                }
            }

            #region Check Uninits

            // The below line sets the m_bCMUninit values to accurately represent reality.
            for (int i = 0; i < 4; i++) { this.m_TickLoop.m_JalreRo.m_bCMUninit[i] = ((this.m_TickLoop.TBus.m_bCM[i] && ((this.m_TickLoop.TBus.m_chCMConfig[i] == 0xFF) || (this.m_TickLoop.TBus.m_chStdConfig[i] == 0xFF)))); }

            #endregion Check Uninits

            // The loop above rewrites all four m_bCMUninit flags on each tick. A flag is true only
            // when TBus reports that slot's m_bCM and either of its config bytes equals 0xFF.
            UpdateStatusBar_Time();
            UpdateStatusBar_Access();
            UpdateStatusBar_Alerts();

            // Check run mode for enabling/disabling manual mode button
            JalreRo.RUNMODE currentMode = m_TickLoop.m_JalreRo.GetRunMode();

            // The thermal alarm button is visible only while GetTACount reports at least one. The
            // property is assigned only on a change, to avoid extra layout.
            if (buThermAlarm.Visible != (m_TickLoop.GetTACount() > 0))
            {
                buThermAlarm.Visible = (m_TickLoop.GetTACount() > 0);
            }

            // Manual is enabled in every mode except RP and RP_DLY. Since this branch runs only
            // when the state is wrong, flipping Enabled gives the right value.
            if (buManMode.Enabled != (m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP &&
                m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP_DLY))
            {
                buManMode.Enabled = !buManMode.Enabled;
                buManMode.Invalidate();
            }

            // Program status is enabled in every mode except RM and HM, using the same
            // toggle-on-mismatch pattern as the manual button.
            if (buProgStatus.Enabled != (m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RM &&
                m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.HM))
            {
                buProgStatus.Enabled = !buProgStatus.Enabled;
                buProgStatus.Invalidate();
            }

            #region check runmode

            // The run mode may be changed by the tick loop, computer I/O or these handlers;
            // comparing with last tick's value redraws buttons and the Mode pane once per change.
            if (currentMode != m_LastMode)
            {
                this.UpdateModeButtons();
                UpdateStatusBar_Mode();

                m_LastMode = currentMode;
            }

            #endregion check runmode

            #region check for light changes

            // Picks up light changes made outside buLight_Click, such as an automatic switch-off,
            // and keeps the button image in step.
            bool bNewLightStatus = m_TickLoop.m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.LIGHT);
            if (bNewLightStatus != m_LastLightStatus)
            {
                this.SetLightBitmap(m_TickLoop.m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.LIGHT));
                m_LastLightStatus = bNewLightStatus;
            }

            #endregion check for light changes

            #region check for TA changes

            if (this.buThermAlarm.Visible)
            {
                bool isAlarming = false;

                // Checks four slots. The second flag set counts only when m_TAVersion for that
                // slot is at least 256; below that it is read as OK.
                for (int i = 0; i < 4; ++i)
                {
                    JalreRo.TAFLAGS Flags = m_TickLoop.m_JalreRo.m_chTAFlags[i];
                    JalreRo.TAFLAGS AFlags = m_TickLoop.TBus.m_TAVersion[i] < 256 ? JalreRo.TAFLAGS.OK : m_TickLoop.m_JalreRo.m_chAAFlags[i];

                    // if any TC has reported trip, alarm, DCA, DCO. or no control
                    if (((byte)Flags & 0xA3) != 0 || ((byte)Flags & 0x0C) != 0 || ((byte)AFlags & 0xA3) != 0 || ((byte)AFlags & 0x0C) != 0)
                    {
                        // One slot with any of the masked bits set is enough, so the loop stops
                        // early.
                        isAlarming = true;
                        break;  // we only need to find one
                    }
                }

                Image img;
                // Worked sequence while alarming: on one tick m_bShowTABmp is false, so the alarm
                // image shows and the flag becomes true; on the next tick the normal image shows
                // and the flag becomes false. The button therefore blinks with a two-second
                // period. Index 2 is used while the thermal alarm page is active, otherwise 0.
                if (isAlarming && !this.m_bShowTABmp)
                {

                    img = m_buThermAlarmAlarmingBmp[(m_CurrentMode == ViewMode.ThermAlarm) ? 2 : 0];
                    this.m_bShowTABmp = true;
                }
                else
                {
                    img = m_buThermAlarmBmp[(m_CurrentMode == ViewMode.ThermAlarm) ? 2 : 0];
                    this.m_bShowTABmp = false;
                }

                // Compares image references, so the button is repainted only on ticks where the
                // chosen bitmap actually changes.
                if (this.buThermAlarm.BackgroundImage != img)
                {
                    this.buThermAlarm.BackgroundImage = img;
                    this.buThermAlarm.Invalidate();
                }
            }

            #endregion check for TA changes

            // Samples on ticks where the counter is a multiple of six (0, 6, 12, ...), about every
            // six seconds. The counter still advances on ticks skipped because the cache flag is
            // set.
            if (cachecounter % 6 == 0 && !m_GraphCache.HeyMainFormDontEvenTry)
            {
                m_GraphCache.AddData(m_TickLoop.m_JalreRo);
            }
            ++cachecounter;
        }

        #endregion External Methods

        #region Main Menu Methods

        /// <summary>
        /// Every side-bar handler goes through ChangeMode, so leave prompts, captions and button
        /// images are handled in one place.
        /// </summary>
        private void buProgStatus_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.ProgStatus);
        }

        private void buManMode_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.ManualMode);
        }

        private void buGraphMode_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.GraphMode);
        }

        private void buMain_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.Main);
        }

        private void buSysInfo_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.SysInfo);
        }

        private void buSetupMode_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.SetupMode);
        }

        private void buProgMode_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.ProgramMode);
        }

        private void buThermAlarm_Click(object sender, System.EventArgs e)
        {
            ChangeMode(ViewMode.ThermAlarm);
        }

        /// <summary>
        /// Public entry to the DeepConfig page, which has no side-bar button of its own on this
        /// form.
        /// </summary>
        public void EnterConfig()
        {
            ChangeMode(ViewMode.DeepConfig);
        }

        /// <summary>
        /// First undoes the page being left, which may save, reload or cancel, then sets up the
        /// page being entered. m_CurrentMode changes only if both steps complete; a return from the
        /// leave step keeps the old page current.
        /// </summary>
        private void ChangeMode(MainForm.ViewMode newmode)
        {
            #region deal with buttons

            // Runs only while m_CurrentMode is still Init, which means the first call from the
            // constructor. It gives every side button its up and pressed images, and gives buMain
            // its active image if that first mode is Main.
            if ((int)m_CurrentMode == 0)
            {
                int main = 0;

                if (newmode == ViewMode.Main)
                {
                    main = 2;
                }

                this.buMain.BackgroundImage = m_buMainBmp[main];
                this.buMain.PressedImage = m_buMainBmp[1];
                this.buMain.ShowPressed = true;
                this.buMain.Invalidate();

                this.buProgStatus.BackgroundImage = m_buProgStatBmp[0];
                this.buProgStatus.PressedImage = m_buProgStatBmp[1];
                this.buProgStatus.DisabledImage = m_buProgStatDisabledBmp;
                this.buProgStatus.ShowPressed = true;
                this.buProgStatus.Invalidate();

                this.buManMode.BackgroundImage = m_buManModeBmp[0];
                this.buManMode.PressedImage = m_buManModeBmp[1];
                this.buManMode.DisabledImage = m_buManModeDisabledBmp;
                this.buManMode.ShowPressed = true;
                this.buManMode.Invalidate();

                this.buProgMode.BackgroundImage = m_buProgModeBmp[0];
                this.buProgMode.PressedImage = m_buProgModeBmp[1];
                this.buProgMode.ShowPressed = true;
                this.buProgMode.Invalidate();

                this.buGraphMode.BackgroundImage = m_buGraphModeBmp[0];
                this.buGraphMode.PressedImage = m_buGraphModeBmp[1];
                this.buGraphMode.ShowPressed = true;
                this.buGraphMode.Invalidate();

                this.buSetupMode.BackgroundImage = m_buSetupModeBmp[0];
                this.buSetupMode.PressedImage = m_buSetupModeBmp[1];
                this.buSetupMode.ShowPressed = true;
                this.buSetupMode.Invalidate();

                this.buSysInfo.BackgroundImage = m_buSysInfoBmp[0];
                this.buSysInfo.PressedImage = m_buSysInfoBmp[1];
                this.buSysInfo.ShowPressed = true;
                this.buSysInfo.Invalidate();

                this.buThermAlarm.BackgroundImage = m_buThermAlarmBmp[0];
                this.buThermAlarm.PressedImage = m_buThermAlarmBmp[1];
                this.buThermAlarm.ShowPressed = true;
                this.buThermAlarm.Invalidate();
            }

            #endregion deal with buttons

            // Asking for the page already shown does nothing past the one-time setup above.
            if (this.m_CurrentMode != newmode)
            {
                // Leave step: restores the old button's up image and black text, and hides or
                // saves the old page as each needs.
                switch (this.m_CurrentMode)
                {
                    case ViewMode.Main:

                        this.buMain.BackgroundImage = m_buMainBmp[0];
                        this.buMain.ForeColor = Color.Black;
                        this.buMain.Invalidate();
                        this.m_MainScreen.HideTab();
                        break;

                    case ViewMode.ProgStatus:

                        this.buProgStatus.BackgroundImage = m_buProgStatBmp[0];
                        this.buProgStatus.ForeColor = Color.Black;
                        this.buProgStatus.Invalidate();
                        this.m_ProgStatus.HideTab();
                        break;

                    case ViewMode.ManualMode:

                        this.buManMode.BackgroundImage = m_buManModeBmp[0];
                        this.buManMode.ForeColor = Color.Black;
                        this.buManMode.Invalidate();
                        // Manual parameters are saved before the page is hidden.
                        this.m_ManMode.SaveParams(true);
                        this.m_ManMode.HideTab();
                        break;

                    case ViewMode.GraphMode:

                        this.buGraphMode.BackgroundImage = m_buGraphModeBmp[0];
                        this.buGraphMode.ForeColor = Color.Black;
                        this.buGraphMode.Invalidate();
                        this.m_GraphMode.HideTab();
                        break;

                    #region program mode

                    case ViewMode.ProgramMode:

                        // If the profile is unsaved and CheckSave returns false, the switch is
                        // cancelled and the program page stays current.
                        if (m_ProgMode.ProfileChanged)
                        {
                            if (!this.m_ProgMode.CheckSave())
                                return;
                        }

                        this.buProgMode.BackgroundImage = m_buProgModeBmp[0];
                        this.buProgMode.ForeColor = Color.Black;
                        this.buProgMode.Invalidate();
                        break;

                    #endregion program mode

                    #region setup mode

                    case ViewMode.SetupMode:

                        // OnExit runs before ConfigChanged is read. Yes saves, No reloads the
                        // stored data to discard the edits, and Cancel (or closing the box)
                        // returns with the page unchanged.
                        this.m_SetupMode.OnExit();

                        if (this.m_SetupMode.ConfigChanged == true)
                        {
                            DialogResult result = this.ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_SetupMode.Name), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            switch (result)
                            {
                                case DialogResult.Yes: this.m_SetupMode.SaveData(); break;
                                case DialogResult.No: this.m_SetupMode.LoadData(); break;
                                default: return;
                            }
                        }

                        this.buSetupMode.BackgroundImage = m_buSetupModeBmp[0];
                        this.buSetupMode.ForeColor = Color.Black;
                        this.buSetupMode.Invalidate();
                        break;

                    #endregion setup mode

                    #region sys info mode

                    case ViewMode.SysInfo:

                        this.m_SysInfo.OnExit();

                        if (this.m_SysInfo.ConfigChanged == true)
                        {
                            DialogResult result = this.ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_SysInfo.Name), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            switch (result)
                            {
                                case DialogResult.Yes: this.m_SysInfo.SaveData(); break;
                                case DialogResult.No: this.m_SysInfo.LoadData(); break;
                                default: return;
                            }
                        }
                        this.buSysInfo.BackgroundImage = m_buSysInfoBmp[0];
                        this.buSysInfo.ForeColor = Color.Black;
                        this.buSysInfo.Invalidate();
                        break;

                    #endregion sys info mode

                    #region therm alarm mode

                    case ViewMode.ThermAlarm:

                        this.m_ThermAlarm.OnExit();

                        if (this.m_ThermAlarm.ConfigChanged == true)
                        {
                            DialogResult result = this.ShowMessageBox(Lang.GetString("SETUPCHANGED"), Lang.GetString(m_ThermAlarm.Name), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            switch (result)
                            {
                                case DialogResult.Yes: this.m_ThermAlarm.SaveData(); break;
                                case DialogResult.No: this.m_ThermAlarm.LoadData(); break;
                                default: return;
                            }
                        }

                        this.buThermAlarm.BackgroundImage = m_buThermAlarmBmp[0];
                        this.buThermAlarm.ForeColor = Color.Black;
                        this.buThermAlarm.Invalidate();
                        break;

                    #endregion therm alarm mode

                    #region deep config mode

                    // For DeepConfig, Yes writes the page back to the image and saves the JalreRo
                    // config; No reloads from the image.
                    case ViewMode.DeepConfig:

                        if (m_DeepConfig.ConfigChanged == true)            
                        {
                            DialogResult result = this.ShowMessageBox(Lang.GetString("OPTSCHANGED"), Lang.GetString(m_DeepConfig.Name), System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                            switch (result)
                            {
                                case DialogResult.Yes: this.m_DeepConfig.SaveToImage(); this.m_TickLoop.m_JalreRo.SaveConfig(); break;
                                case DialogResult.No: this.m_DeepConfig.LoadFromImage(); break;
                                default: return;
                            }
                        }
                        break;

                    #endregion deep config mode
                }
                // Enter step: makes sure the page exists, sets the caption and the Save, Open and
                // Save As buttons, loads the page, and shows the button's active image with light
                // text.
                switch (newmode)
                {
                    #region main mode

                    case ViewMode.Main:

                        // The main screen is created here the first time, with panelLoc's bounds,
                        // not through a Create* method.
                        if (this.m_MainScreen == null)
                        {
                            m_MainScreen = new MainScreen(this.m_TickLoop.m_JalreRo);
                            m_MainScreen.Bounds = this.panelLoc.Bounds;
                            this.Controls.Add(m_MainScreen);
                        }

                        // Example caption: with title "X", this gives "X " + VERSION + " [" + the
                        // page's localized name + "]".
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_MainScreen.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        m_MainScreen.BackColor = this.ThemeBackground;
                        m_MainScreen.OnLoad();
                        m_MainScreen.ShowTab();

                        this.buMain.BackgroundImage = m_buMainBmp[2];
                        this.buMain.ForeColor = Color.WhiteSmoke;
                        this.buMain.Invalidate();

                        break;

                    #endregion main mode

                    #region progstat mode

                    case ViewMode.ProgStatus:

                        this.CreateProgStatus();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ProgStatus.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_ProgStatus.BackColor = this.ThemeBackground;
                        this.m_ProgStatus.OnLoad();
                        this.m_ProgStatus.ShowTab();

                        this.buProgStatus.BackgroundImage = m_buProgStatBmp[2];
                        this.buProgStatus.ForeColor = Color.WhiteSmoke;
                        this.buProgStatus.Invalidate();

                        break;

                    #endregion progstat mode

                    #region manmode mode

                    case ViewMode.ManualMode:

                        this.CreateManMode();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ManMode.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_ManMode.OnLoad();
                        this.m_ManMode.ShowTab();

                        this.buManMode.BackgroundImage = m_buManModeBmp[2];
                        this.buManMode.ForeColor = Color.WhiteSmoke;
                        this.buManMode.Invalidate();
                        break;

                    #endregion manmode mode

                    #region graph mode

                    case ViewMode.GraphMode:

                        this.CreateGraphMode();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_GraphMode.Name) + "]";

                        // Graph is the page that enables both Save and Open; Save on this page
                        // routes to the graph's Save As in buSave_Click.
                        this.EnableSaveButton(true);
                        this.EnableOpenButton(true);
                        this.EnableSaveAsButton(false);

                        this.m_GraphMode.OnLoad(false);
                        this.m_GraphMode.ShowTab();

                        this.buGraphMode.BackgroundImage = m_buGraphModeBmp[2];
                        this.buGraphMode.ForeColor = Color.WhiteSmoke;
                        this.buGraphMode.Invalidate();

                        break;

                    #endregion graph mode

                    #region program mode

                    case ViewMode.ProgramMode:

                        this.CreateProgMode();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ProgMode.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(true);
                        // Save As is offered on the program page only at access levels whose
                        // numeric value is 3 or more.
                        this.EnableSaveAsButton((byte)m_TickLoop.m_JalreRo.m_AccessLevel >= 3);

                        this.m_ProgMode.BackColor = this.ThemeBackground;
                        this.m_ProgMode.BringToFront();
                        this.m_ProgMode.OnLoad();

                        this.buProgMode.BackgroundImage = m_buProgModeBmp[2];
                        this.buProgMode.ForeColor = Color.WhiteSmoke;
                        this.buProgMode.Invalidate();

                        break;

                    #endregion program mode

                    #region sys info mode

                    case ViewMode.SysInfo:

                        this.CreateSysInfo();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_SysInfo.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_SysInfo.BackColor = this.ThemeBackground;
                        this.m_SysInfo.BringToFront();
                        this.m_SysInfo.OnLoad();
                        
                        this.buSysInfo.BackgroundImage = m_buSysInfoBmp[2];
                        this.buSysInfo.ForeColor = Color.WhiteSmoke;
                        this.buSysInfo.Invalidate();
                        break;

                    #endregion sys info mode

                    #region settup mode

                    case ViewMode.SetupMode:

                        this.CreateSetupMode();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_SetupMode.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_SetupMode.BackColor = this.ThemeBackground;
                        this.m_SetupMode.BringToFront();
                        this.m_SetupMode.OnLoad();

                        this.buSetupMode.BackgroundImage = m_buSetupModeBmp[2];
                        this.buSetupMode.ForeColor = Color.WhiteSmoke;
                        this.buSetupMode.Invalidate();
                        break;

                    #endregion settup mode

                    #region thermalarm mode

                    case ViewMode.ThermAlarm:

                        this.CreateThermAlarm();
                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_ThermAlarm.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_ThermAlarm.BackColor = this.ThemeBackground;
                        this.m_ThermAlarm.BringToFront();
                        this.m_ThermAlarm.OnLoad();

                        this.buThermAlarm.BackgroundImage = m_buThermAlarmBmp[2];
                        this.buThermAlarm.ForeColor = Color.WhiteSmoke;
                        this.buThermAlarm.Invalidate();
                        break;

                    #endregion thermalarm mode

                    #region deep config mode

                    case ViewMode.DeepConfig:

                        this.CreateDeepConfig();
                        // Sets the TBus data request flag, then blocks the UI thread for 100 ms
                        // before LoadFromImage runs below.
                        m_TickLoop.TBus.m_bGetCMData = true;
                        Thread.Sleep(100);

                        this.Text = this.title + " " + Lang.GetString("VERSION") + " [" + Lang.GetString(m_DeepConfig.Name) + "]";

                        this.EnableSaveButton(false);
                        this.EnableOpenButton(false);
                        this.EnableSaveAsButton(false);

                        this.m_DeepConfig.BackColor = this.ThemeBackground;
                        this.BackColor = this.ThemeBackground;
                        this.m_DeepConfig.LoadFromImage();
                        this.m_DeepConfig.OnLoad();
                        this.m_DeepConfig.BringToFront();

                        break;

                    #endregion deep config mode
                }
                // Reached only after both steps finish, so every early return above leaves
                // m_CurrentMode as it was.
                this.m_CurrentMode = newmode;
            }
        }

        #endregion Main Menu Methods

        #region Image Load and Unload

        // Load and Unload Resource Files
        private void LoadImages()
        {
            // Main Menu Button Images
            m_buMainBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Up.bmp");
            m_buMainBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Down.bmp");
            m_buMainBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Main Active.bmp");

            m_buProgStatBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Up.bmp");
            m_buProgStatBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Down.bmp");
            m_buProgStatBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Active.bmp");
            m_buProgStatDisabledBmp = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ProgStat Disabled.bmp");

            m_buManModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Up.bmp");
            m_buManModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Down.bmp");
            m_buManModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Active.bmp");
            m_buManModeDisabledBmp = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.ManMode Disabled.bmp");

            m_buGraphModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Up.bmp");
            m_buGraphModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Down.bmp");
            m_buGraphModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Graph Active.bmp");

            m_buThermAlarmBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Up.bmp");
            m_buThermAlarmBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Down.bmp");
            m_buThermAlarmBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Active.bmp");

            m_buThermAlarmAlarmingBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Alarm Up.bmp");
            // The alarming set's pressed image, index 1, loads the same resource as the normal
            // set's pressed image.
            m_buThermAlarmAlarmingBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Down.bmp");
            m_buThermAlarmAlarmingBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Thermalarm Alarm Active.bmp");

            m_buProgModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Up.bmp");
            m_buProgModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Down.bmp");
            m_buProgModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Program Edit Active.bmp");

            // These DeepConfig bitmaps are loaded and later disposed, but no button in this form
            // is given them.
            m_buDeepConfigBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Up.bmp");
            m_buDeepConfigBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Down.bmp");
            m_buDeepConfigBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.DeepConfig Active.bmp");

            m_buSetupModeBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Up.bmp");
            m_buSetupModeBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Down.bmp");
            m_buSetupModeBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SetupMode Active.bmp");

            m_buSysInfoBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Up.bmp");
            m_buSysInfoBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Down.bmp");
            m_buSysInfoBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.SysInfo Active.bmp");

            // Run/Stop/Hold/Light Images
            m_buStopBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Up.bmp");
            m_buStopBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Down.bmp");
            m_buStopBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Dark Up.bmp");
            m_buStopBmp[3] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Stop Dark Down.bmp");

            // Run and Stop follow the same order: 0 Up, 1 Down, 2 Dark Up, 3 Dark Down. Hold adds
            // index 4 for its disabled image.
            m_buRunBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Up.bmp");
            m_buRunBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Down.bmp");
            m_buRunBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Dark Up.bmp");
            m_buRunBmp[3] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Run Dark Down.bmp");

            m_buHoldBmp[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Up.bmp");
            m_buHoldBmp[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Down.bmp");
            m_buHoldBmp[2] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dark Up.bmp");
            m_buHoldBmp[3] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dark Down.bmp");
            m_buHoldBmp[4] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Hold Dis.bmp");

            m_bmpLightOn[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light On.bmp");
            m_bmpLightOn[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light On Pressed.bmp");
            m_bmpLightOff[0] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light Off.bmp");
            m_bmpLightOff[1] = GlobalMethods.GetBitmapFromResources("GarsaRex.Images.Light Off Pressed.bmp");
        }

        /// <summary>
        /// Disposes exactly the bitmaps LoadImages created. It is called from OnClosing, after
        /// which the buttons still hold references to the disposed images.
        /// </summary>
        private void CleanUpImages()
        {
            m_buMainBmp[0].Dispose();
            m_buMainBmp[1].Dispose();
            m_buMainBmp[2].Dispose();

            m_buProgStatBmp[0].Dispose();
            m_buProgStatBmp[1].Dispose();
            m_buProgStatBmp[2].Dispose();
            m_buProgStatDisabledBmp.Dispose();

            m_buManModeBmp[0].Dispose();
            m_buManModeBmp[1].Dispose();
            m_buManModeBmp[2].Dispose();
            m_buManModeDisabledBmp.Dispose();

            m_buGraphModeBmp[0].Dispose();
            m_buGraphModeBmp[1].Dispose();
            m_buGraphModeBmp[2].Dispose();

            m_buThermAlarmBmp[0].Dispose();
            m_buThermAlarmBmp[1].Dispose();
            m_buThermAlarmBmp[2].Dispose();

            m_buThermAlarmAlarmingBmp[0].Dispose();
            m_buThermAlarmAlarmingBmp[1].Dispose();
            m_buThermAlarmAlarmingBmp[2].Dispose();

            m_buProgModeBmp[0].Dispose();
            m_buProgModeBmp[1].Dispose();
            m_buProgModeBmp[2].Dispose();

            m_buDeepConfigBmp[0].Dispose();
            m_buDeepConfigBmp[1].Dispose();
            m_buDeepConfigBmp[2].Dispose();

            m_buSetupModeBmp[0].Dispose();
            m_buSetupModeBmp[1].Dispose();
            m_buSetupModeBmp[2].Dispose();

            m_buSysInfoBmp[0].Dispose();
            m_buSysInfoBmp[1].Dispose();
            m_buSysInfoBmp[2].Dispose();

            m_buStopBmp[0].Dispose();
            m_buStopBmp[1].Dispose();
            m_buStopBmp[2].Dispose();
            m_buStopBmp[3].Dispose();

            m_buRunBmp[0].Dispose();
            m_buRunBmp[1].Dispose();
            m_buRunBmp[2].Dispose();
            m_buRunBmp[3].Dispose();

            m_buHoldBmp[0].Dispose();
            m_buHoldBmp[1].Dispose();
            m_buHoldBmp[2].Dispose();
            m_buHoldBmp[3].Dispose();
            m_buHoldBmp[4].Dispose();

            m_bmpLightOn[0].Dispose();
            m_bmpLightOn[1].Dispose();
            m_bmpLightOff[0].Dispose();
            m_bmpLightOff[1].Dispose();
        }

        #endregion Image Load and Unload

        #region Run, Stop, Hold, Light and other input Methods

        private void buRun_Click(object sender, System.EventArgs e)
        {
            // Assuming we can't even see the button to do this we're fine.
            if (this.m_TickLoop.m_JalreRo.m_AccessLevel == JalreRo.ACCESSLEVEL.LOCKED)
            {
                return;
            }

            // Otherwise we can either resume if paused or start a new program.
            // lets find out which mode we're in.
            JalreRo.RUNMODE mode = this.m_TickLoop.m_JalreRo.GetRunMode();


            #region Manual Mode

            // On the manual page, Run needs an access level above 1 and a mode of STOP, RM or HM.
            // It saves the manual parameters first, then runs RM; any other mode does nothing
            // here.
            if (this.m_CurrentMode == ViewMode.ManualMode)
            {
                if ((byte)this.m_TickLoop.m_JalreRo.m_AccessLevel > 1)
                {
                    if (mode == JalreRo.RUNMODE.STOP ||
                        mode == JalreRo.RUNMODE.RM ||
                        mode == JalreRo.RUNMODE.HM)
                    {
                        this.m_ManMode.SaveParams();
                        this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.RM);
                    }
                }
            }

            #endregion Manual Mode

            else
            {
                // If we're currently running paused we just resume.
                if (mode == JalreRo.RUNMODE.RP || mode == JalreRo.RUNMODE.HP)
                {
                    // RP or HP resumes the program as RP. An edit made from hold is closed, and an
                    // open program status page is told about the resume.
                    this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.RP);

                    if (this.m_TickLoop.m_JalreRo.m_bEditFromHold == true)
                    {
                        this.m_TickLoop.m_JalreRo.ExitEditFromHold();
                    }

                    if (this.m_CurrentMode == ViewMode.ProgStatus)
                    {
                        this.m_ProgStatus.OnRun();
                    }
                }
                // if we're in manual mode then we just resume
                else if (mode == JalreRo.RUNMODE.RM || mode == JalreRo.RUNMODE.HM)
                {
                    // Away from the manual page, RM or HM resumes manual running without saving
                    // parameters.
                    this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.RM);
                }
                else
                {
                    // Any other mode opens the run dialog. When a delayed start is pending, it is
                    // pre-filled with the stored program, interval and time; otherwise it uses the
                    // active program name.
                    RunProgramDlg Rpf;

                    // If we' re in a DELAY Waiting state
                    if (this.m_TickLoop.m_JalreRo.m_DelayedStart.bDelay == true)
                    {
                        Rpf = new RunProgramDlg(
                            this.m_TickLoop.m_JalreRo.m_DelayedStart.progName,
                            this.m_TickLoop.m_JalreRo.m_DelayedStart.starting_int,
                            this.m_TickLoop.m_JalreRo.m_DelayedStart.startTime,
                            this.m_TickLoop.m_JalreRo);
                    }
                    else // normal request
                    {
                        Rpf = new RunProgramDlg(this.m_TickLoop.m_JalreRo.m_strActiveProgName, this.m_TickLoop.m_JalreRo);
                    }

                    DialogResult dr = Rpf.ShowDialog();

                    // OK while a delay is pending cancels it: bDelay is cleared and the controller
                    // is stopped with STOPKEY. For example, pressing Run during RP_DLY and
                    // confirming returns to STOP.
                    if (dr == DialogResult.OK && this.m_TickLoop.m_JalreRo.m_DelayedStart.bDelay == true)
                    {
                        // Cancel the timer
                        this.m_TickLoop.m_JalreRo.m_DelayedStart.bDelay = false;
                        // reset to STOP mode
                        this.m_TickLoop.m_JalreRo.Stop(JalreRo.STOPCODE.STOPKEY);
                    }
                    else if (dr == DialogResult.OK)
                    {
                        // Start regular program
                        bool bRun = true;

                        // 1 and 2 each ask for confirmation; answering No leaves bRun false and
                        // nothing starts. 0, including a program that fails to load, starts
                        // without asking.
                        uint eCode = ProgramLimitCheck(Rpf.Path, this.m_TickLoop.m_JalreRo, this.m_TickLoop.TBus.m_bTA);
                        if (eCode == 1) bRun = (MsgBox.Show(Lang.GetString("IDS_PROG_EXCEEDS_PROCALARM"), Lang.GetString("IDS_ALARM_WARNING"), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes);
                        else if (eCode == 2) bRun = (MsgBox.Show(Lang.GetString("IDS_PROG_EXCEEDS_THERMALARM"), Lang.GetString("IDS_ALARM_WARNING"), 
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.Yes);

                        if (bRun == true)
                        {
                            this.m_TickLoop.m_JalreRo.m_strActiveProgName = Rpf.Path;
                            this.m_TickLoop.m_JalreRo.m_strRunningProgName = Rpf.Path;
                            this.m_TickLoop.m_ProgramExecute.StartInterval = Rpf.StartingInterval;
                            this.m_TickLoop.m_JalreRo.m_DelayedStart.bDelay = Rpf.DelayedStart;

                            if (Rpf.DelayedStart == true)
                            {
                                this.m_TickLoop.m_JalreRo.m_DelayedStart.progName = Rpf.Path;
                                this.m_TickLoop.m_JalreRo.m_DelayedStart.starting_int = Rpf.StartingInterval;
                                this.m_TickLoop.m_JalreRo.m_DelayedStart.startTime = Rpf.DelayedStartTime;
                            }

                            // Both immediate and delayed starts go through RP_DLY; the
                            // DelayedStart fields set just above carry the delay information.
                            this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.RP_DLY);

                            if (this.m_CurrentMode != ViewMode.ProgStatus)
                            {
                                // Starting a program always ends on the program status page.
                                this.ChangeMode(ViewMode.ProgStatus);
                            }
                        }
                    }

                    // Reached on every path after the dialog was created, including Cancel and a
                    // declined limit prompt.
                    Rpf.Dispose();
                }
            }
        }


        private void buHold_Click(object sender, System.EventArgs e)
        {
            // Assuming we can't even see the button to do this we're fine.
            if (this.m_TickLoop.m_JalreRo.m_AccessLevel == JalreRo.ACCESSLEVEL.LOCKED)
            {
                return;
            }

            // Hold moves RM to HM and RP to HP; in every other mode it only redraws the buttons.
            if (this.m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
            {
                this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.HM);
            }
            else if (this.m_TickLoop.m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP)
            {
                this.m_TickLoop.m_JalreRo.Run(JalreRo.RUNMODE.HP);

                if (this.m_CurrentMode == ViewMode.ProgStatus)
                {
                    this.m_ProgStatus.OnHold();
                }
            }
        
            this.UpdateModeButtons();
        }

        private void buStop_Click(object sender, System.EventArgs e)
        {
            // Assuming we can't even see the button to do this we're fine.
            if (this.m_TickLoop.m_JalreRo.m_AccessLevel == JalreRo.ACCESSLEVEL.LOCKED)
            {
                return;
            }

            // A confirmation is asked only while something is running, that is, when the mode is
            // neither RP_DLY nor STOP, and m_bNeedStopConfirmation is set. Anything other than OK
            // returns without stopping.
            if (m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.RP_DLY && m_TickLoop.m_JalreRo.GetRunMode() != JalreRo.RUNMODE.STOP)
            {
                if (m_TickLoop.m_JalreRo.m_bNeedStopConfirmation == true)
                {
                    StopConfirmationDlg StopConfirm = new StopConfirmationDlg();

                    if (StopConfirm.ShowDialog() != DialogResult.OK)
                    {
                        StopConfirm.Dispose();
                        return;
                    }
                    else
                    {
                        // the user us unchecked the ready to stop confirmation request
                        if (StopConfirm.m_bStopAsking == true)
                        {
                            // Ticking "stop asking" clears the flag and saves the config at once,
                            // so the setting persists.
                            m_TickLoop.m_JalreRo.m_bNeedStopConfirmation = false;
                            m_TickLoop.m_JalreRo.SaveConfig();
                        }
                    }
                    StopConfirm.Dispose();
                }
            }       
            
            // Stop is sent with STOPKEY in every mode, including when already stopped or waiting
            // on a delayed start. The throttles are updated straight after.
            m_TickLoop.m_JalreRo.Stop(JalreRo.STOPCODE.STOPKEY);
            m_TickLoop.ForciblyUpdateThrottles();

            UpdateModeButtons();
        }

        private void buSave_Click(object sender, System.EventArgs e)
        {
            // Routes Save to the current page. The manual page ignores it, the graph page runs its
            // Save As, and modes not listed (Main, ProgStatus) fall through doing nothing.
            switch (this.m_CurrentMode)
            {
                #region manmode mode
                
                case ViewMode.ManualMode:
                     return;

                #endregion manmode mode

                #region graph mode

                case ViewMode.GraphMode:
                    this.m_GraphMode.OnSaveAsClick();
                    return;

                #endregion graph mode

                #region deep config mode

                case ViewMode.DeepConfig:
                    // DeepConfig saves in two steps: the page writes its image, then JalreRo saves
                    // the config, the same pair used by the Yes answer in ChangeMode.
                    this.m_DeepConfig.SaveToImage();
                    this.m_TickLoop.m_JalreRo.SaveConfig();
                    return;

                #endregion deep config mode

                #region setup mode

                case ViewMode.SetupMode:
                    this.m_SetupMode.SaveData();
                    return;

                #endregion setup mode

                #region sys info mode

                case ViewMode.SysInfo:
                    this.m_SysInfo.SaveData();
                    return;

                #endregion sys info mode

                #region program mode

                case ViewMode.ProgramMode:
                    this.m_ProgMode.OnSaveClick();
                    return;

                #endregion program mode

                #region therm alarm mode

                case ViewMode.ThermAlarm:
                    this.m_ThermAlarm.SaveData();
                    return;

                #endregion therm alarm mode

            }
        }

        private void buOpen_Click(object sender, System.EventArgs e)
        {
            // Only the program, setup and graph pages handle Open; every other mode ignores the
            // click.
            switch (this.m_CurrentMode)
            {
                #region program mode
                case ViewMode.ProgramMode:
                    this.m_ProgMode.OnOpenClick();
                    return;
                #endregion program mode

                #region setup mode
                case ViewMode.SetupMode:
                    this.m_SetupMode.OnOpenClick();
                    return;
                #endregion setup mode

                #region graph mode
                case ViewMode.GraphMode:
                    this.m_GraphMode.OnOpenClick();
                    return;
                #endregion graph mode
            }
        }

        private void buSaveAs_Click(object sender, System.EventArgs e)
        {
            // Only the program and setup pages handle Save As; every other mode ignores the click.
            switch (this.m_CurrentMode)
            {
                #region program mode
                case ViewMode.ProgramMode:
                    this.m_ProgMode.OnSaveAsClick();
                    return;
                #endregion program mode

                #region setup mode
                case ViewMode.SetupMode:
                    this.m_SetupMode.OnSaveAsClick();
                    return;
                #endregion setup mode
            }
        }

        private void buAccess_Click(object sender, System.EventArgs e)
        {
            AccessLevel Al = new AccessLevel(this);

            DialogResult dr = Al.ShowDialog();

            // After a successful level change, the Access pane and the current page are refreshed.
            // Main, Graph and DeepConfig have no OnUpdate call here.
            if (dr == DialogResult.OK)
            {
                this.UpdateStatusBar_Access();

                switch (m_CurrentMode)
                {
                    case ViewMode.ManualMode: this.m_ManMode.OnUpdate(); break;
                    case ViewMode.ProgramMode: this.m_ProgMode.OnUpdate(); break;
                    case ViewMode.ProgStatus: this.m_ProgStatus.OnUpdate(); break;
                    case ViewMode.SetupMode: this.m_SetupMode.OnUpdate(); break;
                    case ViewMode.SysInfo: this.m_SysInfo.OnUpdate(); break;
                    case ViewMode.ThermAlarm: this.m_ThermAlarm.OnUpdate(); break;
                }
            }

            Al.Dispose();
        }

        private void buExport_Click(object sender, System.EventArgs e)
        {
            // The wizard gets both JalreRo and the tick loop. Export runs only after OK, and the
            // dialog is disposed on both paths.
            ExportWizard.ExportWizard export = new ExportWizard.ExportWizard(m_TickLoop.m_JalreRo, m_TickLoop);

            DialogResult result = export.ShowDialog();

            if (result == DialogResult.OK)
            {
                export.Export();
            }

            export.Dispose();
        }

        private void buLight_Click(object sender, System.EventArgs e)
        {
            // Toggles the light flag in JalreRo. When an auto-off time is set, its minutes are
            // converted to seconds for the off timer; for example, 15 gives 900.
            bool bLightState = this.m_TickLoop.m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.LIGHT);
            this.m_TickLoop.m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, !bLightState);

            uint nLightAutoTimeout = this.m_TickLoop.m_JalreRo.m_nLightAutoOff;

            if (nLightAutoTimeout > 0)
            {
                this.m_TickLoop.m_JalreRo.m_nLightOffTimer = nLightAutoTimeout * 60;
            }

            // The image is set straight away, so the change does not wait for the next UpdateTimer
            // tick.
            this.SetLightBitmap(!bLightState);
        }

        #endregion Run, Stop, Hold, Light and other input Methods

        public void EnableSaveButton(bool enable)
        {
            // The Enable* methods change state and repaint only when the value differs, so
            // ChangeMode can call them on every switch without flicker.
            if (this.buSave.Enabled != enable)
            {
                this.buSave.Enabled = enable;
                this.buSave.Invalidate();
            }
        }

        public void EnableSaveAsButton(bool enable)
        {
            if (buSaveAs.Enabled != enable)
            {
                buSaveAs.Enabled = enable;
                // Save As is shown exactly while enabled. Export is invalidated too because it
                // shares Save As's spot, and the caption is refreshed from the current language.
                buSaveAs.Visible = enable;

                buSaveAs.Invalidate();
                buExport.Invalidate();

                buSaveAs.Text = GarsaRex.Globalization.Lang.GetString("SAVEAS");
            }
        }

        public void EnableOpenButton(bool enable)
        {
            if (buOpen.Enabled != enable)
            {
                buOpen.Enabled = enable;
                this.buOpen.Invalidate();
            }
        }

        #region Message Box Methods

        /// <summary>
        /// Thin wrapper over MsgBox.Show, used by ChangeMode's leave prompts.
        /// </summary>
        private DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultbutton)
        {
            DialogResult dr = MsgBox.Show(text, caption, buttons, icon, defaultbutton);
            return dr;
        }

        #endregion Message Box Methods

        #region Positioning and Mouse Movement stuff

        private Rectangle GetPageRect()
        {
            // Computed once and then cached in screen coordinates. With the designer sizes (top
            // bar height 50, side bar left 720, status bar top 431) it gives a 720x381 area at
            // client y 50, which is panelLoc's area.
            if (m_rectPage.IsEmpty)
            {
                Rectangle client = this.ClientRectangle;

                client.Y += topBar.Height;
                client.Width = sideBar.Left;
                client.Height = MainStatusBar.Top - topBar.Bottom;

                m_rectPage = this.RectangleToScreen(client);
            }

            return m_rectPage;
        }

        #endregion Positioning and Mouse Movement stuff

        #endregion Main Screen Methods

        private void timerCheckErrors_Tick(object sender, System.EventArgs e)
        {
            // Runs once a second. cm starts at 255, which ShowSysMessage treats as no prefix if
            // GetError leaves it unchanged. A non-zero error is shown only if its entry is not
            // already active.
            JalreRo.SYSTEM_ERRORS err = 0;
            Byte cm = 255;

            m_TickLoop.m_JalreRo.GetError(ref err, ref cm);

            if (err > 0)
            {
                if (!m_TickLoop.m_JalreRo.m_SystemMessage[(int)err].bActive)
                {
                    // Marking the entry active stops it being raised again on every tick until
                    // SysMsgAck clears it.
                    m_TickLoop.m_JalreRo.m_SystemMessage[(int)err].bActive = true;
                    ShowSysMessage(err, cm);
                }
            }
        }

        public void ShowSysMessage(JalreRo.SYSTEM_ERRORS error, int cm)
        {
            MessageBoxIcon icon = MessageBoxIcon.Hand;
            string acknowledge = "";
            // Slots 0 to 3 get a localized prefix; any other value, such as the default 255,
            // leaves the prefix empty.
            switch (cm)
            {
                case 0:
                    {
                        acknowledge = GarsaRex.Globalization.Lang.GetString("RFG_SYSTEM_A");
                    }
                    break;
                case 1:
                    {
                        acknowledge = GarsaRex.Globalization.Lang.GetString("RFG_SYSTEM_B");
                    }
                    break;
                case 2:
                    {
                        acknowledge = GarsaRex.Globalization.Lang.GetString("RFG_SYSTEM_C");
                    }
                    break;
                case 3:
                    {
                        acknowledge = GarsaRex.Globalization.Lang.GetString("RFG_SYSTEM_D");
                    }
                    break;
            }

            string title = "";
            string message = "";
            message = acknowledge;
            // The ranges are tested in this order, so the first match decides. A trip message key
            // is numbered from 1: TRIP_TEMPERATURE_MAXIMUM itself gives TRIP_MESSAGES1.
            if (error >= JalreRo.SYSTEM_ERRORS.TRIP_TEMPERATURE_MAXIMUM && error <= JalreRo.SYSTEM_ERRORS.TRIP_EXTERNAL_FLUID_LEVEL)
            {
                message += GarsaRex.Globalization.Lang.GetString(String.Format("TRIP_MESSAGES{0:D}", (int)(error - JalreRo.SYSTEM_ERRORS.TRIP_TEMPERATURE_MAXIMUM + 1)));
                // An offset of 8 or more from the first trip value gives the stop icon and trip
                // title; offsets 0 to 7 give the exclamation icon and warning title.
                if (error - JalreRo.SYSTEM_ERRORS.TRIP_TEMPERATURE_MAXIMUM > 7) //more serious safety/oil trip are > 7
                {
                    icon = MessageBoxIcon.Hand;
                    title = GarsaRex.Globalization.Lang.GetString("RFG_TRIP");
                }
                else
                {
                    icon = MessageBoxIcon.Exclamation;
                    title = GarsaRex.Globalization.Lang.GetString("RFG_WARNING");
                }
            }
            else if (error >= JalreRo.SYSTEM_ERRORS.COMM_SERIAL_2_ERROR)  //it should be service message now.
            {
                // Service messages come from JalreRo's m_ServiceMessage table, indexed by the
                // offset from COMM_SERIAL_2_ERROR, not from the string resources.
                message += m_TickLoop.m_JalreRo.m_ServiceMessage[error - JalreRo.SYSTEM_ERRORS.COMM_SERIAL_2_ERROR].message;
                title = GarsaRex.Globalization.Lang.GetString("SERVICE_MESSAGE");
                icon = MessageBoxIcon.Exclamation;
            }
            else if (error >= JalreRo.SYSTEM_ERRORS.IO_WATCHDOG)
            {
                // Errors from IO_WATCHDOG up use the stop icon; lower values use the exclamation
                // icon. Both look up "ERROR_MESSAGES" with the raw error number, for example
                // ERROR_MESSAGES5 for value 5.
                message += GarsaRex.Globalization.Lang.GetString(String.Format("ERROR_MESSAGES{0:D}", (int)error));
                title = GarsaRex.Globalization.Lang.GetString("ERROR");
                icon = MessageBoxIcon.Hand;
            }
            else
            {
                message += GarsaRex.Globalization.Lang.GetString(String.Format("ERROR_MESSAGES{0:D}", (int)error));
                title = GarsaRex.Globalization.Lang.GetString("WARNING");
                icon = MessageBoxIcon.Exclamation;
            }
            // bShow decides whether the box appears; SysMsgAck sets it from the box's "shut up"
            // choice.
            if (this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bShow)
            {
                MsgBox MsgBox = new MsgBox(this, error, message, title, icon);
                MsgBox.Show();
            }

            // note that it's weird how our log works so don't try anything fancy here
            if (this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bLog)
            {
                // The log category follows the icon: the stop icon logs as ERROR, any other as
                // WARNING.
                ACT_CATEGORY cat = icon == MessageBoxIcon.Hand ? ACT_CATEGORY.ERROR : ACT_CATEGORY.WARNING;
                GarsaRex.ActivityLog.Add(message, cat);

                // With bLogOnce set, bLog is cleared after the first entry, so later repeats show
                // the box but are not logged.
                if (this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bLogOnce)
                    this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bLog = false;
            }
        }

        public void SysMsgAck(JalreRo.SYSTEM_ERRORS error, bool bShutup)
        {
            // Clearing bActive lets timerCheckErrors raise the same error again on its next tick
            // if GetError still reports it. The refrigeration alarm sound is turned off in either
            // case.
            this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bActive = false;
            this.m_TickLoop.m_JalreRo.m_SystemMessage[(int)error].bShow = !bShutup;

            this.m_TickLoop.m_Buzzer.SoundRefrigAlarm(false);
        }

        public void PostMessage(MAINFORM_MSG msg, int wParam, int lParam)
        {
            // This is to support direct calls from other threads
            if (this.InvokeRequired)
            {
                MessageDelegate del = new MessageDelegate(this.PostMessage);
                object[] oParams = new object[3];
                oParams[0] = msg;
                oParams[1] = wParam;
                oParams[2] = lParam;

                this.BeginInvoke(del, oParams);
                return;
            }

            switch (msg)
            {
                case MAINFORM_MSG.GOTO_MAIN:
                    {
                        ChangeMode(ViewMode.Main);
                        break;
                    }
                case MAINFORM_MSG.GOTO_MANMODE:
                    {
                        ChangeMode(ViewMode.ManualMode);
                        break;
                    }
                case MAINFORM_MSG.GOTO_STATUS:
                    {
                        ChangeMode(ViewMode.ProgStatus);
                        break;
                    }
                case MAINFORM_MSG.UPDATE_MANMODE:
                    {
                        // The update messages are dropped while their target page has not been
                        // created yet.
                        if (m_ManMode != null) { m_ManMode.UpdateScreen((MANMODE_MSG)wParam, lParam); }
                        break;
                    }
                case MAINFORM_MSG.UPDATE_STATUS:
                    {
                        if (m_ProgStatus != null) { m_ProgStatus.UpdateScreen((PROGSTAT_MSG)wParam, lParam); }
                        break;
                    }
                case MAINFORM_MSG.SHOW_WDOG_MSG:
                    {
                        string Title = Lang.GetString("IDS_IO_WATCHDOG_TITLE");
                        string Msg = Lang.GetString("IDS_IO_WATCHDOG");
                        // Blocks until the user closes the box, since it runs on the UI thread.
                        MsgBox.Show(Msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        break;
                    }
            }
        }

        // returns 0 when within limits, 1 when a process alarm is exceeded, 2 when a thermal alarm is exceeded
        private uint ProgramLimitCheck(string path, JalreRo.Config JalreRo, bool[] bTA)
        {
            // Inside this method, JalreRo refers to the Config parameter, not the class of the
            // same name. Channels and alarm slots are both indexed 0 to 3.
            uint Return = 0;

            float flowTA = 0.0f;
            float fhighTA = 0.0f;
            int nTACount = 0;
            int i;

            // Collects one band over all enabled alarm slots, with both bounds starting at 0. For
            // example, highs 150 and 200 with lows -50 and 20 give a band of -50 to 200; if every
            // low is positive, the lower bound stays 0.
            for (i = 0; i < 4; i++)
            {
                if (bTA[i] == true)
                {
                    nTACount++;
                    if (JalreRo.m_TAConfig[i].highLimit > fhighTA) fhighTA = JalreRo.m_TAConfig[i].highLimit;
                    if (JalreRo.m_TAConfig[i].lowLimit < flowTA) flowTA = JalreRo.m_TAConfig[i].lowLimit;
                }
            }
       
            // open up the program to see if it exceeds any of the alarms
            Profile TestMe = new Profile();
            // A program that fails to load is reported as within limits.
            if (TestMe.Load(path) == false)
            {
                // if error then we return!
                return Return;
            }

            // check limits
            foreach (Interval Int in TestMe.Intervals)
            {
                for (i = 0; i < 4; i++)
                {
                    if (TestMe.m_bChActive[i] == true)
                    {
                        // Interval index 1 also has its initial value checked; every interval has
                        // its final value checked.
                        if (Int.m_nIndex == 1)
                        {
                            // For each active channel, the process alarm is checked before the
                            // thermal band. The first violation found sets the code and breaks out
                            // of the channel loop.
                            if (Int.m_fInitVal[i] < JalreRo.m_ProcessAlarms[i].low ||
                                Int.m_fInitVal[i] > JalreRo.m_ProcessAlarms[i].high)
                            {
                                Return = 1;
                                break;
                            }

                            if (nTACount > 0)
                            {
                                // The thermal band is applied only while at least one alarm slot
                                // is enabled, and only to channels whose input type is 1 or 10.
                                if (JalreRo.m_AIConfig[i].nType == 1 || // temperature jupiter
                                    JalreRo.m_AIConfig[i].nType == 10)  // temp pluto
                                {
                                    if (Int.m_fInitVal[i] < flowTA || Int.m_fInitVal[i] > fhighTA)
                                    {
                                        Return = 2;
                                        break;
                                    }
                                }
                            }
                        }

                        if (Int.m_fFinalVal[i] < JalreRo.m_ProcessAlarms[i].low ||
                            Int.m_fFinalVal[i] > JalreRo.m_ProcessAlarms[i].high)
                        {
                            Return = 1;
                            break;
                        }

                        if (nTACount > 0)
                        {
                            if (JalreRo.m_AIConfig[i].nType == 1 || // temperature jupiter
                                JalreRo.m_AIConfig[i].nType == 10)  // temp pluto
                            {
                                if (Int.m_fFinalVal[i] < flowTA || Int.m_fFinalVal[i] > fhighTA)
                                {
                                    Return = 2;
                                    break;
                                }
                            }
                        }
                    }
                }

                // Carries the inner break out to the interval loop, so the code from the first
                // violation found is returned.
                if (Return > 0)
                {
                    break;
                }
            }

            return Return;
        }

        private void CreateViewPages()
        {
            // Pre-builds every page except DeepConfig. The DoEvents calls between them keep the
            // boot screen repainting.
            Application.DoEvents();
            CreateProgStatus();
            Application.DoEvents();
            CreateManMode();
            Application.DoEvents();
            CreateGraphMode();
            Application.DoEvents();
            CreateProgMode();
            Application.DoEvents();
            CreateSysInfo();
            Application.DoEvents();
            CreateSetupMode();
            Application.DoEvents();
            CreateThermAlarm();         
        }   // CreateViewPages

        private void CreateProgStatus()
        {
            // Each Create* method builds its page only once, sizes it to panelLoc's bounds and
            // adds it to the form's Controls, where ChangeMode later shows it or brings it to the
            // front.
            if (this.m_ProgStatus == null)
            {
                m_ProgStatus = new ProgramStatus(this.m_TickLoop.m_JalreRo);
                m_ProgStatus.Bounds = panelLoc.Bounds;
                this.Controls.Add(m_ProgStatus);
            }
        } // CreateProgStatus

        private void CreateManMode()
        {
            if (this.m_ManMode == null)
            {
                m_ManMode = new ManualMode(this.m_TickLoop.m_JalreRo);
                m_ManMode.Bounds = panelLoc.Bounds;
                this.Controls.Add(m_ManMode);
                m_ManMode.BackColor = this.ThemeBackground;
                m_ManMode.ThemeHighlights = this.ThemeHighlights;
            }
        } // CreateManMode

        private void CreateGraphMode()
        {
            if (this.m_GraphMode == null)
            {
                m_GraphMode = new GraphMode(m_TickLoop);
                m_GraphMode.Bounds = panelLoc.Bounds;
                this.Controls.Add(m_GraphMode);
            }
        } // CreateGraphMode

        private void CreateProgMode()
        {
            if (this.m_ProgMode == null)
            {
                m_ProgMode = new ProgramMode(this);
                m_ProgMode.Bounds = panelLoc.Bounds;
                this.Controls.Add(m_ProgMode);
            }

        } // CreateProgMode

        private void CreateSysInfo()
        {
            if (this.m_SysInfo == null)
            {
                m_SysInfo = new SysInfoMode(this);
                m_SysInfo.Bounds = panelLoc.Bounds;
                this.Controls.Add(m_SysInfo);
                // The Name set here is what ChangeMode passes to Lang.GetString for the caption
                // and the leave prompt.
                m_SysInfo.Name = "SysInfoMode";
            }
        } // CreateSysInfo

        private void CreateSetupMode()
        {
            if (this.m_SetupMode == null)
            {
                m_SetupMode = new SetupMode(this);
                m_SetupMode.Bounds = panelLoc.Bounds;
                m_SetupMode.Name = "SetupMode";
                this.Controls.Add(m_SetupMode);
            }

        } // CreateSetupMode

        private void CreateDeepConfig()
        {
            if (this.m_DeepConfig == null)
            {
                // DeepConfig is built only on first entry; a loading box stays up, with one
                // DoEvents to paint it, while the constructor runs.
                LoadingData m_LoadingData = new LoadingData("Initializing Config...");
                m_LoadingData.Show();
                Application.DoEvents();
                m_DeepConfig = new DeepConfig(this.m_TickLoop.m_JalreRo, this);

                this.m_DeepConfig.Bounds = this.panelLoc.Bounds;
                this.Controls.Add(m_DeepConfig);

                m_LoadingData.Close();
            }
        } // CreateDeepConfig

        private void CreateThermAlarm()
        {
            if (this.m_ThermAlarm == null)
            {
                this.m_ThermAlarm = new ThermAlarmMode(this);
                this.m_ThermAlarm.Bounds = this.panelLoc.Bounds;
                this.m_ThermAlarm.Name = "ThermAlarmMode";
                this.Controls.Add(m_ThermAlarm);
            }
        } // CreateThermAlarmMode

        private void SetLightBitmap(bool bOn)
        {
            if (bOn)
            {
                // Compares references through object, so an already correct image is not
                // reassigned or repainted.
                if ((System.Object)this.buLight.BackgroundImage != (System.Object)m_bmpLightOn[0])
                {
                    this.buLight.BackgroundImage = m_bmpLightOn[0];
                    this.buLight.PressedImage = m_bmpLightOn[1];
                    this.buLight.Invalidate();
                }
            }
            else
            {
                if ((System.Object)this.buLight.BackgroundImage != (System.Object)m_bmpLightOff[0])
                {
                    this.buLight.BackgroundImage = m_bmpLightOff[0];
                    this.buLight.PressedImage = m_bmpLightOff[1];
                    this.buLight.Invalidate();
                }
            }
        }

        #region Computer Control Commands

        private Point GetMousePosition()
        {
            // On Windows CE, reads up to three buffered touch points and scales the first one down
            // by four. If the call fails or returns nothing, the last stored position is returned
            // unchanged. Elsewhere the current screen mouse position is used.
            if (GlobalMethods.IsWinCE())
            {
                POINT[] buf = new POINT[3];
                uint ptsSaved = 0;
                uint bufLen = (uint)buf.Length;

                if (MainForm.GetMouseMovePoints(buf, bufLen, ref ptsSaved) && ptsSaved > 0)
                {
                    position.X = buf[0].x / 4;
                    position.Y = buf[0].y / 4;
                }

                return position;
            }
            else
            {
                return Control.MousePosition;
            }
        }

        private void MousePosTimer_Tick(object sender, System.EventArgs e)
        {
            // The result is a copy, so the offset and clamping below do not change the stored
            // position field.
            Point position = this.GetMousePosition();
            position.X += 1;
            position.Y += 1;

            // if thie mouse is outside the actual canvas we need to clip it.
            if (position.X < 0) { position.X = 0; }
            if (position.Y < 0) { position.Y = 0; }
            // Keeps the marker inside x 0 to 796 and y 0 to 476; for example, a point of (900, -3)
            // after the +1 offset becomes (796, 0).
            if (position.X > 796) { position.X = 796; }
            if (position.Y > 476) { position.Y = 476; }

            MyCursor.Location = position;
        }

        #endregion Computer Control Commands

        #region Toggle Cursor

        public void ToggleCursor()
        {
            // Toggles between hidden and timer stopped, and shown at 5x5 pixels with the 25 ms
            // tracking timer running.
            if (MousePosTimer.Enabled == true)
            {
                MyCursor.Hide();
                MousePosTimer.Enabled = false;
            }
            else
            {
                MyCursor.Width = 5;
                MyCursor.Height = 5;
                MyCursor.Show();
                MousePosTimer.Enabled = true;
            }
        }

        #endregion Toggle Cursor

        #region Backlight

        /// <summary>
        /// Runs each second and uses JalreRo's m_BacklightTimer as a small state machine. A
        /// positive value is the seconds left before blanking, 0 means blanked, and a negative
        /// value means waking up.
        /// </summary>
        private void OnTimer_Backlight(object sender, EventArgs e)
        {
            // Get Mouse positon
            Point position = this.GetMousePosition();
            this.CheckTouchCal();

            if (this.m_TickLoop.m_JalreRo.m_BacklightTimer < 0)
            {
                // Wake-up trace: a touch while blanked sets -1; the next tick increments it to 0,
                // reloads the timeout in seconds and removes the blank screen. The blank screen
                // therefore stays up for one more tick after the touch that woke it.
                ++this.m_TickLoop.m_JalreRo.m_BacklightTimer;

                if (this.m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                {
                    this.m_TickLoop.m_JalreRo.m_BacklightTimer = (int)this.m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;

                    if (this.BlankScreen != null)
                    {
                        this.BlankScreen.Hide();
                        this.BlankScreen.Dispose();
                        this.BlankScreen = null;
                    }
                }
            }
            else
            {
                // Any position change restarts the countdown at timeout minutes times 60, or
                // starts the wake-up when the screen is blanked. With a timeout of 0 the countdown
                // is reloaded as 0 and never decrements, so blanking does not start.
                if (position != this.LastPosition)
                {
                    this.LastPosition = position;

                    if (this.m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                    {
                        GlobalMethods.Backlight_On();
                        this.m_TickLoop.m_JalreRo.m_BacklightTimer = -1;
                    }
                    else
                    {
                        this.m_TickLoop.m_JalreRo.m_BacklightTimer = (int)this.m_TickLoop.m_JalreRo.m_BacklightTimeout * 60;
                    }
                }
                else
                {
                    if (this.m_TickLoop.m_JalreRo.m_BacklightTimer != 0)
                    {
                        // Countdown trace: a 5-minute timeout gives 300; after 300 ticks without
                        // movement it reaches 0, the blank screen is shown on top and the
                        // backlight is switched off.
                        if (--this.m_TickLoop.m_JalreRo.m_BacklightTimer == 0)
                        {
                            this.BlankScreen = new BlankScreen();
                            this.BlankScreen.Show();
                            this.BlankScreen.BringToFront();

                            GlobalMethods.Backlight_Off();
                        }
                    }
                    else
                    {
                        if (this.BlankScreen != null)
                        {
                            // While blanked, the blank screen is brought to the front each tick,
                            // so windows opened later stay behind it.
                            this.BlankScreen.BringToFront();
                        }
                    }
                }
            }
        }

        #region check for touch calibration request

        private void CheckTouchCal()
        {
            if (GlobalMethods.IsWinCE())
            {
                // Windows CE only. It counts backlight ticks with a button down, so more than ten
                // consecutive ticks, about eleven seconds of holding, trigger the prompt.
                if ((int)MouseButtons != 0)
                {
                    touchcal_ticks++;
                }
                else
                {
                    touchcal_ticks = 0;
                }

                if (touchcal_ticks > 10)
                {
                    touchcal_ticks = 0;
                    MsgBox msgquestionlaunch = new MsgBox(Lang.GetString("CAL_WILL_LAUNCH"), Lang.GetString("CAL_TOUCH_SCREEN"),
                        /* 1000*10 == 10 Seconds */ 10000, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, DialogResult.OK);
                    msgquestionlaunch.Show();

                    // Pumps messages until the prompt has a result. OK runs calibration and
                    // flushes the registry only if calibration reports success; either way the
                    // form takes the focus back.
                    do
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    } while (msgquestionlaunch.m_Result == DialogResult.None);

                    if (msgquestionlaunch.m_Result == DialogResult.OK)
                    {
                        // Touch Screen Calibration
                        // Launch the application
                        if (GlobalMethods.TouchCalibrate() == true)
                        {
                            GlobalMethods.FlushRegistry();
                        }
                    }
                    this.Focus();
                }
            }               
        }

        #endregion check for touch calibration request

        #endregion Backlight

        #region online help

        private void buHelp_Click(object sender, EventArgs e)
        {
            if (m_HelpScreen.Visible == false)
            {
                // Opening tries the page's own help file and, failing that, the DoesNotExist file.
                // The box is shown, and the name remembered, only if one of them loads; if it is
                // already visible, the click hides it.
                if (this.m_HelpScreen.LoadText(this.GetHelpFilename())
                    || this.m_HelpScreen.LoadText(this.m_TickLoop.m_JalreRo.HelpPath + "\\DoesNotExist.txt"))
                {
                    this.m_HelpScreen.Show();
                    lasthelpfilename = this.GetHelpFilename();                    
                }
            }
            else
            {
                m_HelpScreen.Hide();
            }
        }

        private string GetHelpFilename()
        {
            // Builds a path under HelpPath from the current mode. The SysInfo, Setup and
            // ThermAlarm pages match the full type name of their active panel, as object.ToString
            // returns it. Anything unmatched maps to DoesNotExist.txt.
            string helpfile = this.m_TickLoop.m_JalreRo.HelpPath + "\\";

            switch (this.m_CurrentMode)
            {
                case ViewMode.Main: helpfile += "01-Main.txt"; break;
                case ViewMode.ProgStatus: helpfile += "02-ProgStat.txt"; break;
                case ViewMode.ManualMode: helpfile += "03-ManualMode.txt"; break;
                case ViewMode.GraphMode: helpfile += "04-Graph.txt"; break;
                case ViewMode.SysInfo: 
                    switch (this.m_SysInfo.ActivePanel.ToString()) 
                    { 
                        case "GarsaRex.SysInfo.MonitorChannels": helpfile += "05-SysInfo_Monitor.txt"; break;
                        case "GarsaRex.SysInfo.RefrigStatusPage": helpfile += "05-SysInfo_Refrig.txt"; break;
                        case "GarsaRex.SysInfo.DigitalRefrigControlPage": helpfile += "05-SysInfo_DRC.txt"; break;
                        case "GarsaRex.SysInfo.ActivityLogPage": helpfile += "05-SysInfo_ActivityLog.txt"; break;
                        case "GarsaRex.SysInfo.ControlModulePage": helpfile += "05-SysInfo_CM.txt"; break;
                        case "GarsaRex.SysInfo.TBusDiagnosticsPage": helpfile += "05-SysInfo_TBus.txt"; break;
                        case "GarsaRex.SysInfo.CompIODiagnostics": helpfile += "05-SysInfo_CompIO.txt"; break;
                        case "GarsaRex.SysInfo.SysInfoPage": helpfile += "05-SysInfo_Info.txt"; break;
                        default: helpfile += "DoesNotExist.txt"; break;
                    }
                    break;                    
                case ViewMode.ProgramMode: helpfile += "06-ProgramMode.txt"; break;
                case ViewMode.SetupMode:
                    switch (this.m_SetupMode.ActivePanel.ToString()) 
                    { 
                        case "GarsaRex.Setup.SystemSetupPage": helpfile += "07-Setup_System.txt"; break;
                        case "GarsaRex.Setup.ControlParamsPage": helpfile += "07-Setup_ControlParams.txt"; break;
                        case "GarsaRex.Setup.ComputerIOPage": helpfile += "07-Setup_CompIO.txt"; break;
                        case "GarsaRex.Setup.ServiceMsgPage": helpfile += "07-Setup_ServiceMsg.txt"; break;
                        case "GarsaRex.Setup.SystemEventsPage": helpfile += "07-Setup_SysEvents.txt"; break;
                        case "GarsaRex.Setup.ChanAuxNamesPage": helpfile += "07-Setup_ChanAuxNames.txt"; break;
                        default: helpfile += "DoesNotExist.txt"; break;
                    }
                    break;
                case ViewMode.ThermAlarm:
                    switch (this.m_ThermAlarm.ActivePanel.ToString()) 
                    { 
                        case "GarsaRex.ThermAlarms.ThermAlarmStatus": helpfile += "08-ThermAlarm_Status.txt"; break;
                        case "GarsaRex.ThermAlarms.ThermAlarmSetup": helpfile += "08-ThermAlarm_Setup.txt"; break;
                        case "GarsaRex.ThermAlarms.ThermAlarmConfig": helpfile += "08-ThermAlarm_Config.txt"; break;
                        default: helpfile += "DoesNotExist.txt"; break;
                            
                    }
                    break;
                case ViewMode.DeepConfig: helpfile += "09-DeepConfig.txt"; break;
                default: helpfile += "DoesNotExist.txt"; break;

            }
            return helpfile;
        }
       
        #endregion

    }
}
