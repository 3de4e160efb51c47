using System;
using System.IO;
using System.Collections.Generic;

namespace GarsaRex {
	/// <summary>Options for sorting the activity log.</summary>
	/// <seealso cref="GarsaRex.ActFilter"/>
	public enum ACT_SORT_BY {
		/// <summary>Sort by message</summary>
		MESSAGE = 0,
		/// <summary>Sort by time</summary>
		TIME = 1
	}//enum

	/// <summary>Whether or not to sort ascending.</summary>
	/// <seealso cref="GarsaRex.ActFilter"/>
	public enum ACT_SORT_ORDER {
		/// <summary>Sort ascending</summary>
		ASCENDING = 0,
		/// <summary>Sort descending</summary>
		DESCENDING = 1
	}//enum

	/// <summary>Used to filter the activity log.</summary>
	public class ActFilter {
		/// <summary>The day to view.</summary>
		public DateTime date;
		/// <summary>Whether or not to view error entries.</summary>
		public bool viewErrors;
		/// <summary>Whether or not to view run times entries.</summary>
		public bool viewRunTimes;
		/// <summary>Whether or not to view configuration entries.</summary>
		public bool viewConfig;
		/// <summary>Whether or not to view user entries.</summary>
		public bool viewUser;
		/// <summary>Whether or not to view miscellaneous entries.</summary>
		public bool viewMisc;
		/// <summary>How to sort the log list.</summary>
		public ACT_SORT_BY sortBy;
		/// <summary>Whether or not to sort ascending.</summary>
		public ACT_SORT_ORDER ascending;

		/// <summary>Constructor.  Initalizes all member values.</summary>
		public ActFilter() {
			// Every category starts hidden, so a new filter shows no entries until at least one
			// view flag is set.
			date = DateTime.Now;
			viewErrors = false;
			viewRunTimes = false;
			viewConfig = false;
			viewUser = false;
			viewMisc = false;
			sortBy = ACT_SORT_BY.TIME;
			ascending = ACT_SORT_ORDER.ASCENDING;
		}//ctor

		/// <summary>Write this object to a file on disk.</summary>
		/// <param name="w">The file steam interface.  The stream must be open and ready to write.</param>
		public void Write( BinaryWriter w ) {
			// Layout is Int64 ticks, five booleans, then two Int32 values. Read must consume them
			// in exactly this order. Ticks keep the full time but not DateTimeKind.
			w.Write( date.Ticks );
			w.Write( viewErrors );
			w.Write( viewRunTimes );
			w.Write( viewConfig );
			w.Write( viewUser );
			w.Write( viewMisc );
			w.Write( (int)sortBy );
			w.Write( (int)ascending );
		}//Write()

		/// <summary>Read this object from a file on disk.</summary>
		/// <param name="r">The file stream interface.  The stream must be open and ready to read.</param>
		public void Read( BinaryReader r ) {
			date = new DateTime( r.ReadInt64() );
			viewErrors = r.ReadBoolean();
			viewRunTimes = r.ReadBoolean();
			viewConfig = r.ReadBoolean();
			viewUser = r.ReadBoolean();
			viewMisc = r.ReadBoolean();
			sortBy = (ACT_SORT_BY)r.ReadInt32();
			ascending = (ACT_SORT_ORDER)r.ReadInt32();
		}//Read()
	}//class


	/// <summary>
	/// Used to log activites that the user performs, or interactions that the program has with the hardware
	/// </summary>
	public static class ActivityLog {
		/// <summary>
		/// The directory is joined to the file name with plain concatenation, so it must end with a
		/// path separator. Empty means the current working directory.
		/// </summary>
		private static string m_strLogDir;

		static ActivityLog() {
			m_strLogDir = "";
		}//ctor

		/// <summary>Set the directory that the activity log is located.</summary>
		public static void SetDirectory( string dir ) {
			m_strLogDir = dir;
		}//SetDirectory()

		/// <summary>
		/// Add string to the activity log.  Creates a new one for the current day, if it doesn't already exist.  
		/// Uses default category
		/// </summary>
		/// <param name="str">The string to add to the log</param>
		/// <returns>Whether or not the entry was added successfully</returns>
		public static bool Add( string str ) {
			return( AddEntry( str, "", ACT_CATEGORY.USER ) );
		}//Add()

		/// <summary>
		/// Add string to the activity log.  Creates a new one for the current day, if it doesn't already exist.  
		/// Specify which category to use
		/// </summary>
		/// <param name="str">The string to add to the log</param>
		/// <param name="category">The category for the log entry</param>
		/// <returns>Whether or not the entry was added successfully</returns>
		public static bool Add( string str, ACT_CATEGORY category ) {
			return( AddEntry( str, "", category ) );
		}//Add()

		/// <summary>
		/// Write an entry to the activity log.
		/// </summary>
		/// <param name="str">The message</param>
		/// <param name="strExtra">A colon and a space followed by this information is added to the message</param>
		/// <param name="category">The category of the message.</param>
		/// <returns>Wether or not the add was successful</returns>
		private static bool AddEntry( string str, string strExtra, ACT_CATEGORY category ) {
			bool success = true;
			ActLogData entry;
			// The time is read once and used for both the record and the file name, so an entry
			// near midnight lands in the file of its own timestamp.
			entry.date = DateTime.Now;
			entry.category = category;

			entry.msg = str;
			if( strExtra.Length > 0 ) {
				entry.msg += ": ";
				entry.msg += strExtra;
			}//if
			//strip out cr/lf and return 
			entry.msg = entry.msg.Replace( "\r\n", " " );
			entry.msg = entry.msg.Replace( '\n', ' ' );
			entry.msg = entry.msg.Replace( '\r', ' ' );

			//Name of today's log file
			string strLogName = String.Format( "Activity-{0:MM}.{0:dd}.{0:yyyy}", entry.date );
			int retryCount = 0;
			// Up to three attempts with no pause between them. FileShare.None makes a concurrent
			// open fail, and each failure is logged. The method returns false only if all three
			// attempts fail.
			while( retryCount < 3 ) {
				try {
					using( FileStream fileStream = new FileStream( m_strLogDir + strLogName, FileMode.Append, FileAccess.Write, FileShare.None ) ) {
						using( BinaryWriter w = new BinaryWriter( (Stream)fileStream ) ) {
							// Record layout: Int64 ticks, Int32 category, then the length-prefixed
							// string from BinaryWriter. The reader depends on this exact order.
							w.Write( entry.date.Ticks );
							w.Write( (int)entry.category );
							w.Write( entry.msg );
						}//using
					}//using
					success = true;
					retryCount = 3;//exit loop
				}//try
				catch( Exception x ) {
					success = false;
					retryCount++;
					GlobalMethods.LogException( x );
				}//catch
			}//while
			return( success );
		}//AddEntry()

		/// <summary>
		/// Reads the activity log entries of the filter's day and adds those in viewed categories to the list.
		/// </summary>
		/// <param name="datalist">A linked list of activity log entries</param>
		/// <param name="filter">An object to filter the entries from the file</param>
		/// <returns>Whether or not the call was successful</returns>
		public static bool GetActivity( ref LinkedList<ActLogData> datalist, ref ActFilter filter ) {
			bool success = true;
			// Opening with FileMode.Open means a day with no log throws, is logged, and returns
			// false with the list unchanged.
			string strLogName = String.Format( "Activity-{0:MM}.{0:dd}.{0:yyyy}", filter.date );

			try {
				using( FileStream fileStream = new FileStream( m_strLogDir + strLogName, FileMode.Open, FileAccess.Read, FileShare.Read ) ) {
					fileStream.Seek( 0L, SeekOrigin.Begin );
					using( BinaryReader r = new BinaryReader( fileStream ) ) {
						// Entries are appended, not replaced, so the caller must clear the list
						// first. A truncated last record throws and returns false, but records
						// read before it stay in the list.
						while( fileStream.Position < fileStream.Length ) {
							ActLogData logData;
							logData.date = new DateTime( r.ReadInt64() );
							logData.category = (ACT_CATEGORY)r.ReadInt32();
							logData.msg = r.ReadString();
							if( ViewingCategory( logData.category, ref filter ) )
								datalist.AddLast( logData );
						}//while
					}//using
				}//using
			}//try
			catch( Exception x ) {
				success = false;
				GlobalMethods.LogException( x );
			}//catch
			return( success );
		}//GetActivity()

		/// <summary>Determine if a given cateogry is being viewed</summary>
		/// <param name="category">The category</param>
		/// <param name="filter">The config option object</param>
		/// <returns>True if the cateogry is being viewed.  False if not.</returns>
		private static bool ViewingCategory( ACT_CATEGORY category, ref ActFilter filter ) {
			// A category missing from the switch is never viewed, whatever the filter says.
			bool view = false;
			switch( category ) {
				case ACT_CATEGORY.USER:
					view = filter.viewUser;
					break;
				case ACT_CATEGORY.ERROR:
				case ACT_CATEGORY.WARNING:
					view = filter.viewErrors;
					break;
				case ACT_CATEGORY.RUN:
				case ACT_CATEGORY.STOP:
				case ACT_CATEGORY.HOLD:
				case ACT_CATEGORY.DELAY:
					view = filter.viewRunTimes;
					break;
				case ACT_CATEGORY.NOTIFY:
					view = filter.viewMisc;
					break;
				case ACT_CATEGORY.CONFIG:
					view = filter.viewConfig;
					break;
			}//switch
			return( view );
		}//ViewingCategory
	}//class
}//namespace
