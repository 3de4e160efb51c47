namespace GarsaRex
{
    using System;
    using System.Windows.Forms;
    using JalreRo;
    using GarsaRex.Globalization;
    using GarsaRex.UserInput;

    /// <summary>
    /// Implements the configuration tool tab pages. For the most
    /// part this is the same with a few modifications to adapt
    /// it to the different ZEUS Pro models.
    /// </summary>
    public partial class DeepConfig : UserControl
    {
        /* ------------------ Digital Output Page Functions ------------------- */
        /// <summary>
        /// Enters alarm information for the digital output that is specified
        /// based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveAlarm(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint type_num = 0;    // digital output alarm type or feature selector
            uint property = 0;    // alarm type or flow input
            uint empty = 0;

            config_type = 2;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // Alarm Type
            try
            {
                // The entry is one based and is stored zero based, so "1" becomes 0. A text of "0"
                // wraps to 0xFFFFFFFF, and the mask later keeps only 0xFF of it.
                type_num = (uint)int.Parse(this.do_textNum[output].Text) - 1;
            }
            catch
            {
                // Any unparsable or empty entry falls back to the first alarm number.
                type_num = 0;
            }

            // Property
            if (this.do_comboAlarmType[output].SelectedIndex < 4)
            {
                property = (uint)this.do_comboAlarmType[output].SelectedIndex;
            }
            else if (this.do_comboAlarmType[output].SelectedIndex == 4)
            {
                // Indexes 4 to 6 do not continue the 0 to 3 sequence; they map to 16, 32 and 48,
                // the values the upper nibble of the property byte takes. An index above 6 leaves
                // the property at 0.
                property = 16;
            }
            else if (this.do_comboAlarmType[output].SelectedIndex == 5)
            {
                property = 32;
            }
            else if (this.do_comboAlarmType[output].SelectedIndex == 6)
            {
                property = 48;
            }

            empty = 0;
            // Packs the word as [type|logic][alarm number][property][zero]. Each field is masked
            // to one byte, so a type code with logic index 1 becomes 0x80|2 = 0x82 in the top
            // byte, and an alarm number above 256 loses its upper bits.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(type_num << 16) & 16711680) | (int)((int)(property << 8) & 65280) | (int)((int)empty & 255);
        }

        /// <summary>
        /// Enters system event information for the digital output that is specified
        /// based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveSysEvent(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint channel1 = 0;    // channels 1-8
            uint channel2 = 0;    // channels 9-16
            uint empty = 0;
            int nChan = 0;

            config_type = 8;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // get the channel
            try
            {
                nChan = int.Parse(this.do_textNum[output].Text);
            }
            catch
            {
                nChan = 0;
            }

            // determine which bytes the channels fall in
            // one based
            if (nChan == 0)
            {
                channel1 = 0;
                channel2 = 0;
            }
            else if (nChan < 9)
            {
                int nShift = nChan - 1;
                // The cast to byte keeps only the low eight bits. The nChan < 9 branch keeps the
                // shift at 7 or less here.
                channel1 = (byte)(1U << nShift); // unsigned one shifted num - 1 positions
                channel2 = 0;
            }
            else
            {
                int nShift = nChan - 9;
                channel1 = 0;
                // A channel above 16 shifts past bit 7, and the byte cast reduces the result to 0,
                // so no channel is selected. A negative entry also lands in this branch, and C#
                // masks the negative shift count to five bits before shifting.
                channel2 = (byte)(1U << nShift); // unsigned one shifted num - 9 positions
            }

            empty = 0;
            // Packs the word as [type|logic][channels 1-8 bitmask][channels 9-16 bitmask][zero].
            // Only one bit is ever set, so channel 3 gives 0x04 in byte 2 and channel 10 gives
            // 0x02 in byte 1.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(channel1 << 16) & 16711680) | (int)((int)(channel2 << 8) & 65280) | (int)((int)empty & 255);
        }

        /// <summary>
        /// Enters system enable information for the digital output that is specified
        /// based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveSysEnable(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint channel1 = 0;    // channels 1-8
            uint channel2 = 0;    // channels 9-16
            uint empty = 0;
            int nChan = 0;

            config_type = 4;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // get the channel
            try
            {
                nChan = int.Parse(this.do_textNum[output].Text);
            }
            catch
            {
                nChan = 0;
            }

            // determine which bytes the channels fall in
            // one based
            if (nChan == 0)
            {
                channel1 = 0;
                channel2 = 0;
            }
            else if (nChan < 9)
            {
                int nShift = nChan - 1;
                channel1 = (byte)(1U << nShift); // unsigned one shifted num - 1 positions
                channel2 = 0;
            }
            else
            {
                int nShift = nChan - 9;
                channel1 = 0;
                channel2 = (byte)(1U << nShift); // unsigned one shifted num - 9 positions
            }

            empty = 0;
            // Uses the same layout as the system event word, but with type code 4 instead of 8.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(channel1 << 16) & 16711680) | (int)((int)(channel2 << 8) & 65280) | (int)((int)empty & 255);
        }

        /// <summary>
        /// Enters auxiliary event information for the digital output that is specified
        /// based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveAuxEvent(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint channel1 = 0;    // channels 1-8
            uint channel2 = 0;    // channels 9-16
            uint empty = 0;
            int nChan = 0;

            config_type = 16;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // get the channel
            try
            {
                nChan = int.Parse(this.do_textNum[output].Text);
            }
            catch
            {
                nChan = 0;
            }

            // determine which bytes the channels fall in
            // one based
            if (nChan == 0)
            {
                channel1 = 0;
                channel2 = 0;
            }
            else if (nChan < 9)
            {
                int nShift = nChan - 1;
                channel1 = (byte)(1U << nShift); // unsigned one shifted num - 1 positions
                channel2 = 0;
            }
            else
            {
                int nShift = nChan - 9;
                channel1 = 0;
                channel2 = (byte)(1U << nShift); // unsigned one shifted num - 9 positions
            }

            empty = 0;
            // Uses the same layout as the system event word, but with type code 16.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(channel1 << 16) & 16711680) | (int)((int)(channel2 << 8) & 65280) | (int)((int)empty & 255);
        }

        /// <summary>
        /// Enters machinery control data for the digital output that is specified
        /// based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveMachCtrl(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint channel = 0;     // channel and sense
            uint on_point = 0;    // on point in percent
            uint time_out = 0;
            int nChan = 0;

            config_type = 32;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // channel
            try
            {
                // Stores the channel zero based in bits 0 to 6 of byte 2. Bit 7 of that byte holds
                // the sense selection set below.
                channel = (uint)int.Parse(this.do_textNum[output].Text) - 1;
            }
            catch
            {
                channel = 0;
            }

            // sense
            channel |= (uint)(this.do_comboSense[output].SelectedIndex << 7);

            // on point
            try
            {
                // The trailing '%' is trimmed so text the display shows as "50%" still parses.
                on_point = (uint)int.Parse(this.do_textOnPoint[output].Text.TrimEnd('%'));
            }
            catch
            {
                on_point = 0;
            }

            // time out
            try
            {
                time_out = (uint)int.Parse(this.do_textTimeOut[output].Text.TrimEnd('s'));
            }
            catch
            {
                // An unreadable timeout defaults to 120 seconds. Unlike the other fields, the
                // default here is not 0.
                time_out = 120;
            }

            // Packs the word as [type|logic][channel|sense][on point %][timeout s]. Example:
            // channel 3, sense 1, 50%, 120s gives 0x20 | logic, then 0x82, 0x32, 0x78.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(channel << 16) & 16711680) | (int)((int)(on_point << 8) & 65280) | (int)((int)time_out & 255);
        }

        /// <summary>
        /// Enters timing proportional control data for the digital output
        /// that is specified based on the user input.
        /// </summary>
        /// <param name="config">The configuration data for the multi-byte digital output.</param>
        /// <param name="output">Selects which output to add alarm data for.</param>
        private void DO_SaveTimeProp(ref int config, int output)
        {
            uint config_type = 0; // digital output type
            uint frame_per = 0;   // frame period and channel
            uint zero_pt = 0;     // zero point in percent
            uint span = 0;
            
            config_type = 64;

            // Digital Output Logic Type
            config_type |= (uint)(this.do_comboLogic[output].SelectedIndex << 7);

            // frame period
            try
            {
                frame_per = (uint)int.Parse(this.do_textFrame[output].Text.TrimEnd('s'));
                // The channel takes the high nibble of byte 2 and the frame period the low nibble.
                // A frame value above 15 would overflow into the channel bits.
                frame_per |= (uint)(((int.Parse(this.do_textNum[output].Text) - 1) << 4) & 240);
            }
            catch
            {
                // If either the frame or the channel fails to parse, both are replaced by a 4s
                // frame on the first channel.
                frame_per = 4;
            }

            // zero point
            try
            {
                zero_pt = (uint)int.Parse(this.do_textZero[output].Text.TrimEnd('%'));
            }
            catch
            {
                zero_pt = 0;
            }

            // Span
            try
            {
                span = (uint)int.Parse(this.do_textSpan[output].Text.TrimEnd('%'));
            }
            catch
            {
                // An unreadable span defaults to 100%, so an empty entry gives a full-range
                // output.
                span = 100;
            }

            // Packs the word as [type|logic][channel<<4 | frame][zero %][span %]. Example: channel
            // 2 with a 5s frame gives 0x15 in byte 2.
            config = (int)((int)(config_type << 24) & -16777216) | (int)((int)(frame_per << 16) & 16711680) | (int)((int)(zero_pt << 8) & 65280) | (int)((int)span & 255);
        }

        /// <summary>
        /// Update the control module based on the radio buttons.
        /// </summary>
        private void DO_UpdateCM()
        {
            if (this.do_radioCM0.Checked)
            {
                this.m_nOutputCMPage = 0;
            }
            else if (this.do_radioCM1.Checked)
            {
                this.m_nOutputCMPage = 1;
            }
            else if (this.do_radioCM2.Checked)
            {
                this.m_nOutputCMPage = 2;
            }
            else
            {
                this.m_nOutputCMPage = 3;
            }
        }

        /// <summary>
        /// Update the output labels on the left based on the control module
        /// selected on the right. This is for the Standard and Advanced models.
        /// </summary>
        private void DO_UpdateOutput()
        {
            if (this.do_radioOutputs18.Checked)
            {
                this.m_nOutputPage = 0;
            }
            else if (this.do_radioOutputs916.Checked)
            {
                this.m_nOutputPage = 1;
            }
            else
            {
                this.m_nOutputPage = 2;
            }

            for (int i = 0; i < 8; i++)
            {
                // Output labels are one based. Page 1 shows outputs 9 to 16, and page 2 shows 17
                // to 24.
                this.do_lblOutput[i].Text = (this.m_nOutputPage * 8 + i + 1).ToString();
            }
        }

        /// <summary>
        /// Handles the tab select event. Calls LoadPageData to update the labels
        /// on the digital output tab when the tab gets selected.
        /// </summary>
        private void DO_OnTabSelect()
        {
            this.DO_LoadPageData();
        }

        /// <summary>
        /// Handles the user pressing one of the info buttons on the digital output
        /// page. This opens a panel that allows the user to enter custom text.
        /// </summary>
        /// <param name="sender">The button that was pressed.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_OnInfo(object sender, System.EventArgs e)
        {
            InfoPanel panel;

            // get button pressed
            Button btn = (Button)sender;
            int nData;
            try
            {
                // The button's Tag holds its zero-based row on the page. Adding the page offset
                // gives an index into the whole control module.
                nData = this.m_nOutputPage * 8 + int.Parse(btn.Tag.ToString());
            }
            catch
            {
                return;
            }

            string strCaption = string.Format(
                Lang.GetString("DO_CAPTION"),
                this.m_nOutputCMPage,
                nData + 1);

            // The dialog opens with the text currently stored for this module and output. Edits
            // are written back only when the user confirms with OK.
            panel = new InfoPanel(btn, this.m_strDOInfo[this.m_nOutputCMPage][nData], strCaption);
            if (panel.ShowDialog() == DialogResult.OK)
            {
                if (this.m_nChCategory == 0)
                {
                    this.m_strDOInfo[this.m_nOutputCMPage][nData] = panel.textInfo.Text;
                }
                else
                {
                    this.m_strDOInfo[this.m_nOutputCMPage][nData] = panel.textInfo.Text;
                }

                this.ConfigChanged = true;
            }

            panel.Dispose();
        }

        /// <summary>
        /// Handles the combo box within the digital input page being changed.
        /// This updates the output path to all be updated as well.
        /// </summary>
        /// <param name="sender">The combo box that was changed.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_OnSelChangeType(object sender, System.EventArgs e)
        {
            ComboBox box = (ComboBox)sender;
            // Works out the row from the last character of the control name, so names must end in
            // a digit from '1' to '9'. 49 is the character code of '1', so '1' gives row 0.
            char o = box.Name[box.Name.Length - 1];
            int c = o - 49;

            // While the page is being populated, programmatic selection changes must not rebuild
            // rows or mark the configuration as changed.
            if (this.do_bLoading)
            {
                return;
            }

            switch ((DO_TYPE_LIST)this.do_comboType[c].SelectedIndex)
            {
                case DO_TYPE_LIST.UNUSED:
                    this.DO_UpdateUnused(c);
                    break;

                case DO_TYPE_LIST.EXTENDED:
                    this.DO_UpdateExtended(c);
                    break;

                case DO_TYPE_LIST.ALARM:
                    this.DO_UpdateAlarm(c);
                    break;

                case DO_TYPE_LIST.SYSTEM_EVENT:
                    this.DO_UpdateSysEvent(c);
                    break;

                case DO_TYPE_LIST.SYSTEM_ENABLE:
                    this.DO_UpdateSysEnable(c);
                    break;

                case DO_TYPE_LIST.AUX_EVENT:
                    this.DO_UpdateAuxEvent(c);
                    break;

                case DO_TYPE_LIST.MACH_CONTROL:
                    this.DO_UpdateMachCtrl(c);
                    break;

                case DO_TYPE_LIST.TIME_PROP:
                    this.DO_UpdateTimeProp(c);
                    break;
            }

            this.ConfigChanged = true;
        }

        /// <summary>
        /// Handles the combo box within the digital input page being changed.
        /// This updates the output path to all be updated as well.
        /// </summary>
        /// <param name="sender">The combo box that was changed.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_OnSelChange(object sender, System.EventArgs e)
        {
            if (this.do_bLoading)
            {
                return;
            }

            this.ConfigChanged = true;
        }

        /// <summary>
        /// Validates text entries based on the text box being entered.
        /// </summary>
        /// <param name="sender">The text box being input to.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_GotFocus(object sender, System.EventArgs e)
        {
            // Focusing the parent below can raise focus events again. Remembering the sender stops
            // the input dialog from reopening for the same box.
            if (this.m_LastFocusControl != sender)
            {
                this.m_LastFocusControl = sender;
                TextBox textbox = (TextBox)sender;
                // Moves focus off the text box so that, once the numeric dialog closes, the box
                // does not immediately get focus again.
                textbox.Parent.Focus();

                if (Input.GetNumericInput((Control)sender, this.m_JalreRo))
                {
                    this.ConfigChanged = true;
                }

                this.m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Handles a different radio button being selected on the digital output
        /// page. This updates what outputs are shown at the far left.
        /// </summary>
        /// <param name="sender">The radio button that was selected.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_OnRadioOutputs(object sender, EventArgs e)
        {
            // The current page must be saved before the page index changes. Otherwise the edits
            // would be written to the rows of the newly selected page.
            this.DO_SavePageData();
            this.DO_UpdateOutput();
            this.DO_LoadPageData();
        }

        /// <summary>
        /// Handles a different radio button being selected on the digital output
        /// page. This updates what control module data is shown in the configuration
        /// table.
        /// </summary>
        /// <param name="sender">The radio button that was selected.</param>
        /// <param name="e">Standard system event argments.</param>
        private void DO_OnRadioCM(object sender, System.EventArgs e)
        {
            // As with the output radios, the module page index changes only between the save and
            // the load.
            this.DO_SavePageData();
            this.DO_UpdateCM();
            this.DO_LoadPageData();
        }

        /* ------------------------------------------ AI Tab Functions ---------------------------------------- */
        private bool ai_bSaveFailed = false;

        private void InitAITab()
        {
            // init variables
            this.ai_bNeedInit[0] = false;
            this.ai_bNeedInit[1] = false;
            this.ai_bLoading = false;

            // dropdowns must have select list style
            this.comboType1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboType2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCtrlMode1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboCtrlMode2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSrcCM1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSrcCM2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSrcInput1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSrcInput2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPTCStatus1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboPTCStatus2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRefPV1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboRefPV2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboResolution1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboResolution2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAvgFact1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboAvgFact2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSigType1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboSigType2.DropDownStyle = ComboBoxStyle.DropDownList;

            // load arrays with per-channel controls
            this.ai_comboType.Add(this.comboType1);
            this.ai_comboType.Add(this.comboType2);
            this.ai_comboCtrlMode.Add(this.comboCtrlMode1);
            this.ai_comboCtrlMode.Add(this.comboCtrlMode2);
            this.ai_comboSrcCM.Add(this.comboSrcCM1);
            this.ai_comboSrcCM.Add(this.comboSrcCM2);
            this.ai_comboSrcInput.Add(this.comboSrcInput1);
            this.ai_comboSrcInput.Add(this.comboSrcInput2);
            this.ai_comboPTCStatus.Add(this.comboPTCStatus1);
            this.ai_comboPTCStatus.Add(this.comboPTCStatus2);
            this.ai_comboRes.Add(this.comboResolution1);
            this.ai_comboRes.Add(this.comboResolution2);
            this.ai_comboRefPV.Add(this.comboRefPV1);
            this.ai_comboRefPV.Add(this.comboRefPV2);
            this.ai_comboAvgFactor.Add(this.comboAvgFact1);
            this.ai_comboAvgFactor.Add(this.comboAvgFact2);
            this.ai_comboSigType.Add(this.comboSigType1);
            this.ai_comboSigType.Add(this.comboSigType2);
            this.ai_textCtrlBand.Add(this.textCtrlBand1);
            this.ai_textCtrlBand.Add(this.textCtrlBand2);
            this.ai_textUnits.Add(this.textUnits1);
            this.ai_textUnits.Add(this.textUnits2);
            this.ai_textPrgLow.Add(this.textPrgLow1);
            this.ai_textPrgLow.Add(this.textPrgLow2);
            this.ai_textPrgHigh.Add(this.textPrgHigh1);
            this.ai_textPrgHigh.Add(this.textPrgHigh2);
            this.ai_textSigLow.Add(this.textSignalLow1);
            this.ai_textSigLow.Add(this.textSignalLow2);
            this.ai_textSigHigh.Add(this.textSignalHigh1);
            this.ai_textSigHigh.Add(this.textSignalHigh2);
            this.ai_textCalZero.Add(this.textCalZero1);
            this.ai_textCalZero.Add(this.textCalZero2);
            this.ai_textCalSpan.Add(this.textCalSpan1);
            this.ai_textCalSpan.Add(this.textCalSpan2);
            this.ai_lblPV.Add(this.lblPV1);
            this.ai_lblPV.Add(this.lblPV2);

            // set control visibility, enabled status, etc.
            this.AI_UpdateCategory();
            this.AI_UpdateViewChans();
        }

        /// <summary>
        /// Loads the Analog Input page data from the device and updates all the controls.
        /// </summary>
        private void AI_OnLoad()
        {
            this.AI_LoadChanData();
            this.AI_UpdateControls();
        }

        /// <summary>
        /// Updates the local copy of Analog Input configuration data from the device JalreRo object format.
        /// </summary>
        private void LoadAIConfig()
        {
            int i;

            // Get the configuration info for all channels
            for (i = 0; i < 48; i++)
            {
                // Copies all 48 channel entries. m_nCh1 selects which pair the page edits.
                this.m_AIConfig[i] = this.m_JalreRo.m_AIConfig[i];
            }

            // Retrieve the calibration for all signal input boards
            for (i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    this.m_nSignalHigh[i][j] = this.m_JalreRo.m_nSignalHigh[i][j];
                    this.m_nSignalLow[i][j] = this.m_JalreRo.m_nSignalLow[i][j];
                }

                for (int j = 0; j < 8; j++)
                {
                    this.m_nSignalType[i][j] = this.m_JalreRo.m_nSignalType[i][j];
                }
            }
        }

        /// <summary>
        /// Saves the Analog Input page configuration data to the local copy of the JalreRo and
        /// notifies the main thread to send it to the device. Then reloads the data from the device.
        /// </summary>
        private void SaveAIConfig()
        {
            int i;

            // collect data from controls into memory
            this.AI_SaveChanData();
            if (this.ai_bSaveFailed)
            {
                return;
            }

            try
            {
                // Save the configuration info for all channels
                for (i = 0; i < 48; i++)
                {
                    // This copy runs only after AI_SaveChanData has moved the control values into
                    // the local arrays.
                    this.m_JalreRo.m_AIConfig[i] = this.m_AIConfig[i];
                }

                // Save the calibration for all signal input boards
                for (i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        m_JalreRo.m_nSignalHigh[i][j] = this.m_nSignalHigh[i][j];
                        m_JalreRo.m_nSignalLow[i][j] = this.m_nSignalLow[i][j];
                    }

                    for (int j = 0; j < 8; j++)
                    {
                        m_JalreRo.m_nSignalType[i][j] = this.m_nSignalType[i][j];
                    }
                }
            }
            catch
            {
                MsgBox.Show("SaveAIConfig() Error!");
            }

            // Notify the main thread to update the configuration with the device
            this.m_MainForm.m_TickLoop.SendAnalogIn = true;

            // refresh data from device
            this.AI_LoadChanData();
        }

        /// <summary>
        /// Loads the Analog-In configuration data for two channels.
        /// </summary>
        private void AI_LoadChanData()
        {
            this.ai_bLoading = true;
            for (int i = 0; i < 2; i++)
            {
                // update the channel labels
                if (this.m_nChCategory == 0)
                {
                    // Category 0 labels channels as one-based process variables.
                    this.ai_lblPV[i].Text = Lang.GetString("PROCESS_VARIABLE") + " " + (this.m_nCh1 + 1 + i).ToString();
                }
                else
                {
                    // Category 1 labels channels relative to offset 11, so m_nCh1 of 12 is shown
                    // as monitor channel 1.
                    this.ai_lblPV[i].Text = Lang.GetString("MON_CHAN") + " " + (this.m_nCh1 - 11 + i).ToString();
                }

                // data gets stored as index into combo box
                this.ai_comboType[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nType;
                // The device stores the control mode one based, while the combo box is zero based.
                // AI_SaveChanData adds the 1 back.
                this.ai_comboCtrlMode[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nControlMode - 1;
                this.ai_comboSrcCM[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nSourceCM;
                this.ai_comboSrcInput[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nSourceInput;
                this.ai_comboPTCStatus[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nPTCStatus;
                this.ai_comboRefPV[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nRefPV;
                this.ai_comboAvgFactor[i].SelectedIndex = (int)this.m_AIConfig[this.m_nCh1 + i].nAvgFactor;

                // Numeric values must be scaled
                this.ai_textCtrlBand[i].Text = (this.m_AIConfig[this.m_nCh1 + i].nControlBand / 256f).ToString("f1");
                this.ai_textPrgLow[i].Text = (this.m_AIConfig[this.m_nCh1 + i].fProgLimitLow / 256f).ToString("f1");
                this.ai_textPrgHigh[i].Text = (this.m_AIConfig[this.m_nCh1 + i].fProgLimitHigh / 256f).ToString("f1");
                this.ai_textCalZero[i].Text = (this.m_AIConfig[this.m_nCh1 + i].fZeroCal / 256f).ToString("f1");
                this.ai_textCalSpan[i].Text = (this.m_AIConfig[this.m_nCh1 + i].fSpanCal / 256f).ToString("f1");

                // Non-scaled strings and index values
                this.ai_textUnits[i].Text = this.m_AIConfig[this.m_nCh1 + i].units;

                // resolution must be converted from device storage
                if (this.m_AIConfig[this.m_nCh1 + i].nPrecision == 3)
                {
                    this.ai_comboRes[i].SelectedIndex = 0;
                }
                else
                {
                    this.ai_comboRes[i].SelectedIndex = this.m_AIConfig[this.m_nCh1 + i].nPrecision + 1;
                }

                // Source inputs 8 and above use the signal high and low tables, indexed from 0 by
                // subtracting 8. Input 9 uses slot 1.
                if (this.m_AIConfig[this.m_nCh1 + i].nSourceInput > 7)
                {
                    this.ai_textSigHigh[i].Text = this.m_nSignalHigh[(int)this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8].ToString();
                    this.ai_textSigLow[i].Text = this.m_nSignalLow[(int)this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8].ToString();
                }
                else if (this.m_AIConfig[this.m_nCh1 + i].nSourceCM == 9)
                {
                    this.ai_textSigHigh[i].Text = this.m_nSignalHigh[9][this.m_AIConfig[this.m_nCh1 + i].nSourceInput].ToString();
                    this.ai_textSigLow[i].Text = this.m_nSignalLow[9][this.m_AIConfig[this.m_nCh1 + i].nSourceInput].ToString();
                }
                else
                {
                    // get current type, limit index to valid range
                    byte nCurType = this.m_nSignalType[(int)this.m_AIConfig[this.m_nCh1 + i].nSourceCM][(int)this.m_AIConfig[this.m_nCh1 + i].nSourceInput];
                    // A stored type outside the combo's range would throw when assigned, so it
                    // falls back to item 1.
                    if (nCurType >= this.ai_comboSigType[i].Items.Count)
                    {
                        nCurType = 1;
                    }

                    this.ai_comboSigType[i].SelectedIndex = nCurType;
                    this.ai_textSigHigh[i].Text = "0";
                    this.ai_textSigLow[i].Text = "0";
                }
            }

            this.ai_bLoading = false;

            // update the control settings
            this.AI_UpdateControls();
        }

        /// <summary>
        /// Loads the Analog-In configuration data for two channels from the controls into the local variables.
        /// </summary>
        private void AI_SaveChanData()
        {
            this.ai_bSaveFailed = false;
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    // store the data by index value
                    this.m_AIConfig[this.m_nCh1 + i].nType = (byte)this.ai_comboType[i].SelectedIndex;
                    this.m_AIConfig[this.m_nCh1 + i].nControlMode = (CTRLMODE)(byte)(this.ai_comboCtrlMode[i].SelectedIndex + 1);
                    this.m_AIConfig[this.m_nCh1 + i].nSourceCM = (byte)this.ai_comboSrcCM[i].SelectedIndex;
                    this.m_AIConfig[this.m_nCh1 + i].nSourceInput = (byte)this.ai_comboSrcInput[i].SelectedIndex;
                    this.m_AIConfig[this.m_nCh1 + i].nRefPV = (byte)this.ai_comboRefPV[i].SelectedIndex;
                    this.m_AIConfig[this.m_nCh1 + i].nAvgFactor = (byte)this.ai_comboAvgFactor[i].SelectedIndex;

                    // Numerical values must be scaled
                    this.m_AIConfig[this.m_nCh1 + i].nControlBand = (int)(Lang.ParseFloat(this.ai_textCtrlBand[i].Text) * 256f);
                    this.m_AIConfig[this.m_nCh1 + i].fProgLimitLow = (int)(Lang.ParseFloat(this.ai_textPrgLow[i].Text) * 256f);
                    this.m_AIConfig[this.m_nCh1 + i].fProgLimitHigh = (int)(Lang.ParseFloat(this.ai_textPrgHigh[i].Text) * 256f);
                    this.m_AIConfig[this.m_nCh1 + i].fZeroCal = (int)(Lang.ParseFloat(this.ai_textCalZero[i].Text) * 256f);
                    this.m_AIConfig[this.m_nCh1 + i].fSpanCal = (int)(Lang.ParseFloat(this.ai_textCalSpan[i].Text) * 256f);

                    // Non-scaled strings and index values
                    this.m_AIConfig[this.m_nCh1 + i].units = this.ai_textUnits[i].Text;

                    // resolution must receive the index decoded from combo box for device storage
                    this.m_AIConfig[this.m_nCh1 + i].nPrecision = (byte)this.ai_comboRes[i].SelectedIndex;
                    if (this.m_AIConfig[this.m_nCh1 + i].nPrecision == 0)
                    {
                        this.m_AIConfig[this.m_nCh1 + i].nPrecision = 3;
                    }
                    else
                    {
                        --this.m_AIConfig[this.m_nCh1 + i].nPrecision;
                    }

                    // handle saving PTC status depending on the channel type
                    switch (this.m_AIConfig[this.m_nCh1 + i].nType)
                    {
                        case 1:
                        case 10:
                            this.m_AIConfig[this.m_nCh1 + i].nPTCStatus = (CTRLTYPE)(byte)this.ai_comboPTCStatus[i].SelectedIndex;

                            // In category 0, a channel of type 10 always has its source reset to
                            // module 0, input 0, whatever the user selected.
                            if (this.m_AIConfig[this.m_nCh1 + i].nType == 10 && this.m_nChCategory == 0)
                            {
                                // forcing to zero without warning if value is inconsistent
                                this.m_AIConfig[this.m_nCh1 + i].nSourceCM = 0;
                                this.m_AIConfig[this.m_nCh1 + i].nSourceInput = 0;
                            }

                            break;

                        case 2:
                        case 3:
                        case 4:
                            // Types 2 to 4 always get the HUM status regardless of the combo box.
                            // Any type not listed gets NONE.
                            this.m_AIConfig[this.m_nCh1 + i].nPTCStatus = CTRLTYPE.HUM;

                            break;

                        default:
                            this.m_AIConfig[this.m_nCh1 + i].nPTCStatus = CTRLTYPE.NONE;

                            break;
                    }

                    // handle saving the signal configuration
                    if (this.m_AIConfig[this.m_nCh1 + i].nSourceInput > 7)
                    {
                        // Type 8 ignores the entered signal range and stores a fixed range of 0 to
                        // 256.
                        if (this.m_AIConfig[this.m_nCh1 + i].nType == 8)
                        {
                            this.m_nSignalHigh[this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8] = 256;
                            this.m_nSignalLow[this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8] = 0;
                        }
                        else
                        {
                            // short.Parse throws on a bad entry. The catch below then stops the
                            // remaining fields and any remaining channel from being saved.
                            this.m_nSignalHigh[this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8] = short.Parse(this.ai_textSigHigh[i].Text);
                            this.m_nSignalLow[this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput - 8] = short.Parse(this.ai_textSigLow[i].Text);
                        }
                    }
                    else if (this.m_AIConfig[this.m_nCh1 + i].nSourceCM == 9)
                    {
                        // the direct input option needs configuration settings saved
                        this.m_nSignalHigh[9][this.m_AIConfig[this.m_nCh1 + i].nSourceInput] = short.Parse(this.ai_textSigHigh[i].Text);
                        this.m_nSignalLow[9][this.m_AIConfig[this.m_nCh1 + i].nSourceInput] = short.Parse(this.ai_textSigLow[i].Text);
                    }
                    else
                    {
                        // get the index selected, limit index to the valid range
                        byte nCurType = (byte)this.ai_comboSigType[i].SelectedIndex;
                        if (nCurType >= this.ai_comboSigType[i].Items.Count)
                        {
                            nCurType = 1;
                        }

                        this.m_nSignalType[this.m_AIConfig[this.m_nCh1 + i].nSourceCM][this.m_AIConfig[this.m_nCh1 + i].nSourceInput] = nCurType;
                    }
                }
            }
            catch
            {
                // Channels already written before the failure keep their new values, and nothing
                // is rolled back.
                this.ai_bSaveFailed = true;
                MsgBox.Show("SaveAIData Error!");
            }
        }

        /// <summary>
        /// Updates the Analog Input configuration table by toggling enabled status
        /// of controls and setting default information.
        /// </summary>
        private void AI_UpdateControls()
        {
            // enable or disable radio buttons based on current edit category
            this.radioCh910.Enabled = this.m_nChCategory == 1;
            this.radioCh1112.Enabled = this.m_nChCategory == 1;
            this.radioCh1314.Enabled = this.m_nChCategory == 1;
            this.radioCh1516.Enabled = this.m_nChCategory == 1;

            // update controls in display based on channel type value
            for (int nCh = 0; nCh < 2; nCh++)
            {
                // Access levels below 9 lock every control. Only installer level and above can
                // edit.
                if ((byte)this.m_JalreRo.m_AccessLevel < 9)
                {
                    // if not installation, allow only the disabled view
                    this.AI_UpdateControls_Disabled(nCh);
                }
                else
                {
                    // enable combobox to change channel type
                    this.ai_comboType[nCh].Enabled = true;

                    // set control select variable and update rest of controls accordingly
                    CH_TYPE nType = (CH_TYPE)this.ai_comboType[nCh].SelectedIndex;
                    switch (nType)
                    {
                        case CH_TYPE.UNUSED:
                            this.AI_UpdateControls_Unused(nCh);

                            break;

                        case CH_TYPE.TEMPERATURE:
                            this.AI_UpdateControls_Temperature(nCh);

                            break;

                        case CH_TYPE.RH_WBDB:
                        case CH_TYPE.RH_LINEAR:
                        case CH_TYPE.RH_TEMPCOMP:
                            this.AI_UpdateControls_Humidity(nCh);

                            break;

                        case CH_TYPE.LINEAR:
                        case CH_TYPE.ALTITUDE_KFT:
                        case CH_TYPE.VIBRATION:
                        case CH_TYPE.SCALED_LINEAR:
                        case CH_TYPE.ALTITUDE_LINEAR:
                            this.AI_UpdateControls_Linear(nCh);

                            break;

                        case CH_TYPE.TEMP_AVG:
                            this.AI_UpdateControls_TempAvg(nCh);

                            break;

                        case CH_TYPE.RH_HUMRAT:
                        case CH_TYPE.RH_DEWPOINT:
                            this.AI_UpdateControls_HumidityGrains(nCh);

                            break;

                        case CH_TYPE.TRANSDUCER:
                            this.AI_UpdateControls_Transducer(nCh);

                            break;

                        case CH_TYPE.DIFFERENTIAL:
                            this.AI_UpdateControls_Differential(nCh);

                            break;
                    }
                }
            }

            // if we are doing an init for any control, save the edits
            if (this.ai_bNeedInit[0] || this.ai_bNeedInit[1])
            {
                this.AI_SaveChanData();
                this.ai_bNeedInit[0] = this.ai_bNeedInit[1] = false;
            }
        }

        /// <summary>
        /// Disables all channel controls.
        /// </summary>
        /// <param name="ch">The 0-based index to update controls for.</param>
        private void AI_UpdateControls_Disabled(int ch)
        {
            // Sets the loading flag while the controls change so that change handlers stay
            // inactive.
            this.ai_bLoading = true;
            this.ai_comboType[ch].Enabled = false;
            this.ai_comboAvgFactor[ch].Enabled = false;
            this.ai_comboCtrlMode[ch].Enabled = false;
            this.ai_comboPTCStatus[ch].Enabled = false;
            this.ai_comboRefPV[ch].Enabled = false;
            this.ai_comboRes[ch].Enabled = false;
            this.ai_comboSigType[ch].Enabled = false;
            this.ai_comboSrcCM[ch].Enabled = false;
            this.ai_comboSrcInput[ch].Enabled = false;
            this.ai_textCalSpan[ch].Enabled = false;
            this.ai_textCalZero[ch].Enabled = false;
            this.ai_textCtrlBand[ch].Enabled = false;
            this.ai_textPrgHigh[ch].Enabled = false;
            this.ai_textPrgLow[ch].Enabled = false;
            this.ai_textSigHigh[ch].Enabled = false;
            this.ai_textSigLow[ch].Enabled = false;
            this.ai_textUnits[ch].Enabled = false;
            this.btnAIInfo1.Enabled = false;
            this.btnAIInfo2.Enabled = false;
            this.ai_bLoading = false;
        }

        /// <summary>
        /// Updates the unused channel controls.
        /// </summary>
        /// <param name="ch">The 0-based index to update controls for.</param>
        private void AI_UpdateControls_Unused(int ch)
        {
            if ((byte)this.m_JalreRo.m_AccessLevel < 9)
            {
                return;
            }

            this.ai_bLoading = true;
            this.ai_comboAvgFactor[ch].Enabled = false;
            this.ai_comboCtrlMode[ch].Enabled = false;
            this.ai_comboPTCStatus[ch].Enabled = false;
            this.ai_comboRefPV[ch].Enabled = false;
            this.ai_comboRes[ch].Enabled = false;
            this.ai_comboSigType[ch].Enabled = false;
            this.ai_comboSrcCM[ch].Enabled = false;
            this.ai_comboSrcInput[ch].Enabled = false;
            this.ai_textCalSpan[ch].Enabled = false;
            this.ai_textCalZero[ch].Enabled = false;
            this.ai_textCtrlBand[ch].Enabled = false;
            this.ai_textPrgHigh[ch].Enabled = false;
            this.ai_textPrgLow[ch].Enabled = false;
            this.ai_textSigHigh[ch].Enabled = false;
            this.ai_textSigLow[ch].Enabled = false;
            this.ai_textUnits[ch].Enabled = false;
            this.ai_bLoading = false;
        }

        /// <summary>
        /// Updates the temperature channel controls.
        /// </summary>
        /// <param name="ch">The 0-based index to update controls for.</param>
        private void AI_UpdateControls_Temperature(int ch)
        {
            // set units text
            this.ai_textUnits[ch].Text = "°C";

            // check for need to initialize
            if (this.ai_bNeedInit[ch])
            {
                this.ai_bLoading = true;
                // The defaults are written with the loading flag set. This stops each assignment
                // from triggering change handling part way through.
                this.ai_comboCtrlMode[ch].SelectedIndex = 2;
                this.ai_comboSrcCM[ch].SelectedIndex = 0;
                this.ai_comboSrcInput[ch].SelectedIndex = 0;
                this.ai_comboRefPV[ch].SelectedIndex = 0;
                // These programmed limits are shown in the °C units set above.
                this.ai_textPrgLow[ch].Text = "-87.0";
                this.ai_textPrgHigh[ch].Text = "191.0";
                this.ai_textCtrlBand[ch].Text = "0.0";
                this.ai_comboRes[ch].SelectedIndex = 1;
                this.ai_comboPTCStatus[ch].SelectedIndex = 0;
                this.ai_comboAvgFactor[ch].SelectedIndex = 0;
                this.ai_textSigLow[ch].Text = "0";
                this.ai_textSigHigh[ch].Text = "0";
                this.ai_comboSigType[ch].SelectedIndex = 1;
                this.ai_textCalZero[ch].Text = "0.0";
                this.ai_textCalSpan[ch].Text = "0.0";
                this.ai_bLoading = false;
            }

            // check for installer access
            if ((byte)this.m_JalreRo.m_AccessLevel >= 9)
            {
                this.ai_comboAvgFactor[ch].Enabled = true;
                // Control fields can be edited only in category 0. Monitor channels keep them
                // locked.
                this.ai_comboCtrlMode[ch].Enabled = this.m_nChCategory == 0;
                this.ai_comboPTCStatus[ch].Enabled = this.m_nChCategory == 0;
                this.ai_comboRefPV[ch].Enabled = true;
                this.ai_comboRes[ch].Enabled = true;
                // The signal type applies only to inputs 0 to 7. The signal low and high range
                // applies only to inputs 8 and above, matching the branches in the load and save
                // code.
                this.ai_comboSigType[ch].Enabled = this.ai_comboSrcInput[ch].SelectedIndex < 8;
                this.ai_comboSrcCM[ch].Enabled = true;
                this.ai_comboSrcInput[ch].Enabled = true;
                // The calibration fields always stay read-only for temperature channels.
                this.ai_textCalSpan[ch].Enabled = false;
                this.ai_textCalZero[ch].Enabled = false;
                this.ai_textCtrlBand[ch].Enabled = this.m_nChCategory == 0;
                this.ai_textPrgHigh[ch].Enabled = this.m_nChCategory == 0;
                this.ai_textPrgLow[ch].Enabled = this.m_nChCategory == 0;
                this.ai_textSigHigh[ch].Enabled = this.ai_comboSrcInput[ch].SelectedIndex > 7;
                this.ai_textSigLow[ch].Enabled = this.ai_comboSrcInput[ch].SelectedIndex > 7;
                this.ai_textUnits[ch].Enabled = false;
            }
        }
    }
}
