/*
 * Runs a self-timing control loop. Exec opens the bus interface on the configured port,
 * initializes the HUD and the program executor, starts the buzzer thread, then repeats until
 * m_KillLoop is set. On each pass it measures the milliseconds since the previous pass and keeps
 * running and windowed min/max/average figures. Every 32 passes it retunes the sleep so passes
 * average 31.25 ms. It then hands the elapsed time to the bus, calls CheckForDeviceUpdates, Tick
 * and ExecuteProgram, and sleeps. The bool properties read and write flags on the CMInterface
 * object directly, so they hold no state of their own.
 */
using System;
using System.Threading;

public partial class TickLoop
{
    private const float MAXTHROTTLE = 100.0F;
    public const uint MIN_HS_CPSR_TIMEOUT_VRSN = 0x00010600;
    public GarsaRex.HeadsUpDisplay m_HUD;
    public int m_iDelay = 20;
    /// <summary>
    /// The running extremes start at values the first measured diff will replace, so both are set
    /// on the first pass.
    /// </summary>
    public int m_nTotalMaxDiff = -100000;
    public int m_nTotalMinDiff = 1000000;
    public int m_nTotalMaxTick = -1;
    public int m_nTotalMinTick = -1;
    public int m_nMaxTick = -1;
    public int m_nMinTick = -1;
    public int m_setpointChange;

    private int m_iOpModeInputDelay = 5;
    private int m_iSol;
    private short m_iCalAOIdx = 1;
    private bool m_iConvertChanRunning = false;

    private const int OPEN_INPUT = 1000;

    public GarsaRex.DataLogger DataLog;

	public JalreRo.Config m_JalreRo = new JalreRo.Config();

	private CMInterface m_TBus;

    public ManualResetEvent m_KillLoop;
    public ManualResetEvent SendAICalDataEvent = new ManualResetEvent(false);
    public ManualResetEvent SendAOCalDataEvent = new ManualResetEvent(false);

    #region TA_Loop
    
    private bool m_bUseNewHumMachControl = false;

    public ManualResetEvent ResetCMForUpdate = new ManualResetEvent(false); // reset the cm's
    public ManualResetEvent UpdateCM = new ManualResetEvent(false); // update the cm's
    public ManualResetEvent DoneUpdatingCM = new ManualResetEvent(false); // we're done updating the cm's

    public ManualResetEvent ResetTAForUpdate = new ManualResetEvent(false); // reset the TA's
    public ManualResetEvent UpdateTA = new ManualResetEvent(false); // update the TA's
    public ManualResetEvent DoneUpdatingTA = new ManualResetEvent(false); // we're done updating the TA's

    #endregion

    public float m_fAvgTick;
    public float m_fAllAvg;

    public bool m_bResetAvg = false;
    public float m_fAllTotal;

    public int m_nMinDiff;
    public int m_nMaxDiff;

    /// <summary>
    /// Like the other Send, TA and data properties, this passes straight through to the flag on
    /// m_TBus; the constructor creates m_TBus, so these never see it null.
    /// </summary>
    public bool SendReset
    {
	get{ return m_TBus.m_bSendReset; }
	set{ m_TBus.m_bSendReset = value; }
    }

    public bool SendDigitalOut
    {
	get{ return m_TBus.m_bSendDigitalOut; }
	set{ m_TBus.m_bSendDigitalOut = value; }
    }

    public bool SendDigitalIn
    {
	get{ return m_TBus.m_bSendDigitalIn; }
	set{ m_TBus.m_bSendDigitalIn = value; }
    }

    public bool SendAICalData
    {
	get{ return m_TBus.m_bSendAICalData; }
	set{ m_TBus.m_bSendAICalData = value; }
    }

    public bool SendAOCalData
    {
	get{ return m_TBus.m_bSendAOCalData; }
	set{ m_TBus.m_bSendAOCalData = value; }
    }

    public bool SendCalCancel
    {
	get{ return m_TBus.m_bSendCalCancel; }
	set{ m_TBus.m_bSendCalCancel = value; }
    }

    public bool SendAnalogOut
    {
	get{ return m_TBus.m_bSendAnalogOut; }
	set{ m_TBus.m_bSendAnalogOut = value; }
    }

    public bool SendAnalogIn
    {
	get{ return m_TBus.m_bSendAnalogIn; }
	set{ m_TBus.m_bSendAnalogIn = value; }
    }

    public bool SendAOInitCal
    {
	get{ return m_TBus.m_bSendAOInitCal; }
	set{ m_TBus.m_bSendAOInitCal = value; }
    }

    public bool SendThermAlarm
    {
	get{ return m_TBus.m_bSendThermAlarm; }
	set{ m_TBus.m_bSendThermAlarm = value; }
    }

    public bool SendThermAlarmCal
    {
	get{ return m_TBus.m_bSendThermAlarmCal; }
	set{ m_TBus.m_bSendThermAlarmCal = value; }
    }

    public bool SendAnalogAlarmCal
    {
	get{ return m_TBus.m_bSendAnalogAlarmCal; }
	set{ m_TBus.m_bSendAnalogAlarmCal = value; }
    }

    public string m_strUpdatePath = "";

    public ManualResetEvent SendThermAlarmCalEvent = new ManualResetEvent(false);
    public ManualResetEvent SendAnalogAlarmCalEvent = new ManualResetEvent(false);

    public int m_iUpdateFailed;

    /// <summary>
    /// Write-only; it sets the local flag, which starts true.
    /// </summary>
    public bool SendHUDOptions
    {
	set{ m_bSendHUDOptions = value; }
    }

    private bool m_bSendHUDOptions = true;
    
    public bool m_bClearConfigOnUpdate = false;

    #region TA_Loop
    public bool LoadTADefaults
    {
        get { return m_TBus.m_bLoadTADefaults; }
        set { m_TBus.m_bLoadTADefaults = value; }
    }

    public bool MuteTA
    {
        get { return m_TBus.m_bMuteTA; }
        set { m_TBus.m_bMuteTA = value; }
    }

    public bool ResetTA
    {
        get { return m_TBus.m_bResetTA; }
        set { m_TBus.m_bResetTA = value; }
    }
    public bool SendEAConfig
    {
        get { return m_TBus.m_bSendEAConfig; }
        set { m_TBus.m_bSendEAConfig = value; }
    }

    public bool GetTAData
    {
        get { return m_TBus.m_bGetTAData; }
        set { m_TBus.m_bGetTAData = value; }
    }

    public bool GetCMData
    {
        get { return m_TBus.m_bGetCMData; }
        set { m_TBus.m_bGetCMData = value; }
    }
    #endregion

    public CMInterface TBus
    {
        get { return m_TBus;  }
    }

    public ManualResetEvent GetTADataEvent = new ManualResetEvent(false);
    public ManualResetEvent GetCMDataEvent = new ManualResetEvent(false);

    public GarsaRex.BuzzerService m_Buzzer = new GarsaRex.BuzzerService();

    public GarsaRex.Programming.ProgramExecute m_ProgramExecute;

    /// <summary>
    /// DataLog and the HUD share m_JalreRo by reference. The bus object is created here but not
    /// opened; Exec opens it.
    /// </summary>
    public TickLoop()
	{
		DataLog = new GarsaRex.DataLogger(ref m_JalreRo);

        m_TBus = new CMInterface();
        m_HUD = new GarsaRex.HeadsUpDisplay(ref m_JalreRo);
	}

    const byte XDCR_OK = 0;
    const byte XDCR_TRIP = 1;
    const byte XDCR_TRIPDLY = 2;

    /// <summary>
    /// True when the refrigeration on-delay for cm is nonzero, or when the hs cpsr on-delay is
    /// nonzero and xdcr equals XDCR_OK.
    /// </summary>
    bool OnDelay(byte cm, byte xdcr)
    {
        return ((m_JalreRo.m_hsCpsrOnDelay[cm] != 0 && xdcr == XDCR_OK) || m_JalreRo.m_nRefrigOnDelay[cm] != 0);
    }

    int xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;

    public void Exec()
    {
	    m_TBus.InitCM(m_JalreRo.m_strTBusPort);
	    // The kill event is created here, so setting it before Exec starts has no effect on this
	    // run.
	    m_KillLoop = new ManualResetEvent(false);

        m_HUD.Init();
        m_ProgramExecute = new GarsaRex.Programming.ProgramExecute(m_JalreRo, m_TBus);

        int nBeginTick = Environment.TickCount;
        int nEndTick;
        int nCounter = 0;
        int nTicks = 0;
        // fDelay is local and seeded from m_iDelay. A value written to m_iDelay while running is
        // overwritten at the next 32-pass boundary.
        float fDelay = m_iDelay;	// 20 millisecond delay


        float fTotal = 0;

        m_JalreRo.SetRunTimeParams();

        m_Buzzer.StartThread();

        // These are per-window extremes. They are published to m_nMinDiff/m_nMaxDiff and reset
        // every 32 passes; the tick markers carry over until a new extreme appears.
        int minTickDiff = 1000000;
        int maxTickDiff = -100000;
        int minTickCount = -1;
        int maxTickCount = -1;

	    // WaitOne with a zero timeout only polls the event, so the loop never blocks here.
	    while (!m_KillLoop.WaitOne(0, false))
	    {
            // nCounter is 0 only on the first pass and right after each 32-pass window, so a port
            // change is picked up at most once per window.
            if (nCounter == 0 && m_TBus.PortName != m_JalreRo.m_strTBusPort)
            {
                m_TBus.Close();

                m_TBus.InitCM(m_JalreRo.m_strTBusPort);
            }

            nEndTick = Environment.TickCount;
            // nBeginTick is set to the previous nEndTick, so diff covers a whole pass including
            // its sleep. In the default unchecked context the int subtraction stays correct across
            // TickCount wraparound.
            int diff = nEndTick - nBeginTick;

            if (diff > m_nTotalMaxDiff)
            {
                m_nTotalMaxDiff = diff;
                m_nTotalMaxTick = m_nTick;
            }

            if (diff > maxTickDiff)
            {
                maxTickDiff = diff;
                maxTickCount = m_nTick;
            }

            if (diff < m_nTotalMinDiff)
            {
                m_nTotalMinDiff = diff;
                m_nTotalMinTick = m_nTick;
            }

            if (diff < minTickDiff)
            {
                minTickDiff = diff;
                minTickCount = m_nTick;
            }

            // The reset runs after this pass has been compared against the totals. The next pass
            // therefore sets new totals, and the average restarts with this pass: nTicks becomes 1
            // and the total becomes diff.
            if (m_bResetAvg)
            {
                nTicks = 0;
                m_fAllTotal = 0;
                m_nTotalMaxDiff = -100000;
                m_nTotalMinDiff = 1000000;
                m_bResetAvg = false;
            }

            fTotal += diff;
            m_fAllTotal += diff;
            nCounter++;
            nTicks++;
            // nTicks is incremented just above, so the divisor is never zero.
            m_fAllAvg = (float)m_fAllTotal / (float)nTicks;

            if (nCounter % 32 == 0)
            {
                m_fAvgTick = fTotal / nCounter;

                // Retunes the sleep toward a 31.25 ms period. For example, a window average of
                // 33.25 moves fDelay from 20 to 18, and an average of 29.25 moves it to 22.
                fDelay += 31.25f - m_fAvgTick;

                // The clamp keeps the value passed to Thread.Sleep from going negative when passes
                // run longer than 31.25 ms even without sleeping.
                if (fDelay < 0)
                {
                    fDelay = 0;
                }

                m_iDelay = (int)Math.Round(fDelay);

                fTotal = 0;
                nCounter = 0;

                m_nMinDiff = minTickDiff;
                m_nMaxDiff = maxTickDiff;

                minTickDiff = 1000000;
                maxTickDiff = -100000;

                m_nMaxTick = maxTickCount;
                m_nMinTick = minTickCount;
            }
		
            // The bus receives this pass's elapsed time before the device update check, Tick and
            // program execution run.
            m_TBus.SetCurrentTickTime(diff);
            CheckForDeviceUpdates();

            Tick();

            m_ProgramExecute.ExecuteProgram();

            Thread.Sleep(m_iDelay);

            nBeginTick = nEndTick;
	    }

	    // The bus and HUD are closed only after the kill event ends the loop.
	    m_TBus.Close();

        m_HUD.Close();
    }
}
