/*
 * Controller configuration helpers: scale conversion for analog inputs, binary save and load of CM
 * digital and signal settings, the prepare-to-ship sequence, zip backup and restore of the root
 * folder, the computer-IO fail-safe, and shared computer-IO buffers and error log. Ship
 * preparation runs fixed stages in order, opening ranges on the progress callback before
 * increments are reported against them. Backups write the CM settings to TempCMConfig.cfg so they
 * travel inside the zip under Data; restore reads that file back and raises the tick loop's send
 * flags. Computer-IO buffers and the error log are read and written only under lock objects.
 */
using System;
using System.IO;
using System.Threading;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

using GarsaRex;
using GarsaRex.ComputerIO;
using GarsaRex.Progress;
using GarsaRex.Globalization;
using GarsaRex.FileBrowser;

namespace JalreRo
{
      public partial class Config
      {
            public static int XATSS_DELAY_TIME = 120;
            public static int XATSS_TEMPOFFSET = 20;

            /// <summary>
            /// Days per month indexed from 0 for January; February holds 28 and the table carries
            /// no leap-year entry.
            /// </summary>
            public static int[] m_DaysInMonth = new int[12] {  31, 28, 31, 30, 31, 30,
                                                               31, 31, 30, 31, 30, 31 };

            //XDCR Board ID
            public enum XdcrBoardID
            {
                  RESERVED0 = 0,
                  RESERVED1 = 1,
                  RESERVED2 = 2,
                  RESERVED3 = 3,
                  AIR_5CH = 4,
                  AIR_8CH = 5,
                  REFRIG = 6,
                  NONE = 7,

            };

            #region Ai Functions

            /// <summary>
            /// Maps a channel's stored precision code to the resolution reported for it: code 3
            /// becomes 0 and any other code n becomes n + 1, so codes 0, 1 and 2 give 1, 2 and 3. A
            /// channel below 0 or above 48 returns -1 without touching m_AIConfig.
            /// </summary>
            public int GetAIRes(int chan)
            {
                  if (chan < 0 || chan > 48)
                  {
                        return -1;
                  }

                  int precision = m_AIConfig[chan].nPrecision;
                  if (precision == 3)
                        precision = 0;
                  else
                        precision += 1;

                  return precision;
            }

            #endregion


            #region Thermocouple Conversion Functions

            /// <summary>
            /// Converts with the 32-degree offset, as used for absolute temperatures rather than
            /// differences.
            /// </summary>
            public float CelToFar( float celTemp, byte channel)
            {
                  return CelToFar(celTemp, channel, true);
            }

            /// <summary>
            /// Converts only on channels of type 1, 10 or 12 and only while the scale symbol is
            /// 'F'; any other channel or scale returns the value unchanged. With offset, 100
            /// becomes 100 × 1.8 + 32 = 212; without it, a 10-degree difference becomes 18, which
            /// is what spans and deltas need.
            /// </summary>
            public float CelToFar( float celTemp, byte channel, bool offset)
            {
                  int o = (offset == true ? 32 : 0);			// accounts for 32 degree offset when celTemp is Temp
                                                      			// and offset is set to true
                  if( m_AIConfig[channel].nType == 1 || m_AIConfig[channel].nType == 10 || m_AIConfig[channel].nType == 12)
                  {
                        if( m_chTempChar == 'F' )
                        {
                              return (float)((celTemp * 1.8 + o));
                        }
                  }

                  return celTemp;
            }

            /// <summary>
            /// Inverse of the two-argument CelToFar, with the 32-degree offset applied.
            /// </summary>
            public float FarToCel( float farTemp, byte channel)
            {
                  return FarToCel( farTemp, channel, true );
            }

            /// <summary>
            /// Undoes CelToFar under the same channel-type and scale conditions and otherwise
            /// returns the input. With offset, 212 gives 0.5555556 × (212 − 32) ≈ 100; without it,
            /// a difference of 18 gives about 10. The factor is a rounded 5/9, so a round trip can
            /// differ from the start value in the last float digits.
            /// </summary>
            public float FarToCel( float farTemp, byte channel, bool offset )
            {
                  int o = 32;									//offset is true
                  if( m_AIConfig[channel].nType == 1 || m_AIConfig[channel].nType == 10 || m_AIConfig[channel].nType == 12)
                  {
                        if( m_chTempChar == 'F')
                        {							// offset is false
                              if ( offset == false ) o = 0;

                              return (float)( (float)(0.5555556f * (farTemp - o)));
                        }
                  }

                  return farTemp;
            }

            #endregion


            #region Digital Refrigeration Control

            /// <summary>
            /// Returns the evaporator superheat of refrigeration system 0 to 3 from the DRC data,
            /// or 0 for any higher index.
            /// </summary>
            private float GetDRCSuperheat(byte sys)
            {
                  if(sys < 0 || sys > 3)
                        return (System.Single)0;

                  return m_DRC.evapSuperheat[sys];
            }

            #endregion

            /// <summary>
            /// Stores the symbol used by the conversions and rewrites the units of the first 48
            /// analog inputs that currently read as degrees C or F; symbol 'F' turns °C into °F,
            /// while channels with any other units text keep it.
            /// </summary>
            public void SetTempScaleSymbol(char symbol)
            {
                  m_chTempChar = symbol;
                  for (int i = 0; i < 48; i++)
                  {
                        string units = m_AIConfig[i].units;
                        if (units == "°C" || units == "°F")
                        {
                              units = "°" + m_chTempChar;
                              m_AIConfig[i].units = units;
                              m_AIConfig[i].nUnitsChar = symbol;
                        }
                  }
            }

            /// <summary>
            /// Writes the CM settings in a fixed binary order: the 24 digital-output words of each
            /// of the four CMs, then 8 signal types per CM, then 4 low/high pairs per CM
            /// interleaved, then one DI byte per CM. LoadCMConfigFromFile reads back in exactly
            /// this order as UInt32, byte, Int16 pairs and byte, so the order and the array element
            /// types here must stay in step with those reads.
            /// </summary>
            public bool SaveCMConfigToFile(string strFile)
            {
                  bool bResult = true;
                  // The name is appended directly to DataPath, so strFile is a bare file name;
                  // FileMode.Create truncates any existing file first.
                  string path = DataPath + strFile;
                  try
                  {
                        using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                              using (BinaryWriter writer = new BinaryWriter(fs))
                              {
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 24; i++)
                                          {
                                                writer.Write(m_nDigOutConfig[cm][i]);
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 8; i++)
                                          {
                                                writer.Write(m_nSignalType[cm][i]);
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 4; i++)
                                          {
                                                writer.Write(m_nSignalLow[cm][i]);
                                                writer.Write(m_nSignalHigh[cm][i]);
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          writer.Write(m_DICMConfig[cm]);
                                    }
                              }
                        }
                  }
                  catch (Exception)
                  {
                        // Any I/O failure reports false; the file may then hold only part of the
                        // data.
                        bResult = false;
                  }
                  return bResult;
            }

            /// <summary>
            /// Takes a full path, unlike the save, and fills the CM arrays in place in the save's
            /// order. A short or damaged file throws partway, so values read before the failure
            /// keep their new contents while the rest keep their old ones, and false is returned.
            /// </summary>
            public bool LoadCMConfigFromFile(string path)
            {
                  bool bResult = true;
                  try
                  {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
                        {
                              using (BinaryReader reader = new BinaryReader(fs))
                              {
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 24; i++)
                                          {
                                                m_nDigOutConfig[cm][i] = reader.ReadUInt32();
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 8; i++)
                                          {
                                                m_nSignalType[cm][i] = reader.ReadByte();
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          for (int i = 0; i < 4; i++)
                                          {
                                                m_nSignalLow[cm][i] = reader.ReadInt16();
                                                m_nSignalHigh[cm][i] = reader.ReadInt16();
                                          }
                                    }
                                    for (int cm = 0; cm < 4; cm++)
                                    {
                                          m_DICMConfig[cm] = reader.ReadByte();
                                    }
                              }
                        }
                  }
                  catch (Exception)
                  {
                        bResult = false;
                  }
                  return bResult;
            }

            #region Prepare To Ship

            /// <summary>
            /// Runs the shipping stages in order: archive the configuration, refresh the factory
            /// configuration, back up to the share or disk, reset run-time settings, then delete
            /// user programs. Each finished stage advances the major step. A failed backup stops
            /// the sequence before any reset or deletion. m_ShipPrepProgress must be set before the
            /// call.
            /// </summary>
            public void PrepareToShip()
            {
                  IShipPrepProgressCallback cb = m_ShipPrepProgress;
                  try
                  {
                        ShipPrep_SaveConfig(cb);
                        cb.IncrementMajorStep();

                        ShipPrep_FactoryConfig(cb);
                        cb.IncrementMajorStep();

                        if (!ShipPrep_Backup(cb))
                        {
                              cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_PREP_FAILED"));
                              return;
                        }
                        cb.IncrementMajorStep();

                        ShipPrep_Misc(cb);
                        cb.IncrementMajorStep();

                        ((IProgressCallback)cb).Begin(0, 1);
                        // Program removal reports one increment for the whole tree, after the
                        // recursive delete has returned.
                        ShipPrep_RemovePrograms(UserPath, cb);
                        cb.Increment(1);

                        // The finish is reported through EndWithError carrying the
                        // SHIP_PREP_COMPLETE text.
                        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("SHIP_PREP_COMPLETE"));
                  }
                  catch (ThreadAbortException)
                  {
                        // An aborted worker thread still ends the callback with an error; other
                        // exceptions from the stages are not caught here.
                        cb.EndWithError(Lang.GetString("PREPARE_TO_SHIP"), Lang.GetString("ERROR"));
                  }
            }

            /// <summary>
            /// Zips the root folder's Data subtree, leaving out executables, symbols, libraries and
            /// drivers, into the Hard Disk folder under the six-digit serial number, e.g. serial
            /// 1234 gives Hard Disk\001234.bak. Without a Hard Disk folder it writes nothing and
            /// returns false.
            /// </summary>
            private bool ShipPrep_SaveConfig(IShipPrepProgressCallback cb)
            {
                  if (!Directory.Exists("Hard Disk"))
                  {
                        return false;
                  }

                  // Written first so the CM settings are inside the Data folder when it is zipped.
                  SaveCMConfigToFile("TempCMConfig.cfg");

                  // The leading '-' marks the whole regular expression, whose '|' alternatives
                  // cover the five extensions, as an exclusion.
                  string fileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";
                  string dirFilter = "Data";

                  ((IProgressCallback)cb).Begin(0, ShipPrep_CountZipEntries(fileFilter, dirFilter));

                  // The range was counted with the same filters just above, so it matches the
                  // entries the zip then reports through these events.
                  FastZipEvents events = new FastZipEvents();
                  events.ProcessDirectory += cb.DirectoryProcessed;
                  events.ProcessFile = new ProcessFileHandler(cb.FileProcessed);

                  FastZip zip = new FastZip(events);
                  zip.CreateEmptyDirectories = true;

                  string zipFile = string.Format("Hard Disk\\{0:D6}.bak", m_nSerialNum);
                  // The true argument recurses into subfolders, and the directory filter keeps
                  // only paths matching Data.
                  zip.CreateZip(zipFile, m_strRootDir, true, fileFilter, dirFilter);
                  return true;
            }

            /// <summary>
            /// Saves the live configuration and copies it to FactoryConfig.cfg under FactoryPath. A
            /// failure in either call returns false; the single increment happens in both cases so
            /// the stage's range is completed.
            /// </summary>
            private bool ShipPrep_FactoryConfig(IShipPrepProgressCallback cb)
            {
                  bool bResult = true;
                  ((IProgressCallback)cb).Begin(0, 1);
                  try
                  {
                        SaveConfig();
                        // SaveConfig comes first so the copy holds the current settings; the true
                        // argument overwrites an existing factory file.
                        File.Copy(DataPath + m_strConfigFile, FactoryPath + "FactoryConfig.cfg", true);
                  }
                  catch
                  {
                        bResult = false;
                  }
                  cb.Increment(1);
                  return bResult;
            }

            /// <summary>
            /// Zips Data, Log Files, User, Activity and Factory to 8200
            /// Data\&lt;serial&gt;\&lt;serial&gt;.bak on the share, e.g. serial 1234 gives 8200
            /// Data\001234\001234.bak. The share is mapped when its folder is absent; if mapping
            /// fails the Hard Disk folder is used, and if that is missing too the method returns
            /// false. Only a thread abort is caught here; other exceptions reach PrepareToShip.
            /// </summary>
            private bool ShipPrep_Backup(IShipPrepProgressCallback cb)
            {
                  try
                  {
                        string path = "\\Network\\Prepare_To_Ship_Net_Share";
                        bool bShareOk = true;
                        if (!Directory.Exists(path))
                        {
                              bShareOk = Explorer.AddNetShare("Prepare_To_Ship_Net_Share", "\\\\fileserver.example\\TestDrive", "shipuser", "<password>", false);
                        }

                        // A share that already appears under \Network is used as it is, without
                        // mapping.
                        if (!bShareOk)
                        {
                              path = "Hard Disk";
                              if (!Directory.Exists(path))
                              {
                                    return false;
                              }
                        }

                        path += string.Format("\\8200 Data\\{0:D6}\\", m_nSerialNum);
                        if (!Directory.Exists(path))
                        {
                              // CreateDirectory also creates any missing parent folders, such as
                              // 8200 Data itself.
                              Directory.CreateDirectory(Path.GetFullPath(path));
                        }
                        path += string.Format("{0:D6}.bak", m_nSerialNum);

                        string fileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";

                        // Rewritten here as well, so this backup also carries the CM settings in
                        // its Data folder.
                        SaveCMConfigToFile("TempCMConfig.cfg");
                        // Factory is included, so the FactoryConfig.cfg written in the previous
                        // stage is part of this backup.
                        string dirFilter = "Data|Log Files|User|Activity|Factory";

                        ((IProgressCallback)cb).Begin(0, ShipPrep_CountZipEntries(fileFilter, dirFilter));

                        FastZipEvents events = new FastZipEvents();
                        events.ProcessDirectory += cb.DirectoryProcessed;
                        events.ProcessFile = new ProcessFileHandler(cb.FileProcessed);

                        FastZip zip = new FastZip(events);
                        zip.CreateEmptyDirectories = true;
                        zip.CreateZip(path, m_strRootDir, true, fileFilter, dirFilter);
                        return true;
                  }
                  catch (ThreadAbortException)
                  {
                        return false;
                  }
            }

            /// <summary>
            /// The entries that a zip of the root folder with these filters reports to the progress
            /// window, each of which moves its bar: every file, and every folder without files.
            /// </summary>
            private int ShipPrep_CountZipEntries(string fileFilter, string dirFilter)
            {
                  FileSystemScanner scanner = new FileSystemScanner(fileFilter, dirFilter);
                  int nEntries = 0;
                  scanner.ProcessFile = (sender, e) => nEntries++;
                  scanner.ProcessDirectory += (sender, e) => { if (!e.HasMatchingFiles) nEntries++; };
                  // Scan runs to completion here, so both handlers have finished counting before
                  // the value is returned.
                  scanner.Scan(m_strRootDir, true);
                  return nEntries;
            }

            /// <summary>
            /// Disconnects every share listed under \Network, then puts run-time settings into
            /// their shipping state and saves them. The range is the share count plus 9: four
            /// channel resets plus five single increments for the alarm flag, access level,
            /// run-time save, ship date and configuration save. Errors while listing or
            /// disconnecting shares are ignored and the resets still run.
            /// </summary>
            private bool ShipPrep_Misc(IShipPrepProgressCallback cb)
            {
                  DirectoryInfo netDir = new DirectoryInfo("\\Network");
                  try
                  {
                        if (netDir.Exists)
                        {
                              FileSystemInfo[] shares = netDir.GetFileSystemInfos();
                              if (shares != null)
                              {
                                    ((IProgressCallback)cb).Begin(0, shares.Length + 9);
                                    for (int i = 0; i < shares.Length; i++)
                                    {
                                          WNet.CancelConnection2(shares[i].Name, 1, true);
                                          cb.Increment(1);
                                    }
                              }
                              else
                              {
                                    ((IProgressCallback)cb).Begin(0, 9);
                              }
                        }
                        else
                        {
                              ((IProgressCallback)cb).Begin(0, 9);
                        }
                  }
                  catch (Exception)
                  {
                  }

                  // Each of the four channels gets its run-time minutes and run timer zeroed and
                  // its thermal-alarm high limit set to 30.
                  for (int ch = 0; ch < 4; ch++)
                  {
                        m_RTMin[ch] = 0;
                        m_ChRunTimer[ch] = 0;
                        m_TAConfig[ch].highLimit = 30;
                        cb.Increment(1);
                  }

                  // Raised only after the limits above have been changed.
                  GarsaRex.Program.GetMainForm().m_TickLoop.SendThermAlarm = true;
                  cb.Increment(1);

                  m_AccessLevel = ACCESSLEVEL.PROGRAMMER;
                  cb.Increment(1);

                  SaveRunTimeData(false);
                  cb.Increment(1);

                  try
                  {
                        m_ShipDate = DateTime.Now;
                  }
                  catch (Exception)
                  {
                  }
                  cb.Increment(1);

                  // Saved last so the stored configuration includes the access level and ship date
                  // set above.
                  SaveConfig();
                  cb.Increment(1);
                  return true;
            }

            /// <summary>
            /// Deletes every file under path recursively but keeps the folders, and leaves any
            /// folder named Pre-programmed Tests, at any depth, with all its contents. An exception
            /// stops the rest of the folder being walked and is logged, after which the parent
            /// folder goes on with its next entry; the method always returns true.
            /// </summary>
            private bool ShipPrep_RemovePrograms(string path, IShipPrepProgressCallback cb)
            {
                  if (!path.EndsWith("\\"))
                  {
                        path += "\\";
                  }

                  DirectoryInfo dir = new DirectoryInfo(path);
                  try
                  {
                        if (dir.Exists)
                        {
                              FileSystemInfo[] entries = dir.GetFileSystemInfos();
                              if (entries != null)
                              {
                                    for (int i = 0; i < entries.Length; i++)
                                    {
                                          if (entries[i] is DirectoryInfo)
                                          {
                                                DirectoryInfo subDir = (DirectoryInfo)entries[i];
                                                if (subDir.Name != "Pre-programmed Tests")
                                                {
                                                      ShipPrep_RemovePrograms(subDir.FullName, cb);
                                                }
                                          }
                                          else if (entries[i] is FileInfo)
                                          {
                                                FileInfo file = (FileInfo)entries[i];
                                                File.Delete(file.FullName);
                                          }
                                    }
                              }
                        }
                  }
                  catch (UnauthorizedAccessException ex)
                  {
                        GlobalMethods.LogException(ex);
                  }
                  catch (Exception ex)
                  {
                        GlobalMethods.LogException(ex);
                  }
                  return true;
            }

            #endregion

            #region Backup and Restore

            /// <summary>
            /// Thread entry point; status must be a RestoreSettings. Extracts the whole backup over
            /// the root folder, reinitialises run-time and configuration data, then restores the CM
            /// settings if TempCMConfig.cfg is present. Any exception is logged and ends the
            /// callback with an error; files already extracted stay in place.
            /// </summary>
            public void SystemRestore(object status)
            {
                  RestoreSettings settings = status as RestoreSettings;
                  try
                  {
                        FastZipEvents events = new FastZipEvents();
                        events.ProcessDirectory += settings.callback.DirectoryProcessed;
                        events.ProcessFile = new ProcessFileHandler(settings.callback.FileProcessed);

                        FastZip zip = new FastZip(events);
                        int nEntries;
                        // The zip is opened only to count its entries for the progress range and
                        // is disposed before extraction starts.
                        using (ZipFile zipFile = new ZipFile(settings.m_strBackupFilePath)) nEntries = (int)zipFile.Count;
                        ((IProgressCallback)settings.callback).Begin(0, nEntries);
                        // The empty filter extracts every entry, overwriting files of the same
                        // name under the root folder.
                        zip.ExtractZip(settings.m_strBackupFilePath, m_strRootDir, "");

                        // Called only after extraction has finished, so the restored files are
                        // already in place.
                        InitRunTimeData();
                        InitConfigData();

                        string strCMConfig = DataPath + "\\TempCMConfig.cfg";
                        // When the file is absent or unreadable, loading returns false and this
                        // block is skipped.
                        if (LoadCMConfigFromFile(strCMConfig))
                        {
                              GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalIn = true;
                              GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalOut = true;
                              GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogIn = true;
                              GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogOut = true;

                              // Waits in 100 ms steps for at most 50 rounds, about 5 seconds, and
                              // stops as soon as any one of the four flags has been cleared.
                              for (int i = 0; i < 50 &&
                                    GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalIn &&
                                    GarsaRex.Program.GetMainForm().m_TickLoop.SendDigitalOut &&
                                    GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogIn &&
                                    GarsaRex.Program.GetMainForm().m_TickLoop.SendAnalogOut; i++)
                              {
                                    Thread.Sleep(100);
                              }

                              // The temporary file is deleted only after the wait, and only when
                              // it loaded.
                              File.Delete(strCMConfig);
                        }

                        settings.callback.End();
                  }
                  catch (Exception ex)
                  {
                        GlobalMethods.LogException(DataPath, ex);
                        settings.callback.EndWithError("System Restore", "Error restoring backup file!");
                  }
            }

            /// <summary>
            /// Thread entry point; status must be a BackupSettings. Builds a directory filter from
            /// the chosen categories, counts matching files for the progress range, checks the
            /// target folder and zips the root folder into a .bak file, optionally limiting files
            /// to a date range.
            /// </summary>
            public void SystemBackup(object status)
            {
                  BackupSettings settings = status as BackupSettings;
                  try
                  {
                        string fileFilter = "-.*[.]exe|.*[.]pdb|.*[.]dll|.*[.]lib|.*[.]sys";
                        // An expression the zip library rejects is replaced by an empty filter
                        // rather than failing the backup.
                        if (!NameFilter.IsValidFilterExpression(fileFilter))
                        {
                              fileFilter = "";
                        }

                        string dirFilter = "";
                        // Categories are joined with '|', e.g. configuration and programs give
                        // Data|User; TempCMConfig.cfg is written into Data only when configuration
                        // is chosen.
                        if (settings.m_bBackupConfig)
                        {
                              SaveCMConfigToFile("TempCMConfig.cfg");
                              dirFilter += "Data";
                        }
                        if (settings.m_bBackupDataLog)
                        {
                              dirFilter += dirFilter.Length == 0 ? "Log Files" : "|Log Files";
                        }
                        if (settings.m_bBackupPrograms)
                        {
                              dirFilter += dirFilter.Length == 0 ? "User" : "|User";
                        }
                        if (settings.m_bBackupActivity)
                        {
                              dirFilter += dirFilter.Length == 0 ? "Activity" : "|Activity";
                        }
                        if (!NameFilter.IsValidFilterExpression(dirFilter))
                        {
                              dirFilter = "";
                        }

                        // Only files are counted here, so folders add nothing to the range.
                        FileSystemScanner scanner = new FileSystemScanner(fileFilter, dirFilter);
                        int nFiles = 0;
                        scanner.ProcessFile = (sender, e) => nFiles++;
                        scanner.Scan(m_strRootDir, true);
                        ((IProgressCallback)settings.callback).Begin(0, nFiles);

                        FastZipEvents events = new FastZipEvents();
                        events.ProcessDirectory += settings.callback.DirectoryProcessed;
                        events.ProcessFile = new ProcessFileHandler(settings.callback.FileProcessed);

                        FastZip zip = new FastZip(events);
                        zip.CreateEmptyDirectories = true;

                        // The extension test ignores case: backup.BAK is kept as given and backup
                        // becomes backup.bak.
                        if (!settings.m_strBackupFilePath.ToLower().EndsWith(".bak"))
                        {
                              settings.m_strBackupFilePath += ".bak";
                        }

                        // The text before the last backslash is the target folder; with no
                        // backslash it stays empty, Directory.Exists returns false, and the backup
                        // ends with Invalid Path.
                        int nLastSlash = settings.m_strBackupFilePath.LastIndexOf('\\');
                        string strDir = "";
                        if (nLastSlash != -1)
                        {
                              strDir = settings.m_strBackupFilePath.Substring(0, nLastSlash);
                        }
                        if (!Directory.Exists(strDir))
                        {
                              settings.callback.EndWithError("System Backup", "Invalid Path");
                              return;
                        }

                        // With custom dates, files must pass both the extension rule and the start
                        // and end dates; folders are filtered by the category list either way.
                        zip.CreateZip(settings.m_strBackupFilePath, m_strRootDir, true,
                              settings.m_bCustomDates ? new ExtendedPathFilter(fileFilter, settings.m_StartDate, settings.m_EndDate) : new PathFilter(fileFilter), new PathFilter(dirFilter));
                        settings.callback.End();
                  }
                  catch (Exception ex)
                  {
                        GlobalMethods.LogException(ex);
                        settings.callback.EndWithError("System Backup", "Error creating backup file!");
                  }
            }

            #endregion

            /// <summary>
            /// Clears every watchdog counter, then acts only in the RP, HP, RM and HM run modes. If
            /// failsafe.mzp exists under the user root it becomes the active and running program
            /// and runs in RP mode, and a GOTO_MAIN message is posted; otherwise the controller
            /// stops with the COMPUTERIO code. In both cases the watchdog message is posted; any
            /// other mode does nothing more.
            /// </summary>
            public void DoIOFailSafe()
            {
                  Array.Clear(m_nIOWatchDogTimeLeft, 0, m_nIOWatchDogTimeLeft.Length);

                  if (m_Mode == RUNMODE.RP || m_Mode == RUNMODE.HP || m_Mode == RUNMODE.RM || m_Mode == RUNMODE.HM)
                  {
                        string strFailSafe = m_strUserRoot + "failsafe.mzp";
                        if (File.Exists(strFailSafe))
                        {
                              m_strActiveProgName = strFailSafe;
                              m_strRunningProgName = strFailSafe;
                              Run(RUNMODE.RP);
                              GarsaRex.Program.GetMainForm().PostMessage(MAINFORM_MSG.GOTO_MAIN, 0, 0);
                        }
                        else
                        {
                              Stop(STOPCODE.COMPUTERIO);
                        }
                        GarsaRex.Program.GetMainForm().PostMessage(MAINFORM_MSG.SHOW_WDOG_MSG, 0, 0);
                  }
            }

            public void EnterEditFromHold()
            {
                  // Only sets the flag; the edits are applied by ExitEditFromHold.
                  m_bEditFromHold = true;
            }

            /// <summary>
            /// Restarts the current interval from where the hold left it: the start values become
            /// the present set points and the duration becomes the time left, so the recomputed
            /// ramp covers only the remainder. E.g. 30 minutes left with a set point of 50 and a
            /// final value of 80 becomes a 30-minute ramp from 50 to 80. CalcIntervalRampRates must
            /// come after these assignments to use them.
            /// </summary>
            public void ExitEditFromHold()
            {
                  for (byte ch = 0; ch < 4; ch++)
                  {
                        m_CurInterval.m_fInitVal[ch] = GetSP(ch);
                  }

                  m_CurInterval.m_nHours = m_CurInterval.m_nHoursLeft;
                  m_CurInterval.m_nMinutes = m_CurInterval.m_nMinutesLeft;
                  m_CurInterval.m_nSeconds = m_CurInterval.m_nSecondsLeft;

                  CalcIntervalRampRates();

                  // With m_bGSoak set, the set points jump straight to the final values after the
                  // rates are computed.
                  if (m_CurInterval.m_bGSoak)
                  {
                        for (byte ch = 0; ch < 4; ch++)
                        {
                              SetSP(ch, m_CurInterval.m_fFinalVal[ch]);
                        }
                  }

                  m_bEditFromHold = false;
            }

            /// <summary>
            /// Reads RTD_FILE_VERSION records in order from the start of the file, each through its
            /// own Read. A missing file returns false without logging; a read failure is logged and
            /// returns false, leaving the records read before it updated.
            /// </summary>
            public bool LoadPrgCtrlParams(string path)
            {
                  bool bResult = true;
                  if (!File.Exists(path))
                  {
                        return false;
                  }

                  try
                  {
                        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        {
                              fs.Seek(0, SeekOrigin.Begin);
                              using (BinaryReader reader = new BinaryReader(fs))
                              {
                                    for (int i = 0; i < RTD_FILE_VERSION; i++)
                                    {
                                          m_PrgCtrlParams[i].Read(reader);
                                    }
                              }
                        }
                  }
                  catch (Exception ex)
                  {
                        GlobalMethods.LogException(ex);
                        bResult = false;
                  }
                  return bResult;
            }

            /// <summary>
            /// True when any channel from index 12 up to 12 + RTD_FILE_VERSION − 1 has a nonzero
            /// type.
            /// </summary>
            public bool MonitorChanExists()
            {
                  bool bExists = false;
                  for (int i = 0; i < RTD_FILE_VERSION; i++)
                  {
                        if (m_AIConfig[i + 12].nType != 0)
                        {
                              bExists = true;
                              break;
                        }
                  }
                  return bExists;
            }

            /// <summary>
            /// A system counts as present when its hscpsr or lscpsr entry is nonzero; the search
            /// stops at the first of the four that is.
            /// </summary>
            public bool RefrigSystemExists()
            {
                  bool bExists = false;
                  for (int i = 0; i < 4; i++)
                  {
                        if (m_RFConfig.hscpsr[i] != 0 || m_RFConfig.lscpsr[i] != 0)
                        {
                              bExists = true;
                              break;
                        }
                  }
                  return bExists;
            }

            /// <summary>
            /// Applies the same test to all four systems, e.g. hscpsr 5,0,0,0 and lscpsr 0,0,3,0
            /// give 2.
            /// </summary>
            public int NumRefrigSystems()
            {
                  int nSystems = 0;
                  for (int i = 0; i < 4; i++)
                  {
                        if (m_RFConfig.hscpsr[i] != 0 || m_RFConfig.lscpsr[i] != 0)
                        {
                              nSystems++;
                        }
                  }
                  return nSystems;
            }

            /// <summary>
            /// True when an output of any CM that tbus marks present, or any PLC slot, is set up as
            /// a user event numbered below 5. The output search stops at the first match, and the
            /// PLC check runs only when none is found.
            /// </summary>
            public bool UserSystemEventExists(TBusCom tbus)
            {
                  bool bExists = false;
                  int nType = 0;
                  for (int cm = 0; cm < 4; cm++)
                  {
                        if (tbus.m_bCM[cm])
                        {
                              for (int i = 0; i < 24; i++)
                              {
                                    // Bits 24 to 30 of the output word hold its type; the mask 127
                                    // leaves out bit 31.
                                    nType = (int)((m_nDigOutConfig[cm][i] >> 24) & 127);
                                    if (nType == 8)
                                    {
                                          // Bits 8 to 23 are kept, and the loop counts right
                                          // shifts until one set bit or none is left, giving the
                                          // index of the highest set bit; e.g. 0x020000 gives 17.
                                          int nBits = (int)(m_nDigOutConfig[cm][i] & 0xFFFF00);
                                          int nEvent = 0;
                                          int nBit = 0;
                                          for (; nBits != 1 && nBits != 0; nBits >>= 1)
                                          {
                                                nBit++;
                                          }

                                          // Indexes 8 to 15 are taken as they are and so never
                                          // fall below 5; others lose 15, so bits 16 to 19 give
                                          // events 1 to 4 and match, while bit 20 gives 5 and does
                                          // not. A word with no bits in that range gives 0 − 15 =
                                          // −15, which also matches.
                                          if (nBit >= 8 && nBit <= 15)
                                          {
                                                nEvent = nBit;
                                          }
                                          else
                                          {
                                                nEvent = nBit - 15;
                                          }

                                          if (nEvent < 5)
                                          {
                                                bExists = true;
                                                break;
                                          }
                                    }
                              }
                              if (bExists)
                              {
                                    break;
                              }
                        }
                  }

                  if (!bExists)
                  {
                        // Checks both slots of each of the 8 PLCs for type 4 with a number below
                        // 5.
                        for (byte plc = 0; plc < 8; plc++)
                        {
                              if (GetPLCType(plc, 0) == 4 && GetPLCNum(plc, 0) < 5)
                              {
                                    bExists = true;
                                    break;
                              }
                              if (GetPLCType(plc, 1) == 4 && GetPLCNum(plc, 1) < 5)
                              {
                                    bExists = true;
                                    break;
                              }
                        }
                  }
                  return bExists;
            }

            public bool IsAuxCoolEnabled()
            {
                  // Any nonzero auxcoolOut counts as enabled.
                  return m_RFConfig.auxcoolOut != 0;
            }

            #region Computer IO

            /// <summary>
            /// One buffer per communication interface, indexed by the enum value; each slot is
            /// written and read under its own entry in InputBufferLock, so a reader gets a whole
            /// stored string.
            /// </summary>
            public void SaveCIOInputBuffer(string buffer, COMM_INTERFACE comm_interface)
            {
                  lock (InputBufferLock[(int)comm_interface])
                  {
                        m_strCIOInputBuffer[(int)comm_interface] = buffer;
                  }
            }

            /// <summary>
            /// Output buffers are guarded by the OutputBufferLock entries rather than the input
            /// ones.
            /// </summary>
            public void SaveCIOOutputBuffer(string buffer, COMM_INTERFACE comm_interface)
            {
                  lock (OutputBufferLock[(int)comm_interface])
                  {
                        m_strCIOOutputBuffer[(int)comm_interface] = buffer;
                  }
            }

            /// <summary>
            /// Returns the last buffer stored for the interface, read under the same lock entry as
            /// SaveCIOInputBuffer uses.
            /// </summary>
            public string GetCIOInputBuffer(COMM_INTERFACE comm_interface)
            {
                  string buffer = "";
                  lock (InputBufferLock[(int)comm_interface])
                  {
                        buffer = m_strCIOInputBuffer[(int)comm_interface];
                  }
                  return buffer;
            }

            public string GetCIOOutputBuffer(COMM_INTERFACE comm_interface)
            {
                  string buffer = "";
                  lock (OutputBufferLock[(int)comm_interface])
                  {
                        buffer = m_strCIOOutputBuffer[(int)comm_interface];
                  }
                  return buffer;
            }

            /// <summary>
            /// Records a computer-IO error in the in-memory log of the newest ten entries, raises
            /// the new-errors flag and appends a line to commlog.txt under UserPath. A failure
            /// writing the file is ignored, and the in-memory record still stands.
            /// </summary>
            public void LogCIOError(COMM_INTERFACE comm_interface, string buffer, CIO_ERROR error)
            {
                  CIOErrorLogEntry entry = new CIOErrorLogEntry();
                  entry.comm_interface = comm_interface;
                  entry.buffer = buffer;
                  entry.error = error;
                  entry.date_time = DateTime.Now;

                  lock (CIOErrorLogLock)
                  {
                        // At 10 entries the oldest, at index 0, is dropped before the new one is
                        // added, so the list never exceeds 10.
                        if (m_CIOErrorLog.Count == 10)
                        {
                              m_CIOErrorLog.RemoveAt(0);
                        }
                        m_CIOErrorLog.Add(entry);
                  }
                  m_NewCIOErrors = true;

                  string strLogFile = UserPath + "commlog.txt";
                  try
                  {
                        FileInfo fi = new FileInfo(strLogFile);
                        // The size is checked only on ticks that are multiples of 100; a file over
                        // 500000 bytes is then deleted and logging starts over in a new file.
                        if (ticker % 100 == 0 && fi.Exists && fi.Length > 500000)
                        {
                              fi.Delete();
                        }

                        StreamWriter sw;
                        if (!fi.Exists)
                        {
                              sw = fi.CreateText();
                        }
                        else
                        {
                              sw = fi.AppendText();
                        }

                        // Each line holds the time in brackets with month name, day, year and
                        // 24-hour clock, then the interface in angle brackets, the buffer, and the
                        // error in parentheses.
                        string line = entry.date_time.ToString("[MMMM dd, yyyy HH:mm:ss] ");
                        line += string.Format("<{0:S}> {1:S} ({2:S})", entry.comm_interface.ToString(), entry.buffer, entry.error.ToString());
                        sw.WriteLine(line);
                        sw.Close();
                  }
                  catch (Exception)
                  {
                  }
            }

            /// <summary>
            /// Read-and-clear: only the first call after new errors have been logged returns true.
            /// </summary>
            public bool NewCIOErrors()
            {
                  bool bNew = m_NewCIOErrors;
                  m_NewCIOErrors = false;
                  return bNew;
            }

            public int GetNumCIOErrors()
            {
                  int nErrors;
                  lock (CIOErrorLogLock)
                  {
                        nErrors = m_CIOErrorLog.Count;
                  }
                  return nErrors;
            }

            public void ClearCIOErrors()
            {
                  lock (CIOErrorLogLock)
                  {
                        m_CIOErrorLog.Clear();
                  }
            }

            /// <summary>
            /// Index 0 is the oldest entry kept; an index outside the current count throws.
            /// </summary>
            public CIOErrorLogEntry GetCIOError(int i)
            {
                  CIOErrorLogEntry entry;
                  lock (CIOErrorLogLock)
                  {
                        entry = m_CIOErrorLog[i];
                  }
                  return entry;
            }

            #endregion

            /// <summary>
            /// Counts down by one and holds at zero, never going negative.
            /// </summary>
            public void DecrementProgramTimeLeft()
            {
                  if (m_ProgramTimeLeft > 0)
                  {
                        m_ProgramTimeLeft--;
                  }
            }

            /// <summary>
            /// These settings are stored as disabled flags, so each getter and setter inverts the
            /// value.
            /// </summary>
            public bool IsWebServerEnabled()
            {
                  return !m_bWebServerDisabled;
            }

            public void EnableWebServer(bool enabled)
            {
                  m_bWebServerDisabled = !enabled;
            }

            public bool IsCMCompIOEnabled()
            {
                  return !m_bCMCompIODisabled;
            }

            public void EnableCMCompIO(bool enabled)
            {
                  m_bCMCompIODisabled = !enabled;
            }

            public bool IsTCPCompIOEnabled()
            {
                  return !m_bTCPCompIODisabled;
            }

            public void EnableTCPCompIO(bool enabled)
            {
                  m_bTCPCompIODisabled = !enabled;
            }
      }
}
