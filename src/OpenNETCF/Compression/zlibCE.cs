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
			byte[] source)
		{
			// The whole destination array is the capacity. The size the native call writes back
			// stays in this local and is not returned.
			int iDestSize	= destination.Length;
			int iSrcSize	= source.Length;

			return zlib_native.compress(destination, ref iDestSize, source, iSrcSize);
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
