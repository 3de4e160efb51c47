/*
 * Shows the chamber's run state on a user control that refreshes from the shared JalreRo
 * configuration. Every entry point, from the one-second timer to OnLoad, OnRun, OnHold, OnUpdate
 * and UpdateScreen, ends in UpdateControls, which reads the run mode, the current interval and the
 * program times. The timer runs only between ShowTab and HideTab. During a delayed start, the
 * control loads the waiting program into its own profile so that the program can be shown before
 * it runs.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;
using GarsaRex.Programming;

namespace GarsaRex
{
	/// <summary>
	/// Program Status screen: the running program, its current interval, the time and loops left
	/// in the interval, and the progress of the whole program.
	/// </summary>
	public class ProgramStatus : UserControl
	{
		/// <summary>
		/// Shared run-time state owned by the caller; it is only read here, on every refresh.
		/// </summary>
		private JalreRo.Config m_JalreRo;
		/// <summary>
		/// Holds the program waiting for a delayed start; m_strStartProg is the name last loaded
		/// into it successfully, or "" when there is none.
		/// </summary>
		private Profile m_Profile = new Profile();
		private string m_strStartProg = "";

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblState;
		private System.Windows.Forms.Label lblInterval;
		private System.Windows.Forms.Label textInterval;
		private System.Windows.Forms.Label lblIntTime;
		private System.Windows.Forms.Label textIntTime;
		private System.Windows.Forms.Label lblIntTimeLeft;
		private System.Windows.Forms.Label textIntTimeLeft;
		private System.Windows.Forms.Label lblLoops;
		private System.Windows.Forms.Label textLoops;
		private GarsaRex.Controls.ProgramProgress progressProgram;
		private System.Windows.Forms.Timer tmrUpdate;

		public ProgramStatus(JalreRo.Config jalrero)
		{
			m_JalreRo = jalrero;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblState = new System.Windows.Forms.Label();
			this.lblInterval = new System.Windows.Forms.Label();
			this.textInterval = new System.Windows.Forms.Label();
			this.lblIntTime = new System.Windows.Forms.Label();
			this.textIntTime = new System.Windows.Forms.Label();
			this.lblIntTimeLeft = new System.Windows.Forms.Label();
			this.textIntTimeLeft = new System.Windows.Forms.Label();
			this.lblLoops = new System.Windows.Forms.Label();
			this.textLoops = new System.Windows.Forms.Label();
			this.progressProgram = new GarsaRex.Controls.ProgramProgress();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblState
			// 
			this.lblState.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Bold);
			this.lblState.ForeColor = System.Drawing.Color.Black;
			this.lblState.Location = new System.Drawing.Point(20, 20);
			this.lblState.Name = "lblState";
			this.lblState.Size = new System.Drawing.Size(678, 30);
			this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInterval
			// 
			this.lblInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblInterval.ForeColor = System.Drawing.Color.Black;
			this.lblInterval.Location = new System.Drawing.Point(60, 80);
			this.lblInterval.Name = "lblInterval";
			this.lblInterval.Size = new System.Drawing.Size(300, 30);
			this.lblInterval.Text = "Interval:";
			this.lblInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textInterval
			// 
			this.textInterval.BackColor = System.Drawing.Color.Black;
			this.textInterval.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.textInterval.ForeColor = System.Drawing.Color.White;
			this.textInterval.Location = new System.Drawing.Point(370, 80);
			this.textInterval.Name = "textInterval";
			this.textInterval.Size = new System.Drawing.Size(200, 30);
			this.textInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblIntTime
			// 
			this.lblIntTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblIntTime.ForeColor = System.Drawing.Color.Black;
			this.lblIntTime.Location = new System.Drawing.Point(60, 120);
			this.lblIntTime.Name = "lblIntTime";
			this.lblIntTime.Size = new System.Drawing.Size(300, 30);
			this.lblIntTime.Text = "Interval Time:";
			this.lblIntTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textIntTime
			// 
			this.textIntTime.BackColor = System.Drawing.Color.Black;
			this.textIntTime.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.textIntTime.ForeColor = System.Drawing.Color.White;
			this.textIntTime.Location = new System.Drawing.Point(370, 120);
			this.textIntTime.Name = "textIntTime";
			this.textIntTime.Size = new System.Drawing.Size(200, 30);
			this.textIntTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblIntTimeLeft
			// 
			this.lblIntTimeLeft.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblIntTimeLeft.ForeColor = System.Drawing.Color.Black;
			this.lblIntTimeLeft.Location = new System.Drawing.Point(60, 160);
			this.lblIntTimeLeft.Name = "lblIntTimeLeft";
			this.lblIntTimeLeft.Size = new System.Drawing.Size(300, 30);
			this.lblIntTimeLeft.Text = "Time Left:";
			this.lblIntTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textIntTimeLeft
			// 
			this.textIntTimeLeft.BackColor = System.Drawing.Color.Black;
			this.textIntTimeLeft.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.textIntTimeLeft.ForeColor = System.Drawing.Color.White;
			this.textIntTimeLeft.Location = new System.Drawing.Point(370, 160);
			this.textIntTimeLeft.Name = "textIntTimeLeft";
			this.textIntTimeLeft.Size = new System.Drawing.Size(200, 30);
			this.textIntTimeLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLoops
			// 
			this.lblLoops.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.lblLoops.ForeColor = System.Drawing.Color.Black;
			this.lblLoops.Location = new System.Drawing.Point(60, 200);
			this.lblLoops.Name = "lblLoops";
			this.lblLoops.Size = new System.Drawing.Size(300, 30);
			this.lblLoops.Text = "Loops Left:";
			this.lblLoops.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textLoops
			// 
			this.textLoops.BackColor = System.Drawing.Color.Black;
			this.textLoops.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.textLoops.ForeColor = System.Drawing.Color.White;
			this.textLoops.Location = new System.Drawing.Point(370, 200);
			this.textLoops.Name = "textLoops";
			this.textLoops.Size = new System.Drawing.Size(200, 30);
			this.textLoops.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressProgram
			// 
			this.progressProgram.BackColor = System.Drawing.Color.Black;
			this.progressProgram.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.progressProgram.ForeColor = System.Drawing.Color.White;
			this.progressProgram.Location = new System.Drawing.Point(20, 260);
			this.progressProgram.Name = "progressProgram";
			this.progressProgram.Size = new System.Drawing.Size(678, 34);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// ProgramStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblState);
			this.Controls.Add(this.lblInterval);
			this.Controls.Add(this.textInterval);
			this.Controls.Add(this.lblIntTime);
			this.Controls.Add(this.textIntTime);
			this.Controls.Add(this.lblIntTimeLeft);
			this.Controls.Add(this.textIntTimeLeft);
			this.Controls.Add(this.lblLoops);
			this.Controls.Add(this.textLoops);
			this.Controls.Add(this.progressProgram);
			this.Name = "ProgramStatus";
			this.Size = new System.Drawing.Size(718, 369);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Starts the one-second refresh and brings the screen forward.
		/// </summary>
		public void ShowTab()
		{
			tmrUpdate.Enabled = true;
			BringToFront();
		}

		public void HideTab()
		{
			// After this, the screen refreshes only through the On* methods and UpdateScreen.
			tmrUpdate.Enabled = false;
		}

		public void OnLoad()
		{
			Lang.LoadStrings(this);
			UpdateControls();
		}

		public void OnUpdate()
		{
			UpdateControls();
		}

		public void OnRun()
		{
			UpdateControls();
		}

		public void OnHold()
		{
			UpdateControls();
		}

		/// <summary>
		/// Messages posted by the program executor; every one redraws the screen.
		/// </summary>
		public void UpdateScreen(PROGSTAT_MSG msg, int param)
		{
			// msg and param are ignored; a hidden screen is skipped because ShowTab will start the
			// timer and bring it up to date.
			if (Visible)
			{
				UpdateControls();
			}
		}

		private void UpdateControls()
		{
			JalreRo.RUNMODE mode = m_JalreRo.GetRunMode();
			Interval interval = m_JalreRo.m_CurInterval;
			uint nTime = m_JalreRo.m_ProgramTime;
			uint nTimeLeft = m_JalreRo.m_ProgramTimeLeft;
			// Only the run, hold and delayed-run modes fill the interval fields; every other mode
			// blanks them.
			bool bProgram = (mode == JalreRo.RUNMODE.RP || mode == JalreRo.RUNMODE.HP || mode == JalreRo.RUNMODE.RP_DLY);

			// While a delayed start waits, its program shows as it will start, not the last run;
			// the program file is read once a wait.
			if (mode == JalreRo.RUNMODE.RP_DLY && m_JalreRo.m_DelayedStart.bDelay)
			{
				// A failed Load leaves the name unset, so the next refresh tries the file again.
				if (m_strStartProg != m_JalreRo.m_DelayedStart.progName && m_Profile.Load(m_JalreRo.m_DelayedStart.progName))
					m_strStartProg = m_JalreRo.m_DelayedStart.progName;
				// GetInterval may return null, for example for a starting interval past the end;
				// the live interval is shown in that case.
				interval = m_Profile.GetInterval(m_JalreRo.m_DelayedStart.starting_int) ?? interval;
				// Elapsed time and time left are both the full remaining duration, so the progress
				// bar shows nothing elapsed yet.
				nTime = nTimeLeft = ProgramExecute.ProgramSeconds(m_Profile, m_JalreRo.m_DelayedStart.starting_int);
			}
			else
				m_strStartProg = "";

			switch (mode)
			{
				case JalreRo.RUNMODE.RP: lblState.Text = Lang.GetString("IDS_MODE_RP"); break;
				case JalreRo.RUNMODE.HP: lblState.Text = Lang.GetString("IDS_MODE_HP"); break;
				case JalreRo.RUNMODE.RP_DLY: lblState.Text = Lang.GetString("IDS_MODE_DELAY"); break;
				default: lblState.Text = Lang.GetString("IDS_MODE_STOP"); break;
			}

			if (bProgram)
			{
				textInterval.Text = interval.m_nIndex.ToString();
				// D2 pads each part to two digits, so 1 h 5 min 9 s is shown as "01:05:09".
				textIntTime.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", interval.m_nHours, interval.m_nMinutes, interval.m_nSeconds);
				textIntTimeLeft.Text = string.Format("{0:D2}:{1:D2}:{2:D2}", interval.m_nHoursLeft, interval.m_nMinutesLeft, interval.m_nSecondsLeft);
				textLoops.Text = interval.m_nLoopsLeft.ToString();
			}
			else
			{
				textInterval.Text = "";
				textIntTime.Text = "";
				textIntTimeLeft.Text = "";
				textLoops.Text = "";
			}

			// The progress bar shows the program's file name without its folder.
			string strProgram = bProgram ? m_JalreRo.m_strRunningProgName : "";
			// LastIndexOf returns -1 when there is no backslash, so +1 keeps the whole name;
			// "\Programs\test.mzp" becomes "test.mzp", and "" stays "".
			progressProgram.Program = strProgram.Substring(strProgram.LastIndexOf('\\') + 1);
			// The arguments are time left, then total time; both are zero when no program is
			// active.
			progressProgram.UpdateStatus(bProgram ? nTimeLeft : 0, bProgram ? nTime : 0);
		}

		private void OnTimer_Update(object sender, EventArgs e)
		{
			if (Visible)
			{
				UpdateControls();
			}
		}
	}
}
