/*
 * Turns raw analog-input readings into engineering values according to each channel's configured
 * type. The same partial class also keeps humidity, ramp-rate, alarm, trip, status-bit and
 * configuration-file state on the shared Config object. DoConversion is the hub: it reads the
 * channel's m_AIConfig entry and dispatches to the conversion helpers, some of which read other
 * channels' process values, monitors or the thermocouple table. Trip delay timers run in a cycle:
 * they are reset to the 0xFF sentinel, armed by the first TripDelayFinished call, and then counted
 * down by UpdateTripDelayTimers. Persistence starts with InitConfigData, which picks file names
 * and creates missing files; SaveConfig then writes both copies through CfgToDisk, and LoadConfig
 * uses the leading marker to choose which copy to read.
 */
using System;
using System.IO;
using GarsaRex;
using GarsaRex.Programming;
using GarsaRex.ComputerIO;
using GarsaRex.Globalization;

namespace JalreRo
{
    public partial class Config
    {
        /// <summary>
        /// Converts one raw reading for analog channel chan into its engineering value using the
        /// channel's type, source CM and source input. The unused, temperature and plain altitude
        /// types pass data through unchanged, and an unrecognised type returns 0. Some branches
        /// ignore data and compute the result from other channels, monitors or stored thermocouple
        /// data. The humidity branches also update the per-channel humidity ratio, dew point and
        /// pressure arrays as a side effect.
        /// </summary>
        public float DoConversion(float data, byte chan)
        {
            float converted_value = 0;
            CH_TYPE ctype = (CH_TYPE)m_AIConfig[chan].nType;
            byte sourceInput = m_AIConfig[chan].nSourceInput;
            byte sourceCM = m_AIConfig[chan].nSourceCM;

            // A source CM of 4 or more skips every conversion, so the reading is returned exactly
            // as received.
            if (sourceCM >= 4)
            {
                return data;
            }

            switch (ctype)
            {
                case CH_TYPE.UNUSED:
                case CH_TYPE.TEMPERATURE:
                case CH_TYPE.ALTITUDE_LINEAR:
                    {
                        converted_value = data;
                        break;
                    }
                case CH_TYPE.RH_WBDB:
                case CH_TYPE.RH_LINEAR:
                case CH_TYPE.RH_TEMPCOMP:
                    {

                        // nRefPV names the dry-bulb reference channel. sourceInput and sourceCM
                        // are overwritten with that reference channel's values, so the check below
                        // tests the reference channel's CM, not this channel's.
                        byte dbChan = m_AIConfig[chan].nRefPV;
                        sourceInput = m_AIConfig[dbChan].nSourceInput;
                        sourceCM = m_AIConfig[dbChan].nSourceCM;


                        // When the low-humidity input flag is set, the internal humidity process
                        // value replaces the reading for all three RH types. The conversion
                        // selected by ctype is then skipped.
                        if (m_LowHumInput)
                        {
                            converted_value = GetPV((byte)PV.INTERNAL_HUM);
                        }
                        else if (ctype == CH_TYPE.RH_WBDB)
                        {
                            float dbTemp = GetAIChanData(dbChan);
                            converted_value = this.ConvertHumWbDb(dbTemp, data);
                        }
                        else if (ctype == CH_TYPE.RH_TEMPCOMP)
                        {
                            converted_value = this.ConvertHumTempComp(data,
                                GetPV(dbChan));
                        }
                        else
                        {
                            converted_value = data;
                        }

                        float humrat = 0.0f;
                        float vapor_press = 0.0f;
                        float sat_press = 0.0f;
                        float dewpt = 0.0f;

                        // Only channels 0 to 11 have slots in the humidity arrays. Those slots are
                        // refreshed only when the reference channel comes from a real CM (below
                        // 4).
                        if (chan < 12)
                        {
                            if (sourceCM < 4)
                            {
                                float db = this.GetPV(dbChan);
                                this.CalcHumPVInfo(converted_value, db, out humrat,
                                    out vapor_press, out sat_press, out dewpt);

                                // The humidity ratio is smoothed with the channel's own averaging
                                // factor, while dew point and the two pressures are stored
                                // unsmoothed.
                                m_HumRatPV[chan] = ExpoAvg(m_HumRatPV[chan], humrat, m_AIConfig[chan].nAvgFactor);
                                m_fHumDewPoint[chan] = dewpt;
                                m_fHumVaporPress[chan] = vapor_press;
                                m_fHumSatPress[chan] = sat_press;
                            }
                        }

                    }
                    break;
                case CH_TYPE.LINEAR:
                    {

                        //Figure out what's attached to see
                        //if we should automatically uses
                        //Bellow's specific conversions for 
                        //the XdcrCfg (HiStatic, HiDyn, Low...)
                        if (sourceInput < 8 && sourceCM < 4)
                        {
                            switch (sourceInput)
                            {
                                case 0:
                                    converted_value = this.GetHSSuctPress(sourceCM);
                                    break;
                                case 1:
                                    converted_value = this.GetHSDischPress(sourceCM);
                                    break;
                                case 2:
                                    converted_value = this.GetLSSuctPress(sourceCM);
                                    break;
                                case 3:
                                    converted_value = this.GetLSDischPress(sourceCM);
                                    break;
                                default:
                                    converted_value = data;
                                    break;
                            }
                        }
                        else
                        {
                            converted_value = data;
                        }
                    }
                    break;
                case CH_TYPE.ALTITUDE_KFT:
                    converted_value = this.ConvertAltKft(data);
                    break;
                case CH_TYPE.SCALED_LINEAR:
                    // The high and low program limits set the span. For example, high 100, low 0
                    // and data 128 give 128 × 100 / 256 + 0 = 50.
                    converted_value = this.ConvertScaledLinear(data,
                         GetAIProgLimitHigh(chan), GetAIProgLimitLow(chan));
                    break;
                case CH_TYPE.VIBRATION:
                    converted_value = this.ConvertVibChan(data, m_fASTAccelSens);
                    break;
                case CH_TYPE.TEMP_AVG:
                    // Only channels 0 to 11 can own averaged monitors; higher channels keep the
                    // raw reading.
                    if (chan < 12)
                    {
                        converted_value = this.ComputeTempAvg(chan);
                    }
                    else
                    {
                        converted_value = data;
                    }
                    break;

                case CH_TYPE.RH_HUMRAT:
                case CH_TYPE.RH_DEWPOINT:
                    {
                        float pv_humrat = 0.0f;
                        float pv_dewpoint = 0.0f;
                        float local_vapress = 0.0f;
                        float local_satpress = 0.0f;

                        byte pv_chan;
                        float pv;

                        // The humidity input is looked up by matching CM and input, and its
                        // calibrated value comes from the stored thermocouple table rather than
                        // from data. The dry-bulb value comes from the nRefPV channel, and the RH
                        // type chooses which output is returned.
                        pv_chan = this.WhatChannel(sourceCM, sourceInput);
                        byte refpv = m_AIConfig[chan].nRefPV;
                        pv = this.CalcCalibratedPV(pv_chan, m_fTCData[sourceCM][sourceInput]);
                        float db = this.GetPV(refpv);

                        this.CalcHumPVInfo(pv, db, out pv_humrat,
                            out local_vapress, out local_satpress,
                            out pv_dewpoint);
                        if (ctype == CH_TYPE.RH_HUMRAT)
                        {
                            converted_value = pv_humrat;
                        }
                        else
                        {
                            converted_value = pv_dewpoint;
                        }
                    }
                    break;

                case CH_TYPE.TRANSDUCER:
                    {
                        float low_Lim, high_Lim;
                        // The limits are stored scaled by 256, and data is treated as a count from
                        // 0 to 1023. For example, a low limit of 0 and a high limit of 25600 give
                        // a 0 to 100 span, so data 1023 maps to 100.
                        low_Lim = m_AIConfig[chan].fProgLimitLow / 256;
                        high_Lim = m_AIConfig[chan].fProgLimitHigh / 256;
                        converted_value = (data / 1023) * (high_Lim - low_Lim) + low_Lim;

                    }
                    break;

                case CH_TYPE.DIFFERENTIAL:
                    {
                        int firstline, secondline;
                        float data1, data2;

                        // The int cast applies before the division, so this is whole-number
                        // division. For example, a high limit of 26112 gives 102 − 1 = 101, which
                        // selects monitor 1. A limit of 512 gives 1, which selects PV 1.
                        firstline = (int)m_AIConfig[chan].fProgLimitHigh / 256 - 1;
                        secondline = (int)m_AIConfig[chan].fProgLimitLow / 256 - 1;

                        data1 = 0;
                        data2 = 0;

                        // Selectors 0 to 7 read a process value and 100 to 123 read monitors 0 to
                        // 23. Any other selector leaves that side at 0, so the difference uses
                        // only the other side.
                        if (firstline >= 0 && firstline <= 7)
                        {
                            data1 = this.GetPV((byte)firstline);
                        }
                        else if (firstline >= 100 && firstline <= 123)
                        {
                            data1 = this.GetMON((byte)(firstline - 100));
                        }

                        if (secondline >= 0 && secondline <= 7)
                        {
                            data2 = this.GetPV((byte)secondline);
                        }
                        else if (secondline >= 100 && secondline <= 123)
                        {
                            data2 = this.GetMON((byte)(secondline - 100));
                        }

                        converted_value = data1 - data2;
                    }
                    break;

                default:
                    break;
            }

            return converted_value;
        }

        /// <summary>
        /// Moves oldData toward newData by 1/2^avgFactor of the gap. For example, old 10, new 18
        /// and factor 2 give 10 + 8 / 4 = 12. A factor of 0 returns newData unfiltered, and each
        /// extra step halves the response.
        /// </summary>
        public float ExpoAvg(float oldData, float newData, uint avgFactor)
        {
            float modFactor;
            float modFactors2;
            float newAvg;

            if (avgFactor == 0)
            {
                newAvg = newData;
                return newAvg;
            }

            modFactor = newData - oldData;
            modFactors2 = (float)Math.Pow(2, avgFactor);
            modFactor = modFactor / modFactors2;
            newAvg = oldData + modFactor;
            return newAvg;
        }

        /// <summary>
        /// Works out relative humidity in percent from dry-bulb and wet-bulb readings. Both are
        /// first converted with ×1.8 + 32, and then the r, u, w, Ws and P chain is evaluated. The
        /// result is capped at 100 from above but has no lower clamp.
        /// </summary>
        public float ConvertHumWbDb(float db, float wb)
        {
            float value = 0;

            // Convert db and wb to Deg F
            db = (float)(db * 1.8 + 32);
            wb = (float)(wb * 1.8 + 32);

            value = 100 * r(db, wb);
            if (value > 100)
            {
                value = 100.0f;
            }

            return value;

        }

        /// <summary>
        /// Exponential curve of temperature built from B1 to B3; Ws and r use it as a pressure-like
        /// term.
        /// </summary>
        private float P(float temp)
        {
            return B1 * (float)Math.Exp(B2 / (temp + B3));
        }

        /// <summary>
        /// Ratio built from P at temperature temp with B4 and B9; w and u use it as the saturation
        /// quantity.
        /// </summary>
        private float Ws(float temp)
        {
            return B4 * P(temp) / (B9 - P(temp));
        }

        /// <summary>
        /// Combines the wet-bulb saturation term with the dry-bulb/wet-bulb depression through
        /// constants B5 to B8.
        /// </summary>
        private float w(float dryTemp, float wetTemp)
        {
            return ((B5 - B6 * wetTemp) * Ws(wetTemp) - B7 * (dryTemp - wetTemp)) / (B5 + B8 * dryTemp - wetTemp);
        }

        /// <summary>
        /// Ratio of the w term to the saturation term at the dry-bulb temperature.
        /// </summary>
        private float u(float dryTemp, float wetTemp)
        {
            return w(dryTemp, wetTemp) / Ws(dryTemp);
        }

        private float r(float dryTemp, float wetTemp)
        {
            // Final correction of u by the dry-bulb P term relative to B9. ConvertHumWbDb
            // multiplies this value by 100.
            return u(dryTemp, wetTemp) / (1f - (1f - u(dryTemp, wetTemp)) * (P(dryTemp) / B9));
        }

        /// <summary>
        /// Compensates an RH reading against a reference temperature. A 4th-degree polynomial (c0
        /// to c4) is added as an offset, and the sum is multiplied by a 5th-degree polynomial gain
        /// (a0 to a5). Both polynomials are evaluated in double and the result is narrowed to
        /// float.
        /// </summary>
        public float ConvertHumTempComp(float data, float refTemp)
        {
            double correction;
            double m;
            double result;
            double xmTemp = System.Convert.ToDouble(refTemp);

            correction = c0 + c1 * xmTemp + c2 * Math.Pow(xmTemp, 2) + c3 * Math.Pow(xmTemp, 3) + c4 * Math.Pow(xmTemp, 4);
            m = a0 + a1 * refTemp + a2 * Math.Pow(xmTemp, 2) + a3 * Math.Pow(xmTemp, 3) + a4 * Math.Pow(xmTemp, 4) + a5 * Math.Pow(xmTemp, 5);

            result = (data + correction) * m;
            return (float)result;
        }

        /// <summary>
        /// Returns the first of analog channels 0 to 35 that is wired to the given CM and input and
        /// is not unused, wet/dry-bulb or temperature-compensated RH. Returns 0xFF when no channel
        /// matches.
        /// </summary>
        private byte WhatChannel(byte cm, byte input)
        {
            byte result = 0xFF;
            for (byte i = 0; i < 36; ++i)
            {
                if (m_AIConfig[i].nSourceCM == cm && m_AIConfig[i].nSourceInput == input && m_AIConfig[i].nType != (byte)CH_TYPE.UNUSED && m_AIConfig[i].nType != (byte)CH_TYPE.RH_WBDB && m_AIConfig[i].nType != (byte)CH_TYPE.RH_TEMPCOMP)
                {
                    result = i;
                    // Setting i to 100 ends the loop after the first match, so the lowest-numbered
                    // matching channel wins.
                    i = 100;
                }
            }

            return result;
        }

        #region Programming Functions

        /// <summary>
        /// Calculates the ramp rates for a program.
        /// </summary>
        public void CalcIntervalRampRates()
        {
            // The interval length is expressed in minutes, so each rate is units per minute. For
            // example, 1 h 30 min 30 s gives 60 + 30 + 0.5 = 90.5 minutes.
            float flTime;

            // Convert the times to a float
            flTime = (this.m_CurInterval.m_nHours * 60f) + this.m_CurInterval.m_nMinutes + (this.m_CurInterval.m_nSeconds / 60f);

            for (byte iByte = 0; iByte < 4; iByte++)
            {
                float flDivisor;

                // Get The values.
                flDivisor = this.m_CurInterval.m_fFinalVal[iByte] - this.m_CurInterval.m_fInitVal[iByte];

                // check to see if the time differential is less than one second, if so then don't try to read it.
                if (flTime < 0.0166666675f)
                {
                    SetRR(iByte, 0.0f);
                }
                else
                {
                    SetRR(iByte, flDivisor / flTime);
                }
            }
        }

        #endregion

        #region HUMIDITY FUNCTIONS

        /// <summary>
        /// Converts an RH setpoint and a reference temperature into a humidity ratio. It also
        /// returns a tolerance: the gap between that ratio and the ratio at an RH 2.5 percentage
        /// points lower. The saturation value comes from the c5 to c10 polynomial in the Fahrenheit
        /// temperature.
        /// </summary>
        private void CalcHumSPInfo(float rhData, float refData, out float humrat, out float tolerance)
        {

            double value;

            // We need percentage
            rhData = rhData / 100.0f;

            float tolData = rhData - .025f; //+/- 5% of specified RH

            //Converting to HumRat (in grains)
            float db = refData * 1.8f + 32;
            double tempTerm = c5;
            double xmDb = c6 * db;
            double db2 = c7 * Math.Pow(db, 2);
            double db3 = c8 * Math.Pow(db, 3);
            double db4 = c9 * Math.Pow(db, 4);
            double db5 = c10 * Math.Pow(db, 5);
            value = tempTerm + xmDb + db2 + db3 + db4 + db5;
            // The saturation value is multiplied by the RH fraction and fed into the
            // humidity-ratio expression. The ×7000 factor gives grains, as the comment above says.
            humrat = (float)(.62198 * (rhData * (float)(value)) / (14.696 - rhData * (float)(value))) * 7000;

            float tol = (float)(.62198 * (tolData * (float)(value)) / (14.696 - tolData * (float)(value))) * 7000;

            tolerance = humrat - tol;

        }

        /// <summary>
        /// Computes the full psychrometric set for a measured RH and dry-bulb temperature:
        /// saturation pressure, vapour pressure, humidity ratio and dew point. It shares the
        /// saturation polynomial with CalcHumSPInfo.
        /// </summary>
        private void CalcHumPVInfo(float rhData, float refData, out float humrat, out float vapor_press, out float sat_press, out float dewpt)
        {
            double value;

            // We need percentage
            if (rhData < .1)
                rhData = .1f;

            rhData = rhData / 100.0f;
            //Converting to HumRat (in grains)
            float db = refData * 1.8f + 32;
            double tempTerm = c5;
            double xmDb = c6 * db;
            double db2 = c7 * Math.Pow(db, 2);
            double db3 = c8 * Math.Pow(db, 3);
            double db4 = c9 * Math.Pow(db, 4);
            double db5 = c10 * Math.Pow(db, 5);

            value = tempTerm + xmDb + db2 + db3 + db4 + db5;
            sat_press = (float)(value);
            vapor_press = (float)(value) * rhData;

            // The logarithm input is the vapour pressure times 6.894733. Both dew-point formulas
            // use this logarithm.
            double pdenom = value * rhData * 6.894733;
            double ln = Math.Log(pdenom);
            double dewptterm;
            // The dew-point formula is chosen by the sign of the reference temperature. Above 0
            // the c14 to c18 series is used; at 0 or below the fixed quadratic is used.
            if (refData > 0)
            {
                dewptterm = c14 + c15 * ln + c16 * Math.Pow(ln, 2) + c17 * Math.Pow(ln, 3) + c18 * Math.Pow(pdenom, .1984);
            }
            else
            {
                dewptterm = 6.09 + 12.608 * ln + .4959 * Math.Pow(ln, 2);
            }

            dewpt = (float)(dewptterm);
            humrat = (float)(.62198 * (rhData * (float)(value)) / (14.696 - rhData * (float)(value))) * 7000;

        }

        #endregion

        /// <summary>
        /// Converts the reading into altitude in thousands of feet. One of four curves is chosen by
        /// descending thresholds on the reading, matching the altitude bands in the inline
        /// comments. For example, data 760 takes the first branch, where y = 1, so the result is 0.
        /// </summary>
        private float ConvertAltKft(float data)
        {
            float result = data;
            float y;

            if (data >= 169.75) //< 35K
            {
                y = (float)Math.Pow(data / 760.0f, 0.19026324060917724);
                result = 145442f * (1.0f - y);
            }
            else if (data >= 41.06) //35 - 65K
            {
                y = 20806f * (float)Math.Log(data / 169.754436);
                result = 36089f - y;
            }
            else if (data >= 6.51) //65 - 100K
            {
                y = (float)Math.Pow(data / 760.0f, -0.02927127121325614);
                result = (float)(652600 * (y - 0.988626));
            }
            else // >= 100K
            {
                y = (float)Math.Pow(data / 760.0f, -0.08195955459899648);
                result = (float)(181373 * (y - 0.898309));
            }

            // Every branch produces feet, so a single division by 1000 gives the kft value.
            result = result / 1000.0f;
            return result;
        }

        private float ConvertScaledLinear(float data, float high, float low)
        {
            float converted_output;

            converted_output = ((data * (high - low) / 256.0f) + low);
            return converted_output;
        }

        /// <summary>
        /// Scales the reading by 10 divided by the accelerometer sensitivity. For example, data 2
        /// with sensitivity 4 gives 5.
        /// </summary>
        private float ConvertVibChan(float data, float sensitivity)
        {
            float result;

            result = data * 10.0f / sensitivity;

            return result;
        }

        /// <summary>
        /// Averages the monitors assigned to this channel. Monitor pv_index belongs to chan when
        /// analog channel pv_index + 12 is a temperature channel and its reference PV is chan.
        /// </summary>
        private float ComputeTempAvg(byte chan)
        {
            byte pv_index;
            float result;
            int mon_count;
            float mon_total;

            mon_count = 0;
            mon_total = 0;

            for (pv_index = 0; pv_index < RTD_FILE_VERSION; ++pv_index)
            {
                if (m_AIConfig[pv_index + 12].nType == (byte)CH_TYPE.TEMPERATURE &&
                    GetAIRefPV((byte)(pv_index + 12)) == chan)
                {
                    ++mon_count;
                    mon_total += GetMON(pv_index);
                }
            }

            result = mon_total / mon_count;

            return result;
        }

        /// <summary>
        /// Gets the monitor's alarm high.
        /// </summary>
        /// <param name="mon">The monitor index.</param>
        /// <returns></returns>
        public float GetMonitorAlarmHigh(byte mon)
        {
            // Monitor numbers are mapped onto process-alarm slots starting at 12, after the slots
            // used by channels 0 to 11. Out-of-range numbers return −1.
            if (mon < 0 || mon > 24)
                return -1;

            return m_ProcessAlarms[mon + 12].high;
        }

        /// <summary>
        /// Sets the monitor's alarm high.
        /// </summary>
        /// <param name="mon">The mon.</param>
        /// <param name="alarmHigh">The alarm high.</param>
        /// <returns></returns>
        public bool SetMonitorAlarmHigh(byte mon, float alarmHigh)
        {
            // Stores the high limit in the same monitor slot that GetMonitorAlarmHigh reads.
            // Returns false without storing when mon is out of range.
            if (mon < 0 || mon > 24)
            {
                return false;
            }
            else
            {
                m_ProcessAlarms[mon + 12].high = alarmHigh;
                return true;
            }
            
        }

        /// <summary>
        /// Gets the monitor's alarm low.
        /// </summary>
        /// <param name="mon">The monitor index.</param>
        /// <returns></returns>
        public float GetMonitorAlarmLow(byte mon)
        {
            // Reads the low limit from monitor slot mon + 12, with −1 for out-of-range monitors.
            if (mon < 0 || mon > 24)
                return -1;

            return m_ProcessAlarms[mon + 12].low;
        }

        /// <summary>
        /// Sets the monitor's alarm low.
        /// </summary>
        /// <param name="mon">The mon.</param>
        /// <param name="alarmLow">The alarm low.</param>
        /// <returns></returns>
        public bool SetMonitorAlarmLow(byte mon, float alarmLow)
        {
            // Stores the low limit at slot mon + 12. Returns false and stores nothing when mon is
            // out of range.
            if (mon < 0 || mon > 24)
            {
                return false;
            }
            else
            {
                m_ProcessAlarms[mon + 12].low = alarmLow;
                return true;
            }
            
        }

        #region TRIP FUNCTIONS

        /// <summary>
        /// Only the active trip count is cleared; the trip history is left intact.
        /// </summary>
        public void ClearTrips()
        {
            m_nTripCount = 0;
        }

        /// <summary>
        /// Counts down every armed trip timer by one per call. Timers at 0 have expired and timers
        /// at 0xFF are unarmed, so neither is touched.
        /// </summary>
        public void UpdateTripDelayTimers()
        {
            for (byte cm = 0; cm < 4; cm++)
            {
                for (byte index = 0; index < CFG_FILE_VERSION; index++)
                {
                    if (m_TripDelayTimer[cm][index] > 0 && m_TripDelayTimer[cm][index] != 0xFF)
                        m_TripDelayTimer[cm][index]--;
                }
            }
        }

        /// <summary>
        /// Counts the high-stage and low-stage start-to-start timers of the four systems down by
        /// one per call, stopping at 0.
        /// </summary>
        public void UpdateCpsrTimers()
        {
            for (byte i = 0; i < 4; i++)
            {
                if (m_HSStartToStartTimer[i] > 0)
                {
                    m_HSStartToStartTimer[i]--;
                }
                if (m_LSStartToStartTimer[i] > 0)
                {
                    m_LSStartToStartTimer[i]--;
                }
            }
        }

        /// <summary>
        /// Returns 0 for systems outside 0 to 3 instead of reading the array.
        /// </summary>
        public float GetDRCAvgSucPress(byte sys)
        {
            if (sys < 0 || sys > 3)
                return 0;

            return m_DRC.avgSuctionPressure[sys];
        }

        public void SetDRCAvgSucPress(byte sys, float pressure)
        {
            // An out-of-range system is ignored silently, so the stored values are unchanged.
            if (sys < 0 || sys > 3)
                return;

            m_DRC.avgSuctionPressure[sys] = pressure;
        }

        public float GetDRCBpPress()
        {
            return m_DRC.bpPressure;
        }

        public void SetDRCBpPress(float pressure)
        {
            m_DRC.bpPressure = pressure;
        }

        /// <summary>
        /// Treats the mode byte as a bit set: addMode bits are ORed in and removeMode bits are
        /// cleared. START is used as the "no change" value for either argument, so passing START
        /// for both leaves the mode unchanged.
        /// </summary>
        public void SetRefrigMode(byte system, RFGMODE addMode, RFGMODE removeMode)
        {
            if (addMode != RFGMODE.START)
            {
                m_RefrigMode[system] |= (byte)addMode;
            }

            if (removeMode != RFGMODE.START)
            {
                m_RefrigMode[system] &= (byte)~removeMode;
            }
        }

        /// <summary>
        /// Reports whether the delay for one trip on one CM has run out. A timer at 0xFF is
        /// unarmed: the first call loads it with twice the configured delay and returns false.
        /// UpdateTripDelayTimers then counts it down, and once it reaches 0 this returns true. For
        /// example, a delay of 5 loads 10, and ten update ticks later the trip is finished.
        /// </summary>
        public bool TripDelayFinished(byte cm, TRIPCODE trip)
        {
            if (cm < 0 || cm > 3 || (uint)trip < 0 || (uint)trip > 19)
                return false;

            bool finished = false;

            if (m_TripDelayTimer[cm][(uint)trip] == 0xFF)
            {
                m_TripDelayTimer[cm][(uint)trip] = (byte)(m_TripDelayTime[cm][(uint)trip] * 2);
            }
            else if (m_TripDelayTimer[cm][(uint)trip] == 0)
            {
                finished = true;
            }

            return finished;
        }

        /// <summary>
        /// Returns every trip timer to the unarmed 0xFF state, so the next TripDelayFinished call
        /// restarts each delay from its full length.
        /// </summary>
        public void ResetTripDelayTimers()
        {
            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < CFG_FILE_VERSION; i++)
                {
                    m_TripDelayTimer[j][i] = 0xFF;
                }
            }
        }

        public void ResetTripDelayTimer(byte cm, TRIPCODE trip)
        {
            if (cm < 0 || cm > 3 || (uint)trip < 0 || (uint)trip > 19)
                return;

            // Disarms one timer so its delay starts again from the full length on the next check.
            m_TripDelayTimer[cm][(uint)trip] = 0xFF;
        }

        public float GetHSSuctTemp(byte system)
        {
            if (system < 0 || system > 3)
                return -1;

            // Reads the stored thermocouple value for the system's high-stage suction sensor;
            // systems outside 0 to 3 return −1.
            return m_fTCData[system][(uint)TS.HSSUCT];
        }

        public float GetLSSuctTemp(byte system)
        {
            if (system < 0 || system > 3)
                return -1;

            return m_fTCData[system][(uint)TS.LSSUCT];
        }

        public float GetHSDischTemp(byte system)
        {
            if (system < 0 || system > 3)
                return -1;

            return m_fTCData[system][(uint)TS.HSDISCH];
        }

        public float GetLSDischTemp(byte system)
        {
            if (system < 0 || system > 3)
                return -1;

            return m_fTCData[system][(uint)TS.LSDISCH];
        }

        /// <summary>
        /// Works like SetRefrigMode: addStat bits are set and removeStat bits are cleared, and NONE
        /// means no change for that argument.
        /// </summary>
        public void SetRefrigTempStat(byte system, byte addStat, byte removeStat)
        {
            if (addStat != (byte)REFRIG_TEMP_STATUS.NONE)
            {
                m_RefrigTempStatus[system] |= addStat;
            }

            if (removeStat != (byte)REFRIG_TEMP_STATUS.NONE)
            {
                m_RefrigTempStatus[system] &= (byte)~removeStat;
            }
        }

        public byte GetRefrigTempStat(byte system)
        {
            return m_RefrigTempStatus[system];
        }

        public void ForceTrip()
        {
            // Setting the count to 3 puts it at the same ceiling that AddTrip stops at.
            m_nTripCount = 3;
        }

        /// <summary>
        /// addStat and removeStat semantics as in SetRefrigTempStat: add bits are ORed in, remove
        /// bits are masked out, and NONE skips that step.
        /// </summary>
        public void SetScrollCk(byte add, byte remove)
        {
            //for scroll pc - t master: lddscrollck.add only
            if (add != (byte)SCROLL_CK.NONE)
            {
                m_ScrollCheck |= add;
            }

            if (remove != (byte)SCROLL_CK.NONE)
            {
                m_ScrollCheck &= ((byte)~remove);
            }
        }

        /// <summary>
        /// Records a trip with the current local time and bumps the active trip count, which stops
        /// at 3. The history keeps the newest trip at index 0 and holds up to 50 entries.
        /// </summary>
        public void AddTrip(byte cm, byte tripCode)
        {
            if (m_nTripCount < 3)
            {
                m_nTripCount++;
            }

            // The index is capped at 49 so that the shift below never writes past entry 49. When
            // the history is full, the oldest entry is overwritten.
            if (m_nTripHistoryIndex > 49)
            {
                m_nTripHistoryIndex = 49;
            }

            // Moves entries 0 to index − 1 up one slot, working from the top down so that no entry
            // is overwritten before it is copied. On the first trip the index is 0 and nothing
            // moves.
            for (int index = (int)m_nTripHistoryIndex; index > 0; --index)
            {
                m_TripHistory[index].type       = m_TripHistory[index - 1].type;
                m_TripHistory[index].month      = m_TripHistory[index - 1].month;
                m_TripHistory[index].day        = m_TripHistory[index - 1].day;
                m_TripHistory[index].year       = m_TripHistory[index - 1].year;
                m_TripHistory[index].hour       = m_TripHistory[index - 1].hour;
                m_TripHistory[index].min        = m_TripHistory[index - 1].min;
                m_TripHistory[index].sec        = m_TripHistory[index - 1].sec;
                m_TripHistory[index].dayOfWeek  = m_TripHistory[index - 1].dayOfWeek;
                m_TripHistory[index].system     = m_TripHistory[index - 1].system;
            }

            DateTime time       = System.DateTime.Now;
            m_TripHistory[0].type       = tripCode;
            m_TripHistory[0].month      = time.Month;
            m_TripHistory[0].day        = time.Day;
            m_TripHistory[0].year       = time.Year;
            m_TripHistory[0].hour       = time.Hour;
            m_TripHistory[0].min        = time.Minute;
            m_TripHistory[0].sec        = time.Second;
            m_TripHistory[0].dayOfWeek  = time.DayOfWeek;
            // The system number is stored 1-based, so CM 0 is recorded as system 1.
            m_TripHistory[0].system     = (byte)(cm + 1);
            m_nTripHistoryIndex++;

            if (m_nTripHistoryIndex > 49)
            {
                m_nTripHistoryIndex = 49;
            }

        }

        /// <summary>
        /// Events 0 to 7 live in the bits of m_SystemEvent[0], and events from 8 upwards live in
        /// m_SystemEvent[1] at bit sysEvent − 8. For example, event 10 sets or clears bit 2 of the
        /// second byte.
        /// </summary>
        public void SetSysEventOn(int sysEvent, bool on)
        {
            if (sysEvent < 8)
            {
                if (on)
                {
                    m_SystemEvent[0] |= (byte)(1 << sysEvent);
                }
                else
                {
                    m_SystemEvent[0] &= (byte)(~(1 << sysEvent));
                }
            }
            else
            {
                if (on)
                {
                    m_SystemEvent[1] |= (byte)(1 << (sysEvent - 8));
                }
                else
                {
                    m_SystemEvent[1] &= (byte)(~(1 << (sysEvent - 8)));
                }
            }
        }
        #endregion

        public XdcrBoardID GetXdcrBoardID(byte bd)
        {
            if (bd < 0 || bd > 3)
                return XdcrBoardID.NONE;

            // The board ID is the top three bits (5 to 7) of the second status byte. For example,
            // a status byte of 0xA0 yields 5.
            return (XdcrBoardID)((m_nInputStatus[bd][1] >> 5) & 0x07);
        }


        /// <summary>
        /// Inputs 0 to 5 are read directly from the bits of the first status byte. Inputs 6 and
        /// above compare a raw value against 512, with the polarity set by that input's bit in
        /// m_DITransLogic. With the bit set, a value above 512 is active; with it clear, a value
        /// below 512 is active. A value of exactly 512 is inactive either way.
        /// </summary>
        public bool ActiveInput(byte cm, byte input)
        {
            bool value;
            if (input < 6)
            {
                value = ((m_nInputStatus[cm][0] & (1 << input)) != 0) ? true : false;
            }
            else
            {
                bool tip_mode_state = false;
                if((m_DITransLogic[cm] & (1 << (input - 6))) != 0)
                {
                    tip_mode_state = true;
                }

                ushort tip_data = this.GetRawTipData(cm, (byte)(input - 6), 0);
                bool tip_input_off = (tip_mode_state && tip_data > 512) ||
                    (!tip_mode_state && tip_data < 512);

                value = (tip_input_off) ? true : false;
            }

            return value;
        }

        public bool IsOutputOn(byte cm, byte output)
        {
            if (cm < 0 || cm > 3 || output < 0 || output > 23)
                return false;

            // The status word holds one bit per output, so output n is bit n. Out-of-range CM or
            // output numbers return false.
            return ((m_DigOutputStatus[cm] >> output) & 0x01) != 0 ? true : false;

        }
        #region Data Configuration Functions

        /// <summary>
        /// Performs a check to see if any configuration files exist
        /// </summary>
        /// <returns></returns>
        private bool InitConfigData()
        {
            bool cfgFileDoesNotExist = false;
            bool cfgFile2DoesNotExist = false;
            bool load;

            if(m_AttachedModule == UNIVERSAL_PORT_MODULES.AST)
            {
                m_strConfigFile = "ASTModuleConfig.dat";
                m_strConfigFile2 = "ASTModuleConfig2.dat";
            }
            else if (m_CurrentConfig != 0)
            {
                // The char 'b' is appended as text, so config 2 uses AltConfig2.dat and
                // AltConfig2b.dat.
                m_strConfigFile = "AltConfig" + m_CurrentConfig.ToString() + ".dat";
                m_strConfigFile2 = "AltConfig" + m_CurrentConfig.ToString() + 'b' + ".dat";
            }
            else if (m_CurrentConfig == 0)
            {
                m_strConfigFile = "Config.dat";
                m_strConfigFile2 = "Config2.dat";
            }

            //	Create the default configuration file if it does not exist
            if (!File.Exists(m_strDataRoot + m_strConfigFile))
            {
                // An empty file is created here because CfgToDisk opens with FileMode.Open and
                // would fail if the file did not exist.
                FileStream cfgFile = new FileStream(m_strDataRoot + m_strConfigFile, FileMode.Create);

                cfgFile.Close();
                cfgFileDoesNotExist = true;
            }

            //  Create the second configuration file if it does not exist
            if (!File.Exists(m_strDataRoot + m_strConfigFile2))
            {
                FileStream cfgFile = new FileStream(m_strDataRoot + m_strConfigFile2, FileMode.Create);

                cfgFile.Close();
                cfgFile2DoesNotExist = true;
            }
            

            //  We should have all the default files right now if necessary.
            //  We can now go ahead and write configuration data to them.
            if (cfgFileDoesNotExist || cfgFile2DoesNotExist)
            {
                //  This is the first time the unit has ben used or the configuration files have been cleared
                //  so we have no configuration data to load
                LoadDefaults(DISPLAY_DEFS.SCHAMBER);
                // Both files are rewritten even if only one was missing, so the pair always ends
                // up holding the same content.
                SaveConfig();
                load = true;
            }
            else
            {
                //  Load the configuration from the disk
                LoadConfig();
                load = false;
            }
            return load;
        }
        
        /// <summary>
        /// This function saves all the configuration data to the data file.
        /// </summary>
        /// <returns></returns>
        public bool SaveConfig()
        {
            bool saved;
            // The lock keeps the two file writes together. Because &= is not short-circuiting, the
            // second file is still written after the first fails, and the result is true only if
            // both succeed.
            lock (ConfigFileLock)
            {
                saved = CfgToDisk(m_strConfigFile);
                saved &= CfgToDisk(m_strConfigFile2);
            }
            return saved;
        }
                
        /// <summary>
        /// Handles the saving of configuration.
        /// </summary>
        /// <param name="strFile">The file.</param>
        /// <returns></returns>
        private bool CfgToDisk(string strFile)
        {
            bool returnValue = true;
            uint newValue = 0xA5;

            try
            {
                //Open the configuration file
                using (FileStream fs = new FileStream(m_strDataRoot + strFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    //create a binary writer
                    BinaryWriter bw = new System.IO.BinaryWriter(fs);

                    //	Seek to beginning of the file
                    bw.Seek(0, System.IO.SeekOrigin.Begin);

                    //	Initialize the data to be certain it is written to disk
                    bw.Write(newValue);
                    //put in a file version to make it easier to change the cfg files down the road
                    bw.Write(CFG_FILE_VERSION);

                    // From here on, the section order and field types form the file layout.
                    // Anything reading the file must take them in exactly this order, so new
                    // fields belong at the end.
                    this.m_RFConfig.Write(bw);

                    m_AuxCoolParams.Write(bw);

                    this.m_SPDConfig.Write(bw);

                    this.m_PwrFail.Write(bw);

                    this.m_SeParams.Write(bw);


                    this.m_DRC.Write(bw);

                    this.m_AOutCalData.Write(bw);

                    m_CompIO.Write(bw);

                    m_HumRange.Write(bw);
                    m_ThermotrimmerConfig.Write(bw);

                    m_NetworkCfg.Write(bw);

                    bw.Write(m_nSerialNum);
                    bw.Write(m_AtmPress);
                    bw.Write(m_nProgramDeviations);
                    bw.Write(m_chTempChar);
                    // Enums are stored as int and strings are stored with BinaryWriter's length
                    // prefix, so their sizes vary with content.
                    bw.Write((int)this.m_AccessLevel);
                    bw.Write(m_fHighTempOpLim);
                    bw.Write(m_nLightAutoOff);
                    bw.Write(m_bNeedStopConfirmation);
                    bw.Write(m_bUseMultipleParamGroups);
                    bw.Write(m_CpsrDemandConfig);
                    bw.Write(m_HSTripDelay);
                    bw.Write(m_CircDemandConfig);
                    bw.Write((int)this.m_ChamberModel);
                    bw.Write(m_strTBusPort);
                    bw.Write(m_strIOPort);

                    //Write Control Parameter Setups 
                    for (int i = 0; i < 24; i++)
                    {
                        this.m_CtrlParamSetup[i].Write(bw);

                    }

                    //Write the ProcAlarms
                    for (int j = 0; j < 36; j++)
                    {
                        this.m_ProcessAlarms[j].Write(bw);
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        this.m_RefrigTempLimits[i].Write(bw);
                    }

                    for (int i = 0; i < 12; i++)
                    {
                        this.m_PVCalTable[i].Write(bw);
                    }

                    for (int l = 0; l < 4; l++)
                    {
                        m_SavedCtlParams[l].Write(bw);
                    }

                    for (int i = 0; i < 24; i++)
                    {
                        bw.Write(m_SavedOutputs[i]);
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        bw.Write((int)m_nCmdCompat[i]);
                    }

                    for (int i = 0; i < 6; i++)
                    {
                        bw.Write(this.m_Passwords[i]);
                    }

                    for (int i = 0; i < 10; i++)
                    {
                        bw.Write(this.m_strProgramSlots[i]);
                    }

                    for (int i = 0; i < 25; i++)
                    {
                        bw.Write(this.m_strTestSlots[i]);
                    }

                    for (int i = 0; i < RTD_FILE_VERSION; i++)
                    {
                        this.m_AuxConfig[i].Write(bw);
                    }
                    // write the port module data
                    for (int i = 0; i < 8; i++)
                    {
                        this.m_PLCConfig[i].Write(bw);
                    }

                    //Write the AI Configs
                    for (int i = 0; i < 48; i++)
                    {
                        this.m_AIConfig[i].Write(bw);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        this.m_AOutConfig[i].Write(bw);
                    }


                    //Write TransSolInfo for each channel 0-11
                    for (int i = 0; i < 12; i++)
                    {
                        m_SolInfo[i].Write(bw);
                    }

                    for (int i = 0; i < RTD_FILE_VERSION; i++)
                    {
                        this.m_SysEvents[i].Write(bw);
                    }


                    //Write the service messages
                    for (int i = 0; i < 8; i++)
                    {
                        this.m_ServiceMessage[i].Write(bw);
                    }


                    //Write the digital output (transfomer and analog 
                    //output control panels) information for each CM
                    for (int k = 0; k < 4; k++)
                    {
                        for (int j = 0; j < 24; j++)
                        {
                            bw.Write(this.m_strDigOutputInfo[k][j]);
                        }
                    }

                    //Write the DI Config for each CM
                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 6; j++)
                        {
                            this.m_DIConfig[i][j].Write(bw);
                        }
                    }

                    // Write the xdcr setups per CM
                    for (int i = 0; i < 4; ++i)
                    {
                        for (int j = 0; j < 8; ++j)
                        {
                            m_XdcrConfig[i][j].Write(bw);
                        }
                    }

                    // Dates are stored as their Ticks count (a long), so they keep full precision
                    // but not their DateTimeKind.
                    bw.Write(this.m_LastInputCalDate.Ticks);
                    bw.Write(this.m_LastOutputCalDate.Ticks);

                    bw.Write(this.m_ShipDate.Ticks);

                    bw.Write(this.m_BacklightTimeout);

                    bw.Write(this.m_bRS232);
                    bw.Write(this.m_bRS485);
                    bw.Write(this.m_bGPIB);

                    for (int i = 0; i < 4; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            this.m_TransDIConfig[i][j].Write(bw);
                        }
                    }

                    // Only the first four bytes, one per CM, of the digital-input polarity array
                    // are saved.
                    bw.Write(this.m_DITransLogic, 0, 4);

                    bw.Write(this.m_strNetDescription);
                    bw.Write(this.m_bWebServerDisabled);
                    bw.Write(this.m_bCMCompIODisabled);
                    bw.Write(this.m_bTCPCompIODisabled);
                    
                    bw.Write((int)this.m_Language);
                    this.m_HUDOptions.Write(bw);

                    bw.Write(m_bFastBoot);

                    //Write valid data ID code
                    newValue = 0;

                    //Seek to beginning of the file
                    bw.Seek(0, System.IO.SeekOrigin.Begin);

                    //	Write the valid data id ID code at the beginning
                    bw.Write(newValue);

                    bw.Close();

                }
            }

            catch (System.Exception)
            {
                returnValue = false;
            }

            return returnValue;

		}

        /// <summary>
        /// Handles the loading of configuration
        /// </summary>
        /// <returns></returns>
        public bool LoadConfig()
        {
            bool returnValue = true;
            uint newValue = 0;

            // Find out if there is valid data in first file
            try
            {
                using (FileStream fs = new FileStream(m_strDataRoot + m_strConfigFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    fs.Seek(0, System.IO.SeekOrigin.Begin);

                    using (BinaryReader br = new System.IO.BinaryReader(fs))
                    {
                        newValue = br.ReadUInt32();
                    }
                }
            }
            catch (System.Exception e)
            {
                GarsaRex.MsgBox.Show(e.ToString());
                LoadDefaults (DISPLAY_DEFS.SCHAMBER);
                SaveConfig();
                returnValue = false;
            }

            if (returnValue == true)
            {
                if (newValue == 0)
                {
                    CfgFromDisk (m_strConfigFile);
                }
                else
                {
                    CfgFromDisk (m_strConfigFile2);
                }
            }
            return returnValue;
        }
        #endregion

    }
}
