/*
 * Turns each tick's raw transducer readings for the compressor modules into smoothed pressure
 * values and display units, and runs the refrigeration protection checks built on them.
 * ConvertXdcr drives the work per module: it runs CheckScrollCpsr, converts the eight transducer
 * slots, checks discharge temperatures, the humidity heater and compressor feedback, and then sets
 * or clears the remote refrigeration-trip alarm bit. Trips go through NewTrip, which can escalate
 * the code, stop the system and switch a refrigeration stage into its tripped mode. OverRide
 * drives compressor outputs through system events or TBus overrides. ServiceDigInputs maps up to
 * fourteen digital inputs per module onto run-mode, feedback, demand, setpoint and water state,
 * and UpdateRunTime feeds the run-hour counters.
 */
using System;
using GarsaRex;

public partial class TickLoop
{

    /// <summary>
    /// Runs once per tick. Conversion, smoothing and trip checks share the per-module arrays in
    /// m_JalreRo with ServiceDigInputs, which writes the compressor and circulator feedback that
    /// the require tests here read.
    /// </summary>
    private void ConvertXdcr()
    {
        // Cleared on every call, including calls that return early. NewTrip sets it again only on
        // an escalated trip when killTB is configured, so it is true only for the tick in which
        // that trip happened.
        m_JalreRo.m_bSysMonTrip = false;
        byte cm, index;
        float temp;
        float fDischargeTemp;
        bool bRequire, bSideFlow;
        bool bTempVaporizer, bPressVaporizer;
        float k2, k5;
        // Nothing is converted and m_bReadXdcrs stays unchanged unless transducers are installed
        // and the tick loop has finished a pass.
        if(!m_JalreRo.m_SPDConfig.xdrInst)
            return;
        if(!m_JalreRo.m_bFinishedTickLoop)
            return;
        // NewTrip loads 30*60 for trip codes up to 9. Once this countdown reaches zero, ClearTrips
        // runs, which happens 1800 calls after the last such trip if none follows.
        if(m_JalreRo.m_nTripTimer != 0)
            if(--m_JalreRo.m_nTripTimer == 0)
                m_JalreRo.ClearTrips();
        m_JalreRo.UpdateTripDelayTimers();
        m_JalreRo.UpdateCpsrTimers();
        // The loop stops at the first module that has no high-stage compressor output configured
        // or is absent from the bus. Modules numbered after it get no conversion or trip checks on
        // this call.
        for (cm = 0; cm < 4; cm++)
        {
            if (m_JalreRo.m_RFConfig.hscpsr[cm] == 0 || !m_TBus.m_bCM[cm])
                break;
            // Runs before this tick's conversion, so the scroll check compares the values smoothed
            // on the previous call.
            CheckScrollCpsr(cm);
            for (index = 0; index < 8; index++)
            {
                // The configured byte is cast directly to Convert. Types not listed below hit the
                // default case and leave the slot unchanged.
                Convert convType =(Convert) m_JalreRo.m_XdcrConfig[cm][index].type;
                ushort data = 0;
                switch (convType)
                {
                    case Convert.Direct_8:
                        data = m_JalreRo.GetRawTipData(cm, index, 0);
                        m_JalreRo.m_fXdcrValue[cm][index] = (float)data;
                        break;
                     
                    // Produces a smoothed low-side pressure, shown in Hg when negative and in Psi
                    // otherwise. It then handles pumpdown on slot 0 and low-pressure trips with
                    // hysteresis.
                    case Convert.Pressure_HSD:
                        k2 = 0.24414062f;
                        data = m_JalreRo.GetRawTipData(cm, index, 0);
                        // Example: raw 400 with offset 0 gives 400*0.24414062 - 50 = 47.66. Only
                        // negative results are scaled by 2.0353742.
                        float lsRawPress = data * k2 - 50 + m_JalreRo.m_XdcrConfig[cm][index].offset;
                        if (lsRawPress < 0)
                            lsRawPress *= 2.0353742f;
                        temp = m_JalreRo.m_fXdcrValue[cm][index];

                        // A first-order filter that moves a quarter of the way to the new reading.
                        // With a previous value of 20 and a raw value of 40, the result is 25. The
                        // stored value is the filtered one.
                        temp += (lsRawPress - temp) / 4;
                        if (temp < 0.0f)
                            m_JalreRo.m_XdcrUnits[cm][index] = "Hg";
                        else
                            m_JalreRo.m_XdcrUnits[cm][index] = "Psi";
                        m_JalreRo.m_fXdcrValue[cm][index] = temp;

                        // With DRC enabled, the chosen slot's reading is filtered again into a
                        // per-module average with a factor of 1/20. temp is replaced by that
                        // average, so the limit and recovery checks below use the doubly smoothed
                        // value.
                        if (m_JalreRo.m_DRC.drcEnabled)
                        {
                            if (m_JalreRo.IsSPDChamber() && index == 2)
                            {
                                m_JalreRo.m_DRC.bpPressure = temp;
                                float sp = m_JalreRo.GetDRCAvgSucPress(cm);
                                sp += ((m_JalreRo.GetDRCBpPress() - sp) / 20.0f);
                                m_JalreRo.SetDRCAvgSucPress(cm, sp);
                                temp = sp;
                            }
                            else  if (index == 0)
                            {
                                m_JalreRo.SetDRCBpPress(temp);
                                float sp = m_JalreRo.GetDRCAvgSucPress(cm);
                                sp  += ( (m_JalreRo.GetDRCBpPress() - sp) / 20.0f);
                                m_JalreRo.SetDRCAvgSucPress(cm,sp);
                                temp = sp;
                            }
                        }
                        
                        // The else binds to the inner if. While the high-stage compressor is off
                        // or pumping down, pumpdown starts once the smoothed value rises above
                        // PumpdownOnPoint. It ends once the unsmoothed reading falls below
                        // PumpdownOffPoint.
                        if (index == 0)
                        {
                            if (HS_CPSR_OFF(cm) || HS_CPSR_PUMPDN(cm))
                                if (!m_JalreRo.RFG_PUMPDN(cm) &&
                                     m_JalreRo.m_fXdcrValue[cm][index] > m_JalreRo.m_RFConfig.PumpdownOnPoint)
                                    m_JalreRo.SetRefrigMode(cm,
                                       JalreRo.RFGMODE.PDN, JalreRo.RFGMODE.NONE);
								else if (m_JalreRo.RFG_PUMPDN(cm) && lsRawPress <
								         m_JalreRo.m_RFConfig.PumpdownOffPoint)
									m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.NONE,
                                       JalreRo.RFGMODE.PDN);
						}
						
						// bRequire decides whether the low-pressure check applies. Outside SPD
						// chambers, slot 0 uses compressor feedback 0 and slot 2 uses feedback
						// index/2 = 1.
						if (m_JalreRo.IsSPDChamber())
						{
						  if (index == 0)
							bRequire = m_JalreRo.IsRunning() ?
									 m_JalreRo.RFG_HS_ON(cm) : m_JalreRo.RFG_PUMPDN(cm);
						  else
							bRequire = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
						}
						else if (index == 0)
						  bRequire = m_JalreRo.m_CpsrFeedback[cm][0];
						else
						  bRequire = m_JalreRo.m_CpsrFeedback[cm][index / 2];

						if (bRequire &&
						  (XDCR_STATUS_OK(cm, index) || XDCR_STATUS_TRIPDLY(cm, index)))
						  {
						    // A trip is considered only while temp is below the limit and the
						    // slot's status allows it. When OnDelay(cm, index) returns true, the
						    // trip is held off and status 2 is written instead. On a scroll setup,
						    // a value below -10 skips the OnDelay test.
						    if (temp < m_JalreRo.m_XdcrConfig[cm][index].limit)
						      {
								if (m_JalreRo.m_RFConfig.bScroll)
								  {
									if (temp < -10) // continues on scroll if press < -10
									  bRequire = true;
									else if (OnDelay(cm, index))
									  bRequire = false;
									else
									  bRequire = true;
								  }
								else if (OnDelay(cm, index))
								  bRequire = false;
								else
								  bRequire = true;
								if (bRequire)
								  {
								  // TripDelayFinished is keyed by module and trip code. Slot 0
								  // maps to high-stage low pressure (trip 1) and every other slot
								  // maps to low-stage low pressure (trip 4).
								  bool bResult = m_JalreRo.TripDelayFinished(cm, index == 0 ?
														 JalreRo.TRIPCODE.HS_LOWPRESS : JalreRo.TRIPCODE.LS_LOWPRESS);
										if (bResult)
										  {
											m_JalreRo.m_XdcrStatus[cm][index] = 1;
											NewTrip(cm, index == 0 ? (byte)1 : (byte)4);
										  }
								  }
								else
								  m_JalreRo.m_XdcrStatus[cm][index] = 2;
							  }
						  }

						// Recovery uses hysteresis. With limit 10 and diff 5, a tripped slot
						// resets only once temp exceeds 15. The reset returns status to 0, calls
						// SetRefrigMode with NONE and the HST or LST mode for the stage, and
						// restarts the trip delay.
						if ((XDCR_STATUS_TRIP(cm, index) ||
						   XDCR_STATUS_TRIPDLY(cm, index)) && (temp >
												m_JalreRo.m_XdcrConfig[cm][index].limit +
												m_JalreRo.m_XdcrConfig[cm][index].diff))
							{
							  m_JalreRo.m_XdcrStatus[cm][index] = 0;
							  m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.NONE,
								   index == 0 ? JalreRo.RFGMODE.HST : JalreRo.RFGMODE.LST);
							  m_JalreRo.ResetTripDelayTimer(cm,
									 index == 0 ? JalreRo.TRIPCODE.HS_LOWPRESS : JalreRo.TRIPCODE.LS_LOWPRESS);
							}
						break;
					// High-pressure handling. Slot 1 is the high stage and the other slots are the
					// low stage.
					case Convert.Pressure_LSD:
						k5 = 0.7324219f;
						data = m_JalreRo.GetRawTipData(cm, index, 0);
						// Example: raw 500 with offset 0 gives 500*0.7324219 - 150 = 216.2 Psi. A
						// negative result is replaced by 600 before it is filtered and compared.
						float hsRawPress = data * k5 - 150f + m_JalreRo.m_XdcrConfig[cm][index].offset;
						m_JalreRo.m_XdcrUnits[cm][index] = "Psi";
						if (hsRawPress < 0)
						  hsRawPress = 600f;
						temp = m_JalreRo.m_fXdcrValue[cm][index];
						temp += (hsRawPress - temp) / 4;
						m_JalreRo.m_fXdcrValue[cm][index] = temp;
						if (m_JalreRo.IsSPDChamber())
						{
						  if (index == 1)
							bRequire = m_JalreRo.RFG_HS_ON(cm);
						  else
							bRequire = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
						}
						else
							bRequire = m_JalreRo.m_CpsrFeedback[cm][(index - 1) / 2];
						// Trips when the unsmoothed reading exceeds limit+10 or the smoothed value
						// exceeds the limit. With limit 300, a single raw reading of 311 is enough
						// even while the filtered value is still lower.
						if (bRequire && XDCR_STATUS_OK(cm, index))
						  {
							if (hsRawPress > m_JalreRo.m_XdcrConfig[cm][index].limit + 10 ||
							   m_JalreRo.m_fXdcrValue[cm][index] > m_JalreRo.m_XdcrConfig[cm][index].limit) {
								bool bResult = m_JalreRo.TripDelayFinished(cm, index == 1 ?
										 JalreRo.TRIPCODE.HS_HIGHPRESS : JalreRo.TRIPCODE.LS_HIGHPRESS);
								if (bResult)
								  {
									m_JalreRo.m_XdcrStatus[cm][index] = 1;
									NewTrip(cm, index == 1 ? (byte)2 : (byte)5);
								  }
							  }
						  }
						// Resets when the smoothed value drops below limit-diff. With limit 300
						// and diff 20, that means below 280.
						if ((XDCR_STATUS_TRIP(cm, index) ||
						   XDCR_STATUS_TRIPDLY(cm, index)) && (m_JalreRo.m_fXdcrValue[cm][index] <
										m_JalreRo.m_XdcrConfig[cm][index].limit -
										m_JalreRo.m_XdcrConfig[cm][index].diff))
							{
							  m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.NONE, index == 1 ? // clears stat and trip
									JalreRo.RFGMODE.HST : JalreRo.RFGMODE.LST);
							  m_JalreRo.m_XdcrStatus[cm][index] = 0;
							  m_JalreRo.ResetTripDelayTimer(cm,
									  index == 1 ? JalreRo.TRIPCODE.HS_HIGHPRESS : JalreRo.TRIPCODE.LS_HIGHPRESS);
							}
						break;
					case  Convert.Temperature_RTD:
					case Convert.Temperature_RTD2:
					case Convert.Temperature_RTD10:
					case Convert.Temperature_5_RTD:
					case Convert.WetBulb:
					case Convert.LiquidTemp:
					case Convert.Micron:
						// These temperature types store no converted value here. The status is 0
						// for raw readings below 512 and 1 for readings from 512 up. A LiquidTemp
						// slot also sets m_hsLiquidStatus for its module to 2.
						data = m_JalreRo.GetRawTipData(cm, index, 0);
                        if (data < 512)
                            m_JalreRo.m_XdcrStatus[cm][index] = 0;
                        else
                            m_JalreRo.m_XdcrStatus[cm][index] = 1;
                        if (m_JalreRo.m_XdcrConfig[cm][index].type == (byte)Convert.LiquidTemp)
                            m_JalreRo.m_hsLiquidStatus[cm] = 2;
						break;
                        
					default:
					  break;
				}     // select case Type
			}     // for index < 8
			// High-stage discharge temperature check. It trips above hsTemp while the HS bit is
			// clear, and clears the bit below hsTemp-10. With hsTemp 220, it trips above 220 and
			// clears below 210.
			fDischargeTemp = m_JalreRo.GetHSDischTemp(cm);
			if (m_JalreRo.IsSPDChamber())
			  bRequire = m_JalreRo.RFG_HS_ON(cm);
			else
			  bRequire = m_JalreRo.m_CpsrFeedback[cm][0];
			if (bRequire && (m_JalreRo.m_RefrigTempStatus[cm] &
				  JalreRo.TEMPSTAT.HS) == 0 &&
				  fDischargeTemp > m_JalreRo.m_RefrigTempLimits[cm].hsTemp)
			  {
				if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_DISCH_TEMP))
				  {
					NewTrip(cm, 3);
					m_JalreRo.SetRefrigTempStat(cm, JalreRo.TEMPSTAT.HS, 0);
				  }
			  }
			else if ((m_JalreRo.GetRefrigTempStat(cm) &
				   JalreRo.TEMPSTAT.HS) != 0 &&
				   fDischargeTemp < m_JalreRo.m_RefrigTempLimits[cm].hsTemp - 10)
			  {
				m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.HST);
				m_JalreRo.SetRefrigTempStat(cm, 0, JalreRo.TEMPSTAT.HS);
				m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_DISCH_TEMP);
			  }
			// The same check for the low stage. Outside SPD chambers it applies only when a
			// low-stage compressor output is configured and feedback 1 is on.
			fDischargeTemp = m_JalreRo.GetLSDischTemp(cm);
			if (m_JalreRo.IsSPDChamber())
			  bRequire = m_JalreRo.RFG_LS_ON(cm) && m_JalreRo.m_RTParams.cascadeAvail;
			else
			  bRequire = m_JalreRo.m_RFConfig.lscpsr[cm] != 0 ? m_JalreRo.m_CpsrFeedback[cm][1] : false;
			if (bRequire && (m_JalreRo.GetRefrigTempStat(cm) &
						  JalreRo.TEMPSTAT.LS) == 0 &&
					  fDischargeTemp > m_JalreRo.m_RefrigTempLimits[cm].lsTemp)
			  {
				if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_DISCH_TEMP))
				  {
					NewTrip(cm, 6);
					m_JalreRo.SetRefrigTempStat(cm, JalreRo.TEMPSTAT.LS, 0);
				  }
			  }
			else if ((m_JalreRo.GetRefrigTempStat(cm) &
				  JalreRo.TEMPSTAT.LS) != 0 &&
				  fDischargeTemp < m_JalreRo.m_RefrigTempLimits[cm].lsTemp - 10)
			  {
				m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.NONE, JalreRo.RFGMODE.LST);
				m_JalreRo.SetRefrigTempStat(cm, 0, JalreRo.TEMPSTAT.LS);
				m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_DISCH_TEMP);
			  }
			// Both flags read the same AITC channel against 105 and 350. The heater trip path is
			// taken while running with humidity on, when the reading exceeds 350, or when it
			// exceeds 105 and m_GenLowWaterTimer equals uint.MaxValue.
			if (m_JalreRo.IsSPDChamber())
			  {
                bool bOn = m_JalreRo.IsHumidityOn();
			  bTempVaporizer = m_JalreRo.GetAITCData(3, 0) > 105;
			  bPressVaporizer = m_JalreRo.GetAITCData(3, 0) > 350;
			  bSideFlow = m_JalreRo.m_GenLowWaterTimer == uint.MaxValue;
			  if ((m_JalreRo.IsRunning() && bOn != false && bTempVaporizer != false && bSideFlow != false)
				  || ( m_JalreRo.IsRunning() && bOn != false && bPressVaporizer != false))
				{
				  // Once the delay has finished, the trip is forced and logged as code 10. That
				  // code is 9 or more, so NewTrip records it even without sysMon. The delay timer
				  // restarts whenever the condition drops away.
				  if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HUM_HEATER))
					{
					  m_JalreRo.ForceTrip();
					  NewTrip(cm, 10);
					}
				}
			  else
				m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HUM_HEATER);
			}
			if (!m_JalreRo.IsSPDChamber())
			  {
			// Trips 7 and 8 fire when compressor demand is configured, the module's monitor
			// feedback is set and the matching compressor feedback input is off, all for the
			// length of the trip delay.
			if (m_JalreRo.m_CpsrDemandConfig != 0 && m_JalreRo.m_hsMonFdbk[cm] != 0 &&
					!m_JalreRo.m_CpsrFeedback[cm][0])
			  {  // xdcr connected high stage cpsr a not on
				if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_OTHER))
				  {
					m_JalreRo.ForceTrip();
					NewTrip(cm, 7);
				  }
			  }
			else
			  m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_OTHER);
			if (m_JalreRo.m_CpsrDemandConfig != 0 && m_JalreRo.m_lsMonFdbk[cm] != 0 &&
					!m_JalreRo.m_CpsrFeedback[cm][1])
			  {  // xdcr connected low stage cpsr a not on
				if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_OTHER))
				  {
					m_JalreRo.ForceTrip();
					NewTrip(cm, 8);
				  }
			  }
			else
			  m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_OTHER);
			// The warning needs both circulator timers at zero, demand present and no feedback.
			// Loading the message timer with 4*60 keeps it from firing again until the timer is
			// back at zero. ServiceDigInputs zeroes it when feedback or demand changes.
			if (m_JalreRo.m_CircMsgDelayTimer[cm] == 0 && // circ off trip warning
					m_JalreRo.m_CircOnDelayTimer[cm] == 0 && m_JalreRo.m_CircDemand[cm] &&
					!m_JalreRo.m_CirculatorFeedback[cm])
			  {
				m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_CIRC_OFF, cm);
					// message set 8
				m_JalreRo.m_CircMsgDelayTimer[cm] = 4 * 60;  // 4 min
			  }
			  }
		}     // for cm
		// The alarm bit reflects all four modules, including modules the loop above did not reach
		// this tick.
		if (m_JalreRo.RFG_TRIPPED(0) || m_JalreRo.RFG_TRIPPED(1) ||
			 m_JalreRo.RFG_TRIPPED(2) || m_JalreRo.RFG_TRIPPED(3))
			m_JalreRo.m_PDAAlarmBits |= JalreRo.Constants.RMTAUX_REFRIGTRIP;
		else
			m_JalreRo.m_PDAAlarmBits &= ~JalreRo.Constants.RMTAUX_REFRIGTRIP;
		// Reached only when neither early return was taken.
		m_JalreRo.m_bReadXdcrs = true;
    }        

    /// <summary>
    /// Detects a scroll compressor that runs without building pressure. It compares the pressure
    /// difference between the stage's slot pair with the difference recorded while the compressor
    /// was off. Timer 0 and slots 0/1 serve the high stage, and timer 1 and slots 2/3 serve the low
    /// stage.
    /// </summary>
    private void CheckScrollCpsr(byte cm)
    {
      float diff;

      if (m_JalreRo.m_XdcrTimer[cm][0] > 0)
        m_JalreRo.m_XdcrTimer[cm][0]--;
      if (m_JalreRo.m_XdcrTimer[cm][1] > 0)
        m_JalreRo.m_XdcrTimer[cm][1]--;
      // While the high stage is neither on nor pumping down, the off-state difference is
      // re-recorded on every call and the timer is held at 39. The check therefore runs only after
      // the compressor has been on for the whole countdown.
      if (!HS_CPSR_ON(cm) && !HS_CPSR_PUMPDN(cm))
      {
          m_JalreRo.m_fXdcrOffDiff[cm][0] = m_JalreRo.m_fXdcrValue[cm][1] - m_JalreRo.m_fXdcrValue[cm][0];
        m_JalreRo.m_XdcrTimer[cm][0] = 39;  // initialized
      }
      else if (m_JalreRo.m_XdcrTimer[cm][0] == 0)        // timed out
      {
        // Moves the timer off zero, so the next call does not meet the timed-out test at once.
        m_JalreRo.m_XdcrTimer[cm][0]--;
          diff = m_JalreRo.m_fXdcrValue[cm][1] - m_JalreRo.m_fXdcrValue[cm][0];
        // Example: an off difference of 10 and a current difference of 13 gives a rise of 3. That
        // is below 5, and 13 is below 75, so with scroll configured and HSscrollCheck true the
        // fault path runs. A rise of 5 or more, or a difference of 75 or more, takes the else
        // branch.
        if ((diff - m_JalreRo.m_fXdcrOffDiff[cm][0]) < 5.0 && diff < 75.0 &&
            m_JalreRo.m_RFConfig.bScroll && m_JalreRo.HSscrollCheck())
        {       //  compressor off or scrolling and press not stable
            // When the delay finishes, the system is stopped and machine output disabled. The
            // high-stage compressor output is driven off through OverRide, and on SL chambers
            // output 19 of module 0 is also driven off.
            if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.HS_CPSR_FAULT))
          {
            m_JalreRo.ForceTrip();
            NewTrip(cm, 18);  // message set 7
                m_JalreRo.m_SysMonStatus = 0;
            m_JalreRo.Stop(JalreRo.STOPCODE.COMPRESSORFAULT);
            m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false); 
            OverRide(cm, m_JalreRo.m_RFConfig.hscpsr[cm], 0);  // turn cpsr off
            if(m_JalreRo.IsSLChamber())
            OverRide(0, 19, 0);
            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_REFRIG_TRIP);
            m_JalreRo.SetScrollCk(16, 0);
          }
        }
        else        // debounce timer
        {
          m_JalreRo.SetScrollCk(0, 17);
          m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.HS_CPSR_FAULT);
        }
      }
      // The low-stage version of the same check. The only start condition is LS_CPSR_ON, and a
      // fault does not disable the system output.
      if (!LS_CPSR_ON(cm))
      {
        m_JalreRo.m_fXdcrOffDiff[cm][1] = m_JalreRo.m_fXdcrValue[cm][3] - m_JalreRo.m_fXdcrValue[cm][2];
        m_JalreRo.m_XdcrTimer[cm][1] = 39;  // initialized
      }
      else if (m_JalreRo.m_XdcrTimer[cm][1] == 0)        // timed out
      {
          diff = m_JalreRo.m_fXdcrValue[cm][3] - m_JalreRo.m_fXdcrValue[cm][2];
        m_JalreRo.m_XdcrTimer[cm][1]--;
        // Uses the same thresholds of 5 and 75 as the high stage, but gates on LSscrollCheck.
        if ((diff - m_JalreRo.m_fXdcrOffDiff[cm][1]) < 5.0 && diff < 75.0 &&
            m_JalreRo.m_RFConfig.bScroll && m_JalreRo.LSscrollCheck())
        {       //  compressor off or scrolling and press not stable
            if (m_JalreRo.TripDelayFinished(cm, JalreRo.TRIPCODE.LS_CPSR_FAULT))
          {
            m_JalreRo.ForceTrip();
            NewTrip(cm, 19);   // message set 7
                m_JalreRo.m_SysMonStatus = 0;
            m_JalreRo.Stop(JalreRo.STOPCODE.COMPRESSORFAULT);
            OverRide(cm, m_JalreRo.m_RFConfig.lscpsr[cm], 0); // turn cpsr off
            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.ERROR_REFRIG_TRIP);
            m_JalreRo.SetScrollCk(32, 0);
          }
        }
        else        // debounce timer
        {
          m_JalreRo.SetScrollCk(0, 34);
          m_JalreRo.ResetTripDelayTimer(cm, JalreRo.TRIPCODE.LS_CPSR_FAULT);
        }
      }
    }

    /// <summary>
    /// Records a trip code for a module and applies its effects. Codes 1 to 8 come from the
    /// pressure, temperature and feedback checks, 10 from the humidity heater, and 18 and 19 from
    /// the scroll checks.
    /// </summary>
    private void NewTrip(byte cm, byte code)
    {
        // Without sysMon, codes below 9 are dropped entirely, before the buzzer sounds. Codes 9
        // and up are still recorded.
        if (!m_JalreRo.m_SPDConfig.sysMon && code < 9)
            return;
        m_Buzzer.SoundRefrigAlarm(true);
        // For codes up to 9, this sets the module's refrigeration on-delay to 2*4*60 = 480 and
        // restarts the 1800-count countdown that clears trips in ConvertXdcr.
        if (code <= 9)
        {
            m_JalreRo.m_nRefrigOnDelay[cm] = 2 * 4 * 60;
            m_JalreRo.m_nTripTimer = 30 * 60;
        }  
            
        
        // Escalates when m_nTripCount is already at least 2 under sysMon, as checked before
        // AddTrip runs. Codes below 7 are shifted by 11, for example 1 to 12, 4 to 15 and 6 to 17.
        // Codes 7 and up keep their value.
        if (m_JalreRo.m_nTripCount >= 2 && m_JalreRo.m_SPDConfig.sysMon)
        {
            if (code < 7)
                code += 11;
            if (m_JalreRo.m_SPDConfig.sysMonStop)
                m_JalreRo.Stop(JalreRo.STOPCODE.SYSTEMMONITORTRIP);
            if (m_JalreRo.m_SPDConfig.killTB)
                m_JalreRo.m_bSysMonTrip = true;
            m_JalreRo.m_SysMonStatus = 3;
        }
        // Under sysMon, the error is MONITORSTART offset by the final code. Otherwise the error
        // value is 0.
        m_JalreRo.SetError(m_JalreRo.m_SPDConfig.sysMon ?
             (JalreRo.SYSTEM_ERRORS)(JalreRo.SYSTEM_ERRORS.MONITORSTART + code) : 0, cm);
        m_JalreRo.AddTrip(cm, code);
        m_JalreRo.SetMonitorWarning((byte)(code - 1));
        // The final code picks the stage. High-stage codes move a running high stage into HST, and
        // low-stage codes move a running low stage into LST. Codes 9, 10, 11, 18 and 19 change no
        // mode.
        switch (code)
        {
            case 1:
            case 2:
            case 3:
            case 7:
            case 12:
            case 13:
            case 14:
                if (m_JalreRo.RFG_HS_ON(cm))
                    m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.HST, 0);
                break;
            case 4:
            case 5:
            case 6:
            case 8:
            case 15:
            case 16:
            case 17:
                if (m_JalreRo.RFG_LS_ON(cm))
                    m_JalreRo.SetRefrigMode(cm, JalreRo.RFGMODE.LST, 0);
                break;
            case 9:
            case 10:
            case 11:
            default:
                break;
        }
    }

    /// <summary>
    /// outn 0 means no output and is ignored. onOff 0xFF cancels an override, 0 drives the output
    /// off, and any other value drives it on.
    /// </summary>
    public void OverRide(byte cm, byte outn, byte onOff)
    {
        if (outn == 0) return;

        // On modules 0 and 1, a high-stage compressor output on a module whose version is below
        // MIN_HS_CPSR_TIMEOUT_VRSN is controlled through system event 15 (module 0) or 14 (module
        // 1). The full event set is then sent to that module. On modules 2 and 3 such an output
        // falls through to an ordinary TBus override.
        bool bHS = outn == m_JalreRo.m_RFConfig.hscpsr[cm] &&
                   TBus.m_nCMVersion[cm] < MIN_HS_CPSR_TIMEOUT_VRSN;

        if (onOff == 0xFF)
        {
            if (bHS && (cm == 0 || cm == 1))
            {
                m_JalreRo.SetSysEventOn(cm == 0 ? 15 : 14, false);
                m_TBus.SetSystemEvents(cm, m_JalreRo.m_SystemEvent);
                return;
            }
            m_TBus.CancelOverride(cm, outn);
            return;
        }

        if (bHS)
        {
            if (cm == 0 || cm == 1)
            {
                m_JalreRo.SetSysEventOn(cm == 0 ? 15 : 14, onOff != 0);
                m_TBus.SetSystemEvents(cm, m_JalreRo.m_SystemEvent);
                return;
            }
        }

        if (m_TBus.m_bCM[cm])
        {
            if (onOff == 0)
                m_TBus.OverrideOutput(cm, outn, false);
            else
                m_TBus.OverrideOutput(cm, outn, true);
        }
    }

    /// <summary>
    /// Services the digital inputs for each module that is on the bus and has new data. The
    /// per-call flags bStopOK, bFoundWater and bFoundHum cover only those modules, and the defaults
    /// after the loop depend on them.
    /// </summary>
    private void ServiceDigInputs()
    {
        byte cm, in2, index;
        bool bStopOK = false;
        bool bFoundWater = false, bFoundHum = false;

        // While the user is changing the operating mode, inputs of types 1 to 4 are ignored. The
        // flag is cleared once this countdown reaches zero, and the countdown is then reloaded to
        // 5 for the next change.
        if (m_JalreRo.m_bUserChangingOpMode && m_iOpModeInputDelay != 0)
            if(--m_iOpModeInputDelay == 0)
            {
                m_JalreRo.m_bUserChangingOpMode = false;
                m_iOpModeInputDelay = 5;
            }

        for (cm = 0; cm < 4; cm++)
        {     // service status changes for dig ins
            if (!m_TBus.m_bCM[cm] || !m_JalreRo.m_bNewData[cm])
                continue;
            // Clearing the new-data flag means each module's inputs are handled once per data
            // update. The remote-setpoint flag and the demand flags are rebuilt from that module's
            // inputs.
            m_JalreRo.m_bNewData[cm] = false;
            m_JalreRo.m_bRemoteSetpoint = false;
            m_JalreRo.m_lsCpsrDemand[cm] = false;
            m_JalreRo.m_hsCpsrDemand[cm] = false;


            // Slots 0 to 5 take their type from m_DIConfig and slots 6 to 13 from m_TransDIConfig
            // at in2-6, so one switch handles both input sets.
            for (in2 = 0; in2 < 14; in2++)
            {
                byte type;
                //start/stop,reset,lowvapcold,compress,cpsrdemand,remotesp;
                if (in2 < 6)
                    type = m_JalreRo.m_DIConfig[cm][in2].type;
                else
                    type = m_JalreRo.m_TransDIConfig[cm][in2 - 6].type;
                switch (type)
                {
                    case 1:
                        if (m_JalreRo.m_bUserChangingOpMode)
                            break;
                        if (!m_JalreRo.ActiveInput(cm, in2))
                            break;  // st/sp closed
                        if (bStopOK)
                            break;
                        bStopOK = true;
                        if (m_JalreRo.m_nStopFlag != 0)
                            m_JalreRo.m_nStopFlag--;
                        if (m_JalreRo.m_nStopFlag !=0)
                            break;
                        if (m_JalreRo.IsRunning())
                            m_JalreRo.Stop(JalreRo.STOPCODE.EXTERNALINPUT);
                        break;
                    // Types 2 to 4 act only while their input is active. Reset restarts the last
                    // run mode, the next type switches RM to HM and RP to HP, and the one after
                    // stops with RESETPROG only when no run mode is active.
                    case 2:
                        if (m_JalreRo.m_bUserChangingOpMode)
                            break;
                        if (!m_JalreRo.ActiveInput(cm, in2))
                            break;  // reset closed
                        m_JalreRo.Run(m_JalreRo.m_LastRunMode, JalreRo.RUNCAUSE.AUXRESET);
                        break;
                    case 3:
                        if (m_JalreRo.m_bUserChangingOpMode)
                            break;
                        if (!m_JalreRo.ActiveInput(cm, in2))
                            break;  // lowvapcold closed
                        if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RM)
                            m_JalreRo.Run(JalreRo.RUNMODE.HM);
                        else if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP)
                            m_JalreRo.Run(JalreRo.RUNMODE.HP);
                        break;
                    case 4:
                        if (m_JalreRo.m_bUserChangingOpMode)
                            break;
                        if (!m_JalreRo.ActiveInput(cm, in2))
                            break;  // compressor closed
                        if (m_JalreRo.GetRunMode() != JalreRo.RUNMODE.NONE)
                            break;
                        m_JalreRo.Stop(JalreRo.STOPCODE.RESETPROG);
                        break;
                    // Locks access and saves the config. Unlike types 1 to 4, this is not
                    // suppressed during an operating-mode change.
                    case 5:
                        if (!m_JalreRo.ActiveInput(cm, in2))
                            break;  // requires external reset to inc access level
                        m_JalreRo.m_AccessLevel = JalreRo.ACCESSLEVEL.LOCKED;
                        m_JalreRo.SaveConfig();
                        break;
                    case 6:
                        m_JalreRo.m_CpsrFeedback[cm][1] = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    case 7:
                        m_JalreRo.m_CpsrFeedback[cm][0] = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    // Feedback goes false only after the input has read inactive until
                    // m_CircInputDelay counts down to zero, which takes 8 processed reads after
                    // the last active one. An active read sets the feedback at once, reloads the
                    // delay to 8 and clears the circulator warning timer.
                    case 8:      // circulator feedback
                        bool bCirFeedback = m_JalreRo.ActiveInput(cm, in2);
                        if (!bCirFeedback)
                        {
                            if (m_JalreRo.m_CircInputDelay[cm] > 0)
                                m_JalreRo.m_CircInputDelay[cm]--;
                            if (m_JalreRo.m_CircInputDelay[cm] > 0)
                                break;
                            m_JalreRo.m_CirculatorFeedback[cm] = bCirFeedback;
                        }
                        else
                        {
                        m_JalreRo.m_CirculatorFeedback[cm] = bCirFeedback;
                        m_JalreRo.m_CircMsgDelayTimer[cm] = 0;
                            m_JalreRo.m_CircInputDelay[cm] = 8;
                        }
                        break;
                    case 9:
                        m_JalreRo.m_CoolSwitchFeedback[cm] = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    case 10:
                        // Demand is ORed across all of a module's inputs of this type. Once one
                        // reads active, later ones cannot clear it within the same update.
                        if (m_JalreRo.m_lsCpsrDemand[cm])
                            break;
                        m_JalreRo.m_lsCpsrDemand[cm] = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    case 11:
                        if (m_JalreRo.m_hsCpsrDemand[cm])
                            break;
                        m_JalreRo.m_hsCpsrDemand[cm] = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    // The setpoint source follows the input's edges. On the first active read, the
                    // unit runs RM, marks m_bInRemote, and lowers an access level above 2 to
                    // LEVEL2. When the input drops, the mark is cleared.
                    case 12:            // enable remote setpoints
                        if (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.RP ||
                               m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP)
                            break; // ignore if testcher is using remote setpoints
                        
                        m_JalreRo.m_bRemoteSetpoint = m_JalreRo.ActiveInput(cm, in2);
                        if (!m_JalreRo.m_bRemoteSetpoint && m_JalreRo.m_bInRemote != 0)
                            m_JalreRo.m_bInRemote = 0;
                        if (m_JalreRo.m_bRemoteSetpoint && m_JalreRo.m_bInRemote == 0)
                        {   // just closed
                            m_JalreRo.Run(JalreRo.RUNMODE.RM);
                            m_JalreRo.m_bInRemote = 0xFF;  // enable tag
                            if ((byte)m_JalreRo.m_AccessLevel > 2)
                            {
                                m_JalreRo.m_AccessLevel = JalreRo.ACCESSLEVEL.LEVEL2;  // will require pin so success
                                m_JalreRo.SaveConfig();  // changes in progress
                            }
                        }
                        // In remote, each configured analog channel 8 to 11 supplies setpoint
                        // index-8 through GetMON. Otherwise, setpoints 0 to 3 come from
                        // GetMMNewSP, in both cases only where the analog config type is nonzero.
                        if (m_JalreRo.m_bInRemote != 0)
                        {   // remote enable
                            for (index = 8; index < 12; index++)
                            {
                                if (m_JalreRo.m_AIConfig[index].nType == 0)
                                    continue;
                                m_JalreRo.SetSP((byte)(index - 8),
                                                     m_JalreRo.GetMON((byte)(index - 8)));
                            }
                        }
                        else
                        {
                            for (index = 0; index < 4; index++)
                            {
                                if (m_JalreRo.m_AIConfig[index].nType == 0)
                                    continue;
                                m_JalreRo.SetSP(index, m_JalreRo.GetMMNewSP(index));
                            }
                        }
                        break;
                    // Follows the input level while a run mode is active. Active switches RM to HM
                    // and RP to HP, and inactive switches back.
                    case 13:                  // manual temp ramp
                        if(m_JalreRo.GetRunMode() == JalreRo.RUNMODE.NONE)
                            break;
                        if (m_JalreRo.ActiveInput(cm, in2))
                            switch (m_JalreRo.GetRunMode())
                            {
                                case JalreRo.RUNMODE.RM:
                                    m_JalreRo.Run(JalreRo.RUNMODE.HM);
                                    break;
                                case JalreRo.RUNMODE.RP:
                                    m_JalreRo.Run(JalreRo.RUNMODE.HP);
                                    break;
                                default:
                                    break;
                            }
                        else
                        switch (m_JalreRo.GetRunMode())
                        {
                            case JalreRo.RUNMODE.HM:
                                m_JalreRo.Run(JalreRo.RUNMODE.RM);
                                break;
                            case JalreRo.RUNMODE.HP:
                                m_JalreRo.Run(JalreRo.RUNMODE.RP);
                                break;
                            default:
                                break;
                        }
                        break;
                    // With no flow, the warning is raised when the delay is zero, and the delay is
                    // reloaded to 5*60*4 = 1200. While it counts, only the first water input seen
                    // in the call lowers it, so several inputs do not speed it up. With flow, the
                    // delay clears and system message 10 is set to show and log.
                    case 14:      // low water A
                        m_JalreRo.m_WaterOK = m_JalreRo.ActiveInput(cm, in2);
                        if (!m_JalreRo.m_WaterOK)
                        {      // no flow
                            if (m_JalreRo.m_LowWaterDelay == 0)
                            {
                                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR);
                                m_JalreRo.m_LowWaterDelay = 5 * 60 * 4;
                                    // expanded for set ramps
                            }
                            else if (!bFoundWater)
                                m_JalreRo.m_LowWaterDelay--;
                        }
                        else
                        {
                            m_JalreRo.m_LowWaterDelay = 0;
                            m_JalreRo.m_SystemMessage[10].bShow = true;
                            m_JalreRo.m_SystemMessage[10].bLog = true;
                        }
                        bFoundWater = true;
                        break;
                    case 15:      // low humidity input
                        bFoundHum = true;
                        m_JalreRo.m_LowHumInput = m_JalreRo.ActiveInput(cm, in2);
                        break;
                    case 16:       // aux 
                        break;
                    
                    // An inactive demand input reloads the circulator on-delay to 10 and clears
                    // the message timer, which re-arms the circulator-off warning in ConvertXdcr.
                    case 17:
                        bool bCircDemand = m_JalreRo.ActiveInput(cm, in2);
                        if (!bCircDemand)
                        {
                            m_JalreRo.m_CircOnDelayTimer[cm] = 10;
                            m_JalreRo.m_CircMsgDelayTimer[cm] = 0;
                        }
                        m_JalreRo.m_CircDemand[cm] = bCircDemand;
                        break;
                    default:
                        break;
                }
            }     // for in2 to 14
        }     // for cm
        // If no water or humidity input was seen in this call, including calls where no module had
        // new data, water is treated as OK and the low-humidity input as inactive.
        if(!bFoundWater)
            m_JalreRo.m_WaterOK = true;
        if (!bFoundHum)
            m_JalreRo.m_LowHumInput = false;


        // Re-arms the stop debounce described at the start/stop input case.
        if(!bStopOK && m_JalreRo.IsRunning())
            m_JalreRo.m_nStopFlag = m_JalreRo.m_SPDConfig.stopDelay * 2;
    }
    /// <summary>
    /// Each of the four modules passes three conditions to UpdateTimer along with its minute and
    /// run-time counters. These are system enabled for that module number (the index is cast to
    /// SYSENABLE), high stage on or pumping down, and low stage on.
    /// </summary>
    private void UpdateRunTime() {
        byte cm;
        for (cm = 0; cm < 4; cm++){

        UpdateTimer(m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)cm), ref m_JalreRo.m_RTMin[cm], ref m_JalreRo.m_ChRunTimer[cm]);

        UpdateTimer(HS_CPSR_ON(cm) || HS_CPSR_PUMPDN(cm), ref m_JalreRo.m_hiStageRTMin[cm], ref m_JalreRo.m_hiStageRunTime[cm]);

        UpdateTimer(LS_CPSR_ON(cm), ref m_JalreRo.m_loStageRTMin[cm], ref m_JalreRo.m_loStageRunTime[cm]);
        }
    }


}
