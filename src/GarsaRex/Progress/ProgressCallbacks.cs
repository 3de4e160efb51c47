using System;
using ICSharpCode.SharpZipLib.Core;

namespace GarsaRex.Progress
{
    /// <summary>
    /// Progress of a long job run on a worker thread and shown in a window
    /// </summary>
    public interface IProgressCallback
    {
        /// <summary>
        /// Starts a step with the given range of the progress bar
        /// </summary>
        void Begin(int minimum, int maximum);

        /// <summary>
        /// Advances the progress bar by val
        /// </summary>
        void Increment(int val);

        /// <summary>
        /// Ends the job and closes the window
        /// </summary>
        void End();

        /// <summary>
        /// Ends the job with a message and closes the window
        /// </summary>
        void EndWithError(string caption, string error);
    }

    /// <summary>
    /// Delegate to handle Zip Progress events, used by zip classes
    /// of compression library. Combined class  to prevent too many interfaces
    /// and callbacks
    /// </summary>
    public interface IZipProgressCallback : IProgressCallback
    {        
        /// <summary>
        /// Method called when new file encountered in scanning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void FileProcessed(Object sender, ScanEventArgs e);

        /// <summary>
        /// Method called when new directory encountered in scanning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DirectoryProcessed(Object sender, DirectoryEventArgs e);
    }

    /// <summary>
    /// Interface to handle Gross progress on ship prep, which has less
    /// granularity than zip/unzip processing
    /// </summary>
    public interface IShipPrepProgressCallback : IZipProgressCallback
    {
        /// <summary>
        /// Method to shortcut zip processings of general message 
        /// for simple errors
        /// </summary>
        void IncrementMajorStep();
    }
}
