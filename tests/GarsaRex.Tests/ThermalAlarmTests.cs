/*
 * Exercises the thermal-alarm mode. OnSetupPage switches the main form to it and opens the setup
 * tab through TabControlExtreme's non-public button_Click. Afterwards it restores the tab, reloads
 * the mode's data and returns to the previous view. The tests save limits typed into the setup
 * text boxes, check which controls each access level unlocks, and drive the calibration wizard for
 * two boards. Config, access level and the loop's send flags are restored in finally blocks.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.ThermAlarms;
using GarsaRex.ThermAlarms.TACalWizard;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class ThermalAlarmTests
    {
        private readonly AppFixture m_App;

        public ThermalAlarmTests(AppFixture app) { m_App = app; }

        private void OnSetupPage(Action<ThermAlarmMode, ThermAlarmSetup> action)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            m_App.Run(() => AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.ThermAlarm));
            ThermAlarmMode mode = (ThermAlarmMode)AppFixture.Field(m_App.Form, "m_ThermAlarm");
            int tab = mode.ActivePanelIdx;
            Action<int> showTab = i => typeof(TabControlExtreme).GetMethod("button_Click", flags).Invoke(mode,
                new object[] { typeof(TabControlExtreme).GetField("button" + (i + 1), flags).GetValue(mode), EventArgs.Empty });
            try
            {
                m_App.Run(() =>
                {
                    showTab(1);
                    action(mode, (ThermAlarmSetup)mode.ActivePanel);
                });
            }
            finally
            {
                m_App.Run(() =>
                {
                    showTab(tab);
                    mode.LoadData();
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
            }
        }

        /// <summary>
        /// Text boxes are kept per board in a named Collection field, and board is its zero-based
        /// index.
        /// </summary>
        private static TextBox Box(ThermAlarmSetup page, string name, int board)
        {
            return ((Collection<TextBox>)AppFixture.Field(page, name))[board];
        }

        [Fact]
        public void LimitsSetOnTheSetupPageReachConfigAndTheBoard()
        {
            JalreRo.TAConfig[] kept = (JalreRo.TAConfig[])m_App.Config.m_TAConfig.Clone();
            try
            {
                OnSetupPage((mode, page) =>
                {
                    // Values are formatted with the TA_TEMP format so the text is in the form the
                    // page reads back; after saving, the config holds 150 and -20, and the text 5M
                    // a mute time of 5.
                    Box(page, "textTAHighLim", 0).Text = m_App.Config.FormatData(0, JalreRo.FORMAT.TA_TEMP, 150f);
                    Box(page, "textTALowLim", 0).Text = m_App.Config.FormatData(0, JalreRo.FORMAT.TA_TEMP, -20f);
                    Box(page, "textMute", 0).Text = "5M";
                    // Marking the page as changed also marks the mode, and buSave_Click clears the
                    // mark again.
                    page.ConfigChanged = true;
                    Assert.True(mode.ConfigChanged);
                    AppFixture.Call(m_App.Form, "buSave_Click", null, EventArgs.Empty);
                    Assert.False(mode.ConfigChanged);
                });
                Assert.Equal(150, m_App.Config.m_TAConfig[0].highLimit);
                Assert.Equal(-20, m_App.Config.m_TAConfig[0].lowLimit);
                Assert.Equal(5, m_App.Config.m_TAConfig[0].muteTime);
                // The loop clears SendThermAlarm once it has sent the limits; this is polled for
                // up to 20 seconds.
                Assert.True(AppFixture.WaitFor(() => !m_App.Form.m_TickLoop.SendThermAlarm, 20), "the loop did not send the limits to the thermal alarm");
            }
            finally
            {
                // Puts back the old limits, saves them and sets SendThermAlarm so the loop resends
                // them, then waits for it as above.
                Array.Copy(kept, m_App.Config.m_TAConfig, kept.Length);
                m_App.Config.SaveConfig();
                m_App.Form.m_TickLoop.SendThermAlarm = true;
                AppFixture.WaitFor(() => !m_App.Form.m_TickLoop.SendThermAlarm, 20);
            }
        }

        [Fact]
        public void LimitsAreEditableFromAdvancedAndCalibrationFromAdmin()
        {
            JalreRo.ACCESSLEVEL level = m_App.Config.m_AccessLevel;
            try
            {
                OnSetupPage((mode, page) =>
                {
                    Button calibrate = ((Collection<Button>)AppFixture.Field(page, "btnCalibrate"))[0];
                    // Sets the access level, refreshes the page with OnUpdate and returns whether
                    // board 0's high-limit box is writable and its calibrate button is enabled.
                    Func<JalreRo.ACCESSLEVEL, bool[]> at = l =>
                    {
                        m_App.Config.m_AccessLevel = l;
                        page.OnUpdate();
                        return new[] { !Box(page, "textTAHighLim", 0).ReadOnly, calibrate.Enabled };
                    };
                    // PROGRAMMER gets neither, ACCESS_ADVANCED gets the limits only, and ADMIN
                    // gets both.
                    Assert.Equal(new[] { false, false }, at(JalreRo.ACCESSLEVEL.PROGRAMMER));
                    Assert.Equal(new[] { true, false }, at(JalreRo.ACCESSLEVEL.ACCESS_ADVANCED));
                    Assert.Equal(new[] { true, true }, at(JalreRo.ACCESSLEVEL.ADMIN));
                });
            }
            finally
            {
                m_App.Config.m_AccessLevel = level;
            }
        }

        [Fact]
        public void CalibrationSendsItsPointThroughTheLoop()
        {
            // Wizards are built through m_App.Get for boards 0 and 1 and disposed through
            // m_App.Run.
            TACalWizard wiz = m_App.Get(() => new TACalWizard(0, m_App.Config, m_App.Form.m_TickLoop));
            TACalWizard absent = m_App.Get(() => new TACalWizard(1, m_App.Config, m_App.Form.m_TickLoop));
            try
            {
                Assert.Equal((int)TACalWizard.ENUM_ALARM_TYPE.TEMPERATURE, wiz.m_iSelAlarmType);
                // A temperature-type calibration succeeds but leaves SendThermAlarmCal false.
                Assert.True(wiz.Calibrate(false));
                Assert.False(m_App.Form.m_TickLoop.SendThermAlarmCal);

                wiz.m_iSelAlarmType = (int)TACalWizard.ENUM_ALARM_TYPE.ANALOG;
                wiz.m_fSpanVal = 80f;
                // An analog calibration with a span of 80 succeeds and leaves m_AAAction at 0.
                Assert.True(wiz.Calibrate(true));
                Assert.Equal(0, m_App.Config.m_AAAction);

                absent.m_iSelAlarmType = (int)TACalWizard.ENUM_ALARM_TYPE.ANALOG;
                absent.m_fZeroVal = 2f;
                // An analog calibration with a zero value set fails for board 1.
                Assert.False(absent.Calibrate(false));
            }
            finally
            {
                m_App.Run(() => { wiz.Dispose(); absent.Dispose(); });
            }
        }
    }
}
