using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using JalreRo;
using GarsaRex.Globalization;

namespace JalreRo
{
	public partial class Config
	{
		/// <summary>
		/// Fills only CM row 0 of the digital output table with the 24 factory words for the given
		/// model, and clears the info text of all four CM rows; rows 1 to 3 of m_nDigOutConfig keep
		/// whatever they held. A value outside SE, SL and SCHAMBER changes nothing.
		/// </summary>
		private void LoadCMDefaults_DO( CM_DEFS cfg )
		{
			int i;

			switch (cfg)
			{
				case CM_DEFS.SE:
					// Each word is written whole, and several outputs share the same word (16, 18
					// and 19 here), so a change meant for one slot must be made at each index that
					// uses it.
					m_nDigOutConfig[0][0] = 0x40040032;	// compressor
					m_nDigOutConfig[0][1] = 0x40043264;	// high heat
					m_nDigOutConfig[0][2] = 0x40640064;	// Pump
					m_nDigOutConfig[0][3] = 0x40160064;	// low heat
					m_nDigOutConfig[0][4] = 0x10010000;	// Chamber Humidifier
					m_nDigOutConfig[0][5] = 0x10020000;	// Ambient Humidifier
					m_nDigOutConfig[0][6] = 0x10040000;	// Chamber Recirc Air
					m_nDigOutConfig[0][7] = 0x08100000;	// Humidifier Panel fan 1
					m_nDigOutConfig[0][8] = 0xC0140064;	// Space pressure fan 1
					m_nDigOutConfig[0][9] = 0x407F009C;	// Space pressure fan 2
					m_nDigOutConfig[0][10] = 0x405F009C;	// liquid injection
					m_nDigOutConfig[0][11] = 0x04000200;	// Humidifier Panel fan 2
					m_nDigOutConfig[0][12] = 0x4006009C;	// aux cooling 
					m_nDigOutConfig[0][13] = 0x4066009C;	// system condenser fan
					m_nDigOutConfig[0][14] = 0x40560064;	// Cooling Pump
					m_nDigOutConfig[0][15] = 0x40468019;  // Over temp
					m_nDigOutConfig[0][16] = 0x20800078;	// HT/HT fan
					m_nDigOutConfig[0][17] = 0x04010000;	// Hot side cascade valve
					m_nDigOutConfig[0][18] = 0x20800078;  // XD FAN
					m_nDigOutConfig[0][19] = 0x20800078;	// FAN VFD
					m_nDigOutConfig[0][20] = 0x08200000;	// DRC Heater
					m_nDigOutConfig[0][21] = 0x04001000;	// DRC Dry Valve
					m_nDigOutConfig[0][22] = 0x04008000;	// DRC Suction Val
					m_nDigOutConfig[0][23] = 0x04020000;	// DRC Hot Gas Valve

					// Only SE gets localized output info, and only for CM 0, from keys SE_DO_INFO1
					// to SE_DO_INFO24; i + 1 makes the key 1-based, so index 0 reads SE_DO_INFO1.
					for (i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = Lang.GetString(string.Format("SE_DO_INFO{0:D}", i + 1));
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
					break;

				case CM_DEFS.SL:
					m_nDigOutConfig[0][0] = 0x40040032;	// compressor
					m_nDigOutConfig[0][1] = 0x40043264;	// hot gas = high heat
					m_nDigOutConfig[0][2] = 0x40640064;	// Pump OK
					m_nDigOutConfig[0][3] = 0x20809D0A;	// Drain pump
					m_nDigOutConfig[0][4] = 0x08400000;	// Liquid Elements
					m_nDigOutConfig[0][5] = 0x40160064;	// low heat heater 
					m_nDigOutConfig[0][6] = 0x00000000;
					m_nDigOutConfig[0][7] = 0x00000000;
					m_nDigOutConfig[0][8] = 0xC0140064;	// Space pressure fan 1
					m_nDigOutConfig[0][9] = 0x407F009C;	// Space pressure fan 2
					m_nDigOutConfig[0][10] = 0x405F009C;	// liquid injection
					m_nDigOutConfig[0][11] = 0x04000200;	// Humidifier Panel fan 2
					m_nDigOutConfig[0][12] = 0x4066009C;	// Exhaust Flap Open
					m_nDigOutConfig[0][13] = 0x400600EC;	// Liquid Solenoid
					m_nDigOutConfig[0][14] = 0x4006EC9C;	// Hot Gas Solenoid
					m_nDigOutConfig[0][15] = 0x40468019;  // Over temp
					m_nDigOutConfig[0][16] = 0x20800078;	// HT/HT fan
					m_nDigOutConfig[0][17] = 0x04010000;	// Hot side cascade valve
					m_nDigOutConfig[0][18] = 0x20800078;  // XD FAN
					m_nDigOutConfig[0][19] = 0x20800078;	// FAN VFD
					m_nDigOutConfig[0][20] = 0x08100000;	// Cooling Pump
					m_nDigOutConfig[0][21] = 0x08200000;	// DRC Heater
					m_nDigOutConfig[0][22] = 0x04008000;	// DRC Dry Valve
					m_nDigOutConfig[0][23] = 0x04020000;	// Drain Valve

					for (i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = "";
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
					break;

				case CM_DEFS.SCHAMBER:
					m_nDigOutConfig[0][0] = 0x40040064;	
					m_nDigOutConfig[0][1] = 0x40140064;	
					m_nDigOutConfig[0][2] = 0x04020000;
					m_nDigOutConfig[0][3] = 0x00000000;
					m_nDigOutConfig[0][4] = 0xC0140064;	// Space pressure fan 1
					m_nDigOutConfig[0][5] = 0x40468019;	// Space pressure fan 2
					m_nDigOutConfig[0][6] = 0x20809D0A;	// HT+HT Fan
					m_nDigOutConfig[0][7] = 0x40160064;	// liquid injection
					m_nDigOutConfig[0][8] = 0x04008000;	// Dry Air Valve
					m_nDigOutConfig[0][9] = 0x04010000;	// Desiccant Purge Valve
					m_nDigOutConfig[0][10] = 0x04000100;	// Desiccant Drying Valve
					m_nDigOutConfig[0][11] = 0x04000200;  // Humidifier Panel fan 2
					m_nDigOutConfig[0][12] = 0x4006009C;  // Liquid Sol
					m_nDigOutConfig[0][13] = 0xC006EC9C;  // Exhaust Valve
					m_nDigOutConfig[0][14] = 0xC0160064;  // Cool Fan
					m_nDigOutConfig[0][15] = 0x08100000;  // DRC Heater
					m_nDigOutConfig[0][16] = 0xC0140064;	// Space pressure fan 1
					m_nDigOutConfig[0][17] = 0x40468019;	// Space pressure fan 2
					m_nDigOutConfig[0][18] = 0x20809D0A;	// HT+HT Fan
					m_nDigOutConfig[0][19] = 0x40160064;	// liquid injection
					m_nDigOutConfig[0][20] = 0x00000000;
					m_nDigOutConfig[0][21] = 0x00000000;
					m_nDigOutConfig[0][22] = 0x00000000;
					m_nDigOutConfig[0][23] = 0x00000000;

					for (i = 0; i < 24; i++)
					{
						m_strDigOutputInfo[0][i] = "";
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
					break;
			}
		}

		/// <summary>
		/// Clears the four per-CM masks first so bits from a previously loaded model never carry
		/// over; only SL then sets a bit, and only on CM 0.
		/// </summary>
		private void LoadCMDefaults_DI( CM_DEFS cfg )
		{
			m_DICMConfig[0] = 0;
			m_DICMConfig[1] = 0;
			m_DICMConfig[2] = 0;
			m_DICMConfig[3] = 0;

			switch (cfg)
			{
				case CM_DEFS.SE:
				case CM_DEFS.SCHAMBER:
					break;

				case CM_DEFS.SL:
					// Because the mask was just zeroed, the OR leaves exactly 0x20 in
					// m_DICMConfig[0].
					m_DICMConfig[0] |= 0x20;	// C1D4 is RampToSPEn
					break;
			}
		}


		/// <summary>
		/// Entry point for factory defaults by model. FACTORY goes to its own loader; every other
		/// value sets the chamber model and then runs each section loader with the same cfg.
		/// </summary>
		public void LoadDefaults(DISPLAY_DEFS cfg /*system code*/)
		{
			if (cfg == DISPLAY_DEFS.FACTORY)
			{
				LoadDefaults_FACTORY();
			}
			else
			{
				// A DISPLAY_DEFS value other than SE, SL or SCHAMBER leaves m_ChamberModel as it
				// was, while the loaders below still run with that value.
				switch (cfg)
				{
					case DISPLAY_DEFS.SE:
						m_ChamberModel = CHAMBER_MODEL.SE;
						break;
					case DISPLAY_DEFS.SL:
						m_ChamberModel = CHAMBER_MODEL.SL;
						break;
					case DISPLAY_DEFS.SCHAMBER:
						m_ChamberModel = CHAMBER_MODEL.SCHAMBER;
						break;
				}

				LoadDefaults_OPT(cfg);
				LoadDefaults_RFG(cfg);		// refrigeration system
				LoadDefaults_AI(cfg);		// analog input
				LoadDefaults_AO(cfg);		// analog output
				LoadDefaults_DI_Type(cfg);
				LoadDefaults_SE(cfg);
				LoadDefaults_PLC(cfg);
				LoadDefaults_IC(cfg);

				LoadDefaults_DO(cfg);		// digital output

				LoadDefaults_SYSPARAMS(cfg); // sys parameters
				LoadDefaults_CTRLPARAMS(cfg); // control parameters
				LoadDefaults_CIO(cfg);		// chamber config

				LoadDefaults_SRV(cfg);
				LoadDefaults_XDCR(cfg);
				LoadDefaults_DRC(cfg);
				LoadDefaults_SOL(cfg);
				LoadDefaults_PRG(cfg);
				LoadDefaults_MAN(cfg);
				LoadDefaults_PW(cfg);
				LoadDefaults_TA(cfg);
			}

			// Evaluated last, after every loader, and also for FACTORY, so the flag reflects
			// whatever configuration is in place when this returns.
			m_IndependentHumidityCooling = CheckIndCoolMode();
		}


		private void LoadDefaults_FACTORY()
		{
		}

	
		/// <summary>
		/// Settings shared by all models are written first and the switch then overrides per model;
		/// a field assigned in only one case, such as control or sysMon, keeps the shared value for
		/// the other models.
		/// </summary>
		private void LoadDefaults_OPT( DISPLAY_DEFS cfg )
		{

			m_SPDConfig.allwaysSet = true;
			m_SPDConfig.altitude = false;
			m_SPDConfig.cascade = true;
			m_SPDConfig.chan2 = 0;
			m_SPDConfig.chan3 = 0;
			m_SPDConfig.cmInst = 1;
			m_SPDConfig.control = COOLING_MODE.CUSTOM; ;
			m_SPDConfig.humidity = true;
			m_SPDConfig.killTB = false;
			m_SPDConfig.mechAST = 0;					// mechanical <-> electronic AST: 0x00 == mechanical; 0x01 == electronic
			m_SPDConfig.noCool = false;					// no precool flag: false == use if necessary; true == never use precool
			m_SPDConfig.powerSave = true;
			m_SPDConfig.ptc = true;						// perfrom the initial 5 minute SOAK: false == perform; true == do not perform
			m_SPDConfig.purge = true;					// HUMIDITY OPTION: FALSE / TRUE === PURGE PROMPT / NOT		  
			m_SPDConfig.retroEnabled = 0;				// retrodeveloped unit: 0x00 == not retrodev; 0x01 == retrodev
			m_SPDConfig.staging = 0;					// includes battleshort and ambient start: 0x08 == ambient start; 0x04 == battleshort
			m_SPDConfig.stopDelay = 4;					// stop delay for ambient stop satge
			m_SPDConfig.sysMon = true;					// send system monitor info to SysMon
			m_SPDConfig.sysMonStop = true;				// send system monitor info to SysMon
			m_SPDConfig.taInst = 0;						// TA installed: false == not installed
			m_SPDConfig.taStop = true;					// ambient stop stage is TA
			m_SPDConfig.xdrInst = false;				// XDR instelled: false == XDR display / true == hstsv display

			m_SeParams.coolThrotLim = -40.0f;
			m_SeParams.machTimeOut = 120;

			m_strTBusPort = "COM3";
			m_strIOPort = "COM1";
			m_fHighTempOpLim = 180.0f;
			m_bRS232 = false;
			m_bRS485 = false;
			m_bGPIB = true;

			m_HUDOptions.contrast = 128;
			m_HUDOptions.brightness = 128;

			// cmcfg, loHum and waterLev are set only inside the cases, so a model not listed here
			// leaves them unchanged, while xdrInst stays at the false written above.
			switch (cfg)
			{
				case DISPLAY_DEFS.SE:
					m_SPDConfig.cmcfg = 0;                     // CM configuration
					m_SPDConfig.loHum = false;                 // low humidity operation in effect: false == 10 to 98%; true == operating low humidity (3 to 98%)
					m_SPDConfig.waterLev = true;				// water level control only (so no liquid N2)
					m_SPDConfig.xdrInst = true;						// XDR instelled: 0x00 / false == not installed
					break;

				// condition all parameters to SL values
				case DISPLAY_DEFS.SL:
					m_SPDConfig.cmcfg = 0;
					m_SPDConfig.loHum = true;
					m_SPDConfig.waterLev = false;
					m_SPDConfig.xdrInst = true;
					break;

				case DISPLAY_DEFS.SCHAMBER:
					m_SPDConfig.cmcfg = 2;
					m_SPDConfig.control = COOLING_MODE.SL;
					m_SPDConfig.loHum = false;
					m_SPDConfig.waterLev = false;
					m_SPDConfig.xdrInst = false;
					m_SPDConfig.sysMon = false;                // send system monitor info to SysMon
					m_SPDConfig.sysMonStop = false;            // send system monitor info to SysMon
					break;
			}
		}

		/// <summary>
		/// Refrigeration defaults: temperature limits and compressor timers for all four CMs,
		/// transducer info cleared for 4 x 8 channels, then per-model compressor assignments.
		/// </summary>
		private void LoadDefaults_RFG( DISPLAY_DEFS cfg )
		{
			int i, j;

			for (i = 0; i < 4; i++)	// transducer config
			{
				m_RefrigTempLimits[i].lsTemp = 130.0f;
				m_RefrigTempLimits[i].hsTemp = 116.0f;
			}

			for (i = 0; i < 4; i++)
			{
				for (j = 0; j < 8; j++)
				{
					m_XdcrConfig[i][j].info = "";	// channel guide
				}

				m_RFConfig.HSStartToStartCfg[i] = 0;
				m_RFConfig.LSStartToStartCfg[i] = 0;
				m_RFConfig.HSCpsrTimeoutCfg[i] = 0;
				m_RFConfig.LSCpsrTimeoutCfg[i] = 0;
			}

			// Only the first four transducer channels of CM 0 get localized names; the rest stay
			// empty from the loop above.
			m_XdcrConfig[0][0].info = Lang.GetString("XDCR_NAMES1");	// channel guide
			m_XdcrConfig[0][1].info = Lang.GetString("XDCR_NAMES2");	// hot gas line
			m_XdcrConfig[0][2].info = Lang.GetString("XDCR_NAMES3");
			m_XdcrConfig[0][3].info = Lang.GetString("XDCR_NAMES4");	

			m_RFConfig.PumpdownOnPoint = 30.0f;
			m_RFConfig.PumpdownOffPoint = 10.0f;

			// Starts at 1 because entry 0 of hscpsr, lscpsr and onpoint is set per model in the
			// switch below; a model not listed there leaves entry 0 unchanged.
			for (i = 1; i < 4; i++) 
			{
				m_RFConfig.hscpsr[i] = 0;
				m_RFConfig.lscpsr[i] = 0;
				m_RFConfig.onpoint[i] = 0;
			}

			m_ThermotrimmerConfig.bPowerSave = false;
			m_ThermotrimmerConfig.bThermotrimmer = false;
			m_ThermotrimmerConfig.cm = 0;
			m_ThermotrimmerConfig.offTemp = 0.0f;
			m_ThermotrimmerConfig.offThrottle = 0.0f;
			m_ThermotrimmerConfig.onTemp = 0.0f;
			m_ThermotrimmerConfig.onThrottle = 0.0f;
			m_ThermotrimmerConfig.output = 0;
			m_ThermotrimmerConfig.output2 = 0;

			m_HSTripDelay = 120;

			switch (cfg)
			{
				case DISPLAY_DEFS.SE:
					m_RFConfig.bScroll = true;								// chamber is wet chamber: deafult == true
					m_DRC.drcEnabled = true;								// digital controller installed
					m_RFConfig.auxcoolOut = RTD_FILE_VERSION;				// digital output for aux cooling
					m_RFConfig.auxcoolCM = 0x00;							// output line for aux cooling
					m_RFConfig.hscpsr[0] = 17;				// high side compressor 1
					m_RFConfig.lscpsr[0] = 20;				// low side compressor 1
					m_RFConfig.onpoint[0] = 0;				// check bypass valve
					m_RFConfig.mode = 2;									// config mode methodology: Modes = 0,1,2 0 for cpsr config, 1 = side config, 2 = system config;

					break;

				case DISPLAY_DEFS.SL:
					m_RFConfig.bScroll = true;		// chamber is wet chamber: deafult == true
					m_DRC.drcEnabled = false;		// digital controller not installed
					m_RFConfig.auxcoolOut = RTD_FILE_VERSION;		// digital output for aux cooling
					m_RFConfig.auxcoolCM = 0x00;	// output line for aux cooling
					m_RFConfig.hscpsr[0] = 17;		// high side compressor 1
					m_RFConfig.lscpsr[0] = 20;		// low side compressor 1
					m_RFConfig.onpoint[0] = 0;		// check bypass valve
					m_RFConfig.mode = 2;			// config mode methodology: Modes = 0,1,2 0 for cpsr config, 1 = side config, 2 = system config;
					break;

				case DISPLAY_DEFS.SCHAMBER:
					m_RFConfig.bScroll = false;						// chamber is wet chamber: deafult == true
					m_DRC.drcEnabled = false;						// digital controller not installed
					m_RFConfig.auxcoolOut = 0x08;					// aux cool fan -- DO #8
					m_RFConfig.auxcoolCM = 0x00;					// output line for aux cooling, that being CM line 0
					m_RFConfig.hscpsr[0] = 0;				// high side compressor 1
					m_RFConfig.lscpsr[0] = 0;				// low side compressor 1
					m_RFConfig.onpoint[0] = 0;				// check bypass valve
					m_RFConfig.mode = 2;							// config mode methodology: Modes = 0,1,2 0 for cpsr config, 1 = side config, 2 = system config;
					break;
			}
		}

		/// <summary>
		/// m_chTempChar is set before the channels because each temperature channel copies it into
		/// nUnitsChar; char is a value type, so changing m_chTempChar later does not update
		/// channels already loaded.
		/// </summary>
		private void LoadDefaults_AI( DISPLAY_DEFS cfg )
		{
			m_chTempChar = 'C';	// units type, 'C' or 'F'
		
			//*** Air Temperature channel settings
			m_AIConfig[0].nControlMode = CTRLMODE.HEAT_COOL;
			m_AIConfig[0].nPTCStatus = CTRLTYPE.AIR;
			// Air and load channels share this limit pair; the sensor channels 4 to 7 of SE and SL
			// use the wider -51200 to 102400 pair.
			m_AIConfig[0].fProgLimitLow = -22272;
			m_AIConfig[0].fProgLimitHigh = 48896;
			m_AIConfig[0].nType = (byte)JalreRo.TYPE.SENSOR;
			m_AIConfig[0].nPrecision = 0;
			m_AIConfig[0].nUnits = (uint)UNITS.TEMPERATURE;
			m_AIConfig[0].nSourceInput = 0;
			m_AIConfig[0].nSourceCM = 0;
			m_AIConfig[0].nRefInput = 0;
			m_AIConfig[0].nRefCM = 0;
			m_AIConfig[0].nRefPV = 0x02;
			m_AIConfig[0].nAvgFactor = 0;
			m_AIConfig[0].nUnitsChar = m_chTempChar;
			
			// m_nSignalType is indexed by physical input, not by channel: air uses [0][0], load
			// [0][1], channel 4 [0][2], discharge line [0][3] and supply valve [0][6].
			m_nSignalType[0][0] = 1;
			m_AIConfig[0].name = Lang.GetString("SE_CHANNAME1");
			m_AIConfig[0].units = "°C";

			
			//*** Humidity channel settings
			m_AIConfig[1].nType = (byte)JalreRo.TYPE.HUMIDITY;
			m_AIConfig[1].nControlMode = CTRLMODE.HEAT_COOL;
			m_AIConfig[1].fProgLimitLow = 0;
			m_AIConfig[1].fProgLimitHigh = 25600;
			m_AIConfig[1].nPrecision = 0;
			m_AIConfig[1].nUnits = (uint)UNITS.HUMIDITY;
			m_AIConfig[1].nSourceInput = 8;
			m_AIConfig[1].nSourceCM = 0;
			m_AIConfig[1].nRefInput = 0;
			m_AIConfig[1].nRefCM = 0;
			m_AIConfig[1].nRefPV = 0;
			m_AIConfig[1].nPTCStatus = CTRLTYPE.HUM;
			m_AIConfig[1].nAvgFactor = 0;
			m_AIConfig[1].nUnitsChar = ' ';
			m_nSignalLow[0][0]  = 0;
			m_nSignalHigh[0][0] = 100;
			m_AIConfig[1].name = Lang.GetString("SE_CHANNAME2");
			m_AIConfig[1].units = "%";

			//*** Load Temperature channel settings
            m_AIConfig[2].nType = (byte)JalreRo.TYPE.SENSOR;
            m_AIConfig[2].nSourceInput = 1;
		    m_AIConfig[2].nControlMode = CTRLMODE.HEAT_COOL;
			m_AIConfig[2].nPTCStatus = CTRLTYPE.LOAD;
			m_AIConfig[2].nPrecision = 0;
			m_AIConfig[2].nUnits = (uint)UNITS.TEMPERATURE;
			m_AIConfig[2].nSourceInput = 1;
			m_AIConfig[2].nSourceCM = 0;
			m_AIConfig[2].nRefInput = 0;
			m_AIConfig[2].nRefCM = 0;
			m_AIConfig[2].nRefPV = 0;
			m_AIConfig[2].fProgLimitLow = -22272;
			m_AIConfig[2].fProgLimitHigh = 48896;
			m_AIConfig[2].nAvgFactor = 0;
			m_AIConfig[2].nUnitsChar = m_chTempChar;
			m_nSignalType[0][1] = 1;

			m_AIConfig[2].name = Lang.GetString("SE_CHANNAME3");
			m_AIConfig[2].units = "°C";

			// not used
			m_AIConfig[3].nType = (byte)JalreRo.TYPE.UNUSED;
			m_AIConfig[3].name = Lang.GetString("SE_CHANNAME4");
			m_AIConfig[3].units = "";

		
			// Channels 0 to 3 are the same for every model; only channels 4 to 11 and the info
			// labels differ here. The default branch also catches any model not listed.
			switch (cfg)
			{
				case DISPLAY_DEFS.SE:
				case DISPLAY_DEFS.SL:
					//*** Max Air Temp channel settings
					m_AIConfig[4].nType = (byte)JalreRo.TYPE.SENSOR;
					m_AIConfig[4].name = Lang.GetString("SE_CHANNAME5");
					m_AIConfig[4].nPrecision = 0;
					m_AIConfig[4].nUnits = (uint)UNITS.TEMPERATURE;
					m_AIConfig[4].nSourceInput = 2;
					m_AIConfig[4].nSourceCM = 0;
					m_AIConfig[4].nRefInput = 2;
					m_AIConfig[4].nRefCM = 0;
					m_AIConfig[4].nControlMode = CTRLMODE.HEAT;
					m_AIConfig[4].nRefPV = 0;
					m_AIConfig[4].nPTCStatus = CTRLTYPE.NONE;
					m_AIConfig[4].fProgLimitLow = -51200;
					m_AIConfig[4].fProgLimitHigh = 102400;
					m_AIConfig[4].nAvgFactor = 0;
					m_AIConfig[4].nUnitsChar = m_chTempChar;
					m_nSignalType[0][2] = 1;
					m_AIConfig[4].units = "°C";

					//*** Min Air Temp channel settings
					m_AIConfig[5].nType = 5;
					m_AIConfig[5].name = Lang.GetString("SE_CHANNAME6");
					m_AIConfig[5].nPrecision = 0;
					m_AIConfig[5].nUnits = (uint)UNITS.TEMPERATURE;
					m_AIConfig[5].nSourceInput = 2;
					m_AIConfig[5].nSourceCM = 0;
					m_AIConfig[5].nRefInput = 0;
					m_AIConfig[5].nRefCM = 0;
					m_AIConfig[5].nControlMode = CTRLMODE.HEAT;
					m_AIConfig[5].nRefPV = 0;
					m_AIConfig[5].nPTCStatus = CTRLTYPE.NONE;
					m_AIConfig[5].fProgLimitLow = -51200;
					m_AIConfig[5].fProgLimitHigh = 102400;
					m_AIConfig[5].nAvgFactor = 0;
					m_AIConfig[5].nUnitsChar = ' ';
					m_AIConfig[5].units = "°C";

					//*** Supply Valve channel settings
					m_AIConfig[6].nType = (byte)JalreRo.TYPE.SENSOR;
					m_AIConfig[6].name = Lang.GetString("SE_CHANNAME7");
					m_AIConfig[6].nPrecision = 0;
					m_AIConfig[6].nUnits = (uint)UNITS.TEMPERATURE;
					m_AIConfig[6].nSourceInput = 6;
					m_AIConfig[6].nSourceCM = 0;
					m_AIConfig[6].nRefInput = 0;
					m_AIConfig[6].nRefCM = 0;
					m_AIConfig[6].nControlMode = CTRLMODE.COOL;
					m_AIConfig[6].nRefPV = 0;
					m_AIConfig[6].nPTCStatus = CTRLTYPE.NONE;
					m_AIConfig[6].fProgLimitLow = -51200;
					m_AIConfig[6].fProgLimitHigh = 102400;
					m_AIConfig[6].nAvgFactor = 0;
					m_AIConfig[6].nUnitsChar = m_chTempChar;
					m_nSignalType[0][6] = 1;
					m_AIConfig[6].units = "°C";

					//*** Discharge Line channel settings
					m_AIConfig[7].nType = (byte)JalreRo.TYPE.SENSOR;
					m_AIConfig[7].name = Lang.GetString("SE_CHANNAME8");
					m_AIConfig[7].nPrecision = 0;
					m_AIConfig[7].nUnits = (uint)UNITS.TEMPERATURE;
					m_AIConfig[7].nSourceInput = 3;
					m_AIConfig[7].nSourceCM = 0;
					m_AIConfig[7].nRefInput = 0;
					m_AIConfig[7].nRefCM = 0;
					m_AIConfig[7].nControlMode = CTRLMODE.HEAT;
					m_AIConfig[7].nRefPV = 0;
					m_AIConfig[7].nPTCStatus = CTRLTYPE.NONE;
					m_AIConfig[7].fProgLimitLow = -51200;
					m_AIConfig[7].fProgLimitHigh = 102400;
					m_AIConfig[7].nAvgFactor = 0;
					m_AIConfig[7].nUnitsChar = m_chTempChar;
					m_nSignalType[0][3] = 1;
					m_AIConfig[7].units = "°C";

					// Channel Guide labels
					m_AIConfig[0].info = Lang.GetString("SE_CHAN_INFO1");	// Chamber Air
					m_AIConfig[1].info = Lang.GetString("SE_CHAN_INFO2");	// Relative Humidity
					m_AIConfig[2].info = Lang.GetString("SE_CHAN_INFO3");	// Load 1
					m_AIConfig[3].info = Lang.GetString("SE_CHAN_INFO4");	// unused
					m_AIConfig[4].info = Lang.GetString("SE_CHAN_INFO5");   // high heat temp
					m_AIConfig[5].info = Lang.GetString("SE_CHAN_INFO6");   // hotgas temp
					m_AIConfig[6].info = Lang.GetString("SE_CHAN_INFO7");   // liquid line
					m_AIConfig[7].info = Lang.GetString("SE_CHAN_INFO8");   // cold plate
					m_AIConfig[8].info = Lang.GetString("SE_CHAN_INFO9");   // Tair set point
					m_AIConfig[9].info = Lang.GetString("SE_CHAN_INFO10");	// Hum set point
					m_AIConfig[10].info = Lang.GetString("SE_CHAN_INFO11");	// Pc set point
					m_AIConfig[11].info = Lang.GetString("SE_CHAN_INFO12");	// unused
					break;


				case DISPLAY_DEFS.SCHAMBER:
				default:
					//*** Unused Input #5 channel settings
					m_AIConfig[4].nControlMode = CTRLMODE.HEAT_COOL;
					m_AIConfig[4].nPTCStatus = CTRLTYPE.NONE;
					m_AIConfig[4].fProgLimitLow = -22272;
					m_AIConfig[4].fProgLimitHigh = 48896;
					m_AIConfig[4].nType = (byte)JalreRo.TYPE.SENSOR;
					m_AIConfig[4].nPrecision = 0;
					m_AIConfig[4].nUnits = (uint)UNITS.TEMPERATURE;
					m_AIConfig[4].nSourceInput = 0;
					m_AIConfig[4].nSourceCM = 0;
					m_AIConfig[4].nRefInput = 0;
					m_AIConfig[4].nRefCM = 0;
					m_AIConfig[4].nRefPV = 0;
					m_AIConfig[4].nAvgFactor = 0;
					m_AIConfig[4].nUnitsChar = m_chTempChar;
					// Writes the same entry the air channel already set, with the same value,
					// rather than a slot of its own.
					m_nSignalType[0][0] = 1;
					m_AIConfig[4].name = Lang.GetString("SE_CHANNAME5");
					m_AIConfig[4].units = "°C";

					//*** Unused Input #6 channel settings
					m_AIConfig[5].nType = (byte)JalreRo.TYPE.UNUSED;
					m_AIConfig[5].name = Lang.GetString("SE_CHANNAME6");
					m_AIConfig[5].units = "";

					//*** Unused Input #7 channel settings
					m_AIConfig[6].nType = (byte)JalreRo.TYPE.UNUSED;
					m_AIConfig[6].name = Lang.GetString("SE_CHANNAME7");
					m_AIConfig[6].units = "";

					//*** Unused Input #8 channel settings
					m_AIConfig[7].nType = (byte)JalreRo.TYPE.UNUSED;
					m_AIConfig[7].name = Lang.GetString("SE_CHANNAME8");
					m_AIConfig[7].units = "";


					// Channel Guide labels
					m_AIConfig[0].info = "";	// Chamber Air
					m_AIConfig[1].info = "";	// Relative Humidity
					m_AIConfig[2].info = "";	// Load 1
					m_AIConfig[3].info = "";	// unused
					m_AIConfig[4].info = "";	// Aux 1
					m_AIConfig[5].info = "";	// Aux 2
					m_AIConfig[6].info = "";	// Aux 3
					m_AIConfig[7].info = "";	// Aux 4
					m_AIConfig[8].info = "";
					m_AIConfig[9].info = "";
					m_AIConfig[10].info = "";
					m_AIConfig[11].info = "";
					break;
			}
		

			//*** Unused Input #9 channel settings
			m_AIConfig[8].name = Lang.GetString("SE_CHANNAME9");
			m_AIConfig[8].nType = (byte)JalreRo.TYPE.UNUSED;
			m_AIConfig[8].units = "";

			//*** Unused Input #10 channel settings
			m_AIConfig[9].name = Lang.GetString("SE_CHANNAME10");
			m_AIConfig[9].nType = (byte)JalreRo.TYPE.UNUSED;
			m_AIConfig[9].units = "";

			//*** Unused Input #11 channel settings
			m_AIConfig[10].nType = (byte)JalreRo.TYPE.UNUSED;
			m_AIConfig[10].name = Lang.GetString("SE_CHANNAME11");
			m_AIConfig[10].units = "";

			//*** Unused Input #12 channel settings
			m_AIConfig[11].nType = (byte)JalreRo.TYPE.UNUSED;
			m_AIConfig[11].name = Lang.GetString("SE_CHANNAME12");
			m_AIConfig[11].units = "";

			//*** Unused Inputs #13 - #48 channel settings
			for (byte i = 12; i < 48; i++)
			{
				m_AIConfig[i].nType = (byte)JalreRo.TYPE.UNUSED;
				m_AIConfig[i].name = Lang.GetString("MONITOR") + (i - 11).ToString();
				m_AIConfig[i].nUnitsChar = ' ';
				m_AIConfig[i].nUnits = (uint)UNITS.NONE;
				m_AIConfig[i].units = "";
				m_AIConfig[i].info = "";
			}

			// Aux names are 1-based, so index 0 becomes "AUX 1".
			for (byte i = 0; i < RTD_FILE_VERSION; i++)
			{
				m_AuxConfig[i].name = "AUX " + (i + 1).ToString();
			}
		}


		/// <summary>
		/// Every analog output is reset and given localized info from SE_AO_INFO1 onward, then only
		/// outputs 0 and 1 get nonzero settings, the same for every model; the array needs at least
		/// two entries.
		/// </summary>
		private void LoadDefaults_AO( DISPLAY_DEFS cfg )
		{
			for (int i = 0; i < m_AOutConfig.Length; i++)
			{
				m_AOutConfig[i].averaging = 0;
				m_AOutConfig[i].channel = 0;
				m_AOutConfig[i].limitHigh = 0;
				m_AOutConfig[i].limitLow = 0;
				m_AOutConfig[i].variable = 0;
				m_AOutConfig[i].type = 0;		
				m_AOutConfig[i].info = Lang.GetString(string.Format("SE_AO_INFO{0:D}", i + 1));
			}

			m_AOutConfig[0].variable = 1;
			m_AOutConfig[0].channel = 0;
			m_AOutConfig[0].type = 0;
			m_AOutConfig[0].averaging = 0;
			m_AOutConfig[0].limitLow = -100;
			m_AOutConfig[0].limitHigh = 200;

			m_AOutConfig[1].variable = 1;
			m_AOutConfig[1].channel = 1;
			m_AOutConfig[1].type = 0;
			m_AOutConfig[1].averaging = 0;
			m_AOutConfig[1].limitLow = 0;
			m_AOutConfig[1].limitHigh = 100;
		}


		/// <summary>
		/// Clears every DI type, transition type and transition logic entry, then applies SL's two
		/// types. FindDemandConfigs must stay last, since the demand flags are derived from the
		/// types written here.
		/// </summary>
		private void LoadDefaults_DI_Type( DISPLAY_DEFS cfg )
		{
			for (int i = 0; i < m_DIConfig.Length; i++)
			{
				for (int j = 0; j < m_DIConfig[i].Length; j++)
				{
					m_DIConfig[i][j].type = 0;
					m_DIConfig[i][j].info = "";
				}
			}

			for (int i = 0; i < m_TransDIConfig.Length; i++)
			{
				for (int j = 0; j < m_TransDIConfig[i].Length; j++)
				{
					m_TransDIConfig[i][j].type = 0;
					m_TransDIConfig[i][j].info = "";
				}
			}

			for (int i = 0; i < m_DITransLogic.Length; i++)
			{
				m_DITransLogic[i] = 0;
			}

			switch (cfg)
			{
				case DISPLAY_DEFS.SL:
					m_DIConfig[0][4].type = 8;
					m_DIConfig[0][5].type = 1;
					break;

				// Default sits with SE and SCHAMBER, so any unlisted model keeps all DI types at
				// 0.
				default:
				case DISPLAY_DEFS.SE:
				case DISPLAY_DEFS.SCHAMBER:
					break;
			}

			FindDemandConfigs();
		}

        /// <summary>
        /// Sets m_CpsrDemandConfig and m_CircDemandConfig to 1 when at least one DI has a
        /// compressor demand type (10 or 11) or circulation type (17); they are flags, not counts.
        /// Public so it can be rerun after DI types change. With SL defaults (types 8 and 1) both
        /// flags end at 0.
        /// </summary>
        public void FindDemandConfigs()
        {
            // count the demand configs
            int cpsrCount = 0;
            int circulationCount = 0;
		    // The scan is fixed at CM 0 to 3 and inputs 0 to 5, regardless of the array lengths
		    // used when clearing; inputs beyond index 5 never set a flag, and m_DIConfig needs at
		    // least 4 rows of 6.
		    for (int i = 0; i < 4; i++)
		    {
			    for (int j = 0; j < 6; j++)
			    {
				switch (m_DIConfig[i][j].type)
				{
					case 10:
					case 11:
						++cpsrCount;
						break;
					case 17:
						++circulationCount;
						break; 
					default:
						break;
				}
			}
		}

            // demand configs are configured
            m_CpsrDemandConfig = (byte)(cpsrCount > 0 ? 1 : 0);

            m_CircDemandConfig = (byte)(circulationCount > 0 ? 1 : 0);
        }


		/// <summary>
		/// All RTD_FILE_VERSION events are zeroed first, so only the slots set below differ per
		/// model; slots 0 to 3 stay zero for every model.
		/// </summary>
		private void LoadDefaults_SE( DISPLAY_DEFS cfg )
		{
			int i;

			for (i = 0; i < RTD_FILE_VERSION; i++)
			{
				m_SysEvents[i].channel = 0;
				m_SysEvents[i].variable = 0;
				m_SysEvents[i].logic = 0;
				m_SysEvents[i].lowlim = 0;
				m_SysEvents[i].highlim = 0;
			}

			switch (cfg)
			{

				case DISPLAY_DEFS.SE:
					// T1 low limit & high limit
					m_SysEvents[4].channel = 1;
					m_SysEvents[4].variable = 2;
					m_SysEvents[4].logic = 1;	//NORMALLY_OPEN
					m_SysEvents[4].lowlim = -95.0f;
					m_SysEvents[4].highlim = -100.0f;

					// T1 high limit
					m_SysEvents[5].channel = 1;
					m_SysEvents[5].variable = 0;
					m_SysEvents[5].logic = 1;
					m_SysEvents[5].lowlim = 0.0f;
					m_SysEvents[5].highlim = -5.0f;
					break;

				case DISPLAY_DEFS.SL:
					// low temp limit
					m_SysEvents[4].channel = 1;
					m_SysEvents[4].variable = 2;
					m_SysEvents[4].logic = 1;
					m_SysEvents[4].lowlim = -95.0f;
					m_SysEvents[4].highlim = -100.0f;

					m_SysEvents[5].channel = 6;
					m_SysEvents[5].variable = 0;
					m_SysEvents[5].logic = 1;
					m_SysEvents[5].lowlim = 125.0f;
					m_SysEvents[5].highlim = 160.0f;

					m_SysEvents[6].channel = 6;
					m_SysEvents[6].variable = 0;
					m_SysEvents[6].logic = 1;
					m_SysEvents[6].lowlim = 125.0f;
					m_SysEvents[6].highlim = 200.0f;
					break;

				case DISPLAY_DEFS.SCHAMBER:
					m_SysEvents[4].channel = 1;
					m_SysEvents[4].variable = 0;
					m_SysEvents[4].logic = 1;
					m_SysEvents[4].lowlim = 0.0f;
					m_SysEvents[4].highlim = -5.0f;
					break;

				default:
				// LoadDefaults routes FACTORY elsewhere before this is reached, so here it only
				// shares the default path and leaves the events zeroed.
				case DISPLAY_DEFS.FACTORY:
					break;
			}
		}


		/// <summary>
		/// Resets every PLC config entry and every event status flag, the same for all models.
		/// </summary>
		private void LoadDefaults_PLC( DISPLAY_DEFS cfg )
		{
			for( int i = 0; i < m_PLCConfig.Length; ++i )
			{
				m_PLCConfig[i].cfg = 0;
				m_PLCConfig[i].info = "";
			}

			for( int i = 0; i < m_PLCEventStatus.Length; ++i )
			{
				m_PLCEventStatus[i] = false;
			}
		}
	}	// Config
} // JalreRo
