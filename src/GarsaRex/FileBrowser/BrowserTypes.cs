namespace GarsaRex.FileBrowser
{
    #region BROWSER_TYPE Enumeration

    /// <summary>
    /// Browser types
    /// </summary>
    public enum BROWSER_TYPE
    {
        Open,
        Save,
        Select,
        MapDrive
    }

    #endregion

    #region BROWSER_ACCESS Enumeration

    /// <summary>
    /// Browser Access
    /// </summary>
    public enum BROWSER_ACCESS
    {
        All,
        Local,
        Remote        
    }

    #endregion        

    #region NODE_TYPE Enumeration
    /// <summary>
    /// Node types
    /// </summary>
    public enum NODE_TYPE
    {
        Directory,
        File,
        Network
    }

    #endregion

    #region ResourceScope Enumeration
    /// <summary>
    /// Specifies the scope of enumeration
    /// </summary>
    public enum ResourceScope
    {
        /// <summary>
        /// The values follow the numbering of the Windows network resource scope constants, so keep
        /// them unchanged when passing them to native calls.
        /// </summary>
        RESOURCE_CONNECTED = 1,
        RESOURCE_GLOBALNET = 2,
        RESOURCE_REMEMBERED = 3,
        RESOURCE_RECENT = 4,
        RESOURCE_CONTEXT = 5  
    }
    #endregion

    #region ResourceType Enumeration
    /// <summary>
    /// Filter for types of resources
    /// </summary>
    public enum ResourceType
    {
        /// <summary>
        /// Zero means any type, so it filters nothing.
        /// </summary>
        RESOURCETYPE_ANY = 0,
        RESOURCETYPE_DISK = 1,
        RESOURCETYPE_PRINT = 2,
        RESOURCETYPE_RESERVED = 3       
    }
    #endregion

    #region ResourceUsage Enumeration
    /// <summary>
    /// Specifies how the resources can be used
    /// </summary>
    public enum ResourceUsage
    {
        RESOURCEUSAGE_CONNECTABLE = 1,
        RESOURCEUSAGE_CONTAINER = 2,
        RESOURCEUSAGE_NOLOCALDEVICE = 4,
        RESOURCEUSAGE_SIBLING = 8,
        RESOURCEUSAGE_ATTACHED = 16,
        /// <summary>
        /// RESOURCEUSAGE_ALL is 19 = 1 | 2 | 16. It leaves out NOLOCALDEVICE (4) and SIBLING (8).
        /// </summary>
        RESOURCEUSAGE_ALL = 19,
    }
    #endregion
}
