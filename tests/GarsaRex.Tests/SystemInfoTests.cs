/*
 * Drives the main form's system-information mode by reflection. InSysInfo switches into that mode
 * and back, ShowTab presses a tab's button, and TabVisible reads the tab visibility flags.
 * Activity tests log into a fresh temporary folder through InActivityFolder. OnActivityPage
 * combines that folder, the mode switch and a time-ascending sort, then restores the serialized
 * page settings. The TBus and refrigeration tests change access level, diagnostics or
 * refrigeration config and reload the mode to reveal hidden tabs. They put every changed value
 * back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.Controls;
using GarsaRex.SysInfo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class SystemInfoTests
    {
        private readonly AppFixture m_App;

        public SystemInfoTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// Runs the action with the system-information mode shown and always returns to the
        /// previous view mode and tab, even if the action throws.
        /// </summary>
        private void InSysInfo(Action<SysInfoMode> action)
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            m_App.Run(() => AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.SysInfo));
            SysInfoMode sysinfo = (SysInfoMode)AppFixture.Field(m_App.Form, "m_SysInfo");
            // The active tab is read after the switch, so the finally block can reopen the tab the
            // mode was showing.
            int tab = sysinfo.ActivePanelIdx;
            try
            {
                m_App.Run(() => action(sysinfo));
            }
            finally
            {
                m_App.Run(() =>
                {
                    ShowTab(sysinfo, tab);
                    sysinfo.ConfigChanged = false;
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
            }
        }

        /// <summary>
        /// Presses a tab by invoking TabControlExtreme's non-public button_Click with the matching
        /// button field; buttons are numbered from 1, so index 3 uses button4.
        /// </summary>
        private static void ShowTab(SysInfoMode sysinfo, int index)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            object button = typeof(TabControlExtreme).GetField("button" + (index + 1), flags).GetValue(sysinfo);
            typeof(TabControlExtreme).GetMethod("button_Click", flags).Invoke(sysinfo, new object[] { button, EventArgs.Empty });
        }

        private static bool TabVisible(SysInfoMode sysinfo, int index)
        {
            return ((bool[])typeof(TabControlExtreme).GetField("m_bVisibleTabs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(sysinfo))[index];
        }

        /// <summary>
        /// Points ActivityLog at a new, uniquely named temporary folder for the action, then points
        /// it back at the path the tick loop's m_JalreRo reports and deletes the folder with
        /// everything logged there.
        /// </summary>
        private static void InActivityFolder(Action<string> action)
        {
            string dir = Path.Combine(Path.GetTempPath(), "act_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            try
            {
                ActivityLog.SetDirectory(dir);
                action(dir);
            }
            finally
            {
                // Logging is redirected first so it no longer points at the folder being deleted.
                ActivityLog.SetDirectory(Program.GetMainForm().m_TickLoop.m_JalreRo.ActivityLogPath);
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Shows today's page of an activity folder of its own, sorted by time from the earliest,
        /// and puts back the page's saved settings afterwards.
        /// </summary>
        private void OnActivityPage(Action<ActivityLogPage> action)
        {
            // The settings are serialized into memory before the sort is changed, and read back
            // from the same stream in the finally block.
            MemoryStream saved = new MemoryStream();
            m_App.Config.m_ActivityLogSettings.Write(new BinaryWriter(saved));
            try
            {
                InActivityFolder(dir => InSysInfo(sysinfo =>
                {
                    // Sorting by time from the earliest makes the list order follow the order in
                    // which the test logs its entries.
                    m_App.Config.m_ActivityLogSettings.sortBy = ACT_SORT_BY.TIME;
                    m_App.Config.m_ActivityLogSettings.ascending = ACT_SORT_ORDER.ASCENDING;
                    ShowTab(sysinfo, 3);
                    ActivityLogPage page = (ActivityLogPage)sysinfo.ActivePanel;
                    AppFixture.Call(page, "OnClick_Today", page, EventArgs.Empty);
                    action(page);
                }));
            }
            finally
            {
                saved.Position = 0;
                m_App.Config.m_ActivityLogSettings.Read(new BinaryReader(saved));
                m_App.Config.SaveRunTimeData(false);
            }
        }

        [Fact]
        public void ActivityPageShowsTheCategoriesItsFilterLetThrough()
        {
            OnActivityPage(page =>
            {
                // The message contains a CRLF; the list is expected to show it with the line break
                // turned into a single space.
                Assert.True(ActivityLog.Add("door opened\r\nby operator", ACT_CATEGORY.ERROR));
                Assert.True(ActivityLog.Add("program started", ACT_CATEGORY.RUN));
                ((CheckBox)AppFixture.Field(page, "checkErrors")).Checked = true;
                ((CheckBox)AppFixture.Field(page, "checkRunTimes")).Checked = false;
                // Applying the filter with Errors on and Run Times off reloads the list, so only
                // the ERROR entry should pass.
                AppFixture.Call(page, "OnClick_FilterSettings", page, EventArgs.Empty);

                ListView list = (ListView)AppFixture.Field(page, "listActivity");
                string[] shown = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Assert.Contains("door opened by operator", shown);
                Assert.DoesNotContain("program started", shown);
                Assert.Equal(System.Drawing.Color.Red, list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text.StartsWith("door")).ForeColor);
            });
        }

        [Fact]
        public void TouchingAColumnSortsTheActivityByItAndTouchingItAgainTurnsTheOrderRound()
        {
            OnActivityPage(page =>
            {
                // Logged in an order that differs from both the alphabetical and the
                // reverse-alphabetical order, so each sort gives a distinct sequence.
                string[] logged = { "door opened", "zone 2 alarm", "alarm 2 set" };
                foreach (string msg in logged)
                {
                    Assert.True(ActivityLog.Add(msg, ACT_CATEGORY.NOTIFY));
                }
                ((CheckBox)AppFixture.Field(page, "checkMisc")).Checked = true;
                AppFixture.Call(page, "OnClick_FilterSettings", page, EventArgs.Empty);
                ListView list = (ListView)AppFixture.Field(page, "listActivity");
                Func<int, string[]> touch = column =>
                {
                    AppFixture.Call(page, "OnClick_Column", list, new ColumnClickEventArgs(column));
                    // Only the test's own messages are kept, so other entries in the list do not
                    // affect the comparison.
                    return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).Where(logged.Contains).ToArray();
                };

                // The first touch on the message column sorts by message ascending: alarm 2 set,
                // door opened, zone 2 alarm.
                Assert.Equal(new[] { "alarm 2 set", "door opened", "zone 2 alarm" }, touch(1));
                Assert.Equal(ACT_SORT_BY.MESSAGE, m_App.Config.m_ActivityLogSettings.sortBy);
                // Touching the same column again only flips the order to descending.
                Assert.Equal(new[] { "zone 2 alarm", "door opened", "alarm 2 set" }, touch(1));
                Assert.Equal(ACT_SORT_ORDER.DESCENDING, m_App.Config.m_ActivityLogSettings.ascending);
                // Touching the time column switches the key but keeps descending order, so the
                // entries come in reverse logging order: alarm 2 set, zone 2 alarm, door opened.
                Assert.Equal(new[] { "alarm 2 set", "zone 2 alarm", "door opened" }, touch(0));
                Assert.Equal(ACT_SORT_BY.TIME, m_App.Config.m_ActivityLogSettings.sortBy);
            });
        }

        [Fact]
        public void EachCategoryIsShownOnlyUnderItsOwnSwitch()
        {
            InActivityFolder(dir =>
            {
                // Logs one entry per category, with the category's name as its text and in enum
                // order, into the temporary folder.
                foreach (ACT_CATEGORY category in Enum.GetValues(typeof(ACT_CATEGORY)))
                {
                    ActivityLog.Add(category.ToString(), category);
                }
                // Builds a fresh ActFilter with the given switches set, reads the activity through
                // GetActivity and keeps only messages that are category names.
                Func<Action<ActFilter>, string[]> shown = set =>
                {
                    ActFilter filter = new ActFilter();
                    set(filter);
                    LinkedList<ActLogData> list = new LinkedList<ActLogData>();
                    Assert.True(ActivityLog.GetActivity(ref list, ref filter));
                    return list.Select(e => e.msg).Where(m => Enum.IsDefined(typeof(ACT_CATEGORY), m)).ToArray();
                };

                Assert.Empty(shown(f => { }));
                Assert.Equal(new[] { "USER" }, shown(f => f.viewUser = true));
                // Some switches cover several categories: Errors shows ERROR and WARNING, Run
                // Times shows RUN, STOP, HOLD and DELAY, each in logging order.
                Assert.Equal(new[] { "ERROR", "WARNING" }, shown(f => f.viewErrors = true));
                Assert.Equal(new[] { "RUN", "STOP", "HOLD", "DELAY" }, shown(f => f.viewRunTimes = true));
                Assert.Equal(new[] { "NOTIFY" }, shown(f => f.viewMisc = true));
                Assert.Equal(new[] { "CONFIG" }, shown(f => f.viewConfig = true));

                ActFilter yesterday = new ActFilter();
                yesterday.viewUser = true;
                // A date one day back has no entries in the new folder, so GetActivity returns
                // false and leaves the list empty.
                yesterday.date = DateTime.Now.AddDays(-1);
                LinkedList<ActLogData> none = new LinkedList<ActLogData>();
                Assert.False(ActivityLog.GetActivity(ref none, ref yesterday));
                Assert.Empty(none);
            });
        }

        [Fact]
        public void TBusPageShowsTheFailureCountsAndTheFailedCommands()
        {
            TBusCom tbus = m_App.Form.m_TickLoop.TBus;
            TBusDiag diag = tbus.m_TbusDiagnostics;
            FailedCommand[] failed = (FailedCommand[])tbus.m_FailedCommand.Clone();
            JalreRo.ACCESSLEVEL level = m_App.Config.m_AccessLevel;
            try
            {
                InSysInfo(sysinfo =>
                {
                    // Tab 5 stays hidden until the access level is raised to TECH and OnLoad
                    // recomputes the visible tabs.
                    Assert.False(TabVisible(sysinfo, 5));
                    m_App.Config.m_AccessLevel = JalreRo.ACCESSLEVEL.TECH;
                    sysinfo.OnLoad();
                    Assert.True(TabVisible(sysinfo, 5));

                    // Records two failed commands through the non-public SetFailedCommand; their
                    // rows are checked below.
                    AppFixture.Call(tbus, "SetFailedCommand", (byte)0, (byte)22, 5);
                    AppFixture.Call(tbus, "SetFailedCommand", (byte)16, (byte)3, -1);
                    // The counts are changed on a local and assigned back to m_TbusDiagnostics
                    // before the tab is shown, and the page's text boxes are expected to reflect
                    // them.
                    TBusDiag counts = tbus.m_TbusDiagnostics;
                    counts.nCmndFailed = 2;
                    counts.nTimeOut = 1;
                    tbus.m_TbusDiagnostics = counts;
                    ShowTab(sysinfo, 5);
                    TBusDiagnosticsPage page = (TBusDiagnosticsPage)sysinfo.ActivePanel;

                    Assert.Equal("2", ((TextBox)AppFixture.Field(page, "textFailedAttempts")).Text);
                    Assert.Equal("1", ((TextBox)AppFixture.Field(page, "textTimeOuts")).Text);
                    ListView rows = (ListView)AppFixture.Field(page, "listErrors");
                    Assert.Equal(2, rows.Items.Count);
                    // The first row is expected to be the TA entry and the second the CM entry,
                    // each with a command name taken from the language table.
                    Assert.Equal("TA 0", rows.Items[0].SubItems[1].Text);
                    Assert.Equal("CM 0", rows.Items[1].SubItems[1].Text);
                    Assert.StartsWith(LangText("IDS_TBUS_CMD_NAMES55"), rows.Items[0].SubItems[2].Text);
                    Assert.StartsWith(LangText("IDS_TBUS_CMD_NAMES22"), rows.Items[1].SubItems[2].Text);
                    Assert.NotEqual("", rows.Items[1].SubItems[2].Text);

                    // Clearing resets the failure count to 0 and leaves one placeholder row with
                    // the no-failed-commands text.
                    AppFixture.Call(page, "OnClick_TBusClear", page, EventArgs.Empty);
                    Assert.Equal("0", ((TextBox)AppFixture.Field(page, "textFailedAttempts")).Text);
                    Assert.Equal(LangText("NO_FAILED_CMDS"), rows.Items.Cast<ListViewItem>().Single().Text);
                });
            }
            finally
            {
                m_App.Config.m_AccessLevel = level;
                tbus.m_TbusDiagnostics = diag;
                Array.Copy(failed, tbus.m_FailedCommand, failed.Length);
            }
        }

        [Fact]
        public void RefrigerationPageAppearsWithASystemAndShowsItsTrips()
        {
            byte compressor = m_App.Config.m_RFConfig.hscpsr[0];
            byte status = m_App.Config.m_RefrigTempStatus[0];
            InSysInfo(sysinfo =>
            {
                int tab = sysinfo.ActivePanelIdx;
                try
                {
                    // Tab 1 is hidden until hscpsr[0] is set and OnLoad runs again.
                    Assert.False(TabVisible(sysinfo, 1));
                    m_App.Config.m_RFConfig.hscpsr[0] = 1;
                    m_App.Config.m_RefrigTempStatus[0] = JalreRo.TEMPSTAT.HS;
                    sysinfo.OnLoad();
                    Assert.True(TabVisible(sysinfo, 1));
                    ShowTab(sysinfo, 1);
                    RefrigStatusPage page = (RefrigStatusPage)sysinfo.ActivePanel;
                    // With status HS, the HS label reads XDCR_STATUS2 and the LS label reads
                    // XDCR_STATUS0, both from the language table; the temperature label shows the
                    // first analog input's name.
                    Assert.Equal(LangText("XDCR_STATUS2"), ((Label)AppFixture.Field(page, "lblHSDTStatus")).Text);
                    Assert.Equal(LangText("XDCR_STATUS0"), ((Label)AppFixture.Field(page, "lblLSDTStatus")).Text);
                    Assert.Equal(m_App.Config.m_AIConfig[0].name, ((Label)AppFixture.Field(page, "lblTempName")).Text);
                }
                finally
                {
                    ShowTab(sysinfo, tab);
                    m_App.Config.m_RFConfig.hscpsr[0] = compressor;
                    m_App.Config.m_RefrigTempStatus[0] = status;
                    sysinfo.OnLoad();
                }
            });
        }

        /// <summary>
        /// Looks up a text by key through the static GetString of the GarsaRex.Globalization.Lang
        /// type, found by reflection in the application assembly.
        /// </summary>
        internal static string LangText(string key)
        {
            return (string)typeof(MainForm).Assembly.GetType("GarsaRex.Globalization.Lang").GetMethod("GetString").Invoke(null, new object[] { key });
        }
    }
}
