/*
 * Checks how a restarted configuration recovers from a power failure, and checks the
 * prepare-to-ship procedure, both against the shared Config. The constructor saves the power-fail
 * settings and a copy of the manual mode parameters. Dispose stops any run, puts them back and
 * saves both the configuration and the run-time data, so the next new Config reads clean files.
 * RestartAfterPowerFailure holds the run-time data lock while it runs and then builds a second
 * Config from the saved files. PrepareToShip presses the button while a background task waits for
 * the closing message, records the progress window and answers the message. It then undoes every
 * setting and file change the procedure made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarsaRex.Progress;
using ICSharpCode.SharpZipLib.Zip;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    /// <summary>
    /// Shares the single AppFixture with the other "app" tests, one test at a time.
    /// </summary>
    [Collection("app")]
    public class PowerFailAndShipPrepTests : IDisposable
    {
        private readonly AppFixture m_App;
        /// <summary>
        /// Entries logged since this time belong to this test; LoggedSince filters on it.
        /// </summary>
        private readonly DateTime m_Start = DateTime.Now;
        private readonly PowerFail m_OldPwrFail;
        private readonly ManMode[] m_OldParams;

        public PowerFailAndShipPrepTests(AppFixture app)
        {
            m_App = app;
            m_OldPwrFail = m_App.Config.m_PwrFail;
            // The snapshot is a separate array; Dispose copies it back into the existing array
            // with CopyTo instead of swapping the reference.
            m_OldParams = (ManMode[])m_App.Config.m_ManModeParams.Clone();
        }

        public void Dispose()
        {
            Config cfg = m_App.Config;
            // Stop is only called when a run is active.
            if (cfg.GetRunMode() != RUNMODE.STOP)
            {
                cfg.Stop(STOPCODE.STOPKEY);
            }
            m_OldParams.CopyTo(cfg.m_ManModeParams, 0);
            // SetRunTimeParams is called after the parameters are copied back so the restored
            // values take effect, in the same way the set point is applied in
            // RestartAfterPowerFailure.
            cfg.SetRunTimeParams();
            cfg.m_PwrFail = m_OldPwrFail;
            // Both files are written so that a Config built by a later test loads the restored
            // state.
            cfg.SaveConfig();
            cfg.SaveRunTimeData(false);
        }

        /// <summary>
        /// Leaves the running configuration in the given mode, saved as the program saves its
        /// run-time data, waits out the outage and starts a new configuration from those files.
        /// The running one is kept from saving again meanwhile.
        /// </summary>
        private Config RestartAfterPowerFailure(RUNMODE mode, double outageSeconds)
        {
            Config cfg = m_App.Config;
            // Set point 30 is the value the restarted configuration must bring back (asserted in
            // the manual-run test).
            cfg.m_ManModeParams[0].newSetPt = 30f;
            cfg.SetRunTimeParams();
            // The lock object is private, so it is fetched by reflection. Monitor locks are
            // reentrant, so this thread can still save inside the block while other threads that
            // take the same lock wait.
            object saveLock = typeof(Config).GetField("RunTimeDataFileLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cfg);
            lock (saveLock)
            {
                cfg.Run(RUNMODE.RM);
                if (mode == RUNMODE.HM)
                {
                    cfg.Run(RUNMODE.HM);
                }
                DateTime saved = DateTime.Now;
                // Waits until more than outageSeconds have passed since the run started, up to 10
                // s. With 0 it returns as soon as any time has passed.
                Assert.True(AppFixture.WaitFor(() => (DateTime.Now - saved).TotalSeconds > outageSeconds, 10));
                // The new Config is built before the old one stops, so it reads files that still
                // show the run in progress.
                Config restarted = new Config();
                cfg.Stop(STOPCODE.STOPKEY);
                return restarted;
            }
        }

        [Fact]
        public void APowerFailureDuringAManualRunIsReportedAndTheRunResumes()
        {
            Config cfg = m_App.Config;
            // With pfr_enabled at 0 the run resumes however long the outage was.
            cfg.m_PwrFail.pfr_enabled = 0;
            cfg.SaveConfig();

            Config restarted = RestartAfterPowerFailure(RUNMODE.RM, 0);

            Assert.Equal(RUNMODE.RM, restarted.GetRunMode());
            Assert.Equal(30f, restarted.m_ManModeParams[0].newSetPt);
            List<ActLogData> log = AppFixture.LoggedSince(m_Start);
            // A resumed run logs a warning that starts with the outage time and a DELAY entry
            // naming the resumed mode.
            Assert.Contains(log, e => e.category == ACT_CATEGORY.WARNING && e.msg.StartsWith("Power failure occurred on "));
            Assert.Contains(log, e => e.category == ACT_CATEGORY.DELAY && e.msg == "Resuming manual mode after a power failure");
        }

        [Fact]
        public void AHeldManualRunComesBackHeld()
        {
            m_App.Config.m_PwrFail.pfr_enabled = 0;
            m_App.Config.SaveConfig();

            Config restarted = RestartAfterPowerFailure(RUNMODE.HM, 0);

            Assert.Equal(RUNMODE.HM, restarted.GetRunMode());
            Assert.Contains(AppFixture.LoggedSince(m_Start), e => e.msg == "Resuming manual hold after a power failure");
        }

        [Fact]
        public void AnOutageLongerThanTheRecoveryTimeTakesTheRecoveryAction()
        {
            Config cfg = m_App.Config;
            // With recovery on and a recovery time of 1, an outage of 1.5 s is over the limit.
            // recoveryMode 0 stops the run with POWERFAILRECOVERY, and mode 1 (set further down)
            // holds it.
            cfg.m_PwrFail.pfr_enabled = 1;
            cfg.m_PwrFail.recoveryTime = 1;
            cfg.m_PwrFail.recoveryMode = 0;
            cfg.SaveConfig();

            Config stopped = RestartAfterPowerFailure(RUNMODE.RM, 1.5);

            Assert.Equal(RUNMODE.STOP, stopped.GetRunMode());
            Assert.Equal(STOPCODE.POWERFAILRECOVERY, stopped.m_StopCode.stopCode);

            cfg.m_PwrFail.recoveryMode = 1;
            cfg.SaveConfig();

            Config held = RestartAfterPowerFailure(RUNMODE.RM, 1.5);

            Assert.Equal(RUNMODE.HM, held.GetRunMode());
            Assert.Contains(AppFixture.LoggedSince(m_Start), e => e.msg == "Holding after a power failure");

            // An outage of 0 s is within the recovery time, so the run resumes even though
            // recoveryMode is 1.
            Config resumed = RestartAfterPowerFailure(RUNMODE.RM, 0);

            Assert.Equal(RUNMODE.RM, resumed.GetRunMode());
        }

        /// <summary>
        /// Runs prepare-to-ship from the configuration screen's button on the running
        /// configuration, with a "Hard Disk" folder in the working folder when asked, checks it
        /// while its progress window stands under the message it ends with, answers that, and puts
        /// back the settings, folders and user files it changes. Gives the message, the step the
        /// window showed and whether its bar was full.
        /// </summary>
        private (string message, int step, bool full) PrepareToShip(bool bHardDisk, Action<Config> check)
        {
            Config cfg = m_App.Config;
            // "Hard Disk" is relative to the working folder. It must not exist beforehand, so the
            // cleanup only deletes a folder this method created.
            string hardDisk = Path.GetFullPath("Hard Disk");
            Assert.False(Directory.Exists(hardDisk));
            // The whole user folder is copied to a unique temp folder, because prepare-to-ship
            // removes user programs; CopyTree puts them back afterwards.
            string backup = Path.Combine(Path.GetTempPath(), "tests1-user-" + Guid.NewGuid().ToString("N"));
            CopyTree(cfg.UserPath, backup);
            // Records which of these files already existed, so only files made by the procedure
            // are deleted afterwards.
            bool bFactoryExisted = File.Exists(cfg.FactoryPath + "FactoryConfig.cfg");
            bool bTempExisted = File.Exists(cfg.DataPath + "TempCMConfig.cfg");
            FieldInfo shipDate = typeof(Config).GetField("m_ShipDate", BindingFlags.NonPublic | BindingFlags.Instance);
            object oldShipDate = shipDate.GetValue(cfg);
            ACCESSLEVEL oldAccess = cfg.m_AccessLevel;
            TAConfig[] oldTA = (TAConfig[])cfg.m_TAConfig.Clone();
            uint[] oldRTMin = (uint[])cfg.m_RTMin.Clone();
            uint[] oldRunTimer = (uint[])cfg.m_ChRunTimer.Clone();
            (string message, int step, bool full) end = (null, -1, false);
            try
            {
                if (bHardDisk)
                {
                    Directory.CreateDirectory(hardDisk);
                }
                new DeepConfigTests(m_App).InDeepConfig(deep =>
                {
                    // A run that stops without its message leaves the window open; it is closed
                    // then, with no message given.
                    Task answer = Task.Run(() =>
                    {
                        AppFixture.WaitFor(() => m_App.Get(() => Application.OpenForms.OfType<MsgBox>().Any()), 60);
                        m_App.Run(() =>
                        {
                            ShipPrepProgressWindow window = Application.OpenForms.OfType<ShipPrepProgressWindow>().Single();
                            ProgressBar bar = (ProgressBar)AppFixture.Field(window, "progressBar");
                            MsgBox box = Application.OpenForms.OfType<MsgBox>().SingleOrDefault();
                            // The step comes from the window's m_MajorStep, and the bar counts as
                            // full when Value equals Maximum.
                            end = (box == null ? null : (string)AppFixture.Field(box, "m_strText"), (int)AppFixture.Field(window, "m_MajorStep"), bar.Value == bar.Maximum);
                            try
                            {
                                if (box != null)
                                {
                                    // The check runs while the message and the progress window are
                                    // still open, so it sees the state the procedure ends with.
                                    check(cfg);
                                }
                            }
                            finally
                            {
                                (box ?? (Form)window).Close();
                            }
                        });
                    });
                    // The handler is called with deep as both target and sender.
                    AppFixture.Call(deep, "OPT_PrepareToShip", deep, EventArgs.Empty);
                    // Task.Wait rethrows a failure from the check or from the reflection, wrapped
                    // in an AggregateException, which fails the test.
                    answer.Wait();
                });
            }
            finally
            {
                // The private ship date is written back by reflection, and the status bar is
                // refreshed after the access level is restored.
                shipDate.SetValue(cfg, oldShipDate);
                cfg.m_AccessLevel = oldAccess;
                m_App.Run(() => m_App.Form.UpdateStatusBar_Access());
                oldTA.CopyTo(cfg.m_TAConfig, 0);
                oldRTMin.CopyTo(cfg.m_RTMin, 0);
                oldRunTimer.CopyTo(cfg.m_ChRunTimer, 0);
                // Saved after the arrays are copied back, so the files on disk match the restored
                // values.
                cfg.SaveConfig();
                cfg.SaveRunTimeData(false);
                if (Directory.Exists(hardDisk))
                {
                    Directory.Delete(hardDisk, true);
                }
                if (!bFactoryExisted)
                {
                    File.Delete(cfg.FactoryPath + "FactoryConfig.cfg");
                }
                if (!bTempExisted)
                {
                    File.Delete(cfg.DataPath + "TempCMConfig.cfg");
                }
                CopyTree(backup, cfg.UserPath);
                Directory.Delete(backup, true);
            }
            return end;
        }

        /// <summary>
        /// Copies a folder tree recursively, overwriting files of the same name; files in the
        /// destination that the source does not have are left in place.
        /// </summary>
        private static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
            {
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(from))
            {
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
            }
        }

        [Fact]
        public void PrepareToShipArchivesTheUnitAndResetsIt()
        {
            Config cfg = m_App.Config;
            // One program sits directly in the user folder and one in "Pre-programmed Tests"; the
            // procedure must remove the first and keep the second.
            string program = cfg.UserPath + "tests1 ship.mzp";
            string kept = cfg.UserPath + "Pre-programmed Tests" + Path.DirectorySeparatorChar + "tests1 kept.mzp";
            Directory.CreateDirectory(Path.GetDirectoryName(kept));
            File.WriteAllText(program, "program");
            File.WriteAllText(kept, "kept");
            try
            {
                (string message, int step, bool full) end = PrepareToShip(true, c =>
                {
                    // The serial is padded to six digits; for example 42 becomes "000042", giving
                    // "000042.bak".
                    string serial = c.m_nSerialNum.ToString("D6");
                    string archive = Path.Combine(Path.GetFullPath("Hard Disk"), serial + ".bak");
                    // A second copy of the archive is expected under "8200 Data" in a folder named
                    // after the serial.
                    string backup = Path.Combine(Path.GetFullPath("Hard Disk"), "8200 Data", serial, serial + ".bak");
                    Assert.True(File.Exists(archive), "no local archive");
                    Assert.True(File.Exists(backup), "no backup");
                    using (ZipFile zip = new ZipFile(backup))
                    {
                        // Entry names are compared with '/' separators whatever separator the
                        // archive used.
                        string[] names = zip.Cast<ZipEntry>().Select(e => e.Name.Replace('\\', '/')).ToArray();
                        Assert.Contains("Data/Config.dat", names);
                        Assert.Contains("Data/TempCMConfig.cfg", names);
                        Assert.Contains("User/tests1 ship.mzp", names);
                        // The archive holds data and user files but no program binaries.
                        Assert.DoesNotContain(names, n => n.EndsWith(".dll") || n.EndsWith(".exe"));
                    }
                    Assert.True(File.Exists(c.FactoryPath + "FactoryConfig.cfg"));
                    Assert.False(File.Exists(program), "the user's program was not removed");
                    Assert.True(File.Exists(kept), "a pre-programmed test was removed");
                    Assert.Equal(ACCESSLEVEL.PROGRAMMER, c.m_AccessLevel);
                    Assert.All(c.m_TAConfig, ta => Assert.Equal(30, ta.highLimit));
                    Assert.All(c.m_ChRunTimer, t => Assert.Equal(0u, t));
                    Assert.InRange((DateTime)AppFixture.Field(c, "m_ShipDate"), m_Start, DateTime.Now);
                });

                // Success ends on step 4 with the bar full.
                Assert.Equal(4, end.step);
                Assert.True(end.full, "the last step did not fill the bar");
                Assert.Equal("The unit is ready to ship.", end.message);
            }
            finally
            {
                File.Delete(program);
                Directory.Delete(Path.GetDirectoryName(kept), true);
            }
        }

        [Fact]
        public void WithNowhereToBackUpPrepareToShipStopsBeforeRemovingPrograms()
        {
            Config cfg = m_App.Config;
            string program = cfg.UserPath + "tests1 ship.mzp";
            File.WriteAllText(program, "program");
            try
            {
                (string message, int step, bool full) end = PrepareToShip(false, c =>
                {
                    Assert.True(File.Exists(program), "a program was removed without a backup");
                    Assert.Equal(ACCESSLEVEL.FACTORY_WORKER, c.m_AccessLevel);
                });

                Assert.Equal(2, end.step);
                Assert.Equal("The unit could not be prepared for shipping.", end.message);
            }
            finally
            {
                File.Delete(program);
            }
        }
    }
}
