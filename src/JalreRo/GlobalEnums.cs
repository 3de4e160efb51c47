#region AI_TYPES Enumeration
/// <summary>
/// Channel types the configuration screen's analog input page tests by their list index, a
/// JalreRo.CH_TYPE value.
/// </summary>
public enum AI_TYPES
{
    AI_CDALTEMP = (int)JalreRo.CH_TYPE.ALTITUDE_KFT,
    AI_CFM = (int)JalreRo.CH_TYPE.SCALED_LINEAR,
    AI_GRAINS = (int)JalreRo.CH_TYPE.RH_HUMRAT
}
#endregion

public partial class TickLoop
{
    #region Convert Enumeration
    /// <summary>
    /// A refrigeration transducer's conversion type (XdcrCfg.type). Nested here so that it does
    /// not hide System.Convert from other code. The defaults give suction pressure 1, discharge
    /// pressure 2 and temperature 3.
    /// </summary>
    public enum Convert : byte
    {
        Direct_8 = 0,
        Pressure_HSD,
        Pressure_LSD,
        Temperature_RTD,
        Temperature_RTD2,
        Temperature_RTD10,
        Temperature_5_RTD,
        WetBulb,
        LiquidTemp,
        Micron
    }
    #endregion
}
