namespace OpenNETCF.Compression
{
	/// <summary>
	/// Summary description for zlibCE.
	/// </summary>
	public class zlibCE
	{
		internal const int CHUNK = 16384;
		
		public static ErrorCode Compress(
			byte[] destination,
			byte[] source,
			out int compressedSize)
		{
			// The whole destination array is the capacity. The native call writes back the size
			// of the compressed data, which is handed to the caller.
			int iDestSize	= destination.Length;
			int iSrcSize	= source.Length;

			ErrorCode result = zlib_native.compress(destination, ref iDestSize, source, iSrcSize);
			compressedSize = iDestSize;
			return result;
		}
        
		public static ErrorCode Uncompress(
			byte[] destination,
			byte[] source) 
		{
            int iDestSize	= destination.Length;
			int iSrcSize	= source.Length;
			return zlib_native.uncompress(destination, ref iDestSize, source, iSrcSize);
		}
	}
}
