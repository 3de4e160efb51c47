/*
 * Edits the per-channel control parameters (heat and cool PBand, integral time and throttle limit)
 * held in a 16-entry array indexed channel*4 + group, so each of the four channels has four
 * parameter groups. LoadData copies the configuration's array and multiple-groups flag into local
 * copies. LoadScreen fills the text boxes for the selected group, SaveScreen parses them back, and
 * SaveData copies the local state back into the configuration. Values are entered through a
 * numeric input dialog opened from each text box's focus event. Parameter sets can also be read
 * from or written to .prm files as 16 consecutive records, or restored from a factory file or
 * hard-coded values. Editing, Open, Save As and the defaults button all depend on the access level
 * reaching SERVICE.
 */
#region Using Directives

using System;
using System.IO;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Globalization;

#endregion

namespace GarsaRex.Setup
{
    /// <summary>
    /// Setup page for the per-channel control parameters.
    /// </summary>
    public class ControlParamsPage : TabControlExtremePage
    {
        #region Datamembers


        #region UserControl Datamembers

        /// <summary>
        /// The text box whose input dialog is open. OnSetFocus sets it before the dialog and clears
        /// it afterwards, so a GotFocus for the same box while its dialog is showing is ignored.
        /// </summary>
        private Object m_LastFocusControl = null;

        /// <summary>
        /// Per-kind control lists in channel order: element i belongs to channel i, which lets the
        /// loops address a control by channel number. InitControlCollections fills them.
        /// </summary>
        private Collection<Label> lblChan = new Collection<Label>();
        private Collection<Label> lblHPB = new Collection<Label>();
        private Collection<Label> lblCPB = new Collection<Label>();
        private Collection<Label> lblHIT = new Collection<Label>();
        private Collection<Label> lblCIT = new Collection<Label>();
        private Collection<Label> lblHTL = new Collection<Label>();
        private Collection<Label> lblCTL = new Collection<Label>();

        /// <summary>
        /// The parameter text boxes, in the same channel order as the labels; loops over
        /// textHPB.Count also index these lists.
        /// </summary>
        private Collection<TextBox> textHPB = new Collection<TextBox>();
        private Collection<TextBox> textCPB = new Collection<TextBox>();
        private Collection<TextBox> textHIT = new Collection<TextBox>();
        private Collection<TextBox> textCIT = new Collection<TextBox>();
        private Collection<TextBox> textHTL = new Collection<TextBox>();
        private Collection<TextBox> textCTL = new Collection<TextBox>();

        /// <summary>
        /// Group selector buttons; the buttons map in order to parameter groups 0 to 3.
        /// </summary>
        private Collection<RadioButton> radioGroup = new Collection<RadioButton>();

        /// <summary>
        /// The designer bounds of each channel's controls, captured once by InitControlPositions.
        /// LayoutScreen gives slot n's rectangle to the nth configured channel. The length of 4
        /// matches the four channels.
        /// </summary>
        private Rectangle[] rect_lblChan = new Rectangle[4];
        private Rectangle[] rect_lblHPB = new Rectangle[4];
        private Rectangle[] rect_lblCPB = new Rectangle[4];
        private Rectangle[] rect_lblHIT = new Rectangle[4];
        private Rectangle[] rect_lblCIT = new Rectangle[4];
        private Rectangle[] rect_lblHTL = new Rectangle[4];
        private Rectangle[] rect_lblCTL = new Rectangle[4];

        /// <summary>
        /// The text box rectangles, captured and reassigned alongside the label rectangles so each
        /// label stays beside its box.
        /// </summary>
        private Rectangle[] rect_textHPB = new Rectangle[4];
        private Rectangle[] rect_textCPB = new Rectangle[4];
        private Rectangle[] rect_textHIT = new Rectangle[4];
        private Rectangle[] rect_textCIT = new Rectangle[4];
        private Rectangle[] rect_textHTL = new Rectangle[4];
        private Rectangle[] rect_textCTL = new Rectangle[4];

        #endregion

        #region Local Data

        /// <summary>
        /// Local copy of the configuration's multiple-groups flag; when false, only group 0 is
        /// shown and edited.
        /// </summary>
        private bool m_bUseMultipleGroups = false;
        /// <summary>
        /// The selected parameter group, from 0 to 3, used as the offset in every channel*4 + group
        /// index.
        /// </summary>
        private int m_iParamGroup = 0;

        /// <summary>
        /// Working copy that this page edits; changes reach the configuration only through
        /// SaveData. For example, channel 1 group 2 is entry 6.
        /// </summary>
        private JalreRo.CtrlParams[] m_CtrlParamSetup = new JalreRo.CtrlParams[16];    // Local contol parameters

        #endregion

        #endregion // Datamembers

        #region Methods

        /// <summary>
        /// InitializeComponent must run first, because the collections and captured bounds refer to
        /// the controls it creates. Positions are captured before LayoutScreen can move anything,
        /// so the rectangles hold the designer column positions.
        /// </summary>
        public ControlParamsPage(JalreRo.Config jalrero)
            : base(jalrero)
        {
            InitializeComponent();

            InternationalificationizeText();
            InitControlCollections();
            InitControlPositions();

            m_iParamGroup = 0;
        }

        /// <summary>
        /// The add order sets the index-to-channel mapping. Each list needs four entries, because
        /// loops bounded by textHPB.Count also index the other lists and the four-element rectangle
        /// arrays.
        /// </summary>
        private void InitControlCollections()
        {
            lblChan.Add( lblChan1 );
            lblChan.Add( lblChan2 );
            lblChan.Add( lblChan3 );
            lblChan.Add( lblChan4 );

            lblHPB.Add( lblHPB1 );
            lblHPB.Add( lblHPB2 );
            lblHPB.Add( lblHPB3 );
            lblHPB.Add( lblHPB4 );

            lblCPB.Add( lblCPB1 );
            lblCPB.Add( lblCPB2 );
            lblCPB.Add( lblCPB3 );
            lblCPB.Add( lblCPB4 );

            lblHIT.Add( lblHIT1 );
            lblHIT.Add( lblHIT2 );
            lblHIT.Add( lblHIT3 );
            lblHIT.Add( lblHIT4 );

            lblCIT.Add( lblCIT1 );
            lblCIT.Add( lblCIT2 );
            lblCIT.Add( lblCIT3 );
            lblCIT.Add( lblCIT4 );

            lblHTL.Add( lblHTL1 );
            lblHTL.Add( lblHTL2 );
            lblHTL.Add( lblHTL3 );
            lblHTL.Add( lblHTL4 );

            lblCTL.Add( lblCTL1 );
            lblCTL.Add( lblCTL2 );
            lblCTL.Add( lblCTL3 );
            lblCTL.Add( lblCTL4 );

            textHPB.Add( textHPB1 );
            textHPB.Add( textHPB2 );
            textHPB.Add( textHPB3 );
            textHPB.Add( textHPB4 );

            textCPB.Add( textCPB1 );
            textCPB.Add( textCPB2 );
            textCPB.Add( textCPB3 );
            textCPB.Add( textCPB4 );

            textHIT.Add( textHIT1 );
            textHIT.Add( textHIT2 );
            textHIT.Add( textHIT3 );
            textHIT.Add( textHIT4 );

            textCIT.Add( textCIT1 );
            textCIT.Add( textCIT2 );
            textCIT.Add( textCIT3 );
            textCIT.Add( textCIT4 );

            textHTL.Add( textHTL1 );
            textHTL.Add( textHTL2 );
            textHTL.Add( textHTL3 );
            textHTL.Add( textHTL4 );

            textCTL.Add( textCTL1 );
            textCTL.Add( textCTL2 );
            textCTL.Add( textCTL3 );
            textCTL.Add( textCTL4 );

            radioGroup.Add( radioGp1 );
            radioGroup.Add( radioGp2 );
            radioGroup.Add( radioGp3 );
            radioGroup.Add( radioGp4 );

        }

        /// <summary>
        /// Runs once from the constructor; running it after LayoutScreen had moved controls would
        /// record shifted positions instead of the designer ones.
        /// </summary>
        private void InitControlPositions()
        {
            for (int i = 0; i < textHPB.Count; ++i)
            {
                rect_lblChan[i] = lblChan[i].Bounds;

                rect_lblHPB[i] = lblHPB[i].Bounds;
                rect_lblCPB[i] = lblCPB[i].Bounds;
                rect_lblHIT[i] = lblHIT[i].Bounds;
                rect_lblCIT[i] = lblCIT[i].Bounds;
                rect_lblHTL[i] = lblHTL[i].Bounds;
                rect_lblCTL[i] = lblCTL[i].Bounds;

                rect_textHPB[i] = textHPB[i].Bounds;
                rect_textCPB[i] = textCPB[i].Bounds;
                rect_textHIT[i] = textHIT[i].Bounds;
                rect_textCIT[i] = textCIT[i].Bounds;
                rect_textHTL[i] = textHTL[i].Bounds;
                rect_textCTL[i] = textCTL[i].Bounds;
            }
        }


        public override void LoadData()
        {
            // Copies all 16 entries, every group of every channel. The screen itself is refreshed
            // later by OnSetActive.
            Array.Copy( m_JalreRo.m_CtrlParamSetup, m_CtrlParamSetup, m_CtrlParamSetup.Length);

            m_bUseMultipleGroups = m_JalreRo.m_bUseMultipleParamGroups;

            base.LoadData();
        }

        public override void SaveData()
        {
            
            // Text box contents are included only if SaveScreen has already run. OnSetFocus,
            // OnClickGroup and OnSaveAsClick each call it before SaveData.
            Array.Copy( m_CtrlParamSetup, m_JalreRo.m_CtrlParamSetup, m_CtrlParamSetup.Length);

            m_JalreRo.m_bUseMultipleParamGroups = m_bUseMultipleGroups;

            base.SaveData();
        }

        public override void OnOpenClick()
        {
            base.OnOpenClick();

            string strFilePath = "";
            string[] strExts = { ".prm" };

            // Focus moves to the parent before the file browser opens, as OnSetFocus also does
            // before its input dialog.
            Parent.Focus();

            if ( FileBrowser.Explorer.Open(FileBrowser.BROWSER_ACCESS.Local, strExts, m_JalreRo, ref strFilePath) )
            {
                // After a read failure the working set is unchanged and an error box is shown.
                if ( !LoadFromFile(strFilePath) )
                {
                    MsgBox.Show(Lang.GetString("IDS_CTRL_PARAMS_FAIL1"), Lang.GetString("IDS_CONTROL_PARAMS"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // After a successful read the change is marked and redrawn, but the
                    // configuration is updated only when SaveData runs later.
                    ConfigChanged = true;
                    
                    LoadScreen();
                }
            }
        }

        private bool LoadFromFile( string path )
        {
            bool retval = true;

            try
            {
                // FileShare.None keeps other openers out while the file is read. A missing or
                // locked path throws and is handled by the catch below.
                using ( FileStream fileStream = new FileStream( path, FileMode.Open, FileAccess.Read, FileShare.None ) )
                {
                    fileStream.Seek(0, SeekOrigin.Begin);

                    using ( BinaryReader binaryReader = new BinaryReader( fileStream ) )
                    {
                        // Records are read into a scratch array and copied over the working set
                        // only after all 16 reads succeed. A short or unreadable file therefore
                        // leaves m_CtrlParamSetup untouched.
                        JalreRo.CtrlParams[] loaded = new JalreRo.CtrlParams[16];
                        for ( int i = 0; i < 16; ++i )
                        {
                            loaded[i].Read( binaryReader );
                        }

                        Array.Copy( loaded, m_CtrlParamSetup, loaded.Length );
                    }
                }
            }
            catch ( System.Exception ex )
            {
                // Any failure, whether on open, read or end of stream, is logged and reported to
                // the caller as false rather than thrown.
                GlobalMethods.LogException(ex);
                retval = false;
            }
            
            return retval;
        }

        public override void OnSaveAsClick()
        {
            base.OnSaveAsClick();

            string strFilePath = "";
            string[] strExts = {".prm"};

            if ( FileBrowser.Explorer.Save(FileBrowser.BROWSER_ACCESS.All, strExts, m_JalreRo, ref strFilePath) )
            {
                // Text box contents are parsed into the working set first, so the file holds what
                // the screen shows.
                SaveScreen();

                if ( !SaveToFile(strFilePath) )
                {
                    MsgBox.Show(Lang.GetString("IDS_CTRL_PARAMS_FAIL2"), Lang.GetString("IDS_CONTROL_PARAMS"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // After a successful write the working set is also committed to the
                    // configuration; a failed write leaves the configuration as it was.
                    SaveData();
                }
            }
        }

        private bool SaveToFile( string path )
        {
            bool retval = true;

            try
            {
                // FileMode.Create truncates any existing file. The 16 records are then written in
                // index order, the same order LoadFromFile reads them back.
                using ( FileStream fileStream = new FileStream( path, FileMode.Create, FileAccess.ReadWrite, FileShare.None ) )
                {
                    using ( BinaryWriter binaryWriter = new BinaryWriter( fileStream ) )
                    {
                        binaryWriter.Seek(0, SeekOrigin.Begin);

                        for ( int i = 0; i < 16; ++i )
                        {
                            m_CtrlParamSetup[i].Write( binaryWriter );
                        }
                    }
                }
            }
            catch ( System.Exception ex )
            {
                // Failures are logged and turned into false for the caller's error box.
                GlobalMethods.LogException( ex );
                retval = false;
            }

            return retval;
        }

    //---------------------------

        private void LoadScreen()
        {
            // Column n shows entry n*4 + m_iParamGroup, so with group 2 selected, channel 3 shows
            // entry 14. Each value is formatted by FormatData for its channel and kind. All four
            // columns are filled whether or not LayoutScreen hides them afterwards.
            int i;

            for (i = 0; i < lblChan.Count; ++i)
            {
                lblChan[i].Text = m_JalreRo.m_AIConfig[i].name;
            }

            for (byte nChannel = 0; nChannel < textHPB.Count; ++nChannel)
            {
                textHPB[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.HPBAND, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatPBand, 0u);

                textHIT[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.HINTTIME, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatIntTime, 0u);

                textHTL[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.HTHLIM, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatThrottleLim, 0u);


                textCPB[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.CPBAND, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolPBand, 0u );

                textCIT[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.CINTTIME, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolIntTime, 0u);

                textCTL[nChannel].Text = m_JalreRo.FormatData( nChannel, JalreRo.FORMAT.CTHLIM, 
                    (float)m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolThrottleLim, 0u );
            }

            // The check box handler is bound to Click, so setting Checked here does not run
            // OnMultipleGroups.
            checkMultipleGroups.Checked = m_bUseMultipleGroups;
        }

        private void SaveScreen()
        {
            for (byte nChannel = 0; nChannel < textHPB.Count; ++nChannel)
            {
                // Channels whose sensor type is NONE are skipped, so their hidden boxes never
                // overwrite stored entries. Parsed values go into the selected group's entries,
                // and the integral times are narrowed to short.
                if ( m_JalreRo.m_AIConfig[nChannel].nType != (byte)JalreRo.SENSORTYPE.NONE )
                {
                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatPBand = m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.HPBAND, textHPB[nChannel].Text);
                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatIntTime = (short)m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.HINTTIME, textHIT[nChannel].Text);
                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].heatThrottleLim = m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.HTHLIM, textHTL[nChannel].Text);

                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolPBand = m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.CPBAND, textCPB[nChannel].Text);
                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolIntTime = (short)m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.CINTTIME, textCIT[nChannel].Text);
                    m_CtrlParamSetup[nChannel*4+m_iParamGroup].coolThrottleLim = m_JalreRo.ParseData(nChannel, JalreRo.FORMAT.CTHLIM, textCTL[nChannel].Text);
                }
            }

            // The flag is read back from the check box as well.
            m_bUseMultipleGroups = checkMultipleGroups.Checked;
        }

        #region Event Handlers

        public override void OnSetActive()
        {
            // The base activation runs before this page refreshes its own controls.
            base.OnSetActive();

            // Open and Save As are available to service access only
            Program.GetMainForm().EnableOpenButton( m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.SERVICE );
            Program.GetMainForm().EnableSaveAsButton( m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.SERVICE );

            // Order matters: UpdateRadioButtons may reset the group to 0, and LoadScreen then
            // fills that group. LayoutScreen places and shows only the configured channels, and
            // UpdateControls applies the access rules last.
            UpdateRadioButtons();
            LoadScreen();
            LayoutScreen();

            UpdateControls();
        }

        public override void OnUpdate()
        {
            // Refreshes access-dependent state only; text box contents are not reloaded here.
            base.OnUpdate();

            Program.GetMainForm().EnableOpenButton( m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.SERVICE );
            Program.GetMainForm().EnableSaveAsButton( m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.SERVICE );

            UpdateControls();
        }

        private void UpdateControls()
        {
            for (int i = 0; i < textHPB.Count; ++i)
            {
                // Below SERVICE every box is read-only, which also makes OnSetFocus return before
                // opening the input dialog.
                textHPB[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;

                textCPB[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;

                textHIT[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;

                textCIT[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;

                textHTL[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;

                textCTL[i].ReadOnly = m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.SERVICE;
            }

            // The defaults button shows only at SERVICE level or above, the same threshold that
            // makes the boxes editable.
            btnLoadDefaults.Visible = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.SERVICE;

            // lblNote is shown whenever the configuration reports m_bUsingPrgParams.
            lblNote.Visible = m_JalreRo.m_bUsingPrgParams;

            // Disable checkbox when running with multiple groups
            checkMultipleGroups.Enabled = !m_JalreRo.IsRunning() || !checkMultipleGroups.Checked;
        }

        private void LayoutScreen()
        {
            int nCount = 0;

            // Configured channels are packed to the left: nCount counts those already placed and
            // chooses the slot. If channel 1 has sensor type NONE, channel 2 takes slot 1, channel
            // 3 takes slot 2, and the last slot stays empty.
            for (int i = 0; i < textHPB.Count; ++i)
            {
                if (m_JalreRo.m_AIConfig[i].nType != (byte)JalreRo.SENSORTYPE.NONE)
                {
                    lblChan[i].Bounds = rect_lblChan[nCount];

                    lblHPB[i].Bounds = rect_lblHPB[nCount];
                    lblCPB[i].Bounds = rect_lblCPB[nCount];
                    lblHIT[i].Bounds = rect_lblHIT[nCount];
                    lblCIT[i].Bounds = rect_lblCIT[nCount];
                    lblHTL[i].Bounds = rect_lblHTL[nCount];
                    lblCTL[i].Bounds = rect_lblCTL[nCount];

                    textHPB[i].Bounds = rect_textHPB[nCount];
                    textCPB[i].Bounds = rect_textCPB[nCount];
                    textHIT[i].Bounds = rect_textHIT[nCount];
                    textCIT[i].Bounds = rect_textCIT[nCount];
                    textHTL[i].Bounds = rect_textHTL[nCount];
                    textCTL[i].Bounds = rect_textCTL[nCount];
              
                    // For PTCs under load control, label the PBands as gains
                    // and the Heat/Cool Throttle Limits as offsets
                    if ( m_JalreRo.m_AIConfig[i].nType == (byte)JalreRo.SENSORTYPE.PTC
                        && m_JalreRo.m_AIConfig[i].nPTCStatus == JalreRo.CTRLTYPE.LOAD)
                    {
                        lblHPB[i].Text = Lang.GetString("HEAT_GAIN");
                        lblCPB[i].Text = Lang.GetString("COOL_GAIN");

                        lblHTL[i].Text = Lang.GetString("HEAT_OFFSET");
                        lblCTL[i].Text = Lang.GetString("COOL_OFFSET");
                    }

                    // Controls are shown only after they have been moved, so they appear directly
                    // in their packed slot.
                    lblChan[i].Show();

                    lblHPB[i].Show();
                    lblCPB[i].Show();
                    lblHIT[i].Show();
                    lblCIT[i].Show();
                    lblHTL[i].Show();
                    lblCTL[i].Show();

                    textHPB[i].Show();
                    textCPB[i].Show();
                    textHIT[i].Show();
                    textCIT[i].Show();
                    textHTL[i].Show();
                    textCTL[i].Show();

                    nCount++;
                }
                else
                {
                    lblChan[i].Hide();

                    lblHPB[i].Hide();
                    lblCPB[i].Hide();
                    lblHIT[i].Hide();
                    lblCIT[i].Hide();
                    lblHTL[i].Hide();
                    lblCTL[i].Hide();

                    textHPB[i].Hide();
                    textCPB[i].Hide();
                    textHIT[i].Hide();
                    textCIT[i].Hide();
                    textHTL[i].Hide();
                    textCTL[i].Hide();
                }
            }
        }

        private void UpdateRadioButtons()
        {
            // Disable radio buttons if not using multiple groups
            for (int i = 0; i < 4; ++i)
            {
                // All four buttons are enabled or disabled together from the flag.
                radioGroup[i].Enabled = m_bUseMultipleGroups;
            }

            // Select Group1 for single group case
            if ( !m_bUseMultipleGroups )
            {
                // Single-group mode forces group 0 and redraws. This also runs on every activation
                // while the flag is off.
                radioGroup[0].Checked = true;
                m_iParamGroup = 0;
                LoadScreen();
            }
        }

        #endregion

        #region More Event Handlers

        /// <summary>
        /// Bound to the check box's Click event; the new state is read from the box and marked as a
        /// configuration change. Turning the option off sends the display back to group 0 through
        /// UpdateRadioButtons. Turning it on only enables the radio buttons and keeps the current
        /// group.
        /// </summary>
        private void OnMultipleGroups(object sender, EventArgs e)
        {
            m_bUseMultipleGroups = ((CheckBox)sender).Checked;

            UpdateRadioButtons();

            ConfigChanged = true;
        }

        private void OnClickGroup(object sender, EventArgs e)
        {
            // Shared Click handler for all four radio buttons. The group comes from whichever
            // button is checked, and any case other than the first three is treated as index 3.
            int nOldGroup = m_iParamGroup;
            int nNewGroup;

            // Find out which radio button is checked
            if (radioGp1.Checked)      nNewGroup = 0;
            else if (radioGp2.Checked) nNewGroup = 1;
            else if (radioGp3.Checked) nNewGroup = 2;
            else                       nNewGroup = 3;

            // If its a selection change, do the deed
            if (nNewGroup != nOldGroup)
            {
                // SaveScreen must run while m_iParamGroup still names the old group, so edits land
                // in the old group's entries before LoadScreen shows the new one. A click on the
                // already selected button does nothing.
                SaveScreen();
                m_iParamGroup = nNewGroup;
                LoadScreen();
            }
        }

        private void OnSetFocus( object sender, EventArgs e )
        {
            // GotFocus handler shared by every parameter text box, wired in InitializeComponent.
            TextBox textbox = (TextBox)sender;

            if ( textbox.ReadOnly )
                return;

            // This guard skips the dialog when focus returns to the same box while that box's
            // dialog is still being handled.
            if ( m_LastFocusControl != sender )
            {
                // save this control object
                m_LastFocusControl = sender;

                // Move focus to the parent before
                // displaying the input dialog box
                textbox.Parent.Focus();

                // Function checks and returns 
                // variable if TextChanged
                if( UserInput.Input.GetNumericInput( (Control)sender, m_JalreRo ) )
                {
                    // When the dialog reports a change, every configured channel's boxes are
                    // parsed back into the selected group, not only this one.
                    ConfigChanged = true;
                    SaveScreen();
                }

                // Cleared after the dialog, so the next focus on the same box opens it again.
                m_LastFocusControl = null;
            }
        }

        //---------------------

        // Handles the 'Load Defaults' button
        private void OnClick_Defaults(object sender, EventArgs e)
        {
            // The factory file is read from the configuration's FactoryPath. If that fails,
            // channel i gets fixed values in its four entries i*4+0 to i*4+3, so channel 3 fills
            // entries 12 to 15. Either way the result is shown and committed to the configuration
            // immediately through SaveData.
            string strFactPath = m_JalreRo.FactoryPath + "factory params.prm";

            // Load 'factory params.prm'
            // or
            // Set Defaults
            if ( !LoadFromFile( strFactPath ) )
            {
                for ( int i=0; i<4; i++ )
                {
                    // temperature group
                    m_CtrlParamSetup[i*4+0].heatPBand = 8;
                    m_CtrlParamSetup[i*4+0].coolPBand = 8;
                    m_CtrlParamSetup[i*4+0].heatIntTime = 60;
                    m_CtrlParamSetup[i*4+0].coolIntTime = 90;
                    m_CtrlParamSetup[i*4+0].heatThrottleLim = 100;
                    m_CtrlParamSetup[i*4+0].coolThrottleLim = -100;

                    // O2 group
                    m_CtrlParamSetup[i*4+1].heatPBand = 35;
                    m_CtrlParamSetup[i*4+1].coolPBand = 35;
                    m_CtrlParamSetup[i*4+1].heatIntTime = 200;
                    m_CtrlParamSetup[i*4+1].coolIntTime = 200;
                    m_CtrlParamSetup[i*4+1].heatThrottleLim = 100;
                    m_CtrlParamSetup[i*4+1].coolThrottleLim = -100;

                    // Light group
                    m_CtrlParamSetup[i*4+2].heatPBand = 1;
                    m_CtrlParamSetup[i*4+2].coolPBand = 1;
                    m_CtrlParamSetup[i*4+2].heatIntTime = 200;
                    m_CtrlParamSetup[i*4+2].coolIntTime = 200;
                    m_CtrlParamSetup[i*4+2].heatThrottleLim = 10;
                    m_CtrlParamSetup[i*4+2].coolThrottleLim = -10;

                    // Empty Group
                    m_CtrlParamSetup[i*4+3].heatPBand = 0;
                    m_CtrlParamSetup[i*4+3].coolPBand = 0;
                    m_CtrlParamSetup[i*4+3].heatIntTime = 0;
                    m_CtrlParamSetup[i*4+3].coolIntTime = 0;
                    m_CtrlParamSetup[i*4+3].heatThrottleLim = 0;
                    m_CtrlParamSetup[i*4+3].coolThrottleLim = 0;
                }
            }

            // Load the Screen with the Parms
            LoadScreen();

            // and save as active
            SaveData();
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true; the base Dispose handles the
            // child controls.
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
            
        }

        /// <summary>
        /// Lays out four columns 176 pixels apart (channel headers at x 16, 192, 368 and 544) with
        /// parameter rows 34 pixels apart. Every parameter text box routes GotFocus to OnSetFocus.
        /// The radio buttons and the check box route Click to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChan1 = new System.Windows.Forms.Label();
            this.textHPB1 = new System.Windows.Forms.TextBox();
            this.lblHPB1 = new System.Windows.Forms.Label();
            this.lblChan2 = new System.Windows.Forms.Label();
            this.lblChan3 = new System.Windows.Forms.Label();
            this.lblChan4 = new System.Windows.Forms.Label();
            this.lblCPB1 = new System.Windows.Forms.Label();
            this.textCPB1 = new System.Windows.Forms.TextBox();
            this.lblHIT1 = new System.Windows.Forms.Label();
            this.textHIT1 = new System.Windows.Forms.TextBox();
            this.lblCIT1 = new System.Windows.Forms.Label();
            this.textCIT1 = new System.Windows.Forms.TextBox();
            this.lblHTL1 = new System.Windows.Forms.Label();
            this.textHTL1 = new System.Windows.Forms.TextBox();
            this.lblCTL1 = new System.Windows.Forms.Label();
            this.textCTL1 = new System.Windows.Forms.TextBox();
            this.lblCTL2 = new System.Windows.Forms.Label();
            this.textCTL2 = new System.Windows.Forms.TextBox();
            this.lblHTL2 = new System.Windows.Forms.Label();
            this.textHTL2 = new System.Windows.Forms.TextBox();
            this.lblCIT2 = new System.Windows.Forms.Label();
            this.textCIT2 = new System.Windows.Forms.TextBox();
            this.lblHIT2 = new System.Windows.Forms.Label();
            this.textHIT2 = new System.Windows.Forms.TextBox();
            this.lblCPB2 = new System.Windows.Forms.Label();
            this.textCPB2 = new System.Windows.Forms.TextBox();
            this.lblHPB2 = new System.Windows.Forms.Label();
            this.textHPB2 = new System.Windows.Forms.TextBox();
            this.lblCTL3 = new System.Windows.Forms.Label();
            this.textCTL3 = new System.Windows.Forms.TextBox();
            this.lblHTL3 = new System.Windows.Forms.Label();
            this.textHTL3 = new System.Windows.Forms.TextBox();
            this.lblCIT3 = new System.Windows.Forms.Label();
            this.textCIT3 = new System.Windows.Forms.TextBox();
            this.lblHIT3 = new System.Windows.Forms.Label();
            this.textHIT3 = new System.Windows.Forms.TextBox();
            this.lblCPB3 = new System.Windows.Forms.Label();
            this.textCPB3 = new System.Windows.Forms.TextBox();
            this.lblHPB3 = new System.Windows.Forms.Label();
            this.textHPB3 = new System.Windows.Forms.TextBox();
            this.lblCTL4 = new System.Windows.Forms.Label();
            this.textCTL4 = new System.Windows.Forms.TextBox();
            this.lblHTL4 = new System.Windows.Forms.Label();
            this.textHTL4 = new System.Windows.Forms.TextBox();
            this.lblCIT4 = new System.Windows.Forms.Label();
            this.textCIT4 = new System.Windows.Forms.TextBox();
            this.lblHIT4 = new System.Windows.Forms.Label();
            this.textHIT4 = new System.Windows.Forms.TextBox();
            this.lblCPB4 = new System.Windows.Forms.Label();
            this.textCPB4 = new System.Windows.Forms.TextBox();
            this.lblHPB4 = new System.Windows.Forms.Label();
            this.textHPB4 = new System.Windows.Forms.TextBox();
            this.checkMultipleGroups = new System.Windows.Forms.CheckBox();
            this.radiopanel = new System.Windows.Forms.Panel();
            this.radioGp4 = new System.Windows.Forms.RadioButton();
            this.radioGp3 = new System.Windows.Forms.RadioButton();
            this.radioGp2 = new System.Windows.Forms.RadioButton();
            this.radioGp1 = new System.Windows.Forms.RadioButton();
            this.btnLoadDefaults = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.radiopanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblChan1
            // 
            this.lblChan1.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan1.Location = new System.Drawing.Point(16, 10);
            this.lblChan1.Name = "lblChan1";
            this.lblChan1.Size = new System.Drawing.Size(162, 20);
            this.lblChan1.Text = "Channel 1";
            this.lblChan1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textHPB1
            // 
            this.textHPB1.Location = new System.Drawing.Point(105, 42);
            this.textHPB1.Name = "textHPB1";
            this.textHPB1.Size = new System.Drawing.Size(65, 23);
            this.textHPB1.TabIndex = 1;
            this.textHPB1.TabStop = false;
            this.textHPB1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB1
            // 
            this.lblHPB1.Location = new System.Drawing.Point(-2, 46);
            this.lblHPB1.Name = "lblHPB1";
            this.lblHPB1.Size = new System.Drawing.Size(104, 20);
            this.lblHPB1.Text = "Heat PBand:";
            this.lblHPB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblChan2
            // 
            this.lblChan2.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan2.Location = new System.Drawing.Point(192, 10);
            this.lblChan2.Name = "lblChan2";
            this.lblChan2.Size = new System.Drawing.Size(162, 20);
            this.lblChan2.Text = "Channel 2";
            this.lblChan2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblChan3
            // 
            this.lblChan3.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan3.Location = new System.Drawing.Point(368, 10);
            this.lblChan3.Name = "lblChan3";
            this.lblChan3.Size = new System.Drawing.Size(162, 20);
            this.lblChan3.Text = "Channel 3";
            this.lblChan3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblChan4
            // 
            this.lblChan4.BackColor = System.Drawing.Color.SteelBlue;
            this.lblChan4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChan4.Location = new System.Drawing.Point(544, 10);
            this.lblChan4.Name = "lblChan4";
            this.lblChan4.Size = new System.Drawing.Size(162, 20);
            this.lblChan4.Text = "Channel 4";
            this.lblChan4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCPB1
            // 
            this.lblCPB1.Location = new System.Drawing.Point(-2, 80);
            this.lblCPB1.Name = "lblCPB1";
            this.lblCPB1.Size = new System.Drawing.Size(104, 20);
            this.lblCPB1.Text = "Cool PBand:";
            this.lblCPB1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB1
            // 
            this.textCPB1.Location = new System.Drawing.Point(105, 76);
            this.textCPB1.Name = "textCPB1";
            this.textCPB1.Size = new System.Drawing.Size(65, 23);
            this.textCPB1.TabIndex = 19;
            this.textCPB1.TabStop = false;
            this.textCPB1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT1
            // 
            this.lblHIT1.Location = new System.Drawing.Point(-2, 114);
            this.lblHIT1.Name = "lblHIT1";
            this.lblHIT1.Size = new System.Drawing.Size(104, 20);
            this.lblHIT1.Text = "Heat Integral:";
            this.lblHIT1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT1
            // 
            this.textHIT1.Location = new System.Drawing.Point(105, 110);
            this.textHIT1.Name = "textHIT1";
            this.textHIT1.Size = new System.Drawing.Size(65, 23);
            this.textHIT1.TabIndex = 22;
            this.textHIT1.TabStop = false;
            this.textHIT1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT1
            // 
            this.lblCIT1.Location = new System.Drawing.Point(-2, 148);
            this.lblCIT1.Name = "lblCIT1";
            this.lblCIT1.Size = new System.Drawing.Size(104, 20);
            this.lblCIT1.Text = "Cool Integral:";
            this.lblCIT1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT1
            // 
            this.textCIT1.Location = new System.Drawing.Point(105, 144);
            this.textCIT1.Name = "textCIT1";
            this.textCIT1.Size = new System.Drawing.Size(65, 23);
            this.textCIT1.TabIndex = 25;
            this.textCIT1.TabStop = false;
            this.textCIT1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL1
            // 
            this.lblHTL1.Location = new System.Drawing.Point(-2, 182);
            this.lblHTL1.Name = "lblHTL1";
            this.lblHTL1.Size = new System.Drawing.Size(104, 20);
            this.lblHTL1.Text = "Heat Th Limit:";
            this.lblHTL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL1
            // 
            this.textHTL1.Location = new System.Drawing.Point(105, 178);
            this.textHTL1.Name = "textHTL1";
            this.textHTL1.Size = new System.Drawing.Size(65, 23);
            this.textHTL1.TabIndex = 28;
            this.textHTL1.TabStop = false;
            this.textHTL1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL1
            // 
            this.lblCTL1.Location = new System.Drawing.Point(-2, 216);
            this.lblCTL1.Name = "lblCTL1";
            this.lblCTL1.Size = new System.Drawing.Size(104, 20);
            this.lblCTL1.Text = "Cool Th Limit:";
            this.lblCTL1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL1
            // 
            this.textCTL1.Location = new System.Drawing.Point(105, 212);
            this.textCTL1.Name = "textCTL1";
            this.textCTL1.Size = new System.Drawing.Size(65, 23);
            this.textCTL1.TabIndex = 31;
            this.textCTL1.TabStop = false;
            this.textCTL1.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL2
            // 
            this.lblCTL2.Location = new System.Drawing.Point(174, 216);
            this.lblCTL2.Name = "lblCTL2";
            this.lblCTL2.Size = new System.Drawing.Size(104, 20);
            this.lblCTL2.Text = "Cool Th Limit:";
            this.lblCTL2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL2
            // 
            this.textCTL2.Location = new System.Drawing.Point(281, 212);
            this.textCTL2.Name = "textCTL2";
            this.textCTL2.Size = new System.Drawing.Size(65, 23);
            this.textCTL2.TabIndex = 44;
            this.textCTL2.TabStop = false;
            this.textCTL2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL2
            // 
            this.lblHTL2.Location = new System.Drawing.Point(174, 182);
            this.lblHTL2.Name = "lblHTL2";
            this.lblHTL2.Size = new System.Drawing.Size(104, 20);
            this.lblHTL2.Text = "Heat Th Limit:";
            this.lblHTL2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL2
            // 
            this.textHTL2.Location = new System.Drawing.Point(281, 178);
            this.textHTL2.Name = "textHTL2";
            this.textHTL2.Size = new System.Drawing.Size(65, 23);
            this.textHTL2.TabIndex = 43;
            this.textHTL2.TabStop = false;
            this.textHTL2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT2
            // 
            this.lblCIT2.Location = new System.Drawing.Point(174, 148);
            this.lblCIT2.Name = "lblCIT2";
            this.lblCIT2.Size = new System.Drawing.Size(104, 20);
            this.lblCIT2.Text = "Cool Integral:";
            this.lblCIT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT2
            // 
            this.textCIT2.Location = new System.Drawing.Point(281, 144);
            this.textCIT2.Name = "textCIT2";
            this.textCIT2.Size = new System.Drawing.Size(65, 23);
            this.textCIT2.TabIndex = 42;
            this.textCIT2.TabStop = false;
            this.textCIT2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT2
            // 
            this.lblHIT2.Location = new System.Drawing.Point(174, 114);
            this.lblHIT2.Name = "lblHIT2";
            this.lblHIT2.Size = new System.Drawing.Size(104, 20);
            this.lblHIT2.Text = "Heat Integral:";
            this.lblHIT2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT2
            // 
            this.textHIT2.Location = new System.Drawing.Point(281, 110);
            this.textHIT2.Name = "textHIT2";
            this.textHIT2.Size = new System.Drawing.Size(65, 23);
            this.textHIT2.TabIndex = 41;
            this.textHIT2.TabStop = false;
            this.textHIT2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB2
            // 
            this.lblCPB2.Location = new System.Drawing.Point(174, 80);
            this.lblCPB2.Name = "lblCPB2";
            this.lblCPB2.Size = new System.Drawing.Size(104, 20);
            this.lblCPB2.Text = "Cool PBand:";
            this.lblCPB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB2
            // 
            this.textCPB2.Location = new System.Drawing.Point(281, 76);
            this.textCPB2.Name = "textCPB2";
            this.textCPB2.Size = new System.Drawing.Size(65, 23);
            this.textCPB2.TabIndex = 40;
            this.textCPB2.TabStop = false;
            this.textCPB2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB2
            // 
            this.lblHPB2.Location = new System.Drawing.Point(174, 46);
            this.lblHPB2.Name = "lblHPB2";
            this.lblHPB2.Size = new System.Drawing.Size(104, 20);
            this.lblHPB2.Text = "Heat PBand:";
            this.lblHPB2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB2
            // 
            this.textHPB2.Location = new System.Drawing.Point(281, 42);
            this.textHPB2.Name = "textHPB2";
            this.textHPB2.Size = new System.Drawing.Size(65, 23);
            this.textHPB2.TabIndex = 39;
            this.textHPB2.TabStop = false;
            this.textHPB2.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL3
            // 
            this.lblCTL3.Location = new System.Drawing.Point(350, 216);
            this.lblCTL3.Name = "lblCTL3";
            this.lblCTL3.Size = new System.Drawing.Size(104, 20);
            this.lblCTL3.Text = "Cool Th Limit:";
            this.lblCTL3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL3
            // 
            this.textCTL3.Location = new System.Drawing.Point(457, 212);
            this.textCTL3.Name = "textCTL3";
            this.textCTL3.Size = new System.Drawing.Size(65, 23);
            this.textCTL3.TabIndex = 62;
            this.textCTL3.TabStop = false;
            this.textCTL3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL3
            // 
            this.lblHTL3.Location = new System.Drawing.Point(350, 182);
            this.lblHTL3.Name = "lblHTL3";
            this.lblHTL3.Size = new System.Drawing.Size(104, 20);
            this.lblHTL3.Text = "Heat Th Limit:";
            this.lblHTL3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL3
            // 
            this.textHTL3.Location = new System.Drawing.Point(457, 178);
            this.textHTL3.Name = "textHTL3";
            this.textHTL3.Size = new System.Drawing.Size(65, 23);
            this.textHTL3.TabIndex = 61;
            this.textHTL3.TabStop = false;
            this.textHTL3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT3
            // 
            this.lblCIT3.Location = new System.Drawing.Point(350, 148);
            this.lblCIT3.Name = "lblCIT3";
            this.lblCIT3.Size = new System.Drawing.Size(104, 20);
            this.lblCIT3.Text = "Cool Integral:";
            this.lblCIT3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT3
            // 
            this.textCIT3.Location = new System.Drawing.Point(457, 144);
            this.textCIT3.Name = "textCIT3";
            this.textCIT3.Size = new System.Drawing.Size(65, 23);
            this.textCIT3.TabIndex = 60;
            this.textCIT3.TabStop = false;
            this.textCIT3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT3
            // 
            this.lblHIT3.Location = new System.Drawing.Point(350, 114);
            this.lblHIT3.Name = "lblHIT3";
            this.lblHIT3.Size = new System.Drawing.Size(104, 20);
            this.lblHIT3.Text = "Heat Integral:";
            this.lblHIT3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT3
            // 
            this.textHIT3.Location = new System.Drawing.Point(457, 110);
            this.textHIT3.Name = "textHIT3";
            this.textHIT3.Size = new System.Drawing.Size(65, 23);
            this.textHIT3.TabIndex = 59;
            this.textHIT3.TabStop = false;
            this.textHIT3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB3
            // 
            this.lblCPB3.Location = new System.Drawing.Point(350, 80);
            this.lblCPB3.Name = "lblCPB3";
            this.lblCPB3.Size = new System.Drawing.Size(104, 20);
            this.lblCPB3.Text = "Cool PBand:";
            this.lblCPB3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB3
            // 
            this.textCPB3.Location = new System.Drawing.Point(457, 76);
            this.textCPB3.Name = "textCPB3";
            this.textCPB3.Size = new System.Drawing.Size(65, 23);
            this.textCPB3.TabIndex = 58;
            this.textCPB3.TabStop = false;
            this.textCPB3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB3
            // 
            this.lblHPB3.Location = new System.Drawing.Point(350, 46);
            this.lblHPB3.Name = "lblHPB3";
            this.lblHPB3.Size = new System.Drawing.Size(104, 20);
            this.lblHPB3.Text = "Heat PBand:";
            this.lblHPB3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB3
            // 
            this.textHPB3.Location = new System.Drawing.Point(457, 42);
            this.textHPB3.Name = "textHPB3";
            this.textHPB3.Size = new System.Drawing.Size(65, 23);
            this.textHPB3.TabIndex = 57;
            this.textHPB3.TabStop = false;
            this.textHPB3.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCTL4
            // 
            this.lblCTL4.Location = new System.Drawing.Point(526, 216);
            this.lblCTL4.Name = "lblCTL4";
            this.lblCTL4.Size = new System.Drawing.Size(104, 20);
            this.lblCTL4.Text = "Cool Th Limit:";
            this.lblCTL4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCTL4
            // 
            this.textCTL4.Location = new System.Drawing.Point(633, 212);
            this.textCTL4.Name = "textCTL4";
            this.textCTL4.Size = new System.Drawing.Size(65, 23);
            this.textCTL4.TabIndex = 80;
            this.textCTL4.TabStop = false;
            this.textCTL4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHTL4
            // 
            this.lblHTL4.Location = new System.Drawing.Point(526, 182);
            this.lblHTL4.Name = "lblHTL4";
            this.lblHTL4.Size = new System.Drawing.Size(104, 20);
            this.lblHTL4.Text = "Heat Th Limit:";
            this.lblHTL4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHTL4
            // 
            this.textHTL4.Location = new System.Drawing.Point(633, 178);
            this.textHTL4.Name = "textHTL4";
            this.textHTL4.Size = new System.Drawing.Size(65, 23);
            this.textHTL4.TabIndex = 79;
            this.textHTL4.TabStop = false;
            this.textHTL4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCIT4
            // 
            this.lblCIT4.Location = new System.Drawing.Point(526, 148);
            this.lblCIT4.Name = "lblCIT4";
            this.lblCIT4.Size = new System.Drawing.Size(104, 20);
            this.lblCIT4.Text = "Cool Integral:";
            this.lblCIT4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCIT4
            // 
            this.textCIT4.Location = new System.Drawing.Point(633, 144);
            this.textCIT4.Name = "textCIT4";
            this.textCIT4.Size = new System.Drawing.Size(65, 23);
            this.textCIT4.TabIndex = 78;
            this.textCIT4.TabStop = false;
            this.textCIT4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHIT4
            // 
            this.lblHIT4.Location = new System.Drawing.Point(526, 114);
            this.lblHIT4.Name = "lblHIT4";
            this.lblHIT4.Size = new System.Drawing.Size(104, 20);
            this.lblHIT4.Text = "Heat Integral:";
            this.lblHIT4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHIT4
            // 
            this.textHIT4.Location = new System.Drawing.Point(633, 110);
            this.textHIT4.Name = "textHIT4";
            this.textHIT4.Size = new System.Drawing.Size(65, 23);
            this.textHIT4.TabIndex = 77;
            this.textHIT4.TabStop = false;
            this.textHIT4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblCPB4
            // 
            this.lblCPB4.Location = new System.Drawing.Point(526, 80);
            this.lblCPB4.Name = "lblCPB4";
            this.lblCPB4.Size = new System.Drawing.Size(104, 20);
            this.lblCPB4.Text = "Cool PBand:";
            this.lblCPB4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCPB4
            // 
            this.textCPB4.Location = new System.Drawing.Point(633, 76);
            this.textCPB4.Name = "textCPB4";
            this.textCPB4.Size = new System.Drawing.Size(65, 23);
            this.textCPB4.TabIndex = 76;
            this.textCPB4.TabStop = false;
            this.textCPB4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // lblHPB4
            // 
            this.lblHPB4.Location = new System.Drawing.Point(526, 46);
            this.lblHPB4.Name = "lblHPB4";
            this.lblHPB4.Size = new System.Drawing.Size(104, 20);
            this.lblHPB4.Text = "Heat PBand:";
            this.lblHPB4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHPB4
            // 
            this.textHPB4.Location = new System.Drawing.Point(633, 42);
            this.textHPB4.Name = "textHPB4";
            this.textHPB4.Size = new System.Drawing.Size(65, 23);
            this.textHPB4.TabIndex = 75;
            this.textHPB4.TabStop = false;
            this.textHPB4.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // checkMultipleGroups
            // 
            this.checkMultipleGroups.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkMultipleGroups.Location = new System.Drawing.Point(3, 3);
            this.checkMultipleGroups.Name = "checkMultipleGroups";
            this.checkMultipleGroups.Size = new System.Drawing.Size(362, 20);
            this.checkMultipleGroups.TabIndex = 108;
            this.checkMultipleGroups.TabStop = false;
            this.checkMultipleGroups.Text = "Use Multiple Groups";
            this.checkMultipleGroups.Click += new System.EventHandler(this.OnMultipleGroups);
            // 
            // radiopanel
            // 
            this.radiopanel.BackColor = System.Drawing.Color.SteelBlue;
            this.radiopanel.Controls.Add(this.radioGp4);
            this.radiopanel.Controls.Add(this.radioGp3);
            this.radiopanel.Controls.Add(this.radioGp2);
            this.radiopanel.Controls.Add(this.checkMultipleGroups);
            this.radiopanel.Controls.Add(this.radioGp1);
            this.radiopanel.Location = new System.Drawing.Point(16, 274);
            this.radiopanel.Name = "radiopanel";
            this.radiopanel.Size = new System.Drawing.Size(369, 58);
            // 
            // radioGp4
            // 
            this.radioGp4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp4.Location = new System.Drawing.Point(285, 31);
            this.radioGp4.Name = "radioGp4";
            this.radioGp4.Size = new System.Drawing.Size(80, 20);
            this.radioGp4.TabIndex = 3;
            this.radioGp4.TabStop = false;
            this.radioGp4.Text = "Group 4";
            this.radioGp4.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp3
            // 
            this.radioGp3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp3.Location = new System.Drawing.Point(199, 31);
            this.radioGp3.Name = "radioGp3";
            this.radioGp3.Size = new System.Drawing.Size(80, 20);
            this.radioGp3.TabIndex = 2;
            this.radioGp3.TabStop = false;
            this.radioGp3.Text = "Group 3";
            this.radioGp3.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp2
            // 
            this.radioGp2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp2.Location = new System.Drawing.Point(113, 31);
            this.radioGp2.Name = "radioGp2";
            this.radioGp2.Size = new System.Drawing.Size(80, 20);
            this.radioGp2.TabIndex = 1;
            this.radioGp2.TabStop = false;
            this.radioGp2.Text = "Group 2";
            this.radioGp2.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // radioGp1
            // 
            this.radioGp1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioGp1.Location = new System.Drawing.Point(27, 31);
            this.radioGp1.Name = "radioGp1";
            this.radioGp1.Size = new System.Drawing.Size(80, 20);
            this.radioGp1.TabIndex = 0;
            this.radioGp1.TabStop = false;
            this.radioGp1.Text = "Group 1";
            this.radioGp1.Click += new System.EventHandler(this.OnClickGroup);
            // 
            // btnLoadDefaults
            // 
            this.btnLoadDefaults.Location = new System.Drawing.Point(543, 305);
            this.btnLoadDefaults.Name = "btnLoadDefaults";
            this.btnLoadDefaults.Size = new System.Drawing.Size(155, 27);
            this.btnLoadDefaults.TabIndex = 138;
            this.btnLoadDefaults.Text = "Restore Factory Defaults";
            this.btnLoadDefaults.Click += new System.EventHandler(this.OnClick_Defaults);
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.SteelBlue;
            this.lblNote.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNote.Location = new System.Drawing.Point(16, 247);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(682, 20);
            this.lblNote.Text = "Note: You are viewing temporary control parameters associated with the currently r" +
                "unning program.";
            this.lblNote.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // ControlParamsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnLoadDefaults);
            this.Controls.Add(this.lblCTL4);
            this.Controls.Add(this.textCTL4);
            this.Controls.Add(this.lblHTL4);
            this.Controls.Add(this.textHTL4);
            this.Controls.Add(this.lblCIT4);
            this.Controls.Add(this.textCIT4);
            this.Controls.Add(this.lblHIT4);
            this.Controls.Add(this.textHIT4);
            this.Controls.Add(this.lblCPB4);
            this.Controls.Add(this.textCPB4);
            this.Controls.Add(this.lblHPB4);
            this.Controls.Add(this.textHPB4);
            this.Controls.Add(this.lblCTL3);
            this.Controls.Add(this.textCTL3);
            this.Controls.Add(this.lblHTL3);
            this.Controls.Add(this.textHTL3);
            this.Controls.Add(this.lblCIT3);
            this.Controls.Add(this.textCIT3);
            this.Controls.Add(this.lblHIT3);
            this.Controls.Add(this.textHIT3);
            this.Controls.Add(this.lblCPB3);
            this.Controls.Add(this.textCPB3);
            this.Controls.Add(this.lblHPB3);
            this.Controls.Add(this.textHPB3);
            this.Controls.Add(this.lblCTL2);
            this.Controls.Add(this.textCTL2);
            this.Controls.Add(this.lblHTL2);
            this.Controls.Add(this.textHTL2);
            this.Controls.Add(this.lblCIT2);
            this.Controls.Add(this.textCIT2);
            this.Controls.Add(this.lblHIT2);
            this.Controls.Add(this.textHIT2);
            this.Controls.Add(this.lblCPB2);
            this.Controls.Add(this.textCPB2);
            this.Controls.Add(this.lblHPB2);
            this.Controls.Add(this.textHPB2);
            this.Controls.Add(this.lblCTL1);
            this.Controls.Add(this.textCTL1);
            this.Controls.Add(this.lblHTL1);
            this.Controls.Add(this.textHTL1);
            this.Controls.Add(this.lblCIT1);
            this.Controls.Add(this.textCIT1);
            this.Controls.Add(this.lblHIT1);
            this.Controls.Add(this.textHIT1);
            this.Controls.Add(this.lblCPB1);
            this.Controls.Add(this.textCPB1);
            this.Controls.Add(this.lblChan4);
            this.Controls.Add(this.lblChan3);
            this.Controls.Add(this.lblChan2);
            this.Controls.Add(this.lblHPB1);
            this.Controls.Add(this.textHPB1);
            this.Controls.Add(this.lblChan1);
            this.Controls.Add(this.radiopanel);
            this.Name = "ControlParamsPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.radiopanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Nothing in InitializeComponent assigns this, so it stays null and the null check in
        /// Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblChan1;
        private TextBox textHPB1;
        private Label lblHPB1;
        private Label lblChan2;
        private Label lblChan3;
        private Label lblChan4;
        private Label lblCPB1;
        private TextBox textCPB1;
        private Label lblHIT1;
        private TextBox textHIT1;
        private Label lblCIT1;
        private TextBox textCIT1;
        private Label lblHTL1;
        private TextBox textHTL1;
        private Label lblCTL1;
        private TextBox textCTL1;
        private Label lblCTL2;
        private TextBox textCTL2;
        private Label lblHTL2;
        private TextBox textHTL2;
        private Label lblCIT2;
        private TextBox textCIT2;
        private Label lblHIT2;
        private TextBox textHIT2;
        private Label lblCPB2;
        private TextBox textCPB2;
        private Label lblHPB2;
        private TextBox textHPB2;
        private Label lblCTL3;
        private TextBox textCTL3;
        private Label lblHTL3;
        private TextBox textHTL3;
        private Label lblCIT3;
        private TextBox textCIT3;
        private Label lblHIT3;
        private TextBox textHIT3;
        private Label lblCPB3;
        private TextBox textCPB3;
        private Label lblHPB3;
        private TextBox textHPB3;
        private Label lblCTL4;
        private TextBox textCTL4;
        private Label lblHTL4;
        private TextBox textHTL4;
        private Label lblCIT4;
        private TextBox textCIT4;
        private Label lblHIT4;
        private TextBox textHIT4;
        private Label lblCPB4;
        private TextBox textCPB4;
        private Label lblHPB4;
        private TextBox textHPB4;
        private CheckBox checkMultipleGroups;
        private Panel radiopanel;
        private RadioButton radioGp4;
        private RadioButton radioGp3;
        private RadioButton radioGp2;
        private RadioButton radioGp1;
        private Button btnLoadDefaults;
        private Label lblNote;
        
        #endregion

        #endregion // Methods
    }
}
