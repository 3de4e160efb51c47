using System.Runtime.InteropServices;

namespace GarsaRex
{
    public enum  LOG_LIMIT
    {
        /// <summary>
        /// The limits double from ALARM upward: 10240, 20480, 40960. DELETE, at 8192, sits below
        /// ALARM.
        /// </summary>
        DELETE = 8192,
        ALARM = 10240,
        WARN  = 20480,
        STOPDELETE = 40960 
    }

   /// <summary>
   /// The layout reserves 12 bytes, although the two fields only fill offsets 0..7. Any marshalled
   /// copy carries 4 trailing bytes.
   /// </summary>
   [StructLayout(LayoutKind.Explicit,Size=12)]
    struct FILETIME 
    {
        [FieldOffsetAttribute(0)] 
            public uint dwLowDateTime;
        [FieldOffsetAttribute(4)] 
            public uint dwHighDateTime;
    }
  
    public enum LOG_TYPE : byte 
    { 
        MAINPV=0, 
        MAINSP,
        MAINTHROT,
        MAINDEV,
        INTERNALPV,
        INTERNALSP,
        INTERNALTHROT,
        INTERNALDEV, 
        RUNMODE,
        PROGNAME, 
        INTERVAL, 
        NUMMONITORS, 
        MONITORS, 
        XDCR1, 
        XDCR2, 
        XDCR3,
        XDCR4,
        AUXES,
        TATEMP1, 
        TAANALOG1, 
        TATEMP2, 
        TAANALOG2, 
        TATEMP3, 
        TAANALOG3,
        TATEMP4, 
        TAANALOG4, 
        /// <summary>
        /// NUMBER counts the members before it, which is 26. ENDMARKER is fixed at 255 so it never
        /// collides with a real type as more are added.
        /// </summary>
        NUMBER,
        ENDMARKER=255,

        // Names under which the logger, the graph and its cache ask for the records above
        BUS1 = XDCR1,
        BUS4 = XDCR4,
        REFRIGERATION = XDCR1,
        PV = MAINPV,
        SP = MAINSP,
        TH = MAINTHROT,
        IC_PV = INTERNALPV,
        IC_SP = INTERNALSP,
        IC_TH = INTERNALTHROT,
        MON = MONITORS,
        TA = TATEMP1,
        HISTORY_PV = MAINPV,
        HISTORY_SP = MAINSP
    };

    /// <summary>
    /// Analog input setup as the logger sees it: none marks an input with no type.
    /// </summary>
    public enum AIcalsetup : byte
    {
        none = 0
    }

}
