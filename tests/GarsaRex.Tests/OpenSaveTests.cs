/*
 * Checks that a program saved from program mode shows up in the file browser, can be chosen there
 * and loads back with its intervals intact. It also checks that an unreadable program file leaves
 * an empty program with no path, and how the browser orders and filters its listing. Private
 * fields and handlers are reached by name through reflection and AppFixture. InProgramMode
 * switches the shared form into program mode and runs the test on the UI thread through m_App.Run.
 * Afterwards it puts back the profile, path, active program name, changed flag and earlier view
 * mode, so later tests in the "app" collection start from the same state.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.FileBrowser;
using GarsaRex.Programming;
using Xunit;

namespace GarsaRex.Tests
{
    /// <summary>
    /// Tests in this xUnit collection share one AppFixture and never run in parallel with each
    /// other, which the field swaps below depend on.
    /// </summary>
    [Collection("app")]
    public class OpenSaveTests
    {
        private readonly AppFixture m_App;

        public OpenSaveTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// GetField returns null for a name that is not a private instance field, so a misspelt
        /// name fails here with a NullReferenceException.
        /// </summary>
        private static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        internal static GarsaRex.FileBrowser.FileBrowser Browser()
        {
            // The browser is a static field of Explorer, so GetValue takes null instead of an
            // instance.
            return (GarsaRex.FileBrowser.FileBrowser)typeof(Explorer).GetField("m_Browser", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static string[] Listed(GarsaRex.FileBrowser.FileBrowser browser)
        {
            // Gives the names in the browser's own item order; Choose relies on that order
            // matching the ListView rows.
            return ((Collection<BrowserItem>)AppFixture.Field(browser, "m_BrowserItems")).Select(i => i.m_strName).ToArray();
        }

        /// <summary>
        /// A name that is not listed gives index -1 from Array.IndexOf, and indexing Items with it
        /// throws.
        /// </summary>
        internal static void Choose(GarsaRex.FileBrowser.FileBrowser browser, string name)
        {
            ListView list = (ListView)AppFixture.Field(browser, "listFiles");
            // Reading Handle creates the native list if it does not exist yet, so the selection
            // below goes into a live control.
            Assert.NotEqual(IntPtr.Zero, list.Handle);
            list.Items[Array.IndexOf(Listed(browser), name)].Selected = true;
            // The selection handler is called directly after setting Selected, which is how the
            // browser learns of the choice in these tests.
            AppFixture.Call(browser, "OnSelChange_List", list, EventArgs.Empty);
            // Fails if a row from an earlier choice is still selected as well.
            Assert.Single(list.SelectedIndices);
        }

        private void InProgramMode(Action<ProgramMode> action)
        {
            // The view mode is taken before switching, but the profile and path are read after it,
            // so the restore puts back what program mode held on entry.
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            string active = m_App.Config.m_strActiveProgName;
            m_App.Run(() => AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.ProgramMode));
            ProgramMode prog = (ProgramMode)AppFixture.Field(m_App.Form, "m_ProgMode");
            object profile = AppFixture.Field(prog, "m_Profile");
            object file = AppFixture.Field(prog, "m_strFilePath");
            try
            {
                m_App.Run(() => action(prog));
            }
            finally
            {
                m_App.Run(() =>
                {
                    SetField(prog, "m_Profile", profile);
                    SetField(prog, "m_strFilePath", file);
                    m_App.Config.m_strActiveProgName = active;
                    // The changed flag is cleared on the restored profile before leaving program
                    // mode.
                    AppFixture.Call(prog, "SetProfileChanged", false);
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
            }
        }

        [Fact]
        public void SavedProgramIsListedChosenAndOpenedAgain()
        {
            // Guid format "N" gives 32 hex digits with no hyphens, so every run saves under a new
            // name and the browser lookup by name is unambiguous.
            string name = "open_" + Guid.NewGuid().ToString("N") + ".mzp";
            string path = m_App.Config.UserPath + name;
            try
            {
                InProgramMode(prog =>
                {
                    // Builds two intervals: the first runs 10 minutes to 40 on channel 0, and the
                    // second jumps back to interval 1 four times; rows 0 and 1 asserted below show
                    // these as "00:10:00", "40…" and "1 x4".
                    Profile profile = new Profile();
                    profile.AppendInterval();
                    profile.CurrentInterval.m_nMinutes = 10;
                    profile.CurrentInterval.m_fFinalVal[0] = 40f;
                    profile.m_bChActive[0] = true;
                    profile.InsertInterval();
                    profile.CurrentInterval.m_nNextInterval = 1;
                    profile.CurrentInterval.m_nNumOfLoops = 4;
                    SetField(prog, "m_Profile", profile);
                    SetField(prog, "m_strFilePath", path);
                    // Marks the profile changed so the save has work to do; the assert after it
                    // shows that saving clears the flag.
                    AppFixture.Call(prog, "SetProfileChanged", true);
                    prog.OnSaveClick();
                    Assert.False(prog.ProfileChanged);
                    // A blank profile replaces the saved one, so the rows checked later can only
                    // have come from the file.
                    SetField(prog, "m_Profile", new Profile());

                    GarsaRex.FileBrowser.FileBrowser browser = Browser();
                    // Opens the browser on local media with only .mzp files shown; the listing
                    // exists only after UpdateMediaSelections.
                    browser.Init(BROWSER_TYPE.Open, BROWSER_ACCESS.Local, new[] { ".mzp" }, m_App.Config);
                    AppFixture.Call(browser, "UpdateMediaSelections");
                    Choose(browser, name);
                    // Choosing a file puts its bare name into the file name box.
                    Assert.Equal(name, ((TextBox)AppFixture.Field(browser, "textFileName")).Text);
                    AppFixture.Call(browser, "OnClick_OK", browser, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, browser.DialogResult);

                    // LoadProgram is given the full path that OK left in m_strFilePath.
                    Assert.True((bool)AppFixture.Call(prog, "LoadProgram", browser.m_strFilePath));
                    // FillList rebuilds listIntervals from the loaded profile before the rows are
                    // read.
                    AppFixture.Call(prog, "FillList");
                    ListView rows = (ListView)AppFixture.Field(prog, "listIntervals");
                    Assert.Equal(2, rows.Items.Count);
                    Assert.Equal("00:10:00", rows.Items[0].SubItems[1].Text);
                    Assert.StartsWith("40", rows.Items[0].SubItems[2].Text);
                    Assert.Equal("1 x4", rows.Items[1].SubItems[6].Text);
                    Assert.EndsWith(name, ((Label)AppFixture.Field(prog, "lblProgram")).Text);
                });
            }
            finally
            {
                // File.Delete does not throw when the file is missing, so cleanup works even if
                // the save failed.
                File.Delete(path);
            }
        }

        [Fact]
        public void AProgramFileThatDoesNotLoadLeavesAnEmptyProgramWithoutAFile()
        {
            string path = m_App.Config.UserPath + "bad_" + Guid.NewGuid().ToString("N") + ".mzp";
            try
            {
                // Writes bytes that the loader rejects, as the false result asserted below shows.
                File.WriteAllBytes(path, new byte[] { 1, 0, 0, 0, 4, (byte)'a' });
                InProgramMode(prog =>
                {
                    Profile profile = new Profile();
                    profile.AppendInterval();
                    SetField(prog, "m_Profile", profile);
                    // A different old path, so the empty string asserted below shows the path was
                    // cleared rather than left alone.
                    SetField(prog, "m_strFilePath", path + ".old");

                    Assert.False((bool)AppFixture.Call(prog, "LoadProgram", path));
                    // The local profile is the object handed to prog, and having no intervals
                    // shows that the failed load emptied it in place.
                    Assert.Equal(0, profile.NumIntervals);
                    Assert.Equal("", AppFixture.Field(prog, "m_strFilePath"));
                    // Reading the interval count of the same file gives -1.
                    Assert.Equal(-1, Profile.GetNumIntervals(path));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void BrowserListsFoldersFirstThenFilesOfTheChosenTypeInNameOrder()
        {
            // A fresh folder under the user path holding three subfolders, two .mzp files and one
            // .txt file that the filter must hide.
            string folder = "fb_" + Guid.NewGuid().ToString("N");
            string dir = m_App.Config.UserPath + folder + "\\";
            // The access level is saved here and put back in the finally block, because the test
            // raises it to FACTORY.
            JalreRo.ACCESSLEVEL level = m_App.Config.m_AccessLevel;
            try
            {
                Directory.CreateDirectory(dir + "zeta");
                Directory.CreateDirectory(dir + "Alpha");
                Directory.CreateDirectory(dir + "Factory Tests");
                File.WriteAllText(dir + "b.mzp", "");
                File.WriteAllText(dir + "A.mzp", "");
                File.WriteAllText(dir + "c.txt", "");

                m_App.Run(() =>
                {
                    GarsaRex.FileBrowser.FileBrowser browser = Browser();
                    browser.Init(BROWSER_TYPE.Open, BROWSER_ACCESS.Local, new[] { ".mzp" }, m_App.Config);
                    AppFixture.Call(browser, "UpdateMediaSelections");
                    Choose(browser, folder);
                    AppFixture.Call(browser, "OnItemActivate", browser, EventArgs.Empty);
                    // Folders come before files, each group in name order regardless of case
                    // ("Alpha" before "zeta", "A.mzp" before "b.mzp"); c.txt and, at the starting
                    // access level, "Factory Tests" are left out.
                    Assert.Equal(new[] { "Alpha", "zeta", "A.mzp", "b.mzp" }, Listed(browser));

                    // At FACTORY access the refreshed listing also shows "Factory Tests", placed
                    // in name order among the folders.
                    m_App.Config.m_AccessLevel = JalreRo.ACCESSLEVEL.FACTORY;
                    AppFixture.Call(browser, "RefreshList");
                    Assert.Equal(new[] { "Alpha", "Factory Tests", "zeta", "A.mzp", "b.mzp" }, Listed(browser));

                    // Up goes back to the parent folder, whose listing holds the test folder.
                    AppFixture.Call(browser, "OnClick_Up", browser, EventArgs.Empty);
                    Assert.Contains(folder, Listed(browser));

                    // In Save mode the chosen name is kept while moving into the folder, so OK
                    // should give the folder path joined with new.mzp.
                    browser.Init(BROWSER_TYPE.Save, BROWSER_ACCESS.Local, new[] { ".mzp" }, m_App.Config);
                    AppFixture.Call(browser, "UpdateMediaSelections");
                    ((TextBox)AppFixture.Field(browser, "textFileName")).Text = "new.mzp";
                    browser.m_strFilePath = m_App.Config.UserPath + "new.mzp";
                    Choose(browser, folder);
                    AppFixture.Call(browser, "OnItemActivate", browser, EventArgs.Empty);
                    AppFixture.Call(browser, "OnClick_OK", browser, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, browser.DialogResult);
                    // Both paths have their separators made the same before comparing, so a mix of
                    // '\\' and '/' does not fail the test.
                    Assert.Equal((dir + "new.mzp").Replace('\\', '/'), browser.m_strFilePath.Replace('\\', '/'));
                });
            }
            finally
            {
                m_App.Config.m_AccessLevel = level;
                // Deletes the folder recursively, together with its subfolders and files.
                Directory.Delete(dir, true);
            }
        }
    }
}
