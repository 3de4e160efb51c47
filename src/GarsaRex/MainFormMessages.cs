namespace GarsaRex
{
    /// <summary>
    /// Messages sent to the main form
    /// </summary>
    public enum MAINFORM_MSG
    {
        GOTO_MAIN,
        GOTO_MANMODE,
        GOTO_STATUS,
        UPDATE_MANMODE,
        UPDATE_STATUS,
        SHOW_WDOG_MSG,
        /// <summary>
        /// NUM_MESSAGES counts the messages above. Keep it last when adding a message.
        /// </summary>
        NUM_MESSAGES
    }

    /// <summary>
    /// Messages sent to the manual mode form
    /// </summary>
    public enum MANMODE_MSG
    {
        UPDATE_AUX,
        UPDATE_DEV,
        UPDATE_RAMP,
        UPDATE_OPTS,
        UPDATE_SP,
        NUM_MESSAGES
    }
}
