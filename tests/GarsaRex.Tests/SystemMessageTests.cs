/*
 * Raises thermal-alarm and process-alarm conditions by writing the config's flags and limits
 * directly, then waits for the app to react. It looks for a MsgBox with the matching SYSTEM_ERRORS
 * value, the tick loop's buzzer flags and ERROR entries in the activity log since the test began.
 * The constructor snapshots the values the tests change. Dispose puts them back, stops any run and
 * acknowledges leftover boxes. It then waits until the thermal buzzer is quiet and TA alarm
 * checking is re-armed, so each test starts from the same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class SystemMessageTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly DateTime m_Start = DateTime.Now;
        private readonly ManMode[] m_OldParams;
        private readonly ProcAlarms m_OldAlarm;
        private readonly byte m_OldAlarmStatus;
        private readonly long m_OldMonitorWarning;
        private readonly int m_OldPDAAlarmBits;

        public SystemMessageTests(AppFixture app)
        {
            m_App = app;
            m_OldParams = (ManMode[])m_App.Config.m_ManModeParams.Clone();
            m_OldAlarm = m_App.Config.m_ProcessAlarms[0];
            m_OldAlarmStatus = m_App.Config.m_AlarmStatus[0];
            m_OldMonitorWarning = m_App.Config.m_MonitorWarning;
            m_OldPDAAlarmBits = m_App.Config.m_PDAAlarmBits;
        }

        public void Dispose()
        {
            Config cfg = m_App.Config;
            cfg.m_chTAFlags[0] = TAFLAGS.OK;
            cfg.m_ProcessAlarms[0] = m_OldAlarm;
            // The run is stopped before the old manual-mode parameters are restored and applied.
            if (cfg.GetRunMode() != RUNMODE.STOP)
            {
                cfg.Stop(STOPCODE.STOPKEY);
            }
            m_OldParams.CopyTo(cfg.m_ManModeParams, 0);
            cfg.SetRunTimeParams();
            cfg.m_AlarmStatus[0] = m_OldAlarmStatus;
            cfg.m_MonitorWarning = m_OldMonitorWarning;
            cfg.m_PDAAlarmBits = m_OldPDAAlarmBits;
            foreach (SYSTEM_ERRORS error in new[] { SYSTEM_ERRORS.ERROR_TA_TRIP, SYSTEM_ERRORS.ERROR_CH1_HIGH_ALARM })
            {
                // Acknowledges any box still open for either error, then resets the message so it
                // is inactive and will be shown again next time.
                foreach (MsgBox box in Boxes().Where(b => (SYSTEM_ERRORS)AppFixture.Field(b, "m_Error") == error))
                {
                    m_App.Run(() => AppFixture.Call(box, "OnOK", null, EventArgs.Empty));
                }
                cfg.m_SystemMessage[(int)error].bActive = false;
                cfg.m_SystemMessage[(int)error].bShow = true;
            }
            // Waits up to 10 seconds for the buzzer to stop and for m_bCheckForTAAlarm[0] to be
            // set again, which the tests treat as ready for a new trip.
            Assert.True(AppFixture.WaitFor(() => !Buzzer("m_bTABuzzer") && cfg.m_bCheckForTAAlarm[0], 10));
        }

        private MsgBox[] Boxes()
        {
            return m_App.Get(() => Application.OpenForms.OfType<MsgBox>().Where(b => b.Visible).ToArray());
        }

        /// <summary>
        /// Polls the visible boxes for up to 15 seconds and returns the first one for the error, or
        /// null if none appears.
        /// </summary>
        private MsgBox WaitForBox(SYSTEM_ERRORS error)
        {
            MsgBox found = null;
            AppFixture.WaitFor(() => (found = Boxes().FirstOrDefault(b => (SYSTEM_ERRORS)AppFixture.Field(b, "m_Error") == error)) != null, 15);
            return found;
        }

        private bool Buzzer(string alarm)
        {
            return (bool)AppFixture.Field(m_App.Form.m_TickLoop.m_Buzzer, alarm);
        }

        [Fact]
        public void AThermalAlarmTripIsShownSoundsTheBuzzerAndIsAcknowledged()
        {
            Config cfg = m_App.Config;

            cfg.m_chTAFlags[0] = TAFLAGS.HIALARM;

            MsgBox box = WaitForBox(SYSTEM_ERRORS.ERROR_TA_TRIP);
            Assert.NotNull(box);
            Assert.True(cfg.m_SystemMessage[(int)SYSTEM_ERRORS.ERROR_TA_TRIP].bActive);
            Assert.True(Buzzer("m_bTABuzzer"));
            string text = m_App.Get(() => ((Control)AppFixture.Field(box, "SysMessage")).Text);
            Assert.NotEqual("", text);
            Assert.Contains(AppFixture.LoggedSince(m_Start), e => e.category == ACT_CATEGORY.ERROR && e.msg == text);

            m_App.Run(() => AppFixture.Call(box, "OnOK", null, EventArgs.Empty));

            Assert.False(cfg.m_SystemMessage[(int)SYSTEM_ERRORS.ERROR_TA_TRIP].bActive);
            Assert.True(cfg.m_SystemMessage[(int)SYSTEM_ERRORS.ERROR_TA_TRIP].bShow);
            Assert.False(m_App.Get(() => box.Visible));
            // Acknowledging hides the box and clears bActive, but the buzzer stays on while the
            // flag remains HIALARM.
            Assert.True(Buzzer("m_bTABuzzer"));

            cfg.m_chTAFlags[0] = TAFLAGS.OK;

            Assert.True(AppFixture.WaitFor(() => !Buzzer("m_bTABuzzer"), 10), "the buzzer kept sounding after the alarm cleared");
        }

        [Fact]
        public void AThermalWarningBeepsAsAWarningAndAMutedAlarmIsSilent()
        {
            Config cfg = m_App.Config;

            cfg.m_chTAFlags[0] = TAFLAGS.HIWARN;
            // A warning sets both m_bTABuzzer and m_bTAWarning but shows no trip box.
            Assert.True(AppFixture.WaitFor(() => Buzzer("m_bTABuzzer") && Buzzer("m_bTAWarning"), 10));
            Assert.Null(WaitForBoxBriefly(SYSTEM_ERRORS.ERROR_TA_TRIP));

            // With MUTE added, the alarm still opens a box but the buzzer goes off.
            cfg.m_chTAFlags[0] = TAFLAGS.HIALARM | TAFLAGS.MUTE;
            Assert.True(AppFixture.WaitFor(() => !Buzzer("m_bTABuzzer"), 10), "a muted alarm still sounds");
            MsgBox box = WaitForBox(SYSTEM_ERRORS.ERROR_TA_TRIP);
            Assert.NotNull(box);
        }

        /// <summary>
        /// Waits until TickLoop.m_nSeconds has advanced by 2, for at most 12 seconds, then checks
        /// the visible boxes once; this shows that a box did not appear.
        /// </summary>
        private MsgBox WaitForBoxBriefly(SYSTEM_ERRORS error)
        {
            int end = TickLoop.m_nSeconds + 2;
            AppFixture.WaitFor(() => TickLoop.m_nSeconds >= end, 12);
            return Boxes().FirstOrDefault(b => (SYSTEM_ERRORS)AppFixture.Field(b, "m_Error") == error);
        }

        [Fact]
        public void ASilencedMessageIsLoggedButNotShownAgain()
        {
            Config cfg = m_App.Config;
            cfg.m_chTAFlags[0] = TAFLAGS.HIALARM;
            MsgBox box = WaitForBox(SYSTEM_ERRORS.ERROR_TA_TRIP);
            Assert.NotNull(box);
            m_App.Run(() =>
            {
                ((CheckBox)AppFixture.Field(box, "Shutup")).Checked = true;
                AppFixture.Call(box, "OnOK", null, EventArgs.Empty);
            });
            Assert.False(cfg.m_SystemMessage[(int)SYSTEM_ERRORS.ERROR_TA_TRIP].bShow);
            cfg.m_chTAFlags[0] = TAFLAGS.OK;
            // The alarm is raised again only after TA checking is re-armed, so the second HIALARM
            // counts as a new trip.
            Assert.True(AppFixture.WaitFor(() => cfg.m_bCheckForTAAlarm[0], 10));
            int logged = AppFixture.LoggedSince(m_Start).Count(e => e.category == ACT_CATEGORY.ERROR);

            cfg.m_chTAFlags[0] = TAFLAGS.HIALARM;

            // A new ERROR entry shows that the silenced trip is still logged; the brief wait then
            // shows that no box appears.
            Assert.True(AppFixture.WaitFor(() => AppFixture.LoggedSince(m_Start).Count(e => e.category == ACT_CATEGORY.ERROR) > logged, 15), "the silenced message was not logged");
            Assert.Null(WaitForBoxBriefly(SYSTEM_ERRORS.ERROR_TA_TRIP));
        }

        [Fact]
        public void AProcessAlarmStopsTheRunAndShowsAnError()
        {
            Config cfg = m_App.Config;
            Assert.True(AppFixture.WaitFor(() => cfg.GetPV(0) > 20, 30));
            // The set point is held at the current value with a ramp rate of 0, and the high alarm
            // is then set 10 below that value. This puts the value above the limit as soon as the
            // run is going.
            cfg.m_ManModeParams[0].newSetPt = cfg.GetPV(0);
            cfg.m_ManModeParams[0].rampRate = 0;
            cfg.SetRunTimeParams();
            cfg.Run(RUNMODE.RM);
            cfg.m_ProcessAlarms[0].high = cfg.GetPV(0) - 10f;

            MsgBox box = WaitForBox(SYSTEM_ERRORS.ERROR_CH1_HIGH_ALARM);

            Assert.NotNull(box);
            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            Assert.Equal(STOPCODE.ALARM, cfg.m_StopCode.stopCode);
            Assert.Equal(MessageBoxIcon.Hand, (MessageBoxIcon)AppFixture.Field(box, "m_Icon"));
            Assert.Equal("Error", m_App.Get(() => box.Text));
            Assert.Contains(AppFixture.LoggedSince(m_Start), e => e.category == ACT_CATEGORY.ERROR && e.msg == "Channel 1 high alarm");
        }
    }
}
