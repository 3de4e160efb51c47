/*
 * A setup tab page shows the system settings held in m_JalreRo, lets the user edit them by touch,
 * and writes them back. LoadData copies values into the controls with bLoading set so change
 * handlers stay quiet. The GotFocus handlers open modal input dialogs and set ConfigChanged.
 * SaveData parses every control back, packs the aux-cooling values into the digital output table,
 * and reloads when the language or temperature scale changes. OnSetActive refills the localized
 * combo boxes and applies access-level rules through UpdateControls, which also packs the visible
 * process-alarm rows. Backup and restore run on the thread pool behind a modal progress window.
 */
using System;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Threading;
using System.Drawing;

namespace GarsaRex.Setup
{
	/// <summary>
	/// The restore handler casts Parent to TabControlExtreme, so this page must sit directly inside
	/// one for that path to work.
	/// </summary>
	public class SystemSetupPage : TabControlExtremePage
	{
        /// <summary>
        /// Holds the text box whose modal input is open, so a second GotFocus from the same box
        /// while its dialog runs does not open another one. It is reset to null once the dialog
        /// closes.
        /// </summary>
        private object  m_LastFocusControl;
        /// <summary>
        /// True while code fills controls, so change handlers don't flag ConfigChanged for values
        /// that came from the jalreRo.
        /// </summary>
        private bool    bLoading;

        private Label       lblTempScale;
        private ComboBox    comboTempScale;
        private Label       lblProcAlarms;
        private Label       lblLowLim;
        private Label       lblHighLim;
        private TextBox     textLowProcAlarm1;
        private TextBox     textHighProcAlarm1;
        private Label       lblProcAlarm1;
        private Label       lblProcAlarm2;
        private TextBox     textHighProcAlarm2;
        private TextBox     textLowProcAlarm2;
        private Label       lblProcAlarm3;
        private TextBox     textHighProcAlarm3;
        private TextBox     textLowProcAlarm3;
        private Label       lblProcAlarm4;
        private TextBox     textHighProcAlarm4;
        private TextBox     textLowProcAlarm4;
        private Label       lblLowLimit;
        private TextBox     textHumRangeLow;
        private Label       lblHighLimit;
        private TextBox     textHumRangeHigh;
        private Label       lblHumTempRange;
        private CheckBox    chkPowerFailRecovery;
        private Label       lblMaxOffTime;
        private TextBox     textPFRHours;
        private Label       lblRecoverMode;
        private Label       label13;
        private TextBox     textPFRMinutes;
        private ComboBox    comboPFRMode;
        private Label       lblRefrigOptions;
        private Label       lblRSATime;
        private TextBox     textRSATime;
        private Label       lblAuxCooling;
        private Label       lblDutyCycle;
        private Label       lblTimeFrame;
        private TextBox     textAuxCoolDutyCycle;
        private TextBox     textAuxCoolTimeFrame;
        private Label       lblTime2;
        private TextBox     textSystemTime;
        private Label       lblLightTimeout;
        private TextBox     textLightOff;
        private CheckBox    chkConfirmStopKey;
        private CheckBox    chkKeyBeep;
        private Button      btnCalTouchScreen;
        private Label       lblGenOptions;
        private Panel       panelRefrigOptions;
        private Panel       panelPFR;
        private Panel       panelHumTempRange;
        private Panel       panelProcAlarms;
        private Panel       panelGeneral;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every second, only between OnSetActive and OnKillActive, to refresh the clock
        /// text.
        /// </summary>
        private System.Windows.Forms.Timer tmr_UpdateTime;
        private Panel       panel1;
        private Button      btnRestore;
        private Button      btnBackup;
        private Label       lblBackupRecovery;
        private Panel       panel2;
        private Button      btnMonChanCal;
        private Button      btnProcVarCal;
        private Label       lblIOCal;
        private Button      btnAOCal;
        private Button      btnVerification;
        private Button      btnSensorCal;
        private Button      btnConfig;
        private TextBox textBacklight;
        private Label lblBacklightTimeout;
        /// <summary>
        /// Index i in each of these three collections is analog input channel i, which lets
        /// LoadData, SaveData and UpdateProcAlarmControls loop over the four alarm rows.
        /// </summary>
        private Collection<TextBox> textLowProcAlarm = new Collection<TextBox>();
        private Collection<TextBox> textHighProcAlarm = new Collection<TextBox>();
        private Collection<Label> lblProcAlarm = new Collection<Label>();
        /// <summary>
        /// Designer positions of the four rows, captured once. UpdateProcAlarmControls hands slot n
        /// to the n-th enabled channel, so the shown rows close up without gaps.
        /// </summary>
        private Collection<Rectangle> rect_lblProcAlarm = new Collection<Rectangle>();
        private Collection<Rectangle> rect_textHighProcAlarm = new Collection<Rectangle>();
        private Collection<Rectangle> rect_textLowProcAlarm = new Collection<Rectangle>();
        private ComboBox comboLanguage;
        private Label lblLanguage;
        private Label lblEnglish;
        private Button btnHeadsUpDisplay;

		public SystemSetupPage( JalreRo.Config jalrero ) : base( jalrero )
		{
            InitializeComponent();
            InternationalificationizeText();
            // Must follow InitializeComponent, because InitControlCollections reads the Bounds
            // that the designer code sets.
            InitControlCollections();

            // DropDownList stops typed text, so SelectedIndex always points at one of the listed
            // items that SaveData maps to a stored value.
            comboTempScale.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPFRMode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
		}

        private void InitControlCollections()
        {
            textLowProcAlarm.Add( textLowProcAlarm1 );
            textLowProcAlarm.Add( textLowProcAlarm2 );
            textLowProcAlarm.Add( textLowProcAlarm3 );
            textLowProcAlarm.Add( textLowProcAlarm4 );

            textHighProcAlarm.Add( textHighProcAlarm1 );
            textHighProcAlarm.Add( textHighProcAlarm2 );
            textHighProcAlarm.Add( textHighProcAlarm3 );
            textHighProcAlarm.Add( textHighProcAlarm4 );

            lblProcAlarm.Add( lblProcAlarm1 );
            lblProcAlarm.Add( lblProcAlarm2 );
            lblProcAlarm.Add( lblProcAlarm3 );
            lblProcAlarm.Add( lblProcAlarm4 );

            // Bounds are copied here, before UpdateProcAlarmControls moves any row, so the slots
            // keep the designer layout.
            rect_textLowProcAlarm.Add( textLowProcAlarm1.Bounds );
            rect_textLowProcAlarm.Add( textLowProcAlarm2.Bounds );
            rect_textLowProcAlarm.Add( textLowProcAlarm3.Bounds );
            rect_textLowProcAlarm.Add( textLowProcAlarm4.Bounds );

            rect_textHighProcAlarm.Add( textHighProcAlarm1.Bounds );
            rect_textHighProcAlarm.Add( textHighProcAlarm2.Bounds );
            rect_textHighProcAlarm.Add( textHighProcAlarm3.Bounds );
            rect_textHighProcAlarm.Add( textHighProcAlarm4.Bounds );

            rect_lblProcAlarm.Add( lblProcAlarm1.Bounds );
            rect_lblProcAlarm.Add( lblProcAlarm2.Bounds );
            rect_lblProcAlarm.Add( lblProcAlarm3.Bounds );
            rect_lblProcAlarm.Add( lblProcAlarm4.Bounds );
        }

        public override void LoadData()
        {
            bLoading = true;
            // The language enum value is used directly as the combo index, matching the item order
            // that FillComboBoxes builds.
            comboLanguage.SelectedIndex = (int)m_JalreRo.CurrentLanguage;
            // Only 'F' selects Fahrenheit; any other character shows Celsius, and SaveData writes
            // 'C' back for index 0.
            comboTempScale.SelectedIndex = (m_JalreRo.m_chTempChar == 'F') ? 1 : 0;
            textLightOff.Text = m_JalreRo.m_nLightAutoOff.ToString();
            textBacklight.Text = m_JalreRo.m_BacklightTimeout.ToString();
            chkKeyBeep.Checked = m_JalreRo.m_SPDConfig.keyBeep;
            chkConfirmStopKey.Checked = m_JalreRo.m_bNeedStopConfirmation;
            UpdateTime();

            byte i;
            for( i=0; i<4; i++ )
            {
                // Alarm limits are formatted per channel i in setpoint format; the humidity limits
                // below use channel 0 in process-value format.
                textLowProcAlarm[i].Text = m_JalreRo.FormatData( i, JalreRo.FORMAT.SP, m_JalreRo.m_ProcessAlarms[i].low, 0 );
                textHighProcAlarm[i].Text = m_JalreRo.FormatData( i, JalreRo.FORMAT.SP, m_JalreRo.m_ProcessAlarms[i].high, 0 );
            }

            textHumRangeHigh.Text = m_JalreRo.FormatData( 0, JalreRo.FORMAT.PV, m_JalreRo.m_HumRange.highLim, 0 );
            textHumRangeLow.Text = m_JalreRo.FormatData( 0, JalreRo.FORMAT.PV, m_JalreRo.m_HumRange.lowLim, 0 );

            chkPowerFailRecovery.Checked = (m_JalreRo.m_PwrFail.pfr_enabled != 0);
            // recoveryTime is in seconds. For example, 5430 gives h = 1 and m = 30; the leftover
            // 30 seconds are not shown, so a save writes back 5400.
            short x = m_JalreRo.m_PwrFail.recoveryTime;
            short h = (short)( x/3600 );
            short m = (short)( (x%3600)/60 );
            textPFRHours.Text = h.ToString();
            textPFRMinutes.Text = m.ToString();
            // recoveryMode is used directly as the index into the Stop, Hold, Run, Restart items.
            comboPFRMode.SelectedIndex = m_JalreRo.m_PwrFail.recoveryMode;

            textRSATime.Text = m_JalreRo.m_AuxCoolParams.rsaTime.ToString();
            // Units are added for display only; SaveData strips them with TrimUnits before
            // parsing.
            textAuxCoolTimeFrame.Text = String.Format( "{0:D}s", m_JalreRo.m_AuxCoolParams.coolTime );
            textAuxCoolDutyCycle.Text = String.Format( "{0:D}%", m_JalreRo.m_AuxCoolParams.dutyCycle );

            bLoading = false;

            base.LoadData();
        }

        public override void SaveData()
        {
            // Any parse or conversion failure jumps to the catch. Fields assigned before the
            // failure keep their new values, later ones keep their old values, and base.SaveData
            // still runs.
            try
            {
                m_JalreRo.m_nLightAutoOff = UInt32.Parse( textLightOff.Text );
                m_JalreRo.m_BacklightTimeout = UInt32.Parse( textBacklight.Text );
                // The timer holds the timeout in seconds, so a 5 minute timeout gives 300.
                m_JalreRo.m_BacklightTimer = (int)(m_JalreRo.m_BacklightTimeout*60);
                m_JalreRo.m_SPDConfig.keyBeep = chkKeyBeep.Checked;
                m_JalreRo.m_bNeedStopConfirmation = chkConfirmStopKey.Checked;

                byte i;
                for( i=0; i<4; i++ )
                {
                    // ParseData reverses the FormatData calls in LoadData, using the same channel
                    // and format for each field.
                    m_JalreRo.m_ProcessAlarms[i].low = m_JalreRo.ParseData( i, JalreRo.FORMAT.SP, textLowProcAlarm[i].Text );
                    m_JalreRo.m_ProcessAlarms[i].high = m_JalreRo.ParseData( i, JalreRo.FORMAT.SP, textHighProcAlarm[i].Text );
                }
            
                m_JalreRo.m_HumRange.highLim = m_JalreRo.ParseData( 0, JalreRo.FORMAT.PV, textHumRangeHigh.Text );
                m_JalreRo.m_HumRange.lowLim = m_JalreRo.ParseData( 0, JalreRo.FORMAT.PV, textHumRangeLow.Text );
                // On the XATSS model the parsed high and low limits are also copied, truncated to
                // int, into the static Config fields XATSS_DELAY_TIME and XATSS_TEMPOFFSET.
                if( m_JalreRo.m_ChamberModel == JalreRo.CHAMBER_MODEL.XATSS )
                {
                    JalreRo.Config.XATSS_DELAY_TIME = (int)m_JalreRo.m_HumRange.highLim;
                    JalreRo.Config.XATSS_TEMPOFFSET = (int)m_JalreRo.m_HumRange.lowLim;
                }
            
                m_JalreRo.m_PwrFail.pfr_enabled = chkPowerFailRecovery.Checked ? (byte)1 : (byte)0;
                short h = short.Parse( textPFRHours.Text );
                short m = short.Parse( textPFRMinutes.Text );
                // Converts back to seconds. A short tops out at 32767, so more than 9 h 6 min
                // does not fit and is refused like text that does not parse. For example, 9:06
                // gives 32760.
                m_JalreRo.m_PwrFail.recoveryTime = checked((short)(h*3600 + m*60));
                m_JalreRo.m_PwrFail.recoveryMode = comboPFRMode.SelectedIndex;

                m_JalreRo.m_AuxCoolParams.rsaTime = byte.Parse( textRSATime.Text );
                // byte.Parse rejects negative values and values above 255, which sends control to
                // the catch.
                byte coolTime = byte.Parse( GlobalMethods.TrimUnits(textAuxCoolTimeFrame.Text) );
                byte dutyCycle = byte.Parse( GlobalMethods.TrimUnits(textAuxCoolDutyCycle.Text) );
                // The digital output word is rewritten only when either value differs from the
                // stored one.
                if( (m_JalreRo.m_AuxCoolParams.coolTime != coolTime) || (m_JalreRo.m_AuxCoolParams.dutyCycle != dutyCycle) )
                {
                    m_JalreRo.m_AuxCoolParams.coolTime = coolTime;
                    m_JalreRo.m_AuxCoolParams.dutyCycle = dutyCycle;

                    int CM = (int)m_JalreRo.m_RFConfig.auxcoolCM;
                    int OUT = (int)(m_JalreRo.m_RFConfig.auxcoolOut);
                    // CM selects the first index of m_nDigOutConfig and OUT the second. The write
                    // happens only when both are in range and aux cooling is enabled.
                    if( CM<4 && OUT<24 && m_JalreRo.IsAuxCoolEnabled() )
                    {
                        // auxcoolOut is treated as counting from 1 and lowered by one to index the
                        // array, so a stored 5 selects element 4.
                        OUT--;

                        // The mask keeps every bit except 16-19 and 0-7. coolTime fills bits 16-19
                        // (low four bits only) and dutyCycle fills bits 0-7. For example, coolTime
                        // 10 and dutyCycle 50 give 0x000A0032 over the kept bits, while coolTime
                        // 20 (0x14) is stored as 4.
                        UInt32 LOut = m_JalreRo.m_nDigOutConfig[CM][OUT] & 0xFFF0FF00;
                        LOut |= ((UInt32)coolTime<<16)&0x000f0000;
                        LOut |= (UInt32)dutyCycle & 0x000000FF;

                        m_JalreRo.m_nDigOutConfig[CM][OUT] = LOut;
                        // Flags the tick loop's bus to send the digital outputs again with the new
                        // word.
                        Program.GetMainForm().m_TickLoop.TBus.m_bSendDigitalOut = true;
                    }
                }

                // The old scale is kept so the code below can decide whether a reload is needed.
                char prevTempChar = m_JalreRo.m_chTempChar;
                m_JalreRo.m_chTempChar = (comboTempScale.SelectedIndex == 0) ? 'C' : 'F';

                bool bReloadData = false;
                // The combo index is cast directly to the language enum, which depends on
                // FillComboBoxes listing languages in enum order.
                Globalization.LANG newlang = (Globalization.LANG)comboLanguage.SelectedIndex;
                if( m_JalreRo.CurrentLanguage != newlang )
                {
                    m_JalreRo.CurrentLanguage = newlang;
                    // The main form, this page's texts and the combo items are refreshed in the
                    // new language; FillComboBoxes keeps the current selections.
                    Program.GetMainForm().Internationalificationize();
                    InternationalificationizeText();
                    FillComboBoxes();
                    bReloadData = true;
                }

                // LoadData formats every value again with the new language or scale in place, and
                // it sets the combos under bLoading.
                if( bReloadData || (m_JalreRo.m_chTempChar != prevTempChar) )
                {
                    LoadData();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine( e.ToString() );
                MsgBox.Show( "Saving System Setup Error!" );
            }

            // Runs both after a successful save and after a caught failure.
            base.SaveData();
        }

        public override void OnSetActive()
        {
            base.OnSetActive();

            // The clock is refreshed only while this page is shown.
            tmr_UpdateTime.Enabled = true;

            // The Open and Save As buttons are unavailable while this page is active.
            Program.GetMainForm().EnableOpenButton( false );
            Program.GetMainForm().EnableSaveAsButton( false );

            // The combos are refilled each time the page is shown, so their texts follow the
            // current language before the access rules are applied.
            FillComboBoxes();
            UpdateControls();
        }

        public override void OnKillActive()
        {
            tmr_UpdateTime.Enabled = false;

            base.OnKillActive();
        }

        public override void OnUpdate()
        {
            UpdateControls();
            base.OnUpdate();
        }

        private void FillComboBoxes()
        {
            bLoading = true;

            // Items.Clear drops the selection, so each index is saved first and restored after the
            // localized items are added. The item order here fixes the index-to-value mapping that
            // LoadData and SaveData use.
            int index = comboTempScale.SelectedIndex;
            comboTempScale.Items.Clear();
            comboTempScale.Items.Add( Globalization.Lang.GetString( "CELSIUS" ) );
            comboTempScale.Items.Add( Globalization.Lang.GetString( "FAHRENHEIT" ) );
            comboTempScale.SelectedIndex = index;

            index = comboPFRMode.SelectedIndex;
            comboPFRMode.Items.Clear();
            comboPFRMode.Items.Add( Globalization.Lang.GetString( "STOP" ) );
            comboPFRMode.Items.Add( Globalization.Lang.GetString( "HOLD" ) );
            comboPFRMode.Items.Add( Globalization.Lang.GetString( "RUN" ) );
            comboPFRMode.Items.Add( Globalization.Lang.GetString( "RESTART" ) );
            comboPFRMode.SelectedIndex = index;
            
            index = comboLanguage.SelectedIndex;
            comboLanguage.Items.Clear();
            comboLanguage.Items.Add(Globalization.Lang.GetString( "ENGLISH" ));
            comboLanguage.Items.Add(Globalization.Lang.GetString( "FRENCH" ));
            comboLanguage.SelectedIndex = index;

            bLoading = false;
        }

        #region Event Handlers

        private void OnChange_TempScale( object sender, EventArgs e )
        {
            if( bLoading ) return;
            ConfigChanged = true;
        }

        private void GotFocus_SystemTime( object sender, EventArgs e )
        {
            TextBox textbox = (TextBox)sender;
            // UpdateControls sets ReadOnly below access level 4, so lower levels cannot open the
            // date and time dialog.
            if( textbox.ReadOnly ) return;

            if( m_LastFocusControl != sender )
            {
                m_LastFocusControl = sender;

                SystemDateTimeDlg sysdatetime = new SystemDateTimeDlg( m_JalreRo );
                // Focus moves off the box before the dialog opens, so the next tap on it raises
                // GotFocus again.
                textbox.Parent.Focus();
                if( sysdatetime.ShowDialog() == DialogResult.OK )
                {
                    // Only the clock text is refreshed here; setting the time does not mark the
                    // page changed.
                    UpdateTime();
                }
                sysdatetime.Dispose();

                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Text( object sender, EventArgs e )
        {
            TextBox textbox = (TextBox)sender;
            if( textbox.ReadOnly ) return;

            if( m_LastFocusControl != sender )
            {
                m_LastFocusControl = sender;

                textbox.Parent.Focus();
                // GetNumericInput receives the tapped control and m_JalreRo. A true result marks
                // the page changed so the new text is saved.
                if( GarsaRex.UserInput.Input.GetNumericInput( (Control)sender, m_JalreRo ) )
                {
                    ConfigChanged = true;
                }

                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Wired to Click, which fires only on user clicks, so the Checked values LoadData sets
        /// need no bLoading guard.
        /// </summary>
        private void OnCheck( object sender, EventArgs e )
        {
            ConfigChanged = true;
        }

        private void OnClick_CalTouchScreen( object sender, EventArgs e )
        {
            // Touch calibration runs only on Windows CE, and the registry is flushed only after a
            // successful calibration.
            if( GlobalMethods.IsWinCE() )
            {
                if (GlobalMethods.TouchCalibrate()) GlobalMethods.FlushRegistry();
            }
        }

        private void btnHeadsUpDisplay_Click(object sender, EventArgs e)
        {
            if (GlobalMethods.IsWinCE())
            {
                HUDSetupDlg dlg = new HUDSetupDlg(m_JalreRo);
                // On OK the tick loop is flagged to send the HUD options.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Program.GetMainForm().m_TickLoop.SendHUDOptions = true;
                }
            }
        }

        private void OnChange_PFRMode( object sender, EventArgs e )
        {
            if( bLoading ) return;
            ConfigChanged = true;
        }

        private void OnCheck_PFR( object sender, EventArgs e )
        {
            // Whether the PFR fields can be edited depends on this checkbox, so it is checked
            // again at once.
            ConfigChanged = true;
            UpdatePFRControls();
        }

        private void OnChange_Language(object sender, EventArgs e)
        {
            if (bLoading) return;
            ConfigChanged = true;
        }

        private void OnTimer_UpdateTime( object sender, EventArgs e )
        {
            UpdateTime();
        }

        /// <summary>
        /// Shows the current local time in the language's long date format. It is called from
        /// LoadData, from the timer and after the date dialog.
        /// </summary>
        private void UpdateTime()
        {
            DateTime now = DateTime.Now;
            textSystemTime.Text = Globalization.Lang.GetLongDateTimeString2( now );
        }

        #endregion

        private void UpdateControls()
        {
            // Without global support, a fixed English label replaces the language combo.
            comboLanguage.Visible = m_JalreRo.HasGlobalSupport;
            lblEnglish.Visible = !m_JalreRo.HasGlobalSupport;

            // The button is shown only while the HUD is both active and attached.
            btnHeadsUpDisplay.Visible = 
                Program.GetMainForm().m_TickLoop.m_HUD.IsActive && 
                Program.GetMainForm().m_TickLoop.m_HUD.DisplayAttached;

            // Access level 4 is the threshold for editing general, humidity and refrigeration
            // settings. Level 5 enables the calibration tools and level 8 shows the configuration
            // button.
            textSystemTime.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);
            comboTempScale.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4);
            textLightOff.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);

            chkConfirmStopKey.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4);
            chkKeyBeep.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4);
            btnCalTouchScreen.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4);

            textHumRangeHigh.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);
            textHumRangeLow.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);

            textRSATime.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);
            textAuxCoolDutyCycle.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);
            textAuxCoolTimeFrame.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4);

            btnConfig.Visible = ((byte)m_JalreRo.m_AccessLevel >= 8);

            btnProcVarCal.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 5);
            btnMonChanCal.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 5);
            btnAOCal.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 5);
            btnSensorCal.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 5);
            btnVerification.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 5);

            UpdatePFRControls();
            UpdateProcAlarmControls();
        }

        private void UpdatePFRControls()
        {
            chkPowerFailRecovery.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4);
            // Hours, minutes and mode can be edited only at level 4 or higher and while recovery
            // is checked.
            textPFRHours.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4) || !chkPowerFailRecovery.Checked;
            textPFRMinutes.ReadOnly = ((byte)m_JalreRo.m_AccessLevel < 4) || !chkPowerFailRecovery.Checked;
            comboPFRMode.Enabled = ((byte)m_JalreRo.m_AccessLevel >= 4) && chkPowerFailRecovery.Checked;
        }

        private void UpdateProcAlarmControls()
        {
            bool readOnly = ((byte)m_JalreRo.m_AccessLevel < 4);

            byte count = 0;
            byte i;
            for( i=0; i<4; i++ )
            {
                // A channel with nType 0 has its row hidden. Enabled channels take slots in order,
                // so with channels 0 and 2 enabled, channel 2 moves into the second row's
                // position.
                bool bEnabled = (m_JalreRo.m_AIConfig[i].nType != 0);
                if( bEnabled )
                {
                    textLowProcAlarm[i].Bounds = rect_textLowProcAlarm[count];
                    textHighProcAlarm[i].Bounds = rect_textHighProcAlarm[count];
                    lblProcAlarm[i].Bounds = rect_lblProcAlarm[count];
                    lblProcAlarm[i].Text = String.Format( "{0:S}:", m_JalreRo.m_AIConfig[i].name );
                    textLowProcAlarm[i].ReadOnly = readOnly;
                    textHighProcAlarm[i].ReadOnly = readOnly;
                    count++;
                }
                textLowProcAlarm[i].Visible = bEnabled;
                textHighProcAlarm[i].Visible = bEnabled;
                lblProcAlarm[i].Visible = bEnabled;
            }
            if( count == 0 )
            {
                panelProcAlarms.Hide();
                return;
            }
            panelProcAlarms.Show();
            // The height follows the last used row. At designer sizes, two rows end at 62 + 23 =
            // 85, giving a height of 91.
            panelProcAlarms.Height = rect_textHighProcAlarm[count-1].Bottom + 6;
        }

        private void OnClick_Backup( object sender, EventArgs e )
        {
            // Nothing happens unless the wizard returns OK; its choices are then copied into
            // BackupSettings.
            BackupWizard.BackupWizard dlg = new BackupWizard.BackupWizard( m_JalreRo );
            if( dlg.ShowDialog() == DialogResult.OK )
            {
                try
                {
                    Progress.ZipProgressWindow progress = new Progress.ZipProgressWindow();
                    progress.Text = Globalization.Lang.GetString( "BACKUP" );
                    BackupSettings bs = new BackupSettings();
                    bs.m_bBackupPrograms = dlg.m_bPrograms;
                    bs.m_bBackupConfig = dlg.m_bSetup;
                    bs.m_bBackupDataLog = dlg.m_bDataLog;
                    bs.m_bBackupActivity = dlg.m_bActivityLog;
                    bs.m_bCustomDates = dlg.m_bCustomDates;
                    bs.m_StartDate = dlg.m_StartDate;
                    bs.m_EndDate = dlg.m_EndDate;
                    bs.m_strBackupFilePath = dlg.m_strLocation;
                    bs.m_strDirectoryToBackup = m_JalreRo.ApplicationPath;
                    bs.callback = progress;

                    // SystemBackup runs on a pool thread with bs as its state. The modal progress
                    // window, passed as bs.callback, blocks this handler until it closes.
                    ThreadPool.QueueUserWorkItem( new WaitCallback( m_JalreRo.SystemBackup ), bs );
                    progress.ShowDialog();
                    progress.Dispose();
                }
                catch (ICSharpCode.SharpZipLib.Zip.ZipException ex)
                {
                    MsgBox.Show(Globalization.Lang.GetString("BACKUP_ERROR"));
                    GarsaRex.GlobalMethods.LogException(ex);
                }
            }
            // The wizard is disposed whether or not a backup ran.
            dlg.Dispose();
        }

        private void OnClick_Restore( object sender, EventArgs e )
        {
            string strFilename = "";
            string[] fileTypes = new string[1];
            fileTypes[0] = ".bak";
            this.Parent.Focus();
            // The browser opens with remote access and lists only .bak files; it fills strFilename
            // through ref when a file is chosen.
            if( FileBrowser.Explorer.Open( FileBrowser.BROWSER_ACCESS.Remote, fileTypes, m_JalreRo, ref strFilename ) )
            {
                try
                {
                    Progress.ZipProgressWindow progress = new Progress.ZipProgressWindow();
                    progress.Text = Globalization.Lang.GetString( "RESTORE" );
                    RestoreSettings rs = new RestoreSettings();
                    rs.m_strBackupFilePath = strFilename;
                    rs.callback = progress;

                    // Uses the same pattern as backup: the restore runs on a pool thread while the
                    // modal progress window acts as its callback.
                    ThreadPool.QueueUserWorkItem( new WaitCallback( m_JalreRo.SystemRestore ), rs );
                    progress.ShowDialog();
                    progress.Dispose();
                    // The Setup pages show the restored configuration.
                    ((TabControlExtreme)Parent).LoadData();
                }
                catch (ICSharpCode.SharpZipLib.Zip.ZipException ex)
                {
                    MsgBox.Show(Globalization.Lang.GetString("RESTORE_ERROR"));
                    GarsaRex.GlobalMethods.LogException(m_JalreRo.DataPath, ex);
                }
            }
        }

        private void OnClick_PVCal( object sender, EventArgs e )
        {
            // Each calibration handler opens a modal wizard and disposes it on close.
            // UpdateControls enables these buttons only at access level 5 or higher.
            AICalWizard.AICalWizard dlg = new AICalWizard.AICalWizard( AICalWizard.AI_CALWIZ_TYPE.ProcVar, m_JalreRo, Program.GetMainForm().m_TickLoop );
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnClick_MonCal( object sender, EventArgs e )
        {
            AICalWizard.AICalWizard dlg = new AICalWizard.AICalWizard( AICalWizard.AI_CALWIZ_TYPE.MonChan, m_JalreRo, Program.GetMainForm().m_TickLoop );
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnClick_AOCal( object sender, EventArgs e )
        {
            AOCalWizard.AOCalWizard dlg = new AOCalWizard.AOCalWizard( m_JalreRo, Program.GetMainForm().m_TickLoop );
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnClick_CalVerification( object sender, EventArgs e )
        {
            CalibrationVerification dlg = new CalibrationVerification( m_JalreRo, Program.GetMainForm().m_TickLoop );
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnClick_SensorCal( object sender, EventArgs e )
        {
            SensorCalibrationDlg dlg = new SensorCalibrationDlg( m_JalreRo );
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void OnClick_Config( object sender, EventArgs e )
        {
            // The button is visible only at access level 8 or higher; the handler hands control to
            // the main form.
            Program.GetMainForm().EnterConfig();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Managed components are released only on explicit disposal, not on the finalizer
            // path.
            if( disposing )
			{
                if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTempScale = new System.Windows.Forms.Label();
            this.comboTempScale = new System.Windows.Forms.ComboBox();
            this.lblProcAlarms = new System.Windows.Forms.Label();
            this.lblLowLim = new System.Windows.Forms.Label();
            this.lblHighLim = new System.Windows.Forms.Label();
            this.textLowProcAlarm1 = new System.Windows.Forms.TextBox();
            this.textHighProcAlarm1 = new System.Windows.Forms.TextBox();
            this.lblProcAlarm1 = new System.Windows.Forms.Label();
            this.lblProcAlarm2 = new System.Windows.Forms.Label();
            this.textHighProcAlarm2 = new System.Windows.Forms.TextBox();
            this.textLowProcAlarm2 = new System.Windows.Forms.TextBox();
            this.lblProcAlarm3 = new System.Windows.Forms.Label();
            this.textHighProcAlarm3 = new System.Windows.Forms.TextBox();
            this.textLowProcAlarm3 = new System.Windows.Forms.TextBox();
            this.lblProcAlarm4 = new System.Windows.Forms.Label();
            this.textHighProcAlarm4 = new System.Windows.Forms.TextBox();
            this.textLowProcAlarm4 = new System.Windows.Forms.TextBox();
            this.lblLowLimit = new System.Windows.Forms.Label();
            this.textHumRangeLow = new System.Windows.Forms.TextBox();
            this.lblHighLimit = new System.Windows.Forms.Label();
            this.textHumRangeHigh = new System.Windows.Forms.TextBox();
            this.lblHumTempRange = new System.Windows.Forms.Label();
            this.chkPowerFailRecovery = new System.Windows.Forms.CheckBox();
            this.lblMaxOffTime = new System.Windows.Forms.Label();
            this.textPFRHours = new System.Windows.Forms.TextBox();
            this.lblRecoverMode = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textPFRMinutes = new System.Windows.Forms.TextBox();
            this.comboPFRMode = new System.Windows.Forms.ComboBox();
            this.lblRefrigOptions = new System.Windows.Forms.Label();
            this.lblRSATime = new System.Windows.Forms.Label();
            this.textRSATime = new System.Windows.Forms.TextBox();
            this.lblAuxCooling = new System.Windows.Forms.Label();
            this.lblDutyCycle = new System.Windows.Forms.Label();
            this.lblTimeFrame = new System.Windows.Forms.Label();
            this.textAuxCoolDutyCycle = new System.Windows.Forms.TextBox();
            this.textAuxCoolTimeFrame = new System.Windows.Forms.TextBox();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.textSystemTime = new System.Windows.Forms.TextBox();
            this.lblLightTimeout = new System.Windows.Forms.Label();
            this.textLightOff = new System.Windows.Forms.TextBox();
            this.chkConfirmStopKey = new System.Windows.Forms.CheckBox();
            this.chkKeyBeep = new System.Windows.Forms.CheckBox();
            this.btnCalTouchScreen = new System.Windows.Forms.Button();
            this.lblGenOptions = new System.Windows.Forms.Label();
            this.panelRefrigOptions = new System.Windows.Forms.Panel();
            this.panelPFR = new System.Windows.Forms.Panel();
            this.panelHumTempRange = new System.Windows.Forms.Panel();
            this.panelProcAlarms = new System.Windows.Forms.Panel();
            this.panelGeneral = new System.Windows.Forms.Panel();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.lblEnglish = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.textBacklight = new System.Windows.Forms.TextBox();
            this.lblBacklightTimeout = new System.Windows.Forms.Label();
            this.tmr_UpdateTime = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnBackup = new System.Windows.Forms.Button();
            this.lblBackupRecovery = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSensorCal = new System.Windows.Forms.Button();
            this.btnVerification = new System.Windows.Forms.Button();
            this.btnAOCal = new System.Windows.Forms.Button();
            this.btnMonChanCal = new System.Windows.Forms.Button();
            this.btnProcVarCal = new System.Windows.Forms.Button();
            this.lblIOCal = new System.Windows.Forms.Label();
            this.btnConfig = new System.Windows.Forms.Button();
            this.btnHeadsUpDisplay = new System.Windows.Forms.Button();
            this.panelRefrigOptions.SuspendLayout();
            this.panelPFR.SuspendLayout();
            this.panelHumTempRange.SuspendLayout();
            this.panelProcAlarms.SuspendLayout();
            this.panelGeneral.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTempScale
            // 
            this.lblTempScale.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTempScale.Location = new System.Drawing.Point(24, 52);
            this.lblTempScale.Name = "lblTempScale";
            this.lblTempScale.Size = new System.Drawing.Size(124, 20);
            this.lblTempScale.Text = "Temperature Scale:";
            this.lblTempScale.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // comboTempScale
            // 
            this.comboTempScale.Items.Add("Celsius");
            this.comboTempScale.Items.Add("Fahrenheit");
            this.comboTempScale.Location = new System.Drawing.Point(154, 51);
            this.comboTempScale.Name = "comboTempScale";
            this.comboTempScale.Size = new System.Drawing.Size(90, 23);
            this.comboTempScale.TabIndex = 1;
            this.comboTempScale.TabStop = false;
            this.comboTempScale.SelectedIndexChanged += new System.EventHandler(this.OnChange_TempScale);
            // 
            // lblProcAlarms
            // 
            this.lblProcAlarms.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblProcAlarms.Location = new System.Drawing.Point(3, 3);
            this.lblProcAlarms.Name = "lblProcAlarms";
            this.lblProcAlarms.Size = new System.Drawing.Size(107, 20);
            this.lblProcAlarms.Text = "Process Alarms";
            // 
            // lblLowLim
            // 
            this.lblLowLim.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLowLim.Location = new System.Drawing.Point(108, 13);
            this.lblLowLim.Name = "lblLowLim";
            this.lblLowLim.Size = new System.Drawing.Size(69, 20);
            this.lblLowLim.Text = "Low Limit";
            this.lblLowLim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblHighLim
            // 
            this.lblHighLim.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHighLim.Location = new System.Drawing.Point(183, 13);
            this.lblHighLim.Name = "lblHighLim";
            this.lblHighLim.Size = new System.Drawing.Size(69, 20);
            this.lblHighLim.Text = "High Limit";
            this.lblHighLim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textLowProcAlarm1
            // 
            this.textLowProcAlarm1.Location = new System.Drawing.Point(108, 33);
            this.textLowProcAlarm1.Name = "textLowProcAlarm1";
            this.textLowProcAlarm1.Size = new System.Drawing.Size(69, 23);
            this.textLowProcAlarm1.TabIndex = 8;
            this.textLowProcAlarm1.TabStop = false;
            this.textLowProcAlarm1.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textHighProcAlarm1
            // 
            this.textHighProcAlarm1.Location = new System.Drawing.Point(183, 33);
            this.textHighProcAlarm1.Name = "textHighProcAlarm1";
            this.textHighProcAlarm1.Size = new System.Drawing.Size(69, 23);
            this.textHighProcAlarm1.TabIndex = 9;
            this.textHighProcAlarm1.TabStop = false;
            this.textHighProcAlarm1.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblProcAlarm1
            // 
            this.lblProcAlarm1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblProcAlarm1.Location = new System.Drawing.Point(3, 34);
            this.lblProcAlarm1.Name = "lblProcAlarm1";
            this.lblProcAlarm1.Size = new System.Drawing.Size(99, 20);
            this.lblProcAlarm1.Text = "Load Temp:";
            this.lblProcAlarm1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblProcAlarm2
            // 
            this.lblProcAlarm2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblProcAlarm2.Location = new System.Drawing.Point(3, 63);
            this.lblProcAlarm2.Name = "lblProcAlarm2";
            this.lblProcAlarm2.Size = new System.Drawing.Size(99, 20);
            this.lblProcAlarm2.Text = "Load Temp:";
            this.lblProcAlarm2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHighProcAlarm2
            // 
            this.textHighProcAlarm2.Location = new System.Drawing.Point(183, 62);
            this.textHighProcAlarm2.Name = "textHighProcAlarm2";
            this.textHighProcAlarm2.Size = new System.Drawing.Size(69, 23);
            this.textHighProcAlarm2.TabIndex = 16;
            this.textHighProcAlarm2.TabStop = false;
            this.textHighProcAlarm2.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textLowProcAlarm2
            // 
            this.textLowProcAlarm2.Location = new System.Drawing.Point(108, 62);
            this.textLowProcAlarm2.Name = "textLowProcAlarm2";
            this.textLowProcAlarm2.Size = new System.Drawing.Size(69, 23);
            this.textLowProcAlarm2.TabIndex = 15;
            this.textLowProcAlarm2.TabStop = false;
            this.textLowProcAlarm2.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblProcAlarm3
            // 
            this.lblProcAlarm3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblProcAlarm3.Location = new System.Drawing.Point(3, 92);
            this.lblProcAlarm3.Name = "lblProcAlarm3";
            this.lblProcAlarm3.Size = new System.Drawing.Size(99, 20);
            this.lblProcAlarm3.Text = "Load Temp:";
            this.lblProcAlarm3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHighProcAlarm3
            // 
            this.textHighProcAlarm3.Location = new System.Drawing.Point(183, 91);
            this.textHighProcAlarm3.Name = "textHighProcAlarm3";
            this.textHighProcAlarm3.Size = new System.Drawing.Size(69, 23);
            this.textHighProcAlarm3.TabIndex = 20;
            this.textHighProcAlarm3.TabStop = false;
            this.textHighProcAlarm3.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textLowProcAlarm3
            // 
            this.textLowProcAlarm3.Location = new System.Drawing.Point(108, 91);
            this.textLowProcAlarm3.Name = "textLowProcAlarm3";
            this.textLowProcAlarm3.Size = new System.Drawing.Size(69, 23);
            this.textLowProcAlarm3.TabIndex = 19;
            this.textLowProcAlarm3.TabStop = false;
            this.textLowProcAlarm3.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblProcAlarm4
            // 
            this.lblProcAlarm4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblProcAlarm4.Location = new System.Drawing.Point(3, 121);
            this.lblProcAlarm4.Name = "lblProcAlarm4";
            this.lblProcAlarm4.Size = new System.Drawing.Size(99, 20);
            this.lblProcAlarm4.Text = "Load Temp:";
            this.lblProcAlarm4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHighProcAlarm4
            // 
            this.textHighProcAlarm4.Location = new System.Drawing.Point(183, 120);
            this.textHighProcAlarm4.Name = "textHighProcAlarm4";
            this.textHighProcAlarm4.Size = new System.Drawing.Size(69, 23);
            this.textHighProcAlarm4.TabIndex = 24;
            this.textHighProcAlarm4.TabStop = false;
            this.textHighProcAlarm4.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textLowProcAlarm4
            // 
            this.textLowProcAlarm4.Location = new System.Drawing.Point(108, 120);
            this.textLowProcAlarm4.Name = "textLowProcAlarm4";
            this.textLowProcAlarm4.Size = new System.Drawing.Size(69, 23);
            this.textLowProcAlarm4.TabIndex = 23;
            this.textLowProcAlarm4.TabStop = false;
            this.textLowProcAlarm4.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblLowLimit
            // 
            this.lblLowLimit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLowLimit.Location = new System.Drawing.Point(3, 56);
            this.lblLowLimit.Name = "lblLowLimit";
            this.lblLowLimit.Size = new System.Drawing.Size(110, 20);
            this.lblLowLimit.Text = "Low Limit:";
            this.lblLowLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHumRangeLow
            // 
            this.textHumRangeLow.Location = new System.Drawing.Point(119, 55);
            this.textHumRangeLow.Name = "textHumRangeLow";
            this.textHumRangeLow.Size = new System.Drawing.Size(69, 23);
            this.textHumRangeLow.TabIndex = 31;
            this.textHumRangeLow.TabStop = false;
            this.textHumRangeLow.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblHighLimit
            // 
            this.lblHighLimit.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHighLimit.Location = new System.Drawing.Point(3, 27);
            this.lblHighLimit.Name = "lblHighLimit";
            this.lblHighLimit.Size = new System.Drawing.Size(110, 20);
            this.lblHighLimit.Text = "High Limit:";
            this.lblHighLimit.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHumRangeHigh
            // 
            this.textHumRangeHigh.Location = new System.Drawing.Point(119, 26);
            this.textHumRangeHigh.Name = "textHumRangeHigh";
            this.textHumRangeHigh.Size = new System.Drawing.Size(69, 23);
            this.textHumRangeHigh.TabIndex = 30;
            this.textHumRangeHigh.TabStop = false;
            this.textHumRangeHigh.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblHumTempRange
            // 
            this.lblHumTempRange.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblHumTempRange.Location = new System.Drawing.Point(3, 3);
            this.lblHumTempRange.Name = "lblHumTempRange";
            this.lblHumTempRange.Size = new System.Drawing.Size(216, 20);
            this.lblHumTempRange.Text = "Humidity Temperature Range";
            // 
            // chkPowerFailRecovery
            // 
            this.chkPowerFailRecovery.ForeColor = System.Drawing.Color.PowderBlue;
            this.chkPowerFailRecovery.Location = new System.Drawing.Point(3, 3);
            this.chkPowerFailRecovery.Name = "chkPowerFailRecovery";
            this.chkPowerFailRecovery.Size = new System.Drawing.Size(216, 20);
            this.chkPowerFailRecovery.TabIndex = 35;
            this.chkPowerFailRecovery.TabStop = false;
            this.chkPowerFailRecovery.Text = "Power Fail Recovery";
            this.chkPowerFailRecovery.Click += new System.EventHandler(this.OnCheck_PFR);
            // 
            // lblMaxOffTime
            // 
            this.lblMaxOffTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxOffTime.Location = new System.Drawing.Point(3, 27);
            this.lblMaxOffTime.Name = "lblMaxOffTime";
            this.lblMaxOffTime.Size = new System.Drawing.Size(135, 20);
            this.lblMaxOffTime.Text = "Max Off Time (h:m):";
            this.lblMaxOffTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textPFRHours
            // 
            this.textPFRHours.Location = new System.Drawing.Point(141, 26);
            this.textPFRHours.Name = "textPFRHours";
            this.textPFRHours.Size = new System.Drawing.Size(24, 23);
            this.textPFRHours.TabIndex = 38;
            this.textPFRHours.TabStop = false;
            this.textPFRHours.Text = "99";
            this.textPFRHours.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblRecoverMode
            // 
            this.lblRecoverMode.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRecoverMode.Location = new System.Drawing.Point(0, 56);
            this.lblRecoverMode.Name = "lblRecoverMode";
            this.lblRecoverMode.Size = new System.Drawing.Size(117, 20);
            this.lblRecoverMode.Text = "Recover Mode:";
            this.lblRecoverMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(166, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(13, 20);
            this.label13.Text = ":";
            this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textPFRMinutes
            // 
            this.textPFRMinutes.Location = new System.Drawing.Point(179, 26);
            this.textPFRMinutes.Name = "textPFRMinutes";
            this.textPFRMinutes.Size = new System.Drawing.Size(24, 23);
            this.textPFRMinutes.TabIndex = 43;
            this.textPFRMinutes.TabStop = false;
            this.textPFRMinutes.Text = "99";
            this.textPFRMinutes.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // comboPFRMode
            // 
            this.comboPFRMode.Items.Add("Stop");
            this.comboPFRMode.Items.Add("Hold");
            this.comboPFRMode.Items.Add("Run");
            this.comboPFRMode.Items.Add("Restart");
            this.comboPFRMode.Location = new System.Drawing.Point(123, 55);
            this.comboPFRMode.Name = "comboPFRMode";
            this.comboPFRMode.Size = new System.Drawing.Size(81, 23);
            this.comboPFRMode.TabIndex = 44;
            this.comboPFRMode.TabStop = false;
            this.comboPFRMode.SelectedIndexChanged += new System.EventHandler(this.OnChange_PFRMode);
            // 
            // lblRefrigOptions
            // 
            this.lblRefrigOptions.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblRefrigOptions.Location = new System.Drawing.Point(3, 3);
            this.lblRefrigOptions.Name = "lblRefrigOptions";
            this.lblRefrigOptions.Size = new System.Drawing.Size(216, 20);
            this.lblRefrigOptions.Text = "Refrigeration Options";
            // 
            // lblRSATime
            // 
            this.lblRSATime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblRSATime.Location = new System.Drawing.Point(3, 27);
            this.lblRSATime.Name = "lblRSATime";
            this.lblRSATime.Size = new System.Drawing.Size(136, 20);
            this.lblRSATime.Text = "R.S.A. Time (min):";
            this.lblRSATime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textRSATime
            // 
            this.textRSATime.Location = new System.Drawing.Point(145, 26);
            this.textRSATime.Name = "textRSATime";
            this.textRSATime.Size = new System.Drawing.Size(58, 23);
            this.textRSATime.TabIndex = 49;
            this.textRSATime.TabStop = false;
            this.textRSATime.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblAuxCooling
            // 
            this.lblAuxCooling.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAuxCooling.Location = new System.Drawing.Point(19, 58);
            this.lblAuxCooling.Name = "lblAuxCooling";
            this.lblAuxCooling.Size = new System.Drawing.Size(200, 20);
            this.lblAuxCooling.Text = "Auxiliary Cooling";
            // 
            // lblDutyCycle
            // 
            this.lblDutyCycle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDutyCycle.Location = new System.Drawing.Point(3, 111);
            this.lblDutyCycle.Name = "lblDutyCycle";
            this.lblDutyCycle.Size = new System.Drawing.Size(124, 20);
            this.lblDutyCycle.Text = "Duty Cycle:";
            this.lblDutyCycle.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTimeFrame
            // 
            this.lblTimeFrame.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTimeFrame.Location = new System.Drawing.Point(3, 82);
            this.lblTimeFrame.Name = "lblTimeFrame";
            this.lblTimeFrame.Size = new System.Drawing.Size(124, 20);
            this.lblTimeFrame.Text = "Time Frame:";
            this.lblTimeFrame.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAuxCoolDutyCycle
            // 
            this.textAuxCoolDutyCycle.Location = new System.Drawing.Point(129, 110);
            this.textAuxCoolDutyCycle.Name = "textAuxCoolDutyCycle";
            this.textAuxCoolDutyCycle.Size = new System.Drawing.Size(58, 23);
            this.textAuxCoolDutyCycle.TabIndex = 72;
            this.textAuxCoolDutyCycle.TabStop = false;
            this.textAuxCoolDutyCycle.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // textAuxCoolTimeFrame
            // 
            this.textAuxCoolTimeFrame.Location = new System.Drawing.Point(129, 81);
            this.textAuxCoolTimeFrame.Name = "textAuxCoolTimeFrame";
            this.textAuxCoolTimeFrame.Size = new System.Drawing.Size(58, 23);
            this.textAuxCoolTimeFrame.TabIndex = 71;
            this.textAuxCoolTimeFrame.TabStop = false;
            this.textAuxCoolTimeFrame.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblTime2
            // 
            this.lblTime2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTime2.Location = new System.Drawing.Point(0, 24);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(54, 20);
            this.lblTime2.Text = "Time:";
            this.lblTime2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textSystemTime
            // 
            this.textSystemTime.Location = new System.Drawing.Point(59, 23);
            this.textSystemTime.Name = "textSystemTime";
            this.textSystemTime.Size = new System.Drawing.Size(199, 23);
            this.textSystemTime.TabIndex = 74;
            this.textSystemTime.TabStop = false;
            this.textSystemTime.Text = "November 08, 2007, 13:02:35";
            this.textSystemTime.GotFocus += new System.EventHandler(this.GotFocus_SystemTime);
            // 
            // lblLightTimeout
            // 
            this.lblLightTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLightTimeout.Location = new System.Drawing.Point(3, 80);
            this.lblLightTimeout.Name = "lblLightTimeout";
            this.lblLightTimeout.Size = new System.Drawing.Size(166, 20);
            this.lblLightTimeout.Text = "Light Timeout (min):";
            this.lblLightTimeout.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textLightOff
            // 
            this.textLightOff.Location = new System.Drawing.Point(175, 79);
            this.textLightOff.Name = "textLightOff";
            this.textLightOff.Size = new System.Drawing.Size(69, 23);
            this.textLightOff.TabIndex = 77;
            this.textLightOff.TabStop = false;
            this.textLightOff.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // chkConfirmStopKey
            // 
            this.chkConfirmStopKey.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkConfirmStopKey.Location = new System.Drawing.Point(116, 161);
            this.chkConfirmStopKey.Name = "chkConfirmStopKey";
            this.chkConfirmStopKey.Size = new System.Drawing.Size(135, 20);
            this.chkConfirmStopKey.TabIndex = 79;
            this.chkConfirmStopKey.TabStop = false;
            this.chkConfirmStopKey.Text = "Confirm Stop Key";
            this.chkConfirmStopKey.Click += new System.EventHandler(this.OnCheck);
            // 
            // chkKeyBeep
            // 
            this.chkKeyBeep.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.chkKeyBeep.Location = new System.Drawing.Point(20, 161);
            this.chkKeyBeep.Name = "chkKeyBeep";
            this.chkKeyBeep.Size = new System.Drawing.Size(90, 20);
            this.chkKeyBeep.TabIndex = 80;
            this.chkKeyBeep.TabStop = false;
            this.chkKeyBeep.Text = "Key Beep";
            this.chkKeyBeep.Visible = false;
            this.chkKeyBeep.Click += new System.EventHandler(this.OnCheck);
            // 
            // btnCalTouchScreen
            // 
            this.btnCalTouchScreen.Location = new System.Drawing.Point(523, 264);
            this.btnCalTouchScreen.Name = "btnCalTouchScreen";
            this.btnCalTouchScreen.Size = new System.Drawing.Size(164, 20);
            this.btnCalTouchScreen.TabIndex = 81;
            this.btnCalTouchScreen.Text = "Calibrate Touch Screen";
            this.btnCalTouchScreen.Click += new System.EventHandler(this.OnClick_CalTouchScreen);
            // 
            // lblGenOptions
            // 
            this.lblGenOptions.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblGenOptions.Location = new System.Drawing.Point(3, 3);
            this.lblGenOptions.Name = "lblGenOptions";
            this.lblGenOptions.Size = new System.Drawing.Size(267, 20);
            this.lblGenOptions.Text = "General Options";
            // 
            // panelRefrigOptions
            // 
            this.panelRefrigOptions.BackColor = System.Drawing.Color.SteelBlue;
            this.panelRefrigOptions.Controls.Add(this.lblRefrigOptions);
            this.panelRefrigOptions.Controls.Add(this.lblRSATime);
            this.panelRefrigOptions.Controls.Add(this.textRSATime);
            this.panelRefrigOptions.Controls.Add(this.lblAuxCooling);
            this.panelRefrigOptions.Controls.Add(this.lblTimeFrame);
            this.panelRefrigOptions.Controls.Add(this.lblDutyCycle);
            this.panelRefrigOptions.Controls.Add(this.textAuxCoolTimeFrame);
            this.panelRefrigOptions.Controls.Add(this.textAuxCoolDutyCycle);
            this.panelRefrigOptions.Location = new System.Drawing.Point(279, 93);
            this.panelRefrigOptions.Name = "panelRefrigOptions";
            this.panelRefrigOptions.Size = new System.Drawing.Size(222, 139);
            // 
            // panelPFR
            // 
            this.panelPFR.BackColor = System.Drawing.Color.SteelBlue;
            this.panelPFR.Controls.Add(this.chkPowerFailRecovery);
            this.panelPFR.Controls.Add(this.lblMaxOffTime);
            this.panelPFR.Controls.Add(this.lblRecoverMode);
            this.panelPFR.Controls.Add(this.label13);
            this.panelPFR.Controls.Add(this.textPFRHours);
            this.panelPFR.Controls.Add(this.textPFRMinutes);
            this.panelPFR.Controls.Add(this.comboPFRMode);
            this.panelPFR.Location = new System.Drawing.Point(279, 3);
            this.panelPFR.Name = "panelPFR";
            this.panelPFR.Size = new System.Drawing.Size(222, 84);
            // 
            // panelHumTempRange
            // 
            this.panelHumTempRange.BackColor = System.Drawing.Color.SteelBlue;
            this.panelHumTempRange.Controls.Add(this.lblHumTempRange);
            this.panelHumTempRange.Controls.Add(this.textHumRangeHigh);
            this.panelHumTempRange.Controls.Add(this.lblHighLimit);
            this.panelHumTempRange.Controls.Add(this.textHumRangeLow);
            this.panelHumTempRange.Controls.Add(this.lblLowLimit);
            this.panelHumTempRange.Location = new System.Drawing.Point(279, 238);
            this.panelHumTempRange.Name = "panelHumTempRange";
            this.panelHumTempRange.Size = new System.Drawing.Size(222, 84);
            // 
            // panelProcAlarms
            // 
            this.panelProcAlarms.BackColor = System.Drawing.Color.SteelBlue;
            this.panelProcAlarms.Controls.Add(this.lblLowLim);
            this.panelProcAlarms.Controls.Add(this.lblProcAlarms);
            this.panelProcAlarms.Controls.Add(this.lblHighLim);
            this.panelProcAlarms.Controls.Add(this.textLowProcAlarm1);
            this.panelProcAlarms.Controls.Add(this.textHighProcAlarm1);
            this.panelProcAlarms.Controls.Add(this.lblProcAlarm1);
            this.panelProcAlarms.Controls.Add(this.textLowProcAlarm2);
            this.panelProcAlarms.Controls.Add(this.textHighProcAlarm2);
            this.panelProcAlarms.Controls.Add(this.lblProcAlarm2);
            this.panelProcAlarms.Controls.Add(this.textLowProcAlarm3);
            this.panelProcAlarms.Controls.Add(this.textHighProcAlarm3);
            this.panelProcAlarms.Controls.Add(this.lblProcAlarm3);
            this.panelProcAlarms.Controls.Add(this.lblProcAlarm4);
            this.panelProcAlarms.Controls.Add(this.textLowProcAlarm4);
            this.panelProcAlarms.Controls.Add(this.textHighProcAlarm4);
            this.panelProcAlarms.Location = new System.Drawing.Point(3, 192);
            this.panelProcAlarms.Name = "panelProcAlarms";
            this.panelProcAlarms.Size = new System.Drawing.Size(270, 149);
            // 
            // panelGeneral
            // 
            this.panelGeneral.BackColor = System.Drawing.Color.SteelBlue;
            this.panelGeneral.Controls.Add(this.comboLanguage);
            this.panelGeneral.Controls.Add(this.lblEnglish);
            this.panelGeneral.Controls.Add(this.lblLanguage);
            this.panelGeneral.Controls.Add(this.textBacklight);
            this.panelGeneral.Controls.Add(this.lblBacklightTimeout);
            this.panelGeneral.Controls.Add(this.lblGenOptions);
            this.panelGeneral.Controls.Add(this.textSystemTime);
            this.panelGeneral.Controls.Add(this.lblTime2);
            this.panelGeneral.Controls.Add(this.comboTempScale);
            this.panelGeneral.Controls.Add(this.lblTempScale);
            this.panelGeneral.Controls.Add(this.chkKeyBeep);
            this.panelGeneral.Controls.Add(this.chkConfirmStopKey);
            this.panelGeneral.Controls.Add(this.textLightOff);
            this.panelGeneral.Controls.Add(this.lblLightTimeout);
            this.panelGeneral.Location = new System.Drawing.Point(3, 3);
            this.panelGeneral.Name = "panelGeneral";
            this.panelGeneral.Size = new System.Drawing.Size(270, 183);
            // 
            // comboLanguage
            // 
            this.comboLanguage.Items.Add("English");
            this.comboLanguage.Items.Add("French");
            this.comboLanguage.Location = new System.Drawing.Point(154, 135);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(90, 23);
            this.comboLanguage.TabIndex = 85;
            this.comboLanguage.TabStop = false;
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.OnChange_Language);
            // 
            // lblEnglish
            // 
            this.lblEnglish.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblEnglish.Location = new System.Drawing.Point(154, 136);
            this.lblEnglish.Name = "lblEnglish";
            this.lblEnglish.Size = new System.Drawing.Size(69, 20);
            this.lblEnglish.Text = "English";
            this.lblEnglish.Visible = false;
            // 
            // lblLanguage
            // 
            this.lblLanguage.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLanguage.Location = new System.Drawing.Point(24, 136);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(124, 20);
            this.lblLanguage.Text = "Language:";
            this.lblLanguage.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBacklight
            // 
            this.textBacklight.Location = new System.Drawing.Point(175, 107);
            this.textBacklight.Name = "textBacklight";
            this.textBacklight.Size = new System.Drawing.Size(69, 23);
            this.textBacklight.TabIndex = 84;
            this.textBacklight.TabStop = false;
            this.textBacklight.GotFocus += new System.EventHandler(this.GotFocus_Text);
            // 
            // lblBacklightTimeout
            // 
            this.lblBacklightTimeout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblBacklightTimeout.Location = new System.Drawing.Point(3, 108);
            this.lblBacklightTimeout.Name = "lblBacklightTimeout";
            this.lblBacklightTimeout.Size = new System.Drawing.Size(166, 20);
            this.lblBacklightTimeout.Text = "Backlight Timeout (min):";
            this.lblBacklightTimeout.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmr_UpdateTime
            // 
            this.tmr_UpdateTime.Interval = 1000;
            this.tmr_UpdateTime.Tick += new System.EventHandler(this.OnTimer_UpdateTime);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.btnRestore);
            this.panel1.Controls.Add(this.btnBackup);
            this.panel1.Controls.Add(this.lblBackupRecovery);
            this.panel1.Location = new System.Drawing.Point(508, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 84);
            // 
            // btnRestore
            // 
            this.btnRestore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRestore.Location = new System.Drawing.Point(15, 54);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(164, 20);
            this.btnRestore.TabIndex = 76;
            this.btnRestore.Text = "Restore From File...";
            this.btnRestore.Click += new System.EventHandler(this.OnClick_Restore);
            // 
            // btnBackup
            // 
            this.btnBackup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBackup.Location = new System.Drawing.Point(15, 28);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(164, 20);
            this.btnBackup.TabIndex = 75;
            this.btnBackup.Text = "Create System Backup...";
            this.btnBackup.Click += new System.EventHandler(this.OnClick_Backup);
            // 
            // lblBackupRecovery
            // 
            this.lblBackupRecovery.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblBackupRecovery.Location = new System.Drawing.Point(3, 3);
            this.lblBackupRecovery.Name = "lblBackupRecovery";
            this.lblBackupRecovery.Size = new System.Drawing.Size(188, 20);
            this.lblBackupRecovery.Text = "System Backup && Recovery";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.btnSensorCal);
            this.panel2.Controls.Add(this.btnVerification);
            this.panel2.Controls.Add(this.btnAOCal);
            this.panel2.Controls.Add(this.btnMonChanCal);
            this.panel2.Controls.Add(this.btnProcVarCal);
            this.panel2.Controls.Add(this.lblIOCal);
            this.panel2.Location = new System.Drawing.Point(508, 93);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(194, 160);
            // 
            // btnSensorCal
            // 
            this.btnSensorCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSensorCal.Location = new System.Drawing.Point(15, 132);
            this.btnSensorCal.Name = "btnSensorCal";
            this.btnSensorCal.Size = new System.Drawing.Size(164, 20);
            this.btnSensorCal.TabIndex = 81;
            this.btnSensorCal.Text = "Sensor Calibration...";
            this.btnSensorCal.Click += new System.EventHandler(this.OnClick_SensorCal);
            // 
            // btnVerification
            // 
            this.btnVerification.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVerification.Location = new System.Drawing.Point(15, 106);
            this.btnVerification.Name = "btnVerification";
            this.btnVerification.Size = new System.Drawing.Size(164, 20);
            this.btnVerification.TabIndex = 79;
            this.btnVerification.Text = "Verification...";
            this.btnVerification.Click += new System.EventHandler(this.OnClick_CalVerification);
            // 
            // btnAOCal
            // 
            this.btnAOCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAOCal.Location = new System.Drawing.Point(15, 80);
            this.btnAOCal.Name = "btnAOCal";
            this.btnAOCal.Size = new System.Drawing.Size(164, 20);
            this.btnAOCal.TabIndex = 78;
            this.btnAOCal.Text = "Analog Output Cal...";
            this.btnAOCal.Click += new System.EventHandler(this.OnClick_AOCal);
            // 
            // btnMonChanCal
            // 
            this.btnMonChanCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMonChanCal.Location = new System.Drawing.Point(15, 54);
            this.btnMonChanCal.Name = "btnMonChanCal";
            this.btnMonChanCal.Size = new System.Drawing.Size(164, 20);
            this.btnMonChanCal.TabIndex = 76;
            this.btnMonChanCal.Text = "Monitor Channel Cal...";
            this.btnMonChanCal.Click += new System.EventHandler(this.OnClick_MonCal);
            // 
            // btnProcVarCal
            // 
            this.btnProcVarCal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnProcVarCal.Location = new System.Drawing.Point(15, 28);
            this.btnProcVarCal.Name = "btnProcVarCal";
            this.btnProcVarCal.Size = new System.Drawing.Size(164, 20);
            this.btnProcVarCal.TabIndex = 75;
            this.btnProcVarCal.Text = "Process Variable Cal...";
            this.btnProcVarCal.Click += new System.EventHandler(this.OnClick_PVCal);
            // 
            // lblIOCal
            // 
            this.lblIOCal.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblIOCal.Location = new System.Drawing.Point(3, 3);
            this.lblIOCal.Name = "lblIOCal";
            this.lblIOCal.Size = new System.Drawing.Size(188, 20);
            this.lblIOCal.Text = "Input && Output Calibration";
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(523, 316);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(164, 20);
            this.btnConfig.TabIndex = 7;
            this.btnConfig.Text = "Zalverel Config...";
            this.btnConfig.Click += new System.EventHandler(this.OnClick_Config);
            // 
            // btnHeadsUpDisplay
            // 
            this.btnHeadsUpDisplay.Location = new System.Drawing.Point(523, 290);
            this.btnHeadsUpDisplay.Name = "btnHeadsUpDisplay";
            this.btnHeadsUpDisplay.Size = new System.Drawing.Size(164, 20);
            this.btnHeadsUpDisplay.TabIndex = 85;
            this.btnHeadsUpDisplay.Text = "Setup Heads Up Display";
            this.btnHeadsUpDisplay.Click += new System.EventHandler(this.btnHeadsUpDisplay_Click);
            // 
            // SystemSetupPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.btnHeadsUpDisplay);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelGeneral);
            this.Controls.Add(this.panelProcAlarms);
            this.Controls.Add(this.btnCalTouchScreen);
            this.Controls.Add(this.panelHumTempRange);
            this.Controls.Add(this.panelPFR);
            this.Controls.Add(this.panelRefrigOptions);
            this.Name = "SystemSetupPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panelRefrigOptions.ResumeLayout(false);
            this.panelPFR.ResumeLayout(false);
            this.panelHumTempRange.ResumeLayout(false);
            this.panelProcAlarms.ResumeLayout(false);
            this.panelGeneral.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

    }
}
