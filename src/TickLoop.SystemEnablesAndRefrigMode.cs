/*
 * Decides each tick which chamber outputs are switched on and which refrigeration mode each
 * temperature loop uses. It reads controller state from m_JalreRo and writes results back through
 * SetSysEnabled, SetCtlStatus and SetRefrigMode. UpdateSystemEnables sets the eight analog-input
 * enables, the drier, and the MACHOUT and LIGHT outputs, and keeps a high-temperature latch in
 * m_bInHighTempCondition across calls. UpdateRefrigMode sets a single mode for the TEMP loop on
 * SPD chambers, and a separate mode for each of loops 0 to 3 on other chambers.
 */
using System.IO.Ports;
using System.Windows.Forms;

public partial class TickLoop
{
	/// <summary>
	/// Results are written into m_JalreRo rather than returned, and several branches return early,
	/// so later steps run only on the paths that reach them.
	/// </summary>
	private void UpdateSystemEnables()
	{
		bool enable;
		JalreRo.CTRLTYPE type;
		byte i;								// Analog Input Control analog index
		// After the SPD turn-off tests have passed, a setpoint at or below this value makes the
		// SPD rule call MachOn(2).
		int upperTempSetPointRange = 50;	// SPD Cooling

		float pv;							// Process Variable
		float pb;							// Pband
		float sp;							// Setpoint
		float throttle;						// Valve %
		float rateOfRise;

		bool machOutEnabled;
			
		// Indexes 0 to 3 also depend on the control type, while indexes 4 to 7 depend only on
		// running state and channel activity. Each i is cast straight to SYSENABLE, so the cast
		// relies on SYSENABLE values 0 to 7 matching these inputs.
		for (i = 0; i < 8; i++)
		{
			float fRefPV = m_JalreRo.GetAIRefPV(i);
			type = m_JalreRo.GetAICtrlType(i);
			if (i < 4)
			{	
				enable = true;
				// Types other than LOAD and HUM leave enable true, so only the running and channel
				// checks below can clear it.
				switch(type)
				{
					case JalreRo.CTRLTYPE.LOAD: // Process Temp only
						enable = m_JalreRo.m_RTParams.ptcEnabled;
						break;
					case JalreRo.CTRLTYPE.HUM: // Process Airstream And Humidity Only
						enable = m_JalreRo.IsHumidityOn();
						break;
				}

				enable = (m_JalreRo.m_bActChannels[i] && m_JalreRo.IsRunning()) ? enable : false;
			}
			else // AIGrp1 Cooling - high/low
			{
				enable = (m_JalreRo.IsRunning() && m_JalreRo.m_bActChannels[i]);
			}
			if (enable)
			{
                m_JalreRo.SetSysEnabled ((JalreRo.SYSENABLE)i, true);
				m_JalreRo.SetCtlStatus(i, JalreRo.CTLSTATUS.ACTIVE, 0);
			}
			else
			{
                m_JalreRo.SetSysEnabled ((JalreRo.SYSENABLE)i, false);
				m_JalreRo.SetCtlStatus(i, 0, JalreRo.CTLSTATUS.ACTIVE );
			}
		}
		
		if (m_JalreRo.IsRunning() && m_JalreRo.m_RTParams.purgeEnabled)
		{
			m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.DRIER, true);
		}
		else
		{
			m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.DRIER, false);
		}

		// These values are read once before branching; pb, throttle and rateOfRise are used only
		// by the SPD rule further down.
		pv = m_JalreRo.GetPV( CTLNUM.TEMP );
		pb = m_JalreRo.GetHeatPBand( CTLNUM.TEMP, m_JalreRo.GetActParamGroup() );
		sp = m_JalreRo.GetSP( CTLNUM.TEMP );
		throttle = m_JalreRo.m_ControlData[CTLNUM.TEMP].throttle;
		rateOfRise = m_JalreRo.GetRR(CTLNUM.TEMP);
		machOutEnabled = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.MACHOUT);

		// NEW CONTROL LOGIC FOR SPDC
		if( m_JalreRo.IsSChamber() || m_JalreRo.m_SPDConfig.control != JalreRo.COOLING_MODE.TEMP )
		{
			// Every path in this branch returns, so the CH5/CH8 block at the end of the method
			// runs only after the older logic.
			if(!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[CTLNUM.TEMP] || m_JalreRo.IsNoCooling())
			{
				MachOff(1);
				return;
			}
			
			else 
			{
				// Hysteresis example: with m_fHighTempOpLim at 150, the latch sets once PV exceeds
				// 150 and clears only after PV falls below 145. While the latch is set, each call
				// forces MACHOUT on and LIGHT off, then returns.
				if(!m_JalreRo.m_bInHighTempCondition)
				{
					//go to high temp condition if PV becomes greater than HiOpLimit
					if(m_JalreRo.GetPV(CTLNUM.TEMP) > m_JalreRo.m_fHighTempOpLim)
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT,false);
						// Without protectValves the latch is never set, so each call above the
						// limit only turns LIGHT off and returns.
						if( m_JalreRo.m_SPDConfig.protectValves ) {
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT,true);
							m_JalreRo.m_bInHighTempCondition = true;
						}
						return;
					}
				}
				else
				{
					//come out of temp condition if PV becomes less than high limit by more than 5
					if(m_JalreRo.GetPV(CTLNUM.TEMP) >= (m_JalreRo.m_fHighTempOpLim - 5))
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT,true);
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT,false);
						return;
					}
					m_JalreRo.m_bInHighTempCondition = false;
				}

				// if humidity is on, ignore this logic
				if(m_JalreRo.IsHumidityOn())
				{
					// With the new flag set, HumidityMachControl alone decides MACHOUT; otherwise
					// MachOn(2) runs, and the SPD and throttle rules below are skipped either way.
					if( m_bUseNewHumMachControl == true )
					{
						HumidityMachControl();
						return;
					}
					else
						MachOn(2);
				}
					

				// SPD only logic
				else if( m_JalreRo.m_SPDConfig.control == JalreRo.COOLING_MODE.SPD )
				{
					// Example: with pv 20, pb 8 and sp 25, an enabled MACHOUT gives 20 + 8 = 28,
					// which is not below 25, so the output is not forced off. A disabled MACHOUT
					// gives 20 + 2 = 22, which is below 25, so MachOff(1) runs.
					if( rateOfRise > 1.25 || pv + pb/(machOutEnabled ? 1 : 4)  < sp )
						MachOff(1);
					else if ( (sp <= upperTempSetPointRange || (pv > sp && throttle == 0) || rateOfRise < 0))
						MachOn(2);
					else
						MachOff(0);
				}

				// All other logic out Heat/Cool
				else
				{
					// A throttle above 99 calls MachOff(1), a negative throttle calls MachOn(2),
					// and anything from 0 to 99 calls MachOff(0).
					if(throttle > 99)
						MachOff(1);
					else if(throttle < 0)
						MachOn(2);
					else
						MachOff(0);
				}
			}//else (good high temp)
			return;
		}//if SPDC

		// OLD LOGIC FOR ALL CHAMBERS EXCEPT SPDC
		else
		{
			// While running with cool-switch feedback, this branch only ever turns MACHOUT on, so
			// the output stays on until the chamber stops or the feedback drops.
			if(!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[CTLNUM.TEMP])
				m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, false);
			else
			{
				if(!m_JalreRo.m_bInHighTempCondition)
				{
					//go to high temp condition if PV becomes greater than HiOpLimit
					if(m_JalreRo.GetPV(CTLNUM.TEMP) > m_JalreRo.m_fHighTempOpLim)
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT,false);
						if( m_JalreRo.m_SPDConfig.protectValves ) {
							m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT,true);
							m_JalreRo.m_bInHighTempCondition = true;
						}
					}
					else if(m_JalreRo.m_ControlData[CTLNUM.TEMP].throttle <= 0)
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
				}	
				else
				{
					//come out of temp condition if PV becomes less than high limit by more than 5
					if(m_JalreRo.GetPV(CTLNUM.TEMP) >= (m_JalreRo.m_fHighTempOpLim - 5))
					{
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT,true);
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.LIGHT,false);
						return;
					}
					m_JalreRo.m_bInHighTempCondition = false;
					if(m_JalreRo.m_ControlData[CTLNUM.TEMP].throttle <= 0)
						m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.MACHOUT, true);
				}	
			}//else (good high temp)
		}

		// With DRC enabled only CH8 follows the running state; without DRC, both CH5 and CH8
		// follow it.
		if (m_JalreRo.IsSPDChamber() )
		{
			bool bDRC = m_JalreRo.m_DRC.drcEnabled;

			if (m_JalreRo.IsRunning() )
			{
				if (bDRC)
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, true);
				else
				{
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH5, true);
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, true);
				}
			}
			else // not running
			{
				if (bDRC)
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, false);
				else
				{
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH5, false);
	                m_JalreRo.SetSysEnabled(JalreRo.SYSENABLE.CH8, false);
				}
			}
		}
	}//UpdateSystemEnables

	private void UpdateRefrigMode()
	{
		if ( m_JalreRo.IsSPDChamber())
		{
			if(!m_JalreRo.IsRunning() || !m_JalreRo.m_CoolSwitchFeedback[CTLNUM.TEMP])
			{
				m_JalreRo.SetRefrigMode(CTLNUM.TEMP, 0, (JalreRo.RFGMODE)7 );
				return;
			}

			// This path is taken when CH2 is enabled and IsMechAstChamber is false. The dehumidify
			// and humidity-heat throttles are computed only while humidity is on, but the humidity
			// cool throttle is computed every time.
			if (m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH2) &&
				!m_JalreRo.IsMechAstChamber())
			{
				m_JalreRo.SetRefrigMode(CTLNUM.TEMP, JalreRo.RFGMODE.HCM, (JalreRo.RFGMODE)6);
				if (m_JalreRo.IsHumidityOn())
				{
					CalcDeHumCoilThrottle();
					CalcHumHeatThrottle();
				}
				CalcHumCoolThrottle();
			}
			else
			{
				m_JalreRo.SetRefrigMode(CTLNUM.TEMP, 0, JalreRo.RFGMODE.HCM );
				CalcTempCoolThrottle();
				SelectTempRefrigMode();
			}
		}
		else // all chambers except SPD
		{
			for ( byte i = 0; i < 4; i++ )
			{							
				// A loop leaves the default mode only when the chamber is running and both its
				// circulator feedback and its cool-switch feedback are true.
				if(!m_JalreRo.IsRunning())
					m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
				else
				{
					if(!m_JalreRo.m_CirculatorFeedback[i] || !m_JalreRo.m_CoolSwitchFeedback[i])
						m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
					else
					{
						// Handle Thermo-Trimmer and Thermo-Trimmer PSM first
						if ( m_JalreRo.m_RTParams.thermotrimmerEnabled || m_JalreRo.m_RTParams.trimmerPSMEnabled )
						{
							if ( m_JalreRo.ThermotrimmerOn(i) )
								m_JalreRo.SetRefrigMode(i, JalreRo.RFGMODE.TTM, (JalreRo.RFGMODE)7);
							else if( m_JalreRo.IsHumidityOn() && !m_JalreRo.m_IndependentHumidityCooling )
							{
								// While humidity shares the cooling, only loop 0 takes HCM and
								// loops 1 to 3 fall back to the default mode.
								if (i == 0)
									m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.HCM, (JalreRo.RFGMODE)70);
								else
									m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
							}
							else
							{
								// The throttle tested comes from the TEMP row when DamperOpen is
								// true and from row 3 otherwise, and it does not depend on i.
								// Every loop reaching this test therefore gets the same choice.
								if ( ( m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? CTLNUM.TEMP : 3].throttle < 0 ) )
									m_JalreRo.SetRefrigMode(i, (JalreRo.RFGMODE)6, (JalreRo.RFGMODE)65);
								else
									m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
							}
						}
						// Then handle non-Thermo-Trimmer / non-Thermo-Trimmer PSM cases
						else
						{
							// This applies the same humidity and throttle rules as the trimmer
							// branch above, without the TTM case.
							if ( m_JalreRo.IsHumidityOn() && !m_JalreRo.m_IndependentHumidityCooling )
							{
								if (i == 0)
									m_JalreRo.SetRefrigMode(0, JalreRo.RFGMODE.HCM, (JalreRo.RFGMODE)70);
								else
									m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
							}
							else
							{
								if ( ( m_JalreRo.m_ControlData[m_JalreRo.DamperOpen() ? CTLNUM.TEMP : 3].throttle < 0 ) )
									m_JalreRo.SetRefrigMode(i, (JalreRo.RFGMODE)6, (JalreRo.RFGMODE)65);
								else
									m_JalreRo.SetRefrigMode( i, 0, (JalreRo.RFGMODE)71);
							}
						}
					}
				}
			}
		}
	}// UpdateRefrigMode
}// TickLoop
