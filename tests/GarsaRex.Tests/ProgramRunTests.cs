/*
 * Runs programs through MainForm's button handlers on the live tick loop. It covers looping, hold
 * and resume, stop, starting intervals, delayed starts, unreadable files and the program limit
 * check. It also resumes a program from a freshly built Config driven by a separate
 * ProgramExecute. The constructor saves the settings the tests change, raises access to PROGRAMMER
 * and turns off stop confirmation, so stop clicks take effect immediately. Each test gets its own
 * program path. RunProgram repeats what the Run button does after its dialog, and WaitLoopSeconds
 * measures time in tick-loop seconds rather than wall time. Dispose presses Stop and Main, then
 * restores the settings and deletes the program file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.Programming;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class ProgramRunTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly ACCESSLEVEL m_OldAccess;
        private readonly bool m_bOldStopConfirmation;
        private readonly string m_strOldActive;
        private readonly string m_strOldRunning;
        private readonly float m_fOldHighAlarm;
        private readonly string m_strPath;

        public ProgramRunTests(AppFixture app)
        {
            m_App = app;
            Config cfg = m_App.Config;
            m_OldAccess = cfg.m_AccessLevel;
            m_bOldStopConfirmation = cfg.m_bNeedStopConfirmation;
            m_strOldActive = cfg.m_strActiveProgName;
            m_strOldRunning = cfg.m_strRunningProgName;
            m_fOldHighAlarm = cfg.m_ProcessAlarms[0].high;
            cfg.m_AccessLevel = ACCESSLEVEL.PROGRAMMER;
            cfg.m_bNeedStopConfirmation = false;
            // A new GUID per test instance keeps each test's program file apart.
            m_strPath = cfg.UserPath + "tests1 run " + Guid.NewGuid().ToString("N") + ".mzp";
        }

        public void Dispose()
        {
            Config cfg = m_App.Config;
            m_App.Run(() =>
            {
                // Stop and then Main are pressed with a null sender, whether or not a run is still
                // going.
                AppFixture.Call(m_App.Form, "buStop_Click", null, EventArgs.Empty);
                AppFixture.Call(m_App.Form, "buMain_Click", null, EventArgs.Empty);
            });
            cfg.m_ProcessAlarms[0].high = m_fOldHighAlarm;
            cfg.m_strActiveProgName = m_strOldActive;
            cfg.m_strRunningProgName = m_strOldRunning;
            cfg.m_AccessLevel = m_OldAccess;
            m_App.Run(() => m_App.Form.UpdateStatusBar_Access());
            cfg.m_bNeedStopConfirmation = m_bOldStopConfirmation;
            File.Delete(m_strPath);
        }

        /// <summary>
        /// Two intervals of three seconds at 30 and 40 degrees, the second looping back to the first
        /// once (two passes), built as the program wizard builds them.
        /// </summary>
        private void SaveLoopProgram()
        {
            Profile profile = new Profile();
            profile.AppendInterval();
            Interval first = profile.CurrentInterval;
            first.m_nSeconds = 3;
            // The start and end values are the same, so each interval holds a flat set point: 30
            // for the first and 40 for the second.
            first.m_fInitVal[0] = first.m_fFinalVal[0] = 30f;
            profile.InsertInterval();
            Interval second = profile.CurrentInterval;
            second.m_nSeconds = 3;
            second.m_fInitVal[0] = second.m_fFinalVal[0] = 40f;
            // Jumps back to interval 1 once before ending, which makes the run 3 + 3 + 3 + 3 = 12
            // seconds from interval 1.
            second.m_nNextInterval = 1;
            second.m_nNumOfLoops = 2;
            Assert.True(profile.Save(m_strPath));
        }

        private uint LimitCheck(string path)
        {
            MethodInfo check = typeof(MainForm).GetMethod("ProgramLimitCheck", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private check is given the path, the configuration and the bus's m_bTA and
            // returns a uint result code.
            return (uint)check.Invoke(m_App.Form, new object[] { path, m_App.Config, m_App.Form.m_TickLoop.TBus.m_bTA });
        }

        /// <summary>
        /// What MainForm.buRun_Click does once RunProgramDlg closes with OK, from a cleared
        /// program time so that the start can be told from the previous run.
        /// </summary>
        private void RunProgram(string path, int startInterval, bool bDelayed, DateTime startTime)
        {
            m_App.Run(() =>
            {
                Config cfg = m_App.Config;
                cfg.m_ProgramTime = cfg.m_ProgramTimeLeft = 0;
                RunProgramDlg dlg = new RunProgramDlg(path, cfg);
                cfg.m_strActiveProgName = dlg.Path;
                cfg.m_strRunningProgName = dlg.Path;
                // Intervals are numbered from 1, as the index asserts in the tests show.
                m_App.Form.m_TickLoop.m_ProgramExecute.StartInterval = startInterval;
                cfg.m_DelayedStart.bDelay = bDelayed;
                if (bDelayed)
                {
                    cfg.m_DelayedStart.progName = dlg.Path;
                    cfg.m_DelayedStart.starting_int = startInterval;
                    cfg.m_DelayedStart.startTime = startTime;
                }
                // Every start goes into RP_DLY; the tick loop then moves to RP at once, or at
                // startTime when delayed.
                cfg.Run(RUNMODE.RP_DLY);
                // Opens the program status panel whose fields StatusText reads.
                AppFixture.Call(m_App.Form, "buProgStatus_Click", null, EventArgs.Empty);
                // The dialog is only used to give a path and is never shown, so it is disposed
                // here.
                dlg.Dispose();
            });
        }

        private void Click(string button)
        {
            m_App.Run(() => AppFixture.Call(m_App.Form, button, null, EventArgs.Empty));
        }

        private void WaitLoopSeconds(int seconds)
        {
            // TickLoop.m_nSeconds only advances while the loop runs. The limit of seconds + 10 s
            // of wall time lets a stopped loop fail with a clear message.
            int end = TickLoop.m_nSeconds + seconds;
            Assert.True(AppFixture.WaitFor(() => TickLoop.m_nSeconds >= end, seconds + 10), "the loop stopped");
        }

        private string StatusText(string label)
        {
            // Reads a private control of the status panel by name, on the UI thread.
            return m_App.Get(() => ((Control)AppFixture.Field(AppFixture.Field(m_App.Form, "m_ProgStatus"), label)).Text);
        }

        [Fact]
        public void AProgramStepsThroughItsLoopHoldsResumesAndEndsByItself()
        {
            Config cfg = m_App.Config;
            SaveLoopProgram();

            RunProgram(m_strPath, 1, false, DateTime.Now);

            // The run counts as started once it is in RP and its time left has gone below its
            // total.
            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP && cfg.m_ProgramTime > 0 && cfg.m_ProgramTimeLeft < cfg.m_ProgramTime, 10), "the program did not start");
            Assert.Equal(12u, cfg.m_ProgramTime);
            Assert.Equal(1, cfg.m_CurInterval.m_nIndex);
            Assert.Equal(30f, cfg.GetSP(0));
            Assert.True(AppFixture.WaitFor(() => cfg.m_CurInterval.m_nIndex == 2 && cfg.GetSP(0) == 40f, 10), "interval 2 did not follow");
            // Entering interval 2 the first time leaves one loop back to interval 1.
            Assert.Equal(1, cfg.m_CurInterval.m_nLoopsLeft);
            Assert.True(AppFixture.WaitFor(() => cfg.m_CurInterval.m_nIndex == 1 && cfg.GetSP(0) == 30f, 10), "the loop did not go back to interval 1");

            Click("buHold_Click");
            Assert.Equal(RUNMODE.HP, cfg.GetRunMode());
            // The first second lets the hold take effect; over the next two seconds neither timer
            // may change.
            WaitLoopSeconds(1);
            uint timeLeft = cfg.m_ProgramTimeLeft;
            int intervalLeft = cfg.m_CurInterval.m_nTotalSecondsLeft;
            WaitLoopSeconds(2);
            Assert.Equal(timeLeft, cfg.m_ProgramTimeLeft);
            Assert.Equal(intervalLeft, cfg.m_CurInterval.m_nTotalSecondsLeft);
            Assert.Equal(RUNMODE.HP, cfg.GetRunMode());
            Assert.Equal("1", StatusText("textInterval"));
            // The interval time is shown as hours, minutes and two-digit seconds; for example 2
            // seconds left shows as "00:00:02".
            Assert.Equal(string.Format("00:00:{0:D2}", intervalLeft), StatusText("textIntTimeLeft"));

            Click("buRun_Click");
            Assert.Equal(RUNMODE.RP, cfg.GetRunMode());
            Assert.True(AppFixture.WaitFor(() => cfg.m_ProgramTimeLeft < timeLeft, 5), "the program time did not go on after resume");

            // Left alone, the program reaches its end and stops with ENDOFTEST and no time left.
            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.STOP, 15), "the program did not end");
            Assert.Equal(STOPCODE.ENDOFTEST, cfg.m_StopCode.stopCode);
            Assert.Equal(0u, cfg.m_ProgramTimeLeft);
        }

        [Fact]
        public void AProgramResumedAfterAPowerFailureRampsOnFromItsSetPoint()
        {
            Config cfg = m_App.Config;
            PowerFail oldPwrFail = cfg.m_PwrFail;
            Profile profile = new Profile();
            profile.AppendInterval();
            // One minute from 40 down to 10 is 30 degrees in 60 s, or 0.5 per second; waiting for
            // the set point to fall below 38 shows the ramp is running.
            profile.CurrentInterval.m_nMinutes = 1;
            profile.CurrentInterval.m_fInitVal[0] = 40f;
            profile.CurrentInterval.m_fFinalVal[0] = 10f;
            profile.m_bChActive[0] = true;
            Assert.True(profile.Save(m_strPath));
            RunProgram(m_strPath, 1, false, DateTime.Now);
            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP && cfg.GetSP(0) < 38f, 15), "the program did not ramp");

            Config restarted;
            try
            {
                cfg.m_PwrFail.pfr_enabled = 1;
                cfg.m_PwrFail.recoveryTime = 1;
                // Recovery mode 2 with a 1 s recovery time, and the 1.5 s sleep below is longer
                // than that.
                cfg.m_PwrFail.recoveryMode = 2;
                cfg.SaveConfig();
                // Holding the save lock keeps the live configuration from writing newer run-time
                // data between this save and the new Config reading it.
                lock (typeof(Config).GetField("RunTimeDataFileLock", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cfg))
                {
                    cfg.SaveRunTimeData(false);
                    Thread.Sleep(1500);
                    restarted = new Config();
                }
            }
            finally
            {
                cfg.m_PwrFail = oldPwrFail;
                // The settings are put back before the asserts, so a failed assert still leaves
                // the shared configuration restored.
                cfg.m_AccessLevel = m_OldAccess;
                cfg.SaveConfig();
            }
            Assert.Equal(RUNMODE.RP_DLY, restarted.GetRunMode());
            float saved = restarted.GetSP(0);
            restarted.SetRunTimeParams();
            CMInterface tbus = new CMInterface();
            // With a second counter of 1, a single ExecuteProgram call covers one program second.
            tbus.m_SecCounter = 1;

            new ProgramExecute(restarted, tbus).ExecuteProgram();

            Assert.Equal(RUNMODE.RP, restarted.GetRunMode());
            // One second more at 0.5 per second moves the set point about 0.5 below the saved
            // value, which lies inside the 0.1 to 1.5 window. The ramp therefore continues from
            // where it was instead of starting again at 40.
            Assert.InRange(restarted.GetSP(0), saved - 1.5f, saved - 0.1f);
        }

        [Fact]
        public void StopEndsARunningProgramAtOnce()
        {
            Config cfg = m_App.Config;
            SaveLoopProgram();
            RunProgram(m_strPath, 1, false, DateTime.Now);
            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP, 10));

            Click("buStop_Click");

            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            Assert.Equal(STOPCODE.STOPKEY, cfg.m_StopCode.stopCode);
            WaitLoopSeconds(1);
            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
        }

        [Fact]
        public void AStartingIntervalBeginsThereAndCountsOnlyTheRestOfTheProgram()
        {
            Config cfg = m_App.Config;
            SaveLoopProgram();

            RunProgram(m_strPath, 2, false, DateTime.Now);

            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP && cfg.m_ProgramTime > 0 && cfg.m_ProgramTimeLeft < cfg.m_ProgramTime, 10));
            // Starting at interval 2 counts 3 s for interval 2, then 3 s for the loop back to
            // interval 1 and 3 s for interval 2 again: 9.
            Assert.Equal(9u, cfg.m_ProgramTime);
            Assert.Equal(2, cfg.m_CurInterval.m_nIndex);
            Assert.Equal(40f, cfg.GetSP(0));
        }

        [Fact]
        public void ADelayedStartWaitsForItsTimeAndStopCancelsIt()
        {
            Config cfg = m_App.Config;
            SaveLoopProgram();

            // The start is 3 s away; after one loop second the mode must still be RP_DLY.
            RunProgram(m_strPath, 1, true, DateTime.Now.AddSeconds(3));

            WaitLoopSeconds(1);
            Assert.Equal(RUNMODE.RP_DLY, cfg.GetRunMode());
            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP, 10), "the delayed start did not start");
            Click("buStop_Click");

            // A start five minutes away is stopped before it can begin. Stopping clears the delay
            // flag, and the mode stays STOP through the next loop second.
            RunProgram(m_strPath, 1, true, DateTime.Now.AddMinutes(5));
            Click("buStop_Click");

            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            Assert.False(cfg.m_DelayedStart.bDelay);
            WaitLoopSeconds(1);
            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
        }

        [Fact]
        public void AProgramThatCannotBeReadStopsAsInvalid()
        {
            Config cfg = m_App.Config;
            // An empty file cannot be read as a program, so the run stops with INVALIDPROG.
            File.WriteAllText(m_strPath, "");

            RunProgram(m_strPath, 1, false, DateTime.Now);

            Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.STOP, 10));
            Assert.Equal(STOPCODE.INVALIDPROG, cfg.m_StopCode.stopCode);
        }

        [Fact]
        public void TheLimitCheckFlagsProcessThenThermalAlarmLimits()
        {
            Config cfg = m_App.Config;
            TAConfig oldTA = cfg.m_TAConfig[0];
            try
            {
                // With a thermal high limit of 35 below the program's 40, the check gives 2.
                // Raising it to 50 gives 0, and then lowering the process alarm to 35 gives 1.
                cfg.m_TAConfig[0].highLimit = 35;
                cfg.m_TAConfig[0].lowLimit = -50;
                cfg.m_ProcessAlarms[0].high = 100f;
                SaveLoopProgram();
                Assert.Equal(2u, LimitCheck(m_strPath));

                cfg.m_TAConfig[0].highLimit = 50;
                Assert.Equal(0u, LimitCheck(m_strPath));

                cfg.m_ProcessAlarms[0].high = 35f;
                Assert.Equal(1u, LimitCheck(m_strPath));
            }
            finally
            {
                // Only the thermal alarm settings are restored here; Dispose restores the process
                // alarm limit.
                cfg.m_TAConfig[0] = oldTA;
            }
        }
    }
}
