/*
 * Samples controller state on each timer tick into LogEntry records of typed byte blocks and keeps
 * them in memory. Full batches are appended to a per-day binary file under LogPath, and
 * LoadPlotData reads those files back as float series for plotting. TimerProc builds an entry;
 * once enough are cached, WriteLogCache runs FreeLogSpace and then writes the batch, and the cache
 * is cleared only after the write succeeds. On disk each entry is an 8-byte tick count, then
 * type-byte/data pairs, then an end marker. ReadTypeData must consume exactly the number of bytes
 * written for each type.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for DataLogger.
	/// </summary>
	public class DataLogger
	{
		public DataLogger(ref JalreRo.Config image)
		{
			m_JalreRo = image;
		}

		/// <summary>
		/// Entries gathered since the last successful write. TimerProc writes and clears them, and
		/// LoadPlotData writes them, without clearing, to cache.log when a plot range includes the
		/// current time.
		/// </summary>
		Collection<LogEntry> LogCache = new Collection<LogEntry>();

		/// <summary>
		/// Number of cached entries at which TimerProc attempts a write.
		/// </summary>
		private const int maxlogs = 20;

		private JalreRo.Config m_JalreRo;

		/// <summary>
		/// Updated by CheckAvailableSpace on every tick. The warning threshold is twice the alarm
		/// threshold, so below the alarm level both flags are true.
		/// </summary>
		public bool m_bLowDiskWarning = false;
		public bool m_bLowDiskAlarm = false;

		/// <summary>
		/// tbus tells which boards are present. Main values are taken from elements 0–3 of the
		/// runtime arrays and internal values from 4–7, the same channel numbers ReadTypeData uses
		/// when converting them.
		/// </summary>
		public void TimerProc(ref CMInterface tbus)
		{
			CheckAvailableSpace();

			LogEntry entry = new LogEntry();			

			float [] fthrottledata = new float[8];
			for (byte i = 0; i < 8; i++) 
				fthrottledata[i] = m_JalreRo.GetDisplayThrottle(i);

															entry.AddData(LOG_TYPE.MAINPV,			ByteConverter.GetBytes(m_JalreRo.m_RTParams.procvar, 0, 4));
															entry.AddData(LOG_TYPE.MAINSP,			ByteConverter.GetBytes(m_JalreRo.m_RTParams.setpoint, 0, 4));
															entry.AddData(LOG_TYPE.MAINTHROT,		ByteConverter.GetBytes(fthrottledata, 0, 4));
															entry.AddData(LOG_TYPE.MAINDEV,			ByteConverter.GetBytes(m_JalreRo.m_RTParams.dev, 0, 4));
															entry.AddData(LOG_TYPE.INTERNALPV,		ByteConverter.GetBytes(m_JalreRo.m_RTParams.procvar, 4, 4));
															entry.AddData(LOG_TYPE.INTERNALSP,		ByteConverter.GetBytes(m_JalreRo.m_RTParams.setpoint, 4, 4));
															entry.AddData(LOG_TYPE.INTERNALTHROT,	ByteConverter.GetBytes(fthrottledata, 4, 4));
															entry.AddData(LOG_TYPE.INTERNALDEV,		ByteConverter.GetBytes(m_JalreRo.m_RTParams.dev, 4, 4));
															// A single byte, matching the one byte ReadTypeData
															// consumes for RUNMODE.
															entry.AddData(LOG_TYPE.RUNMODE,			(byte)m_JalreRo.GetRunMode());
															entry.AddData(LOG_TYPE.PROGNAME,		ByteConverter.GetBytes(m_JalreRo.m_strRunningProgName));
															entry.AddData(LOG_TYPE.INTERVAL,		BitConverter.GetBytes(m_JalreRo.m_CurInterval.m_nIndex));

			// maxmonchannel is one past the highest monitor channel whose analog input (offset 12
			// in m_AIConfig) has a type. For example, with only channels 0 and 2 configured it is
			// 3, so unconfigured channel 1 is logged as well.
			byte maxmonchannel = 0;
			byte i2;
			for (i2 = 0; i2 < m_JalreRo.m_fMonitorChanData.Length; i2++)
				if (m_JalreRo.m_AIConfig[i2 + 12].nType != (byte)AIcalsetup.none)
					maxmonchannel = (byte)(i2 + 1);						

			if (maxmonchannel > 0)
			{
				byte [] bdata;
				byte [] bdata2;

				bdata = ByteConverter.GetBytes(m_JalreRo.m_fMonitorChanData, 0, maxmonchannel);
				// The record is a count byte followed by the values, which is how ReadTypeData
				// knows how many floats to read.
				bdata2 = new byte[bdata.Length + 1];
				bdata2[0] = maxmonchannel;
				bdata.CopyTo(bdata2, 1);
				entry.AddData(LOG_TYPE.MONITORS, bdata2);
			} // if

			if (m_JalreRo.m_SPDConfig.xdrInst)		//can control
			{
				for (int i = 0; i < 4; i++)
				{
					if (tbus.m_bCM[i])
					{
						if ((m_JalreRo.m_RFConfig.hscpsr[i] != 0) || (m_JalreRo.m_RFConfig.lscpsr[i] != 0))
						{
							byte [] bdata = ByteConverter.GetBytes(m_JalreRo.m_fXdcrValue[i], 0, 8);
							byte [] bdata2 = ByteConverter.GetBytes(m_JalreRo.m_fTCData[i], 4, 4);
							// The second half of the transducer bytes is overwritten with TC data.
							// ReadTypeData reads a BUS record as eight floats and converts the
							// last four as temperatures.
							bdata2.CopyTo(bdata, bdata.Length / 2);
							entry.AddData((LOG_TYPE)(LOG_TYPE.BUS1 + (byte)i), bdata);
						} // if
					} // if
				} // for
			} // if

			// ReadTypeData skips these two bytes, so they yield no plottable value.
			byte[] auxbytes = new byte[2];
			auxbytes[0] = m_JalreRo.m_RTParams.auxOneOut;
			auxbytes[1] = m_JalreRo.m_RTParams.auxTwoOut;

			entry.AddData(LOG_TYPE.AUXES, auxbytes);			

			for (int i = 0; i < 4; i++)
			{
				if (tbus.m_bTA[i])
				{
					// The TATEMP and TAANALOG types alternate per board, so board i's are 2 * i on.
					entry.AddData((LOG_TYPE.TATEMP1 + (byte)(2 * i)), 
						BitConverter.GetBytes(m_JalreRo.m_nTATemp[i]));
					// Analog records are logged only for boards reporting version 256 or above.
					if (tbus.m_TAVersion[i] >= 256)
					{
						entry.AddData((LOG_TYPE.TAANALOG1 + (byte)(2 * i)), 
							BitConverter.GetBytes(m_JalreRo.m_fAAVal[i]));
					} // if
				} // if
			} // for

			LogCache.Add(entry);

			// The cache is cleared only when WriteLogCache succeeds. On failure the entries stay
			// and are written again, together with newer ones, on the next tick.
			if (LogCache.Count >= maxlogs)
				if (WriteLogCache())
					LogCache.Clear();
		}

        private void CheckAvailableSpace()
        {
            int totalsize, totalfreespace;

            MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out totalsize, out totalfreespace);

            // A negative free-space value is treated as unknown and leaves both flags unchanged.
            if (totalfreespace >= 0)
            {
                m_bLowDiskAlarm = totalfreespace < 10 * 1024;
                m_bLowDiskWarning = totalfreespace < 20 * 1024;
            }				
        }

        /// <summary>
        /// Runs before each batch write. When free space is below 8*1024, it deletes .log files in
        /// sorted order, which for yyyyMMdd names is oldest first, until free space reaches 40*1024
        /// or no files remain. cache.log and today's file are skipped.
        /// </summary>
        private void FreeLogSpace()
        {
            int totalsize, totalfreespace;

            MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out totalsize, out totalfreespace);

            if (totalfreespace >= 0 &&
                (totalfreespace < 8 * 1024))
            {
                string[] files = Directory.GetFiles(m_JalreRo.LogPath, "*.log");
                Array.Sort(files);

                for (int i = 0; (i < files.Length && totalfreespace < 40 * 1024); i++)
                {
                    string cachename = "cache.log";
                    string tname = GetLogFilename(DateTime.Now);

                    if ((files[i].IndexOf(cachename) == -1) &&
                        (files[i].IndexOf(tname) == -1))
                    {
                        try {
                            File.Delete(files[i]);

                            // Free space is read again after each deletion so the loop stops once
                            // enough space is recovered. A failed delete is logged and the next
                            // file is tried.
                            MemoryStatus.GetStorageInfo(m_JalreRo.LogPath, out totalsize, out totalfreespace);
                        }
                        catch (Exception ex)
                        {
                            GlobalMethods.LogException(ex);
                        }
                    } // if
                } // for
            } // if
        }

		private string GetLogFilename(DateTime datetime)
		{
            return GetLogFilename(datetime, false);
		}

        /// <summary>
        /// Builds yyyyMMdd plus .log, or .toc when tocfile is set, giving one file per calendar
        /// day.
        /// </summary>
        private string GetLogFilename(DateTime datetime, bool tocfile)
        {
            string extn;
            if (tocfile)
            {
                extn = ".toc";
            }
            else
            {
                extn = ".log";
            }

            return datetime.Year.ToString("D4")
                + datetime.Month.ToString("D2") +
                datetime.Day.ToString("D2") +
                extn;
        }

		/// <summary>
		/// LogPath is concatenated without a separator, so it must already end with one.
		/// </summary>
		private bool WriteLogCache()
		{
            FreeLogSpace();

            DateTime dt = DateTime.Now;
            string filename = GetLogFilename(dt);
            string fullname = m_JalreRo.LogPath + filename;

            return WriteLogCache(fullname, true);
		}

		/// <summary>
		/// For each cached entry, writes Ticks (8 bytes), then for each block a type byte and its
		/// raw bytes with no length prefix, then ENDMARKER. The first entry is written whole; later
		/// entries omit blocks equal to the previous entry's, so every batch in a file starts with
		/// a full entry. Returns false, after logging the exception, if opening or writing fails.
		/// </summary>
		private bool WriteLogCache(string file, bool append)
		{
			bool bSuccess = false;

			// Without append, the file is opened or created and written from its start.
			FileMode mode = append ? FileMode.Append : FileMode.OpenOrCreate;

			try
			{
				using (System.IO.FileStream filestream = new FileStream(file, mode, FileAccess.Write, FileShare.None))
				{
					using (System.IO.BinaryWriter fileWriter = new BinaryWriter(filestream))
					{
						for (int i = 0; i < LogCache.Count; i++)
						{
							fileWriter.Write(LogCache[i].m_Timestamp.Ticks);

							for (int j = 0; j < LogCache[i].m_Types.Count; j++)
							{
								if (LogCache[i].m_Data[j] != null)
								{
									if ((i == 0) || LogDataChanged(i, j))
									{
										fileWriter.Write((byte)LogCache[i].m_Types[j]);
										fileWriter.Write(LogCache[i].m_Data[j]);
									} // if
								} // if
							} // for
							fileWriter.Write((byte)LOG_TYPE.ENDMARKER);
						} // for
						fileWriter.Close();
						bSuccess = true;
					} // using
				} // using
			} // try
			catch(Exception ex)
			{
				GlobalMethods.LogException(ex);
				bSuccess = false;
			} // catch

			return bSuccess;
		}

		/// <summary>
		/// Returns true unless entry i's j-th block has the same type, length and bytes as entry
		/// i-1's j-th block. Blocks are matched by position, so when an optional block (monitors,
		/// bus, TA) is present in only one of the two entries, later positions compare different
		/// types and are written again. An i of 0 or any out-of-range index counts as changed.
		/// </summary>
		private bool LogDataChanged(int i, int j)
		{
			bool bReturn = true;
			if ((i > 0) && 
				(i < LogCache.Count) &&
				(j < LogCache[i].m_Types.Count) &&
				(j < LogCache[i].m_Data.Count) &&
				(j < LogCache[i-1].m_Types.Count) &&
				(j < LogCache[i-1].m_Data.Count) &&
				(LogCache[i].m_Types[j] == LogCache[i-1].m_Types[j]) &&
				(LogCache[i].m_Data[j].Length == LogCache[i-1].m_Data[j].Length))
			{
				bReturn = false;
				for (int k = 0; (k < LogCache[i].m_Data[j].Length) && 
						(!bReturn); k++)
				{
					if (LogCache[i].m_Data[j][k] != LogCache[i-1].m_Data[j][k])
						bReturn = true;
				} // for
			} // if
			return bReturn;
		}
 
		/// <summary>
		/// Same as the full overload with loginterval 0, which thins samples according to the span
		/// in hours.
		/// </summary>
		public bool LoadPlotData(DateTime start, DateTime end, 
			Collection<LOG_TYPE> logtypes, Collection<byte> dataindex, 
			out Collection<DateTime> timelist, 
			out Collection<float>[] datalist, out Collection<float> runmode_list)
		{
			return (LoadPlotData(start, end, logtypes, dataindex,
				out timelist, out datalist, out runmode_list, 0.0f));
		}

		/// <summary>
		/// Reads the day files from start's date through end's date. For each requested pair
		/// (logtypes[j], dataindex[j]) it returns a float series aligned with timelist and
		/// runmode_list, so dataindex needs at least as many items as logtypes. Returns true if any
		/// file was opened; missing or unreadable files are skipped silently.
		/// </summary>
		public bool LoadPlotData(DateTime start, DateTime end, 
			Collection<LOG_TYPE> logtypes, Collection<byte> dataindex, 
			out Collection<DateTime> timelist, 
			out Collection<float>[] datalist, out Collection<float> runmode_list, float loginterval)
		{
			bool bSuccess = false;

			DateTime currdate = new DateTime(start.Year, start.Month, start.Day, 0, 0, 0, 0);

			timelist = new Collection<System.DateTime>();
			runmode_list = new Collection<float>();

			datalist = new Collection<float>[logtypes.Count];
			int i;
			for (i = 0; i < datalist.Length; i++)
				datalist[i] = new Collection<float>();

			bool bDoneCacheFile = false;

			do {
				string file = GetLogFilename(currdate);
				string fullname = m_JalreRo.LogPath + file;				

				// The entry counter restarts for each file, so thinning restarts at every day.
				int dataentry = 0;

                int logintervalnum = 1;
                
                // Automatic thinning keeps one entry in N, where N is the span rounded to whole
                // hours. A 48-hour span keeps every 48th entry; a span under an hour keeps all
                // entries.
                if (loginterval == 0.0f)
                {
				    logintervalnum = (int)Math.Round((end - start).TotalHours);
				    if (logintervalnum < 1)
					    logintervalnum = 1;
                }
                else
                {
                    // Otherwise loginterval is counted in 0.1 steps: 0.5 gives 5 and 0.25 gives 2.
                    // Rounding to thousandths before truncating stops a ratio that lands just
                    // below a whole number from dropping a step.
                    float fInt = loginterval / 0.1f * 1000.0f;
                    fInt = ((float)(Math.Round(fInt))) / 1000.0f;
                    logintervalnum = (int)fInt;
                    if (logintervalnum < 1)
                        logintervalnum = 1;
                }

				// On the extra pass after the last day, the in-memory cache, which is not yet on
				// disk, is written to cache.log, read like a day file, and then deleted.
				if (bDoneCacheFile)
				{
					fullname = m_JalreRo.LogPath + "cache.log";
					WriteLogCache(fullname, false);
				} // if

				if (logtypes.Count > 0)
				{
					try
					{
						using (System.IO.FileStream filestream =
							new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.None))
						{
							System.IO.BinaryReader fileReader = new BinaryReader(filestream);
							byte[] filebuff = fileReader.ReadBytes((int)filestream.Length);
							fileReader.Close();

							if (bDoneCacheFile)		// remove the temporary cachefile name
								File.Delete(fullname);

							bSuccess = true;
							// now parse the filebuff array

							int pos = 0;

							// Values carry over between entries because later entries omit
							// unchanged blocks. They start at 0 for each file.
							float[] currdata = new float[logtypes.Count];
							float runmode = 0.0f;

							bool outofplace = false;

							DateTime prevstamp = DateTime.Now, laststamp = DateTime.Now;
							do {
								prevstamp = laststamp;
								laststamp = new DateTime(BitConverter.ToInt64(filebuff, pos));
								pos += 8;

								// Once a timestamp goes backward or jumps more than an hour,
								// outofplace stays set for the rest of the file and disables the
								// early stop below.
								if (dataentry > 0)
									if ((laststamp < prevstamp) ||      // back into the past
										(laststamp - prevstamp > new TimeSpan(1, 0, 0))) // or a gap of an hour
										outofplace = true;

								LOG_TYPE curtype;
								do {
									curtype = (LOG_TYPE)filebuff[pos++];

									// ReadTypeData advances pos past the block. ENDMARKER and
									// unplottable types return null and are ignored here.
									float[] typedata = ReadTypeData(filebuff, ref pos, curtype);

									if ((typedata != null) && (typedata.Length > 0))
									{
										if (curtype == LOG_TYPE.RUNMODE)
										{
											runmode = typedata[0];
										} // if
										else
										{
											for (int j = 0; j < logtypes.Count; j++)
											{
												if ((logtypes[j] == curtype) && (dataindex[j] < typedata.Length))
												{
													currdata[j] = typedata[dataindex[j]];
												} // if
											} // for
										} // else
									} // if
								} while (curtype != LOG_TYPE.ENDMARKER);

								dataentry++;

								// An entry is kept when its count is a multiple of N and its stamp
								// lies within start..end inclusive. Each kept entry adds one value
								// to every series.
								if ( ((dataentry % logintervalnum) == 0) && 
									(laststamp >= start) && 
									(laststamp <= end) )
								{
									timelist.Add(laststamp);
									runmode_list.Add(runmode);
									for (int j = 0; j < logtypes.Count; j++)
									{
										datalist[j].Add(currdata[j]);
                                    }
								} // if

								// When the stamps are in order, reading stops after passing end on
								// end's own date, since later entries in the file cannot fall back
								// into range.
								if ((outofplace == false) &&
									((laststamp > end)) &&
									(laststamp.Date == end.Date))
									break;
							} while (pos < filebuff.Length);								
						} // using
					} // try
					catch(Exception)
					{
					} // catch
				} // if

				currdate += new TimeSpan(1,0,0,0);

				// After the last day, this turns bDoneCacheFile on if now lies within start..end,
				// giving one extra pass for the cache. After that pass currdate is still past end,
				// so the flag turns off and the loop ends.
				if ((currdate > end) && 
					((System.DateTime.Now <= end) && (System.DateTime.Now >= start)))
					bDoneCacheFile = !bDoneCacheFile;

			} while ((currdate <= end) || (bDoneCacheFile));

			return bSuccess;
		}

		/// <summary>
		/// Converts one block at pos into floats and advances pos by the number of bytes TimerProc
		/// wrote for that type. Returns null for types with nothing to plot.
		/// </summary>
		private float [] ReadTypeData(byte [] filebuff, ref int pos, LOG_TYPE type)
		{
			float [] typedata = null;
			if ((type == LOG_TYPE.MAINPV) || (type == LOG_TYPE.MAINSP))
			{
				typedata = new float[4];
				for (byte i = 0; i < typedata.Length; i++)
				{
					typedata[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), i);
					pos += 4;
				} // for
			} // if
			if ((type == LOG_TYPE.INTERNALPV) || (type == LOG_TYPE.INTERNALSP))
			{
				typedata = new float[4];
				for (byte i = 0; i < typedata.Length; i++)
				{
					typedata[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), (byte)(i + 4));
					pos += 4;
				} // for
			} // if
			// This chain is separate from the two checks above, and PV and SP types match none of
			// its branches.
			if ((type == LOG_TYPE.MAINTHROT) || (type == LOG_TYPE.INTERNALTHROT))
			{
				typedata = new float[4];
				for (byte i = 0; i < typedata.Length; i++)
				{
					typedata[i] = BitConverter.ToSingle(filebuff, pos);
					pos += 4;
				} // for
			} // if
			else if ((type == LOG_TYPE.MAINDEV) || (type == LOG_TYPE.INTERNALDEV))
			{
				typedata = new float[4];
				for (byte i = 0; i < typedata.Length; i++)
				{
					typedata[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos),
						(byte)(i + ((type == LOG_TYPE.MAINDEV) ? 0 : 4)), false);
					pos += 4;
				} // for
			} // else if
			else if (type == LOG_TYPE.RUNMODE)
			{
				typedata = new float[1];
				// Keeps the low byte of a two-byte char read at pos, which on a little-endian
				// platform is the byte at pos. Only one byte is consumed, matching the one byte
				// written.
				byte bData = (byte)(BitConverter.ToChar(filebuff, pos));
				typedata[0] = (float)bData;
				pos++;
			} // if
			else if (type == LOG_TYPE.AUXES)
			{
				pos += 2;
			} // if
			else if (type == LOG_TYPE.MONITORS)
			{
				// A count byte, then that many floats, converted with channels offset by 12 as in
				// TimerProc's m_AIConfig check.
				byte count = filebuff[pos++];
				typedata = new float[count];
				for (int i = 0; i < typedata.Length; i++)
				{
					//*** the modes must match the range in the log file!
					typedata[i] = m_JalreRo.CelToFar(BitConverter.ToSingle(filebuff, pos), (byte)(i + 12));
					pos += 4;
				} // for
			} // if
			else if (type == LOG_TYPE.PROGNAME)
			{
				string progname = "";
				// A 4-byte length, then two bytes per character. The name is built but not
				// returned, so PROGNAME yields no data.
				int strsize = (int)(BitConverter.ToInt32(filebuff, pos));
				pos += 4;
				for (int i = 0; i < strsize; i++)
				{
					progname = progname + BitConverter.ToChar(filebuff, pos);
					pos += 2;
				} // for
			} // if
			else if ((type == LOG_TYPE.INTERVAL) ||
				(type == LOG_TYPE.TATEMP1) || (type == LOG_TYPE.TATEMP2) ||
				(type == LOG_TYPE.TATEMP3) || (type == LOG_TYPE.TATEMP4))
			{
				typedata = new float[1];
				// Stored as a 4-byte integer; TA temperatures are converted using channel 0.
				typedata[0] = BitConverter.ToInt32(filebuff, pos);
				if ((type == LOG_TYPE.TATEMP1) || (type == LOG_TYPE.TATEMP2) ||
					(type == LOG_TYPE.TATEMP3) || (type == LOG_TYPE.TATEMP4))
				{	
						typedata[0] = m_JalreRo.CelToFar(typedata[0], (byte)0);
				} // if
				pos += 4;
			} // if
			else if ((type == LOG_TYPE.TAANALOG1) || (type == LOG_TYPE.TAANALOG2) ||
				(type == LOG_TYPE.TAANALOG3) || (type == LOG_TYPE.TAANALOG4))
			{
				typedata = new float[1];
				typedata[0] = (float)(BitConverter.ToSingle(filebuff, pos));
				pos += 4;
			} // if
			else if ((type >= LOG_TYPE.BUS1) && (type <= LOG_TYPE.BUS4))
			{
				// Eight floats; the last four are converted as temperatures using channel 0.
				typedata = new float[8];
				for (int i = 0; i < typedata.Length; i++)
				{
					typedata[i] = BitConverter.ToSingle(filebuff, pos);
					if (i >= 4)
					{
						typedata[i] = m_JalreRo.CelToFar(typedata[i], (byte)0);
					} // if
					pos += 4;
				} // for
			} // if
			
			return typedata;
		}
	}

	/// <summary>
	/// One sample: a timestamp plus parallel lists of block types and data. The lists stay the same
	/// length because AddData adds to both or to neither.
	/// </summary>
	public class LogEntry
	{
		public DateTime m_Timestamp;
		public Collection<LOG_TYPE> m_Types = new Collection<LOG_TYPE>();
		public Collection<byte []> m_Data = new Collection<byte[]>();

		public LogEntry()
		{
			// The creation time becomes the logged timestamp for entries built in TimerProc.
			m_Timestamp = DateTime.Now;
		}

		public LogEntry(DateTime stamp)
		{
			m_Timestamp = stamp;
		}

		public void AddData(LOG_TYPE type, byte[] data)
		{
			// A null block is dropped entirely, so no type byte is ever written without data.
			if (data != null)
			{
				m_Types.Add(type);
				m_Data.Add(data);
			}
		}
		public void AddData(LOG_TYPE type, byte data)
		{
			AddData(type, new byte[] { data } );
		}
	}
}
