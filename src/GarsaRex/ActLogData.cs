using System;

namespace GarsaRex
{
    /// <summary>
    /// The numeric values are fixed explicitly. Changing them would change how stored category
    /// numbers are read back.
    /// </summary>
    public enum ACT_CATEGORY
    {
        USER      = 0,    // Operator entry
        ERROR     = 1,    // Error entry
        WARNING   = 2,    // Warning entry
        RUN       = 3,    // Program run
        STOP      = 4,    // Program stop
        HOLD      = 5,    // Program hold
        DELAY     = 6,    // Delay
        NOTIFY    = 7,   // Notification only
        CONFIG    = 8
    }
    
    /// <summary>
    /// Entries are sorted by the fields picked by ACT_SORT_BY and ACT_SORT_ORDER. A default value
    /// has a null msg.
    /// </summary>
    public struct ActLogData
    {
        public DateTime  date;     // Date when entry was made
        public ACT_CATEGORY category; // type of entry
        public String msg ;// entry text
    }
}
