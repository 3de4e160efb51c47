/*
 * Talks to the application's TCP remote-control server the way a networked computer would: plain
 * ASCII command lines ending in line breaks, with one answer line for each. The constructor saves
 * the config state the tests change, points the server at a free loopback port, restarts it and
 * connects one client. Dispose stops any run and puts everything back, including the server's
 * earlier enabled state and port. Each test sends commands with Ask and checks both the answer
 * text and the config values those commands should have changed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using GarsaRex.ComputerIO;
using GarsaRex.Programming;
using JalreRo;
using Xunit;

namespace GarsaRex.Tests
{
    [Collection("app")]
    public class RemoteControlTests : IDisposable
    {
        private readonly AppFixture m_App;
        private readonly bool m_bOldEnabled;
        private readonly int m_nOldPort;
        /// <summary>
        /// A copy of the manual-mode parameters, since the tests set channel 1's setpoint through
        /// remote commands.
        /// </summary>
        private readonly ManMode[] m_OldParams;
        /// <summary>
        /// Records whether the comm log existed before the test; if it did not, the log written
        /// during the test is removed in Dispose.
        /// </summary>
        private readonly bool m_bCommLogExisted;
        private readonly string m_strOldActive;
        private readonly string m_strOldRunning;
        private readonly TcpClient m_Client;
        private readonly StreamReader m_Reader;

        public RemoteControlTests(AppFixture app)
        {
            m_App = app;
            Config cfg = m_App.Config;
            m_bOldEnabled = cfg.IsTCPCompIOEnabled();
            m_nOldPort = cfg.m_CompIO.ipPort;
            m_OldParams = (ManMode[])cfg.m_ManModeParams.Clone();
            m_strOldActive = cfg.m_strActiveProgName;
            m_strOldRunning = cfg.m_strRunningProgName;
            m_bCommLogExisted = File.Exists(cfg.UserPath + "commlog.txt");

            // Binding to port 0 lets the system pick an unused port. The listener is stopped at
            // once so the server can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            cfg.EnableTCPCompIO(true);
            cfg.m_CompIO.ipPort = port;
            RestartServer(true);

            m_Client = new TcpClient();
            m_Client.Connect(IPAddress.Loopback, port);
            // Any read waits at most 10000 ms, so a missing answer fails the test instead of
            // hanging it.
            m_Client.ReceiveTimeout = 10000;
            m_Reader = new StreamReader(m_Client.GetStream(), Encoding.ASCII);
        }

        public void Dispose()
        {
            Config cfg = m_App.Config;
            m_Client.Close();
            // A test may leave a manual or program run going, so it is stopped before the settings
            // are put back.
            if (cfg.GetRunMode() != RUNMODE.STOP)
            {
                cfg.Stop(STOPCODE.STOPKEY);
            }
            cfg.EnableTCPCompIO(m_bOldEnabled);
            cfg.m_CompIO.ipPort = m_nOldPort;
            RestartServer(m_bOldEnabled);
            m_OldParams.CopyTo(cfg.m_ManModeParams, 0);
            cfg.SetRunTimeParams();
            cfg.m_strActiveProgName = m_strOldActive;
            cfg.m_strRunningProgName = m_strOldRunning;
            if (!m_bCommLogExisted)
            {
                File.Delete(cfg.UserPath + "commlog.txt");
            }
        }

        /// <summary>What the computer I/O setup page does when its settings are saved.</summary>
        private void RestartServer(bool bEnabled)
        {
            CIOManager cio = m_App.Form.m_CIOManager;
            m_App.Run(() =>
            {
                cio.KillServer(COMM_INTERFACE.TCP);
                if (bEnabled)
                {
                    cio.StartServer(COMM_INTERFACE.TCP);
                }
            });
        }

        private string Ask(string command)
        {
            // Each command goes out as one ASCII line ended by CR LF, and the answer is read up to
            // the next line end.
            byte[] line = Encoding.ASCII.GetBytes(command + "\r\n");
            m_Client.GetStream().Write(line, 0, line.Length);
            return m_Reader.ReadLine();
        }

        [Fact]
        public void AComputerReadsAChannelSetsASetpointAndGetsErrorsLogged()
        {
            Config cfg = m_App.Config;
            int errors = cfg.GetNumCIOErrors();

            // The answer to PV? 1 is channel 1's reading with a dot decimal. It is compared within
            // 2 of the config's own value because the two are read at different moments.
            float pv = float.Parse(Ask("PV? 1"), CultureInfo.InvariantCulture);
            Assert.InRange(pv, cfg.GetPV(0) - 2f, cfg.GetPV(0) + 2f);

            Assert.Equal("OK", Ask("SP 1,60"));
            Assert.Equal(60f, cfg.m_ManModeParams[0].newSetPt);
            Assert.Equal(60f, cfg.GetNewSP(0));

            Assert.Equal("ERROR 4,ILLEGAL_CMD", Ask("FLY 1"));
            // The CIO error log holds at most 10 entries, so the count rises by one only until it
            // reaches 10. The newest entry is the last.
            Assert.Equal(Math.Min(errors + 1, 10), cfg.GetNumCIOErrors());
            CIOErrorLogEntry entry = cfg.GetCIOError(cfg.GetNumCIOErrors() - 1);
            Assert.Equal(CIO_ERROR.ILLEGAL_CMD, entry.error);
            Assert.Equal("FLY 1", entry.buffer);
            Assert.Equal(COMM_INTERFACE.TCP, entry.comm_interface);
            // The interface's input buffer still holds the rejected command after the error.
            Assert.Equal("FLY 1", cfg.GetCIOInputBuffer(COMM_INTERFACE.TCP).Trim());
        }

        [Fact]
        public void ManualRunAndStopFollowRemoteCommands()
        {
            Config cfg = m_App.Config;
            Assert.Equal("OK", Ask("SP 1,45"));

            Assert.Equal("OK", Ask("MANRUN"));
            Assert.Equal(RUNMODE.RM, cfg.GetRunMode());
            // The new setpoint reaches the live setpoint only once the run applies it, so the test
            // polls for it.
            Assert.True(AppFixture.WaitFor(() => cfg.GetSP(0) == 45f, 10));
            Assert.Equal("45.0", Ask("SP? 1"));
            Assert.Equal("RM", Ask("MODE?"));
            Assert.Equal("OK", Ask("HOLD"));
            Assert.Equal(RUNMODE.HM, cfg.GetRunMode());
            Assert.Equal("OK", Ask("RESUME"));

            Assert.Equal("OK", Ask("STOP"));

            Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            // A stop sent over the remote line records COMPUTERIO as the stop cause.
            Assert.Equal(STOPCODE.COMPUTERIO, cfg.m_StopCode.stopCode);
            Assert.Equal("STOP", Ask("MODE?"));
        }

        [Fact]
        public void ARemoteSetpointSurvivesLeavingTheManualScreen()
        {
            Config cfg = m_App.Config;
            Assert.Equal("OK", Ask("SP 1,30"));
            // The setpoint is set while the main screen is shown, then set again while the manual
            // screen is open. Leaving that screen with buMain_Click must keep 35, the value sent
            // while it was open.
            m_App.Run(() => AppFixture.Call(m_App.Form, "buManMode_Click", null, EventArgs.Empty));
            Assert.Equal("OK", Ask("SP 1,35"));

            m_App.Run(() => AppFixture.Call(m_App.Form, "buMain_Click", null, EventArgs.Empty));

            Assert.Equal(35f, cfg.m_ManModeParams[0].newSetPt);
            Assert.Equal("OK", Ask("MANRUN"));
            Assert.True(AppFixture.WaitFor(() => cfg.GetSP(0) == 35f, 10));
            Assert.Equal("35.0", Ask("SP? 1"));
        }

        [Fact]
        public void BadArgumentsAreRejectedWithTheirError()
        {
            Config cfg = m_App.Config;
            float before = cfg.m_ManModeParams[0].newSetPt;

            // Each bad argument gets its own error, and none of them changes the stored setpoint.
            // A missing value or a non-number is a syntax error, and channel 9 or PV? 4 names a
            // channel outside the range.
            Assert.Equal("ERROR 6,VAL_HIGH", Ask("SP 1,500"));
            Assert.Equal("ERROR 7,VAL_LOW", Ask("SP 1,-100"));
            Assert.Equal("ERROR 8,ILLEGAL_CHAN", Ask("SP 9,20"));
            Assert.Equal("ERROR 8,ILLEGAL_CHAN", Ask("PV? 4"));
            Assert.Equal("ERROR 9,SYNTAX", Ask("SP 1"));
            Assert.Equal("ERROR 9,SYNTAX", Ask("SP 1,warm"));
            Assert.Equal(before, cfg.m_ManModeParams[0].newSetPt);

            // ERR? reports the last error once; asking again gives 0,NONE, so reading the error
            // clears it.
            Assert.Equal("9,SYNTAX", Ask("ERR?"));
            Assert.Equal("0,NONE", Ask("ERR?"));
        }

        [Fact]
        public void CommandsThatDoNotFitTheModeAreRefused()
        {
            Config cfg = m_App.Config;
            // The program name contains spaces and is sent without its extension. RUN therefore
            // takes the rest of the line, up to an optional comma and start interval, as the name.
            string program = cfg.UserPath + "tests1 remote " + Guid.NewGuid().ToString("N") + ".mzp";
            Profile profile = new Profile();
            profile.AppendInterval();
            profile.CurrentInterval.m_nMinutes = 5;
            profile.CurrentInterval.m_fInitVal[0] = profile.CurrentInterval.m_fFinalVal[0] = 30f;
            Assert.True(profile.Save(program));
            try
            {
                // While stopped, stop, hold and resume are refused. A missing program, or interval
                // 2 of a one-interval program, is refused before any run starts.
                Assert.Equal("ERROR 13,ILLEGAL_STOP", Ask("STOP"));
                Assert.Equal("ERROR 14,ILLEGAL_HOLD", Ask("HOLD"));
                Assert.Equal("ERROR 18,RESUME", Ask("RESUME"));
                Assert.Equal("ERROR 10,ILLEGAL_PROG", Ask("RUN no such program"));
                Assert.Equal("ERROR 11,ILLEGAL_INT", Ask("RUN " + Path.GetFileNameWithoutExtension(program) + ",2"));

                Assert.Equal("OK", Ask("RUN " + Path.GetFileNameWithoutExtension(program)));
                Assert.True(AppFixture.WaitFor(() => cfg.GetRunMode() == RUNMODE.RP, 10), "the remote run did not start");

                // While the program runs, setpoints, a second RUN and MANRUN are refused. STOP is
                // accepted and ends the run at once.
                Assert.Equal("ERROR 16,ILLEGAL_MODE", Ask("SP 1,20"));
                Assert.Equal("ERROR 17,RUN_PGM", Ask("RUN " + Path.GetFileNameWithoutExtension(program)));
                Assert.Equal("ERROR 15,ILLEGAL_MANRUN", Ask("MANRUN"));
                Assert.Equal("OK", Ask("STOP"));
                Assert.Equal(RUNMODE.STOP, cfg.GetRunMode());
            }
            finally
            {
                File.Delete(program);
            }
        }

        [Fact]
        public void CommandsSentTogetherAreAnsweredInTurn()
        {
            Config cfg = m_App.Config;
            // Three commands go out in one write, ended by CR LF, by CR alone and by LF alone.
            // Each of these endings must close a command, and the answers come back in order.
            byte[] both = Encoding.ASCII.GetBytes("MODE?\r\nSP? 1\rPV? 1\n");
            m_Client.GetStream().Write(both, 0, both.Length);

            Assert.Equal("STOP", m_Reader.ReadLine());
            // SP? answers with the number alone, so the expected value is the numeric part of the
            // formatted setpoint without any unit text.
            Assert.Equal(Regex.Match(cfg.FormatData(0, FORMAT.SP), @"-?\d+(\.\d+)?").Value, m_Reader.ReadLine());
            float pv = float.Parse(m_Reader.ReadLine(), CultureInfo.InvariantCulture);
            Assert.InRange(pv, cfg.GetPV(0) - 2f, cfg.GetPV(0) + 2f);
        }

        [Fact]
        public void AClientThatStopsMidLineDoesNotHoldUpTheOthers()
        {
            using (TcpClient other = new TcpClient())
            {
                // A second client on the server's port sends a command with no line end and then
                // goes quiet.
                other.Connect(IPAddress.Loopback, ((IPEndPoint)m_Client.Client.RemoteEndPoint).Port);
                byte[] part = Encoding.ASCII.GetBytes("MODE?");
                other.GetStream().Write(part, 0, part.Length);
                System.Threading.Thread.Sleep(500);

                // The first client must still get its answer while the second client's line stays
                // open.
                Assert.Equal("STOP", Ask("MODE?"));
            }
        }
    }
}
