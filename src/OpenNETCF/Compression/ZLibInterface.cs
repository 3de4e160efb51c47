using System;
using System.IO;
using System.Runtime.InteropServices;

namespace OpenNETCF.Compression
{
    #region DLL interface delegates

    #region Function: alloc_func
    /// <summary>
    /// Allocation callback handed to the native library. It returns a block for items times size
    /// bytes. opaque is passed through unchanged.
    /// </summary>
    delegate IntPtr alloc_func(
        IntPtr opaque,
        uint items,
        uint size);
    #endregion

    #region Function: free_func
    delegate void free_func(
        IntPtr opaque, 
        IntPtr address);
    #endregion
    #endregion

    #region Enumeration: CompressionStrategy
    public enum CompressionStrategy
    {
        Default = 0,
        Filtered = 1,
        HuffmanOnly = 2,
        RLE = 3
    }
    #endregion

    #region Structure: gz_header
    /// <summary>
    /// The fields must keep their order and native sizes for sequential marshalling. The IntPtr
    /// fields are unmanaged pointers, so the buffers they point to must stay valid for as long as
    /// the native side uses them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct gz_header
    {
        int text; 
        uint time;        /* modification time */
        int xflags;       /* extra flags (not used when writing a gzip file) */
        int os;           /* operating system */
        IntPtr extra;     /* pointer to extra field or Z_NULL if none */
        uint extra_len;   /* extra field length (valid if extra != Z_NULL) */
        uint extra_max;   /* space at extra (only when reading header) */
        IntPtr name;      /* pointer to zero-terminated file name or Z_NULL */
        uint name_max;    /* space at name (only when reading header) */
        IntPtr comment;   /* pointer to zero-terminated comment or Z_NULL */
        uint comm_max;    /* space at comment (only when reading header) */
        int hcrc;         /* true if there was or will be a header crc */
        int done;         /* true when done reading gzip header (not used when writing a gzip file) */
    }
    #endregion

    /// <summary>
    /// The values are the single bits of the gzip header flag byte. RESERVED masks the top three
    /// bits (0xE0).
    /// </summary>
    [Flags]
    internal enum GZIPFlags : byte
    {
        ASCII = 0x01,
        HEAD_CRC = 0x02,
        EXTRA_FIELD = 0x04,
        ORIG_NAME = 0x08,
        COMMENT = 0x10,
        RESERVED = 0xE0
    }

    #region Structure: gz_stream
    [StructLayout(LayoutKind.Sequential)]
    internal unsafe struct gz_stream
    {
        public z_stream stream;
        public ErrorCode z_err;   /* error code for last stream operation */
        public bool z_eof;    /* set if end of input file */
        public Stream file;   /* .NET stream */
        public byte[] inbuf; /* input buffer */
        public byte[] outbuf; /* output buffer */
        public int crc; /* crc32 */
        public string msg; /* error message */
        public int transparent;  /* 1 if input file is not a .gz file */
        public int start; /* position in input buffer (point within the .NET Stream) */
        public int inPtr;  /* where's the data? */
        public int outPtr;  /* where's the data? */
        public int back;   /* one character push-back */
        public int last;   /* true if push-back is last character */
        public byte* @in;
        public byte* @out;
    }
    #endregion

    #region Reader/Writer Prototypes

    #region Function: Reader
    /// <summary>
    /// The reader hands back a pointer through buffer. The int return is presumably the number of
    /// bytes available there.
    /// </summary>
    internal unsafe delegate int Reader(
        IntPtr state,
        out byte* buffer);
    #endregion

    #region Function: Writer
    /// <summary>
    /// The writer receives cb bytes starting at buffer.
    /// </summary>
    internal unsafe delegate int Writer(
        IntPtr state,
        byte* buffer,
        int cb);
    #endregion

    #endregion
}
