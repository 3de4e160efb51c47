/*
 * Shows and edits settings for up to four alarm boards on one tab page: per board, a temperature
 * column, a linear column, mute and reset, version and function read-outs, and an optional
 * vibration panel. InitControlCollections gathers the designer's numbered controls into parallel
 * collections indexed by board 0 to 3, and snapshots column and panel positions so layout can
 * later move controls back to fixed slots. LoadData copies m_JalreRo's m_TAConfig and m_EAConfig
 * into the controls. SaveData parses them back and sets SendThermAlarm on m_TickLoop.
 * UpdateControls sets visibility, editability and placement from board presence, version,
 * AlarmConfig bits and access level, and a one-second timer reruns layout and reload while the
 * page is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using GarsaRex.Globalization;
using GarsaRex.UserInput;
using GarsaRex.ThermAlarms.TACalWizard;

namespace GarsaRex.ThermAlarms
{
	/// <summary>
	/// One page covers four fixed board slots; every per-board loop here runs over indices 0 to 3
	/// and relies on each collection holding exactly four entries in board order.
	/// </summary>
	public class ThermAlarmSetup : TabControlExtremePage
	{
		/// <summary>
		/// Per-board control collections: entry i belongs to the designer control whose name ends
		/// in i+1, so index i here matches uid i in m_TAConfig, m_EAConfig and the TBus arrays.
		/// </summary>
		private Collection<Panel> panelTA = new Collection<Panel>();
		private Collection<Label> lblTA = new Collection<Label>();
		private Collection<Label> lblTemp = new Collection<Label>();
		private Collection<Label> lblLinear = new Collection<Label>();
		private Collection<TextBox> textTAHighLim = new Collection<TextBox>();
		private Collection<TextBox> textTALowLim = new Collection<TextBox>();
		private Collection<TextBox> textTAWarnBand = new Collection<TextBox>();
		private Collection<TextBox> textTADelay = new Collection<TextBox>();
		private Collection<TextBox> textAAHighLim = new Collection<TextBox>();
		private Collection<TextBox> textAALowLim = new Collection<TextBox>();
		private Collection<TextBox> textAAWarnBand = new Collection<TextBox>();
		private Collection<TextBox> textAADelay = new Collection<TextBox>();
		/// <summary>
		/// Bounds snapshots taken once at construction; Rectangle is a value type, so later moves
		/// of the controls do not change these stored positions.
		/// </summary>
		private Collection<Rectangle> rect_textCentered = new Collection<Rectangle>();
		private Collection<Rectangle> rect_textLeft = new Collection<Rectangle>();
		private Collection<Rectangle> rect_textRight = new Collection<Rectangle>();
		private Collection<TextBox> textMute = new Collection<TextBox>();
		private Collection<ComboBox> comboReset = new Collection<ComboBox>();
		private Collection<TextBox> textVersion = new Collection<TextBox>();
		private Collection<TextBox> textFunction = new Collection<TextBox>();
		private Collection<Panel> panelVibConfig = new Collection<Panel>();
		private Collection<Label> lblVibConfig = new Collection<Label>();
		private Collection<TextBox> textSensitivity = new Collection<TextBox>();
		private Collection<ComboBox> comboMaxFreq = new Collection<ComboBox>();
		private Collection<Button> btnCalibrate = new Collection<Button>();
		/// <summary>
		/// Designer positions of the four panel slots, filled left to right; UpdateControls packs
		/// visible boards into the lowest slots.
		/// </summary>
		private Collection<Rectangle> rect_panelTA = new Collection<Rectangle>();
		private Collection<Rectangle> rect_panelVibConfig = new Collection<Rectangle>();



		/// <summary>
		/// Board count seen on the last timer tick. It starts at 0, so the first tick with any
		/// board present forces a layout and reload.
		/// </summary>
		private int m_NumTAs;

		/// <summary>
		/// Box whose numeric input is in progress, used by GotFocus_Text to ignore a repeat focus
		/// event from that same box while its input is open.
		/// </summary>
		private object m_LastFocusControl;
		/// <summary>
		/// True only while LoadData is writing combos, so the SelectedIndexChanged handlers do not
		/// mark the page as changed.
		/// </summary>
		private bool bLoading;
		private TickLoop m_TickLoop;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Panel panelTA1;
		private System.Windows.Forms.TextBox textTAHighLim1;
		private System.Windows.Forms.Label lblTA1;
		private System.Windows.Forms.Label lblTemp1;
		private System.Windows.Forms.TextBox textAAHighLim1;
		private System.Windows.Forms.TextBox textFunction1;
		private System.Windows.Forms.TextBox textVersion1;
		private System.Windows.Forms.ComboBox comboReset1;
		private System.Windows.Forms.TextBox textMute1;
		private System.Windows.Forms.TextBox textAADelay1;
		private System.Windows.Forms.TextBox textTADelay1;
		private System.Windows.Forms.TextBox textAAWarnBand1;
		private System.Windows.Forms.TextBox textTAWarnBand1;
		private System.Windows.Forms.TextBox textAALowLim1;
		private System.Windows.Forms.TextBox textTALowLim1;
		private System.Windows.Forms.Label lblLinear1;
		private System.Windows.Forms.Button btnCalibrate1;
		private System.Windows.Forms.Panel panelVibConfig1;
		private System.Windows.Forms.ComboBox comboMaxFreq1;
		private System.Windows.Forms.Label lblVibConfig1;
		private System.Windows.Forms.TextBox textSensitivity1;
		private System.Windows.Forms.Panel panelTA2;
		private System.Windows.Forms.Button btnCalibrate2;
		private System.Windows.Forms.TextBox textFunction2;
		private System.Windows.Forms.TextBox textVersion2;
		private System.Windows.Forms.ComboBox comboReset2;
		private System.Windows.Forms.TextBox textMute2;
		private System.Windows.Forms.TextBox textAADelay2;
		private System.Windows.Forms.TextBox textTADelay2;
		private System.Windows.Forms.TextBox textAAWarnBand2;
		private System.Windows.Forms.TextBox textTAWarnBand2;
		private System.Windows.Forms.TextBox textAALowLim2;
		private System.Windows.Forms.TextBox textTALowLim2;
		private System.Windows.Forms.Label lblLinear2;
		private System.Windows.Forms.Label lblTemp2;
		private System.Windows.Forms.TextBox textAAHighLim2;
		private System.Windows.Forms.TextBox textTAHighLim2;
		private System.Windows.Forms.Label lblTA2;
		private System.Windows.Forms.Panel panelTA3;
		private System.Windows.Forms.Button btnCalibrate3;
		private System.Windows.Forms.TextBox textFunction3;
		private System.Windows.Forms.TextBox textVersion3;
		private System.Windows.Forms.ComboBox comboReset3;
		private System.Windows.Forms.TextBox textMute3;
		private System.Windows.Forms.TextBox textAADelay3;
		private System.Windows.Forms.TextBox textTADelay3;
		private System.Windows.Forms.TextBox textAAWarnBand3;
		private System.Windows.Forms.TextBox textTAWarnBand3;
		private System.Windows.Forms.TextBox textAALowLim3;
		private System.Windows.Forms.TextBox textTALowLim3;
		private System.Windows.Forms.Label lblLinear3;
		private System.Windows.Forms.Label lblTemp3;
		private System.Windows.Forms.TextBox textAAHighLim3;
		private System.Windows.Forms.TextBox textTAHighLim3;
		private System.Windows.Forms.Label lblTA3;
		private System.Windows.Forms.Panel panelTA4;
		private System.Windows.Forms.Button btnCalibrate4;
		private System.Windows.Forms.TextBox textFunction4;
		private System.Windows.Forms.TextBox textVersion4;
		private System.Windows.Forms.ComboBox comboReset4;
		private System.Windows.Forms.TextBox textMute4;
		private System.Windows.Forms.TextBox textAADelay4;
		private System.Windows.Forms.TextBox textTADelay4;
		private System.Windows.Forms.TextBox textAAWarnBand4;
		private System.Windows.Forms.TextBox textTAWarnBand4;
		private System.Windows.Forms.TextBox textAALowLim4;
		private System.Windows.Forms.TextBox textTALowLim4;
		private System.Windows.Forms.Label lblLinear4;
		private System.Windows.Forms.Label lblTemp4;
		private System.Windows.Forms.TextBox textAAHighLim4;
		private System.Windows.Forms.TextBox textTAHighLim4;
		private System.Windows.Forms.Label lblTA4;
		private System.Windows.Forms.Panel panelVibConfig2;
		private System.Windows.Forms.ComboBox comboMaxFreq2;
		private System.Windows.Forms.Label lblVibConfig2;
		private System.Windows.Forms.TextBox textSensitivity2;
		private System.Windows.Forms.Panel panelVibConfig3;
		private System.Windows.Forms.ComboBox comboMaxFreq3;
		private System.Windows.Forms.Label lblVibConfig3;
		private System.Windows.Forms.TextBox textSensitivity3;
		private System.Windows.Forms.Panel panelVibConfig4;
		private System.Windows.Forms.ComboBox comboMaxFreq4;
		private System.Windows.Forms.Label lblVibConfig4;
		private System.Windows.Forms.TextBox textSensitivity4;
		private System.Windows.Forms.Label lblHighLimit;
		private System.Windows.Forms.Label lblLowLimit;
		private System.Windows.Forms.Label lblWarnBand;
		private System.Windows.Forms.Label lblAlarmDelay;
		private System.Windows.Forms.Label lblMuteReset;
		private System.Windows.Forms.Label lblTAVersion;
		private System.Windows.Forms.Label lblSensitivity;
		private System.Windows.Forms.Label lblMaxFreq;
		private System.Windows.Forms.TextBox textCentered1;
		private System.Windows.Forms.TextBox textCentered2;
		private System.Windows.Forms.TextBox textCentered3;
		private System.Windows.Forms.TextBox textCentered4;
		/// <summary>
		/// Ticks every 1000 ms. It is enabled only between OnSetActive and OnKillActive.
		/// </summary>
		private System.Windows.Forms.Timer tmr_Update;

		/// <summary>
		/// The tickloop supplies board presence and version through TBus and receives the send
		/// request from SaveData.
		/// </summary>
		public ThermAlarmSetup(JalreRo.Config jalrero, TickLoop tickloop)
			: base(jalrero)
		{
			m_TickLoop = tickloop;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.InternationalificationizeText();
			// Must run after InitializeComponent, since it reads the designer controls and their
			// Bounds, and before UpdateControls first moves anything, or the saved slots would be
			// the moved positions.
			InitControlCollections();
		}

		private void InitControlCollections()
		{
			// The hidden textCentered boxes sit at x 45, between the temperature column at x 11
			// and the linear column at x 79. Their Left is used as the single-column position.
			rect_textCentered.Add(textCentered1.Bounds);
			rect_textCentered.Add(textCentered2.Bounds);
			rect_textCentered.Add(textCentered3.Bounds);
			rect_textCentered.Add(textCentered4.Bounds);

			rect_textLeft.Add(textTAHighLim1.Bounds);
			rect_textLeft.Add(textTAHighLim2.Bounds);
			rect_textLeft.Add(textTAHighLim3.Bounds);
			rect_textLeft.Add(textTAHighLim4.Bounds);

			rect_textRight.Add(textAAHighLim1.Bounds);
			rect_textRight.Add(textAAHighLim2.Bounds);
			rect_textRight.Add(textAAHighLim3.Bounds);
			rect_textRight.Add(textAAHighLim4.Bounds);

			panelTA.Add(panelTA1);
			panelTA.Add(panelTA2);
			panelTA.Add(panelTA3);
			panelTA.Add(panelTA4);

			lblTA.Add(lblTA1);
			lblTA.Add(lblTA2);
			lblTA.Add(lblTA3);
			lblTA.Add(lblTA4);

			lblTemp.Add(lblTemp1);
			lblTemp.Add(lblTemp2);
			lblTemp.Add(lblTemp3);
			lblTemp.Add(lblTemp4);

			lblLinear.Add(lblLinear1);
			lblLinear.Add(lblLinear2);
			lblLinear.Add(lblLinear3);
			lblLinear.Add(lblLinear4);

			textTAHighLim.Add(textTAHighLim1);
			textTAHighLim.Add(textTAHighLim2);
			textTAHighLim.Add(textTAHighLim3);
			textTAHighLim.Add(textTAHighLim4);

			textTALowLim.Add(textTALowLim1);
			textTALowLim.Add(textTALowLim2);
			textTALowLim.Add(textTALowLim3);
			textTALowLim.Add(textTALowLim4);

			textTAWarnBand.Add(textTAWarnBand1);
			textTAWarnBand.Add(textTAWarnBand2);
			textTAWarnBand.Add(textTAWarnBand3);
			textTAWarnBand.Add(textTAWarnBand4);

			textTADelay.Add(textTADelay1);
			textTADelay.Add(textTADelay2);
			textTADelay.Add(textTADelay3);
			textTADelay.Add(textTADelay4);

			textAAHighLim.Add(textAAHighLim1);
			textAAHighLim.Add(textAAHighLim2);
			textAAHighLim.Add(textAAHighLim3);
			textAAHighLim.Add(textAAHighLim4);

			textAALowLim.Add(textAALowLim1);
			textAALowLim.Add(textAALowLim2);
			textAALowLim.Add(textAALowLim3);
			textAALowLim.Add(textAALowLim4);

			textAAWarnBand.Add(textAAWarnBand1);
			textAAWarnBand.Add(textAAWarnBand2);
			textAAWarnBand.Add(textAAWarnBand3);
			textAAWarnBand.Add(textAAWarnBand4);

			textAADelay.Add(textAADelay1);
			textAADelay.Add(textAADelay2);
			textAADelay.Add(textAADelay3);
			textAADelay.Add(textAADelay4);

			textMute.Add(textMute1);
			textMute.Add(textMute2);
			textMute.Add(textMute3);
			textMute.Add(textMute4);

			comboReset.Add(comboReset1);
			comboReset.Add(comboReset2);
			comboReset.Add(comboReset3);
			comboReset.Add(comboReset4);
		
			textVersion.Add(textVersion1);
			textVersion.Add(textVersion2);
			textVersion.Add(textVersion3);
			textVersion.Add(textVersion4);
		
			textFunction.Add(textFunction1);
			textFunction.Add(textFunction2);
			textFunction.Add(textFunction3);
			textFunction.Add(textFunction4);
		
			panelVibConfig.Add(panelVibConfig1);
			panelVibConfig.Add(panelVibConfig2);
			panelVibConfig.Add(panelVibConfig3);
			panelVibConfig.Add(panelVibConfig4);
		
			lblVibConfig.Add(lblVibConfig1);
			lblVibConfig.Add(lblVibConfig2);
			lblVibConfig.Add(lblVibConfig3);
			lblVibConfig.Add(lblVibConfig4);
		
			textSensitivity.Add(textSensitivity1);
			textSensitivity.Add(textSensitivity2);
			textSensitivity.Add(textSensitivity3);
			textSensitivity.Add(textSensitivity4);
		
			comboMaxFreq.Add(comboMaxFreq1);
			comboMaxFreq.Add(comboMaxFreq2);
			comboMaxFreq.Add(comboMaxFreq3);
			comboMaxFreq.Add(comboMaxFreq4);
		
			btnCalibrate.Add(btnCalibrate1);
			btnCalibrate.Add(btnCalibrate2);
			btnCalibrate.Add(btnCalibrate3);
			btnCalibrate.Add(btnCalibrate4);
		
			// DropDownList limits each combo to its listed items, so SelectedIndex stays a valid
			// list index for SaveData to store.
			comboReset1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboReset2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboReset3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboReset4.DropDownStyle = ComboBoxStyle.DropDownList;
		
			comboMaxFreq1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboMaxFreq2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboMaxFreq3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboMaxFreq4.DropDownStyle = ComboBoxStyle.DropDownList;

			// Panel slot positions: TA panels at x 96, 249, 402 and 555 and vibration panels below
			// them, in board order.
			rect_panelTA.Add(panelTA1.Bounds);
			rect_panelTA.Add(panelTA2.Bounds);
			rect_panelTA.Add(panelTA3.Bounds);
			rect_panelTA.Add(panelTA4.Bounds);
			rect_panelVibConfig.Add(panelVibConfig1.Bounds);
			rect_panelVibConfig.Add(panelVibConfig2.Bounds);
			rect_panelVibConfig.Add(panelVibConfig3.Bounds);
			rect_panelVibConfig.Add(panelVibConfig4.Bounds);
		}

		/// <summary>
		/// Fills the boxes for all four boards, shown or not, wrapped in bLoading so combo changes
		/// made here do not set ConfigChanged; base.LoadData runs last.
		/// </summary>
		public override void LoadData()
		{
			bLoading = true;

			for (byte uid = 0; uid < 4; uid++)
			{
				// Edit
				int resetIndex = m_JalreRo.m_TAConfig[uid].resetMode;
				// A stored reset mode outside the combo's range (for example 5 with the two items
				// "Man." and "Auto") is shown as the last item, index 1.
				if ((resetIndex >= comboReset[uid].Items.Count) || (resetIndex < 0))
				{
					// Config reset mode not set yet, show last option
					resetIndex = comboReset[uid].Items.Count - 1; // last one
				}
				comboReset[uid].SelectedIndex = resetIndex;
				// Mute time is shown with an M suffix and delays with an s suffix. SaveData strips
				// them again with TrimUnits before byte.Parse.
				textMute[uid].Text = String.Format("{0:D}M", m_JalreRo.m_TAConfig[uid].muteTime);
				// Version 0 marks a board with no version report; it gets localized text in place
				// of a number and function.
				if (m_TickLoop.TBus.m_TAVersion[uid] == 0)
				{
					textVersion[uid].Text = Lang.GetString("LEGACY");
					textFunction[uid].Text = Lang.GetString("NA");
				}
				else
				{
					// The high byte is the major and the low byte the minor number. For example,
					// 0x0105 gives "V1.05" and 0x020A gives "V2.10".
					textVersion[uid].Text = String.Format("V{0:D}.{1:D2}",
						(m_TickLoop.TBus.m_TAVersion[uid] >> 8) & 0xff, m_TickLoop.TBus.m_TAVersion[uid] & 0xff);
					// The function text is a localized string keyed by FuncBoardID + 1;
					// FuncBoardID 0 looks up "IDS_FUNCTION_BOARDS1".
					textFunction[uid].Text = Lang.GetString(String.Format("IDS_FUNCTION_BOARDS{0:D}", (m_JalreRo.m_EAConfig[uid].FuncBoardID + 1)));
				}
				textTADelay[uid].Text = String.Format("{0:D}s", m_JalreRo.m_TAConfig[uid].nuisanceAlarmTime);

				// Temperature values go through m_JalreRo's FormatData and come back through
				// ParseData in SaveData, keyed by board and format kind.
				textTAWarnBand[uid].Text = m_JalreRo.FormatData(uid, JalreRo.FORMAT.TA_WARNBAND, m_JalreRo.m_TAConfig[uid].warningBand);
				textTAHighLim[uid].Text = m_JalreRo.FormatData(uid, JalreRo.FORMAT.TA_TEMP, m_JalreRo.m_TAConfig[uid].highLimit);
				textTALowLim[uid].Text = m_JalreRo.FormatData(uid, JalreRo.FORMAT.TA_TEMP, m_JalreRo.m_TAConfig[uid].lowLimit);

				// Linear values are shown to one decimal with the board's own Units string
				// appended. Sensitivity is shown to three decimals with no units.
				string units = m_JalreRo.m_EAConfig[uid].Units;
				textAADelay[uid].Text = String.Format("{0:D}s", m_JalreRo.m_EAConfig[uid].AlarmDelay);
				textAAWarnBand[uid].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[uid].WarnBand, 1) + units;
				textAAHighLim[uid].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[uid].HighLimit, 1) + units;
				textAALowLim[uid].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[uid].LowLimit, 1) + units;
				textSensitivity[uid].Text = Lang.FloatToString(m_JalreRo.m_EAConfig[uid].AccelSens, 3);

				// Same fallback as reset mode: out-of-range values show the last of the five
				// frequencies, "20000".
				int maxfreqIndex = m_JalreRo.m_EAConfig[uid].MaxFreq;
				if ((maxfreqIndex >= comboMaxFreq[uid].Items.Count) || (maxfreqIndex < 0))
				{
					// Config max frequency not set yet, show last option
					maxfreqIndex = comboMaxFreq[uid].Items.Count - 1; // last one
				}
				comboMaxFreq[uid].SelectedIndex = maxfreqIndex;
			}

			// Cleared before base.LoadData so any change events it triggers are handled as user
			// changes.
			bLoading = false;

			base.LoadData();
		}

		/// <summary>
		/// All four boards are written, shown or not. A parse failure in any box leaves the earlier
		/// boards already changed in m_JalreRo and skips the send flag, yet base.SaveData still
		/// runs.
		/// </summary>
		public override void SaveData()
		{
			try
			{
				for (byte uid = 0; uid < 4; uid++)
				{
					// Edit
					m_JalreRo.m_TAConfig[uid].resetMode = (byte)comboReset[uid].SelectedIndex;
					// byte.Parse throws on text that is not a whole number from 0 to 255, which
					// sends control to the catch below.
					m_JalreRo.m_TAConfig[uid].muteTime = byte.Parse(GlobalMethods.TrimUnits(textMute[uid].Text));
					m_JalreRo.m_TAConfig[uid].nuisanceAlarmTime = byte.Parse(GlobalMethods.TrimUnits(textTADelay[uid].Text));

					// ParseData returns a number that is rounded and then cast to the field's
					// type: byte for the warning band, int for the limits.
					m_JalreRo.m_TAConfig[uid].warningBand = (byte)Math.Round(m_JalreRo.ParseData(uid, JalreRo.FORMAT.TA_WARNBAND, textTAWarnBand[uid].Text));
					m_JalreRo.m_TAConfig[uid].highLimit = (int)Math.Round(m_JalreRo.ParseData(uid, JalreRo.FORMAT.TA_TEMP, textTAHighLim[uid].Text));
					m_JalreRo.m_TAConfig[uid].lowLimit = (int)Math.Round(m_JalreRo.ParseData(uid, JalreRo.FORMAT.TA_TEMP, textTALowLim[uid].Text));

					// AA
					m_JalreRo.m_EAConfig[uid].AlarmDelay = byte.Parse(GlobalMethods.TrimUnits(textAADelay[uid].Text));
					m_JalreRo.m_EAConfig[uid].WarnBand = Lang.ParseFloat(GlobalMethods.TrimUnits(textAAWarnBand[uid].Text));
					m_JalreRo.m_EAConfig[uid].HighLimit = Lang.ParseFloat(GlobalMethods.TrimUnits(textAAHighLim[uid].Text));
					m_JalreRo.m_EAConfig[uid].LowLimit = Lang.ParseFloat(GlobalMethods.TrimUnits(textAALowLim[uid].Text));
					m_JalreRo.m_EAConfig[uid].AccelSens = Lang.ParseFloat(textSensitivity[uid].Text);

					// The combo's position is stored as the frequency code, so the item order
					// (1000 up to 20000) must match the codes the board expects.
					m_JalreRo.m_EAConfig[uid].MaxFreq = (byte)comboMaxFreq[uid].SelectedIndex;
				}
				// Write it out
				m_TickLoop.SendThermAlarm = true;
			}
			catch
			{
				// A single message covers any failure; SendThermAlarm is set only after all four
				// boards parse.
				MsgBox.Show("Error Saving TA Data!");
			}

			// Runs on success and on failure alike.
			base.SaveData();
		}

		/// <summary>
		/// Starts polling for board changes and lays out the page at once rather than waiting for
		/// the first tick.
		/// </summary>
		public override void OnSetActive()
		{
			base.OnSetActive();

			tmr_Update.Enabled = true;
			UpdateControls();
		}

		public override void OnKillActive()
		{
			base.OnKillActive();

			// Stops the presence polling while the page is not shown.
			tmr_Update.Enabled = false;
		}

		/// <summary>
		/// Refreshes visibility and editability without reloading values, so pending edits stay in
		/// the boxes.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();

			UpdateControls();
		}

		/// <summary>
		/// Recomputes every board's panel each call, so it can run repeatedly. Hidden boards keep
		/// their values but take no slot.
		/// </summary>
		private void UpdateControls()
		{
			// The boxes are editable only when the access level is at or above ACCESS_ADVANCED; below
			// that they are read-only and the combos are disabled. Calibration takes ADMIN or
			// higher.
			bool bReadOnly = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
			// Calibrate buttons are enabled only at ADMIN or above, independently of the
			// editability flag above.
			bool bAdmin = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.ADMIN);

			// Counts visible vibration panels, so the shared Sensitivity and Max Freq headers show
			// only when at least one exists.
			int vibCount = 0;
			// Next free slot; each present board takes rect_panelTA[numVis], so boards pack
			// leftward with no gaps.
			int numVis = 0;

			// Update TA Controls
			for (int index = 0; index < 4; index ++)
			{
				// Absent boards skip all the work below and only have their two panels hidden.
				if (m_TickLoop.TBus.m_bTA[index])
				{
					// Check the settings (to support legacy)
					bool bTemp;
					bool bLin;
					bool bVib;

					// Boards at 0x0100 (shown V1.00) or newer report column use through
					// AlarmConfig; bit 0x02 enables the linear column.
					if (m_TickLoop.TBus.m_TAVersion[index] >= 0x0100)
					{
						bLin = (m_JalreRo.m_EAConfig[index].AlarmConfig & 0x02) != 0;
					}
					else
					{
						bLin = false;
					}

					// Three cases for the temperature column: version 0 always shows it, 0x0100
					// and up follows AlarmConfig bit 0x01, and versions 1 to 0xFF show neither
					// column.
					if (m_TickLoop.TBus.m_TAVersion[index] == 0)
					{
						// Legacy board (TA only, no EA available)
						bTemp = true;
					}
					else if (m_TickLoop.TBus.m_TAVersion[index] >= 0x0100)
					{
						bTemp = (m_JalreRo.m_EAConfig[index].AlarmConfig & 0x01) != 0;
					}
					else
					{
						bTemp = false;
					}

					// A vibration panel needs the linear column on and EA Type 3; with the linear
					// column off, Type is not consulted.
					if (bLin)
					{
						bVib = (m_JalreRo.m_EAConfig[index].Type == 3);
					}
					else
					{
						bVib = false;
					}

					lblTemp[index].Visible = bTemp;
					textTAHighLim[index].Visible = bTemp;
					textTALowLim[index].Visible = bTemp;
					textTADelay[index].Visible = bTemp;
					textTAWarnBand[index].Visible = bTemp;

					lblLinear[index].Visible = bLin;
					textAAHighLim[index].Visible = bLin;
					textAALowLim[index].Visible = bLin;
					textAADelay[index].Visible = bLin;
					textAAWarnBand[index].Visible = bLin;
				
					// Mute, reset and calibrate show for every present board, even when both alarm
					// columns are hidden.
					textMute[index].Visible = true;
					comboReset[index].Visible = true;
					btnCalibrate[index].Visible = true;
					textSensitivity[index].Visible = bVib;
					comboMaxFreq[index].Visible = bVib;

					// The editability flag is inverted for ReadOnly on text boxes but used
					// directly for Enabled on the combos.
					textTAHighLim[index].ReadOnly = !bReadOnly;
					textTALowLim[index].ReadOnly = !bReadOnly;
					textTADelay[index].ReadOnly = !bReadOnly;
					textTAWarnBand[index].ReadOnly = !bReadOnly;

					textAAHighLim[index].ReadOnly = !bReadOnly;
					textAALowLim[index].ReadOnly = !bReadOnly;
					textAADelay[index].ReadOnly = !bReadOnly;
					textAAWarnBand[index].ReadOnly = !bReadOnly;

					textMute[index].ReadOnly = !bReadOnly;
					// Combos have no ReadOnly, so the same flag is applied through Enabled.
					comboReset[index].Enabled = bReadOnly;
					btnCalibrate[index].Enabled = bAdmin;
					textSensitivity[index].ReadOnly = !bReadOnly;
					comboMaxFreq[index].Enabled = bReadOnly;

					// Check to see if we should move temp up
					if ((bTemp && !bLin) || (bLin && !bTemp))
					{
						// Single selection, move labels and text and ...
						lblTemp[index].Left = rect_textCentered[index].Left;
						textTAHighLim[index].Left = rect_textCentered[index].Left;
						textTALowLim[index].Left = rect_textCentered[index].Left;
						textTADelay[index].Left = rect_textCentered[index].Left;
						textTAWarnBand[index].Left = rect_textCentered[index].Left;

						lblLinear[index].Left = rect_textCentered[index].Left;
						textAAHighLim[index].Left = rect_textCentered[index].Left;
						textAALowLim[index].Left = rect_textCentered[index].Left;
						textAADelay[index].Left = rect_textCentered[index].Left;
						textAAWarnBand[index].Left = rect_textCentered[index].Left;
					}
					else
					{
						// Both columns or neither: temperature goes back to its left slot and
						// linear to its right slot, undoing any earlier centering.
						lblTemp[index].Left = rect_textLeft[index].Left;
						textTAHighLim[index].Left = rect_textLeft[index].Left;
						textTALowLim[index].Left = rect_textLeft[index].Left;
						textTADelay[index].Left = rect_textLeft[index].Left;
						textTAWarnBand[index].Left = rect_textLeft[index].Left;

						lblLinear[index].Left = rect_textRight[index].Left;
						textAAHighLim[index].Left = rect_textRight[index].Left;
						textAALowLim[index].Left = rect_textRight[index].Left;
						textAADelay[index].Left = rect_textRight[index].Left;
						textAAWarnBand[index].Left = rect_textRight[index].Left;
					}
				
					// Example: with only boards 1 and 3 present (indices 0 and 2), board 1 takes
					// slot 0 at x 96 and board 3 takes slot 1 at x 249.
					panelTA[index].Bounds = rect_panelTA[numVis];
					panelTA[index].Visible = true;

					// The vibration panel follows its board into the same slot, even when it stays
					// hidden.
					panelVibConfig[index].Bounds = rect_panelVibConfig[numVis];
					panelVibConfig[index].Visible = bVib;

					numVis++;

					if (bVib)
					{
						vibCount++;
					}
				}
				else
				{
					// An absent board does not advance numVis, so later boards move left into its
					// slot.
					panelTA[index].Visible = false;
					panelVibConfig[index].Visible = false;
				}
			}

			// Update Vib Headers
			lblSensitivity.Visible = (vibCount > 0);
			// Both headers depend only on vibCount, counted across all present boards.
			lblMaxFreq.Visible = (vibCount > 0);
		}

		/// <summary>
		/// Any max-frequency selection outside LoadData marks the page as changed. The value itself
		/// is read only in SaveData.
		/// </summary>
		private void OnChange_MaxFreq(object sender, EventArgs e)
		{
			if (bLoading)
				return;

			ConfigChanged = true;
		}

		private void OnChange_ResetMode(object sender, EventArgs e)
		{
			if (bLoading)
				return;

			ConfigChanged = true;
		}

		/// <summary>
		/// Focus on an editable box opens the numeric input instead of in-place typing; read-only
		/// boxes keep focus and nothing happens.
		/// </summary>
		private void GotFocus_Text(object sender, System.EventArgs e)
		{
			TextBox text = (TextBox)sender;
			if (text.ReadOnly)
				return;

			// A repeat GotFocus for the same box while its input is open is ignored, since
			// m_LastFocusControl still points to it.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus moves to the parent panel first, so returning to the same box later raises
				// GotFocus again.
				text.Parent.Focus();

				// Only a true result from GetNumericInput marks the page as changed.
				if (Input.GetNumericInput((Control)sender, m_JalreRo))
				{
					ConfigChanged = true;
				}
				// Cleared after the input finishes, so the next focus on this box opens the input
				// again.
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// Runs the calibration wizard modally for the clicked board, then clears both ignore flags
		/// on m_JalreRo whatever the wizard's outcome.
		/// </summary>
		private void OnClick_Calibrate(object sender, System.EventArgs e)
		{
			// The board index comes from the button name's last character minus '1', so
			// "btnCalibrate3" gives uid 2; names must end in digits 1 to 4.
			Button btnCalibrate = (Button)sender;
			// Strip to just the number
			byte uid = (byte)(btnCalibrate.Name[btnCalibrate.Name.Length - 1] - '1');

			TACalWizard.TACalWizard wizard = new TACalWizard.TACalWizard(uid, m_JalreRo, m_TickLoop);
			wizard.ShowDialog();
			
			m_JalreRo.m_bIgnoreAA = false;
			m_JalreRo.m_bIgnoreTA = false;

			// The wizard is disposed here after ShowDialog returns; on an exception from the
			// wizard this line is not reached.
			wizard.Dispose();
		}

		/// <summary>
		/// Counts present boards among the four TBus slots, giving 0 to 4.
		/// </summary>
		private int GetNumTAs()
		{
			int numTAs = 0;
			for (int uid = 0; uid < 4; uid++)
			{
				if (m_TickLoop.TBus.m_bTA[uid])
				{
					numTAs++;
				}
			}
			return numTAs;
		}

		/// <summary>
		/// Only the count is compared, so a layout and reload happens when boards are added or
		/// removed and the total changes.
		/// </summary>
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			int numTAs = GetNumTAs();
			if (numTAs != m_NumTAs)
			{
				m_NumTAs = numTAs;
				UpdateControls();
				// Layout runs first, then values are reloaded, with bLoading keeping the combo
				// changes from setting ConfigChanged.
				LoadData();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTA1 = new System.Windows.Forms.Panel();
			this.btnCalibrate1 = new System.Windows.Forms.Button();
			this.textCentered1 = new System.Windows.Forms.TextBox();
			this.textFunction1 = new System.Windows.Forms.TextBox();
			this.textVersion1 = new System.Windows.Forms.TextBox();
			this.comboReset1 = new System.Windows.Forms.ComboBox();
			this.textMute1 = new System.Windows.Forms.TextBox();
			this.textAADelay1 = new System.Windows.Forms.TextBox();
			this.textTADelay1 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand1 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand1 = new System.Windows.Forms.TextBox();
			this.textAALowLim1 = new System.Windows.Forms.TextBox();
			this.textTALowLim1 = new System.Windows.Forms.TextBox();
			this.lblLinear1 = new System.Windows.Forms.Label();
			this.lblTemp1 = new System.Windows.Forms.Label();
			this.textAAHighLim1 = new System.Windows.Forms.TextBox();
			this.textTAHighLim1 = new System.Windows.Forms.TextBox();
			this.lblTA1 = new System.Windows.Forms.Label();
			this.panelVibConfig1 = new System.Windows.Forms.Panel();
			this.comboMaxFreq1 = new System.Windows.Forms.ComboBox();
			this.lblVibConfig1 = new System.Windows.Forms.Label();
			this.textSensitivity1 = new System.Windows.Forms.TextBox();
			this.panelTA2 = new System.Windows.Forms.Panel();
			this.btnCalibrate2 = new System.Windows.Forms.Button();
			this.textFunction2 = new System.Windows.Forms.TextBox();
			this.textVersion2 = new System.Windows.Forms.TextBox();
			this.comboReset2 = new System.Windows.Forms.ComboBox();
			this.textMute2 = new System.Windows.Forms.TextBox();
			this.textAADelay2 = new System.Windows.Forms.TextBox();
			this.textTADelay2 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand2 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand2 = new System.Windows.Forms.TextBox();
			this.textAALowLim2 = new System.Windows.Forms.TextBox();
			this.textTALowLim2 = new System.Windows.Forms.TextBox();
			this.lblLinear2 = new System.Windows.Forms.Label();
			this.lblTemp2 = new System.Windows.Forms.Label();
			this.textAAHighLim2 = new System.Windows.Forms.TextBox();
			this.textTAHighLim2 = new System.Windows.Forms.TextBox();
			this.lblTA2 = new System.Windows.Forms.Label();
			this.textCentered2 = new System.Windows.Forms.TextBox();
			this.panelTA3 = new System.Windows.Forms.Panel();
			this.btnCalibrate3 = new System.Windows.Forms.Button();
			this.textFunction3 = new System.Windows.Forms.TextBox();
			this.textVersion3 = new System.Windows.Forms.TextBox();
			this.comboReset3 = new System.Windows.Forms.ComboBox();
			this.textMute3 = new System.Windows.Forms.TextBox();
			this.textAADelay3 = new System.Windows.Forms.TextBox();
			this.textTADelay3 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand3 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand3 = new System.Windows.Forms.TextBox();
			this.textAALowLim3 = new System.Windows.Forms.TextBox();
			this.textTALowLim3 = new System.Windows.Forms.TextBox();
			this.lblLinear3 = new System.Windows.Forms.Label();
			this.lblTemp3 = new System.Windows.Forms.Label();
			this.textAAHighLim3 = new System.Windows.Forms.TextBox();
			this.textTAHighLim3 = new System.Windows.Forms.TextBox();
			this.lblTA3 = new System.Windows.Forms.Label();
			this.textCentered3 = new System.Windows.Forms.TextBox();
			this.panelTA4 = new System.Windows.Forms.Panel();
			this.btnCalibrate4 = new System.Windows.Forms.Button();
			this.textFunction4 = new System.Windows.Forms.TextBox();
			this.textVersion4 = new System.Windows.Forms.TextBox();
			this.comboReset4 = new System.Windows.Forms.ComboBox();
			this.textMute4 = new System.Windows.Forms.TextBox();
			this.textAADelay4 = new System.Windows.Forms.TextBox();
			this.textTADelay4 = new System.Windows.Forms.TextBox();
			this.textAAWarnBand4 = new System.Windows.Forms.TextBox();
			this.textTAWarnBand4 = new System.Windows.Forms.TextBox();
			this.textAALowLim4 = new System.Windows.Forms.TextBox();
			this.textTALowLim4 = new System.Windows.Forms.TextBox();
			this.lblLinear4 = new System.Windows.Forms.Label();
			this.lblTemp4 = new System.Windows.Forms.Label();
			this.textAAHighLim4 = new System.Windows.Forms.TextBox();
			this.textTAHighLim4 = new System.Windows.Forms.TextBox();
			this.lblTA4 = new System.Windows.Forms.Label();
			this.textCentered4 = new System.Windows.Forms.TextBox();
			this.panelVibConfig2 = new System.Windows.Forms.Panel();
			this.comboMaxFreq2 = new System.Windows.Forms.ComboBox();
			this.lblVibConfig2 = new System.Windows.Forms.Label();
			this.textSensitivity2 = new System.Windows.Forms.TextBox();
			this.panelVibConfig3 = new System.Windows.Forms.Panel();
			this.comboMaxFreq3 = new System.Windows.Forms.ComboBox();
			this.lblVibConfig3 = new System.Windows.Forms.Label();
			this.textSensitivity3 = new System.Windows.Forms.TextBox();
			this.panelVibConfig4 = new System.Windows.Forms.Panel();
			this.comboMaxFreq4 = new System.Windows.Forms.ComboBox();
			this.lblVibConfig4 = new System.Windows.Forms.Label();
			this.textSensitivity4 = new System.Windows.Forms.TextBox();
			this.lblHighLimit = new System.Windows.Forms.Label();
			this.lblLowLimit = new System.Windows.Forms.Label();
			this.lblWarnBand = new System.Windows.Forms.Label();
			this.lblAlarmDelay = new System.Windows.Forms.Label();
			this.lblMuteReset = new System.Windows.Forms.Label();
			this.lblTAVersion = new System.Windows.Forms.Label();
			this.lblSensitivity = new System.Windows.Forms.Label();
			this.lblMaxFreq = new System.Windows.Forms.Label();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.panelTA1.SuspendLayout();
			this.panelVibConfig1.SuspendLayout();
			this.panelTA2.SuspendLayout();
			this.panelTA3.SuspendLayout();
			this.panelTA4.SuspendLayout();
			this.panelVibConfig2.SuspendLayout();
			this.panelVibConfig3.SuspendLayout();
			this.panelVibConfig4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTA1
			// 
			this.panelTA1.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA1.Controls.Add(this.btnCalibrate1);
			this.panelTA1.Controls.Add(this.textCentered1);
			this.panelTA1.Controls.Add(this.textFunction1);
			this.panelTA1.Controls.Add(this.textVersion1);
			this.panelTA1.Controls.Add(this.comboReset1);
			this.panelTA1.Controls.Add(this.textMute1);
			this.panelTA1.Controls.Add(this.textAADelay1);
			this.panelTA1.Controls.Add(this.textTADelay1);
			this.panelTA1.Controls.Add(this.textAAWarnBand1);
			this.panelTA1.Controls.Add(this.textTAWarnBand1);
			this.panelTA1.Controls.Add(this.textAALowLim1);
			this.panelTA1.Controls.Add(this.textTALowLim1);
			this.panelTA1.Controls.Add(this.lblLinear1);
			this.panelTA1.Controls.Add(this.lblTemp1);
			this.panelTA1.Controls.Add(this.textAAHighLim1);
			this.panelTA1.Controls.Add(this.textTAHighLim1);
			this.panelTA1.Controls.Add(this.lblTA1);
			this.panelTA1.Location = new System.Drawing.Point(96, 3);
			this.panelTA1.Name = "panelTA1";
			this.panelTA1.Size = new System.Drawing.Size(147, 254);
			// 
			// btnCalibrate1
			// 
			this.btnCalibrate1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate1.Location = new System.Drawing.Point(33, 220);
			this.btnCalibrate1.Name = "btnCalibrate1";
			this.btnCalibrate1.Size = new System.Drawing.Size(83, 28);
			this.btnCalibrate1.TabIndex = 16;
			this.btnCalibrate1.Text = "Calibrate...";
			this.btnCalibrate1.Click += new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textCentered1
			// 
			this.textCentered1.Location = new System.Drawing.Point(45, 217);
			this.textCentered1.Name = "textCentered1";
			this.textCentered1.Size = new System.Drawing.Size(56, 23);
			this.textCentered1.TabIndex = 20;
			this.textCentered1.TabStop = false;
			this.textCentered1.Text = "191.0.C";
			this.textCentered1.Visible = false;
			// 
			// textFunction1
			// 
			this.textFunction1.Location = new System.Drawing.Point(75, 191);
			this.textFunction1.Name = "textFunction1";
			this.textFunction1.ReadOnly = true;
			this.textFunction1.Size = new System.Drawing.Size(64, 23);
			this.textFunction1.TabIndex = 15;
			this.textFunction1.TabStop = false;
			this.textFunction1.Text = "Vibration";
			// 
			// textVersion1
			// 
			this.textVersion1.Location = new System.Drawing.Point(11, 191);
			this.textVersion1.Name = "textVersion1";
			this.textVersion1.ReadOnly = true;
			this.textVersion1.Size = new System.Drawing.Size(56, 23);
			this.textVersion1.TabIndex = 14;
			this.textVersion1.TabStop = false;
			this.textVersion1.Text = "V1.00";
			// 
			// comboReset1
			// 
			this.comboReset1.Items.Add("Man.");
			this.comboReset1.Items.Add("Auto");
			this.comboReset1.Location = new System.Drawing.Point(75, 162);
			this.comboReset1.Name = "comboReset1";
			this.comboReset1.Size = new System.Drawing.Size(64, 23);
			this.comboReset1.TabIndex = 13;
			this.comboReset1.TabStop = false;
			this.comboReset1.SelectedIndexChanged += new System.EventHandler(this.OnChange_ResetMode);
			// 
			// textMute1
			// 
			this.textMute1.Location = new System.Drawing.Point(11, 162);
			this.textMute1.Name = "textMute1";
			this.textMute1.Size = new System.Drawing.Size(56, 23);
			this.textMute1.TabIndex = 12;
			this.textMute1.TabStop = false;
			this.textMute1.Text = "textBox9";
			this.textMute1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay1
			// 
			this.textAADelay1.Location = new System.Drawing.Point(79, 133);
			this.textAADelay1.Name = "textAADelay1";
			this.textAADelay1.Size = new System.Drawing.Size(56, 23);
			this.textAADelay1.TabIndex = 11;
			this.textAADelay1.TabStop = false;
			this.textAADelay1.Text = "textBox7";
			this.textAADelay1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay1
			// 
			this.textTADelay1.Location = new System.Drawing.Point(11, 133);
			this.textTADelay1.Name = "textTADelay1";
			this.textTADelay1.Size = new System.Drawing.Size(56, 23);
			this.textTADelay1.TabIndex = 10;
			this.textTADelay1.TabStop = false;
			this.textTADelay1.Text = "191.0.C";
			this.textTADelay1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand1
			// 
			this.textAAWarnBand1.Location = new System.Drawing.Point(79, 104);
			this.textAAWarnBand1.Name = "textAAWarnBand1";
			this.textAAWarnBand1.Size = new System.Drawing.Size(56, 23);
			this.textAAWarnBand1.TabIndex = 9;
			this.textAAWarnBand1.TabStop = false;
			this.textAAWarnBand1.Text = "textBox5";
			this.textAAWarnBand1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand1
			// 
			this.textTAWarnBand1.Location = new System.Drawing.Point(11, 104);
			this.textTAWarnBand1.Name = "textTAWarnBand1";
			this.textTAWarnBand1.Size = new System.Drawing.Size(56, 23);
			this.textTAWarnBand1.TabIndex = 8;
			this.textTAWarnBand1.TabStop = false;
			this.textTAWarnBand1.Text = "191.0.C";
			this.textTAWarnBand1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim1
			// 
			this.textAALowLim1.Location = new System.Drawing.Point(79, 75);
			this.textAALowLim1.Name = "textAALowLim1";
			this.textAALowLim1.Size = new System.Drawing.Size(56, 23);
			this.textAALowLim1.TabIndex = 7;
			this.textAALowLim1.TabStop = false;
			this.textAALowLim1.Text = "textBox3";
			this.textAALowLim1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim1
			// 
			this.textTALowLim1.Location = new System.Drawing.Point(11, 75);
			this.textTALowLim1.Name = "textTALowLim1";
			this.textTALowLim1.Size = new System.Drawing.Size(56, 23);
			this.textTALowLim1.TabIndex = 6;
			this.textTALowLim1.TabStop = false;
			this.textTALowLim1.Text = "191.0.C";
			this.textTALowLim1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear1
			// 
			this.lblLinear1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLinear1.Location = new System.Drawing.Point(79, 24);
			this.lblLinear1.Name = "lblLinear1";
			this.lblLinear1.Size = new System.Drawing.Size(56, 20);
			this.lblLinear1.Text = "Linear";
			this.lblLinear1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp1
			// 
			this.lblTemp1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemp1.Location = new System.Drawing.Point(11, 24);
			this.lblTemp1.Name = "lblTemp1";
			this.lblTemp1.Size = new System.Drawing.Size(56, 20);
			this.lblTemp1.Text = "Temp.";
			this.lblTemp1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim1
			// 
			this.textAAHighLim1.Location = new System.Drawing.Point(79, 46);
			this.textAAHighLim1.Name = "textAAHighLim1";
			this.textAAHighLim1.Size = new System.Drawing.Size(56, 23);
			this.textAAHighLim1.TabIndex = 2;
			this.textAAHighLim1.TabStop = false;
			this.textAAHighLim1.Text = "textBox2";
			this.textAAHighLim1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim1
			// 
			this.textTAHighLim1.Location = new System.Drawing.Point(11, 46);
			this.textTAHighLim1.Name = "textTAHighLim1";
			this.textTAHighLim1.Size = new System.Drawing.Size(56, 23);
			this.textTAHighLim1.TabIndex = 1;
			this.textTAHighLim1.TabStop = false;
			this.textTAHighLim1.Text = "191.0.C";
			this.textTAHighLim1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA1
			// 
			this.lblTA1.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA1.Location = new System.Drawing.Point(3, 3);
			this.lblTA1.Name = "lblTA1";
			this.lblTA1.Size = new System.Drawing.Size(141, 20);
			this.lblTA1.Text = "Therm Alarm 1";
			this.lblTA1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelVibConfig1
			// 
			this.panelVibConfig1.BackColor = System.Drawing.Color.SteelBlue;
			this.panelVibConfig1.Controls.Add(this.comboMaxFreq1);
			this.panelVibConfig1.Controls.Add(this.lblVibConfig1);
			this.panelVibConfig1.Controls.Add(this.textSensitivity1);
			this.panelVibConfig1.Location = new System.Drawing.Point(96, 259);
			this.panelVibConfig1.Name = "panelVibConfig1";
			this.panelVibConfig1.Size = new System.Drawing.Size(147, 81);
			// 
			// comboMaxFreq1
			// 
			this.comboMaxFreq1.Items.Add("1000");
			this.comboMaxFreq1.Items.Add("2000");
			this.comboMaxFreq1.Items.Add("5000");
			this.comboMaxFreq1.Items.Add("10000");
			this.comboMaxFreq1.Items.Add("20000");
			this.comboMaxFreq1.Location = new System.Drawing.Point(36, 55);
			this.comboMaxFreq1.Name = "comboMaxFreq1";
			this.comboMaxFreq1.Size = new System.Drawing.Size(75, 23);
			this.comboMaxFreq1.TabIndex = 18;
			this.comboMaxFreq1.TabStop = false;
			this.comboMaxFreq1.SelectedIndexChanged += new System.EventHandler(this.OnChange_MaxFreq);
			// 
			// lblVibConfig1
			// 
			this.lblVibConfig1.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig1.Location = new System.Drawing.Point(3, 4);
			this.lblVibConfig1.Name = "lblVibConfig1";
			this.lblVibConfig1.Size = new System.Drawing.Size(141, 20);
			this.lblVibConfig1.Text = "Vibration Config";
			this.lblVibConfig1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity1
			// 
			this.textSensitivity1.Location = new System.Drawing.Point(36, 26);
			this.textSensitivity1.Name = "textSensitivity1";
			this.textSensitivity1.Size = new System.Drawing.Size(75, 23);
			this.textSensitivity1.TabIndex = 17;
			this.textSensitivity1.TabStop = false;
			this.textSensitivity1.Text = "textBox12";
			this.textSensitivity1.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// panelTA2
			// 
			this.panelTA2.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA2.Controls.Add(this.btnCalibrate2);
			this.panelTA2.Controls.Add(this.textFunction2);
			this.panelTA2.Controls.Add(this.textVersion2);
			this.panelTA2.Controls.Add(this.comboReset2);
			this.panelTA2.Controls.Add(this.textMute2);
			this.panelTA2.Controls.Add(this.textAADelay2);
			this.panelTA2.Controls.Add(this.textTADelay2);
			this.panelTA2.Controls.Add(this.textAAWarnBand2);
			this.panelTA2.Controls.Add(this.textTAWarnBand2);
			this.panelTA2.Controls.Add(this.textAALowLim2);
			this.panelTA2.Controls.Add(this.textTALowLim2);
			this.panelTA2.Controls.Add(this.lblLinear2);
			this.panelTA2.Controls.Add(this.lblTemp2);
			this.panelTA2.Controls.Add(this.textAAHighLim2);
			this.panelTA2.Controls.Add(this.textTAHighLim2);
			this.panelTA2.Controls.Add(this.lblTA2);
			this.panelTA2.Controls.Add(this.textCentered2);
			this.panelTA2.Location = new System.Drawing.Point(249, 3);
			this.panelTA2.Name = "panelTA2";
			this.panelTA2.Size = new System.Drawing.Size(147, 254);
			// 
			// btnCalibrate2
			// 
			this.btnCalibrate2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate2.Location = new System.Drawing.Point(33, 220);
			this.btnCalibrate2.Name = "btnCalibrate2";
			this.btnCalibrate2.Size = new System.Drawing.Size(83, 28);
			this.btnCalibrate2.TabIndex = 16;
			this.btnCalibrate2.Text = "Calibrate...";
			this.btnCalibrate2.Click += new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction2
			// 
			this.textFunction2.Location = new System.Drawing.Point(75, 191);
			this.textFunction2.Name = "textFunction2";
			this.textFunction2.ReadOnly = true;
			this.textFunction2.Size = new System.Drawing.Size(64, 23);
			this.textFunction2.TabIndex = 15;
			this.textFunction2.TabStop = false;
			this.textFunction2.Text = "Vibration";
			// 
			// textVersion2
			// 
			this.textVersion2.Location = new System.Drawing.Point(11, 191);
			this.textVersion2.Name = "textVersion2";
			this.textVersion2.ReadOnly = true;
			this.textVersion2.Size = new System.Drawing.Size(56, 23);
			this.textVersion2.TabIndex = 14;
			this.textVersion2.TabStop = false;
			this.textVersion2.Text = "V1.00";
			// 
			// comboReset2
			// 
			this.comboReset2.Items.Add("Man.");
			this.comboReset2.Items.Add("Auto");
			this.comboReset2.Location = new System.Drawing.Point(75, 162);
			this.comboReset2.Name = "comboReset2";
			this.comboReset2.Size = new System.Drawing.Size(64, 23);
			this.comboReset2.TabIndex = 13;
			this.comboReset2.TabStop = false;
			this.comboReset2.SelectedIndexChanged += new System.EventHandler(this.OnChange_ResetMode);
			// 
			// textMute2
			// 
			this.textMute2.Location = new System.Drawing.Point(11, 162);
			this.textMute2.Name = "textMute2";
			this.textMute2.Size = new System.Drawing.Size(56, 23);
			this.textMute2.TabIndex = 12;
			this.textMute2.TabStop = false;
			this.textMute2.Text = "textBox15";
			this.textMute2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay2
			// 
			this.textAADelay2.Location = new System.Drawing.Point(79, 133);
			this.textAADelay2.Name = "textAADelay2";
			this.textAADelay2.Size = new System.Drawing.Size(56, 23);
			this.textAADelay2.TabIndex = 11;
			this.textAADelay2.TabStop = false;
			this.textAADelay2.Text = "textBox16";
			this.textAADelay2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay2
			// 
			this.textTADelay2.Location = new System.Drawing.Point(11, 133);
			this.textTADelay2.Name = "textTADelay2";
			this.textTADelay2.Size = new System.Drawing.Size(56, 23);
			this.textTADelay2.TabIndex = 10;
			this.textTADelay2.TabStop = false;
			this.textTADelay2.Text = "191.0.C";
			this.textTADelay2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand2
			// 
			this.textAAWarnBand2.Location = new System.Drawing.Point(79, 104);
			this.textAAWarnBand2.Name = "textAAWarnBand2";
			this.textAAWarnBand2.Size = new System.Drawing.Size(56, 23);
			this.textAAWarnBand2.TabIndex = 9;
			this.textAAWarnBand2.TabStop = false;
			this.textAAWarnBand2.Text = "textBox18";
			this.textAAWarnBand2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand2
			// 
			this.textTAWarnBand2.Location = new System.Drawing.Point(11, 104);
			this.textTAWarnBand2.Name = "textTAWarnBand2";
			this.textTAWarnBand2.Size = new System.Drawing.Size(56, 23);
			this.textTAWarnBand2.TabIndex = 8;
			this.textTAWarnBand2.TabStop = false;
			this.textTAWarnBand2.Text = "191.0.C";
			this.textTAWarnBand2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim2
			// 
			this.textAALowLim2.Location = new System.Drawing.Point(79, 75);
			this.textAALowLim2.Name = "textAALowLim2";
			this.textAALowLim2.Size = new System.Drawing.Size(56, 23);
			this.textAALowLim2.TabIndex = 7;
			this.textAALowLim2.TabStop = false;
			this.textAALowLim2.Text = "textBox20";
			this.textAALowLim2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim2
			// 
			this.textTALowLim2.Location = new System.Drawing.Point(11, 75);
			this.textTALowLim2.Name = "textTALowLim2";
			this.textTALowLim2.Size = new System.Drawing.Size(56, 23);
			this.textTALowLim2.TabIndex = 6;
			this.textTALowLim2.TabStop = false;
			this.textTALowLim2.Text = "191.0.C";
			this.textTALowLim2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear2
			// 
			this.lblLinear2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLinear2.Location = new System.Drawing.Point(79, 24);
			this.lblLinear2.Name = "lblLinear2";
			this.lblLinear2.Size = new System.Drawing.Size(56, 20);
			this.lblLinear2.Text = "Linear";
			this.lblLinear2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp2
			// 
			this.lblTemp2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemp2.Location = new System.Drawing.Point(11, 24);
			this.lblTemp2.Name = "lblTemp2";
			this.lblTemp2.Size = new System.Drawing.Size(56, 20);
			this.lblTemp2.Text = "Temp.";
			this.lblTemp2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim2
			// 
			this.textAAHighLim2.Location = new System.Drawing.Point(79, 46);
			this.textAAHighLim2.Name = "textAAHighLim2";
			this.textAAHighLim2.Size = new System.Drawing.Size(56, 23);
			this.textAAHighLim2.TabIndex = 2;
			this.textAAHighLim2.TabStop = false;
			this.textAAHighLim2.Text = "textBox22";
			this.textAAHighLim2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim2
			// 
			this.textTAHighLim2.Location = new System.Drawing.Point(11, 46);
			this.textTAHighLim2.Name = "textTAHighLim2";
			this.textTAHighLim2.Size = new System.Drawing.Size(56, 23);
			this.textTAHighLim2.TabIndex = 1;
			this.textTAHighLim2.TabStop = false;
			this.textTAHighLim2.Text = "191.0.C";
			this.textTAHighLim2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA2
			// 
			this.lblTA2.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA2.Location = new System.Drawing.Point(3, 3);
			this.lblTA2.Name = "lblTA2";
			this.lblTA2.Size = new System.Drawing.Size(141, 20);
			this.lblTA2.Text = "Therm Alarm 2";
			this.lblTA2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered2
			// 
			this.textCentered2.Location = new System.Drawing.Point(45, 217);
			this.textCentered2.Name = "textCentered2";
			this.textCentered2.Size = new System.Drawing.Size(56, 23);
			this.textCentered2.TabIndex = 21;
			this.textCentered2.TabStop = false;
			this.textCentered2.Text = "191.0.C";
			this.textCentered2.Visible = false;
			// 
			// panelTA3
			// 
			this.panelTA3.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA3.Controls.Add(this.btnCalibrate3);
			this.panelTA3.Controls.Add(this.textFunction3);
			this.panelTA3.Controls.Add(this.textVersion3);
			this.panelTA3.Controls.Add(this.comboReset3);
			this.panelTA3.Controls.Add(this.textMute3);
			this.panelTA3.Controls.Add(this.textAADelay3);
			this.panelTA3.Controls.Add(this.textTADelay3);
			this.panelTA3.Controls.Add(this.textAAWarnBand3);
			this.panelTA3.Controls.Add(this.textTAWarnBand3);
			this.panelTA3.Controls.Add(this.textAALowLim3);
			this.panelTA3.Controls.Add(this.textTALowLim3);
			this.panelTA3.Controls.Add(this.lblLinear3);
			this.panelTA3.Controls.Add(this.lblTemp3);
			this.panelTA3.Controls.Add(this.textAAHighLim3);
			this.panelTA3.Controls.Add(this.textTAHighLim3);
			this.panelTA3.Controls.Add(this.lblTA3);
			this.panelTA3.Controls.Add(this.textCentered3);
			this.panelTA3.Location = new System.Drawing.Point(402, 3);
			this.panelTA3.Name = "panelTA3";
			this.panelTA3.Size = new System.Drawing.Size(147, 254);
			// 
			// btnCalibrate3
			// 
			this.btnCalibrate3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate3.Location = new System.Drawing.Point(33, 220);
			this.btnCalibrate3.Name = "btnCalibrate3";
			this.btnCalibrate3.Size = new System.Drawing.Size(83, 28);
			this.btnCalibrate3.TabIndex = 16;
			this.btnCalibrate3.Text = "Calibrate...";
			this.btnCalibrate3.Click += new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction3
			// 
			this.textFunction3.Location = new System.Drawing.Point(75, 191);
			this.textFunction3.Name = "textFunction3";
			this.textFunction3.ReadOnly = true;
			this.textFunction3.Size = new System.Drawing.Size(64, 23);
			this.textFunction3.TabIndex = 15;
			this.textFunction3.TabStop = false;
			this.textFunction3.Text = "Vibration";
			// 
			// textVersion3
			// 
			this.textVersion3.Location = new System.Drawing.Point(11, 191);
			this.textVersion3.Name = "textVersion3";
			this.textVersion3.ReadOnly = true;
			this.textVersion3.Size = new System.Drawing.Size(56, 23);
			this.textVersion3.TabIndex = 14;
			this.textVersion3.TabStop = false;
			this.textVersion3.Text = "V1.00";
			// 
			// comboReset3
			// 
			this.comboReset3.Items.Add("Man.");
			this.comboReset3.Items.Add("Auto");
			this.comboReset3.Location = new System.Drawing.Point(75, 162);
			this.comboReset3.Name = "comboReset3";
			this.comboReset3.Size = new System.Drawing.Size(64, 23);
			this.comboReset3.TabIndex = 13;
			this.comboReset3.TabStop = false;
			this.comboReset3.SelectedIndexChanged += new System.EventHandler(this.OnChange_ResetMode);
			// 
			// textMute3
			// 
			this.textMute3.Location = new System.Drawing.Point(11, 162);
			this.textMute3.Name = "textMute3";
			this.textMute3.Size = new System.Drawing.Size(56, 23);
			this.textMute3.TabIndex = 12;
			this.textMute3.TabStop = false;
			this.textMute3.Text = "textBox26";
			this.textMute3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay3
			// 
			this.textAADelay3.Location = new System.Drawing.Point(79, 133);
			this.textAADelay3.Name = "textAADelay3";
			this.textAADelay3.Size = new System.Drawing.Size(56, 23);
			this.textAADelay3.TabIndex = 11;
			this.textAADelay3.TabStop = false;
			this.textAADelay3.Text = "textBox27";
			this.textAADelay3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay3
			// 
			this.textTADelay3.Location = new System.Drawing.Point(11, 133);
			this.textTADelay3.Name = "textTADelay3";
			this.textTADelay3.Size = new System.Drawing.Size(56, 23);
			this.textTADelay3.TabIndex = 10;
			this.textTADelay3.TabStop = false;
			this.textTADelay3.Text = "191.0.C";
			this.textTADelay3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand3
			// 
			this.textAAWarnBand3.Location = new System.Drawing.Point(79, 104);
			this.textAAWarnBand3.Name = "textAAWarnBand3";
			this.textAAWarnBand3.Size = new System.Drawing.Size(56, 23);
			this.textAAWarnBand3.TabIndex = 9;
			this.textAAWarnBand3.TabStop = false;
			this.textAAWarnBand3.Text = "textBox29";
			this.textAAWarnBand3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand3
			// 
			this.textTAWarnBand3.Location = new System.Drawing.Point(11, 104);
			this.textTAWarnBand3.Name = "textTAWarnBand3";
			this.textTAWarnBand3.Size = new System.Drawing.Size(56, 23);
			this.textTAWarnBand3.TabIndex = 8;
			this.textTAWarnBand3.TabStop = false;
			this.textTAWarnBand3.Text = "191.0.C";
			this.textTAWarnBand3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim3
			// 
			this.textAALowLim3.Location = new System.Drawing.Point(79, 75);
			this.textAALowLim3.Name = "textAALowLim3";
			this.textAALowLim3.Size = new System.Drawing.Size(56, 23);
			this.textAALowLim3.TabIndex = 7;
			this.textAALowLim3.TabStop = false;
			this.textAALowLim3.Text = "textBox31";
			this.textAALowLim3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim3
			// 
			this.textTALowLim3.Location = new System.Drawing.Point(11, 75);
			this.textTALowLim3.Name = "textTALowLim3";
			this.textTALowLim3.Size = new System.Drawing.Size(56, 23);
			this.textTALowLim3.TabIndex = 6;
			this.textTALowLim3.TabStop = false;
			this.textTALowLim3.Text = "191.0.C";
			this.textTALowLim3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear3
			// 
			this.lblLinear3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLinear3.Location = new System.Drawing.Point(79, 24);
			this.lblLinear3.Name = "lblLinear3";
			this.lblLinear3.Size = new System.Drawing.Size(56, 20);
			this.lblLinear3.Text = "Linear";
			this.lblLinear3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp3
			// 
			this.lblTemp3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemp3.Location = new System.Drawing.Point(11, 24);
			this.lblTemp3.Name = "lblTemp3";
			this.lblTemp3.Size = new System.Drawing.Size(56, 20);
			this.lblTemp3.Text = "Temp.";
			this.lblTemp3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim3
			// 
			this.textAAHighLim3.Location = new System.Drawing.Point(79, 46);
			this.textAAHighLim3.Name = "textAAHighLim3";
			this.textAAHighLim3.Size = new System.Drawing.Size(56, 23);
			this.textAAHighLim3.TabIndex = 2;
			this.textAAHighLim3.TabStop = false;
			this.textAAHighLim3.Text = "textBox33";
			this.textAAHighLim3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim3
			// 
			this.textTAHighLim3.Location = new System.Drawing.Point(11, 46);
			this.textTAHighLim3.Name = "textTAHighLim3";
			this.textTAHighLim3.Size = new System.Drawing.Size(56, 23);
			this.textTAHighLim3.TabIndex = 1;
			this.textTAHighLim3.TabStop = false;
			this.textTAHighLim3.Text = "191.0.C";
			this.textTAHighLim3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA3
			// 
			this.lblTA3.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA3.Location = new System.Drawing.Point(3, 3);
			this.lblTA3.Name = "lblTA3";
			this.lblTA3.Size = new System.Drawing.Size(141, 20);
			this.lblTA3.Text = "Therm Alarm 3";
			this.lblTA3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered3
			// 
			this.textCentered3.Location = new System.Drawing.Point(45, 217);
			this.textCentered3.Name = "textCentered3";
			this.textCentered3.Size = new System.Drawing.Size(56, 23);
			this.textCentered3.TabIndex = 22;
			this.textCentered3.TabStop = false;
			this.textCentered3.Text = "191.0.C";
			this.textCentered3.Visible = false;
			// 
			// panelTA4
			// 
			this.panelTA4.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA4.Controls.Add(this.btnCalibrate4);
			this.panelTA4.Controls.Add(this.textFunction4);
			this.panelTA4.Controls.Add(this.textVersion4);
			this.panelTA4.Controls.Add(this.comboReset4);
			this.panelTA4.Controls.Add(this.textMute4);
			this.panelTA4.Controls.Add(this.textAADelay4);
			this.panelTA4.Controls.Add(this.textTADelay4);
			this.panelTA4.Controls.Add(this.textAAWarnBand4);
			this.panelTA4.Controls.Add(this.textTAWarnBand4);
			this.panelTA4.Controls.Add(this.textAALowLim4);
			this.panelTA4.Controls.Add(this.textTALowLim4);
			this.panelTA4.Controls.Add(this.lblLinear4);
			this.panelTA4.Controls.Add(this.lblTemp4);
			this.panelTA4.Controls.Add(this.textAAHighLim4);
			this.panelTA4.Controls.Add(this.textTAHighLim4);
			this.panelTA4.Controls.Add(this.lblTA4);
			this.panelTA4.Controls.Add(this.textCentered4);
			this.panelTA4.Location = new System.Drawing.Point(555, 3);
			this.panelTA4.Name = "panelTA4";
			this.panelTA4.Size = new System.Drawing.Size(147, 254);
			// 
			// btnCalibrate4
			// 
			this.btnCalibrate4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCalibrate4.Location = new System.Drawing.Point(33, 220);
			this.btnCalibrate4.Name = "btnCalibrate4";
			this.btnCalibrate4.Size = new System.Drawing.Size(83, 28);
			this.btnCalibrate4.TabIndex = 16;
			this.btnCalibrate4.Text = "Calibrate...";
			this.btnCalibrate4.Click += new System.EventHandler(this.OnClick_Calibrate);
			// 
			// textFunction4
			// 
			this.textFunction4.Location = new System.Drawing.Point(75, 191);
			this.textFunction4.Name = "textFunction4";
			this.textFunction4.ReadOnly = true;
			this.textFunction4.Size = new System.Drawing.Size(64, 23);
			this.textFunction4.TabIndex = 15;
			this.textFunction4.TabStop = false;
			this.textFunction4.Text = "Vibration";
			// 
			// textVersion4
			// 
			this.textVersion4.Location = new System.Drawing.Point(11, 191);
			this.textVersion4.Name = "textVersion4";
			this.textVersion4.ReadOnly = true;
			this.textVersion4.Size = new System.Drawing.Size(56, 23);
			this.textVersion4.TabIndex = 14;
			this.textVersion4.TabStop = false;
			this.textVersion4.Text = "V1.00";
			// 
			// comboReset4
			// 
			this.comboReset4.Items.Add("Man.");
			this.comboReset4.Items.Add("Auto");
			this.comboReset4.Location = new System.Drawing.Point(75, 162);
			this.comboReset4.Name = "comboReset4";
			this.comboReset4.Size = new System.Drawing.Size(64, 23);
			this.comboReset4.TabIndex = 13;
			this.comboReset4.TabStop = false;
			this.comboReset4.SelectedIndexChanged += new System.EventHandler(this.OnChange_ResetMode);
			// 
			// textMute4
			// 
			this.textMute4.Location = new System.Drawing.Point(11, 162);
			this.textMute4.Name = "textMute4";
			this.textMute4.Size = new System.Drawing.Size(56, 23);
			this.textMute4.TabIndex = 12;
			this.textMute4.TabStop = false;
			this.textMute4.Text = "textBox37";
			this.textMute4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAADelay4
			// 
			this.textAADelay4.Location = new System.Drawing.Point(79, 133);
			this.textAADelay4.Name = "textAADelay4";
			this.textAADelay4.Size = new System.Drawing.Size(56, 23);
			this.textAADelay4.TabIndex = 11;
			this.textAADelay4.TabStop = false;
			this.textAADelay4.Text = "textBox38";
			this.textAADelay4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTADelay4
			// 
			this.textTADelay4.Location = new System.Drawing.Point(11, 133);
			this.textTADelay4.Name = "textTADelay4";
			this.textTADelay4.Size = new System.Drawing.Size(56, 23);
			this.textTADelay4.TabIndex = 10;
			this.textTADelay4.TabStop = false;
			this.textTADelay4.Text = "191.0.C";
			this.textTADelay4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAAWarnBand4
			// 
			this.textAAWarnBand4.Location = new System.Drawing.Point(79, 104);
			this.textAAWarnBand4.Name = "textAAWarnBand4";
			this.textAAWarnBand4.Size = new System.Drawing.Size(56, 23);
			this.textAAWarnBand4.TabIndex = 9;
			this.textAAWarnBand4.TabStop = false;
			this.textAAWarnBand4.Text = "textBox40";
			this.textAAWarnBand4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAWarnBand4
			// 
			this.textTAWarnBand4.Location = new System.Drawing.Point(11, 104);
			this.textTAWarnBand4.Name = "textTAWarnBand4";
			this.textTAWarnBand4.Size = new System.Drawing.Size(56, 23);
			this.textTAWarnBand4.TabIndex = 8;
			this.textTAWarnBand4.TabStop = false;
			this.textTAWarnBand4.Text = "191.0.C";
			this.textTAWarnBand4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textAALowLim4
			// 
			this.textAALowLim4.Location = new System.Drawing.Point(79, 75);
			this.textAALowLim4.Name = "textAALowLim4";
			this.textAALowLim4.Size = new System.Drawing.Size(56, 23);
			this.textAALowLim4.TabIndex = 7;
			this.textAALowLim4.TabStop = false;
			this.textAALowLim4.Text = "textBox42";
			this.textAALowLim4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTALowLim4
			// 
			this.textTALowLim4.Location = new System.Drawing.Point(11, 75);
			this.textTALowLim4.Name = "textTALowLim4";
			this.textTALowLim4.Size = new System.Drawing.Size(56, 23);
			this.textTALowLim4.TabIndex = 6;
			this.textTALowLim4.TabStop = false;
			this.textTALowLim4.Text = "191.0.C";
			this.textTALowLim4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblLinear4
			// 
			this.lblLinear4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblLinear4.Location = new System.Drawing.Point(79, 24);
			this.lblLinear4.Name = "lblLinear4";
			this.lblLinear4.Size = new System.Drawing.Size(56, 20);
			this.lblLinear4.Text = "Linear";
			this.lblLinear4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblTemp4
			// 
			this.lblTemp4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblTemp4.Location = new System.Drawing.Point(11, 24);
			this.lblTemp4.Name = "lblTemp4";
			this.lblTemp4.Size = new System.Drawing.Size(56, 20);
			this.lblTemp4.Text = "Temp.";
			this.lblTemp4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textAAHighLim4
			// 
			this.textAAHighLim4.Location = new System.Drawing.Point(79, 46);
			this.textAAHighLim4.Name = "textAAHighLim4";
			this.textAAHighLim4.Size = new System.Drawing.Size(56, 23);
			this.textAAHighLim4.TabIndex = 2;
			this.textAAHighLim4.TabStop = false;
			this.textAAHighLim4.Text = "textBox44";
			this.textAAHighLim4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// textTAHighLim4
			// 
			this.textTAHighLim4.Location = new System.Drawing.Point(11, 46);
			this.textTAHighLim4.Name = "textTAHighLim4";
			this.textTAHighLim4.Size = new System.Drawing.Size(56, 23);
			this.textTAHighLim4.TabIndex = 1;
			this.textTAHighLim4.TabStop = false;
			this.textTAHighLim4.Text = "191.0.C";
			this.textTAHighLim4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblTA4
			// 
			this.lblTA4.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA4.Location = new System.Drawing.Point(3, 3);
			this.lblTA4.Name = "lblTA4";
			this.lblTA4.Size = new System.Drawing.Size(141, 20);
			this.lblTA4.Text = "Therm Alarm 4";
			this.lblTA4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textCentered4
			// 
			this.textCentered4.Location = new System.Drawing.Point(45, 217);
			this.textCentered4.Name = "textCentered4";
			this.textCentered4.Size = new System.Drawing.Size(56, 23);
			this.textCentered4.TabIndex = 23;
			this.textCentered4.TabStop = false;
			this.textCentered4.Text = "191.0.C";
			this.textCentered4.Visible = false;
			// 
			// panelVibConfig2
			// 
			this.panelVibConfig2.BackColor = System.Drawing.Color.SteelBlue;
			this.panelVibConfig2.Controls.Add(this.comboMaxFreq2);
			this.panelVibConfig2.Controls.Add(this.lblVibConfig2);
			this.panelVibConfig2.Controls.Add(this.textSensitivity2);
			this.panelVibConfig2.Location = new System.Drawing.Point(249, 259);
			this.panelVibConfig2.Name = "panelVibConfig2";
			this.panelVibConfig2.Size = new System.Drawing.Size(147, 81);
			// 
			// comboMaxFreq2
			// 
			this.comboMaxFreq2.Items.Add("1000");
			this.comboMaxFreq2.Items.Add("2000");
			this.comboMaxFreq2.Items.Add("5000");
			this.comboMaxFreq2.Items.Add("10000");
			this.comboMaxFreq2.Items.Add("20000");
			this.comboMaxFreq2.Location = new System.Drawing.Point(36, 55);
			this.comboMaxFreq2.Name = "comboMaxFreq2";
			this.comboMaxFreq2.Size = new System.Drawing.Size(75, 23);
			this.comboMaxFreq2.TabIndex = 18;
			this.comboMaxFreq2.TabStop = false;
			this.comboMaxFreq2.SelectedIndexChanged += new System.EventHandler(this.OnChange_MaxFreq);
			// 
			// lblVibConfig2
			// 
			this.lblVibConfig2.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig2.Location = new System.Drawing.Point(3, 4);
			this.lblVibConfig2.Name = "lblVibConfig2";
			this.lblVibConfig2.Size = new System.Drawing.Size(141, 20);
			this.lblVibConfig2.Text = "Vibration Config";
			this.lblVibConfig2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity2
			// 
			this.textSensitivity2.Location = new System.Drawing.Point(36, 26);
			this.textSensitivity2.Name = "textSensitivity2";
			this.textSensitivity2.Size = new System.Drawing.Size(75, 23);
			this.textSensitivity2.TabIndex = 17;
			this.textSensitivity2.TabStop = false;
			this.textSensitivity2.Text = "textBox46";
			this.textSensitivity2.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// panelVibConfig3
			// 
			this.panelVibConfig3.BackColor = System.Drawing.Color.SteelBlue;
			this.panelVibConfig3.Controls.Add(this.comboMaxFreq3);
			this.panelVibConfig3.Controls.Add(this.lblVibConfig3);
			this.panelVibConfig3.Controls.Add(this.textSensitivity3);
			this.panelVibConfig3.Location = new System.Drawing.Point(402, 259);
			this.panelVibConfig3.Name = "panelVibConfig3";
			this.panelVibConfig3.Size = new System.Drawing.Size(147, 81);
			// 
			// comboMaxFreq3
			// 
			this.comboMaxFreq3.Items.Add("1000");
			this.comboMaxFreq3.Items.Add("2000");
			this.comboMaxFreq3.Items.Add("5000");
			this.comboMaxFreq3.Items.Add("10000");
			this.comboMaxFreq3.Items.Add("20000");
			this.comboMaxFreq3.Location = new System.Drawing.Point(36, 55);
			this.comboMaxFreq3.Name = "comboMaxFreq3";
			this.comboMaxFreq3.Size = new System.Drawing.Size(75, 23);
			this.comboMaxFreq3.TabIndex = 18;
			this.comboMaxFreq3.TabStop = false;
			this.comboMaxFreq3.SelectedIndexChanged += new System.EventHandler(this.OnChange_MaxFreq);
			// 
			// lblVibConfig3
			// 
			this.lblVibConfig3.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig3.Location = new System.Drawing.Point(3, 4);
			this.lblVibConfig3.Name = "lblVibConfig3";
			this.lblVibConfig3.Size = new System.Drawing.Size(141, 20);
			this.lblVibConfig3.Text = "Vibration Config";
			this.lblVibConfig3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity3
			// 
			this.textSensitivity3.Location = new System.Drawing.Point(36, 26);
			this.textSensitivity3.Name = "textSensitivity3";
			this.textSensitivity3.Size = new System.Drawing.Size(75, 23);
			this.textSensitivity3.TabIndex = 17;
			this.textSensitivity3.TabStop = false;
			this.textSensitivity3.Text = "textBox47";
			this.textSensitivity3.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// panelVibConfig4
			// 
			this.panelVibConfig4.BackColor = System.Drawing.Color.SteelBlue;
			this.panelVibConfig4.Controls.Add(this.comboMaxFreq4);
			this.panelVibConfig4.Controls.Add(this.lblVibConfig4);
			this.panelVibConfig4.Controls.Add(this.textSensitivity4);
			this.panelVibConfig4.Location = new System.Drawing.Point(555, 259);
			this.panelVibConfig4.Name = "panelVibConfig4";
			this.panelVibConfig4.Size = new System.Drawing.Size(147, 81);
			// 
			// comboMaxFreq4
			// 
			this.comboMaxFreq4.Items.Add("1000");
			this.comboMaxFreq4.Items.Add("2000");
			this.comboMaxFreq4.Items.Add("5000");
			this.comboMaxFreq4.Items.Add("10000");
			this.comboMaxFreq4.Items.Add("20000");
			this.comboMaxFreq4.Location = new System.Drawing.Point(36, 55);
			this.comboMaxFreq4.Name = "comboMaxFreq4";
			this.comboMaxFreq4.Size = new System.Drawing.Size(75, 23);
			this.comboMaxFreq4.TabIndex = 18;
			this.comboMaxFreq4.TabStop = false;
			this.comboMaxFreq4.SelectedIndexChanged += new System.EventHandler(this.OnChange_MaxFreq);
			// 
			// lblVibConfig4
			// 
			this.lblVibConfig4.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblVibConfig4.Location = new System.Drawing.Point(3, 4);
			this.lblVibConfig4.Name = "lblVibConfig4";
			this.lblVibConfig4.Size = new System.Drawing.Size(141, 20);
			this.lblVibConfig4.Text = "Vibration Config";
			this.lblVibConfig4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSensitivity4
			// 
			this.textSensitivity4.Location = new System.Drawing.Point(36, 26);
			this.textSensitivity4.Name = "textSensitivity4";
			this.textSensitivity4.Size = new System.Drawing.Size(75, 23);
			this.textSensitivity4.TabIndex = 17;
			this.textSensitivity4.TabStop = false;
			this.textSensitivity4.Text = "textBox48";
			this.textSensitivity4.GotFocus += new System.EventHandler(this.GotFocus_Text);
			// 
			// lblHighLimit
			// 
			this.lblHighLimit.Location = new System.Drawing.Point(0, 50);
			this.lblHighLimit.Name = "lblHighLimit";
			this.lblHighLimit.Size = new System.Drawing.Size(96, 20);
			this.lblHighLimit.Text = "High Limit:";
			this.lblHighLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLowLimit
			// 
			this.lblLowLimit.Location = new System.Drawing.Point(0, 79);
			this.lblLowLimit.Name = "lblLowLimit";
			this.lblLowLimit.Size = new System.Drawing.Size(96, 20);
			this.lblLowLimit.Text = "Low Limit:";
			this.lblLowLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblWarnBand
			// 
			this.lblWarnBand.Location = new System.Drawing.Point(0, 108);
			this.lblWarnBand.Name = "lblWarnBand";
			this.lblWarnBand.Size = new System.Drawing.Size(96, 20);
			this.lblWarnBand.Text = "Warn Band:";
			this.lblWarnBand.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAlarmDelay
			// 
			this.lblAlarmDelay.Location = new System.Drawing.Point(0, 137);
			this.lblAlarmDelay.Name = "lblAlarmDelay";
			this.lblAlarmDelay.Size = new System.Drawing.Size(96, 20);
			this.lblAlarmDelay.Text = "Alarm Delay:";
			this.lblAlarmDelay.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMuteReset
			// 
			this.lblMuteReset.Location = new System.Drawing.Point(0, 166);
			this.lblMuteReset.Name = "lblMuteReset";
			this.lblMuteReset.Size = new System.Drawing.Size(96, 20);
			this.lblMuteReset.Text = "Mute / Reset:";
			this.lblMuteReset.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTAVersion
			// 
			this.lblTAVersion.Location = new System.Drawing.Point(0, 195);
			this.lblTAVersion.Name = "lblTAVersion";
			this.lblTAVersion.Size = new System.Drawing.Size(96, 20);
			this.lblTAVersion.Text = "Vers / Funct:";
			this.lblTAVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSensitivity
			// 
			this.lblSensitivity.Location = new System.Drawing.Point(0, 282);
			this.lblSensitivity.Name = "lblSensitivity";
			this.lblSensitivity.Size = new System.Drawing.Size(96, 20);
			this.lblSensitivity.Text = "Sensitivity:";
			this.lblSensitivity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblMaxFreq
			// 
			this.lblMaxFreq.Location = new System.Drawing.Point(0, 311);
			this.lblMaxFreq.Name = "lblMaxFreq";
			this.lblMaxFreq.Size = new System.Drawing.Size(96, 20);
			this.lblMaxFreq.Text = "Max Freq (Hz):";
			this.lblMaxFreq.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tmr_Update
			// 
			this.tmr_Update.Interval = 1000;
			this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// ThermAlarmSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblMaxFreq);
			this.Controls.Add(this.lblSensitivity);
			this.Controls.Add(this.lblTAVersion);
			this.Controls.Add(this.lblMuteReset);
			this.Controls.Add(this.lblAlarmDelay);
			this.Controls.Add(this.lblWarnBand);
			this.Controls.Add(this.lblLowLimit);
			this.Controls.Add(this.lblHighLimit);
			this.Controls.Add(this.panelVibConfig4);
			this.Controls.Add(this.panelVibConfig3);
			this.Controls.Add(this.panelVibConfig2);
			this.Controls.Add(this.panelTA4);
			this.Controls.Add(this.panelTA3);
			this.Controls.Add(this.panelTA2);
			this.Controls.Add(this.panelVibConfig1);
			this.Controls.Add(this.panelTA1);
			this.Name = "ThermAlarmSetup";
			this.Size = new System.Drawing.Size(705, 338);
			this.panelTA1.ResumeLayout(false);
			this.panelVibConfig1.ResumeLayout(false);
			this.panelTA2.ResumeLayout(false);
			this.panelTA3.ResumeLayout(false);
			this.panelTA4.ResumeLayout(false);
			this.panelVibConfig2.ResumeLayout(false);
			this.panelVibConfig3.ResumeLayout(false);
			this.panelVibConfig4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
