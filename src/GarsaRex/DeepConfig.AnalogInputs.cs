/*
 * Drives the analog-input and digital-input tabs of a configuration control. Each
 * AI_UpdateControls_* method handles one input type for one of two visible channel columns (ch 0
 * or 1): it writes default values when ai_bNeedInit[ch] is set, then, at factory access level or
 * above, enables or disables each field from the channel category and the current source
 * selections. Radio buttons pick a category and a channel pair, which together give the absolute
 * channel numbers m_nCh1 and m_nCh2. Handlers save the shown data before changing those numbers
 * and reload it after. The digital-input part builds two eight-row control columns and copies
 * config arrays to and from m_JalreRo.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;

using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
        /// <summary>
        /// Humidity type: forces units to "%" and PTC status to index 3 on every call. All other
        /// defaults are written only for a column flagged in ai_bNeedInit, so loaded values
        /// otherwise survive.
        /// </summary>
        private void AI_UpdateControls_Humidity(int ch)
        {
            // Raised before any SelectedIndex change so that AI_OnSelChange, which returns at once
            // while this flag is set, does not treat these programmatic changes as user edits and
            // start a save and reload in the middle of the update.
            ai_bLoading = true;

            ai_textUnits[ch].Text = "%";
            ai_comboPTCStatus[ch].SelectedIndex = 3;

            // Default fill runs only for a column flagged by AI_OnSelChange when a channel leaves
            // type 0. Otherwise the stored channel values shown by the load stay untouched.
            if (ai_bNeedInit[ch])
            {
                ai_comboCtrlMode[ch].SelectedIndex = 0;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL;
                ai_comboRefPV[ch].SelectedIndex = 0;

                ai_textPrgLow[ch].Text = "0.0";
                ai_textPrgHigh[ch].Text = "100.0";
                
                ai_textCtrlBand[ch].Text = "0.0";

                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;

                ai_textSigLow[ch].Text = "0"; 
                ai_textSigHigh[ch].Text = "100";

                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.TEMP;

                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
            }
            // Cleared before the enable logic, since that block changes no selections and needs no
            // suppression.
            ai_bLoading = false;

            // Below factory access this method leaves every Enabled state as it already was.
            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                ai_comboAvgFactor[ch].Enabled = true;
                // Control mode is editable only in category 0, the category chosen when
                // radioCtrlCh is checked.
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboPTCStatus[ch].Enabled = false;
                ai_comboRefPV[ch].Enabled = true;
                ai_comboRes[ch].Enabled = true;
                // Signal type is editable only when the source input index is below 8 and the type
                // combo is at index 2.
                ai_comboSigType[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex < 8 && ai_comboType[ch].SelectedIndex == 2 ? true : false;
                ai_comboSrcCM[ch].Enabled = true;
                ai_comboSrcInput[ch].Enabled = true;
                // Calibration zero and span become editable only when the source CM combo is at
                // index 9.
                ai_textCalSpan[ch].Enabled = ai_comboSrcCM[ch].SelectedIndex == 9;
                ai_textCalZero[ch].Enabled = ai_comboSrcCM[ch].SelectedIndex == 9;
                ai_textCtrlBand[ch].Enabled = m_nChCategory == 0;
                ai_textPrgHigh[ch].Enabled = m_nChCategory == 0;
                ai_textPrgLow[ch].Enabled = m_nChCategory == 0;
                // The signal range is locked when the source input index is 7 or less, unless
                // source CM is 9. For example, input 3 with CM 0 locks it, input 3 with CM 9
                // unlocks it, and input 8 always unlocks it.
                ai_textSigHigh[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 ? false : true;
                ai_textSigLow[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 ? false : true;
                ai_textUnits[ch].Enabled = false;
            }
        }

        /// <summary>
        /// Linear-family types. Unlike Humidity, ai_bLoading is raised only around the default
        /// fill, and the units text is not forced, because the units box is left editable below.
        /// </summary>
        private void AI_UpdateControls_Linear(int ch)
        {
            if (ai_bNeedInit[ch])
            {
                ai_bLoading = true;

                ai_comboCtrlMode[ch].SelectedIndex = 0;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL;
                ai_comboRefPV[ch].SelectedIndex = 0;
                ai_textPrgLow[ch].Text = "0.0";
                ai_textPrgHigh[ch].Text = "100.0";
                ai_textCtrlBand[ch].Text = "0.0";
                ai_comboPTCStatus[ch].SelectedIndex = 0;
                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;
                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "100";
                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.NOT_SET;
                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";

                ai_bLoading = false;
            }

            // For CFM the signal range is pinned to 0–256 on every call, overriding both the init
            // defaults and any loaded values. Its boxes are also locked further down.
            if (ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CFM)
            {
                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "256";
            }

            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                // The CDALTEMP type locks averaging and both source selections. Other linear types
                // leave these three controls editable.
                ai_comboAvgFactor[ch].Enabled = ai_comboType[ch].SelectedIndex != (int)AI_TYPES.AI_CDALTEMP;
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboPTCStatus[ch].Enabled = false;
                ai_comboRefPV[ch].Enabled = false;
                ai_comboRes[ch].Enabled = true;
                ai_comboSigType[ch].Enabled = false;
                ai_comboSrcCM[ch].Enabled = ai_comboType[ch].SelectedIndex != (int)AI_TYPES.AI_CDALTEMP;
                ai_comboSrcInput[ch].Enabled = ai_comboType[ch].SelectedIndex != (int)AI_TYPES.AI_CDALTEMP;
                ai_textCalSpan[ch].Enabled = ai_comboSrcCM[ch].SelectedIndex == 9;
                ai_textCalZero[ch].Enabled = ai_comboSrcCM[ch].SelectedIndex == 9;
                ai_textCtrlBand[ch].Enabled = m_nChCategory == 0 ? true : false;
                // In category 1 the program range is editable only for CFM. In category 0 it is
                // always editable.
                ai_textPrgHigh[ch].Enabled = m_nChCategory != 0 ? ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CFM : true;
                ai_textPrgLow[ch].Enabled = m_nChCategory != 0 ? ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CFM : true;
                // Because && binds tighter than ||, the range locks when the Humidity-style source
                // rule applies, or the type is CFM (range pinned above), or the type is CDALTEMP.
                ai_textSigHigh[ch].Enabled = (ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 || ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CFM ||
                                              ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CDALTEMP) ? false : true;
                ai_textSigLow[ch].Enabled = (ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 || ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CFM ||
                                             ai_comboType[ch].SelectedIndex == (int)AI_TYPES.AI_CDALTEMP) ? false : true;
                ai_textUnits[ch].Enabled = true;
            }
        }

        /// <summary>
        /// Temperature-average type. The units box is always "°C", written here and again inside
        /// the factory block, so a loaded value never stays. Defaults include control mode 2, the
        /// INT_CHANNEL_1 source, a program range of -87.0 to 191.0 and PTC status 1.
        /// </summary>
        private void AI_UpdateControls_TempAvg(int ch)
        {
            ai_textUnits[ch].Text = "°C";

            if (ai_bNeedInit[ch])
            {
                ai_bLoading = true;

                ai_comboCtrlMode[ch].SelectedIndex = 2;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL_1;
                ai_comboRefPV[ch].SelectedIndex = 0;

                ai_textPrgLow[ch].Text = "-87.0";
                ai_textPrgHigh[ch].Text = "191.0";

                ai_textCtrlBand[ch].Text = "0.0";
                
                ai_comboPTCStatus[ch].SelectedIndex = 1;
                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;

                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "0";

                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.TEMP;

                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";

                ai_bLoading = false;
            }

            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                ai_comboAvgFactor[ch].Enabled = true;
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                // PTC status is editable only for control-category channels.
                ai_comboPTCStatus[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboRefPV[ch].Enabled = true;
                ai_comboRes[ch].Enabled = true;
                // Nested ternary: signal type is enabled only when the source input index is below
                // 8 and the category is 1. For example, input 2 in category 0 gives false, and
                // input 9 gives false in either category.
                ai_comboSigType[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex < 8 ? m_nChCategory == 1 ? true : false : false;
                // Both source selections are editable only for category 1 channels. In category 0
                // they keep their defaults.
                ai_comboSrcCM[ch].Enabled = m_nChCategory == 1 ? true : false;
                ai_comboSrcInput[ch].Enabled = m_nChCategory == 1 ? true : false;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_textPrgHigh[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_textPrgLow[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_textSigHigh[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 ? false : true;
                ai_textSigLow[ch].Enabled = ai_comboSrcInput[ch].SelectedIndex <= 7 && ai_comboSrcCM[ch].SelectedIndex != 9 ? false : true;
                ai_textUnits[ch].Enabled = false;
                ai_textUnits[ch].Text = "°C";
            }
        }

        /// <summary>
        /// Serves AI_GRAINS and at least one other type that shares this layout. The type decides
        /// the units ("gr" versus "°C") and the default program high (80000.0 versus 100.0). PTC
        /// status is reset to 0 on every call, under ai_bLoading.
        /// </summary>
        private void AI_UpdateControls_HumidityGrains(int ch)
        {
            ai_bLoading = true;

            // The cast compares the raw combo index with the enum, so the combo's item order must
            // match AI_TYPES for this test to hold.
            ai_textUnits[ch].Text = (AI_TYPES)ai_comboType[ch].SelectedIndex == AI_TYPES.AI_GRAINS ? "gr" : "°C";
            ai_comboPTCStatus[ch].SelectedIndex = 0;

            if (ai_bNeedInit[ch])
            {
                ai_comboCtrlMode[ch].SelectedIndex = 0;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL;
                ai_comboRefPV[ch].SelectedIndex = 0;

                ai_textPrgLow[ch].Text = "0.0";
                ai_textPrgHigh[ch].Text = (AI_TYPES)ai_comboType[ch].SelectedIndex == AI_TYPES.AI_GRAINS ? "80000.0" : "100.0";

                ai_textCtrlBand[ch].Text = "0.0";

                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;

                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "100";

                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.TEMP;

                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
            }
            ai_bLoading = false;

            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                ai_comboAvgFactor[ch].Enabled = true;
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboPTCStatus[ch].Enabled = false;
                ai_comboRefPV[ch].Enabled = true;
                ai_comboRes[ch].Enabled = true;
                ai_comboSigType[ch].Enabled = false;
                ai_comboSrcCM[ch].Enabled = true;
                ai_comboSrcInput[ch].Enabled = true;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_textPrgHigh[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_textPrgLow[ch].Enabled = m_nChCategory == 0 ? true : false;
                // The signal range is never editable for this type at factory level, whatever the
                // source selection.
                ai_textSigHigh[ch].Enabled = false;
                ai_textSigLow[ch].Enabled = false;
                ai_textUnits[ch].Enabled = false;
            }
        }

        /// <summary>
        /// Transducer type. Defaults leave the program range at 0.0–0.0 for the user to fill, set
        /// the signal range to 0–200, and set units to a single space. Units and program range stay
        /// editable, while calibration and control band are locked.
        /// </summary>
        private void AI_UpdateControls_Transducer(int ch)
        {
            if (ai_bNeedInit[ch])
            {
                ai_bLoading = true;

                ai_comboCtrlMode[ch].SelectedIndex = 0;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL_1;
                ai_comboRefPV[ch].SelectedIndex = 0;

                ai_textPrgLow[ch].Text = "0.0";
                ai_textPrgHigh[ch].Text = "0.0";

                ai_textCtrlBand[ch].Text = "0.0";

                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;

                ai_textSigLow[ch].Text = "0"; 
                ai_textSigHigh[ch].Text = "200";

                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.TEMP;

                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
                ai_textUnits[ch].Text = " ";
                ai_comboPTCStatus[ch].SelectedIndex = 0;
                ai_bLoading = false;
            }

            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                ai_comboAvgFactor[ch].Enabled = true;
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboPTCStatus[ch].Enabled = false;
                ai_comboRefPV[ch].Enabled = false;
                ai_comboRes[ch].Enabled = true;
                ai_comboSigType[ch].Enabled = false;
                ai_comboSrcCM[ch].Enabled = true;
                ai_comboSrcInput[ch].Enabled = true;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = false;
                ai_textPrgHigh[ch].Enabled = true;
                ai_textPrgLow[ch].Enabled = true;
                ai_textSigHigh[ch].Enabled = false;
                ai_textSigLow[ch].Enabled = false;
                ai_textUnits[ch].Enabled = true;
            }
        }

        /// <summary>
        /// Differential type. It matches the transducer layout, but both source selections are
        /// locked at factory level, and the program range defaults to 101–102.
        /// </summary>
        private void AI_UpdateControls_Differential(int ch)
        {
            if (ai_bNeedInit[ch])
            {
                ai_bLoading = true;

                ai_comboCtrlMode[ch].SelectedIndex = 0;
                ai_comboSrcCM[ch].SelectedIndex = 0;
                ai_comboSrcInput[ch].SelectedIndex = (int)PV_SRC.INT_CHANNEL_1;
                ai_comboRefPV[ch].SelectedIndex = 0;

                ai_textPrgLow[ch].Text = "101";
                ai_textPrgHigh[ch].Text = "102";

                ai_textCtrlBand[ch].Text = "0.0";

                ai_comboRes[ch].SelectedIndex = (int)PV_RES.ONE_POINT;
                ai_comboAvgFactor[ch].SelectedIndex = (int)PV_AVG_FACTOR.N1;

                ai_textSigLow[ch].Text = "0";
                ai_textSigHigh[ch].Text = "0";

                ai_comboSigType[ch].SelectedIndex = (int)SIG_TYPE.TEMP;

                ai_textCalZero[ch].Text = "0.0";
                ai_textCalSpan[ch].Text = "0.0";
                ai_textUnits[ch].Text = " ";
                ai_comboPTCStatus[ch].SelectedIndex = 0;
                ai_bLoading = false;
            }

            if (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY)
            {
                ai_comboAvgFactor[ch].Enabled = true;
                ai_comboCtrlMode[ch].Enabled = m_nChCategory == 0 ? true : false;
                ai_comboPTCStatus[ch].Enabled = false;
                ai_comboRefPV[ch].Enabled = false;
                ai_comboRes[ch].Enabled = true;
                ai_comboSigType[ch].Enabled = false;
                ai_comboSrcCM[ch].Enabled = false;
                ai_comboSrcInput[ch].Enabled = false;
                ai_textCalSpan[ch].Enabled = false;
                ai_textCalZero[ch].Enabled = false;
                ai_textCtrlBand[ch].Enabled = false;
                ai_textPrgHigh[ch].Enabled = true;
                ai_textPrgLow[ch].Enabled = true;
                ai_textSigHigh[ch].Enabled = false;
                ai_textSigLow[ch].Enabled = false;
                ai_textUnits[ch].Enabled = true;
            }
        }

        /// <summary>
        /// Category 0 when radioCtrlCh is checked, otherwise 1. The shown pair is then recomputed
        /// from the unchanged view index.
        /// </summary>
        private void AI_UpdateCategory()
        {
            if(radioCtrlCh.Checked)
                m_nChCategory = 0;
            else 
                m_nChCategory = 1;

            // Each category starts 12 absolute channels apart, and the view index picks two
            // adjacent ones. For example, category 1 with view 2 gives m_nCh1 = 12 + 4 = 16 and
            // m_nCh2 = 17.
            m_nCh1 = m_nChCategory * 12 + m_nViewChans * 2;
            m_nCh2 = m_nChCategory * 12 + m_nViewChans * 2 + 1;
        }

        /// <summary>
        /// Maps the pair radios to view index 0–7. If none of the first seven is checked, the last
        /// branch gives 7.
        /// </summary>
        private void AI_UpdateViewChans()
        {
            if (radioCh12.Checked)
                m_nViewChans = 0;
            else if (radioCh34.Checked)
                m_nViewChans = 1;
            else if (radioCh56.Checked)
                m_nViewChans = 2;
            else if (radioCh78.Checked)
                m_nViewChans = 3;
            else if (radioCh910.Checked)
                m_nViewChans = 4;
            else if (radioCh1112.Checked)
                m_nViewChans = 5;
            else if (radioCh1314.Checked)
                m_nViewChans = 6;
            else
                m_nViewChans = 7;

            m_nCh1 = m_nChCategory * 12 + m_nViewChans * 2;
            m_nCh2 = m_nChCategory * 12 + m_nViewChans * 2 + 1;
        }

        //
        // EVENT HANDLERS
        //

        private void AI_OnTabSelect()
        {
            // Channel data is loaded first so the control update that follows works from the newly
            // shown values.
            AI_LoadChanData();
            AI_UpdateControls();
        }

        /// <summary>
        /// The save must come first so edits are written under the old m_nCh1/m_nCh2. With the
        /// order reversed, the edits would land on the newly chosen channels.
        /// </summary>
        private void AI_OnChCategoryChanged(object sender, EventArgs e)
        {
            AI_SaveChanData();
            AI_UpdateCategory();
            AI_LoadChanData();
        }

        /// <summary>
        /// Same save, switch, load order as the category handler, for a change of channel pair.
        /// </summary>
        private void AI_OnViewChansChanged(object sender, EventArgs e)
        {
            AI_SaveChanData();
            AI_UpdateViewChans();
            AI_LoadChanData();
        }

        /// <summary>
        /// Shared selection-change handler. Any change saves both columns, may flag a column for
        /// default fill, reloads, and marks the config as changed.
        /// </summary>
        private void AI_OnSelChange(object sender, EventArgs e)
        {
            // Ignores events raised by programmatic loads, which would otherwise recurse into save
            // and load.
            if (ai_bLoading) return;

            Control ctrl = (Control)sender;
            byte nOldType = 0;

            // The old type must be read from m_AIConfig before AI_SaveChanData overwrites it with
            // the new combo selection. Only the two type combos are checked. For any other sender
            // nOldType stays 0, but no flag is set for it below.
            if (ctrl.Name == "comboType1") nOldType = m_AIConfig[m_nCh1].nType;
            else if (ctrl.Name == "comboType2") nOldType = m_AIConfig[m_nCh2].nType;

            AI_SaveChanData();

            // A column is flagged only when its stored type was 0, so moving from 0 to a real type
            // triggers the default fill. Switching between two non-zero types keeps the existing
            // values.
            if (ctrl.Name == "comboType1" && nOldType == 0) ai_bNeedInit[0] = true;
            else if (ctrl.Name == "comboType2" && nOldType == 0) ai_bNeedInit[1] = true;

            AI_LoadChanData();

            ConfigChanged = true;
        }

        /// <summary>
        /// Shows the numeric-entry dialog when a value box gains focus. m_LastFocusControl guards
        /// against a second entry for the same box while the dialog is open. Moving focus to the
        /// parent lets a later click on the same box raise the event again.
        /// </summary>
        private void AI_OnSetFocus(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                TextBox tb = (TextBox)sender;
                tb.Parent.Focus();

                // The config is marked changed only when the input routine returns true.
                if (Input.GetNumericInput((Control)sender, m_JalreRo)) ConfigChanged = true;

                // Cleared afterwards so the same box can open the dialog again next time it gains
                // focus.
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Units-box variant. Read-only boxes are skipped before the guard is touched, and text
        /// entry is used instead of numeric entry.
        /// </summary>
        private void AI_OnUnitsSetFocus(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;

            if (tb.ReadOnly)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                tb.Parent.Focus();

                if (Input.GetTextInput((Control)sender, 3)) ConfigChanged = true;

                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// The button Tag holds an offset added to m_nCh1. A missing or non-numeric Tag ends up in
        /// the catch, and the handler returns silently.
        /// </summary>
        private void AI_OnInfo(object sender, EventArgs e)
        {
            InfoPanel infoPanel;
            Button button = (Button)sender;
            int num;

            try
            {
                num = m_nCh1 + Int32.Parse(button.Tag.ToString());
            }
            catch { return; }

            if (m_nChCategory == 0)
            {
                // Process-variable titles count from 1, so num 0 gives "Process Variable 1".
                String title = String.Format("Process Variable {0:D}", num + 1);
                infoPanel = new InfoPanel(button, m_strPVInfo[num], title);
            }
            else
            {
                // Monitor channels start at absolute 12. For example, num 12 gives "Monitor
                // Channel 1" and uses m_strMONInfo[0].
                string title = String.Format("Monitor Channel {0:D}", num - 11);
                infoPanel = new InfoPanel(button, m_strMONInfo[num - 12], title);
            }

            // The info text is written back, and the config marked changed, only when the dialog
            // returns OK. The dialog is disposed either way.
            if (infoPanel.ShowDialog() == DialogResult.OK)
            {
                if (m_nChCategory == 0) m_strPVInfo[num] = infoPanel.textInfo.Text;
                else m_strMONInfo[num - 12] = infoPanel.textInfo.Text;

                ConfigChanged = true;
            }

            infoPanel.Dispose();
        }

        //---------------------------------------------

        private void InitDITab()
        {
            // Resets the DI page to 0 and builds two columns of eight rows. Outer index 0 is the
            // "a" column and 1 is the "b" column, and the inner index is the row.
            m_nCMPage = 0;
            di_bLoading = false;

            Collection<ComboBox> type_a = new Collection<ComboBox>();
            Collection<ComboBox> type_b = new Collection<ComboBox>();

            Collection<ComboBox> logic_a = new Collection<ComboBox>();
            Collection<ComboBox> logic_b = new Collection<ComboBox>();

            Collection<Button> info_a = new Collection<Button>();
            Collection<Button> info_b = new Collection<Button>();

            Collection<Label> label_a = new Collection<Label>();
            Collection<Label> label_b = new Collection<Label>();

            type_a.Add(di_comboType1a);
            type_a.Add(di_comboType2a);
            type_a.Add(di_comboType3a);
            type_a.Add(di_comboType4a);
            type_a.Add(di_comboType5a);
            type_a.Add(di_comboType6a);
            type_a.Add(di_comboType7a);
            type_a.Add(di_comboType8a);

            type_b.Add(di_comboType1b);
            type_b.Add(di_comboType2b);
            type_b.Add(di_comboType3b);
            type_b.Add(di_comboType4b);
            type_b.Add(di_comboType5b);
            type_b.Add(di_comboType6b);
            type_b.Add(di_comboType7b);
            type_b.Add(di_comboType8b);

            logic_a.Add(di_comboLogic1a);
            logic_a.Add(di_comboLogic2a);
            logic_a.Add(di_comboLogic3a);
            logic_a.Add(di_comboLogic4a);
            logic_a.Add(di_comboLogic5a);
            logic_a.Add(di_comboLogic6a);
            logic_a.Add(di_comboLogic7a);
            logic_a.Add(di_comboLogic8a);

            logic_b.Add(di_comboLogic1b);
            logic_b.Add(di_comboLogic2b);
            logic_b.Add(di_comboLogic3b);
            logic_b.Add(di_comboLogic4b);
            logic_b.Add(di_comboLogic5b);
            logic_b.Add(di_comboLogic6b);
            logic_b.Add(di_comboLogic7b);
            logic_b.Add(di_comboLogic8b);

            info_a.Add(di_btnInfo1a);
            info_a.Add(di_btnInfo2a);
            info_a.Add(di_btnInfo3a);
            info_a.Add(di_btnInfo4a);
            info_a.Add(di_btnInfo5a);
            info_a.Add(di_btnInfo6a);
            info_a.Add(di_btnInfo7a);
            info_a.Add(di_btnInfo8a);

            info_b.Add(di_btnInfo1b);
            info_b.Add(di_btnInfo2b);
            info_b.Add(di_btnInfo3b);
            info_b.Add(di_btnInfo4b);
            info_b.Add(di_btnInfo5b);
            info_b.Add(di_btnInfo6b);
            info_b.Add(di_btnInfo7b);
            info_b.Add(di_btnInfo8b);

            label_a.Add(di_lblInput1a);
            label_a.Add(di_lblInput2a);
            label_a.Add(di_lblInput3a);
            label_a.Add(di_lblInput4a);
            label_a.Add(di_lblInput5a);
            label_a.Add(di_lblInput6a);
            label_a.Add(di_lblInput7a);
            label_a.Add(di_lblInput8a);

            label_b.Add(di_lblInput1b);
            label_b.Add(di_lblInput2b);
            label_b.Add(di_lblInput3b);
            label_b.Add(di_lblInput4b);
            label_b.Add(di_lblInput5b);
            label_b.Add(di_lblInput6b);
            label_b.Add(di_lblInput7b);
            label_b.Add(di_lblInput8b);

            // The four outer collections must be built in step. DI_OnLoad indexes di_comboLogic
            // and di_btnInfo with the same i and z it takes from di_comboType's counts.
            di_comboType.Add(type_a);
            di_comboType.Add(type_b);
            di_comboLogic.Add(logic_a);
            di_comboLogic.Add(logic_b);
            di_btnInfo.Add(info_a);
            di_btnInfo.Add(info_b);
            di_lblInput.Add(label_a);
            di_lblInput.Add(label_b);

            for (int i = 0; i < di_comboType.Count; i++)
            {
                for (int z = 0; z < di_comboType[i].Count; z++)
                {
                    // Items are cleared first so running the init again does not duplicate
                    // entries. Each item pairs a DI_TYPES value with a localized label, so the
                    // list position is separate from the stored value.
                    di_comboType[i][z].Items.Clear();
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_NONE,       Lang.GetString("DI_TYPES0")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_DOOROPEN,   Lang.GetString("DI_TYPES18")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_TEMP_ALARM, Lang.GetString("DI_TYPES2")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_AIR_PROVEN, Lang.GetString("DI_TYPES1")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_AIR_FILTER, Lang.GetString("DI_TYPES3")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_LOW_WATER,  Lang.GetString("DI_TYPES4")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_FIRE,       Lang.GetString("DI_TYPES5")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_ALARM_IN,   Lang.GetString("DI_TYPES13")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_GEN_RUN,    Lang.GetString("DI_TYPES6")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_COOL_FAN,   Lang.GetString("DI_TYPES7")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_LOTO1,      Lang.GetString("DI_TYPES10")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_LOTO2,      Lang.GetString("DI_TYPES11")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_RETARDTURN, Lang.GetString("DI_TYPES8")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_WATER_HEAT_IND, Lang.GetString("DI_TYPES17")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_WALL_TEMP, Lang.GetString("DI_TYPES9")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_START_SEQUENCE, Lang.GetString("DI_TYPES12")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_ECS_CABINET, Lang.GetString("DI_TYPES14")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_DAMPER_ILK, Lang.GetString("DI_TYPES15")));
                    di_comboType[i][z].Items.Add(new ComboData((int)DI_TYPES.DI_CONDENSATE, Lang.GetString("DI_TYPES16")));

                    // DropDownList stops users typing free text, so only the listed items can be
                    // chosen.
                    di_comboType[i][z].DropDownStyle = ComboBoxStyle.DropDownList;
                }
            }

            // The logic combos are filled after the type combos are set up.
            DI_Init_LogicCombos();
        }

        /// <summary>
        /// Type, logic and info controls are enabled only at factory access or above, and the input
        /// labels are left alone. The current page's data is loaded after the enable states are
        /// set.
        /// </summary>
        private void DI_OnLoad()
        {
            Boolean bEnabled = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY;

            for (int i = 0; i < di_comboType.Count; i++)
            {
                for (int z = 0; z < di_comboType[i].Count; z++)
                {
                    di_comboType[i][z].Enabled = bEnabled;
                    di_comboLogic[i][z].Enabled = bEnabled;
                    di_btnInfo[i][z].Enabled = bEnabled;
                }
            }

            DI_LoadPageData();
        }

        /// <summary>
        /// Copies the device-side arrays into local working copies. The local array lengths decide
        /// how much is copied, so each m_JalreRo source array must be at least that long, or
        /// Array.Copy throws.
        /// </summary>
        private void LoadDIConfig()
        {
            Array.Copy(m_JalreRo.m_DIConfig,     di_config,    di_config.Length);
            Array.Copy(m_JalreRo.m_DICMConfig,   di_Logic,     di_Logic.Length);
            Array.Copy(m_JalreRo.m_TransDIConfig, trans_config, trans_config.Length);
            Array.Copy(m_JalreRo.m_DITransLogic, trans_Logic, trans_Logic.Length);
        }

        /// <summary>
        /// Reverse copy of LoadDIConfig. A copy failure only shows a message, and FindDemandConfigs
        /// and the SendDigitalIn flag still run after it.
        /// </summary>
        private void SaveDIConfig()
        {
            try
            {
                Array.Copy(di_config,    m_JalreRo.m_DIConfig,   di_config.Length);
                Array.Copy(di_Logic,     m_JalreRo.m_DICMConfig, di_Logic.Length);
                Array.Copy(trans_config, m_JalreRo.m_TransDIConfig, trans_config.Length);
                Array.Copy(trans_Logic,  m_JalreRo.m_DITransLogic, trans_Logic.Length);
            }
            catch
            {
                MsgBox.Show("SaveDIConfig() Error!");
            }
            // After the copy, demand configs are recomputed on the tick loop's JalreRo, and
            // SendDigitalIn is raised so the tick loop is signalled to send the digital-input
            // setup.
            m_MainForm.m_TickLoop.m_JalreRo.FindDemandConfigs();
            m_MainForm.m_TickLoop.SendDigitalIn = true;
        }

    }
}
