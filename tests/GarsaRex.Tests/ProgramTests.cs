/*
 * Drives the program-editing wizard and the interval list of Profile, and checks what ends up in
 * the saved program file. Wizard tests create a ProgramWizard inside m_App.Run and jump to a step
 * with MoveTo. They then fill that step's private controls, found by field name, and press DoNext
 * until PrgWiz_Finish is reached. Current reads the wizard's private current step, so each test
 * can see which step it is on. Profile tests build intervals with Intervals and check how
 * inserting and deleting renumber indexes and move loop targets. Files written go under the user
 * path and are deleted in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarsaRex.Programming;
using GarsaRex.Programming.ProgramWizard;
using WizardBase;
using Xunit;

namespace GarsaRex.Tests
{
    /// <summary>
    /// Being in the "app" xUnit collection makes these tests run one at a time with the other
    /// classes that share the same AppFixture, which holds one application form and one config.
    /// </summary>
    [Collection("app")]
    public class ProgramTests
    {
        private readonly AppFixture m_App;

        public ProgramTests(AppFixture app) { m_App = app; }

        /// <summary>
        /// Reads BaseWizard's private m_CurrentStep by reflection, so it returns whatever step
        /// object the wizard shows at that moment, including the same instance when a step is
        /// visited again.
        /// </summary>
        private static BaseStep Current(BaseWizard wiz)
        {
            return (BaseStep)typeof(BaseWizard).GetField("m_CurrentStep", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wiz);
        }

        private static T Control<T>(BaseStep step, string name)
        {
            return (T)AppFixture.Field(step, name);
        }

        /// <summary>
        /// Builds a profile of count intervals: the first is appended and each later one is
        /// inserted after the current one, so indexes run 1..count. A count of 0 or 1 still yields
        /// one interval.
        /// </summary>
        private static Profile Intervals(int count)
        {
            Profile profile = new Profile();
            profile.AppendInterval();
            for (int i = 1; i < count; i++)
            {
                profile.InsertInterval();
            }
            return profile;
        }

        [Fact]
        public void WizardBuildsAProgramWithTimesValuesAndALoop()
        {
            // A random name keeps an older file at the same path from being loaded in place of the
            // one the wizard writes.
            string path = m_App.Config.UserPath + "wiz_" + Guid.NewGuid().ToString("N") + ".mzp";
            try
            {
                m_App.Run(() =>
                {
                    ProgramWizard wiz = new ProgramWizard(m_App.Config);
                    AppFixture.Call(wiz, "MoveTo", "PrgWiz_Name");
                    // The cap of 40 steps stops a wizard that never reaches PrgWiz_Finish from
                    // looping forever; a two-interval program needs far fewer steps.
                    for (int n = 0; n < 40 && !(Current(wiz) is PrgWiz_Finish); n++)
                    {
                        BaseStep step = Current(wiz);
                        // Index of the interval the step is editing: 1 on the first pass through
                        // the interval steps and 2 on the second. It picks the values typed below.
                        int interval = wiz.m_Profile.CurrentInterval.m_nIndex;
                        switch (step.GetType().Name)
                        {
                            case "PrgWiz_Name":
                                Control<TextBox>(step, "textPath").Text = path;
                                Control<TextBox>(step, "textNotes").Text = "soak";
                                break;
                            // Only interval 1's start is checked as 20; interval 2's start is
                            // checked as 50, the end of interval 1, so the 20 does not reach the
                            // second interval.
                            case "PrgWiz_InitVal":
                                Control<TextBox>(step, "textChan1").Text = "20";
                                break;
                            case "PrgWiz_FinalVal":
                                // Interval 1 ends at 50 and interval 2 at 25.
                                Control<TextBox>(step, "textChan1").Text = (interval == 1) ? "50" : "25";
                                break;
                            case "PrgWiz_Time":
                                // Interval 1 lasts 1:30:00 and interval 2 lasts 0:45:00.
                                Control<TextBox>(step, "textHour").Text = (interval == 1) ? "01" : "00";
                                Control<TextBox>(step, "textMinute").Text = (interval == 1) ? "30" : "45";
                                Control<TextBox>(step, "textSecond").Text = "00";
                                break;
                            case "PrgWiz_Loops":
                                // Only interval 2 loops: back to interval 1, three times. The
                                // combo item is found by its text "1" because the list holds only
                                // the allowed targets.
                                if (interval == 2)
                                {
                                    Control<RadioButton>(step, "radioYes").Checked = true;
                                    ComboBox combo = Control<ComboBox>(step, "comboLoopTo");
                                    combo.SelectedIndex = combo.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf("1");
                                    Control<TextBox>(step, "textNumLoops").Text = "3";
                                }
                                break;
                            case "PrgWiz_AddInterval":
                                // Yes on interval 1 adds the second interval. No on interval 2
                                // ends the program and leads on towards PrgWiz_Finish.
                                Control<RadioButton>(step, "radioYes").Checked = (interval < 2);
                                Control<RadioButton>(step, "radioNo").Checked = (interval >= 2);
                                break;
                        }
                        AppFixture.Call(step, "DoNext");
                        // Each DoNext must move to another step. If a step held Next because an
                        // entry was missing, the test fails here at once instead of running into
                        // the step cap.
                        Assert.NotSame(step, Current(wiz));
                    }
                    // DoFinish on the last step writes the program to the path typed on the name
                    // step; the checks below load that file afresh.
                    AppFixture.Call(Current(wiz), "DoFinish");
                    wiz.Dispose();
                });

                Profile saved = new Profile();
                Assert.True(saved.Load(path));
                Assert.Equal("soak", saved.m_strNotes);
                Assert.True(saved.m_bChActive[0]);
                Assert.Equal(2, saved.NumIntervals);
                Interval first = saved.GetInterval(1);
                Interval second = saved.GetInterval(2);
                Assert.Equal(new[] { 20f, 50f }, new[] { first.m_fInitVal[0], first.m_fFinalVal[0] });
                Assert.Equal(new[] { 1, 30, 0 }, new[] { first.m_nHours, first.m_nMinutes, first.m_nSeconds });
                Assert.Equal(new[] { 50f, 25f }, new[] { second.m_fInitVal[0], second.m_fFinalVal[0] });
                // Interval 2 is compared as total seconds without its seconds field: 0 h × 3600 +
                // 45 min × 60 = 2700.
                Assert.Equal(45 * 60, second.m_nMinutes * 60 + second.m_nHours * 3600);
                // Interval 1 has no loop, so its next interval is simply the following one, 2.
                // Interval 2 points back to 1 with 3 loops.
                Assert.Equal(2, first.m_nNextInterval);
                Assert.Equal(new[] { 1, 3 }, new[] { second.m_nNextInterval, second.m_nNumOfLoops });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void EditingAnIntervalKeepsTheValuesLeftAlone()
        {
            string path = m_App.Config.UserPath + "edit_" + Guid.NewGuid().ToString("N") + ".mzp";
            try
            {
                // Two intervals with distinct values. Interval 1 runs humidity on two channels,
                // and interval 2 runs PTC with a final value on channel 3, so the edit can be
                // checked not to touch any of them.
                Profile profile = Intervals(2);
                Interval first = profile.GetInterval(1);
                first.m_nMinutes = 10;
                first.m_bHumidity = true;
                first.m_fInitVal[0] = 25f;
                first.m_fInitVal[1] = 50f;
                first.m_fFinalVal[0] = 60f;
                first.m_fFinalVal[1] = 80f;
                Interval second = profile.GetInterval(2);
                second.m_nMinutes = 10;
                second.m_bPTC = true;
                second.m_fInitVal[0] = 60f;
                second.m_fInitVal[1] = 80f;
                second.m_fFinalVal[0] = second.m_fFinalVal[2] = 10f;
                Assert.True(profile.Save(path));

                ProgramMode prog = null;
                m_App.Run(() =>
                {
                    // ProgramMode page is built on the fixture's form. LoadProgram and then
                    // FillList put the saved intervals into listIntervals.
                    prog = new ProgramMode(m_App.Form);
                    AppFixture.Call(prog, "LoadProgram", path);
                    AppFixture.Call(prog, "FillList");
                    ListView list = (ListView)AppFixture.Field(prog, "listIntervals");
                    // Reading Handle creates the list's native window, so the selection of the
                    // first row on the next line is made on a live control.
                    Assert.NotEqual(IntPtr.Zero, list.Handle);
                    list.Items[0].Selected = true;
                });
                // OnClick_Edit is queued with BeginInvoke instead of m_App.Run, so the test thread
                // does not wait on it and can poll Application.OpenForms until the wizard it opens
                // appears.
                m_App.Form.BeginInvoke((Action)(() => AppFixture.Call(prog, "OnClick_Edit", prog, EventArgs.Empty)));
                ProgramWizard wiz = null;
                Assert.True(AppFixture.WaitFor(() => (wiz = m_App.Get(() => Application.OpenForms.OfType<ProgramWizard>().FirstOrDefault())) != null, 20), "Edit opened no wizard");
                m_App.Run(() =>
                {
                    // Walks every step of the edit with Next and changes only interval 1's
                    // minutes, from 10 to 20. All other entries pass through as the wizard filled
                    // them from the file.
                    for (int n = 0; n < 40 && !(Current(wiz) is PrgWiz_Finish); n++)
                    {
                        BaseStep step = Current(wiz);
                        if (step is PrgWiz_Time && wiz.m_Profile.CurrentInterval.m_nIndex == 1)
                        {
                            Control<TextBox>(step, "textMinute").Text = "20";
                        }
                        AppFixture.Call(step, "DoNext");
                        Assert.NotSame(step, Current(wiz));
                    }
                    AppFixture.Call(Current(wiz), "DoFinish");
                });
                // The test waits for the wizard to close after DoFinish before reading the file,
                // so the file checked is the one the wizard saved.
                Assert.True(AppFixture.WaitFor(() => m_App.Get(() => !Application.OpenForms.OfType<ProgramWizard>().Any()), 10), "the wizard did not close");

                Profile saved = new Profile();
                Assert.True(saved.Load(path));
                first = saved.GetInterval(1);
                second = saved.GetInterval(2);
                Assert.Equal(20, first.m_nMinutes);
                // Values the edit left alone must come back unchanged, including channel 2 and the
                // flags of both intervals.
                Assert.Equal(new[] { 25f, 50f, 60f, 80f }, new[] { first.m_fInitVal[0], first.m_fInitVal[1], first.m_fFinalVal[0], first.m_fFinalVal[1] });
                Assert.True(first.m_bHumidity);
                Assert.True(second.m_bPTC);
                Assert.Equal(new[] { 10f, 10f }, new[] { second.m_fFinalVal[0], second.m_fFinalVal[2] });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AnIntervalAddedWithHumidityRunsNoPTC()
        {
            m_App.Run(() =>
            {
                ProgramWizard wiz = new ProgramWizard(m_App.Config);
                // A two-interval profile whose last interval runs PTC is placed straight into the
                // wizard, so the add-interval step follows on from it.
                wiz.m_Profile = Intervals(2);
                wiz.m_Profile.GotoInterval(2).m_bPTC = true;
                AppFixture.Call(wiz, "MoveTo", "PrgWiz_AddInterval");
                Control<RadioButton>(Current(wiz), "radioYes").Checked = true;
                AppFixture.Call(Current(wiz), "DoNext");
                // Choosing to add an interval leads to the humidity question first.
                Assert.IsType<PrgWiz_Humidity>(Current(wiz));
                Control<RadioButton>(Current(wiz), "radioYes").Checked = true;
                AppFixture.Call(Current(wiz), "DoNext");

                Assert.IsType<PrgWiz_FinalVal>(Current(wiz));
                Assert.Equal(3, wiz.m_Profile.CurrentInterval.m_nIndex);
                // The new interval 3 has humidity, so it runs no PTC even though interval 2 did.
                // The final-value step's m_bChannels then marks only channels 1 and 2.
                Assert.False(wiz.m_Profile.CurrentInterval.m_bPTC);
                bool[] shown = (bool[])AppFixture.Field(Current(wiz), "m_bChannels");
                Assert.Equal(new[] { true, true, false, false }, shown);
                wiz.Dispose();
            });
        }

        [Fact]
        public void InsertingRenumbersTheIntervalsAndKeepsLoopTargets()
        {
            // Intervals 1–4, with interval 4 looping back to 2 three times. Interval 1 ends at 60
            // with humidity on, and it is still current when InsertInterval runs.
            Profile profile = Intervals(4);
            profile.GotoInterval(4).m_nNextInterval = 2;
            profile.CurrentInterval.m_nNumOfLoops = 3;
            profile.GotoInterval(1).m_fFinalVal[0] = 60f;
            profile.CurrentInterval.m_bHumidity = true;

            profile.InsertInterval();

            // The new interval goes in after the current one and takes index 2, so old 2–4 become
            // 3–5. Each plain interval points to its successor. Old interval 4, now 5, loops to 3
            // because its target, old 2, moved to 3.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, profile.Intervals.Select(i => i.m_nIndex));
            Assert.Equal(new[] { 2, 3, 4, 5, 3 }, profile.Intervals.Select(i => i.m_nNextInterval));
            Assert.Equal(3, profile.GetInterval(5).m_nNumOfLoops);
            Interval inserted = profile.CurrentInterval;
            Assert.Equal(2, inserted.m_nIndex);
            // The inserted interval starts and ends at 60, the end of interval 1 before it, and
            // takes that interval's humidity flag.
            Assert.Equal(new[] { 60f, 60f }, new[] { inserted.m_fInitVal[0], inserted.m_fFinalVal[0] });
            Assert.True(inserted.m_bHumidity);
        }

        [Fact]
        public void DeletingDropsLoopsToTheDeletedIntervalAndShiftsLaterTargets()
        {
            // Six intervals: 5 loops to 4 twice, 6 loops to 3 five times, and interval 2 ends at
            // 70. Interval 3 is then deleted.
            Profile profile = Intervals(6);
            profile.GotoInterval(5).m_nNextInterval = 4;
            profile.CurrentInterval.m_nNumOfLoops = 2;
            profile.GotoInterval(6).m_nNextInterval = 3;
            profile.CurrentInterval.m_nNumOfLoops = 5;
            profile.GotoInterval(2).m_fFinalVal[0] = 70f;

            profile.GotoInterval(3);
            profile.DeleteInterval();

            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, profile.Intervals.Select(i => i.m_nIndex));
            // Old 4–6 become 3–5. Old 5, now 4, keeps its loop, with the target shifted from 4 to
            // 3 and 2 loops. Old 6, now 5, looped to the deleted interval, so its loop is dropped:
            // next becomes 6, its plain successor, and loops become 0.
            Assert.Equal(new[] { 2, 3, 4, 3, 6 }, profile.Intervals.Select(i => i.m_nNextInterval));
            Assert.Equal(new[] { 0, 0, 0, 2, 0 }, profile.Intervals.Select(i => i.m_nNumOfLoops));
            // The interval after the deleted one becomes current. Its start is reset to 70, the
            // end of interval 2, which now comes before it.
            Assert.Equal(3, profile.CurrentInterval.m_nIndex);
            Assert.Equal(70f, profile.CurrentInterval.m_fInitVal[0]);

            profile.GotoLast();
            profile.DeleteInterval();
            // Deleting the last interval makes the new last one, 4, current.
            Assert.Equal(4, profile.CurrentInterval.m_nIndex);
            profile.GotoFirst();
            while (profile.NumIntervals > 0)
            {
                profile.DeleteInterval();
            }
            // With every interval deleted there is no current interval, and CurrentInterval is
            // null.
            Assert.Null(profile.CurrentInterval);
        }

        [Fact]
        public void LoopStepOffersOnlyTargetsThatDoNotCrossOtherLoops()
        {
            string[] offered = null;
            string[] offeredEarly = null;
            m_App.Run(() =>
            {
                ProgramWizard wiz = new ProgramWizard(m_App.Config);
                // Interval 3 already loops back to 2, and the loop step is opened for interval 4.
                wiz.m_Profile = Intervals(4);
                wiz.m_Profile.GotoInterval(3).m_nNextInterval = 2;
                wiz.m_Profile.CurrentInterval.m_nNumOfLoops = 2;
                wiz.m_Profile.GotoInterval(4);
                AppFixture.Call(wiz, "MoveTo", "PrgWiz_Loops");
                offered = Control<ComboBox>(Current(wiz), "comboLoopTo").Items.Cast<object>().Select(o => o.ToString()).ToArray();

                wiz.m_Profile = Intervals(4);
                wiz.m_Profile.GotoInterval(4).m_nNextInterval = 2;
                wiz.m_Profile.GotoInterval(2);
                AppFixture.Call(wiz, "MoveTo", "PrgWiz_Loops");
                offeredEarly = Control<ComboBox>(Current(wiz), "comboLoopTo").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                wiz.Dispose();
            });

            // From interval 4, targets 1 and 2 enclose the loop 2–3, and 4 is the interval itself;
            // 3 would start inside that loop and is left out. From interval 2, with interval 4
            // already looping to 2, only 2 is offered, because a loop back to 1 would overlap the
            // loop 2–4.
            Assert.Equal(new[] { "1", "2", "4" }, offered);
            Assert.Equal(new[] { "2" }, offeredEarly);
        }

        [Fact]
        public void StepsHoldNextUntilTheirEntriesAreComplete()
        {
            m_App.Run(() =>
            {
                ProgramWizard wiz = new ProgramWizard(m_App.Config);

                AppFixture.Call(wiz, "MoveTo", "PrgWiz_Name");
                // With no path typed, the name step leaves NextStep empty, and that keeps Next
                // from going on.
                Assert.Equal("", Current(wiz).NextStep);

                AppFixture.Call(wiz, "MoveTo", "PrgWiz_Loops");
                BaseStep loops = Current(wiz);
                Control<RadioButton>(loops, "radioYes").Checked = true;
                // OnClick_RadioButtons checks the entries again. Yes with no loop count still
                // holds Next, while a count of 2 lets it go on to PrgWiz_AddInterval.
                AppFixture.Call(loops, "OnClick_RadioButtons", loops, EventArgs.Empty);
                Assert.Equal("", loops.NextStep);
                Control<TextBox>(loops, "textNumLoops").Text = "2";
                AppFixture.Call(loops, "OnClick_RadioButtons", loops, EventArgs.Empty);
                Assert.Equal("PrgWiz_AddInterval", loops.NextStep);
                AppFixture.Call(loops, "DoNext");
                // The fresh wizard has a single interval, and DoNext stores loop target 1 and the
                // 2 loops typed.
                Assert.Equal(new[] { 1, 2 }, new[] { wiz.m_Profile.CurrentInterval.m_nNextInterval, wiz.m_Profile.CurrentInterval.m_nNumOfLoops });

                // A second MoveTo brings back the same step object, which still shows Yes.
                // Choosing No clears the loop, so next is the plain successor 2 and loops are 0.
                AppFixture.Call(wiz, "MoveTo", "PrgWiz_Loops");
                Assert.True(Control<RadioButton>(loops, "radioYes").Checked);
                Control<RadioButton>(loops, "radioNo").Checked = true;
                AppFixture.Call(loops, "DoNext");
                Assert.Equal(new[] { 2, 0 }, new[] { wiz.m_Profile.CurrentInterval.m_nNextInterval, wiz.m_Profile.CurrentInterval.m_nNumOfLoops });
                wiz.Dispose();
            });
        }
    }
}
