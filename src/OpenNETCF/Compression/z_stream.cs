/*
 * Mirrors the zlib z_stream control block field by field in sequential layout for native interop,
 * so field order and sizes must not change. Message returns an empty string for a null msg pointer
 * and otherwise reads the string it points to.
 */
namespace OpenNETCF.Compression {
    using System;
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
    internal struct z_stream 
	{
        public unsafe byte *next_in;
        public int avail_in;
        public int total_in;
        public unsafe byte *next_out;
        public int avail_out;
        public int total_out;
        public IntPtr msg;
        private IntPtr state;
        public IntPtr zalloc;
        public IntPtr zfree;
        public IntPtr opaque;
        public int data_type;
        public int adler;
        public uint reserved;
        
        public string Message
		{
            get 
			{
                if (msg == IntPtr.Zero)
                    return "";
                else
                    return Marshal.PtrToStringUni(msg);
            }
        }
    }
}
