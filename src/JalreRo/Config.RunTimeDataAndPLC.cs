using System;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using GarsaRex;
using GarsaRex.Globalization;

namespace JalreRo
{
	/// <summary>
	/// The Configuration class stores system configuration (CFG file) and
	/// run time data (RTD file) and provides for saving, and retrieving
	/// configuration data between power cycles.  It also provides all
	/// configuration information needed at boot time.  As this class is
	/// updated with new garsarexsr.om versions, correlate the version of the two.
	/// </summary>
	public partial class Config
	{

		/// <summary>
		/// Reads the configuration file. The read order is the file layout: a field moved or
		/// skipped shifts every field after it. Fields added later sit at the end behind
		/// fileVersion checks so older files still load. Any exception loads the SCHAMBER defaults,
		/// calls SaveConfig and returns false.
		/// </summary>
		private bool CfgFromDisk(string strFile)
		{
			bool success = true;

			try
			{
				int fileVersion;

				using ( FileStream stream = new FileStream( m_strDataRoot + strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
				{
					stream.Seek( 0, SeekOrigin.Begin );

					using ( BinaryReader br = new BinaryReader( stream ) )
					{
						// The leading flag word is skipped without being checked. The second word
						// is the version that gates the trailing fields.
						br.ReadUInt32();	// Byte flag
						fileVersion = br.ReadInt32();

						m_RFConfig.Read( br );
						m_AuxCoolParams.Read( br );
						m_SPDConfig.Read( br );
						m_PwrFail.Read( br );
						m_SeParams.Read( br );
						m_DRC.Read( br );
						m_AOutCalData.Read( br );
						m_CompIO.Read( br );
						m_HumRange.Read( br );

						m_ThermotrimmerConfig.Read( br );
						m_NetworkCfg.Read( br );

						m_nSerialNum = br.ReadUInt32();
						m_AtmPress = br.ReadInt16();
						m_nProgramDeviations = br.ReadInt32();
						m_chTempChar = br.ReadChar();			// switch to F or C (C 0 or F 1)
						m_AccessLevel = (ACCESSLEVEL)br.ReadInt32();
						m_fHighTempOpLim = br.ReadSingle();
						m_nLightAutoOff = br.ReadUInt32();
						m_bNeedStopConfirmation = br.ReadBoolean();
						m_bUseMultipleParamGroups = br.ReadBoolean();

						//Regenerate cascade parameters
						m_CpsrDemandConfig = br.ReadByte();
						m_HSTripDelay = br.ReadUInt32();

						//Regenerate Defrost Parameters
						m_CircDemandConfig = br.ReadByte();

						m_ChamberModel = (CHAMBER_MODEL)br.ReadInt32();
						if ( m_ChamberModel == CHAMBER_MODEL.XATSS )
						{
							// export 3.0 initialization values to PV1 and PV2 - cast doubles to int
							XATSS_DELAY_TIME = (int)m_HumRange.highLim;
							XATSS_TEMPOFFSET = (int)m_HumRange.lowLim;
						}

						m_strTBusPort = br.ReadString();
						m_strIOPort = br.ReadString();

						//CTRL_PARAMS
						int i;
						// Each loop count below is part of the file layout; changing one changes
						// where every later field is read from.
						for(i=0;i<24;i++)
							m_CtrlParamSetup[i].Read( br );

						// PROCESSALARM
						int j;
						for(j=0;j<36;j++)
							m_ProcessAlarms[j].Read( br );

						//Temp Limits
						int k;
						for(k=0;k<4;k++)
							m_RefrigTempLimits[k].Read( br );

						//Compressor Calibration Tables
						int l;
						for(l=0;l<12;l++)
							m_PVCalTable[l].Read( br );

						int m;
						//Saved Parameter Group Information
						for(m=0;m<4;m++)
							m_SavedCtlParams[m].Read( br );
						 //Saved Output Information
						int n;
						for(n=0;n<24;n++)
							m_SavedOutputs[n] = br.ReadInt32();
						//Save Command Compatibility
						int o;
						for(o=0;o<3;o++)
							m_nCmdCompat[o] = (GarsaRex.ComputerIO.CIO_CMD_COMPAT)br.ReadInt32();
						//User Defined Password
						int p;
						for(p=0;p<6;p++)
							m_Passwords[p] = br.ReadString();
						//Program Information
						int q;
						for(q=0;q<10;q++)
							m_strProgramSlots[q] = br.ReadString();
						//Test Information
						int r;
						for(r=0;r<25;r++)
							m_strTestSlots[r] = br.ReadString();
						//Auxcool Config Selections
						int s;
						for(s=0;s<RTD_FILE_VERSION;s++)
							m_AuxConfig[s].Read( br );
						//Programmable Logic Config Selections
						int t;
						for(t=0;t<8;t++)
							m_PLCConfig[t].Read( br );
						//AI Channel Information
						int u;
						for(u=0;u<48;u++)
							m_AIConfig[u].Read( br );

						int v;
						for(v=0;v<8;v++)
							m_AOutConfig[v].Read( br );

						//SolenoidInformation
						int w;
						for(w=0;w<12;w++)
							m_SolInfo[w].Read( br );

						//System Events
						int x;
						for(x=0;x<RTD_FILE_VERSION;x++)
							m_SysEvents[x].Read( br );
						//Service Messages
						int y;
						for(y=0;y<8;y++)
							m_ServiceMessage[y].Read( br );
						//Control Module Digital Output Config Information
						int z, aa;
						for(z=0;z<4;z++)
							for(aa=0;aa<24;aa++)
								m_strDigOutputInfo[z][aa] = br.ReadString();

						int ab, ac;
						for(ab=0;ab<4;ab++)
							for(ac=0;ac<6;ac++)
								m_DIConfig[ab][ac].Read( br );

						FindDemandConfigs();

						int ad, ae;
						for(ad=0;ad<4;ad++)
							for(ae=0;ae<8;ae++)
								m_XdcrConfig[ad][ae].Read( br );

						// Dates are stored as DateTime tick counts. A count outside DateTime's
						// range throws here and sends the whole load to the defaults path.
						long timeCode = br.ReadInt64();
						DateTime dt = new DateTime( timeCode );
						m_LastInputCalDate = dt;

						timeCode = br.ReadInt64();
						dt = new DateTime( timeCode );
						m_LastOutputCalDate = dt;

						timeCode = br.ReadInt64();
						dt = new DateTime( timeCode );
						m_ShipDate = dt;

						m_BacklightTimeout = br.ReadUInt32();

						//COMM INTERFACE
						m_bRS232 = br.ReadBoolean();
						m_bRS485 = br.ReadBoolean();
						m_bGPIB = br.ReadBoolean();

						int af, ag;
						for(af=0;af<4;af++)
							for(ag=0;ag<8;ag++)
								m_TransDIConfig[af][ag].Read( br );
						// Unlike the typed reads above, Read returns fewer items than requested at
						// end of stream instead of throwing.
						br.Read( m_DITransLogic, 0, 4 );

						// For files older than 17, each field from here on gets a default instead
						// of being read.
						if(fileVersion >= 17)
						{
							//Network settings part 2
							m_strNetDescription = br.ReadString();
						}
						else
							m_strNetDescription = "";

						if(fileVersion >= 18)
						{
							m_bWebServerDisabled= br.ReadBoolean();
							m_bCMCompIODisabled=br.ReadBoolean();
							m_bTCPCompIODisabled=br.ReadBoolean();
						}
						else
						{
							m_bWebServerDisabled=false;
							m_bCMCompIODisabled=false;
							m_bTCPCompIODisabled=false;
						}

						if( fileVersion >= 19 )
						{
							m_Language = (LANG)br.ReadInt32();
							// This also switches the global language at once, so text looked up
							// from here on uses it.
							Lang.Language = (LANG)m_Language;
							m_HUDOptions.Read( br );
						}
						else
						{
							m_Language = LANG.ENGLISH;
							Lang.Language = LANG.ENGLISH;
							m_HUDOptions.brightness=128;
							m_HUDOptions.contrast=128;
						}

						// Fast boot flag is only present in newer files
						if( fileVersion >= 20 )
							m_bFastBoot = br.ReadBoolean();
					}
				}
			}
			catch (Exception)
			{
				LoadDefaults( DISPLAY_DEFS.SCHAMBER );
				SaveConfig();
				success=false;
			}

			return success;
		}

		/// <summary>
		/// Initializes the Garsarex run time parameter file.  If the RTD does not exist, the RTD is
		/// created and initialized with factory defaults.  If the RTD already exists and does not
		/// have valid data, the file is filled with factory defaults.
		/// </summary>
		private bool InitRunTimeData()
		{
			// A missing copy is created empty. If either copy was missing, defaults overwrite
			// both, even one that still held data, so the two copies start out identical. Always
			// returns true.
			bool bNeed2InitRTD1 = false;
			bool bNeed2InitRTD2 = false;

			m_strRTDFile = "RunTimeData.dat";
			m_strRTDFile2 = "RunTimeData2.dat";

			// if the file doesn't exist...create and initialize back to factory defaults
			if( !File.Exists( m_strDataRoot + m_strRTDFile ) )
			{
				FileStream file = new FileStream( m_strDataRoot + m_strRTDFile, FileMode.Create );
				file.Close();
				bNeed2InitRTD1 = true;
			}

			// if the file doesn't exist...create and initialize back to factory defaults
			if( !File.Exists( m_strDataRoot + m_strRTDFile2 ) )
			{
				FileStream file = new FileStream( m_strDataRoot + m_strRTDFile2, FileMode.Create );
				file.Close();
				bNeed2InitRTD2 = true;
			}

			if ( bNeed2InitRTD1 || bNeed2InitRTD2 )
			{
				// Loads defaults into RTD
				LoadRTDDefaults();
				// Stores those defaults to RTD file
				SaveRunTimeData( false );
			}
			else
				LoadRunTimeData();

			return true;
		}

		//*******************************************
		// Function: Config::SaveRunTimeData
		//
		// Purpose: Performs the duties of saving the Run Time Parameters class of data
		//
		// Artifacts: Member 'm_PowerFail' is modified, the other members are never modified.
		//
		//********************************************
		public bool SaveRunTimeData( bool shuttingdown )
		{

			// Holding the lock across both writes keeps two saves from interleaving, which would
			// break the one-partial-copy-at-most rule.
			lock( RunTimeDataFileLock )
			{
				// The flag is stored as the opposite of shuttingdown. Every routine save records a
				// failure and only a save made with shuttingdown true clears it, so a set flag
				// found at start-up means the last save was not a shutdown save.
				m_PowerFail.time = System.DateTime.Now;
				m_PowerFail.bFailed = !shuttingdown;

				// Copy 1 is always finished before copy 2 is opened, so an interruption leaves at
				// most one partial copy. If copy 1 is partial, copy 2 still holds the previous
				// full save; if copy 2 is partial, copy 1 is already complete.
				RTDToDisk ( m_strRTDFile );
				RTDToDisk ( m_strRTDFile2 );
			}

			return true;
		}

		private bool RTDToDisk( string strFile )
		{
			bool success = true;

			// The first word is 0xA5 while the body is being written and is set back to 0 only
			// after the last field, so a copy whose flag is not 0 at start-up was cut off
			// mid-write.
			uint dataValid = 0xA5;		// The file contains valid data

			try
			{
				using ( FileStream stream = new FileStream( m_strDataRoot + strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
				{
					using ( BinaryWriter bw = new BinaryWriter( stream ) )
					{
						bw.Seek( 0, SeekOrigin.Begin );
						bw.Write( dataValid );
						bw.Write( RTD_FILE_VERSION );

						// RTDFromDisk reads these fields back in exactly this order and with these
						// types.
						bw.Write( (int)m_Mode );
						bw.Write( m_iMMTimeSpan );
						bw.Write( (int)m_AttachedModule );
						bw.Write( m_bSingleStep );
						bw.Write( m_bSingleStepHolding );
						bw.Write( m_bUsingPrgParams );
						bw.Write( m_CurrentConfig );
						bw.Write( m_ProgramTime );
						bw.Write( m_ProgramTimeLeft );
						bw.Write( m_strActiveProgName );
						bw.Write( m_strRunningProgName );

						// Write the Classes
						m_RTParams.Write( bw );
						m_StopCode.Write( bw );
						m_ManModeOptions.Write( bw );
						m_PgmOptions.Write( bw );
						m_CurInterval.Write( bw );
						m_PowerFail.Write( bw );
						m_DelayedStart.Write( bw );

						// Write the Data Arrays
						int i;
						for(i=0;i<4;i++)
							m_ManModeParams[i].Write ( bw );

						int j;
						for(j=0;j<12;j++)
							bw.Write ( m_bActChannels[j] );

						int k;
						for(k=0;k<4;k++)
							bw.Write ( m_hiStageRunTime[k] );

						int l;
						for(l=0;l<4;l++)
							bw.Write ( m_loStageRunTime[l] );

						int m;
						for(m=0;m<4;m++)
							bw.Write ( m_ChRunTimer[m] );

						int n;
						for(n=0;n<8;n++)
							bw.Write ( m_SrvMsgTimeLeft[n] );

						int o;
						for(o=0;o<8;o++)
							bw.Write ( m_ServiceRTMin[o] );

						int p;
						for(p=0;p<RTD_FILE_VERSION;p++)
							bw.Write ( m_fMonitorChanData[p] );

						int q;
						for(q=0;q<RTD_FILE_VERSION;q++)
							m_PrgCtrlParams[q].Write( bw );

						int r;
						for(r=0;r<4;r++)
							bw.Write( m_bProgActChans[r] );

						int s;
						for(s=0;s<3;s++)
							bw.Write( m_nIOWatchDogTimeLeft[s] );

						m_ActivityLogSettings.Write( bw );

						dataValid = 0;   // Cleared in case a fault occurs, avoids reading bad file
						bw.Seek( 0, SeekOrigin.Begin );
						bw.Write( dataValid );
					}
				}
			}
			catch ( Exception e )
			{
				MsgBox.Show( "RTDToDisk: " + e.ToString() );
			}
			return success;
		}

		private bool LoadRunTimeData()
		{
			bool success = true;
			uint dataValid = 0;

			try
			{
				using ( FileStream stream = new FileStream( m_strDataRoot + m_strRTDFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
				{
					stream.Seek( 0, SeekOrigin.Begin );

					using ( BinaryReader br = new BinaryReader( stream ) )
					{
						// An empty or short file makes this read throw, which lands in the catch
						// and rebuilds both copies from defaults.
						dataValid = br.ReadUInt32();
					}
				}
			}
			catch ( Exception e )
			{
				MsgBox.Show( e.ToString() );

				LoadRTDDefaults();
				// Defaults are saved with shuttingdown false, so the stored copies carry bFailed
				// true even though LoadRTDDefaults_PARAMS has just cleared it.
				SaveRunTimeData( false );

				success = false;		// The file is now populated with the default settings, and in RAM.
			}

			if ( success )
			{
				// Load correct file depending on previous data validity
				if ( dataValid == 0 )
					RTDFromDisk ( m_strRTDFile );
				else
					RTDFromDisk ( m_strRTDFile2 );
			}

			return success;
		}

		/// <summary>
		/// Reads one run-time copy. Any exception, including end of file, replaces the run-time
		/// data with defaults, rewrites both copies and returns false.
		/// </summary>
		private bool RTDFromDisk( string strFile )
		{
			bool success = true;

			try
			{
				using ( FileStream stream = new FileStream( m_strDataRoot + strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None ) )
				{
					stream.Seek( 0, SeekOrigin.Begin );

					using ( BinaryReader br = new BinaryReader( stream ) )
					{
						// The version word is read and discarded. This layout has no version
						// branches, so it must match RTDToDisk field for field and in the same
						// order, or every later field is misread.
						br.ReadUInt32();	// Byte flag
						br.ReadInt32();

						// Load the non-array, non-class data
						m_Mode = (RUNMODE)br.ReadInt32();
						m_iMMTimeSpan = br.ReadInt32();
						m_AttachedModule = (UNIVERSAL_PORT_MODULES)br.ReadInt32();
						m_bSingleStep = br.ReadBoolean();
						m_bSingleStepHolding = br.ReadBoolean();
						m_bUsingPrgParams = br.ReadBoolean();
						m_CurrentConfig = br.ReadUInt32();
						m_ProgramTime = br.ReadUInt32();
						m_ProgramTimeLeft = br.ReadUInt32();
						m_strActiveProgName = br.ReadString();
						m_strRunningProgName = br.ReadString();

						// Load the classes
						m_RTParams.Read( br );
						m_StopCode.Read( br );
						m_ManModeOptions.Read( br );
						m_PgmOptions.Read( br );
						m_CurInterval.Read( br, true );
						m_PowerFail.Read( br );
						m_DelayedStart.Read( br );

						// Load the arrays
						int i;
						for(i=0;i<4;i++)
							m_ManModeParams[i].Read( br );

						int j;
						for(j=0;j<12;j++)
							m_bActChannels[j] = br.ReadBoolean();

						int k;
						for(k=0;k<4;k++)
							m_hiStageRunTime[k] = br.ReadUInt32();

						int l;
						for(l=0;l<4;l++)
							m_loStageRunTime[l] = br.ReadUInt32();

						int m;
						for(m=0;m<4;m++)
							m_ChRunTimer[m] = br.ReadUInt32();

						int n;
						for(n=0;n<8;n++)
							m_SrvMsgTimeLeft[n] = br.ReadInt32();

						int o;
						for(o=0;o<8;o++)
							m_ServiceRTMin[o] = br.ReadUInt32();

						int p;
						for(p=0;p<RTD_FILE_VERSION;p++)
							m_fMonitorChanData[p] = br.ReadSingle();

						int q;
						for(q=0;q<RTD_FILE_VERSION;q++)
							m_PrgCtrlParams[q].Read( br );

						int r;
						for(r=0;r<4;r++)
							m_bProgActChans[r] = br.ReadBoolean();

						int s;
						for(s=0;s<3;s++)
							m_nIOWatchDogTimeLeft[s] = br.ReadInt32();

						m_ActivityLogSettings.Read( br );
					}
				}
			}
			catch ( Exception e )
			{
				Console.Write( e.ToString() );

				LoadRTDDefaults();
				SaveRunTimeData( false );

				success = false;		// The file is now populated with the default settings, and in RAM.
			}

			return success;
		}

		///*******************************************
		/// Function: Config::LoadRTDDefaults
		///
		/// Purpose: Sets important system variables to factory defaults.
		///
		/// Returns: success, if everything goes well.
		///
		///********************************************
		private bool LoadRTDDefaults()
		{
			//PARAMS STRUCTURE INITIALIZATION
			LoadRTDDefaults_PARAMS();

			//MANUAL MODE DEFAULTS
			LoadRTDDefaults_MAN();

			//PROGRAM MODE DEFAULTS
			LoadRTDDefaults_PRG();

			//Set Digital Output Defaults
			LoadDefaults_IC( DISPLAY_DEFS.SE );

			//RUN TIME TIMERS INITIALIZATION
			int i;
			for(i=0;i<4;i++)
			{
				m_hiStageRunTime[i] = 0;
				m_loStageRunTime[i] = 0;
				m_ChRunTimer[i] = 0;
			}

			//EXTERNAL UNIVERSAL PORT MODULE INITIALIZATION
			m_AttachedModule = UNIVERSAL_PORT_MODULES.NONE;

			//User Configuration
			m_CurrentConfig = 0;

			//Service Message
			for(i=0;i<8;i++)
			{
				m_SrvMsgTimeLeft[i] = 0;
			}

			return true;
		}

		//*******************************************
		// Function: Config::LoadRTDDefaults_MAN
		//
		// Purpose: Loads Run Time Data Structure Manual Mode with factory defaults
		//
		//********************************************
		private void LoadRTDDefaults_MAN()
		{
			m_ManModeOptions.thermotrimmer=false;
			m_ManModeOptions.rapid_cycle=false;
			m_ManModeOptions.altitude = false;
			m_ManModeOptions.humidity = false;
			m_ManModeOptions.lowHumidity = false;
			m_ManModeOptions.paramGroup = 0;
			m_ManModeOptions.ptc = false;
			m_ManModeOptions.purge = false;
			m_ManModeOptions.refrigMode = 1;

			int i;
			for(i=0;i<RTD_FILE_VERSION;i++)
				m_ManModeOptions.aux[i] = false;
			for(i=0;i<4;i++)
			{
				m_ManModeParams[i].dev = 0;
				m_ManModeParams[i].newSetPt = 0;
				m_ManModeParams[i].rampRate = 0;
			}
		}
		//*******************************************
		// Function: Config::LoadRTDDefaults_PRG
		//
		// Purpose: Loads Run Time Data Structure Program Mode with factory defaults
		//
		//********************************************
		private void LoadRTDDefaults_PRG()
		{
			m_PgmOptions.AutoSave = 0;	    // Program
			m_PgmOptions.AutoSaveMin = 0; // Program
			m_PgmOptions.DisLine = 0;	  //do not display history line --Program
			m_PgmOptions.filename = "";
			m_PgmOptions.GraphType = 0;   //line graph               --Program
			m_strActiveProgName = "";
			m_strRunningProgName = "";

			//BOOLEAN VARIABLES INITIALIZATION
			m_bSingleStep = false;
			m_bSingleStepHolding = false;
			m_DelayedStart.bDelay = false;
			m_DelayedStart.progName = "";
			m_DelayedStart.starting_int = 1;
			m_bEditFromHold = false;
		}

		//*******************************************
		// Function: Config::LoadRTDDefaults_PARAMS
		//
		// Purpose: Loads the PARAMS Data Structure with factory defaults
		//
		//********************************************
		private void LoadRTDDefaults_PARAMS()
		{
			m_Mode = RUNMODE.STOP;
			m_RTParams.actParamGroup = 0;

			m_RTParams.altAvail = false;
			m_RTParams.altEnabled = false;
			m_RTParams.auxOneOut = 0;
			m_RTParams.auxTwoOut = 0;

			m_RTParams.cascadeAvail = false;
			m_RTParams.cascadeEnabled = false;
			m_RTParams.gSoakEnabled = false;

			m_RTParams.humAvail = false;
			m_RTParams.humEnabled = false;

			m_RTParams.lowhumAvail = false;
			m_RTParams.lowhumEnabled = false;

			m_RTParams.powerSaveAvail = false;
			m_RTParams.powerSaveEnabled = false;

			m_RTParams.ptcAvail = false;
			m_RTParams.ptcEnabled = false;

			m_RTParams.purgeAvail = false;
			m_RTParams.purgeEnabled = false;

			m_RTParams.singleStageAvail = false;
			m_RTParams.singleStageEnabled = false;

			m_RTParams.thermotrimmerEnabled = false;
			m_RTParams.trimmerPSMEnabled = false;

			int i;
			for(i=0;i<4;i++)
			{
				m_RTParams.initvalue[i] = 0;
				m_RTParams.finalvalue[i] = 0;
			}

			for(i=0;i<8;i++)
			{
				m_RTParams.humRatSP[i] = 0;
				m_RTParams.unused[i] = 0;
			}

			for(i=0;i<12;i++)
			{
				m_RTParams.procvar[i] = 0.0f;
				m_RTParams.setpoint[i] = 0.0f;
				m_RTParams.dev[i] = 0.0f;
				m_RTParams.ramprate[i] = 0.0f;
				m_RTParams.newsetpoint[i] = 0.0f;
				m_bActChannels[i] = false;
			}

			m_StopCode.stopCode = STOPCODE.NONE;
			m_StopCode.stopTime = DateTime.Now;

			m_PowerFail.time = DateTime.Now;
			m_PowerFail.bFailed = false;
			m_PowerFail.prev_mode = RUNMODE.STOP;
		}

		//*******************************************
		// Function: Config::SetHSCpsrOnDelay
		//
		// Purpose: Calculates the delay (high side cascade) in the compressor being turned on
		//
		//********************************************
		public void SetHSCpsrOnDelay(byte cm)
		{
			// This must run before the stored last status is updated. If the order were reversed,
			// current and last would always match and the off-to-on transition would never be
			// seen.
			SetHSCpsrOnDelay( cm, m_HSTripDelay, m_hsCpsrStatus[ cm ], m_LastHSCpsrStat[ cm ] );
			m_LastHSCpsrStat[ cm ] = m_hsCpsrStatus[ cm ];
		}

		//*******************************************
		// Function: Config::SetHSCpsrOnDelay
		//
		// Purpose: Calculates the delay (high side cascade) in the compressor being turned on
		//
		//********************************************
		public void SetHSCpsrOnDelay(byte system, uint timeSec)
		{
			SetHSCpsrOnDelay( system, timeSec, 0, 0 );
		}

		//*******************************************
		// Function: Config::SetHSCpsrOnDelay
		//
		// Purpose: Calculates the delay (high side cascade) in the compressor being turned on
		//
		//********************************************
		public void SetHSCpsrOnDelay(byte system, uint timeSec, CPSRSTAT cpsrStat, CPSRSTAT lastCpsrStat)
		{
			// The delay is set only on a transition into ON or PUMPDN from OFF, TRIP or ONDELAY. A
			// compressor that stays on, or moves between ON and PUMPDN, keeps its current delay.
			if(cpsrStat == CPSRSTAT.ON ||
				cpsrStat == CPSRSTAT.PUMPDN)
			{
				switch(lastCpsrStat)
				{
					case CPSRSTAT.OFF:
					case CPSRSTAT.TRIP:
					case CPSRSTAT.ONDELAY:
						m_hsCpsrOnDelay[ system ] = timeSec;
						break;
					default:
						break;
				}
			}
		}
		//*******************************************
		// Function: Config::CalcSetPoint
		//
		// Purpose: Calculates the appropriate setpoints for the system
		//
		//********************************************
		public void CalcSetPoint()
		{
			// Only channels 0 to 3 are handled. Inactive channels, and run modes other than RP,
			// PRE_RP and RM, keep their setpoint, but active channels still get their humidity
			// setpoint recomputed.
			for ( byte chan = 0; chan < 4; chan ++ )
			{
				if ( m_bActChannels[ chan ] )
				{
					switch(GetRunMode())
					{
						case RUNMODE.RP:
						case RUNMODE.PRE_RP:
							ProgSetPoint( chan );
							break;
						case RUNMODE.RM:	//Real Setpoint = Current Setpoint + delta
							ManualSetPoint( chan );
							break;
					}

					// This runs after this channel's setpoint update so the humidity ratio follows
					// it. A reference channel with a higher number is not yet updated in this
					// pass.
					CalcHumSP( chan );
				}
			}
		}

		//*******************************************
		// Function: Config::ProgSetPoint
		//
		// Purpose: Calculates the system set point via the ramp rate
		//
		//********************************************
		private void ProgSetPoint( byte ch )
		{
			// With PTC enabled and this channel's PTC status AIR, this routine leaves the setpoint
			// as it is.
			if ( m_RTParams.ptcEnabled && m_AIConfig[ ch ].nPTCStatus == CTRLTYPE.AIR )
				return;

			// If we need to move the setpoint
			if ( GetRR( ch ) != 0 && GetSP( ch ) != GetFinVal( ch ) )
			{
				// Each call adds one sixtieth of the ramp rate; a rate of 120 moves the setpoint
				// by 2 per call. In program mode the sign of the rate sets the direction.
				float newSetPoint = GetRR( ch ) / 60 + GetSP( ch );
				SetSP( ch, newSetPoint );

				// Check for setpoint overshoot
				if ( GetRR( ch ) / 60 < 0 ^ GetSP( ch ) > GetFinVal( ch ) )
				{
					// Clamping happens when the step went up and the setpoint passed the final
					// value, or went down and reached or passed it. For example, with final 50, SP
					// 49 and step 2, SP becomes 51 and is clamped to 50. A rate whose sign points
					// away from the final value also clamps on the first call, so the setpoint
					// jumps straight there.
					SetSP( ch, GetFinVal( ch ) );
				}
			}
			else
			{
				// If we're there or don't need to move the setpoint...set it equal
				SetSP( ch, GetFinVal( ch ) );
			}
		}

		//*******************************************
		// Function: Config::ManualSetPoint
		//
		// Purpose: Calculates the system set point via the user defined delta set point
		//
		//********************************************
		private void ManualSetPoint( byte ch )
		{
			if ( m_RTParams.ptcEnabled && m_AIConfig[ ch ].nPTCStatus == CTRLTYPE.AIR )
				return;

			// If we need to move the setpoint
			if( GetRR( ch ) != 0 )
			{
				// The step per call is rate/60, and its sign comes from whether the target lies
				// below the current setpoint.
				float diff = GetRR( ch ) / 60;

				// Fudge ball that makes math work			//Setpoint Down		//Setpoint Up
				if ( GetNewSP( ch ) < GetSP( ch ) ) diff *= -1;	// An overshoot/undershoot check later on depends on this

				// Calculate new setpoint
				float newSetPoint = GetSP( ch ) + diff;
				SetSP( ch, newSetPoint );

				// Check for setpoint overshoot
				if ( diff < 0 ^ GetSP( ch ) > GetNewSP( ch ) )
				{
					// The setpoint is clamped to the target once the step crosses it. For example,
					// SP 20, target 19.5 and step -2 give 18, which is clamped to 19.5. When SP
					// already equals the target, the step overshoots and is pulled back here, so
					// the value stays put.
					SetSP( ch, GetNewSP( ch ) );
				}
			}
			else
			{
				// If not ramping, then jump to final setpoint
				SetSP( ch, GetNewSP( ch ) );
			}
		}

		//*******************************************
		// Function: Config::CalcHumSP
		//
		// Purpose: Calculates the system Humidity Ratio Setpoint
		//
		//********************************************
		public void CalcHumSP(byte ch)
		{
			//Only calclulate humidity ratio if it is a humidity channel
			if(m_AIConfig[ch].nType != (byte)CTRLTYPE.VAPOR &&
				m_AIConfig[ch].nType != (byte)CTRLTYPE.DEW &&
				m_AIConfig[ch].nType != (byte)CTRLTYPE.FROST )
				return;

			float hum = 0;
			float humTolerance = 0;

			// The humidity ratio setpoint comes from this channel's setpoint together with the
			// setpoint of the channel returned by GetAIRefPV.
			CalcHumSPInfo( GetSP( ch ), GetSP( GetAIRefPV( ch ) ), out hum, out humTolerance );

			SetHumRatSP( ch, hum );
			m_fHumRatTolerance[ ch ] = humTolerance;
		}

		//*******************************************
		// Function: Config::CalcThrotHist
		//
		// Purpose: Calculates the throttle history at each delta of 10% until 100%
		//
		//********************************************
		public void CalcThrotHist()
		{
			// Nothing is counted in STOP. Otherwise each call adds to exactly one bin for each
			// active channel while IsRunning.
			if(m_Mode == RUNMODE.STOP)
			{
				return;
			}

			byte chan;
			float rThrot;

			for(chan=0;chan<4;chan++)
			{
				rThrot = GetDisplayThrottle(chan);

				// If the chamber is running, increment the appropriate throttle counter
				if (m_bActChannels[ chan ] && IsRunning())
				{
					// Bins are 10% wide. Negative bins include their upper edge (-90 goes to bin
					// 0, -85 to bin 1); positive bins include their lower edge (10 goes to bin 11,
					// 9.9 to bin 10).
					if(rThrot <= -90.0)
					{
						IncSecondsThrotData( chan, 0 );		//-100% to -90%
					}
					else if(rThrot > -90.0  && rThrot <= -80.0)
					{
						IncSecondsThrotData( chan, 1 );		//-90% to -80%
					}
					else if(rThrot > -80.0  && rThrot <= -70.0)
					{
						IncSecondsThrotData( chan, 2 );		//-80% to -70%
					}
					else if(rThrot > -70.0  && rThrot <= -60.0)
					{
						IncSecondsThrotData( chan, 3 );		//-70% to -60%
					}
					else if(rThrot > -60.0  && rThrot <= -50.0)
					{
						IncSecondsThrotData( chan, 4 );		//-60% to -50%
					}
					else if(rThrot > -50.0  && rThrot <= -40.0)
					{
						IncSecondsThrotData( chan, 5 );		//-50% to -40%
					}
					else if(rThrot > -40.0  && rThrot <= -30.0)
					{
						IncSecondsThrotData( chan, 6 );		//-40% to -30
					}
					else if(rThrot > -30.0  && rThrot <= -20.0)
					{
						IncSecondsThrotData( chan, 7 );    //-30% to -20%
					}
					else if(rThrot > -20.0  && rThrot <= -10.0)
					{
						IncSecondsThrotData( chan, 8 );		//-20% to -10%
					}
					else if (rThrot > -10.0 && rThrot < 0 )
					{
						IncSecondsThrotData(chan, 9);		//-10% to 0%
					}
					else if ((rThrot > 0) && (rThrot < 10))
					{
						IncSecondsThrotData(chan, 10);		//0% to 10%
					}
					else if ((rThrot >= 10) && (rThrot < 20))
					{
						IncSecondsThrotData(chan, 11);		//10% to 20%
					}
					else if ((rThrot >= 20) && (rThrot < 30))
					{
						IncSecondsThrotData(chan, 12);		//20% to 30%
					}
					else if ((rThrot >= 30) && (rThrot < 40))
					{
						IncSecondsThrotData(chan, 13);		//30% to 40%
					}
					else if ((rThrot >= 40) && (rThrot < 50))
					{
						IncSecondsThrotData(chan, 14);		//40% to 50%
					}
					else if ((rThrot >= 50) && (rThrot < 60))
					{
						IncSecondsThrotData(chan, 15);		//50% to 60%
					}
					else if ((rThrot >= 60) && (rThrot < 70))
					{
						IncSecondsThrotData(chan, 16);		//60% to 70%
					}
					else if ((rThrot >= 70) && (rThrot < 80))
					{
						IncSecondsThrotData(chan, 17);		//70% to 80%
					}
					else if ((rThrot >= 80) && (rThrot < 90))
					{
						IncSecondsThrotData(chan, 18);		//80% to 90%
					}
					else if (rThrot >= 90)
					{
						IncSecondsThrotData(chan, 19);		//90% to 100%
					}
					else
					{
						// Exactly 0 fails both the < 0 and > 0 tests, and NaN fails every
						// comparison, so both land in bin 20.
						IncSecondsThrotData(chan, 20);		//If Throttle comes back NAN_SSR, catch that too
					}
				} //end of if the chamber is running
			}//end of for loop
		}	//end of CalcThrotHist

		public byte GetSEChan( uint sysEvent )
		{
			return m_SysEvents[ sysEvent ].channel;
		}
		public void SetSEChan( uint sysEvent, byte chan )
		{
			m_SysEvents[ sysEvent ].channel = chan;
		}

		public byte GetAISourceCM(byte chan)
		{
			return m_AIConfig[ chan ].nSourceCM;
		}

		public bool SetAISourceCM(byte chan, byte cm)
		{
			if(chan < 0 || chan > 48 ||
				cm < 0 || cm > 7)
				return false;

			m_AIConfig[ chan ].nSourceCM = cm;

			return true;
		}

		public byte GetAISourceInput( uint chan )
		{
			return m_AIConfig[ chan ].nSourceInput;
		}

		public bool SetAISourceInput( uint chan, int input )
		{
			if( chan < 0 || chan > 48 ||
				input < 0 || input > 11)
				return false;

			m_AIConfig[ chan ].nSourceInput = (byte)input;

			return true;
		}


		/// <summary>
		/// Layout of cfg for each source: type 3 bits, logic 1 bit, number 6 bits, CM 2 bits.
		/// Source 0 uses bits 0-2, 3, 8-13 and 14-15; source 1 uses bits 4-6, 7, 16-21 and 22-23.
		/// Bits 24-31 hold the boolean byte. For example, cfg 0x8A0D gives source 0 type 5, logic
		/// 1, number 10 and CM 2. An out-of-range evt or source returns -1.
		/// </summary>
		public int GetPLCType( byte evt, byte source )
		{
			if( evt < 0 || evt > 7 ||
				source < 0 || source > 1)
				return -1;

			int shift = source == 1 ? 4 : 0;

			return m_PLCConfig[ evt ].cfg >> shift & 7;
		}
		public int GetPLCLogic( byte evt, byte source )
		{
			if( evt < 0 || evt > 7 ||
				source < 0 || source > 1)
				return -1;

			int shift = source == 1 ? 7 : 3;

			return m_PLCConfig[ evt ].cfg >> shift & 1;
		}
		public int GetPLCCM( byte evt, byte source )
		{
			if( evt < 0 || evt > 7 ||
				source < 0 || source > 1)
				return -1;


			int shift = source == 1 ? 22 : 14;

			return m_PLCConfig[ evt ].cfg >> shift & 3;
		}

		public int GetPLCNum( byte evt, byte source )
		{
			if( evt < 0 || evt > 7 ||
				source < 0 || source > 1)
				return -1;

			int shift = source == 1 ? 16 : 8;

			return m_PLCConfig[ evt ].cfg >> shift & 63;
		}

		/// <summary>
		/// This reads the top byte; &amp; 255 masks off the sign bits that the shift brings in for
		/// a negative cfg. GetPLCBoolean returns the same value.
		/// </summary>
		public int GetPLCboolean( byte evt )
		{
			return m_PLCConfig[ evt ].cfg >> 24 & 255;
		}

		/// <summary>
		/// The whole packed word is replaced, with no check on any field in it.
		/// </summary>
		public void SetPLCConfig( byte evt, int config )
		{
			if( evt < 0 || evt > 7 )
				return;

			m_PLCConfig[ evt ].cfg = config;
		}

		public string GetPLCInfo( byte plc )
		{
			if( plc < 0 || plc > 7 )
				return "";

			return m_PLCConfig[ plc ].info;
		}

		public void SetPLCInfo( byte plc, string info )
		{
			if( plc < 0 || plc > 7 )
				return;

			m_PLCConfig[ plc ].info = info;
		}

		public void SetPLCEventStatus( byte evt, bool status )
		{
			if( evt < 0 || evt > 7 )
				return;

			m_PLCEventStatus[ evt ] = status;

		}

		public int GetPLCBoolean( byte evt )
		{
			return m_PLCConfig[ evt ].cfg >> 24 & 255;
		}

		public bool IsPLCEventOn( byte evt )
		{
			if( evt < 0 || evt > 7 )
				return false;

			return m_PLCEventStatus[ evt ];
		}//end of the PLC functions

		public void LoadCMDefaults(CM_DEFS cfg)
		{
			if(cfg == CM_DEFS.CM0_FACTORY ||
				cfg == CM_DEFS.CM1_FACTORY ||
				cfg == CM_DEFS.CM2_FACTORY ||
				cfg == CM_DEFS.CM3_FACTORY)
			{
				LoadCMDefaults_FACTORY(cfg);
				return;
			}

			LoadCMDefaults_DO(cfg);
			LoadCMDefaults_DI(cfg);
		}

		private void LoadCMDefaults_FACTORY(CM_DEFS cfg)
		{
		}
		//end of default settings functions

		private void LoadDefaults_DO(DISPLAY_DEFS cfg)
		{
			int i,j;

			switch(cfg)
			{
				case DISPLAY_DEFS.SE:	// System Event messages are stored in JalreRo so they can be used by CMs
				{
					for(i=0;i<24;i++)
					{
						// Only CM 0 gets text, taken from keys SE_DO_INFO1 to SE_DO_INFO24
						// (1-based for the 0-based i) in the current language. CMs 1 to 3 are
						// blanked.
						m_strDigOutputInfo[0][i] = Lang.GetString( String.Format( "SE_DO_INFO{0:D}", i+1 ) );
						m_strDigOutputInfo[1][i] = "";
						m_strDigOutputInfo[2][i] = "";
						m_strDigOutputInfo[3][i] = "";
					}
				}
					break;
				default:
				{
					for(j=0;j<24;j++)
					{
						m_strDigOutputInfo[0][j] = "";
						m_strDigOutputInfo[1][j] = "";
						m_strDigOutputInfo[2][j] = "";
						m_strDigOutputInfo[3][j] = "";
					}
				}
					break;
			}
		}
	}
}
