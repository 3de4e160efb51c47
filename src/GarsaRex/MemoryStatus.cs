using System;
using System.IO;

namespace GarsaRex
{
    /// <summary>
    /// Size of the storage that holds the logs.
    /// </summary>
    public static class MemoryStatus
    {
        /// <summary>
        /// Total and free space, in kilobytes, of the volume that holds path; both are -1 when
        /// the volume cannot be read.
        /// </summary>
        public static void GetStorageInfo(string path, out int totalsize, out int totalfreespace)
        {
            try
            {
                DriveInfo drive = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(path)));
                totalsize = (int)Math.Min(drive.TotalSize / 1024, int.MaxValue);
                totalfreespace = (int)Math.Min(drive.AvailableFreeSpace / 1024, int.MaxValue);
            }
            catch
            {
                totalsize = -1;
                totalfreespace = -1;
            }
        }
    }
}
