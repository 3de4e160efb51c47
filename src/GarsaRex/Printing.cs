/*
 * Declares P/Invoke entry points and their marshalled structs for creating a printer device
 * context, running a print job on it and enumerating display devices. A GDI print job calls
 * CreateDC, then StartDoc, then StartPage and EndPage around each page, then EndDoc, and finally
 * DeleteDC to release the context.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Printer and display-device functions of the Windows CE GDI (coredll.dll)
/// </summary>
public class Printing
{
	/// <summary>
	/// Fields must keep this order and these widths to match the native layout; each ByValTStr
	/// field is an inline array of 32 UTF-16 characters, so a longer name is cut to fit.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct DEVMODE
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmDeviceName;
		public short dmSpecVersion;
		public short dmDriverVersion;
		public short dmSize;
		public short dmDriverExtra;
		public int dmFields;
		public short dmOrientation;
		public short dmPaperSize;
		public short dmPaperLength;
		public short dmPaperWidth;
		public short dmScale;
		public short dmCopies;
		public short dmDefaultSource;
		public short dmPrintQuality;
		public short dmColor;
		public short dmDuplex;
		public short dmYResolution;
		public short dmTTOption;
		public short dmCollate;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string dmFormName;
		public short dmLogPixels;
		public int dmBitsPerPel;
		public int dmPelsWidth;
		public int dmPelsHeight;
		public int dmDisplayFlags;
		public int dmDisplayFrequency;
		public int dmDisplayOrientation;
	}

	/// <summary>
	/// cb must hold the marshalled size, for example Marshal.SizeOf(typeof(DISPLAY_DEVICE)), before
	/// EnumDisplayDevices fills in the other fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct DISPLAY_DEVICE
	{
		public int cb;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string DeviceName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceString;
		public int StateFlags;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceID;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string DeviceKey;
	}

	/// <summary>
	/// Unlike the inline strings above, these string fields marshal as pointers to Unicode strings;
	/// cbSize takes the struct's marshalled size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct DOCINFO
	{
		public int cbSize;
		public string lpszDocName;
		public string lpszOutput;
		public string lpszDatatype;
		public int fwType;
	}

	/// <summary>
	/// A zero handle means no context was created; any non-zero handle must later be released with
	/// DeleteDC.
	/// </summary>
	[DllImport("coredll.dll", CharSet = CharSet.Unicode)]
	public static extern IntPtr CreateDC(string lpszDriver, string lpszDevice, string lpszOutput, ref DEVMODE lpInitData);

	/// <summary>
	/// A positive result is the job identifier; zero or less means the job did not start.
	/// </summary>
	[DllImport("coredll.dll")]
	public static extern int StartDoc(IntPtr hdc, ref DOCINFO lpdi);

	[DllImport("coredll.dll")]
	public static extern int StartPage(IntPtr hdc);

	[DllImport("coredll.dll")]
	public static extern int EndPage(IntPtr hdc);

	[DllImport("coredll.dll")]
	public static extern int EndDoc(IntPtr hdc);

	[DllImport("coredll.dll")]
	public static extern bool DeleteDC(IntPtr hdc);

	/// <summary>
	/// Callers count iDevNum up from 0 and stop at the first false result.
	/// </summary>
	[DllImport("coredll.dll", CharSet = CharSet.Unicode)]
	public static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DISPLAY_DEVICE lpDisplayDevice, uint dwFlags);
}
