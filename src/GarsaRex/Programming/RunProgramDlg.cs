/*
 * A dialog for choosing a program file (.mzp), the interval to start at, and an optional delayed
 * start time, which the caller reads back through the properties after the dialog closes. The
 * first constructor sets up an immediate run. The second reopens an existing delayed run and
 * relabels the Run button. OnLoad and Click_SelectProgram both check the path with
 * Profile.GetNumIntervals, where -1 clears the selection. The focus handlers move focus to Run and
 * then open an input popup, with m_LastFocusControl blocking a second popup while one is open.
 */
using    System;
using    System.Drawing;
using    System.Windows.Forms;
using    JalreRo;
using    GarsaRex.Globalization;

namespace GarsaRex.Programming
{
	/// <summary>
	/// Implements a form to choose the program to run and its start options
	/// </summary>
	public class RunProgramDlg : CenteredForm
	{
		private System.ComponentModel.IContainer	components;
		/// <summary>
		/// Holds the control whose popup is open and is reset to null afterwards, so that focus
		/// events raised while the popup is shown do nothing.
		/// </summary>
		private object								m_LastFocusControl;
		private System.Windows.Forms.Label	lblProgramName;
		private System.Windows.Forms.TextBox	textProgramName;
		private System.Windows.Forms.TextBox	textNumIntervals;
		private System.Windows.Forms.TextBox	textStartingInterval;
		private System.Windows.Forms.Label	lblNumIntervals;
		private System.Windows.Forms.Label	lblStartingInterval;
		private System.Windows.Forms.Button	btnSelectProgram;

		private System.Windows.Forms.CheckBox checkDelayedStart;
		private GarsaRex.Controls.EtchedLine etchedLine1;

		private System.Windows.Forms.Button btnRun;
		private System.Windows.Forms.Button btnExit;

		private JalreRo.Config	m_JalreRo;

		private	string		m_strFile;
		private	string		m_strPath;
		private	bool		m_bDelayedStart;
		private	int			m_iStartingInterval;
		private System.Windows.Forms.TextBox textDelayedDateTime;
		private	DateTime	dtDelayedStart;
		private int			m_iNumIntervals;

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
            this.lblProgramName = new System.Windows.Forms.Label();
            this.textProgramName = new System.Windows.Forms.TextBox();
            this.textNumIntervals = new System.Windows.Forms.TextBox();
            this.textStartingInterval = new System.Windows.Forms.TextBox();
            this.lblNumIntervals = new System.Windows.Forms.Label();
            this.lblStartingInterval = new System.Windows.Forms.Label();
            this.btnSelectProgram = new System.Windows.Forms.Button();
            this.checkDelayedStart = new System.Windows.Forms.CheckBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.textDelayedDateTime = new System.Windows.Forms.TextBox();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.SuspendLayout();
            //
            // lblProgramName
            //
            this.lblProgramName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblProgramName.Location = new System.Drawing.Point(32, 5);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(100, 20);
            this.lblProgramName.Text = "Program Name:";
            this.lblProgramName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // textProgramName
            //
            this.textProgramName.Location = new System.Drawing.Point(138, 4);
            this.textProgramName.Name = "textProgramName";
            this.textProgramName.ReadOnly = true;
            this.textProgramName.Size = new System.Drawing.Size(200, 23);
            this.textProgramName.TabIndex = 1;
            this.textProgramName.TabStop = false;
            //
            // textNumIntervals
            //
            this.textNumIntervals.Location = new System.Drawing.Point(138, 33);
            this.textNumIntervals.Name = "textNumIntervals";
            this.textNumIntervals.ReadOnly = true;
            this.textNumIntervals.Size = new System.Drawing.Size(52, 23);
            this.textNumIntervals.TabIndex = 3;
            this.textNumIntervals.TabStop = false;
            //
            // textStartingInterval
            //
            this.textStartingInterval.Location = new System.Drawing.Point(138, 62);
            this.textStartingInterval.Name = "textStartingInterval";
            this.textStartingInterval.Size = new System.Drawing.Size(52, 23);
            this.textStartingInterval.TabIndex = 4;
            this.textStartingInterval.TabStop = false;
            this.textStartingInterval.GotFocus += new System.EventHandler(this.GotFocus_StartingInterval);
            //
            // lblNumIntervals
            //
            this.lblNumIntervals.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNumIntervals.Location = new System.Drawing.Point(0, 34);
            this.lblNumIntervals.Name = "lblNumIntervals";
            this.lblNumIntervals.Size = new System.Drawing.Size(132, 20);
            this.lblNumIntervals.Text = "Number of Intervals:";
            this.lblNumIntervals.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lblStartingInterval
            //
            this.lblStartingInterval.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblStartingInterval.Location = new System.Drawing.Point(10, 63);
            this.lblStartingInterval.Name = "lblStartingInterval";
            this.lblStartingInterval.Size = new System.Drawing.Size(122, 20);
            this.lblStartingInterval.Text = "Start At Interval:";
            this.lblStartingInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // btnSelectProgram
            //
            this.btnSelectProgram.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelectProgram.ForeColor = System.Drawing.Color.Black;
            this.btnSelectProgram.Location = new System.Drawing.Point(223, 42);
            this.btnSelectProgram.Name = "btnSelectProgram";
            this.btnSelectProgram.Size = new System.Drawing.Size(115, 32);
            this.btnSelectProgram.TabIndex = 9;
            this.btnSelectProgram.Text = "Select Program...";
            this.btnSelectProgram.Click += new System.EventHandler(this.Click_SelectProgram);
            //
            // checkDelayedStart
            //
            this.checkDelayedStart.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkDelayedStart.Location = new System.Drawing.Point(23, 101);
            this.checkDelayedStart.Name = "checkDelayedStart";
            this.checkDelayedStart.Size = new System.Drawing.Size(110, 20);
            this.checkDelayedStart.TabIndex = 10;
            this.checkDelayedStart.TabStop = false;
            this.checkDelayedStart.Text = "Delayed Start";
            this.checkDelayedStart.Click += new System.EventHandler(this.Click_DelayedStart);
            //
            // btnRun
            //
            this.btnRun.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.ForeColor = System.Drawing.Color.Black;
            this.btnRun.Location = new System.Drawing.Point(53, 173);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(94, 32);
            this.btnRun.TabIndex = 13;
            this.btnRun.Text = "Run";
            //
            // btnExit
            //
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.ForeColor = System.Drawing.Color.Black;
            this.btnExit.Location = new System.Drawing.Point(212, 173);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 32);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "Exit";
            //
            // textDelayedDateTime
            //
            this.textDelayedDateTime.Location = new System.Drawing.Point(99, 127);
            this.textDelayedDateTime.Name = "textDelayedDateTime";
            this.textDelayedDateTime.Size = new System.Drawing.Size(239, 23);
            this.textDelayedDateTime.TabIndex = 22;
            this.textDelayedDateTime.TabStop = false;
            this.textDelayedDateTime.GotFocus += new System.EventHandler(this.GotFocus_DateTime);
            //
            // etchedLine1
            //
            this.etchedLine1.BackColor = System.Drawing.Color.SteelBlue;
            this.etchedLine1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.etchedLine1.Location = new System.Drawing.Point(133, 111);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(219, 10);
            this.etchedLine1.TabIndex = 11;
            this.etchedLine1.Text = "etchedLine1";
            //
            // RunProgramDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(359, 216);
            this.ControlBox = false;
            this.Controls.Add(this.textDelayedDateTime);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.checkDelayedStart);
            this.Controls.Add(this.btnSelectProgram);
            this.Controls.Add(this.lblStartingInterval);
            this.Controls.Add(this.lblNumIntervals);
            this.Controls.Add(this.textStartingInterval);
            this.Controls.Add(this.textNumIntervals);
            this.Controls.Add(this.textProgramName);
            this.Controls.Add(this.lblProgramName);
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunProgramDlg";
            this.Text = "Run Program Options";
            this.ResumeLayout(false);
        }

        public string  Path
        { 
            get { return m_strPath; }
            set { m_strPath = value; }
        }

        public bool   DelayedStart
        {
            get { return m_bDelayedStart; }
        }

        public int    StartingInterval
        {
            get { return m_iStartingInterval; }
        }

        public DateTime DelayedStartTime
        {
            get { return dtDelayedStart; }
        }

		public RunProgramDlg(string path, Config ram)
		{
			InitializeComponent();

			m_strPath = path;
			m_bDelayedStart = false;
			m_iStartingInterval = 1;
			dtDelayedStart = DateTime.Now;
			// Moves the start to the next whole minute, keeping the milliseconds: at 10:15:42 it
			// adds 18 seconds to give 10:16:00, and at 10:15:00 it adds a full 60 seconds.
			dtDelayedStart = dtDelayedStart.AddSeconds((60 - dtDelayedStart.Second));
			m_JalreRo = ram;

			btnRun.Text = Lang.GetString("RUN");

		}

		public RunProgramDlg(string path, int start_int, DateTime dt, Config ram)
		{
			InitializeComponent();

			m_strPath = path;
			m_bDelayedStart = true;
			m_iStartingInterval = start_int;
			dtDelayedStart = dt;
			m_JalreRo = ram;

			btnRun.Text = Lang.GetString("CANCEL_DELAY");
		}
	
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			// When there is no backslash, LastIndexOf returns -1 and Substring(0) keeps the whole
			// path as the file name.
			int i = m_strPath.LastIndexOf('\\');

			m_strFile = m_strPath.Substring(i + 1);

			if (m_strPath.Length > 0)
			{
				m_iNumIntervals = Profile.GetNumIntervals(m_strPath);
			}
			else
			{
				// An empty path gets the same -1 marker as a program that is not valid, so both
				// reach the reset branch below.
				m_iNumIntervals = -1;
			}

			if (m_iNumIntervals == -1)
			{
				// Clears the selection and falls back to the defaults, which turns off a delayed
				// start that was passed in.
				m_strPath = "";
				m_strFile = "";
				textProgramName.Text = "";
				textStartingInterval.Text = "1";
				textNumIntervals.Text = "0";
				checkDelayedStart.Checked = false;				
			}
			else
			{
				textProgramName.Text = m_strFile;
				textStartingInterval.Text = m_iStartingInterval.ToString();
				textNumIntervals.Text = m_iNumIntervals.ToString();
				checkDelayedStart.Checked = m_bDelayedStart;
			}

			UpdateControls();
		
		}

		private void UpdateControls()
		{
			textDelayedDateTime.Text = Lang.GetLongDateTimeString(dtDelayedStart);
			// The date box can only be used while Delayed Start is checked, but its text is
			// refreshed every time.
			textDelayedDateTime.Enabled = checkDelayedStart.Checked;
		}

		private void GotFocus_StartingInterval (object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				if (textProgramName.Text == "")
				{
					// no program has been selected
					MsgBox.Show(Lang.GetString("CHOOSE_PROG"), Lang.GetString("ERROR"), MessageBoxButtons.OK, 
								MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
					// Moving focus to Run takes it off the text box, so a later click on the box
					// raises GotFocus again.
					btnRun.Focus();
					m_LastFocusControl = null;
					return;
				}

				btnRun.Focus();
				// Accepts only values from 1 up to the interval count. The text the popup leaves
				// in the box is parsed, and 1 is used if parsing fails.
				if (UserInput.Input.GetNumericInput(1.0f, (float)m_iNumIntervals, 0, (Control)sender, m_JalreRo))
				{
					try 
					{
						m_iStartingInterval = (int)Lang.ParseFloat( ((Control)sender).Text );
					}
					catch
					{
						m_iStartingInterval = 1;
					}
				}
				m_LastFocusControl = null;
			}
		}

		private void Click_SelectProgram (object sender, System.EventArgs e)
		{

			string path = "";

			// Build file type filter list
			string[] filterList = { ".mzp" };

			btnRun.Focus();
			if (FileBrowser.Explorer.Select(FileBrowser.BROWSER_ACCESS.Local, filterList, m_JalreRo, ref path))
			{
				m_strPath = path;
				int i = m_strPath.LastIndexOf('\\');
				m_strFile = m_strPath.Substring(i + 1);
				textProgramName.Text = m_strFile;

				m_iNumIntervals = Profile.GetNumIntervals(m_strPath);
				if (m_iNumIntervals == -1)
				{
					m_strPath = "";
					m_strFile = "";
					textProgramName.Text = "";
				}
				// Shows 0 instead of -1 when the chosen file turned out not to be valid.
				textNumIntervals.Text = Math.Max(m_iNumIntervals, 0).ToString();
				// If a new program has fewer intervals, for example a start of 5 with only 3
				// intervals, the start is reset to 1. With -1 intervals any start is reset.
				if (m_iStartingInterval > m_iNumIntervals)
				{
					m_iStartingInterval = 1;
					textStartingInterval.Text = "1";
				}
			}
		}

		private void Click_DelayedStart(object sender, System.EventArgs e)
		{
			m_bDelayedStart = checkDelayedStart.Checked;
			UpdateControls();
		}

		private void GotFocus_DateTime (object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
	
				btnRun.Focus();
				DateTimeSelector dtDlg = new DateTimeSelector(dtDelayedStart, false, m_JalreRo);

				dtDlg.Title = Lang.GetString("IDS_SELECT_DELAYED_START_TITLE");

				if( dtDlg.ShowDialog() == DialogResult.OK )
				{
					dtDelayedStart = dtDlg.ChosenDateTime;
					UpdateControls();
				}

				// The selector is disposed whether the user confirmed or cancelled.
				dtDlg.Dispose();
				m_LastFocusControl = null;
			}
		
		}
	}
}
