/*
 * Holds the controller's shared configuration and live state as public fields, most of them
 * fixed-size arrays indexed by chamber (outer size 4), channel (12), analog input (48) or output
 * (24). The constructor first allocates inner arrays, per-slot lock objects and per-channel
 * records. It then lays out the application directories beside the executable and calls
 * InitRunTimeData and InitConfigData. Last, it checks for a recorded power failure, which may call
 * Run or Stop to bring back the mode in force before the outage. The small accessors read or write
 * single array entries with little or no range checking, so callers must keep indexes inside the
 * sizes declared here.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using GarsaRex;
using GarsaRex.ComputerIO;
using GarsaRex.Globalization;
using GarsaRex.Progress;
using GarsaRex.Programming;

namespace JalreRo
{
    public partial class Config
    {
        
		private const Int32 CFG_FILE_VERSION = 20;
		private const Int32 RTD_FILE_VERSION = 16;

		public const byte CIRC_INPUT_DELAY = 8;
		public const byte CIRC_ON_DELAY = 10;

		//Steam Calcs
		private const float	B1 = 2.0446E06F;
		private const float	B2 = -7071.3F;
		private const float	B3 = 385F;
		private const float	B4 = 0.622F;
		private const float	B5 = 1093F;
		private const float	B6 = 0.556F;
		private const float	B7 = 0.24F;
		private const float	B8 = 0.444F;
		private const float	B9 = 14.7F;

		private const double c0 = -0.68;
		private const double c1 = 0.0335;
		private const double c2 = -0.000345;
		private const double c3 = -4.03E-07;
		private const double c4 = 4.35E-09;
		
		private const double a0 = 1.061843;
		private const double a1 = -0.00433;
		private const double a2 = 7.88E-05;
		private const double a3 = -8.09E-08;
		private const double a4 = -3E-09;
		private const double a5 = 1.17E-11;
			
		private const double c5 = 0.01835;
		private const double c6 = 0.0010064;
		private const double c7 = 2.5012E-05;
		private const double c8 = 2.6983E-07;
		private const double c9 = 1.1063E-09;
		private const double c10 = 1.9917E-11;
		
		private const double c14 = 6.54F;
		private const double c15 = 14.526F;
		private const double c16 = 0.7389F;
		private const double c17 = 0.09486F;
		private const double c18 = 0.4569F; 

		private string m_strConfigFile; 
		private object ConfigFileLock = new object();
		private string m_strConfigFile2;
		
		private string m_strRTDFile;
		private object RunTimeDataFileLock = new object();
		private string m_strRTDFile2;
		
		private string m_strRootDir;
		private string m_strDataRoot;
		private string m_strLogRoot;
		private string m_strActivityRoot;
		private string m_strUserRoot;
		private string m_strWebRoot;
		private string m_strHelpRoot;
		private string m_strFactoryRoot;

		private LANG m_Language;

		private UNIVERSAL_PORT_MODULES m_AttachedModule;
		

		public string HelpPath
		{
			get
			{
				// The French help sits in a subfolder, and this concatenation only works because
				// BuildDirectories has already given m_strHelpRoot a trailing backslash.
				if (CurrentLanguage == LANG.FRENCH)
				{
					return m_strHelpRoot + @"French\";
				}

				return m_strHelpRoot;
			}
		}

		public string WebPath { get { return m_strWebRoot; } }
		public string ApplicationPath { get { return m_strRootDir; } }
		public string ActivityLogPath { get { return m_strActivityRoot; } }
		public string UserPath { get { return m_strUserRoot; } }
		public string FactoryPath { get { return m_strFactoryRoot; } }
        public string DataPath { get { return m_strDataRoot; } }
        public string LogPath { get { return m_strLogRoot; } }

		/// <summary>
		/// Fixed at false, so the CurrentLanguage getter returns ENGLISH no matter what was last
		/// assigned.
		/// </summary>
		public bool HasGlobalSupport { get { return false; } }

		public LANG CurrentLanguage
		{
			get
			{
				if (HasGlobalSupport == false)
				{
					return LANG.ENGLISH;
				}
				else
				{
					return m_Language;
				}
			}

			// The setter still stores the value and hands it to Lang even while the getter ignores
			// it, so m_Language and Lang.Language stay equal.
			set
			{
				m_Language = value;
				GarsaRex.Globalization.Lang.Language = m_Language;
			}
		}

		private DateTime m_ShipDate = DateTime.MinValue;
		PWRFail m_PowerFail;
		/// <summary>
		/// 244 entries, each built in the constructor with its own index passed to SysMsg.
		/// </summary>
		public SysMsg []m_SystemMessage = new SysMsg[244];
		public string m_strTBusPort = "COM3";
		public string m_strIOPort = "COM1";
		public int[] m_nIOWatchDogTimeLeft = new int[3];
		public ActFilter m_ActivityLogSettings = new ActFilter();
		private uint m_CurrentConfig;
		/// <summary>
		/// A DateTime of zero ticks is the same value as DateTime.MinValue.
		/// </summary>
		public DateTime m_LastInputCalDate = new DateTime(0L);
		public DateTime m_LastOutputCalDate = new DateTime(0L);
		public int m_iConvertCounter;
		public int m_iConvertFailures;
		

		//Com1 Input Buffer
		private string[] m_strCIOInputBuffer = new string[4];
		/// <summary>
		/// Each slot of m_strCIOInputBuffer gets its own lock, so one slot can be locked without
		/// blocking the other three; the entries are null until the constructor fills them.
		/// </summary>
		Object[] InputBufferLock = new Object[4];


		//Com1 Output Buffer
		private string[] m_strCIOOutputBuffer = new string[4];
		/// <summary>
		/// Same scheme as InputBufferLock, one lock per slot of m_strCIOOutputBuffer, created in
		/// the constructor.
		/// </summary>
		Object[] OutputBufferLock = new Object[4];



		//Error Logs
		private object CIOErrorLogLock = new object();

		private List<CIOErrorLogEntry> m_CIOErrorLog = new List<CIOErrorLogEntry>();

		
		public bool m_bFinishedTickLoop;
		public bool m_bSEAuxCoolFlag;
		private bool m_NewCIOErrors;
		
		
		//Hud System settings
		public HUDOptions m_HUDOptions;

		//Solenoid info
		public SolenoidInfo []m_SolInfo = new SolenoidInfo[12];
		public bool[] m_bCheckSolenoidLimits = new bool[12];

		//Service Messages
		public ServiceMessage []m_ServiceMessage = new ServiceMessage[8];
		public int []m_SrvMsgTimeLeft = new int[8];

		//Passwords
		public string []m_Passwords = new string[] { "", "", "", "", "", "" };

		public bool m_bIgnoreAA;
		public bool m_bIgnoreTA;
		public ACCESSLEVEL m_AccessLevel;
		public uint m_MonAlarmStat;
		public byte m_ProcAlarmStat;
		public bool m_bSysMonTrip;
		public long m_MonitorWarning;
		public long m_MonitorWarning2;

		public int m_PDAAlarmBits;
		public byte[] m_AlarmStatus = new byte[8];



		public byte m_bInRemote;
		public bool m_bRemoteSetpoint;
		public byte m_iHumChan;
		public byte m_iPTCChan;
		public byte m_iAltChan;
        public byte m_iVibChan;
		
		public char	m_chTempChar;
		public float m_fHumPBandDebug;
		public float m_fHumPropErrDebug;

		//Analog Output
		public bool[] m_bCMUninit = new bool[4];
		public bool m_TACalZeroSpan;
		public byte m_TACalNum;
		public float m_fTACalValue;

		//Alarm Action
		public byte m_AAAction;

		//Program status
		public bool m_bUseMultipleParamGroups;
		public string m_strRunningProgName;
		public uint m_ProgramTime;
		public uint m_ProgramTimeLeft;
		public uint m_nASTDefHoursLeft;
		public uint m_nASTDefMinLeft;
		public uint m_nASTDefSecLeft;
		public float m_fASTAccelSens;
		public bool m_bSingleStep;
		public bool m_bSingleStepHolding;
		public float m_HumidityProbeThrottle;
		public int m_iMMTimeSpan;
		public int m_iISTimeSpan;


		//Histogram
		public uint[][] m_HistogramData = { new uint[21], new uint[21], new uint[21], new uint[21] };
		
		//Input status for Remote Comm
		public DICfg[][]  m_DIConfig = { new DICfg[6], new DICfg[6], new DICfg[6], new DICfg[6] };
		//Transition Input status for Remote Comm
		public DICfg[][]  m_TransDIConfig = { new DICfg[8], new DICfg[8], new DICfg[8], new DICfg[8] };
		

		//Input Ckecksum
		public byte[][] m_nInputStatus = { new byte[3], new byte[3], new byte[3], new byte[3] };
		public byte[] m_DICMConfig = new byte[4];
		public byte[] m_DITransLogic = new byte[4];

		//Refreshing Comm Values from To Remote functions
		public bool[] m_bNewData = new bool[4];

		//Digital output information
		public string[/* chamber */][/* output */] m_strDigOutputInfo = { new string[24], new string[24], new string[24], new string[24] };
		public int[] m_SavedOutputs = new int[24];

		//Digital Output Data
		public uint[/* chamber */][/* output */] m_nDigOutConfig = { new uint[24], new uint[24], new uint[24], new uint[24] };

		/// <summary>
		/// Rectangular rather than jagged like its neighbours, so it is indexed as
		/// m_bDigOutUserAvail[chamber, output] with a comma.
		/// </summary>
		public bool[,] m_bDigOutUserAvail = new bool[4, 24];

		public int[] m_DigOutputStatus = new int[4];


		//Caliberation data
		public CalData m_CalData = new CalData();
		public bool[] m_bCheckForOpenInput = new bool[12];
		public bool[] m_bCheckForMonAlarm = new bool[24];
		/// <summary>
		/// 48 analog-input configs; SetAIRefPV limits its channel to this size, and GetMONValid
		/// reads entries from 12 upward.
		/// </summary>
		public CfgData[] m_AIConfig = new CfgData[48];
		public AuxCfg[] m_AuxConfig = new AuxCfg[16];


		//Signal values
		public short[][] m_nSignalLow = { new short[4], new short[4], new short[4], new short[4] };
		public short[][] m_nSignalHigh = { new short[4], new short[4], new short[4], new short[4] };

		//Type
		public byte[][] m_nSignalType = { new byte[8], new byte[8], new byte[8], new byte[8] };

		//AI Temps
		public float[][] m_fTCData = { new float[8], new float[8], new float[8], new float[8] };

		//AI 
		public float[][] m_fAnalogInData = { new float[4], new float[4], new float[4], new float[4] };


		/// <summary>
		/// One value per channel for 12 channels, returned unchecked by GetHumRatPV.
		/// </summary>
		public float[] m_HumRatPV = new float[12];
		

		//Daignostic POPUPS
		public float[][] m_fAnalogDiagData = { new float[4], new float[4], new float[4], new float[4] };
		public float[][] m_fTCDiagData = { new float[8], new float[8], new float[8], new float[8] };

		//Hum Cal Table
		public PVCalTable[] m_PVCalTable = new PVCalTable[12];
		public float[] m_fHumVaporPress = new float[12];
		public float[] m_fHumSatPress = new float[12];
		public float[] m_fHumDewPoint = new float[12];
		public float[] m_fHumRatTolerance = new float[12];

		
		//PLC Config
		public PLCConfig[] m_PLCConfig = new PLCConfig[8];
		public bool[] m_PLCEventStatus = new bool[8];

		//TA Config
		public TAFLAGS[] m_chTAFlags = new TAFLAGS[4];
		public byte[] m_chTAState = new byte[4];
		public int[] m_nTATemp = new int[4];
		public int[] m_nTAMaxExcursion = new int[4];
		public uint[] m_nTAAvgAD = new uint[4];

		//AA Config
		public TAFLAGS[] m_chAAFlags = new TAFLAGS[4];
		public byte[] m_chAAState = new byte[4];
		public float[] m_fAAVal = new float[4];
		public float[] m_fAAMaxEx = new float[4];
		public uint[] m_TAChecksum = new uint[4];
		public short[] m_nAAAvgAD = new short[4];

		//Alarm Out Config
		public TAConfig[] m_TAConfig = new TAConfig[4];
		public EAConfig[] m_EAConfig = new EAConfig[4];
		public bool[] m_bCheckForTAAlarm = new bool[4];

		//Manual Mode parameters
		public ManMode[] m_ManModeParams = new ManMode[4];
		public MMOptions m_ManModeOptions = new MMOptions();

		//Programming
		public PGMOptions m_PgmOptions;
		public string[] m_strProgramSlots = new string[10];
		public string[] m_strTestSlots = new string[25];
		public SysEventCfg[] m_SysEvents = new SysEventCfg[16];
		public byte[] m_SystemEvent = new byte[2];
		/// <summary>
		/// The two bytes act as one 16-bit enable mask that SetSysEnabled writes bit by bit.
		/// </summary>
		public byte[] m_SystemEnable = new byte[2];
		public DelayedStart m_DelayedStart;
		public Interval m_CurInterval = new Interval();

		public bool[] m_bProgActChans = new bool[4];
		public bool m_bDamperOpen = true;

		//Manual Mode
		public float []m_fManThrottles = new float[4];

		public float[] m_sePeriodCounter = new float[12];
		public CtrlData[] m_ControlData = new CtrlData[12];

		public bool m_bAdvanceXATSS = true;

		public CtrlParams[] m_PrgCtrlParams = new CtrlParams[16];
		public CtrlParams[] m_SavedCtlParams = new CtrlParams[4];
		public CtrlParams[] m_CtrlParamSetup = new CtrlParams[24];
		


		//Control Loop Timers
		public uint[] m_nRefrigOnDelay = new uint[4];
		public uint[] m_hsCpsrOnDelay = new uint[4];
		public uint[] m_BumpTimer = new uint[4];
		public uint[] m_hsOnDelay = new uint[4];
		public uint[/* chamber */][/* 0 = hs, 1 = ls */] m_XdcrTimer = { new uint[2], new uint[2], new uint[2], new uint[2] };
		public uint[] m_CircMsgDelayTimer = new uint[4];

		public int m_BacklightTimer = 600;
		public byte[] m_CircInputDelay = new byte[4];
		public byte[] m_CircOnDelayTimer = new byte[4];



		//Run Time
		public uint[] m_hiStageRunTime = new uint[4];
		public uint[] m_loStageRunTime = new uint[4];
		public uint[] m_ChRunTimer = new uint[4];

		//Service Timers
		public uint[] m_i24HrSrvTimer = new uint[8];

		public uint[] m_ServiceRTMin = new uint[8];
		public uint[] m_hiStageRTMin = new uint[4];
		public uint[] m_loStageRTMin = new uint[4];
		public uint[] m_RTMin = new uint[4];

		//Transducer Setup
		public XdcrCfg[/* chamber */][/* transducer */] m_XdcrConfig = new XdcrCfg[4][];

		/// <summary>
		/// Like m_XdcrConfig above, these transducer tables get only their outer chamber dimension
		/// here; the constructor gives each chamber 8 entries (2 for m_fXdcrOffDiff), so they are
		/// null before construction ends.
		/// </summary>
		public byte[/* chamber */][/* transducer */] m_XdcrStatus = new byte[4][];
		
		public string[/* chamber */][/* transducer */]m_XdcrUnits = new string[4][];
		
		public float[/* chamber */][/* transducer */]m_fXdcrValue = new float[4][];
		public float[/* chamber */][/* transducer */]m_fXdcrOffDiff = new float[4][];


		/// <summary>
		/// Tip data is kept in two groups, 0 and 1, chosen by the group argument of SetRawTipData
		/// and GetRawTipData; the constructor allocates 8 entries per chamber.
		/// </summary>
		public ushort[][] m_nTipData0 = new ushort[4][];
		public ushort[][] m_nTipData1 = new ushort[4][];

		private Trip[] m_TripHistory = new Trip[50];
		/// <summary>
		/// 20 entries per chamber; the constructor fills in the default delays for m_TripDelayTime.
		/// </summary>
		public byte[][] m_TripDelayTimer = {new byte[20],new byte[20],new byte[20],new byte[20]};
		public byte[][] m_TripDelayTime = {new byte[20],new byte[20],new byte[20],new byte[20]};

		public ThermotrimmerCfg m_ThermotrimmerConfig;

		//PWM Data
		public RFCfg m_RFConfig = new RFCfg();
        

		public DigRefrigControl m_DRC = new DigRefrigControl();

		public RefrigTempLimits[/* chamber */] m_RefrigTempLimits = new RefrigTempLimits[4];
		public CPSRSTAT[] m_hsCpsrStatus = new CPSRSTAT[4];
		public CPSRSTAT[] m_lsCpsrStatus = new CPSRSTAT[4];
		//Check the status 
		public CPSRSTAT[] m_LastHSCpsrStat = new CPSRSTAT[4];
		public CPSRSTAT[] m_LastLSCpsrStat = new CPSRSTAT[4];

		public byte[] m_hsLiquidStatus = new byte[4];
		public byte[] m_RefrigMode = new byte[4];
		/// <summary>
		/// These start true here, and the constructor sets them true again for all four chambers.
		/// </summary>
		public bool[] m_CirculatorFeedback = {true,true,true,true};
		public bool[] m_CoolSwitchFeedback = {true,true,true,true};
		public byte[] m_hsMonFdbk = new byte[4];
		public byte[] m_lsMonFdbk = new byte[4];
		public byte[] m_RefrigTempStatus = new byte[4];

		public bool[][] m_CpsrFeedback = {new bool[2],new bool[2],new bool[2],new bool[2]};
		public bool m_WaterOK = true;
		public byte[] m_BumpCpsr = new byte[4];
		public bool[] m_hsCpsrDemand = new bool[4];
		public bool[] m_lsCpsrDemand = new bool[4];
		public bool[] m_CircDemand = new bool[4];
		public byte m_CpsrDemandConfig;
		public byte m_CircDemandConfig;
		public byte m_ScrollCheck;

		public int[] m_HSStartToStartTimer = new int[4];
		public int[] m_LSStartToStartTimer = new int[4];

		public bool[] m_bLSCpsrOn = new bool[4];
		public bool[] m_bHSCpsrOn = new bool[4];
		public int[] m_HSCpsrTimeout = new int[4];
		public int[] m_LSCpsrTimeout = new int[4];

		//Humidity Setup
		public HumDBRange m_HumRange;

		//D0 Limits
		public SPDCfg m_SPDConfig;

		//Processing alarms
		public ProcAlarms[] m_ProcessAlarms = new ProcAlarms[36];

		public PowerFail m_PwrFail;

		//Auxiliary
		public AuxCoolParams m_AuxCoolParams;

		public SEParams m_SeParams;

		public int m_nSChamberRefrigStagger = 40;
		
		public NetCfg m_NetworkCfg;
		public CompIO m_CompIO;
		public CIO_CMD_COMPAT[] m_nCmdCompat = new CIO_CMD_COMPAT[3];

		public StopInfo m_StopCode;


		public uint m_StaggerTime;
		public uint m_LowResTimer;

		//Analog Out
		public AOCalData m_AOutCalData = new AOCalData();
		public byte m_CalAOutNum = 255;
		public AOutCfg[] m_AOutConfig = new AOutCfg[8];
		public ushort[] m_nAnalogOutThrottle1 = new ushort[4];
		public ushort[] m_nAnalogOutThrottle2 = new ushort[4];

		public ushort[] m_AOutAvg = new ushort[8];

		//Generakl low water
		public uint m_GenLowWaterTimer;

		//Specimen Messages
		public uint m_TAMsgDelay;
		public uint m_CMMsgDelay;
		public uint m_nTripTimer;
		public bool m_IndependentHumidityCooling;
		public uint m_MachTimeOut;
		public uint m_RetroMTO;
		public uint m_TTrakIITimer;
		public uint m_nStopFlag;
		public RunTimeParameters m_RTParams = new RunTimeParameters();
		public bool[] m_bActChannels = new bool[12];
		public bool m_RSAFlag;
		public int m_nRSAOffDelay;
		public uint m_nLightOffTimer;
		public bool m_LowHumInput;
		public int m_PulseCountTimer;
		public uint m_LowWaterDelay;

		public float[] m_fMonitorChanData = new float[24];

		public uint m_nTripHistoryIndex;

		public uint m_HSTripDelay;

		public byte m_SysMonStatus;

		public bool m_bUsingPrgParams;

		public int m_nTripCount;

		//Machine Spec
		public CHAMBER_MODEL m_ChamberModel;
		public short m_AtmPress;

		public bool m_bASTAutoPurge;

		public int m_nProgramDeviations;

		public uint m_nSerialNum;

		public bool m_bInHighTempCondition;

		public uint m_nLightAutoOff;
		public uint m_BacklightTimeout;
		public float m_fHighTempOpLim;

		//Disables Embedded Web Server
		private bool m_bWebServerDisabled;

		//Disables Locking Computer I/O Modules Together
		private bool m_bCMCompIODisabled;
		private bool m_bTCPCompIODisabled;



		///////////////////////////////////////////////
		//
		//
		//	Host
		//
		//
		///////////////////////////////////////////////
		public bool m_bFastBoot;
		public string m_strNetDescription;
		public bool m_bRS232;
		public bool m_bRS485;
		public bool m_bGPIB;

		public bool m_bNeedStopConfirmation;
		public bool m_bAOInitCal;

		public bool m_bRapidCycleMode;
		public DateTime m_ModeTime;
		public byte[] m_ErrorCM = new byte[50];
		public SYSTEM_ERRORS[] m_Error = new SYSTEM_ERRORS[50];
		public byte m_nASTPostCoolTimer;
		public byte m_nASTNoHeatTimer;
		public string m_strActiveProgName;

		public Trip[] m_ChamberErrorHist = new Trip[100];
		/// <summary>
		/// GetDisplayThrottle returns this field for channel 0 instead of
		/// m_ControlData[0].throttle.
		/// </summary>
		public float m_fChannelOneThrottle;

		public RUNMODE m_LastRunMode;
		/// <summary>
		/// IsRunning tests this field, and power-failure recovery mode 0 sets it before calling
		/// Stop.
		/// </summary>
		public RUNMODE m_Mode;

		public SYSTEM_ERRORS m_LastError;
		public uint m_ErrorIdx;

		public bool m_bEditFromHold;
		public uint m_ErrorHistIdx;
		public bool m_bReadXdcrs;

		public bool m_bUserChangingOpMode;

		public IShipPrepProgressCallback m_ShipPrepProgress;
//------------------------------------------------------------------
//			Config Class			C O N S T R U C T O R S
//------------------------------------------------------------------
		public Config()
		{
			int i=0;
			// Allocate each chamber's inner transducer, tip-data and limit objects and set
			// per-chamber defaults; until this loop runs, indexing m_XdcrConfig[i][...] would hit
			// a null inner array.
			for(i=0;i<4;i++)
			{
				m_XdcrConfig[i] =new XdcrCfg[8];
				m_XdcrStatus[i] = new byte[8];
				m_XdcrUnits[i]= new string[8];
				m_fXdcrValue[i]= new float[8];
				m_fXdcrOffDiff[i]= new float[2];
				m_nTipData0[i]=new ushort[8];
				m_nTipData1[i]= new ushort[8];

				m_RefrigTempLimits[i] = new RefrigTempLimits();

				m_CirculatorFeedback[i]=true;
				m_CoolSwitchFeedback[i]=true;

				// Every chamber starts with a refrigeration on-delay of 480; the units are
				// whatever the timer code counts in.
				m_nRefrigOnDelay[i]=480;

				// All 20 trip delays per chamber default to 2, except entries 7 and 8, which
				// default to 10.
				m_TripDelayTime[i][0]=2;
				m_TripDelayTime[i][1]=2;
				m_TripDelayTime[i][2]=2;
				m_TripDelayTime[i][3]=2;
				m_TripDelayTime[i][4]=2;
				m_TripDelayTime[i][5]=2;
				m_TripDelayTime[i][6]=2;
				m_TripDelayTime[i][7]=10;
				m_TripDelayTime[i][8]=10;
				m_TripDelayTime[i][9]=2;
				m_TripDelayTime[i][10]=2;
				m_TripDelayTime[i][11]=2;
				m_TripDelayTime[i][12]=2;
				m_TripDelayTime[i][13]=2;
				m_TripDelayTime[i][14]=2;
				m_TripDelayTime[i][15]=2;
				m_TripDelayTime[i][16]=2;
				m_TripDelayTime[i][17]=2;
				m_TripDelayTime[i][18]=2;
				m_TripDelayTime[i][19]=2;

			}
			// Create the per-slot buffer locks described at their fields, one input and one output
			// lock for each of the 4 slots.
			for (i = 0; i < 4; i++)
			{
				InputBufferLock[i] = new Object();
				OutputBufferLock[i] = new Object();
			}

			//Set watchdog values to zero
			Array.Clear(m_nIOWatchDogTimeLeft, 0, m_nIOWatchDogTimeLeft.Length);

			// Give each of the 12 control-data, humidity calibration-table and solenoid slots a
			// fresh instance; solenoid count and limit start at 0.
			for (i = 0; i < m_ControlData.GetLength(0); ++i)
			{
				m_ControlData[i] = new CtrlData();
			}

			for (i = 0; i < m_PVCalTable.GetLength(0); ++i)
			{
				m_PVCalTable[i] = new PVCalTable();
			}

			for (i = 0; i < m_SolInfo.GetLength(0); ++i)
			{
				m_SolInfo[i] = new SolenoidInfo();
				m_SolInfo[i].count = 0;
				m_SolInfo[i].limit = 0;
			
			}

			// Compressor on-flags and timeouts start cleared for every chamber, in both the high
			// and low stage.
			for (i = 0; i < m_bHSCpsrOn.Length; ++i)
			{
				m_bHSCpsrOn[i] = false;
				m_bLSCpsrOn[i] = false;
				m_HSCpsrTimeout[i] = 0;
				m_LSCpsrTimeout[i] = 0;
			}

			// Each message is built with its index, so m_SystemMessage[i] is constructed with i.
			for (i = 0; i < 244; ++i)
			{
				m_SystemMessage[i] = new SysMsg(i);
			}

			// Directories are laid out before the two init calls. CheckPowerFailure runs last, so
			// it sees whatever m_PowerFail and m_PwrFail hold after those calls and may call Run
			// or Stop on an otherwise complete object.
			BuildDirectories();
			  

			InitRunTimeData();
			InitConfigData();

			CheckPowerFailure();
		}

		private void BuildDirectories()
		{
			// CodeBase is a file URI for the running assembly; LocalPath turns it back into a
			// file-system path.
			string exePath = new Uri(System.Reflection.Assembly.GetExecutingAssembly ().GetName ().CodeBase).LocalPath;

			// keep the path from its drive letter on, where it has one -- e.g.  "C:\App\GarsaRex.exe"
			int endMarker=exePath.LastIndexOf(':');

			// When a colon is found after position 0, the path is cut to start one character
			// before it, which drops anything ahead of the drive letter. For example
			// "C:\App\GarsaRex.exe" has its colon at 1 and is kept whole, while "/C:/App" has it
			// at 2 and becomes "C:/App"; a path with no colon is left as is.
			if (endMarker > 0)
			{
				exePath=exePath.Substring(endMarker-1);
			}

			// The root is the folder holding the executable, still without a trailing backslash at
			// this point.
			m_strRootDir = Path.GetDirectoryName(exePath);
			
			// The demo flag is the XOR of "not WinCE" and "SysInfoDM.dll present". A desktop
			// without the file gives true ^ false = true, a desktop with it gives false, WinCE
			// without it gives false, and WinCE with it gives true.
			GlobalMethods.SetDemo((!GlobalMethods.IsWinCE()) ^ File.Exists(m_strRootDir + @"\SysInfoDM.dll"));
			
			// The subfolder paths are built without a trailing separator so that Directory.Exists
			// and CreateDirectory get plain folder paths; each missing folder is created below.
			m_strWebRoot = m_strRootDir + @"\Web";
			m_strHelpRoot = m_strRootDir + @"\Help";
			m_strDataRoot = m_strRootDir + @"\Data";
			m_strLogRoot = m_strRootDir + @"\Log Files";
			m_strActivityRoot = m_strRootDir + @"\Activity";
			m_strUserRoot = m_strRootDir + @"\User";
			m_strFactoryRoot = m_strRootDir + @"\Factory";

			// Create storage directories
			if (!Directory.Exists(m_strDataRoot))
			{
				Directory.CreateDirectory(m_strDataRoot);
			}

			if (!Directory.Exists(m_strLogRoot))
			{
				Directory.CreateDirectory(m_strLogRoot);
			}

			if (!Directory.Exists(m_strActivityRoot))
			{
				Directory.CreateDirectory(m_strActivityRoot);
			}
			
			if (!Directory.Exists(m_strUserRoot))
			{
				Directory.CreateDirectory(m_strUserRoot);
			}
			
			if (!Directory.Exists(m_strWebRoot))
			{
				Directory.CreateDirectory(m_strWebRoot);
			}
			
			if (!Directory.Exists(m_strFactoryRoot))
			{
				Directory.CreateDirectory(m_strFactoryRoot);
			}
			
			if (!Directory.Exists(m_strHelpRoot))
			{
				Directory.CreateDirectory(m_strHelpRoot);
			}

			// Every root except m_strWebRoot gets a trailing backslash here, so the matching
			// properties can have a file name appended directly; WebPath still returns its folder
			// without one.
			m_strRootDir = m_strRootDir + @"\";
            m_strDataRoot = m_strDataRoot + @"\";
            m_strLogRoot = m_strLogRoot + @"\";
			m_strActivityRoot = m_strActivityRoot + @"\";
			m_strUserRoot = m_strUserRoot + @"\";
			m_strFactoryRoot = m_strFactoryRoot + @"\";
			m_strHelpRoot = m_strHelpRoot + @"\";

			// The activity log is pointed at the final folder, which already ends in a backslash.
			ActivityLog.SetDirectory(m_strActivityRoot);
		}

		/// <summary>
		/// Returns false when no failure is flagged. Otherwise it logs when the outage began, then
		/// chooses how to restore the previous mode: by m_PwrFail.recoveryMode when recovery is
		/// enabled and the outage lasted longer than recoveryTime seconds, or by simply resuming
		/// prev_mode in every other case. It returns true whether or not any branch acted.
		/// </summary>
		bool CheckPowerFailure()
		{
			if (m_PowerFail.bFailed == false)
			{
				return false;
			}

			// The stored failure time is rebuilt field by field into a DateTime, so it can be
			// subtracted from DateTime.Now.
			DateTime lastTime = new DateTime(m_PowerFail.time.Year, 
				                            m_PowerFail.time.Month, 
				                            m_PowerFail.time.Day, 
				                            m_PowerFail.time.Hour, 
				                            m_PowerFail.time.Minute,
											m_PowerFail.time.Second,
											m_PowerFail.time.Millisecond);

            TimeSpan span = new TimeSpan();

            span = (DateTime.Now - lastTime);

            // The warning names the failure date in long form and the time as hours and minutes,
            // e.g. "14:05".
            string messageBuffer = string.Format(Lang.GetString("PF_OCCURRED_ON"),
                lastTime.ToLongDateString(), lastTime.ToString("H:mm"));

            ActivityLog.Add(messageBuffer, ACT_CATEGORY.WARNING);

            // The mode-driven path needs all three conditions. For example, with recoveryTime 300
            // a 10-minute outage gives 600 > 300 and takes this path, while a 2-minute outage,
            // pfr_enabled not 1 or recoveryTime 0 all fall to the else branch.
            if ((m_PwrFail.pfr_enabled == 1) && (m_PwrFail.recoveryTime != 0) && (span.TotalSeconds > m_PwrFail.recoveryTime))
            {
                // For any nonzero recovery mode, an interrupted program delay restarts the program
                // directly and returns before the switch below.
                if (m_PwrFail.recoveryMode != 0)
                {
			        //Internal Prog, mode Delay was aborted, special case
			        if (m_PowerFail.prev_mode == RUNMODE.RP_DLY)
			        {
				        Run(RUNMODE.RP);
                        return true;
			        }
                }

                switch (m_PwrFail.recoveryMode)
                {
                    // Mode 0 restores nothing. Any mode other than STOP is first copied back into
                    // m_Mode, so Stop is called while m_Mode holds the pre-outage mode rather than
                    // its start-up value.
                    case 0:
				        //Normal shutdown, nothing to restore 
				        if (m_PowerFail.prev_mode != RUNMODE.STOP) 
				        {
					        m_Mode = m_PowerFail.prev_mode; //Mode;
					        Stop(STOPCODE.POWERFAILRECOVERY);
				        }
                        break;
                    // Mode 1 puts a program back into program hold. A manual run is re-entered
                    // with RM and then held with HM, because the hold follows entering manual
                    // mode.
                    case 1:
				        //Internal Prog, Continue from Hold at same step
				        if(m_PowerFail.prev_mode == RUNMODE.RP || m_PowerFail.prev_mode == RUNMODE.HP)
				        {
					        ActivityLog.Add(Lang.GetString("HOLDING_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.HP);
				        }
				        //Manual Mode again but in Hold mode
				        else if(m_PowerFail.prev_mode == RUNMODE.RM || m_PowerFail.prev_mode == RUNMODE.HM)
				        {
					        ActivityLog.Add(Lang.GetString("HOLDING_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.RM);
					        Run(RUNMODE.HM);
				        }
                        break;
                    // Mode 2 resumes a program through the RP_DLY mode and resumes manual mode as
                    // running.
                    case 2:
				        //Resume Internal prog
				        if(m_PowerFail.prev_mode == RUNMODE.RP || m_PowerFail.prev_mode == RUNMODE.HP)
				        {
					        ActivityLog.Add(Lang.GetString("RESM_PROG_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.RP_DLY);
				        }

				        //Resume Manual Mode again
				        else if(m_PowerFail.prev_mode == RUNMODE.RM || m_PowerFail.prev_mode == RUNMODE.HM)
				        {
					        ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.RM);
				        }
                        break;
                    // Mode 3 restarts a program with RP and resumes manual mode. A recoveryMode
                    // above 3 matches no case and restores nothing, though the method still
                    // returns true.
                    case 3:
				        //Restart internal prog
				        if(m_PowerFail.prev_mode == RUNMODE.RP || m_PowerFail.prev_mode == RUNMODE.HP)
				        {
					        ActivityLog.Add(Lang.GetString("RESTART_PROG_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.RP);
				        }
				        //Restart Manual Mode again
				        else if(m_PowerFail.prev_mode == RUNMODE.RM || m_PowerFail.prev_mode == RUNMODE.HM)
				        {
					        ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY);
					        Run(RUNMODE.RM);
				        }
                        break;
                }
            }
            else
            {
                //Power return within Powerfail recovery time
			    if(m_PowerFail.prev_mode == RUNMODE.RP)
			    {
				    // Besides short outages, this branch is taken whenever pfr_enabled is not 1 or
				    // recoveryTime is 0. A running program resumes through RP_DLY, while STOP or
				    // any mode not listed restores nothing.
				    ActivityLog.Add(Lang.GetString("RESM_PF"), ACT_CATEGORY.DELAY);
				    Run(RUNMODE.RP_DLY);
			    }
			    else if(m_PowerFail.prev_mode == RUNMODE.HP)
			    {
				    ActivityLog.Add(Lang.GetString("RESM_HOLD_PF"), ACT_CATEGORY.DELAY);
				    Run(RUNMODE.HP);
			    }
			    else if(m_PowerFail.prev_mode == RUNMODE.RM)
			    {
				    ActivityLog.Add(Lang.GetString("RESM_MAN_PF"), ACT_CATEGORY.DELAY);
				    Run(RUNMODE.RM);
			    }
			    else if(m_PowerFail.prev_mode == RUNMODE.HM)
			    {
				    ActivityLog.Add(Lang.GetString("RESM_HOLD_MAN_PF"), ACT_CATEGORY.DELAY);
				    // As in recovery mode 1, manual mode has to be entered with RM before HM can
				    // hold it.
				    Run(RUNMODE.RM);
				    Run(RUNMODE.HM);
			    }
			    else if(m_PowerFail.prev_mode == RUNMODE.RP_DLY)
			    {
				    // An interrupted program delay goes straight to RP, with no activity-log
				    // entry.
				    Run(RUNMODE.RP);
			    }
            }

			return true;
		}

		/// <summary>
		/// These getters index the m_RTParams arrays directly by channel with no range check, so an
		/// out-of-range channel throws instead of returning a default.
		/// </summary>
		public float GetPV(byte chan)
		{
			return m_RTParams.procvar[chan];
		}

		public float GetDEV(byte chan)
		{
			return m_RTParams.dev[chan];
		}

		public float GetSP(byte chan)
		{
			return m_RTParams.setpoint[chan];
		}

		public float GetRR(byte chan)
		{
			return m_RTParams.ramprate[chan];
		}

		public float GetHumRatPV(byte chan)
		{
			return m_HumRatPV[chan];
		}

		public byte GetAIRefPV(uint chan)
		{
			// nRefPV is narrowed to a byte; SetAIRefPV only ever stores values 0 to 11.
			return (byte)m_AIConfig[chan].nRefPV;
		}

		/// <summary>
		/// Accepts chan 0 to 47 and pv 0 to 11 and otherwise returns false without writing
		/// anything; for example, pv 12 or chan 48 is rejected.
		/// </summary>
		private bool SetAIRefPV(uint chan, byte pv)
		{
			if (chan < 0 || chan >= 48 || pv < 0 || pv > 11)
			{
				return false;
			}

			m_AIConfig[chan].nRefPV = pv;

			return true;
		}


		/// <summary>
		/// Channel 0 reads a separate throttle field, while channels 1 and up read m_ControlData,
		/// which holds 12 entries.
		/// </summary>
		public float GetDisplayThrottle(byte chan)
		{
			if (chan == 0)
			{
				return m_fChannelOneThrottle;
			}
			else
			{
				return m_ControlData[chan].throttle;
			}
		}

		/// <summary>
		/// Adds one count to a histogram bin; chan must be 0 to 3 and bin 0 to 20, matching the 4
		/// by 21 array, since nothing is checked here.
		/// </summary>
		private void IncSecondsThrotData(byte chan, byte bin)
		{
			m_HistogramData[chan][bin]++;
		}

		/// <summary>
		/// Held modes count as running, but STOP and RP_DLY do not.
		/// </summary>
		public bool IsRunning()
		{
			return (m_Mode == RUNMODE.RM || m_Mode == RUNMODE.RP || m_Mode == RUNMODE.HP || m_Mode == RUNMODE.HM);
		}

		/// <summary>
		/// A nonzero group writes table 1 and zero writes table 0. Unlike GetRawTipData, the
		/// indexes are not checked, so cm must stay below 4 and xdcr below 8.
		/// </summary>
		public void SetRawTipData(byte cm, byte xdcr, byte group, ushort data)
		{
			if (group != 0)
			{
				m_nTipData1[cm][xdcr] = data;
			}
			else
			{
				m_nTipData0[cm][xdcr] = data;
			}
		}

		/// <summary>
		/// Returns 0 when cm or xdcr falls outside the chosen group's table; for example, xdcr 8
		/// yields 0 rather than throwing.
		/// </summary>
		public ushort GetRawTipData(byte cm, byte xdcr, byte group)
		{
			ushort rawTipData = 0;

			if ((group == 0 && cm < m_nTipData0.Length && xdcr < m_nTipData0[cm].Length) ||
				(group != 0 && cm < m_nTipData1.Length && xdcr < m_nTipData1[cm].Length))
			{
				if (group != 0)
				{
					rawTipData = m_nTipData1[cm][xdcr];
				}
				else
				{
					rawTipData = m_nTipData0[cm][xdcr];
				}
			}

			return rawTipData;
		}
		

		/// <summary>
		/// True only when no monitor or process alarm bit is set and the system monitor has not
		/// tripped.
		/// </summary>
		public bool GetRelayStatus()
		{
			return (m_MonAlarmStat == 0 && m_ProcAlarmStat == 0 && m_bSysMonTrip == false);
		}

		/// <summary>
		/// Systems below INTERNAL_PROG use bit (value) of byte 0, and the rest use bit (value - 8)
		/// of byte 1; the subtraction binds before the shift. For example, a value of 10 enabled
		/// sets mask 0x04 in byte 1, and disabling clears only that bit.
		/// </summary>
		public void SetSysEnabled(SYSENABLE system, bool enabled)
		{
			if (system < SYSENABLE.INTERNAL_PROG)
			{
				if (enabled)
				{
					m_SystemEnable[0] |= (byte)(1 << (int)system);
				}
				else
				{
					m_SystemEnable[0] &= (byte)~(1 << (int)system);
				}
			}
			else
			{
				if (enabled)
				{
					m_SystemEnable[1] |= (byte)(1 << (int)system - 8);
				}
				else
				{
					m_SystemEnable[1] &= (byte)~(1 << (int)system - 8);
				}
			}
		}

		private int ticker = 0;

		/// <summary>
		/// Analog input type whose input below 8 is read as raw tip data (the transducer type).
		/// </summary>
		public enum PID_TYPES
		{
			CSCPID_TIP = 13
		}

		/// <summary>
		/// Process variable slots; 4..7 are the internal channels.
		/// </summary>
		public enum PV
		{
			INTERNAL_HUM = 5
		}

		/// <summary>
		/// Thermocouple inputs of a refrigeration system's CM.
		/// </summary>
		public enum TS
		{
			HSSUCT = 4,
			HSDISCH = 5,
			LSSUCT = 6,
			LSDISCH = 7
		}

		public enum REFRIG_TEMP_STATUS
		{
			NONE = 0
		}

		public enum SCROLL_CK
		{
			NONE = 0
		}

		public enum UNITS
		{
			/// <summary>
			/// Implicit values: NONE is 0, TEMPERATURE is 1 and HUMIDITY is 2.
			/// </summary>
			NONE,
			TEMPERATURE,
			HUMIDITY
		}

		/// <summary>
		/// PTC state: status 3 keeps PTC off in manual mode; m_ptcEnabled gates it in program mode.
		/// </summary>
		public byte m_ptcStatus;
		public bool m_ptcEnabled = true;

		/// <summary>
		/// A monitor is valid when its analog input (12 above it) has a type.
		/// </summary>
		public bool GetMONValid(int mon)
		{
			// Monitor 0 reads m_AIConfig[12], so mon must stay between 0 and 35 for the 48-entry
			// array.
			return m_AIConfig[mon + 12].nType != 0;
		}
	}
}
