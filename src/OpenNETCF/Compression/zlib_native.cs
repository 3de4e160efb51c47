using System;
using System.Runtime.InteropServices;

namespace OpenNETCF.Compression
{
    #region Enumeration: ErrorCode
    /// <summary>
    /// The return codes of the zlib library.
    /// </summary>
    public enum ErrorCode
    {
        Ok = 0,
        StreamEnd = 1,
        NeedDictionary = 2,
        Errno = -1,
        StreamError = -2,
        DataError = -3,
        MemoryError = -4,
        BufferError = -5,
        VersionError = -6
    }
    #endregion

    #region Class: zlib_native
    /// <summary>
    /// zlib's one-call compress and uncompress. zlib's uLong is as wide as a pointer on the
    /// 32-bit panel and on 64-bit Linux, so the sizes cross as UIntPtr; destLen comes back as
    /// the number of bytes written.
    /// </summary>
    internal class zlib_native
    {
        private const string ZLIB = "zlibce.dll";

        [DllImport(ZLIB, EntryPoint = "compress")]
        private static extern ErrorCode native_compress(byte[] dest, ref UIntPtr destLen, byte[] source, UIntPtr sourceLen);

        [DllImport(ZLIB, EntryPoint = "uncompress")]
        private static extern ErrorCode native_uncompress(byte[] dest, ref UIntPtr destLen, byte[] source, UIntPtr sourceLen);

        public static ErrorCode compress(byte[] dest, ref int destLen, byte[] source, int sourceLen)
        {
            UIntPtr len = (UIntPtr)(uint)destLen;
            ErrorCode err = native_compress(dest, ref len, source, (UIntPtr)(uint)sourceLen);
            destLen = (int)len.ToUInt32();
            return err;
        }

        public static ErrorCode uncompress(byte[] dest, ref int destLen, byte[] source, int sourceLen)
        {
            UIntPtr len = (UIntPtr)(uint)destLen;
            ErrorCode err = native_uncompress(dest, ref len, source, (UIntPtr)(uint)sourceLen);
            destLen = (int)len.ToUInt32();
            return err;
        }
    }
    #endregion
}
