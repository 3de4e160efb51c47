using System;
using System.Windows.Forms;
using System.Text;




using GarsaRex;
using GarsaRex.ComputerIO;
using GarsaRex.Globalization;

namespace JalreRo
{
    public partial class Config
    {
        /// <summary>
        /// Returns true on every path. It either runs the full start sequence and returns early, or
        /// applies one of the lighter transitions further down and then saves.
        /// </summary>
        public bool Run(RUNMODE mode, RUNCAUSE type)
        {
            bool boRv=true;

            // Raised whenever the requested mode differs from the current one, before any branch
            // decides whether or how the change is applied.
            if (mode != this.m_Mode)
            {
                SetSRQStatus(GarsaRex.ComputerIO.SRQ_STATUS.STATE_CHANGE);
            }
            

            // Full start path. It is entered when stopped, or when RP is requested and the current
            // mode is not RP. The inner test then rejects PRE_RP and STOP targets and any case
            // where HP is the current or the requested mode. Example: m_Mode = HP and mode = RP
            // passes the outer test but fails the inner one, so control reaches the resume-from-HP
            // branch below.
            if (m_Mode == RUNMODE.STOP || (mode == RUNMODE.RP && m_Mode != RUNMODE.RP))
            {
                if ((mode != RUNMODE.PRE_RP) && (mode != RUNMODE.STOP) && (m_Mode != RUNMODE.HP && mode != RUNMODE.HP))
                {
                    if (mode == RUNMODE.RM)
                        ActivityLog.Add(Lang.GetString("IDS_RUN_MSG1"), ACT_CATEGORY.RUN);
                    else if (mode == RUNMODE.RP)
                    {
                        // Keeps only the text after the last backslash. If there is no backslash,
                        // LastIndexOf gives -1 and the whole name is kept.
                        string sProfile = m_strRunningProgName;
                        int pos = sProfile.LastIndexOf('\\');
                        if (pos != -1)
                            sProfile = sProfile.Substring(pos + 1);

                        // The cause selects the message: IDS_RUN_MSG1 for CIO, IDS_RUN_MSG2 for
                        // EXT and IDS_RUN_MSG3 for any other cause. Each is followed by the
                        // profile name.
                        if (type == RUNCAUSE.CIO)
                            ActivityLog.Add(Lang.GetString("IDS_RUN_MSG1") + sProfile, ACT_CATEGORY.RUN);
                        else if (type == RUNCAUSE.EXT)
                            ActivityLog.Add(Lang.GetString("IDS_RUN_MSG2") + sProfile, ACT_CATEGORY.RUN);
                        else
                            ActivityLog.Add(Lang.GetString("IDS_RUN_MSG3") + sProfile, ACT_CATEGORY.RUN);

                    }
                    m_ModeTime = DateTime.Now;

                    // Covers channels 0 to 3. The check-flag arrays are written at channel,
                    // channel + 4 and channel + 8, so 12 entries are armed in total. Stop later
                    // clears the same 12 entries.
                    for (byte channel = 0; channel < 4; ++channel)
                    {
                        // The high-side on-delay is set before both compressor statuses are forced
                        // OFF.
                        SetHSCpsrOnDelay(channel);
                        m_hsCpsrStatus[channel] = CPSRSTAT.OFF;
                        m_lsCpsrStatus[channel] = CPSRSTAT.OFF;
                        for (int j = 0; j < 4; ++j)
                            m_XdcrStatus[channel][j] = 0;

                        SetRefrigMode(channel, 0, RFGMODE.HSON | RFGMODE.LSON);
                        SetRefrigTempStat(channel, 0, 3);
  
                        m_bCheckForOpenInput[channel] = true;
                        m_bCheckForOpenInput[channel + 4] = true;
                        m_bCheckForOpenInput[channel + 8] = true;
                        m_bCheckForTAAlarm[channel] = true;
                        m_bCheckSolenoidLimits[channel] = true;
                        m_bCheckSolenoidLimits[channel + 4] = true;
                        m_bCheckSolenoidLimits[channel + 8] = true;

                        m_CircInputDelay[channel] = 8;
                    }

                    // Clears the low three bits of m_PDAAlarmBits. These are the bits Stop sets: 1
                    // for ALARM, 2 for OPENINPUT and 4 for EXTERNALINPUT.
                    m_PDAAlarmBits &= ~0x07;
                    m_nTripTimer = 0;
                    ClearTrips();
                    ResetTripDelayTimers();
                    // The stop flag counter starts at twice the configured stopDelay. For example,
                    // a stopDelay of 5 gives 10.
                    m_nStopFlag = m_SPDConfig.stopDelay * 2;

                    // clear ctlr time-based params
                    for (byte channel = 0; channel < 8; ++channel)
                    {
                        // Resets the time-based controller state for all 8 control-data entries.
                        // Only the first RTD_FILE_VERSION entries of each errorTable are zeroed.
                        m_ControlData[channel].index = 0;
                        m_ControlData[channel].lastError = 0.0f;
                        m_ControlData[channel].lastMode = 1;
                        m_ControlData[channel].resetError = 0.0f;
                        m_ControlData[channel].status = 0;
                        m_ControlData[channel].throttle = 0.0f;
                        m_ControlData[channel].totaldEdt = 0.0f;
                        m_ControlData[channel].totErrPBand = 0.0f;
                        for (byte i = 0; i < RTD_FILE_VERSION; ++i)
                            m_ControlData[channel].errorTable[i] = 0.0f;
                    }

                    // The new mode goes into three places: the current mode, the last run mode and
                    // the power-fail record. All three must be set before Stop and CalcSetPoint
                    // run.
                    m_Mode = mode;
                    m_LastRunMode = mode;
                    m_PowerFail.prev_mode = mode;

                    // Called after m_Mode holds the new mode. RUNNING skips the delayed-start
                    // cancel branch in Stop. Stop records RUNNING as the stop code and time and
                    // disables manual throttle and RSA. The switch in Stop has no RUNNING case, so
                    // nothing is logged.
                    Stop(STOPCODE.RUNNING);

                    // Runs only once the new mode and the reset control data are in place.
                    CalcSetPoint();

                    SaveRunTimeData(false);
                    return boRv;
                }
            }

            // Transitions below are the ones the full start path did not take. Entering RP_DLY
            // logs the delay and updates the mode and power-fail record, but leaves m_LastRunMode
            // unchanged.
            if (mode == RUNMODE.RP_DLY && m_Mode != RUNMODE.RP_DLY)
            {
                string sProfile = m_strRunningProgName;
                int pos = sProfile.LastIndexOf('\\');
                // When there is no backslash, pos is -1 and Substring(0) keeps the whole name.
                sProfile = sProfile.Substring(pos + 1);
                ActivityLog.Add(Lang.GetString("IDS_RUN_MSG7") + sProfile, ACT_CATEGORY.DELAY);
                m_ModeTime = DateTime.Now;
                m_Mode = mode;
                m_PowerFail.prev_mode = mode;
            }
            else if (mode == RUNMODE.HP && m_Mode == RUNMODE.RP)
            {
                string sProfile = m_strRunningProgName;
                int pos = sProfile.LastIndexOf('\\');
                sProfile = sProfile.Substring(pos + 1);
                ActivityLog.Add(Lang.GetString("IDS_RUN_MSG9") + sProfile, ACT_CATEGORY.HOLD);
                m_ModeTime = DateTime.Now;
                m_Mode = mode;
                m_PowerFail.prev_mode = mode;
            }
            else if (mode == RUNMODE.RP && m_Mode == RUNMODE.HP)
            {
                string sProfile = m_strRunningProgName;
                int pos = sProfile.LastIndexOf('\\');
                sProfile = sProfile.Substring(pos + 1);
                ActivityLog.Add(Lang.GetString("IDS_RUN_MSG11") + sProfile, ACT_CATEGORY.RUN);
                m_ModeTime = DateTime.Now;
                m_Mode = mode;
                m_LastRunMode = mode;
                m_PowerFail.prev_mode = mode;
                // A single-step hold ends as soon as the program resumes. The main form's program
                // executor is told the interval has ended, so execution moves past the held step.
                if (m_bSingleStepHolding)
                {
                    m_bSingleStepHolding = false;
                    GarsaRex.Program.GetMainForm().m_TickLoop.m_ProgramExecute.EndOfInterval();
                }
            }
            else if (mode == RUNMODE.HM)
            {
                m_Mode = mode;
                m_PowerFail.prev_mode = mode;
            }
            else if (mode == RUNMODE.RM && m_Mode == RUNMODE.HP)
            {
                ActivityLog.Add(Lang.GetString("IDS_RUN_MSG13"), ACT_CATEGORY.RUN);
                m_Mode = mode;
                m_PowerFail.prev_mode = mode;
            }
            else if (mode == RUNMODE.RM && m_Mode == RUNMODE.HM)
            {
                m_Mode = mode;
                m_LastRunMode = mode;
                m_PowerFail.prev_mode = mode;
            }
            else
                m_Mode = mode;

            SaveRunTimeData(false);

            return boRv;
        }

        /// <summary>
        /// Returns false when the final block is skipped, for example a STOPKEY while already
        /// stopped. Even then, the stop code, stop time, manual throttle and RSA changes above that
        /// block still take effect, and the runtime data is saved.
        /// </summary>
        public bool Stop(STOPCODE code)
        {

            bool bRc = true;

            // A pending delayed start is cancelled and logged on its own path. Outputs, alarms and
            // the stop record are left as they are. Run's own Stop(RUNNING) does not cancel it.
            if (m_Mode == RUNMODE.RP_DLY && code != STOPCODE.RUNNING)
            {
                // This branch returns before the stop code and time are recorded. The caller sees
                // true.
                m_DelayedStart.bDelay = false;
                string sLog;
                string sName = m_strRunningProgName;
                int nPos = sName.LastIndexOf('\\');
                sName = sName.Substring(nPos + 1);
                sLog = string.Format(" {0:S}: {1:S}", Lang.GetString("IDS_PROFILE"), sName);

                ActivityLog.Add(Lang.GetString("IDS_CANCEL_DELAY") + sLog, ACT_CATEGORY.STOP);
                m_Mode = RUNMODE.STOP;
                m_PowerFail.prev_mode = RUNMODE.STOP;
                SaveRunTimeData(false);
                return true;
            }
            else if ((m_Mode == RUNMODE.STOP) && code == STOPCODE.SYSTEMMONITORTRIP)
            {
                // don't do anything when in the stopped mode & there is a monitor trip
                return true;
            }

            ACT_CATEGORY cat = ACT_CATEGORY.STOP;

            // The stop code and both timestamps are overwritten for every code that gets past the
            // two early returns, including when already stopped.
            m_ModeTime = DateTime.Now;
            m_StopCode.stopTime = DateTime.Now;
            m_StopCode.stopCode = code;

            byte i;
            // Manual throttle is turned off on channels 0 to 3 whether or not the stop completes.
            for (i = 0; i < 4; ++i)
                EnableManThrotMode(i, false);

            SetSysEnabled(SYSENABLE.RSA, false);
            m_RSAFlag = false;

            string strMessage, sProfile;
            int pos;

            // The profile suffix is added only when GetRunMode reports RP, HP or RP_DLY. Otherwise
            // messages carry no suffix.
            if ((GetRunMode() == RUNMODE.RP) || (GetRunMode() == RUNMODE.HP) || (GetRunMode() == RUNMODE.RP_DLY))
            {
                sProfile = m_strRunningProgName;
                pos = sProfile.LastIndexOf('\\');
                sProfile = sProfile.Substring(pos + 1);
                strMessage = " Profile: " + sProfile;
            }
            else
                strMessage = "";

            // Each code maps to the resource id IDS_STOP_MSGn, with n formatted into the key;
            // STOPKEY, for example, gives IDS_STOP_MSG3. Codes with no case here, such as RUNNING,
            // log nothing.
            switch (code)
            {
                case STOPCODE.STOPKEY:
                    // A stop key press while already stopped produces no log entry.
                    if (GetRunMode() != RUNMODE.STOP)
                        ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 3)) + strMessage, cat);
                    break;
                case STOPCODE.ENDOFTEST:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 4)) + strMessage, cat);
                    break;
                case STOPCODE.EXTERNALINPUT:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 5)) + strMessage, cat);
                    // These alarm bits persist until the next full start in Run clears them.
                    m_PDAAlarmBits |= 4;
                    SetMonitorWarning(19); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.COMPUTERIO:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 6)) + strMessage, cat);
                    break;
                case STOPCODE.ASTESTOP:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 25)) + strMessage, cat);
                    break;
                case STOPCODE.OPENINPUT:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 7)) + strMessage, cat);
                    m_PDAAlarmBits |= 2;
                    SetMonitorWarning(CFG_FILE_VERSION); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.ALARM:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 8)) + strMessage, cat);
                    m_PDAAlarmBits |= 1;
                    SetMonitorWarning(21); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.SYSTEMMONITORTRIP:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 9)) + strMessage, cat);
                    SetMonitorWarning(22); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.POWERFAILRECOVERY:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 10)) + strMessage, cat);
                    SetMonitorWarning(23); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.THERMALARMTRIP:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 11)) + strMessage, cat);
                    SetMonitorWarning(24); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.SHAKERABORT:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 12)) + strMessage, cat);
                    break;
                case STOPCODE.COMPRESSORFAULT:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 13)) + strMessage, cat);
                    SetMonitorWarning(25); // using the monitor warning mechanism to display the message
                    break;
                case STOPCODE.WATERPROBLEM:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 14)) + strMessage, cat);
                    break;
                // RESETPROG logs nothing. When already stopped it turns STOP into RESET, which
                // makes the test below fail, so Stop returns false.
                case STOPCODE.RESETPROG:
                    if (m_Mode == RUNMODE.STOP)
                        m_Mode = RUNMODE.RESET;
                    break;
                case STOPCODE.INVALIDPROG:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 19)) + strMessage, cat);
                    break;
                case STOPCODE.SHUTDOWN:
                    ActivityLog.Add(Lang.GetString(string.Format("IDS_STOP_MSG{0:D}", 21)) + strMessage, cat);
                    break;
            }

            // Completes the stop only when not already in STOP or RESET and the code's integer
            // value exceeds 1. It then disarms the same 12 check flags Run arms, drops the
            // program-parameter flag and forces STOP in both mode fields.
            if ((m_Mode != RUNMODE.STOP) && ((int)code > 1) && m_Mode != RUNMODE.RESET)
            {
                SetSRQStatus(GarsaRex.ComputerIO.SRQ_STATUS.STATE_CHANGE);

                m_bUsingPrgParams = false;

                for (i = 0; i < 4; ++i)
                {
                    m_hsCpsrStatus[i] = CPSRSTAT.OFF;
                    m_lsCpsrStatus[i] = CPSRSTAT.OFF;
                    m_bCheckForOpenInput[i] = false;
                    m_bCheckForOpenInput[i + 4] = false;
                    m_bCheckForOpenInput[i + 8] = false;
                    m_bCheckForTAAlarm[i] = false;
                    m_bCheckSolenoidLimits[i] = false;
                    m_bCheckSolenoidLimits[i + 4] = false;
                    m_bCheckSolenoidLimits[i + 8] = false;
                }

                m_Mode = RUNMODE.STOP;
                m_PowerFail.prev_mode = RUNMODE.STOP;

                // The single-step, single-step-hold and edit-from-hold states are all dropped, so
                // a later resume starts without them.
                m_bSingleStep = false;
                m_bSingleStepHolding = false;
                m_bEditFromHold = false;

            }
            else
                bRc = false;

            SaveRunTimeData(false);
            return bRc;
        }

        /// <summary>
        /// Clearing passes NOMANTHROT and MANTHROT as the two status arguments. Setting passes
        /// MANTHROT with 0 as the second argument.
        /// </summary>
        public void EnableManThrotMode(byte chan, bool set)
        {
            if (set == false)
            {
                SetCtlStatus(chan, CTLSTATUS.NOMANTHROT, CTLSTATUS.MANTHROT);
            }
            else
            {
                SetCtlStatus(chan, CTLSTATUS.MANTHROT, 0);
            }
        }

        /// <summary>
        /// Sets bit bitNum of the 64-bit warning word. bitVal is a long, so bit numbers up to 63
        /// land in range; for example, 19 sets 0x80000. Bits are only ever added here.
        /// </summary>
        public void SetMonitorWarning(byte bitNum)
        {
            long bitVal = 1;
            m_MonitorWarning |= (long)(bitVal << bitNum);
        }

        /// <summary>
        /// NONE wipes the whole pending byte. Any other flag is ORed in, so several changes
        /// accumulate until GetSRQStatus reads them.
        /// </summary>
        public void SetSRQStatus(SRQ_STATUS addStatus)   
        {
            if (addStatus == SRQ_STATUS.NONE) {
                m_CompIO.srqb = 0x00;
            } else {
                m_CompIO.srqb |= (byte)addStatus;
            }
        }
        
        /// <summary>
        /// The &amp;= stores the masked value back into srqb before clearing it, and unmasked bits
        /// are dropped. Example: srqb 0x05 with srqm 0x04 returns 0x04 and leaves srqb at 0, so
        /// each event is reported at most once.
        /// </summary>
        public byte GetSRQStatus()
        {
            byte status = m_CompIO.srqb &= m_CompIO.srqm;
            m_CompIO.srqb = 0x00;
            return status;
        }

        /// <summary>
        /// The add bits are applied before the remove bits, so a bit present in both ends up
        /// cleared. ALARM_CHANGE is raised only if the byte actually differs. Example: old 0x01
        /// with add 0x01 and remove 0 raises nothing.
        /// </summary>
        public void SetAlarmStat(byte chan, byte addStatus, byte removeStatus)
        {
            byte oldStatus = m_AlarmStatus[chan];

            if (addStatus != 0)
                m_AlarmStatus[chan] |= (byte)addStatus;

            if (removeStatus != 0)
                m_AlarmStatus[chan] &= (byte)~removeStatus;

            if (m_AlarmStatus[chan] != oldStatus)
                SetSRQStatus(GarsaRex.ComputerIO.SRQ_STATUS.ALARM_CHANGE);
        }

        /// <summary>
        /// Rebuilds availability, enable flags, aux masks, active channels, parameter group and
        /// refrigeration mode. It reads manual-mode options unless the mode is RP or HP, in which
        /// case it reads m_CurInterval.
        /// </summary>
        public void SetRunTimeParams()
        {
            bool airSensor = false, loadSensor = false;
            CTRLTYPE ctrlType;
            byte nType;
            int nMonAux1 = 0, nMonAux2 = 0;
                        
            SetHumChan();
            // SetPTCChan can reset a channel's control type to NONE, so it must run before the
            // loop below reads GetAICtrlType.
            SetPTCChan();
            SetAltChan();
            SetVibChan();                      

            // Only these availability flags are reset here. vibrationEnabled and gSoakEnabled are
            // not.
            m_RTParams.ptcAvail = false;
            m_RTParams.humAvail = false;
            m_RTParams.altAvail = false;
            m_RTParams.lowhumAvail = false;
            m_RTParams.purgeAvail = false;
            m_RTParams.powerSaveAvail = false;
            m_RTParams.cascadeAvail = false;

            for (byte i = 0; i < 8; ++i)
            {
                nType = m_AIConfig[i].nType;
                ctrlType = GetAICtrlType(i);                

                if (ctrlType == CTRLTYPE.AIR && nType != 0)
                    airSensor = true;
                if (ctrlType == CTRLTYPE.LOAD && nType != 0)
                    loadSensor = true;

                // For i from 0 to 7 this converts channels 0-7, 12-19 and 24-31. ConvertChanData
                // stores channels below 12 as process values and the rest as monitor slots 0-7 and
                // 12-19.
                ConvertChanData(i);
                ConvertChanData((byte)(i + 12));
                ConvertChanData((byte)(i + 24));

                // Types 2 to 4 are the same types SetHumChan searches for. Humidity is available
                // only when the configuration also enables it, and low humidity additionally needs
                // loHum.
                if (nType >= 2 && nType <= 4)
                {
                    if (m_SPDConfig.humidity)
                    {
                        m_RTParams.humAvail = true;

                        if (m_SPDConfig.loHum)
                            m_RTParams.lowhumAvail = true;
                    }
                }
                
                // airSensor and loadSensor accumulate across passes, so ptcAvail turns true on the
                // first pass where both have been seen and ptc is configured. Once true, it stays
                // true.
                if (airSensor)
                {
                    if (loadSensor && m_SPDConfig.ptc)
                    {
                        m_RTParams.ptcAvail = true;
                    }
                }

                if (nType == 6 || nType == 9)
                {
                    if (m_SPDConfig.altitude)
                        m_RTParams.altAvail = true;
                }
                // These three depend only on configuration, so their result is the same on every
                // pass.
                if (m_SPDConfig.purge)
                    m_RTParams.purgeAvail = true;
                if (m_SPDConfig.cascade)
                    m_RTParams.cascadeAvail = true;
                if (m_SPDConfig.powerSave)
                    m_RTParams.powerSaveAvail = true;

                // For inputs 0 to 3 outside RP and HP, the manual deviation, ramp rate and new
                // setpoint are copied into the runtime parameters.
                if ((m_Mode != RUNMODE.RP) && (m_Mode != RUNMODE.HP) && i < 4)
                {
                    SetDEV(i, GetMMDev(i));
                    SetRR(i, GetMMRampRate(i));
                    SetNewSP(i, GetMMNewSP(i));

                    //we know that there are 4 aux to turn on and off but there is no constant
                    if (m_ManModeOptions.aux[i] == true)
                        nMonAux1 |= (1 << i);
                    // Over passes 0 to 3 all 16 manual aux flags are mapped. aux[i] goes to bit i
                    // and aux[i+4] to bit i+4 of the first byte; aux[i+8] and aux[i+12] go to the
                    // same bits of the second byte. Example: aux[5] sets 0x20 in the first byte on
                    // pass 1.
                    if (m_ManModeOptions.aux[i + 4] == true)
                        nMonAux1 |= (1 << (i + 4));
                    if (m_ManModeOptions.aux[i + 8] == true)
                        nMonAux2 |= (1 << i);
                    if (m_ManModeOptions.aux[i + 12] == true)
                        nMonAux2 |= (1 << (i + 4));

                }

                else if ((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP))
                {
                    if (i < 4)
                    {
                        SetFinVal(i, m_CurInterval.m_fFinalVal[i]);
                        SetInitVal(i, m_CurInterval.m_fInitVal[i]);
                        SetDEV(i, m_CurInterval.m_fDeviation[i]);

                        // In RP or HP both masks are rebuilt from all 16 interval aux flags on
                        // each of passes 0 to 3, so the result is the same each time.
                        nMonAux1 = nMonAux2 = 0;
                        for (int channel = 0; channel < 8; ++channel)
                        {
                            if (m_CurInterval.m_bAux[channel] == true)
                                nMonAux1 |= 1 << channel;
                            if (m_CurInterval.m_bAux[channel + 8] == true)
                                nMonAux2 |= 1 << channel;
                        }
                    }
                }

                // RP_DLY also takes the manual branch above, so any bits it set are zeroed here
                // and both aux outputs stay off.
                if (m_Mode == RUNMODE.RP_DLY)
                {
                    nMonAux1 = 0;
                    nMonAux2 = 0;
                }

                // Written at the end of every pass. On passes 4 to 7 the masks are no longer
                // changed, so the last value written is the one left after pass 3.
                SetAuxOneOut((byte)nMonAux1);
                SetAuxTwoOut((byte)nMonAux2);

            }//end for

            if ((m_Mode != RUNMODE.RP) && (m_Mode != RUNMODE.HP))
            {
                // In manual mode each option needs both the user option and its availability. PTC
                // is further blocked when m_ptcStatus is 3.
                m_RTParams.ptcEnabled = m_ManModeOptions.ptc && m_RTParams.ptcAvail && m_ptcStatus != 3;
                m_RTParams.humEnabled = m_ManModeOptions.humidity && m_RTParams.humAvail;
                m_RTParams.lowhumEnabled = m_ManModeOptions.lowHumidity && m_RTParams.lowhumAvail;
                m_RTParams.altEnabled = m_ManModeOptions.altitude && m_RTParams.altAvail;
                m_RTParams.purgeEnabled = m_ManModeOptions.purge && m_RTParams.purgeAvail;
                m_RTParams.thermotrimmerEnabled = m_ManModeOptions.thermotrimmer && m_ThermotrimmerConfig.bThermotrimmer;
            }
            else if ((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP))
            {
                // From an interval, only PTC and thermotrimmer are checked against availability.
                // gSoakEnabled is set only on this path.
                m_RTParams.ptcEnabled = m_CurInterval.m_bPTC && m_RTParams.ptcAvail && m_ptcEnabled;
                m_RTParams.humEnabled = m_CurInterval.m_bHumidity;
                m_RTParams.lowhumEnabled = m_CurInterval.m_bLowHumidity;
                m_RTParams.altEnabled = m_CurInterval.m_bAltitude;
                m_RTParams.purgeEnabled = m_CurInterval.m_bPurge;
                m_RTParams.thermotrimmerEnabled = m_CurInterval.m_bThermotrimmer && m_ThermotrimmerConfig.bThermotrimmer;
                m_RTParams.gSoakEnabled = m_CurInterval.m_bGSoak;
            }

            // For inputs 0 to 3 the first matching rule decides the channel and continue skips the
            // rest. Types 6/9, 2-4 and 1/10 become active only when their feature is enabled.
            // Types 5/8 follow the mode, and type 7 needs vibrationEnabled. Anything unmatched
            // ends inactive.
            for (byte i = 0; i < 4; ++i)
            {
                nType = m_AIConfig[i].nType;
                ctrlType = GetAICtrlType(i);

                bool bRunningProg = (m_Mode == RUNMODE.RP || m_Mode == RUNMODE.HP);

                // only TypeB processes and humidity sensors will have impact on the actual control channel
                //  monitor channel types will only have their values updated in processMonitorData()
                if ((nType == 1) || (nType == 10))
                {                    
                    if (ctrlType < CTRLTYPE.LOAD)
                    {                        
                        // all controller channels set as AIR or NONE for control
                        if (bRunningProg == false)
                        {                            
                            m_bActChannels[i] = true;
                        }
                        else
                        {
                            // While a program is running, the active state comes from
                            // m_bProgActChans instead of being forced on.
                            m_bActChannels[i] = m_bProgActChans[i];
                        }
                        continue;
                    }
                }

                if (nType == 6 || nType == 9)
                {
                    if (m_RTParams.altEnabled)
                    {
                        m_bActChannels[i] = true;
                        continue;
                    }
                } 

                if (nType == 2 || nType == 3 || nType == 4)
                {
                    if (IsHumEnabled())
                    {
                        m_bActChannels[i] = true;
                        continue;
                    }
                }

                if (nType == 1 || nType == 10)
                {
                    // Only type 1/10 channels whose control type failed the first test reach here.
                    // They become active only when PTC is enabled.
                    if (ctrlType == CTRLTYPE.AIR || ctrlType == CTRLTYPE.LOAD)
                    {
                        if (m_RTParams.ptcEnabled)
                        {                            
                            m_bActChannels[i] = true;
                            continue;
                        }
                    }
                }

                if (nType == 5 || nType == 8)
                {
                    if (bRunningProg == false)
                    {                        
                        // always true for Manual Mode
                        m_bActChannels[i] = true;
                    }
                    else
                    {                        
                        m_bActChannels[i] = m_bProgActChans[i];
                    }
                }
                else if (nType == 7 && m_RTParams.vibrationEnabled)
                {                    
                    m_bActChannels[i] = true;
                }
                else
                {
                    m_bActChannels[i] = false;
                }

            }//end for

            // Inputs 4 to 7 are active exactly when they have a configured, nonzero type.
            for (byte i = 4; i < 8; ++i)
            {
                nType = m_AIConfig[i].nType;
                if (nType == 0)
                {
                    m_bActChannels[i] = false;
                }
                else
                {
                    m_bActChannels[i] = true;

                }
            }

            // The interval stores its parameter group 1-based while the manual option is used as
            // stored. Example: m_nParamGroup 2 selects group 1.
            if (m_Mode == RUNMODE.RP || m_Mode == RUNMODE.HP)
                SetActParamGroup((byte)(m_CurInterval.m_nParamGroup - 1));
            else
                SetActParamGroup(m_ManModeOptions.paramGroup);

            int nPSMode;

            if ((m_Mode == RUNMODE.RP) || (m_Mode == RUNMODE.HP))
                nPSMode = m_CurInterval.m_nRefrigMode;
            else
                nPSMode = m_ManModeOptions.refrigMode;

            // In CASCADE mode all four refrigeration flags are turned off. SINGLE becomes cascade
            // only when cascade is available and IsSPDChamber holds. Any value not listed leaves
            // the flags as they were.
            switch (nPSMode)
            {
                case GarsaRex.Solo.RfgMode.CASCADE:
                    m_RTParams.singleStageEnabled = false;
                    m_RTParams.cascadeEnabled = false;
                    m_RTParams.powerSaveEnabled = false;
                    m_RTParams.trimmerPSMEnabled = false;
                    break;
                case GarsaRex.Solo.RfgMode.SINGLE:
                    if (m_RTParams.cascadeAvail && IsSPDChamber())
                    {
                        m_RTParams.singleStageEnabled = false;
                        m_RTParams.cascadeEnabled = true;
                        m_RTParams.powerSaveEnabled = false;
                        m_RTParams.trimmerPSMEnabled = false;
                    }
                    else
                    {
                        m_RTParams.singleStageEnabled = true;
                        m_RTParams.cascadeEnabled = false;
                        m_RTParams.powerSaveEnabled = false;
                        m_RTParams.trimmerPSMEnabled = false;
                    }
                    break;
                case GarsaRex.Solo.RfgMode.PSM:
                    m_RTParams.singleStageEnabled = false;
                    m_RTParams.cascadeEnabled = false;
                    m_RTParams.powerSaveEnabled = m_RTParams.powerSaveAvail;
                    m_RTParams.trimmerPSMEnabled = false;
                    break;
            }//end switch
        }//end SetRunTimeParams

        /// <summary>
        /// Stores the 1-based index of the first input from 0 to 3 with type 2 to 4, or 0 if none.
        /// Example: a match on input 2 stores 3.
        /// </summary>
        private void SetHumChan()
        {
            int nType;
            m_iHumChan = 0;

            for (byte i = 0; i < 4; ++i)
            {
                nType = m_AIConfig[i].nType;

                if (nType >= 2 && nType <= 4)
                {
                    m_iHumChan = (byte)(i + 1);
                    break;
                }
            }
        }//end setHumChan

        /// <summary>
        /// Same scheme as SetHumChan for type 7: the first match among inputs 0 to 3, 1-based, or 0
        /// if none.
        /// </summary>
        private void SetVibChan()
        {
            int nType;
            m_iVibChan = 0;

            for (byte i = 0; i < 4; ++i)
            {
                nType = m_AIConfig[i].nType;

                if (nType == 7)
                {
                    m_iVibChan = (byte)(i + 1);
                    break;
                }
            }
        }//end setVibChan

        private int GetVibChan()
        {
            return m_iVibChan;
        }//end getVibChan

        /// <summary>
        /// Same scheme for types 6 and 9.
        /// </summary>
        private void SetAltChan()
        {
            int nType;
            m_iAltChan = 0;

            for (byte i = 0; i < 4; ++i)
            {
                nType = m_AIConfig[i].nType;

                if (nType == 6 || nType == 9)
                {
                    m_iAltChan = (byte)(i + 1);
                    break;
                }
            }//end for
        }//end setAltChan

        /// <summary>
        /// A type 1/10 AIR input is kept only if its referenced input is a type 1/10 LOAD that
        /// refers back to it. Otherwise its control type is reset to NONE. A LOAD input with a
        /// matching AIR partner becomes the PTC channel, stored 1-based. There is no break, so the
        /// last such LOAD wins.
        /// </summary>
        private void SetPTCChan()
        {
            int nType;
            CTRLTYPE ctrlType;
            byte nRefPV;
            int nfnType;
            CTRLTYPE fCtrlType;
            int fiRefPV;

            m_iPTCChan = 0;

            for (byte i = 0; i < 4; ++i)
            {
                nType = m_AIConfig[i].nType;
                ctrlType = GetAICtrlType(i);
                nRefPV = GetAIRefPV(i);

                if (nType == 1 || nType == 10)
                {                    
                    //identify an AIR Sensor
                    if (ctrlType == CTRLTYPE.AIR)
                    {                        
                        //find out if its referenced from a load-type process
                        nfnType = m_AIConfig[nRefPV].nType;
                        // The partner's control type is read fresh, so an AIR input already reset
                        // to NONE earlier in this loop no longer qualifies its LOAD partner.
                        fCtrlType = GetAICtrlType(nRefPV);
                        fiRefPV = GetAIRefPV(nRefPV);

                        if ((nfnType == 1 || nfnType == 10) && (fCtrlType == CTRLTYPE.LOAD && fiRefPV == i))
                        {
                            continue;
                        }
                        else
                        {
                            //need to reset disabled channels/non references to 'none'
                            SetAICtrlType(i, CTRLTYPE.NONE);
                            continue;
                        }
                    }
                }

                if (nType == 1 || nType == 10)
                {
                    //identify a LOAD Sensor
                    if (ctrlType == CTRLTYPE.LOAD)
                    {                                                
                        //find out if its referenced from a air-type process
                        nfnType = m_AIConfig[nRefPV].nType;
                        fCtrlType = GetAICtrlType(nRefPV);
                        fiRefPV = GetAIRefPV(nRefPV);

                        if ((nfnType == 1 || nfnType == 10) && (fCtrlType == CTRLTYPE.AIR && fiRefPV == i))
                        {
                            // Example: input 0 is AIR referring to 1, and input 1 is LOAD
                            // referring to 0, both type 1. Input 0 is kept and m_iPTCChan becomes
                            // 2.
                            m_iPTCChan = (byte)(i + 1);
                        }                        
                    }
                }
            }//end for
        }//end setPTCChan

        public int GetPTCChan()
        {
            return m_iPTCChan;
        }//end getPTCChan

        public int GetHumChan()
        {
            return m_iHumChan;
        }//end getHumChan

        private int GetAltChan()
        {
            return m_iAltChan;
        }//end GetAltChan

        /// <summary>
        /// The conversion pipeline is: raw reading, calibration for channels below 8, unit
        /// conversion, then exponential averaging with the previous stored value. Inputs of type 0
        /// are skipped, so their stored value stays as it was.
        /// </summary>
        private void ConvertChanData(byte channel) 
        {
            uint sourceCM = m_AIConfig[channel].nSourceCM;
            uint sourceInput = m_AIConfig[channel].nSourceInput;

            if (m_AIConfig[channel].nType != 0)//none
            {
                float rawval = GetAIChanData(channel);                
                
                if (channel < 8)
                    rawval = CalcCalibratedPV(channel, rawval);

                //take the raw data or AD value and convert to desired unit/Range
                float newval = DoConversion(rawval, channel);  

                // chanPV could be the old process variable value or the old monitor value depending on the channel
                float chanPV = channel < 12 ? GetPV(channel) : GetMON((byte)(channel - 12));

                newval = ExpoAvg(chanPV, newval, m_AIConfig[channel].nAvgFactor);
                
                // Results for types 2 to 4 are clamped to the range 0 to 100. Example: 103.2
                // becomes 100.
                if (m_AIConfig[channel].nType == 2 || m_AIConfig[channel].nType == 3 || m_AIConfig[channel].nType == 4)
                {
                    if (newval > 100.0f)
                    {
                        newval = 100.0f;
                    }
                    else if (newval < 0.0f)
                    {
                        newval = 0.0f;
                    }
                }

                if (channel < 12)
                    SetPV(channel, newval);
                else
                    SetMON((byte)(channel - 12), newval);
            }

            // Counts once per SetRunTimeParams call, because channel 0 is converted only on pass
            // 0. It counts even when channel 0 has type 0.
            if (channel == 0)
            {
                this.m_iConvertCounter++;
            }

        }//end convert ChanData

        /// <summary>
        /// Returns -1.0 for indexes above 24 instead of reading the array.
        /// </summary>
        public float GetMON(byte channel)
        {
            if (channel < 0 || channel > 24)
                return -1.0f;

            float fDbg = m_fMonitorChanData[channel];
            return fDbg;
        }//end getMON

        //sets monitor val
        public void SetMON(byte chan, float data)
        {
            m_fMonitorChanData[chan] = data;
        }//end setMON

        //sets pv val
        public void SetPV(byte chan, float data)
        {
            m_RTParams.procvar[chan] = data;
        }//end setPV

        public void SetDEV(byte chan, float data)
        {
            m_RTParams.dev[chan] = data;
        }//end setDEV

        public void SetSP(byte chan, float data)
        {
            m_RTParams.setpoint[chan] = data;
        }//end setSp

        public void SetRR(byte chan, float data)
        {
            m_RTParams.ramprate[chan] = data;
        }//end SetRR

        public void SetNewSP(byte chan, float data)
        {
            m_RTParams.newsetpoint[chan] = data;
        }//end SetNewSP

        public float GetNewSP(byte chan)
        {
            return m_RTParams.newsetpoint[chan];
        }//end getNewSp

        public void SetInitVal(byte chan, float data)
        {
            m_RTParams.initvalue[chan] = data;
        }//set initVal

        public void SetFinVal(byte chan, float data)
        {
            m_RTParams.finalvalue[chan] = data;
        }//set finalVal

        public float GetFinVal(byte chan)
        {
            return m_RTParams.finalvalue[chan];
        }//get finalVal

        public void SetHumRatSP(byte chan, float data)
        {
            m_RTParams.humRatSP[chan] = data;
        }

        public float GetHumRatSP(byte chan)
        {
            return m_RTParams.humRatSP[chan];
        }//get humRatSp

        public void SetAuxOneOut(byte data) //input byte
        {
            m_RTParams.auxOneOut = data;
        }//end SetAuxOneOut

        public void SetAuxTwoOut(byte data)
        {
            m_RTParams.auxTwoOut = data;
        }//end SetAuxTwoOut

        /// <summary>
        /// Numbers 0 to 7 read bits of auxOneOut, and 8 and above read auxTwoOut after subtracting
        /// 8. Example: auxNum 10 reads bit 2 of auxTwoOut.
        /// </summary>
        public bool IsAuxEnabled(byte auxNum)
        {
            bool boRc;
            byte bit = 0;

            if (auxNum < 8)
            {
                bit = auxNum;
                if (((m_RTParams.auxOneOut >> bit) & 1) != 0)
                    boRc = true;
                else
                    boRc = false;
            }
            else
            {
                auxNum = (byte)(auxNum - 8);

                bit = auxNum;
                if (((m_RTParams.auxTwoOut >> bit) & 1) != 0)
                    boRc = true;
                else
                    boRc = false;
            }

            return boRc;
        }//end IsAuxEnabled

        public byte GetActParamGroup()
        {
            return m_RTParams.actParamGroup;
        }//end GetActParamGroup

        public void SetActParamGroup(byte data)
        {
            m_RTParams.actParamGroup = data;
        }//end SetActParamGroup

        public float GetMMDev(byte chan)
        {
            return m_ManModeParams[chan].dev;
        }

        public void SetMMDev(byte chan, float dev)
        {
            m_ManModeParams[chan].dev = dev;
        }

        public float GetMMNewSP(byte chan)
        {
            return m_ManModeParams[chan].newSetPt;
        }

        public void SetMMNewSP(byte chan, float newSP)
        {
            m_ManModeParams[chan].newSetPt = newSP;
        }

        public float GetMMRampRate(byte chan)
        {
            return m_ManModeParams[chan].rampRate;
        }

        public void SetMMRampRate(byte chan, float rr)
        {
            m_ManModeParams[chan].rampRate = rr;
        }

        /// <summary>
        /// Adds an offset interpolated from a table of up to 8 (pvVal, offset) points. The value is
        /// returned unchanged when the table is disabled or has no points.
        /// </summary>
        public float CalcCalibratedPV(byte pvNum, float value)
        {
            float retVal = value;
	        byte nSelections=0;
            float dataX1=0,dataY1=0,dataX2=0,dataY2=0;
	        

	        //if not enabled do nothing;
	        if(m_PVCalTable[pvNum].enabled==false)
		        return value;

	        // A point counts if either of its values is nonzero. Entries 0 to nSelections-1 are
	        // read afterwards, so the used points must fill the leading slots in ascending pvVal
	        // order.
	        for ( int i = 0; i < 8; i++ )
            {
		        if((m_PVCalTable[pvNum].offset[i]!=0.0) || (m_PVCalTable[pvNum].pvVal[i]!=0.0))
			        nSelections++;
	        }

	        //see if any selected
	        if(nSelections != 0)
	        {
		        if(nSelections==1)
		        {
                    // With a single point, its offset applies to every value.
                    retVal = value + m_PVCalTable[pvNum].offset[0];
		        }
		        else
		        {
			        // Values outside the table range take the offset of the nearest end point,
			        // with no extrapolation.
			        if(value<m_PVCalTable[pvNum].pvVal[0]) 
                    {
				        retVal = value + m_PVCalTable[pvNum].offset[0];
			        }
			        else if(value>m_PVCalTable[pvNum].pvVal[nSelections-1])
                    {
				        retVal = value + m_PVCalTable[pvNum].offset[nSelections-1];
			        }
			        else
			        {
				        for ( int i = 0; i < nSelections - 1; i++ )
                        {
					        if((value>=m_PVCalTable[pvNum].pvVal[i]) && (value <=m_PVCalTable[pvNum].pvVal[i+1]))
					        {
						        dataX1=m_PVCalTable[pvNum].pvVal[i];
						        dataY1=m_PVCalTable[pvNum].offset[i];

						        dataX2=m_PVCalTable[pvNum].pvVal[i+1];
						        dataY2=m_PVCalTable[pvNum].offset[i+1];

						        break;
					        }
				        }

		        		
				        // Example: points (0, 1) and (100, 3) with value 50 give an offset of 1 +
				        // 50 * 2 / 100 = 2, returning 52. If no bracketing pair was found, or the
				        // two pvVals are equal, the value is returned uncorrected.
				        if(dataX2!=dataX1)
				        {
					        retVal = value + (dataY1+(((value-dataX1)*(dataY2-dataY1))/(dataX2-dataX1)));
				        }
			        }
		        }
	        }
	        
	        return retVal;
        }//end calcCalibratedPV

    }//end class: Config
}
