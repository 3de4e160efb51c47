/*
 * Static helpers shared across the application: exception logging to text files, string and
 * form-layout utilities, embedded-resource loading, and thin wrappers over native calls. The time
 * functions pick the Windows CE library or the desktop kernel library on each call through
 * IsWinCE. The registry-flush and backlight calls go through a native utilities library guarded by
 * a shared flag, which the first failed call clears so that later calls skip the library. Demo
 * mode is a process-wide flag written by SetDemo and read by IsDemo.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Drawing.Imaging;
using GarsaRex.Globalization;


namespace GarsaRex
{
    internal class GlobalMethods
    {
        #region P/Invoke

        /// <summary>
        /// FlushHKEYLocalMachine and Backlight are imported from this library and are called only
        /// inside the wrappers guarded by the Utilities flag.
        /// </summary>
        private const string UTILITIESDLL = "utilities.dll";
        
        [DllImport(UTILITIESDLL)]
        static extern private int FlushHKEYLocalMachine();

        [DllImport(UTILITIESDLL)]
        static extern private void Backlight(bool bEnable);

        [DllImport("coredll.dll", SetLastError = true)]
        internal extern static bool TouchCalibrate();


        static class ce_NativeMethods
        {
            private const string COREDLL = "coredll.dll";
            
            [DllImport(COREDLL)]
            public static extern void GetLocalTime(out SYSTEMTIME lpSystemTime);
            
            [DllImport(COREDLL)]
            public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);
        }

        static class xp_NativeMethods
        {
            private const string KERNELDLL = "kernel32.dll";

            [DllImport(KERNELDLL)]
            public static extern void GetLocalTime(out SYSTEMTIME lpSystemTime);
            
            [DllImport(KERNELDLL)]
            public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);
        }

        #endregion

        #region Logging/Exception Functions

        /// <summary>
        /// Passes an empty path, so the three-argument overload writes no file for these calls.
        /// </summary>
        public static void LogException(Exception e)
        {
            LogException("", e, false);
        }

        public static void LogException(string path, Exception e)
        {
            LogException(path, e, false);
        }

        /// <summary>
        /// Appends one line per call to path + "ErrorLog.txt" when Unhandled is true, or to path +
        /// "WarningLog.txt" otherwise. The path is joined as is, so it must already end with a
        /// directory separator. Each line holds a time stamp, the localized VERSION string, FATAL
        /// or Handled, then the message and stack trace. An empty path writes nothing.
        /// </summary>
        public static void LogException(string path, Exception e, bool Unhandled)
        {
            string sMsg = e.Message;
            string sTrace = e.StackTrace;

            if (path.Length > 0)
            {
                DateTime dt = DateTime.Now;

                string sLogFile = path;

                if (Unhandled)
                    sLogFile += "ErrorLog.txt";
                else
                    sLogFile += "WarningLog.txt";
                
                
                // A failure while opening or writing the file is reported in a message box instead
                // of being rethrown to the caller.
                try
                {
                    FileInfo fi = new FileInfo(sLogFile);
                    StreamWriter sw;

                    if (!fi.Exists)
                        sw = fi.CreateText();
                    else
                        sw = fi.AppendText();

                    string sLogEntry = dt.ToString("[MMMM dd, yyyy HH:mm:ss] ");
                    sLogEntry += Lang.GetString("VERSION") + " ";

                    if (Unhandled)
                        sLogEntry += "FATAL ";
                    else
                        sLogEntry += "Handled ";

                    sLogEntry += sMsg + " " + sTrace;
                    
                    sw.WriteLine(sLogEntry);
                    sw.Close();
                }
                catch
                {
                    MsgBox.Show("Error writing Error log!");
                }
            }
        }

        #endregion

        /// <summary>
        /// Strips trailing non-digit characters such as a unit suffix. For "25.0 °C", the scan
        /// moves back from index 6 to the '0' at index 3 and returns "25.0". A string equal to the
        /// localized UNUSED text returns "0", and one already ending in a digit comes back
        /// unchanged.
        /// </summary>
        public static string TrimUnits(string str)
        {
            string ret = "";

            if (str == Lang.GetString("UNUSED"))
                return "0";

            int len = str.Length-1;

            while (!char.IsDigit(str[len]))
                len--;

            if (len != (str.Length-1))
                ret = str.Remove(len+1, str.Length - (len+1));
            else
                ret = str;

            return ret;
        }

        public static bool IsWinCE()
        {
            return ( System.Environment.OSVersion.Platform == PlatformID.WinCE ); 
        }

        private static bool bDemo = false;
        public static void SetDemo(bool val)
        {
            bDemo = val;
        }
        public static bool IsDemo()
        {
            return bDemo;
        }

        //adjusts form coordinates to be centered on parent form
        public static void CenterForm(Form f)
        {
            MainForm fParent = Program.GetMainForm();
            if (fParent != null && f != null)
            {
                Rectangle r = fParent.RectangleToScreen(fParent.ClientRectangle);
                // Only the child's width and height are used, and converting to screen coordinates
                // leaves them unchanged. A parent client area 800 wide at screen x 0 with a
                // 400-wide child gives Left = 0 + (800 - 400) / 2 = 200.
                Rectangle rchild = fParent.RectangleToScreen(f.ClientRectangle);
                f.Left = r.Left + ((r.Width - rchild.Width)/2);
                f.Top = r.Top + ((r.Height - rchild.Height)/2);
            }
        }
        
        /// <summary>
        /// Counts the entries under the \Network\ directory. It returns 0 when the directory is
        /// absent or listing it throws, and any such exception is passed to LogException.
        /// </summary>
        public static int GetNumNetShares()
        {
            int nShares = 0;

            string path = "\\Network\\";
            DirectoryInfo di = new DirectoryInfo(path);

            try
            {
                if (di.Exists)
                {
                    FileSystemInfo[] shares = di.GetFileSystemInfos();

                    if (shares != null)
                        nShares = shares.Length;
                }
            }
            catch (UnauthorizedAccessException e)
            {
                GlobalMethods.LogException(e);
            }
            catch (Exception e)
            {
                GlobalMethods.LogException(e);
            }
            
            return nShares;
        }

        public static Bitmap GetBitmapFromResources(string path)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            Bitmap bm = null;

            using ( Stream s = a.GetManifestResourceStream(path))
            using ( Bitmap bm2 = new Bitmap(s))
            {
                // The pixels are drawn into a new 32bpp bitmap before the resource stream and the
                // decoded bitmap are disposed, so the returned bitmap holds its own pixel data.
                // The caller owns it and must dispose it.
                bm = new Bitmap(bm2.Width, bm2.Height, PixelFormat.Format32bppRgb);
                Graphics g = Graphics.FromImage(bm);
                g.DrawImage(bm2, 0, 0);
                g.Dispose();
            }

            return bm;
        }

        /// <summary>
        /// Returns null when the resource cannot be read or decoded, because every exception is
        /// swallowed.
        /// </summary>
        public static Icon GetIconFromResources(string path)
        {
            Assembly a = Assembly.GetExecutingAssembly();
            Icon icon = null;

            try
            {
                using (Stream s = a.GetManifestResourceStream(path))
                    icon = new Icon(s);
            }
            catch
            {
            }

            return icon;
        }

        /// <summary>
        /// Shared by FlushRegistry and both backlight wrappers. The first exception from any of
        /// these native calls, such as a missing library, sets it to false. After that all three
        /// become no-ops, and FlushRegistry returns -1.
        /// </summary>
        private static bool Utilities = true;
        public static int FlushRegistry()
        {
            int iRet = -1;

            if (Utilities)
            {
                try
                {
                    iRet = FlushHKEYLocalMachine();
                }
                catch
                {
                    Utilities = false;
                }
            }
            return iRet;
        }
        
        public static void Backlight_On()
        {
            if (Utilities)
            {
                try
                {
                    Backlight(true);
                }
                catch
                {
                    Utilities = false;
                }
            }
        }

        public static void Backlight_Off()
        {
            if (Utilities)
            {
                try
                {
                    Backlight(false);
                }
                catch
                {
                    Utilities = false;
                }
            }
        }

        /// <summary>
        /// Calls coredll on Windows CE and kernel32 elsewhere; both fill the same SYSTEMTIME
        /// layout.
        /// </summary>
        public static void GetLocalTime(out SYSTEMTIME lpSystemTime)
        {
            if (IsWinCE())
                ce_NativeMethods.GetLocalTime(out lpSystemTime);
            else
                xp_NativeMethods.GetLocalTime(out lpSystemTime);
        }

        /// <summary>
        /// Returns the success flag of whichever native SetLocalTime was chosen.
        /// </summary>
        public static bool SetLocalTime(ref SYSTEMTIME lpSystemTime)
        {
            if (IsWinCE())
                return ce_NativeMethods.SetLocalTime(ref lpSystemTime);
            else
                return xp_NativeMethods.SetLocalTime(ref lpSystemTime);
        }
    }
}
