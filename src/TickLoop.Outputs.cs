using System;
using System.Windows.Forms;

public partial class TickLoop
{
	/// <summary>
	/// Runs once per tick. SPD chambers use fixed outputs 17 (HS), 20 (LS) and 19 (circulator).
	/// Other chambers loop over up to 4 zones, using the configured outputs.
	/// </summary>
	void UpdateCpsrOutputs()
	{
		byte nZone;
		byte HScpsr;

		if (m_JalreRo.IsSPDChamber())
		{
			// No-cooling still lets an active pumpdown finish. Only trips and on-delay stop it.
			if ((m_JalreRo.RFG_TRIPPED(0)) ||				// Refrigeration TRIP's
				(m_JalreRo.m_nRefrigOnDelay[0] != 0) ||	// Refrigeration in Delay
				((m_JalreRo.IsNoCooling()) && (m_JalreRo.RFG_PUMPDN(0) == false)))	// No cooling configuration and not pumpdown
			{
				OverRide(0, 17, 0);		// HSCPSR
				OverRide(0, 20, 0);		// LSCPSR
				m_JalreRo.m_bHSCpsrOn[0] = false;
				m_JalreRo.m_bLSCpsrOn[0] = false;
				OverRide(0, 19, 0);				// Circulator
				m_JalreRo.SetHSCpsrStat(0, (m_JalreRo.RFG_HS_TRIP(0)) ? JalreRo.CPSRSTAT.TRIP : (m_JalreRo.m_nRefrigOnDelay[0] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF);
				m_JalreRo.SetHSCpsrOnDelay(0);
				// A trip shows first. Manual shutdown shows OFF even while the on-delay is
				// counting.
				m_JalreRo.SetLSCpsrStat(0, (m_JalreRo.RFG_LS_TRIP(0)) ? JalreRo.CPSRSTAT.TRIP : ((m_JalreRo.GetRunMode() == JalreRo.RUNMODE.MANUAL_SHUTDOWN)) ? JalreRo.CPSRSTAT.OFF : (m_JalreRo.m_nRefrigOnDelay[0] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF);
				m_JalreRo.m_StaggerTime = 40;
			}
			else
			{
				// When the loop is not running, the HSCPSR runs only on negative throttle, RSA or
				// pumpdown.
				if (m_JalreRo.IsRunning() == false)
					m_JalreRo.m_MachTimeOut = 0;
				if (m_JalreRo.m_ControlData[(m_JalreRo.DamperOpen()) ? 0 : 3].throttle == MAXTHROTTLE)	// damper closes immediately at max throttle
					m_JalreRo.m_MachTimeOut = 0;

				// If we have an HSCPSR fault, or the contactor is not OK
				if ((m_JalreRo.HScpsrFault()) || (m_JalreRo.m_CoolSwitchFeedback[0] == false))
				{
					HScpsr = 0;
					m_JalreRo.m_MachTimeOut = 0;
				}
				// If we're pumping down then we immediately kick into low-level throttle
				else if (m_JalreRo.RFG_PUMPDN(0))
				{
					HScpsr = 1;
					m_JalreRo.m_MachTimeOut = 0;
				}
				// this is HUMCOOL_CASC, which has two setpoints, one for each loop
				else if (m_JalreRo.RFG_HUMCOOL(0))
				{
					Boolean bOverride = ((m_JalreRo.m_ControlData[5].throttle < 0) || 
										 (m_JalreRo.m_ControlData[7].throttle < 0));		// 235 or 237 override
					
					if (bOverride)
					{
						HScpsr = 1;
						// MachTimeOut reloads to machTimeOut * 26.68 ticks, truncated. A
						// machTimeOut of 30 gives 800. It only counts down on ticks without
						// demand, so the compressor runs that long after the last demand.
						m_JalreRo.m_MachTimeOut = (uint)(m_JalreRo.m_SeParams.machTimeOut * 6.67 * 4);
					}
					else
					{
						// MachTimeOut is decremented before the test. A value of 1 turns the
						// compressor off on this same tick.
						if (m_JalreRo.m_MachTimeOut != 0)
							m_JalreRo.m_MachTimeOut--;
						HScpsr = (m_JalreRo.m_MachTimeOut == 0) ? (byte)0 : (byte)1;
					}
				}
				// otherwise, we're at low-level, so kick into full refrigeration if necessary
				else
				{
					if (m_JalreRo.m_ControlData[(m_JalreRo.DamperOpen()) ? 0 : 3].throttle < 0)
					{
						HScpsr = 1;
						m_JalreRo.m_MachTimeOut = (uint)(m_JalreRo.m_SeParams.machTimeOut * 6.67 * 4);
					}
					else if (m_JalreRo.m_RSAFlag)
					{
						HScpsr = 1;
					}
					else
					{
						if (m_JalreRo.m_MachTimeOut != 0)
							m_JalreRo.m_MachTimeOut--;
						HScpsr = (m_JalreRo.m_MachTimeOut == 0) ? (byte)0 : (byte)1;
					}
				}
				
				// The HSCPSR is about to turn off, but transducer 0 still reads above
				// PumpdownOnPoint. Pumpdown mode is entered and the compressor is kept on for this
				// tick. The PDN mode then holds it on through the pumpdown branch on later ticks.
				if ((m_JalreRo.m_bHSCpsrOn[0]) && 
					(HScpsr == 0) && 
					(m_JalreRo.RFG_PUMPDN(0) == false) && 
					(m_JalreRo.m_fXdcrValue[0][0] > m_JalreRo.m_RFConfig.PumpdownOnPoint))
				{
					m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.PDN, JalreRo.RFGMODE.NONE);
					HScpsr = 1;
				}
				OverRide(0, 17, HScpsr);
				m_JalreRo.m_bHSCpsrOn[0] = (HScpsr == 0) ? false : true;
				m_JalreRo.SetHSCpsrStat(0, (HScpsr == 0) ? JalreRo.CPSRSTAT.OFF : m_JalreRo.RFG_PUMPDN(0) ? JalreRo.CPSRSTAT.PUMPDN : JalreRo.CPSRSTAT.ON);
				m_JalreRo.SetHSCpsrOnDelay(0);
				
				// StaggerTime reloads to 40 on every tick the HSCPSR is off and counts down while
				// it runs. In cascade mode without RSA, the LSCPSR is held off until the countdown
				// reaches 0. The LSCPSR therefore starts at least 40 ticks after the HSCPSR.
				if (HScpsr == 0)
					m_JalreRo.m_StaggerTime = 40;
				else if (m_JalreRo.m_StaggerTime != 0)
					m_JalreRo.m_StaggerTime--;
				else
					m_JalreRo.m_StaggerTime = 0;

				// This block can decrement MachTimeOut again and changes HScpsr before the LSCPSR
				// logic below uses them. Output 19 is written again at the end of this branch.
				if (m_JalreRo.IsSLChamber())
				{
					if ((m_JalreRo.HScpsrFault()) || 
						(m_JalreRo.LScpsrFault()) || 
						(m_JalreRo.RFG_TRIPPED(0)) ||		// Refrigeration TRIP's
						(m_JalreRo.m_nRefrigOnDelay[0] != 0) ||	// Refrigeration in Delay
						(m_JalreRo.IsNoCooling()))			// No cooling configuration
					{
						HScpsr = 0;
						m_JalreRo.m_MachTimeOut = 0;
					}
					else if (m_JalreRo.RFG_HUMCOOL(0))
					{
						Boolean bOverride = ((m_JalreRo.m_ControlData[5].throttle < 0) || 
											 (m_JalreRo.m_ControlData[7].throttle < 0));		// 235 or 237 override
					
						if (bOverride)
						{
							HScpsr = 1;
							m_JalreRo.m_MachTimeOut = (uint)(m_JalreRo.m_SeParams.machTimeOut * 6.67 * 4);
						}
						else
						{
							if (m_JalreRo.m_MachTimeOut != 0)
								m_JalreRo.m_MachTimeOut--;
							HScpsr = (m_JalreRo.m_MachTimeOut == 0) ? (byte)0 : (byte)1;
						}
					}
					else
					{
						if (m_JalreRo.m_ControlData[0].throttle < 0)
						{
							HScpsr = 1;
							m_JalreRo.m_MachTimeOut = (uint)(m_JalreRo.m_SeParams.machTimeOut * 6.67 * 4);
						}
						else
						{
							if (m_JalreRo.m_MachTimeOut != 0)
								m_JalreRo.m_MachTimeOut--;
							HScpsr = (m_JalreRo.m_MachTimeOut == 0) ? (byte)0 : (byte)1;
						}
					}

					OverRide(0, 19, HScpsr);
				}
				
				if (m_JalreRo.RFG_HUMCOOL(0))
				{
					// HScpsr here is only a flag: outputs 13 to 15 are forced to 0 when no cascade
					// is available, and set to 255 otherwise.
					HScpsr = (m_JalreRo.m_RTParams.cascadeAvail == false) ? (byte)1 : (byte)0;
					if (HScpsr != 0)
					{
						OverRide(0, 13, 0);
						OverRide(0, 14, 0);
						OverRide(0, 15, 0);
					}
					else
					{
						OverRide(0, 13, 255);
						OverRide(0, 14, 255);
						OverRide(0, 15, 255);
					}
				}
				else
				{
					OverRide(0, 13, 255);
					OverRide(0, 14, 255);
					OverRide(0, 15, 255);
					if (m_JalreRo.m_RTParams.cascadeAvail == false)
					{
						if (m_JalreRo.m_MachTimeOut != 0)
							m_JalreRo.m_MachTimeOut--;
						HScpsr = (m_JalreRo.m_MachTimeOut != 0) ? (byte)1 : (byte)0;
					}
					else if (m_JalreRo.m_RSAFlag)
					{
						HScpsr = 1;
					}
					else if ((m_JalreRo.m_StaggerTime != 0) || m_JalreRo.RFG_PWRSAVE(0))
					{
						HScpsr = 0;
					}
					else if (m_JalreRo.m_MachTimeOut != 0)
					{
						HScpsr = 1;
					}
					else
						HScpsr = 0;
				}
				
				// A LSCPSR fault or missing contactor feedback wins over every choice made above.
				if (m_JalreRo.LScpsrFault() || m_JalreRo.m_CoolSwitchFeedback[0] == false)
					HScpsr = 0;
				
				OverRide(0, 20, HScpsr);
				m_JalreRo.m_bLSCpsrOn[0] = (HScpsr == 0) ? false : true;
				m_JalreRo.SetLSCpsrStat(0, (JalreRo.CPSRSTAT)HScpsr);
				OverRide(0, 19, (m_JalreRo.m_MachTimeOut != 0 || m_JalreRo.m_RSAFlag) ? (byte)1 : (byte)0);
			}
		}
		else
		{
			// Zones are serviced in order up to the first one with no HSCPSR output configured.
			// Zones after that one are skipped.
			for (nZone = 0; nZone < 4; nZone++)
			{
				if (m_JalreRo.m_RFConfig.hscpsr[nZone] == 0)
				{
					break;
				}
				
				// If any part of this zone has tripped or is in onDelay
				if ((m_JalreRo.RFG_TRIPPED(nZone)) || (m_JalreRo.m_nRefrigOnDelay[nZone] != 0))
				{
					// MACHOUT is one flag rewritten by every serviced zone.
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);

					// Shut down
					OverRide(nZone, m_JalreRo.m_RFConfig.hscpsr[nZone], 0);
					m_JalreRo.m_bHSCpsrOn[nZone] = false;
					OverRide(nZone, m_JalreRo.m_RFConfig.lscpsr[nZone], 0);
					m_JalreRo.m_bLSCpsrOn[nZone] = false;
					
					// Diagnostics
					m_JalreRo.SetHSCpsrStat(nZone, (m_JalreRo.RFG_HS_TRIP(nZone)) ? JalreRo.CPSRSTAT.TRIP : (m_JalreRo.m_nRefrigOnDelay[nZone] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF);
					m_JalreRo.SetHSCpsrOnDelay(nZone);
					m_JalreRo.SetLSCpsrStat(nZone, (m_JalreRo.RFG_LS_TRIP(nZone)) ? JalreRo.CPSRSTAT.TRIP : m_JalreRo.GetRunMode() == JalreRo.RUNMODE.MANUAL_SHUTDOWN ? JalreRo.CPSRSTAT.OFF : (m_JalreRo.m_nRefrigOnDelay[nZone] != 0) ? JalreRo.CPSRSTAT.ONDELAY : JalreRo.CPSRSTAT.OFF);
					m_JalreRo.m_hsMonFdbk[nZone] = 0;
					m_JalreRo.m_lsMonFdbk[nZone] = 0;
					
					// Reset demand.
					if (m_JalreRo.m_CpsrDemandConfig == 0)
					{
						m_JalreRo.m_hsCpsrDemand[nZone] = false;
						m_JalreRo.m_lsCpsrDemand[nZone] = false;
					}
					
					if (m_JalreRo.m_CircDemandConfig == 0)
					{
						m_JalreRo.m_CircDemand[nZone] = false;
						m_JalreRo.m_CircOnDelayTimer[nZone] = 10;
						m_JalreRo.m_CircMsgDelayTimer[nZone] = 0;
					}
				}
				else if ((m_JalreRo.m_BumpCpsr[nZone] != 0) && (m_JalreRo.m_RFConfig.HSStartToStartCfg[nZone] == 0))
				{
					// The regular algorithm cannot control the HSCPSR when not using Start to Start.
					// Instead, we'll cycle the HSCPSR on and off with a timer.
					if(m_JalreRo.m_BumpCpsr[nZone] == 255)
					{
						// State 255 waits until the HSCPSR is requested or, in demand mode,
						// demanded. It then starts a 3-tick on phase.
						if(m_JalreRo.RFG_HS_ON(nZone) || (m_JalreRo.m_CpsrDemandConfig == 1 && m_JalreRo.m_hsCpsrDemand[nZone]))
						{
							m_JalreRo.m_BumpCpsr[nZone] = 1;
							m_JalreRo.m_BumpTimer[nZone] = 3;
						}
					}
					else if((m_JalreRo.m_BumpCpsr[nZone] & 1) != 0)
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
						OverRide(nZone, m_JalreRo.m_RFConfig.hscpsr[nZone], 1);
						m_JalreRo.m_bHSCpsrOn[nZone] = true;
						m_JalreRo.SetHSCpsrOnDelay(nZone);
						
						// The bump cycle alternates states. Odd states drive the HSCPSR on until
						// BumpTimer runs out, then go to the next even state with a 160-tick off
						// period. Each even state ends by loading an on time of twice its own
						// number. The on phases last 3, 4, 8 and 12 ticks, each followed by 160
						// ticks off. On reaching state 9 the cycle drops to 0, and the regular
						// algorithm takes over again.
						if(--m_JalreRo.m_BumpTimer[nZone] == 0)
						{
							m_JalreRo.m_BumpCpsr[nZone]++;
							m_JalreRo.m_BumpTimer[nZone] = 10*16;
						}
					}
					else
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
						OverRide(nZone, m_JalreRo.m_RFConfig.hscpsr[nZone], 0);
						m_JalreRo.m_bHSCpsrOn[nZone] = false;
						m_JalreRo.SetHSCpsrOnDelay(nZone, 0);
						
						if(--m_JalreRo.m_BumpTimer[nZone] == 0)
						{
							m_JalreRo.m_BumpTimer[nZone] = m_JalreRo.m_BumpCpsr[nZone]*2u;
							m_JalreRo.m_BumpCpsr[nZone]++;
						}
						
						if(m_JalreRo.m_BumpCpsr[nZone] > 8)
						{
							m_JalreRo.m_BumpCpsr[nZone] = 0;
						}
					}
				}
				else
				{
					// These timers get reset when the system control loop isn't running.
					if (m_JalreRo.IsRunning() == false)
					{
						m_JalreRo.m_HSCpsrTimeout[nZone] = 0;
						m_JalreRo.m_LSCpsrTimeout[nZone] = 0;
					}
					
					// hsOnDelay counts ticks of LSCPSR feedback, stops at 8, and drops to 0 as
					// soon as the feedback is lost.
					if(m_JalreRo.m_CpsrFeedback[nZone][1] == false)
					{
						// LSCPSR is off; reset the HSCPSR on-delay
						m_JalreRo.m_hsOnDelay[nZone] = 0;
					}
					else if(m_JalreRo.m_hsOnDelay[nZone] < 8)
					{
						// LSCPSR is on; count toward the HSCPSR on-delay
						m_JalreRo.m_hsOnDelay[nZone]++;
					}
					
					// determine HSCPSR status
					HScpsr = 0;
					
					// If we have an HSCPSR fault.
					if (m_JalreRo.HScpsrFault())
					{
						HScpsr = 0;
						m_JalreRo.m_HSCpsrTimeout[nZone] = 0;
					}
					// If the HSCPSR is off and its start-to-start delay has not finished.
					else if (m_JalreRo.m_bHSCpsrOn[nZone] == false && m_JalreRo.HSStartToStartDelayFinished(nZone) == false)
					{
						HScpsr = 0;
						m_JalreRo.m_HSCpsrTimeout[nZone] = 0;
					}
					// If we're pumping down, keep the HSCPSR running and clear the timer.
					else if (m_JalreRo.RFG_PUMPDN(nZone) && !m_JalreRo.RFG_HS_TRIP(nZone))
					{
						HScpsr = 1;
						m_JalreRo.m_HSCpsrTimeout[nZone] = 0;
					}
					// If either the circulator or the contactor is unavailable.
					else if (m_JalreRo.m_CirculatorFeedback[nZone] == false || m_JalreRo.m_CoolSwitchFeedback[nZone] == false || m_JalreRo.IsNoCooling())
					{
						HScpsr = 0;
						m_JalreRo.m_HSCpsrTimeout[nZone] = 0;
					}
					// In trimmer mode, run and reset the HSCPSR timer.
					else if (m_JalreRo.RFG_TRIMMER(nZone) && !m_JalreRo.RFG_HS_TRIP(nZone))
					{
						HScpsr = 1;
						m_JalreRo.ResetHSCpsrTimeout(nZone);
					}
					// In HUMCOOL_CASC mode, run on the HSCPSR timeout unless in mode 0.
					else if (nZone == 0 && m_JalreRo.RFG_HUMCOOL(nZone) && (int)m_JalreRo.m_RFConfig.mode < 2)
					{
						if (m_JalreRo.m_RFConfig.mode != 0)
						{
							HScpsr = (m_JalreRo.HSCpsrTimedOut(nZone) == false) ? (byte)1 : (byte)0;
						}
						else
						{
							HScpsr = 1;
							m_JalreRo.ResetHSCpsrTimeout(nZone);
						}
					}
					// RSA override for zone 0.
					else if (m_JalreRo.m_RSAFlag && nZone == 0)
					{
						HScpsr = 1;
						m_JalreRo.ResetHSCpsrTimeout(nZone);
					}
					// Demand-Based Cycling.
					else if (m_JalreRo.m_CpsrDemandConfig != 0)
					{
						if(m_JalreRo.m_hsCpsrDemand[nZone])
						{
							// Once the LSCPSR turns on, the HSCPSR turns on after 1 second to present
							// the highest possible discharge pressure. After that, however, it can immediately
							// kick back off if LSCPSR demand goes away.
							if(m_JalreRo.m_lsCpsrDemand[nZone])
							{
								if(m_JalreRo.m_hsOnDelay[nZone] >= 8)
								{
									// If the LSCPSR has been on for more than a second, turn HSCPSR on.
									HScpsr = 1;
									m_JalreRo.ResetHSCpsrTimeout(nZone);
								}
								else
								{
									HScpsr = (m_JalreRo.HSCpsrTimedOut(nZone) == false) ? (byte)1 : (byte)0;
								}
							}
							else
							{
								// Otherwise, turn on the HSCPSR right away.
								HScpsr = 1;
								m_JalreRo.ResetHSCpsrTimeout(nZone);
							}
						}
						else
						{
							// Respect the HSCPSR timer if there is no demand.
							HScpsr = (m_JalreRo.HSCpsrTimedOut(nZone) == false) ? (byte)1 : (byte)0;
						}
					}
					// Cascade cycling.
					else if (m_JalreRo.m_RTParams.cascadeAvail)
					{
						if (m_JalreRo.m_hsOnDelay[nZone] >= 8)
						{
							// Ensure at least 1 second of on time.
							HScpsr = 1;
							m_JalreRo.ResetHSCpsrTimeout(nZone);
						}
						else
						{
							HScpsr = (m_JalreRo.HSCpsrTimedOut(nZone) == false) ? (byte)1 : (byte)0;
						}
					}
					else
					{
						// tl;dr set the cpsr to 1 if hscpsrTimedOut(zone) is false or 255 if it is true.
						if(m_JalreRo.HSCpsrTimedOut(nZone))
							HScpsr = 255;
						else
							HScpsr = 1;
					}
					
					// Interlock Start-to-Start delay timers.
					if (m_JalreRo.m_bHSCpsrOn[nZone] == false && HScpsr == 1)
						m_JalreRo.ResetHSStartToStartDelay(nZone);

					// We haven't transitioned into pumpdown, but need to
					if ((m_JalreRo.m_bHSCpsrOn[nZone]) && 
						(HScpsr == 0) && 
						(m_JalreRo.RFG_PUMPDN(nZone) == false) && 
						(m_JalreRo.m_fXdcrValue[nZone][0] > m_JalreRo.m_RFConfig.PumpdownOnPoint))
					{
						m_JalreRo.SetRefrigMode(nZone, JalreRo.RFGMODE.PDN, JalreRo.RFGMODE.NONE);
						HScpsr = 1;
					}

					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, (HScpsr == 0) ? false : true);
					OverRide(nZone, m_JalreRo.m_RFConfig.hscpsr[nZone], HScpsr);
					m_JalreRo.m_bHSCpsrOn[nZone] = (HScpsr == 0) ? false : true;
					
					// The second thermotrimmer output follows the HSCPSR. It is held at 0 during
					// pumpdown.
					if (m_JalreRo.IsRunning() && m_JalreRo.m_ThermotrimmerConfig.cm == nZone && m_JalreRo.m_ThermotrimmerConfig.output == m_JalreRo.m_RFConfig.hscpsr[nZone] && m_JalreRo.m_ThermotrimmerConfig.output2 != 0)
					{
						OverRide(nZone, m_JalreRo.m_ThermotrimmerConfig.output2, m_JalreRo.RFG_PUMPDN(nZone) ? (byte)0 : HScpsr);
					}
					
					// Best diagnostics we can manage.
					if(m_JalreRo.RFG_PUMPDN(nZone)) 
						m_JalreRo.SetHSCpsrStat(nZone, JalreRo.CPSRSTAT.PUMPDN);
					else
						m_JalreRo.SetHSCpsrStat(nZone, m_JalreRo.m_CpsrFeedback[nZone][0] ? JalreRo.CPSRSTAT.ON : JalreRo.CPSRSTAT.OFF);
					
					m_JalreRo.SetHSCpsrOnDelay(nZone);
					
					if (m_JalreRo.m_CpsrDemandConfig != 0)
					{
						// Demand-based diagnostics.
						m_JalreRo.m_hsMonFdbk[nZone] = HScpsr;
					}
					else
					{
						// classic behavior
						m_JalreRo.m_hsMonFdbk[nZone] = (HScpsr == 255) ? (m_JalreRo.m_ControlData[0].throttle < m_JalreRo.m_RFConfig.onpoint[nZone] ? (byte)1 : (byte)0) : HScpsr;
						m_JalreRo.m_hsCpsrDemand[nZone] = (m_JalreRo.m_hsMonFdbk[nZone] == 0) ? false : true;
					}
						
					// LSCPSR handling.
					if (m_JalreRo.m_RFConfig.lscpsr[nZone] != 0)
					{
						// If an LSCPSR fault has occurred
						if (m_JalreRo.LScpsrFault())
						{
							HScpsr = 0;
							m_JalreRo.m_LSCpsrTimeout[nZone] = 0;
						}
						// If the LSCPSR is off and its start-to-start delay has not finished.
						else if (m_JalreRo.m_bLSCpsrOn[nZone] == false && m_JalreRo.LSStartToStartDelayFinished(nZone) == false)
						{
							HScpsr = 0;
							m_JalreRo.m_LSCpsrTimeout[nZone] = 0;
						}
						// If cooling is unavailable
						else if (m_JalreRo.m_CirculatorFeedback[nZone] == false || m_JalreRo.m_CoolSwitchFeedback[nZone] == false || m_JalreRo.IsNoCooling())
						{
							HScpsr = 0;
							m_JalreRo.m_LSCpsrTimeout[nZone] = 0;
						}
						// Trimmer Power-Saving-Mode
						else if (m_JalreRo.IsRunning() && nZone == 0 && m_JalreRo.m_RTParams.trimmerPSMEnabled && m_JalreRo.GetPV(0) > m_JalreRo.m_ThermotrimmerConfig.offTemp)
						{
							HScpsr = m_JalreRo.LSCpsrTimedOut(nZone) ? (byte)0 : (byte)1;
						}
						// We're running in HUMCOOL_CASC, and not in all-cooling mode
						else if (nZone == 0 && m_JalreRo.RFG_HUMCOOL(nZone) && m_JalreRo.m_RFConfig.mode != (byte)JalreRo.SPDMODE.HUMCOOL_ALLCOOL)
						{
							HScpsr = m_JalreRo.LSCpsrTimedOut(nZone) ? (byte)0 : (byte)1;
						}
						// RSA override for zone 0
						else if (m_JalreRo.m_RSAFlag && nZone == 0)
						{
							HScpsr = 1;
							m_JalreRo.ResetLSCpsrTimeout(nZone);
						}
						// Demand-Based Cycling
						else if (m_JalreRo.m_CpsrDemandConfig != 0)
						{
							if(m_JalreRo.m_lsCpsrDemand[nZone])
							{
								HScpsr = 1;
								m_JalreRo.ResetLSCpsrTimeout(nZone);
							}
							else
							{
								HScpsr = m_JalreRo.LSCpsrTimedOut(nZone) ? (byte)0 : (byte)1;
							}
						}
						// Everywhere else.
						else
						{
							// tl;dr set the cpsr to 1 if lscpsrTimedOut(zone) is false or 255 if it is true.
							if(m_JalreRo.LSCpsrTimedOut(nZone))
								HScpsr = 255;
							else
								HScpsr = 1;
						}
						
						// Interlock Start-to-Start delay timers.
						if (m_JalreRo.m_bLSCpsrOn[nZone] == false && HScpsr == 1)
							m_JalreRo.ResetLSStartToStartDelay(nZone);
						
						OverRide(nZone, m_JalreRo.m_RFConfig.lscpsr[nZone], HScpsr);
						m_JalreRo.m_bLSCpsrOn[nZone] = (HScpsr == 0) ? false : true;
						
						// Best diagnostics we can muster.
						m_JalreRo.SetLSCpsrStat(nZone, (HScpsr == 0) ? JalreRo.CPSRSTAT.OFF : (m_JalreRo.m_CpsrFeedback[nZone][1]) ? JalreRo.CPSRSTAT.ON : JalreRo.CPSRSTAT.OFF);
						
						if (m_JalreRo.m_CpsrDemandConfig != 0)
						{
							// Demand-based diagnostics.
							m_JalreRo.m_lsMonFdbk[nZone] = HScpsr;
						}
						else
						{
							// classic behavior
							m_JalreRo.m_lsMonFdbk[nZone] = (HScpsr == 255) ? (m_JalreRo.m_ControlData[0].throttle < m_JalreRo.m_RFConfig.onpoint[nZone] ? (byte)1 : (byte)0) : HScpsr;
							m_JalreRo.m_lsCpsrDemand[nZone] = (m_JalreRo.m_lsMonFdbk[nZone] == 0) ? false : true;
						}
					}
					else
					{
						// No LSCPSR configured; dummy these values.
						m_JalreRo.SetLSCpsrStat(nZone, JalreRo.CPSRSTAT.OFF);
						m_JalreRo.m_lsMonFdbk[nZone] = 0;
						
						if (m_JalreRo.m_CpsrDemandConfig == 0)
							m_JalreRo.m_lsCpsrDemand[nZone] = false;
					}
					
					// Interlock the Circulator to system on/off
					if (m_JalreRo.m_CircDemandConfig == 0)
					{
						m_JalreRo.m_CircDemand[nZone] = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1);
						if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1) == false)
						{
							m_JalreRo.m_CircOnDelayTimer[nZone] = 10;
							m_JalreRo.m_CircMsgDelayTimer[nZone] = 0;
						}
					}
					
					// Special case: bring up zone 1 if RSAFlag is high and Start-to-Start sanity checks are completed.
					// HUMCOOL_CASC goes to the regular cycling algorithm.
					if(m_JalreRo.m_RSAFlag && 
						(m_JalreRo.RFG_HUMCOOL(0) == false) && 
						m_JalreRo.HSStartToStartDelayFinished(nZone))
					{
						if (m_JalreRo.m_bHSCpsrOn[nZone] == false)
						{
							// This only happens on the first tick when RSA goes high.
							m_JalreRo.ResetHSStartToStartDelay(0);
						}
						
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
						OverRide(0, m_JalreRo.m_RFConfig.hscpsr[nZone], 1);
						
						m_JalreRo.m_bHSCpsrOn[nZone] = true;

						if (m_JalreRo.IsSLChamber())
						{
							OverRide(0, 19, 1);		// Circulator
						}

						if (m_JalreRo.LSStartToStartDelayFinished(0))
						{
							if (m_JalreRo.m_bLSCpsrOn[nZone] == false)
							{
								// This only happens on the first tick when RSA goes high.
								m_JalreRo.ResetLSStartToStartDelay(0);
							}
							OverRide(0, m_JalreRo.m_RFConfig.lscpsr[nZone], 1);
							m_JalreRo.m_bLSCpsrOn[nZone] = true;
						}
					}
				}
			}
		}
	}

    /// <summary>
    /// Sets the EPR bypass, purge, low-humidity and water-fill outputs, and the independent
    /// thermotrimmer output, for this tick.
    /// </summary>
    void UpdateMiscSolenoids()
	{
		byte control;
		byte nChamberModel = (byte)(m_JalreRo.m_ChamberModel);
		
		if (m_JalreRo.IsSPDChamber())
		{
			if (m_JalreRo.RFG_HUMCOOL(0) && !m_JalreRo.IsMechAstChamber())
			{
				OverRide(0, 11, 255);
				OverRide(0, 10, 255);
				OverRide(0, 3, 255);		// Bypass EPR
				if (StandardHumidityRange())
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, false);		// Clear the "bypass" bit
				else
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);		// Set the "bypass" bit
				
				// The exact compare means the bypass is forced only at full -100 throttle with a
				// zero resetError.
				if ((m_JalreRo.m_ControlData[1].throttle == -100.0f) && (m_JalreRo.m_ControlData[1].resetError == 0))
				{
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
					OverRide(0, 3, 0);
				}
			}
			else
			{
				OverRide(0, 11, 0);
				if (m_JalreRo.RFG_PWRSAVE(0))
				{
					OverRide(0, 10, 255);
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
				}
				else
				{
					OverRide(0, 10, 0);
					// Bypass the EPR if LS (always LS in humcool cascade)
					if (m_JalreRo.RFG_LS_ON(0) && (m_JalreRo.m_RTParams.cascadeAvail == false))
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, true);
					}
					else
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.EPR_BP, false);
					}
				}
			}
		}
		
		// Purge
		if (m_JalreRo.IsSPDChamber())
		{
			// Purge while running takes priority over low humidity. The default output value is 1.
			control = 1;
			if (m_JalreRo.IsRunning() && m_JalreRo.m_RTParams.purgeEnabled)
			{
				control = 0;
			}
			else if (m_JalreRo.RFG_HUMCOOL(0) && m_JalreRo.m_RTParams.lowhumEnabled)
			{
				control = 255;
			}
			OverRide(0, 9, control);
		}
		
		// Low-Humidity
		if ((nChamberModel == 0 && m_JalreRo.m_SPDConfig.waterLev) || m_JalreRo.IsSLChamber())
		{
			// SL chambers use output 6 and model 0 chambers use output 4.
			OverRide(0, (byte)(m_JalreRo.IsSLChamber() ? 6 : 4), m_JalreRo.RFG_HUMCOOL(0) && m_JalreRo.m_RTParams.lowhumEnabled ? (byte)255 : (byte)0);
		}

		// Water system
		if(m_JalreRo.m_SPDConfig.waterLev)
		{
			if(m_JalreRo.RFG_HUMCOOL(0))
			{
				// Generator water pump and low water control
				if(m_JalreRo.m_XdcrStatus[0][5] != 0)
				{
					// Normal operation; fill water up.
					float flow = m_JalreRo.m_fXdcrValue[0][5];
					if(flow != 0)
					{
						--flow;
						m_JalreRo.m_fXdcrValue[0][5] = flow;
					}
					else
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, false);
						m_JalreRo.m_GenLowWaterTimer = 0;
					}
				}
				else
				{
					// Low water in the generator tank
					if(m_JalreRo.m_GenLowWaterTimer == 0)
					{
						// Wait before raising the warning
						m_JalreRo.m_GenLowWaterTimer = 4 * 60;
					}
					else if(m_JalreRo.m_GenLowWaterTimer != 0xFFFFFFFF)
					{
						if(--m_JalreRo.m_GenLowWaterTimer == 0)
						{
							// Throw a hard error but continue running. Hold onto the generator.
							m_JalreRo.m_GenLowWaterTimer = 0xFFFFFFFF;
							m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_TANK);
							m_JalreRo.m_SysMonStatus = 1;		// monitor warning
							m_JalreRo.SetMonitorWarning(27);	// low water
						}
					}
					
					// Turn on the generator water pump
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, true);

					// Restart the fill timer.
					m_JalreRo.m_fXdcrValue[0][5] = m_JalreRo.m_XdcrConfig[0][5].diff / 4;
				}
				
				// Reservoir low-water handling.
				if(m_JalreRo.m_XdcrStatus[0][4] != 0)
				{
					// Normal operation.
					float resTimer = m_JalreRo.m_fXdcrValue[0][4];
					if(resTimer != 0)
					{
						--resTimer;
						m_JalreRo.m_fXdcrValue[0][4] = resTimer;
					}
					else
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, false);
						m_JalreRo.m_LowResTimer = 0;

						// Resend the low water message
						m_JalreRo.m_SystemMessage[10].bShow = true;
						m_JalreRo.m_SystemMessage[10].bLog = true;
					}
				}
				else
				{
					// Same arming as the generator tank: 240 calls to the first warning. After
					// that the timer reloads to 7200, so the warning repeats every 7200 calls
					// while the reservoir stays low.
					if(m_JalreRo.m_LowResTimer == 0)
					{
						// Wait before raising the warning
						m_JalreRo.m_LowResTimer = 4 * 60;
					}
					else
					{
						if(--m_JalreRo.m_LowResTimer == 0)
						{
							// re-log periodically while the reservoir stays low
							m_JalreRo.m_LowResTimer = 120 * 60;
							m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR);
							m_JalreRo.SetMonitorWarning(26);	// low water reservoir
						}
					}
					
					// Turn on the reservoir filler valve
					m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, true);

					// Restart the fill timer.
					m_JalreRo.m_fXdcrValue[0][4] = 4 * 60;
				}
			}
			else
			{
				// Always provide enough time to reset the low-water timer code after humcool is over.
				m_JalreRo.m_GenLowWaterTimer = 4;
				m_JalreRo.m_LowResTimer = 4 * 60;

				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.RSVRFILL, false);
				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.WATERPMP, false);
			}
		}
		
		// Thermotrimmer outputs
		if (m_JalreRo.IsSPDChamber() == false && m_JalreRo.m_ThermotrimmerConfig.bThermotrimmer && m_JalreRo.IsIndependentThermotrimmer())
		{
			if(m_JalreRo.m_RTParams.thermotrimmerEnabled)
			{
				byte bThermotrimmerOn = m_JalreRo.ThermotrimmerOn() ? (byte)1 : (byte)0;
				OverRide(m_JalreRo.m_ThermotrimmerConfig.cm, m_JalreRo.m_ThermotrimmerConfig.output, bThermotrimmerOn);
			}
			else
			{
				OverRide(m_JalreRo.m_ThermotrimmerConfig.cm, m_JalreRo.m_ThermotrimmerConfig.output, 0);
			}
		}
	}
	
	/// <summary>
	/// With a timeout of 2, m_RetroMTO becomes 480.
	/// </summary>
	void MachOn(byte timeout)
	{
		// Seconds to ticks
		m_JalreRo.m_RetroMTO = (uint)timeout * 240;
		m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
	}
	
	void MachOff(byte kill)
	{
		// A nonzero kill drops MACHOUT at once. A zero kill counts m_RetroMTO down one per call
		// and drops MACHOUT when it reaches 0.
		m_JalreRo.m_RetroMTO = (kill != 0 || m_JalreRo.m_RetroMTO == 0) ? 0 : m_JalreRo.m_RetroMTO - 1;
		if (m_JalreRo.m_RetroMTO == 0)
			m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
	}
	
	/// <summary>
	/// MACHOUT stays on while either throttle is at 0 or below 2. It turns off only once both
	/// exceed 2.
	/// </summary>
	void HumidityMachControl()
	{
		float temp = m_JalreRo.GetSP(0);
		float humi = m_JalreRo.GetSP(1);
		
		float tempCtrl = m_JalreRo.m_ControlData[0].throttle;
		float humiCtrl = m_JalreRo.m_ControlData[1].throttle;
		
		// When the expression is positive, the setpoints alone keep MACHOUT on. At temp 25 and
		// humi 50 it is 0.93 - 0.428 = 0.502, so MACHOUT stays on. At humi 110 it falls to -0.012,
		// and the throttles decide. With temp above 141.786 the divisor turns negative, so any
		// positive humi passes the test.
		if (0.93f - humi/(141.7860f - temp) > 0)
		{
			MachOn(2);
		}
		else
		{
			if (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT))
			{
				if ((tempCtrl == 0) || (humiCtrl == 0))
				{
					MachOn(2);
				}
			}
			else
			{
				if ((tempCtrl > 2) && (humiCtrl > 2))
				{
					MachOff(2);
				}
				else
				{
					MachOn(2);
				}
			}
		}
	}
	
	/// <summary>
	/// Copies the active damper throttle, selected the same way as in UpdateCpsrOutputs, into
	/// ControlData[7].
	/// </summary>
	void CalcTempCoolThrottle()
	{
		float damper = m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? 0 : 3].throttle;

		// Limits the copy to the range -100 to MAXTHROTTLE. A throttle of -130 is stored as -100.
		if (damper > MAXTHROTTLE)
			damper = MAXTHROTTLE;
		if (damper < -100.0f)
			damper = -100.0f;
		
		m_JalreRo.m_ControlData[7].throttle = damper;
	}
}
