namespace GarsaRex
{
    public partial class DeepConfig : System.Windows.Forms.UserControl
    {
        private void InitializeComponentPart2()
        {
            // 
            // opt_btnCMDefs
            // 
            this.opt_btnCMDefs.Name = "opt_btnCMDefs";
            this.opt_btnCMDefs.Size = new System.Drawing.Size( 156, 20 );
            this.opt_btnCMDefs.TabIndex = 32;
            this.opt_btnCMDefs.Text = "Load CM Defaults...";
            this.opt_btnCMDefs.Click += new System.EventHandler( this.OPT_LoadCMDefs );
            // 
            // opt_btnDispDefs
            // 
            this.opt_btnDispDefs.Location = new System.Drawing.Point( 537, 3 );
            this.opt_btnDispDefs.Name = "opt_btnDispDefs";
            this.opt_btnDispDefs.Size = new System.Drawing.Size( 156, 20 );
            this.opt_btnDispDefs.TabIndex = 31;
            this.opt_btnDispDefs.Text = "Load Display Defaults...";
            this.opt_btnDispDefs.Click += new System.EventHandler( this.OPT_LoadDisplayDefs );
            // 
            // opt_btnPrepareToShip
            // 
            this.opt_btnPrepareToShip.Location = new System.Drawing.Point( 537, 107 );
            this.opt_btnPrepareToShip.Name = "opt_btnPrepareToShip";
            this.opt_btnPrepareToShip.Size = new System.Drawing.Size( 156, 20 );
            this.opt_btnPrepareToShip.TabIndex = 44;
            this.opt_btnPrepareToShip.Text = "Prepare To Ship...";
            this.opt_btnPrepareToShip.Click += new System.EventHandler( this.OPT_PrepareToShip );
            // 
            // opt_lblModel
            // 
            this.opt_lblModel.Location = new System.Drawing.Point( 70, 15 );
            this.opt_lblModel.Name = "opt_lblModel";
            this.opt_lblModel.Size = new System.Drawing.Size( 49, 18 );
            this.opt_lblModel.Text = "Model:";
            this.opt_lblModel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // opt_comboModel
            // 
            this.opt_comboModel.Location = new System.Drawing.Point( 126, 13 );
            this.opt_comboModel.Name = "opt_comboModel";
            this.opt_comboModel.Size = new System.Drawing.Size( 116, 23 );
            this.opt_comboModel.TabIndex = 29;
            this.opt_comboModel.SelectedIndexChanged += new System.EventHandler( this.OPT_OnChangeChamberModel );
            // 
            // opt_checkProtectValve
            // 
            this.opt_checkProtectValve.Location = new System.Drawing.Point( 506, 285 );
            this.opt_checkProtectValve.Name = "opt_checkProtectValve";
            this.opt_checkProtectValve.Size = new System.Drawing.Size( 147, 20 );
            this.opt_checkProtectValve.TabIndex = 25;
            this.opt_checkProtectValve.Text = "Protect Valve Panel";
            this.opt_checkProtectValve.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_textHighTempLimit
            // 
            this.opt_textHighTempLimit.Location = new System.Drawing.Point( 623, 256 );
            this.opt_textHighTempLimit.Name = "opt_textHighTempLimit";
            this.opt_textHighTempLimit.Size = new System.Drawing.Size( 48, 23 );
            this.opt_textHighTempLimit.TabIndex = 24;
            this.opt_textHighTempLimit.TabStop = false;
            this.opt_textHighTempLimit.GotFocus += new System.EventHandler( this.OPT_OnGotFocus );
            // 
            // opt_lblHighTempLimit
            // 
            this.opt_lblHighTempLimit.Location = new System.Drawing.Point( 480, 259 );
            this.opt_lblHighTempLimit.Name = "opt_lblHighTempLimit";
            this.opt_lblHighTempLimit.Size = new System.Drawing.Size( 137, 20 );
            this.opt_lblHighTempLimit.Text = "High Temp Op Limit:";
            this.opt_lblHighTempLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // opt_textSEMachTimeOut
            // 
            this.opt_textSEMachTimeOut.Location = new System.Drawing.Point( 623, 195 );
            this.opt_textSEMachTimeOut.Name = "opt_textSEMachTimeOut";
            this.opt_textSEMachTimeOut.Size = new System.Drawing.Size( 45, 23 );
            this.opt_textSEMachTimeOut.TabIndex = 20;
            this.opt_textSEMachTimeOut.TabStop = false;
            this.opt_textSEMachTimeOut.GotFocus += new System.EventHandler( this.OPT_OnGotFocus );
            // 
            // opt_textSECoolThLimit
            // 
            this.opt_textSECoolThLimit.Location = new System.Drawing.Point( 623, 166 );
            this.opt_textSECoolThLimit.Name = "opt_textSECoolThLimit";
            this.opt_textSECoolThLimit.Size = new System.Drawing.Size( 45, 23 );
            this.opt_textSECoolThLimit.TabIndex = 19;
            this.opt_textSECoolThLimit.TabStop = false;
            this.opt_textSECoolThLimit.GotFocus += new System.EventHandler( this.OPT_OnGotFocus );
            // 
            // opt_lblSEMachTimeOut
            // 
            this.opt_lblSEMachTimeOut.Location = new System.Drawing.Point( 495, 198 );
            this.opt_lblSEMachTimeOut.Name = "opt_lblSEMachTimeOut";
            this.opt_lblSEMachTimeOut.Size = new System.Drawing.Size( 122, 20 );
            this.opt_lblSEMachTimeOut.Text = "SE Mach Time Out:";
            this.opt_lblSEMachTimeOut.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // opt_lblSECoolThLimit
            // 
            this.opt_lblSECoolThLimit.Location = new System.Drawing.Point( 499, 169 );
            this.opt_lblSECoolThLimit.Name = "opt_lblSECoolThLimit";
            this.opt_lblSECoolThLimit.Size = new System.Drawing.Size( 118, 20 );
            this.opt_lblSECoolThLimit.Text = "SE Cool Thtl Limit:";
            this.opt_lblSECoolThLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // opt_checkWaterLevel
            // 
            this.opt_checkWaterLevel.Location = new System.Drawing.Point( 168, 206 );
            this.opt_checkWaterLevel.Name = "opt_checkWaterLevel";
            this.opt_checkWaterLevel.Size = new System.Drawing.Size( 146, 20 );
            this.opt_checkWaterLevel.TabIndex = 16;
            this.opt_checkWaterLevel.TabStop = false;
            this.opt_checkWaterLevel.Text = "Check Water Level";
            this.opt_checkWaterLevel.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkPowerSave
            // 
            this.opt_checkPowerSave.Location = new System.Drawing.Point( 7, 206 );
            this.opt_checkPowerSave.Name = "opt_checkPowerSave";
            this.opt_checkPowerSave.Size = new System.Drawing.Size( 146, 20 );
            this.opt_checkPowerSave.TabIndex = 15;
            this.opt_checkPowerSave.TabStop = false;
            this.opt_checkPowerSave.Text = "Power Saver Mode";
            this.opt_checkPowerSave.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkLowHum
            // 
            this.opt_checkLowHum.Location = new System.Drawing.Point( 7, 101 );
            this.opt_checkLowHum.Name = "opt_checkLowHum";
            this.opt_checkLowHum.Size = new System.Drawing.Size( 122, 20 );
            this.opt_checkLowHum.TabIndex = 14;
            this.opt_checkLowHum.TabStop = false;
            this.opt_checkLowHum.Text = "Low Humidity";
            this.opt_checkLowHum.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkDRC
            // 
            this.opt_checkDRC.Location = new System.Drawing.Point( 168, 180 );
            this.opt_checkDRC.Name = "opt_checkDRC";
            this.opt_checkDRC.Size = new System.Drawing.Size( 157, 20 );
            this.opt_checkDRC.TabIndex = 10;
            this.opt_checkDRC.TabStop = false;
            this.opt_checkDRC.Text = "Digital Refrig Control";
            this.opt_checkDRC.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkDisableTB
            // 
            this.opt_checkDisableTB.Location = new System.Drawing.Point( 168, 154 );
            this.opt_checkDisableTB.Name = "opt_checkDisableTB";
            this.opt_checkDisableTB.Size = new System.Drawing.Size( 217, 20 );
            this.opt_checkDisableTB.TabIndex = 9;
            this.opt_checkDisableTB.TabStop = false;
            this.opt_checkDisableTB.Text = "Disable TB8/TB9 on Refrig Trip";
            this.opt_checkDisableTB.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkTAStop
            // 
            this.opt_checkTAStop.Location = new System.Drawing.Point( 168, 127 );
            this.opt_checkTAStop.Name = "opt_checkTAStop";
            this.opt_checkTAStop.Size = new System.Drawing.Size( 157, 20 );
            this.opt_checkTAStop.TabIndex = 8;
            this.opt_checkTAStop.TabStop = false;
            this.opt_checkTAStop.Text = "STOP on T/A trips";
            this.opt_checkTAStop.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkSysMonStop
            // 
            this.opt_checkSysMonStop.Location = new System.Drawing.Point( 168, 101 );
            this.opt_checkSysMonStop.Name = "opt_checkSysMonStop";
            this.opt_checkSysMonStop.Size = new System.Drawing.Size( 172, 20 );
            this.opt_checkSysMonStop.TabIndex = 7;
            this.opt_checkSysMonStop.TabStop = false;
            this.opt_checkSysMonStop.Text = "STOP on SysMon trips";
            this.opt_checkSysMonStop.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkSysMon
            // 
            this.opt_checkSysMon.Location = new System.Drawing.Point( 168, 75 );
            this.opt_checkSysMon.Name = "opt_checkSysMon";
            this.opt_checkSysMon.Size = new System.Drawing.Size( 137, 20 );
            this.opt_checkSysMon.TabIndex = 6;
            this.opt_checkSysMon.TabStop = false;
            this.opt_checkSysMon.Text = "System Monitor";
            this.opt_checkSysMon.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkTransducers
            // 
            this.opt_checkTransducers.Location = new System.Drawing.Point( 168, 49 );
            this.opt_checkTransducers.Name = "opt_checkTransducers";
            this.opt_checkTransducers.Size = new System.Drawing.Size( 172, 20 );
            this.opt_checkTransducers.TabIndex = 5;
            this.opt_checkTransducers.TabStop = false;
            this.opt_checkTransducers.Text = "Transducers Installed";
            this.opt_checkTransducers.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkCascade
            // 
            this.opt_checkCascade.Location = new System.Drawing.Point( 7, 180 );
            this.opt_checkCascade.Name = "opt_checkCascade";
            this.opt_checkCascade.Size = new System.Drawing.Size( 127, 20 );
            this.opt_checkCascade.TabIndex = 4;
            this.opt_checkCascade.TabStop = false;
            this.opt_checkCascade.Text = "Cascade System";
            this.opt_checkCascade.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkPurge
            // 
            this.opt_checkPurge.Location = new System.Drawing.Point( 7, 154 );
            this.opt_checkPurge.Name = "opt_checkPurge";
            this.opt_checkPurge.Size = new System.Drawing.Size( 100, 20 );
            this.opt_checkPurge.TabIndex = 3;
            this.opt_checkPurge.TabStop = false;
            this.opt_checkPurge.Text = "Purge";
            this.opt_checkPurge.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkAltitude
            // 
            this.opt_checkAltitude.Location = new System.Drawing.Point( 7, 127 );
            this.opt_checkAltitude.Name = "opt_checkAltitude";
            this.opt_checkAltitude.Size = new System.Drawing.Size( 100, 20 );
            this.opt_checkAltitude.TabIndex = 2;
            this.opt_checkAltitude.TabStop = false;
            this.opt_checkAltitude.Text = "Altitude";
            this.opt_checkAltitude.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkHumidity
            // 
            this.opt_checkHumidity.Location = new System.Drawing.Point( 7, 75 );
            this.opt_checkHumidity.Name = "opt_checkHumidity";
            this.opt_checkHumidity.Size = new System.Drawing.Size( 100, 20 );
            this.opt_checkHumidity.TabIndex = 1;
            this.opt_checkHumidity.TabStop = false;
            this.opt_checkHumidity.Text = "Humidity";
            this.opt_checkHumidity.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // opt_checkPTC
            // 
            this.opt_checkPTC.Location = new System.Drawing.Point( 7, 49 );
            this.opt_checkPTC.Name = "opt_checkPTC";
            this.opt_checkPTC.Size = new System.Drawing.Size( 172, 20 );
            this.opt_checkPTC.TabIndex = 0;
            this.opt_checkPTC.TabStop = false;
            this.opt_checkPTC.Text = "Product Temp Control";
            this.opt_checkPTC.Click += new System.EventHandler( this.OPT_OnOptionChanged );
            // 
            // tabRFG
            // 
            this.tabRFG.Controls.Add( rfg_chkScrollCpsrs );
            this.tabRFG.Controls.Add( rfg_comboHumCoolMode );
            this.tabRFG.Controls.Add( rfg_lblHumCoolMode );
            this.tabRFG.Controls.Add( rfg_lblHSTripDelay );
            this.tabRFG.Controls.Add( rfg_textHSTripDelay );
            this.tabRFG.Controls.Add( rfg_lblBoostTemp );
            this.tabRFG.Controls.Add( rfg_lblBoostThrottle );
            this.tabRFG.Controls.Add( rfg_textBoostOffThrottle );
            this.tabRFG.Controls.Add( rfg_textBoostOnThrottle );
            this.tabRFG.Controls.Add( rfg_lblBoostOff );
            this.tabRFG.Controls.Add( rfg_lblBoostOn );
            this.tabRFG.Controls.Add( rfg_textBoostOffTemp );
            this.tabRFG.Controls.Add( rfg_textBoostOnTemp );
            this.tabRFG.Controls.Add( rfg_lblBoostSecondary );
            this.tabRFG.Controls.Add( rfg_textBoostSecondary );
            this.tabRFG.Controls.Add( rfg_comboBoostCM );
            this.tabRFG.Controls.Add( rfg_lblBoostPrimary );
            this.tabRFG.Controls.Add( rfg_lblBoostCM );
            this.tabRFG.Controls.Add( rfg_textBoostPrimary );
            this.tabRFG.Controls.Add( panel10 );
            this.tabRFG.Controls.Add( rfg_lblMechBoost );
            this.tabRFG.Controls.Add( rfg_comboAuxCoolCM );
            this.tabRFG.Controls.Add( rfg_lblAuxCoolOutput );
            this.tabRFG.Controls.Add( rfg_lblAuxCoolCM );
            this.tabRFG.Controls.Add( rfg_textAuxCoolOutput );
            this.tabRFG.Controls.Add( panel9 );
            this.tabRFG.Controls.Add( rfg_lblAuxCooling );
            this.tabRFG.Controls.Add( rfg_lblPumpOff );
            this.tabRFG.Controls.Add( rfg_lblPumpOn );
            this.tabRFG.Controls.Add( rfg_textPumpOff );
            this.tabRFG.Controls.Add( rfg_textPumpOn );
            this.tabRFG.Controls.Add( panel8 );
            this.tabRFG.Controls.Add( rfg_lblPumpdown );
            this.tabRFG.Controls.Add( rfg_lblSysD );
            this.tabRFG.Controls.Add( rfg_lblSysC );
            this.tabRFG.Controls.Add( rfg_lblSysB );
            this.tabRFG.Controls.Add( rfg_lblSysA );
            this.tabRFG.Controls.Add( rfg_textSysOnPointB );
            this.tabRFG.Controls.Add( rfg_textLSMinTimeB );
            this.tabRFG.Controls.Add( rfg_textHSMinTimeB );
            this.tabRFG.Controls.Add( rfg_textLSSTSB );
            this.tabRFG.Controls.Add( rfg_textHSSTSB );
            this.tabRFG.Controls.Add( rfg_lblLSCpsrB );
            this.tabRFG.Controls.Add( rfg_lblHSCpsrB );
            this.tabRFG.Controls.Add( rfg_textLSOutputB );
            this.tabRFG.Controls.Add( rfg_textHSOutputB );
            this.tabRFG.Controls.Add( rfg_textSysOnPointC );
            this.tabRFG.Controls.Add( rfg_textLSMinTimeC );
            this.tabRFG.Controls.Add( rfg_textHSMinTimeC );
            this.tabRFG.Controls.Add( rfg_textLSSTSC );
            this.tabRFG.Controls.Add( rfg_textHSSTSC );
            this.tabRFG.Controls.Add( rfg_lblLSCpsrC );
            this.tabRFG.Controls.Add( rfg_lblHSCpsrC );
            this.tabRFG.Controls.Add( rfg_textLSOutputC );
            this.tabRFG.Controls.Add( rfg_textHSOutputC );
            this.tabRFG.Controls.Add( rfg_textSysOnPointD );
            this.tabRFG.Controls.Add( rfg_textLSMinTimeD );
            this.tabRFG.Controls.Add( rfg_textHSMinTimeD );
            this.tabRFG.Controls.Add( rfg_textLSSTSD );
            this.tabRFG.Controls.Add( rfg_textHSSTSD );
            this.tabRFG.Controls.Add( rfg_lblLSCpsrD );
            this.tabRFG.Controls.Add( rfg_lblHSCpsrD );
            this.tabRFG.Controls.Add( rfg_textLSOutputD );
            this.tabRFG.Controls.Add( rfg_textHSOutputD );
            this.tabRFG.Controls.Add( rfg_lblCpsrOutput );
            this.tabRFG.Controls.Add( rfg_lblCpsrStartToStart );
            this.tabRFG.Controls.Add( rfg_lblCpsrMinOnTime );
            this.tabRFG.Controls.Add( rfg_lblSysOnPoint );
            this.tabRFG.Controls.Add( rfg_textSysOnPointA );
            this.tabRFG.Controls.Add( rfg_textLSMinTimeA );
            this.tabRFG.Controls.Add( rfg_textHSMinTimeA );
            this.tabRFG.Controls.Add( rfg_textLSSTSA );
            this.tabRFG.Controls.Add( rfg_textHSSTSA );
            this.tabRFG.Controls.Add( rfg_lblLSCpsrA );
            this.tabRFG.Controls.Add( rfg_lblHSCpsrA );
            this.tabRFG.Controls.Add( rfg_textLSOutputA );
            this.tabRFG.Controls.Add( rfg_textHSOutputA );
            this.tabRFG.Location = new System.Drawing.Point( 4, 25 );
            this.tabRFG.Name = "tabRFG";
            this.tabRFG.Size = new System.Drawing.Size( 706, 347 );
            this.tabRFG.Text = "Refrigeration";
            // 
            // rfg_chkScrollCpsrs
            // 
            this.rfg_chkScrollCpsrs.Location = new System.Drawing.Point( 602, 291 );
            this.rfg_chkScrollCpsrs.Name = "rfg_chkScrollCpsrs";
            this.rfg_chkScrollCpsrs.Size = new System.Drawing.Size( 100, 20 );
            this.rfg_chkScrollCpsrs.TabIndex = 109;
            this.rfg_chkScrollCpsrs.Text = "Scroll Cpsrs";
            this.rfg_chkScrollCpsrs.Click += new System.EventHandler( this.RFG_OnCheck );
            // 
            // rfg_comboHumCoolMode
            // 
            this.rfg_comboHumCoolMode.Items.Add( "Standard" );
            this.rfg_comboHumCoolMode.Items.Add( "Thermotrimmer" );
            this.rfg_comboHumCoolMode.Items.Add( "Independent" );
            this.rfg_comboHumCoolMode.Items.Add( "Cascade" );
            this.rfg_comboHumCoolMode.Location = new System.Drawing.Point( 602, 259 );
            this.rfg_comboHumCoolMode.Name = "rfg_comboHumCoolMode";
            this.rfg_comboHumCoolMode.Size = new System.Drawing.Size( 100, 23 );
            this.rfg_comboHumCoolMode.TabIndex = 108;
            this.rfg_comboHumCoolMode.SelectedIndexChanged += new System.EventHandler( this.RFG_OnSelChange );
            // 
            // rfg_lblHumCoolMode
            // 
            this.rfg_lblHumCoolMode.Location = new System.Drawing.Point( 602, 236 );
            this.rfg_lblHumCoolMode.Name = "rfg_lblHumCoolMode";
            this.rfg_lblHumCoolMode.Size = new System.Drawing.Size( 101, 20 );
            this.rfg_lblHumCoolMode.Text = "Hum Cool Mode";
            // 
            // rfg_lblHSTripDelay
            // 
            this.rfg_lblHSTripDelay.Location = new System.Drawing.Point( 602, 177 );
            this.rfg_lblHSTripDelay.Name = "rfg_lblHSTripDelay";
            this.rfg_lblHSTripDelay.Size = new System.Drawing.Size( 101, 20 );
            this.rfg_lblHSTripDelay.Text = "HS Trip Delay";
            // 
            // rfg_textHSTripDelay
            // 
            this.rfg_textHSTripDelay.Location = new System.Drawing.Point( 602, 200 );
            this.rfg_textHSTripDelay.Name = "rfg_textHSTripDelay";
            this.rfg_textHSTripDelay.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSTripDelay.TabIndex = 102;
            this.rfg_textHSTripDelay.TabStop = false;
            this.rfg_textHSTripDelay.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblBoostTemp
            // 
            this.rfg_lblBoostTemp.Location = new System.Drawing.Point( 135, 228 );
            this.rfg_lblBoostTemp.Name = "rfg_lblBoostTemp";
            this.rfg_lblBoostTemp.Size = new System.Drawing.Size( 64, 20 );
            this.rfg_lblBoostTemp.Text = "Temp:";
            this.rfg_lblBoostTemp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblBoostThrottle
            // 
            this.rfg_lblBoostThrottle.Location = new System.Drawing.Point( 135, 257 );
            this.rfg_lblBoostThrottle.Name = "rfg_lblBoostThrottle";
            this.rfg_lblBoostThrottle.Size = new System.Drawing.Size( 64, 20 );
            this.rfg_lblBoostThrottle.Text = "Throttle:";
            this.rfg_lblBoostThrottle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textBoostOffThrottle
            // 
            this.rfg_textBoostOffThrottle.Location = new System.Drawing.Point( 265, 256 );
            this.rfg_textBoostOffThrottle.Name = "rfg_textBoostOffThrottle";
            this.rfg_textBoostOffThrottle.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostOffThrottle.TabIndex = 97;
            this.rfg_textBoostOffThrottle.TabStop = false;
            this.rfg_textBoostOffThrottle.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textBoostOnThrottle
            // 
            this.rfg_textBoostOnThrottle.Location = new System.Drawing.Point( 205, 256 );
            this.rfg_textBoostOnThrottle.Name = "rfg_textBoostOnThrottle";
            this.rfg_textBoostOnThrottle.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostOnThrottle.TabIndex = 96;
            this.rfg_textBoostOnThrottle.TabStop = false;
            this.rfg_textBoostOnThrottle.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblBoostOff
            // 
            this.rfg_lblBoostOff.Location = new System.Drawing.Point( 259, 201 );
            this.rfg_lblBoostOff.Name = "rfg_lblBoostOff";
            this.rfg_lblBoostOff.Size = new System.Drawing.Size( 67, 20 );
            this.rfg_lblBoostOff.Text = "Off Point";
            this.rfg_lblBoostOff.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblBoostOn
            // 
            this.rfg_lblBoostOn.Location = new System.Drawing.Point( 199, 201 );
            this.rfg_lblBoostOn.Name = "rfg_lblBoostOn";
            this.rfg_lblBoostOn.Size = new System.Drawing.Size( 67, 20 );
            this.rfg_lblBoostOn.Text = "On Point";
            this.rfg_lblBoostOn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textBoostOffTemp
            // 
            this.rfg_textBoostOffTemp.Location = new System.Drawing.Point( 265, 227 );
            this.rfg_textBoostOffTemp.Name = "rfg_textBoostOffTemp";
            this.rfg_textBoostOffTemp.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostOffTemp.TabIndex = 95;
            this.rfg_textBoostOffTemp.TabStop = false;
            this.rfg_textBoostOffTemp.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textBoostOnTemp
            // 
            this.rfg_textBoostOnTemp.Location = new System.Drawing.Point( 205, 227 );
            this.rfg_textBoostOnTemp.Name = "rfg_textBoostOnTemp";
            this.rfg_textBoostOnTemp.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostOnTemp.TabIndex = 94;
            this.rfg_textBoostOnTemp.TabStop = false;
            this.rfg_textBoostOnTemp.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblBoostSecondary
            // 
            this.rfg_lblBoostSecondary.Location = new System.Drawing.Point( -1, 258 );
            this.rfg_lblBoostSecondary.Name = "rfg_lblBoostSecondary";
            this.rfg_lblBoostSecondary.Size = new System.Drawing.Size( 73, 20 );
            this.rfg_lblBoostSecondary.Text = "Secondary:";
            this.rfg_lblBoostSecondary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textBoostSecondary
            // 
            this.rfg_textBoostSecondary.Location = new System.Drawing.Point( 78, 257 );
            this.rfg_textBoostSecondary.Name = "rfg_textBoostSecondary";
            this.rfg_textBoostSecondary.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostSecondary.TabIndex = 88;
            this.rfg_textBoostSecondary.TabStop = false;
            this.rfg_textBoostSecondary.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_comboBoostCM
            // 
            this.rfg_comboBoostCM.Items.Add( "CM0" );
            this.rfg_comboBoostCM.Items.Add( "CM1" );
            this.rfg_comboBoostCM.Items.Add( "CM2" );
            this.rfg_comboBoostCM.Items.Add( "CM3" );
            this.rfg_comboBoostCM.Location = new System.Drawing.Point( 78, 200 );
            this.rfg_comboBoostCM.Name = "rfg_comboBoostCM";
            this.rfg_comboBoostCM.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_comboBoostCM.TabIndex = 82;
            this.rfg_comboBoostCM.SelectedIndexChanged += new System.EventHandler( this.RFG_OnSelChange );
            // 
            // rfg_lblBoostPrimary
            // 
            this.rfg_lblBoostPrimary.Location = new System.Drawing.Point( 13, 230 );
            this.rfg_lblBoostPrimary.Name = "rfg_lblBoostPrimary";
            this.rfg_lblBoostPrimary.Size = new System.Drawing.Size( 59, 20 );
            this.rfg_lblBoostPrimary.Text = "Primary:";
            this.rfg_lblBoostPrimary.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblBoostCM
            // 
            this.rfg_lblBoostCM.Location = new System.Drawing.Point( 29, 201 );
            this.rfg_lblBoostCM.Name = "rfg_lblBoostCM";
            this.rfg_lblBoostCM.Size = new System.Drawing.Size( 43, 20 );
            this.rfg_lblBoostCM.Text = "CM:";
            this.rfg_lblBoostCM.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textBoostPrimary
            // 
            this.rfg_textBoostPrimary.Location = new System.Drawing.Point( 78, 229 );
            this.rfg_textBoostPrimary.Name = "rfg_textBoostPrimary";
            this.rfg_textBoostPrimary.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textBoostPrimary.TabIndex = 81;
            this.rfg_textBoostPrimary.TabStop = false;
            this.rfg_textBoostPrimary.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel10.Location = new System.Drawing.Point( 106, 183 );
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size( 224, 1 );
            // 
            // rfg_lblMechBoost
            // 
            this.rfg_lblMechBoost.Location = new System.Drawing.Point( 0, 177 );
            this.rfg_lblMechBoost.Name = "rfg_lblMechBoost";
            this.rfg_lblMechBoost.Size = new System.Drawing.Size( 109, 20 );
            this.rfg_lblMechBoost.Text = "Mechanical Boost";
            // 
            // rfg_comboAuxCoolCM
            // 
            this.rfg_comboAuxCoolCM.Items.Add( "CM0" );
            this.rfg_comboAuxCoolCM.Items.Add( "CM1" );
            this.rfg_comboAuxCoolCM.Items.Add( "CM2" );
            this.rfg_comboAuxCoolCM.Items.Add( "CM3" );
            this.rfg_comboAuxCoolCM.Location = new System.Drawing.Point( 387, 259 );
            this.rfg_comboAuxCoolCM.Name = "rfg_comboAuxCoolCM";
            this.rfg_comboAuxCoolCM.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_comboAuxCoolCM.TabIndex = 76;
            this.rfg_comboAuxCoolCM.SelectedIndexChanged += new System.EventHandler( this.RFG_OnSelChange );
            // 
            // rfg_lblAuxCoolOutput
            // 
            this.rfg_lblAuxCoolOutput.Location = new System.Drawing.Point( 451, 260 );
            this.rfg_lblAuxCoolOutput.Name = "rfg_lblAuxCoolOutput";
            this.rfg_lblAuxCoolOutput.Size = new System.Drawing.Size( 52, 20 );
            this.rfg_lblAuxCoolOutput.Text = "Output:";
            this.rfg_lblAuxCoolOutput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblAuxCoolCM
            // 
            this.rfg_lblAuxCoolCM.Location = new System.Drawing.Point( 346, 260 );
            this.rfg_lblAuxCoolCM.Name = "rfg_lblAuxCoolCM";
            this.rfg_lblAuxCoolCM.Size = new System.Drawing.Size( 35, 20 );
            this.rfg_lblAuxCoolCM.Text = "CM:";
            this.rfg_lblAuxCoolCM.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textAuxCoolOutput
            // 
            this.rfg_textAuxCoolOutput.Location = new System.Drawing.Point( 509, 259 );
            this.rfg_textAuxCoolOutput.Name = "rfg_textAuxCoolOutput";
            this.rfg_textAuxCoolOutput.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textAuxCoolOutput.TabIndex = 71;
            this.rfg_textAuxCoolOutput.TabStop = false;
            this.rfg_textAuxCoolOutput.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel9.Location = new System.Drawing.Point( 449, 242 );
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size( 135, 1 );
            // 
            // rfg_lblAuxCooling
            // 
            this.rfg_lblAuxCooling.Location = new System.Drawing.Point( 348, 236 );
            this.rfg_lblAuxCooling.Name = "rfg_lblAuxCooling";
            this.rfg_lblAuxCooling.Size = new System.Drawing.Size( 110, 20 );
            this.rfg_lblAuxCooling.Text = "Auxiliary Cooling";
            // 
            // rfg_lblPumpOff
            // 
            this.rfg_lblPumpOff.Location = new System.Drawing.Point( 475, 201 );
            this.rfg_lblPumpOff.Name = "rfg_lblPumpOff";
            this.rfg_lblPumpOff.Size = new System.Drawing.Size( 28, 20 );
            this.rfg_lblPumpOff.Text = "Off:";
            this.rfg_lblPumpOff.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblPumpOn
            // 
            this.rfg_lblPumpOn.Location = new System.Drawing.Point( 353, 201 );
            this.rfg_lblPumpOn.Name = "rfg_lblPumpOn";
            this.rfg_lblPumpOn.Size = new System.Drawing.Size( 28, 20 );
            this.rfg_lblPumpOn.Text = "On:";
            this.rfg_lblPumpOn.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textPumpOff
            // 
            this.rfg_textPumpOff.Location = new System.Drawing.Point( 509, 200 );
            this.rfg_textPumpOff.Name = "rfg_textPumpOff";
            this.rfg_textPumpOff.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textPumpOff.TabIndex = 62;
            this.rfg_textPumpOff.TabStop = false;
            this.rfg_textPumpOff.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textPumpOn
            // 
            this.rfg_textPumpOn.Location = new System.Drawing.Point( 386, 200 );
            this.rfg_textPumpOn.Name = "rfg_textPumpOn";
            this.rfg_textPumpOn.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textPumpOn.TabIndex = 61;
            this.rfg_textPumpOn.TabStop = false;
            this.rfg_textPumpOn.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.panel8.Location = new System.Drawing.Point( 454, 183 );
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size( 130, 1 );
            // 
            // rfg_lblPumpdown
            // 
            this.rfg_lblPumpdown.Location = new System.Drawing.Point( 348, 177 );
            this.rfg_lblPumpdown.Name = "rfg_lblPumpdown";
            this.rfg_lblPumpdown.Size = new System.Drawing.Size( 110, 20 );
            this.rfg_lblPumpdown.Text = "Pumpdown Limits";
            // 
            // rfg_lblSysD
            // 
            this.rfg_lblSysD.ForeColor = System.Drawing.SystemColors.Highlight;
            this.rfg_lblSysD.Location = new System.Drawing.Point( 575, 8 );
            this.rfg_lblSysD.Name = "rfg_lblSysD";
            this.rfg_lblSysD.Size = new System.Drawing.Size( 114, 20 );
            this.rfg_lblSysD.Text = "Refrig System D";
            this.rfg_lblSysD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblSysC
            // 
            this.rfg_lblSysC.ForeColor = System.Drawing.SystemColors.Highlight;
            this.rfg_lblSysC.Location = new System.Drawing.Point( 435, 8 );
            this.rfg_lblSysC.Name = "rfg_lblSysC";
            this.rfg_lblSysC.Size = new System.Drawing.Size( 114, 20 );
            this.rfg_lblSysC.Text = "Refrig System C";
            this.rfg_lblSysC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblSysB
            // 
            this.rfg_lblSysB.ForeColor = System.Drawing.SystemColors.Highlight;
            this.rfg_lblSysB.Location = new System.Drawing.Point( 295, 8 );
            this.rfg_lblSysB.Name = "rfg_lblSysB";
            this.rfg_lblSysB.Size = new System.Drawing.Size( 114, 20 );
            this.rfg_lblSysB.Text = "Refrig System B";
            this.rfg_lblSysB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblSysA
            // 
            this.rfg_lblSysA.ForeColor = System.Drawing.SystemColors.Highlight;
            this.rfg_lblSysA.Location = new System.Drawing.Point( 155, 8 );
            this.rfg_lblSysA.Name = "rfg_lblSysA";
            this.rfg_lblSysA.Size = new System.Drawing.Size( 114, 20 );
            this.rfg_lblSysA.Text = "Refrig System A";
            this.rfg_lblSysA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textSysOnPointB
            // 
            this.rfg_textSysOnPointB.Location = new System.Drawing.Point( 325, 141 );
            this.rfg_textSysOnPointB.Name = "rfg_textSysOnPointB";
            this.rfg_textSysOnPointB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textSysOnPointB.TabIndex = 47;
            this.rfg_textSysOnPointB.TabStop = false;
            this.rfg_textSysOnPointB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSMinTimeB
            // 
            this.rfg_textLSMinTimeB.Location = new System.Drawing.Point( 355, 112 );
            this.rfg_textLSMinTimeB.Name = "rfg_textLSMinTimeB";
            this.rfg_textLSMinTimeB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSMinTimeB.TabIndex = 46;
            this.rfg_textLSMinTimeB.TabStop = false;
            this.rfg_textLSMinTimeB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSMinTimeB
            // 
            this.rfg_textHSMinTimeB.Location = new System.Drawing.Point( 295, 112 );
            this.rfg_textHSMinTimeB.Name = "rfg_textHSMinTimeB";
            this.rfg_textHSMinTimeB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSMinTimeB.TabIndex = 45;
            this.rfg_textHSMinTimeB.TabStop = false;
            this.rfg_textHSMinTimeB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSSTSB
            // 
            this.rfg_textLSSTSB.Location = new System.Drawing.Point( 355, 83 );
            this.rfg_textLSSTSB.Name = "rfg_textLSSTSB";
            this.rfg_textLSSTSB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSSTSB.TabIndex = 44;
            this.rfg_textLSSTSB.TabStop = false;
            this.rfg_textLSSTSB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSSTSB
            // 
            this.rfg_textHSSTSB.Location = new System.Drawing.Point( 295, 83 );
            this.rfg_textHSSTSB.Name = "rfg_textHSSTSB";
            this.rfg_textHSSTSB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSSTSB.TabIndex = 43;
            this.rfg_textHSSTSB.TabStop = false;
            this.rfg_textHSSTSB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblLSCpsrB
            // 
            this.rfg_lblLSCpsrB.Location = new System.Drawing.Point( 355, 28 );
            this.rfg_lblLSCpsrB.Name = "rfg_lblLSCpsrB";
            this.rfg_lblLSCpsrB.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblLSCpsrB.Text = "LS Cpsr";
            this.rfg_lblLSCpsrB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblHSCpsrB
            // 
            this.rfg_lblHSCpsrB.Location = new System.Drawing.Point( 295, 28 );
            this.rfg_lblHSCpsrB.Name = "rfg_lblHSCpsrB";
            this.rfg_lblHSCpsrB.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblHSCpsrB.Text = "HS Cpsr";
            this.rfg_lblHSCpsrB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textLSOutputB
            // 
            this.rfg_textLSOutputB.Location = new System.Drawing.Point( 355, 54 );
            this.rfg_textLSOutputB.Name = "rfg_textLSOutputB";
            this.rfg_textLSOutputB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSOutputB.TabIndex = 42;
            this.rfg_textLSOutputB.TabStop = false;
            this.rfg_textLSOutputB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSOutputB
            // 
            this.rfg_textHSOutputB.Location = new System.Drawing.Point( 295, 54 );
            this.rfg_textHSOutputB.Name = "rfg_textHSOutputB";
            this.rfg_textHSOutputB.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSOutputB.TabIndex = 41;
            this.rfg_textHSOutputB.TabStop = false;
            this.rfg_textHSOutputB.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textSysOnPointC
            // 
            this.rfg_textSysOnPointC.Location = new System.Drawing.Point( 465, 141 );
            this.rfg_textSysOnPointC.Name = "rfg_textSysOnPointC";
            this.rfg_textSysOnPointC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textSysOnPointC.TabIndex = 36;
            this.rfg_textSysOnPointC.TabStop = false;
            this.rfg_textSysOnPointC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSMinTimeC
            // 
            this.rfg_textLSMinTimeC.Location = new System.Drawing.Point( 495, 112 );
            this.rfg_textLSMinTimeC.Name = "rfg_textLSMinTimeC";
            this.rfg_textLSMinTimeC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSMinTimeC.TabIndex = 35;
            this.rfg_textLSMinTimeC.TabStop = false;
            this.rfg_textLSMinTimeC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSMinTimeC
            // 
            this.rfg_textHSMinTimeC.Location = new System.Drawing.Point( 435, 112 );
            this.rfg_textHSMinTimeC.Name = "rfg_textHSMinTimeC";
            this.rfg_textHSMinTimeC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSMinTimeC.TabIndex = 34;
            this.rfg_textHSMinTimeC.TabStop = false;
            this.rfg_textHSMinTimeC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSSTSC
            // 
            this.rfg_textLSSTSC.Location = new System.Drawing.Point( 495, 83 );
            this.rfg_textLSSTSC.Name = "rfg_textLSSTSC";
            this.rfg_textLSSTSC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSSTSC.TabIndex = 33;
            this.rfg_textLSSTSC.TabStop = false;
            this.rfg_textLSSTSC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSSTSC
            // 
            this.rfg_textHSSTSC.Location = new System.Drawing.Point( 435, 83 );
            this.rfg_textHSSTSC.Name = "rfg_textHSSTSC";
            this.rfg_textHSSTSC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSSTSC.TabIndex = 32;
            this.rfg_textHSSTSC.TabStop = false;
            this.rfg_textHSSTSC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblLSCpsrC
            // 
            this.rfg_lblLSCpsrC.Location = new System.Drawing.Point( 495, 28 );
            this.rfg_lblLSCpsrC.Name = "rfg_lblLSCpsrC";
            this.rfg_lblLSCpsrC.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblLSCpsrC.Text = "LS Cpsr";
            this.rfg_lblLSCpsrC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblHSCpsrC
            // 
            this.rfg_lblHSCpsrC.Location = new System.Drawing.Point( 435, 28 );
            this.rfg_lblHSCpsrC.Name = "rfg_lblHSCpsrC";
            this.rfg_lblHSCpsrC.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblHSCpsrC.Text = "HS Cpsr";
            this.rfg_lblHSCpsrC.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textLSOutputC
            // 
            this.rfg_textLSOutputC.Location = new System.Drawing.Point( 495, 54 );
            this.rfg_textLSOutputC.Name = "rfg_textLSOutputC";
            this.rfg_textLSOutputC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSOutputC.TabIndex = 31;
            this.rfg_textLSOutputC.TabStop = false;
            this.rfg_textLSOutputC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSOutputC
            // 
            this.rfg_textHSOutputC.Location = new System.Drawing.Point( 435, 54 );
            this.rfg_textHSOutputC.Name = "rfg_textHSOutputC";
            this.rfg_textHSOutputC.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSOutputC.TabIndex = 30;
            this.rfg_textHSOutputC.TabStop = false;
            this.rfg_textHSOutputC.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textSysOnPointD
            // 
            this.rfg_textSysOnPointD.Location = new System.Drawing.Point( 605, 141 );
            this.rfg_textSysOnPointD.Name = "rfg_textSysOnPointD";
            this.rfg_textSysOnPointD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textSysOnPointD.TabIndex = 25;
            this.rfg_textSysOnPointD.TabStop = false;
            this.rfg_textSysOnPointD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSMinTimeD
            // 
            this.rfg_textLSMinTimeD.Location = new System.Drawing.Point( 635, 112 );
            this.rfg_textLSMinTimeD.Name = "rfg_textLSMinTimeD";
            this.rfg_textLSMinTimeD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSMinTimeD.TabIndex = 24;
            this.rfg_textLSMinTimeD.TabStop = false;
            this.rfg_textLSMinTimeD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSMinTimeD
            // 
            this.rfg_textHSMinTimeD.Location = new System.Drawing.Point( 575, 112 );
            this.rfg_textHSMinTimeD.Name = "rfg_textHSMinTimeD";
            this.rfg_textHSMinTimeD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSMinTimeD.TabIndex = 23;
            this.rfg_textHSMinTimeD.TabStop = false;
            this.rfg_textHSMinTimeD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSSTSD
            // 
            this.rfg_textLSSTSD.Location = new System.Drawing.Point( 635, 83 );
            this.rfg_textLSSTSD.Name = "rfg_textLSSTSD";
            this.rfg_textLSSTSD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSSTSD.TabIndex = 22;
            this.rfg_textLSSTSD.TabStop = false;
            this.rfg_textLSSTSD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSSTSD
            // 
            this.rfg_textHSSTSD.Location = new System.Drawing.Point( 575, 83 );
            this.rfg_textHSSTSD.Name = "rfg_textHSSTSD";
            this.rfg_textHSSTSD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSSTSD.TabIndex = 21;
            this.rfg_textHSSTSD.TabStop = false;
            this.rfg_textHSSTSD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblLSCpsrD
            // 
            this.rfg_lblLSCpsrD.Location = new System.Drawing.Point( 635, 28 );
            this.rfg_lblLSCpsrD.Name = "rfg_lblLSCpsrD";
            this.rfg_lblLSCpsrD.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblLSCpsrD.Text = "LS Cpsr";
            this.rfg_lblLSCpsrD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblHSCpsrD
            // 
            this.rfg_lblHSCpsrD.Location = new System.Drawing.Point( 575, 28 );
            this.rfg_lblHSCpsrD.Name = "rfg_lblHSCpsrD";
            this.rfg_lblHSCpsrD.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblHSCpsrD.Text = "HS Cpsr";
            this.rfg_lblHSCpsrD.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textLSOutputD
            // 
            this.rfg_textLSOutputD.Location = new System.Drawing.Point( 635, 54 );
            this.rfg_textLSOutputD.Name = "rfg_textLSOutputD";
            this.rfg_textLSOutputD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSOutputD.TabIndex = 20;
            this.rfg_textLSOutputD.TabStop = false;
            this.rfg_textLSOutputD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSOutputD
            // 
            this.rfg_textHSOutputD.Location = new System.Drawing.Point( 575, 54 );
            this.rfg_textHSOutputD.Name = "rfg_textHSOutputD";
            this.rfg_textHSOutputD.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSOutputD.TabIndex = 19;
            this.rfg_textHSOutputD.TabStop = false;
            this.rfg_textHSOutputD.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblCpsrOutput
            // 
            this.rfg_lblCpsrOutput.Location = new System.Drawing.Point( -6, 55 );
            this.rfg_lblCpsrOutput.Name = "rfg_lblCpsrOutput";
            this.rfg_lblCpsrOutput.Size = new System.Drawing.Size( 155, 20 );
            this.rfg_lblCpsrOutput.Text = "Output:";
            this.rfg_lblCpsrOutput.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblCpsrStartToStart
            // 
            this.rfg_lblCpsrStartToStart.Location = new System.Drawing.Point( -6, 84 );
            this.rfg_lblCpsrStartToStart.Name = "rfg_lblCpsrStartToStart";
            this.rfg_lblCpsrStartToStart.Size = new System.Drawing.Size( 155, 20 );
            this.rfg_lblCpsrStartToStart.Text = "Start to Start Delay:";
            this.rfg_lblCpsrStartToStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblCpsrMinOnTime
            // 
            this.rfg_lblCpsrMinOnTime.Location = new System.Drawing.Point( -6, 113 );
            this.rfg_lblCpsrMinOnTime.Name = "rfg_lblCpsrMinOnTime";
            this.rfg_lblCpsrMinOnTime.Size = new System.Drawing.Size( 155, 20 );
            this.rfg_lblCpsrMinOnTime.Text = "Min. Cprs On Time:";
            this.rfg_lblCpsrMinOnTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_lblSysOnPoint
            // 
            this.rfg_lblSysOnPoint.Location = new System.Drawing.Point( -6, 142 );
            this.rfg_lblSysOnPoint.Name = "rfg_lblSysOnPoint";
            this.rfg_lblSysOnPoint.Size = new System.Drawing.Size( 155, 20 );
            this.rfg_lblSysOnPoint.Text = "Refrig System On Point:";
            this.rfg_lblSysOnPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rfg_textSysOnPointA
            // 
            this.rfg_textSysOnPointA.Location = new System.Drawing.Point( 185, 141 );
            this.rfg_textSysOnPointA.Name = "rfg_textSysOnPointA";
            this.rfg_textSysOnPointA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textSysOnPointA.TabIndex = 9;
            this.rfg_textSysOnPointA.TabStop = false;
            this.rfg_textSysOnPointA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSMinTimeA
            // 
            this.rfg_textLSMinTimeA.Location = new System.Drawing.Point( 215, 112 );
            this.rfg_textLSMinTimeA.Name = "rfg_textLSMinTimeA";
            this.rfg_textLSMinTimeA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSMinTimeA.TabIndex = 8;
            this.rfg_textLSMinTimeA.TabStop = false;
            this.rfg_textLSMinTimeA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSMinTimeA
            // 
            this.rfg_textHSMinTimeA.Location = new System.Drawing.Point( 155, 112 );
            this.rfg_textHSMinTimeA.Name = "rfg_textHSMinTimeA";
            this.rfg_textHSMinTimeA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSMinTimeA.TabIndex = 7;
            this.rfg_textHSMinTimeA.TabStop = false;
            this.rfg_textHSMinTimeA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textLSSTSA
            // 
            this.rfg_textLSSTSA.Location = new System.Drawing.Point( 215, 83 );
            this.rfg_textLSSTSA.Name = "rfg_textLSSTSA";
            this.rfg_textLSSTSA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSSTSA.TabIndex = 6;
            this.rfg_textLSSTSA.TabStop = false;
            this.rfg_textLSSTSA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSSTSA
            // 
            this.rfg_textHSSTSA.Location = new System.Drawing.Point( 155, 83 );
            this.rfg_textHSSTSA.Name = "rfg_textHSSTSA";
            this.rfg_textHSSTSA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSSTSA.TabIndex = 5;
            this.rfg_textHSSTSA.TabStop = false;
            this.rfg_textHSSTSA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_lblLSCpsrA
            // 
            this.rfg_lblLSCpsrA.Location = new System.Drawing.Point( 215, 28 );
            this.rfg_lblLSCpsrA.Name = "rfg_lblLSCpsrA";
            this.rfg_lblLSCpsrA.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblLSCpsrA.Text = "LS Cpsr";
            this.rfg_lblLSCpsrA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_lblHSCpsrA
            // 
            this.rfg_lblHSCpsrA.Location = new System.Drawing.Point( 155, 28 );
            this.rfg_lblHSCpsrA.Name = "rfg_lblHSCpsrA";
            this.rfg_lblHSCpsrA.Size = new System.Drawing.Size( 54, 20 );
            this.rfg_lblHSCpsrA.Text = "HS Cpsr";
            this.rfg_lblHSCpsrA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // rfg_textLSOutputA
            // 
            this.rfg_textLSOutputA.Location = new System.Drawing.Point( 215, 54 );
            this.rfg_textLSOutputA.Name = "rfg_textLSOutputA";
            this.rfg_textLSOutputA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textLSOutputA.TabIndex = 1;
            this.rfg_textLSOutputA.TabStop = false;
            this.rfg_textLSOutputA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // rfg_textHSOutputA
            // 
            this.rfg_textHSOutputA.Location = new System.Drawing.Point( 155, 54 );
            this.rfg_textHSOutputA.Name = "rfg_textHSOutputA";
            this.rfg_textHSOutputA.Size = new System.Drawing.Size( 54, 23 );
            this.rfg_textHSOutputA.TabIndex = 0;
            this.rfg_textHSOutputA.TabStop = false;
            this.rfg_textHSOutputA.GotFocus += new System.EventHandler( this.RFG_OnSetFocus );
            // 
            // tabAI
            // 
            this.tabAI.Controls.Add( panel2 );
            this.tabAI.Controls.Add( comboSigType2 );
            this.tabAI.Controls.Add( textCalSpan2 );
            this.tabAI.Controls.Add( textCalZero2 );
            this.tabAI.Controls.Add( textSignalHigh2 );
            this.tabAI.Controls.Add( textSignalLow2 );
            this.tabAI.Controls.Add( textPrgHigh2 );
            this.tabAI.Controls.Add( textPrgLow2 );
            this.tabAI.Controls.Add( textUnits2 );
            this.tabAI.Controls.Add( textCtrlBand2 );
            this.tabAI.Controls.Add( comboAvgFact2 );
            this.tabAI.Controls.Add( comboRefPV2 );
            this.tabAI.Controls.Add( comboResolution2 );
            this.tabAI.Controls.Add( comboPTCStatus2 );
            this.tabAI.Controls.Add( comboSrcInput2 );
            this.tabAI.Controls.Add( comboSrcCM2 );
            this.tabAI.Controls.Add( comboCtrlMode2 );
            this.tabAI.Controls.Add( comboType2 );
            this.tabAI.Controls.Add( panel1 );
            this.tabAI.Controls.Add( comboSigType1 );
            this.tabAI.Controls.Add( textCalSpan1 );
            this.tabAI.Controls.Add( textCalZero1 );
            this.tabAI.Controls.Add( textSignalHigh1 );
            this.tabAI.Controls.Add( textSignalLow1 );
            this.tabAI.Controls.Add( textPrgHigh1 );
            this.tabAI.Controls.Add( textPrgLow1 );
            this.tabAI.Controls.Add( textUnits1 );
            this.tabAI.Controls.Add( textCtrlBand1 );
            this.tabAI.Controls.Add( comboAvgFact1 );
            this.tabAI.Controls.Add( comboRefPV1 );
            this.tabAI.Controls.Add( comboResolution1 );
            this.tabAI.Controls.Add( comboPTCStatus1 );
            this.tabAI.Controls.Add( comboSrcInput1 );
            this.tabAI.Controls.Add( comboSrcCM1 );
            this.tabAI.Controls.Add( comboCtrlMode1 );
            this.tabAI.Controls.Add( comboType1 );
            this.tabAI.Controls.Add( lblPV2 );
            this.tabAI.Controls.Add( lblCalSpan2 );
            this.tabAI.Controls.Add( lblCalZero2 );
            this.tabAI.Controls.Add( lblSignalType2 );
            this.tabAI.Controls.Add( lblSignalHigh2 );
            this.tabAI.Controls.Add( lblSignalLow2 );
            this.tabAI.Controls.Add( lblAvgFact2 );
            this.tabAI.Controls.Add( lblHighLimit2 );
            this.tabAI.Controls.Add( lblLowLimit2 );
            this.tabAI.Controls.Add( lblResolution2 );
            this.tabAI.Controls.Add( lblUnits2 );
            this.tabAI.Controls.Add( lblRefPV2 );
            this.tabAI.Controls.Add( lblPTCStatus2 );
            this.tabAI.Controls.Add( lblCtrlBand2 );
            this.tabAI.Controls.Add( lblSrcInput2 );
            this.tabAI.Controls.Add( lblSrcCM2 );
            this.tabAI.Controls.Add( lblCtrlMode2 );
            this.tabAI.Controls.Add( lblType2 );
            this.tabAI.Controls.Add( btnAIInfo2 );
            this.tabAI.Controls.Add( lblPV1 );
            this.tabAI.Controls.Add( lblCalSpan1 );
            this.tabAI.Controls.Add( lblCalZero1 );
            this.tabAI.Controls.Add( lblSignalType1 );
            this.tabAI.Controls.Add( lblSignalHigh1 );
            this.tabAI.Controls.Add( lblSignalLow1 );
            this.tabAI.Controls.Add( lblAvgFact1 );
            this.tabAI.Controls.Add( lblHighLimit1 );
            this.tabAI.Controls.Add( lblLowLimit1 );
            this.tabAI.Controls.Add( lblResolution1 );
            this.tabAI.Controls.Add( lblUnits1 );
            this.tabAI.Controls.Add( lblRefPV1 );
            this.tabAI.Controls.Add( lblPTCStatus1 );
            this.tabAI.Controls.Add( lblCtrlBand1 );
            this.tabAI.Controls.Add( lblSrcInput1 );
            this.tabAI.Controls.Add( lblSrcCM1 );
            this.tabAI.Controls.Add( lblCtrlMode1 );
            this.tabAI.Controls.Add( lblType1 );
            this.tabAI.Controls.Add( btnAIInfo1 );
            this.tabAI.Location = new System.Drawing.Point( 4, 25 );
            this.tabAI.Name = "tabAI";
            this.tabAI.Size = new System.Drawing.Size( 706, 347 );
            this.tabAI.Text = "Analog In";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add( radioCh1516 );
            this.panel2.Controls.Add( radioCh1112 );
            this.panel2.Controls.Add( radioCh78 );
            this.panel2.Controls.Add( radioCh34 );
            this.panel2.Controls.Add( radioCh1314 );
            this.panel2.Controls.Add( radioCh910 );
            this.panel2.Controls.Add( radioCh56 );
            this.panel2.Controls.Add( radioCh12 );
            this.panel2.Location = new System.Drawing.Point( 629, 120 );
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size( 74, 194 );
            // 
            // radioCh1516
            // 
            this.radioCh1516.Location = new System.Drawing.Point( 3, 171 );
            this.radioCh1516.Name = "radioCh1516";
            this.radioCh1516.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh1516.TabIndex = 7;
            this.radioCh1516.TabStop = false;
            this.radioCh1516.Text = "15-16";
            this.radioCh1516.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh1112
            // 
            this.radioCh1112.Location = new System.Drawing.Point( 3, 123 );
            this.radioCh1112.Name = "radioCh1112";
            this.radioCh1112.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh1112.TabIndex = 6;
            this.radioCh1112.TabStop = false;
            this.radioCh1112.Text = "11-12";
            this.radioCh1112.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh78
            // 
            this.radioCh78.Location = new System.Drawing.Point( 3, 75 );
            this.radioCh78.Name = "radioCh78";
            this.radioCh78.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh78.TabIndex = 5;
            this.radioCh78.TabStop = false;
            this.radioCh78.Text = "7-8";
            this.radioCh78.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh34
            // 
            this.radioCh34.Location = new System.Drawing.Point( 3, 27 );
            this.radioCh34.Name = "radioCh34";
            this.radioCh34.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh34.TabIndex = 4;
            this.radioCh34.TabStop = false;
            this.radioCh34.Text = "3-4";
            this.radioCh34.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh1314
            // 
            this.radioCh1314.Location = new System.Drawing.Point( 3, 147 );
            this.radioCh1314.Name = "radioCh1314";
            this.radioCh1314.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh1314.TabIndex = 3;
            this.radioCh1314.TabStop = false;
            this.radioCh1314.Text = "13-14";
            this.radioCh1314.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh910
            // 
            this.radioCh910.Location = new System.Drawing.Point( 3, 99 );
            this.radioCh910.Name = "radioCh910";
            this.radioCh910.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh910.TabIndex = 2;
            this.radioCh910.TabStop = false;
            this.radioCh910.Text = "9-10";
            this.radioCh910.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh56
            // 
            this.radioCh56.Location = new System.Drawing.Point( 3, 51 );
            this.radioCh56.Name = "radioCh56";
            this.radioCh56.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh56.TabIndex = 1;
            this.radioCh56.TabStop = false;
            this.radioCh56.Text = "5-6";
            this.radioCh56.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // radioCh12
            // 
            this.radioCh12.Checked = true;
            this.radioCh12.Location = new System.Drawing.Point( 3, 3 );
            this.radioCh12.Name = "radioCh12";
            this.radioCh12.Size = new System.Drawing.Size( 60, 20 );
            this.radioCh12.TabIndex = 0;
            this.radioCh12.Text = "1-2";
            this.radioCh12.CheckedChanged += new System.EventHandler( this.AI_OnViewChansChanged );
            // 
            // comboSigType2
            // 
            this.comboSigType2.Items.Add( "RTD" );
            this.comboSigType2.Items.Add( "Type T TC" );
            this.comboSigType2.Items.Add( "Type J TC" );
            this.comboSigType2.Items.Add( "Type K TC" );
            this.comboSigType2.Items.Add( "Type E TC" );
            this.comboSigType2.Location = new System.Drawing.Point( 468, 231 );
            this.comboSigType2.Name = "comboSigType2";
            this.comboSigType2.Size = new System.Drawing.Size( 129, 23 );
            this.comboSigType2.TabIndex = 92;
            this.comboSigType2.TabStop = false;
            this.comboSigType2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // textCalSpan2
            // 
            this.textCalSpan2.Location = new System.Drawing.Point( 399, 275 );
            this.textCalSpan2.Name = "textCalSpan2";
            this.textCalSpan2.Size = new System.Drawing.Size( 60, 23 );
            this.textCalSpan2.TabIndex = 91;
            this.textCalSpan2.TabStop = false;
            this.textCalSpan2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textCalZero2
            // 
            this.textCalZero2.Location = new System.Drawing.Point( 330, 275 );
            this.textCalZero2.Name = "textCalZero2";
            this.textCalZero2.Size = new System.Drawing.Size( 60, 23 );
            this.textCalZero2.TabIndex = 90;
            this.textCalZero2.TabStop = false;
            this.textCalZero2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textSignalHigh2
            // 
            this.textSignalHigh2.Location = new System.Drawing.Point( 399, 231 );
            this.textSignalHigh2.Name = "textSignalHigh2";
            this.textSignalHigh2.Size = new System.Drawing.Size( 60, 23 );
            this.textSignalHigh2.TabIndex = 89;
            this.textSignalHigh2.TabStop = false;
            this.textSignalHigh2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textSignalLow2
            // 
            this.textSignalLow2.Location = new System.Drawing.Point( 330, 231 );
            this.textSignalLow2.Name = "textSignalLow2";
            this.textSignalLow2.Size = new System.Drawing.Size( 60, 23 );
            this.textSignalLow2.TabIndex = 88;
            this.textSignalLow2.TabStop = false;
            this.textSignalLow2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textPrgHigh2
            // 
            this.textPrgHigh2.Location = new System.Drawing.Point( 399, 187 );
            this.textPrgHigh2.Name = "textPrgHigh2";
            this.textPrgHigh2.Size = new System.Drawing.Size( 60, 23 );
            this.textPrgHigh2.TabIndex = 87;
            this.textPrgHigh2.TabStop = false;
            this.textPrgHigh2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textPrgLow2
            // 
            this.textPrgLow2.Location = new System.Drawing.Point( 330, 187 );
            this.textPrgLow2.Name = "textPrgLow2";
            this.textPrgLow2.Size = new System.Drawing.Size( 60, 23 );
            this.textPrgLow2.TabIndex = 86;
            this.textPrgLow2.TabStop = false;
            this.textPrgLow2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // textUnits2
            // 
            this.textUnits2.Location = new System.Drawing.Point( 468, 143 );
            this.textUnits2.Name = "textUnits2";
            this.textUnits2.Size = new System.Drawing.Size( 60, 23 );
            this.textUnits2.TabIndex = 85;
            this.textUnits2.TabStop = false;
            this.textUnits2.GotFocus += new System.EventHandler( this.AI_OnUnitsSetFocus );
            // 
            // textCtrlBand2
            // 
            this.textCtrlBand2.Location = new System.Drawing.Point( 468, 99 );
            this.textCtrlBand2.Name = "textCtrlBand2";
            this.textCtrlBand2.Size = new System.Drawing.Size( 60, 23 );
            this.textCtrlBand2.TabIndex = 84;
            this.textCtrlBand2.TabStop = false;
            this.textCtrlBand2.GotFocus += new System.EventHandler( this.AI_OnSetFocus );
            // 
            // comboAvgFact2
            // 
            this.comboAvgFact2.Items.Add( "0" );
            this.comboAvgFact2.Items.Add( "1" );
            this.comboAvgFact2.Items.Add( "2" );
            this.comboAvgFact2.Items.Add( "3" );
            this.comboAvgFact2.Items.Add( "4" );
            this.comboAvgFact2.Items.Add( "5" );
            this.comboAvgFact2.Location = new System.Drawing.Point( 468, 187 );
            this.comboAvgFact2.Name = "comboAvgFact2";
            this.comboAvgFact2.Size = new System.Drawing.Size( 60, 23 );
            this.comboAvgFact2.TabIndex = 83;
            this.comboAvgFact2.TabStop = false;
            this.comboAvgFact2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // comboRefPV2
            // 
            this.comboRefPV2.Items.Add( "Process Var. 1" );
            this.comboRefPV2.Items.Add( "Process Var. 2" );
            this.comboRefPV2.Items.Add( "Process Var. 3" );
            this.comboRefPV2.Items.Add( "Process Var. 4" );
            this.comboRefPV2.Items.Add( "Process Var. 5" );
            this.comboRefPV2.Items.Add( "Process Var. 6" );
            this.comboRefPV2.Items.Add( "Process Var. 7" );
            this.comboRefPV2.Items.Add( "Process Var. 8" );
            this.comboRefPV2.Location = new System.Drawing.Point( 330, 143 );
            this.comboRefPV2.Name = "comboRefPV2";
            this.comboRefPV2.Size = new System.Drawing.Size( 129, 23 );
            this.comboRefPV2.TabIndex = 82;
            this.comboRefPV2.TabStop = false;
            this.comboRefPV2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // comboResolution2
            // 
            this.comboResolution2.Items.Add( "0" );
            this.comboResolution2.Items.Add( "1" );
            this.comboResolution2.Items.Add( "2" );
            this.comboResolution2.Items.Add( "3" );
            this.comboResolution2.Location = new System.Drawing.Point( 537, 143 );
            this.comboResolution2.Name = "comboResolution2";
            this.comboResolution2.Size = new System.Drawing.Size( 60, 23 );
            this.comboResolution2.TabIndex = 81;
            this.comboResolution2.TabStop = false;
            this.comboResolution2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // comboPTCStatus2
            // 
            this.comboPTCStatus2.Items.Add( "None" );
            this.comboPTCStatus2.Items.Add( "Air" );
            this.comboPTCStatus2.Items.Add( "Load" );
            this.comboPTCStatus2.Items.Add( "Hum" );
            this.comboPTCStatus2.Location = new System.Drawing.Point( 537, 99 );
            this.comboPTCStatus2.Name = "comboPTCStatus2";
            this.comboPTCStatus2.Size = new System.Drawing.Size( 60, 23 );
            this.comboPTCStatus2.TabIndex = 80;
            this.comboPTCStatus2.TabStop = false;
            this.comboPTCStatus2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // comboSrcInput2
            // 
            this.comboSrcInput2.Items.Add( "1" );
            this.comboSrcInput2.Items.Add( "2" );
            this.comboSrcInput2.Items.Add( "3" );
            this.comboSrcInput2.Items.Add( "4" );
            this.comboSrcInput2.Items.Add( "5" );
            this.comboSrcInput2.Items.Add( "6" );
            this.comboSrcInput2.Items.Add( "7" );
            this.comboSrcInput2.Items.Add( "8" );
            this.comboSrcInput2.Items.Add( "9" );
            this.comboSrcInput2.Items.Add( "10" );
            this.comboSrcInput2.Items.Add( "11" );
            this.comboSrcInput2.Items.Add( "12" );
            this.comboSrcInput2.Location = new System.Drawing.Point( 399, 99 );
            this.comboSrcInput2.Name = "comboSrcInput2";
            this.comboSrcInput2.Size = new System.Drawing.Size( 60, 23 );
            this.comboSrcInput2.TabIndex = 79;
            this.comboSrcInput2.TabStop = false;
            this.comboSrcInput2.SelectedIndexChanged += new System.EventHandler( this.AI_OnSelChange );
            // 
            // comboSrcCM2
            // 
            this.comboSrcCM2.Items.Add( "0" );
        }
    }
}
