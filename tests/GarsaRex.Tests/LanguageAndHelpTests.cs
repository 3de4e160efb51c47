/*
 * Tests language switching and the online help screen. The French test switches languages, checks
 * translated texts, the long date, and comma-decimal formatting and parsing. Its finally block
 * returns to English and refreshes the program screen and status bar so later tests see English.
 * The help tests load the help text for the screen or tab being shown and compare it with the file
 * on disk. One of them hides a help file to see what stays on screen when loading fails.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.Globalization;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class LanguageAndHelpTests
    {
        private readonly AppFixture m_App;

        public LanguageAndHelpTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// Line endings are reduced to "\n" so a file on disk compares equal to the help box text,
        /// whatever endings either uses.
        /// </summary>
        private string HelpFile(string name)
        {
            return File.ReadAllText(m_App.Config.HelpPath + name).Replace("\r\n", "\n");
        }

        private string HelpShown()
        {
            return m_App.Get(() => ((TextBox)AppFixture.Field(AppFixture.Field(m_App.Form, "m_HelpScreen"), "textHelp")).Text.Replace("\r\n", "\n"));
        }

        private void ChangeMode(MainForm.ViewMode mode)
        {
            m_App.Run(() => AppFixture.Call(m_App.Form, "ChangeMode", mode));
        }

        [Fact]
        public void FrenchGivesTheFrenchTextsAndEnglishBringsThemBack()
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            ProgramMode prog = (ProgramMode)AppFixture.Field(m_App.Form, "m_ProgMode");
            Button add = (Button)AppFixture.Field(prog, "btnAdd");
            try
            {
                m_App.Run(() => m_App.Config.CurrentLanguage = LANG.FRENCH);
                ChangeMode(MainForm.ViewMode.ProgramMode);
                Assert.Equal("Enregistrer", SystemInfoTests.LangText("buSave"));
                Assert.Equal("Ajouter", m_App.Get(() => add.Text));
                Assert.Equal("Heure", m_App.Get(() => ((ColumnHeader)AppFixture.Field(prog, "colTime")).Text));
                // GetLongDateString is reached by reflection on the Lang type.
                Assert.Equal("lundi 3 mars 2014", m_App.Get(() => typeof(MainForm).Assembly.GetType("GarsaRex.Globalization.Lang").GetMethod("GetLongDateString").Invoke(null, new object[] { new DateTime(2014, 3, 3) })));
                // In French, 25.5 formats with a decimal comma, and "25,5°C" parses back with its
                // unit attached.
                Assert.StartsWith("25,5", m_App.Get(() => m_App.Config.FormatData(0, JalreRo.FORMAT.SP, 25.5f)));
                Assert.Equal(25.5f, m_App.Get(() => m_App.Config.ParseData(0, JalreRo.FORMAT.SP, "25,5°C")));
            }
            finally
            {
                m_App.Run(() =>
                {
                    m_App.Config.CurrentLanguage = LANG.ENGLISH;
                    // Reloading the program screen and each status bar part applies the English
                    // texts again before the asserts after the finally block.
                    prog.OnLoad();
                    AppFixture.Call(m_App.Form, "UpdateStatusBar_Time");
                    AppFixture.Call(m_App.Form, "UpdateStatusBar_Mode");
                    m_App.Form.UpdateStatusBar_Access();
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
            }
            Assert.Equal("Save", SystemInfoTests.LangText("buSave"));
            Assert.Equal("Add", m_App.Get(() => add.Text));
        }

        [Fact]
        public void HelpLoadsTheTextOfTheScreenAndPageShown()
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            OnlineHelp help = (OnlineHelp)AppFixture.Field(m_App.Form, "m_HelpScreen");
            // True only when LoadText accepts the file the form picks for the current screen and
            // the box then shows exactly that file.
            Func<string, bool> shows = name => m_App.Get(() => help.LoadText((string)AppFixture.Call(m_App.Form, "GetHelpFilename"))) && HelpShown() == HelpFile(name);
            try
            {
                ChangeMode(MainForm.ViewMode.Main);
                Assert.True(shows("01-Main.txt"));
                ChangeMode(MainForm.ViewMode.ProgramMode);
                Assert.True(shows("06-ProgramMode.txt"));

                ChangeMode(MainForm.ViewMode.SysInfo);
                SysInfoMode sysinfo = (SysInfoMode)AppFixture.Field(m_App.Form, "m_SysInfo");
                int tab = sysinfo.ActivePanelIdx;
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                // Calls the tab control's private button_Click with the field "button" plus one,
                // so index 3 presses button4. The tab shown before is selected again afterwards.
                Action<int> showTab = i => m_App.Run(() => typeof(TabControlExtreme).GetMethod("button_Click", flags).Invoke(sysinfo,
                    new object[] { typeof(TabControlExtreme).GetField("button" + (i + 1), flags).GetValue(sysinfo), EventArgs.Empty }));
                showTab(3);
                Assert.True(shows("05-SysInfo_ActivityLog.txt"));
                showTab(tab);
            }
            finally
            {
                ChangeMode(before);
            }
        }

        [Fact]
        public void AMissingHelpTextKeepsTheShownOneAndDoesNotExistIsThere()
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            OnlineHelp help = (OnlineHelp)AppFixture.Field(m_App.Form, "m_HelpScreen");
            string file = m_App.Config.HelpPath + "06-ProgramMode.txt";
            // The program screen's help file is renamed, and the finally block renames it back
            // even if an assert fails.
            File.Move(file, file + ".hidden");
            try
            {
                Assert.True(m_App.Get(() => help.LoadText(m_App.Config.HelpPath + "01-Main.txt")));
                ChangeMode(MainForm.ViewMode.ProgramMode);
                // Loading the missing file returns false, and the box keeps the main screen's text
                // loaded just before.
                Assert.False(m_App.Get(() => help.LoadText((string)AppFixture.Call(m_App.Form, "GetHelpFilename"))));
                Assert.Equal(HelpFile("01-Main.txt"), HelpShown());
                // DoesNotExist.txt is a real file in the help folder, so this load succeeds even
                // with the doubled separator.
                Assert.True(m_App.Get(() => help.LoadText(m_App.Config.HelpPath + "\\DoesNotExist.txt")));
                Assert.Equal(HelpFile("DoesNotExist.txt"), HelpShown());
            }
            finally
            {
                File.Move(file + ".hidden", file);
                ChangeMode(before);
            }
        }
    }
}
