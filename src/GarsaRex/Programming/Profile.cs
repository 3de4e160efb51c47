namespace GarsaRex.Programming
{
	#region USING DIRECTIVES

	using System;
	using System.IO;
	using System.Windows.Forms;

	using System.Collections.Generic;

	#endregion

	/// <summary>
	/// @summary	This class stores and maintains program intervals as well
	///				as some other settings related to program mode. These are
	///				saved and loaded from a .PRG file on disk.
	/// </summary>
	public class Profile
	{
		/// <summary>
		/// Written as the first field of every file; Load reads it but accepts any value.
		/// </summary>
		private const int	PRG_FILE_VERSION = 1;	/// The current file version number
		public string		m_strNotes;				/// Free notes about this profile
		/// <summary>
		/// Index 0 is the first channel, the only one active after Clear.
		/// </summary>
		public bool[]		m_bChActive = new bool[4];	/// The loaded profile's channel settings

		private LinkedList<Interval> m_Intervals = new LinkedList<Interval>();	/// List of intervals, stored as linked list nodes
		private LinkedListNode<Interval> m_CurrentInterval; /// The interval to be working with

		/// <summary>
		/// This constructor also initializes a default profile
		/// </summary>
		public Profile()
		{
			Clear();
		}

		/// <summary>
		/// Clears profile state to defaults
		/// </summary>
		public void Clear()
		{
			m_bChActive[0] = true;
			m_bChActive[1] = false;
			m_bChActive[2] = false;
			m_bChActive[3] = false;

			m_strNotes = "";
			m_Intervals.Clear();
			m_CurrentInterval = null;
		}

		/// <summary>
		/// Loads a profile from a PRG file
		/// </summary>
		/// <returns>true if the file was read successfully</returns>
		public bool Load(string strFile)
		{
			bool bResult = true;

			try
			{
				// Opened with FileShare.None, so a file held open elsewhere makes Load return
				// false.
				using (FileStream fs = new FileStream(strFile,
					FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
					fs.Seek(0, SeekOrigin.Begin);
					using (BinaryReader reader = new BinaryReader(fs))
					{
						// Field order must match Save exactly: version, notes, four channel flags,
						// interval count, then the intervals.
						int nFileVer = reader.ReadInt32();
						m_strNotes  = reader.ReadString();
						m_bChActive[0] = reader.ReadBoolean();
						m_bChActive[1] = reader.ReadBoolean();
						m_bChActive[2] = reader.ReadBoolean();
						m_bChActive[3] = reader.ReadBoolean();

						m_Intervals.Clear();
						int nNumIntervals = reader.ReadInt32();
						for (int i = 0; i < nNumIntervals; ++i)
						{
							Interval interval = new Interval();
							interval.Read(reader, false);
							m_Intervals.AddLast(interval);
						}
					}
				}
				// The pointer starts at the first interval, or null when the file holds none.
				m_CurrentInterval = m_Intervals.First;
			}
			catch
			{
				// Fields read before the failure stay overwritten; only the pointer is reset.
				m_CurrentInterval = null;
				bResult = false;
			}

			return bResult;
		}

		/// <summary>
		/// Saves this profile to a PRG file
		/// </summary>
		/// <returns>true if the file was written OK</returns>
		public bool Save(string strFile)
		{
			bool bResult = true;

			try
			{
				using (FileStream fs = new FileStream(strFile,
	  				FileMode.Create, FileAccess.ReadWrite, FileShare.None))
				{
					using (BinaryWriter writer = new BinaryWriter(fs))
					{
						writer.Seek(0, SeekOrigin.Begin);
						writer.Write(PRG_FILE_VERSION);
						writer.Write(m_strNotes);
						writer.Write(m_bChActive[0]);
						writer.Write(m_bChActive[1]);
						writer.Write(m_bChActive[2]);
						writer.Write(m_bChActive[3]);
						writer.Write(m_Intervals.Count);
						foreach (Interval interval in m_Intervals)
						{
							interval.Write(writer);
						}
					}
				}
			}
			catch
			{
				MsgBox.Show(String.Format(Globalization.Lang.GetString("PRG_FILE_ERROR"), strFile), "8200");
				bResult = false;
			}

			return bResult;
		}

		/// <summary>
		/// Small registry optization for browsing through files: this doesn't
		/// store intervals in memory, just finds the the file's NumIntervals
		/// field so the browser window can show a summary of each in the file list
		/// </summary>
		/// <returns>NumIntervals or -1 on error</returns>
		public static int GetNumIntervals(string strFile)
		{
			// Reads the same header as Load and stops right after the interval count.
			int nNumIntervals = 0;

			try
			{
				using (FileStream fs = new FileStream(strFile,
					FileMode.Open, FileAccess.ReadWrite, FileShare.None))
				{
					fs.Seek(0, SeekOrigin.Begin);
					using (BinaryReader reader = new BinaryReader(fs))
					{
						reader.ReadInt32();
						reader.ReadString();
						reader.ReadBoolean();
						reader.ReadBoolean();
						reader.ReadBoolean();
						reader.ReadBoolean();
						nNumIntervals = reader.ReadInt32();
					}
				}
			}
			catch
			{
				nNumIntervals = -1;
			}
			return nNumIntervals;
		}

		/// <summary>
		/// Adds a blank interval to the end of the list
		/// </summary>
		public void AppendInterval()
		{
			Interval interval = new Interval();

			m_CurrentInterval = m_Intervals.AddLast(interval);
		}
		
		/// <summary>
		/// Inserts a blank interval after the current one
		/// </summary>
		public void InsertInterval()
		{
			Interval interval = new Interval();

			if (m_CurrentInterval != null)
			{
				// The new interval takes the index after the current one. Its next link briefly
				// equals its own index; AdjustIntervals then raises it by one. For current 3 the
				// new one gets index 4 and next 5.
				interval.m_nIndex = m_CurrentInterval.Value.m_nIndex + 1;
				interval.m_nNextInterval = m_CurrentInterval.Value.m_nIndex + 1;

				// Start and end both take the current final values, so the new interval holds a
				// flat setpoint.
				for (int i = 0; i < 4; ++i)
				{
                    interval.m_fInitVal[i] = m_CurrentInterval.Value.m_fFinalVal[i];
					interval.m_fFinalVal[i] = m_CurrentInterval.Value.m_fFinalVal[i];
				}

				m_CurrentInterval = m_Intervals.AddAfter(m_CurrentInterval, interval);
				// Renumbers the list and shifts every next link at or beyond the inserted index by
				// one.
				AdjustIntervals(interval.m_nIndex, true);

				// Copy the other settings
				for (int i = 0; i < 16; ++i)
				{
					// Previous is the interval the insert was based on, because the new node was
					// added right after it.
					m_CurrentInterval.Value.m_bAux[i] = m_CurrentInterval.Previous.Value.m_bAux[i];
				}
				m_CurrentInterval.Value.m_bAltitude = m_CurrentInterval.Previous.Value.m_bAltitude;
				m_CurrentInterval.Value.m_bHumidity = m_CurrentInterval.Previous.Value.m_bHumidity;
				m_CurrentInterval.Value.m_bLowHumidity = m_CurrentInterval.Previous.Value.m_bLowHumidity;
				m_CurrentInterval.Value.m_bPTC = m_CurrentInterval.Previous.Value.m_bPTC;
				m_CurrentInterval.Value.m_bPurge = m_CurrentInterval.Previous.Value.m_bPurge;
				m_CurrentInterval.Value.m_bVibration = m_CurrentInterval.Previous.Value.m_bVibration;
				m_CurrentInterval.Value.m_nParamGroup = m_CurrentInterval.Previous.Value.m_nParamGroup;
				m_CurrentInterval.Value.m_nRefrigMode = m_CurrentInterval.Previous.Value.m_nRefrigMode;
			}
			else
			{
				m_CurrentInterval = m_Intervals.AddLast(interval);
			}
		}

		/// <summary>
		/// Deletes the current interval and adjusts the others to compensate.
		/// After deleting an interval, the previous interval becomes the "current" one.
		/// If previous does not exist, the next interval becomes current.
		/// </summary>
		public void DeleteInterval()
		{
			if (m_CurrentInterval != null)
			{
				LinkedListNode<Interval> ll_prev = m_CurrentInterval.Previous;
				LinkedListNode<Interval> ll_next = m_CurrentInterval.Next;

				m_Intervals.Remove(m_CurrentInterval);
				// The removed node keeps its Value, so its old index is still readable here.
				int curpos = m_CurrentInterval.Value.m_nIndex;

				if (ll_next != null)
				{
					m_CurrentInterval = ll_next;
					// If the new interval has a previous one, get our
					// setpoint from that one, the other ones adjust afterwards.
					if (ll_prev != null)
					{
                        // Bridges the gap so the following interval starts where the preceding one
                        // ends.
                        ll_next.Value.m_fInitVal[0] = ll_prev.Value.m_fFinalVal[0];
                        ll_next.Value.m_fInitVal[1] = ll_prev.Value.m_fFinalVal[1];
                        ll_next.Value.m_fInitVal[2] = ll_prev.Value.m_fFinalVal[2];
                        ll_next.Value.m_fInitVal[3] = ll_prev.Value.m_fFinalVal[3];
					}

					// Deleting the last interval skips renumbering, because no later interval
					// moves.
					AdjustIntervals(curpos, false);
				}
				else if (ll_prev != null)
				{
					m_CurrentInterval = ll_prev;
				}
				else
				{
					m_CurrentInterval = null;
				}
			}
		}

		/// <summary>
		/// Since intervals are linked by index, anytime an interval is inserted or
		/// deleted, the others need to update their next-interval fields.
		/// </summary>
		private void AdjustIntervals(int index, bool bInserting)
		{	
			// Indices are rebuilt as 1..n in list order, and the test below uses the new index. On
			// delete, links to the removed interval fall through to the interval's own successor
			// and its loop count is cleared; links beyond it shift down by one.
			int idx = 1;

			foreach (Interval ival in m_Intervals)
			{
				ival.m_nIndex = idx;
				++idx;

				if (index <= ival.m_nIndex && index <= ival.m_nNextInterval)
				{
					if (bInserting)
					{
						ival.m_nNextInterval++;
					}
					else if (index == ival.m_nNextInterval)
					{
						ival.m_nNextInterval = ival.m_nIndex + 1;
						ival.m_nNumOfLoops = 0;
					}
					else
					{
						ival.m_nNextInterval--;
					}
				}
			}
		}

		/// <summary>
		/// This class behaves like a record pointer, allowing you to easily work
		/// through this profile's intervals.
		/// </summary>
		public void GotoFirst()
		{
			m_CurrentInterval = m_Intervals.First;
		}

		// **************************************************************

		public void GotoLast()
		{
			m_CurrentInterval = m_Intervals.Last;
		}

		// **************************************************************

		public void GotoPrevious()
		{
			if (m_CurrentInterval.Previous != null)
			{
				m_CurrentInterval = m_CurrentInterval.Previous;
			}
		}

		// **************************************************************

		public void GotoNext()
		{
			if (m_CurrentInterval.Next != null)
			{
				m_CurrentInterval = m_CurrentInterval.Next;
			}
		}

		// **************************************************************

		/// <summary>
		/// Changes the current interval pointer to the specified interval number.
		/// </summary>
		/// <returns>the requested interval, or null if the element was not found</returns>
		public Interval GotoInterval(int index)
		{
			// Interval indices are 1-based.
			if (index < 1 || index > m_Intervals.Count)
			{
				return null;
			}

			for (LinkedListNode<Interval> interval = m_Intervals.First; 
				interval != null; interval = interval.Next)
			{
				if (interval.Value.m_nIndex == index)
				{
					m_CurrentInterval = interval;
					// Setting the node to Last makes the loop end after its next step.
					interval = m_Intervals.Last;	// I know this is ugly
				}
			}
			return m_CurrentInterval.Value;
		}

		// **************************************************************

		/// <summary>
		/// Returns a specific interval without changing the pointer
		/// </summary>
		public Interval GetInterval(int index)
		{
			Interval ret = null;
			if (index >= 1 && index <= m_Intervals.Count)
			{
				for (LinkedListNode<Interval> interval = m_Intervals.First; 
					interval != null; interval = interval.Next)
				{
					if (interval.Value.m_nIndex == index)
					{
						ret = interval.Value;
						interval = m_Intervals.Last;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Enumerates all of the Intervals in this profile.
		/// </summary>
		public LinkedList<Interval> Intervals
		{
			get { return m_Intervals; }
		}

		/// <summary>
		/// This property returns the total number of intervals in this profile.
		/// </summary>
		public int NumIntervals
		{
			get { return m_Intervals.Count; }
		}

		/// <summary>
		/// This property returns the current interval of this profile.
		/// </summary>
		public Interval CurrentInterval
		{
			get
			{
				if (m_CurrentInterval != null)
				{
					return m_CurrentInterval.Value;
				}
				return null;
			}
		}

		/// <summary>
		/// This property returns the previous interval of the current one.
		/// </summary>
		public Interval PreviousInterval
		{
			get
			{
				// Requires a current interval to be set.
				if (m_CurrentInterval.Previous != null)
				{
					return m_CurrentInterval.Previous.Value;
				}
				return null;
			}
		}

		/// <summary>
		/// This property sets the next interval's initial setpoints to the
		/// current interval's end values.
		/// It is currently only used to automatically update chamber setpoints
		/// if the user has changed the set temperature of some other channel.
		/// If the feature is turned off, you don't need to call this one.
		/// </summary>
		public void UpdateNextInitValues()
		{
			// Requires a current interval to be set.
			if (m_CurrentInterval.Next != null)
			{
                m_CurrentInterval.Next.Value.m_fInitVal[0] = m_CurrentInterval.Value.m_fFinalVal[0];
                m_CurrentInterval.Next.Value.m_fInitVal[1] = m_CurrentInterval.Value.m_fFinalVal[1];
                m_CurrentInterval.Next.Value.m_fInitVal[2] = m_CurrentInterval.Value.m_fFinalVal[2];
                m_CurrentInterval.Next.Value.m_fInitVal[3] = m_CurrentInterval.Value.m_fFinalVal[3];
			}
		}
	}
}
