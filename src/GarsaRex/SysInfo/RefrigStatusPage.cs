/*
 * Shows live refrigeration compressor readings and edits transducer and temperature limits for one
 * of four refrigeration systems at a time. LoadData copies the per-system limit arrays from the
 * shared m_JalreRo object into local copies, and LoadScreen formats the selected system's entries
 * into text boxes. Edits made through the GotFocus handlers change only the text, until SaveScreen
 * parses it back into the local copies and SaveData copies those into m_JalreRo. Run time and
 * on-delay edits are the exception: they are written straight into m_JalreRo. Two timers refresh
 * the live readings while the page is active, and switching systems saves the old system's fields
 * before loading the new one.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using JalreRo;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Tab page that shows one selected refrigeration system; m_iSystem picks which row of every
	/// per-system array is read or written.
	/// </summary>
	public class RefrigStatusPage : TabControlExtremePage
	{
		#region Members

		/// <summary>
		/// Radio buttons in system order, so index 0..3 is system A..D; OnClick_System and
		/// UpdateRadioButtons both rely on this position mapping.
		/// </summary>
		private Collection<RadioButton> m_RadioButtons						= new Collection<RadioButton>();
		/// <summary>
		/// Designed bounds of the four radio buttons, captured once before any are moved;
		/// UpdateRadioButtons hands these slots out in order so visible buttons pack to the top.
		/// </summary>
		private Collection<Rectangle> m_RadioRects							= new Collection<Rectangle>();
		private System.Windows.Forms.Panel panelLowStage;
		private System.Windows.Forms.Label lblLSDPStatus;
		private System.Windows.Forms.Label lblLSSTStatus;
		private System.Windows.Forms.Label lblLSSPStatus;
		private System.Windows.Forms.Label lblLSSP;
		private System.Windows.Forms.Label lblLowStageCompressor;
		private System.Windows.Forms.TextBox textLSRunTime;
		private System.Windows.Forms.Label lblLSDischargeTemp;
		private System.Windows.Forms.Label lblLSDischargePressure;
		private System.Windows.Forms.Label lblLSSuctionTemp;
		private System.Windows.Forms.Label lblLSSuctionPressure;
		private System.Windows.Forms.Label lblLSRunTime;
		private System.Windows.Forms.Label lblLSDT;
		private System.Windows.Forms.Label lblLSDP;
		private System.Windows.Forms.Label lblLSST;
		private System.Windows.Forms.Label lblLSDTStatus;
		private System.Windows.Forms.Button btnLSRefrigerantInfo;
		private System.Windows.Forms.Panel panelHighStage;
		private System.Windows.Forms.Button btnHSRefrigerantInfo;
		private System.Windows.Forms.Button btnPulseCounts;
		private System.Windows.Forms.TextBox textHSRunTime;
		private System.Windows.Forms.Label lblHSDischargeTemp;
		private System.Windows.Forms.Label lblHSDischargePressure;
		private System.Windows.Forms.Label lblHSSuctionTemp;
		private System.Windows.Forms.Label lblHSSuctionPressure;
		private System.Windows.Forms.Label lblHSRunTime;
		private System.Windows.Forms.Label lblHSDT;
		private System.Windows.Forms.Label lblHSDP;
		private System.Windows.Forms.Label lblHSST;
		private System.Windows.Forms.Label lblHSDTStatus;
		private System.Windows.Forms.Label lblHSDPStatus;
		private System.Windows.Forms.Label lblHSSTStatus;
		private System.Windows.Forms.Label lblHSSPStatus;
		private System.Windows.Forms.Label lblHSSP;
		private System.Windows.Forms.Label lblHighStageCompressor;
		private System.Windows.Forms.Panel panelLSLimits;
		private System.Windows.Forms.TextBox textLSTempLimit;
		private System.Windows.Forms.Label lblTemperature1;
		private System.Windows.Forms.TextBox textLSDPOffset;
		private System.Windows.Forms.TextBox textLSDPDiff;
		private System.Windows.Forms.TextBox textLSDPLimit;
		private System.Windows.Forms.Label lblDischPress1;
		private System.Windows.Forms.TextBox textLSSPOffset;
		private System.Windows.Forms.TextBox textLSSPDiff;
		private System.Windows.Forms.TextBox textLSSPLimit;
		private System.Windows.Forms.Label lblSuctPress1;
		private System.Windows.Forms.Label lblLSLimits;
		private System.Windows.Forms.Panel panelHSLimits;
		private System.Windows.Forms.TextBox textHSTempLimit;
		private System.Windows.Forms.Label lblTemperature2;
		private System.Windows.Forms.TextBox textHSDPOffset;
		private System.Windows.Forms.TextBox textHSDPDiff;
		private System.Windows.Forms.TextBox textHSDPLimit;
		private System.Windows.Forms.Label lblDischPress2;
		private System.Windows.Forms.TextBox textHSSPOffset;
		private System.Windows.Forms.TextBox textHSSPDiff;
		private System.Windows.Forms.TextBox textHSSPLimit;
		private System.Windows.Forms.Label lblSuctPress2;
		private System.Windows.Forms.Label lblHSLimits;
		private System.Windows.Forms.Panel panelRadioButtons;
		private System.Windows.Forms.RadioButton radioSysA;
		private System.Windows.Forms.RadioButton radioSysD;
		private System.Windows.Forms.RadioButton radioSysC;
		private System.Windows.Forms.RadioButton radioSysB;
		private System.Windows.Forms.Timer tmrStatus;
		private System.Windows.Forms.TextBox textOnDelayCounter;
		private System.Windows.Forms.Timer tmrOnDelay;
		private System.Windows.Forms.Label lblOnDelay;
		private System.Windows.Forms.Panel panelHumidity;
		private System.Windows.Forms.Label lblHumidityTH;
		private System.Windows.Forms.Label lblHumidityPV;
		private System.Windows.Forms.Label lblHumidityName;
		private System.Windows.Forms.Panel panelTemperature;
		private System.Windows.Forms.Label lblTempName;
		private System.Windows.Forms.Label lblTempTH;
		private System.Windows.Forms.Label lblTempPV;
		private System.Windows.Forms.Label lblOffset1;
		private System.Windows.Forms.Label lblDiff1;
		private System.Windows.Forms.Label lblLimit1;
		private System.Windows.Forms.Label lblOffset2;
		private System.Windows.Forms.Label lblDiff2;
		private System.Windows.Forms.Label lblLimit2;

		/// <summary>
		/// Local per-system transducer limits, [system][transducer], edited on screen and pushed to
		/// m_JalreRo only by SaveData. LoadScreen maps index 0 to HS suction, 1 to HS discharge, 2
		/// to LS suction and 3 to LS discharge.
		/// </summary>
		private XdcrCfg [][] m_XdcrConfig					= new XdcrCfg [4][];
		/// <summary>
		/// Local per-system refrigeration temperature limits, copied in by LoadData and out by
		/// SaveData like m_XdcrConfig.
		/// </summary>
		private RefrigTempLimits [] m_RefrigTempLimits		= new RefrigTempLimits [4];
		/// <summary>
		/// Text box whose numeric input is in progress; while set, a repeated GotFocus from the
		/// same box is ignored, and it is cleared once input ends.
		/// </summary>
		private Object m_LastFocusControl;
		/// <summary>
		/// True while a run-time box is being edited, so UpdateStatus does not overwrite the text
		/// being typed.
		/// </summary>
		private bool m_bEditingRunTime;
		/// <summary>
		/// True while the on-delay box is being edited, so OnTimer_OnDelay leaves its text alone.
		/// </summary>
		private bool m_bEditingOnDelay;
		/// <summary>
		/// Selected system, 0..3; it starts at 0 to match radioSysA being checked in the designer.
		/// </summary>
		private int m_iSystem;
		private System.ComponentModel.IContainer components;
		#endregion

		/// <summary>
		/// Controls must exist before InitControlCollections reads their bounds, and the array rows
		/// are allocated before LoadData can copy into them.
		/// </summary>
		public RefrigStatusPage(Config ram)
			: base(ram)
		{
			InitializeComponent();
			InitControlCollections();			// used to sequence the visible system buttons...
			InternationalificationizeText();

			for (int i = 0; i < 4; i++)
			{
				// Eight entries per system; LoadData and SaveData copy this row length, so each
				// m_JalreRo row must hold at least eight.
				m_XdcrConfig[i] = new XdcrCfg[8];
				m_RefrigTempLimits[i] = new RefrigTempLimits();
			}
		}

		private void InitControlCollections()
		{
			m_RadioButtons.Clear();
			m_RadioButtons.Add(radioSysA);
			m_RadioButtons.Add(radioSysB);
			m_RadioButtons.Add(radioSysC);
			m_RadioButtons.Add(radioSysD);

			m_RadioRects.Clear();
			m_RadioRects.Add(radioSysA.Bounds);
			m_RadioRects.Add(radioSysB.Bounds);
			m_RadioRects.Add(radioSysC.Bounds);
			m_RadioRects.Add(radioSysD.Bounds);
		}

		#region Overrides

		/// <summary>
		/// Starts both refresh timers, redraws the fields from the local copies, then sets
		/// access-based read-only state and panel visibility.
		/// </summary>
		public override void OnSetActive()
		{
			base.OnSetActive();
			tmrStatus.Enabled = true;
			tmrOnDelay.Enabled = true;
			LoadScreen();
			UpdateControls();
		}

		/// <summary>
		/// Stops the timers, then SaveScreen keeps pending edits in the local copies only; SaveData
		/// is what pushes them to m_JalreRo.
		/// </summary>
		public override void OnKillActive()
		{
			tmrStatus.Enabled = false;
			tmrOnDelay.Enabled = false;
			base.OnKillActive();
			SaveScreen();
		}

		public override void OnUpdate()
		{
			base.OnUpdate();
			UpdateControls();
		}

		public override void OnPaint(Object sender, PaintEventArgs e)
		{
			base.OnPaint(sender, e);
		}

		/// <summary>
		/// Refreshes the system selector, compressor panels and humidity panel visibility from the
		/// current configuration.
		/// </summary>
		private void UpdateControls()
		{
			UpdateRadioButtons();
			UpdateCompressors();
			panelHumidity.Visible = m_JalreRo.m_RTParams.humEnabled;
		}

		private void UpdateCompressors()
		{
			// Run time becomes editable at ACCESS_ADVANCED and above, limits only at ADMIN and
			// above. A read-only box makes its GotFocus handler return early, so no input is
			// offered.
			bool bRunTimeReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ACCESS_ADVANCED;
			bool bLimitsReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ADMIN;
			textHSRunTime.ReadOnly = textLSRunTime.ReadOnly = bRunTimeReadOnly;
			textHSSPLimit.ReadOnly = textHSSPDiff.ReadOnly = textHSSPOffset.ReadOnly =
			textHSDPLimit.ReadOnly = textHSDPDiff.ReadOnly = textHSDPOffset.ReadOnly = textHSTempLimit.ReadOnly =
			textLSSPLimit.ReadOnly = textLSSPDiff.ReadOnly = textLSSPOffset.ReadOnly =
			textLSDPLimit.ReadOnly = textLSDPDiff.ReadOnly = textLSDPOffset.ReadOnly = textLSTempLimit.ReadOnly =
			bLimitsReadOnly;
			// Low-stage panels show only when cascade is available and the selected system has a
			// nonzero low-stage compressor entry; the high-stage panels are not hidden here.
			bool bCascadeCPSR = m_JalreRo.m_RTParams.cascadeAvail && m_JalreRo.m_RFConfig.lscpsr[m_iSystem] != 0;
			panelLowStage.Visible = bCascadeCPSR;
			panelLSLimits.Visible = bCascadeCPSR;
		}
		#endregion Overrides

		/// <summary>
		/// Counts systems that have any compressor. With exactly one such system, or none, every
		/// button is hidden because there is no choice to make. Otherwise each configured system
		/// takes the next free slot. Example: hscpsr {1,0,1,0} with lscpsr all zero gives iSys 2,
		/// so A takes slot 0, B is hidden and C moves into slot 1.
		/// </summary>
		private void UpdateRadioButtons()
		{
			int iVisible = 0;
			int iSys = 0;
			for (int i=0; i<4; i++)
			{
				if (m_JalreRo.m_RFConfig.hscpsr[i] != 0 || m_JalreRo.m_RFConfig.lscpsr[i] != 0)
					iSys++;
			}
			for (int i=0; i<4; i++)
			{
				// && binds tighter than ||, so this reads as (no compressors here) or (only one
				// system in total).
				if ((m_JalreRo.m_RFConfig.hscpsr[i] == 0) && (m_JalreRo.m_RFConfig.lscpsr[i] == 0) || (iSys == 1))
				{
					m_RadioButtons[i].Visible = false;			// no refrig compressors here!
				}
				else
				{
					m_RadioButtons[i].Visible = true;
					m_RadioButtons[i].Bounds = m_RadioRects[iVisible++];	// #1 (system "A"), keep track of the # of sys visible...
				}
			}
		}

		/// <summary>
		/// The local copies are replaced with the live values and then redrawn, so any edits not
		/// yet saved are discarded.
		/// </summary>
		public override void LoadData()
		{
			// Fill our local member data with a copy of the current RAM values...
			for (int i=0; i<4; i++)
				Array.Copy(m_JalreRo.m_XdcrConfig[i], m_XdcrConfig[i], m_XdcrConfig[i].Length);
			Array.Copy(m_JalreRo.m_RefrigTempLimits, m_RefrigTempLimits, m_RefrigTempLimits.Length);
			LoadScreen();
		}

		/// <summary>
		/// SaveScreen must run first, so the text boxes reach the local copies before those copies
		/// overwrite m_JalreRo.
		/// </summary>
		public override void SaveData()
		{
			// Load our local member data with the current display fields...
			SaveScreen();

			// Copy these values from local member data to the actual RAM...
			for (int i=0; i<4; i++)
				Array.Copy(m_XdcrConfig[i], m_JalreRo.m_XdcrConfig[i], m_XdcrConfig[i].Length);
			Array.Copy(m_RefrigTempLimits, m_JalreRo.m_RefrigTempLimits, m_RefrigTempLimits.Length);
		}

		/// <summary>
		/// Fills the limit boxes for m_iSystem only. The unit suffix is chosen by sign: a diff of
		/// -5 shows "-5Hg" and 20 shows "20Psi". SaveScreen passes the text through
		/// GlobalMethods.TrimUnits before Int32.Parse, so the round trip depends on that call
		/// removing these suffixes.
		/// </summary>
		private void LoadScreen()
		{
			if (m_XdcrConfig[m_iSystem][0].diff < 0)
				textHSSPDiff.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][0].diff);
			else
				textHSSPDiff.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][0].diff);
			if (m_XdcrConfig[m_iSystem][0].limit < 0)
				textHSSPLimit.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][0].limit);
			else
				textHSSPLimit.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][0].limit);
			if (m_XdcrConfig[m_iSystem][0].offset < 0)
				textHSSPOffset.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][0].offset);
			else
				textHSSPOffset.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][0].offset);

			if (m_XdcrConfig[m_iSystem][1].diff < 0)
				textHSDPDiff.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][1].diff);
			else
				textHSDPDiff.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][1].diff);
			if (m_XdcrConfig[m_iSystem][1].limit < 0)
				textHSDPLimit.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][1].limit);
			else
				textHSDPLimit.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][1].limit);
			if (m_XdcrConfig[m_iSystem][1].offset < 0)
				textHSDPOffset.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][1].offset);
			else
				textHSDPOffset.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][1].offset);

			// Low-stage fields are filled even when their panel is hidden, so SaveScreen parses
			// valid text for them either way.
			if (m_XdcrConfig[m_iSystem][2].diff < 0)
				textLSSPDiff.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][2].diff);
			else
				textLSSPDiff.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][2].diff);
			if (m_XdcrConfig[m_iSystem][2].limit < 0)
				textLSSPLimit.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][2].limit);
			else
				textLSSPLimit.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][2].limit);
			if (m_XdcrConfig[m_iSystem][2].offset < 0)
				textLSSPOffset.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][2].offset);
			else
				textLSSPOffset.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][2].offset);

			if (m_XdcrConfig[m_iSystem][3].diff < 0)
				textLSDPDiff.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][3].diff);
			else
				textLSDPDiff.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][3].diff);
			if (m_XdcrConfig[m_iSystem][3].limit < 0)
				textLSDPLimit.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][3].limit);
			else
				textLSDPLimit.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][3].limit);
			if (m_XdcrConfig[m_iSystem][3].offset < 0)
				textLSDPOffset.Text = string.Format("{0:D}Hg", m_XdcrConfig[m_iSystem][3].offset);
			else
				textLSDPOffset.Text = string.Format("{0:D}Psi", m_XdcrConfig[m_iSystem][3].offset);

			// Load Refrigeration TEMPERATURE LIMITS...
			textHSTempLimit.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_RefrigTempLimits[m_iSystem].hsTemp);
			textLSTempLimit.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_RefrigTempLimits[m_iSystem].lsTemp);

			// The temperature name comes from analog channel 0. m_iHumChan is 1-based with 0
			// meaning no channel, so m_iHumChan 2 reads m_AIConfig[1].
			lblTempName.Text = m_JalreRo.m_AIConfig[0].name;
			if (m_JalreRo.m_RTParams.humEnabled && m_JalreRo.m_iHumChan != 0)
				lblHumidityName.Text = m_JalreRo.m_AIConfig[m_JalreRo.m_iHumChan-1].name;

			UpdateStatus();			// also update the stats for our current system...
		}

		/// <summary>
		/// One try block covers every field, so a parse failure stops at that field. Earlier fields
		/// keep their new values and later ones their old values. For example, a bad HS discharge
		/// limit leaves [0] and [1].diff updated and the rest unchanged, then shows the message
		/// box.
		/// </summary>
		private void SaveScreen()
		{
			try
			{
				// Parse the XDCR LIMITS...
				m_XdcrConfig[m_iSystem][0].diff = Int32.Parse(GlobalMethods.TrimUnits(textHSSPDiff.Text));
				m_XdcrConfig[m_iSystem][0].limit = Int32.Parse(GlobalMethods.TrimUnits(textHSSPLimit.Text));
				m_XdcrConfig[m_iSystem][0].offset = Int32.Parse(GlobalMethods.TrimUnits(textHSSPOffset.Text));
	
				m_XdcrConfig[m_iSystem][1].diff = Int32.Parse(GlobalMethods.TrimUnits(textHSDPDiff.Text));
				m_XdcrConfig[m_iSystem][1].limit = Int32.Parse(GlobalMethods.TrimUnits(textHSDPLimit.Text));
				m_XdcrConfig[m_iSystem][1].offset = Int32.Parse(GlobalMethods.TrimUnits(textHSDPOffset.Text));
	
				m_XdcrConfig[m_iSystem][2].diff = Int32.Parse(GlobalMethods.TrimUnits(textLSSPDiff.Text));
				m_XdcrConfig[m_iSystem][2].limit = Int32.Parse(GlobalMethods.TrimUnits(textLSSPLimit.Text));
				m_XdcrConfig[m_iSystem][2].offset = Int32.Parse(GlobalMethods.TrimUnits(textLSSPOffset.Text));
	
				m_XdcrConfig[m_iSystem][3].diff = Int32.Parse(GlobalMethods.TrimUnits(textLSDPDiff.Text));
				m_XdcrConfig[m_iSystem][3].limit = Int32.Parse(GlobalMethods.TrimUnits(textLSDPLimit.Text));
				m_XdcrConfig[m_iSystem][3].offset = Int32.Parse(GlobalMethods.TrimUnits(textLSDPOffset.Text));

				// Now put the PV TEMP LIMITS into our RAM...
				// use m_JalreRo.ParseData() to handle Metric/English units...
				m_RefrigTempLimits[m_iSystem].hsTemp = m_JalreRo.ParseData(0, FORMAT.PV, textHSTempLimit.Text);
				m_RefrigTempLimits[m_iSystem].lsTemp = m_JalreRo.ParseData(0, FORMAT.PV, textLSTempLimit.Text);
			}
			catch
			{
				MsgBox.Show("Saving Refrig Setup Error!");
			}
		}

		/// <summary>
		/// Builds string-table keys from numbers. A compressor status cast to 0 becomes
		/// "CPSR_STATUS1" because of the +1, while transducer status n maps directly to
		/// "XDCR_STATUSn". Thermocouple slots 4 and 5 feed the high-stage temperatures, 6 and 7 the
		/// low-stage ones.
		/// </summary>
		private void UpdateStatus()
		{
			// STATUS INFORMATION...
			lblHighStageCompressor.Text = String.Format(Lang.GetString("HS_CPSR_STAT"), Lang.GetString(String.Format("CPSR_STATUS{0:D}", (byte)m_JalreRo.m_hsCpsrStatus[m_iSystem] + 1)));
			lblHSSuctionPressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][0],1) + m_JalreRo.m_XdcrUnits[m_iSystem][0];
			lblHSDischargePressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][1],1) + m_JalreRo.m_XdcrUnits[m_iSystem][1];
			lblHSSuctionTemp.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_JalreRo.m_fTCData[m_iSystem][4]);
			lblHSDischargeTemp.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_JalreRo.m_fTCData[m_iSystem][5]);
			lblHSSPStatus.Text = Lang.GetString(String.Format("XDCR_STATUS{0:D}", m_JalreRo.m_XdcrStatus[m_iSystem][0]));
			lblHSDPStatus.Text = Lang.GetString(String.Format("XDCR_STATUS{0:D}", m_JalreRo.m_XdcrStatus[m_iSystem][1]));
			lblHSSTStatus.Text = "OK";
			// GetRefrigTempStat returns a bit mask. When the high-stage trip bit is set the label
			// shows XDCR_STATUS2, otherwise XDCR_STATUS0.
			lblHSDTStatus.Text = ((m_JalreRo.GetRefrigTempStat((byte)m_iSystem) & (byte)ALARMS.HSRefrigLimitTripped) != 0) ? Lang.GetString("XDCR_STATUS2") : Lang.GetString("XDCR_STATUS0");
			// Skipped during a run-time edit so the timer does not replace what is being typed.
			if (!m_bEditingRunTime)
				textHSRunTime.Text = String.Format("{0:D}h", m_JalreRo.m_hiStageRunTime[m_iSystem]);

			lblLowStageCompressor.Text = String.Format(Lang.GetString("LS_CPSR_STAT"), Lang.GetString(String.Format("CPSR_STATUS{0:D}", (byte)m_JalreRo.m_lsCpsrStatus[m_iSystem] + 1)));
			lblLSSuctionPressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][2],1) + m_JalreRo.m_XdcrUnits[m_iSystem][2];
			lblLSDischargePressure.Text = Lang.FloatToString(m_JalreRo.m_fXdcrValue[m_iSystem][3],1) + m_JalreRo.m_XdcrUnits[m_iSystem][3];
			lblLSSuctionTemp.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_JalreRo.m_fTCData[m_iSystem][6]);
			lblLSDischargeTemp.Text = m_JalreRo.FormatData((byte)0, FORMAT.PV, m_JalreRo.m_fTCData[m_iSystem][7]);
			lblLSSPStatus.Text = Lang.GetString(String.Format("XDCR_STATUS{0:D}", m_JalreRo.m_XdcrStatus[m_iSystem][2]));
			lblLSDPStatus.Text = Lang.GetString(String.Format("XDCR_STATUS{0:D}", m_JalreRo.m_XdcrStatus[m_iSystem][3]));
			lblLSSTStatus.Text = Lang.GetString("OK");
			// Same mask as the high-stage line, tested with the low-stage trip bit.
			lblLSDTStatus.Text = ((m_JalreRo.GetRefrigTempStat((byte)m_iSystem) & (byte)ALARMS.LSRefrigLimitTripped) != 0) ? Lang.GetString("XDCR_STATUS2") : Lang.GetString("XDCR_STATUS0");
			if (!m_bEditingRunTime)
				textLSRunTime.Text = String.Format("{0:D}h", m_JalreRo.m_loStageRunTime[m_iSystem]);
			// Temperature Control...
			lblTempPV.Text = Lang.GetString("PROC_VAR") + ": " + m_JalreRo.FormatData((byte)0, FORMAT.PV);
			lblTempTH.Text = Lang.GetString("THROTTLE") + ": " + m_JalreRo.FormatData((byte)0, FORMAT.CHWTH);
			// Humidity Control...
			if (m_JalreRo.m_RTParams.humEnabled && m_JalreRo.m_iHumChan != 0)
			{
				lblHumidityPV.Text = Lang.GetString("PROC_VAR") + ": " + m_JalreRo.FormatData((byte)(m_JalreRo.m_iHumChan-1), FORMAT.PV);
				lblHumidityTH.Text = Lang.GetString("THROTTLE") + ": " + m_JalreRo.FormatData((byte)(m_JalreRo.m_iHumChan-1), FORMAT.CHWTH);
			}
		}

		#region Event Handlers

		/// <summary>
		/// Runs every 500 ms while the page is active; the Visible check avoids updating labels
		/// that are not shown.
		/// </summary>
		private void OnTimer_Status(object sender, EventArgs e)
		{
			if( Visible )
				UpdateStatus();
		}

		/// <summary>
		/// The stored delay is in quarter seconds and is shown in whole seconds by integer
		/// division, so 122 shows "30s". The counter and its label are shown only at
		/// ACCESS_ADVANCED or above while the high-stage compressor is in ONDELAY.
		/// </summary>
		private void OnTimer_OnDelay(object sender, EventArgs e)
		{
			if (!m_bEditingOnDelay)
				textOnDelayCounter.Text = String.Format("{0:D}s", m_JalreRo.m_nRefrigOnDelay[m_iSystem] / 4);
			lblOnDelay.Visible = ((m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ACCESS_ADVANCED) && (m_JalreRo.m_hsCpsrStatus[m_iSystem] == CPSRSTAT.ONDELAY));
			textOnDelayCounter.Visible = ((m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ACCESS_ADVANCED) && (m_JalreRo.m_hsCpsrStatus[m_iSystem] == CPSRSTAT.ONDELAY));
		}

		/// <summary>
		/// Takes the first checked button in system order, and falls to system D when A to C are
		/// unchecked. SaveScreen must run while m_iSystem still names the old system; otherwise the
		/// old text would be written into the new system's slot.
		/// </summary>
		private void OnClick_System(object sender, System.EventArgs e)
		{
			int iOldSys = m_iSystem;
			int iNewSys;
			if (m_RadioButtons[0].Checked)	// sys A...
				iNewSys = 0;
			else if (m_RadioButtons[1].Checked)		// sys B...
				iNewSys = 1;
			else if (m_RadioButtons[2].Checked)		// sys C...
				iNewSys = 2;
			else									// sys D...
				iNewSys = 3;

			if (iNewSys != iOldSys)
			{
				SaveScreen();							// make sure to save the edit settings for the old system...
				m_iSystem = iNewSys;					// change to the new system...
				LoadScreen();							// update display controls...
			}
		}

		/// <summary>
		/// Focus moves to the parent before the numeric input opens, and m_LastFocusControl stops a
		/// second GotFocus from the same box reopening it. A confirmed entry changes only the text
		/// and sets ConfigChanged; the value is stored by SaveScreen later.
		/// </summary>
		private void GotFocus_Limits(object sender, System.EventArgs e)
		{
			TextBox control = (TextBox)sender;
			if (control.ReadOnly)
				return;
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				control.Parent.Focus();
				if (Input.GetNumericInput(sender as Control, m_JalreRo))
					ConfigChanged = true;
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// A confirmed run time is written straight into m_JalreRo in hours, and the matching
		/// minute counter is reset to 0. Only textHSRunTime counts as high stage; any other box is
		/// treated as low stage. Parse failures are ignored, so the stored value stays put and the
		/// next status tick redraws it.
		/// </summary>
		private void GotFocus_RunTime(object sender, System.EventArgs e)
		{
			TextBox control = (TextBox)sender;
			if (control.ReadOnly)
				return;
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				control.Parent.Focus();
				m_bEditingRunTime = true;
				if (Input.GetNumericInput(sender as Control, m_JalreRo))
				{
					if (control.Name == "textHSRunTime")
					{
						try
						{
							m_JalreRo.m_hiStageRunTime[m_iSystem] = UInt32.Parse(GlobalMethods.TrimUnits((sender as Control).Text));
							m_JalreRo.m_hiStageRTMin[m_iSystem] = 0;
						}
						catch {}
					}
					else
					{
						try
						{
							m_JalreRo.m_loStageRunTime[m_iSystem] = UInt32.Parse(GlobalMethods.TrimUnits((sender as Control).Text));
							m_JalreRo.m_loStageRTMin[m_iSystem] = 0;
						}
						catch {}
					}
				}
				m_bEditingRunTime = false;
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// Shares the focus guard with the other handlers and holds m_bEditingOnDelay so the timer
		/// does not overwrite the box during input.
		/// </summary>
		private void GotFocus_OnDelay(object sender, System.EventArgs e)
		{
			TextBox control = (TextBox)sender;
			if (control.ReadOnly)
				return;
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				control.Parent.Focus();
				m_bEditingOnDelay = true;
				if (Input.GetNumericInput(0, 600, 0, sender as Control, m_JalreRo))
				{
					// input is in whole seconds, but the RAM value is in quarter seconds...
					try
					{
						UInt32 onDelay = UInt32.Parse(GlobalMethods.TrimUnits((sender as Control).Text));
						// Entering 30 stores 120 here, which OnTimer_OnDelay divides back to 30s.
						m_JalreRo.m_nRefrigOnDelay[m_iSystem] = (UInt32)onDelay * 4;
					}
					catch
					{
						throw new Exception("Error parsing an integer in GotFocus_OnDelay.");
					}
				}
				m_bEditingOnDelay = false;
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// Opens the low-stage refrigerant dialog modally and disposes it after it closes.
		/// </summary>
		private void OnClick_LSInfo(object sender, EventArgs e)
		{
			LowStageRefrigInfoDlg info = new LowStageRefrigInfoDlg();
			info.ShowDialog();
			info.Dispose();
		}

		/// <summary>
		/// Opens the high-stage refrigerant dialog modally and disposes it after it closes.
		/// </summary>
		private void OnClick_HSInfo(object sender, EventArgs e)
		{
			HighStageRefrigInfoDlg info = new HighStageRefrigInfoDlg();
			info.ShowDialog();
			info.Dispose();
		}

		/// <summary>
		/// Opens the pulse counts dialog with the shared m_JalreRo object, modally, and disposes it
		/// after it closes.
		/// </summary>
		private void OnClick_PulseCounts(object sender, EventArgs e)
		{
			PulseCountsDlg counts = new PulseCountsDlg(m_JalreRo);
			counts.ShowDialog();
			counts.Dispose();
		}
		#endregion Event Handlers

		/// <summary>
		/// Disposes the component container when it was created, then lets the base page release
		/// the rest.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out every control and wires the handlers: every limit box to
		/// GotFocus_Limits, both run-time boxes to GotFocus_RunTime, the delay box to
		/// GotFocus_OnDelay, the radios to OnClick_System, and tmrStatus at 500 ms. Sample texts
		/// such as "27.3C" are placeholders that UpdateStatus and LoadScreen replace.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelLowStage = new System.Windows.Forms.Panel();
			this.btnLSRefrigerantInfo = new System.Windows.Forms.Button();
			this.textLSRunTime = new System.Windows.Forms.TextBox();
			this.lblLSDischargeTemp = new System.Windows.Forms.Label();
			this.lblLSDischargePressure = new System.Windows.Forms.Label();
			this.lblLSSuctionTemp = new System.Windows.Forms.Label();
			this.lblLSSuctionPressure = new System.Windows.Forms.Label();
			this.lblLSRunTime = new System.Windows.Forms.Label();
			this.lblLSDT = new System.Windows.Forms.Label();
			this.lblLSDP = new System.Windows.Forms.Label();
			this.lblLSST = new System.Windows.Forms.Label();
			this.lblLSDTStatus = new System.Windows.Forms.Label();
			this.lblLSDPStatus = new System.Windows.Forms.Label();
			this.lblLSSTStatus = new System.Windows.Forms.Label();
			this.lblLSSPStatus = new System.Windows.Forms.Label();
			this.lblLSSP = new System.Windows.Forms.Label();
			this.lblLowStageCompressor = new System.Windows.Forms.Label();
			this.panelHighStage = new System.Windows.Forms.Panel();
			this.btnHSRefrigerantInfo = new System.Windows.Forms.Button();
			this.btnPulseCounts = new System.Windows.Forms.Button();
			this.textHSRunTime = new System.Windows.Forms.TextBox();
			this.lblHSDischargeTemp = new System.Windows.Forms.Label();
			this.lblHSDischargePressure = new System.Windows.Forms.Label();
			this.lblHSSuctionTemp = new System.Windows.Forms.Label();
			this.lblHSSuctionPressure = new System.Windows.Forms.Label();
			this.lblHSRunTime = new System.Windows.Forms.Label();
			this.lblHSDT = new System.Windows.Forms.Label();
			this.lblHSDP = new System.Windows.Forms.Label();
			this.lblHSST = new System.Windows.Forms.Label();
			this.lblHSDTStatus = new System.Windows.Forms.Label();
			this.lblHSDPStatus = new System.Windows.Forms.Label();
			this.lblHSSTStatus = new System.Windows.Forms.Label();
			this.lblHSSPStatus = new System.Windows.Forms.Label();
			this.lblHSSP = new System.Windows.Forms.Label();
			this.lblHighStageCompressor = new System.Windows.Forms.Label();
			this.panelLSLimits = new System.Windows.Forms.Panel();
			this.lblOffset1 = new System.Windows.Forms.Label();
			this.lblDiff1 = new System.Windows.Forms.Label();
			this.lblLimit1 = new System.Windows.Forms.Label();
			this.textLSTempLimit = new System.Windows.Forms.TextBox();
			this.lblTemperature1 = new System.Windows.Forms.Label();
			this.textLSDPOffset = new System.Windows.Forms.TextBox();
			this.textLSDPDiff = new System.Windows.Forms.TextBox();
			this.textLSDPLimit = new System.Windows.Forms.TextBox();
			this.lblDischPress1 = new System.Windows.Forms.Label();
			this.textLSSPOffset = new System.Windows.Forms.TextBox();
			this.textLSSPDiff = new System.Windows.Forms.TextBox();
			this.textLSSPLimit = new System.Windows.Forms.TextBox();
			this.lblSuctPress1 = new System.Windows.Forms.Label();
			this.lblLSLimits = new System.Windows.Forms.Label();
			this.panelHumidity = new System.Windows.Forms.Panel();
			this.lblHumidityName = new System.Windows.Forms.Label();
			this.lblHumidityTH = new System.Windows.Forms.Label();
			this.lblHumidityPV = new System.Windows.Forms.Label();
			this.panelHSLimits = new System.Windows.Forms.Panel();
			this.lblOffset2 = new System.Windows.Forms.Label();
			this.lblDiff2 = new System.Windows.Forms.Label();
			this.textHSTempLimit = new System.Windows.Forms.TextBox();
			this.lblLimit2 = new System.Windows.Forms.Label();
			this.lblTemperature2 = new System.Windows.Forms.Label();
			this.textHSDPOffset = new System.Windows.Forms.TextBox();
			this.textHSDPDiff = new System.Windows.Forms.TextBox();
			this.textHSDPLimit = new System.Windows.Forms.TextBox();
			this.lblDischPress2 = new System.Windows.Forms.Label();
			this.textHSSPOffset = new System.Windows.Forms.TextBox();
			this.textHSSPDiff = new System.Windows.Forms.TextBox();
			this.textHSSPLimit = new System.Windows.Forms.TextBox();
			this.lblSuctPress2 = new System.Windows.Forms.Label();
			this.lblHSLimits = new System.Windows.Forms.Label();
			this.panelRadioButtons = new System.Windows.Forms.Panel();
			this.radioSysD = new System.Windows.Forms.RadioButton();
			this.radioSysC = new System.Windows.Forms.RadioButton();
			this.radioSysB = new System.Windows.Forms.RadioButton();
			this.radioSysA = new System.Windows.Forms.RadioButton();
			this.tmrStatus = new System.Windows.Forms.Timer();
			this.textOnDelayCounter = new System.Windows.Forms.TextBox();
			this.tmrOnDelay = new System.Windows.Forms.Timer();
			this.lblOnDelay = new System.Windows.Forms.Label();
			this.panelTemperature = new System.Windows.Forms.Panel();
			this.lblTempName = new System.Windows.Forms.Label();
			this.lblTempTH = new System.Windows.Forms.Label();
			this.lblTempPV = new System.Windows.Forms.Label();
			this.panelLowStage.SuspendLayout();
			this.panelHighStage.SuspendLayout();
			this.panelLSLimits.SuspendLayout();
			this.panelHumidity.SuspendLayout();
			this.panelHSLimits.SuspendLayout();
			this.panelRadioButtons.SuspendLayout();
			this.panelTemperature.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelLowStage
			// 
			this.panelLowStage.BackColor = System.Drawing.Color.SteelBlue;
			this.panelLowStage.Controls.Add(this.btnLSRefrigerantInfo);
			this.panelLowStage.Controls.Add(this.textLSRunTime);
			this.panelLowStage.Controls.Add(this.lblLSDischargeTemp);
			this.panelLowStage.Controls.Add(this.lblLSDischargePressure);
			this.panelLowStage.Controls.Add(this.lblLSSuctionTemp);
			this.panelLowStage.Controls.Add(this.lblLSSuctionPressure);
			this.panelLowStage.Controls.Add(this.lblLSRunTime);
			this.panelLowStage.Controls.Add(this.lblLSDT);
			this.panelLowStage.Controls.Add(this.lblLSDP);
			this.panelLowStage.Controls.Add(this.lblLSST);
			this.panelLowStage.Controls.Add(this.lblLSDTStatus);
			this.panelLowStage.Controls.Add(this.lblLSDPStatus);
			this.panelLowStage.Controls.Add(this.lblLSSTStatus);
			this.panelLowStage.Controls.Add(this.lblLSSPStatus);
			this.panelLowStage.Controls.Add(this.lblLSSP);
			this.panelLowStage.Controls.Add(this.lblLowStageCompressor);
			this.panelLowStage.Location = new System.Drawing.Point(3, 3);
			this.panelLowStage.Name = "panelLowStage";
			this.panelLowStage.Size = new System.Drawing.Size(324, 141);
			// 
			// btnLSRefrigerantInfo
			// 
			this.btnLSRefrigerantInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLSRefrigerantInfo.Location = new System.Drawing.Point(194, 110);
			this.btnLSRefrigerantInfo.Name = "btnLSRefrigerantInfo";
			this.btnLSRefrigerantInfo.Size = new System.Drawing.Size(118, 23);
			this.btnLSRefrigerantInfo.TabIndex = 29;
			this.btnLSRefrigerantInfo.Text = "Refrigerant Info...";
			this.btnLSRefrigerantInfo.Click += new System.EventHandler(this.OnClick_LSInfo);
			// 
			// textLSRunTime
			// 
			this.textLSRunTime.Location = new System.Drawing.Point(96, 110);
			this.textLSRunTime.Name = "textLSRunTime";
			this.textLSRunTime.ReadOnly = true;
			this.textLSRunTime.Size = new System.Drawing.Size(56, 23);
			this.textLSRunTime.TabIndex = 28;
			this.textLSRunTime.TabStop = false;
			this.textLSRunTime.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
			// 
			// lblLSDischargeTemp
			// 
			this.lblLSDischargeTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDischargeTemp.Location = new System.Drawing.Point(167, 86);
			this.lblLSDischargeTemp.Name = "lblLSDischargeTemp";
			this.lblLSDischargeTemp.Size = new System.Drawing.Size(67, 20);
			this.lblLSDischargeTemp.Text = "27.3C";
			// 
			// lblLSDischargePressure
			// 
			this.lblLSDischargePressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDischargePressure.Location = new System.Drawing.Point(167, 66);
			this.lblLSDischargePressure.Name = "lblLSDischargePressure";
			this.lblLSDischargePressure.Size = new System.Drawing.Size(67, 20);
			this.lblLSDischargePressure.Text = "597.1Psi";
			// 
			// lblLSSuctionTemp
			// 
			this.lblLSSuctionTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSuctionTemp.Location = new System.Drawing.Point(167, 46);
			this.lblLSSuctionTemp.Name = "lblLSSuctionTemp";
			this.lblLSSuctionTemp.Size = new System.Drawing.Size(67, 20);
			this.lblLSSuctionTemp.Text = "27.3C";
			// 
			// lblLSSuctionPressure
			// 
			this.lblLSSuctionPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSuctionPressure.Location = new System.Drawing.Point(167, 26);
			this.lblLSSuctionPressure.Name = "lblLSSuctionPressure";
			this.lblLSSuctionPressure.Size = new System.Drawing.Size(67, 20);
			this.lblLSSuctionPressure.Text = "159.0Psi";
			// 
			// lblLSRunTime
			// 
			this.lblLSRunTime.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSRunTime.Location = new System.Drawing.Point(12, 113);
			this.lblLSRunTime.Name = "lblLSRunTime";
			this.lblLSRunTime.Size = new System.Drawing.Size(82, 20);
			this.lblLSRunTime.Text = "Run Time:";
			this.lblLSRunTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDT
			// 
			this.lblLSDT.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDT.Location = new System.Drawing.Point(4, 86);
			this.lblLSDT.Name = "lblLSDT";
			this.lblLSDT.Size = new System.Drawing.Size(157, 20);
			this.lblLSDT.Text = "Temperature:";
			this.lblLSDT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDP
			// 
			this.lblLSDP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDP.Location = new System.Drawing.Point(4, 66);
			this.lblLSDP.Name = "lblLSDP";
			this.lblLSDP.Size = new System.Drawing.Size(157, 20);
			this.lblLSDP.Text = "Discharge Pressure:";
			this.lblLSDP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSST
			// 
			this.lblLSST.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSST.Location = new System.Drawing.Point(4, 46);
			this.lblLSST.Name = "lblLSST";
			this.lblLSST.Size = new System.Drawing.Size(157, 20);
			this.lblLSST.Text = "Temperature:";
			this.lblLSST.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSDTStatus
			// 
			this.lblLSDTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDTStatus.Location = new System.Drawing.Point(240, 86);
			this.lblLSDTStatus.Name = "lblLSDTStatus";
			this.lblLSDTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSDTStatus.Text = "OK";
			this.lblLSDTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSDPStatus
			// 
			this.lblLSDPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSDPStatus.Location = new System.Drawing.Point(240, 66);
			this.lblLSDPStatus.Name = "lblLSDPStatus";
			this.lblLSDPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSDPStatus.Text = "TRIP";
			this.lblLSDPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSTStatus
			// 
			this.lblLSSTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSTStatus.Location = new System.Drawing.Point(240, 46);
			this.lblLSSTStatus.Name = "lblLSSTStatus";
			this.lblLSSTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSSTStatus.Text = "TRIP";
			this.lblLSSTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSPStatus
			// 
			this.lblLSSPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSPStatus.Location = new System.Drawing.Point(240, 26);
			this.lblLSSPStatus.Name = "lblLSSPStatus";
			this.lblLSSPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblLSSPStatus.Text = "OK";
			this.lblLSSPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLSSP
			// 
			this.lblLSSP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLSSP.Location = new System.Drawing.Point(4, 26);
			this.lblLSSP.Name = "lblLSSP";
			this.lblLSSP.Size = new System.Drawing.Size(157, 20);
			this.lblLSSP.Text = "Suction Pressure:";
			this.lblLSSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLowStageCompressor
			// 
			this.lblLowStageCompressor.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblLowStageCompressor.Location = new System.Drawing.Point(4, 4);
			this.lblLowStageCompressor.Name = "lblLowStageCompressor";
			this.lblLowStageCompressor.Size = new System.Drawing.Size(317, 20);
			this.lblLowStageCompressor.Text = "Low Stage Compressor";
			this.lblLowStageCompressor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelHighStage
			// 
			this.panelHighStage.BackColor = System.Drawing.Color.SteelBlue;
			this.panelHighStage.Controls.Add(this.btnHSRefrigerantInfo);
			this.panelHighStage.Controls.Add(this.textHSRunTime);
			this.panelHighStage.Controls.Add(this.lblHSDischargeTemp);
			this.panelHighStage.Controls.Add(this.lblHSDischargePressure);
			this.panelHighStage.Controls.Add(this.lblHSSuctionTemp);
			this.panelHighStage.Controls.Add(this.lblHSSuctionPressure);
			this.panelHighStage.Controls.Add(this.lblHSRunTime);
			this.panelHighStage.Controls.Add(this.lblHSDT);
			this.panelHighStage.Controls.Add(this.lblHSDP);
			this.panelHighStage.Controls.Add(this.lblHSST);
			this.panelHighStage.Controls.Add(this.lblHSDTStatus);
			this.panelHighStage.Controls.Add(this.lblHSDPStatus);
			this.panelHighStage.Controls.Add(this.lblHSSTStatus);
			this.panelHighStage.Controls.Add(this.lblHSSPStatus);
			this.panelHighStage.Controls.Add(this.lblHSSP);
			this.panelHighStage.Controls.Add(this.lblHighStageCompressor);
			this.panelHighStage.Location = new System.Drawing.Point(331, 3);
			this.panelHighStage.Name = "panelHighStage";
			this.panelHighStage.Size = new System.Drawing.Size(324, 141);
			// 
			// btnHSRefrigerantInfo
			// 
			this.btnHSRefrigerantInfo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnHSRefrigerantInfo.Location = new System.Drawing.Point(194, 110);
			this.btnHSRefrigerantInfo.Name = "btnHSRefrigerantInfo";
			this.btnHSRefrigerantInfo.Size = new System.Drawing.Size(118, 23);
			this.btnHSRefrigerantInfo.TabIndex = 29;
			this.btnHSRefrigerantInfo.Text = "Refrigerant Info...";
			this.btnHSRefrigerantInfo.Click += new System.EventHandler(this.OnClick_HSInfo);
			// 
			// btnPulseCounts
			// 
			this.btnPulseCounts.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnPulseCounts.Location = new System.Drawing.Point(286, 308);
			this.btnPulseCounts.Name = "btnPulseCounts";
			this.btnPulseCounts.Size = new System.Drawing.Size(90, 23);
			this.btnPulseCounts.TabIndex = 30;
			this.btnPulseCounts.Text = "Pulse Counts...";
			this.btnPulseCounts.Click += new System.EventHandler(this.OnClick_PulseCounts);
			// 
			// textHSRunTime
			// 
			this.textHSRunTime.Location = new System.Drawing.Point(96, 110);
			this.textHSRunTime.Name = "textHSRunTime";
			this.textHSRunTime.ReadOnly = true;
			this.textHSRunTime.Size = new System.Drawing.Size(56, 23);
			this.textHSRunTime.TabIndex = 28;
			this.textHSRunTime.TabStop = false;
			this.textHSRunTime.GotFocus += new System.EventHandler(this.GotFocus_RunTime);
			// 
			// lblHSDischargeTemp
			// 
			this.lblHSDischargeTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDischargeTemp.Location = new System.Drawing.Point(167, 86);
			this.lblHSDischargeTemp.Name = "lblHSDischargeTemp";
			this.lblHSDischargeTemp.Size = new System.Drawing.Size(67, 20);
			this.lblHSDischargeTemp.Text = "27.3C";
			// 
			// lblHSDischargePressure
			// 
			this.lblHSDischargePressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDischargePressure.Location = new System.Drawing.Point(167, 66);
			this.lblHSDischargePressure.Name = "lblHSDischargePressure";
			this.lblHSDischargePressure.Size = new System.Drawing.Size(67, 20);
			this.lblHSDischargePressure.Text = "597.1Psi";
			// 
			// lblHSSuctionTemp
			// 
			this.lblHSSuctionTemp.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSuctionTemp.Location = new System.Drawing.Point(167, 46);
			this.lblHSSuctionTemp.Name = "lblHSSuctionTemp";
			this.lblHSSuctionTemp.Size = new System.Drawing.Size(67, 20);
			this.lblHSSuctionTemp.Text = "27.3C";
			// 
			// lblHSSuctionPressure
			// 
			this.lblHSSuctionPressure.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSuctionPressure.Location = new System.Drawing.Point(167, 26);
			this.lblHSSuctionPressure.Name = "lblHSSuctionPressure";
			this.lblHSSuctionPressure.Size = new System.Drawing.Size(67, 20);
			this.lblHSSuctionPressure.Text = "159.0Psi";
			// 
			// lblHSRunTime
			// 
			this.lblHSRunTime.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSRunTime.Location = new System.Drawing.Point(12, 113);
			this.lblHSRunTime.Name = "lblHSRunTime";
			this.lblHSRunTime.Size = new System.Drawing.Size(82, 20);
			this.lblHSRunTime.Text = "Run Time:";
			this.lblHSRunTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDT
			// 
			this.lblHSDT.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDT.Location = new System.Drawing.Point(4, 86);
			this.lblHSDT.Name = "lblHSDT";
			this.lblHSDT.Size = new System.Drawing.Size(157, 20);
			this.lblHSDT.Text = "Temperature:";
			this.lblHSDT.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDP
			// 
			this.lblHSDP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDP.Location = new System.Drawing.Point(4, 66);
			this.lblHSDP.Name = "lblHSDP";
			this.lblHSDP.Size = new System.Drawing.Size(157, 20);
			this.lblHSDP.Text = "Discharge Pressure:";
			this.lblHSDP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSST
			// 
			this.lblHSST.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSST.Location = new System.Drawing.Point(4, 46);
			this.lblHSST.Name = "lblHSST";
			this.lblHSST.Size = new System.Drawing.Size(157, 20);
			this.lblHSST.Text = "Temperature:";
			this.lblHSST.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSDTStatus
			// 
			this.lblHSDTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDTStatus.Location = new System.Drawing.Point(240, 86);
			this.lblHSDTStatus.Name = "lblHSDTStatus";
			this.lblHSDTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSDTStatus.Text = "OK";
			this.lblHSDTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSDPStatus
			// 
			this.lblHSDPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSDPStatus.Location = new System.Drawing.Point(240, 66);
			this.lblHSDPStatus.Name = "lblHSDPStatus";
			this.lblHSDPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSDPStatus.Text = "TRIP";
			this.lblHSDPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSTStatus
			// 
			this.lblHSSTStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSTStatus.Location = new System.Drawing.Point(240, 46);
			this.lblHSSTStatus.Name = "lblHSSTStatus";
			this.lblHSSTStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSSTStatus.Text = "TRIP";
			this.lblHSSTStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSPStatus
			// 
			this.lblHSSPStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSPStatus.Location = new System.Drawing.Point(240, 26);
			this.lblHSSPStatus.Name = "lblHSSPStatus";
			this.lblHSSPStatus.Size = new System.Drawing.Size(53, 20);
			this.lblHSSPStatus.Text = "OK";
			this.lblHSSPStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHSSP
			// 
			this.lblHSSP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHSSP.Location = new System.Drawing.Point(4, 26);
			this.lblHSSP.Name = "lblHSSP";
			this.lblHSSP.Size = new System.Drawing.Size(157, 20);
			this.lblHSSP.Text = "Suction Pressure:";
			this.lblHSSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHighStageCompressor
			// 
			this.lblHighStageCompressor.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblHighStageCompressor.Location = new System.Drawing.Point(4, 4);
			this.lblHighStageCompressor.Name = "lblHighStageCompressor";
			this.lblHighStageCompressor.Size = new System.Drawing.Size(317, 20);
			this.lblHighStageCompressor.Text = "High Stage Compressor";
			this.lblHighStageCompressor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelLSLimits
			// 
			this.panelLSLimits.BackColor = System.Drawing.Color.SteelBlue;
			this.panelLSLimits.Controls.Add(this.lblOffset1);
			this.panelLSLimits.Controls.Add(this.lblDiff1);
			this.panelLSLimits.Controls.Add(this.lblLimit1);
			this.panelLSLimits.Controls.Add(this.textLSTempLimit);
			this.panelLSLimits.Controls.Add(this.lblTemperature1);
			this.panelLSLimits.Controls.Add(this.textLSDPOffset);
			this.panelLSLimits.Controls.Add(this.textLSDPDiff);
			this.panelLSLimits.Controls.Add(this.textLSDPLimit);
			this.panelLSLimits.Controls.Add(this.lblDischPress1);
			this.panelLSLimits.Controls.Add(this.textLSSPOffset);
			this.panelLSLimits.Controls.Add(this.textLSSPDiff);
			this.panelLSLimits.Controls.Add(this.textLSSPLimit);
			this.panelLSLimits.Controls.Add(this.lblSuctPress1);
			this.panelLSLimits.Controls.Add(this.lblLSLimits);
			this.panelLSLimits.Location = new System.Drawing.Point(3, 148);
			this.panelLSLimits.Name = "panelLSLimits";
			this.panelLSLimits.Size = new System.Drawing.Size(324, 150);
			// 
			// lblOffset1
			// 
			this.lblOffset1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset1.Location = new System.Drawing.Point(260, 28);
			this.lblOffset1.Name = "lblOffset1";
			this.lblOffset1.Size = new System.Drawing.Size(56, 18);
			this.lblOffset1.Text = "Offset";
			this.lblOffset1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDiff1
			// 
			this.lblDiff1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDiff1.Location = new System.Drawing.Point(198, 28);
			this.lblDiff1.Name = "lblDiff1";
			this.lblDiff1.Size = new System.Drawing.Size(56, 18);
			this.lblDiff1.Text = "Diff";
			this.lblDiff1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblLimit1
			// 
			this.lblLimit1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLimit1.Location = new System.Drawing.Point(136, 28);
			this.lblLimit1.Name = "lblLimit1";
			this.lblLimit1.Size = new System.Drawing.Size(56, 18);
			this.lblLimit1.Text = "Limit";
			this.lblLimit1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textLSTempLimit
			// 
			this.textLSTempLimit.Location = new System.Drawing.Point(136, 106);
			this.textLSTempLimit.Name = "textLSTempLimit";
			this.textLSTempLimit.Size = new System.Drawing.Size(56, 23);
			this.textLSTempLimit.TabIndex = 41;
			this.textLSTempLimit.TabStop = false;
			this.textLSTempLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblTemperature1
			// 
			this.lblTemperature1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemperature1.Location = new System.Drawing.Point(4, 107);
			this.lblTemperature1.Name = "lblTemperature1";
			this.lblTemperature1.Size = new System.Drawing.Size(125, 20);
			this.lblTemperature1.Text = "Temperature:";
			this.lblTemperature1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textLSDPOffset
			// 
			this.textLSDPOffset.Location = new System.Drawing.Point(260, 77);
			this.textLSDPOffset.Name = "textLSDPOffset";
			this.textLSDPOffset.Size = new System.Drawing.Size(56, 23);
			this.textLSDPOffset.TabIndex = 38;
			this.textLSDPOffset.TabStop = false;
			this.textLSDPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSDPDiff
			// 
			this.textLSDPDiff.Location = new System.Drawing.Point(198, 77);
			this.textLSDPDiff.Name = "textLSDPDiff";
			this.textLSDPDiff.Size = new System.Drawing.Size(56, 23);
			this.textLSDPDiff.TabIndex = 37;
			this.textLSDPDiff.TabStop = false;
			this.textLSDPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSDPLimit
			// 
			this.textLSDPLimit.Location = new System.Drawing.Point(136, 77);
			this.textLSDPLimit.Name = "textLSDPLimit";
			this.textLSDPLimit.Size = new System.Drawing.Size(56, 23);
			this.textLSDPLimit.TabIndex = 36;
			this.textLSDPLimit.TabStop = false;
			this.textLSDPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblDischPress1
			// 
			this.lblDischPress1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDischPress1.Location = new System.Drawing.Point(4, 78);
			this.lblDischPress1.Name = "lblDischPress1";
			this.lblDischPress1.Size = new System.Drawing.Size(125, 20);
			this.lblDischPress1.Text = "Discharge Pressure:";
			this.lblDischPress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textLSSPOffset
			// 
			this.textLSSPOffset.Location = new System.Drawing.Point(260, 48);
			this.textLSSPOffset.Name = "textLSSPOffset";
			this.textLSSPOffset.Size = new System.Drawing.Size(56, 23);
			this.textLSSPOffset.TabIndex = 34;
			this.textLSSPOffset.TabStop = false;
			this.textLSSPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSSPDiff
			// 
			this.textLSSPDiff.Location = new System.Drawing.Point(198, 48);
			this.textLSSPDiff.Name = "textLSSPDiff";
			this.textLSSPDiff.Size = new System.Drawing.Size(56, 23);
			this.textLSSPDiff.TabIndex = 33;
			this.textLSSPDiff.TabStop = false;
			this.textLSSPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textLSSPLimit
			// 
			this.textLSSPLimit.Location = new System.Drawing.Point(136, 48);
			this.textLSSPLimit.Name = "textLSSPLimit";
			this.textLSSPLimit.Size = new System.Drawing.Size(56, 23);
			this.textLSSPLimit.TabIndex = 31;
			this.textLSSPLimit.TabStop = false;
			this.textLSSPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblSuctPress1
			// 
			this.lblSuctPress1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblSuctPress1.Location = new System.Drawing.Point(4, 49);
			this.lblSuctPress1.Name = "lblSuctPress1";
			this.lblSuctPress1.Size = new System.Drawing.Size(125, 20);
			this.lblSuctPress1.Text = "Suction Pressure:";
			this.lblSuctPress1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLSLimits
			// 
			this.lblLSLimits.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblLSLimits.Location = new System.Drawing.Point(4, 4);
			this.lblLSLimits.Name = "lblLSLimits";
			this.lblLSLimits.Size = new System.Drawing.Size(317, 20);
			this.lblLSLimits.Text = "Low Stage Compressor Limits";
			this.lblLSLimits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelHumidity
			// 
			this.panelHumidity.Controls.Add(this.lblHumidityName);
			this.panelHumidity.Controls.Add(this.lblHumidityTH);
			this.panelHumidity.Controls.Add(this.lblHumidityPV);
			this.panelHumidity.Location = new System.Drawing.Point(381, 302);
			this.panelHumidity.Name = "panelHumidity";
			this.panelHumidity.Size = new System.Drawing.Size(230, 36);
			// 
			// lblHumidityName
			// 
			this.lblHumidityName.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblHumidityName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityName.Location = new System.Drawing.Point(0, 0);
			this.lblHumidityName.Name = "lblHumidityName";
			this.lblHumidityName.Size = new System.Drawing.Size(230, 19);
			this.lblHumidityName.Text = "Humidity";
			this.lblHumidityName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblHumidityTH
			// 
			this.lblHumidityTH.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityTH.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityTH.Location = new System.Drawing.Point(120, 19);
			this.lblHumidityTH.Name = "lblHumidityTH";
			this.lblHumidityTH.Size = new System.Drawing.Size(110, 17);
			this.lblHumidityTH.Text = "Throttle: -100.0%";
			this.lblHumidityTH.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHumidityPV
			// 
			this.lblHumidityPV.BackColor = System.Drawing.Color.SteelBlue;
			this.lblHumidityPV.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblHumidityPV.Location = new System.Drawing.Point(0, 19);
			this.lblHumidityPV.Name = "lblHumidityPV";
			this.lblHumidityPV.Size = new System.Drawing.Size(120, 17);
			this.lblHumidityPV.Text = "Proc Var: -200.0.C";
			// 
			// panelHSLimits
			// 
			this.panelHSLimits.BackColor = System.Drawing.Color.SteelBlue;
			this.panelHSLimits.Controls.Add(this.lblOffset2);
			this.panelHSLimits.Controls.Add(this.lblDiff2);
			this.panelHSLimits.Controls.Add(this.textHSTempLimit);
			this.panelHSLimits.Controls.Add(this.lblLimit2);
			this.panelHSLimits.Controls.Add(this.lblTemperature2);
			this.panelHSLimits.Controls.Add(this.textHSDPOffset);
			this.panelHSLimits.Controls.Add(this.textHSDPDiff);
			this.panelHSLimits.Controls.Add(this.textHSDPLimit);
			this.panelHSLimits.Controls.Add(this.lblDischPress2);
			this.panelHSLimits.Controls.Add(this.textHSSPOffset);
			this.panelHSLimits.Controls.Add(this.textHSSPDiff);
			this.panelHSLimits.Controls.Add(this.textHSSPLimit);
			this.panelHSLimits.Controls.Add(this.lblSuctPress2);
			this.panelHSLimits.Controls.Add(this.lblHSLimits);
			this.panelHSLimits.Location = new System.Drawing.Point(331, 148);
			this.panelHSLimits.Name = "panelHSLimits";
			this.panelHSLimits.Size = new System.Drawing.Size(324, 150);
			// 
			// lblOffset2
			// 
			this.lblOffset2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblOffset2.Location = new System.Drawing.Point(260, 28);
			this.lblOffset2.Name = "lblOffset2";
			this.lblOffset2.Size = new System.Drawing.Size(56, 18);
			this.lblOffset2.Text = "Offset";
			this.lblOffset2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblDiff2
			// 
			this.lblDiff2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDiff2.Location = new System.Drawing.Point(198, 28);
			this.lblDiff2.Name = "lblDiff2";
			this.lblDiff2.Size = new System.Drawing.Size(56, 18);
			this.lblDiff2.Text = "Diff";
			this.lblDiff2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textHSTempLimit
			// 
			this.textHSTempLimit.Location = new System.Drawing.Point(136, 106);
			this.textHSTempLimit.Name = "textHSTempLimit";
			this.textHSTempLimit.Size = new System.Drawing.Size(56, 23);
			this.textHSTempLimit.TabIndex = 41;
			this.textHSTempLimit.TabStop = false;
			this.textHSTempLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblLimit2
			// 
			this.lblLimit2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLimit2.Location = new System.Drawing.Point(136, 28);
			this.lblLimit2.Name = "lblLimit2";
			this.lblLimit2.Size = new System.Drawing.Size(56, 18);
			this.lblLimit2.Text = "Limit";
			this.lblLimit2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemperature2
			// 
			this.lblTemperature2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemperature2.Location = new System.Drawing.Point(4, 107);
			this.lblTemperature2.Name = "lblTemperature2";
			this.lblTemperature2.Size = new System.Drawing.Size(125, 20);
			this.lblTemperature2.Text = "Temperature:";
			this.lblTemperature2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textHSDPOffset
			// 
			this.textHSDPOffset.Location = new System.Drawing.Point(260, 77);
			this.textHSDPOffset.Name = "textHSDPOffset";
			this.textHSDPOffset.Size = new System.Drawing.Size(56, 23);
			this.textHSDPOffset.TabIndex = 38;
			this.textHSDPOffset.TabStop = false;
			this.textHSDPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSDPDiff
			// 
			this.textHSDPDiff.Location = new System.Drawing.Point(198, 77);
			this.textHSDPDiff.Name = "textHSDPDiff";
			this.textHSDPDiff.Size = new System.Drawing.Size(56, 23);
			this.textHSDPDiff.TabIndex = 37;
			this.textHSDPDiff.TabStop = false;
			this.textHSDPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSDPLimit
			// 
			this.textHSDPLimit.Location = new System.Drawing.Point(136, 77);
			this.textHSDPLimit.Name = "textHSDPLimit";
			this.textHSDPLimit.Size = new System.Drawing.Size(56, 23);
			this.textHSDPLimit.TabIndex = 36;
			this.textHSDPLimit.TabStop = false;
			this.textHSDPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblDischPress2
			// 
			this.lblDischPress2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblDischPress2.Location = new System.Drawing.Point(4, 78);
			this.lblDischPress2.Name = "lblDischPress2";
			this.lblDischPress2.Size = new System.Drawing.Size(125, 20);
			this.lblDischPress2.Text = "Discharge Pressure:";
			this.lblDischPress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textHSSPOffset
			// 
			this.textHSSPOffset.Location = new System.Drawing.Point(260, 48);
			this.textHSSPOffset.Name = "textHSSPOffset";
			this.textHSSPOffset.Size = new System.Drawing.Size(56, 23);
			this.textHSSPOffset.TabIndex = 34;
			this.textHSSPOffset.TabStop = false;
			this.textHSSPOffset.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSSPDiff
			// 
			this.textHSSPDiff.Location = new System.Drawing.Point(198, 48);
			this.textHSSPDiff.Name = "textHSSPDiff";
			this.textHSSPDiff.Size = new System.Drawing.Size(56, 23);
			this.textHSSPDiff.TabIndex = 33;
			this.textHSSPDiff.TabStop = false;
			this.textHSSPDiff.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textHSSPLimit
			// 
			this.textHSSPLimit.Location = new System.Drawing.Point(136, 48);
			this.textHSSPLimit.Name = "textHSSPLimit";
			this.textHSSPLimit.Size = new System.Drawing.Size(56, 23);
			this.textHSSPLimit.TabIndex = 31;
			this.textHSSPLimit.TabStop = false;
			this.textHSSPLimit.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblSuctPress2
			// 
			this.lblSuctPress2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblSuctPress2.Location = new System.Drawing.Point(4, 49);
			this.lblSuctPress2.Name = "lblSuctPress2";
			this.lblSuctPress2.Size = new System.Drawing.Size(125, 20);
			this.lblSuctPress2.Text = "Suction Pressure:";
			this.lblSuctPress2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblHSLimits
			// 
			this.lblHSLimits.ForeColor = System.Drawing.Color.PowderBlue;
			this.lblHSLimits.Location = new System.Drawing.Point(4, 4);
			this.lblHSLimits.Name = "lblHSLimits";
			this.lblHSLimits.Size = new System.Drawing.Size(317, 20);
			this.lblHSLimits.Text = "High Stage Compressor Limits";
			this.lblHSLimits.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelRadioButtons
			// 
			this.panelRadioButtons.BackColor = System.Drawing.Color.SteelBlue;
			this.panelRadioButtons.Controls.Add(this.radioSysD);
			this.panelRadioButtons.Controls.Add(this.radioSysC);
			this.panelRadioButtons.Controls.Add(this.radioSysB);
			this.panelRadioButtons.Controls.Add(this.radioSysA);
			this.panelRadioButtons.Location = new System.Drawing.Point(658, 3);
			this.panelRadioButtons.Name = "panelRadioButtons";
			this.panelRadioButtons.Size = new System.Drawing.Size(69, 106);
			// 
			// radioSysD
			// 
			this.radioSysD.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysD.Location = new System.Drawing.Point(4, 83);
			this.radioSysD.Name = "radioSysD";
			this.radioSysD.Size = new System.Drawing.Size(60, 20);
			this.radioSysD.TabIndex = 3;
			this.radioSysD.Text = "Sys D";
			this.radioSysD.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysC
			// 
			this.radioSysC.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysC.Location = new System.Drawing.Point(4, 57);
			this.radioSysC.Name = "radioSysC";
			this.radioSysC.Size = new System.Drawing.Size(60, 20);
			this.radioSysC.TabIndex = 2;
			this.radioSysC.Text = "Sys C";
			this.radioSysC.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysB
			// 
			this.radioSysB.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysB.Location = new System.Drawing.Point(3, 31);
			this.radioSysB.Name = "radioSysB";
			this.radioSysB.Size = new System.Drawing.Size(60, 20);
			this.radioSysB.TabIndex = 1;
			this.radioSysB.Text = "Sys B";
			this.radioSysB.Click += new System.EventHandler(this.OnClick_System);
			// 
			// radioSysA
			// 
			this.radioSysA.Checked = true;
			this.radioSysA.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.radioSysA.Location = new System.Drawing.Point(4, 5);
			this.radioSysA.Name = "radioSysA";
			this.radioSysA.Size = new System.Drawing.Size(60, 20);
			this.radioSysA.TabIndex = 0;
			this.radioSysA.Text = "Sys A";
			this.radioSysA.Click += new System.EventHandler(this.OnClick_System);
			// 
			// tmrStatus
			// 
			this.tmrStatus.Interval = 500;
			this.tmrStatus.Tick += new System.EventHandler(this.OnTimer_Status);
			// 
			// textOnDelayCounter
			// 
			this.textOnDelayCounter.Location = new System.Drawing.Point(661, 315);
			this.textOnDelayCounter.Name = "textOnDelayCounter";
			this.textOnDelayCounter.Size = new System.Drawing.Size(54, 23);
			this.textOnDelayCounter.TabIndex = 5;
			this.textOnDelayCounter.TabStop = false;
			this.textOnDelayCounter.GotFocus += new System.EventHandler(this.GotFocus_OnDelay);
			// 
			// tmrOnDelay
			// 
			this.tmrOnDelay.Tick += new System.EventHandler(this.OnTimer_OnDelay);
			// 
			// lblOnDelay
			// 
			this.lblOnDelay.Location = new System.Drawing.Point(661, 298);
			this.lblOnDelay.Name = "lblOnDelay";
			this.lblOnDelay.Size = new System.Drawing.Size(42, 20);
			this.lblOnDelay.Text = "Delay";
			// 
			// panelTemperature
			// 
			this.panelTemperature.Controls.Add(this.lblTempName);
			this.panelTemperature.Controls.Add(this.lblTempTH);
			this.panelTemperature.Controls.Add(this.lblTempPV);
			this.panelTemperature.Location = new System.Drawing.Point(50, 302);
			this.panelTemperature.Name = "panelTemperature";
			this.panelTemperature.Size = new System.Drawing.Size(230, 36);
			// 
			// lblTempName
			// 
			this.lblTempName.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.lblTempName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempName.Location = new System.Drawing.Point(0, 0);
			this.lblTempName.Name = "lblTempName";
			this.lblTempName.Size = new System.Drawing.Size(230, 19);
			this.lblTempName.Text = "Air Temperature";
			this.lblTempName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTempTH
			// 
			this.lblTempTH.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempTH.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempTH.Location = new System.Drawing.Point(120, 19);
			this.lblTempTH.Name = "lblTempTH";
			this.lblTempTH.Size = new System.Drawing.Size(110, 17);
			this.lblTempTH.Text = "Throttle: -100.0%";
			this.lblTempTH.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTempPV
			// 
			this.lblTempPV.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTempPV.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTempPV.Location = new System.Drawing.Point(0, 19);
			this.lblTempPV.Name = "lblTempPV";
			this.lblTempPV.Size = new System.Drawing.Size(120, 17);
			this.lblTempPV.Text = "Proc Var: -200.0.C";
			// 
			// RefrigStatusPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.btnPulseCounts);
			this.Controls.Add(this.textOnDelayCounter);
			this.Controls.Add(this.panelTemperature);
			this.Controls.Add(this.panelHumidity);
			this.Controls.Add(this.lblOnDelay);
			this.Controls.Add(this.panelRadioButtons);
			this.Controls.Add(this.panelHSLimits);
			this.Controls.Add(this.panelLSLimits);
			this.Controls.Add(this.panelHighStage);
			this.Controls.Add(this.panelLowStage);
			this.Name = "RefrigStatusPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.panelLowStage.ResumeLayout(false);
			this.panelHighStage.ResumeLayout(false);
			this.panelLSLimits.ResumeLayout(false);
			this.panelHumidity.ResumeLayout(false);
			this.panelHSLimits.ResumeLayout(false);
			this.panelRadioButtons.ResumeLayout(false);
			this.panelTemperature.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
