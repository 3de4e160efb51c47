/*
 * Tests the graph screen: saving and loading its options, placing and paging the visible time
 * window, and zooming by dragging a box. InGraphMode switches to graph mode and keeps the graph's
 * current options in a temporary file, along with the bytes of GraphConfig.dat. After the test
 * body it loads those options back and restores the view. It then rewrites GraphConfig.dat, or
 * deletes it if it did not exist before. Drag sends GraphArea only a mouse-down and a mouse-up, so
 * the two points alone define a zoom box.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows.Forms;
using GarsaRex.Controls;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class GraphTests
    {
        private readonly AppFixture m_App;

        public GraphTests(AppFixture app) { m_App = app; }

        private void InGraphMode(Action<GraphMode, Graph> action)
        {
            MainForm.ViewMode before = m_App.Form.m_CurrentMode;
            string settings = m_App.Config.DataPath + "GraphConfig.dat";
            string kept = Path.GetTempFileName();
            // null marks a settings file that did not exist, so the finally block deletes it
            // instead of rewriting it.
            byte[] file = File.Exists(settings) ? File.ReadAllBytes(settings) : null;
            m_App.Run(() => AppFixture.Call(m_App.Form, "ChangeMode", MainForm.ViewMode.GraphMode));
            GraphMode mode = (GraphMode)AppFixture.Field(m_App.Form, "m_GraphMode");
            Graph graph = (Graph)AppFixture.Field(mode, "Graph");
            // Options can only be kept after the mode change has created the graph screen.
            // OnLoad(true) applies them again on restore.
            m_App.Run(() => AppFixture.Call(mode, "SaveGraphOptions", kept));
            try
            {
                m_App.Run(() => action(mode, graph));
            }
            finally
            {
                m_App.Run(() =>
                {
                    AppFixture.Call(mode, "LoadGraphOptions", kept);
                    mode.OnLoad(true);
                    AppFixture.Call(m_App.Form, "ChangeMode", before);
                });
                if (file != null)
                    File.WriteAllBytes(settings, file);
                else
                    File.Delete(settings);
                File.Delete(kept);
            }
        }

        private static void Drag(Graph graph, int x1, int y1, int x2, int y2)
        {
            // Coordinates are GraphArea client pixels, and no move events are sent between the two
            // points.
            GraphArea area = (GraphArea)AppFixture.Field(graph, "m_Area");
            AppFixture.Call(area, "GraphArea_MouseDown", area, new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
            AppFixture.Call(area, "GraphArea_MouseUp", area, new MouseEventArgs(MouseButtons.Left, 0, x2, y2, 0));
        }

        [Fact]
        public void GraphSettingsSavedAndOpenedComeBack()
        {
            // A fresh name for each run; the finally block deletes the file even when an assert
            // fails.
            string path = m_App.Config.UserPath + "graph_" + Guid.NewGuid().ToString("N") + ".gvs";
            try
            {
                InGraphMode((mode, graph) =>
                {
                    graph.XIndex = 3;
                    graph.YMin = -40f;
                    graph.YMax = 180f;
                    graph.ColorScheme = 1;
                    graph.ViewRunMode = true;
                    ((bool[])AppFixture.Field(mode, "m_bSetpoint"))[0] = true;
                    // The setpoint flag for the first analog input is saved as on, so after
                    // loading, "SP: " plus that input's name must be among the trace names.
                    AppFixture.Call(mode, "SaveGraphOptions", path);

                    graph.XIndex = 0;
                    graph.YMin = 0f;
                    graph.YMax = 100f;
                    graph.ColorScheme = 0;
                    graph.ViewRunMode = false;
                    ((bool[])AppFixture.Field(mode, "m_bSetpoint"))[0] = false;

                    // Every value was changed after the save, so each assert below holds only if
                    // the file restored it; XIndex 3 returns as an 8-hour span.
                    AppFixture.Call(mode, "LoadGraphOptions", path);
                    mode.OnLoad(true);

                    Assert.Equal(8, graph.XSpan);
                    Assert.Equal(TimeSpan.FromHours(8), graph.XMaxDate - graph.XMinDate);
                    Assert.Equal(new[] { -40f, 180f }, new[] { graph.YMin, graph.YMax });
                    Assert.Equal(1, graph.ColorScheme);
                    Assert.True(graph.ViewRunMode);
                    Assert.Contains("SP: " + m_App.Config.m_AIConfig[0].name, (Collection<string>)AppFixture.Field(mode, "m_Names"));
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SpanFollowsTheTimespanAndPagesByWholeSpans()
        {
            InGraphMode((mode, graph) =>
            {
                // XIndex 0 gives a one-hour window ending at the next half-hour mark after now,
                // with zero seconds. For example, at 10:12 it runs from 9:30 to 10:30.
                graph.XIndex = 0;
                mode.RecalcNowSpan();
                DateTime max = graph.XMaxDate;
                Assert.True(max > DateTime.Now && max <= DateTime.Now.AddMinutes(30));
                Assert.Equal(0, max.Minute % 30);
                Assert.Equal(0, max.Second);
                Assert.Equal(TimeSpan.FromHours(1), max - graph.XMinDate);

                // XIndex 2 gives four hours ending on a whole hour.
                graph.XIndex = 2;
                mode.RecalcNowSpan();
                Assert.Equal(0, graph.XMaxDate.Minute);
                Assert.Equal(TimeSpan.FromHours(4), graph.XMaxDate - graph.XMinDate);

                DateTime left = graph.XMinDate;
                // Prev moves back by one whole span, so the old start becomes the new end, and
                // live data turns off.
                AppFixture.Call(mode, "buPrev_Click", null, EventArgs.Empty);
                Assert.Equal(left, graph.XMaxDate);
                Assert.Equal(left.AddHours(-4), graph.XMinDate);
                Assert.False(mode.m_bLiveData);

                // Next moves forward by one span; back on the current page, live data is on again.
                AppFixture.Call(mode, "buNext_Click", null, EventArgs.Empty);
                Assert.Equal(left.AddHours(4), graph.XMaxDate);
                Assert.True(mode.m_bLiveData);
            });
        }

        [Fact]
        public void ADraggedBoxZoomsAndRestoreGoesBackToThePage()
        {
            InGraphMode((mode, graph) =>
            {
                // XIndex 1 gives a two-hour page, so a quarter of its width is 30 minutes; w and h
                // are the last pixel on each axis.
                graph.XIndex = 1;
                mode.RecalcNowSpan();
                graph.YMin = 0f;
                graph.YMax = 100f;
                DateTime min = graph.XMinDate, max = graph.XMaxDate;
                GraphArea area = (GraphArea)AppFixture.Field(graph, "m_Area");
                int w = area.ClientRectangle.Width - 1, h = area.ClientRectangle.Height - 1;

                // A box only 2 pixels wide leaves the range unchanged.
                Drag(graph, 10, 10, 12, 40);
                Assert.Equal(new[] { min, max }, new[] { graph.XMinDate, graph.XMaxDate });

                // Dragged right to left over the middle half, it still zooms to about 30 minutes
                // in from each end and 25 to 75 in Y, so corner order does not matter. While
                // zoomed, Next is disabled and Zoom is enabled.
                Drag(graph, 3 * w / 4, h / 4, w / 4, 3 * h / 4);
                Assert.True(graph.XMinDate >= min.AddMinutes(29) && graph.XMinDate <= min.AddMinutes(31));
                Assert.True(graph.XMaxDate >= max.AddMinutes(-31) && graph.XMaxDate <= max.AddMinutes(-29));
                Assert.InRange(graph.YMin, 24f, 26f);
                Assert.InRange(graph.YMax, 74f, 76f);
                Assert.False(((PictureButton)AppFixture.Field(mode, "buNext")).Enabled);
                Assert.True(((PictureButton)AppFixture.Field(mode, "buZoom")).Enabled);

                // Zooming again and then clicking Zoom returns to the page and to 0–100, not to
                // the first zoom.
                Drag(graph, w / 4, h / 4, w / 2, h / 2);
                AppFixture.Call(mode, "buZoom_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { min, max }, new[] { graph.XMinDate, graph.XMaxDate });
                Assert.Equal(new[] { 0f, 100f }, new[] { graph.YMin, graph.YMax });
                Assert.True(((PictureButton)AppFixture.Field(mode, "buNext")).Enabled);
                Assert.False(((PictureButton)AppFixture.Field(mode, "buZoom")).Enabled);
            });
        }
    }
}
