/*
 * Checks that the simulated control module yields a process value above 20 within 30 seconds,
 * formatted with a °C suffix, and that the status bar then shows a Mode pane and the locked access
 * level.
 */
using System.Collections.ObjectModel;
using System.Linq;
using GarsaRex.Controls;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class StartTests
    {
        private readonly AppFixture m_App;

        public StartTests(AppFixture app) { m_App = app; }

        private string[] StatusPanes()
        {
            // Reads the pane texts from the status bar's m_Panes collection by reflection, through
            // m_App.Get.
            return m_App.Get(() => ((Collection<StatusPaneInfo>)AppFixture.Field(AppFixture.Field(m_App.Form, "MainStatusBar"), "m_Panes")).Select(p => p.text).ToArray());
        }

        [Fact]
        public void StartShowsTheSimulatedChamberAndTheStatusBar()
        {
            Assert.True(AppFixture.WaitFor(() => m_App.Config.GetPV(0) > 20, 30), "no value read from the simulated control module");
            Assert.EndsWith("°C", m_App.Get(() => m_App.Config.FormatData(0, FORMAT.PV)));
            Assert.True(AppFixture.WaitFor(() => StatusPanes().Any(t => t.StartsWith("Mode")), 10));
            string[] panes = StatusPanes();
            Assert.Contains("Access Level: Locked", panes);
        }
    }
}
