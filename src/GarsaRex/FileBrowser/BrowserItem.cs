using System;

namespace GarsaRex.FileBrowser
{
    /// <summary>
    /// One entry of the browser's list: a folder, a file or a network resource. Folders come
    /// before files, and entries of one kind are in name order, ignoring case.
    /// </summary>
    public class BrowserItem
    {
        public string       m_strName = "";
        public string       m_strPath = "";
        public DateTime     m_ModifiedTime;
        public NODE_TYPE    m_NodeType;
        public NETRESOURCE  res;

        private static int Compare(BrowserItem a, BrowserItem b)
        {
            if (a.m_NodeType != b.m_NodeType)
            {
                return a.m_NodeType.CompareTo(b.m_NodeType);
            }

            return string.Compare(a.m_strName, b.m_strName, true);
        }

        public static bool operator <(BrowserItem a, BrowserItem b)  { return Compare(a, b) < 0; }
        public static bool operator >(BrowserItem a, BrowserItem b)  { return Compare(a, b) > 0; }
        public static bool operator <=(BrowserItem a, BrowserItem b) { return Compare(a, b) <= 0; }
        public static bool operator >=(BrowserItem a, BrowserItem b) { return Compare(a, b) >= 0; }
    }
}
