/*
 * Runs the per-tick control work of the tick loop: it reads module configuration over m_TBus,
 * turns thermal alarm flags into errors and stops, sets relay overrides, computes each channel's
 * PID throttle, and scales values onto the analog outputs. Almost every result is written into the
 * shared m_JalreRo object (throttles, status bits, integral state, mirrored channel-one throttle)
 * rather than returned, and later steps or other channels read it back. The PID path first
 * optionally replaces setpoint and PV (DRC, PTC air, humidity ratio), then loads band and throttle
 * limit for the current heat or cool mode, then integrates. Because channel 0's throttle is
 * mirrored into m_fChannelOneThrottle and used by channel 4 and the aux cool logic, the order in
 * which channels are controlled within a tick affects the result.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using GarsaRex;

public partial class TickLoop
{
	// Copies configuration values from I/O modules to jalrero
	private void ReadCMData(byte cm)
	{
		// These locals are passed by ref to the bus getters and reused across all iterations of
		// the loops below.
		byte inputtype = 0;
		short limitlow = 0;
		short limithigh = 0;
		byte i;
		
		// Eight thermocouple inputs: the bus numbers them 1..8 while JalreRo indexes them 0..7.
		for(i = 0; i < 8; i++)
		{
			m_TBus.GetTCInputConfig(cm, (byte)(i + 1),
				ref inputtype);
			m_JalreRo.SetAISignalType(i, cm, inputtype);
		}
		
		// Four analog inputs: bus inputs 1..4 land in JalreRo signal slots 8..11, after the eight
		// thermocouple slots, and only their low and high limits are stored.
		for(i = 0; i < 4; i++)
		{
			byte antype = 0;
			m_TBus.GetAnalogInputConfig(cm, (byte)(i + 1),
				ref antype, ref limitlow, ref limithigh);
			m_JalreRo.SetAISignalLow((byte)(i + 8), cm,
				limitlow);
			m_JalreRo.SetAISignalHigh((byte)(i + 8), cm,
				limithigh);
		}
		
		
		// Twenty-four digital outputs, bus numbering 1..24, are written by ref straight into
		// m_nDigOutConfig[cm][0..23], which the aux cool block below then reads.
		for(i = 0; i < 24; i++)
		{
			m_TBus.GetOutputConfig(cm, i + 1, ref m_JalreRo.m_nDigOutConfig[cm][i]);
		}
        // auxcoolOut is a 1-based output number on module auxcoolCM; 0 means no aux cool output is
        // configured, so the block is skipped.
        int auxcoolOut = m_JalreRo.m_RFConfig.auxcoolOut;
        int auxcoolCM = m_JalreRo.m_RFConfig.auxcoolCM;
        
        // read out auxcool relay configuration
        if (cm == auxcoolCM && auxcoolOut != 0)
        {
            auxcoolOut--; // decement to convert to zero-based index
            // Bits 16..19 of the output config word give the cool time and bits 0..7 the duty
            // cycle; e.g. 0x000A0032 yields coolTime 10 and dutyCycle 50.
            byte coolTime = (byte)((m_JalreRo.m_nDigOutConfig[cm][auxcoolOut] >> 16) & 0xF);
            byte dutyCycle = (byte)(m_JalreRo.m_nDigOutConfig[cm][auxcoolOut] & 0xFF);
            m_JalreRo.m_AuxCoolParams.dutyCycle = dutyCycle;
            m_JalreRo.m_AuxCoolParams.coolTime = coolTime;
            // Saves the configuration every time the aux cool module is read, not only when the
            // values change.
            m_JalreRo.SaveConfig();
        }

        // Toggle Input Configuration
		m_TBus.GetInputConfig(cm, ref m_JalreRo.m_DICMConfig[cm]);
		
		// strVer only receives the version text; the call matters because it makes the module
		// answer a main version request.
		string strVer = "";
        byte analogType1 = 0, analogType2 = 0;
        m_TBus.GetAnalogOutConfig(cm, ref analogType1,ref analogType2);
        // Each module owns two analog outputs, so module cm fills entries 2*cm and 2*cm+1; e.g. cm
        // 2 fills entries 4 and 5.
        m_JalreRo.m_AOutConfig[cm * 2].type = analogType1;
        m_JalreRo.m_AOutConfig[cm * 2 + 1].type = analogType2;
		// this is for module version verification
		// we read main version because the module can return a secondary error
		// and it shouldnt be flagged as a communication failure
		m_TBus.GetVersion(cm, ref strVer); 

        // Runs last, after this module's output configuration has been read into m_nDigOutConfig.
        FixHSRelayConfig(cm);
		
	}

	// Checks the thermal alarm modules, flags alarm trips and sounds the buzzer
	private void CheckTA()
	{
        // tatrip refers to the same array, so every write through tatrip is what the buzzer call
        // at the end reads; entries for absent modules stay false.
        bool[] tatripbyplus = new bool[4];
        bool[] tatrip = tatripbyplus;
		// taflags gets bit 0x01 when a tripped module has a mask-163 alarm; taflagsplus counts
		// modules with a mask-163 alarm whether tripped or not.
		byte taflags = 0;
		byte taflagsplus = 0;
		int i;
		for(i = 0; i < 4; i++)
		{
			// Only modules marked present in m_bTA are examined.
			if( m_TBus.m_bTA[i] ) 
			{
				JalreRo.TAFLAGS flags = m_JalreRo.m_chTAFlags[i];
                // Secondary flags come from m_chAAFlags only for module version 0x100 or newer;
                // older modules use TAFLAGS.OK.
                JalreRo.TAFLAGS flags2 = m_TBus.m_TAVersion[i] >= 0x100 ? m_JalreRo.m_chAAFlags[i] : JalreRo.TAFLAGS.OK;
				
				// The primary flags win: the secondary flags are checked only when the primary
				// ones match neither mask 163 nor mask 12, so a module goes through at most one
				// branch.
				if( ((byte)flags & 163) != 0 || ((byte)flags & 12) != 0)
				{
					// A module counts as tripped when its flags match either mask and bit 16 is
					// clear.
					tatrip[i] = ((byte)flags & 16) == 0;
					if( ((byte)flags & 163) != 0)
					{
						if( tatrip[i] ) { taflags |= 0x01; }
						taflagsplus++;
						// m_bCheckForTAAlarm is a one-shot latch: the trip error is raised once,
						// and rearmed only on a tick where the module shows none of the masked
						// bits.
						if(m_JalreRo.m_bCheckForTAAlarm[i]) 
						{
							m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TA_TRIP);
							m_JalreRo.m_bCheckForTAAlarm[i] = false;
						}
						// Stop is requested on every tick the alarm persists, but only while the
						// run mode value is nonzero and taStop is configured.
						if( (byte)m_JalreRo.GetRunMode() != 0 && m_JalreRo.m_SPDConfig.taStop)
                        { 
                            m_JalreRo.Stop(JalreRo.STOPCODE.THERMALARMTRIP);
                        }
					}
				}
				else if(((byte)flags2 & 163) != 0 || ((byte)flags2 & 12) != 0)
				{
					tatrip[i] = ((byte)flags2 & 16) == 0;
					if( ((byte)flags2 & 163) != 0)
					{
						if( tatrip[i] ) { taflags |= 0x01; }
						taflagsplus++;
						if(m_JalreRo.m_bCheckForTAAlarm[i]) 
						{
                            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_TA_TRIP);
                            m_JalreRo.m_bCheckForTAAlarm[i] = false;
						}
						if( (byte)m_JalreRo.GetRunMode() != 0 && m_JalreRo.m_SPDConfig.taStop)
                        { 
                            m_JalreRo.Stop(JalreRo.STOPCODE.THERMALARMTRIP);
                        }
					}
				}
				else
				{
					// Rearms the latch so the next alarm on this module raises ERROR_TA_TRIP
					// again.
					m_JalreRo.m_bCheckForTAAlarm[i] = true;
				}
			}
		}
		
		// PDA alarm bit 0x8 follows whether any present module has a mask-163 alarm this tick.
		if(taflagsplus > 0)
		{
			m_JalreRo.m_PDAAlarmBits |= 0x8;
		}
		else
		{
			m_JalreRo.m_PDAAlarmBits &= ~0x8;
		}
		
		// First argument: any module tripped; second: true when no tripped module had a mask-163
		// alarm.
		m_Buzzer.SoundThermAlarm(tatrip[0] || tatrip[1] || tatrip[2] || tatrip[3], taflags == 0);
		
	}
	// Controlls things like pumpdowns, dampers, refrigeration, and so on
	private void SEControl()
	{
		// Control waits until the tick loop has finished a pass and, when transducers are
		// installed, until they have been read, so the steps below work on current data.
		if(! m_JalreRo.m_bFinishedTickLoop) 
        {
            return;
        }

        if (m_JalreRo.m_SPDConfig.xdrInst && !m_JalreRo.m_bReadXdcrs)
        {
            return;
        }

		int i;
	
		// Each nonzero refrigeration on-delay counts down by one per call and stops at zero.
		for(i = 0; i < 4; i++)
		{
			if(m_JalreRo.m_nRefrigOnDelay[i] != 0)
			{
				m_JalreRo.m_nRefrigOnDelay[i]--;
			}
		}
		
		// System enables are refreshed before the overrides and the cascade refrigeration updates
		// that follow.
		UpdateSystemEnables();

        if (m_JalreRo.IsSChamber())
        {
            // v is 1 when not running; while running, purge gives 0 and, without purge, low
            // humidity gives 255; purge takes precedence.
            byte v = 1;
            if (m_JalreRo.IsRunning())
            {
                if (m_JalreRo.m_RTParams.purgeEnabled)
                {
                    v = 0;
                }
                else if (m_JalreRo.m_RTParams.lowhumEnabled)
                {
                    v = 255;
                }
            }
            OverRide(0, 5, v);
            OverRide(0, 17, v);
            // Outputs 8 and 20 follow lowhumEnabled alone, whether or not the chamber is running.
            if (m_JalreRo.m_RTParams.lowhumEnabled)
            {
                OverRide(0, 8, 255);
                OverRide(0, 20, 255);
            }
            else
            {
                OverRide(0, 8, 0);
                OverRide(0, 20, 0);
            }
        }

		
		
		// Only cascade cooling goes on to the refrigeration mode, compressor and solenoid updates.
		if(m_JalreRo.m_SPDConfig.control != JalreRo.COOLING_MODE.CASCADE)
		{
			return;
		}
	
        // Refrigeration mode is settled first so the compressor and solenoid outputs act on it.
        UpdateRefrigMode();
        UpdateCpsrOutputs();
        UpdateMiscSolenoids();
		
	}
	
	// Controlls things special for XATSS
	private void XATSSControl()
    {
        // Stays true unless the hi-limit soak is still counting xatss_delay down; it is published
        // to m_bAdvanceXATSS for every chamber model.
        bool advancexatss = true;
		// Relay numbers on module 0 passed to OverRide below.
		byte hotgasrelay = 13;
		byte hghmrelay = 14;
		byte purgerelay  = 15;
		byte pumpdownrelay = 12;

        byte ptcchan=0;
        if (m_JalreRo.m_RTParams.ptcEnabled)
        {
            // The PTC channel is turned into an index: 3 becomes 2, while 0 and 1 both become 0.
            ptcchan = (byte)(m_JalreRo.GetPTCChan()==0?0:m_JalreRo.GetPTCChan()-1);
        }

        // Only the XATSS model drives these relays; other models just leave advancing allowed.
        if (m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.XATSS)
        {
            //  Detect RT Soak
            if ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP ||
                    m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP) &&
                    (m_JalreRo.GetFinVal(ptcchan) >= 80.0f ||
                    m_JalreRo.GetFinVal(ptcchan) <= 0.0f) &&
                    m_JalreRo.GetRR(ptcchan) == 0.0f) {
                //  RT Soak Hi Limit
                if (m_JalreRo.GetFinVal(ptcchan) >= 80.0f) {
                    //  Open pump relay:  OFF, close hotgas: OFF, open purge valve: ON
                    if  ((m_JalreRo.GetPV(7) < 0.0f ||
                             (xatss_delay < JalreRo.Config.XATSS_DELAY_TIME)) &&
                            m_JalreRo.m_CurInterval.m_nTotalSecondsLeft <= xatss_delay) {
                        // Once the countdown has begun (below XATSS_DELAY_TIME) or channel 7 PV is
                        // negative, each call with the interval's remaining seconds at or under
                        // xatss_delay decrements it and leaves only purge on.
                        --xatss_delay;
                        OverRide(0, pumpdownrelay, 0);
                        OverRide(0, hghmrelay, 0);
                        OverRide(0, purgerelay, 1);
                        OverRide(0, hotgasrelay, 0);
                    }
                    else if (m_JalreRo.GetPV(7) >= 0.0f) {
                        // With channel 7 PV non-negative and the countdown not yet active,
                        // pumpdown, hghm and purge are on and hot gas is off.
                        OverRide(0, (byte)pumpdownrelay, 1);
                        OverRide(0, (byte)hghmrelay, 1);
                        OverRide(0, (byte)purgerelay, 1);
                        OverRide(0, (byte)hotgasrelay, 0);
                    }

                    // While the countdown is still positive, interval advance is held back.
                    if (xatss_delay > 0) {
                        advancexatss = false;
                    }

                //  RT Soak Lo Limit
                } else if (m_JalreRo.GetFinVal(ptcchan) <= 0.0f) {
                    // The lo-limit soak rearms the countdown so the next hi-limit soak starts from
                    // the full delay.
                    xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;
                    // Saturation temperature from channel 7 PV; when channel 0 PV is at or above
                    // it plus XATSS_TEMPOFFSET, purge and hot gas are on, otherwise all four
                    // relays are off.
                    float tosp = CalcSaturationTemp(0, m_JalreRo.GetPV(0x7));
                    if (m_JalreRo.GetPV(0) >= (tosp +
                            JalreRo.Config.XATSS_TEMPOFFSET)) {
                        //  Open pump relay:  OFF, close hotgas: ON, open purge valve: ON
                        OverRide(0, (byte)pumpdownrelay, 0);
                        OverRide(0, (byte)hghmrelay, 0);
                        OverRide(0, (byte)purgerelay, 1);
                        OverRide(0, (byte)hotgasrelay, 1);
                    }
                    else {
                        OverRide(0, (byte)pumpdownrelay, 0);
                        OverRide(0, (byte)hotgasrelay, 0);
                        OverRide(0, (byte)hghmrelay, 0);
                        OverRide(0, (byte)purgerelay, 0);
                    }
                }
            }

            else {
                // Outside an RT soak the countdown is rearmed and all four relays are released.
                xatss_delay = JalreRo.Config.XATSS_DELAY_TIME;
                OverRide(0, (byte)pumpdownrelay, 0);
                OverRide(0, (byte)hotgasrelay, 0);
                OverRide(0, (byte)hghmrelay, 0);
                OverRide(0, (byte)purgerelay, 0);
            }
        }
        // Written on every call, so it reflects only the current tick.
        m_JalreRo.m_bAdvanceXATSS = advancexatss;
    }

    /// <summary>
    /// Computes one channel's throttle into m_ControlData[channel].throttle (or
    /// m_HumidityProbeThrottle for channel 7 on SPD chambers), keeping resetError, lastError,
    /// totErrPBand and status bits between calls as the PID state.
    /// </summary>
    private void Control(byte channel)
    {
        bool useSuperHeat = false;

        float pband = 0;
        float inttime = 0;
        float pcof;
        float derate = 0;
        float waste;
        // refch is the channel treated as the refrigeration reference: 0 with the damper open, 3
        // otherwise.
        byte refch = (byte)(m_JalreRo.m_bDamperOpen? 0 : 3);
        float thlimit = 0;
        float derATE;

        float setpoint;
        float procvar;
        float error;
        byte gp;


        // assume no superheat
        gp = m_JalreRo.m_RTParams.actParamGroup;

        // Anal is the reference channel that the AIR case hands to ControlPTCAir.
        byte Anal = m_JalreRo.GetAIRefPV(channel);
        setpoint = m_JalreRo.GetSP(channel);
        procvar = m_JalreRo.GetPV(channel);

        // DRC substitution happens before the error is formed, so the PID below works on the
        // replaced setpoint and PV.
        if (m_JalreRo.m_DRC.drcEnabled)
        {
            ReassignDRC(channel, ref setpoint, ref procvar);
        }

        // reassign tempmode flag to 0(cool) or 1(heat) 
        if ((m_JalreRo.m_ControlData[channel].lastMode & (byte)(m_JalreRo.m_AIConfig[channel].nControlMode)) == 0)
        {
            // lastMode holds 0x2 or 0x1; when it shares no bit with the configured control mode it
            // is reset, HEAT giving 0x2 and any other mode 0x1.
            m_JalreRo.m_ControlData[channel].lastMode = (byte)((m_JalreRo.m_AIConfig[channel].nControlMode == JalreRo.CTRLMODE.HEAT) ? 0x2 : 0x1);
        }
        
        // Inactive channels (type 0, not in m_bActChannels, not running, or type 2..4 with
        // setpoint 0) get zero throttle, and lastError is primed to setpoint minus PV for the
        // derivative step on the next active tick.
        if (m_JalreRo.m_AIConfig[channel].nType == 0 || !m_JalreRo.m_bActChannels[channel] || !m_JalreRo.IsRunning() ||
            (m_JalreRo.m_AIConfig[channel].nType >= 2 && m_JalreRo.m_AIConfig[channel].nType <= 4 && setpoint == 0))
        {
            // Channel 0 also clears the aux cool flag and its mirrored throttle, which other
            // channels read.
            if (channel == 0)
            {
                m_JalreRo.m_bSEAuxCoolFlag = false;
                m_JalreRo.m_fChannelOneThrottle = 0;
            }
            m_JalreRo.m_ControlData[channel].throttle = 0;
            m_JalreRo.m_ControlData[channel].lastError = setpoint - procvar;
            return;
        }

        // S chamber channel 4 with aux cool: throttle is forced to -100 when MACHOUT is enabled,
        // humidity is off and channel one's throttle is 0 (or -100 under HEAT_COOL); with humidity
        // on it falls through to the PID, otherwise it is held at 0.
        if (m_JalreRo.IsSChamber() && channel == 4)
        {
            if (m_JalreRo.IsAuxCoolEnabled())
            {
                var tempmode = m_JalreRo.m_AIConfig[0].nControlMode;
                if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT) && ((tempmode == JalreRo.CTRLMODE.HEAT_COOL && m_JalreRo.m_fChannelOneThrottle == -100.0f) || m_JalreRo.m_fChannelOneThrottle == 0.0f))
                {
                    if (!m_JalreRo.IsHumidityOn()) // prevents null humidity pid if humidity is enabled
                    {
                        m_JalreRo.m_ControlData[channel].throttle = -100.0f;
                        return;
                    }
                }
                else
                {
                    m_JalreRo.m_ControlData[channel].throttle = 0.0f;
                    return;
                }

            }
			
        }
        // On SPD chambers with humidity on, channels 5 and 6 are left untouched this tick.
        if (m_JalreRo.IsSPDChamber() && m_JalreRo.IsHumidityOn() && (channel == 5 || channel == 6))
        {
            return;
        }

        
        // Fills pband, inttime and thlimit for the current heat or cool mode and parameter group.
        LoadCtlParams(channel, ref pband, ref inttime, ref thlimit, procvar, gp);
        

        // calculate the error
        derate = pband;
        // derate starts as the proportional band and derATE is the error at which throttle reaches
        // thlimit; e.g. thlimit 80 and pband 5 give 4.0.
        derATE = (thlimit * pband) / 100.0f;

        // route input to proper pid based upon control mode
        switch (m_JalreRo.GetAICtrlType(channel)) 
        {
            case JalreRo.CTRLTYPE.AIR:
                // The channel's setpoint is replaced by one offset from the reference channel's
                // throttle; PV is unchanged.
                ControlPTCAir(channel, ref setpoint, Anal, gp);
				break;
			case JalreRo.CTRLTYPE.LOAD:
				// LOAD uses inttime/pband both as divisor and as full-scale error, with limit 100;
				// e.g. inttime 20 and pband 4 give 5.
				derate = inttime / pband;
				thlimit = 100;
				derATE = derate;
				break;
			case JalreRo.CTRLTYPE.HUM:
				// On STC chambers, a reading above 105 from AI 3, TC 0 shuts humidity control off
				// for this tick.
				if( m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.STC &&
					m_JalreRo.GetAITCData((byte)3, (byte)0) > 105f )
                {
					m_JalreRo.m_ControlData[channel].throttle = 0;
					return;
				} else {
					// Swaps setpoint and PV to humidity ratio and rescales derate and derATE
					// through the ref parameters.
					ControlHum(channel, thlimit, ref setpoint, ref procvar, ref derate, ref derATE);
				}
				break;
        }
			
        // target is actually used in the error calculation
        error = setpoint - procvar;

        // If we are within the pband we are at setpoint
        if (Math.Abs(error) < m_JalreRo.GetAIControlBand(channel))
        {
            // Errors inside the channel's control band count as zero.
            error = 0;
        }
		
		// Humidity PID Debug Variable
		if((channel + 1) == m_JalreRo.m_iHumChan) {
				m_JalreRo.m_fHumPropErrDebug = error;
		}
			
        // waste is first the error change since the last tick, fed to CalcCtlTotaldEdt; lastError
        // is updated here so every later path keeps it current.
        waste = error - m_JalreRo.m_ControlData[channel].lastError;
        m_JalreRo.m_ControlData[channel].lastError = error;
        m_JalreRo.CalcCtlTotaldEdt(channel, waste);
			
        // if manual throttle then apply it
        if ((m_JalreRo.m_ControlData[channel].status & JalreRo.CTLSTATUS.MANTHROT) != 0)
        {
            // Under manual throttle the throttle itself is not recomputed; only the reference
            // channel gets extra work: channel 0 copies m_fChannelOneThrottle, SPD chambers
            // refresh the aux cool flag, and DRC with negative throttle may hand off to SuperHeat.
            if (channel == refch)
            {
                if ( refch == 0 )
                {
                    m_JalreRo.m_ControlData[0].throttle = m_JalreRo.m_fChannelOneThrottle;
                }

                if (m_JalreRo.IsSPDChamber())
                {
                    bool tempaux = (refch == 0 ? m_JalreRo.m_fChannelOneThrottle : m_JalreRo.m_ControlData[0].throttle) == -100.0f;
                    m_JalreRo.m_bSEAuxCoolFlag = tempaux && !m_JalreRo.RFG_HUMCOOL(0);
                }

                useSuperHeat = m_JalreRo.IsSPDChamber() ? m_JalreRo.RFG_CASCADE(0) : true;
                // superheat control and manual throttle for HPD only
                if (m_JalreRo.m_DRC.drcEnabled && (channel == refch) && m_JalreRo.m_ControlData[channel].throttle < 0)
                {
                    if (useSuperHeat)
                    {
                        SuperHeat(channel);
                        return;
                    }
                    
                }

                // Clears the DRC throttle components so no stale superheat limit remains under
                // manual throttle.
                if (channel == refch)
                {
                    m_JalreRo.m_DRC.tempControlThrottle[0] = 0;
                    m_JalreRo.m_DRC.nonLinearThrottle[0] = 0;
                    m_JalreRo.m_DRC.valveThrottle[0] = 0;
                }

            }

        }
        else if ((m_JalreRo.m_ControlData[channel].status & JalreRo.CTLSTATUS.NOMANTHROT) != 0)
        {
            // NOMANTHROT is cleared and no PID runs on this tick.
            m_JalreRo.SetCtlStatus(channel, 0, JalreRo.CTLSTATUS.NOMANTHROT);
        }
        else
        {	// PID control	
            // In cool mode the error sign is flipped so a positive error always asks for more
            // throttle.
            if (m_JalreRo.m_ControlData[channel].lastMode == COOLMODE)
            {
                error = -1 * error;
            }

            // Outside the band (|error| at least derATE): the integral is cleared and totErrPBand
            // snapshots totaldEdt for the pcof ratio used once back in band.
            if (error < 0 ? -1 * error >= derATE : error >= derATE)
            {
                m_JalreRo.SetCtlStatus(channel, 0, JalreRo.CTLSTATUS.INPBAND);
                m_JalreRo.m_ControlData[channel].resetError = 0;
                m_JalreRo.m_ControlData[channel].totErrPBand = m_JalreRo.m_ControlData[channel].totaldEdt;
                if (error < 0)
                {
                    if (m_JalreRo.IsSPDChamber() && channel == 7)
                    {
                        m_JalreRo.m_HumidityProbeThrottle = 0.0f;
                        m_JalreRo.m_ControlData[channel].resetError = 0;
                        return;
                    }
                    // An overshoot zeroes the throttle and reapplies the control mode.
                    m_JalreRo.m_ControlData[channel].throttle = 0;
                    // With cmcfg 2 or an SPD chamber, channel 0 with humidity on and RF mode below
                    // 2 switches to heat; otherwise the configured mode is restored.
                    if (m_JalreRo.m_SPDConfig.cmcfg == 2 || m_JalreRo.IsSPDChamber())
                    {
			if (channel == 0 && m_JalreRo.IsHumidityOn() &&
				m_JalreRo.m_RFConfig.mode < 2)
			{
                        	m_JalreRo.ChangeCtlMode(channel, HEATMODE);
			} else {
                        	m_JalreRo.ChangeCtlMode(channel, (byte)m_JalreRo.m_AIConfig[channel].nControlMode);
			}
                    } else                         
                        m_JalreRo.ChangeCtlMode(channel, (byte)m_JalreRo.m_AIConfig[channel].nControlMode);

                }
                else
                { // if this is humidity probe
                    if (m_JalreRo.IsSPDChamber() && channel == 7)
                    {
                        m_JalreRo.m_HumidityProbeThrottle = thlimit;
                        return;
                    }
                    m_JalreRo.m_ControlData[channel].throttle = thlimit;
                }
            }
            else
            {
                // Inside the band the integral path runs.
                m_JalreRo.SetCtlStatus(channel, JalreRo.CTLSTATUS.INPBAND, (JalreRo.CTLSTATUS)0);

                // A zero derate would divide by zero in the integral step, so the integral is
                // cleared instead.
                if (derate == 0.0)
                {
                    m_JalreRo.m_ControlData[channel].resetError = 0;
                }
                else if ((m_JalreRo.m_ControlData[channel].status & (JalreRo.CTLSTATUS.ACTIVE | JalreRo.CTLSTATUS.SUPERHEAT)) == 0 || error <= 0)
                {

                    // pcof = 1 - totaldEdt/totErrPBand, clamped to 0.25..1, scales the integral
                    // step pcof*error/derate; e.g. totaldEdt 1 and totErrPBand 4 give 0.75, so
                    // error 2 with derate 5 adds 0.3.
                    if (m_JalreRo.m_ControlData[channel].totErrPBand == 0)
                    {
                        pcof = 1;
                    }
                    else
                    {
                        pcof = 1 - m_JalreRo.m_ControlData[channel].totaldEdt / m_JalreRo.m_ControlData[channel].totErrPBand;
                    }
                    pcof = pcof < 0.25 ? (float)0.25 : pcof > 1 ? 1 : pcof;
                    waste = pcof * error / derate;
                    m_JalreRo.m_ControlData[channel].resetError += waste;

                }



                float iint;

                // On the SPD reference channel a pending SWITCH status adds a one-time 0.3*derate
                // to the integral and is then cleared.
                if(m_JalreRo.IsSPDChamber() && channel == refch)
	        	{   
		            if ((m_JalreRo.m_ControlData[channel].status & JalreRo.CTLSTATUS.SWITCH) != 0)
		            {
		            	iint = m_JalreRo.m_ControlData[channel].resetError;
		            	iint += 0.3f * derate;
		            	m_JalreRo.m_ControlData[channel].resetError = iint;
                        m_JalreRo.SetCtlStatus(channel, 0, JalreRo.CTLSTATUS.SWITCH);
                    }
                }


                // Type 7 inputs rebuild the error from the raw SP and PV when derate is nonzero,
                // dropping the deadband, cool-mode sign flip and any substitution applied above.
                if (m_JalreRo.m_AIConfig[channel].nType == 7)
                {
                    setpoint = m_JalreRo.GetSP(channel);
                    procvar = m_JalreRo.GetPV(channel);
                    if (derate != 0)
                        error = setpoint - procvar;
                }

                // target = error + integral; above derATE the throttle saturates at thlimit and
                // the integral is trimmed so target equals derATE, below 0 it is zero, and between
                // it is linear; e.g. thlimit 80, derATE 4, target 1 give 20.
                float target = error + m_JalreRo.m_ControlData[channel].resetError;
                if (target > derATE)
                {
                    m_JalreRo.m_ControlData[channel].resetError = derATE - error;
                    if (m_JalreRo.IsSPDChamber() && channel == 7)
                    {
                        m_JalreRo.m_HumidityProbeThrottle = thlimit;
                        return;
                    }
                    m_JalreRo.m_ControlData[channel].throttle = thlimit;

                }
                else if (target < 0)
                {
                    if (m_JalreRo.IsSPDChamber() && channel == 7)
                    {
                        m_JalreRo.m_HumidityProbeThrottle = 0.0f;
                        m_JalreRo.m_ControlData[channel].resetError = 0;
                        return;
                    }
                    m_JalreRo.m_ControlData[channel].throttle = 0;
                    
                    if (m_JalreRo.m_SPDConfig.cmcfg == 2 || m_JalreRo.IsSPDChamber())
                    {
			if (channel == 0 && m_JalreRo.IsHumidityOn() &&
				m_JalreRo.m_RFConfig.mode < 2)
			{
                        	m_JalreRo.ChangeCtlMode(channel, HEATMODE);
			} else {
	                        m_JalreRo.ChangeCtlMode(channel, (byte)m_JalreRo.m_AIConfig[channel].nControlMode);
			}

                    } else
                        m_JalreRo.ChangeCtlMode(channel, (byte)m_JalreRo.m_AIConfig[channel].nControlMode);

                }
                else
                {
                    // pband is reused here to hold the computed throttle.
                    pband = (thlimit * target) / derATE;
                    if (m_JalreRo.IsSPDChamber() && channel == 7)
                    {
                        m_JalreRo.m_HumidityProbeThrottle = pband;
                        return;
                    }
                    m_JalreRo.m_ControlData[channel].throttle = pband;
                }
            }

        }

        // The SPD humidity probe is cleared whenever humidity is off, after any value computed
        // above.
        if (m_JalreRo.IsSPDChamber() && channel == 7 && !m_JalreRo.IsHumidityOn())
        {
            m_JalreRo.m_HumidityProbeThrottle = 0.0f;
            m_JalreRo.m_ControlData[channel].resetError = 0;
            return;
        }

        // The aux cool flag is set when the reference channel has lastMode bit 2 and has reached
        // its throttle limit, unless RFG_HUMCOOL(0) holds.
        if (m_JalreRo.IsSPDChamber() && channel == refch)
        {
            bool tempaux = ((m_JalreRo.m_ControlData[channel].lastMode & 2) != 0 && m_JalreRo.m_ControlData[channel].throttle >= thlimit);
            m_JalreRo.m_bSEAuxCoolFlag = tempaux && !m_JalreRo.RFG_HUMCOOL(0);
        }

        // cap at one hundred %
        if (m_JalreRo.m_ControlData[channel].throttle > MAXTHROTTLE)
            m_JalreRo.m_ControlData[channel].throttle = MAXTHROTTLE;

        // Channel 0 is mirrored into m_fChannelOneThrottle, negated in cool mode, before the
        // superheat and discharge limits below change the throttle.
        if (channel == 0)
        {
            if ((m_JalreRo.m_ControlData[channel].lastMode & COOLMODE) != 0)
            {
                m_JalreRo.m_fChannelOneThrottle = -m_JalreRo.m_ControlData[channel].throttle;
            }
            else
            {
                m_JalreRo.m_fChannelOneThrottle = m_JalreRo.m_ControlData[channel].throttle;
            }
        }

        // Superheat applies when DRC is enabled and, on SPD chambers, only if RFG_CASCADE(0)
        // holds.
        useSuperHeat = m_JalreRo.IsSPDChamber() ? m_JalreRo.RFG_CASCADE(0) : true;
        // if superheat control is enabled on main channel then apply it - but not for two stage since
        // we dont control off discharge temperature
        if (m_JalreRo.m_DRC.drcEnabled && useSuperHeat != false)
        {
            if (channel == refch && (m_JalreRo.m_ControlData[channel].lastMode & COOLMODE) != 0)
            {
                // The cooling reference channel goes through SuperHeat; channel 4 is held at least
                // at SuperHeatLimit(1).
                SuperHeat(channel);
            }
            else if (channel == 4)
            {
                // we need to force a minimum superheat limit for HTF else a runaway pid could occur with no superheat
                m_JalreRo.m_ControlData[channel].throttle = Math.Max(m_JalreRo.m_ControlData[channel].throttle, SuperHeatLimit(1));
            }
        }
        else if (channel == refch)
        { // if not then make sure the throttle limit is reset to zero
            m_JalreRo.m_DRC.tempControlThrottle[0] = 0; // dont need the other 2 since we dont apply them
            m_JalreRo.m_DRC.nonLinearThrottle[0] = 0;
            m_JalreRo.m_DRC.valveThrottle[0] = 0;
            m_JalreRo.SetCtlStatus(channel, 0, JalreRo.CTLSTATUS.SUPERHEAT);
        }

        if (m_JalreRo.IsSPDChamber() && channel == 0 && (m_JalreRo.m_ControlData[channel].lastMode & COOLMODE) != 0)
        {
            // Discharge pressure limiting runs on the positive throttle, before the cool-mode sign
            // flip below.
            DischPressLimit(channel);
        }

        // this is needed to adjust the value so PV / SP works correctly
        if ((m_JalreRo.m_ControlData[channel].lastMode & COOLMODE) != 0)
        {
            // Cool throttle is stored negative; channel 0 is zeroed, with its mirror, when
            // IsNoCooling is true.
            m_JalreRo.m_ControlData[channel].throttle = -m_JalreRo.m_ControlData[channel].throttle;

            if (channel == 0 && m_JalreRo.m_ControlData[channel].throttle < 0 && m_JalreRo.IsNoCooling())
            {
                m_JalreRo.m_ControlData[channel].throttle = 0;
                m_JalreRo.m_fChannelOneThrottle = 0;
            }
        }

        // The humidity channel gets zero throttle whenever the humidity temperature range check
        // fails.
        if ((channel + 1) == m_JalreRo.m_iHumChan && !m_JalreRo.CheckHumidityTempRange())
        {
            m_JalreRo.m_ControlData[channel].throttle = 0;
        }

        bool nocascadeset = true;
        //if this is a si scp then turn off di rather than just ramping dp
        if (m_JalreRo.IsSPDChamber() && channel == 0 && !m_JalreRo.IsSLChamber() && m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.STC && m_JalreRo.m_RTParams.cascadeEnabled)
        {
            // Only the magnitude of coolThrotLim is compared; with no DRC, RFG_CASCADE, PV above
            // 30 and thlimit above it, channel one's throttle is forced to -100.
            float maxhpthrot = m_JalreRo.m_SeParams.coolThrotLim;
            if (maxhpthrot < 0) { maxhpthrot *= -1; }
            useSuperHeat = m_JalreRo.IsSPDChamber() ? m_JalreRo.RFG_CASCADE(0) : true;

            if (!m_JalreRo.m_DRC.drcEnabled) // cascade and not superheating
            {
                if (useSuperHeat && procvar > 30.0 && thlimit > maxhpthrot)
                {
                    nocascadeset = false;
                    m_JalreRo.m_fChannelOneThrottle = -100.0f; // set HP to off before using DI throttle!
                }
            }
        }

        // While running, a channel 0 setpoint above m_fHighTempOpLim turns the LIGHT system enable
        // off.
        if (channel == 0 && m_JalreRo.IsRunning() && m_JalreRo.GetSP(0) > m_JalreRo.m_fHighTempOpLim)
        {
            m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT, false);
        }
    }

    /// <summary>
    /// Updates up to eight analog outputs; outputs with variable 0 and the output being calibrated
    /// are skipped, and none are updated while m_bAOInitCal is set.
    /// </summary>
    private void AnalogOut()
    {
        float tempval = 0.0f;
        const int MASK = 0x7;
        for (byte i = 0; i < 8; i++)
        {

            
            if (m_JalreRo.m_AOutConfig[i].variable != 0 && (m_JalreRo.m_CalAOutNum != i && !m_JalreRo.m_bAOInitCal))
            {
                byte channel = m_JalreRo.m_AOutConfig[i].channel;
                byte mult = 1;
                // Averaging values above 7 pack two digits: tens is a range multiplier and ones
                // the averaging shift, then capped at 7; e.g. 23 gives mult 2, shift 3, and 19
                // gives mult 1, shift 7.
                byte avg = (byte)(m_JalreRo.m_AOutConfig[i].averaging);

                if (avg > (MASK))
                {
                    mult = (byte)(avg / 10);
                    avg %= 10;

                }
                avg = (avg > (MASK)) ? (byte)(MASK) : avg;


                switch (m_JalreRo.m_AOutConfig[i].variable)
                {

                    // Variable 1 outputs PV; a type 2..4 channel below 8 whose system is disabled
                    // while running outputs 0, and channels 12 and above read monitor channel-12.
                    case 1:
                        
                        if (channel < 8)
                        {
                            if (m_JalreRo.m_AIConfig[channel].nType == 2 || m_JalreRo.m_AIConfig[channel].nType == 3 ||
                                m_JalreRo.m_AIConfig[channel].nType == 4)
                            {
                                if (!m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)channel) && m_JalreRo.IsRunning())
                                {
                                    tempval = 0;
                                    break;
                                }
                            }
                        }
		
                        if (channel < 12)
                        {
                            tempval = m_JalreRo.GetPV(channel);
                        }
                        else
                        {
                            tempval = m_JalreRo.GetMON((byte)(channel - 12));
                        }
                        break;
                    //setpoint
                    case 2:
                        tempval = m_JalreRo.GetSP(channel);
                        break;
                    //throttle
                    case 3:
                        // An inactive channel's throttle resets the shift to 0 so the average
                        // jumps straight to the new value.
                        tempval = m_JalreRo.m_ControlData[channel].throttle;
                        //not active?
                        if ((m_JalreRo.m_ControlData[channel].status & JalreRo.CTLSTATUS.ACTIVE) == 0)
                        {
                            // reset average counter it will instantly match output
                            avg = 0;
                        }
                        break;
                    default:
                        break;
                }
                // clamp the data and calculate 13 bit value
                float tval = tempval - m_JalreRo.m_AOutConfig[i].limitLow;
                // The value is scaled between limitLow and limitHigh*mult onto 0..0x1FFF and
                // clamped; e.g. low 0, high 100, mult 1, value 25 give 2047 after truncation.
                short reso = (short)((m_JalreRo.m_AOutConfig[i].limitHigh * mult) - m_JalreRo.m_AOutConfig[i].limitLow);
                float fval = (m_JalreRo.m_AOutConfig[i].variable != 0) ? (0x1FFF * (tval / reso)) : 0.0f;
                if (fval > 0x1FFF)
                    fval = 0x1FFF;
                else if (fval < 0.0)
                    fval = 0.0f;

                // m_AOutAvg moves 1/2^avg of the way toward the new value shifted left 8 bits;
                // SetAOThrottle receives the unfiltered fval.
                uint temp = (uint)fval;
                temp <<= 8;
                ushort m_nAOutAvg = m_JalreRo.m_AOutAvg[i];
                m_nAOutAvg += (ushort)((temp - m_nAOutAvg) >> (int)avg);
                m_JalreRo.m_AOutAvg[i] = m_nAOutAvg;
                m_JalreRo.SetAOThrottle(i, (ushort)fval);

            }
        }



    }

    /// <summary>
    /// Replaces setpoint and PV only for DRC channels 4..6; other channels keep their values.
    /// </summary>
    private void ReassignDRC( int channel, ref float setpoint, ref float procvar)
    {
        if (channel < 4 || channel > 6)
        {
            return;
        }

        byte refch = (byte)(m_JalreRo.m_bDamperOpen? 0 : 3);

        switch (channel)
        {
            // force setpoint to be minimum suction
            case 4:
                // On SPD chambers this needs cascade enabled; other chambers always apply it.
                if (m_JalreRo.IsSPDChamber()? m_JalreRo.m_RTParams.cascadeEnabled:true)
                {
                    // Target is PV minus evaporator superheat, less 6 unless two-stage, then
                    // converted to pressure by SatPres; e.g. PV -20 and superheat 10 give -24
                    // before conversion.
                    setpoint = procvar - ((int)m_JalreRo.m_DRC.refrigType[0] != (int)JalreRo.REFRIGERATION_TYPE.TWO_STAGE ? m_JalreRo.m_DRC.evapSuperheat[0] - 6.0F : m_JalreRo.m_DRC.evapSuperheat[0]);
                    SatPres(ref setpoint);
                    m_JalreRo.m_DRC.saturationSetpoint[0] = setpoint;
                    procvar = m_JalreRo.m_DRC.avgSuctionPressure[0];
                }
                break;
            // Bypass setpoint from the reference setpoint: above -65 gives 10, below -70 gives 5,
            // between is 75+SP, e.g. -68 gives 7, so the ends join.
            case 5:
                {
                    // if flow on in bypass mode then make pid setpoint lower to start bypass control immediately
                    m_JalreRo.m_DRC.bpPressureSetpoint = (m_JalreRo.GetSP(refch) > -65.0f) ? 10.0f
                            : ((m_JalreRo.GetSP(refch) < -70.0f) ? 5.0f
                            : 75.0f + m_JalreRo.GetSP(refch));
                    setpoint = m_JalreRo.m_DRC.bpPressureSetpoint; // new setpoint
                    procvar = m_JalreRo.m_DRC.bpPressure;
                }
                break;
            case 6: // STC coolingSetpoint Control
                // Channel 6 setpoint drops by twice the discharge excess over lsTemp-10 and is
                // written back; e.g. lsTemp 110, discharge 105 lowers it by 10, and PV is
                // unchanged.
                float coolingdischarge = m_JalreRo.GetLSDischTemp(0);
                float coolingdischargeLimit = m_JalreRo.m_RefrigTempLimits[0].lsTemp - 10.0f;
                setpoint = m_JalreRo.m_DRC.coolingSetpoint - ((coolingdischarge > coolingdischargeLimit) ? ((coolingdischarge - coolingdischargeLimit) * 2) : 0);
                m_JalreRo.SetSP(6, setpoint);
                break;
        }
    }

    // This function loads pband, inttime, thlimit based upon heat/cool mode and slot for other stuff based upon refrigeration type
    private void LoadCtlParams(byte channel, ref float pband, ref float inttime, 
                                    ref float thlimit, float pv, byte gp)
    {
        // set control paramaters
        if (m_JalreRo.m_ControlData[channel].lastMode == HEATMODE)
        {
            // Heat mode clears SUPERHEAT status; with DRC, channel 4 takes its limit from
            // SuperHeatLimit(0).
            pband = (float)m_JalreRo.GetHeatPBand(channel, gp);
            inttime = (float)m_JalreRo.GetHeatIntTime(channel, gp);
            thlimit = (float)m_JalreRo.GetHeatThrotLim(channel, gp);
            m_JalreRo.SetCtlStatus(channel, (JalreRo.CTLSTATUS)0, JalreRo.CTLSTATUS.SUPERHEAT);
            if (m_JalreRo.m_DRC.drcEnabled)
            {
                if (channel == 4)
                {
                    thlimit = SuperHeatLimit(0);
                }
            }
        }
        else
        {
            // The cool throttle limit is negated on load; the cases below may replace it with
            // fixed values.
            pband = (float)m_JalreRo.GetCoolPBand(channel, gp);
            inttime = (float)m_JalreRo.GetCoolIntTime(channel, gp);
            thlimit = m_JalreRo.GetCoolThrotLim(channel, gp) * -1;
            // SL_R23 channel 0 with PV above 30 is limited to 30.
            if (m_JalreRo.m_SPDConfig.control == JalreRo.COOLING_MODE.SL_R23 && channel == 0)
            {
                if (pv > 30.0f)
                {
                    thlimit = 30.0f;
                }
            }
            else if (m_JalreRo.IsSPDChamber() && channel == 0)
            {
                if(m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.STC)
                {
                    if (m_JalreRo.m_RTParams.cascadeEnabled)
                    {
                        // STC cascade without DRC caps the limit at the magnitude of coolThrotLim
                        // when RFG_CASCADE holds and PV is above 30.
                        float staticlimit = Math.Abs(m_JalreRo.m_SeParams.coolThrotLim);
                        if (!m_JalreRo.m_DRC.drcEnabled && m_JalreRo.RFG_CASCADE(0) && pv > 30.0f && thlimit > staticlimit)
                        {
                            thlimit = staticlimit;
                        }
           
                    }
                    else if (m_JalreRo.RFG_TMPCOOL(0) && pv > 30.0f)
                    {
                        // The limit falls by 50/70 per degree above 30; e.g. PV 65 is 25 below
                        // MAXTHROTTLE, and PV above MAXTHROTTLE gives 50.
                        thlimit = pv > MAXTHROTTLE ? 50.0f : MAXTHROTTLE - ((pv - 30.0f) * 50.0f / 70.0f);
                    }
                }
                //  STD SPD humidity absolute HP fix at hi CH2 throt, can do relative DI fix if needed
                if (StandardHumidityRange() && m_JalreRo.m_ControlData[1].throttle > 0.0f)
                {
                    // With channel 1 throttle above 0 in the standard humidity range, the limit is
                    // how far channel 6's throttle is below MAXTHROTTLE, or 0 once it reaches it.
                    float temp = m_JalreRo.m_ControlData[6].throttle;
                    if (temp >= MAXTHROTTLE)
                        thlimit = 0.0f;
                    else
                    {
                        temp -= MAXTHROTTLE;
                        if (temp < 0) { temp *= -1; }
                        thlimit = temp;
                        if (thlimit > MAXTHROTTLE) { thlimit = MAXTHROTTLE; }
                    }
                }

            }
        }
    }



    /// <summary>
    /// With PTC on and the reference active, setpoint = reference SP + reference throttle * its
    /// limit / 100, clamped to channel 0's limits; e.g. SP 25, throttle 50, limit 20 give 35.
    /// </summary>
    private void ControlPTCAir(byte channel, ref float setpoint, byte refch, byte gp)
    {
        if (m_JalreRo.m_RTParams.ptcEnabled) {
            if (m_JalreRo.m_bActChannels[refch])
            {
                float thlimit;
                if (m_JalreRo.m_ControlData[refch].lastMode == COOLMODE)
                {
                    thlimit = m_JalreRo.GetCoolThrotLim(refch, gp);
                    if (thlimit < 0) { thlimit *= -1; }
                }
                else
                {
                    thlimit = m_JalreRo.GetHeatThrotLim(refch, gp);
                }

                float newsetpoint = m_JalreRo.GetSP(refch);
                float thValue = m_JalreRo.m_ControlData[refch].throttle;

                setpoint = newsetpoint + (thValue * thlimit) / 100.0f;

                float limitHigh = m_JalreRo.GetAIProgLimitHigh(0);
                float limitLow = m_JalreRo.GetAIProgLimitLow(0);

                if (setpoint > limitHigh)
                {
                    setpoint = limitHigh;
                }
                else if (setpoint < limitLow)
                {
                    setpoint = limitLow;
                }

                m_JalreRo.SetSP(channel, setpoint);

                // UNWIND on this channel follows the reference channel's INPBAND, and is cleared
                // when PTC is off.
                if ((m_JalreRo.m_ControlData[refch].status & JalreRo.CTLSTATUS.INPBAND) != 0)
                {
                    m_JalreRo.SetCtlStatus(channel, JalreRo.CTLSTATUS.UNWIND, (JalreRo.CTLSTATUS)0);
                }
                else
                {
                    m_JalreRo.SetCtlStatus(channel, (JalreRo.CTLSTATUS)0, JalreRo.CTLSTATUS.UNWIND);
                }
            }
        } else {
            m_JalreRo.SetCtlStatus(channel, (JalreRo.CTLSTATUS)0, JalreRo.CTLSTATUS.UNWIND);
        }
    }



    /// <summary>
    /// Uses humidity ratio as setpoint and PV, and scales the band by 2 below 40, 20 above 8000,
    /// linearly between; e.g. setpoint 4020 gives 11, and maxerror follows the new band.
    /// </summary>
    private void ControlHum(byte channel, float thlimit, ref float setpoint, ref float procvar, ref float pband, ref float maxerror)
    {

        setpoint = m_JalreRo.m_RTParams.humRatSP[channel];
        procvar = m_JalreRo.m_HumRatPV[channel];

        pband = pband * (setpoint < 40.0f ? 2.0f : (setpoint > 8000.0f ? 20.0f : (2.0f + 18.0f * ((setpoint - 40.0f) / 7960.0f))));
 
        maxerror = (thlimit * pband) / 100.0f;
    }

}
