/// <summary>
/// TickLoop object
/// </summary>
using System;

/// <summary>
/// Handles the Tickloop sub functions
/// </summary>
public partial class TickLoop
{
    /// <summary>
    /// Handles the cooling control
    /// </summary>
    /// <param name="channel">cooling channel to check</param>
    /// <remarks>sketch section 3.7.2.6 - Cooling control</remarks>
    private void SuperHeat(byte channel)
    {
        // The starting value is this channel's current throttle; the same slot is overwritten with
        // the final clamped value at the end, so the method reshapes the throttle in place once
        // per call.
        float throttle = m_JalreRo.m_ControlData[(int)channel].throttle;
        // When the first cooling switch feedback is false, the method returns before touching any
        // status flag or DRC field, and the channel throttle is left exactly as the caller set it.
        if (!m_JalreRo.m_CoolSwitchFeedback[0])
        {
            return;
        }
        // Channel 4's throttle is the ceiling for the reshaped value below.
        byte heat_chan = 4;
        // The SUPERHEAT status is kept on channel 0 when the damper is open and on channel 3
        // otherwise; SuperHeatLimit picks its pressure channel the same way.
        byte damper = (byte)(m_JalreRo.m_bDamperOpen ? 0: 3);
        // The DRC copies are stored negated; this one holds the throttle before NonProp reshapes
        // it, so it must be written first.
        m_JalreRo.m_DRC.tempControlThrottle[0] = -throttle;
        // NonProp maps 0..50 onto 0..20 and 50..100 onto 20..100; for example 75 becomes 60.
        throttle = NonProp(throttle);
        m_JalreRo.m_DRC.nonLinearThrottle[0] = -throttle;
        // Clamp to the channel-4 throttle. With a reshaped 60 and a channel-4 throttle of 40, the
        // result is 40 and SUPERHEAT is passed in the second SetCtlStatus argument; otherwise it
        // is passed in the third.
        if (throttle > m_JalreRo.m_ControlData[heat_chan].throttle)
        {
            throttle = m_JalreRo.m_ControlData[heat_chan].throttle;
            m_JalreRo.SetCtlStatus(damper, JalreRo.CTLSTATUS.SUPERHEAT, 0);
        }
        else
        {
            m_JalreRo.SetCtlStatus(damper, 0, JalreRo.CTLSTATUS.SUPERHEAT);
        }
        // The negated value in valveThrottle matches the stored throttle exactly, including when
        // it was clamped.
        m_JalreRo.m_DRC.valveThrottle[0] = -throttle;
        m_JalreRo.m_ControlData[(byte)channel].throttle = throttle;
    }
    /// <summary>
    /// Calculate the throttle value based on the set and actual pressure
    /// </summary>
    /// <param name="minmax">0/1 to indicate the max or min limit</param>
    /// <remarks>sketch section 3.7.2.6 - Cooling control</remarks>
    private float SuperHeatLimit(float minmax)
    {
        // min, max and range are the pressure band and slope for the linear section below; range
        // is 2 on both chamber types.
        float throt, press, max, min = 0, range = 0;
        byte chan;

        // With the cooling switch off, the full MAXTHROTTLE is returned unscaled, whatever minmax
        // is.
        throt = MAXTHROTTLE;
        if (!m_JalreRo.m_CoolSwitchFeedback[0])
        {
            return throt;
        }
        // Same damper-based channel choice as SuperHeat: 0 when the damper is open, 3 when it is
        // closed.
        chan = (byte)(m_JalreRo.m_bDamperOpen ? 0: 3);
        // SPD chambers use a lower band (-70 to -56) than the other chamber type (-45 to -26).
        if (m_JalreRo.IsSPDChamber())
        {
            min = -70;
            max = -56;
            range = 2;
        }
        else
        {
            min = -45;
            max = -26;
            range = 2;
        }
        // The larger of the actual and the set value on that channel drives the limit, so a rising
        // set value raises the limit before the process value follows.
        press = Math.Max(m_JalreRo.GetPV(chan), m_JalreRo.GetSP(chan));
        // In manual throttle mode the pressure is ignored: a nonzero minmax returns the floor of
        // 3, and zero returns MAXTHROTTLE unscaled.
        if ((m_JalreRo.m_ControlData[chan].status & JalreRo.CTLSTATUS.MANTHROT) != 0)
        {
            throt = minmax != 0? 3:MAXTHROTTLE;
            return throt;
        }
        // Piecewise result: 3 below min, 40 above max, and a line from 3 inside the band. On an
        // SPD chamber a pressure of -60 gives (-60 + 70) * 2 + 3 = 23; at -56 it gives 31; just
        // above -56 it becomes 40.
        if (press < min)
        {
            throt = 3;
        }
        else if (press > max)
        {
            throt = 40;
        }
        else
        {
            throt = (float)(((press - min) * range) + 3);
        }
        // A nonzero minmax returns the raw figure; zero rescales it by MAXTHROTTLE / 40, so the
        // top value of 40 maps to MAXTHROTTLE.
        throt = minmax != 0? throt: throt * (MAXTHROTTLE / (100 - 60));
        return throt;
    }
    /// <summary>
    /// Limit the damper based on the discharge pressure
    /// </summary>
    /// <param name="channel">control channel to limit</param>
    /// <remarks>sketch section 3.7.2.6 - Cooling control</remarks>
    private void DischPressLimit(byte channel)
    {
        // Both bounds are offsets below the configured limit of transducer [0][1]: the ramp starts
        // 60 below the limit and reaches zero 10 below it, a span of 50 units.
        float Max = m_JalreRo.m_XdcrConfig[0][1].limit - 60;
        float Min = m_JalreRo.m_XdcrConfig[0][1].limit - 10;
        // The throttle is MAXTHROTTLE below the lower bound and 0 at or above the upper one;
        // between them it falls linearly over the 50-unit span. With a limit of 300 and a pressure
        // of 265, the reading is 25 past 240, so half of MAXTHROTTLE is allowed.
        float throt = m_JalreRo.GetHSDischPress(0) < Max? MAXTHROTTLE: ((m_JalreRo.GetHSDischPress(0) >= Min)? 0: (float)(MAXTHROTTLE - ((m_JalreRo.GetHSDischPress(0) - Max) * MAXTHROTTLE / 50)));
        // The limit can only lower the channel throttle, never raise it, and valveThrottle is
        // rewritten only when a lowering happens.
        if (m_JalreRo.m_ControlData[(byte)channel].throttle > throt)
        {
            m_JalreRo.m_ControlData[(byte)channel].throttle = throt;
            m_JalreRo.m_DRC.valveThrottle[0] = -throt;
        }
    }
    /// <summary>
    /// Calculates the saturation temp based on the refrigerant
    /// </summary>
    /// <param name="sys">unused</param>
    /// <param name="pressure">current pressure</param>
    /// <returns>float</returns>
    private float CalcSaturationTemp(byte sys, float pressure)
    {
        // The bracketing pair (press1, temp1)-(press2, temp2) is chosen per refrigerant and then
        // interpolated linearly at the end.
        float press1 = 0, press2 = 0, temp1 = 0, temp2 = 0, satTemp = 0;
        // The refrigerant is fixed to R404 here, which has no case label, so the default table is
        // the one that is used.
        JalreRo.REFRIGERANT refrigerant = JalreRo.REFRIGERANT.R404;
        switch (refrigerant)
        {
            case JalreRo.REFRIGERANT.R23:
                {
                    if (pressure < 0.3)
                    {
                        press1 = (float)-17.1;
                        press2 = (float)0.3;
                        temp1 = (float)-95.6;
                        temp2 = (float)-82.2;
                    }
                    else if (pressure < 10.4)
                    {
                        press1 = (float)0.3;
                        press2 = (float)10.4;
                        temp1 = (float)-82.2;
                        temp2 = (float)-72.2;
                    }
                    else if (pressure < 30.7)
                    {
                        press1 = (float)10.4;
                        press2 = (float)30.7;
                        temp1 = (float)-72.2;
                        temp2 = (float)-60;
                    }
                    else if (pressure < 49)
                    {
                        press1 = (float)30.7;
                        press2 = (float)49;
                        temp1 = (float)-60;
                        temp2 = (float)-52.2;
                    }
                    else if (pressure < 78.1)
                    {
                        press1 = (float)49;
                        press2 = (float)78.1;
                        temp1 = (float)-52.2;
                        temp2 = (float)-42.8;
                    }
                    else if (pressure < 111.3)
                    {
                        press1 = (float)78.1;
                        press2 = (float)111.3;
                        temp1 = (float)-42.8;
                        temp2 = (float)-34.4;
                    }
                    else if (pressure < 152.5)
                    {
                        press1 = (float)111.3;
                        press2 = (float)152.5;
                        temp1 = (float)-34.4;
                        temp2 = (float)-26.1;
                    }
                    else if (pressure < 185)
                    {
                        press1 = (float)152.5;
                        press2 = (float)185;
                        temp1 = (float)-26.1;
                        temp2 = (float)-20.6;
                    }
                    else
                    {
                        press1 = (float)185;
                        press2 = (float)202.9;
                        temp1 = (float)-20.6;
                        temp2 = (float)-15;
                    }
                }
                break;
            case JalreRo.REFRIGERANT.R508:
                {
                    if (pressure < 0.4)
                    {
                        press1 = (float)-11.6;
                        press2 = (float)0.4;
                        temp1 = (float)-95.6;
                        temp2 = (float)-87.2;
                    }
                    else if (pressure < 10.5)
                    {
                        press1 = (float)0.4;
                        press2 = (float)10.5;
                        temp1 = (float)-87.2;
                        temp2 = (float)-77.8;
                    }
                    else if (pressure < 31)
                    {
                        press1 = (float)10.5;
                        press2 = (float)31;
                        temp1 = (float)-77.8;
                        temp2 = (float)-65.6;
                    }
                    else if (pressure < 49)
                    {
                        press1 = (float)31;
                        press2 = (float)49;
                        temp1 = (float)-65.6;
                        temp2 = (float)-57.8;
                    }
                    else if (pressure < 77.8)
                    {
                        press1 = (float)49;
                        press2 = (float)77.8;
                        temp1 = (float)-57.8;
                        temp2 = (float)-48.3;
                    }
                    else if (pressure < 109.8)
                    {
                        press1 = (float)77.8;
                        press2 = (float)109.8;
                        temp1 = (float)-48.3;
                        temp2 = (float)-40;
                    }
                    else if (pressure < 150.4)
                    {
                        press1 = (float)109.8;
                        press2 = (float)150.4;
                        temp1 = (float)-40;
                        temp2 = (float)-31.7;
                    }
                    else if (pressure < 181.5)
                    {
                        press1 = (float)150.4;
                        press2 = (float)181.5;
                        temp1 = (float)-31.7;
                        temp2 = (float)-26.1;
                    }
                    else
                    {
                        press1 = (float)181.5;
                        press2 = (float)198.8;
                        temp1 = (float)-26.1;
                        temp2 = (float)-23.3;
                    }
                }
                break;
            case JalreRo.REFRIGERANT.R507:
                {
                    if (pressure < 0.7)
                    {
                        press1 = (float)-14.6;
                        press2 = (float)0.7;
                        temp1 = (float)-59.4;
                        temp2 = (float)-45.6;
                    }
                    else if (pressure < 10.7)
                    {
                        press1 = (float)0.7;
                        press2 = (float)10.7;
                        temp1 = (float)-45.6;
                        temp2 = (float)-34.4;
                    }
                    else if (pressure < 32.3)
                    {
                        press1 = (float)10.7;
                        press2 = (float)32.3;
                        temp1 = (float)-34.4;
                        temp2 = (float)-18.9;
                    }
                    else if (pressure < 51)
                    {
                        press1 = (float)32.3;
                        press2 = (float)51;
                        temp1 = (float)-18.9;
                        temp2 = (float)-9.4;
                    }
                    else if (pressure < 79.6)
                    {
                        press1 = (float)51;
                        press2 = (float)79.6;
                        temp1 = (float)-9.4;
                        temp2 = (float)1.7;
                    }
                    else if (pressure < 116.6)
                    {
                        press1 = (float)79.6;
                        press2 = (float)116.6;
                        temp1 = (float)1.7;
                        temp2 = (float)12.8;
                    }
                    else if (pressure < 150.8)
                    {
                        press1 = (float)116.6;
                        press2 = (float)150.8;
                        temp1 = (float)12.8;
                        temp2 = (float)21.1;
                    }
                    else if (pressure < 177.1)
                    {
                        press1 = (float)150.8;
                        press2 = (float)177.1;
                        temp1 = (float)21.1;
                        temp2 = (float)26.7;
                    }
                    else
                    {
                        press1 = (float)177.1;
                        press2 = (float)206.4;
                        temp1 = (float)26.7;
                        temp2 = (float)32.2;
                    }
                }
                break;
            // Default table. A pressure of 20 falls in the 10.2..31.4 segment, giving -34.4 + (20
            // - 10.2) * (-18.9 + 34.4) / (31.4 - 10.2), which is about -27.2.
            default:
                {
                    if (pressure < 0.4)
                    {
                        press1 = (float)-14.9;
                        press2 = (float)0.4;
                        temp1 = (float)-59.4;
                        temp2 = (float)-45.6;
                    }
                    else if (pressure < 10.2)
                    {
                        press1 = (float)0.4;
                        press2 = (float)10.2;
                        temp1 = (float)-45.6;
                        temp2 = (float)-34.4;
                    }
                    else if (pressure < 31.4)
                    {
                        press1 = (float)10.2;
                        press2 = (float)31.4;
                        temp1 = (float)-34.4;
                        temp2 = (float)-18.9;
                    }
                    else if (pressure < 49.8)
                    {
                        press1 = (float)31.4;
                        press2 = (float)49.8;
                        temp1 = (float)-18.9;
                        temp2 = (float)-9.4;
                    }
                    else if (pressure < 78)
                    {
                        press1 = (float)49.8;
                        press2 = (float)78;
                        temp1 = (float)-9.4;
                        temp2 = (float)1.7;
                    }
                    else if (pressure < 114.6)
                    {
                        press1 = (float)78;
                        press2 = (float)114.6;
                        temp1 = (float)1.7;
                        temp2 = (float)12.8;
                    }
                    else if (pressure < 148.5)
                    {
                        press1 = (float)114.6;
                        press2 = (float)148.5;
                        temp1 = (float)12.8;
                        temp2 = (float)21.1;
                    }
                    else if (pressure < 174.5)
                    {
                        press1 = (float)148.5;
                        press2 = (float)174.5;
                        temp1 = (float)21.1;
                        temp2 = (float)26.7;
                    }
                    else
                    {
                        // The final segment has no upper check, so pressures above 174.5 are
                        // extrapolated along the 174.5..203.5 line rather than capped. Likewise,
                        // pressures below the first segment's lower point are extrapolated along
                        // the first line.
                        press1 = (float)174.5;
                        press2 = (float)203.5;
                        temp1 = (float)26.7;
                        temp2 = (float)32.2;
                    }
                }
                break;
        }
        // Standard linear interpolation between the two chosen points; no segment has press2 equal
        // to press1, so there is no division by zero.
        satTemp = (float)(((pressure - press1) * (temp2 - temp1) / (press2 - press1)) + temp1);
        return satTemp;
    }
    /// <summary>
    /// Converts the value passed by reference in place by linear interpolation, using the segment
    /// table for the refrigerant in the first DRC slot. R23 and any unlisted type share a case, and
    /// the R508 table holds the same numbers.
    /// </summary>
    public void SatPres(ref float var)
    {
        float P1, P2, T1, T2;
        switch (this.m_JalreRo.m_DRC.refrigType[0])
        {
            case JalreRo.REFRIGERANT.R23:
            default:
                // Each table has three segments whose outputs run from -10 to 0, from 0 to 10, and
                // from 10 to 30. Inputs below the first breakpoint are extrapolated down past -10
                // rather than clamped.
                if (var < -82.0)
                {
                    P1 = (float) - 88.78;
                    P2 = (float) - 82.0;
                    T1 = (float) - 10;
                    T2 = (float)0.0;
                }
                else if (var < -72.56)
                {
                    P1 = (float) - 82.0;
                    P2 = (float) - 72.56;
                    T1 = (float)0.0;
                    T2 = (float)10.0;
                }
                else
                {
                    P1 = (float) - 72.56;
                    P2 = (float) - 60.33;
                    T1 = (float)10.0;
                    T2 = (float)30.0;
                }
                break;
            case JalreRo.REFRIGERANT.R508:
                if (var < -82.0)
                {
                    P1 = (float) - 88.78;
                    P2 = (float) - 82.0;
                    T1 = (float) - 10;
                    T2 = (float)0.0;
                }
                else if (var < -72.56)
                {
                    P1 = (float) - 82.0;
                    P2 = (float) - 72.56;
                    T1 = (float)0.0;
                    T2 = (float)10.0;
                }
                else
                {
                    P1 = (float) - 72.56;
                    P2 = (float) - 60.33;
                    T1 = (float)10.0;
                    T2 = (float)30.0;
                }
                break;
            // R404 example: an input of -40 falls in the -45.9..-34.6 segment and becomes 0 + (-40
            // + 45.9) * 10 / 11.3, about 5.2.
            case JalreRo.REFRIGERANT.R404:
                if (var < -45.9)
                {
                    P1 = (float) - 54.2;
                    P2 = (float) - 45.9;
                    T1 = (float) - 10.0;
                    T2 = (float)0.0;
                }
                else if (var < -34.6)
                {
                    P1 = (float) - 45.9;
                    P2 = (float) - 34.6;
                    T1 = (float)0.0;
                    T2 = (float)10.0;
                }
                else
                {
                    P1 = (float) - 34.6;
                    P2 = (float) - 19.8;
                    T1 = (float)10.0;
                    T2 = (float)30.0;
                }
                break;
            case JalreRo.REFRIGERANT.R507:
                if (var < -46.2)
                {
                    P1 = (float) - 54.7;
                    P2 = (float) - 46.2;
                    T1 = (float) - 10;
                    T2 = (float)0;
                }
                else if (var < -35.1)
                {
                    P1 = (float) - 46.2;
                    P2 = (float) - 35.1;
                    T1 = (float)0;
                    T2 = (float)10;
                }
                else
                {
                    P1 = (float) - 35.1;
                    P2 = (float) - 20.2;
                    T1 = (float)10;
                    T2 = (float)30;
                }
                break;
        }
        // The caller's variable is overwritten with the interpolated value; only the upper side is
        // capped, at 30, while low results pass through unchanged.
        var = (float)(((var - P1) * (T2 - T1) / (P2 - P1)) + T1);
        if (var > 30)
        {
            var = 30;
        }
    }
    /// <summary>
    /// Reads the set values of channel 0 (temp) and channel 1 (hum) and returns true when temp lies
    /// above a humidity-dependent boundary. The boundary is interpolated from the twelve paired
    /// points in iTemp and iHum, with hum used as the lookup axis and iHum as the boundary value.
    /// </summary>
    public bool StandardHumidityRange()
    {
        float[] iTemp = new float[12];
        float[] iHum = new float[12];
        float temp, hum;
        // Starting the search at 1 keeps i - 1 a valid index in the interpolation below.
        int i = 1;
        iHum[0] = 90;
        iHum[1] = 50;
        iHum[2] = 43;
        iHum[3] = 36;
        iHum[4] = 30;
        iHum[5] = 22;
        iHum[6] = 18;
        iHum[7] = 14;
        iHum[8] = 10;
        iHum[9] = 6;
        iHum[10] = (float) 4.5;
        iHum[11] = (float) 2.5;
        iTemp[0] = 0;
        iTemp[1] = 10;
        iTemp[2] = 15;
        iTemp[3] = 20;
        iTemp[4] = 30;
        iTemp[5] = 40;
        iTemp[6] = 50;
        iTemp[7] = 60;
        iTemp[8] = 70;
        iTemp[9] = 80;
        iTemp[10] = 85;
        iTemp[11] = 90;
        temp = this.m_JalreRo.GetSP(0);
        hum = this.m_JalreRo.GetSP(1);
        // At hum of 90 or more the table is bypassed and a fixed boundary of 2.5 applies;
        // otherwise any temp above 90 is accepted without a lookup.
        if (hum >= 90)
        {
            if (temp > 2.5)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (temp > 90)
        {
            return true;
        }
        // The loop advances to the first point at or above hum. The i < 11 bound stops at the last
        // pair, so i stays within 1..11, and a hum below 0 is extrapolated from the first segment.
        while (hum > iTemp[i] && i < 11)
        {
            i++;
        }
        // Example: hum 25 stops at i = 4 (the 20..30 segment), giving 36 + (25 - 20) * (30 - 36) /
        // 10 = 33, so the method returns true only for temp above 33.
        float humRanges = iHum[i - 1] + (((hum - iTemp[i - 1]) * (iHum[i] - iHum[i - 1])) / (iTemp[i] - iTemp[i - 1]));
        if (temp > humRanges)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Calculated the non proportional value based on the throttle value
    /// </summary>
    /// <param name="throt">current throttle value</param>
    /// <returns>float</returns>
    private float NonProp(float throt)
    {
        // Two-slope mapping that meets at 50 to 20: below 50 the slope is 0.4 (25 gives 10), and
        // above it the slope is 1.6 (75 gives 60, 100 gives 100). Inputs outside 0..100 are
        // extrapolated, not clamped.
        float val;
        if (throt < 50)
        {
            val = (throt * 20) / 50;
        }
        else
        {
            val = 20 + (((throt - 50) * 80) / 50);
        }
        return val;
    }
    /// <summary>
    /// Runs once per channel per tick. It raises an open-input stop, process-limit alarms, which
    /// stop the run, and deviation alarms, which only set status. The channel's bit in
    /// m_ProcAlarmStat is set only when a stop-causing condition is found on this pass.
    /// </summary>
    private void CheckAlarm(byte channel)
    {
        float sp_hi, sp_lo, high_sp, low_sp, pv;
        int NUM_CTL = 4;
        // With system monitoring disabled, the refrigeration buzzer is silenced on every call,
        // before any channel checks.
        if (!this.m_JalreRo.m_SPDConfig.sysMon)
            this.m_Buzzer.SoundRefrigAlarm(false);
        // The process alarm bit is cleared up front, so it stays set only if this call re-raises
        // it; this happens even for channels that return early below.
        m_JalreRo.m_ProcAlarmStat &= (byte)~(1 << channel);
        // The bound check on channel comes first so the array lookups that follow are never
        // reached for channels 4 and above. Unconfigured (type 0) and inactive channels return
        // with no alarms.
        if ((channel >= NUM_CTL) || (m_JalreRo.m_AIConfig[channel].nType == 0) || !m_JalreRo.m_bActChannels[channel])
        {
            return;
        }
        // A process value of 1000 or more is taken as an open input. The per-channel flag is
        // cleared so the error and stop fire once until something sets the flag again, and the
        // error code is 109 plus the channel.
        if ((this.m_JalreRo.m_RTParams.procvar[channel] >= 1000) && m_JalreRo.m_bCheckForOpenInput[channel])
        {
            m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(109 + channel));
            m_JalreRo.m_bCheckForOpenInput[channel] = false;
            m_JalreRo.Stop(JalreRo.STOPCODE.OPENINPUT);
            m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
            return;
        }
        // While the run is stopped, SetAlarmStat is called with mask 0x0F, the deviation buzzer is
        // silenced, and no limit checks are done.
        if (!m_JalreRo.IsRunning())
        {
            m_JalreRo.SetAlarmStat(channel, 0, 0x0F);
            m_Buzzer.SoundDevAlarm(false);
            return;
        }
        /*
         * See sketch in section 5.8
         * ********************************************************************************
         * ** UPPER PROCESS OR DEVIATION IS (sp_hi) >= (high_sp) >= (PV) >= (low_sp) >= (sp_lo)
         * ** SO ALARM ONLY WHEN (PV) > (high_sp) OR (PV) < (low_sp) MODEL AND PROTOTYPE
         */
        pv = m_JalreRo.GetPV(channel);
        // The deviation band is SP ± DEV. For example, with SP 50 and DEV 5, values below 45 or
        // above 55 raise a deviation alarm.
        sp_hi = m_JalreRo.GetSP(channel) + m_JalreRo.GetDEV(channel);
        sp_lo = m_JalreRo.GetSP(channel) - m_JalreRo.GetDEV(channel);
        // Process limits of 0 and 0 disable both process alarms; if only one is nonzero, the other
        // still acts as a bound at zero.
        low_sp = m_JalreRo.m_ProcessAlarms[channel].low;
        high_sp = m_JalreRo.m_ProcessAlarms[channel].high;
        // The low limit is tested first, so a value that is both below low_sp and above high_sp
        // raises only the low alarm.
        if (pv < low_sp && ((low_sp != 0) || (high_sp != 0)))	// LOWER PROCESS ALARM
        {
            // The monitor warning is issued only when the LOW bit is already set in m_AlarmStatus
            // before this call's SetAlarmStat.
            if ((m_JalreRo.m_AlarmStatus[channel] & (byte)JalreRo.ALARMSOURCE.LOW) != 0)
            {
                m_JalreRo.SetMonitorWarning((byte)JalreRo.CONTROLERROR.PROCESS_B);
            }
            m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.LOW, (byte)JalreRo.ALARMSOURCE.NOALARMS);
            // A process alarm stops the run and logs error 121 plus the channel for low, or 133
            // plus the channel for high, in the branch below.
            m_JalreRo.Stop(JalreRo.STOPCODE.ALARM);
            m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(121 + channel));
        }
        else if (pv > high_sp && ((low_sp != 0) || (high_sp != 0)))	// HIGH PROCESS ALARM
        {
            if ((m_JalreRo.m_AlarmStatus[channel] & (byte)JalreRo.ALARMSOURCE.HIGH) != 0)
            {
                m_JalreRo.SetMonitorWarning((byte)JalreRo.CONTROLERROR.PROCESS_A);
            }
            m_JalreRo.m_ProcAlarmStat |= (byte)(1 << channel);
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.HIGH, (byte)JalreRo.ALARMSOURCE.NOALARMS);
            m_JalreRo.Stop(JalreRo.STOPCODE.ALARM);
            m_JalreRo.SetError((JalreRo.SYSTEM_ERRORS)(133 + channel));
        }
        else
        {
            // No process alarm: SetAlarmStat is called with mask 0xF0 and the channel's process
            // bit is cleared again.
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.NOALARMS, 0xF0);
            m_JalreRo.m_ProcAlarmStat &= (byte)~(1 << channel);
        }
        // Deviation checks run independently of the process result and never call Stop; a DEV of 0
        // disables them.
        if (pv < sp_lo && m_JalreRo.GetDEV(channel) != 0)   // DEVIATION ALARM
        {
            if ((m_JalreRo.m_AlarmStatus[channel] & (byte)JalreRo.ALARMSOURCE.LOWDEV) != 0)
            {
                m_JalreRo.SetMonitorWarning((byte)JalreRo.CONTROLERROR.DEVIATION_B);
            }
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.LOWDEV, (byte)JalreRo.ALARMSOURCE.NOALARMS);
        }
        else if (pv > sp_hi && m_JalreRo.GetDEV(channel) != 0)	// DEVIATION ALARM
        {
            if ((m_JalreRo.m_AlarmStatus[channel] & (byte)JalreRo.ALARMSOURCE.HIGHDEV) != 0)
            {
                m_JalreRo.SetMonitorWarning((byte)JalreRo.CONTROLERROR.DEVIATION_A);
            }
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.HIGHDEV, (byte)JalreRo.ALARMSOURCE.NOALARMS);
        }
        else
        {
            // Inside the band, SetAlarmStat is called with mask 0x0F and the deviation buzzer is
            // silenced.
            m_JalreRo.SetAlarmStat(channel, (byte)JalreRo.ALARMSOURCE.NOALARMS, 0x0F);
            this.m_Buzzer.SoundDevAlarm(false);
        }
    }
    /// <summary>
    /// Checks for Cell Manager and TemperatureAssembler install count
    /// </summary>
    /// <remarks>sketch section 3.7.2.9 Misc tasks</remarks>
    private void Misc()
    {
        // Runtime parameters are refreshed before the installed-count checks that follow.
        m_JalreRo.SetRunTimeParams();
        byte value = m_JalreRo.m_SPDConfig.cmInst;
        // A configured count of 0 is stored back as 1, so at least one unit is always expected.
        if (value == 0)
        {
            value++;
            m_JalreRo.m_SPDConfig.cmInst = value;
        }
        // Fewer units found on the bus than configured counts only while diagnostics are on.
        // m_CMMsgDelay counts calls down, and WARN_NUM_CM is raised when it reaches 0 and reloaded
        // with 480, so the warning repeats every 481 calls. The first warning comes immediately if
        // the counter starts at 0.
        if (((m_JalreRo.m_SPDConfig.cmInst > m_TBus.m_NumCM) && m_TBus.m_bDoDiagnostics))
        {
            if (m_JalreRo.m_CMMsgDelay == 0)
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_CM);
                m_JalreRo.m_CMMsgDelay = 480;
            }
            else
            {
                m_JalreRo.m_CMMsgDelay--;
            }
        }
        else
        {
            // Once the count is satisfied, the message's show and log flags are set to true again.
            m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_NUM_CM].bShow = true;
            m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_NUM_CM].bLog = true;
        }
        // Same countdown scheme for TemperatureAssembler units, but it does not depend on the
        // diagnostics flag and reloads with 720, so the warning repeats every 721 calls.
        if (m_JalreRo.m_SPDConfig.taInst > m_TBus.m_NumTA)
        {
            if (m_JalreRo.m_TAMsgDelay == 0)
            {
                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_NUM_TA);
                m_JalreRo.m_TAMsgDelay = 720;
            }
            else
            {
                m_JalreRo.m_TAMsgDelay--;
            }
        }
        else
        {
            m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_NUM_TA].bShow = true;
            m_JalreRo.m_SystemMessage[(int)JalreRo.SYSTEM_ERRORS.WARN_NUM_TA].bLog = true;
        }
    }
    
    /// <summary>
    /// Scans 24 analog inputs against their monitor alarm limits and keeps one bit per input in
    /// m_MonAlarmStat (bit i for input i). The warning is raised only on the change from no alarm
    /// to alarm.
    /// </summary>
    private void CheckMonAlarms()
    {
        bool bAlarm = false;
        for (byte i = 0; i < 24; i++)
        {
            bAlarm = false;
            // Inputs of type 0 never alarm, and their bit is cleared below.
            if (m_JalreRo.m_AIConfig[i].nType != 0)
            {
                float val = m_JalreRo.GetMON(i);
                float lo = m_JalreRo.GetMonitorAlarmLow(i);
                float hi = m_JalreRo.GetMonitorAlarmHigh(i);
                // Limits of 0 and 0 disable the check. When only one limit is nonzero, the other
                // still bounds at zero; for example, lo 5 with hi 0 alarms at every value.
                if ((hi != 0) || (lo != 0))
                {
                    if (val < lo || val > hi)
                    {
                        bAlarm = true;
                    }
                }
            }
            if (bAlarm)
            {
                // The warning is sent only when the stored bit was clear, so an input staying in
                // alarm does not repeat it on each scan.
                if (((m_JalreRo.m_MonAlarmStat >> i) & 0x01) ==0)
                {
                    m_JalreRo.SetMonitorWarning((byte)JalreRo.SYSTEM_ERRORS.WARN_AUX_MONITOR);
                }
                m_JalreRo.m_MonAlarmStat |= (uint)(1 << i);
            }
            else
            {
                m_JalreRo.m_MonAlarmStat &= (uint)~(1 << i);
            }
        }
    }

    /// <summary>
    /// Each HS_/LS_ helper tests the high-side or low-side compressor status entry for the given cm
    /// index against one CPSRSTAT value.
    /// </summary>
    private bool HS_CPSR_OFF(byte cm)
    {
        return (m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.OFF);
    }
    private bool HS_CPSR_ON(byte cm)
    {
        return (m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.ON);
    }
    private bool HS_CPSR_PUMPDN(byte cm)
    {
        return (m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.PUMPDN);
    }
    private bool HS_CPSR_TRIP(byte cm)
    {
        return (m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.TRIP);
    }
    private bool HS_CPSR_ONDELAY(byte cm)
    {
        return (m_JalreRo.m_hsCpsrStatus[cm] == JalreRo.CPSRSTAT.ONDELAY);
    }
    private bool LS_CPSR_OFF(byte cm)
    {
        return (m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.OFF);
    }
    private bool LS_CPSR_ON(byte cm)
    {
        return (m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.ON);
    }
    private bool LS_CPSR_PUMPDN(byte cm)
    {
        return (m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.PUMPDN);
    }
    private bool LS_CPSR_TRIP(byte cm)
    {
        return (m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.TRIP);
    }
    private bool LS_CPSR_ONDELAY(byte cm)
    {
        return (m_JalreRo.m_lsCpsrStatus[cm] == JalreRo.CPSRSTAT.ONDELAY);
    }
    /// <summary>
    /// The XDCR_ helpers test the status of transducer xdcr on cm against the raw codes 0, 1 and 2;
    /// any other code makes all three return false.
    /// </summary>
    private bool XDCR_STATUS_OK(byte cm, byte xdcr)
    {
        return (m_JalreRo.m_XdcrStatus[cm][xdcr] == 0);
    }
    private bool XDCR_STATUS_TRIP(byte cm, byte xdcr)
    {
        return (m_JalreRo.m_XdcrStatus[cm][xdcr] == 1);
    }
    private bool XDCR_STATUS_TRIPDLY(byte cm, byte xdcr)
    {
        return (m_JalreRo.m_XdcrStatus[cm][xdcr] == 2);
    }

}
