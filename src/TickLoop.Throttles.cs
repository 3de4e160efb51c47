/*
 * Part of TickLoop that derives the throttles of control channels 5, 6 and 7 from the throttle of
 * channel 1, chooses channel 0's refrigeration mode, counts therm alarms and carries out device
 * firmware updates. The throttle methods read and write m_JalreRo.m_ControlData in place.
 * CheckForDeviceUpdates polls its wait handles without blocking. In each pair it checks the
 * Control Module before the Therm Alarm.
 */
using System;
using System.IO.Ports;
using GarsaRex;

public partial class TickLoop
{
    public static byte m_chanAlarmData = 0;
    public static byte m_chanThrottle = 0;
    public static byte m_chanControl = 0;
    public static byte m_HUDChan = 0;
    public static int m_chanDigIn = 0;
    public static int m_writePwrFailTime = 0;
    public static int m_hddCheck = 600;
    public static bool m_hdNotAvailBlink = false;
    public static uint m_runTimeCounter = 15;
    public static int m_nTick = 0;
    public static int m_nSeconds = 0;
    private static byte HEATMODE = 1;
    private static byte COOLMODE = 2;
    /// <summary>
    /// These four input ranges split the channel 1 throttle from -100 to 100. Each range maps
    /// linearly onto the output range with the same number in CalcHumHeatThrottle.
    /// </summary>
    private static float IN1LO = -100, IN1HI = -75;
    private static float IN2LO = -75, IN2HI = 0;
    private static float IN3LO = 0, IN3HI = 80;
    private static float IN4LO = 80, IN4HI = 100;
    private static float OUT1LO = 0, OUT1HI = 5;
    /// <summary>
    /// Range 2 begins and ends at 5, so every input from above -75 through 0 gives 5.
    /// </summary>
    private static float OUT2LO = 5, OUT2HI = 5;
    private static float OUT3LO = 5, OUT3HI = 40;
    private static float OUT4LO = 40, OUT4HI = 100;

    // Flags a CM sets in an output's configuration while the output is forced on or off.
    private const uint DIG_OUT_FORCE_OVR = 0x00800000;
    private const uint DIG_OUT_FORCE_OEV = 0x00400000;
    // The A/D inputs of a CM follow its eight thermocouples in the AI numbering.
    private const int DAC080805OFFSET = 8;

    /// <summary>
    /// Device and channel counts of the T-Bus.
    /// </summary>
    private static class MaxBoards
    {
        public const int CM_BOARD_MAX = 4;
        public const int TA_BOARD_MAX = 4;
        public const int CM_CHAN_MAX = 8;
        public const int TC_CHANNEL_MAX = 8;
        public const int CMX_CHANNEL_MAX = 4;
        public const int TIP_CHANNEL_MAX = 8;
    }

    /// <summary>
    /// Control channel numbers.
    /// </summary>
    private static class CTLNUM
    {
        public const byte TEMP = 0;
    }

    /// <summary>
    /// Sets channel 7 to the negative of a value taken from channel 1's throttle.
    /// </summary>
    private void CalcHumCoolThrottle()
    {
        float errorNew;
        float CH1Throttle = m_JalreRo.m_fChannelOneThrottle;
        float chanHumidity = Math.Abs(CH1Throttle);
        float chanCooling = m_JalreRo.GetSP(0);
        float controlOutput = m_JalreRo.m_ControlData[1].throttle;

        // Below -75 gives MAXTHROTTLE, above -50 gives 0, and between them a line from 50 down to
        // 0. For example, -60 gives 50 - (15*50/25) = 20.
        if (controlOutput < -75.0f)
            errorNew = MAXTHROTTLE;
        else if (controlOutput > -50.0f)
            errorNew = 0.0f;
        else
            errorNew = 50.0f - (((controlOutput - -75.0f) * 50.0f) / 25.0f);

        // A negative m_fChannelOneThrottle sets a floor: -30 with a result of 20 raises it to 30.
        if ((CH1Throttle < 0) && (errorNew < chanHumidity))  //must have at least choice1 percentage
            errorNew = chanHumidity;

        if (errorNew > MAXTHROTTLE)
            errorNew = MAXTHROTTLE;

        // When the channel 0 setpoint is 30 or lower, the result is raised to at least 5.
        if (chanCooling <= 30.0f && errorNew < 5.0f) //a little minimum coil heat for cold temps
            errorNew = 5.0f;

        m_JalreRo.m_ControlData[7].throttle = -errorNew;
    }
    /// <summary>
    /// Copies channel 1's throttle to channel 5, clamped to ±MAXTHROTTLE. Any value below -50 goes
    /// straight to -MAXTHROTTLE.
    /// </summary>
    private void CalcDeHumCoilThrottle()
    {
        float CH3Throttle;

        if (m_JalreRo.m_ControlData[1].throttle < -50)
            CH3Throttle = -MAXTHROTTLE;
        else
            CH3Throttle = m_JalreRo.m_ControlData[1].throttle;

        if (CH3Throttle > MAXTHROTTLE)
            CH3Throttle = MAXTHROTTLE;

        if (CH3Throttle < -MAXTHROTTLE)
            CH3Throttle = -MAXTHROTTLE;

        m_JalreRo.m_ControlData[5].throttle = CH3Throttle;
    }

    /// <summary>
    /// Range 1 includes both of its ends (-100 and -75), while ranges 2 to 4 leave out their low
    /// end. So -75 falls in range 1, not range 2.
    /// </summary>
    public bool BREAKPOINT1()
    {
        return this.m_JalreRo.m_ControlData[1].throttle >= IN1LO && this.m_JalreRo.m_ControlData[1].throttle <= IN1HI;
    }

    public bool BREAKPOINT2()
    {
        return this.m_JalreRo.m_ControlData[1].throttle > IN2LO && this.m_JalreRo.m_ControlData[1].throttle <= IN2HI;
    }

    public bool BREAKPOINT3()
    {
        return this.m_JalreRo.m_ControlData[1].throttle > IN3LO && this.m_JalreRo.m_ControlData[1].throttle <= IN3HI;
    }

    public bool BREAKPOINT4()
    {
        return this.m_JalreRo.m_ControlData[1].throttle > IN4LO && this.m_JalreRo.m_ControlData[1].throttle <= IN4HI;
    }
    /// <summary>
    /// Looks up channel 1's throttle in the breakpoint ranges and writes the mapped value to
    /// channel 6. For example, 40 is in range 3 and gives 40*35/80 = 17.5, and -80 is in range 1
    /// and gives 20*5/25 = 4. Any value that fits no range takes the else branch and uses range 4's
    /// line.
    /// </summary>
    private void CalcHumHeatThrottle()
    {
        if (this.BREAKPOINT1())
            this.m_JalreRo.m_ControlData[6].throttle = OUT1LO + ((this.m_JalreRo.m_ControlData[1].throttle - IN1LO) * (OUT1HI - OUT1LO) / (IN1HI - IN1LO));
        else if (this.BREAKPOINT2())
            this.m_JalreRo.m_ControlData[6].throttle = OUT2LO + ((this.m_JalreRo.m_ControlData[1].throttle - IN2LO) * (OUT2HI - OUT2LO) / (IN2HI - IN2LO));
        else if (this.BREAKPOINT3())
            this.m_JalreRo.m_ControlData[6].throttle = OUT3LO + ((this.m_JalreRo.m_ControlData[1].throttle - IN3LO) * (OUT3HI - OUT3LO) / (IN3HI - IN3LO));
        else
            this.m_JalreRo.m_ControlData[6].throttle = OUT4LO + ((this.m_JalreRo.m_ControlData[1].throttle - IN4LO) * (OUT4HI - OUT4LO) / (IN4HI - IN4LO));

        // The floor from the humidity probe is applied before the MAXTHROTTLE cap, so the cap wins
        // when the two conflict.
        if (this.m_JalreRo.m_ControlData[6].throttle < this.m_JalreRo.m_HumidityProbeThrottle)
            this.m_JalreRo.m_ControlData[6].throttle = this.m_JalreRo.m_HumidityProbeThrottle;

        if (this.m_JalreRo.m_ControlData[6].throttle > MAXTHROTTLE)
            this.m_JalreRo.m_ControlData[6].throttle = MAXTHROTTLE;

        // The GetAITCData(3, 0) check comes last, so a reading above 105 forces channel 6 to 0
        // whatever the earlier steps gave.
        if (this.m_JalreRo.GetAITCData(3, 0) > 105)
            this.m_JalreRo.m_ControlData[6].throttle = 0.0f;
    }

    /// <summary>
    /// Chooses channel 0's cascade refrigeration mode. With DRC enabled it uses
    /// m_fChannelOneThrottle as the demand, and otherwise channel 0's own throttle.
    /// </summary>
    private void SelectTempRefrigMode()
    {
        float CH1Throttle;
        float chanCooling;

        if (this.m_JalreRo.m_DRC.drcEnabled)
            CH1Throttle = (float)this.m_JalreRo.m_fChannelOneThrottle;
        else
            CH1Throttle = (float)this.m_JalreRo.m_ControlData[0].throttle;

        chanCooling = this.m_JalreRo.GetSP(0);

        //Default Mode is clear to avoid hysterisis
        this.m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.TCM, JalreRo.RFGMODE.NONE);

        // cascade only chambers && cascade mode is forced.
        if (this.m_JalreRo.m_RTParams.cascadeEnabled && !this.m_JalreRo.m_RTParams.powerSaveEnabled ||
            !this.m_JalreRo.m_RTParams.cascadeAvail || this.m_JalreRo.IsMechAstChamber())
        {
            // && binds tighter than ||. Cascade is forced when cascade is enabled without power
            // save, when cascade is unavailable, or when IsMechAstChamber is true.
            this.m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.CAS, JalreRo.RFGMODE.NONE);
        }
        else if (this.m_JalreRo.m_RTParams.powerSaveEnabled)
        {
            //go(or remain) into CASCADE only mode if the current setpoint is cold or demand is high
            if (this.m_JalreRo.RFG_PWRSAVE(0))
            {
                // Entering cascade takes a setpoint below -20 or a throttle below -80, for example
                // -85.
                if (chanCooling < -20.0 || CH1Throttle < -80.0)
                {
                    m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.CAS, JalreRo.RFGMODE.NONE);
                }
            }

            //leave cascade mode when the setpoint is warm and demand is low
            if (this.m_JalreRo.RFG_CASCADE(0))
            {
                if (chanCooling >= -20.0 && CH1Throttle > -10.0)    //set point is at least -20C *AND* demand is less than 10%
                {
                    // Between the entry level of -80 and the exit level of -10, the mode does not
                    // change. A throttle of -50 keeps whichever mode is already set.
                    this.m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.CAS);
                    this.m_JalreRo.SetCtlStatus((byte)(0), JalreRo.CTLSTATUS.SWITCH, JalreRo.CTLSTATUS.NONE);//this is more of an event
                }
            }
        }
        else
        {
            // Power save is off and cascade is neither forced nor needed, so CAS is cleared.
            this.m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.CAS);
        }
    }


    /// <summary>
    /// Counts the slots flagged as present. Unlike ThermAlarmMode.OnLoad, this count ignores the
    /// alarm's version.
    /// </summary>
    public int GetTACount()
    {
        int i, taCount = 0;

        for (i = 0; i < 4; i++)
        {
            if (m_TBus.m_bTA[i] == true)
            {
                taCount++;
            }
        }

        return taCount;
    }

    /// <summary>
    /// Runs Control on channels 0 through 7 at once, without waiting for the usual tick.
    /// </summary>
    public void ForciblyUpdateThrottles()
    {
        for (byte ndx = 0; ndx < 8; ndx++)
            this.Control(ndx);
    }

    /// <summary>
    /// Each wait handle is polled with a zero timeout, so this call never blocks. A pending Control
    /// Module reset takes the branch first, and a Therm Alarm reset waits for a later call. One
    /// call can handle both a reset and an update.
    /// </summary>
    public void CheckForDeviceUpdates()
    {
        // CM
        if (this.ResetCMForUpdate.WaitOne(0, false))
        {
            for (byte i = 0; i < 4; i++)
            {
                // Only Control Modules that pass IsCM2 and are not already in the bootloader are
                // reset.
                if (m_TBus.IsCM2(i) && !m_TBus.IsCM2InBootloader(i))
                {
                    m_TBus.ResetCM(i, m_bClearConfigOnUpdate);
                }
            }

            if (m_TBus.m_UpdateProgress != null)
            {
                // The progress bar range is 0 to 1500 for a Control Module and 0 to 1200 for a
                // Therm Alarm.
                m_TBus.m_UpdateProgress.SetRange(0, 1500);
                m_TBus.m_UpdateProgress.StepTo(0);
                m_TBus.m_UpdateProgress.SetText("Updating Control Module...");
            }

            // The handle is cleared after the resets so that the next call does not repeat them.
            this.ResetCMForUpdate.Reset();
        }
        // TA
        else if (this.ResetTAForUpdate.WaitOne(0, false))
        {
            for (byte i = 0; i < 4; i++)
            {
                if (m_TBus.IsNewTA(i))
                    m_TBus.ResetTA(i);
            }

            if (m_TBus.m_UpdateProgress != null)
            {
                m_TBus.m_UpdateProgress.SetRange(0, 1200);
                m_TBus.m_UpdateProgress.StepTo(0);
                m_TBus.m_UpdateProgress.SetText("Updating Therm Alarm...");
            }

            this.ResetTAForUpdate.Reset();
        }

        // CM
        if (this.UpdateCM.WaitOne(0, false))
        {
            // The file name is added to m_strUpdatePath after a backslash, and the result goes to
            // m_iUpdateFailed. DoneUpdatingCM is set after this call returns, and m_bGetCMData
            // then asks for the module's data to be read again.
            m_TBus.UpdateDevice(m_strUpdatePath + @"\ControlModule2.bin", false, out m_iUpdateFailed);
            this.UpdateCM.Reset();
            this.DoneUpdatingCM.Set();
            m_TBus.m_bGetCMData = true;
        }
        // TA
        else if (this.UpdateTA.WaitOne(0, false))
        {
            // The second argument is true for the Therm Alarm image and false for the Control
            // Module image.
            m_TBus.UpdateDevice(m_strUpdatePath + @"\ThermAlarm2.bin", true, out m_iUpdateFailed);
            this.UpdateTA.Reset();
            this.DoneUpdatingTA.Set();
            m_TBus.m_bGetTAData = true;
        }
    }
}
