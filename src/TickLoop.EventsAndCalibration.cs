/*
 * Runs the periodic parts of the tick loop: hour-style counters, service message checks, solenoid
 * pulse counting, system event and PLC event evaluation, high side relay configuration correction,
 * and the analog input and output calibration steps. The routines keep no data of their own beyond
 * a few step and index fields. They read and write shared settings and status on m_JalreRo, and
 * card I/O, presence flags and request flags on m_TBus. Request handlers such as AOInitCal,
 * CalibrateAO and CancelCalibration clear their own m_TBus request flag when done, so each request
 * is carried out once. PLC events can take system events as sources and system events can take PLC
 * events as sources, so the order these routines run in decides which values each one sees.
 */
using System;

public partial class TickLoop
{
/*
 * Method UpdateTimer
 * Increment a tick counter until it reaches 240.  Then reset it and
 * increment the timer counter.
 *
 * Arguments:
 *   status		relay status
 *   tick    	tick count
 *   timer      	timer count
 *
 * Returns: none
 */
    private void UpdateTimer(bool status, ref uint tick, ref uint timer)
    {
        // Nothing advances while the status is false, so both counters hold their values until it
        // turns true again.
        if (status != true)
            return;

    	// Example: tick at 239 becomes 240, reaches the limit, is reset to 0 and timer goes up by
    	// one; 240 counted calls make one timer step.
    	if((++tick) >= 240)
    	{
            tick = 0;

            ++timer;
        }
    }

/*
 * Method CheckSrvMessage
 * If the chamber is running, then update the RT for all service messages.  Check
 * Calendar, time, and Digital input messages for completion.  Decrement the 24
 * hour counters.
 *
 * Arguments:
 *	none
 *
 * Returns: none
 */
    private void CheckSrvMessage()
    {
    	bool runstatus = false;
    	int i;
    	byte cm;
    	int input;
    	DateTime nowtime;
    	JalreRo.SRV_MSG_TYPES type;
    	JalreRo.SRV_MSG_SYSTEMS system;

    	// update all of the services messages
    	for(i = 0; i < 8; ++i)
    	{
            // Eight service message slots are checked on each call, and slot i raises error SRV0 +
            // i, so the error number identifies the slot.
            type = m_JalreRo.m_ServiceMessage[i].type;
            system = m_JalreRo.m_ServiceMessage[i].system;

            switch(type)
            {
                case JalreRo.SRV_MSG_TYPES.UNUSED:
                    break;

                case JalreRo.SRV_MSG_TYPES.CALENDAR:
                    DateTime srvtime = m_JalreRo.m_ServiceMessage[i].date;
                    nowtime = DateTime.Now;
                    // The due date alone is not enough: a nonzero 24 hour timer for this slot
                    // suppresses the error so it is not raised again on every call once the date
                    // has passed.
                    if(nowtime >= srvtime && m_JalreRo.m_i24HrSrvTimer[i] == 0)
                    {
                        m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.SRV0 + i);
                        m_JalreRo.m_i24HrSrvTimer[i] = 24;  // set a 24 hour timer
                    }
                    break;

                case JalreRo.SRV_MSG_TYPES.DIGITAL_INPUT:
                    cm = m_JalreRo.m_ServiceMessage[i].cm;
                    // The stored input number is 1-based and is converted to the 0-based index
                    // that ActiveInput takes.
                    input = m_JalreRo.m_ServiceMessage[i].input - 1;
                    // A zero timer means the slot is armed: the error is raised once when the
                    // input goes active, and the timer then blocks repeats.
                    if(m_JalreRo.m_i24HrSrvTimer[i] == 0)
                    {
                        if(m_JalreRo.ActiveInput(cm, (byte)input))
                        {
                            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.SRV0 + i);    // set a service message
                            m_JalreRo.m_i24HrSrvTimer[i] = 24;  // set a 24 hour timer
                        }
                    }
                    else
                    {
                        // Clearing the timer as soon as the input goes inactive re-arms the slot,
                        // so the next activation raises the message again.
                        if(!m_JalreRo.ActiveInput(cm, (byte)input))
                            m_JalreRo.m_i24HrSrvTimer[i] = 0;   // clear the 24 hour timer
                    }
                    break;

                case JalreRo.SRV_MSG_TYPES.DIGITAL_OUTPUT:
                    cm = m_JalreRo.m_ServiceMessage[i].cm;
                    input = m_JalreRo.m_ServiceMessage[i].input - 1;
                    // Same arm, raise and re-arm cycle as the digital input case, driven by the
                    // state of a digital output instead.
                    if(m_JalreRo.m_i24HrSrvTimer[i] == 0)
                    {
                        if(m_JalreRo.IsOutputOn(cm, (byte)input))
                        {
                            m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.SRV0 + i);    // set a service message
                            m_JalreRo.m_i24HrSrvTimer[i] = 24;  // set a 24 hour timer
                        }
                    }
                    else
                    {
                        if(!m_JalreRo.IsOutputOn(cm, (byte)input))
                            m_JalreRo.m_i24HrSrvTimer[i] = 0;   // clear the 24 hour timer
                    }
                    break;

                case JalreRo.SRV_MSG_TYPES.RUN_TIME:
                    // The selected system decides whether run time accrues for this slot on this
                    // call.
                    switch(system)
                    {
                        case JalreRo.SRV_MSG_SYSTEMS.CHAMBER:
                            runstatus = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1);
                            break;

                        case JalreRo.SRV_MSG_SYSTEMS.REFRIG:
                            // Add in High Side Compressor runtime.
                            runstatus = (HS_CPSR_OFF(0) == false);
                            break;

                        case JalreRo.SRV_MSG_SYSTEMS.HUMIDITY:
                            runstatus = m_JalreRo.RFG_HUMCOOL(0);
                            break;

                        case JalreRo.SRV_MSG_SYSTEMS.CHAN1:
                        case JalreRo.SRV_MSG_SYSTEMS.CHAN2:
                        case JalreRo.SRV_MSG_SYSTEMS.CHAN3:
                        case JalreRo.SRV_MSG_SYSTEMS.CHAN4:
                            // CHAN1 to CHAN4 sit three above the SYSENABLE value of the channel
                            // they stand for.
                            runstatus = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE) ((uint) system) - 3);
                            break;
                    }
                    // Run time is counted only while the chosen system is running, one count per
                    // call.
                    if(runstatus == true)
                    {
                        // Example: after 3600 counted calls the counter rolls over to 0, and only
                        // on that rollover are the 24 hour timer and the time left for this slot
                        // updated.
                        if((++m_JalreRo.m_ServiceRTMin[i]) >= 60 * 60)
                        {
                            m_JalreRo.m_ServiceRTMin[i] = 0;

                            // The timer is decremented before the check below, so a timer at 1
                            // reaches 0 and can raise the message again on the same rollover.
                            if(m_JalreRo.m_i24HrSrvTimer[i] > 0)
                                m_JalreRo.m_i24HrSrvTimer[i]--;     // decrement the 24 hour service timer

                            // Once the time left is used up, the message repeats each time the 24
                            // hour timer runs out. Example: with time left at 0 and the timer just
                            // set to 24, the message is raised again 24 rollovers later.
                            if(m_JalreRo.m_SrvMsgTimeLeft[i] == 0 && m_JalreRo.m_i24HrSrvTimer[i] == 0)
                            {
                                m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.SRV0 + i);    // set a service message
                                m_JalreRo.m_i24HrSrvTimer[i] = 24;  // set a 24 hour timer
                            }
                            else if(m_JalreRo.m_SrvMsgTimeLeft[i] > 0)
                            {
                                // Example: with time left at 2, the first rollover leaves 1 and
                                // the second reaches 0, raising the message and starting the 24
                                // hour timer.
                                if((--m_JalreRo.m_SrvMsgTimeLeft[i]) == 0)
                                {
                                    m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.SRV0 + i);    // set a service message
                                    m_JalreRo.m_i24HrSrvTimer[i] = 24;  // set a 24 hour timer
                                }
                            }
                        }
                    }
                    break;
            }
        }
    }

/*
 * Method UpdatePulseCounts
 * Each pulse count interval, check the next solenoid (loaded or not) and add the
 * estimated time proportional data from the drivers adder.
 *
 * Arguments:
 *	none
 *
 * Returns: none
 */
    private void UpdatePulseCounts()
    {
    	// Starting at zero means nothing is added to the count when the card is not running,
    	// because the counter read below is skipped.
    	byte adder = 0;

        // After the timer is reset to 19 it counts down on later calls, so one solenoid is handled
        // every 19 calls and the 12 solenoids take 228 calls for a full cycle.
        if(--m_JalreRo.m_PulseCountTimer <= 0)
        {
        	m_JalreRo.m_PulseCountTimer = 19;

            // A solenoid with output 0 is skipped, but the index still moves on so the cycle keeps
            // its pace.
            if(m_JalreRo.m_SolInfo[m_iSol].output != 0)
            {
            	// if the card is running, then get the count.  Otherwise, add nothing
            	if(m_TBus.m_bCM[m_JalreRo.m_SolInfo[m_iSol].cm])
            		m_TBus.GetTimePropOutputCounter(m_JalreRo.m_SolInfo[m_iSol].cm, m_JalreRo.m_SolInfo[m_iSol].output, ref adder);

                // The counter value read from the card is added to the running count kept for this
                // solenoid.
                uint UpdatedPropOutCount = (uint)adder + m_JalreRo.m_SolInfo[m_iSol].count;
            	m_JalreRo.m_SolInfo[m_iSol].count = UpdatedPropOutCount;

            	// if the limit is set, then send a warning that the relay counter has exceeded the limits
                if(m_JalreRo.m_SolInfo[m_iSol].limit <= m_JalreRo.m_SolInfo[m_iSol].count && 
                    m_JalreRo.m_SolInfo[m_iSol].limit != 0 && m_JalreRo.m_bCheckSolenoidLimits[m_iSol] == true)
                {
                    // The warning is raised only when a nonzero limit is reached and checking is
                    // still enabled for this solenoid. A limit of 0 turns the check off.
                    m_JalreRo.SetMonitorWarning(30);
                    m_JalreRo.SetError(JalreRo.SYSTEM_ERRORS.WARN_PULSE_COUNTS);
                    // Turning checking off here means the warning is raised once per solenoid, not
                    // on every later visit, until the flag is set true again.
                    m_JalreRo.m_bCheckSolenoidLimits[m_iSol] = false;
                }
            }

        	// The solenoid index wraps from 11 back to 0.
        	if(++m_iSol == 12)
        		m_iSol = 0;
        }
    }

/*
 * Method CheckSysEvents
 * Check an enabled system event to see if it met its criteria.
 *
 * Arguments:
 *	none
 *
 * Returns: none
 */
    private void CheckSysEvents()
    {
    	byte variable;

    	// Fourteen system events are checked in turn.
    	for(byte i = 0; i < 14; i++)
    	{
    		// The variable code picks a handler and an index relative to its range. Example: code
    		// 15 falls in 13 to 36 and checks monitor 2. Code 0 and codes above 57 turn the event
    		// off.
    		variable = m_JalreRo.GetSEChan(i);
    		if(variable >= 1 && variable <= 12)
                CheckPVSystemEvent(i, (byte)(variable - 1));
    		else if(variable >= 13 && variable <= 36)
                CheckMONSystemEvent(i, (byte)(variable - 13));
    		else if(variable >= 37 && variable <= 52)
                CheckRFGSystemEvent(i, variable - 37);
    		else if(variable == 53)
                CheckDISystemEvent(i);
    		else if(variable >= 54 && variable <= 56)
                CheckOPSystemEvent(i, variable - 54);
    		else if(variable == 57)
                CheckPLCSystemEvent(i);
    		else
                m_JalreRo.SetSysEventOn(i, false);
    	}
    }

    private void CheckPVSystemEvent(int evt, byte ch)
    {
        bool result = false;
        bool Blimit;
        float val = 0.0f;
        byte cm;
        byte input;

        // A process value event is off whenever the loop is not running or its channel is not
        // enabled, whatever its limits are.
        if(!m_JalreRo.IsRunning() || !m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE)ch))
        {
            m_JalreRo.SetSysEventOn(evt, false);
            return;
        }

        cm = m_JalreRo.GetAISourceCM(ch);
        input = m_JalreRo.GetAISourceInput(ch);

        // Variable 0 is the process value, 1 the setpoint, 2 the display throttle, 3 the deviation
        // PV minus SP, and 4 the humidity ratio. Any other value leaves val at 0.
        switch(m_JalreRo.m_SysEvents[evt].variable)
        {
            case 0:
                val = m_JalreRo.GetPV(ch);
                break;
            case 1:
                val = m_JalreRo.GetSP(ch);
                break;
            case 2:
                val = m_JalreRo.GetDisplayThrottle(ch);
                break;
            case 3:
                val = m_JalreRo.GetPV(ch) - m_JalreRo.GetSP(ch);
                break;
            case 4:
                val = m_JalreRo.GetHumRatPV(ch);
                break;
        }

        switch(m_JalreRo.m_SysEvents[evt].logic)
        {
            // Logic 0 is an inclusive window: on while lowlim <= val <= highlim.
            case 0:
                result = (val >= m_JalreRo.m_SysEvents[evt].lowlim && val <= m_JalreRo.m_SysEvents[evt].highlim);
                break;

            case 1:
                // Logic 1 is hysteresis. An event that is off compares against highlim and one
                // that is on compares against lowlim. Example: low 10 and high 20 turn on above 20
                // and off at 10 or below. With low greater than high, Blimit inverts both tests,
                // so the event turns on at or below highlim and off above lowlim.
                Blimit = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim); 
                result = (m_JalreRo.IsSysEventOn((uint) evt) ? (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].lowlim)) : (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].highlim)));
                break;

            case 2:
                // Logic 2 is a timed cycle of length lowlim. The counter grows by 0.008333 per
                // call, about 1.0 per 120 calls, and restarts at 0 once it passes lowlim.
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) > m_JalreRo.m_SysEvents[evt].lowlim)
                    m_JalreRo.m_sePeriodCounter[evt] = 0;

                // The on part of the cycle is highlim / MAXTHROTTLE of it. Example: lowlim 10 and
                // highlim at half of MAXTHROTTLE give on for counter values up to 5 and off from 5
                // to 10.
                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim / MAXTHROTTLE);
                break;

            case 3:
                // Logic 3 is an on/off cycle of length lowlim + highlim that restarts when the
                // counter reaches the sum.
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))
                    m_JalreRo.m_sePeriodCounter[evt] = 0;

                // Example: low 2 and high 3 give on while the counter is 3 or less and off from 3
                // to 5, then the cycle restarts. Any other logic value leaves the event off.
                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim);
                break;
        }
        m_JalreRo.SetSysEventOn(evt, result);
    }

    private void CheckMONSystemEvent(int evt, byte mon)
    {
        bool result = false;
        bool Blimit;
        byte cm;
        byte input;

        // Monitor events need only a running loop; there is no enable check per monitor.
        if(!m_JalreRo.IsRunning())
        {
            m_JalreRo.SetSysEventOn(evt, false);

            return;
        }

        // Monitor numbers sit 12 above the process value channels in the analog source lookups.
        cm = m_JalreRo.GetAISourceCM((byte)(mon + 12));
        input = m_JalreRo.GetAISourceInput((byte)(mon + 12));

        float val = m_JalreRo.GetMON(mon);

        // The four logic modes work exactly as in CheckPVSystemEvent, including the shared period
        // counter per event.
        switch(m_JalreRo.m_SysEvents[evt].logic)
        {
            case 0:
                result = (val >= m_JalreRo.m_SysEvents[evt].lowlim && val <= m_JalreRo.m_SysEvents[evt].highlim);
                break;

            case 1:
                Blimit = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim); 
                result = (m_JalreRo.IsSysEventOn((uint) evt) ? (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].lowlim)) : (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].highlim)));
                break;

            case 2:
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) > m_JalreRo.m_SysEvents[evt].lowlim)
                    m_JalreRo.m_sePeriodCounter[evt] = 0.0f;

                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim / MAXTHROTTLE);
                break;

            case 3:
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))
                    m_JalreRo.m_sePeriodCounter[evt] = 0.0f;

                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim);
                break;
        }
        m_JalreRo.SetSysEventOn(evt, result);
    }

    private void CheckRFGSystemEvent(int evt, int index)
    {
        byte refrig;
        bool result = false;
        bool Blimit;
        float val = 0.0f;

        if(!m_JalreRo.IsRunning())
        {
            m_JalreRo.SetSysEventOn(evt, false);
            return;
        }

        // Each refrigeration system has four pressures. Example: index 6 gives refrig 1 and, since
        // 6 is in the third group of cases, its low side suction pressure.
        refrig = (byte)(index / 4);

        switch(index)
        {
            case 0:
            case 4:
            case 8:
            case 12:
                val = m_JalreRo.GetHSSuctPress(refrig);
                break;
            case 1:
            case 5:
            case 9:
            case 13:
                val = m_JalreRo.GetHSDischPress(refrig);
                break;
            case 2:
            case 6:
            case 10:
            case 14:
                val = m_JalreRo.GetLSSuctPress(refrig);
                break;
            case 3:
            case 7:
            case 11:
            case 15:
                val = m_JalreRo.GetLSDischPress(refrig);
                break;
        }
        // Same four logic modes as the process value and monitor events.
        switch(m_JalreRo.m_SysEvents[evt].logic)
        {
            case 0:
                result = (val >= m_JalreRo.m_SysEvents[evt].lowlim && val <= m_JalreRo.m_SysEvents[evt].highlim);
                break;

            case 1:
                Blimit = (m_JalreRo.m_SysEvents[evt].lowlim > m_JalreRo.m_SysEvents[evt].highlim); 
                result = (m_JalreRo.IsSysEventOn((uint) evt) ? (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].lowlim)) : (Blimit ^ (val > m_JalreRo.m_SysEvents[evt].highlim)));
                break;

            case 2:
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) > m_JalreRo.m_SysEvents[evt].lowlim)
                    m_JalreRo.m_sePeriodCounter[evt] = 0;

                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim * m_JalreRo.m_SysEvents[evt].lowlim / MAXTHROTTLE);
                break;

            case 3:
                if((m_JalreRo.m_sePeriodCounter[evt] += 0.008333f) >= (m_JalreRo.m_SysEvents[evt].lowlim + m_JalreRo.m_SysEvents[evt].highlim))
                    m_JalreRo.m_sePeriodCounter[evt] = 0;

                result = (m_JalreRo.m_sePeriodCounter[evt] <= m_JalreRo.m_SysEvents[evt].highlim);
                break;
        }

        m_JalreRo.SetSysEventOn(evt, result);
    }

    private void CheckPLCSystemEvent(int evt)
    {
        bool result;
        byte index;

        // highlim carries a 1-based PLC event number, converted here to the 0-based index into the
        // eight PLC event states.
        index = (byte)(m_JalreRo.m_SysEvents[evt].highlim - 1);

        // An index above 7 reports the event as off.
        if(index < 0 || index > 7)
            result = false;
        else
            result = m_JalreRo.m_PLCEventStatus[index];

        m_JalreRo.SetSysEventOn(evt, result);
    }

    private void CheckDISystemEvent(int evt)
    {
        bool result;

        // lowlim holds the card module number and highlim the 1-based digital input number. Only
        // modules 0 to 3 with inputs 1 to 6 are read; anything else reports off.
        byte cm = (byte) m_JalreRo.m_SysEvents[evt].lowlim;
        byte input = (byte) (m_JalreRo.m_SysEvents[evt].highlim - 1);

        if(cm >= 0 && cm <= 3 && input >= 0 && input <= 5)
            result = m_JalreRo.ActiveInput(cm, input);
        else
            result = false;

        m_JalreRo.SetSysEventOn(evt, result);
    }

    private void CheckOPSystemEvent(int evt, int index)
    {
        bool result = false;

        // Index 0 follows the CH1 enable, 1 is its inverse, and 2 is on while the run mode is HM
        // or HP. Unlike the other handlers, these events are not forced off when the loop is not
        // running.
        switch(index)
        {
            case 0:     // powerup
                result = m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1);
                break;

            case 1:     // shutdown
                result = (!m_JalreRo.IsSysEnabled(JalreRo.SYSENABLE.CH1));
                break;

            case 2:     // defrost
                result = (m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HM || m_JalreRo.GetRunMode() == JalreRo.RUNMODE.HP);
                break;
        }
        m_JalreRo.SetSysEventOn(evt, result);
    }

/*
 * Method FixHSRelayConfig
 *
 * sets a legacy high side relay configuration to the correct setting for the
 * version of comm card primary in the system.
 *
 * Arguments:
 *      cm  Card module index
 *
 * Returns: nothing
 */
    private void FixHSRelayConfig(byte cm)
    {
        // The high side compressor relay number is 1-based and 0 means no relay is configured, so
        // nothing is changed in that case.
        byte hsRelay = m_JalreRo.m_RFConfig.hscpsr[cm];

        // Do we even think it's configured?
        if(hsRelay != 0)
        {
            // Old comm card with mis-matched relay values?
            if(m_TBus.m_nCMVersion[cm] < MIN_HS_CPSR_TIMEOUT_VRSN)
            {
                // The configuration word chosen depends on whether the card's firmware version is
                // below MIN_HS_CPSR_TIMEOUT_VRSN and on the module. Only modules 0 and 1 are
                // handled.
                if(cm == 0)
                {
                    if(m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] != 0x08008000)
                    {
                        m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] = 0x08008000;
						// The configuration is written and the send flag raised only when the
						// stored word differs, so a correct configuration causes no traffic.
						m_TBus.m_bSendDigitalOut = true;
                        return;
                    }
                }
                // 2nd compressor supported?
                else if(cm == 1)
                {
                    if(m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] != 0x08004000)
                    {
                        m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] = 0x08004000;
						m_TBus.m_bSendDigitalOut = true;
                        return;
                    }
                }
            }
            else
            {
                // For cards at or above the minimum version, modules 0 and 1 use the same
                // configuration word.
                if(cm == 0)
                {
                    if(m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] != 0x20800078)
                    {
                        m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] = 0x20800078;
						m_TBus.m_bSendDigitalOut = true;
                        return;
                    }
                }
                // 2nd compressor supported?
                else if(cm == 1)
                {
                    if(m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] != 0x20800078)
                    {
                        m_JalreRo.m_nDigOutConfig[cm][hsRelay-1] = 0x20800078;
						m_TBus.m_bSendDigitalOut = true;
                        return;
                    }
                }
            }
        }
    }

    private void UpdatePLCEvents()
    {
        bool Bresult = false;
        bool B1, B2;

        // Eight PLC events are updated in order, each combining two sources.
        for(byte evt = 0; evt < 8; evt++)
        {
            // don't leave the PLC event on if either source is none
            if(m_JalreRo.GetPLCType(evt, 0) == (uint) JalreRo.PLC_SOURCES.NONE ||
                m_JalreRo.GetPLCType(evt, 1) == (uint) JalreRo.PLC_SOURCES.NONE)
            {
                // An event with either source set to NONE is forced off without reading the other
                // source.
                m_JalreRo.SetPLCEventStatus(evt, false);
            }
            else
            {
                B1 = GetPLCEventSourceStatus(evt, 0); 
                B2 = GetPLCEventSourceStatus(evt, 1); 
                // A boolean setting of 0 combines the two sources with AND; any other value uses
                // OR.
                if(m_JalreRo.GetPLCBoolean(evt) == 0)
                    Bresult = (B1 && B2);
                else
                    Bresult = (B1 || B2);

                m_JalreRo.SetPLCEventStatus(evt, Bresult);
            }
        }
    }

    private bool GetPLCEventSourceStatus(byte evt, byte source)
    {
        bool result = false;
        // Returns the state of one of the two sources of a PLC event, inverted when its logic
        // setting is nonzero.
        int type = (int) m_JalreRo.GetPLCType(evt, source);


        if(type == (int) JalreRo.PLC_SOURCES.NONE)
            return false;

        switch(type)
        {
            case (int) JalreRo.PLC_SOURCES.DI:
                // The digital input number is passed as stored, while the relay, channel, system
                // event, PLC event and aux numbers below are 1-based and have one subtracted.
                result = m_JalreRo.ActiveInput((byte) m_JalreRo.GetPLCCM(evt, source), (byte) m_JalreRo.GetPLCNum(evt, source));
                break;

            case (int) JalreRo.PLC_SOURCES.RELAY:
                result = m_JalreRo.IsOutputOn((byte) m_JalreRo.GetPLCCM(evt, source), (byte) (m_JalreRo.GetPLCNum(evt, source) - 1));
                break;

            case (int) JalreRo.PLC_SOURCES.CHAN:
                // A channel source follows the enable state of the SYSENABLE entry at that 0-based
                // number.
                result = m_JalreRo.IsSysEnabled((JalreRo.SYSENABLE) (m_JalreRo.GetPLCNum(evt, source) - 1));
                break;

            case (int) JalreRo.PLC_SOURCES.SYSEVENT:
                result = m_JalreRo.IsSysEventOn((uint) (m_JalreRo.GetPLCNum(evt, source) - 1));
                break;

            case (int) JalreRo.PLC_SOURCES.PLCEVENT:
                result = m_JalreRo.IsPLCEventOn((byte) (m_JalreRo.GetPLCNum(evt, source) - 1));
                break;

            case (int) JalreRo.PLC_SOURCES.AUX:
                result = m_JalreRo.IsAuxEnabled((byte) (m_JalreRo.GetPLCNum(evt, source) - 1));
                break;

        }

        // inverting the result, so the event is on when the source is NOT on
        if(m_JalreRo.GetPLCLogic(evt, source) != 0)
            result = !result;

        // A source type matched by no case leaves result false, which becomes true if the logic
        // setting inverts it.
        return result;
    }

/*
 * Method AOInitCal
 * Initialize the analog output calibration.
 *
 * Arguments:
 *   none
 *
 * Returns: none
 */
    private void AOInitCal()
    {
        // The data value picks the action: 255 and 85 only set the card's calibration status, and
        // any other value runs the converter calibration first and then clears the status.
        if(m_JalreRo.m_AOutCalData.data == 255)
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        else if(m_JalreRo.m_AOutCalData.data == 85)
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 255);
        else
        {
            m_TBus.CalibrateVFConverter(m_JalreRo.m_AOutCalData.cm);
            m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        }
        // Clearing the request flag makes this a single action per request.
        m_TBus.m_bSendAOInitCal = false;
    }

/*
 * Method ConvertChannelData
 * Put the first parser in a particular mode to send off the data.
 *
 * Arguments:
 *   none
 *
 * Returns: none
 */
    private void ConvertChannelData()
    {
    	// return if the flag has been sent to the Parser, but the parser has not cleared it yet
    	if(m_iConvertChanRunning == false && m_TBus.m_bSendConversion == 0 || m_iConvertChanRunning == true && m_TBus.m_bSendConversion != 0)
    		return;

    	// Past the guard, either a new conversion request arrived while idle or the request was
    	// cleared while running. Bit value 1 is checked before bit value 16, so it wins when both
    	// are set.
    	if((m_TBus.m_bSendConversion&1) == 1)
    	{
            for(byte i = 0; i < 4; i++)
            {
                if(m_TBus.m_bCM[i] == false)
                    continue;
                // Only cards flagged present in m_bCM are put into this mode.
                m_TBus.SetCalibrationStatus(i, 255, 0);
            }
    		// Marking the conversion running stops the guard from acting again until the request
    		// flag goes back to 0.
    		m_iConvertChanRunning = true;
    	}
    	else if((m_TBus.m_bSendConversion&16) == 16)
    	{
            for(byte i = 0; i < 4; i++)
            {
                if(m_TBus.m_bCM[i] == false)
                    continue;
                m_TBus.SetCalibrationStatus(i, 0, 255);
            }
    		m_iConvertChanRunning = true;
    	}
    	else if(m_TBus.m_bSendConversion == 0)
    	{
            // This branch is reached only while a conversion is running, because the guard returns
            // when the flag is 0 and nothing is running.
            for(byte i = 0; i < 4; i++)
            {
                if(m_TBus.m_bCM[i] == false)
                    continue;
                m_TBus.SetCalibrationStatus(i, 0, 0);
            }
    		// A nonzero flag with neither bit set matches no branch and leaves the running state
    		// unchanged, so the guard lets it through again on the next call.
    		m_iConvertChanRunning = false;
    	}
    }
/*
 * Method CalibrateAI
 * Calibrate the TC or analog input.
 *
 * Arguments:
 *   none
 *
 * Returns:
 *
 *  0 - Failed
 *  1 - Passed
 */
    private bool CalibrateAI()
    {
    	// Each failed card call adds one error, and the step passes only if there are none.
    	int error = 0;
    	int counts;
    	bool result = false;

        // Set inputs to their calibration mode
        if(m_JalreRo.m_CalData.index == 1)
        {
            // Step 1 puts each present card that has thermocouple or analog input calibration
            // flagged into calibration mode.
            for(byte cm = 0; cm < 4; cm++)
            {
                if(m_TBus.m_bCM[cm] == false)
                    continue;
                if(m_JalreRo.m_CalData.tc_cal[cm] != 0 || m_JalreRo.m_CalData.ain_cal[cm] != 0)
                {
                    if(m_JalreRo.m_CalData.type != JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
                    {
                        // Any type other than analog input sets the thermocouple calibration
                        // status and then starts the TC/RTD calibration with the fixed arguments
                        // 85 and 0.
                        if(m_TBus.SetCalibrationStatus(cm, (byte) m_JalreRo.m_CalData.tc_cal[cm], 0) == false)
                            error++;
                        if(m_TBus.CalibrateTC_RTD(cm, 85, 0.0f) == false)
                            error++;
                    }
                    else
                    {
                        if(m_TBus.SetCalibrationStatus(cm, 0, m_JalreRo.m_CalData.ain_cal[cm]) == false)
                            error++;
                    }
                }
            }
        }

        // Calibrate the A/D inputs to the high end
        if(m_JalreRo.m_CalData.index == 2)
        {
            // Step 2 calibrates the high end. Thermocouples use the temperature from the
            // calibration data, while RTDs use a fixed reference value.
            if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
            {
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.tc_cal[cm] == 0)
                        continue;

                    // Only present cards with a nonzero thermocouple calibration entry are
                    // calibrated.
                    if(m_TBus.CalibrateTC_RTD(cm, 0, m_JalreRo.m_CalData.temp) == false)
                        error++;
                }
            }
            else if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                // counts is reset per step and shared by reference across all modules in the
                // loop.
                counts = 0;
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.ain_cal[cm] == 0)
                        continue;

                    if(m_TBus.CalibrateAnalogIn(cm, 0, ref counts) == false)
                        error++;
                }
            }
            else if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
            {
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.tc_cal[cm] == 0)
                        continue;

                    // RTD inputs are selected by the same tc_cal entries as thermocouples.
                    if(m_TBus.CalibrateTC_RTD(cm, 0, -100.626f) == false)
                        error++;
                }
            }
        }

        // calibrate the A/D inputs to the low setting
        if(m_JalreRo.m_CalData.index == 3)
        {
            if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
            {
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.tc_cal[cm] == 0)
                        continue;

                    // Step 3 calibrates the low end the same way as step 2, passing 255 instead of
                    // 0 and, for RTDs, a different fixed reference value.
                    if(m_TBus.CalibrateTC_RTD(cm, 255, m_JalreRo.m_CalData.temp) == false)
                        error++;
                }
            }
            else if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                counts = 0;
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.ain_cal[cm] == 0)
                        continue;

                    if(m_TBus.CalibrateAnalogIn(cm, 255, ref counts) == false)
                        error++;
                }
            }
            else if(m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.RTD)
            {
                for(byte cm = 0; cm < 4; cm++)
                {
                    if(m_TBus.m_bCM[cm] == false || m_JalreRo.m_CalData.tc_cal[cm] == 0)
                        continue;

                    if(m_TBus.CalibrateTC_RTD(cm, 255, 157.188f) == false)
                        error++;
                }
            }

            // Take inputs out of calibration state
            for(byte cm = 0; cm < 4; cm++)
            {
                // Leaving calibration mode is part of step 3 only, and clears the status on every
                // present card that had either kind of calibration flagged.
                if(m_TBus.m_bCM[cm] == false)
                    continue;

                if(m_JalreRo.m_CalData.tc_cal[cm] != 0 || m_JalreRo.m_CalData.ain_cal[cm] != 0)
                {
                    if(m_TBus.SetCalibrationStatus(cm, 0, 0) == false)
                        error++;
                }
            }
        }
    	// A step index outside 1 to 3 makes no calls and so reports success.
    	result = (error == 0 ? true : false);
    	m_JalreRo.m_CalData.success = result;
    	return result;
    }

/*
 * Method CalibrateAO
 * Calibrate the analog output.
 *
 * Arguments:
 *   none
 *
 * Returns: true
 */
    private bool CalibrateAO()
    {
    	// Counts failures in the current step; its result is stored in the calibration success
    	// field.
    	uint error = 0;

        if(m_iCalAOIdx == 1)
    	{
            // Each call runs one step chosen by m_iCalAOIdx. Step 1 puts the card's analog output
            // into calibration mode with the stored data value, and a card not flagged present is
            // skipped without an error.
            if(m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm])
        		if(m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, m_JalreRo.m_AOutCalData.data) == false)
        			error++;
    	}

    	if(m_iCalAOIdx == 2)
    	{
            // Step 2 sends the first calibration point with the value 0.
            if(m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm])
        		if(m_TBus.SetAnalogOutputCal(m_JalreRo.m_AOutCalData.cm, 0) == false)
        			error++;
    	}

    	if(m_iCalAOIdx == 3)
    	{
            if(m_TBus.m_bCM[m_JalreRo.m_AOutCalData.cm])
            {
                // Step 3 sends the second point with the value 255 and then takes the card out of
                // calibration mode.
                if(m_TBus.SetAnalogOutputCal(m_JalreRo.m_AOutCalData.cm, 255) == false)
                    error++;
                if(m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0) == false)
                    error++;

                // Setting the index to 0 here means the increment below leaves it at 1, so the
                // next call starts the sequence again.
                m_iCalAOIdx = 0;
            }
    	}

    	// A call made while the index is 0 performs no step and only advances it to 1.
    	++m_iCalAOIdx;
    	m_JalreRo.m_CalData.success = (error == 0 ? true : false);
        m_TBus.m_bSendAOCalData = false;
        // The event is signalled after the request flag is cleared and the success result is
        // stored, so a waiter sees the outcome of this step.
        SendAOCalDataEvent.Set();

        // The return value is always true; step failures show only in the calibration success
        // field.
        return true;
    }

/*
 * Method CancelCalibration
 * If a user is canceling the AO calibration, make sure that its cleared.
 *
 * Arguments:
 *   none
 *
 * Returns: none
 */
    private void CancelCalibration()
    {
        // Takes the analog output card named in the calibration data out of calibration mode and
        // clears the cancel request so it is handled once.
        m_TBus.SetCalibrationStatus(m_JalreRo.m_AOutCalData.cm, 0, 0);
        m_TBus.m_bSendCalCancel = false;
    }

}
