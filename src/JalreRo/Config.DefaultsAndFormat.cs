/*
 * Fills each settings group of the partial Config class with factory defaults, answers
 * thermotrimmer and compressor timing questions from stored state, and converts sensor values
 * between display text and internal numbers. Each LoadDefaults_ method overwrites one group of
 * fields in place, and only LoadDefaults_IC reads its DISPLAY_DEFS argument. The thermotrimmer
 * methods combine the runtime enable flags, GetPV(0) and the throttle of control entry 0 into an
 * on/off decision with separate on and off thresholds. Compressor status setters keep the previous
 * value, and the timeout and start-to-start counters are loaded from per-system configuration and
 * tested for zero. ParseData and the FormatData overloads mirror each other: both map a channel to
 * its analog-input slot, offset by 12 for FORMAT.MON, skip unused sensors, and convert temperature
 * only for the data types that need it.
 */
using System;
using System.Text;
using System.Windows.Forms;
using GarsaRex;
using GarsaRex.ComputerIO;
using GarsaRex.Globalization;

namespace JalreRo
{
    public partial class Config
    {
        
        //_______________________________________________ IC _________________________________________________________
        private void LoadDefaults_IC(DISPLAY_DEFS cfg)
        {
            // Only entries 4 to 7 are written here, and entries 0 to 3 keep whatever they held. A
            // cfg value outside the three listed cases leaves every entry untouched.
            switch (cfg)
            {
                // DISPLAY_DEFS.SE is the only case with a non-zero default: entry 7 becomes 95.
                case DISPLAY_DEFS.SE:
                    {
                        SetSP(4, 0);
                        SetSP(5, 0);
                        SetSP(6, 0);
                        SetSP(7, 95);
                    }
                    break;
                // SL and SCHAMBER write identical values, zeroing entries 4 through 7.
                case DISPLAY_DEFS.SL:
                    {
                        SetSP(4, 0);
                        SetSP(5, 0);
                        SetSP(6, 0);
                        SetSP(7, 0);
                    }
                    break;
                case DISPLAY_DEFS.SCHAMBER:
                    {
                        SetSP(4, 0);
                        SetSP(5, 0);
                        SetSP(6, 0);
                        SetSP(7, 0);
                    }
                    break;
            }
        }

        //_______________________________________________ SYSPARAMS __________________________________________________
        private void LoadDefaults_SYSPARAMS(DISPLAY_DEFS cfg)
        {

            // cfg is not read, so every display definition gets the same system defaults. The
            // humidity range spans 0 to 100.
            m_HumRange.lowLim = 0;    
            m_HumRange.highLim = 100;     

            m_AuxCoolParams.coolTime = 6;       
            m_AuxCoolParams.dutyCycle = 25;     
            m_AuxCoolParams.rsaTime = 0;     

            m_AtmPress = 760;

            m_PwrFail.recoveryTime = 0;
            m_PwrFail.recoveryMode = 0;                    
            m_PwrFail.pfr_enabled = 0;

            m_bASTAutoPurge = false;              

            m_SeParams.coolThrotLim = -40;         
            m_SeParams.machTimeOut = 120;            

            m_nProgramDeviations = 0;

            // The stop record is stamped with the local time at the moment defaults load, so this
            // default is not fixed and depends on when loading happens.
            m_StopCode.stopCode = STOPCODE.NONE;
            m_StopCode.stopTime = DateTime.Now;

            m_nLightAutoOff = 0;
            m_BacklightTimeout = 10;        

            m_bNeedStopConfirmation = true; 
                                                 
            // Eight alarm pairs are set. Entries 0, 2 and 3 take -87 to 191, the same range the TA
            // defaults use, and entry 1 takes 0 to 100. Entries 4 to 7 are zeroed, so low equals
            // high for them.
            m_ProcessAlarms[0].low = -87;
            m_ProcessAlarms[0].high = 191;
            m_ProcessAlarms[1].low = 0;
            m_ProcessAlarms[1].high = 100;
            m_ProcessAlarms[2].low = -87;
            m_ProcessAlarms[2].high = 191;
            m_ProcessAlarms[3].low = -87;
            m_ProcessAlarms[3].high = 191;
            m_ProcessAlarms[4].low = 0;
            m_ProcessAlarms[4].high = 0;
            m_ProcessAlarms[5].low = 0;
            m_ProcessAlarms[5].high = 0;
            m_ProcessAlarms[6].low = 0;
            m_ProcessAlarms[6].high = 0;
            m_ProcessAlarms[7].low = 0;
            m_ProcessAlarms[7].high = 0;
        }

        //___________________________________________ CTRLPARAMS _____________________________________________________
        private void LoadDefaults_CTRLPARAMS(DISPLAY_DEFS cfg)
        {

            // Group switching is off by default, but every parameter entry below is still filled.
            m_bUseMultipleParamGroups = false;         


            // Each pass fills one slot in each of four blocks of four that start at 0, 4, 8 and
            // 12, so m_CtrlParamSetup needs at least 20 entries. For i = 2, the writes land on
            // indices 2, 6, 10 and 14.
            for (int i = 0; i < 4; i++)
            {
                m_CtrlParamSetup[i].heatPBand = 8;
                m_CtrlParamSetup[i].coolPBand = 8;
                m_CtrlParamSetup[i].heatIntTime = 60;
                m_CtrlParamSetup[i].coolIntTime = 90;
                m_CtrlParamSetup[i].heatThrottleLim = 100;
                m_CtrlParamSetup[i].coolThrottleLim = -100;

                // Second block: bands of 35 and integral times of 200 in both directions, with the
                // same throttle limits as the first block.
                m_CtrlParamSetup[i + 4].heatPBand = 35;
                m_CtrlParamSetup[i + 4].coolPBand = 35;
                m_CtrlParamSetup[i + 4].heatIntTime = 200;
                m_CtrlParamSetup[i + 4].coolIntTime = 200;
                m_CtrlParamSetup[i + 4].heatThrottleLim = 100;
                m_CtrlParamSetup[i + 4].coolThrottleLim = -100;

                // Third block: band 1 and integral time 200, with the throttle limits narrowed to
                // plus or minus 10.
                m_CtrlParamSetup[i + (4 * 2)].heatPBand = 1;
                m_CtrlParamSetup[i + (4 * 2)].coolPBand = 1;
                m_CtrlParamSetup[i + (4 * 2)].heatIntTime = 200;
                m_CtrlParamSetup[i + (4 * 2)].coolIntTime = 200;
                m_CtrlParamSetup[i + (4 * 2)].heatThrottleLim = 10;
                m_CtrlParamSetup[i + (4 * 2)].coolThrottleLim = -10;

                // Fourth block is all zeros, including the throttle limits.
                m_CtrlParamSetup[i + (4 * 3)].heatPBand = 0;
                m_CtrlParamSetup[i + (4 * 3)].coolPBand = 0;
                m_CtrlParamSetup[i + (4 * 3)].heatIntTime = 0;
                m_CtrlParamSetup[i + (4 * 3)].coolIntTime = 0;
                m_CtrlParamSetup[i + (4 * 3)].heatThrottleLim = 0;
                m_CtrlParamSetup[i + (4 * 3)].coolThrottleLim = 0;
            }
            // Entries 16 to 19 lie outside the loop and receive the same values as the first
            // block: 8, 8, 60, 90, 100 and -100.
            m_CtrlParamSetup[16].heatPBand = 8;
            m_CtrlParamSetup[16].coolPBand = 8;
            m_CtrlParamSetup[16].heatIntTime = 60;
            m_CtrlParamSetup[16].coolIntTime = 90;
            m_CtrlParamSetup[16].heatThrottleLim = 100;
            m_CtrlParamSetup[16].coolThrottleLim = -100;

            m_CtrlParamSetup[17].heatPBand = 8;
            m_CtrlParamSetup[17].coolPBand = 8;
            m_CtrlParamSetup[17].heatIntTime = 60;
            m_CtrlParamSetup[17].coolIntTime = 90;
            m_CtrlParamSetup[17].heatThrottleLim = 100;
            m_CtrlParamSetup[17].coolThrottleLim = -100;

            m_CtrlParamSetup[18].heatPBand = 8;
            m_CtrlParamSetup[18].coolPBand = 8;
            m_CtrlParamSetup[18].heatIntTime = 60;
            m_CtrlParamSetup[18].coolIntTime = 90;
            m_CtrlParamSetup[18].heatThrottleLim = 100;
            m_CtrlParamSetup[18].coolThrottleLim = -100;

            m_CtrlParamSetup[19].heatPBand = 8;
            m_CtrlParamSetup[19].coolPBand = 8;
            m_CtrlParamSetup[19].heatIntTime = 60;
            m_CtrlParamSetup[19].coolIntTime = 90;
            m_CtrlParamSetup[19].heatThrottleLim = 100;
            m_CtrlParamSetup[19].coolThrottleLim = -100;
        }
        //_______________________________________________ CIO  ______________________________________________________
        private void LoadDefaults_CIO(DISPLAY_DEFS cfg)
        {
            // Defaults for the first serial link; cfg is not read.
            m_CompIO.b232Active = false;              
            m_CompIO.b232Active2 = false;             
            m_CompIO.b232Running = false;            
            m_CompIO.b232SendAck = true;                
            m_CompIO.dw232Port = 0;                  
            // Parity and stop bits use the System.IO.Ports enum types, the same types that
            // SerialPort's Parity and StopBits properties take.
            m_CompIO.bt232Parity = System.IO.Ports.Parity.None;    
            m_CompIO.bt232WordLength = 8;              
            m_CompIO.bt232StopBits = System.IO.Ports.StopBits.One; 
            m_CompIO.st232Term = TERMINATOR.LAST_INPUT;       
            m_CompIO.st232BaudRate = CIO_BAUDRATES.BAUD_19200;   

            // Network link defaults: inactive, acknowledging, port 8888. ipAddress is held as a
            // number and starts at 0.
            m_CompIO.ipActive = false;        
            m_CompIO.ipSendAck = true;          
            m_CompIO.ipRunning = false;     
            m_CompIO.ipPort = 8888;         
            m_CompIO.ipAddress = 0;             
            m_CompIO.ipTerm = TERMINATOR.LAST_INPUT;        

            // The GPIB link differs from the serial and network links in that acknowledgement
            // starts off.
            m_CompIO.gpibActive = false;          
            m_CompIO.gpibSendAck = false;           
            m_CompIO.gpibRunning = false;        
            m_CompIO.gpibAddress = 0;            
            m_CompIO.gpibEOI = false;                
            m_CompIO.gpibTerm = TERMINATOR.LAST_INPUT;      

            // The second serial link mirrors the first: 8 data bits, no parity, one stop bit and
            // 19200 baud.
            m_CompIO.b232Active2 = false;             
            m_CompIO.b232SendAck2 = true;               
            m_CompIO.b232Running2 = false;          
            m_CompIO.dw232Port2 = 0;                     
            m_CompIO.bt232Parity2 = System.IO.Ports.Parity.None;       
            m_CompIO.bt232WordLength2 = 8;                 
            m_CompIO.bt232StopBits2 = System.IO.Ports.StopBits.One;    
            m_CompIO.st232Term2 = TERMINATOR.LAST_INPUT;          
            m_CompIO.st232BaudRate2 = CIO_BAUDRATES.BAUD_19200;      
            
            m_CompIO.nAddress = 0;            
            m_CompIO.nNumdelays = 0;           
            m_CompIO.bPrefix = false;             
            m_CompIO.srqb = 0;                
            m_CompIO.srqm = 0;                
            m_CompIO.matchInt = 0;           
            m_CompIO.nCMInterface = 0;        
            m_CompIO.bUseGpibCard = false;     

            // All three command-compatibility entries start at CMDS_8800.
            m_nCmdCompat[0] = CIO_CMD_COMPAT.CMDS_8800;         
            m_nCmdCompat[1] = CIO_CMD_COMPAT.CMDS_8800;        
            m_nCmdCompat[2] = CIO_CMD_COMPAT.CMDS_8800;

            m_strNetDescription = "";             
            m_NetworkCfg.dhcp_enabled = false;            
            m_NetworkCfg.dns = "";              
            m_NetworkCfg.gateway = "";              
            // Only the subnet mask has a non-empty default. DHCP is off, and DNS and gateway are
            // blank.
            m_NetworkCfg.subnet = "255.255.255.0"; 

            // Ten program slots and 25 test slots are set to empty strings rather than left null.
            for (byte i = 0; i < 10; i++)
                m_strProgramSlots[i] = "";

            for (byte i = 0; i < 25; i++)
                m_strTestSlots[i] = "";
            
        }

        //_______________________________________________ SRV ________________________________________________________
        private void LoadDefaults_SRV(DISPLAY_DEFS cfg)
        {

            // Eight service messages get a localized base text plus a 1-based number. For i = 0
            // the text is the SERVICE_MESSAGE string followed by " #1", and for i = 7 it ends in "
            // #8". Each message is tied to CHAMBER with interval 0.
            for (int i = 0; i < 8; i++)
            {
                string s = Lang.GetString("SERVICE_MESSAGE") + " #" + (i + 1).ToString();
                m_ServiceMessage[i].message = s;
                m_ServiceMessage[i].system = (SRV_MSG_SYSTEMS)SRV_MSG_SYSTEMS.CHAMBER;
                m_ServiceMessage[i].interval = 0;
            }
        }

        //_______________________________________________ XDCR _______________________________________________________
        private void LoadDefaults_XDCR(DISPLAY_DEFS cfg)
        {

            // m_XdcrConfig is indexed as [cm][slot], with four outer entries that each need at
            // least eight inner ones. Slots 0 and 2 share type 1, limit -5, diff 10, and slots 1
            // and 3 share type 2, limit 325, diff 30. Slot 4 is type 3 with diff 60, slot 6 is
            // type 7, and slots 5 and 7 are type 3 with all else zero. Every offset is 0.
            for (int cm = 0; cm < 4; cm++)
            {
                m_XdcrConfig[cm][0].type = 1;
                m_XdcrConfig[cm][0].offset = 0;
                m_XdcrConfig[cm][0].limit = -5;
                m_XdcrConfig[cm][0].diff = 10;
                m_XdcrConfig[cm][1].type = 2;
                m_XdcrConfig[cm][1].offset = 0;
                m_XdcrConfig[cm][1].limit = 325;
                m_XdcrConfig[cm][1].diff = 30;
                m_XdcrConfig[cm][2].type = 1;
                m_XdcrConfig[cm][2].offset = 0;
                m_XdcrConfig[cm][2].limit = -5;
                m_XdcrConfig[cm][2].diff = 10;
                m_XdcrConfig[cm][3].type = 2;
                m_XdcrConfig[cm][3].offset = 0;
                m_XdcrConfig[cm][3].limit = 325;
                m_XdcrConfig[cm][3].diff = 30;
                m_XdcrConfig[cm][4].type = 3;
                m_XdcrConfig[cm][4].offset = 0;
                m_XdcrConfig[cm][4].limit = 0;
                m_XdcrConfig[cm][4].diff = 60;
                m_XdcrConfig[cm][5].type = 3;
                m_XdcrConfig[cm][5].offset = 0;
                m_XdcrConfig[cm][5].limit = 0;
                m_XdcrConfig[cm][5].diff = 0;
                m_XdcrConfig[cm][6].type = 7;
                m_XdcrConfig[cm][6].offset = 0;
                m_XdcrConfig[cm][6].limit = 0;
                m_XdcrConfig[cm][6].diff = 0;
                m_XdcrConfig[cm][7].type = 3;
                m_XdcrConfig[cm][7].offset = 0;
                m_XdcrConfig[cm][7].limit = 0;
                m_XdcrConfig[cm][7].diff = 0;
            }
        }

        //___________________________________________ DEW ___________________________________________
        // DEW parameters
        private void LoadDefaults_DRC(DISPLAY_DEFS cfg)
        {
            // Four chassis each get refrigerant R508, evap limit 30, superheat 6, pressure channel
            // 0, and superheat limit points (-70, 3) and (-56, 40).
            for (int chassis = 0; chassis < 4; chassis++)
            {
                m_DRC.refrigType[chassis] = REFRIGERANT.R508;                 // selected dry refrig
                m_DRC.evapLimit[chassis] = 30;                                // max evap suction temperature
                m_DRC.evapSuperheat[chassis] = 6;                             // min evap suction temperature
                m_DRC.evapChannel[chassis] = 0;                               // evap pressure sensor
                m_DRC.SuperHeatLimitLow[chassis].x = -70.0f;
                m_DRC.SuperHeatLimitLow[chassis].y = 3.0f;
                m_DRC.SuperHeatLimitHigh[chassis].x = -56.0f;
                m_DRC.SuperHeatLimitHigh[chassis].y = 40.0f;
            }
            // This line must stay after the loop, which sets every chassis to channel 0. Here
            // chassis 0 alone is moved to channel 5.
            m_DRC.evapChannel[0] = 5;
            m_DRC.coolingSetpoint = 0;                                        // output setpoint
            // The bypass and injection channels are single values shared by all chassis, not
            // per-chassis arrays.
            m_DRC.bypassChannel = 6;                                          // pressure pilot control channel
            m_DRC.injectionChannel = 7;                                       // injection control channel
            // The non-linear point (50, 20) is likewise one value for all chassis.
            m_DRC.NonLinearPoint.x = 50.0f;
            m_DRC.NonLinearPoint.y = 20.0f;
        }

        //_______________________________________________ SOL _______________________________________________
        private void LoadDefaults_SOL(DISPLAY_DEFS cfg)
        {
            // Twelve entries, all on cm 0. Entries 0 to 6 get outputs 9, 10, 11, 13, 14, 15 and
            // 16, skipping 12, and entries 7 to 11 get output 0. Each description key is SOL_INFO
            // followed by the entry index plus one, looked up through Lang, so the text follows
            // the language active when defaults load.
            m_SolInfo[0].cm = 0;
            m_SolInfo[0].output = 9;
            m_SolInfo[0].description = Lang.GetString("SOL_INFO1");
            m_SolInfo[1].cm = 0;
            m_SolInfo[1].output = 10;
            m_SolInfo[1].description = Lang.GetString("SOL_INFO2");
            m_SolInfo[2].cm = 0;
            m_SolInfo[2].output = 11;
            m_SolInfo[2].description = Lang.GetString("SOL_INFO3");
            m_SolInfo[3].cm = 0;
            m_SolInfo[3].output = 13;
            m_SolInfo[3].description = Lang.GetString("SOL_INFO4");
            m_SolInfo[4].cm = 0;
            m_SolInfo[4].output = 14;
            m_SolInfo[4].description = Lang.GetString("SOL_INFO5");
            m_SolInfo[5].cm = 0;
            m_SolInfo[5].output = 15;
            m_SolInfo[5].description = Lang.GetString("SOL_INFO6");
            m_SolInfo[6].cm = 0;
            m_SolInfo[6].output = 16;
            m_SolInfo[6].description = Lang.GetString("SOL_INFO7");
            m_SolInfo[7].cm = 0;
            m_SolInfo[7].output = 0;
            m_SolInfo[7].description = Lang.GetString("SOL_INFO8");
            m_SolInfo[8].cm = 0;
            m_SolInfo[8].output = 0;
            m_SolInfo[8].description = Lang.GetString("SOL_INFO9");
            m_SolInfo[9].cm = 0;
            m_SolInfo[9].output = 0;
            m_SolInfo[9].description = Lang.GetString("SOL_INFO10");
            m_SolInfo[10].cm = 0;
            m_SolInfo[10].output = 0;
            m_SolInfo[10].description = Lang.GetString("SOL_INFO11");
            m_SolInfo[11].cm = 0;
            m_SolInfo[11].output = 0;
            m_SolInfo[11].description = Lang.GetString("SOL_INFO12");
        }

        //_______________________________________________ PRG ________________________________________________________
        private void LoadDefaults_PRG(DISPLAY_DEFS cfg)
        {
            // All program options start at zero or empty, including a blank filename.
            m_PgmOptions.AutoSave = 0;
            m_PgmOptions.AutoSaveMin = 0;    
            m_PgmOptions.DisLine = 0;        
            m_PgmOptions.filename = "";   
            m_PgmOptions.GraphType = 0;
        }

        //_____________________________________________ MAN __________________________________________________________
        private void LoadDefaults_MAN(DISPLAY_DEFS cfg)
        {
            // The loops run by array length, so these defaults follow whatever size
            // m_ManModeParams and aux already have; both arrays must exist before this call.
            for (int i = 0; i < m_ManModeParams.Length; i++)
            {
                m_ManModeParams[i].dev = 0.0f;             
                m_ManModeParams[i].newSetPt = 0.0f;       
                m_ManModeParams[i].rampRate = 0.0f;        
            }

            m_ManModeOptions.altitude = false;                  
            for (int i = 0; i < m_ManModeOptions.aux.Length; i++)
                m_ManModeOptions.aux[i] = false;                
            m_ManModeOptions.humidity = false;                 
            m_ManModeOptions.lowHumidity = false;                
            m_ManModeOptions.paramGroup = 0;                   
            m_ManModeOptions.ptc = false;                   
            m_ManModeOptions.purge = false;                   
            // refrigMode is the one option that does not start at zero or false; it starts at 1.
            m_ManModeOptions.refrigMode = 1;                    
            m_ManModeOptions.rapid_cycle = false;                 
            m_ManModeOptions.thermotrimmer = false;            
        }

        //_____________________________________________ PW __________________________________________________________
        private void LoadDefaults_PW(DISPLAY_DEFS cfg)
        {
            // Every password becomes an empty string, and the array must already be allocated.
            for (int i = 0; i < m_Passwords.Length; i++)
                m_Passwords[i] = "";
        }
        //_____________________________________________ TA __________________________________________________________
        public void LoadDefaults_TA(DISPLAY_DEFS cfg)
        {
            // Unlike the other loaders, this one is public. Four entries of each array are set, so
            // m_TAConfig and m_EAConfig need at least four elements. The limits of -87 to 191
            // match process alarm entries 0, 2 and 3.
            for (int i = 0; i < 4; i++)
            {
                m_TAConfig[i].highLimit = 191;         
                m_TAConfig[i].lowLimit = -87;        
                m_TAConfig[i].muteTime = 10;         
                m_TAConfig[i].warningBand = 5;       
                m_TAConfig[i].nuisanceAlarmTime = 5; 
                m_TAConfig[i].resetMode = 1;        

                // Each m_EAConfig entry starts with limits 0 to 100 for both the alarm and the
                // programmed range, and with warn band and alarm delay both 5.
                m_EAConfig[i].AlarmConfig = 1;
                m_EAConfig[i].HighLimit = 100;
                m_EAConfig[i].LowLimit = 0;
                m_EAConfig[i].HighProgLimit = 100;
                m_EAConfig[i].LowProgLimit = 0;
                m_EAConfig[i].Type = 3;
                // These units are what FormatData prints for FORMAT.TA_LINEAR at the same index.
                m_EAConfig[i].Units = "g";
                m_EAConfig[i].WarnBand = 5;
                m_EAConfig[i].AlarmDelay = 5;
                m_EAConfig[i].FuncBoardID = 7;
                m_EAConfig[i].AccelSens = 100;
                m_EAConfig[i].MaxFreq = 0;
            }
        }
        

        /// <summary>
        /// Scans analog inputs 0 to 3 for the first channel typed EXT_TEMP, IND_COOL or EXH_TEMP
        /// and reports whether that channel has a non-zero reference value.
        /// </summary>
        private bool CheckIndCoolMode()
        {
            // The result starts as true, so if none of the first four channels has one of the
            // three listed types, the method returns true.
            bool ret = true;

            // Only the first matching channel decides: both branches break, so later channels are
            // never examined.
            for (byte i = 0; i < 4; i++)
            {
                CTRLTYPE ct = (CTRLTYPE)m_AIConfig[i].nType;
                if (ct == CTRLTYPE.EXT_TEMP || ct == CTRLTYPE.IND_COOL || ct == CTRLTYPE.EXH_TEMP)
                {
                    
                    // A non-zero reading from GetAIRefPV accepts the channel, and zero makes the
                    // result false.
                    if (this.GetAIRefPV(i) != 0)
                    {
                        break;
                    }
                    else
                    {
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Fixed answer: always false, whatever the configuration.
        /// </summary>
        public bool IsMechAstChamber()
        {
            return false;
        }

        /// <summary>
        /// Fixed answer: always true, with no state read.
        /// </summary>
        public bool DamperOpen()
        {
            return true;
        }


        /// <summary>
        /// This overload takes the current state from m_hsMonFdbk instead of the output table. It
        /// returns false unless the thermotrimmer is configured on this cm and its output equals
        /// that cm's hscpsr entry. IsIndependentThermotrimmer is true in exactly the case this
        /// overload rejects.
        /// </summary>
        public bool ThermotrimmerOn(byte cm)
        {
            // Feedback is read before the cm check, using the configured cm as the index, so that
            // index must be valid even when the call returns false. Any non-zero feedback counts
            // as on.
            bool state = (m_hsMonFdbk[m_ThermotrimmerConfig.cm] == 0) ? false : true;

            // If thermotrimmer isn't active
            if (m_ThermotrimmerConfig.cm != cm || m_ThermotrimmerConfig.output != m_RFConfig.hscpsr[cm])
                return false;

            // if the thermotrimmer is not configured
            if (!m_RTParams.thermotrimmerEnabled && !m_RTParams.trimmerPSMEnabled)
            {
                // With neither mode enabled, the feedback is ignored and off is returned.
                return false;
            }
            // If it is currently off
            if (!state)
            {
                // PSM has only temp parameter
                if (m_RTParams.trimmerPSMEnabled)
                {
                    // When both flags are set, this PSM branch is tested first and wins, so the
                    // throttle is ignored.
                    if (this.GetPV(0) > m_ThermotrimmerConfig.onTemp)
                        state = true;
                }
                // Thermotrimmer has temp and throttle parameters
                else if (m_RTParams.thermotrimmerEnabled)
                {
                    // Both conditions must hold to switch on. With onTemp 30 and onThrottle 20, a
                    // reading of 32 with throttle 10 turns it on, while 32 with throttle 25 leaves
                    // it off.
                    if ((this.GetPV(0) > m_ThermotrimmerConfig.onTemp) &&
                            (m_ControlData[0].throttle < m_ThermotrimmerConfig.onThrottle))
                        state = true;
                }
            }
            // else if it is currently on
            else
            {
                // PSM has only temp parameter
                if (m_RTParams.trimmerPSMEnabled)
                {
                    // Between the two thresholds the current state is kept, which gives
                    // hysteresis. With offTemp 25 and onTemp 30, a reading of 27 leaves it on if
                    // it was on and off if it was off.
                    if (this.GetPV(0) < m_ThermotrimmerConfig.offTemp)
                        state = false;
                }
                // Thermotrimmer has temp and throttle parameters.
                else if (m_RTParams.thermotrimmerEnabled)
                {
                    // turn off if either limit is reached
                    if (this.GetPV(0) < m_ThermotrimmerConfig.offTemp ||
                            m_ControlData[0].throttle > m_ThermotrimmerConfig.offThrottle)
                        state = false;
                }
            }

            // The decision is not stored here, so each call starts again from the feedback value.
            return state;
        }


        /// <summary>
        /// Evaluate the thermotrimmer's ON/OFF parameters to determine if it should be ON or OFF
        /// </summary>
        /// <returns>true=ON, false=OFF</returns>
        public bool ThermotrimmerOn()
        {
            // Here the current state comes from IsOutputOn, with the configured output taken as
            // 1-based: output 3 checks index 2. Unlike the cm overload, no cm or hscpsr match is
            // required.
            bool state = this.IsOutputOn(m_ThermotrimmerConfig.cm, (byte)(m_ThermotrimmerConfig.output - 1));

            // if the thermotrimmer is not configured
            if (!m_RTParams.thermotrimmerEnabled && !m_RTParams.trimmerPSMEnabled)
            {
                // This check comes after reading the output state, so IsOutputOn is called even
                // when the result will be false.
                return false;
            }
            // If it is currently off
            if (!state)
            {
                // PSM has only temp parameter
                if (m_RTParams.trimmerPSMEnabled)
                {
                    if (this.GetPV(0) > m_ThermotrimmerConfig.onTemp)
                        state = true;
                }
                // Thermotrimmer has temp and throttle parameters
                else if (m_RTParams.thermotrimmerEnabled)
                {
                    // The on rules match the cm overload. PSM mode looks only at GetPV(0), while
                    // thermotrimmer mode also needs the throttle of control entry 0 below
                    // onThrottle.
                    if ((this.GetPV(0) > m_ThermotrimmerConfig.onTemp) &&
                            (m_ControlData[0].throttle < m_ThermotrimmerConfig.onThrottle))
                        state = true;
                }
            }
            // else if it is currently on
            else
            {
                // PSM has only temp parameter
                if (m_RTParams.trimmerPSMEnabled)
                {
                    // Falling below offTemp turns it off in either mode. The
                    // throttle-above-offThrottle test applies only in thermotrimmer mode.
                    if (this.GetPV(0) < m_ThermotrimmerConfig.offTemp)
                        state = false;
                }
                // Thermotrimmer has temp and throttle parameters.
                else if (m_RTParams.thermotrimmerEnabled)
                {
                    // turn off if either limit is reached
                    if (this.GetPV(0) < m_ThermotrimmerConfig.offTemp ||
                            m_ControlData[0].throttle > m_ThermotrimmerConfig.offThrottle)
                        state = false;
                }
            }

            return state;
        }

        public CPSRSTAT GetHSCpsrStat(uint system)
        {
            // There is no range check, so system must be a valid index into the status array.
            return m_hsCpsrStatus[system];
        }
        public void SetHSCpsrStat(uint system, CPSRSTAT mode)
        {
            // The old status is copied into the last-status slot before the new one is written, so
            // GetLastHSCpsrStat returns the value from before the latest Set. Setting the same
            // mode twice makes last and current equal.
            m_LastHSCpsrStat[system] = m_hsCpsrStatus[system];
            m_hsCpsrStatus[system] = mode;
        }

        public CPSRSTAT GetLSCpsrStat(uint system)
        {
            return m_lsCpsrStatus[system];
        }
        public void SetLSCpsrStat(uint system, CPSRSTAT mode)
        {
            // Same previous-value bookkeeping as the high-stage setter, applied to the low-stage
            // arrays.
            m_LastLSCpsrStat[system] = m_lsCpsrStatus[system];
            m_lsCpsrStatus[system] = mode;
        }

        public CPSRSTAT GetLastHSCpsrStat(uint system)
        {
            return m_LastHSCpsrStat[system];
        }

        public CPSRSTAT GetLastLSCpsrStat(uint system)
        {
            return m_LastLSCpsrStat[system];
        }

        public byte GetHSLiquidStat(uint system)
        {
            return m_hsLiquidStatus[system];
        }
        public void SetHSLiquidStat(uint system, byte status)
        {
            // The byte is stored as given, with no history kept, unlike the compressor status
            // setters.
            m_hsLiquidStatus[system] = status;
        }

        public bool HSscrollCheck()
        {
            // Tests bit 0 (value 1) of m_ScrollCheck. For example, m_ScrollCheck = 19 (binary
            // 10011) makes HSscrollCheck, LSscrollCheck and HScpsrFault true and LScpsrFault
            // false.
            return ((m_ScrollCheck & 1) == 0) ? false : true;
        }

        public bool LSscrollCheck()
        {
            // Tests bit 1 (value 2).
            return ((m_ScrollCheck & 2) == 0) ? false : true;
        }

        public bool HScpsrFault()
        {
            // Tests bit 4 (value 16). Bits 2 and 3 are not read by any of these four tests.
            return ((m_ScrollCheck & 16) == 0) ? false : true;
        }

        public bool LScpsrFault()
        {
            // Tests bit 5 (value 32).
            return ((m_ScrollCheck & 32) == 0) ? false : true;
        }

        public bool HSStartToStartDelayFinished(byte cm)
        {
            // cm is a byte, so the sm < 0 test can never be true. Only values above 3 are
            // rejected, and they report not finished.
            int sm = cm;

            if (sm < 0 || sm > 3)
                return false;

            // The delay counts as finished only when the counter is exactly zero. This method
            // reads the counter and does not count it down.
            return (m_HSStartToStartTimer[sm] == 0);
        }

        public bool LSStartToStartDelayFinished(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return false;

            return (m_LSStartToStartTimer[sm] == 0);
        }

        // starts timer at the time high stage is being powered
        public void ResetHSCpsrTimeout(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return;

            // The counter is the configured value times 240 (60 * 4). A configured 5 gives 1200,
            // which HSCpsrTimedOut then counts down by one per call.
            m_HSCpsrTimeout[sm] = m_RFConfig.HSCpsrTimeoutCfg[sm] * 60 * 4;
        }

        // starts timer at the time low stage is powered off
        public void ResetLSCpsrTimeout(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return;

            // Uses the same 240 multiplier as the high-stage timeout, so a configured 3 gives 720.
            m_LSCpsrTimeout[sm] = m_RFConfig.LSCpsrTimeoutCfg[sm] * 60 * 4;
        }


        /// <summary>
        /// Unlike the other timer tests, this one has a side effect: each call decrements the
        /// counter until it reaches zero, so the call rate sets how fast the timeout elapses. An
        /// out-of-range cm returns false without touching any counter.
        /// </summary>
        public bool HSCpsrTimedOut(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return false;

            if (m_HSCpsrTimeout[sm] > 0)
                m_HSCpsrTimeout[sm]--; 
            

            // Once at zero, the counter stays there and every later call reports timed out until
            // ResetHSCpsrTimeout reloads it. Loaded with 2, three calls return false, true, true.
            return (m_HSCpsrTimeout[sm] == 0);
        }

        public bool LSCpsrTimedOut(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return false;

            // This test only reads the low-stage counter and does not decrement it, unlike
            // HSCpsrTimedOut.
            return (m_LSCpsrTimeout[sm] == 0);
        }

        // starts timer at the time high stage is powered off
        public void ResetHSStartToStartDelay(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return;

            // Start-to-start delays use 120 (60 * 2) per configured unit, half the timeout
            // multiplier, so a configured 5 gives 600.
            m_HSStartToStartTimer[sm] = m_RFConfig.HSStartToStartCfg[sm] * 60 * 2;
        }

        // starts timer at the time low stage is powered off
        public void ResetLSStartToStartDelay(byte cm)
        {
            int sm = cm;

            if (sm < 0 || sm > 3)
                return;

            // Applies the same 120 multiplier to the low-stage start-to-start configuration.
            m_LSStartToStartTimer[sm] = m_RFConfig.LSStartToStartCfg[sm] * 60 * 2;
        }


        public bool IsIndependentThermotrimmer()
        {
            // True when the configured thermotrimmer output differs from the hscpsr entry of its
            // cm. m_ThermotrimmerConfig.cm is used as an index with no range check.
            return (m_RFConfig.hscpsr[m_ThermotrimmerConfig.cm] != m_ThermotrimmerConfig.output) ? true : false;
        }

        /// <summary>
        /// Turns display text back into an internal value, as the counterpart of FormatData. Units
        /// are stripped, the number is parsed through Lang, and FarToCel is applied to the same
        /// types that FormatData passes through CelToFar.
        /// </summary>
        public float ParseData(byte channel, FORMAT dataType, String text)
        {
            float ret = 0.0f;
            // Monitor channels sit 12 slots after the others, so channel 2 with FORMAT.MON uses
            // analog input 14. Every other type uses the channel as given.
            byte aiChannel = (byte)(dataType == FORMAT.MON ? channel + 12 : channel);

            // trim units off
            text = GlobalMethods.TrimUnits(text);

            // verify that the sensor is used
            if (dataType != FORMAT.TA_LINEAR &&
                dataType != FORMAT.TA_TEMP &&
                dataType != FORMAT.TA_WARNBAND &&
                dataType != FORMAT.SUPERHEAT &&
                m_AIConfig[aiChannel].nType == 0)
            {
                // For an unused sensor, 0 is returned without parsing the text. The TA types and
                // SUPERHEAT skip this check, as in FormatData.
                return 0;
            }
            switch (dataType)
            {
                // throttle
                case FORMAT.TH:
                case FORMAT.CINTTIME:
                case FORMAT.HINTTIME:
                case FORMAT.TA_LINEAR:
                    // These types are parsed as they are, with no temperature conversion.
                    ret = Lang.ParseFloat(text);
                    break;

                // process, setpoint ,internal variable, final variable, monitor
                //air fn setpoint
                case FORMAT.PV:
                case FORMAT.SP:
                case FORMAT.IV:
                case FORMAT.FV:
                case FORMAT.MON:
                case FORMAT.TA_TEMP:
                    // These types use two-argument FarToCel against aiChannel, so a monitor value
                    // is converted by the monitor slot's own config.
                    ret = FarToCel(Lang.ParseFloat(text), aiChannel);
                    break;

                // deviation, rate of rise
                case FORMAT.DEV:
                case FORMAT.RR:
                case FORMAT.SUPERHEAT:
                case FORMAT.TA_WARNBAND:
                    // These types pass false as the third FarToCel argument, the same form
                    // FormatData uses for them with CelToFar.
                    ret = FarToCel(Lang.ParseFloat(text), aiChannel, false);
                    break;

                // cool pband
                case FORMAT.CPBAND:
                case FORMAT.HPBAND:
                    // value is load % if both local and remote are load
                    if (GetAICtrlType(channel) == CTRLTYPE.LOAD)
                    {
                        // A LOAD channel's band is taken as it is, and any other control type gets
                        // the false-flag conversion. GetAICtrlType gets channel, not aiChannel;
                        // the two differ only for FORMAT.MON, which never reaches this case.
                        ret = Lang.ParseFloat(text);
                    }
                    else
                    {
                        ret = FarToCel(Lang.ParseFloat(text), aiChannel, false);
                    }

                    break;

                // cool/heat throttle limit
                case FORMAT.CTHLIM:
                case FORMAT.HTHLIM:
                    // value is load % if both local and remote are load
                    if (GetAICtrlType(channel) == CTRLTYPE.LOAD)
                    {
                        // This is the reverse of the band case: a LOAD channel is converted, and
                        // other types are parsed as they are. This matches FormatData, which
                        // applies CelToFar to throttle limits only for LOAD channels.
                        ret = FarToCel(Lang.ParseFloat(text), aiChannel, false);
                    }
                    else
                    {
                        ret = Lang.ParseFloat(text);
                    }
                    break;

                // needed for interface with GUI
                default:
                    // Types with no parse rule return 0 rather than throwing.
                    ret = 0.0f;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// format the selected sensor data and return it as a String.  Sensor data will be read from the ram.
        /// </summary>
        /// <param name="channel">ai sensor channel(will be +12 for Monitor) </param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public String FormatData(byte channel, FORMAT dataType)
        {
            // Reads stored data with extra 0, so the group-dependent types show group 0.
            return FormatData(channel, dataType, 0.0F, 0, true);
        }

        public String FormatData(byte channel, FORMAT dataType, uint extra)
        {
            // extra selects the group for the band, throttle-limit and integral-time types; other
            // types ignore it. A non-negative integer constant such as 2 binds to this overload
            // rather than the float one, because C# prefers uint over float for such a constant;
            // write 2f to format a value.
            return FormatData(channel, dataType, 0, extra, true);
        }

        public String FormatData(byte channel, FORMAT dataType, float value)
        {
            // The caller's value is formatted with parameter group 0.
            return FormatData(channel, dataType, value, 0, false);
        }

        /// <summary>
        /// format the selected sensor data and return it as a String.  Sensor data will NOT be read 
        /// from the ram and can be passed in.
        /// </summary>
        /// <param name="channel">ai sensor channel(will be +12 for Monitor) </param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public String FormatData(byte channel, FORMAT dataType, float value, uint extra)
        {
            // With fromram false, no branch of the private FormatData reads extra, so this gives
            // the same text as the three-argument float overload.
            return FormatData(channel, dataType, value, extra, false);
        }

        /// <summary>
        /// format the selected sensor data and return it as a String.  Sensor data may come from the
        /// ram or be  provided by the caller.
        /// </summary>
        /// <param name="channel">channel 0-7 or 0-1 for crpump</param>
        /// <param name="dataType">Type of this data. ie PV=Process Value</param>
        /// <param name="value"></param>
        /// <param name="extra">extra bytes used to figure out what data to grab</param>
        /// <param name="fromram"></param>
        /// <returns></returns>
        private String FormatData(byte channel, FORMAT dataType, float value, uint extra, bool fromram)
        {
            string ret;
            // actual ai channel
            byte aiChannel = (byte)(dataType == FORMAT.MON ? channel + 12 : channel);

            // actual resolution
            int resolution = this.GetAIRes(aiChannel);

            // units
            String units = this.m_AIConfig[aiChannel].units;

            // Only an exact °C label is swapped for °F when the display character is 'F', and
            // other unit strings pass through unchanged. The numeric conversion happens per case
            // below through CelToFar.
            if(units == "°C" && m_chTempChar == 'F')
                units = "°F";
            
            // A resolution outside 0 to 3 falls back to 0, so a stored 5 is used as 0.
            if (resolution < 0 || resolution > 3)
                resolution = 0;   
            
            // verify that the sensor is used. temp array and superheat will always be used but will not
            // be configured.  A reason for this was so that we could possibly use a temp array without
            // channel XL.  I don't think it uses a channel now that we have CDA.
            if (dataType != FORMAT.TA_LINEAR &&
                dataType != FORMAT.TA_TEMP &&
                dataType != FORMAT.TA_WARNBAND &&
                dataType != FORMAT.SUPERHEAT &&
                m_AIConfig[aiChannel].nType == 0)
            {
                // Unused channels show the localized UNUSED text instead of a number, for every
                // type except the TA types and SUPERHEAT.
                return Lang.GetString("UNUSED");
            }
                  
            switch (dataType)
            {
                    //throttle
                case FORMAT.TH:
                    // Throttle always shows %, whatever the channel's units, and a stored throttle
                    // is read through GetDisplayThrottle with no temperature conversion.
                    units = "%";
                    if (fromram == true)
                        value = this.GetDisplayThrottle(aiChannel);
                    break;

                    // setpoint
                case FORMAT.SP:
                    // Stored or supplied, the value goes through CelToFar for this channel;
                    // fromram only changes where it comes from.
                    if (fromram == true)
                        value = CelToFar(GetSP(aiChannel), aiChannel);
                    else
                        value = CelToFar(value, aiChannel);
                    break;

                    // process
                case FORMAT.PV:
                    if (fromram == true)
                        value = CelToFar(GetPV(aiChannel), aiChannel);
                    else
                        value = CelToFar(value, aiChannel);
                    break;

                    // ta temp
                case FORMAT.TA_TEMP:
                    // TA temperatures ignore the channel's config: resolution is 0, units follow
                    // the display character alone, and conversion uses channel 0. With fromram
                    // there is nothing stored to read, so 0 is shown.
                    resolution = 0;
                    if (m_chTempChar == 'F')
                        units = "°F";
                    else
                        units = "°C";
                    
                    if (fromram == true)
                        value = 0;    
                    else
                        value = CelToFar(value, 0);
                    break;

                    // ta warnband - always temperature
                case FORMAT.TA_WARNBAND:
                    // Same as TA_TEMP, but converted with the false flag, as for DEV and RR.
                    resolution = 0;
                    if (m_chTempChar == 'F')
                        units = "°F";
                    else
                        units = "°C";
                    
                    if (fromram == true)
                        value = 0;    
                    else
                        value = CelToFar(value, 0, false);
                    break;

                    // ta linear
                case FORMAT.TA_LINEAR:
                    // Units come from m_EAConfig at this index, so aiChannel must be within that
                    // array's bounds. The value is shown at resolution 1 with no conversion.
                    resolution = 1;
                    units = m_EAConfig[aiChannel].Units;
                    if (fromram == true)
                        value = 0;
                    
                    break;

                    // deviation
                case FORMAT.DEV:
                    // DEV and RR use the false flag in CelToFar, matching ParseData's handling of
                    // the same types.
                    if (fromram == true)
                        value = CelToFar(GetDEV(aiChannel), aiChannel, false);
                    else
                        value = CelToFar(value, aiChannel, false);
                    break;

                    // rate of rise
                case FORMAT.RR:
                    if (fromram == true)
                        value = CelToFar(GetRR(aiChannel), aiChannel, false);
                    else
                        value = CelToFar(value, aiChannel, false);
                    break;

                    // internal variable
                case FORMAT.IV:
                    // A stored value for this type is read straight from m_RTParams.initvalue at
                    // this channel.
                    if (fromram == true)
                        value = CelToFar(m_RTParams.initvalue[aiChannel], aiChannel);
                    else
                        value = CelToFar(value, aiChannel);
                    break;

                    // final variable
                case FORMAT.FV:
                    if (fromram == true)
                        value = CelToFar(GetFinVal(aiChannel),aiChannel);
                    else
                        value = CelToFar(value, aiChannel);
                    break;

                    // monitor
                case FORMAT.MON:
                    // Resolution and units are read again for the monitor slot, in the same way as
                    // at the top.
                    resolution = this.GetAIRes(aiChannel);
                    units = this.m_AIConfig[aiChannel].units;
                    if (units == "°C" && m_chTempChar == 'F')
                        units = "°F";
                    // GetMON takes the plain channel, so 12 is subtracted back: aiChannel 14 reads
                    // monitor 2.
                    if (fromram == true)
                        value = CelToFar(GetMON((byte)(aiChannel - 12)), aiChannel);
                    else
                        value = CelToFar(value, aiChannel);

                    break;

                    // cooling pband
                case FORMAT.CPBAND:
                    // Under LOAD control the band has no unit and no conversion. The byte cast
                    // keeps the low 8 bits of extra, so extra 1 and extra 257 both read group 1.
                    if (GetAICtrlType(channel) == CTRLTYPE.LOAD)
                    {
                        units = "";
                        if (fromram == true)
                            value = GetCoolPBand(aiChannel, (byte)extra);
                    }
                    else
                    {
                        if (fromram == true)
                            value = CelToFar(GetCoolPBand(aiChannel, (byte)extra), aiChannel, false);
                        else
                            value = CelToFar(value, aiChannel, false);
                    }


                    break;

                    // cooling throth limit
                case FORMAT.CTHLIM:
                    // printing local's limit, so if local is non time this = load%, temp otherwise
                    if (GetAICtrlType(channel) != CTRLTYPE.LOAD)
                    {
                        // Units depend on channel, while the value branch below depends on
                        // aiChannel; outside FORMAT.MON these are the same index. A non-LOAD
                        // channel shows %, and a LOAD one keeps its configured units unless the
                        // next check blanks them.
                        units = "%";
                    }
                    // unit is always load %, so don't use the unity symbol
                    if (m_AIConfig[channel].nType == (int)CTRLTYPE.LOAD)
                    {
                        // This tests the raw nType against LOAD rather than calling GetAICtrlType;
                        // on a match, the units are blanked even if % was set just above.
                        units = "";
                    }

                    if (fromram == true)
                    {
                    // printing remote's limit, so if remote is non tiem this = load%, temp otherwise
                        if (GetAICtrlType(aiChannel) != CTRLTYPE.LOAD)
                        {
                            // A stored limit for a non-LOAD channel is shown as it is, while a
                            // LOAD channel's stored limit goes through CelToFar.
                            value = GetCoolThrotLim(aiChannel, (byte)extra);
                        }
                        else
                        {
                            value = CelToFar(GetCoolThrotLim(aiChannel, (byte)extra), aiChannel, false);
                        }
                    }
                    else
                    {
                        // value is in temperature units for all, so convert if its load %
                        if (GetAICtrlType(aiChannel) == CTRLTYPE.LOAD)
                        {
                            // A caller-supplied value is converted only for LOAD channels, the
                            // same rule as for stored data.
                            value = CelToFar(value, aiChannel, false);
                        }
                    }

                    break;

                    // cooling integration time
                case FORMAT.CINTTIME:
                    // Integration times have a fixed format: resolution forced to 0, units "s",
                    // and no conversion.
                    resolution = 0;
                    units = "s";
                    if (fromram == true)
                        value = GetCoolIntTime(aiChannel, (byte)extra);
                    break;

                    // heating pband
                case FORMAT.HPBAND:
                    // value is load % if both local and remote are load
                    if (GetAICtrlType(channel) == CTRLTYPE.LOAD)
                    {
                        // Same rules as CPBAND, reading the heating band instead.
                        units = "";
                        if (fromram == true)
                            value = GetHeatPBand(aiChannel, (byte)extra);
                    }
                    else
                    {
                        if (fromram == true)
                            value = CelToFar(GetHeatPBand(aiChannel, (byte)extra), aiChannel, false);
                        else
                            value = CelToFar(value, aiChannel, false);
                    }

                    break;

                    // heating throth limit
                case FORMAT.HTHLIM:
                    // printing local's limit, so if local is non time this = load%, temp otherwise
                    if (GetAICtrlType(channel) != CTRLTYPE.LOAD)
                    {
                        // As for CTHLIM, except that no raw nType check follows, so a LOAD channel
                        // keeps its configured units here.
                        units = "%";
                    }

                    if (fromram == true)
                    {
                        // printing remote's limit, so if remote is non tiem this = load%, temp otherwise
                        if (GetAICtrlType(aiChannel) != CTRLTYPE.LOAD)
                        {
                            // A stored heating limit is shown as it is for non-LOAD channels and
                            // converted for LOAD ones.
                            value = GetHeatThrotLim(aiChannel, (byte)extra);
                        }
                        else
                        {
                            value = CelToFar(GetHeatThrotLim(aiChannel, (byte)extra), aiChannel, false);
                        }
                    }
                    else
                    {
                        // value is in temperature units for all, so convert if its load %
                        if (GetAICtrlType(aiChannel) == CTRLTYPE.LOAD)
                        {
                            value = CelToFar(value, aiChannel, false);
                        }
                    }
                    break;

                    // heating integration time
                case FORMAT.HINTTIME:
                    // Same fixed format as CINTTIME.
                    resolution = 0;
                    units = "s";
                    if (fromram == true)
                        value = GetHeatIntTime(aiChannel, (byte)extra);
                    break;

                case FORMAT.SUPERHEAT:
                    // Superheat is read with GetDRCSuperheat and converted with the false flag;
                    // this type also bypasses the unused-sensor check.
                    if (fromram == true)
                        value = CelToFar(GetDRCSuperheat(aiChannel), aiChannel, false);
                    else
                        value = CelToFar(value, aiChannel, false);
                    break;

                    // default for compiler happiness
                default:
                    // Unhandled types return an empty string rather than a number with units.
                    return "";

            }


            // The text is Lang.FloatToString at the chosen resolution with the units appended
            // directly, with no space. For FORMAT.PV on a °C channel with the display set to 'F',
            // the stored reading is passed through CelToFar and followed by °F.
            ret = Lang.FloatToString(value, resolution) + units;

            return ret;
        }

    }
}
