namespace GarsaRex.ThermAlarms
{
    #region EA_CHAN_TYPES Enumeration
    /// <summary>
    /// Valid systems for an alarm
    /// This defines the alarm channel
    /// </summary>
    internal enum EA_CHAN_TYPES : int
    {
        /// <summary>
        /// The numbers are fixed explicitly, so a value stored as an int maps back to the same
        /// channel type.
        /// </summary>
        LINEAR      = 0, 
        RH_TEMPCOMP = 1, 
        ALT_KFT     = 2,
        VIBRATION   = 3
    }
    #endregion

    #region EA_FUNC_BOARD_TYPES Enumeration
    /// <summary>
    /// Valid systems for an alarm
    /// </summary>
    internal enum EA_FUNC_BOARD_TYPES : int
    {
        VIBRATION,
        GENERIC,
        /// <summary>
        /// NOT_ATTACHED is 7, not 2, so it is not the next value after GENERIC.
        /// </summary>
        NOT_ATTACHED = 7
    }
    #endregion
}
