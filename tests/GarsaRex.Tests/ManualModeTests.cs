/*
 * Tests of the manual-mode screen, run against the running program. xUnit builds a new instance
 * for each test. The constructor keeps the access level, the stop-confirmation flag and a copy of
 * the manual parameters, sets PROGRAMMER access, clears stop confirmation and opens the screen by
 * its main-form button. Dispose stops, goes back to the main screen, copies the parameters back,
 * calls SetRunTimeParams and restores access and the status bar. Values are entered either through
 * a pad built around an entry box (EnterOnPad) or by a touch that opens the screen's own pad
 * (TouchAndEnter), and waits are timed on the tick loop's second counter.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarsaRex.UserInput;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class ManualModeTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly ACCESSLEVEL m_OldAccess;
        private readonly bool m_bOldStopConfirmation;
        private readonly ManMode[] m_OldParams;

        public ManualModeTests(AppFixture app)
        {
            m_App = app;
            Config cfg = m_App.Config;
            m_OldAccess = cfg.m_AccessLevel;
            m_bOldStopConfirmation = cfg.m_bNeedStopConfirmation;
            // Clone gives a separate array, which Dispose copies back element by element into the
            // config's own array.
            m_OldParams = (ManMode[])cfg.m_ManModeParams.Clone();
            cfg.m_AccessLevel = ACCESSLEVEL.PROGRAMMER;
            cfg.m_bNeedStopConfirmation = false;
            // Called with a null sender, as are the other button handlers below.
            m_App.Run(() => AppFixture.Call(m_App.Form, "buManMode_Click", null, EventArgs.Empty));
        }

        public void Dispose()
        {
            m_App.Run(() =>
            {
                // Stop comes before leaving the screen, because leaving while running keeps the
                // running values rather than the entries, as
                // LeavingTheScreenKeepsAnEntryOnlyWhileStopped shows.
                AppFixture.Call(m_App.Form, "buStop_Click", null, EventArgs.Empty);
                AppFixture.Call(m_App.Form, "buMain_Click", null, EventArgs.Empty);
            });
            Config cfg = m_App.Config;
            m_OldParams.CopyTo(cfg.m_ManModeParams, 0);
            // Called after the copy, so it works from the restored parameters.
            cfg.SetRunTimeParams();
            cfg.m_AccessLevel = m_OldAccess;
            m_App.Run(() => m_App.Form.UpdateStatusBar_Access());
            cfg.m_bNeedStopConfirmation = m_bOldStopConfirmation;
        }

        private Control ScreenBox(string name)
        {
            // Reaches the screen through the form's private m_ManMode field, then the named
            // control on it.
            return (Control)AppFixture.Field(AppFixture.Field(m_App.Form, "m_ManMode"), name);
        }

        /// <summary>Types keys on the numeric pad the entry box opens, then Enter.</summary>
        private void EnterOnPad(string box, string keys)
        {
            // The pad is wired to the box by hand and its load handler invoked directly, so no pad
            // window is shown. Disposing it at the end of the using removes it again.
            m_App.Run(() =>
            {
                using (NumericPanel pad = new NumericPanel())
                {
                    pad.TextControl = ScreenBox(box);
                    pad.JalreRo = m_App.Config;
                    pad.AutoRange = true;
                    // The explicit (object, EventArgs) signature picks the load event handler
                    // rather than the inherited one-argument Form.OnLoad of the same name.
                    typeof(NumericPanel).GetMethod("OnLoad", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(pad, new object[] { null, EventArgs.Empty });
                    PressKeys(pad, keys);
                }
            });
        }

        private static void PressKeys(NumericPanel pad, string keys)
        {
            foreach (char key in keys)
            {
                // A '.' goes to the dot button and its handler; any other character goes to the
                // field named num plus that character, passed as sender to the shared
                // number_Click. A character without such a field makes the field lookup fail.
                string button = key == '.' ? "buDot" : "num" + key;
                AppFixture.Call(pad, key == '.' ? "buDot_Click" : "number_Click", AppFixture.Field(pad, button), EventArgs.Empty);
            }
            // Enter is pressed after the last key in every case.
            AppFixture.Call(pad, "buEnter_Click", null, EventArgs.Empty);
        }

        /// <summary>Touches an entry box, then types keys on the numeric pad its touch opens.</summary>
        private void TouchAndEnter(string box, string keys)
        {
            // Queued with BeginInvoke rather than Run, so the test thread does not wait on the
            // touch and can go on to find the pad it opens; the window message goes straight to
            // the box's own WndProc.
            m_App.Form.BeginInvoke((Action)(() => AppFixture.Call(ScreenBox(box), "WndProc", Message.Create(ScreenBox(box).Handle, 0x0201, IntPtr.Zero, IntPtr.Zero))));
            NumericPanel pad = null;
            // Polls the open forms on the UI thread for up to ten seconds, keeping the first
            // visible NumericPanel in pad.
            Assert.True(AppFixture.WaitFor(() => (pad = m_App.Get(() => Application.OpenForms.OfType<NumericPanel>().FirstOrDefault(p => p.Visible))) != null, 10), "the touch did not open the pad");
            m_App.Run(() => PressKeys(pad, keys));
            // The pad must have closed after Enter before the caller goes on, so that a second
            // touch opens a new one.
            Assert.True(AppFixture.WaitFor(() => !m_App.Get(() => pad.Visible), 5), "the pad did not close");
        }

        private void ClickRun()
        {
            m_App.Run(() => AppFixture.Call(m_App.Form, "buRun_Click", null, EventArgs.Empty));
        }

        private void WaitLoopSeconds(int seconds)
        {
            // m_nSeconds is a static counter on TickLoop; the wait allows the asked seconds plus
            // ten, so a counter that stops advancing fails as a stopped loop.
            int end = TickLoop.m_nSeconds + seconds;
            Assert.True(AppFixture.WaitFor(() => TickLoop.m_nSeconds >= end, seconds + 10), "the loop stopped");
        }

        [Fact]
        public void ManualRunDrivesTheChamberToTheNewSetpointUntilStop()
        {
            Config cfg = m_App.Config;
            // The run starts only once channel 0 reads above 20; the value then is the base for
            // the rise of more than 2 that is checked below.
            Assert.True(AppFixture.WaitFor(() => cfg.GetPV(0) > 20, 30));
            float startPV = cfg.GetPV(0);
            // A ramp rate of 0 goes in before the setpoint, and the test then expects the loop's
            // setpoint to equal 60 within ten seconds rather than ramp toward it.
            EnterOnPad("textRampRate1", "0");
            EnterOnPad("textNewSP1", "60");

            ClickRun();

            Assert.Equal(RUNMODE.RM, cfg.GetRunMode());
            Assert.Equal(60f, cfg.m_ManModeParams[0].newSetPt);
            Assert.True(AppFixture.WaitFor(() => cfg.GetSP(0) == 60f, 10), "the setpoint did not reach the loop");
            // Channel 0's throttle in the control data must turn positive, the heating sent to the
            // CM.
            Assert.True(AppFixture.WaitFor(() => cfg.m_ControlData[0].throttle > 0, 10), "no heating throttle was sent to the CM");
            Assert.True(AppFixture.WaitFor(() => cfg.GetPV(0) > startPV + 2, 30), "the process value did not move toward the setpoint");
            Assert.StartsWith("60.0", m_App.Get(() => ScreenBox("textNewSP1").Text));
            // Polled because the box is refreshed after the loop changes; its text must end with
            // the config's own SP formatting of 60.
            Assert.True(AppFixture.WaitFor(() => m_App.Get(() => ScreenBox("textSP1").Text).EndsWith(cfg.FormatData(0, FORMAT.SP, 60f)), 5), "the screen does not show the running setpoint");

            m_App.Run(() => AppFixture.Call(m_App.Form, "buStop_Click", null, EventArgs.Empty));

            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            // A stop by the Stop button records STOPKEY as the stop code.
            Assert.Equal(STOPCODE.STOPKEY, cfg.m_StopCode.stopCode);
        }

        [Fact]
        public void InsideTheBandTheThrottleRisesWithTheErrorSoTheRunSettlesAtTheSetpoint()
        {
            Config cfg = m_App.Config;
            EnterOnPad("textRampRate1", "0");
            EnterOnPad("textNewSP1", "40");

            ClickRun();

            // Up to 60 seconds to come within 1 of 40, then three loop seconds later the value
            // must still be in 39 to 41, so the run holds there rather than passing through.
            Assert.True(AppFixture.WaitFor(() => Math.Abs(cfg.GetPV(0) - 40f) < 1f, 60), "the chamber settled short of the setpoint");
            WaitLoopSeconds(3);
            Assert.InRange(cfg.GetPV(0), 39f, 41f);
        }

        [Fact]
        public void ASetpointJustBelowTheChamberBuildsUpTheIntegral()
        {
            Config cfg = m_App.Config;
            EnterOnPad("textRampRate1", "0");
            // Example: a PV of 25.4 rounds to 25, giving a setpoint of 23, just below the chamber;
            // the integral term must then leave zero within ten seconds.
            EnterOnPad("textNewSP1", ((int)Math.Round(cfg.GetPV(0)) - 2).ToString());

            ClickRun();

            Assert.True(AppFixture.WaitFor(() => cfg.m_ControlData[0].resetError != 0, 10), "no integral action inside the band");
        }

        [Fact]
        public void TheSameBoxTakesASecondValueByASecondTouch()
        {
            // The second touch of the same box must open a new pad, and its value must replace the
            // first, checked by the text starting with 20.0.
            TouchAndEnter("textNewSP1", "40");
            Thread.Sleep(1500); // the focus a box gets back within a second of its pad closing is no touch
            TouchAndEnter("textNewSP1", "20");

            Assert.StartsWith("20.0", m_App.Get(() => ScreenBox("textNewSP1").Text));
        }

        [Fact]
        public void RunOnTheManualScreenNeedsMoreThanUnlockedAccess()
        {
            // At UNLOCKED, Run is refused and the mode stays STOP; LEVEL2 is enough to enter RM.
            m_App.Config.m_AccessLevel = ACCESSLEVEL.UNLOCKED;
            ClickRun();
            Assert.Equal(RUNMODE.STOP, m_App.Config.GetRunMode());

            m_App.Config.m_AccessLevel = ACCESSLEVEL.LEVEL2;
            ClickRun();
            Assert.Equal(RUNMODE.RM, m_App.Config.GetRunMode());
        }

        [Fact]
        public void ARampRateStepsTheSetpointAndHoldFreezesIt()
        {
            Config cfg = m_App.Config;
            // Example: a setpoint of 24.6 gives target 25 + 8 = 33 and start 24.6. With a ramp
            // rate of 60, the setpoint just after Run must be below 31, yet reach 26.6 within ten
            // seconds.
            int target = (int)Math.Round(cfg.GetSP(0)) + 8;
            float start = cfg.GetSP(0);
            EnterOnPad("textRampRate1", "60");
            EnterOnPad("textNewSP1", target.ToString());

            ClickRun();

            Assert.True(cfg.GetSP(0) < target - 2, "the setpoint jumped instead of ramping");
            Assert.True(AppFixture.WaitFor(() => cfg.GetSP(0) >= start + 2, 10));
            // After Hold the mode is HM; the setpoint is read one loop second later and must be
            // unchanged two loop seconds after that.
            m_App.Run(() => AppFixture.Call(m_App.Form, "buHold_Click", null, EventArgs.Empty));
            Assert.Equal(RUNMODE.HM, cfg.GetRunMode());
            WaitLoopSeconds(1);
            float held = cfg.GetSP(0);
            WaitLoopSeconds(2);
            Assert.Equal(held, cfg.GetSP(0));

            // Run from hold returns to RM, and the ramp must end exactly at the target within 20
            // seconds.
            ClickRun();

            Assert.Equal(RUNMODE.RM, cfg.GetRunMode());
            Assert.True(AppFixture.WaitFor(() => cfg.GetSP(0) == target, 20), "the ramp did not end at the new setpoint");
        }

        [Fact]
        public void LeavingTheScreenKeepsAnEntryOnlyWhileStopped()
        {
            Config cfg = m_App.Config;
            EnterOnPad("textRampRate1", "0");
            EnterOnPad("textNewSP1", "45");
            ClickRun();
            // An entry of 35 made while the run is going at 45 must be dropped on leaving: the
            // stored parameter and the running setpoint both stay at 45.
            EnterOnPad("textNewSP1", "35");

            m_App.Run(() => AppFixture.Call(m_App.Form, "buMain_Click", null, EventArgs.Empty));

            Assert.Equal(45f, cfg.m_ManModeParams[0].newSetPt);
            WaitLoopSeconds(1);
            Assert.Equal(45f, cfg.GetSP(0));

            m_App.Run(() => AppFixture.Call(m_App.Form, "buManMode_Click", null, EventArgs.Empty));
            m_App.Run(() => AppFixture.Call(m_App.Form, "buStop_Click", null, EventArgs.Empty));
            // After Stop, the same entry of 35 is kept when leaving the screen.
            EnterOnPad("textNewSP1", "35");
            m_App.Run(() => AppFixture.Call(m_App.Form, "buMain_Click", null, EventArgs.Empty));

            Assert.Equal(35f, cfg.m_ManModeParams[0].newSetPt);

            // A program leaves its own ramp rate running; the screen shows the stored manual one.
            cfg.m_ManModeParams[0].rampRate = 7f;
            // A different running rate of 3 is set on channel 0, so a 7.0 in the box can only come
            // from the stored manual parameter.
            cfg.SetRR(0, 3f);
            m_App.Run(() => AppFixture.Call(m_App.Form, "buManMode_Click", null, EventArgs.Empty));
            Assert.StartsWith("7.0", m_App.Get(() => ScreenBox("textRampRate1").Text));
        }

        [Fact]
        public void DroppingBelowServiceAccessEndsTheManualThrottles()
        {
            Config cfg = m_App.Config;
            // SERVICE access lets the manual throttle check be used; ticking it, its click handler
            // and EnableManThrotMode turn manual throttle on for channel 0 before access drops to
            // UNLOCKED and OnUpdate runs.
            cfg.m_AccessLevel = ACCESSLEVEL.SERVICE;
            m_App.Run(() =>
            {
                ManualMode screen = (ManualMode)AppFixture.Field(m_App.Form, "m_ManMode");
                screen.OnUpdate();
                CheckBox check = (CheckBox)ScreenBox("checkManThrot");
                check.Checked = true;
                AppFixture.Call(screen, "checkManThrot_Click", check, EventArgs.Empty);
                cfg.EnableManThrotMode(0, true);

                cfg.m_AccessLevel = ACCESSLEVEL.UNLOCKED;
                screen.OnUpdate();
            });
            // The status is masked with MANTHROT; zero means the bit was cleared by the drop in
            // access.
            Assert.Equal((CTLSTATUS)0, cfg.m_ControlData[0].status & CTLSTATUS.MANTHROT);
        }
    }
}
