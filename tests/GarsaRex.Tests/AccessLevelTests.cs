/*
 * Drives the AccessLevel dialog inside the running app through AppFixture, reaching its private
 * fields and handlers by reflection. WithTestPassword puts a known password in the programmer
 * slot, switches to program mode, and opens the dialog with the programmer level chosen. It then
 * runs the test body and afterwards puts back the password, level, saved config, status bar,
 * program screen and mode. UI work goes through m_App.Run, and UI reads go through m_App.Get.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using GarsaRex.Controls;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    /// <summary>
    /// Sharing the app collection keeps xUnit from running these tests in parallel with others that
    /// change the same config and form.
    /// </summary>
    [Collection("app")]
    public class AccessLevelTests
    {
        private const string TestPassword = "t3st-only";

        private readonly AppFixture m_App;

        public AccessLevelTests(AppFixture app) { m_App = app; }

        private string AccessPane()
        {
            // Returns the text of the status bar pane that starts with the localized ACCESS_LEVEL
            // label; First throws if no pane does.
            return m_App.Get(() => ((Collection<StatusPaneInfo>)AppFixture.Field(AppFixture.Field(m_App.Form, "MainStatusBar"), "m_Panes")).Select(p => p.text).First(t => t.StartsWith(SystemInfoTests.LangText("ACCESS_LEVEL"))));
        }

        private void WithTestPassword(Action<AccessLevel> action)
        {
            ACCESSLEVEL level = m_App.Config.m_AccessLevel;
            // The password array is indexed by level minus one, while the level combo's
            // SelectedIndex set below is the level value itself.
            string password = m_App.Config.m_Passwords[(int)ACCESSLEVEL.PROGRAMMER - 1];
            // Saved so the finally block can return the form to the screen it showed before the
            // test.
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            AccessLevel dlg = null;
            try
            {
                m_App.Run(() =>
                {
                    m_App.Config.m_Passwords[(int)ACCESSLEVEL.PROGRAMMER - 1] = TestPassword;
                    AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.ProgramMode);
                    dlg = new AccessLevel(m_App.Form);
                    ((ComboBox)AppFixture.Field(dlg, "comboLevel")).SelectedIndex = (int)ACCESSLEVEL.PROGRAMMER;
                });
                // Runs on the test thread, not the UI thread, so the body does its own marshalling
                // through m_App.
                action(dlg);
            }
            finally
            {
                m_App.Run(() =>
                {
                    dlg.Dispose();
                    m_App.Config.m_Passwords[(int)ACCESSLEVEL.PROGRAMMER - 1] = password;
                    m_App.Config.m_AccessLevel = level;
                    // Saving again writes the restored password and level, so later tests see the
                    // config as it was.
                    m_App.Config.SaveConfig();
                    m_App.Form.UpdateStatusBar_Access();
                    ((ProgramMode)AppFixture.Field(m_App.Form, "m_ProgMode")).OnUpdate();
                    // Switching back last leaves the form on its earlier screen with the status
                    // bar and program screen already matching the restored level.
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
            }
        }

        [Fact]
        public void TheLevelsPasswordSetsTheLevelAndTheScreensFollow()
        {
            WithTestPassword(dlg =>
            {
                ProgramMode prog = (ProgramMode)AppFixture.Field(m_App.Form, "m_ProgMode");
                Button edit = (Button)AppFixture.Field(prog, "btnEdit");
                Assert.False(m_App.Get(() => edit.Enabled));

                m_App.Run(() =>
                {
                    ((TextBox)AppFixture.Field(dlg, "textPassword")).Text = TestPassword;
                    AppFixture.Call(dlg, "OnClick_OK", dlg, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, dlg.DialogResult);
                    // The test refreshes the status bar and the program screen itself before
                    // checking them.
                    m_App.Form.UpdateStatusBar_Access();
                    prog.OnUpdate();
                });

                Assert.Equal(ACCESSLEVEL.PROGRAMMER, m_App.Config.m_AccessLevel);
                Assert.Equal(SystemInfoTests.LangText("ACCESS_LEVEL") + ": " + SystemInfoTests.LangText("IDS_ACCESS_LEVELS4"), AccessPane());
                Assert.True(m_App.Get(() => edit.Enabled));
            });
            // After WithTestPassword returns, the pane shows the restored level again; its label
            // key carries the level value plus one.
            Assert.Equal(SystemInfoTests.LangText("ACCESS_LEVEL") + ": " + SystemInfoTests.LangText("IDS_ACCESS_LEVELS" + ((int)m_App.Config.m_AccessLevel + 1)), AccessPane());
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            WithTestPassword(dlg =>
            {
                ACCESSLEVEL level = m_App.Config.m_AccessLevel;
                TextBox password = (TextBox)AppFixture.Field(dlg, "textPassword");
                m_App.Run(() => password.Text = TestPassword + "x");
                // OK is queued with BeginInvoke instead of being run and awaited, so the test
                // thread stays free to wait for the refusing MsgBox and close it.
                m_App.Form.BeginInvoke((Action)(() => AppFixture.Call(dlg, "OnClick_OK", dlg, EventArgs.Empty)));
                Assert.True(AppFixture.WaitFor(() => m_App.Get(() => Application.OpenForms.OfType<MsgBox>().Any()), 20), "no message refused the password");
                m_App.Run(() => Application.OpenForms.OfType<MsgBox>().First().Close());
                // After the message closes, the refused password is cleared from the box.
                Assert.True(AppFixture.WaitFor(() => m_App.Get(() => password.Text.Length == 0), 20));

                Assert.Equal(level, m_App.Config.m_AccessLevel);
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
            });
        }
    }
}
