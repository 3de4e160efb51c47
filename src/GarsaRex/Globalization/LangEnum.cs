namespace GarsaRex.Globalization
{
    #region LANG Enumeration
    /// <summary>
    /// Supported languages
    /// </summary>
    public enum LANG { ENGLISH, FRENCH };
    #endregion
}
