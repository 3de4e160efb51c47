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
        NONE = 0,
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

    #region ResourceDisplayType Enumeration
    /// <summary>
    /// How a network resource is shown (the Windows RESOURCEDISPLAYTYPE constants)
    /// </summary>
    public enum ResourceDisplayType
    {
        RESOURCEDISPLAYTYPE_DOMAIN = 1,
        RESOURCEDISPLAYTYPE_SERVER = 2,
        RESOURCEDISPLAYTYPE_SHARE = 3,
        RESOURCEDISPLAYTYPE_NETWORK = 6
    }
    #endregion

    #region ErrorCodes Enumeration
    /// <summary>
    /// Results of the network calls (the Windows error codes)
    /// </summary>
    public enum ErrorCodes
    {
        NO_ERROR = 0,
        ERROR_ACCESS_DENIED = 5,
        ERROR_NO_MORE_ITEMS = 259
    }
    #endregion

    #region Images Enumeration
    /// <summary>
    /// Indexes into the browser's icon list, in the order InitImageList adds the icons
    /// </summary>
    public enum Images
    {
        FOLDER,
        FILETYPE_IMAGE,
        FILETYPE_CSV,
        FILETYPE_UNKNOWN,
        FILETYPE_PACK,
        FILETYPE_BACKUP,
        FILETYPE_GRAPH_SETTINGS,
        NETWORK_WORKGROUP,
        NETWORK_COMPUTER,
        NETWORK_FOLDER,
        NETWORK_PRINTER,
        NETWORK_PROVIDER
    }
    #endregion
}
