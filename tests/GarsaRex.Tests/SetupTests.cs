/*
 * Tests of the Setup pages and of the backup and restore of settings, run on the shared program.
 * Backup and restore go through the config's SystemBackup and SystemRestore, with settings objects
 * built by reflection and a ZipProgress that records whether the job ended and its error text.
 * KeepingDataFiles snapshots named data files and writes them back afterwards, deleting any that
 * did not exist before. OnSetupPage switches to Setup mode and shows a tab by invoking the tab
 * control's click handler on the UI thread. It then runs the action, shows the former tab again,
 * reloads it and returns to the former mode. Each test saves the config values it changes and puts
 * them back in a finally.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.Progress;
using GarsaRex.Setup;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class SetupTests
    {
        private readonly AppFixture m_App;

        public SetupTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// Records only End and EndWithError, the two outcomes the tests assert on; progress counts
        /// and scan events are ignored.
        /// </summary>
        private class ZipProgress : IZipProgressCallback
        {
            public bool m_bEnded;
            public string m_strError;

            public void Begin(int minimum, int maximum) { }
            public void Increment(int val) { }
            public void End() { m_bEnded = true; }
            public void EndWithError(string caption, string error) { m_strError = error; }
            public void FileProcessed(object sender, ScanEventArgs e) { }
            public void DirectoryProcessed(object sender, DirectoryEventArgs e) { }
        }

        /// <summary>
        /// Creates GarsaRex.BackupSettings or RestoreSettings by type name and sets its path and
        /// callback fields; a backup also gets m_bBackupConfig set, and with it the first test
        /// expects the Data files in the zip.
        /// </summary>
        private static object Settings(string type, string path, ZipProgress progress)
        {
            object settings = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("GarsaRex." + type));
            settings.GetType().GetField("m_strBackupFilePath").SetValue(settings, path);
            settings.GetType().GetField("callback").SetValue(settings, progress);
            if (type == "BackupSettings")
                settings.GetType().GetField("m_bBackupConfig").SetValue(settings, true);
            return settings;
        }

        private void KeepingDataFiles(string[] names, Action action)
        {
            string[] paths = names.Select(n => m_App.Config.DataPath + n).ToArray();
            // A file missing at the start is kept as null, and the finally then deletes whatever
            // is at that path, so files the action creates are removed; File.Delete does not throw
            // when the file is absent.
            byte[][] kept = paths.Select(p => File.Exists(p) ? File.ReadAllBytes(p) : null).ToArray();
            try
            {
                action();
            }
            finally
            {
                for (int i = 0; i < paths.Length; i++)
                {
                    if (kept[i] != null)
                        File.WriteAllBytes(paths[i], kept[i]);
                    else
                        File.Delete(paths[i]);
                }
            }
        }

        [Fact]
        public void BackupOfTheSettingsRestoresAChangedValue()
        {
            // A new folder under the temp path for each run, removed with its contents in the
            // finally.
            string dir = Path.Combine(Path.GetTempPath(), "bk_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            uint lightOff = m_App.Config.m_nLightAutoOff;
            try
            {
                KeepingDataFiles(new[] { "TempCMConfig.cfg" }, () =>
                {
                    ZipProgress backup = new ZipProgress();
                    // The path is given without an extension; the zip is expected as settings.bak
                    // in the folder.
                    m_App.Config.SystemBackup(Settings("BackupSettings", dir + "\\settings", backup));
                    Assert.Null(backup.m_strError);
                    Assert.True(backup.m_bEnded);
                    string zip = Path.Combine(dir, "settings.bak");
                    using (ZipFile file = new ZipFile(zip))
                    {
                        string[] entries = file.Cast<ZipEntry>().Select(e => e.Name).ToArray();
                        Assert.Contains("Data/Config.dat", entries);
                        Assert.Contains("Data/TempCMConfig.cfg", entries);
                        // A settings backup must hold Data entries, TempCMConfig.cfg among them,
                        // but nothing from the User, Log Files or Activity folders.
                        Assert.DoesNotContain(entries, e => e.StartsWith("User/") || e.StartsWith("Log Files/") || e.StartsWith("Activity/"));
                    }

                    // The changed value is saved to disk, so only the restore can bring the old
                    // one back.
                    m_App.Config.m_nLightAutoOff = lightOff + 7;
                    m_App.Config.SaveConfig();
                    ZipProgress restore = new ZipProgress();
                    m_App.Config.SystemRestore(Settings("RestoreSettings", dir + "\\settings.bak", restore));
                    Assert.Null(restore.m_strError);
                    Assert.True(restore.m_bEnded);
                    Assert.Equal(lightOff, m_App.Config.m_nLightAutoOff);
                    // Restore leaves no TempCMConfig.cfg in the data folder; KeepingDataFiles
                    // writes it back afterwards if it was there before.
                    Assert.False(File.Exists(m_App.Config.DataPath + "TempCMConfig.cfg"));
                });
            }
            finally
            {
                m_App.Config.m_nLightAutoOff = lightOff;
                m_App.Config.SaveConfig();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void BackupToAMissingFolderAndRestoreOfAnotherFileEndWithAnError()
        {
            // The folder is never created, so the backup must report "Invalid Path" and leave no
            // folder behind.
            string dir = Path.Combine(Path.GetTempPath(), "bk_" + Guid.NewGuid().ToString("N"));
            uint lightOff = m_App.Config.m_nLightAutoOff;
            KeepingDataFiles(new[] { "TempCMConfig.cfg", "WarningLog.txt" }, () =>
            {
                ZipProgress backup = new ZipProgress();
                m_App.Config.SystemBackup(Settings("BackupSettings", dir + "\\settings.bak", backup));
                Assert.Equal("Invalid Path", backup.m_strError);
                Assert.False(Directory.Exists(dir));

                // A temp file of plain text as the restore source must give an error, no call to
                // End, and an unchanged config value.
                string notZip = Path.GetTempFileName();
                try
                {
                    File.WriteAllText(notZip, "not a backup");
                    ZipProgress restore = new ZipProgress();
                    m_App.Config.SystemRestore(Settings("RestoreSettings", notZip, restore));
                    Assert.NotNull(restore.m_strError);
                    Assert.False(restore.m_bEnded);
                    Assert.Equal(lightOff, m_App.Config.m_nLightAutoOff);
                }
                finally
                {
                    File.Delete(notZip);
                }
            });
        }

        /// <summary>
        /// SetupMode is a TabControlExtreme here, and its private button_Click is invoked with the
        /// tab's button field as sender. The index is zero-based and the field is named from i + 1,
        /// so tab 3 clicks button4.
        /// </summary>
        private static void ShowTab(SetupMode setup, int i)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            typeof(TabControlExtreme).GetMethod("button_Click", flags).Invoke(setup,
                new object[] { typeof(TabControlExtreme).GetField("button" + (i + 1), flags).GetValue(setup), EventArgs.Empty });
        }

        /// <summary>Runs an action on a Setup page, then shows the tab and mode of before, reloaded.</summary>
        private void OnSetupPage(int tab, Action<SetupMode> action)
        {
            // Read outside Run, so the mode to return to is the one before this call.
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            m_App.Run(() =>
            {
                AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.SetupMode);
                SetupMode setup = (SetupMode)AppFixture.Field(m_App.Form, "m_SetupMode");
                // The tab shown on entry, so the finally can show it again even when the action
                // fails.
                int shown = setup.ActivePanelIdx;
                try
                {
                    ShowTab(setup, tab);
                    action(setup);
                }
                finally
                {
                    ShowTab(setup, shown);
                    // Refills the shown page from the config as it stands before the mode changes
                    // back; the callers' own finally blocks restore the config only after this.
                    setup.LoadData();
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                }
            });
        }

        [Fact]
        public void ControlParametersSavedToAFileOpenAgainOnThePage()
        {
            // A unique file name in the user folder, deleted by the outer finally.
            string path = m_App.Config.UserPath + "params_" + Guid.NewGuid().ToString("N") + ".prm";
            // Written back into the config's own array with Array.Copy in the inner finally.
            JalreRo.CtrlParams[] kept = (JalreRo.CtrlParams[])m_App.Config.m_CtrlParamSetup.Clone();
            try
            {
                OnSetupPage(1, setup =>
                {
                    try
                    {
                        ControlParamsPage page = (ControlParamsPage)setup.ActivePanel;
                        TextBox heatBand = ((Collection<TextBox>)AppFixture.Field(page, "textHPB"))[0];

                        // The box takes text in the page's own HPBAND format. SaveScreen runs
                        // before SaveToFile and SaveData, and the config's first heatPBand must
                        // then read 12.5.
                        heatBand.Text = m_App.Config.FormatData(0, JalreRo.FORMAT.HPBAND, 12.5f, 0u);
                        AppFixture.Call(page, "SaveScreen");
                        Assert.True((bool)AppFixture.Call(page, "SaveToFile", path));
                        page.SaveData();
                        Assert.Equal(12.5f, m_App.Config.m_CtrlParamSetup[0].heatPBand);

                        // The box is set to 3 and taken in before loading the file; LoadScreen
                        // must then show 12.5 again, and setting ConfigChanged on the page must
                        // show on SetupMode too.
                        heatBand.Text = m_App.Config.FormatData(0, JalreRo.FORMAT.HPBAND, 3f, 0u);
                        AppFixture.Call(page, "SaveScreen");
                        Assert.True((bool)AppFixture.Call(page, "LoadFromFile", path));
                        page.ConfigChanged = true;
                        AppFixture.Call(page, "LoadScreen");
                        Assert.Equal(m_App.Config.FormatData(0, JalreRo.FORMAT.HPBAND, 12.5f, 0u), heatBand.Text);
                        Assert.True(setup.ConfigChanged);

                        // LoadFromFile returns false both for a missing file and for a file of
                        // three zero bytes.
                        Assert.False((bool)AppFixture.Call(page, "LoadFromFile", path + ".missing"));
                        File.WriteAllBytes(path, new byte[3]);
                        Assert.False((bool)AppFixture.Call(page, "LoadFromFile", path));
                    }
                    finally
                    {
                        Array.Copy(kept, m_App.Config.m_CtrlParamSetup, kept.Length);
                    }
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ResetOfAServiceMessageGivesItsFullIntervalAtSave()
        {
            JalreRo.Config cfg = m_App.Config;
            JalreRo.ServiceMessage kept = cfg.m_ServiceMessage[0];
            int left = cfg.m_SrvMsgTimeLeft[0];
            JalreRo.ACCESSLEVEL level = cfg.m_AccessLevel;
            // Service message 0 becomes a run-time type with a 100 interval and 3 left, under
            // FACTORY access; Reset must show "100h" as next and SaveData must store the full 100
            // as time left.
            cfg.m_ServiceMessage[0].type = JalreRo.SRV_MSG_TYPES.RUN_TIME;
            cfg.m_ServiceMessage[0].interval = 100;
            cfg.m_SrvMsgTimeLeft[0] = 3;
            cfg.m_AccessLevel = JalreRo.ACCESSLEVEL.FACTORY;
            try
            {
                OnSetupPage(3, setup =>
                {
                    ((Button)AppFixture.Field(setup.ActivePanel, "btnReset1")).PerformClick();
                    Assert.Equal("100h", ((TextBox)AppFixture.Field(setup.ActivePanel, "textNext1")).Text);
                    setup.ActivePanel.SaveData();
                    Assert.Equal(100, cfg.m_SrvMsgTimeLeft[0]);
                });
            }
            finally
            {
                cfg.m_ServiceMessage[0] = kept;
                cfg.m_SrvMsgTimeLeft[0] = left;
                cfg.m_AccessLevel = level;
            }
        }

        [Fact]
        public void AServiceMessageShowsItsChannelWhenAnEarlierChannelIsUnused()
        {
            JalreRo.Config cfg = m_App.Config;
            JalreRo.ServiceMessage kept = cfg.m_ServiceMessage[0];
            byte[] types = { cfg.m_AIConfig[1].nType, cfg.m_AIConfig[2].nType };
            // Input index 1 is unused (type 0) and index 2 a sensor; a message for CHAN3 must
            // still show index 2's name in its combo.
            cfg.m_AIConfig[1].nType = 0;
            cfg.m_AIConfig[2].nType = (byte)JalreRo.TYPE.SENSOR;
            cfg.m_ServiceMessage[0].system = JalreRo.SRV_MSG_SYSTEMS.CHAN3;
            try
            {
                OnSetupPage(3, setup =>
                {
                    ComboBox system = (ComboBox)AppFixture.Field(setup.ActivePanel, "comboSystem1");
                    Assert.Equal(cfg.m_AIConfig[2].name, system.SelectedItem.ToString());
                });
            }
            finally
            {
                cfg.m_ServiceMessage[0] = kept;
                cfg.m_AIConfig[1].nType = types[0];
                cfg.m_AIConfig[2].nType = types[1];
            }
        }

        [Fact]
        public void AMaximumOffTimeTooLongToStoreIsRefused()
        {
            JalreRo.Config cfg = m_App.Config;
            JalreRo.PowerFail kept = cfg.m_PwrFail;
            // The page gets 10 hours and 0 minutes; SaveData must refuse that and leave the stored
            // 3600 unchanged.
            cfg.m_PwrFail.recoveryTime = 3600;
            try
            {
                OnSetupPage(0, setup =>
                {
                    ((TextBox)AppFixture.Field(setup.ActivePanel, "textPFRHours")).Text = "10";
                    ((TextBox)AppFixture.Field(setup.ActivePanel, "textPFRMinutes")).Text = "0";
                    // Started before SaveData, which runs on the UI thread inside Run: the task
                    // polls for up to 20 seconds for a visible MsgBox and closes the first it
                    // finds, so the refusal's box doesn't leave the test waiting.
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        AppFixture.WaitFor(() => m_App.Get(() => Application.OpenForms.OfType<MsgBox>().Any(b => b.Visible)), 20);
                        m_App.Run(() => Application.OpenForms.OfType<MsgBox>().First(b => b.Visible).Close());
                    });
                    setup.ActivePanel.SaveData();
                    Assert.Equal(3600, cfg.m_PwrFail.recoveryTime);
                });
            }
            finally
            {
                cfg.m_PwrFail = kept;
                cfg.SaveConfig();
            }
        }

        [Fact]
        public void RestoreShowsTheRestoredValuesOnThePageAtOnce()
        {
            // A removable drive as the README makes one: a folder, and a link to it named as the
            // program names the drive.
            Directory.CreateDirectory("Z:");
            // ln and rm run as external processes and are waited for, so this test needs a host
            // that has them.
            Process.Start("ln", "-s Z: 'Z:\\'").WaitForExit();
            uint lightOff = m_App.Config.m_nLightAutoOff;
            try
            {
                KeepingDataFiles(new[] { "TempCMConfig.cfg" }, () =>
                {
                    ZipProgress backup = new ZipProgress();
                    // Only m_bEnded is checked; the zip is expected as settings.bak on the linked
                    // drive.
                    m_App.Config.SystemBackup(Settings("BackupSettings", "Z:\\settings", backup));
                    Assert.True(backup.m_bEnded);
                    m_App.Config.m_nLightAutoOff = lightOff + 7;
                    m_App.Config.SaveConfig();

                    OnSetupPage(0, setup =>
                    {
                        TextBox textLightOff = (TextBox)AppFixture.Field(setup.ActivePanel, "textLightOff");
                        // The page, freshly shown, must hold the saved changed value before the
                        // restore.
                        Assert.Equal((lightOff + 7).ToString(), textLightOff.Text);
                        // Queued before the restore click, so on the UI thread it chooses
                        // settings.bak in the browser and presses OK while OnClick_Restore waits
                        // on that browser.
                        m_App.Form.BeginInvoke((Action)(() =>
                        {
                            GarsaRex.FileBrowser.FileBrowser browser = OpenSaveTests.Browser();
                            OpenSaveTests.Choose(browser, "settings.bak");
                            AppFixture.Call(browser, "OnClick_OK", browser, EventArgs.Empty);
                        }));
                        AppFixture.Call(setup.ActivePanel, "OnClick_Restore", setup.ActivePanel, EventArgs.Empty);
                        // Checked right after OnClick_Restore returns, with no further load, so
                        // the page must already show the restored value.
                        Assert.Equal(lightOff.ToString(), textLightOff.Text);
                    });
                });
            }
            finally
            {
                m_App.Config.m_nLightAutoOff = lightOff;
                m_App.Config.SaveConfig();
                Process.Start("rm", "-r Z: 'Z:\\'").WaitForExit();
            }
        }

        [Fact]
        public void DateAndTimeDialogReadsTheLocalTimeThroughTheStandIn()
        {
            // CodeBase is a URI; LocalPath turns it into a file path, and the directory is the
            // program's folder.
            string dir = Path.GetDirectoryName(new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath);
            Assert.True(File.Exists(Path.Combine(dir, "GarsaRex.exe.config")), "GarsaRex.exe.config (with the kernel32 dllmap) is missing beside the tests");
            Assert.True(File.Exists(Path.Combine(dir, "libkernel32_localtime.so")), "libkernel32_localtime.so (the kernel32 stand-in) is missing beside the tests");

            // GetLocalTime gives its SYSTEMTIME through a by-reference parameter, and reflection
            // writes the value back into args[0].
            object[] args = { null };
            typeof(MainForm).Assembly.GetType("GarsaRex.GlobalMethods").GetMethod("GetLocalTime").Invoke(null, args);
            SYSTEMTIME st = (SYSTEMTIME)args[0];
            DateTime read = new DateTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond);
            // The time read must lie within five seconds of now, and its weekday must match .NET's
            // DayOfWeek numbering, where Sunday is 0.
            Assert.InRange((DateTime.Now - read).TotalSeconds, -5, 5);
            Assert.Equal((int)DateTime.Now.DayOfWeek, st.wDayOfWeek);

            m_App.Run(() =>
            {
                // Load and OK run on the UI thread; the bound of 10 seconds checked afterwards
                // allows for the dialog's time and shows that OK left the clock near the time read
                // above.
                SystemDateTimeDlg dlg = new SystemDateTimeDlg(m_App.Config);
                AppFixture.Call(dlg, "SystemDateTimeDlg_Load", dlg, EventArgs.Empty);
                AppFixture.Call(dlg, "OnClick_OK", dlg, EventArgs.Empty);
                dlg.Dispose();
            });
            Assert.InRange((DateTime.Now - read).TotalSeconds, -5, 10);
        }
    }
}
