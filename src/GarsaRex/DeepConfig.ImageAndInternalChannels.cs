/*
 * Backs a configuration UserControl whose tabs edit the settings held in the shared m_JalreRo
 * object, and implements the internal-channels tab (tab 8) and the model list of the options tab.
 * The constructor builds every tab once, OnLoad applies per-tab enabling, LoadFromImage copies
 * m_JalreRo values into the controls, and SaveToImage parses them back. Both bulk methods walk the
 * tabs in the same order and finish by clearing ConfigChanged. While tab 8 is selected,
 * UpdateTimer refreshes its live read-outs. Field edits open a numeric input dialog, guarded by
 * m_LastFocusControl against re-entry.
 */
using System;
using GarsaRex.Globalization;
using GarsaRex.UserInput;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
	{
		private string[] strAOInfo = new string[8];
		
		/// <summary>
		/// Analog-output row controls, grouped per column so that one index picks the same row in
		/// every collection.
		/// </summary>
		private Collection<ComboBox> comboAOChannel = new Collection<ComboBox>();
		private Collection<ComboBox> comboAOVariable = new Collection<ComboBox>();
		private Collection<ComboBox> comboAOSignalType = new Collection<ComboBox>();
		private Collection<TextBox> textAOAvgFactor = new Collection<TextBox>();
		private Collection<TextBox> textAOLowLimit = new Collection<TextBox>();
		private Collection<TextBox> textAOHighLimit = new Collection<TextBox>();
		private Collection<Button> btnAOInfo = new Collection<Button>();
		
		/// <summary>
		/// Four groups of 24 digital-output settings, in a jagged array so each group can be
		/// indexed independently as m_nDigOutConfig[group][output].
		/// </summary>
		public int[][] m_nDigOutConfig = new int[][] {
			new int[24], new int[24], new int[24], new int[24]
		};


		private string[][] m_strDOInfo = new string[][] {
			new string[24], new string[24],
			new string[24], new string[24]		
		};


		private Collection<ComboBox> do_comboType = new Collection<ComboBox>();
		private Collection<ComboBox> do_comboLogic = new Collection<ComboBox>();
		private Collection<ComboBox> do_comboAlarmType = new Collection<ComboBox>();
		private Collection<ComboBox> do_comboSense = new Collection<ComboBox>();
	    private Collection<TextBox> do_textNum = new Collection<TextBox>();
	    private Collection<TextBox> do_textFrame = new Collection<TextBox>();
	    private Collection<TextBox> do_textZero = new Collection<TextBox>();
	    private Collection<TextBox> do_textSpan = new Collection<TextBox>();
	    private Collection<TextBox> do_textOnPoint = new Collection<TextBox>();
	    private Collection<TextBox> do_textTimeOut = new Collection<TextBox>();
	    private Collection<Label> do_lblOutput = new Collection<Label>();
	    private Collection<Button> do_btnInfo = new Collection<Button>();
	
	
		/// <summary>
		/// One configuration record per analog input, 48 in all.
		/// </summary>
		private JalreRo.CfgData[] m_AIConfig = new JalreRo.CfgData[48];


		/// <summary>
		/// Four groups of four low signal limits, paired index for index with m_nSignalHigh.
		/// </summary>
		private short[][] m_nSignalLow = new short[][]{
			new short[4], new short[4], new short[4], new short[4]
		};


		private short[][] m_nSignalHigh = new short[][]{
			new short[4], new short[4], new short[4], new short[4]
		};


		/// <summary>
		/// Four groups of eight signal-type bytes, twice as many per group as the low and high
		/// limit arrays hold.
		/// </summary>
		private byte[][] m_nSignalType = new byte[][]{
			new byte[8], new byte[8], new byte[8], new byte[8]
		};


		private string[] m_strPVInfo = new string[12];
		private string[] m_strMONInfo = new string[24];
		
		
		/// <summary>
		/// Two flags, one per analog-input group.
		/// </summary>
		private bool[] ai_bNeedInit = new bool[2];	


		private Collection<ComboBox> ai_comboType = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboCtrlMode = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboSrcCM = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboSrcInput = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboPTCStatus = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboRes = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboRefPV = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboAvgFactor = new Collection<ComboBox>();
	    private Collection<ComboBox> ai_comboSigType = new Collection<ComboBox>();
	    private Collection<TextBox> ai_textCtrlBand = new Collection<TextBox>();
	    private Collection<TextBox> ai_textUnits = new Collection<TextBox>();
	    private Collection<TextBox> ai_textPrgLow = new Collection<TextBox>();
	    private Collection<TextBox> ai_textPrgHigh = new Collection<TextBox>();
	    private Collection<TextBox> ai_textSigLow = new Collection<TextBox>();
	    private Collection<TextBox> ai_textSigHigh = new Collection<TextBox>();
	    private Collection<TextBox> ai_textCalZero = new Collection<TextBox>();
	    private Collection<TextBox> ai_textCalSpan = new Collection<TextBox>();
	    private Collection<Label> ai_lblPV = new Collection<Label>();
		
		
		/// <summary>
		/// Digital-input controls nested as [group][row], matching the [group][row] layout of
		/// di_config.
		/// </summary>
		private Collection<Collection<ComboBox>> di_comboType = new Collection<Collection<ComboBox>>();
	    private Collection<Collection<ComboBox>> di_comboLogic = new Collection<Collection<ComboBox>>();
	    private Collection<Collection<Button>> di_btnInfo = new Collection<Collection<Button>>();
	    private Collection<Collection<Label>> di_lblInput = new Collection<Collection<Label>>();
		/// <summary>
		/// Four groups of six digital-input settings, with one logic byte per group held in
		/// di_Logic.
		/// </summary>
		private JalreRo.DICfg[][] di_config = new JalreRo.DICfg[][] {
			new JalreRo.DICfg[6], new JalreRo.DICfg[6],
			new JalreRo.DICfg[6], new JalreRo.DICfg[6]
		};	
		private byte[] di_Logic = new byte[4];


		/// <summary>
		/// Four groups of eight entries of the same DICfg type as di_config, with one logic byte
		/// per group in trans_Logic.
		/// </summary>
		private JalreRo.DICfg[][] trans_config = new JalreRo.DICfg[][] {
			new JalreRo.DICfg[8], new JalreRo.DICfg[8],
			new JalreRo.DICfg[8], new JalreRo.DICfg[8]
		};
		
		private byte[] trans_Logic = new byte[4];


	    private Collection<TextBox> rfg_HSOutput = new Collection<TextBox>();
	    private Collection<TextBox> rfg_LSOutput = new Collection<TextBox>();
	    private Collection<TextBox> rfg_HSStartToStart = new Collection<TextBox>();
	    private Collection<TextBox> rfg_LSStartToStart = new Collection<TextBox>();
	    private Collection<TextBox> rfg_HSMinOnTime = new Collection<TextBox>();
	    private Collection<TextBox> rfg_LSMinOnTime = new Collection<TextBox>();
	    private Collection<TextBox> rfg_SysOnPoint = new Collection<TextBox>();


	    private string[] strSEInfo = new string[14];


	    private Collection<ComboBox> se_comboChannel = new Collection<ComboBox>();
	    private Collection<ComboBox> se_comboVariable = new Collection<ComboBox>();
	    private Collection<ComboBox> se_comboLogic = new Collection<ComboBox>();
	    private Collection<TextBox> se_textLow = new Collection<TextBox>();
	    private Collection<TextBox> se_textHigh = new Collection<TextBox>();
	
	
		private string[] strPLCInfo = new string[8];


		private Collection<ComboBox> comboPLCType1 = new Collection<ComboBox>();
		private Collection<ComboBox> comboPLCLogic1 = new Collection<ComboBox>();
		private Collection<ComboBox> comboPLCType2 = new Collection<ComboBox>();
		private Collection<ComboBox> comboPLCLogic2 = new Collection<ComboBox>();
		private Collection<ComboBox> comboPLCBoolean = new Collection<ComboBox>();
		private Collection<Button> btnPLCInfo = new Collection<Button>();
		private Collection<TextBox> textPLCCM1 = new Collection<TextBox>();
		private Collection<TextBox> textPLCNum1 = new Collection<TextBox>();
		private Collection<TextBox> textPLCCM2 = new Collection<TextBox>();
		private Collection<TextBox> textPLCNum2 = new Collection<TextBox>();
		

		/// <summary>
		/// Internal-channel controls, four per column, filled by InitICTab; index 0 to 3 here
		/// addresses channel index 4 to 7 in m_JalreRo.
		/// </summary>
		private Collection<Label> ic_lblCh = new Collection<Label>();
	    private Collection<TextBox> ic_textPV = new Collection<TextBox>();
	    private Collection<TextBox> ic_textSP = new Collection<TextBox>();
	    private Collection<TextBox> ic_textTH = new Collection<TextBox>();
	    private Collection<TextBox> ic_textDV = new Collection<TextBox>();
	    private Collection<TextBox> ic_textAlarmLow = new Collection<TextBox>();
	    private Collection<TextBox> ic_textAlarmHigh = new Collection<TextBox>();
	    private Collection<TextBox> ic_textHPB = new Collection<TextBox>();
	    private Collection<TextBox> ic_textCPB = new Collection<TextBox>();
	    private Collection<TextBox> ic_textHIT = new Collection<TextBox>();
	    private Collection<TextBox> ic_textCIT = new Collection<TextBox>();
	    private Collection<TextBox> ic_textHTH = new Collection<TextBox>();
	    private Collection<TextBox> ic_textCTH = new Collection<TextBox>();
	
		/// <summary>
		/// InitializeComponent must run before the Init*Tab calls, because they read
		/// designer-created controls such as ic_lblCh5 and would otherwise add nulls to the
		/// collections.
		/// </summary>
		public DeepConfig(JalreRo.Config ram, MainForm main)
		{  
			InitializeComponent();
			
			m_JalreRo = ram;
			m_MainForm = main;
			
			bConfigChanged = false;
			
			InitOPTTab();
			InitRFGTab();
			InitAITab();
			InitAOTab();
			InitDITab();
			InitDOTab();
			InitSETab();
			InitPLCTab();
			InitICTab();
		}

		/// <summary>
		/// Refreshes enabling and displayed values on the tabs that have an OnLoad step.
		/// </summary>
		public void OnLoad()
		{			
			RFG_OnLoad();
			AI_OnLoad();
			AO_OnLoad();
            DI_OnLoad();
            DO_OnLoad();
		    SE_OnLoad();
			IC_OnLoad();
			
		    // OnChangeTab only fires on a change of tab, so the timer must be enabled here if the
		    // control reopens with tab 8 already selected.
		    UpdateTimer.Enabled = (tabDeepConfig.SelectedIndex == 8);
		}


		/// <summary>
		/// Pulls every tab's settings from m_JalreRo into the controls, options tab first and
		/// internal channels last.
		/// </summary>
		public void LoadFromImage()
		{
			LoadOPTConfig();
			LoadRFGConfig();
			LoadAIConfig();
			LoadAOConfig();
			LoadDIConfig();
			LoadDOConfig();
			LoadSEConfig();
			LoadPLCConfig();
			LoadICConfig();
			
			// Cleared last, so the freshly loaded controls count as unmodified against the image.
			ConfigChanged = false;
		}


		/// <summary>
		/// Writes every tab's controls back into m_JalreRo in the same tab order used by
		/// LoadFromImage.
		/// </summary>
		public void SaveToImage()
		{	
			SaveOPTConfig();
			SaveRFGConfig();
			SaveAIConfig();
			SaveAOConfig();
			SaveDIConfig();
			SaveDOConfig();
			SaveSEConfig();
			SavePLCConfig();
			SaveICConfig();
			
			ConfigChanged = false;
		}


		/// <summary>
		/// Maps the selected tab index to its refresh routine. An index outside 0 to 8 refreshes
		/// nothing but still turns the timer off.
		/// </summary>
		private void OnChangeTab(System.Object sender, System.EventArgs e)
		{
			TabControl tb = (TabControl) sender;
			
			switch(tb.SelectedIndex)
			{
				case 0:
					OPT_OnTabSelect();
					break;
				case 1:
					RFG_OnTabSelect();
					break;
				case 2:
					AI_OnTabSelect();
					break;
				case 3:
					AO_OnTabSelect();
					break;
				case 4:
					DI_OnTabSelect();
					break;
				case 5:
					DO_OnTabSelect();
					break;
				case 6:
					SE_OnTabSelect();
					break;
				case 7:
					PLC_OnTabSelect();
					break;
				case 8:
					IC_OnTabSelect();
					break;
			}
			
			// The timer runs only while the internal-channels tab (index 8) is visible, so live
			// values are not polled for hidden tabs.
			UpdateTimer.Enabled = (tb.SelectedIndex == 8);
		}
		

		private void OnUpdateTimer(System.Object sender, System.EventArgs e)
		{
			// Checked again because the tab can change between a tick being queued and being
			// handled.
			if(tabDeepConfig.SelectedIndex == 8)
				IC_OnUpdateTimer();
		}

		/// <summary>
		/// Add order sets each index: the controls suffixed 5 land at index 0 and 8 at index 3. For
		/// example, ic_textPV7 sits at index 2 and shows channel index 6.
		/// </summary>
		private void InitICTab()
		{
			ic_lblCh.Add(ic_lblCh5);
			ic_lblCh.Add(ic_lblCh6);
			ic_lblCh.Add(ic_lblCh7);
			ic_lblCh.Add(ic_lblCh8);
			
			ic_textPV.Add(ic_textPV5);
			ic_textPV.Add(ic_textPV6);
			ic_textPV.Add(ic_textPV7);
			ic_textPV.Add(ic_textPV8);
			
			ic_textSP.Add(ic_textSP5);
			ic_textSP.Add(ic_textSP6);
			ic_textSP.Add(ic_textSP7);
			ic_textSP.Add(ic_textSP8);
			
			ic_textTH.Add(ic_textTH5);
			ic_textTH.Add(ic_textTH6);
			ic_textTH.Add(ic_textTH7);
			ic_textTH.Add(ic_textTH8);
			
			ic_textDV.Add(ic_textDV5);
			ic_textDV.Add(ic_textDV6);
			ic_textDV.Add(ic_textDV7);
			ic_textDV.Add(ic_textDV8);
			
			ic_textAlarmLow.Add(ic_textLow5);
			ic_textAlarmLow.Add(ic_textLow6);
			ic_textAlarmLow.Add(ic_textLow7);
			ic_textAlarmLow.Add(ic_textLow8);
			
			ic_textAlarmHigh.Add(ic_textHigh5);
			ic_textAlarmHigh.Add(ic_textHigh6);
			ic_textAlarmHigh.Add(ic_textHigh7);
			ic_textAlarmHigh.Add(ic_textHigh8);
			
			ic_textHPB.Add(ic_textHeatPBand5);
			ic_textHPB.Add(ic_textHeatPBand6);
			ic_textHPB.Add(ic_textHeatPBand7);
			ic_textHPB.Add(ic_textHeatPBand8);
			
			ic_textCPB.Add(ic_textCoolPBand5);
			ic_textCPB.Add(ic_textCoolPBand6);
			ic_textCPB.Add(ic_textCoolPBand7);
			ic_textCPB.Add(ic_textCoolPBand8);
			
			ic_textHIT.Add(ic_textHeatIntTime5);
			ic_textHIT.Add(ic_textHeatIntTime6);
			ic_textHIT.Add(ic_textHeatIntTime7);
			ic_textHIT.Add(ic_textHeatIntTime8);
			
			ic_textCIT.Add(ic_textCoolIntTime5);
			ic_textCIT.Add(ic_textCoolIntTime6);
			ic_textCIT.Add(ic_textCoolIntTime7);
			ic_textCIT.Add(ic_textCoolIntTime8);
			
			ic_textHTH.Add(ic_textHeatThLimit5);
			ic_textHTH.Add(ic_textHeatThLimit6);
			ic_textHTH.Add(ic_textHeatThLimit7);
			ic_textHTH.Add(ic_textHeatThLimit8);
			
			ic_textCTH.Add(ic_textCoolThLimit5);
			ic_textCTH.Add(ic_textCoolThLimit6);
			ic_textCTH.Add(ic_textCoolThLimit7);
			ic_textCTH.Add(ic_textCoolThLimit8);
		}
		
		
		private void IC_OnLoad()
		{
			// Editing is allowed only at SERVICE access level or above, found by comparing the
			// enum values as bytes.
			bool enable = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.SERVICE);
			
			// The PV and TH boxes are left out of this loop; they are read-outs that
			// IC_UpdateValues overwrites.
			for(byte i = 0; i < 4; i++)
			{
				ic_textSP[i].Enabled = enable;
				ic_textDV[i].Enabled = enable;
				ic_textAlarmLow[i].Enabled = enable;
				ic_textAlarmHigh[i].Enabled = enable;
				ic_textHPB[i].Enabled = enable;
				ic_textCPB[i].Enabled = enable;
				ic_textHIT[i].Enabled = enable;
				ic_textCIT[i].Enabled = enable;
				ic_textHTH[i].Enabled = enable;
				ic_textCTH[i].Enabled = enable;
			}
				
			IC_UpdateValues();
		}


		/// <summary>
		/// Fills one row, with i from 0 to 3, from channel i + 4. The alarm limits come from
		/// m_ProcessAlarms and are passed in explicitly, while the other fields are formatted from
		/// the channel itself.
		/// </summary>
		private void LoadICConfig(byte i)
		{
			ic_lblCh[i].Text = m_JalreRo.m_AIConfig[i + 4].name;
			ic_textDV[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.DEV);
			ic_textSP[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.PV);
			ic_textAlarmLow[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.APV, m_JalreRo.m_ProcessAlarms[i+4].low);
			ic_textAlarmHigh[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.APV, m_JalreRo.m_ProcessAlarms[i+4].high);
			ic_textHPB[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HPBAND);
			ic_textHIT[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HINTTIME);
			ic_textHTH[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.HTHLIM);
			ic_textCPB[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CPBAND);
			ic_textCIT[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CINTTIME);
			ic_textCTH[i].Text = m_JalreRo.FormatData((byte)(i + 4), JalreRo.FORMAT.CTHLIM);
		}
			
			
		private void LoadICConfig()
		{
			for(byte ch = 0; ch < 4; ch++)
				LoadICConfig(ch);
		}
		
		
		/// <summary>
		/// Parses each row back into channel ch + 4. Rows whose channel type is DISABLED are
		/// skipped, so their boxes are never parsed.
		/// </summary>
		private void SaveICConfig()
		{
			try
			{
				for(byte ch = 0; ch < 4; ch++)
				{
					// Gates every write for the channel, including setpoint and alarm limits.
					if(m_JalreRo.m_AIConfig[ch+4].nType != (byte)JalreRo.AI_TYPE.DISABLED)
					{
						// A deviation box still showing the "UNUSED" text is not parsed, so that
						// the placeholder is never handed to ParseData as a number.
						if(ic_textDV[ch].Text != Lang.GetString("UNUSED"))
						{
							m_JalreRo.SetDEV((byte)(ch + 4), m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.DEV, ic_textDV[ch].Text));
						}
						// Any exception from parsing or setting ends the whole loop at this point.
						// Writes already made for earlier channels or fields stay in m_JalreRo,
						// and later channels are not saved.
						m_JalreRo.SetSP((byte)(ch + 4), m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.PV, ic_textSP[ch].Text));
						m_JalreRo.m_ProcessAlarms[ch+4].low = m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.PV, ic_textAlarmLow[ch].Text);
						m_JalreRo.m_ProcessAlarms[ch+4].high = m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.PV, ic_textAlarmHigh[ch].Text);
						m_JalreRo.SetHeatPBand((byte)(ch + 4), 0, m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.HPBAND, ic_textHPB[ch].Text));
						// The integral times are narrowed to short before being stored, unlike the
						// band and limit values.
						m_JalreRo.SetHeatIntTime((byte)(ch + 4), 0, (short)m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.HINTTIME, ic_textHIT[ch].Text));
						m_JalreRo.SetHeatThrotLim((byte)(ch + 4), 0, m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.HTHLIM, ic_textHTH[ch].Text));
						m_JalreRo.SetCoolPBand((byte)(ch + 4), 0, m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.CPBAND, ic_textCPB[ch].Text));
						m_JalreRo.SetCoolIntTime((byte)(ch + 4), 0, (short)m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.CINTTIME, ic_textCIT[ch].Text));
						m_JalreRo.SetCoolThrotLim((byte)(ch + 4), 0, m_JalreRo.ParseData((byte)(ch + 4), JalreRo.FORMAT.CTHLIM, ic_textCTH[ch].Text));
					}
				}
			}
			catch
			{
				// Reports only that the save failed, not which channel or field caused it.
				MsgBox.Show("SaveIntCh() Error!");
			}
		}
		
		
		/// <summary>
		/// Refreshes only the live PV and throttle values, for example box 0 from channel index 4.
		/// Setpoints and tuning are left alone, so edits not yet saved are not overwritten on each
		/// tick.
		/// </summary>
		private void IC_UpdateValues()
		{
		    for(byte ch = 0; ch < 4; ch++)
		    {
		    	ic_textPV[ch].Text = m_JalreRo.FormatData((byte)(ch + 4), JalreRo.FORMAT.APV);
		    	ic_textTH[ch].Text = m_JalreRo.FormatData((byte)(ch + 4), JalreRo.FORMAT.THLIM);
		    }
		}


		private void IC_OnTabSelect()
		{
		   	IC_UpdateValues();
		}
		
		
		/// <summary>
		/// Opens the numeric input dialog when a box receives focus. m_LastFocusControl is set
		/// before the dialog opens, so a repeat focus event for the same box raised while it runs
		/// is ignored.
		/// </summary>
		private void IC_OnSetFocus(System.Object sender, System.EventArgs e)
		{
		    if(m_LastFocusControl != sender)
		    {
				m_LastFocusControl = sender;

		    	TextBox tb = (TextBox) sender;
		    	// Focus moves to the parent panel before the dialog opens.
		    	tb.Parent.Focus();
		    	// ConfigChanged is raised only when the dialog reports that the value was
		    	// accepted.
		    	if(Input.GetNumericInput(((Control)sender), m_JalreRo))
					ConfigChanged = true;

				// Cleared afterwards, so that focusing the same box again opens the dialog again.
				m_LastFocusControl = null;
		    }
		}


		private void IC_OnUpdateTimer()
		{
		    IC_UpdateValues();
		}
		

		/// <summary>
		/// Fills the chamber-model list. Each item pairs a CHAMBER enum value with its display
		/// text, so the selection maps back to the enum rather than to a list position.
		/// </summary>
		private void InitOPTTab()
		{
			opt_bLoading = false;
			
			// DropDownList restricts the combo to the listed models and rules out typed free text.
			opt_comboModel.DropDownStyle = ComboBoxStyle.DropDownList;
			opt_comboModel.Items.Clear();
			opt_comboModel.Items.Add(new ComboData((int)JalreRo.CHAMBER.WASH, Lang.GetString("S_CHAMBER")));
			opt_comboModel.Items.Add(new ComboData((int)JalreRo.CHAMBER.TEMP, Lang.GetString("SE_CHAMBER")));
			opt_comboModel.Items.Add(new ComboData((int)JalreRo.CHAMBER.THERMAL_SHOCK, Lang.GetString("SL_CHAMBER")));
			opt_comboModel.Items.Add(new ComboData((int)JalreRo.CHAMBER.CUSTOM, Lang.GetString("CUSTOM")));
			// This entry uses literal text instead of a Lang lookup, so it appears the same in
			// every language.
			opt_comboModel.Items.Add(new ComboData((int)JalreRo.CHAMBER.XATSS, "XATSS"));
		}
	}
}
