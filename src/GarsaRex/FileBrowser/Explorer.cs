using System;
using System.Windows.Forms;

namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// Shows the one file browser of the program as an Open, Save or Select dialog and connects
    /// network shares.
    /// </summary>
    public static class Explorer
    {
        // WNetAddConnection3 flag: the connection is restored after a restart.
        private const uint CONNECT_UPDATE_PROFILE = 0x00000001;

        private static FileBrowser m_Browser;

        public static void Init()
        {
            m_Browser = new FileBrowser();
        }

        public static void CleanUp()
        {
            m_Browser.Dispose();
        }

        public static bool Open(BROWSER_ACCESS access, string[] filetypes, JalreRo.Config config, ref string path)
        {
            return Browse(BROWSER_TYPE.Open, access, filetypes, config, ref path);
        }

        public static bool Save(BROWSER_ACCESS access, string[] filetypes, JalreRo.Config config, ref string path)
        {
            return Browse(BROWSER_TYPE.Save, access, filetypes, config, ref path);
        }

        public static bool Select(BROWSER_ACCESS access, string[] filetypes, JalreRo.Config config, ref string path)
        {
            return Browse(BROWSER_TYPE.Select, access, filetypes, config, ref path);
        }

        /// <summary>
        /// Returns true when the user confirmed; path then holds the chosen file.
        /// </summary>
        private static bool Browse(BROWSER_TYPE type, BROWSER_ACCESS access, string[] filetypes, JalreRo.Config config, ref string path)
        {
            m_Browser.Init(type, access, filetypes, config);

            if (m_Browser.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            path = m_Browser.m_strFilePath;
            return true;
        }

        /// <summary>
        /// Connects the share (\\server\folder) under the given name, which then appears as
        /// \Network\name. Returns false when the connection cannot be made.
        /// </summary>
        public static bool AddNetShare(string name, string share, string user, string password, bool persist)
        {
            NETRESOURCE nr = new NETRESOURCE();

            nr.dwType       = ResourceType.RESOURCETYPE_DISK;
            nr.lpLocalName  = name;
            nr.lpRemoteName = share;

            try
            {
                return (WNet.AddConnection3(IntPtr.Zero, nr, password, user, persist ? CONNECT_UPDATE_PROFILE : 0) == ErrorCodes.NO_ERROR);
            }
            catch (Exception e)
            {
                GlobalMethods.LogException(e);
                return false;
            }
        }
    }
}
