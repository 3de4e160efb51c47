/*
 * Tests the light button, the light's auto-off timer, and idle screen blanking along with waking
 * by touch or pointer movement. The constructor records the light state and the auto-off minutes,
 * and Dispose puts them back. Dispose then waits until no blank screen is up and the backlight
 * timer is counting again, so the next test starts with a lit screen. Checks that depend on the
 * app's timers wait with AppFixture.WaitFor instead of calling the timers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Controls;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class LightAndScreenTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly bool m_bLightWasOn;
        private readonly uint m_nOldAutoOff;

        public LightAndScreenTests(AppFixture app)
        {
            m_App = app;
            m_bLightWasOn = m_App.Config.IsSysEnabled(SYSENABLE.LIGHT);
            m_nOldAutoOff = m_App.Config.m_nLightAutoOff;
        }

        public void Dispose()
        {
            Config cfg = m_App.Config;
            cfg.m_nLightAutoOff = m_nOldAutoOff;
            cfg.m_nLightOffTimer = 0;
            cfg.SetSysEnabled(SYSENABLE.LIGHT, m_bLightWasOn);
            if (AppFixture.Field(m_App.Form, "BlankScreen") != null)
            {
                // If a blank screen is still up, the timer is set to -1; the wait below then needs
                // the blank screen gone and the timer positive again.
                cfg.m_BacklightTimer = -1;
            }
            Assert.True(AppFixture.WaitFor(() => AppFixture.Field(m_App.Form, "BlankScreen") == null && cfg.m_BacklightTimer > 0, 10));
        }

        private void ClickLight()
        {
            m_App.Run(() => AppFixture.Call(m_App.Form, "buLight_Click", null, EventArgs.Empty));
        }

        private bool LightIconOn()
        {
            return m_App.Get(() => ((PictureButton)AppFixture.Field(m_App.Form, "buLight")).BackgroundImage == ((Bitmap[])AppFixture.Field(m_App.Form, "m_bmpLightOn"))[0]);
        }

        private bool LightBitSent()
        {
            // Reads the LIGHT flag in the m_SystemEnable bytes, eight flags per byte; for example,
            // flag 10 would be byte 1, bit 2.
            return (m_App.Config.m_SystemEnable[(int)SYSENABLE.LIGHT / 8] & (1 << ((int)SYSENABLE.LIGHT % 8))) != 0;
        }

        [Fact]
        public void TheLightButtonSwitchesTheLightOutput()
        {
            Config cfg = m_App.Config;
            // With auto-off at 0, the off timer stays 0 after switching on.
            cfg.m_nLightAutoOff = 0;
            cfg.SetSysEnabled(SYSENABLE.LIGHT, false);

            ClickLight();

            Assert.True(cfg.IsSysEnabled(SYSENABLE.LIGHT));
            Assert.True(LightBitSent());
            Assert.True(LightIconOn());
            Assert.Equal(0u, cfg.m_nLightOffTimer);

            ClickLight();

            Assert.False(cfg.IsSysEnabled(SYSENABLE.LIGHT));
            Assert.False(LightBitSent());
            Assert.False(LightIconOn());
        }

        [Fact]
        public void TheLightTurnsItselfOffAfterItsAutoOffTime()
        {
            Config cfg = m_App.Config;
            cfg.SetSysEnabled(SYSENABLE.LIGHT, false);
            cfg.m_nLightAutoOff = 2;

            ClickLight();

            // Auto-off is in minutes and the off timer in seconds, so 2 gives 120. Cutting the
            // timer to 2 lets it run out within the wait.
            Assert.Equal(120u, cfg.m_nLightOffTimer);
            Assert.True(cfg.IsSysEnabled(SYSENABLE.LIGHT));
            cfg.m_nLightOffTimer = 2;
            Assert.True(AppFixture.WaitFor(() => !cfg.IsSysEnabled(SYSENABLE.LIGHT), 10), "the light stayed on");
            Assert.True(AppFixture.WaitFor(() => !LightIconOn(), 5), "the button still shows the light on");
        }

        [Fact]
        public void TheScreenBlanksWhenIdleAndATouchWakesIt()
        {
            Config cfg = m_App.Config;

            // A two-second idle time makes the blank screen appear within the wait; once blanked,
            // it is topmost and the timer reads 0.
            cfg.m_BacklightTimer = 2;

            Assert.True(AppFixture.WaitFor(() => AppFixture.Field(m_App.Form, "BlankScreen") != null, 10), "the screen did not blank");
            Form blank = (Form)AppFixture.Field(m_App.Form, "BlankScreen");
            Assert.True(m_App.Get(() => blank.Visible && blank.TopMost));
            Assert.Equal(0, cfg.m_BacklightTimer);

            m_App.Run(() => AppFixture.Call(blank, "BlankScreen_MouseDown", blank, new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0)));

            Assert.True(AppFixture.WaitFor(() => AppFixture.Field(m_App.Form, "BlankScreen") == null, 10), "the touch did not wake the screen");
            Assert.True(blank.IsDisposed);
            // Waking reloads the timer with the timeout in seconds, m_BacklightTimeout × 60.
            Assert.Equal((int)cfg.m_BacklightTimeout * 60, cfg.m_BacklightTimer);
        }

        [Fact]
        public void MovingThePointerWakesTheScreenAndRestartsTheIdleTime()
        {
            Config cfg = m_App.Config;
            Point start = m_App.Get(() => Cursor.Position);
            cfg.m_BacklightTimer = 2;
            Assert.True(AppFixture.WaitFor(() => AppFixture.Field(m_App.Form, "BlankScreen") != null, 10), "the screen did not blank");

            // The target differs from the start on X, so the pointer really moves.
            m_App.Run(() => Cursor.Position = new Point(start.X == 100 ? 120 : 100, 100));

            Assert.True(AppFixture.WaitFor(() => AppFixture.Field(m_App.Form, "BlankScreen") == null, 10), "moving the pointer did not wake the screen");
            Assert.Equal((int)cfg.m_BacklightTimeout * 60, cfg.m_BacklightTimer);

            // The timer is set low, so any value above 30 afterwards shows that the movement
            // reloaded it.
            cfg.m_BacklightTimer = 30;
            m_App.Run(() => Cursor.Position = new Point(140, 140));

            Assert.True(AppFixture.WaitFor(() => cfg.m_BacklightTimer > 30, 5), "moving the pointer did not restart the idle time");
        }
    }
}
