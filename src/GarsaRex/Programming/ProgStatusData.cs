using System.Runtime.InteropServices;

namespace GarsaRex.Programming
{
   /// <summary>
    /// This data is copied from the PROGSTAT structure 
    /// in the C library 
    /// </summary>
   [StructLayout( LayoutKind.Sequential)]
   public struct LOOP_TABLE_ENTRY
   {
       /// <summary>
       /// The fields follow the native structure in order and size. Reordering them breaks the
       /// copy.
       /// </summary>
       public int source;    // Loop START immediate index
       public int target;    // Loop END immediate index
       public int loops;     // Num loops remaining
       public int loops_left;
   };

   /// <summary>
   /// Messages used by MainForm to communicate with sub-Forms
   /// </summary>
   public enum PROGSTAT_MSG
   {
       UPDATE_ALL,
       UPDATE_OPTS,
       /// <summary>
       /// NUM_MESSAGES counts the messages above it and must stay last.
       /// </summary>
       NUM_MESSAGES
   };
}
