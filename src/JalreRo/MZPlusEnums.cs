using System;

namespace JalreRo
{
    #region UNIVERSAL_PORT_MODULES Enumeration
    public enum UNIVERSAL_PORT_MODULES
    {
        NONE,
        AST
    }

    #endregion

    #region TAFLAGS Enumeration
    // these are the bit flags used to report the status
    // of the individual channels and defined in 
    // microZeus.h
    public enum TAFLAGS : byte
    {
        /// <summary>
        /// Each flag takes one bit of the byte. Bit 6 is never assigned, so OPENTC jumps from
        /// 1&lt;&lt;5 to 1&lt;&lt;7.
        /// </summary>
        HIALARM		    =(1<<0),
        LOALARM		    =(1<<1),
        HIWARN		    =(1<<2),
        LOWARN		    =(1<<3),
        MUTE			=(1<<4),
        OVERRANGE	    =(1<<5),
        OPENTC		    =(1<<7),
        /// <summary>
        /// The combined members are masks to AND with a channel status byte, not single states. A
        /// nonzero result means at least one of the bits is set.
        /// </summary>
        WARN_COND	    =(TAFLAGS.LOWARN | TAFLAGS.HIWARN),
        ALARM_COND	    =(TAFLAGS.LOALARM | TAFLAGS.HIALARM | TAFLAGS.OVERRANGE | TAFLAGS.OPENTC),
        /// <summary>
        /// OK is zero, so test for it with equality. ANDing a status with OK always gives zero.
        /// </summary>
        OK			    =(0),
        /// <summary>
        /// Unlike the two masks above, SOUND mixes a warning bit with an alarm bit: LOWARN |
        /// HIALARM = 0x08 | 0x01 = 0x09.
        /// </summary>
        SOUND	 	    =(TAFLAGS.LOWARN | HIALARM)
     }
    #endregion

    #region TRIPCODE Enumeration
    /// <summary>
    /// The trip numbers skip 12 through 17. NUM_TRIP_CODES is 20, one past the highest code (19),
    /// so a table indexed by trip code needs 20 slots.
    /// </summary>
    public enum TRIPCODE : uint
    {
        NONE = 0,
        HS_LO_PSI = 1,
        HS_HI_PSI = 2,
        HS_DISCH_TEMP = 3,
        LS_LO_PSI = 4,
        LS_HI_PSI = 5,
        LS_DISCH_TEMP = 6,
        HS_OTHER = 7,
        LS_OTHER = 8, 
        POWER_FAIL = 9, 
        HUM_HEATER = 10, 
        CIRCULATOR = 11,
        HS_CPSR_FAULT = 18, 
        LS_CPSR_FAULT = 19,
        // The pressure trips under the names the transducer checks use
        HS_LOWPRESS = HS_LO_PSI,
        HS_HIGHPRESS = HS_HI_PSI,
        LS_LOWPRESS = LS_LO_PSI,
        LS_HIGHPRESS = LS_HI_PSI,
        NUM_TRIP_CODES = 20,
        /// <summary>
        /// This value sits outside the 0..19 trip range, so it cannot be mistaken for a real trip.
        /// </summary>
        DELAY_NOT_SET = 255
    }
    #endregion

    #region TRIPDELAYS Enumeration
    /// <summary>
    /// The names here repeat TRIPCODE, but the values are delays, not codes. Only the declaration
    /// order lines up with the trip numbers: UNUSED12..UNUSED17 fill the gap so that HS_CPSR_FAULT
    /// is the 19th entry after NONE.
    /// </summary>
    public enum TRIPDELAYS : uint
    {
        /// <summary>
        /// Most members share the value 2, so a cast from a number, or Enum.GetName, cannot tell
        /// them apart. Look up a delay by member name or by position, not by value.
        /// </summary>
        NONE = 2,
        HS_LO_PSI = 2, 
        HS_HI_PSI = 2,
        HS_DISCH_TEMP = 2,
        LS_LO_PSI = 2, 
        LS_HI_PSI = 2,
        LS_DISCH_TEMP = 2,
        /// <summary>
        /// The two OTHER trips get 10 where every other entry gets 2.
        /// </summary>
        HS_OTHER = 10,
        LS_OTHER = 10,
        POWER_FAIL = 2,
        HUM_HEATER = 2,
        CIRCULATOR = 2,
        UNUSED12 = 2,
        UNUSED13 = 2,
        UNUSED14 = 2,
        UNUSED15 = 2,
        UNUSED16 = 2,
        UNUSED17 = 2,
        HS_CPSR_FAULT = 2,
        LS_CPSR_FAULT = 2
    }
    #endregion

    #region SYSTEM_ERRORS Enumeration
    /// <summary>
    /// The codes are sparse and grouped in ranges: warnings from 1, open inputs from 109, channel
    /// alarms from 121, monitor alarms from 148, service messages from 209 and trip codes from 224.
    /// Adding a member to a range must not collide with the next one.
    /// </summary>
    public enum SYSTEM_ERRORS
    {
        WARN_LOW_WATER_TANK = 1,
        WARN_CIRC_OFF = 2,
        WARN_NO_TRANSDUCERS = 3,
        WARN_SYSTEM_MONITOR = 4,
        WARN_NUM_CM = 5,
        WARN_NUM_TA = 6,
        WARN_PULSE_COUNTS = 7,
        WARN_MANUAL_MODE = 8,
        WARN_PROGRAM_MODE = 9,
        WARN_LOW_WATER_RESERVOIR = 10,
        WARN_TRANSFER_FAULT = 11,
        /// <summary>
        /// Also a bit number of Config.m_MonitorWarning, so it is kept clear of the bits in use.
        /// </summary>
        WARN_AUX_MONITOR = 33,
        WARN_CIRC_FEEDBACK = 95,
        /// <summary>
        /// The open-input, low and high channel alarm codes each run in steps of one for channels
        /// 1..12. For example, CH5 low alarm = 121 + 4 = 125.
        /// </summary>
        WARN_CH1_OPEN_INPUT = 109,
        WARN_CH2_OPEN_INPUT = 110,
        WARN_CH3_OPEN_INPUT = 111,
        WARN_CH4_OPEN_INPUT = 112,
        WARN_CH5_OPEN_INPUT = 113,
        WARN_CH6_OPEN_INPUT = 114,
        WARN_CH7_OPEN_INPUT = 115,
        WARN_CH8_OPEN_INPUT = 116,
        WARN_CH9_OPEN_INPUT = 117,
        WARN_CH10_OPEN_INPUT = 118,
        WARN_CH11_OPEN_INPUT = 119,
        WARN_CH12_OPEN_INPUT = 120,
        ERROR_CH1_LOW_ALARM = 121,
        /// <summary>
        /// MainForm.ShowSysMessage shows the codes from here up as errors, the lower ones as
        /// warnings.
        /// </summary>
        IO_WATCHDOG = ERROR_CH1_LOW_ALARM,
        ERROR_CH2_LOW_ALARM = 122,
        ERROR_CH3_LOW_ALARM = 123,
        ERROR_CH4_LOW_ALARM = 124,
        ERROR_CH5_LOW_ALARM = 125,
        ERROR_CH6_LOW_ALARM = 126,
        ERROR_CH7_LOW_ALARM = 127,
        ERROR_CH8_LOW_ALARM = 128,
        ERROR_CH9_LOW_ALARM = 129,
        ERROR_CH10_LOW_ALARM = 130,
        ERROR_CH11_LOW_ALARM = 131,
        ERROR_CH12_LOW_ALARM = 132,
        ERROR_CH1_HIGH_ALARM = 133,
        ERROR_CH2_HIGH_ALARM = 134,
        ERROR_CH3_HIGH_ALARM = 135,
        ERROR_CH4_HIGH_ALARM = 136,
        ERROR_CH5_HIGH_ALARM = 137,
        ERROR_CH6_HIGH_ALARM = 138,
        ERROR_CH7_HIGH_ALARM = 139,
        ERROR_CH8_HIGH_ALARM = 140,
        ERROR_CH9_HIGH_ALARM = 141,
        ERROR_CH10_HIGH_ALARM = 142,
        ERROR_CH11_HIGH_ALARM = 143,
        ERROR_CH12_HIGH_ALARM = 144,
        ERROR_TA_TRIP = 145,
        ERROR_CPSR_DID_NOT_START = 146,
        ERROR_REFRIG_TRIP = 147,
        /// <summary>
        /// Monitor alarms cover 24 monitors: high alarms run 148..171 and low alarms run 172..195.
        /// </summary>
        ERROR_MON1_HIGH_ALARM = 148,
        ERROR_MON2_HIGH_ALARM = 149,
        ERROR_MON3_HIGH_ALARM = 150,
        ERROR_MON4_HIGH_ALARM = 151,
        ERROR_MON5_HIGH_ALARM = 152,
        ERROR_MON6_HIGH_ALARM = 153,
        ERROR_MON7_HIGH_ALARM = 154,
        ERROR_MON8_HIGH_ALARM = 155,
        ERROR_MON9_HIGH_ALARM = 156,
        ERROR_MON10_HIGH_ALARM = 157,
        ERROR_MON11_HIGH_ALARM = 158,
        ERROR_MON12_HIGH_ALARM = 159,
        ERROR_MON13_HIGH_ALARM = 160,
        ERROR_MON14_HIGH_ALARM = 161,
        ERROR_MON15_HIGH_ALARM = 162,
        ERROR_MON16_HIGH_ALARM = 163,
        ERROR_MON17_HIGH_ALARM = 164,
        ERROR_MON18_HIGH_ALARM = 165,
        ERROR_MON19_HIGH_ALARM = 166,
        ERROR_MON20_HIGH_ALARM = 167,
        ERROR_MON21_HIGH_ALARM = 168,
        ERROR_MON22_HIGH_ALARM = 169,
        ERROR_MON23_HIGH_ALARM = 170,
        ERROR_MON24_HIGH_ALARM = 171,
        ERROR_MON1_LOW_ALARM = 172,
        ERROR_MON2_LOW_ALARM = 173,
        ERROR_MON3_LOW_ALARM = 174,
        ERROR_MON4_LOW_ALARM = 175,
        ERROR_MON5_LOW_ALARM = 176,
        ERROR_MON6_LOW_ALARM = 177,
        ERROR_MON7_LOW_ALARM = 178,
        ERROR_MON8_LOW_ALARM = 179,
        ERROR_MON9_LOW_ALARM = 180,
        ERROR_MON10_LOW_ALARM = 181,
        ERROR_MON11_LOW_ALARM = 182,
        ERROR_MON12_LOW_ALARM = 183,
        ERROR_MON13_LOW_ALARM = 184,
        ERROR_MON14_LOW_ALARM = 185,
        ERROR_MON15_LOW_ALARM = 186,
        ERROR_MON16_LOW_ALARM = 187,
        ERROR_MON17_LOW_ALARM = 188,
        ERROR_MON18_LOW_ALARM = 189,
        ERROR_MON19_LOW_ALARM = 190,
        ERROR_MON20_LOW_ALARM = 191,
        ERROR_MON21_LOW_ALARM = 192,
        ERROR_MON22_LOW_ALARM = 193,
        ERROR_MON23_LOW_ALARM = 194,
        ERROR_MON24_LOW_ALARM = 195,
        ERROR_VIB_ALARM = 196,
        ERROR_DOOR_OPEN = 197,
        ERROR_SAFETY_DOOR_OPEN = 198,
        ERROR_CHAMBER_OBSTRUCTED = 199,
        ERROR_XFER_JAM = 200,
        ERROR_TRANSFER_FAULT = 201,
        SERVICE_MSG1 = 209,
        /// <summary>
        /// Service message i is raised as SRV0 + i, and ShowSysMessage shows the codes from
        /// COMM_SERIAL_2_ERROR up as service message (code - COMM_SERIAL_2_ERROR).
        /// </summary>
        SRV0 = SERVICE_MSG1,
        COMM_SERIAL_2_ERROR = SERVICE_MSG1,
        SERVICE_MSG2 = 210,
        SERVICE_MSG3 = 211,
        SERVICE_MSG4 = 212,
        SERVICE_MSG5 = 213,
        SERVICE_MSG6 = 214,
        SERVICE_MSG7 = 215,
        SERVICE_MSG8 = 216,
        ERROR_NO_TRIP = 224,
        /// <summary>
        /// Trip code n is raised as MONITORSTART + n. ShowSysMessage reads the codes from
        /// TRIP_TEMPERATURE_MAXIMUM to TRIP_EXTERNAL_FLUID_LEVEL as trip messages 1 to 19, the
        /// first eight as warnings.
        /// </summary>
        MONITORSTART = ERROR_NO_TRIP,
        TRIP_TEMPERATURE_MAXIMUM = ERROR_HS_LOW_PSI_WARN,
        ERROR_HS_LOW_PSI_WARN = 225,     // Warnings/Alarms from CPSR Hot Alarm status
        ERROR_HS_HIGH_PSI_WARN = 226,    // Warnings/Alarms from CPSR Hot Alarm status
        ERROR_HS_DISCH_TEMP_WARN = 227,  // Warnings/Alarms from CPSR Hot Alarm status
        ERROR_LS_LOW_PSI_WARN = 228,     // Warnings/Alarms from CPSR Cold Alarm status
        ERROR_LS_HIGH_PSI_WARN = 229,    // Warnings/Alarms from CPSR Cold Alarm status
        ERROR_LS_DISCH_TEMP_WARN = 230,  // Warnings/Alarms from CPSR Cold Alarm status
        ERROR_HS_OTHER_WARN = 231,       // Warnings/Alarms from CPSR Hot Alarm status
        ERROR_LS_OTHER_WARN = 232,       // Warnings/Alarms from CPSR Cold Alarm status
        ERROR_POWER_FAIL = 233,          // Power Fail
        ERROR_HUMIDITY_HEATER = 234,     // Humidity Heater Error
        ERROR_HEATER_LIMIT_OR_CIRC = 235,// Heater Limit or Circulator Trip
        ERROR_HS_LOW_PSI = 236,          // Hot Low Pressure Trip
        ERROR_HS_HIGH_PSI = 237,         // Hot High Pressure Trip
        ERROR_HS_DISCH_TEMP = 238,       // Hot Discharge Temp Trip
        ERROR_LS_LOW_PSI = 239,          // Cold Low Pressure Trip
        ERROR_LS_HIGH_PSI = 240,         // Cold High Pressure Trip
        ERROR_LS_DISCH_TEMP = 241,       // Cold Discharge Temp Trip
        ERROR_HS_FAULT = 242,            // Warnings/Alarms from CPSR Hot Fault status
        ERROR_LS_FAULT = 243,            // Warnings/Alarms from CPSR Cold Fault status
        TRIP_EXTERNAL_FLUID_LEVEL = ERROR_LS_FAULT,
        /// <summary>
        /// NUM_ERRORS is one past the largest code (243). It is an upper bound, not a count of
        /// members, because the numbering has gaps.
        /// </summary>
        NUM_ERRORS = 244
    }
    #endregion

    #region TAConfig Structure
    /// <summary>
    /// The limits are int. Every other setting is a byte, so it is limited to 0..255.
    /// </summary>
    public struct TAConfig
    {
        public int highLimit;
        public int lowLimit;
        public byte muteTime;
        public byte warningBand;
        public byte nuisanceAlarmTime;
        public byte resetMode;
        public byte deg;
        public byte beep;
    }
    #endregion

    #region Trip Structure
    public struct Trip
    {
        public byte type;
        public byte system;
        public int hour;
        public int min;
        public int sec;
        public int month;
        public int day;
        public int year; 
        /// <summary>
        /// dayOfWeek is kept as a separate field and is not derived from month, day and year within
        /// this struct.
        /// </summary>
        public DayOfWeek dayOfWeek;
    }
    #endregion
}
