using System.Runtime.InteropServices;

/// <summary>
/// The Win32 SYSTEMTIME layout that GetLocalTime and SetLocalTime marshal.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SYSTEMTIME
{
    public ushort wYear;
    public ushort wMonth;
    public ushort wDayOfWeek;
    public ushort wDay;
    public ushort wHour;
    public ushort wMinute;
    public ushort wSecond;
    public ushort wMilliseconds;
}
