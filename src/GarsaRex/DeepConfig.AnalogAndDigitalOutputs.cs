/*
 * Edits the analog-output and digital-output settings of m_JalreRo through two tabs of eight rows
 * each. The Init methods collect the designer controls into per-column lists, so that list index i
 * names the same output row in every list. Analog values are copied between m_JalreRo.m_AOutConfig
 * and the controls by LoadAOConfig and SaveAOConfig. Digital outputs are packed 32-bit words:
 * LoadDOConfig copies them into local arrays, DO_LoadPageData decodes one page of eight into the
 * controls by the type code in bits 24–30, and DO_SavePageData encodes the controls back. The
 * ao_bLoading and do_bLoading flags are raised while code fills controls, so change handlers do
 * not mark the configuration as edited.
 */
using System;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	public partial class DeepConfig : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Appends the designer controls to the per-column lists in order 1 to 8, and every later
		/// analog method pairs controls across lists by that index. The lists are appended to and
		/// not cleared, so each call adds eight more entries to each list.
		/// </summary>
		void InitAOTab()
		{
			int i;

			ao_bLoading = false;

			comboAOChannel.Add(comboCh1);
			comboAOChannel.Add(comboCh2);
			comboAOChannel.Add(comboCh3);
			comboAOChannel.Add(comboCh4);
			comboAOChannel.Add(comboCh5);
			comboAOChannel.Add(comboCh6);
			comboAOChannel.Add(comboCh7);
			comboAOChannel.Add(comboCh8);
			comboAOVariable.Add(comboVariable1);
			comboAOVariable.Add(comboVariable2);
			comboAOVariable.Add(comboVariable3);
			comboAOVariable.Add(comboVariable4);
			comboAOVariable.Add(comboVariable5);
			comboAOVariable.Add(comboVariable6);
			comboAOVariable.Add(comboVariable7);
			comboAOVariable.Add(comboVariable8);
			comboAOSignalType.Add(comboSignalType1);
			comboAOSignalType.Add(comboSignalType2);
			comboAOSignalType.Add(comboSignalType3);
			comboAOSignalType.Add(comboSignalType4);
			comboAOSignalType.Add(comboSignalType5);
			comboAOSignalType.Add(comboSignalType6);
			comboAOSignalType.Add(comboSignalType7);
			comboAOSignalType.Add(comboSignalType8);
			textAOAvgFactor.Add(textAvgFactor1);
			textAOAvgFactor.Add(textAvgFactor2);
			textAOAvgFactor.Add(textAvgFactor3);
			textAOAvgFactor.Add(textAvgFactor4);
			textAOAvgFactor.Add(textAvgFactor5);
			textAOAvgFactor.Add(textAvgFactor6);
			textAOAvgFactor.Add(textAvgFactor7);
			textAOAvgFactor.Add(textAvgFactor8);
			textAOLowLimit.Add(textLowLimit1);
			textAOLowLimit.Add(textLowLimit2);
			textAOLowLimit.Add(textLowLimit3);
			textAOLowLimit.Add(textLowLimit4);
			textAOLowLimit.Add(textLowLimit5);
			textAOLowLimit.Add(textLowLimit6);
			textAOLowLimit.Add(textLowLimit7);
			textAOLowLimit.Add(textLowLimit8);
			textAOHighLimit.Add(textHighLimit1);
			textAOHighLimit.Add(textHighLimit2);
			textAOHighLimit.Add(textHighLimit3);
			textAOHighLimit.Add(textHighLimit4);
			textAOHighLimit.Add(textHighLimit5);
			textAOHighLimit.Add(textHighLimit6);
			textAOHighLimit.Add(textHighLimit7);
			textAOHighLimit.Add(textHighLimit8);
			btnAOInfo.Add(btn_AOInfo1);
			btnAOInfo.Add(btn_AOInfo2);
			btnAOInfo.Add(btn_AOInfo3);
			btnAOInfo.Add(btn_AOInfo4);
			btnAOInfo.Add(btn_AOInfo5);
			btnAOInfo.Add(btn_AOInfo6);
			btnAOInfo.Add(btn_AOInfo7);
			btnAOInfo.Add(btn_AOInfo8);

			for (i=0;i<btnAOInfo.Count;i++)
			{
				comboAOChannel[i].Items.Clear();
				// Lists only those of the 36 analog inputs whose nType is non-zero, each as a
				// ComboData holding the input index and name. A list position therefore differs
				// from the input index: if only inputs 0 and 5 are set up, input 5 sits at
				// position 1.
				for (int j=0;j<36;j++)
				{
					if (m_JalreRo.m_AIConfig[j].nType != 0)
						comboAOChannel[i].Items.Add(new ComboData(j, m_JalreRo.m_AIConfig[j].name));
				}
				// DropDownList stops free typing, so SelectedItem is either one of the ComboData
				// entries or null.
				comboAOChannel[i].DropDownStyle = ComboBoxStyle.DropDownList;
	
				comboAOVariable[i].Items.Clear();
				// The stored variable value is the list position itself, and AO_UpdateControls
				// treats position 0 as the state that disables the row.
				comboAOVariable[i].Items.Add(Lang.GetString("AO_VARIABLES"));
				comboAOVariable[i].Items.Add(Lang.GetString("AO_VARIABLES1"));
				comboAOVariable[i].Items.Add(Lang.GetString("AO_VARIABLES2"));
				comboAOVariable[i].Items.Add(Lang.GetString("AO_VARIABLES3"));
				comboAOVariable[i].DropDownStyle = ComboBoxStyle.DropDownList;

				comboAOSignalType[i].Items.Clear();
				// Position 0 is voltage and 1 is current, and that position is what gets stored as
				// the type.
				comboAOSignalType[i].Items.Add(Lang.GetString("VOLTAGE"));
				comboAOSignalType[i].Items.Add(Lang.GetString("CURRENT"));
				comboAOSignalType[i].DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}

		/// <summary>
		/// Copies m_AOutConfig into the controls under ao_bLoading, so the selection changes it
		/// causes do not set ConfigChanged.
		/// </summary>
		void LoadAOConfig()
		{
			int 	i;

			ao_bLoading = true;
	
			for (i=0;i<btnAOInfo.Count;i++)
			{
				int index, data;
				index = 0;

				data = m_JalreRo.m_AOutConfig[i].channel;
				// The search uses a new ComboData, so a match depends on how ComboData compares.
				// When nothing matches, for example when the stored input now has nType 0,
				// position 0 is used.
				index = comboAOChannel[i].Items.IndexOf(new ComboData(data, m_JalreRo.m_AIConfig[data].name));
				if (index < 0)
					index = 0;

				// Guards against an empty channel list, where index 0 would be out of range. The
				// previous selection is then left as it was.
				if (index < comboAOChannel[i].Items.Count)
					comboAOChannel[i].SelectedIndex = index;

				// Stored values beyond the list length leave the combo's current selection
				// unchanged instead of throwing.
				if (m_JalreRo.m_AOutConfig[i].variable < comboAOVariable[i].Items.Count)
					comboAOVariable[i].SelectedIndex = m_JalreRo.m_AOutConfig[i].variable;

				if (m_JalreRo.m_AOutConfig[i].type < comboAOSignalType[i].Items.Count)
					comboAOSignalType[i].SelectedIndex = m_JalreRo.m_AOutConfig[i].type;

				// These texts are parsed back with byte.Parse and short.Parse, so the averaging
				// value must fit in 0–255 and the limits in -32768 to 32767.
				textAOAvgFactor[i].Text = m_JalreRo.m_AOutConfig[i].averaging.ToString();
				textAOLowLimit[i].Text = m_JalreRo.m_AOutConfig[i].limitLow.ToString();
				textAOHighLimit[i].Text = m_JalreRo.m_AOutConfig[i].limitHigh.ToString();
	
				// strAOInfo keeps the note for each output between loads. AO_OnInfoClick edits it
				// and SaveAOConfig writes it back.
				strAOInfo[i] = m_JalreRo.m_AOutConfig[i].info;
			}

			ao_bLoading = false;
		}

		/// <summary>
		/// Writes the controls back into m_JalreRo one output at a time. If a parse fails partway,
		/// the outputs before it are already written and the rest keep their old values. The send
		/// flag is still raised and the reload then redisplays what was actually stored.
		/// </summary>
		void SaveAOConfig()
		{
			int i;

			try
			{
				for (i=0;i<btnAOInfo.Count;i++)
				{
					// With an empty channel list SelectedItem is null, so data.Data throws and the
					// catch below ends the loop at this output.
					ComboData data = (ComboData)comboAOChannel[i].SelectedItem;
					m_JalreRo.m_AOutConfig[i].channel = (byte)data.Data;
					// A SelectedIndex of -1 wraps to 255 under the unchecked byte cast.
					m_JalreRo.m_AOutConfig[i].variable = (byte)comboAOVariable[i].SelectedIndex;
					m_JalreRo.m_AOutConfig[i].type = (byte)comboAOSignalType[i].SelectedIndex;
					// For example, averaging text "256" overflows byte.Parse. That output's
					// channel, variable and type are already written, but its averaging and limits
					// are not.
					m_JalreRo.m_AOutConfig[i].averaging = byte.Parse(textAOAvgFactor[i].Text);
					m_JalreRo.m_AOutConfig[i].limitLow = short.Parse(textAOLowLimit[i].Text);
					m_JalreRo.m_AOutConfig[i].limitHigh = short.Parse(textAOHighLimit[i].Text);
					m_JalreRo.m_AOutConfig[i].info = strAOInfo[i];
				}
			}
			catch
			{
				MsgBox.Show("SaveAOConfig() Error!");
			}		
			m_MainForm.m_TickLoop.SendAnalogOut = true;

			LoadAOConfig();
		}

		/// <summary>
		/// A row is editable only when its variable is not position 0 and the access level is at
		/// least TECH. The variable combo and info button are not touched here, so they keep what
		/// AO_OnLoad set.
		/// </summary>
		void AO_UpdateControls()
		{
			int i;
			bool	bEnabled;
	
			for (i=0;i<comboAOVariable.Count;i++)
			{
				bEnabled = (comboAOVariable[i].SelectedIndex != 0 && m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.TECH);
				comboAOChannel[i].Enabled = bEnabled;
				comboAOSignalType[i].Enabled = bEnabled;
				textAOAvgFactor[i].Enabled = bEnabled;
				textAOLowLimit[i].Enabled = bEnabled;
				textAOHighLimit[i].Enabled = bEnabled;
			}
		}

		/// <summary>
		/// Sets every analog control, including the variable combos and info buttons, by access
		/// level alone. Per-row narrowing by variable comes later through AO_UpdateControls.
		/// </summary>
		void AO_OnLoad()
		{
			int i;
			bool	bEnabled;
	
			bEnabled = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.TECH);
			for (i=0;i<comboAOVariable.Count;i++)
			{
				comboAOChannel[i].Enabled = bEnabled;
				comboAOVariable[i].Enabled = bEnabled;
				comboAOSignalType[i].Enabled = bEnabled;
				textAOAvgFactor[i].Enabled = bEnabled;
				textAOLowLimit[i].Enabled = bEnabled;
				textAOHighLimit[i].Enabled = bEnabled;
				btnAOInfo[i].Enabled = bEnabled;
			}
		}

		/// <summary>
		/// Rebuilds each channel list from the current m_AIConfig, so inputs whose nType has
		/// changed since the last build appear or drop out, and it keeps the user's choice where it
		/// is still listed.
		/// </summary>
		void AO_OnTabSelect()
		{
			int i;

			ao_bLoading = true;
			for (i=0;i<btnAOInfo.Count;i++)
			{
				int j, k;
				ComboData selection;

				// The selection is taken before Items.Clear, which would otherwise lose it.
				selection = (ComboData)comboAOChannel[i].SelectedItem;
				comboAOChannel[i].Items.Clear();
				for (j=0;j<36;j++)
				{
					if (m_JalreRo.m_AIConfig[j].nType != 0)
						comboAOChannel[i].Items.Add(new ComboData(j, m_JalreRo.m_AIConfig[j].name));
				}
				comboAOChannel[i].DropDownStyle = ComboBoxStyle.DropDownList;
			
				// The old ComboData instance is looked up among new ones, so a match depends on
				// ComboData comparison. If the input is no longer listed, the first listed input
				// is selected, and SaveAOConfig would then store it.
				k = (selection == null) ? -1 : comboAOChannel[i].Items.IndexOf(selection);
				if (k == -1)
					k = 0;
				// An empty list, when no input has a non-zero nType, is left with no selection.
				if (k < comboAOChannel[i].Items.Count)
					comboAOChannel[i].SelectedIndex = k;
			}
			ao_bLoading = false;

			// Called after the flag is cleared, so the enabled state reflects the rebuilt
			// selections.
			AO_UpdateControls();
		}

		/// <summary>
		/// Ignored during loading. Otherwise the row's enabled state is recomputed, because the
		/// variable decides whether the other controls are active.
		/// </summary>
		void AO_OnVariableChange(Object sender, EventArgs e)
		{
			if (ao_bLoading)
				return;
			
			AO_UpdateControls();
			ConfigChanged = true;
		}

		void AO_OnInfoClick(Object sender, System.EventArgs e)
		{
			InfoPanel info;

			Button btnClicked = (Button)sender;
			int i;

			try
			{
				// The button's Tag must hold the zero-based output index as text. A missing Tag or
				// one that is not a number ends the click silently. Tag "2", for example, edits
				// strAOInfo[2] under the label "Analog Output 3".
				i = int.Parse(btnClicked.Tag.ToString());
			}
			catch
			{
				return;
			}

			string label = string.Format("Analog Output {0:D}", i+1);
			info = new InfoPanel(btnClicked, strAOInfo[i], label);
			// Only OK stores the edited text. Cancel leaves strAOInfo unchanged.
			if (info.ShowDialog() == DialogResult.OK)
			{
				strAOInfo[i] = info.textInfo.Text;
				ConfigChanged = true;
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			info.Dispose();
		}

		/// <summary>
		/// m_LastFocusControl turns away a second GotFocus for the same box while its input dialog
		/// is still in progress. It is cleared at the end so the box can be edited again later.
		/// </summary>
		void AO_GotFocus(Object sender, System.EventArgs e)
		{
			if (m_LastFocusControl == sender)
				return;
			m_LastFocusControl = sender;

			TextBox textbox= (TextBox)sender;
			textbox.Parent.Focus();
			// Only a true result from GetNumericInput marks the configuration as changed.
			if (Input.GetNumericInput((Control)sender, m_JalreRo))
				ConfigChanged = true;
			m_LastFocusControl = null;
		}

		/// <summary>
		/// Channel and signal type do not affect which controls are enabled, so these handlers only
		/// record the edit.
		/// </summary>
		void AO_OnChannelChanged(Object sender, System.EventArgs e)
		{
			if (ao_bLoading)
				return;
			
			ConfigChanged = true;
		}

		void AO_OnSignalTypeChanged(Object sender, System.EventArgs e)
		{
			if (ao_bLoading)
				return;
			
			ConfigChanged = true;
		}

		/// <summary>
		/// Builds ten lists of eight digital-output controls the same way as InitAOTab, then calls
		/// DO_UpdateCM and DO_UpdateOutput once the lists are filled.
		/// </summary>
		void InitDOTab()
		{
			do_bLoading = false;
			
			do_comboType.Add(do_comboType1);
			do_comboType.Add(do_comboType2);
			do_comboType.Add(do_comboType3);
			do_comboType.Add(do_comboType4);
			do_comboType.Add(do_comboType5);
			do_comboType.Add(do_comboType6);
			do_comboType.Add(do_comboType7);
			do_comboType.Add(do_comboType8);

			do_comboLogic.Add(do_comboLogic1);
			do_comboLogic.Add(do_comboLogic2);
			do_comboLogic.Add(do_comboLogic3);
			do_comboLogic.Add(do_comboLogic4);
			do_comboLogic.Add(do_comboLogic5);
			do_comboLogic.Add(do_comboLogic6);
			do_comboLogic.Add(do_comboLogic7);
			do_comboLogic.Add(do_comboLogic8);

			do_comboAlarmType.Add(do_comboAlarm1);
			do_comboAlarmType.Add(do_comboAlarm2);
			do_comboAlarmType.Add(do_comboAlarm3);
			do_comboAlarmType.Add(do_comboAlarm4);
			do_comboAlarmType.Add(do_comboAlarm5);
			do_comboAlarmType.Add(do_comboAlarm6);
			do_comboAlarmType.Add(do_comboAlarm7);
			do_comboAlarmType.Add(do_comboAlarm8);

			do_comboSense.Add(do_comboSense1);
			do_comboSense.Add(do_comboSense2);
			do_comboSense.Add(do_comboSense3);
			do_comboSense.Add(do_comboSense4);
			do_comboSense.Add(do_comboSense5);
			do_comboSense.Add(do_comboSense6);
			do_comboSense.Add(do_comboSense7);
			do_comboSense.Add(do_comboSense8);

			do_textNum.Add(do_textNum1);
			do_textNum.Add(do_textNum2);
			do_textNum.Add(do_textNum3);
			do_textNum.Add(do_textNum4);
			do_textNum.Add(do_textNum5);
			do_textNum.Add(do_textNum6);
			do_textNum.Add(do_textNum7);
			do_textNum.Add(do_textNum8);
		
			do_textFrame.Add(do_textFrame1);
			do_textFrame.Add(do_textFrame2);
			do_textFrame.Add(do_textFrame3);
			do_textFrame.Add(do_textFrame4);
			do_textFrame.Add(do_textFrame5);
			do_textFrame.Add(do_textFrame6);
			do_textFrame.Add(do_textFrame7);
			do_textFrame.Add(do_textFrame8);
		
			do_textZero.Add(do_textZero1);
			do_textZero.Add(do_textZero2);
			do_textZero.Add(do_textZero3);
			do_textZero.Add(do_textZero4);
			do_textZero.Add(do_textZero5);
			do_textZero.Add(do_textZero6);
			do_textZero.Add(do_textZero7);
			do_textZero.Add(do_textZero8);

			do_textSpan.Add(do_textSpan1);
			do_textSpan.Add(do_textSpan2);
			do_textSpan.Add(do_textSpan3);
			do_textSpan.Add(do_textSpan4);
			do_textSpan.Add(do_textSpan5);
			do_textSpan.Add(do_textSpan6);
			do_textSpan.Add(do_textSpan7);
			do_textSpan.Add(do_textSpan8);
		
			do_textOnPoint.Add(do_textOnPoint1);
			do_textOnPoint.Add(do_textOnPoint2);
			do_textOnPoint.Add(do_textOnPoint3);
			do_textOnPoint.Add(do_textOnPoint4);
			do_textOnPoint.Add(do_textOnPoint5);
			do_textOnPoint.Add(do_textOnPoint6);
			do_textOnPoint.Add(do_textOnPoint7);
			do_textOnPoint.Add(do_textOnPoint8);
		
			do_textTimeOut.Add(do_textTimeOut1);
			do_textTimeOut.Add(do_textTimeOut2);
			do_textTimeOut.Add(do_textTimeOut3);
			do_textTimeOut.Add(do_textTimeOut4);
			do_textTimeOut.Add(do_textTimeOut5);
			do_textTimeOut.Add(do_textTimeOut6);
			do_textTimeOut.Add(do_textTimeOut7);
			do_textTimeOut.Add(do_textTimeOut8);
		
			do_lblOutput.Add(do_lbl1);
			do_lblOutput.Add(do_lbl2);
			do_lblOutput.Add(do_lbl3);
			do_lblOutput.Add(do_lbl4);
			do_lblOutput.Add(do_lbl5);
			do_lblOutput.Add(do_lbl6);
			do_lblOutput.Add(do_lbl7);
			do_lblOutput.Add(do_lbl8);

			do_btnInfo.Add(do_btnInfo1);
			do_btnInfo.Add(do_btnInfo2);
			do_btnInfo.Add(do_btnInfo3);
			do_btnInfo.Add(do_btnInfo4);
			do_btnInfo.Add(do_btnInfo5);
			do_btnInfo.Add(do_btnInfo6);
			do_btnInfo.Add(do_btnInfo7);
			do_btnInfo.Add(do_btnInfo8);

			// The fixed count of 8 matches the eight Adds made to each list above.
			for (int i=0;i<8;i++)
			{
				do_comboType[i].DropDownStyle = ComboBoxStyle.DropDownList;
				do_comboLogic[i].DropDownStyle = ComboBoxStyle.DropDownList;
				do_comboAlarmType[i].DropDownStyle = ComboBoxStyle.DropDownList;
				do_comboSense[i].DropDownStyle = ComboBoxStyle.DropDownList;
			}
		
			DO_UpdateCM();
			DO_UpdateOutput();
		}
		
		/// <summary>
		/// Sets the controls by access level, then DO_LoadPageData applies the per-type Update
		/// methods. Those set Enabled without checking the access level, so for the fields they
		/// touch the output type decides.
		/// </summary>
		void DO_OnLoad()
		{
			int i;
			bool	Enabled;
		
			Enabled = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.TECH);
			for (i=0;i<do_comboType.Count;i++)
			{
				do_comboType[i].Enabled = Enabled;
				do_comboLogic[i].Enabled = Enabled;
				do_textNum[i].Enabled = Enabled;
				do_comboAlarmType[i].Enabled = Enabled;
				do_textFrame[i].Enabled = Enabled;
				do_textZero[i].Enabled = Enabled;
				do_textSpan[i].Enabled = Enabled;
				do_comboSense[i].Enabled = Enabled;
				do_textOnPoint[i].Enabled = Enabled;
				do_btnInfo[i].Enabled = Enabled;
			}
			DO_LoadPageData();
		}
		
		void LoadDOConfig()
		{
			// Works on local copies. Edits reach m_JalreRo only through SaveDOConfig.
			// The image holds the words as uint and the page code as int, so each word is copied bit
			// for bit.
			for (int cm = 0; cm < m_nDigOutConfig.Length; cm++)
				Buffer.BlockCopy(m_JalreRo.m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm].Length * sizeof(int));
			// Copies as many entries as m_strDOInfo holds, so the source array must be at least
			// that long.
			Array.Copy(m_JalreRo.m_strDigOutputInfo, m_strDOInfo, m_strDOInfo.Length);
		}
		void SaveDOConfig()
		{
			// Encodes the page on screen into the local words first, otherwise edits to the
			// visible page would not reach the copy below.
			DO_SavePageData();
			try
			{
				for (int cm = 0; cm < m_nDigOutConfig.Length; cm++)
					Buffer.BlockCopy(m_nDigOutConfig[cm], 0, m_JalreRo.m_nDigOutConfig[cm], 0, m_nDigOutConfig[cm].Length * sizeof(int));
				Array.Copy(m_strDOInfo, m_JalreRo.m_strDigOutputInfo, m_strDOInfo.Length);
			}
			catch
			{
				MsgBox.Show("SaveDOConfig() Error!");
			}
			// Raised even after a failed copy, as in SaveAOConfig.
			m_MainForm.m_TickLoop.SendDigitalOut = true;
		}
		
		/// <summary>
		/// Output i of the page is word m_nOutputPage * 8 + i of block m_nOutputCMPage, so page 2,
		/// row 3 is word 19. A type code that matches no case leaves that row's controls as they
		/// were.
		/// </summary>
		void DO_LoadPageData()
		{
			int 	i, key;
			
			do_bLoading = true;
			for (i=0;i<8;i++)
			{
				key = m_nOutputPage * 8 + i;
				// The mask keeps bits 24–30 and drops bit 31, which the Load methods read as the
				// logic bit. It also removes the sign extension that >> gives on a negative int.
				switch((byte)(m_nDigOutConfig[m_nOutputCMPage][key] >> 24 & 0x7F))
				{
					case (byte)JalreRo.DO_TYPE_CODE.UNUSED:
						DO_LoadUnused(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateUnused(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.EXTENDED:
						DO_LoadExtended(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateExtended(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.ALARM:
						DO_LoadAlarm(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateAlarm(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.SYSTEM_EVENT:
						DO_LoadSysEvent(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateSysEvent(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.SYSTEM_ENABLE:
						DO_LoadSysEnable(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateSysEnable(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.AUX_EVENT:
						DO_LoadAuxEvent(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateAuxEvent(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.MACH_CONTROL:
						DO_LoadMachCtrl(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateMachCtrl(i);
						break;
					case (byte)JalreRo.DO_TYPE_CODE.TIME_PROP:
						DO_LoadTimeProp(m_nDigOutConfig[m_nOutputCMPage][key], i);
						DO_UpdateTimeProp(i);
						break;
				}
			}
			do_bLoading = false;
		}
		/// <summary>
		/// Picks the encoder by the type combo's list position (DO_TYPE_LIST), while loading
		/// matches on the stored code (DO_TYPE_CODE). A SelectedIndex of -1 matches no case and
		/// keeps the old word.
		/// </summary>
		void DO_SavePageData()
		{
			int 	i, key;

			for (i=0;i<8;i++)
			{
				key = m_nOutputPage * 8 + i;
				switch((JalreRo.DO_TYPE_LIST)do_comboType[i].SelectedIndex)
				{
					case JalreRo.DO_TYPE_LIST.UNUSED:
						DO_SaveUnused(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.EXTENDED:
						DO_SaveExtended(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.ALARM:
						DO_SaveAlarm(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.SYSTEM_EVENT:
						DO_SaveSysEvent(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.SYSTEM_ENABLE:
						DO_SaveSysEnable(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.AUX_EVENT:
						DO_SaveAuxEvent(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.MACH_CONTROL:
						DO_SaveMachCtrl(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
					case JalreRo.DO_TYPE_LIST.TIME_PROP:
						DO_SaveTimeProp(ref m_nDigOutConfig[m_nOutputCMPage][key], i);
						break;
				}
			}
		}
		/// <summary>
		/// The config word is ignored and the row is filled with neutral defaults.
		/// </summary>
		void DO_LoadUnused(int config, int output)
		{
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.UNUSED;
			do_comboLogic[output].SelectedIndex = 0;
			do_textNum[output].Text = "1";
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		void DO_LoadExtended(int config, int output)
		{
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.EXTENDED;
			do_comboLogic[output].SelectedIndex = 0;
			do_textNum[output].Text = "1";
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		/// <summary>
		/// Bit 31 is the logic bit, bits 16–23 hold the zero-based number (shown +1), and bits 8–15
		/// hold the alarm type. Types below 4 map straight to positions 0–3, PROC_LOW, PROC_HIGH
		/// and PROC_HIGH_LOW map to 4–6, and any other value leaves the alarm combo unchanged.
		/// </summary>
		void DO_LoadAlarm(int config, int output)
		{
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.ALARM;
			// Shifting a negative int right by 31 gives -1, and the mask reduces it to 1.
			do_comboLogic[output].SelectedIndex = config >> 31 & 0x1;
			do_textNum[output].Text = ((config >> 16 & 0xFF) + 1).ToString();
			if ((config >> 8 & 0xFF) < 4)
			{
				do_comboAlarmType[output].SelectedIndex = (config >> 8 & 0xFF);
			}
			else
			{
				switch ((JalreRo.DO_ALARM_TYPES)(config >> 8 & 0xFF))
				{
					case JalreRo.DO_ALARM_TYPES.PROC_LOW:
						do_comboAlarmType[output].SelectedIndex = 4;
						break;
					case JalreRo.DO_ALARM_TYPES.PROC_HIGH:
						do_comboAlarmType[output].SelectedIndex = 5;
						break;
					case JalreRo.DO_ALARM_TYPES.PROC_HIGH_LOW:
						do_comboAlarmType[output].SelectedIndex = 6;
						break;
				}
			}
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		/// <summary>
		/// The number is one set bit in bits 8–23, and the loop counts shifts until only it
		/// remains, so with several bits set the highest decides. Bit 10 gives i=10 and shows "11",
		/// and bit 17 shows "2". With no bit set, i stays 0 and "-15" is shown.
		/// </summary>
		void DO_LoadSysEvent(int config, int output)
		{
			int i, temp;
			
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.SYSTEM_EVENT;
			do_comboLogic[output].SelectedIndex = (byte)(config >> 31 & 0x1);
			temp = config & 0xFFFF00;
			i = 0;
			while (temp != 1 && temp != 0)
			{
				i++;
				temp >>= 1;
			}
			if (i >= 8 && i <= 15)
				do_textNum[output].Text = (i + 1).ToString();
			else
				do_textNum[output].Text = (i - 15).ToString();
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		/// <summary>
		/// Decodes the number exactly as DO_LoadSysEvent does.
		/// </summary>
		void DO_LoadSysEnable(int config, int output)
		{
			int i, temp;
			
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.SYSTEM_ENABLE;
			do_comboLogic[output].SelectedIndex = config >> 31 & 0x1;
			temp = config & 0xFFFF00;
			i = 0;
			while (temp != 1 && temp != 0)
			{
				i++;
				temp >>= 1;
			}
			if (i >= 8 && i <= 15)
				do_textNum[output].Text = (i + 1).ToString();
			else
				do_textNum[output].Text = (i - 15).ToString();
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		/// <summary>
		/// Decodes the number exactly as DO_LoadSysEvent does.
		/// </summary>
		void DO_LoadAuxEvent(int config, int output)
		{
			int i, temp;
			
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.AUX_EVENT;
			do_comboLogic[output].SelectedIndex = config >> 31 & 0x1;
			temp = config & 0xFFFF00;
			i = 0;
			while (temp != 1 && temp != 0)
			{
				i++;
				temp >>= 1;
			}
			if (i >= 8 && i <= 15)
				do_textNum[output].Text = (i + 1).ToString();
			else
				do_textNum[output].Text = (i - 15).ToString();
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		/// <summary>
		/// Number bits 16–22 (+1), sense bit 23, on-point bits 8–15 and timeout bits 0–7. The last
		/// two are read as signed bytes, so an on-point byte 0xF6 shows "-10%".
		/// </summary>
		void DO_LoadMachCtrl(int config, int output)
		{
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.MACH_CONTROL;
			do_comboLogic[output].SelectedIndex = config >> 31 & 0x1;
			do_textNum[output].Text = ((config >> 16 & 0x7F) + 1).ToString();
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = "4s";
			do_textZero[output].Text = "0%";
			do_textSpan[output].Text = "100%";
			do_comboSense[output].SelectedIndex = config >> 23 & 0x1;
			do_textOnPoint[output].Text = string.Format("{0:D}%", (sbyte)(config >> 8 & 0xFF));
			do_textTimeOut[output].Text = string.Format("{0:D}s", (sbyte)(config & 0xFF));
		}
		/// <summary>
		/// Number bits 20–22 (+1, so 1–8), frame bits 16–19 (0–15 s), zero bits 8–15 and span bits
		/// 0–7 as signed bytes. A span byte of 0x64 shows "100%".
		/// </summary>
		void DO_LoadTimeProp(int config, int output)
		{
			do_comboType[output].SelectedIndex = (byte)JalreRo.DO_TYPE_LIST.TIME_PROP;
			do_comboLogic[output].SelectedIndex = config >> 31 & 0x1;
			do_textNum[output].Text = ((config >> 20 & 0x7) + 1).ToString();
			do_comboAlarmType[output].SelectedIndex = 0;
			do_textFrame[output].Text = string.Format("{0:D}s", (sbyte)(config >> 16 & 0xF));
			do_textZero[output].Text = string.Format("{0:D}%", (sbyte)(config >> 8 & 0xFF));
			do_textSpan[output].Text = string.Format("{0:D}%", (sbyte)(config & 0xFF));
			do_comboSense[output].SelectedIndex = 0;
			do_textOnPoint[output].Text = "0%";
			do_textTimeOut[output].Text = "0s";
		}
		
		/// <summary>
		/// Unused and extended rows disable every field but the type combo, so the only change
		/// possible is the type.
		/// </summary>
		void DO_UpdateUnused(int output)
		{
			do_comboLogic[output].Enabled = false;
			do_textNum[output].Enabled = false;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		void DO_UpdateExtended(int output)
		{
			do_comboLogic[output].Enabled = false;
			do_textNum[output].Enabled = false;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		/// <summary>
		/// Enables exactly the fields DO_LoadAlarm decodes from the word: logic, number and alarm
		/// type.
		/// </summary>
		void DO_UpdateAlarm(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = true;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		/// <summary>
		/// The event and enable types enable only logic and number, the two fields their Load
		/// methods decode.
		/// </summary>
		void DO_UpdateSysEvent(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		void DO_UpdateSysEnable(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		void DO_UpdateAuxEvent(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		/// <summary>
		/// Enables logic, number, sense, on-point and timeout, matching the fields held in the
		/// machine-control word.
		/// </summary>
		void DO_UpdateMachCtrl(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = false;
			do_textZero[output].Enabled = false;
			do_textSpan[output].Enabled = false;
			do_comboSense[output].Enabled = true;
			do_textOnPoint[output].Enabled = true;
			do_textTimeOut[output].Enabled = true;
		}
		/// <summary>
		/// Enables logic, number, frame, zero and span, matching the fields held in the
		/// time-proportioning word.
		/// </summary>
		void DO_UpdateTimeProp(int output)
		{
			do_comboLogic[output].Enabled = true;
			do_textNum[output].Enabled = true;
			do_comboAlarmType[output].Enabled = false;
			do_textFrame[output].Enabled = true;
			do_textZero[output].Enabled = true;
			do_textSpan[output].Enabled = true;
			do_comboSense[output].Enabled = false;
			do_textOnPoint[output].Enabled = false;
			do_textTimeOut[output].Enabled = false;
		}
		
		/// <summary>
		/// Writes an all-zero word, discarding every field.
		/// </summary>
		void DO_SaveUnused(ref int config, int output)
		{
			config = 0;
		}
		void DO_SaveExtended(ref int config, int output)
		{
			// Sets only bit 24, a type code of 1, with every other field zero.
			config = 1 << 24;
		}
	}
}
