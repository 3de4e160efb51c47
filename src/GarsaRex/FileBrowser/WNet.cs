/*
 * Declares the Windows CE networking calls in coredll.dll and the NETRESOURCE layout they pass,
 * used to list network resources and to connect or drop them. Listing takes three calls in order:
 * OpenEnum returns a handle, EnumResource reads entries through that handle, and CloseEnum
 * releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace GarsaRex.FileBrowser
{
    #region NETRESOURCE Class
    /// <summary>
    /// The Windows NETRESOURCE structure. A class, so that a null reference passes a null
    /// pointer and Marshal.PtrToStructure can fill an instance.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class NETRESOURCE
    {
        /// <summary>
        /// Sequential layout means these fields must keep the native structure's order and types;
        /// reordering them would break marshalling.
        /// </summary>
        public ResourceScope        dwScope;
        public ResourceType         dwType;
        public ResourceDisplayType  dwDisplayType;
        public ResourceUsage        dwUsage;
        /// <summary>
        /// The class's Unicode CharSet makes each string marshal as a pointer to a wide-character
        /// string.
        /// </summary>
        public string               lpLocalName;
        public string               lpRemoteName;
        public string               lpComment;
        public string               lpProvider;
    }
    #endregion

    #region WNet Class
    /// <summary>
    /// The Windows CE networking calls the browser uses to list and connect network shares.
    /// </summary>
    public static class WNet
    {
        private const string COREDLL = "coredll.dll";

        [DllImport(COREDLL, EntryPoint = "WNetOpenEnum", CharSet = CharSet.Unicode)]
        public static extern ErrorCodes OpenEnum(ResourceScope dwScope, ResourceType dwType, ResourceUsage dwUsage,
                                                 NETRESOURCE lpNetResource, out IntPtr lphEnum);

        /// <summary>
        /// lpBuffer is raw unmanaged memory that the caller allocates and frees; both counts are
        /// passed by reference so the call can write values back.
        /// </summary>
        [DllImport(COREDLL, EntryPoint = "WNetEnumResource", CharSet = CharSet.Unicode)]
        public static extern ErrorCodes EnumResource(IntPtr hEnum, ref uint lpcCount, IntPtr lpBuffer, ref uint lpBufferSize);

        /// <summary>
        /// No CharSet is needed because this call takes no strings.
        /// </summary>
        [DllImport(COREDLL, EntryPoint = "WNetCloseEnum")]
        public static extern ErrorCodes CloseEnum(IntPtr hEnum);

        [DllImport(COREDLL, EntryPoint = "WNetAddConnection3", CharSet = CharSet.Unicode)]
        public static extern ErrorCodes AddConnection3(IntPtr hwndOwner, NETRESOURCE lpNetResource,
                                                       string lpPassword, string lpUserName, uint dwFlags);

        [DllImport(COREDLL, EntryPoint = "WNetCancelConnection2", CharSet = CharSet.Unicode)]
        public static extern ErrorCodes CancelConnection2(string lpName, int dwFlags, bool fForce);
    }
    #endregion
}
