/*
 * Talks to bus devices over a serial port. `QueryCM` builds a request from an address byte (`CM` +
 * 80) and a command byte, appends a checksum, sends it and reads back the echo and reply one byte
 * at a time through `ReadCM` and `Receive`. It tries up to three times, then checks the reply's
 * checksum and rejects all-zero replies. When `m_bDoDiagnostics` is set, failures bump the
 * counters in `m_TbusDiagnostics` and push entries into a ten-slot history, newest first. In demo
 * mode, replies are built from the `DemoTC` and `DemoAI` arrays instead. `SetCurrentTickTime` and
 * `IncrementTime` advance `m_CtrlTime`. `m_bEcho` is static, so whether an echo is expected is
 * shared by every instance.
 */
using System;
using System.IO.Ports;

using System.Runtime.InteropServices;
using GarsaRex.Progress;

/// <summary>
/// One failure history entry. `numrec` holds the bytes read, -1 when the echo was missing, or -2 on
/// a reply checksum error.
/// </summary>
public struct FailedCommand
{
    public uint cm;
    public uint command;
    public bool ta;
    public System.DateTime time;
    public int numrec;

    /// <summary>
    /// Resets the entry but stamps the current time rather than leaving a default time.
    /// </summary>
    public void Zero()
    {
        cm = 0;
        command = 0;
        numrec = 0;
        ta = false;
        time = System.DateTime.Now;
    }
}

/// <summary>
/// Running counts of bus failures, shown on the T-Bus diagnostics page.
/// </summary>
public struct TBusDiag
{
    public uint nTimeOut;
    public uint nCmndFailed;
    public uint nNoResponses;
    public uint nAvgFailPerHour;
    public uint nBadChkSum;
    public uint nAllZeros;
    public uint nNotOK;
}

/// <summary>
/// Controller clock kept from the tick intervals; ticks are the milliseconds of the current second.
/// </summary>
public struct ControllerTime
{
    public int hours;
    public int minutes;
    public int seconds;
    public float ticks;
}

public class TBusCom : System.IO.Ports.SerialPort
{
    /// <summary>
    /// Sizes `combuff` (plus 10 bytes), so the echo plus reply length must fit within it.
    /// </summary>
    protected const int COMM_BUFF_SIZE = 1024;
    protected const int MAX_FAILED = 10;        // max number of failed commands to keep track

    /// <summary>
    /// Added to TA command numbers in the history, so CM and TA commands share one numbering: TA
    /// command 3 is recorded as 55.
    /// </summary>
    protected const int NUM_CM_COMMANDS = 52;
    protected const int NUM_TA_COMMANDS = 34;
    protected const int MAX_RETRIES = 5;
    protected const int TBUS_BAUD_RATE = 57600;

    // diagnostics counters
    public int m_SecCounter;
    public bool m_bReceivedAsterisk;
    
    
    public bool m_bDoDiagnostics;
    public TBusDiag m_TbusDiagnostics;
    public ProgressWindow m_UpdateProgress;
    public ControllerTime m_CtrlTime;

    /// <summary>
    /// The first exception from the DLL call clears this flag for the life of the object, making
    /// later enable and disable calls do nothing.
    /// </summary>
    private bool Utilities = true;  // assume DLLs are there, and not locked

    [DllImport("utilities.dll")]
    static extern void TBUS_Enable(bool enable);

    void EnableTBUS()
    {
        if (this.Utilities)
        {
            try
            {
                TBUS_Enable(true);
            }
            catch 
            {
                this.Utilities = false;   // File not available/locked
            }
        }
    }

    void DisableTBUS()
    {
        if (this.Utilities)
        {
            try
            {
                TBUS_Enable(false);  // disables T-Bus traffic, so PC can use T-Bus port
            }
            catch
            {
                this.Utilities = false; // File not available/locked
            }
        }
    }

    public int MaxErrors
    {
        get { return MAX_FAILED; }
    }

    /// <summary>
    /// Indexed by address 0-3, and by address minus 16 for 16-19. With diagnostics on, `QueryCM`
    /// refuses any such address whose flag is false.
    /// </summary>
    public bool[] m_bCM = new bool[4];
    public bool[] m_bTA = new bool[4];
    static bool m_bEcho = true;
    public UInt16[] m_iCMCheckSum = new UInt16[4];
    public FailedCommand[] m_FailedCommand = new FailedCommand[MAX_FAILED];
    // These methods are overloads for the base classes, because the base classes only have
    // byte based methods 
    public int Send(byte[] buff, int num)
    {
        // Returns `num` after a full write, or -1 if the port is closed or `Write` throws;
        // `QueryCM` compares the result with `sendsize`.
        if (this.IsOpen)
        {
            try
            {
                this.Write(buff, 0, num);
            }
            catch
            {
                num = -1;
            }
        }
        else
        {
            num = -1;
        }

        return num;
    }

    /// <summary>
    /// Reads at most one byte. A closed port or any exception gives 0, which callers treat as no
    /// more data.
    /// </summary>
    public int Receive(byte[] buff)
    {
        int n;

        if (this.IsOpen)
        {
            try
            {
                n = this.Read(buff, 0, 1);
            }
            catch
            {
                n = 0;  // Nothing received.
            }

        }
        else
        {
            return 0;
        }

        return n;
    }

    System.Random rnd = new System.Random();

    /// <summary>
    /// `sendbuff` bytes 0 and 1 are overwritten, and its last byte receives the checksum. `recbuff`
    /// needs at least 3 bytes because `recbuff[2]` is read. Returns true only for a full reply with
    /// a good checksum that is not all zeros.
    /// </summary>
    public bool QueryCM(byte CM, byte command, byte[] sendbuff, int sendsize, byte[] recbuff, int recsize)
    {
        if (GarsaRex.GlobalMethods.IsDemo()) { return QueryDemoCM(CM, command, sendbuff, sendsize, recbuff, recsize); }

        if (m_bDoDiagnostics)
        {
            if ((CM <= 3 && !m_bCM[CM]) || ((CM >= 16 && CM <= 19) && !m_bTA[CM - 16]))
                return false;
        }

        int numsend = 0;
        int numrec = 0;
        // The address byte is offset by 80: `CM` 0 gives 80, `CM` 16 gives 96.
        sendbuff[0] = (byte)(CM + 80);
        sendbuff[1] = (command);

        AddChecksum(sendbuff, sendsize);

        int nTriesRemaining = 3;

        byte[] combuff;         // temp storage for unprocessed data
        combuff = new byte[COMM_BUFF_SIZE + 10];

        do
        {
            numsend = Send(sendbuff, sendsize);
            numrec = 0;
            if (numsend == sendsize)
            {
                // With the echo off, the expected length is the reply alone. For example, with
                // `sendsize` 5 and `recsize` 10, 15 bytes are expected with the echo and 10
                // without.
                if (!m_bEcho) numsend = 0;
                numrec = ReadCM(recsize + numsend, combuff);
            }
            if (numrec != (recsize + numsend) && m_bDoDiagnostics)
            {
                SetFailedCommand(CM, (byte)command, numrec);

                m_TbusDiagnostics.nCmndFailed++;
                m_TbusDiagnostics.nTimeOut++;
            }
            // Exactly `recsize` bytes while an echo was expected means the device does not echo.
            // Echo is switched off, and since the length test fails the loop retries, now
            // expecting the reply alone.
            if (numrec == recsize && m_bEcho)
            {
                SetFailedCommand(CM, (byte)command, -1); // Echo not found!! (numrec should be 0 here)
                m_bEcho = false;                        // Don't do the echo any more
            }

            nTriesRemaining--;

        } while ((numrec != recsize + numsend) && (nTriesRemaining > 0));

        // `numsend` is 0 or `sendsize` from the last try, so the echo bytes are skipped in the
        // copy.
        if (numrec == (recsize + numsend))
        {
            // Copy the data from the combuffer.  We want to skip the 'Echo' bytes
            for (int i = 0; i < recsize; i++)
                recbuff[i] = combuff[i + numsend];
            if (CheckChecksum(recbuff, recsize))
            {
                if (AllZeros(recbuff, recsize)) { return false; }

                // Byte 2 is a status byte. Addresses 0-3 with command 0 must return 0x55, and 0xff
                // from any address is counted as not OK, yet the call still returns true.
                if ((CM <= 3 && command == 0 && recbuff[2] != 0x55) ||
                    (recbuff[2] == 0xff))
                {
                    m_TbusDiagnostics.nNotOK++;
                }

                return true;
            }
            else
            {
                SetFailedCommand(CM, (byte)command, -2); // Checksum error on received data
                // Expecting the echo again makes the next query re-detect echo behaviour.
                m_bEcho = true;                         // Because commands are different on different controllers

                // Drains stray input before the next query, except after command 51.
                if (command != 51)
                    FlushInputBuffer();
                return false;
            }
        }
        else
        {
            if (m_bDoDiagnostics)
            {
                m_TbusDiagnostics.nNoResponses++;
            }

            return false;
        }
    }

    /// <summary>
    /// Stops at the first empty read or after 20 reads, whichever comes first.
    /// </summary>
    void FlushInputBuffer()
    {
        int nret;
        int nnn = 0;
        byte[] outbuff = new byte[1];
        do
        {
            nret = Receive(outbuff);
            nnn++;
        } while (nret > 0 && nnn < 20);
    }
    /// <summary>
    /// Sums bytes 1 through `sendsize`-2, skipping the address byte, and stores the negation, so
    /// bytes 1 to the end add to 0 modulo 256. For example, 04, 01, 02 sum to 7, giving F9, and 7 +
    /// F9 = 0x100, which wraps to 0.
    /// </summary>
    void AddChecksum(byte[] sendbuff, int sendsize)
    {
        byte sum = 0;

        // Calculate and Add Checksum
        for (int i = 1; i < sendsize - 1; i++)
            sum += sendbuff[i];

        sum = (byte)(-sum);

        sendbuff[sendsize - 1] = sum;
    }


    /// <summary>
    /// A reply is valid when bytes 1 through `recsize`-1, including its trailing checksum, add to 0
    /// modulo 256; byte 0 is not included.
    /// </summary>
    protected bool CheckChecksum(byte[] recbuff, int recsize)
    {
        byte sum = 0;
        bool ret = false;

        // First Check the Checksum
        for (int i = 1; i < recsize; i++)
            sum = (byte)(sum + recbuff[i]);

        if (sum == 0)
            ret = true;

        if (m_bDoDiagnostics && !ret)
        {
            m_TbusDiagnostics.nCmndFailed++;
            m_TbusDiagnostics.nBadChkSum++;
        }

        return ret;
    }

    /// <summary>
    /// A `'*'` arriving as the first byte is dropped and flagged rather than stored; later `'*'`
    /// bytes are kept as data. Reading stops at the expected count or at the first empty read.
    /// </summary>
    protected int ReadCM(int bytes_expected, byte[] buff)
    {
        int bytes_read = 0;
        byte[] local_buff;

        local_buff = new byte[1];

        while ((bytes_read < bytes_expected) && Receive(local_buff) == 1)
        {
            if (bytes_read == 0 && local_buff[0] == '*')
            {
                // skip the 'whatchacallit' character
                m_bReceivedAsterisk = true;
            }
            else
            {
                buff[bytes_read] = local_buff[0];
                bytes_read++;
            }
        }

        return bytes_read;
    }

    /// <summary>
    /// The counter is bumped whether or not diagnostics are on. An all-zero reply passes the
    /// checksum test, so this check runs after it.
    /// </summary>
    protected bool AllZeros(byte[] recbuff, int recsize)
    {
        bool ret = true;

        for (int i = 0; i < recsize; i++)
            if (recbuff[i] != 0x00)
            {
                ret = false;
                break;
            }

        if (ret)
            m_TbusDiagnostics.nAllZeros++;

        return ret;
    }

    /// <summary>
    /// Values carry 8 fractional bits: 6272 / 256 = 24.5.
    /// </summary>
    protected float ConvertFromX256(int value)
    {
        return value / 256.0f;
    }

    /// <summary>
    /// The cast truncates toward zero: 24.51 * 256 = 6274.56, which becomes 6274.
    /// </summary>
    protected int ConvertToX256(float value)
    {
        return ((int)(value * 256));
    }

    // DIAGNOSTICS STUFF
    
    protected void SetFailedCommand(byte cm, byte command, int numrec)
    {
        int i;

        // Shifts entries down one slot, dropping the oldest at index 9 and freeing index 0 for the
        // new one.
        for (i = MAX_FAILED - 1; i >= 1; i--)
            m_FailedCommand[i] = m_FailedCommand[i - 1];

        // Addresses 16 and above are recorded as TA, using address minus 16 and command plus 52.
        if (cm >= 16)
        {
            m_FailedCommand[0].cm = (uint)(cm - 16);
            m_FailedCommand[0].ta = true;
            m_FailedCommand[0].command = (uint)(command + NUM_CM_COMMANDS);
        }
        else
        {
            m_FailedCommand[0].cm = cm;
            m_FailedCommand[0].ta = false;
            m_FailedCommand[0].command = command;
        }

        m_FailedCommand[0].time = System.DateTime.Now;
        m_FailedCommand[0].numrec = numrec;

        float currentTickTime = 0.0f;
        
        try
        {
            currentTickTime = GarsaRex.Program.GetMainForm().m_TickLoop.m_fAllTotal;
        }
        catch
        {
            currentTickTime = 0.0f;
        }

        // For example, a tick total of 112500 gives 112500 * 32 / 1000 / 3600 = 1.0.
        float numHours = currentTickTime * 32.0f / 1000.0f / 3600.0f;

        m_TbusDiagnostics.nAvgFailPerHour = (uint)(m_TbusDiagnostics.nCmndFailed / numHours);
    }

    /// <summary>
    /// `index` is unsigned, so only values above 9 are out of range; those return a placeholder
    /// entry with `cm` and `command` set to 0xff.
    /// </summary>
    public FailedCommand GetFailedCommand(uint index)
    {
        if (index < 0 || index > MAX_FAILED - 1)
        {
            FailedCommand ret = new FailedCommand();

            ret.ta = false;
            ret.time = DateTime.Now;
            ret.cm = 0xff;
            ret.command = 0xff;
            ret.numrec = 0;
            return ret;
        }

        return m_FailedCommand[index];
    }

    protected void InitDiagnostics()
    {
        InitTBusDiagnostics();
    }

    /// <summary>
    /// Clearing the history also stamps each entry with the current time via `Zero`.
    /// </summary>
    public void InitTBusDiagnostics()
    {
        m_TbusDiagnostics.nTimeOut = 0;
        m_TbusDiagnostics.nCmndFailed = 0;
        m_TbusDiagnostics.nNoResponses = 0;
        m_TbusDiagnostics.nAvgFailPerHour = 0;
        m_TbusDiagnostics.nBadChkSum = 0;
        m_TbusDiagnostics.nAllZeros = 0;
        m_TbusDiagnostics.nNotOK = 0;

        for (int i = 0; i < MAX_FAILED; i++)
        {
            m_FailedCommand[i].Zero();
        }
    }

    /// <summary>
    /// Static, so one stored time is shared by all instances. While it is 0, a call only stores the
    /// new value.
    /// </summary>
    static float m_fOldTime = 0;

    /// <summary>
    /// Passes `newTime` itself to `IncrementTime` once an earlier nonzero value has been stored.
    /// </summary>
    public void SetCurrentTickTime(float newTime)
    {

        if (m_fOldTime != 0)
        {
            IncrementTime(newTime);
        }
        m_fOldTime = newTime;
    }

    /// <summary>
    /// A single call carries at most one second: adding 2500 leaves 1500 in `ticks`, and the rest
    /// carries on later calls.
    /// </summary>
    public void IncrementTime(float millis)
    {
        m_CtrlTime.ticks += millis;

        if (m_CtrlTime.ticks >= 1000)
        {
            m_CtrlTime.ticks -= 1000;
            m_CtrlTime.seconds++;

            m_SecCounter++;

            if (m_CtrlTime.seconds >= 60)
            {
                m_CtrlTime.seconds -= 60;
                m_CtrlTime.minutes++;

                if (m_CtrlTime.minutes >= 60)
                {
                    m_CtrlTime.minutes -= 60;
                    m_CtrlTime.hours++;

                    // This way of setting the hours, minutes, and seconds
                    // is done so that the time is updated in the garsarex
                    // immediately when a com2 port is connected.  Before
                    // it would be stuck at midnight until the hour had
                    // gone around.
                    
                    DateTime theTime = DateTime.Now;

                    // On an hour rollover the fields are reset from the PC clock in 12-hour form,
                    // so hours 13-23 become 1-11 while 0 and 12 stay as they are.
                    m_CtrlTime.hours = theTime.Hour;
                    m_CtrlTime.minutes = theTime.Minute;
                    m_CtrlTime.seconds = theTime.Second;

                    if (m_CtrlTime.hours > 12)
                    {
                        m_CtrlTime.hours -= 12;
                    }
                }
            }
        }
    }

    protected void DisableDiagnostics()
    {
        m_bDoDiagnostics = false;
    }

    protected void EnableDiagnostics()
    {
        m_bDoDiagnostics = true;
    }

    /// <summary>
    /// Address 0 fills replies for commands 4, 22 and 23 and returns true for any command. Address
    /// 0x10 returns true without filling a reply, and every other address returns false.
    /// </summary>
    public bool QueryDemoCM(byte CM, byte command, byte[] sendbuff, int sendsize, byte[] recbuff, int recsize)
    {
        bool ret = false;

        recbuff.Initialize();

        if (CM == 0)
        {
            int i;
            int val;
            float fVal;
            int j;

            switch (command)
            {
                case 4:
                    recbuff[1] = 4;
                    recbuff[2] = 0;  // OK
                    // Sign-extends the 16-bit value: bytes FF 00 give 0xFF00, which becomes -256
                    // and converts to -1.0.
                    val = ( ((sendbuff[3] << 8) & 0xff00) + (sendbuff[4] & 0xff)) ;

                    if ((val & 0x8000) != 0) { val |= unchecked((int)0xffff0000); }
                    
                    fVal = ConvertFromX256(val);

                    // The channel is chosen by `sendbuff[2]`, moves 1/200 of its distance toward
                    // 24.5, then adds `fVal` / 75. For example, 25.0 with `fVal` 1.0 becomes
                    // 24.9975 + 0.0133, about 25.0108.
                    DemoTC[sendbuff[2]] -= (float)((DemoTC[sendbuff[2]] - 24.5) / 200.0);
                    DemoTC[sendbuff[2]] += fVal / 75;

                    break;

                case 22:
                    recbuff[1] = 22;
                    recbuff[2] = 0;  // OK

                    // Each channel fills 3 bytes, high byte first, from offset 3i+3: 25.0 * 256 =
                    // 6400 gives 00 19 00. Noise of up to ±0.05 is then added.
                    for (i = 0; i < 8; i++)
                    {
                        // Convert to hex, to add a random noise value.
                        recbuff[i * 3 + 3] = (byte)(((int)(DemoTC[i] * 256) >> 16) & 0xff);
                        recbuff[i * 3 + 4] = (byte)(((int)(DemoTC[i] * 256) >> 8) & 0xff);
                        recbuff[i * 3 + 5] = (byte)(((int)(DemoTC[i] * 256) & 0xff));

                        DemoTC[i] += (float)((rnd.NextDouble() / 10.0) - 0.05);
                    }
                    break;

                case 23:
                    recbuff[1] = 23;
                    recbuff[2] = 0;  // OK

                    for (j = 0; j < 4; j++)
                    {
                        recbuff[j * 3 + 3] = (byte)(((int)(DemoAI[j] * 256) >> 16) & 0xff);
                        recbuff[j * 3 + 4] = (byte)(((int)(DemoAI[j] * 256) >> 8) & 0xff);
                        recbuff[j * 3 + 5] = (byte)(((int)(DemoAI[j] * 256) & 0xff));

                        // Adds noise of up to ±0.5 after each value is packed.
                        DemoAI[j] += (float)(rnd.NextDouble() - 0.5);
                    }

                    break;


            }


            ret = true;
        }
        else if (CM == 0x10)
        {
            ret = true;
        }
        else
            ret = false;

        return ret;
    }

    /// <summary>
    /// These are the starting demo readings, which the demo command handling then changes on each
    /// call.
    /// </summary>
    protected float[] DemoTC = new float[8] { 25.0f, 25.1f, 25.2f, 25.3f, 25.4f, 25.5f, 25.6f, 25.7f };
    protected float[] DemoAI = new float[4] { 10.6342f, 32.4499f, -99.3432f, 104.0001f };
}
