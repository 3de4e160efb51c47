/*
 * Drives two tabs of a configuration control: a system event tab of ten rows (channel, variable,
 * logic, low and high) and a PLC tab of eight event rows with two sources each. On both tabs the
 * chosen channel or source type decides which controls in a row are enabled, and below factory
 * access level all of them are disabled. PLC rows are loaded by unpacking each packed `cfg`
 * integer into combos and text boxes, and saved by packing them back and reloading. The flags
 * `se_bLoading` and `plc_bLoading` keep change handlers quiet while values are set from code. Any
 * user edit sets `ConfigChanged`, which also switches the main form's save button. `InitPLCTab`
 * must run before the PLC load, save or update code, because those index the lists it fills.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	public partial class DeepConfig : UserControl
	{
		/// <summary>
		/// Finds the position in the first channel combo of the item for a stored channel code. It
		/// builds a `ComboData` with that code and the display text it should carry, then looks it
		/// up with `IndexOf`, so the lookup only succeeds if `ComboData` treats the built value as
		/// equal to a listed item. Analog codes below `RFGX_ENABLED_MATH` are 1-based and take
		/// their text from `m_AIConfig[ch-1]`. An invalid setpoint maps to 0.
		/// </summary>
		private int SE_TranslateToComboIdx(int ch)
		{
			int idx = 0;
			
			if (ch == (int)JalreRo.Constants.SETPOINT_INVALID)
			{
				idx = 0;
			}
			else if (ch < (int)JalreRo.Constants.RFGX_ENABLED_MATH)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, m_JalreRo.m_AIConfig[ch-1].name));
			}
			else if ((ch == (int)JalreRo.Constants.RFGX_ENABLED_MATH)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE )||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED ) ||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED_PLUS))
			{
				// Each of the four RFGX bases starts a group of four codes: +0 HS_SP, +1 HS_DP, +2
				// LS_SP and +3 LS_DP. The number put into the label is the code's distance from
				// `RFGX_ENABLED_MATH`, integer-divided by 4. For `RFGX_ENABLED_MATH` itself that
				// gives 0.
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, String.Format (Lang.GetString ("RFGX_HS_SP"), (ch-(int)JalreRo.Constants.RFGX_ENABLED_MATH)/4)));
			}
			else if ((ch == (int)JalreRo.Constants.RFGX_ENABLED_MATH + 1)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE + 1)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED + 1)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED_PLUS + 1))
			{
				// Subtracting the extra 1 lines these codes up with their group base, so
				// `RFGX_ENABLED_MATH + 1` also formats as 0.
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, String.Format (Lang.GetString ("RFGX_HS_DP"), (ch-(int)JalreRo.Constants.RFGX_ENABLED_MATH-1)/4)));
			}
			else if ((ch == (int)JalreRo.Constants.RFGX_ENABLED_MATH + 2)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE + 2)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED + 2)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED_PLUS + 2))
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, String.Format (Lang.GetString ("RFGX_LS_SP"), (ch-(int)JalreRo.Constants.RFGX_ENABLED_MATH-2)/4)));
			}
			else if ((ch == (int)JalreRo.Constants.RFGX_ENABLED_MATH + 3)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE + 3)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED + 3)||
			         (ch == (int)JalreRo.Constants.RFGX_PARTICLE_ENABLED_PLUS + 3))
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, String.Format (Lang.GetString ("RFGX_LS_DP"), (ch-(int)JalreRo.Constants.RFGX_ENABLED_MATH-3)/4)));
			}
			else if (ch == (int)JalreRo.Constants.SETPOINT_DI)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, Lang.GetString ("DIGITAL_INPUT")));
			}
			else if (ch == (int)JalreRo.Constants.SETPOINT_RUN_MODE)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, Lang.GetString ("RUN_MODE")));
			}
			else if (ch == (int)JalreRo.Constants.SETPOINT_STOP_MODE)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, Lang.GetString ("STOP_MODE")));
			}
			else if (ch == (int)JalreRo.Constants.SETPOINT_HOLD_MODE)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, Lang.GetString ("HOLD_MODE")));
			}
			else if (ch == (int)JalreRo.Constants.SETPOINT_PLC)
			{
				idx = se_comboChannel[0].Items.IndexOf (new ComboData (ch, Lang.GetString ("PLC_EVENT")));
			}
			// `IndexOf` returns -1 when no item matches. Falling back to 0 keeps the index valid.
			// A code that matches no branch also stays at 0.
			if (idx == -1)
			{idx = 0;}
			
			return idx;
		}

		/// <summary>
		/// `i` is a row index, not an item index. The result is the channel code held by that row's
		/// selected item. A row with nothing selected makes the cast or the `.Data` access throw.
		/// </summary>
		private int SE_TranslateFromComboIdx(int i)
		{
			return ((ComboData)se_comboChannel[i].SelectedItem).Data;
		}
		
		private void SE_OnTabSelect()
		{
			SE_UpdateControls ();
		}
		
		private void SE_UpdateControls()
		{
			// The access level is compared as a byte, so any level whose value is at or above
			// `FACTORY` counts as allowed.
			bool configEnable = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY);

			// The ten rows are fixed; every `se_` control array must hold at least ten entries.
			for (int i = 0; i < 10; i++)
			{
				int ch = ((ComboData)se_comboChannel[i].SelectedItem).Data;
				se_comboChannel[i].Enabled = configEnable;
				
				// Point is disabled, turn off the other controls
				if ((!configEnable) || (ch == 0) || (ch == (int)JalreRo.Constants.SETPOINT_RUN_MODE) || (ch == (int)JalreRo.Constants.SETPOINT_STOP_MODE) || (ch == (int)JalreRo.Constants.SETPOINT_HOLD_MODE))
				{
					se_comboVariable[i].Enabled = false;
					se_comboLogic[i].Enabled = false;
					se_textLow[i].Enabled = false;
					se_textHigh[i].Enabled = false;
				}
				// Analog input, pressure or temperature
				else if (ch < 13)
				{
					se_comboVariable[i].Enabled = true;
					se_comboLogic[i].Enabled = true;
					se_textLow[i].Enabled = true;
					se_textHigh[i].Enabled = true;
				}
				// No variable
				else if (ch < (int)JalreRo.Constants.RFGX_ENABLED_MATH)
				{
					se_comboVariable[i].Enabled = false;
					se_comboLogic[i].Enabled = true;
					se_textLow[i].Enabled = true;
					se_textHigh[i].Enabled = true;
				}
				// RFGX, Setpoint or Particle value. No deadband
				else if ((ch >= (int)JalreRo.Constants.RFGX_ENABLED_MATH)&&(ch <= (int)JalreRo.Constants.RFGX_LS_DP))
				{
					se_comboVariable[i].Enabled = false;
					se_comboLogic[i].Enabled = true;
					se_textLow[i].Enabled = true;
					se_textHigh[i].Enabled = true;
				}
				// Digital input. No logic. No deadband
				else if (ch == (int)JalreRo.Constants.SETPOINT_DI)
				{
					se_comboVariable[i].Enabled = false;
					se_comboLogic[i].Enabled = false;
					se_textLow[i].Enabled = true;
					se_textHigh[i].Enabled = true;
				}
				// PLC events. No variable, No logic, Dead bands not used
				else if (ch == (int)JalreRo.Constants.SETPOINT_PLC)
				{
					se_comboVariable[i].Enabled = false;
					se_comboLogic[i].Enabled = false;
					se_textLow[i].Enabled = false;
					se_textHigh[i].Enabled = true;
				}
			}
		}
		/// <summary>
		/// A new channel can change which fields apply, so enabling is recomputed before the change
		/// is flagged. During a load the whole handler is skipped, so filling the combos from code
		/// is not counted as an edit.
		/// </summary>
		private void SE_OnSelChangeChannel(object sender, System.EventArgs e)
		{
			if (se_bLoading) {return;}

			SE_UpdateControls();
			ConfigChanged = true;
		}
		
		private void SE_OnSelChange(object sender, System.EventArgs e)
		{
			if (se_bLoading) {return;}
			ConfigChanged = true;
		}
		
		private void SE_OnSetFocus(object sender, System.EventArgs e)
		{
			// `m_LastFocusControl` holds the box whose input is in progress. A further focus event
			// for that same box does nothing until it is reset to null at the end. Focus moves to
			// the parent first, so the value is entered only through `GetNumericInput`, and a true
			// result marks the config as changed.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				TextBox field = (TextBox)sender;
				field.Parent.Focus ();
				if (Input.GetNumericInput ((Control)sender, m_JalreRo)) 
					ConfigChanged = true;
				
				m_LastFocusControl = null;
			}
		}
		#region PLC Functions
		/// <summary>
		/// Collects the designer controls into parallel lists where position 0–7 is the PLC event
		/// row. All later PLC code indexes these lists together, so every list must have the same
		/// count and order. The lists are appended to without being cleared, so a second call would
		/// add each control again.
		/// </summary>
		private void InitPLCTab()
		{
			plc_bLoading = false;

			//Initialize PLC combo's
			comboPLCType1.Add (comboSrc1Type1);
			comboPLCType1.Add (comboSrc1Type2);
			comboPLCType1.Add (comboSrc1Type3);
			comboPLCType1.Add (comboSrc1Type4);
			comboPLCType1.Add (comboSrc1Type5);
			comboPLCType1.Add (comboSrc1Type6);
			comboPLCType1.Add (comboSrc1Type7);
			comboPLCType1.Add (comboSrc1Type8);

			comboPLCType2.Add (comboSrc2Type1);
			comboPLCType2.Add (comboSrc2Type2);
			comboPLCType2.Add (comboSrc2Type3);
			comboPLCType2.Add (comboSrc2Type4);
			comboPLCType2.Add (comboSrc2Type5);
			comboPLCType2.Add (comboSrc2Type6);
			comboPLCType2.Add (comboSrc2Type7);
			comboPLCType2.Add (comboSrc2Type8);

			comboPLCLogic1.Add (comboSrc1Logic1);
			comboPLCLogic1.Add (comboSrc1Logic2);
			comboPLCLogic1.Add (comboSrc1Logic3);
			comboPLCLogic1.Add (comboSrc1Logic4);
			comboPLCLogic1.Add (comboSrc1Logic5);
			comboPLCLogic1.Add (comboSrc1Logic6);
			comboPLCLogic1.Add (comboSrc1Logic7);
			comboPLCLogic1.Add (comboSrc1Logic8);

			comboPLCLogic2.Add (comboSrc2Logic1);
			comboPLCLogic2.Add (comboSrc2Logic2);
			comboPLCLogic2.Add (comboSrc2Logic3);
			comboPLCLogic2.Add (comboSrc2Logic4);
			comboPLCLogic2.Add (comboSrc2Logic5);
			comboPLCLogic2.Add (comboSrc2Logic6);
			comboPLCLogic2.Add (comboSrc2Logic7);
			comboPLCLogic2.Add (comboSrc2Logic8);

			textPLCCM1.Add (textSrc1CM1);
			textPLCCM1.Add (textSrc1CM2);
			textPLCCM1.Add (textSrc1CM3);
			textPLCCM1.Add (textSrc1CM4);
			textPLCCM1.Add (textSrc1CM5);			
			textPLCCM1.Add (textSrc1CM6);
			textPLCCM1.Add (textSrc1CM7);
			textPLCCM1.Add (textSrc1CM8);

			textPLCCM2.Add (textSrc2CM1);
			textPLCCM2.Add (textSrc2CM2);
			textPLCCM2.Add (textSrc2CM3);
			textPLCCM2.Add (textSrc2CM4);
			textPLCCM2.Add (textSrc2CM5);			
			textPLCCM2.Add (textSrc2CM6);
			textPLCCM2.Add (textSrc2CM7);
			textPLCCM2.Add (textSrc2CM8);

			textPLCNum1.Add (textSrc1Num1);
			textPLCNum1.Add (textSrc1Num2);
			textPLCNum1.Add (textSrc1Num3);
			textPLCNum1.Add (textSrc1Num4);
			textPLCNum1.Add (textSrc1Num5);
			textPLCNum1.Add (textSrc1Num6);
			textPLCNum1.Add (textSrc1Num7);
			textPLCNum1.Add (textSrc1Num8);

			textPLCNum2.Add (textSrc2Num1);
			textPLCNum2.Add (textSrc2Num2);
			textPLCNum2.Add (textSrc2Num3);
			textPLCNum2.Add (textSrc2Num4);
			textPLCNum2.Add (textSrc2Num5);
			textPLCNum2.Add (textSrc2Num6);
			textPLCNum2.Add (textSrc2Num7);
			textPLCNum2.Add (textSrc2Num8);

			comboPLCBoolean.Add (comboBoolean1);
			comboPLCBoolean.Add (comboBoolean2);
			comboPLCBoolean.Add (comboBoolean3);
			comboPLCBoolean.Add (comboBoolean4);
			comboPLCBoolean.Add (comboBoolean5);
			comboPLCBoolean.Add (comboBoolean6);
			comboPLCBoolean.Add (comboBoolean7);
			comboPLCBoolean.Add (comboBoolean8);

			btnPLCInfo.Add (btn_Info1);
			btnPLCInfo.Add (btn_Info2);
			btnPLCInfo.Add (btn_Info3);
			btnPLCInfo.Add (btn_Info4);
			btnPLCInfo.Add (btn_Info5);
			btnPLCInfo.Add (btn_Info6);
			btnPLCInfo.Add (btn_Info7);
			btnPLCInfo.Add (btn_Info8);

			// The position of each item is the value stored in `cfg`: the type combos hold 7 items
			// (0–6), and the logic and boolean combos hold 2. `DropDownList` stops free text
			// entry, so `SelectedIndex` always refers to one of these items.
			for (int num = 0; num < comboPLCType1.Count; num++)
			{
				comboPLCType1[num].Items.Clear ();
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES1"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES2"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES3"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES4"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES5"));
				comboPLCType1[num].Items.Add (Lang.GetString ("PLC_TYPES6"));
				comboPLCType1[num].DropDownStyle = ComboBoxStyle.DropDownList;

				comboPLCType2[num].Items.Clear ();
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES1"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES2"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES3"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES4"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES5"));
				comboPLCType2[num].Items.Add (Lang.GetString ("PLC_TYPES6"));
				comboPLCType2[num].DropDownStyle = ComboBoxStyle.DropDownList;

				comboPLCLogic1[num].Items.Clear ();
				comboPLCLogic1[num].Items.Add (Lang.GetString ("PLC_LOGIC"));
				comboPLCLogic1[num].Items.Add (Lang.GetString ("PLC_LOGIC1"));
				comboPLCLogic1[num].DropDownStyle = ComboBoxStyle.DropDownList;

				comboPLCLogic2[num].Items.Clear ();
				comboPLCLogic2[num].Items.Add (Lang.GetString ("PLC_LOGIC"));
				comboPLCLogic2[num].Items.Add (Lang.GetString ("PLC_LOGIC1"));
				comboPLCLogic2[num].DropDownStyle = ComboBoxStyle.DropDownList;

				comboPLCBoolean[num].Items.Clear ();
				comboPLCBoolean[num].Items.Add (Lang.GetString ("PLC_BOOLEAN"));
				comboPLCBoolean[num].Items.Add (Lang.GetString ("PLC_BOOLEAN1"));
				comboPLCBoolean[num].DropDownStyle = ComboBoxStyle.DropDownList;
			}
		}
		/// <summary>
		/// Bit layout of `cfg`: bits 0–2 type1, bit 3 logic1, bits 4–6 type2, bit 7 logic2, bits
		/// 8–13 num1, bits 14–15 CM1, bits 16–21 num2, bits 22–23 CM2, and from bit 24 the boolean.
		/// Example: `0x0103451A` gives type1 2, logic1 1, type2 1, logic2 0, num1 5, CM1 1, num2 3,
		/// CM2 0 and boolean 1.
		/// </summary>
		private void LoadPLCConfig()
		{
			plc_bLoading = true;
			// Setting `SelectedIndex` raises the change handlers, so `plc_bLoading` is raised
			// around the loop. A stored type of 7, or a boolean value above 1, has no combo item,
			// and setting that index throws. `m_PLCConfig` needs at least as many entries as there
			// are rows.
			for (int i  = 0; i < comboPLCBoolean.Count; i++)
			{
				comboPLCType1[i].SelectedIndex = (m_JalreRo.m_PLCConfig[i].cfg & 0x7);
				comboPLCLogic1[i].SelectedIndex = ((m_JalreRo.m_PLCConfig[i].cfg >> 3) & 0x1);
				comboPLCType2[i].SelectedIndex = ((m_JalreRo.m_PLCConfig[i].cfg >> 4) & 0x7);
				comboPLCLogic2[i].SelectedIndex = ((m_JalreRo.m_PLCConfig[i].cfg >> 7) & 0x1);
				textPLCNum1[i].Text = ((int)((m_JalreRo.m_PLCConfig[i].cfg >> 8) & 0x3F)).ToString ();
				textPLCCM1[i].Text = ((int)((m_JalreRo.m_PLCConfig[i].cfg >> 14) & 0x3)).ToString ();
				textPLCNum2[i].Text = ((int)((m_JalreRo.m_PLCConfig[i].cfg >> 16) & 0x3F)).ToString ();
				textPLCCM2[i].Text = ((int)((m_JalreRo.m_PLCConfig[i].cfg >> 22) & 0x3)).ToString ();
				comboPLCBoolean[i].SelectedIndex = ((m_JalreRo.m_PLCConfig[i].cfg >> 24) & 0xF);
				strPLCInfo[i] = m_JalreRo.m_PLCConfig[i].info;
			}
			plc_bLoading = false;
		}
		private void SavePLCConfig()
		{
			try
			{
				// The first assignment replaces `cfg`, so every bit this loop does not write ends
				// up 0. The boolean is kept only in bit 24.
				for (int i  = 0; i < comboPLCBoolean.Count; i++)
				{
					m_JalreRo.m_PLCConfig[i].cfg = comboPLCType1[i].SelectedIndex;
					m_JalreRo.m_PLCConfig[i].cfg |= ((comboPLCLogic1[i].SelectedIndex << 3) & 0x8);
					m_JalreRo.m_PLCConfig[i].cfg |= ((comboPLCType2[i].SelectedIndex << 4) & 0x70);
					m_JalreRo.m_PLCConfig[i].cfg |= ((comboPLCLogic2[i].SelectedIndex << 7) & 0x80);
					// Numbers are masked to 6 bits and CM values to 2 bits, so an out-of-range
					// entry wraps: a num of 65 is saved as 1. Empty or non-numeric text makes
					// `int.Parse` throw. Rows already written keep their new values, the failing
					// row keeps a partly built `cfg`, and a message is shown.
					m_JalreRo.m_PLCConfig[i].cfg |= ((int.Parse (textPLCNum1[i].Text) << 8) & 0x3F00);
					m_JalreRo.m_PLCConfig[i].cfg |= ((int.Parse (textPLCCM1[i].Text) << 14) & 0xC000);
					m_JalreRo.m_PLCConfig[i].cfg |= ((int.Parse (textPLCNum2[i].Text) << 16) & 0x3F0000);
					m_JalreRo.m_PLCConfig[i].cfg |= ((int.Parse (textPLCCM2[i].Text) << 22) & 0xC00000);
					m_JalreRo.m_PLCConfig[i].cfg |= ((comboPLCBoolean[i].SelectedIndex << 24) & 0x1000000);
					m_JalreRo.m_PLCConfig[i].info = strPLCInfo[i];
				}
			}
			catch
			{MsgBox.Show ("SavePLCConfig() Error!");}

			// Reloading makes the controls show what was actually stored after masking, including
			// any wrapped values.
			LoadPLCConfig ();
		}
		private void PLC_UpdateControls ()
		{
			bool configEnable = ((byte)m_JalreRo.m_AccessLevel >= (byte)JalreRo.ACCESSLEVEL.FACTORY);
			// Every direct child of the PLC tab is first set by access level. The row loop below
			// then narrows the row controls further.
			for (int i = 0; i < tabPLC.Controls.Count; i++)
			{
				tabPLC.Controls[i].Enabled = configEnable;
			}

			for (int num = 0; num < comboPLCType1.Count; num++)
			{
				int idx1 = comboPLCType1[num].SelectedIndex;
				// Type 0 means the source is unused, so its logic and number are disabled. The CM
				// box applies only to types 1 and 2. The boolean and info button are enabled when
				// at least one of the two sources is in use.
				comboPLCLogic1[num].Enabled = ((configEnable) && (idx1 != 0));
				textPLCCM1[num].Enabled = ((configEnable) && ((idx1 == 1)||(idx1 == 2)));
				textPLCNum1[num].Enabled = ((configEnable) && (idx1 != 0));
				int idx2 = comboPLCType2[num].SelectedIndex;
				comboPLCLogic2[num].Enabled = ((configEnable) && (idx2 != 0));
				textPLCCM2[num].Enabled = ((configEnable) && ((idx2 == 1)||(idx2 == 2)));
				textPLCNum2[num].Enabled = ((configEnable) && (idx2 != 0));
				comboPLCBoolean[num].Enabled = ((configEnable) && ((idx1 != 0)||(idx2 != 0)));
				btnPLCInfo[num].Enabled = ((configEnable) && ((idx1 != 0)||(idx2 != 0)));
			}
		}

		/// <summary>
		/// Finds which row and which source the number box belongs to and uses that source's type
		/// combo. If the box is not in either number list, the lookup falls back to row 0's first
		/// type. Each type sets its own allowed range; type 0 allows only 0 to 1.
		/// </summary>
		private void GetLimitsForNumField(Control field, ref float low, ref float high, ref int prec)
		{
			ComboBox combo = comboPLCType1[0];
			for (int i  = 0; i < comboPLCType1.Count; i++)
			{
				if (field.Equals(textPLCNum1[i]))
				{
					combo = comboPLCType1[i];
					break;
				}
				else if (field.Equals (textPLCNum2[i]))
				{
					combo = comboPLCType2[i];
					break;
				}
			}
			
			switch (combo.SelectedIndex)
			{
				case 1: low = 1; high =  6; prec = 0; break; 
				case 2: low = 1; high = 24; prec = 0; break; 
				case 3: low = 1; high = 16; prec = 0; break; 
				case 4: low = 1; high = 14; prec = 0; break; 
				case 5: low = 1; high =  8; prec = 0; break; 
				case 6: low = 1; high = 16; prec = 0; break; 
				default: low = 0; high = 1; prec = 0; break; 
			}
		}
		private void PLC_GotFocus(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				TextBox field = (TextBox)sender;

				float high = 0.0F;
				float low = 0.0F;
				int prec = 0;
				// Which limits apply is chosen by the control's name prefix, so renaming these
				// boxes changes their limits. Every other box gets 0 to 3, which fits the 2-bit CM
				// fields in `cfg`.
				if ((field.Name.StartsWith ("textSrc1Num"))||
				    (field.Name.StartsWith ("textSrc2Num")))
				{
					GetLimitsForNumField ((Control)sender, ref low, ref high, ref prec);
				}
				else
				{
					high = 3;
					low = 0;
					prec = 0;
				}
				field.Parent.Focus ();
				if (Input.GetNumericInput (low, high, prec, (Control)sender, m_JalreRo)) 
					ConfigChanged = true;
				
				m_LastFocusControl = null;
			}
		}
		/// <summary>
		/// The button's `Tag` must hold the zero-based row number. A missing or non-numeric `Tag`
		/// makes the parse or `ToString` throw, which is caught, and the click is ignored.
		/// </summary>
		private void PLC_OnInfoClick(object sender, System.EventArgs e)
		{
			Button btn = (Button)sender;
			int num;
			
			try
			{
				num = int.Parse (btn.Tag.ToString ());
			}
			catch
			{return;}
			
			string title = string.Format("PLC Event {0:D}", num+1);
			InfoPanel info = new InfoPanel( btn, strPLCInfo[num], title);
			// The text is kept only when the dialog returns OK. It reaches `m_PLCConfig` only on
			// the next `SavePLCConfig`. The dialog is disposed by hand because a form shown with
			// `ShowDialog` is not disposed when it closes.
			if (info.ShowDialog() == DialogResult.OK)
			{
				strPLCInfo[num] = info.textInfo.Text;
				ConfigChanged = true;
			}
			info.Dispose();
		}
		/// <summary>
		/// The type decides which fields of a row apply, so enabling is recomputed before the
		/// change is flagged.
		/// </summary>
		private void PLC_OnTypeChange (object sender, System.EventArgs e)
		{
			if (plc_bLoading) {return;}
			PLC_UpdateControls ();
			ConfigChanged = true;
		}
		private void PLC_OnTabSelect()
		{
			PLC_UpdateControls ();
		}
		private void PLC_OnLogicChanged(object sender, System.EventArgs e)
		{
			if (plc_bLoading) {return;}
			ConfigChanged = true;
		}
		private void PLC_OnBooleanChanged(object sender, System.EventArgs e)
		{
			if (plc_bLoading) {return;}
			ConfigChanged = true;
		}
		#endregion PLC Functions
		/// <summary>
		/// Every set, including setting it to false, is passed to the main form so the save button
		/// follows this flag.
		/// </summary>
		public bool ConfigChanged
		{
			get {return bConfigChanged;}
			set 
			{
				bConfigChanged = value;
				m_MainForm.EnableSaveButton (bConfigChanged);
			}
		}
	}
}
