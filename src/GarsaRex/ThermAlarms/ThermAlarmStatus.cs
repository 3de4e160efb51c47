/*
 * Shows one row for each attached thermal alarm board with its temperature, highest excursion and
 * alarm state. Boards with version 0x0100 or later also show an analog value and its state. A
 * one-second timer runs only while the page is active, rebuilds the list and keeps the user's
 * selection. Mute and Reset store the chosen board number in m_TACalNum and raise a flag on the
 * tick loop; this page sends nothing itself.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms
{
	/// <summary>
	/// Live state of the thermal alarm boards: temperature, highest excursion, alarm state and,
	/// on boards with analog monitoring, the analog value. Mute and Reset act on the chosen board.
	/// </summary>
	public class ThermAlarmStatus : TabControlExtremePage
	{
		/// <summary>
		/// Supplies board presence and versions through TBus, and takes the MuteTA and ResetTA
		/// requests.
		/// </summary>
		private TickLoop m_TickLoop;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listAlarms;
		private System.Windows.Forms.ColumnHeader colAlarm;
		private System.Windows.Forms.ColumnHeader colTemp;
		private System.Windows.Forms.ColumnHeader colMaxTemp;
		private System.Windows.Forms.ColumnHeader colStatus;
		private System.Windows.Forms.ColumnHeader colAnalog;
		private System.Windows.Forms.ColumnHeader colAnalogStatus;
		private System.Windows.Forms.Button btnMute;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Timer tmrUpdate;

		public ThermAlarmStatus(JalreRo.Config jalrero, TickLoop tickloop) : base(jalrero)
		{
			m_TickLoop = tickloop;
			InitializeComponent();
			InternationalificationizeText();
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
			this.listAlarms = new System.Windows.Forms.ListView();
			this.colAlarm = new System.Windows.Forms.ColumnHeader();
			this.colTemp = new System.Windows.Forms.ColumnHeader();
			this.colMaxTemp = new System.Windows.Forms.ColumnHeader();
			this.colStatus = new System.Windows.Forms.ColumnHeader();
			this.colAnalog = new System.Windows.Forms.ColumnHeader();
			this.colAnalogStatus = new System.Windows.Forms.ColumnHeader();
			this.btnMute = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// listAlarms
			// 
			this.listAlarms.Columns.Add(this.colAlarm);
			this.listAlarms.Columns.Add(this.colTemp);
			this.listAlarms.Columns.Add(this.colMaxTemp);
			this.listAlarms.Columns.Add(this.colStatus);
			this.listAlarms.Columns.Add(this.colAnalog);
			this.listAlarms.Columns.Add(this.colAnalogStatus);
			this.listAlarms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.listAlarms.FullRowSelect = true;
			this.listAlarms.HideSelection = false;
			this.listAlarms.Location = new System.Drawing.Point(3, 3);
			this.listAlarms.MultiSelect = false;
			this.listAlarms.Name = "listAlarms";
			this.listAlarms.Size = new System.Drawing.Size(699, 284);
			this.listAlarms.TabIndex = 0;
			this.listAlarms.View = System.Windows.Forms.View.Details;
			// 
			// colAlarm
			// 
			this.colAlarm.Text = "Alarm";
			this.colAlarm.Width = 150;
			// 
			// colTemp
			// 
			this.colTemp.Text = "Temperature";
			this.colTemp.Width = 110;
			// 
			// colMaxTemp
			// 
			this.colMaxTemp.Text = "Maximum";
			this.colMaxTemp.Width = 100;
			// 
			// colStatus
			// 
			this.colStatus.Text = "Status";
			this.colStatus.Width = 110;
			// 
			// colAnalog
			// 
			this.colAnalog.Text = "Analog";
			this.colAnalog.Width = 100;
			// 
			// colAnalogStatus
			// 
			this.colAnalogStatus.Text = "Status";
			this.colAnalogStatus.Width = 110;
			// 
			// btnMute
			// 
			this.btnMute.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnMute.Location = new System.Drawing.Point(526, 294);
			this.btnMute.Name = "btnMute";
			this.btnMute.Size = new System.Drawing.Size(85, 40);
			this.btnMute.TabIndex = 1;
			this.btnMute.Text = "Mute";
			this.btnMute.Click += new System.EventHandler(this.OnClick_Mute);
			// 
			// btnReset
			// 
			this.btnReset.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnReset.Location = new System.Drawing.Point(617, 294);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(85, 40);
			this.btnReset.TabIndex = 2;
			this.btnReset.Text = "Reset";
			this.btnReset.Click += new System.EventHandler(this.OnClick_Reset);
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// ThermAlarmStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.listAlarms);
			this.Controls.Add(this.btnMute);
			this.Controls.Add(this.btnReset);
			this.Name = "ThermAlarmStatus";
			this.Size = new System.Drawing.Size(705, 338);
			this.ResumeLayout(false);
		}

		protected override void InternationalificationizeText()
		{
			base.InternationalificationizeText();
			colAlarm.Text = Lang.GetString("THERM_ALARM");
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			tmrUpdate.Enabled = true;
			UpdateScreen();
		}

		public override void OnKillActive()
		{
			tmrUpdate.Enabled = false;
			base.OnKillActive();
		}

		/// <summary>
		/// One row per attached board; the row's Tag holds the board number for Mute and Reset.
		/// </summary>
		private void UpdateScreen()
		{
			// The selected board number is read before the rows are cleared, since Clear drops the
			// selection; -1 means none and matches no board.
			int nSelected = (listAlarms.SelectedItems.Count > 0) ? (int)listAlarms.SelectedItems[0].Tag : -1;

			listAlarms.BeginUpdate();
			listAlarms.Items.Clear();
			for (byte ta = 0; ta < 4; ta++)
			{
				if (!m_TickLoop.TBus.m_bTA[ta])
				{
					// Absent boards get no row, so a row's position and its board number can
					// differ, which is why the Tag is used.
					continue;
				}
				ListViewItem lvi = new ListViewItem(string.Format("{0:S} {1:D}", Lang.GetString("THERM_ALARM"), ta + 1));
				lvi.Tag = (int)ta;
				lvi.SubItems.Add(m_JalreRo.FormatData(ta, JalreRo.FORMAT.TA_TEMP, (float)m_JalreRo.m_nTATemp[ta], 0));
				lvi.SubItems.Add(m_JalreRo.FormatData(ta, JalreRo.FORMAT.TA_TEMP, (float)m_JalreRo.m_nTAMaxExcursion[ta], 0));
				lvi.SubItems.Add(FlagsText(m_JalreRo.m_chTAFlags[ta]));
				// Analog monitoring needs firmware 1.0 or later.
				if (m_TickLoop.TBus.m_TAVersion[ta] >= 0x0100)
				{
					// Older boards get no analog cells, so those columns stay blank for them.
					lvi.SubItems.Add(m_JalreRo.FormatData(ta, JalreRo.FORMAT.TA_LINEAR, m_JalreRo.m_fAAVal[ta], 0));
					lvi.SubItems.Add(FlagsText(m_JalreRo.m_chAAFlags[ta]));
				}
				listAlarms.Items.Add(lvi);
				// Reselects the previously chosen board; if that board has gone, nothing is
				// selected.
				lvi.Selected = (ta == nSelected);
			}
			listAlarms.EndUpdate();
		}

		/// <summary>
		/// The most serious condition set in the flags.
		/// </summary>
		private string FlagsText(JalreRo.TAFLAGS flags)
		{
			// Checks run from most to least serious and the first match wins: with HIALARM and
			// MUTE both set, the text is the high alarm.
			if ((flags & JalreRo.TAFLAGS.OPENTC) != 0) return Lang.GetString("TA_OPEN_TC");
			if ((flags & JalreRo.TAFLAGS.OVERRANGE) != 0) return Lang.GetString("TA_OVERRANGE");
			if ((flags & JalreRo.TAFLAGS.HIALARM) != 0) return Lang.GetString("TA_HIGH_ALARM");
			if ((flags & JalreRo.TAFLAGS.LOALARM) != 0) return Lang.GetString("TA_LOW_ALARM");
			if ((flags & JalreRo.TAFLAGS.HIWARN) != 0) return Lang.GetString("TA_HIGH_WARNING");
			if ((flags & JalreRo.TAFLAGS.LOWARN) != 0) return Lang.GetString("TA_LOW_WARNING");
			if ((flags & JalreRo.TAFLAGS.MUTE) != 0) return Lang.GetString("TA_MUTED");
			return Lang.GetString("OK");
		}

		private void OnTimer_Update(object sender, EventArgs e)
		{
			if (Visible)
			{
				UpdateScreen();
			}
		}

		/// <summary>
		/// The tick loop sends the mute or reset to board m_TACalNum.
		/// </summary>
		private void OnClick_Mute(object sender, EventArgs e)
		{
			// With no row selected the click does nothing.
			if (listAlarms.SelectedItems.Count > 0)
			{
				// The Tag holds a boxed int, so it is unboxed as int before narrowing; casting it
				// straight to byte would throw. The board number is stored before the flag is
				// raised.
				m_JalreRo.m_TACalNum = (byte)(int)listAlarms.SelectedItems[0].Tag;
				m_TickLoop.MuteTA = true;
			}
		}

		private void OnClick_Reset(object sender, EventArgs e)
		{
			if (listAlarms.SelectedItems.Count > 0)
			{
				m_JalreRo.m_TACalNum = (byte)(int)listAlarms.SelectedItems[0].Tag;
				m_TickLoop.ResetTA = true;
			}
		}
	}
}
