namespace GarsaRex.Controls
{
    /// <summary>
    /// Kinds of list changes
    /// </summary>
    public enum ListChangedType
    {
        /// <summary>
        /// SelChanged reports a selection change. The list contents stay the same.
        /// </summary>
        Added,
        Removed,
        Replaced,
        Cleared,
        SelChanged
    }
}
