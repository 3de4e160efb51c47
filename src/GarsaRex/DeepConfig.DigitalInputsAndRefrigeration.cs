/*
 * Backs three tabs of a configuration control: digital input type and logic settings for control
 * modules and transducers, refrigeration and thermotrimmer settings, and system event slots. Each
 * tab copies values between its controls and the shared configuration (di_config, di_Logic,
 * trans_config, trans_Logic and fields of m_JalreRo). Load methods fill the controls, and save
 * methods parse them back. Loading flags stop change handlers from saving while code sets
 * selections. m_NCMPage picks which pair the digital input grid shows: pages 0 and 1 show modules
 * 0–1 and 2–3, and pages 2 and 3 show transducers 0–1 and 2–3.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
    public partial class DeepConfig : UserControl
    {
    ///Digital Input Tab
    ////////////////////////////
    private void DI_LoadPageData()
    {
        // Set before any SelectedIndex assignment, because each assignment raises DI_OnSelChanged,
        // which would otherwise save a half-loaded page back into the arrays; cleared at the end.
        di_bLoading = true;

        //set labels
        if (m_nCMPage == 0)
        {
            // Any page value other than 0, 1 or 2 falls to the last branch and shows the titles
            // for transducers 2 and 3.
            di_lblTitle1.Text = Lang.GetString("CONTROL_MOD0");
            di_lblTitle2.Text = Lang.GetString("CONTROL_MOD1");
        }
        else if (m_nCMPage == 1)
        {
            di_lblTitle1.Text = Lang.GetString("CONTROL_MOD2");
            di_lblTitle2.Text = Lang.GetString("CONTROL_MOD3");
        }
        else if (m_nCMPage == 2)
        {
            di_lblTitle1.Text = Lang.GetString("XDCR_0");
            di_lblTitle2.Text = Lang.GetString("XDCR_1");
        }
        else
        {
            di_lblTitle1.Text = Lang.GetString("XDCR_2");
            di_lblTitle2.Text = Lang.GetString("XDCR_3");
        }

        //set combo boxes
        if (m_nCMPage < 2)
        {
            //cm mode selected

            for (int cm = 0; cm < 2; cm++)
            {
				// Maps column cm on the page to an absolute module index, e.g. page 1, column 1 →
				// module 3.
				byte CMIndex = (byte)(cm + m_nCMPage * 2);

				// The two module kinds pack the logic byte differently. A standard module uses
				// bits 0–3 as single level bits, with bit pairs 4/6 and 5/7 for inputs 4 and 5. A
				// CMX module has only inputs 0 and 1, and they take the paired bits.
				if (!m_MainForm.m_TickLoop.TBus.IsCMX(CMIndex))
				{
					//standard cm

					//bit 0
					di_comboType[cm][0].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][0].type);
					// Logic index 0 means the bit is clear and 1 means it is set.
					di_comboLogic[cm][0].SelectedIndex = (di_Logic[CMIndex] & 0x01) > 0 ? 1 : 0;

					//bit 1
					di_comboType[cm][1].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][1].type);
					di_comboLogic[cm][1].SelectedIndex = (di_Logic[CMIndex] & 0x02) > 0 ? 1 : 0;

					//bit 2
					di_comboType[cm][2].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][2].type);
					di_comboLogic[cm][2].SelectedIndex = (di_Logic[CMIndex] & 0x04) > 0 ? 1 : 0;

					//bit 3
					di_comboType[cm][3].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][3].type);
					di_comboLogic[cm][3].SelectedIndex = (di_Logic[CMIndex] & 0x08) > 0 ? 1 : 0;

					//bit 4, 6
					di_comboType[cm][4].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][4].type);
					// Two bits form an index 0–3: bit 4 adds 1 and bit 6 adds 2, so 0x50 gives 3
					// and 0x40 gives 2. Indexes 2 and 3 are valid only because DI_Init_LogicCombos
					// added the two edge items to this input.
					di_comboLogic[cm][4].SelectedIndex = ((di_Logic[CMIndex] & 0x10) > 0 ? 1 : 0) + ((di_Logic[CMIndex] & 0x40) > 0 ? 2 : 0);

					//bit 5, 7
					di_comboType[cm][5].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][5].type);
					di_comboLogic[cm][5].SelectedIndex = ((di_Logic[CMIndex] & 0x20) > 0 ? 1 : 0) + ((di_Logic[CMIndex] & 0x80) > 0 ? 2 : 0);
				}
				else
				{
					//CMX
					//bit 0
					di_comboType[cm][0].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][0].type);
					// Same two-bit decode as standard inputs 4 and 5, with bits 4/6 feeding input
					// 0 and bits 5/7 feeding input 1.
					di_comboLogic[cm][0].SelectedIndex = ((di_Logic[CMIndex] & 0x10) > 0 ? 1 : 0) + ((di_Logic[CMIndex] & 0x40) > 0 ? 2 : 0);

					//bit 1
					di_comboType[cm][1].SelectedIndex = DI_TranslateToComboIdx(di_config[CMIndex][1].type);
					di_comboLogic[cm][1].SelectedIndex = ((di_Logic[CMIndex] & 0x20) > 0 ? 1 : 0) + ((di_Logic[CMIndex] & 0x80) > 0 ? 2 : 0);

					//bit 2
					di_comboType[cm][2].SelectedIndex = 0;
					// On a CMX module, inputs 2–5 are put back on their first items, matching the
					// zero types DI_SavePageData writes for them.
					di_comboLogic[cm][2].SelectedIndex = 0;

					//bit 3
					di_comboType[cm][3].SelectedIndex = 0;
					di_comboLogic[cm][3].SelectedIndex = 0;

					//bit 4, 6
					di_comboType[cm][4].SelectedIndex = 0;
					di_comboLogic[cm][4].SelectedIndex = 0;

					//bit 5, 7
					di_comboType[cm][5].SelectedIndex = 0;
					di_comboLogic[cm][5].SelectedIndex = 0;
				}
            }
        }
        else
        {
            //transducer selected
            for (int cm = 0; cm < 2; cm++)
            {
                // Index into the transducer arrays: page 2 gives 0 and 1, page 3 gives 2 and 3.
                int CMIndex = cm + (m_nCMPage-2) * 2;

                // the transducer inputs
                for (int i = 0; i < di_comboType[cm].Count; i++)
                {
                    // Here every combo in the column is used, including boxes 6 and up that
                    // DI_OnSwitchCM shows on transducer pages; input i reads bit i of trans_Logic
                    // as a single level bit.
                    di_comboType[cm][i].SelectedIndex = DI_TranslateToComboIdx(trans_config[CMIndex][i].type);
                    di_comboLogic[cm][i].SelectedIndex = (trans_Logic[CMIndex] & (0x01<<i)) == 0 ? 0 : 1;
                }
            }
        }

        di_bLoading = false;
    }

    /// <summary>
    /// Reverse of DI_LoadPageData. Each logic byte is rebuilt from zero out of the visible combos
    /// rather than updated bit by bit.
    /// </summary>
    private void DI_SavePageData()
    {
        //set combo boxes
        for (int cm = 0; cm < 2; cm++)
        {
            if (m_nCMPage < 2)
            {
                // Cleared first so the ORs below start from zero; on a CMX module this also leaves
                // bits 0–3 clear.
                di_Logic[cm + m_nCMPage * 2] = 0;

				if (!m_MainForm.m_TickLoop.TBus.IsCMX((byte)(cm + m_nCMPage * 2)))
				{
					// Standard
					//bit 0
					di_config[cm + m_nCMPage * 2][0].type = (byte)DI_TranslateFromComboIdx(cm, 0);
					// Standard inputs 0–3 offer only the two level items, so SelectedIndex 0 or 1
					// is the bit value itself.
					di_Logic[cm + m_nCMPage * 2] |= (byte)di_comboLogic[cm][0].SelectedIndex;

					//bit 1
					di_config[cm + m_nCMPage * 2][1].type = (byte)DI_TranslateFromComboIdx(cm, 1);
					di_Logic[cm + m_nCMPage * 2] |= (byte)(di_comboLogic[cm][1].SelectedIndex << 1);

					//bit 2
					di_config[cm + m_nCMPage * 2][2].type = (byte)DI_TranslateFromComboIdx(cm, 2);
					di_Logic[cm + m_nCMPage * 2] |= (byte)(di_comboLogic[cm][2].SelectedIndex << 2);

					//bit 3
					di_config[cm + m_nCMPage * 2][3].type = (byte)DI_TranslateFromComboIdx(cm, 3);
					di_Logic[cm + m_nCMPage * 2] |= (byte)(di_comboLogic[cm][3].SelectedIndex << 3);

					//bit 4, 6
					di_config[cm + m_nCMPage * 2][4].type = (byte)DI_TranslateFromComboIdx(cm, 4);
					// Splits index 0–3 into two bits: index % 2 goes to bit 4 and index > 1 goes
					// to bit 6. Index 3 gives 0x50 and index 2 gives 0x40, matching the decode in
					// DI_LoadPageData.
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][4].SelectedIndex % 2) << 4);
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][4].SelectedIndex > 1 ? 1 : 0) << 6);

					//bit 5, 7
					di_config[cm + m_nCMPage * 2][5].type = (byte)DI_TranslateFromComboIdx(cm, 5);
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][5].SelectedIndex % 2) << 5);
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][5].SelectedIndex > 1 ? 1 : 0) << 7);
				}
				else
				{
					// CMX
					//bit 0
					di_config[cm + m_nCMPage * 2][0].type = (byte)DI_TranslateFromComboIdx(cm, 0);
					di_config[cm + m_nCMPage * 2][1].type = (byte)DI_TranslateFromComboIdx(cm, 1);

					// CMX inputs 2–5 are stored with type 0.
					di_config[cm + m_nCMPage * 2][2].type = 0;
					di_config[cm + m_nCMPage * 2][3].type = 0;
					di_config[cm + m_nCMPage * 2][4].type = 0;
					di_config[cm + m_nCMPage * 2][5].type = 0;

					// CMX inputs 0 and 1 land in the paired bits 4/6 and 5/7 with the same split
					// as standard inputs 4 and 5.
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][0].SelectedIndex % 2) << 4);
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][0].SelectedIndex > 1 ? 1 : 0) << 6);

					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][1].SelectedIndex % 2) << 5);
					di_Logic[cm + m_nCMPage * 2] |= (byte)((di_comboLogic[cm][1].SelectedIndex > 1 ? 1 : 0) << 7);
				}
            }
            else
            {
                // the transducer inputs
                int CMIndex = cm + (m_nCMPage - 2) * 2;

                // Zeroed first, since the loop only ORs bits in.
                trans_Logic[CMIndex] = 0;

                // Fixed at 8 inputs, so each column needs at least 8 type and logic combos. Each
                // logic index (0 or 1) becomes bit i.
                for (int i = 0; i < 8; i++)
                {
                    trans_config[CMIndex][i].type = (byte)DI_TranslateFromComboIdx(cm, i);
                    trans_Logic[CMIndex] |= (byte)(di_comboLogic[cm][i].SelectedIndex << i);
                }
            }
        }
    }

    private Int32 DI_TranslateToComboIdx(int type)
    {
        // The search matches a newly built ComboData against the items, so the result depends on
        // ComboData equality. Only the first type combo is searched, and the index it returns is
        // applied to every type combo in the grid.
        int SelIdx = di_comboType[0][0].Items.IndexOf(new ComboData(type, Lang.GetString("DI_TYPES"+type)));
        if (SelIdx == -1)
        {
            // An unknown type code gives -1 and falls back to the first item.
            SelIdx = 0;
        }
        return SelIdx;
    }

    private Int32 DI_TranslateFromComboIdx(int cm, int i)
    {
        // Returns the stored type code, not the position. With nothing selected, SelectedItem is
        // null and reading Data throws.
        return ((ComboData)di_comboType[cm][i].SelectedItem).Data;
    }

    /// <summary>
    /// Rebuilds the logic items for the current page. Every combo gets the two level items. On
    /// module pages, the two edge items are added only to inputs whose logic is stored in two bits:
    /// 0–1 on a CMX module, 4 and up on a standard one.
    /// </summary>
    private void DI_Init_LogicCombos()
    {
        //hardware
        for (int j = 0; j < di_comboLogic.Count; j++)
        {
            // Absolute module index for column j; only used on module pages.
            int temp = j + m_nCMPage * 2;

            //set
            for (int i = 0; i < di_comboLogic[j].Count; i++)
            {
                // Clearing drops the current selection, so DI_LoadPageData has to run afterwards
                // to select items again.
                di_comboLogic[j][i].Items.Clear();
                di_comboLogic[j][i].Items.Add("- " + Lang.GetString("LEVEL"));
                di_comboLogic[j][i].Items.Add("+ " + Lang.GetString("LEVEL"));
                if (m_nCMPage < 2)
                {
                    // && binds tighter than ||, so this reads (CMX and input 0 or 1) or (standard
                    // and input 4 or above).
                    if (i <= 1 && m_MainForm.m_TickLoop.TBus.IsCMX((byte)temp) || 
                        i >= 4 && !m_MainForm.m_TickLoop.TBus.IsCMX((byte)temp))
                    {
                        di_comboLogic[j][i].Items.Add("- " + Lang.GetString("EDGE"));
                        di_comboLogic[j][i].Items.Add("+ " + Lang.GetString("EDGE"));
                    }
                }
                di_comboLogic[j][i].DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }

        // transducer numerical digital inputs are level only
    }

    private void DI_OnSwitchCM(object sender, EventArgs e)
    {
        // With none of the first three radios checked, page 3 is used.
        if (di_radioCM01.Checked) m_nCMPage = 0;
        else if (di_radioCM23.Checked) m_nCMPage = 1;
        else if (di_radioTrans01.Checked) m_nCMPage = 2;
        else m_nCMPage = 3;

        // hide/show boxes
        for (int CM = 0; CM < di_comboType.Count; CM++)
        {
            // Boxes 0–5 stay visible on every page; boxes 6 and up appear only on transducer
            // pages, which handle 8 inputs.
            for (int box = 6; box < di_comboType[CM].Count; box++)
            {
                if (m_nCMPage < 2)
                {
                    di_comboType[CM][box].Hide();
                    di_comboLogic[CM][box].Hide();
                    di_btnInfo[CM][box].Hide();
                    di_lblInput[CM][box].Hide();
                }
                else
                {
                    di_comboType[CM][box].Show();
                    di_comboLogic[CM][box].Show();
                    di_btnInfo[CM][box].Show();
                    di_lblInput[CM][box].Show();
                }
            }
        }

        // The order matters: the new page's item lists must exist before DI_LoadPageData sets
        // indexes 2 or 3 on edge-capable inputs.
        DI_Init_LogicCombos();
        DI_LoadPageData();
    }

    private void DI_OnSelChanged(object sender, EventArgs e)
    {
        // Ignores changes made by DI_LoadPageData itself.
        if (di_bLoading) return;

        // Any single change saves the whole visible page.
        DI_SavePageData();
        ConfigChanged = true;
    }

    private void DI_OnInfo(object sender, EventArgs e)
    {
        int CM;
        int i;
        Button btn=(Button)sender;
        int x;
        // The button tag encodes column and input. Below 10 it is the first column and input x;
        // from 10 it is the second column and input x-10, so "13" means second column, input 3. A
        // missing or unparsable tag returns without action.
        try { x = int.Parse(btn.Tag.ToString()); }
        catch { return; }

        if (x < 10)
        {
            // On pages 2 and 3 this gives 4–7, which the checks below treat as transducer CM-4.
            CM = m_nCMPage * 2;
            i = x;
        }
        else
        {
            CM = m_nCMPage * 2 + 1;
            i = x - 10;
        }

        InfoPanel IP;
        if (CM < 4)
        {
            // The module number is shown from 0 and the input number from 1.
            string caption = string.Format(Lang.GetString("DI_CM_CAPTION"), CM, i + 1);
            IP = new InfoPanel(btn, di_config[CM][i].info, caption);
        }
        else
        {
            string caption = string.Format(Lang.GetString("DI_XDCR_CAPTION"), CM - 4, i + 1);
            IP = new InfoPanel(btn, trans_config[CM - 4][i].info, caption);
        }

        // Info text is written back and the config marked changed only on OK; the panel is
        // disposed either way.
        if (IP.ShowDialog() == DialogResult.OK)
        {
            if (CM < 4)
                di_config[CM][i].info = IP.textInfo.Text;
            else
                trans_config[CM - 4][i].info = IP.textInfo.Text;
            
            ConfigChanged = true;
        }

        IP.Dispose();
    }

    private void DI_OnTabSelect()
    {
        // Reloads from the arrays each time the tab is selected, so the combos show the stored
        // values.
        DI_LoadPageData();
    }
    ///////////////////////////////

    ///RFG Tab
    ///////////////////////////////
    private void InitRFGTab()
    {
        // The text boxes are added in A–D order, so list indexes 0–3 match the module index used
        // by LoadRFGConfig and SaveRFGConfig; this must run before either of them.
        rfg_bLoading = false;

        rfg_HSOutput.Add(rfg_textHSOutputA);
        rfg_HSOutput.Add(rfg_textHSOutputB);
        rfg_HSOutput.Add(rfg_textHSOutputC);
        rfg_HSOutput.Add(rfg_textHSOutputD);

        rfg_LSOutput.Add(rfg_textLSOutputA);
        rfg_LSOutput.Add(rfg_textLSOutputB);
        rfg_LSOutput.Add(rfg_textLSOutputC);
        rfg_LSOutput.Add(rfg_textLSOutputD);

        rfg_HSStartToStart.Add(rfg_textHSSTSA);
        rfg_HSStartToStart.Add(rfg_textHSSTSB);
        rfg_HSStartToStart.Add(rfg_textHSSTSC);
        rfg_HSStartToStart.Add(rfg_textHSSTSD);

        rfg_LSStartToStart.Add(rfg_textLSSTSA);
        rfg_LSStartToStart.Add(rfg_textLSSTSB);
        rfg_LSStartToStart.Add(rfg_textLSSTSC);
        rfg_LSStartToStart.Add(rfg_textLSSTSD);

        rfg_HSMinOnTime.Add(rfg_textHSMinTimeA);
        rfg_HSMinOnTime.Add(rfg_textHSMinTimeB);
        rfg_HSMinOnTime.Add(rfg_textHSMinTimeC);
        rfg_HSMinOnTime.Add(rfg_textHSMinTimeD);

        rfg_LSMinOnTime.Add(rfg_textLSMinTimeA);
        rfg_LSMinOnTime.Add(rfg_textLSMinTimeB);
        rfg_LSMinOnTime.Add(rfg_textLSMinTimeC);
        rfg_LSMinOnTime.Add(rfg_textLSMinTimeD);

        rfg_SysOnPoint.Add(rfg_textSysOnPointA);
        rfg_SysOnPoint.Add(rfg_textSysOnPointB);
        rfg_SysOnPoint.Add(rfg_textSysOnPointC);
        rfg_SysOnPoint.Add(rfg_textSysOnPointD);

        rfg_comboAuxCoolCM.DropDownStyle = ComboBoxStyle.DropDownList;
        rfg_comboBoostCM.DropDownStyle = ComboBoxStyle.DropDownList;
        rfg_comboHumCoolMode.DropDownStyle = ComboBoxStyle.DropDownList;
    }

    private void RFG_OnLoad()
    {
        // Every control on the tab is enabled only at FACTORY access level or above, using the
        // enum's ordering.
        bool bEnable = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY;
        for (int i = 0; i < tabRFG.Controls.Count; i++)
        {
            tabRFG.Controls[i].Enabled = bEnable;
        }
    }

    private void LoadRFGConfig()
    {
        for (int cm = 0; cm < 4; cm++)
        {
            rfg_HSOutput[cm].Text = m_JalreRo.m_RFConfig.hscpsr[cm].ToString();
            rfg_LSOutput[cm].Text = m_JalreRo.m_RFConfig.lscpsr[cm].ToString();
            // The on point is shown with a "%" suffix, which SaveRFGConfig strips with TrimUnits
            // before parsing.
            rfg_SysOnPoint[cm].Text = String.Format("{0:D}%", m_JalreRo.m_RFConfig.onpoint[cm]);
            rfg_HSStartToStart[cm].Text = m_JalreRo.m_RFConfig.HSStartToStartCfg[cm].ToString();
            rfg_LSStartToStart[cm].Text = m_JalreRo.m_RFConfig.LSStartToStartCfg[cm].ToString();
            rfg_HSMinOnTime[cm].Text = m_JalreRo.m_RFConfig.HSCpsrTimeoutCfg[cm].ToString();
            rfg_LSMinOnTime[cm].Text = m_JalreRo.m_RFConfig.LSCpsrTimeoutCfg[cm].ToString();
        }

        // Stored bytes are used directly as combo indexes; a value past the item count makes the
        // SelectedIndex setter throw.
        rfg_comboAuxCoolCM.SelectedIndex = m_JalreRo.m_RFConfig.auxcoolCM;
        rfg_textAuxCoolOutput.Text = m_JalreRo.m_RFConfig.auxcoolOut.ToString();
        rfg_comboHumCoolMode.SelectedIndex = m_JalreRo.m_RFConfig.mode;
        rfg_chkScrollCpsrs.Checked = m_JalreRo.m_RFConfig.bScroll;
        rfg_textHSTripDelay.Text = m_JalreRo.m_HSTripDelay.ToString();

        rfg_comboBoostCM.SelectedIndex = m_JalreRo.m_ThermotrimmerConfig.cm;
        rfg_textBoostPrimary.Text = m_JalreRo.m_ThermotrimmerConfig.output.ToString();
        rfg_textBoostSecondary.Text = m_JalreRo.m_ThermotrimmerConfig.output2.ToString();
        // Temperatures show one decimal and a °C suffix; saving trims the unit and parses with
        // Lang.ParseFloat.
        rfg_textBoostOnTemp.Text = Lang.FloatToString(m_JalreRo.m_ThermotrimmerConfig.onTemp, 1) + "°C";
        rfg_textBoostOffTemp.Text = Lang.FloatToString(m_JalreRo.m_ThermotrimmerConfig.offTemp, 1) + "°C";
        rfg_textBoostOnThrottle.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.FIXED, m_JalreRo.m_ThermotrimmerConfig.onThrottle, 0u);
        rfg_textBoostOffThrottle.Text = m_JalreRo.FormatData(0, JalreRo.FORMAT.FIXED, m_JalreRo.m_ThermotrimmerConfig.offThrottle, 0u);

        // The cast drops the fraction, so a stored 42.7 shows as "42Psi" and a later save writes
        // the whole number back.
        rfg_textPumpOn.Text = String.Format("{0:D}Psi", (int)m_JalreRo.m_RFConfig.PumpdownOnPoint);
        rfg_textPumpOff.Text = String.Format("{0:D}Psi", (int)m_JalreRo.m_RFConfig.PumpdownOffPoint);
    }

    private void SaveRFGConfig()
    {
        try
        {
            // Fields are assigned one at a time, so a parse failure partway leaves earlier fields
            // updated and later ones unchanged; the failure is only reported in a message box.
            for (int i = 0; i < 4; i++)
            {
                m_JalreRo.m_RFConfig.hscpsr[i] = byte.Parse(rfg_HSOutput[i].Text);
                m_JalreRo.m_RFConfig.lscpsr[i] = byte.Parse(rfg_LSOutput[i].Text);
                m_JalreRo.m_RFConfig.onpoint[i] = short.Parse(GlobalMethods.TrimUnits(rfg_SysOnPoint[i].Text));
                m_JalreRo.m_RFConfig.HSStartToStartCfg[i] = Int32.Parse(rfg_HSStartToStart[i].Text);
                m_JalreRo.m_RFConfig.LSStartToStartCfg[i] = Int32.Parse(rfg_LSStartToStart[i].Text);
                m_JalreRo.m_RFConfig.HSCpsrTimeoutCfg[i] = Int32.Parse(rfg_HSMinOnTime[i].Text);
                m_JalreRo.m_RFConfig.LSCpsrTimeoutCfg[i] = Int32.Parse(rfg_LSMinOnTime[i].Text);
            }

            m_JalreRo.m_RFConfig.auxcoolCM = (byte)rfg_comboAuxCoolCM.SelectedIndex;
            m_JalreRo.m_RFConfig.auxcoolOut = byte.Parse(rfg_textAuxCoolOutput.Text);
            m_JalreRo.m_RFConfig.mode = (byte)rfg_comboHumCoolMode.SelectedIndex;
            m_JalreRo.m_RFConfig.bScroll = rfg_chkScrollCpsrs.Checked;
            m_JalreRo.m_HSTripDelay = UInt32.Parse(rfg_textHSTripDelay.Text);

            m_JalreRo.m_ThermotrimmerConfig.cm = (byte)rfg_comboBoostCM.SelectedIndex;
            m_JalreRo.m_ThermotrimmerConfig.output = byte.Parse(rfg_textBoostPrimary.Text);
            m_JalreRo.m_ThermotrimmerConfig.output2 = byte.Parse(rfg_textBoostSecondary.Text);
            m_JalreRo.m_ThermotrimmerConfig.onTemp = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textBoostOnTemp.Text));
            m_JalreRo.m_ThermotrimmerConfig.offTemp = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textBoostOffTemp.Text));
            m_JalreRo.m_ThermotrimmerConfig.onThrottle = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textBoostOnThrottle.Text));
            m_JalreRo.m_ThermotrimmerConfig.offThrottle = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textBoostOffThrottle.Text));
            
            m_JalreRo.m_RFConfig.PumpdownOnPoint = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textPumpOn.Text));
            m_JalreRo.m_RFConfig.PumpdownOffPoint = Lang.ParseFloat(GlobalMethods.TrimUnits(rfg_textPumpOff.Text));
        }
        catch (Exception)
        {
            MsgBox.Show("SaveRFGConfig() Error!");
        }

		// Set after the try block, so the tick loop flag is raised whether or not parsing
		// succeeded.
		m_MainForm.m_TickLoop.SendDigitalIn = true;
    }

    private void RFG_OnTabSelect()
    {
    }

    private void RFG_OnSetFocus(object sender, EventArgs e)
    {
        // m_LastFocusControl stops the same box from starting a second numeric entry while one is
        // open; it is cleared once entry ends.
        if (m_LastFocusControl != sender)
        {
            m_LastFocusControl = sender;

            TextBox tbx = (TextBox)sender;
            // Focus goes to the parent so the text box is never typed into directly; values arrive
            // only through Input.GetNumericInput, and a true result marks the config changed.
            tbx.Parent.Focus();

            if (Input.GetNumericInput((Control)sender, m_JalreRo)) ConfigChanged = true;
            m_LastFocusControl = null;
        }
    }

    private void RFG_OnSelChange(object sender, EventArgs e)
    {
        if (rfg_bLoading) return;
        ConfigChanged = true;
    }

    private void RFG_OnCheck(object sender, EventArgs e)
    {
        ConfigChanged = true;
    }
    ///////////////////////////
    
    ///Sys Events Tab
    //////////////////////////
    private void InitSETab()
    {
        se_bLoading = false;

        // The controls numbered 5–14 go in at list indexes 0–9, which the load and save methods
        // map to m_SysEvents slots 4–13.
        se_comboChannel.Add(se_comboChannel5);
        se_comboChannel.Add(se_comboChannel6);
        se_comboChannel.Add(se_comboChannel7);
        se_comboChannel.Add(se_comboChannel8);
        se_comboChannel.Add(se_comboChannel9);
        se_comboChannel.Add(se_comboChannel10);
        se_comboChannel.Add(se_comboChannel11);
        se_comboChannel.Add(se_comboChannel12);
        se_comboChannel.Add(se_comboChannel13);
        se_comboChannel.Add(se_comboChannel14);

        se_comboVariable.Add(se_comboVariable5);
        se_comboVariable.Add(se_comboVariable6);
        se_comboVariable.Add(se_comboVariable7);
        se_comboVariable.Add(se_comboVariable8);
        se_comboVariable.Add(se_comboVariable9);
        se_comboVariable.Add(se_comboVariable10);
        se_comboVariable.Add(se_comboVariable11);
        se_comboVariable.Add(se_comboVariable12);
        se_comboVariable.Add(se_comboVariable13);
        se_comboVariable.Add(se_comboVariable14);

        se_comboLogic.Add(se_comboLogic5);
        se_comboLogic.Add(se_comboLogic6);
        se_comboLogic.Add(se_comboLogic7);
        se_comboLogic.Add(se_comboLogic8);
        se_comboLogic.Add(se_comboLogic9);
        se_comboLogic.Add(se_comboLogic10);
        se_comboLogic.Add(se_comboLogic11);
        se_comboLogic.Add(se_comboLogic12);
        se_comboLogic.Add(se_comboLogic13);
        se_comboLogic.Add(se_comboLogic14);

        se_textLow.Add(se_textLow5);
        se_textLow.Add(se_textLow6);
        se_textLow.Add(se_textLow7);
        se_textLow.Add(se_textLow8);
        se_textLow.Add(se_textLow9);
        se_textLow.Add(se_textLow10);
        se_textLow.Add(se_textLow11);
        se_textLow.Add(se_textLow12);
        se_textLow.Add(se_textLow13);
        se_textLow.Add(se_textLow14);

        se_textHigh.Add(se_textHigh5);
        se_textHigh.Add(se_textHigh6);
        se_textHigh.Add(se_textHigh7);
        se_textHigh.Add(se_textHigh8);
        se_textHigh.Add(se_textHigh9);
        se_textHigh.Add(se_textHigh10);
        se_textHigh.Add(se_textHigh11);
        se_textHigh.Add(se_textHigh12);
        se_textHigh.Add(se_textHigh13);
        se_textHigh.Add(se_textHigh14);

        for (int i = 0; i < 10; i++)
        {
            se_comboChannel[i].DropDownStyle = ComboBoxStyle.DropDownList;
            se_comboVariable[i].DropDownStyle = ComboBoxStyle.DropDownList;
            se_comboLogic[i].DropDownStyle = ComboBoxStyle.DropDownList;
        }

        // The channel items reflect m_AIConfig and the module flags as they stand when this runs.
        SE_InitChanCombo();
    }

    private void SE_OnLoad()
    {
    }

    private void SE_InitChanCombo()
    {
        // Stops selection handlers from treating the item rebuild as user changes.
        se_bLoading = true;

        for (int cm = 0; cm < se_comboChannel.Count; cm++)
        {
            //unused
            se_comboChannel[cm].Items.Clear();
            // Channel codes: 0 unused; 1–8 for analog entries 0–7; 13–28 for entries 12–27; four
            // codes per present module starting at 37 + 4*i (module 2's HS SP is 45); 53–57 fixed.
            // Entries with nType 0 are skipped, so item positions differ from codes.
            se_comboChannel[cm].Items.Add(new ComboData(0, Lang.GetString("UNUSED")));

            //direct
            for (int i = 0; i < 8; i++)
            {
                if (m_JalreRo.m_AIConfig[i].nType != 0)
                {
                    se_comboChannel[cm].Items.Add(new ComboData(i + 1, m_JalreRo.m_AIConfig[i].name));
                }
            }

            //thermotrimmer
            for (int i = 0; i < 16; i++)
            {
                // Entries 12–27 are listed with codes 13–28; entries 8–11 and codes 9–12 are not
                // offered.
                if (m_JalreRo.m_AIConfig[i + 12].nType != 0)
                {
                    se_comboChannel[cm].Items.Add(new ComboData(i + 13, m_JalreRo.m_AIConfig[i + 12].name));
                }
            }

            //rf generators
            for (int i = 0; i < 4; i++)
            {
                // Only modules flagged in m_bCM add their four entries.
                if (m_MainForm.m_TickLoop.TBus.m_bCM[i])
                {
					string sTemp;
					sTemp = String.Format(Lang.GetString("RFX_HS_SP"), i);
                    se_comboChannel[cm].Items.Add(new ComboData(37 + i * 4, sTemp));
					sTemp = String.Format(Lang.GetString("RFX_HS_DP"), i);
                    se_comboChannel[cm].Items.Add(new ComboData(38 + i * 4, sTemp));
					sTemp = String.Format(Lang.GetString("RFX_LS_SP"), i);
                    se_comboChannel[cm].Items.Add(new ComboData(39 + i * 4, sTemp));
					sTemp = String.Format(Lang.GetString("RFX_LS_DP"), i);
                    se_comboChannel[cm].Items.Add(new ComboData(40 + i * 4, sTemp));
				}
            }

            //digital inputs
            se_comboChannel[cm].Items.Add(new ComboData(53, Lang.GetString("DIGITAL_INPUT")));
            se_comboChannel[cm].Items.Add(new ComboData(54, Lang.GetString("RUN_MODE")));
            se_comboChannel[cm].Items.Add(new ComboData(55, Lang.GetString("STOP_MODE")));
            se_comboChannel[cm].Items.Add(new ComboData(56, Lang.GetString("HOLD_MODE")));
            se_comboChannel[cm].Items.Add(new ComboData(57, Lang.GetString("PLC_EVENT")));
        }

        se_bLoading = false;
    }

    private void LoadSEConfig()
    {
        se_bLoading = true;

        for (int i = 0; i < se_comboChannel.Count; i++)
        {
            // The stored channel code is translated into an item position because positions skip
            // unused inputs; variable and logic are stored as raw combo indexes.
            se_comboChannel[i].SelectedIndex = SE_TranslateToComboIdx(m_JalreRo.m_SysEvents[i + 4].channel);
            se_comboVariable[i].SelectedIndex = m_JalreRo.m_SysEvents[i + 4].variable;
            se_comboLogic[i].SelectedIndex = m_JalreRo.m_SysEvents[i + 4].logic;
            se_textLow[i].Text = m_JalreRo.m_SysEvents[i + 4].lowlim.ToString();
            se_textHigh[i].Text = m_JalreRo.m_SysEvents[i + 4].highlim.ToString();
        }

        se_bLoading = false;
    }

    private void SaveSEConfig()
    {
        try
        {
            for (int i = 0; i < se_comboChannel.Count; i++)
            {
                // As in SaveRFGConfig, a parse failure leaves earlier rows written and stops at
                // the failing row.
                m_JalreRo.m_SysEvents[i + 4].channel = (byte)SE_TranslateFromComboIdx(i);
                m_JalreRo.m_SysEvents[i + 4].variable = (byte)se_comboVariable[i].SelectedIndex;
                m_JalreRo.m_SysEvents[i + 4].logic = (byte)se_comboLogic[i].SelectedIndex;
                m_JalreRo.m_SysEvents[i + 4].lowlim = Lang.ParseFloat(se_textLow[i].Text);
                m_JalreRo.m_SysEvents[i + 4].highlim = Lang.ParseFloat(se_textHigh[i].Text);
            }
        }
        catch (Exception)
        {
            MsgBox.Show("SaveSEConfig() Error!");
        }
    }
    //////////////////////
    }
}
