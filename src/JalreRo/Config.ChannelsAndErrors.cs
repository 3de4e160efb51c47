/*
 * Gives read and write access to the chamber configuration and live readings held in Config's
 * fields. These cover system-enable and event bit masks, refrigeration mode flags, analog input
 * and output channels, per-channel control tuning parameters, transducer pressures and a
 * pending-error stack with a timestamped history. Most accessors check their range first and
 * return a sentinel such as -1, 0, 255, 65535 or false instead of indexing. Analog inputs are
 * reached either by logical channel, resolved through m_AIConfig to a source module and input, or
 * directly by input and module. SetError pushes a code onto the stack and also records it in the
 * history. GetError pops the most recent code.
 */
using System;

namespace JalreRo
{
	

	public partial class Config
	{
		/// <summary>
		/// m_SystemEnable holds a 16-bit mask split over two bytes. Values 0–7 test bits in the
		/// first byte and higher values test bits in the second. For example, system 10 tests bit 2
		/// of m_SystemEnable[1].
		/// </summary>
		public bool IsSysEnabled(SYSENABLE system)
		{
			if((uint)system < 8)
			{
				return (m_SystemEnable[0] >> (int)system & 1) != 0;
			}
			else
			{
				return (m_SystemEnable[1] >> ((int)system - 8) & 1) != 0;
			}
		}

		public RUNMODE GetRunMode()
		{
			return m_Mode;
		}

		/// <summary>
		/// Uses the same two-byte split as IsSysEnabled, here over m_SystemEvent. Event 9 reads bit
		/// 1 of the second byte.
		/// </summary>
		public bool IsSysEventOn(uint sysEvent)
		{
			if(sysEvent < 8)
			{
				return (m_SystemEvent[0] >> (int)sysEvent & 1) != 0;
			}
			else
			{
				return (m_SystemEvent[1] >> (int)(sysEvent - 8) & 1) != 0;
			}
		}

		/// <summary>
		/// Returns true for both the SPD and SL models, so an SL chamber also passes this test.
		/// </summary>
		public bool IsSPDChamber()
		{
			return ((m_ChamberModel == CHAMBER_MODEL.SPD) || (m_ChamberModel == CHAMBER_MODEL.SL));
		}

		public bool IsSEChamber()
		{
			return (m_ChamberModel == CHAMBER_MODEL.SE);
		}

		public bool IsSLChamber()
		{
			return (m_ChamberModel == CHAMBER_MODEL.SL);
		}

		public bool IsSChamber()
		{
			return (m_ChamberModel == CHAMBER_MODEL.SCHAMBER);
		}

		/// <summary>
		/// Each RFG_ test reads one byte of refrigeration mode bits for module cm. This one is true
		/// when either the 0x10 bit (tested by RFG_HS_TRIP) or the 0x20 bit (tested by RFG_LS_TRIP)
		/// is set.
		/// </summary>
		public bool RFG_TRIPPED(byte cm)
		{
			return (((m_RefrigMode[cm]) & 0x30) != 0);
		}

		public bool RFG_HS_TRIP(byte cm)
		{
			return ((m_RefrigMode[cm] & 0x10) != 0);
		}

		public bool RFG_LS_TRIP(byte cm)
		{
			return ((m_RefrigMode[cm] & 0x20) != 0);
		}

		public bool RFG_PUMPDN(byte cm)
		{
			return ((m_RefrigMode[cm] & 8) != 0);
		}

		public bool RFG_DEFROST(byte cm)
		{
			return ((m_RefrigMode[cm] & 0x80) != 0);
		}

		public bool RFG_ATSMODE(byte cm)
		{
			return ((m_RefrigMode[cm] & 1) != 0);
		}

		public bool RFG_HUMCOOL(byte cm)
		{
			return ((m_RefrigMode[cm] & 1) != 0);
		}

		public bool RFG_TMPCOOL(byte cm)
		{
			return ((m_RefrigMode[cm] & 2) != 0);
		}

		public bool RFG_TRIMMER(byte cm)
		{
			return ((m_RefrigMode[cm] & 0x40) != 0);
		}


		/// <summary>
		/// Looks at bits 0x02 and 0x04 together. It is true only when 0x02 is set and 0x04 is
		/// clear, so a byte of 0x06 counts as cascade and not as power save.
		/// </summary>
		public bool RFG_PWRSAVE(byte cm)
		{
			return ((m_RefrigMode[cm] & 6) == 2);
		}

		/// <summary>
		/// True only when both 0x02 and 0x04 are set, for example mode byte 0x06 or 0x0E.
		/// </summary>
		public bool RFG_CASCADE(byte cm)
		{
			return ((m_RefrigMode[cm] & 6) == 6);
		}

		public bool RFG_LS_ON(byte cm)
		{
			bool retVal = false;
			if((m_RefrigMode[cm] & 4) != 0)
				retVal=true;
			return retVal;
		}


		public bool RFG_HS_ON(byte cm)
		{
			bool retVal = false;
			if((m_RefrigMode[cm] & 75) != 0)
				retVal=true;
			return retVal;
		}

		/// <summary>
		/// Turns the raw throttle of an output into engineering units by linear scaling between the
		/// output's limitLow and limitHigh, with 8191 as full scale. Example: cm 1, ao 1 gives chan
		/// 3. A throttle of 4096 with limits 0..100 gives 4096/8191*100, about 50.01.
		/// </summary>
		public float GetEstimatedAOData(byte cm, byte ao)
		{
			
			if(cm == 9)
			{
				int	chan;
				float	throttle;
				float	thrpct;
				float	scaledVal;

				// Module 9 maps its outputs to the channels starting at 8, not to the cm*2+ao
				// layout used below.
				chan = 8 + ao;
				throttle = GetAOThrottle((byte)chan);
				thrpct = throttle / 8191;
				scaledVal = thrpct * ((float)m_AOutConfig[chan].limitHigh - (float)m_AOutConfig[chan].limitLow) + m_AOutConfig[chan].limitLow;
				return scaledVal;
			}
			else
			{
				int	chan;
				float	throttle;
				float	thrpct;
				float	scaledVal;

				chan = cm * 2 + ao;
				throttle = GetAOThrottle((byte)chan);
				thrpct = throttle / 8191;
				scaledVal = thrpct * ((float)m_AOutConfig[chan].limitHigh - (float)m_AOutConfig[chan].limitLow) + m_AOutConfig[chan].limitLow;
				return scaledVal;
			}
		}

		/// <summary>
		/// Throttles are kept in two arrays of pairs. Odd outputs read m_nAnalogOutThrottle1 and
		/// even outputs read m_nAnalogOutThrottle2, both at outNum/2. Output 5 reads
		/// m_nAnalogOutThrottle1[2]. Outputs above 7 return 65535.
		/// </summary>
		public ushort GetAOThrottle(byte outNum)
		{
			if((outNum < 0) || (outNum > 7))
				return 65535;

			byte index = (byte)(outNum / 2);
			uint t = (uint)(outNum % 2);

			ushort throt;
			if(t == 1)
				throt = m_nAnalogOutThrottle1[index];
			else
				throt = m_nAnalogOutThrottle2[index];
			return throt;
		}

		public byte GetAIRefPV(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return 255;
			return m_AIConfig[chan].nRefPV;
		}

		/// <summary>
		/// Resolves the logical channel to its source module and input through m_AIConfig. Analog
		/// inputs are numbered 8–11, so 8 is subtracted to index the per-module signal table.
		/// Channels whose source module is 4 or higher return 0, not -1.
		/// </summary>
		public short GetAISignalLow(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return -1;

			short sigLow = 0;
			byte cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{
				byte Input = (byte)(m_AIConfig[chan].nSourceInput - 8);
				sigLow = m_nSignalLow[cm][Input];
			}
			return sigLow;
		}

		/// <summary>
		/// Addresses the signal table directly. Input must be 8–11 and cm 0–3; otherwise the method
		/// returns -1 and reads nothing.
		/// </summary>
		public short GetAISignalLow(byte input, byte cm)
		{

			if((input < 8) || (input > 11) || (cm < 0) || (cm > 3))
				return -1;


			short sigLow = m_nSignalLow[cm][input - 8];

			return sigLow;
		}

		/// <summary>
		/// Returns true even when the source module is 4 or higher and nothing is written. Callers
		/// cannot use the result to tell whether a write happened.
		/// </summary>
		public bool SetAISignalLow(byte chan, short sigLow)
		{
			if((chan < 0) || (chan > 48))
				return false;
			byte cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{
				byte input = (byte)(m_AIConfig[chan].nSourceInput - 8);
				m_nSignalLow[cm][input] = sigLow;
			}
			return true;
		}

		public bool SetAISignalLow(byte input, byte cm, short sigLow)
		{
			if((input < 8) || (input > 11) || (cm < 0) || (cm > 3))
				return false;

			m_nSignalLow[cm][input - 8] = sigLow;

			return true;
		}

		public short GetAISignalHigh(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return -1;

			short sigHigh = 0;
			byte cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{

				byte input = (byte)(m_AIConfig[chan].nSourceInput - 8);
				sigHigh = m_nSignalHigh[cm][input];
			}
			return sigHigh;
		}

		public short GetAISignalHigh(byte input, byte cm)
		{
			if((input < 8) || (input > 11) || (cm < 0) || (cm > 3))
				return -1;


			short sigHigh = m_nSignalHigh[cm][input - 8];

			return sigHigh;
		}

		public bool SetAISignalHigh(byte chan, short sigHigh)
		{
			if((chan < 0) || (chan > 48))
				return false;
			byte	cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{
				byte input = (byte)(m_AIConfig[chan].nSourceInput - 8);
				m_nSignalHigh[cm][input] = sigHigh;
			}
			return true;

		}

		public bool SetAISignalHigh(byte input, byte cm, short sigHigh)
		{
			if((input < 8)  || (input > 11) ||(cm < 0) || (cm > 3))
				return false;
			m_nSignalHigh[cm][input - 8] = sigHigh;
			return true;
		}

		/// <summary>
		/// Program limits are stored as fixed point scaled by 256. A stored 3200 reads back as
		/// 12.5.
		/// </summary>
		public float GetAIProgLimitLow(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return -1;

			return m_AIConfig[chan].fProgLimitLow / 256f;
		}

		public bool SetAIProgLimitLow(byte chan, float lowLim)
		{
			if((chan < 0)  || (chan > 48))
				return false;
			// The cast truncates toward zero. 12.501 becomes 3200.256 and is stored as 3200, so
			// reading it back gives exactly 12.5.
			m_AIConfig[chan].fProgLimitLow = (int)(lowLim*256);
			return true;
		}

		public float GetAIProgLimitHigh(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return -1;

			return m_AIConfig[chan].fProgLimitHigh / 256f;
		}

		public bool SetAIProgLimitHigh(byte chan, float highLim)
		{
			if((chan < 0)  || (chan > 48))
				return false;
			m_AIConfig[chan].fProgLimitHigh = (int)(highLim*256);
			return true;
		}

		/// <summary>
		/// Unlike the signal low and high accessors, the source input is used as is, without
		/// subtracting 8. This table is indexed by input 0–7.
		/// </summary>
		public byte GetAISignalType(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return 0;

			byte	signal = 0;

			byte cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{
				byte input = (byte)(m_AIConfig[chan].nSourceInput);
				signal = m_nSignalType[cm][input];
			}

			return signal;
		}

		public byte GetAISignalType( byte input, byte cm )
		{
			if((input < 0) || (input > 7) || (cm < 0) || (cm > 3))
				return 0;
			byte type = m_nSignalType[cm][input];
			return type;
		}

		/// <summary>
		/// Only types 0–4 are accepted. As with the other channel setters, true is returned even
		/// when the source module is 4 or higher and nothing is stored.
		/// </summary>
		public bool SetAISignalType(byte chan, byte type)
		{
			if((chan < 0) || (chan > 48) || (type < 0) || (type > 4))
				return false;
			byte cm = m_AIConfig[chan].nSourceCM;

			if(cm < 4)
			{
				byte input = (byte)(m_AIConfig[chan].nSourceInput);

				m_nSignalType[cm][input] = type;
			}
			return true;
		
		}

		public bool SetAISignalType(byte input, byte cm, byte type)
		{
			if((input < 0) || (input > 7) || (cm < 0) || (cm > 3) ||(type < 0) || (type > 4))
				return false;
			m_nSignalType[cm][input] = type;
			return true;
		}

		/// <summary>
		/// Picks the data source from the input number. Inputs 0–7 read thermocouple data, or the
		/// raw tip reading when the channel type is CSCPID_TIP. Inputs 8–11 read the analog input
		/// array at input-8. A source module of 4 or higher yields 0.
		/// </summary>
		public float GetAIChanData(byte chan)
		{
			if((chan < 0) || (chan > 48))
				return -1;

			float chanData = 0;
			byte cm = m_AIConfig[chan].nSourceCM;
			byte Input = m_AIConfig[chan].nSourceInput;

			if(cm < 4)
			{
				if(Input < 8)
				{
					if(m_AIConfig[chan].nType == (byte)PID_TYPES.CSCPID_TIP)
					{
						chanData = GetRawTipData(cm,Input, 0);
					}

					else
						chanData = m_fTCData[cm][Input];
				}
				else
				{
					Input-=8;
					chanData = m_fAnalogInData[cm][Input];
				}
			}

			return chanData;
		}

		/// <summary>
		/// Uses the same odd/even split as GetAOThrottle. Since outNum is at most 7, the float
		/// division followed by the int cast gives the same index as integer division.
		/// </summary>
		public bool SetAOThrottle(byte outNum, ushort throttle)
		{
			if((outNum < 0) || (outNum > 7))
				return false;

			int index = (int)(outNum / 2.0f);
			int t = (outNum % 2);

			if(t == 1)
				m_nAnalogOutThrottle1[index] = throttle;
			else
				m_nAnalogOutThrottle2[index] = throttle;
			return true;
		}

		/// <summary>
		/// m_iHumChan is one-based and 0 means no humidity channel, so the setpoint is read at
		/// m_iHumChan-1. Humidity counts as on only when it is enabled, a channel is assigned and
		/// that setpoint is nonzero.
		/// </summary>
		public bool IsHumidityOn()
		{
			return (IsHumEnabled()) && (m_iHumChan > 0) && (GetSP((byte)(m_iHumChan-1)) != 0);
		}

		public bool IsHumEnabled()
		{
			return (m_RTParams.humEnabled);
		}

		public bool SetAICtrlType(byte chan, CTRLTYPE status)
		{
			m_AIConfig[chan].nPTCStatus = status;
			return true;
		}

		public CTRLTYPE GetAICtrlType(byte channel)
		{
			return m_AIConfig[channel].nPTCStatus;
		}

		public float GetAITCData(byte input, byte cm)
		{
			return GetAITCData(input, cm, false);
		}

		/// <summary>
		/// Same divide-by-256 fixed point as the program limits. A stored 512 gives a band of 2.0.
		/// </summary>
		public float GetAIControlBand(byte chan)
		{
			if((chan < 0)  || (chan > 48))
				return -1;

			return m_AIConfig[chan].nControlBand / 256f;
		}

		public float GetAITCData(byte input, byte cm, bool diag)
		{
			if((input < 0) || (input > 7) || (cm < 0) || (cm > 3))
				return -1;

			float	tcData;

			if(diag)
				tcData = m_fTCDiagData[cm][input];
			else
				tcData = m_fTCData[cm][input];

			return tcData;
		}

		/// <summary>
		/// Writes both the diagnostic and the normal array, so GetAITCData returns the new value
		/// whether diag is true or false.
		/// </summary>
		public bool SetAITCData(byte input, byte cm, float data)
		{
			if((input < 0) || (input > 7) || (cm <0) || (cm > 3))
				return false;

			m_fTCDiagData[cm][input] = data;
			m_fTCData[cm][input] = data;

			return true;
		}

		public float GetAIData(byte input, byte cm)
		{
			return GetAIData(input, cm, false);
		}

		public float GetAIData(byte input, byte cm, bool diag)
		{
			if((input < 8)  || (input > 11) || (cm < 0) || (cm > 3))
				return -1;

			float aiData;

			if(diag)
				aiData = m_fAnalogDiagData[cm][input - 8];
			else
				aiData = m_fAnalogInData[cm][input - 8];

			return aiData;
		}

		/// <summary>
		/// Like SetAITCData, updates both the diagnostic and normal copies, indexed by input-8.
		/// </summary>
		public bool SetAIData(byte input, byte cm, float data)
		{
			if((input < 8) || (input > 11) || (cm < 0) || (cm > 3))
				return false;
			m_fAnalogDiagData[cm][input - 8] = data;
			m_fAnalogInData[cm][input - 8] = data;

			return true;
		}

		/// <summary>
		/// Keeps a running sum of the last 16 error deltas in a ring buffer. The value being
		/// overwritten is subtracted and the new one added, so the sum stays current without a
		/// rescan. Example: if the slot held 0.5 and deltaError is 0.8, totaldEdt rises by 0.3. The
		/// index then advances and wraps from 15 to 0 through the &amp;15 mask.
		/// </summary>
		public void CalcCtlTotaldEdt(byte chan, float deltaError)
		{
			byte index = m_ControlData[chan].index;
			float ld = m_ControlData[chan].errorTable[index];

			m_ControlData[chan].totaldEdt += deltaError - ld;
			m_ControlData[chan].errorTable[index] = deltaError;
			m_ControlData[chan].index = (byte)((m_ControlData[chan].index + 1) & 15);
		}

		/// <summary>
		/// Additions are applied before removals, so a flag passed in both arguments ends up
		/// cleared.
		/// </summary>
		public void SetCtlStatus(byte chan, CTLSTATUS addStatus, CTLSTATUS removeStatus)
		{
			m_ControlData[chan].status |= addStatus;
			m_ControlData[chan].status &= ~removeStatus;
		}

		/// <summary>
		/// XOR with 3 flips the two low mode bits. Example: lastMode 1 and controlMode 2 give
		/// 1^3=2, which overlaps 2, so lastMode becomes 2 and resetError changes sign. With
		/// lastMode 1 and controlMode 1, 2&amp;1 is 0, so lastMode stays 1 and resetError is
		/// zeroed.
		/// </summary>
		public void ChangeCtlMode(byte chan, byte controlMode)
		{
			byte lastMode;
			float resetError;

			lastMode = m_ControlData[chan].lastMode;
			resetError = m_ControlData[chan].resetError;

			if(((lastMode ^ 3) & controlMode) != 0)
			{
				lastMode ^= 3;
				resetError = -resetError;
			}
			else
				resetError = 0;

			m_ControlData[chan].lastMode = lastMode;
			m_ControlData[chan].resetError = resetError;
	
		}

		/// <summary>
		/// True only when cascade, single stage and power save are all disabled in the runtime
		/// parameters.
		/// </summary>
		public bool IsNoCooling()
		{
			bool noCooling = false;

			if((m_RTParams.cascadeEnabled == false) && (m_RTParams.singleStageEnabled == false) && (m_RTParams.powerSaveEnabled == false))
				noCooling = true;

			return noCooling;
		}

		/// <summary>
		/// With no humidity channel assigned the check passes. Otherwise the setpoint of the
		/// channel's reference PV must lie within the inclusive range lowLim..highLim. In addition,
		/// the humidity channel's own PV must be at least 1.0.
		/// </summary>
		public bool CheckHumidityTempRange()
		{
			bool result = false;

	
			if(m_iHumChan != 0)
			{
				int		humChan = m_iHumChan - 1;
				int		humCtrlChan = GetAIRefPV((byte)humChan);

				if(m_RTParams.setpoint[humCtrlChan] > m_HumRange.highLim)
					result = false;
				else if(m_RTParams.setpoint[humCtrlChan] < m_HumRange.lowLim)
					result = false;
				else
				{
		
					if(GetPV((byte)humChan) < 1.0f)
						result = false;
					else
						result = true;
				}
			}
			else
				result = true;
			return result;
		}

		/// <summary>
		/// Channels 0–3 have one slot per group at channel*4+group. Channel 2, group 1 gives slot
		/// 9, read from m_PrgCtrlParams when m_bUsingPrgParams is set and from m_CtrlParamSetup
		/// otherwise. Channels 4 and up have a single slot at channel+12 in m_CtrlParamSetup only,
		/// so channel 4 gives 16. An index past the end of the chosen array falls back to slot 0.
		/// </summary>
		public float GetHeatPBand(byte channel, byte group)
		{
			float pband;

			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					pband = m_PrgCtrlParams[channel].heatPBand;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					pband = m_CtrlParamSetup[channel].heatPBand;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				pband = m_CtrlParamSetup[channel].heatPBand;
			}

			return pband;
		}

		/// <summary>
		/// Writes through the same slot mapping and slot-0 fallback as GetHeatPBand. A value
		/// written here is read back only while m_bUsingPrgParams has the same setting.
		/// </summary>
		public void SetHeatPBand(byte channel, byte group, float PBand)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].heatPBand = PBand;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].heatPBand = PBand;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].heatPBand = PBand;
			}
		}

		/// <summary>
		/// Uses the same slot mapping as GetHeatPBand, reading the cooling band instead.
		/// </summary>
		public float GetCoolPBand(byte channel, byte group)
		{
			float pband;
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					pband = m_PrgCtrlParams[channel].coolPBand;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					pband = m_CtrlParamSetup[channel].coolPBand;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				pband = m_CtrlParamSetup[channel].coolPBand;
			}

			return pband;
		}

		public void SetCoolPBand(byte channel, byte group, float PBand)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].coolPBand = PBand;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].coolPBand = PBand;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].coolPBand = PBand;
			}
		}

		/// <summary>
		/// Uses the same slot mapping and table selection as GetHeatPBand, for the heating integral
		/// time.
		/// </summary>
		public short GetHeatIntTime(byte channel, byte group)
		{
			short	time;
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					time = m_PrgCtrlParams[channel].heatIntTime;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					time = m_CtrlParamSetup[channel].heatIntTime;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				time = m_CtrlParamSetup[channel].heatIntTime;
			}

			return time;
		}

		public void SetHeatIntTime(byte channel, byte group, short time)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].heatIntTime = time;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].heatIntTime = time;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].heatIntTime = time;
			}
		}

		public short GetCoolIntTime(byte channel, byte group)
		{
			short	time;
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					time = m_PrgCtrlParams[channel].coolIntTime;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					time = m_CtrlParamSetup[channel].coolIntTime;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				time = m_CtrlParamSetup[channel].coolIntTime;
			}

			return time;
		}

		public void SetCoolIntTime(byte channel, byte group, short time)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].coolIntTime = time;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].coolIntTime = time;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].coolIntTime = time;
			}
		}

		/// <summary>
		/// Uses the same slot mapping and table selection as GetHeatPBand, for the heating throttle
		/// limit.
		/// </summary>
		public float GetHeatThrotLim(byte channel, byte group)
		{
			float	limit;
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					limit = m_PrgCtrlParams[channel].heatThrottleLim;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					limit = m_CtrlParamSetup[channel].heatThrottleLim;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				limit = m_CtrlParamSetup[channel].heatThrottleLim;
			}

			return limit;
		}

		public void SetHeatThrotLim(byte channel, byte group, float limit)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].heatThrottleLim = limit;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].heatThrottleLim = limit;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].heatThrottleLim = limit;
			}
		}

		public float GetCoolThrotLim(byte channel, byte group)
		{
			float	limit;
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;

					limit = m_PrgCtrlParams[channel].coolThrottleLim;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;

					limit = m_CtrlParamSetup[channel].coolThrottleLim;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				limit = m_CtrlParamSetup[channel].coolThrottleLim;
			}

			return limit;
		}

		public void SetCoolThrotLim(byte channel, byte group, float limit)
		{
			if(channel < 4)
			{
				channel = (byte)((channel * 4) + group);

				if(m_bUsingPrgParams)
				{
					if(channel >= m_PrgCtrlParams.Length)
						channel = 0;
					m_PrgCtrlParams[channel].coolThrottleLim = limit;
				}
				else
				{

					if(channel >= m_CtrlParamSetup.Length)
						channel = 0;
					m_CtrlParamSetup[channel].coolThrottleLim = limit;

				}
			}
			else
			{
				channel += 12;
			
				if(channel >= m_CtrlParamSetup.Length)
					channel = 0;

				m_CtrlParamSetup[channel].coolThrottleLim = limit;
			}
		}

		/// <summary>
		/// Each system's transducer row holds HS suction at 0, HS discharge at 1, LS suction at 2
		/// and LS discharge at 3.
		/// </summary>
		public float GetHSSuctPress(byte system)
		{
			return m_fXdcrValue[system][0];
		}

		public float GetLSSuctPress(byte system)
		{
			return	m_fXdcrValue[system][2];
		}

		public float GetHSDischPress(byte system)
		{
			return m_fXdcrValue[system][1];
		}

		public float GetLSDischPress(byte system)
		{
			return m_fXdcrValue[system][3];
		}

		/// <summary>
		/// Maps transducer numbers 0–3 to the four pressure getters in row order. Any other number
		/// returns 0.
		/// </summary>
		public float GetXdcrDiagData(byte cm, byte xdcr)
		{
			if((xdcr < 0) || (xdcr > 3))
				return 0;
			float xdcrData = 0;
			if(xdcr == 0)
				xdcrData = GetHSSuctPress(cm);
			else if(xdcr == 1)
				xdcrData = GetHSDischPress(cm);
			else if(xdcr == 2)
				xdcrData = GetLSSuctPress(cm);
			else if(xdcr == 3)
				xdcrData = GetLSDischPress(cm);
			return xdcrData;
		}
        

		/// <summary>
		/// Module 255 marks an error that belongs to no particular module. It is also what GetError
		/// reports when the stack is empty.
		/// </summary>
		public void SetError(SYSTEM_ERRORS errorCode)
		{
			SetError(errorCode, 255);
		}

		public void SetError(SYSTEM_ERRORS errorCode, byte cm)
		{
			// A code is pushed only when the stack has room and the code is nonzero. It must also
			// differ from whatever is stored in the slot about to be written, which GetError
			// resets to 0 when it pops. m_LastError keeps that slot's previous contents.
			if((m_ErrorIdx < m_Error.Length) && (errorCode != 0) && (errorCode != m_Error[m_ErrorIdx]))
			{
				m_LastError = m_Error[m_ErrorIdx];
				m_Error[m_ErrorIdx] = errorCode;
				m_ErrorCM[m_ErrorIdx] = cm;
				m_ErrorIdx++;
				AddErrorToHist((byte)errorCode);
			}
		}

	

		/// <summary>
		/// Pops in last-in, first-out order and zeroes the freed slot. When the stack is empty, the
		/// outputs are set to code 0 and module 255.
		/// </summary>
		public void GetError(ref SYSTEM_ERRORS errorCode, ref byte cm)
		{
			if(m_ErrorIdx > 0)
			{
				errorCode = m_Error[m_ErrorIdx - 1];
				cm = m_ErrorCM[m_ErrorIdx - 1];
				m_Error[m_ErrorIdx - 1] = 0;
				m_ErrorIdx--;
			}
			else
			{
				errorCode = 0;
				cm = 255;
			}
		}
        

		/// <summary>
		/// Keeps the newest entry at index 0. Entries 0..m_ErrorHistIdx-1 are shifted up by one,
		/// from the top down so nothing is overwritten before it is copied. The index is clamped to
		/// 99 before and after. Once 100 entries exist, each new error pushes the entry at 99 out.
		/// After the first call the index is 1, and it never exceeds 99.
		/// </summary>
		public void AddErrorToHist(byte errorCode)
		{
			if(m_ErrorHistIdx > 99)
				m_ErrorHistIdx = 99;

			for(uint i = m_ErrorHistIdx; i > 0; i--)
			{
				m_ChamberErrorHist[i].type = m_ChamberErrorHist[i-1].type;
				m_ChamberErrorHist[i].month = m_ChamberErrorHist[i-1].month;
				m_ChamberErrorHist[i].day = m_ChamberErrorHist[i-1].day;
				m_ChamberErrorHist[i].year = m_ChamberErrorHist[i-1].year;
				m_ChamberErrorHist[i].hour = m_ChamberErrorHist[i-1].hour;
				m_ChamberErrorHist[i].min = m_ChamberErrorHist[i-1].min;
				m_ChamberErrorHist[i].sec = m_ChamberErrorHist[i-1].sec;
				m_ChamberErrorHist[i].dayOfWeek = m_ChamberErrorHist[i-1].dayOfWeek;

			}

			// The timestamp is local time taken from DateTime.Now, stored field by field.
			DateTime time=new DateTime();

			time=System.DateTime.Now;

			m_ChamberErrorHist[0].type = errorCode;
			m_ChamberErrorHist[0].month = time.Month;
			m_ChamberErrorHist[0].day = time.Day;
			m_ChamberErrorHist[0].year = time.Year;
			m_ChamberErrorHist[0].hour = time.Hour;
			m_ChamberErrorHist[0].min = time.Minute;
			m_ChamberErrorHist[0].sec = time.Second;
			m_ChamberErrorHist[0].dayOfWeek = time.DayOfWeek;

			m_ErrorHistIdx++;

			if(m_ErrorHistIdx > 99)
				m_ErrorHistIdx = 99;
		}


		/// <summary>
		/// Starts a run with START_CMDLINE as the cause.
		/// </summary>
		public bool Run(RUNMODE mode)
		{
			return Run(mode, RUNCAUSE.START_CMDLINE);
		}
	}
}
