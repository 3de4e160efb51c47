/*
 * Drives a fixed cycle of 32 ticks (m_nTick 0 to 31) that spreads bus traffic to the CM and therm
 * alarm boards across ticks, so each call of Tick does only that tick's share. Each pass reads
 * board data into the m_JalreRo image, sends demands, throttles, alarms and enable bits from it,
 * and rewrites board configuration only where it differs from the image. Requests from other code
 * arrive as m_TBus flags that Tick clears once serviced, and some are answered by setting a
 * matching event. Round-robin indexes (m_chanControl, m_chanThrottle, m_chanAlarmData) persist
 * across calls, so each call advances a channel rotation rather than covering all channels.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using GarsaRex;
using JalreRo;

public partial class TickLoop
{
	/// <summary>
	/// Runs one step of the cycle: the work before the switch runs on every call, and the switch
	/// picks the tick's slot. Tick 31 resets m_nTick to -1, so the increment at the top brings the
	/// next call to 0 and m_nSeconds counts completed cycles.
	/// </summary>
	private void Tick()
	{
		m_nTick++;
		// Runs on the first tick of every sixth cycle, counting cycle 0, since m_nSeconds starts
		// the modulo test at zero.
		if (m_nTick == 0 && m_nSeconds % 6 == 0)
		{ // data logger will ignore if logging pref is not on
			DataLog.TimerProc(ref m_TBus);
		}

		// HUD work runs once per cycle, on tick 0.
		if (m_nTick == 0)
		{
			if (m_HUD.DisplayAttached)
			{
				// Contrast and brightness go out once per request; clearing the flag keeps them
				// from being resent each cycle.
				if (m_bSendHUDOptions)
				{
					m_HUD.SetContrast(m_JalreRo.m_HUDOptions.contrast);
					m_HUD.SetBrightness(m_JalreRo.m_HUDOptions.brightness);
					m_bSendHUDOptions = false;
				}
				if (m_nSeconds % 3 == 0) // do every 3 seconds
				{ // find the next active channel
					// Rotates over the four HUD channels, skipping inactive ones, and gives up
					// after four steps. Example: m_HUDChan 1 with only channels 0 and 3 active
					// steps to 2, then stops at 3. With no channel active it walks 2, 3, 0, 1 and
					// stays on 1.
					int loops = 0;
					do {
						m_HUDChan++;
						if (m_HUDChan == 4)
							m_HUDChan = 0;
						loops++;
					} while (!m_JalreRo.m_bActChannels[m_HUDChan] && loops < 4);
				}
				m_HUD.ShowValue(m_HUDChan);
			}
			else if (m_nSeconds % 60 == 0) // do every minute
			{ // let user know system is running w/o HUD
				m_HUD.AnybodyHome();
			}
		}

		// Services a pending read request on whatever tick it arrives. The flag is cleared before
		// GetCMDataEvent is set, so a waiter woken by the event sees the request as done.
		if (m_TBus.m_bGetCMData)
		{ // read the data of all attached CM boards
			for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
			{
				if (m_TBus.m_bCM[cm])
					ReadCMData(cm);
			}
			m_TBus.m_bGetCMData = false;
			GetCMDataEvent.Set();
		}

		// Same request-and-signal handshake as the CM read above, for the attached therm alarm
		// boards.
		if (m_TBus.m_bGetTAData)
		{ // read the data of all attached therm alarm boards
			for (byte ta = 0; ta < MaxBoards.TA_BOARD_MAX; ta++)
			{
				if (m_TBus.m_bTA[ta])
					ReadTAData(ta);
			}
			m_TBus.m_bGetTAData = false;
			GetTADataEvent.Set();
		}

		switch (m_nTick)
		{
			// This slot runs four times per cycle.
			case 0:
			case 8:
			case 16:
			case 24:
			{
				byte[] rxData = new byte[1];
				rxData[0] = 0;
				// The single-byte receive is done only when no CM board is attached.
				bool bNoCM = true;
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{
					if (m_TBus.m_bCM[cm])
						bNoCM = false;
				}
				if (bNoCM)
					m_TBus.Receive(rxData);

				// Diagnostics run if an asterisk was seen either by the bus itself or in the byte
				// just received.
				if (m_TBus.m_bReceivedAsterisk || rxData[0] == (byte)'*')
				{
					if (m_TBus.m_bDoDiagnostics)
						m_TBus.CheckTbusDevices();
				}

				// A board flagged as newly found gets one full data read, then its flag is cleared
				// so the read is not repeated.
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{ // newly found boards
					if (m_TBus.m_bFoundCM[cm])
					{
						ReadCMData(cm);
						m_TBus.m_bFoundCM[cm] = false;
					}
				}

				if (m_TBus.m_bSendAOInitCal)
					AOInitCal();

				ConvertChannelData();
				CheckTA();

				byte i;
				for (i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i] && m_TBus.GetInputStatus(i, m_JalreRo.m_nInputStatus[i]))
					{
						// For CMX boards the two nibbles of byte 0 are swapped and only the low
						// two bits kept. Example: 0xA5 becomes 0x5A, then 0x5A & 3 gives 0x02.
						if (m_TBus.IsCMX(i))
						{ // swap nibbles to maintain vax/pc compatibility
						  // for CMJ/D, DIM uses upper 4 bits - beginning diag button
							byte data = (byte)(m_JalreRo.m_nInputStatus[i][0] & 0x0F);
							data <<= 4;
							data |= (byte)(m_JalreRo.m_nInputStatus[i][0] >> 4);
							m_JalreRo.m_nInputStatus[i][0] = data;
							m_JalreRo.m_nInputStatus[i][0] &= 3;
						}

						// Marks the board's input status as fresh; this is set only when
						// GetInputStatus succeeded.
						m_JalreRo.m_bNewData[i] = true;
					}
				}

				Misc();     /* service the misc. routines */
				SEControl();

				// Control is called here and in ticks 4, 20, 14 and 30, eight times per cycle,
				// each time on the next channel, wrapping at CM_CHAN_MAX.
				Control(m_chanControl);

				if (++m_chanControl == MaxBoards.CM_CHAN_MAX)
					m_chanControl = 0;
				break;
			}

			case 1:
			case 17:
				// Ticks 1 and 17 service boards 0 and 1 through DoOldTick17; ticks 15 and 29
				// service boards 2 and 3, so each of those four boards is read twice per cycle.
				CheckMonAlarms();	// Monitor Alarm data monitoring
				ConvertXdcr();  

				DoOldTick17(0);
				DoOldTick17(1);
				return;

			// Runs once per cycle.
			case 5:
				if (m_JalreRo.m_ChamberModel == CHAMBER_MODEL.XATSS)
					XATSSControl();

				// The three per-board delay counters count down by one per cycle and stop at zero.
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{ // do the on-delay timers
					if (m_JalreRo.m_hsCpsrOnDelay[cm] != 0)
						m_JalreRo.m_hsCpsrOnDelay[cm]--;

					if (m_JalreRo.m_CircMsgDelayTimer[cm] != 0)
						m_JalreRo.m_CircMsgDelayTimer[cm]--;

					if (m_JalreRo.m_CircOnDelayTimer[cm] != 0)
						m_JalreRo.m_CircOnDelayTimer[cm]--;
				}

				// UpdateRunTime runs when the counter is 0 and reloads it to 15, so it runs once
				// every 16 cycles: one update followed by 15 decrements.
				if (m_runTimeCounter == 0)
				{
					UpdateRunTime();
					m_runTimeCounter = 15;
				}
				else m_runTimeCounter--;

				CheckSrvMessage();

				// The RSA off delay counts down only while m_RSAFlag is set. Reaching zero turns
				// RSA off and clears the flag, so the countdown does not restart.
				if (m_JalreRo.m_RSAFlag && m_JalreRo.m_nRSAOffDelay > 0)
				{ // RSA is running due to FCT start cond
					m_JalreRo.m_nRSAOffDelay--;
					if (m_JalreRo.m_nRSAOffDelay == 0)
					{ // turn RSA OFF
						m_JalreRo.SetSysEnabled(SYSENABLE.RSA, false);
						m_JalreRo.m_RSAFlag = false;
					}
				}

				m_JalreRo.CalcThrotHist();

				// DoOldTick13 handles one board per slot: board 0 here, 1 on tick 9, 2 on tick 12
				// and 3 on tick 13.
				DoOldTick13(0);

				return;

			case 9:
				UpdatePulseCounts();
				// AnalogOut runs here and on ticks 6 and 22, three times per cycle.
				AnalogOut();	// move set point to actual point each 2 hz.

				// The AI calibration request is cleared before SendAICalDataEvent is set, the same
				// handshake used on ticks 6 and 22.
				if (m_TBus.m_bSendAICalData)
				{ // LSW(#0) cfg is calibrated when there is non-zero data
					CalibrateAI();
					m_TBus.m_bSendAICalData = false;
					SendAICalDataEvent.Set();
				}

				DoOldTick13(1);
				return;

			case 15:
			case 21:
			case 29:
			case 31:
				// Only ticks 15 and 29 read boards 2 and 3; all four ticks check the calibration
				// and TA request flags below.
				if (m_nTick == 15 || m_nTick == 29)
				{
					DoOldTick17(2);
					DoOldTick17(3);
				}

				if (m_TBus.m_bSendAOCalData)
					CalibrateAO();

				if (m_TBus.m_bSendAOInitCal)
					AOInitCal();

				if (m_TBus.m_bSendCalCancel)
					CancelCalibration();

				// After sending, the shared calibration fields are zeroed so the next request
				// starts from defaults, then the requester is signalled.
				if (m_TBus.m_bSendThermAlarmCal)
				{ // send TA calibration 
					m_TBus.TACalibration(m_JalreRo.m_TACalNum, m_JalreRo.m_TACalZeroSpan);
					m_JalreRo.m_TACalZeroSpan = false;
					m_JalreRo.m_TACalNum = 0;
					m_TBus.m_bSendThermAlarmCal = false;
					SendThermAlarmCalEvent.Set();
				}

				if (m_TBus.m_bSendAnalogAlarmCal)
				{ // send TA calibration 
					// The result goes back through m_AAAction: 0xff means TAAnalogCal returned
					// false and 0x00 means it succeeded.
					if (!m_TBus.TAAnalogCal(m_JalreRo.m_TACalNum, m_JalreRo.m_AAAction, m_JalreRo.m_fTACalValue))
						m_JalreRo.m_AAAction = 0xff;
					else
						m_JalreRo.m_AAAction = 0x00;
					m_JalreRo.m_TACalZeroSpan = false;
					m_JalreRo.m_TACalNum = 0;
					m_JalreRo.m_fTACalValue = 0.0F;
					m_TBus.m_bSendAnalogAlarmCal = false;
					SendAnalogAlarmCalEvent.Set();
				}

				if (m_TBus.m_bLoadTADefaults)
				{ // Send Load EEPROM Defaults command to TA
					// Uses m_TACalNum as the target board, the same field the calibration requests
					// use and reset to 0.
					m_TBus.TAInitEEPROM(m_JalreRo.m_TACalNum);
					m_TBus.m_bLoadTADefaults = false;
				}

				// Mute and reset go to the board in one call as 0 or 1 bytes, and both flags are
				// cleared together.
				if (m_TBus.m_bMuteTA || m_TBus.m_bResetTA)
				{
					m_TBus.TASetMuteResetStatus(m_JalreRo.m_TACalNum, (byte)(m_TBus.m_bMuteTA ? 1 : 0), (byte)(m_TBus.m_bResetTA ? 1 : 0));
					// when muting, turn off the buzzer, alarm sequence loop handles the rest
					m_Buzzer.SoundThermAlarm(false);
					m_TBus.m_bMuteTA = false;
					m_TBus.m_bResetTA = false;
				}

				// End of the cycle: m_bFinishedTickLoop is set for other code, and the next call
				// starts at tick 0.
				if (m_nTick == 31)
				{
					m_JalreRo.m_bFinishedTickLoop = true;
					m_nSeconds++;
					m_nTick = -1;
				}
				return;

			case 2:
			case 18:
			{
				if (m_TBus.m_bSendDigitalOut)
				{
					// For each of 24 digital outputs on each attached board, the board's config is
					// read, and it is rewritten only when it differs from m_nDigOutConfig. Output
					// numbers on the bus are one-based, so index i is sent as i + 1.
					for (int i = 0; i < 24; i++)
					{
						for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
						{
							if (m_TBus.m_bCM[cm])
							{
								uint config = 0;
								if (m_TBus.GetOutputConfig(cm, (byte)(i + 1), ref config))
								{
									if (config != m_JalreRo.m_nDigOutConfig[cm][i])
									{ // new config, check for overrides
										// If the board's current config carries either force bit,
										// the override is cancelled before the image config is
										// written.
										if ((config & DIG_OUT_FORCE_OEV) != 0 || (config & DIG_OUT_FORCE_OVR) != 0)
											m_TBus.CancelOverride(cm, (byte)(i + 1));
										m_TBus.SetOutputConfig(cm, (byte)(i + 1), m_JalreRo.m_nDigOutConfig[cm][i]);
									}
								}
							}
						}
					}
					m_TBus.m_bSendDigitalOut = false;
				}

				if (m_TBus.m_bSendAOCalData)
					CalibrateAO();

				if (m_TBus.m_bSendCalCancel)
					CancelCalibration();

				float[][] aiVal = new float[MaxBoards.CM_BOARD_MAX][];
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{
					aiVal[cm] = new float[MaxBoards.CMX_CHANNEL_MAX];
					// Analog input values are copied into both the diagnostic and the working
					// arrays only when GetAnalogInputData succeeded; otherwise the previous values
					// stay.
					if (m_TBus.m_bCM[cm] && m_TBus.GetAnalogInputData(cm, aiVal[cm], 0))
					{
						for (int j = 0; j < MaxBoards.CMX_CHANNEL_MAX; j++)
						{
							m_JalreRo.m_fAnalogDiagData[cm][j] = aiVal[cm][j];
							m_JalreRo.m_fAnalogInData[cm][j] = aiVal[cm][j];
						}
					}
				}
				return;
			}

			case 3:
			case 19:
				// do throttle values
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{
					if (m_TBus.m_bCM[cm])
					{ // set the two analog outs
						// Each board owns two analog outputs, at throttle indexes cm*2 and cm*2+1.
						// Board 2, for example, gets outputs 4 and 5.
						m_TBus.SetAnalogOutDemands(cm, m_JalreRo.GetAOThrottle((byte)(cm * 2)),
							m_JalreRo.GetAOThrottle((byte)(cm * 2 + 1)));

						// On SPD chambers, channel 4 is driven to -100 or 0 by the aux cool flag
						// instead of by its control throttle. This same rule repeats on ticks 7,
						// 11, 14, 23, 27 and 30.
						if (m_JalreRo.IsSPDChamber() && m_chanThrottle == 4)
						{ // Test Section Aux Cooling
							if (m_JalreRo.m_bSEAuxCoolFlag)
								m_TBus.SetThrottle(cm, m_chanThrottle, -100.0F);
							else // NOT aux cool
								m_TBus.SetThrottle(cm, m_chanThrottle, 0.0F);
						}
						else
						{ // all other channels
							m_TBus.SetThrottle(cm, m_chanThrottle,
								m_JalreRo.m_ControlData[m_chanThrottle].throttle);
						}
					}
				}

				// The throttle channel advances here and on ticks 7, 23, 11, 27, 14 and 30, eight
				// times per cycle, wrapping at CM_CHAN_MAX.
				if (++m_chanThrottle == MaxBoards.CM_CHAN_MAX)
					m_chanThrottle = 0;
				break;

			case 4:
			case 20:
			{ // write alarm data
				byte i;
				CheckSysEvents();
				byte[] sysEvArray = new byte[2]; sysEvArray[0] = sysEvArray[1] = 0;
				// Packs system events 0 to 15 into two bytes: event se sets bit se % 8 of byte se
				// / 8. Example: events 3 and 10 on gives 0x08 and 0x04.
				for (uint se = 0; se < 16; se++)
				{
					bool bOn = m_JalreRo.IsSysEventOn(se);
					if (se < 8)
					{
						if (bOn)
							sysEvArray[0] |= (byte)(1 << (int)se);
						else
							sysEvArray[0] &= (byte)~(1 << (int)se);
					}
					else if (bOn)
						sysEvArray[1] |= (byte)(1 << (int)(se - 8));
					else
						sysEvArray[1] &= (byte)~(1 << (int)(se - 8));
				}

				// m_chanAlarmData selects both the alarm that CheckAlarm evaluates and the alarm
				// status entry sent to every attached board.
				CheckAlarm(m_chanAlarmData);
				for (i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i])
					{
						m_TBus.SetAlarmData(i, m_chanAlarmData,
							m_JalreRo.m_AlarmStatus[m_chanAlarmData]);
						// The aux outputs are zeroed in the image while not running, before they
						// are sent, so the boards receive zeros.
						if (m_JalreRo.GetRunMode() == RUNMODE.NOT_RUNNING)
						{ // reset Aux alarm outputs when not running
							m_JalreRo.m_RTParams.auxOneOut = 0;
							m_JalreRo.m_RTParams.auxTwoOut = 0;
						}
						m_TBus.SetAuxOutputs(i, m_JalreRo.m_RTParams.auxOneOut,
							m_JalreRo.m_RTParams.auxTwoOut);
						m_TBus.SetSystemEvents(i, sysEvArray);
					}
				}

				Control(m_chanControl);
				if (++m_chanControl == MaxBoards.CM_CHAN_MAX)
					m_chanControl = 0;

				// The alarm data index wraps at CM_BOARD_MAX, not at CM_CHAN_MAX, and advances
				// twice per cycle.
				if (++m_chanAlarmData == MaxBoards.CM_BOARD_MAX)
					m_chanAlarmData = 0;
				break;
			}

			case 6:
			case 22:
			{ // this is a little housekeeping section
				AnalogOut();

				if (m_TBus.m_bSendAICalData)
				{ // LSW(#0) cfg is calibrated when there is non-zero data
					CalibrateAI();
					m_TBus.m_bSendAICalData = false;
					SendAICalDataEvent.Set();
				}

				if (m_TBus.m_bSendAOCalData)
					CalibrateAO();

				if (m_TBus.m_bSendCalCancel)
					CancelCalibration();

				// Same two-byte packing as the event bits on ticks 4 and 20, here for SYSENABLE
				// values 0 to 15; ticks 14 and 30 send these bits too.
				byte[] sysEnArray = new byte[2]; sysEnArray[0] = sysEnArray[1] = 0;
				for (byte sE = 0; sE < 16; sE++)
				{
					bool bOn = m_JalreRo.IsSysEnabled((SYSENABLE)sE);
					if (sE < 8)
					{
						if (bOn)
							sysEnArray[0] |= (byte)(1 << sE);
						else
							sysEnArray[0] &= (byte)~(1 << sE);
					}
					else if (bOn)
						sysEnArray[1] |= (byte)(1 << (sE - 8));
					else
						sysEnArray[1] &= (byte)~(1 << (sE - 8));
				}
				for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i])
						m_TBus.SetSystemEnable(i, sysEnArray);
				}

				return;
			}

			case 7:
			case 23:
				// This loop runs to TA_BOARD_MAX and also drives CM throttles with the same index,
				// so only CM boards with an index below TA_BOARD_MAX get a throttle write here.
				for (byte i = 0; i < MaxBoards.TA_BOARD_MAX; i++)
				{ // poll for alarm status
					if (m_TBus.m_bTA[i])
					{
						byte status, flags;

						status = m_JalreRo.m_chTAState[i];
						flags = (byte)(m_JalreRo.m_chTAFlags[i]);
						// With m_bIgnoreTA set, zeros are stored in place of the board's alarm
						// status and flags.
						if (m_JalreRo.m_bIgnoreTA)
							status = flags = 0;
						else
							m_TBus.TAGetAlarm(i, ref status, ref flags);
						m_JalreRo.m_chTAFlags[i] = (TAFLAGS)flags;
						m_JalreRo.m_chTAState[i] = status;

						// Boards reporting version 0x0100 or higher are also polled for analog
						// alarm state, under the separate m_bIgnoreAA switch.
						if (m_TBus.m_TAVersion[i] >= 0x0100)
						{ // analog monitoring fw rev. 1.0 and greater
							status = m_JalreRo.m_chAAState[i];
							flags = (byte)(m_JalreRo.m_chAAFlags[i]);
							if (m_JalreRo.m_bIgnoreAA)
								status = flags = 0;
							else
								m_TBus.TAGetAAStatus(i, ref status, ref flags);
							m_JalreRo.m_chAAState[i] = status;
							m_JalreRo.m_chAAFlags[i] = (TAFLAGS)flags;
						}
					}
					if (m_TBus.m_bCM[i])
					{
						if (m_JalreRo.IsSPDChamber() && m_chanThrottle == 4)
						{ // Test Section Aux Cooling
							if (m_JalreRo.m_bSEAuxCoolFlag)
								m_TBus.SetThrottle(i, m_chanThrottle, -100.0F);
							else // NOT aux cool
								m_TBus.SetThrottle(i, m_chanThrottle, 0.0F);
						}
						else
						{ // all other channels
							m_TBus.SetThrottle(i, m_chanThrottle,
								m_JalreRo.m_ControlData[m_chanThrottle].throttle);
						}
					}
				}
				if (++m_chanThrottle == MaxBoards.CM_CHAN_MAX)
					m_chanThrottle = 0;

				// The light-off timer counts down once per cycle and turns the light off on
				// reaching zero; a timer at 0 stays idle.
				if (m_nTick == 23)
				{ // turn light off (if in single shot mode)
					if (m_JalreRo.m_nLightOffTimer != 0)
						if (--m_JalreRo.m_nLightOffTimer == 0)
							m_JalreRo.SetSysEnabled(SYSENABLE.LIGHT, false);
					return;
				}
				break;

			case 10:
			case 26:
				// Digital inputs are serviced before the relay status is sent to each attached
				// board.
				ServiceDigInputs();

				for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i])
						m_TBus.SetRelay(i, m_JalreRo.GetRelayStatus());
				}
				return;

			case 11:
			case 27:
				UpdatePLCEvents(); // update PLC events prior to each min update

				for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i])
					{
						if (m_JalreRo.IsSPDChamber() && m_chanThrottle == 4)
						{ // Test Section Aux Cooling
							if (m_JalreRo.m_bSEAuxCoolFlag)
								m_TBus.SetThrottle(i, m_chanThrottle, -100.0F);
							else // NOT aux cool
								m_TBus.SetThrottle(i, m_chanThrottle, 0.0F);
						}
						else
						{ // all other channels
							m_TBus.SetThrottle(i, m_chanThrottle,
								m_JalreRo.m_ControlData[m_chanThrottle].throttle);
						}
					}
				}
				if (++m_chanThrottle == MaxBoards.CM_CHAN_MAX)
					m_chanThrottle = 0;
				return;

			case 12:
				DoOldTick13(2);

				// Three I/O watchdog timers count down once per cycle. The first to expire
				// triggers DoIOFailSafe and the break ends the loop, so any later timers are not
				// decremented in that cycle.
				for (byte i = 0; i < 3; i++)
				{
					if (m_JalreRo.m_nIOWatchDogTimeLeft[i] != 0)
					{
						if (--m_JalreRo.m_nIOWatchDogTimeLeft[i] == 0)
						{ // time has expired
							m_JalreRo.DoIOFailSafe();
							break;
						}
					}
				}

				return;

			case 13:
			{ // do miscellaneous section 
				DoOldTick13(3);

				// Each pending config request below reads the board's current setting and writes
				// the image value only on a mismatch or, for TA and EA, writes unconditionally.
				// The request flag is cleared after all boards are visited.
				if (m_TBus.m_bSendAnalogIn)
				{
					for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
					{
						if (m_TBus.m_bCM[i])
						{ // first for the analog in thermocouples
							byte aiCfg;
							// The eight thermocouple inputs are numbered one-based on the bus.
							for (byte j = 0; j < 8; j++)
							{
								aiCfg = 0;
								if (m_TBus.GetTCInputConfig(i, (byte)(j + 1), ref aiCfg))
								{
									if (aiCfg != m_JalreRo.m_nSignalType[i][j])
										m_TBus.SetTCInputConfig(i, (byte)(j + 1), m_JalreRo.m_nSignalType[i][j]);
								}
							}
							// Then for the A/D analog in
							short aiMin, aiMax;
							// The four A/D inputs compare the signal range only. The board's own
							// aiCfg is sent back unchanged, with image limits taken from index j +
							// DAC080805OFFSET.
							for (byte j = 0; j < 4; j++)
							{
								aiMin = aiMax = 0;
								aiCfg = 0;
								if (m_TBus.GetAnalogInputConfig(i, (byte)(j + 1), ref aiCfg, ref aiMin, ref aiMax))
								{
									if (aiMin != m_JalreRo.GetAISignalLow((byte)(j + DAC080805OFFSET), i)
										|| aiMax != m_JalreRo.GetAISignalHigh((byte)(j + DAC080805OFFSET), i))
									{
										m_TBus.SetAnalogInputConfig(i, (byte)(j + 1), aiCfg,
											m_JalreRo.GetAISignalLow((byte)(j + DAC080805OFFSET), i),
											m_JalreRo.GetAISignalHigh((byte)(j + DAC080805OFFSET), i));
									}
								}
							}
						}
					}
					m_TBus.m_bSendAnalogIn = false;
				}

				if (m_TBus.m_bSendDigitalIn)
				{
					byte diCfg = 0;
					for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
					{
						if (m_TBus.m_bCM[i])
						{
							if (m_TBus.GetInputConfig(i, ref diCfg))
							{
								if (diCfg != m_JalreRo.m_DICMConfig[i])
									m_TBus.SetInputConfig(i, m_JalreRo.m_DICMConfig[i]);
							}
						}
					}
					m_TBus.m_bSendDigitalIn = false;
				}

				if (m_TBus.m_bSendThermAlarm)
				{ // set the therm alarm configuration for all boards
					for (byte i = 0; i < MaxBoards.TA_BOARD_MAX; i++)
					{
						if (m_TBus.m_bTA[i])
						{
							m_TBus.TASetConfig(i, m_JalreRo.m_TAConfig[i].deg,
								m_JalreRo.m_TAConfig[i].beep,
								m_JalreRo.m_TAConfig[i].muteTime,
								m_JalreRo.m_TAConfig[i].warningBand,
								m_JalreRo.m_TAConfig[i].nuisanceAlarmTime,
								m_JalreRo.m_TAConfig[i].resetMode);

							m_TBus.TASetLimits(i, m_JalreRo.m_TAConfig[i].highLimit,
								m_JalreRo.m_TAConfig[i].lowLimit);

							// Analog limits, setup and vibration settings go only to boards
							// reporting version 0x0100 or higher.
							if (m_TBus.m_TAVersion[i] >= 0x0100)
							{ // analog monitoring limits, warn bands, delays
								m_TBus.TASetAnalogLimits(i, m_JalreRo.m_EAConfig[i].HighLimit,
									m_JalreRo.m_EAConfig[i].LowLimit);

								m_TBus.TASetAnalogSetup(i, m_JalreRo.m_EAConfig[i].WarnBand,
									m_JalreRo.m_EAConfig[i].AlarmDelay);

								m_TBus.TASetVibSetup(i, m_JalreRo.m_EAConfig[i].AccelSens,
									m_JalreRo.m_EAConfig[i].MaxFreq);
							}
						}
					}
					m_TBus.m_bSendThermAlarm = false;
				}

				if (m_TBus.m_bSendEAConfig)
				{ // set the Extended Analog monitoring configuration for therm alarm boards
					for (byte i = 0; i < MaxBoards.TA_BOARD_MAX; i++)
					{
						if (m_TBus.m_bTA[i] && m_TBus.m_TAVersion[i] >= 0x0100)
						{
							m_TBus.TASetAlarmConfig(i, m_JalreRo.m_EAConfig[i].AlarmConfig);
							m_TBus.TASetAnalogConfig(i, m_JalreRo.m_EAConfig[i].Type,
								m_JalreRo.m_EAConfig[i].Units,
								m_JalreRo.m_EAConfig[i].LowProgLimit,
								m_JalreRo.m_EAConfig[i].HighProgLimit);
						}
					}
					m_TBus.m_bSendEAConfig = false;
				}

				if (m_TBus.m_bSendAnalogOut)
				{ // check config of CMI/J/D boards and fix if needed
					byte i, type, type_1;
					for (i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
					{
						if (m_TBus.m_bCM[i])
						{
							type = type_1 = 0;
							if (m_TBus.GetAnalogOutConfig(i, ref type, ref type_1))
							{
								// Both output types of a board are rewritten together if either
								// one differs from m_AOutConfig.
								if (type != m_JalreRo.m_AOutConfig[i * 2].type
									|| type_1 != m_JalreRo.m_AOutConfig[i * 2 + 1].type)
								{
									m_TBus.SetAnalogOutConfig(i, m_JalreRo.m_AOutConfig[i * 2].type, m_JalreRo.m_AOutConfig[i * 2 + 1].type);
								}
							}
						}
					}
					m_TBus.m_bSendAnalogOut = false;
				}

				// Counts cycles: the counter climbs from 0 to 60 over 60 cycles, and the 61st sees
				// 60, saves and resets to 0, so run time data is saved once every 61 cycles.
				if (m_writePwrFailTime >= 60)
				{
					m_JalreRo.SaveRunTimeData(false);
					m_writePwrFailTime = 0;
					return;
				}
				else m_writePwrFailTime++;
				return;
			}

			case 14:
			case 30:
			{
				// Same SYSENABLE packing as ticks 6 and 22, sent here together with each board's
				// throttle.
				byte[] sysEn = new byte[2]; sysEn[0] = sysEn[1] = 0x00;
				for (uint i = 0; i < 16; i++)
				{
					bool isOn = m_JalreRo.IsSysEnabled((SYSENABLE)i);
					if (i < 8)
					{
						if (isOn)
							sysEn[0] |= (byte)(1 << (int)i);
						else
							sysEn[0] &= (byte)~(1 << (int)i);
					}
					else if (isOn)
						sysEn[1] |= (byte)(1 << (int)(i - 8));
					else
						sysEn[1] &= (byte)~(1 << (int)(i - 8));
				}
				for (byte cm = 0; cm < MaxBoards.CM_BOARD_MAX; cm++)
				{
					if (m_TBus.m_bCM[cm])
					{
						if (m_JalreRo.IsSPDChamber() && m_chanThrottle == 4)
						{ // Test Section Aux Cooling
							if (m_JalreRo.m_bSEAuxCoolFlag)
								m_TBus.SetThrottle(cm, m_chanThrottle, -100.0F);
							else // NOT aux cool
								m_TBus.SetThrottle(cm, m_chanThrottle, 0.0F);
						}
						else
						{ // all other channels
							m_TBus.SetThrottle(cm, m_chanThrottle, m_JalreRo.m_ControlData[m_chanThrottle].throttle);
						}
						m_TBus.SetSystemEnable(cm, sysEn);

					}
				}

				Control(m_chanControl);
				if (++m_chanControl == MaxBoards.CM_CHAN_MAX)
					m_chanControl = 0;

				if (++m_chanThrottle == MaxBoards.CM_CHAN_MAX)
					m_chanThrottle = 0;

				return;
			}

			case 25:
				// The stagger counter is reloaded to 40 and both systems are forced off whenever
				// machine output is disabled or a high temperature condition is active.
				if (m_JalreRo.IsSysEnabled(SYSENABLE.MACHOUT)
					&& !m_JalreRo.m_bInHighTempCondition)
				{ // S-Chambers with refrigeration have staggered compressor and RSA startup
					// Counting down once per cycle from 40, EPR_BP is enabled from the 20th cycle
					// and RSA from the 40th. Each stays off while humidity is on, and both are
					// re-evaluated every cycle.
					if (m_JalreRo.m_nSChamberRefrigStagger > 0)
						m_JalreRo.m_nSChamberRefrigStagger--;
					if (m_JalreRo.m_nSChamberRefrigStagger <= 20)
						m_JalreRo.SetSysEnabled(SYSENABLE.EPR_BP, !m_JalreRo.IsHumidityOn());
					if (m_JalreRo.m_nSChamberRefrigStagger == 0)
						m_JalreRo.SetSysEnabled(SYSENABLE.RSA, !m_JalreRo.IsHumidityOn());
				}
				else
				{ // reset the reference and turn off compressor and RSA
					m_JalreRo.m_nSChamberRefrigStagger = 40;
					m_JalreRo.SetSysEnabled(SYSENABLE.EPR_BP, false);
					m_JalreRo.SetSysEnabled(SYSENABLE.RSA, false);
				}

				for (byte ta = 0; ta < MaxBoards.TA_BOARD_MAX; ta++)
				{
					if (m_TBus.m_bTA[ta])
					{
						// Each reading is stored only when its call returns true, so a failed read
						// keeps the previous value.
						float fValue = 0.0F;
						int nValue = 0;
						int nTime = 0;
						uint uChecksum = 0;
						short nAvg = 0;

						if (m_TBus.TAGetTemperature(ta, ref nValue))
							m_JalreRo.m_nTATemp[ta] = nValue;

						if (m_TBus.TAGetMaxExcursion(ta, ref nTime))
							m_JalreRo.m_nTAMaxExcursion[ta] = nTime;

						if (m_TBus.TAGetAvgAD(ta, ref uChecksum))
							m_JalreRo.m_nTAAvgAD[ta] = uChecksum;

						if (m_TBus.m_TAVersion[ta] >= 0x0100)
						{
							if (m_TBus.TAGetAnalogVal(ta, ref fValue, m_JalreRo.m_bIgnoreAA))
								m_JalreRo.m_fAAVal[ta] = fValue;

							if (m_TBus.TAGetAnalogMaxEx(ta, ref fValue))
								m_JalreRo.m_fAAMaxEx[ta] = fValue;

							if (m_TBus.TAGetCfgChecksum(ta, ref uChecksum))
								m_JalreRo.m_TAChecksum[ta] = uChecksum;

							if (m_TBus.TAGetAnalogAvgAD(ta, ref nAvg))
								m_JalreRo.m_nAAAvgAD[ta] = nAvg;
						}
					}
				}
				return;

			case 28:
				// Reads both tip data sets for every attached board, like DoOldTick13 but without
				// the status call.
				for (byte i = 0; i < MaxBoards.CM_BOARD_MAX; i++)
				{
					if (m_TBus.m_bCM[i])
					{
						ushort[] tipReadings = new ushort[MaxBoards.TIP_CHANNEL_MAX];
						ushort[] tipReadings2 = new ushort[MaxBoards.TIP_CHANNEL_MAX];
						if (m_TBus.GetTipData(i, 0, tipReadings))
						{
							for (byte cnt = 0; cnt < MaxBoards.TIP_CHANNEL_MAX; cnt++)
								m_JalreRo.SetRawTipData(i, cnt, 0, tipReadings[cnt]);
						}
						if (m_TBus.GetTipData(i, 1, tipReadings2))
						{
							for (byte cnt = 0; cnt < MaxBoards.TIP_CHANNEL_MAX; cnt++)
								m_JalreRo.SetRawTipData(i, cnt, 1, tipReadings2[cnt]);
						}
					}
				}
				break;

			default:
				return; // ignore all other ticks
		}
	}

	/// <summary>
	/// Reads both tip data sets (set 0 and 1) of board i into the image, then calls GetCMStatus.
	/// The status values it returns are discarded here. Only board indexes 0 to 3 are passed in by
	/// Tick.
	/// </summary>
	private void DoOldTick13(byte i)
	{
		if (m_TBus.m_bCM[i])
		{
			ushort[] tipData = new ushort[MaxBoards.TIP_CHANNEL_MAX];
			ushort[] tipData2 = new ushort[MaxBoards.TIP_CHANNEL_MAX];
			if (m_TBus.GetTipData(i, 0, tipData))
			{
				for (byte cnt = 0; cnt < MaxBoards.TIP_CHANNEL_MAX; cnt++)
					m_JalreRo.SetRawTipData(i, cnt, 0, tipData[cnt]);
			}
			if (m_TBus.GetTipData(i, 1, tipData2))
			{
				for (byte cnt = 0; cnt < MaxBoards.TIP_CHANNEL_MAX; cnt++)
					m_JalreRo.SetRawTipData(i, cnt, 1, tipData2[cnt]);
			}

			// reset and get status
			byte fw = 0, hw = 0, config = 0;
			ushort status = 0;
			m_TBus.GetCMStatus(i, ref fw, ref hw, ref config, ref status);
		}
	}

	/// <summary>
	/// Stores board i's digital output status, and its thermocouple values in three places: through
	/// SetAITCData, in the diagnostic array and in the working array. Each is stored only when its
	/// read succeeded.
	/// </summary>
	private void DoOldTick17(byte i)
	{
		if (m_TBus.m_bCM[i])
		{
			float[] tempData = new float[MaxBoards.TC_CHANNEL_MAX];
			int status = 0;
			if (m_TBus.GetOutputStatus(i, ref status))
				m_JalreRo.m_DigOutputStatus[i] = status;
			if (m_TBus.GetTCData(i, tempData, 0))
			{
				for (byte cnt = 0; cnt < MaxBoards.TC_CHANNEL_MAX; cnt++)
				{
					m_JalreRo.SetAITCData(cnt, i, tempData[cnt]);
					m_JalreRo.m_fTCDiagData[i][cnt] = tempData[cnt];
					m_JalreRo.m_fTCData[i][cnt] = tempData[cnt];
				}
			}
		}
	}

	/// <summary>
	/// Loads a therm alarm board's limits and config directly into m_TAConfig through ref
	/// arguments, so the image mirrors the board after this call. Analog monitoring settings are
	/// loaded only for boards reporting version 0x0100 or higher.
	/// </summary>
	private void ReadTAData(byte ta)
	{
		m_TBus.TAGetLimits(ta, ref m_JalreRo.m_TAConfig[ta].highLimit,
			ref m_JalreRo.m_TAConfig[ta].lowLimit);
		m_TBus.TAGetConfig(ta, ref m_JalreRo.m_TAConfig[ta].deg,
			ref m_JalreRo.m_TAConfig[ta].beep,
			ref m_JalreRo.m_TAConfig[ta].muteTime,
			ref m_JalreRo.m_TAConfig[ta].warningBand,
			ref m_JalreRo.m_TAConfig[ta].nuisanceAlarmTime,
			ref m_JalreRo.m_TAConfig[ta].resetMode);

		// After being written here, the board and the image both hold 0x06, so this rewrite
		// happens only when the board reports a value above 0x06.
		if (m_JalreRo.m_TAConfig[ta].deg > 0x06)
		{ // new thermocouple board or data lost - set 'uncalibrated' deg
			m_JalreRo.m_TAConfig[ta].deg = 0x06;
			m_TBus.TASetConfig(ta, m_JalreRo.m_TAConfig[ta].deg,
				m_JalreRo.m_TAConfig[ta].beep,
				m_JalreRo.m_TAConfig[ta].muteTime,
				m_JalreRo.m_TAConfig[ta].warningBand,
				m_JalreRo.m_TAConfig[ta].nuisanceAlarmTime,
				m_JalreRo.m_TAConfig[ta].resetMode);
		}

		if (m_TBus.m_TAVersion[ta] >= 0x0100)
		{ // analog monitoring fw rev 1.0 or greater
			// These reads fill m_EAConfig in place, covering the same fields that tick 13 sends
			// back through TASetAnalogLimits, TASetAnalogSetup, TASetVibSetup and the EA config
			// request.
			m_TBus.TAGetAnalogLimits(ta, ref m_JalreRo.m_EAConfig[ta].HighLimit,
				ref m_JalreRo.m_EAConfig[ta].LowLimit);
			m_TBus.TAGetAnalogSetup(ta, ref m_JalreRo.m_EAConfig[ta].WarnBand,
				ref m_JalreRo.m_EAConfig[ta].AlarmDelay);
			m_TBus.TAGetAlarmConfig(ta, ref m_JalreRo.m_EAConfig[ta].AlarmConfig);
			m_TBus.TAGetAnalogConfig(ta, ref m_JalreRo.m_EAConfig[ta].Type,
				ref m_JalreRo.m_EAConfig[ta].Units,
				ref m_JalreRo.m_EAConfig[ta].LowProgLimit,
				ref m_JalreRo.m_EAConfig[ta].HighProgLimit);
			m_TBus.TAGetFuncBrdID(ta, ref m_JalreRo.m_EAConfig[ta].FuncBoardID);
			m_TBus.TAGetVibSetup(ta, ref m_JalreRo.m_EAConfig[ta].AccelSens,
				ref m_JalreRo.m_EAConfig[ta].MaxFreq);
		}
	}
}
