/*
 * Wraps each T-Bus command of the control modules and thermal-alarm boards in a method that packs
 * its arguments high byte first into a frame, sends it through Query and unpacks the reply by data
 * offset. Query and Command are the only way to the bus. Getters ask for a fixed number of reply
 * data bytes and return false when the reply is missing or the command isn't echoed; setters only
 * check that the device answered. CheckTbusDevices fills the presence flags, versions and hardware
 * kinds that IsCMX, IsCM2, IsNewTA and UpdateDevice read, so it must run, as InitCM does, before
 * those reflect the bus. ResetCM and UpdateDevice work as a pair: the reset marks a CM as in its
 * boot loader, and the update sends blocks only to such CMs and then polls the bus again.
 */
using System;
using System.IO;

/// <summary>
/// The T-Bus command set of the control modules (CM 0-3) and thermal-alarm boards (bus address
/// 16-19). Each call builds a frame [address][command][data...][checksum] and sends it through
/// QueryCM; a reply is [address][command][status][data...][checksum], so its data starts at byte
/// 3. A reply that carries data must echo the command in byte 1, otherwise it is not used.
/// </summary>
public class CMInterface : TBusCom
{
    // CM commands (below NUM_CM_COMMANDS); 4, 22 and 23 are the ones the simulated CM answers.
    private const byte CM_PING = 0;
    private const byte CM_GET_VERSION = 1;
    private const byte CM_GET_STATUS = 2;
    private const byte CM_RESET = 3;
    private const byte CM_SET_THROTTLE = 4;
    private const byte CM_SET_AO_DEMANDS = 5;
    private const byte CM_SET_ALARM_DATA = 6;
    private const byte CM_SET_AUX_OUTPUTS = 7;
    private const byte CM_SET_SYS_EVENTS = 8;
    private const byte CM_SET_SYS_ENABLE = 9;
    private const byte CM_SET_RELAY = 10;
    private const byte CM_GET_OUTPUT_CONFIG = 11;
    private const byte CM_SET_OUTPUT_CONFIG = 12;
    private const byte CM_OVERRIDE_OUTPUT = 13;
    private const byte CM_CANCEL_OVERRIDE = 14;
    private const byte CM_GET_OUTPUT_STATUS = 15;
    private const byte CM_GET_INPUT_STATUS = 16;
    private const byte CM_GET_INPUT_CONFIG = 17;
    private const byte CM_SET_INPUT_CONFIG = 18;
    private const byte CM_GET_TC_CONFIG = 19;
    private const byte CM_SET_TC_CONFIG = 20;
    private const byte CM_GET_AI_CONFIG = 21;
    private const byte CM_GET_TC_DATA = 22;
    private const byte CM_GET_AI_DATA = 23;
    private const byte CM_SET_AI_CONFIG = 24;
    private const byte CM_GET_AO_CONFIG = 25;
    private const byte CM_SET_AO_CONFIG = 26;
    private const byte CM_GET_TIP_DATA = 27;
    private const byte CM_GET_TIMEPROP_COUNT = 28;
    private const byte CM_SET_CAL_STATUS = 29;
    private const byte CM_CAL_TC_RTD = 30;
    private const byte CM_CAL_ANALOG_IN = 31;
    private const byte CM_CAL_VF_CONVERTER = 32;
    private const byte CM_SET_AO_CAL = 33;
    /// <summary>
    /// Sent only by UpdateDevice, with a two-byte block number ahead of each block of image data.
    /// </summary>
    private const byte CM_BOOT_DATA = 51;

    // TA commands (below NUM_TA_COMMANDS)
    private const byte TA_PING = 0;
    private const byte TA_GET_VERSION = 1;
    private const byte TA_RESET = 2;
    private const byte TA_GET_ALARM = 3;
    private const byte TA_GET_AA_STATUS = 4;
    private const byte TA_GET_CONFIG = 5;
    private const byte TA_SET_CONFIG = 6;
    private const byte TA_GET_LIMITS = 7;
    private const byte TA_SET_LIMITS = 8;
    private const byte TA_GET_TEMPERATURE = 9;
    private const byte TA_GET_MAX_EXCURSION = 10;
    private const byte TA_GET_AVG_AD = 11;
    private const byte TA_CALIBRATE = 12;
    private const byte TA_INIT_EEPROM = 13;
    private const byte TA_SET_MUTE_RESET = 14;
    private const byte TA_GET_ANALOG_VAL = 15;
    private const byte TA_GET_ANALOG_MAXEX = 16;
    private const byte TA_GET_CFG_CHECKSUM = 17;
    private const byte TA_GET_ANALOG_AVG_AD = 18;
    private const byte TA_GET_ANALOG_LIMITS = 19;
    private const byte TA_SET_ANALOG_LIMITS = 20;
    private const byte TA_GET_ANALOG_SETUP = 21;
    private const byte TA_SET_ANALOG_SETUP = 22;
    private const byte TA_GET_ALARM_CONFIG = 23;
    private const byte TA_SET_ALARM_CONFIG = 24;
    private const byte TA_GET_ANALOG_CONFIG = 25;
    private const byte TA_SET_ANALOG_CONFIG = 26;
    private const byte TA_GET_FUNC_BRD_ID = 27;
    private const byte TA_GET_VIB_SETUP = 28;
    private const byte TA_SET_VIB_SETUP = 29;
    private const byte TA_ANALOG_CAL = 30;
    private const byte TA_BOOT_DATA = 33;

    // Hardware kinds reported in the version reply
    private const byte HW_CMX = 1;
    /// <summary>
    /// IsCM2 also counts a CM2 in its boot loader (HW_CM2_BOOT) as a CM2. ResetCM sets that kind
    /// locally, without asking the device.
    /// </summary>
    private const byte HW_CM2 = 2;
    private const byte HW_CM2_BOOT = 3;

    /// <summary>
    /// TA() adds this to a TA number 0-3, which gives bus addresses 16-19.
    /// </summary>
    private const int TA_ADDRESS = 16;
    /// <summary>
    /// Number of image bytes carried in each boot-data frame; the last block of an image is padded
    /// with zeros to this size.
    /// </summary>
    private const int BOOT_BLOCK = 32;
    /// <summary>
    /// Fixed width of the units text in the TA analog configuration reply and request.
    /// </summary>
    private const int UNITS_LEN = 4;

    /// <summary>
    /// Both counts are recomputed from zero by every CheckTbusDevices.
    /// </summary>
    public int m_NumCM;
    public int m_NumTA;
    /// <summary>
    /// Set true only by CheckTbusDevices, when a CM answers that was absent on the previous poll;
    /// this class never clears it.
    /// </summary>
    public bool[] m_bFoundCM = new bool[4];
    /// <summary>
    /// These arrays are indexed by CM or TA number 0-3. Only a successful reply writes an entry, so
    /// a device that stops answering keeps its last values.
    /// </summary>
    public uint[] m_nCMVersion = new uint[4];
    public uint[] m_TAVersion = new uint[4];
    public byte[] m_chCMConfig = new byte[4];
    public byte[] m_chStdConfig = new byte[4];
    /// <summary>
    /// Stays zero until a version reply arrives. Zero matches none of the HW_ kinds, so IsCMX and
    /// IsCM2 are then false.
    /// </summary>
    private byte[] m_chCMHardware = new byte[4];
    /// <summary>
    /// Zero until a TA version reply arrives with a nonzero hardware byte, which makes IsNewTA
    /// false.
    /// </summary>
    private byte[] m_chTAHardware = new byte[4];

    // Requests from the screens, served by the tick loop
    public bool m_bGetCMData;
    public bool m_bGetTAData;
    public bool m_bSendReset;
    public bool m_bSendDigitalOut;
    public bool m_bSendDigitalIn;
    public bool m_bSendAICalData;
    public bool m_bSendAOCalData;
    public bool m_bSendCalCancel;
    public bool m_bSendAnalogOut;
    public bool m_bSendAnalogIn;
    public bool m_bSendAOInitCal;
    public bool m_bSendThermAlarm;
    public bool m_bSendThermAlarmCal;
    public bool m_bSendAnalogAlarmCal;
    public bool m_bSendEAConfig;
    public bool m_bLoadTADefaults;
    public bool m_bMuteTA;
    public bool m_bResetTA;
    /// <summary>
    /// Bit 1 puts the thermocouples, bit 16 the analog inputs into conversion mode; 0 ends it.
    /// </summary>
    public byte m_bSendConversion;

    #region Frames

    /// <summary>
    /// Sends one command. Returns the reply, or null when the device did not answer or, for a
    /// reply with nData data bytes, did not echo the command.
    /// </summary>
    private byte[] Query(byte dev, byte cmd, int nData, params byte[] data)
    {
        // The buffer is three bytes longer than the data: indexes 0 and 1 come before it and one
        // byte after, the slots the frame layout gives to address, command and checksum. They are
        // left zero here, and data is copied from index 2.
        byte[] tx = new byte[data.Length + 3];
        data.CopyTo(tx, 2);
        // Room for address, command, status, nData data bytes and checksum. For example, nData 6
        // gives 10 bytes, with the data at indexes 3 to 8.
        byte[] rx = new byte[nData + 4];
        // The echo test is skipped when nData is 0, so a command without reply data succeeds on
        // QueryCM's result alone.
        if (!QueryCM(dev, cmd, tx, tx.Length, rx, rx.Length) || (nData > 0 && rx[1] != cmd))
            return null;
        return rx;
    }

    private bool Command(byte dev, byte cmd, params byte[] data)
    {
        // Asks for no reply data, so any answer counts as success and no echo is needed.
        return Query(dev, cmd, 0, data) != null;
    }

    private static byte TA(byte ta)
    {
        // TA number 0-3 becomes bus address 16-19. The byte cast keeps only the low 8 bits if a
        // larger number is passed.
        return (byte)(ta + TA_ADDRESS);
    }

    private static byte[] Cat(params byte[][] parts)
    {
        // The first pass sizes the result and the second copies each part in argument order.
        // Calling it with no parts gives an empty array.
        int n = 0;
        foreach (byte[] p in parts) n += p.Length;
        byte[] all = new byte[n];
        n = 0;
        foreach (byte[] p in parts) { p.CopyTo(all, n); n += p.Length; }
        return all;
    }

    private static byte[] B16(int v)
    {
        // High byte first, with bits above 16 dropped. So 0x1234 gives {0x12, 0x34}, and a short
        // -10 gives {0xFF, 0xF6}.
        return new byte[] { (byte)(v >> 8), (byte)v };
    }

    private static byte[] B32(uint v)
    {
        // High byte first: 0x01020304 gives {1, 2, 3, 4}.
        return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }

    /// <summary>
    /// A value x256 in three bytes, as the CM sends its readings.
    /// </summary>
    private byte[] X24(float f)
    {
        int v = ConvertToX256(f);
        // Keeps the low 24 bits, high byte first, which is the layout F24 reads back.
        return new byte[] { (byte)(v >> 16), (byte)(v >> 8), (byte)v };
    }

    private static int U16(byte[] rx, int n)
    {
        // n counts from the first data byte, so U16(rx, 0) reads rx[3] and rx[4], high first. The
        // result is 0 to 65535; callers cast it to short where the value is signed.
        return (rx[3 + n] << 8) | rx[4 + n];
    }

    private static uint U32(byte[] rx, int n)
    {
        // Four data bytes from data offset n, high byte first.
        return (uint)((rx[3 + n] << 24) | (rx[4 + n] << 16) | (rx[5 + n] << 8) | rx[6 + n]);
    }

    private float F24(byte[] rx, int n)
    {
        int v = (rx[3 + n] << 16) | (rx[4 + n] << 8) | rx[5 + n];
        // Bit 23 is the sign. It is copied into the top byte so a negative 24-bit value stays
        // negative: bytes FF FF 00 give 0xFFFF00, which becomes -256 before ConvertFromX256.
        if ((v & 0x800000) != 0) { v |= unchecked((int)0xff000000); }
        return ConvertFromX256(v);
    }

    #endregion

    #region Bus and devices

    public void InitCM(string strPort)
    {
        PortName = strPort;
        BaudRate = TBUS_BAUD_RATE;
        ReadTimeout = 20;
        WriteTimeout = 100;
        // The port settings are applied before Open. If Open throws, the exception is dropped and
        // the diagnostics setup and device poll still run.
        try
        {
            Open();
        }
        catch
        {
            // No T-Bus port on this machine: only the simulated devices answer.
        }
        // Diagnostics are set up before CheckTbusDevices, which switches them off and on again
        // around the poll.
        InitDiagnostics();
        CheckTbusDevices();
    }

    /// <summary>
    /// Polls every CM and TA address with diagnostics off, so absent devices are asked too.
    /// Newly found CMs are flagged for a full data read, newly found TAs trigger a TA read.
    /// </summary>
    public void CheckTbusDevices()
    {
        DisableDiagnostics();
        m_NumCM = 0;
        m_NumTA = 0;
        for (byte i = 0; i < 4; i++)
        {
            // The previous presence flag is kept so that a CM is marked found only on the change
            // from absent to present.
            bool bWasThere = m_bCM[i];
            m_bCM[i] = Command(i, CM_PING);
            if (m_bCM[i])
            {
                string strVer = "";
                // The version reply also refreshes the hardware kind and configuration bytes that
                // IsCMX, IsCM2 and UpdateDevice read. The text is not kept.
                GetVersion(i, ref strVer);
                m_NumCM++;
                if (!bWasThere)
                    m_bFoundCM[i] = true;
            }

            // The same check for a TA sets m_bGetTAData instead of a per-board flag.
            bWasThere = m_bTA[i];
            m_bTA[i] = Command(TA(i), TA_PING);
            if (m_bTA[i])
            {
                // Three data bytes: a 16-bit version, then the hardware byte at rx[5] that IsNewTA
                // tests. A missing reply leaves both old values in place, but the TA still counts
                // as present.
                byte[] rx = Query(TA(i), TA_GET_VERSION, 3);
                if (rx != null)
                {
                    m_TAVersion[i] = (uint)U16(rx, 0);
                    m_chTAHardware[i] = rx[5];
                }
                m_NumTA++;
                if (!bWasThere)
                    m_bGetTAData = true;
            }
        }
        m_bReceivedAsterisk = false;
        // Diagnostics come back on only after all eight addresses have been asked.
        EnableDiagnostics();
    }

    public bool IsCMX(byte cm)
    {
        return m_chCMHardware[cm] == HW_CMX;
    }

    public bool IsCM2(byte cm)
    {
        return m_chCMHardware[cm] == HW_CM2 || m_chCMHardware[cm] == HW_CM2_BOOT;
    }

    public bool IsCM2InBootloader(byte cm)
    {
        return m_chCMHardware[cm] == HW_CM2_BOOT;
    }

    public bool IsNewTA(byte ta)
    {
        return m_chTAHardware[ta] != 0;
    }

    /// <summary>
    /// Reply: major, minor, revision, hardware kind, CM configuration, standard configuration.
    /// The version is kept as 0x00MMmmrr.
    /// </summary>
    public bool GetVersion(byte cm, ref string strVer)
    {
        byte[] rx = Query(cm, CM_GET_VERSION, 6);
        if (rx == null)
            return false;
        // For example, reply bytes 2, 5, 1 give 0x00020501 and the text "2.5.1".
        m_nCMVersion[cm] = (uint)((rx[3] << 16) | (rx[4] << 8) | rx[5]);
        m_chCMHardware[cm] = rx[6];
        m_chCMConfig[cm] = rx[7];
        m_chStdConfig[cm] = rx[8];
        strVer = string.Format("{0}.{1}.{2}", rx[3], rx[4], rx[5]);
        return true;
    }

    public bool GetCMStatus(byte cm, ref byte fw, ref byte hw, ref byte config, ref ushort status)
    {
        byte[] rx = Query(cm, CM_GET_STATUS, 5);
        if (rx == null)
            return false;
        fw = rx[3];
        hw = rx[4];
        config = rx[5];
        // Status is data bytes 3 and 4 (rx[6], rx[7]), high byte first. Bytes 0 to 2 are firmware,
        // hardware and configuration.
        status = (ushort)U16(rx, 3);
        return true;
    }

    /// <summary>
    /// Restarts a CM in its boot loader, ready for UpdateDevice.
    /// </summary>
    public bool ResetCM(byte cm, bool bClearConfig)
    {
        // One data byte: 1 clears the configuration, 0 keeps it.
        if (!Command(cm, CM_RESET, (byte)(bClearConfig ? 1 : 0)))
            return false;
        // Marked as in the boot loader on acknowledgment alone, so UpdateDevice picks this CM
        // next. The next CheckTbusDevices overwrites the mark from the version reply.
        m_chCMHardware[cm] = HW_CM2_BOOT;
        return true;
    }

    public bool ResetTA(byte ta)
    {
        return Command(TA(ta), TA_RESET);
    }

    /// <summary>
    /// Writes a firmware file in numbered blocks to every CM in its boot loader, or to every TA
    /// that takes updates, then polls the bus again. failed counts the devices that stopped
    /// answering.
    /// </summary>
    public void UpdateDevice(string strFile, bool bTA, out int failed)
    {
        failed = 0;
        byte[] image;
        try
        {
            image = File.ReadAllBytes(strFile);
        }
        catch
        {
            // An unreadable file counts as one failure and returns before any device is written or
            // the bus is polled again.
            failed = 1;
            return;
        }

        for (byte i = 0; i < 4; i++)
        {
            // A CM qualifies only when its hardware kind is the boot loader; a TA only when it is
            // present and reported a nonzero hardware byte.
            if (bTA ? !(m_bTA[i] && IsNewTA(i)) : !IsCM2InBootloader(i))
                continue;

            // Blocks are numbered from 0 in steps of BOOT_BLOCK bytes. A 70-byte image sends
            // blocks 0, 1 and 2; an empty image sends none but still triggers the poll.
            for (int block = 0; block * BOOT_BLOCK < image.Length; block++)
            {
                byte[] data = new byte[BOOT_BLOCK];
                // The last block is zero-padded: for 70 bytes, block 2 copies 6 bytes and leaves
                // 26 zeros.
                Array.Copy(image, block * BOOT_BLOCK, data, 0, Math.Min(BOOT_BLOCK, image.Length - block * BOOT_BLOCK));
                // Each frame is the two-byte block number followed by 32 image bytes. B16 keeps
                // only the low 16 bits, so block numbers wrap after 65535.
                if (!(bTA ? Command(TA(i), TA_BOOT_DATA, Cat(B16(block), data)) : Command(i, CM_BOOT_DATA, Cat(B16(block), data))))
                {
                    failed++;
                    // A failed block stops only this device; the outer loop goes on to the next
                    // address.
                    break;
                }
                // Progress is stepped to the index of the block just sent, counted from 0 again
                // for each device.
                if (m_UpdateProgress != null)
                    m_UpdateProgress.StepTo(block);
            }
        }

        // Polling again refreshes presence, versions and hardware kinds, including the boot-loader
        // marks that ResetCM set.
        CheckTbusDevices();
    }

    #endregion

    #region CM outputs

    /// <summary>
    /// Writes one channel's throttle in percent, x256 in two bytes.
    /// </summary>
    public bool SetThrottle(byte cm, byte chan, float throttle)
    {
        // The channel byte goes first, followed by the low 16 bits of the x256 value.
        return Command(cm, CM_SET_THROTTLE, Cat(new byte[] { chan }, B16(ConvertToX256(throttle))));
    }

    public bool SetAnalogOutDemands(byte cm, ushort demand1, ushort demand2)
    {
        return Command(cm, CM_SET_AO_DEMANDS, Cat(B16(demand1), B16(demand2)));
    }

    public bool SetAlarmData(byte cm, byte chan, byte status)
    {
        return Command(cm, CM_SET_ALARM_DATA, chan, status);
    }

    public bool SetAuxOutputs(byte cm, byte aux1, byte aux2)
    {
        return Command(cm, CM_SET_AUX_OUTPUTS, aux1, aux2);
    }

    public bool SetSystemEvents(byte cm, byte[] events)
    {
        // Only entries 0 and 1 are sent, so the array needs at least two; SetSystemEnable below
        // has the same rule.
        return Command(cm, CM_SET_SYS_EVENTS, events[0], events[1]);
    }

    public bool SetSystemEnable(byte cm, byte[] enables)
    {
        return Command(cm, CM_SET_SYS_ENABLE, enables[0], enables[1]);
    }

    public bool SetRelay(byte cm, bool bOn)
    {
        return Command(cm, CM_SET_RELAY, (byte)(bOn ? 1 : 0));
    }

    public bool GetOutputConfig(byte cm, int output, ref uint config)
    {
        // The output number is cast to one byte. The four reply data bytes are read high byte
        // first.
        byte[] rx = Query(cm, CM_GET_OUTPUT_CONFIG, 4, (byte)output);
        if (rx == null)
            return false;
        config = U32(rx, 0);
        return true;
    }

    public bool SetOutputConfig(byte cm, int output, uint config)
    {
        return Command(cm, CM_SET_OUTPUT_CONFIG, Cat(new byte[] { (byte)output }, B32(config)));
    }

    public bool OverrideOutput(byte cm, int output, bool bOn)
    {
        return Command(cm, CM_OVERRIDE_OUTPUT, (byte)output, (byte)(bOn ? 1 : 0));
    }

    public bool CancelOverride(byte cm, int output)
    {
        return Command(cm, CM_CANCEL_OVERRIDE, (byte)output);
    }

    /// <summary>
    /// One bit per output, output 1 in bit 0.
    /// </summary>
    public bool GetOutputStatus(byte cm, ref int status)
    {
        byte[] rx = Query(cm, CM_GET_OUTPUT_STATUS, 3);
        if (rx == null)
            return false;
        // Unlike the other readers, this one is low byte first. Reply bytes 0x05, 0x00, 0x01 give
        // 0x010005, which means outputs 1, 3 and 17 are on.
        status = rx[3] | (rx[4] << 8) | (rx[5] << 16);
        return true;
    }

    public bool GetTimePropOutputCounter(byte cm, byte output, ref byte count)
    {
        // The output number is sent, and the single reply data byte is the count.
        byte[] rx = Query(cm, CM_GET_TIMEPROP_COUNT, 1, output);
        if (rx == null)
            return false;
        count = rx[3];
        return true;
    }

    public bool GetAnalogOutConfig(byte cm, ref byte type1, ref byte type2)
    {
        byte[] rx = Query(cm, CM_GET_AO_CONFIG, 2);
        if (rx == null)
            return false;
        type1 = rx[3];
        type2 = rx[4];
        return true;
    }

    public bool SetAnalogOutConfig(byte cm, byte type1, byte type2)
    {
        return Command(cm, CM_SET_AO_CONFIG, type1, type2);
    }

    #endregion

    #region CM inputs

    /// <summary>
    /// The eight thermocouples, three bytes each, value x256.
    /// </summary>
    public bool GetTCData(byte cm, float[] data, int offset)
    {
        byte[] rx = Query(cm, CM_GET_TC_DATA, 24);
        if (rx == null)
            return false;
        // data needs at least offset + 8 elements. Reading i starts at data byte 3i.
        for (int i = 0; i < 8; i++)
            data[offset + i] = F24(rx, i * 3);
        return true;
    }

    /// <summary>
    /// The four analog inputs, three bytes each, value x256.
    /// </summary>
    public bool GetAnalogInputData(byte cm, float[] data, int offset)
    {
        byte[] rx = Query(cm, CM_GET_AI_DATA, 12);
        if (rx == null)
            return false;
        // data needs at least offset + 4 elements.
        for (int i = 0; i < 4; i++)
            data[offset + i] = F24(rx, i * 3);
        return true;
    }

    public bool GetInputStatus(byte cm, byte[] status)
    {
        // The reply size follows status.Length. An empty array asks for no data, so the echo check
        // is skipped and the call only tests that the CM answered.
        byte[] rx = Query(cm, CM_GET_INPUT_STATUS, status.Length);
        if (rx == null)
            return false;
        Array.Copy(rx, 3, status, 0, status.Length);
        return true;
    }

    public bool GetInputConfig(byte cm, ref byte config)
    {
        byte[] rx = Query(cm, CM_GET_INPUT_CONFIG, 1);
        if (rx == null)
            return false;
        config = rx[3];
        return true;
    }

    public bool SetInputConfig(byte cm, byte config)
    {
        return Command(cm, CM_SET_INPUT_CONFIG, config);
    }

    public bool GetTCInputConfig(byte cm, byte input, ref byte type)
    {
        byte[] rx = Query(cm, CM_GET_TC_CONFIG, 1, input);
        if (rx == null)
            return false;
        type = rx[3];
        return true;
    }

    public bool SetTCInputConfig(byte cm, byte input, byte type)
    {
        return Command(cm, CM_SET_TC_CONFIG, input, type);
    }

    public bool GetAnalogInputConfig(byte cm, byte input, ref byte type, ref short low, ref short high)
    {
        byte[] rx = Query(cm, CM_GET_AI_CONFIG, 5, input);
        if (rx == null)
            return false;
        type = rx[3];
        // The limits are data bytes 1-2 and 3-4, cast to short, so 0xFFF6 reads as -10.
        low = (short)U16(rx, 1);
        high = (short)U16(rx, 3);
        return true;
    }

    public bool SetAnalogInputConfig(byte cm, byte input, byte type, short low, short high)
    {
        // The shorts widen with their sign to int and B16 keeps 16 bits, so -10 goes out as
        // 0xFFF6, the same value GetAnalogInputConfig reads back.
        return Command(cm, CM_SET_AI_CONFIG, Cat(new byte[] { input, type }, B16(low), B16(high)));
    }

    /// <summary>
    /// Raw transducer readings of one group: eight 16-bit values.
    /// </summary>
    public bool GetTipData(byte cm, byte group, ushort[] data)
    {
        byte[] rx = Query(cm, CM_GET_TIP_DATA, 16, group);
        if (rx == null)
            return false;
        // data needs at least eight elements. The values are unsigned, 0 to 65535.
        for (int i = 0; i < 8; i++)
            data[i] = (ushort)U16(rx, i * 2);
        return true;
    }

    #endregion

    #region CM calibration

    /// <summary>
    /// tc and ain select the thermocouple and analog inputs put into calibration (or, with 255,
    /// conversion) state; 0 and 0 end it.
    /// </summary>
    public bool SetCalibrationStatus(byte cm, byte tc, byte ain)
    {
        return Command(cm, CM_SET_CAL_STATUS, tc, ain);
    }

    /// <summary>
    /// point: 85 starts, 0 takes the zero point and 255 the span point at the given temperature.
    /// </summary>
    public bool CalibrateTC_RTD(byte cm, byte point, float temp)
    {
        // The point byte goes first, then the temperature in the three-byte x256 form.
        return Command(cm, CM_CAL_TC_RTD, Cat(new byte[] { point }, X24(temp)));
    }

    public bool CalibrateAnalogIn(byte cm, byte point, ref int counts)
    {
        byte[] rx = Query(cm, CM_CAL_ANALOG_IN, 2, point);
        if (rx == null)
            return false;
        // Counts are signed 16-bit, so 0x8000 reads as -32768.
        counts = (short)U16(rx, 0);
        return true;
    }

    public bool CalibrateVFConverter(byte cm)
    {
        return Command(cm, CM_CAL_VF_CONVERTER);
    }

    public bool SetAnalogOutputCal(byte cm, byte point)
    {
        return Command(cm, CM_SET_AO_CAL, point);
    }

    #endregion

    #region Thermal alarm boards

    public bool TAGetAlarm(byte ta, ref byte status, ref byte flags)
    {
        byte[] rx = Query(TA(ta), TA_GET_ALARM, 2);
        if (rx == null)
            return false;
        status = rx[3];
        flags = rx[4];
        return true;
    }

    public bool TAGetAAStatus(byte ta, ref byte status, ref byte flags)
    {
        byte[] rx = Query(TA(ta), TA_GET_AA_STATUS, 2);
        if (rx == null)
            return false;
        status = rx[3];
        flags = rx[4];
        return true;
    }

    public bool TAGetConfig(byte ta, ref byte deg, ref byte beep, ref byte muteTime, ref byte warningBand, ref byte nuisanceTime, ref byte resetMode)
    {
        byte[] rx = Query(TA(ta), TA_GET_CONFIG, 6);
        if (rx == null)
            return false;
        deg = rx[3];
        beep = rx[4];
        muteTime = rx[5];
        warningBand = rx[6];
        nuisanceTime = rx[7];
        resetMode = rx[8];
        return true;
    }

    public bool TASetConfig(byte ta, byte deg, byte beep, byte muteTime, byte warningBand, byte nuisanceTime, byte resetMode)
    {
        return Command(TA(ta), TA_SET_CONFIG, deg, beep, muteTime, warningBand, nuisanceTime, resetMode);
    }

    public bool TAGetLimits(byte ta, ref int high, ref int low)
    {
        byte[] rx = Query(TA(ta), TA_GET_LIMITS, 4);
        if (rx == null)
            return false;
        // The high limit comes first in the reply and the low second, both signed. TASetLimits
        // writes them in the same order.
        high = (short)U16(rx, 0);
        low = (short)U16(rx, 2);
        return true;
    }

    public bool TASetLimits(byte ta, int high, int low)
    {
        return Command(TA(ta), TA_SET_LIMITS, Cat(B16(high), B16(low)));
    }

    public bool TAGetTemperature(byte ta, ref int temp)
    {
        byte[] rx = Query(TA(ta), TA_GET_TEMPERATURE, 2);
        if (rx == null)
            return false;
        temp = (short)U16(rx, 0);
        return true;
    }

    public bool TAGetMaxExcursion(byte ta, ref int time)
    {
        byte[] rx = Query(TA(ta), TA_GET_MAX_EXCURSION, 2);
        if (rx == null)
            return false;
        // Unsigned, 0 to 65535, unlike the signed temperature.
        time = U16(rx, 0);
        return true;
    }

    public bool TAGetAvgAD(byte ta, ref uint avg)
    {
        byte[] rx = Query(TA(ta), TA_GET_AVG_AD, 2);
        if (rx == null)
            return false;
        avg = (uint)U16(rx, 0);
        return true;
    }

    /// <summary>
    /// Calibrates the thermocouple of TA ta: the zero point, or with bSpan the span point.
    /// </summary>
    public bool TACalibration(byte ta, bool bSpan)
    {
        return Command(TA(ta), TA_CALIBRATE, (byte)(bSpan ? 1 : 0));
    }

    public bool TAInitEEPROM(byte ta)
    {
        return Command(TA(ta), TA_INIT_EEPROM);
    }

    public bool TASetMuteResetStatus(byte ta, byte mute, byte reset)
    {
        return Command(TA(ta), TA_SET_MUTE_RESET, mute, reset);
    }

    public bool TAGetAnalogVal(byte ta, ref float value, bool bIgnoreAlarms)
    {
        // One request byte: 1 with bIgnoreAlarms, otherwise 0.
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_VAL, 3, (byte)(bIgnoreAlarms ? 1 : 0));
        if (rx == null)
            return false;
        value = F24(rx, 0);
        return true;
    }

    public bool TAGetAnalogMaxEx(byte ta, ref float value)
    {
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_MAXEX, 3);
        if (rx == null)
            return false;
        value = F24(rx, 0);
        return true;
    }

    public bool TAGetCfgChecksum(byte ta, ref uint checksum)
    {
        byte[] rx = Query(TA(ta), TA_GET_CFG_CHECKSUM, 2);
        if (rx == null)
            return false;
        checksum = (uint)U16(rx, 0);
        return true;
    }

    public bool TAGetAnalogAvgAD(byte ta, ref short avg)
    {
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_AVG_AD, 2);
        if (rx == null)
            return false;
        avg = (short)U16(rx, 0);
        return true;
    }

    public bool TAGetAnalogLimits(byte ta, ref float high, ref float low)
    {
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_LIMITS, 6);
        if (rx == null)
            return false;
        // High is at data bytes 0-2 and low at 3-5, the order TASetAnalogLimits writes.
        high = F24(rx, 0);
        low = F24(rx, 3);
        return true;
    }

    public bool TASetAnalogLimits(byte ta, float high, float low)
    {
        return Command(TA(ta), TA_SET_ANALOG_LIMITS, Cat(X24(high), X24(low)));
    }

    public bool TAGetAnalogSetup(byte ta, ref float warnBand, ref byte alarmDelay)
    {
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_SETUP, 4);
        if (rx == null)
            return false;
        // Four data bytes: the band in the first three and the delay in data byte 3 (rx[6]).
        // TASetAnalogSetup uses the same layout.
        warnBand = F24(rx, 0);
        alarmDelay = rx[6];
        return true;
    }

    public bool TASetAnalogSetup(byte ta, float warnBand, byte alarmDelay)
    {
        return Command(TA(ta), TA_SET_ANALOG_SETUP, Cat(X24(warnBand), new byte[] { alarmDelay }));
    }

    public bool TAGetAlarmConfig(byte ta, ref byte config)
    {
        byte[] rx = Query(TA(ta), TA_GET_ALARM_CONFIG, 1);
        if (rx == null)
            return false;
        config = rx[3];
        return true;
    }

    public bool TASetAlarmConfig(byte ta, byte config)
    {
        return Command(TA(ta), TA_SET_ALARM_CONFIG, config);
    }

    /// <summary>
    /// Type, the units text in UNITS_LEN characters, and the low and high program limits.
    /// </summary>
    public bool TAGetAnalogConfig(byte ta, ref byte type, ref string units, ref float low, ref float high)
    {
        // Eleven data bytes: type at 0, units at 1-4, low at 5-7, high at 8-10.
        byte[] rx = Query(TA(ta), TA_GET_ANALOG_CONFIG, 1 + UNITS_LEN + 6);
        if (rx == null)
            return false;
        type = rx[3];
        // Trailing NUL and space padding is removed from the units text.
        units = System.Text.Encoding.ASCII.GetString(rx, 4, UNITS_LEN).TrimEnd('\0', ' ');
        low = F24(rx, 1 + UNITS_LEN);
        high = F24(rx, 4 + UNITS_LEN);
        return true;
    }

    public bool TASetAnalogConfig(byte ta, byte type, string units, float low, float high)
    {
        byte[] text = new byte[UNITS_LEN];
        // Units are cut to UNITS_LEN characters and shorter text is padded with zero bytes. Null
        // counts as no text, and characters outside ASCII are encoded as '?'.
        System.Text.Encoding.ASCII.GetBytes(units ?? "", 0, Math.Min(UNITS_LEN, (units ?? "").Length), text, 0);
        return Command(TA(ta), TA_SET_ANALOG_CONFIG, Cat(new byte[] { type }, text, X24(low), X24(high)));
    }

    public bool TAGetFuncBrdID(byte ta, ref byte id)
    {
        byte[] rx = Query(TA(ta), TA_GET_FUNC_BRD_ID, 1);
        if (rx == null)
            return false;
        id = rx[3];
        return true;
    }

    public bool TAGetVibSetup(byte ta, ref float accelSens, ref byte maxFreq)
    {
        byte[] rx = Query(TA(ta), TA_GET_VIB_SETUP, 4);
        if (rx == null)
            return false;
        accelSens = F24(rx, 0);
        // The same layout as the analog setup: three bytes of sensitivity, then the frequency byte
        // in data byte 3.
        maxFreq = rx[6];
        return true;
    }

    public bool TASetVibSetup(byte ta, float accelSens, byte maxFreq)
    {
        return Command(TA(ta), TA_SET_VIB_SETUP, Cat(X24(accelSens), new byte[] { maxFreq }));
    }

    /// <summary>
    /// Calibrates the analog monitoring input of TA ta; action selects the point.
    /// </summary>
    public bool TAAnalogCal(byte ta, byte action, float value)
    {
        // The action byte goes first, then the value in the three-byte x256 form.
        return Command(TA(ta), TA_ANALOG_CAL, Cat(new byte[] { action }, X24(value)));
    }

    #endregion
}
