namespace GarsaRex.AICalWizard
{
    /// <summary>
    /// Analog input calibration wizard types
    /// </summary>
    public enum AI_CALWIZ_TYPE
    {
        /// <summary>
        /// The members use the default numbering from 0, so reordering them changes any stored
        /// values.
        /// </summary>
        Config,
        ProcVar,
        MonChan
    }

    /// <summary>
    /// Input types for configuration/calibration
    /// </summary>
    public enum AI_CFGCAL_INPUTTYPE
    {
        Thermocouple,
        AnalogInput
    }
}
