/*
 * Checks the export wizard and the data logger against the app's running loop. Each test instance
 * gets its own temporary directory, which Dispose removes. The Export helper sets the wizard's
 * fields the way its steps would, runs Export on the UI thread and returns the written CSV lines.
 * Because the loop logs in the background, tests retry with AppFixture.WaitFor until enough rows
 * exist. An export's first line is the quoted comment, the second is the header, and each later
 * line is one time-stamped row.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GarsaRex.Programming;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class DataLogExportTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly string m_strDir;

        public DataLogExportTests(AppFixture app)
        {
            m_App = app;
            // A fresh GUID name, written without hyphens in the N format, keeps each test's files
            // apart.
            m_strDir = Path.Combine(Path.GetTempPath(), "tests1-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_strDir);
        }

        public void Dispose()
        {
            Directory.Delete(m_strDir, true);
        }

        /// <summary>
        /// Runs ExportWizard.Export with the fields its steps set: data export (Select), the
        /// chosen columns (DataSelect), range and interval (DataRange), comment and destination.
        /// </summary>
        private string[] Export(string[] columns, DateTime start, DateTime end, float interval, string comment)
        {
            // Every call writes to the same file, so a retrying caller always reads the latest
            // export.
            string dest = Path.Combine(m_strDir, "export.csv");
            m_App.Run(() =>
            {
                using (ExportWizard.ExportWizard wizard = new ExportWizard.ExportWizard(m_App.Config, m_App.Form.m_TickLoop))
                {
                    // 1 picks data export, as opposed to 0, the program copy used further down.
                    wizard.m_iOptions = 1;
                    foreach (string column in columns)
                    {
                        // A name missing from m_strColumns gives index -1, and the assignment
                        // throws.
                        wizard.m_bColumns[wizard.m_strColumns.IndexOf(column)] = true;
                    }
                    wizard.m_StartDate = start;
                    wizard.m_EndDate = end;
                    wizard.m_fLogInterval = interval;
                    wizard.m_strComment = comment;
                    wizard.m_strDestinationPath = dest;
                    wizard.Export();
                }
            });
            return File.ReadAllLines(dest);
        }

        private string AirPV { get { return m_App.Config.m_AIConfig[0].name + " PV"; } }

        private string AirSP { get { return m_App.Config.m_AIConfig[0].name + " SP"; } }

        [Fact]
        public void TheLogOfTheRunningLoopExportsToCsvWithCommentAndRange()
        {
            DateTime start = DateTime.Now.AddMinutes(-30);
            DateTime now = DateTime.Now.AddSeconds(-1);
            string[] lines = null;

            // Re-exports until some row is stamped no earlier than now; ordinal comparison works
            // because the fixed-width yyyy-MM-dd HH:mm:ss text sorts in time order, and Skip(2)
            // passes over the comment and header.
            Assert.True(AppFixture.WaitFor(() => (lines = Export(new[] { AirPV }, start, DateTime.Now.AddMinutes(1), 0.1f, "Chamber \"A\" run"))
                .Skip(2).Any(row => string.CompareOrdinal(row, now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)) >= 0), 30), "the running loop logged nothing");

            // Quotes inside the comment are doubled, CSV style: Chamber "A" run becomes "Chamber
            // ""A"" run".
            Assert.Equal("\"Chamber \"\"A\"\" run\"", lines[0]);
            Assert.Equal("Date/Time,\"" + AirPV + "\"", lines[1]);
            foreach (string row in lines.Skip(2))
            {
                string[] cells = row.Split(',');
                Assert.Equal(2, cells.Length);
                DateTime time = DateTime.ParseExact(cells[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                // The lower bound is widened by a second because stamps carry whole seconds.
                Assert.InRange(time, start.AddSeconds(-1), DateTime.Now);
                Assert.InRange(float.Parse(cells[1], CultureInfo.InvariantCulture), 15f, 120f);
            }
        }

        [Fact]
        public void ExportedValuesHaveTheDecimalsTheScreenShows()
        {
            Config cfg = m_App.Config;
            // Group 1 holds the dot and its digits, so its length minus one is the decimal count:
            // 23.45 gives .45, length 3, so 2; a value with no dot gives an empty group, and
            // Math.Max keeps 0.
            Match shown = Regex.Match(cfg.FormatData(0, FORMAT.PV), @"\d+(\.\d+)?");
            int decimals = Math.Max(shown.Groups[1].Length - 1, 0);
            string[] lines = null;

            Assert.True(AppFixture.WaitFor(() => (lines = Export(new[] { AirPV }, DateTime.Now.AddMinutes(-30), DateTime.Now.AddMinutes(1), 0.1f, "")).Length >= 3, 30));

            string value = lines[2].Split(',')[1];
            // Counted the same way: 23.45 has length 5 and its dot at index 2, so 5 - 2 - 1 = 2
            // decimals.
            int exported = value.Contains('.') ? value.Length - value.IndexOf('.') - 1 : 0;
            Assert.Equal(decimals, exported);
        }

        [Fact]
        public void TheLogIntervalThinsTheRowsAndTheRangeBoundsThem()
        {
            string[] columns = { AirPV, AirSP };
            // Clamped to midnight so the range never reaches into the previous day.
            DateTime start = DateTime.Now.AddMinutes(-30) > DateTime.Today ? DateTime.Now.AddMinutes(-30) : DateTime.Today;
            // Eight lines are the comment, the header and at least six rows.
            Assert.True(AppFixture.WaitFor(() => Export(columns, start, DateTime.Now.AddMinutes(1), 0.1f, "").Length >= 8, 60), "too little was logged");
            DateTime end = DateTime.Now.AddMinutes(1);
            int every = 0, second = 0;

            // The end is fixed, yet rows can still arrive before it; two equal 0.1 counts around
            // the 0.2 export show nothing was logged in between.
            Assert.True(AppFixture.WaitFor(() =>
            {
                every = Export(columns, start, end, 0.1f, "").Length - 2;
                second = Export(columns, start, end, 0.2f, "").Length - 2;
                return every == Export(columns, start, end, 0.1f, "").Length - 2;
            }, 30));
            string[] none = Export(columns, start.AddDays(-3), start.AddDays(-2), 0.1f, "none");

            Assert.True(every >= 4);
            // Doubling the interval about halves the rows, give or take one: every = 10 allows 4
            // to 6.
            Assert.InRange(second, every / 2 - 1, every / 2 + 1);
            // A range two to three days before start yields only the comment and header lines.
            Assert.Equal(new[] { "\"none\"", "Date/Time,\"" + AirPV + "\",\"" + AirSP + "\"" }, none);
        }

        [Fact]
        public void AProgramExportCopiesTheProgramFile()
        {
            string program = Path.Combine(m_strDir, "source.mzp");
            // A one-interval, five-minute program saved to disk is the source the wizard must copy
            // byte for byte.
            Profile profile = new Profile();
            profile.AppendInterval();
            profile.CurrentInterval.m_nMinutes = 5;
            Assert.True(profile.Save(program));
            string dest = Path.Combine(m_strDir, "copy.mzp");

            m_App.Run(() =>
            {
                using (ExportWizard.ExportWizard wizard = new ExportWizard.ExportWizard(m_App.Config, m_App.Form.m_TickLoop))
                {
                    wizard.m_iOptions = 0;
                    wizard.m_strProgramPath = program;
                    wizard.m_strDestinationPath = dest;
                    wizard.Export();
                }
            });

            Assert.Equal(File.ReadAllBytes(program), File.ReadAllBytes(dest));
        }

        [Fact]
        public void AnExportThatStartsAfterAChangeCarriesTheValue()
        {
            Config cfg = m_App.Config;
            CMInterface tbus = m_App.Form.m_TickLoop.TBus;
            DataLogger logger = new DataLogger(ref cfg);
            // The first tick is logged before start, so the export must carry the set point into
            // the rows that follow it.
            logger.TimerProc(ref tbus);
            DateTime start = DateTime.Now;
            for (int i = 1; i < 20; i++)
            {
                logger.TimerProc(ref tbus);
            }

            string[] lines = Export(new[] { AirSP }, start, DateTime.Now, 0.1f, "");

            // Nineteen ticks after start give at least 19 rows below the comment and header.
            Assert.True(lines.Length >= 2 + 19, "the batch was not written");
            // Expected text: the set point passed through CelToFar and fixed to GetAIRes(0)
            // decimals in the invariant culture.
            string sp = cfg.CelToFar(cfg.GetSP(0), 0).ToString("F" + cfg.GetAIRes(0), CultureInfo.InvariantCulture);
            Assert.All(lines.Skip(2), row => Assert.Equal(sp, row.Split(',')[1]));
        }

        [Fact]
        public void TheLoggerWritesItsDayFileAndUnchangedFieldsReadBack()
        {
            Config cfg = m_App.Config;
            string oldName = cfg.m_strRunningProgName;
            CMInterface tbus = m_App.Form.m_TickLoop.TBus;
            DataLogger logger = new DataLogger(ref cfg);
            Collection<LOG_TYPE> types = new Collection<LOG_TYPE> { LOG_TYPE.MAINPV, LOG_TYPE.MAINSP };
            Collection<DateTime> times = null;
            Collection<float>[] data = null;
            Collection<float> modes = null;
            DateTime start = DateTime.Now;
            try
            {
                // Ticks are logged while a running program name is set; the finally block puts the
                // old name back.
                cfg.m_strRunningProgName = cfg.UserPath + "logged.mzp";
                for (int i = 0; i < 19; i++)
                {
                    logger.TimerProc(ref tbus);
                }
                // Each check ticks once more, so the 19 ticks above plus at least one here make
                // the 20 points asked for.
                Assert.True(AppFixture.WaitFor(() =>
                {
                    logger.TimerProc(ref tbus);
                    logger.LoadPlotData(start, DateTime.Now, types, new Collection<byte> { 0, 0 }, out times, out data, out modes, 0.1f);
                    return times.Count >= 20;
                }, 10), "the day file was not written");
            }
            finally
            {
                cfg.m_strRunningProgName = oldName;
            }

            // The logger's day file is named yyyyMMdd.log under LogPath.
            Assert.True(File.Exists(cfg.LogPath + DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".log"));
            Assert.All(data[0], pv => Assert.InRange(pv, 15f, 120f));
            Assert.All(data[1], sp => Assert.Equal(cfg.CelToFar(cfg.GetSP(0), 0), sp));
            // The logged mode column holds the config's run mode as a float.
            Assert.All(modes, mode => Assert.Equal((float)cfg.GetRunMode(), mode));
        }
    }
}
