using System;

namespace JalreRo
{
    #region ACCESSLEVEL Enumeration
    /// <summary>
    /// The user's access level, saved as an int in the configuration. Callers compare levels with
    /// &gt;= and as bytes, so the levels rise in order of privilege: the status bar reads
    /// IDS_ACCESS_LEVELS(level + 1), manual runs need more than 1, program Save As 3, the setup
    /// fields 4, the calibrations 5, the configuration screen 8 and its fields 9.
    /// </summary>
    public enum ACCESSLEVEL
    {
        LOCKED = 0,
        UNLOCKED = 1,
        LEVEL2 = 2,
        PROGRAMMER = 3,
        ACCESS_ADVANCED = 4,
        ADMIN = 5,
        SERVICE = 6,
        TECH = 7,
        FACTORY_WORKER = 8,
        FACTORY = 9
    }
    #endregion

    #region RUNMODE Enumeration
    /// <summary>
    /// STOP is 0: a nonzero mode counts as active. NONE and NOT_RUNNING are the stopped state
    /// under the names the control loop uses.
    /// </summary>
    public enum RUNMODE
    {
        STOP = 0,
        NONE = STOP,
        NOT_RUNNING = STOP,
        RM,
        HM,
        RP,
        HP,
        RP_DLY,
        PRE_RP,
        RESET,
        MANUAL_SHUTDOWN
    }
    #endregion

    #region RUNCAUSE Enumeration
    public enum RUNCAUSE
    {
        START_CMDLINE,
        CIO,
        EXT,
        AUXRESET
    }
    #endregion

    #region STOPCODE Enumeration
    /// <summary>
    /// Each code is the number of its IDS_STOP_MSG text. Stop forces the STOP mode only for codes
    /// above 1, so NONE and RUNNING must stay 0 and 1.
    /// </summary>
    public enum STOPCODE
    {
        NONE = 0,
        RUNNING = 1,
        RESETPROG = 2,
        STOPKEY = 3,
        ENDOFTEST = 4,
        EXTERNALINPUT = 5,
        COMPUTERIO = 6,
        OPENINPUT = 7,
        ALARM = 8,
        SYSTEMMONITORTRIP = 9,
        POWERFAILRECOVERY = 10,
        THERMALARMTRIP = 11,
        SHAKERABORT = 12,
        COMPRESSORFAULT = 13,
        WATERPROBLEM = 14,
        INVALIDPROG = 19,
        SHUTDOWN = 21,
        ASTESTOP = 25
    }
    #endregion

    #region CHAMBER_MODEL and CHAMBER Enumerations
    /// <summary>
    /// Saved as an int. SPD is model 0: the power save, water level and SE options apply to
    /// model 0 and SL, the two SPD chambers.
    /// </summary>
    public enum CHAMBER_MODEL
    {
        SPD = 0,
        SE,
        SL,
        SCHAMBER,
        STC,
        CUSTOM,
        XATSS
    }

    /// <summary>
    /// The model list of the configuration screen under its own names. The screen stores the
    /// chosen value as a CHAMBER_MODEL, so each value is that model's.
    /// </summary>
    public enum CHAMBER
    {
        TEMP = (int)CHAMBER_MODEL.SE,
        THERMAL_SHOCK = (int)CHAMBER_MODEL.SL,
        WASH = (int)CHAMBER_MODEL.SCHAMBER,
        CUSTOM = (int)CHAMBER_MODEL.CUSTOM,
        XATSS = (int)CHAMBER_MODEL.XATSS
    }
    #endregion

    #region DISPLAY_DEFS and CM_DEFS Enumerations
    /// <summary>
    /// The sets of factory defaults. LoadDefaultsForm lists every member by name.
    /// </summary>
    public enum DISPLAY_DEFS
    {
        SE,
        SL,
        SCHAMBER,
        FACTORY
    }

    public enum CM_DEFS
    {
        SE,
        SL,
        SCHAMBER,
        CM0_FACTORY,
        CM1_FACTORY,
        CM2_FACTORY,
        CM3_FACTORY
    }
    #endregion

    #region COOLING_MODE Enumeration
    /// <summary>
    /// The configuration screen lists the names in value order and stores the list index.
    /// </summary>
    public enum COOLING_MODE
    {
        TEMP,
        SPD,
        SL,
        SL_R23,
        CASCADE,
        CUSTOM
    }
    #endregion

    #region CH_TYPE Enumeration
    /// <summary>
    /// An analog channel's nType: the index of the channel type list of the configuration screen.
    /// </summary>
    public enum CH_TYPE
    {
        UNUSED = 0,
        TEMPERATURE,
        RH_WBDB,
        RH_LINEAR,
        RH_TEMPCOMP,
        LINEAR,
        ALTITUDE_KFT,
        VIBRATION,
        SCALED_LINEAR,
        ALTITUDE_LINEAR,
        TEMP_AVG,
        RH_HUMRAT,
        RH_DEWPOINT,
        TRANSDUCER,
        DIFFERENTIAL
    }
    #endregion

    #region TYPE, AI_TYPE and SENSORTYPE Enumerations
    /// <summary>
    /// The channel types the default loaders and older screens name; the values are CH_TYPE's.
    /// </summary>
    public enum TYPE
    {
        UNUSED = (int)CH_TYPE.UNUSED,
        SENSOR = (int)CH_TYPE.TEMPERATURE,
        HUMIDITY = (int)CH_TYPE.RH_LINEAR
    }

    public enum AI_TYPE
    {
        DISABLED = (int)CH_TYPE.UNUSED
    }

    /// <summary>
    /// Sensors by channel type (CH_TYPE): temperature and its average, the humidity types 2 to 4,
    /// the altitude types 6 and 9, and the always active linear types 5 and 8.
    /// </summary>
    public enum SENSORTYPE
    {
        NONE = (int)CH_TYPE.UNUSED,
        PT100 = (int)CH_TYPE.TEMPERATURE,
        PTC = (int)CH_TYPE.TEMPERATURE,
        AIR_PROBE = (int)CH_TYPE.TEMP_AVG,
        WET_BULB = (int)CH_TYPE.RH_WBDB,
        HUMIDITY = (int)CH_TYPE.RH_LINEAR,
        RH_SHAPED = (int)CH_TYPE.RH_TEMPCOMP,
        ALTITUDE = (int)CH_TYPE.ALTITUDE_KFT,
        NAU = (int)CH_TYPE.ALTITUDE_LINEAR,
        DEFROST_IN = (int)CH_TYPE.LINEAR,
        DEFROST_OUT = (int)CH_TYPE.SCALED_LINEAR
    }
    #endregion

    #region CTRLMODE and CTRLTYPE Enumerations
    /// <summary>
    /// The control mode list (heat, cool, heat/cool) is stored as its index plus one.
    /// </summary>
    public enum CTRLMODE
    {
        HEAT = 1,
        COOL = 2,
        HEAT_COOL = 3
    }

    /// <summary>
    /// A channel's PTC status: the index of the status list (none, air, load, hum). Values below
    /// LOAD are main control channels; DDC is the plain control channel, NONE. VAPOR, DEW and FROST
    /// are compared with a channel's nType and stand for the humidity types 2 to 4; EXT_TEMP,
    /// IND_COOL and EXH_TEMP are too, and lie past every channel type.
    /// </summary>
    public enum CTRLTYPE
    {
        NONE = 0,
        DDC = NONE,
        AIR = 1,
        LOAD = 2,
        HUM = 3,
        VAPOR = (int)CH_TYPE.RH_WBDB,
        DEW = (int)CH_TYPE.RH_LINEAR,
        FROST = (int)CH_TYPE.RH_TEMPCOMP,
        EXT_TEMP = (int)CH_TYPE.DIFFERENTIAL + 1,
        IND_COOL,
        EXH_TEMP
    }
    #endregion

    #region CTLSTATUS Enumeration
    [Flags]
    public enum CTLSTATUS
    {
        NONE = 0,
        ACTIVE = 0x01,
        INPBAND = 0x02,
        MANTHROT = 0x04,
        NOMANTHROT = 0x08,
        SUPERHEAT = 0x10,
        SWITCH = 0x20,
        UNWIND = 0x40
    }
    #endregion

    #region ALARMSOURCE and CONTROLERROR Enumerations
    /// <summary>
    /// Bits of a channel's alarm status, sent to the CMs. The deviation alarms take the low
    /// nibble and the process alarms the high one, as the DO alarm types (DO_ALARM_TYPES) read them.
    /// </summary>
    [Flags]
    public enum ALARMSOURCE
    {
        NOALARMS = 0,
        LOWDEV = 0x01,
        HIGHDEV = 0x02,
        LOW = 0x10,
        HIGH = 0x20
    }

    /// <summary>
    /// Bit numbers in Config.m_MonitorWarning, clear of the trip codes (bits 0 to 18), the stop
    /// codes (19 to 25), the water warnings (26, 27) and the pulse counts (30).
    /// </summary>
    public enum CONTROLERROR
    {
        PROCESS_A = 28,
        PROCESS_B = 29,
        DEVIATION_A = 31,
        DEVIATION_B = 32
    }
    #endregion

    #region Digital output Enumerations
    /// <summary>
    /// The type code in bits 24 to 30 of a digital output word.
    /// </summary>
    public enum DO_TYPE_CODE
    {
        UNUSED = 0,
        EXTENDED = 1,
        ALARM = 2,
        SYSTEM_ENABLE = 4,
        SYSTEM_EVENT = 8,
        AUX_EVENT = 16,
        MACH_CONTROL = 32,
        TIME_PROP = 64
    }

    /// <summary>
    /// The index of the digital output type list.
    /// </summary>
    public enum DO_TYPE_LIST
    {
        UNUSED,
        EXTENDED,
        ALARM,
        SYSTEM_EVENT,
        SYSTEM_ENABLE,
        AUX_EVENT,
        MACH_CONTROL,
        TIME_PROP
    }

    /// <summary>
    /// Process alarm codes of an alarm output (bits 8 to 15), above the deviation codes 0 to 3.
    /// </summary>
    public enum DO_ALARM_TYPES
    {
        PROC_LOW = (int)ALARMSOURCE.LOW,
        PROC_HIGH = (int)ALARMSOURCE.HIGH,
        PROC_HIGH_LOW = (int)(ALARMSOURCE.LOW | ALARMSOURCE.HIGH)
    }
    #endregion

    #region SYSENABLE Enumeration
    /// <summary>
    /// Bit numbers of the 16 system enables sent to the CMs: 0 to 7 in the first byte (the
    /// channels, in analog input order) and INTERNAL_PROG on in the second.
    /// </summary>
    public enum SYSENABLE
    {
        CH1 = 0,
        CH2,
        CH3,
        CH4,
        CH5,
        CH6,
        CH7,
        CH8,
        INTERNAL_PROG = 8,
        EPR_BP,
        LIGHT,
        MACHOUT,
        RSA,
        RSVRFILL,
        WATERPMP,
        DRIER
    }
    #endregion

    #region Refrigeration Enumerations
    public enum CPSRSTAT
    {
        OFF = 0,
        ON = 1,
        PUMPDN,
        TRIP,
        ONDELAY
    }

    /// <summary>
    /// Bits of Config.m_RefrigMode, as the RFG_* tests read them. HSON is the mask RFG_HS_ON
    /// tests; START is the "no change" argument of SetRefrigMode.
    /// </summary>
    [Flags]
    public enum RFGMODE
    {
        NONE = 0,
        HCM = 0x01,
        TCM = 0x02,
        CAS = 0x04,
        LSON = CAS,
        PDN = 0x08,
        HST = 0x10,
        LST = 0x20,
        TTM = 0x40,
        HSON = TTM | PDN | TCM | HCM,
        START = 0xFF
    }

    /// <summary>
    /// The index of the refrigerant list of the digital refrigeration page.
    /// </summary>
    public enum REFRIGERANT
    {
        R23,
        R508,
        R404,
        R507
    }

    public enum REFRIGERATION_TYPE
    {
        TWO_STAGE
    }

    /// <summary>
    /// RFCfg.mode: the index of the humidity cooling mode list.
    /// </summary>
    public enum SPDMODE
    {
        HUMCOOL_ALLCOOL = 0
    }

    /// <summary>
    /// Bits of Config.m_RefrigTempStatus (a byte).
    /// </summary>
    public static class TEMPSTAT
    {
        public const byte HS = 0x01;
        public const byte LS = 0x02;
    }
    #endregion

    #region AI_CAL_TYPES Enumeration
    public enum AI_CAL_TYPES
    {
        THERMOCOUPLE,
        ANALOG_INPUT,
        RTD
    }
    #endregion

    #region PLC_SOURCES Enumeration
    /// <summary>
    /// The source type of a PLC event (3 bits), the index of its source list.
    /// </summary>
    public enum PLC_SOURCES
    {
        NONE = 0,
        DI,
        RELAY,
        CHAN,
        SYSEVENT,
        PLCEVENT,
        AUX
    }
    #endregion

    #region Service message Enumerations
    /// <summary>
    /// The index of the service message type list.
    /// </summary>
    public enum SRV_MSG_TYPES
    {
        UNUSED,
        CALENDAR,
        DIGITAL_INPUT,
        RUN_TIME,
        DIGITAL_OUTPUT
    }

    /// <summary>
    /// The service message page stores 0 to 2 for the fixed systems and 3 on for the channels.
    /// </summary>
    public enum SRV_MSG_SYSTEMS
    {
        CHAMBER,
        REFRIG,
        HUMIDITY,
        CHAN1,
        CHAN2,
        CHAN3,
        CHAN4
    }
    #endregion

    #region FORMAT Enumeration
    /// <summary>
    /// The kinds of value Config.FormatData and ParseData convert.
    /// </summary>
    public enum FORMAT
    {
        PV,
        SP,
        TH,
        DEV,
        RR,
        IV,
        FV,
        MON,
        HPBAND,
        CPBAND,
        HINTTIME,
        CINTTIME,
        HTHLIM,
        CTHLIM,
        SUPERHEAT,
        TA_TEMP,
        TA_LINEAR,
        TA_WARNBAND,
        // Other names the screens give the same kinds of value.
        APV = PV,
        TEMP = PV,
        FNORMAL = PV,
        FSETPOINT = SP,
        THLIM = TH,
        CHWTH = TH,
        OPWR = TH,
        FIXED = TH,
        FTHROTTLE = TH
    }
    #endregion

    #region Constants
    public static class Constants
    {
        /// <summary>
        /// System event channel codes: 0 is unused, 1 to 36 the analog channels, then four codes
        /// (HS SP, HS DP, LS SP, LS DP) for each CM from 37 to 52, then the codes below.
        /// </summary>
        public const int SETPOINT_INVALID = 0;
        public const int RFGX_ENABLED_MATH = 37;
        public const int RFGX_PARTICLE = 41;
        public const int RFGX_PARTICLE_ENABLED = 45;
        public const int RFGX_PARTICLE_ENABLED_PLUS = 49;
        public const int RFGX_LS_DP = 52;
        public const int SETPOINT_DI = 53;
        public const int SETPOINT_RUN_MODE = 54;
        public const int SETPOINT_STOP_MODE = 55;
        public const int SETPOINT_HOLD_MODE = 56;
        public const int SETPOINT_PLC = 57;

        /// <summary>
        /// Bit of Config.m_PDAAlarmBits, above the alarm (1), open input (2), external input (4)
        /// and thermal alarm (8) bits.
        /// </summary>
        public const int RMTAUX_REFRIGTRIP = 0x10;
    }
    #endregion
}
