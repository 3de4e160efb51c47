/*
 * Moves the general options of the shared m_JalreRo configuration into the Options tab controls
 * and back again. LoadOPTConfig copies each setting into check boxes, text boxes and combo boxes
 * while opt_bLoading is set, so the combo change handlers ignore these updates. It then calls
 * OPT_UpdateControls to enable controls by access level and chamber model. SaveOPTConfig writes
 * the controls back, restarts the CM_IO computer interface server when an interface check box
 * changed, and then always reloads the tab from the stored values. Other handlers flag unsaved
 * edits, open numeric entry on focus, load defaults, run calibration wizards, run ship preparation
 * on a worker thread behind a progress dialog, and list detected TBus devices.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex
{
	using Globalization;
	/// <summary>
	/// Config form for General Options Tab
	/// </summary>
	public partial class DeepConfig : UserControl
	{
		/// <summary>
		/// No member has an explicit value, so Options is 0 and each later name counts up to IntCh
		/// at 8.
		/// </summary>
		enum ConfigTabs
		{
			Options,
			Refrig,
			AnIn,
			AnOut,
			DigIn,
			DigOut,
			SysEv,
			PLC,
			IntCh,
		}

		// Basic setup
		private void LoadOPTConfig()
		{
			// Set before any SelectedIndex assignment, so the combo handlers return early instead
			// of setting ConfigChanged or refreshing controls while the tab is being filled.
			opt_bLoading = true;

			opt_checkPTC.Checked = m_JalreRo.m_SPDConfig.ptc;
			opt_checkHumidity.Checked = m_JalreRo.m_SPDConfig.humidity;
			opt_checkAltitude.Checked = m_JalreRo.m_SPDConfig.altitude;
			opt_checkPurge.Checked = m_JalreRo.m_SPDConfig.purge;
			opt_checkCascade.Checked = m_JalreRo.m_SPDConfig.cascade;
			opt_checkTransducers.Checked = m_JalreRo.m_SPDConfig.xdrInst;
			opt_checkSysMon.Checked = m_JalreRo.m_SPDConfig.sysMon;
			opt_checkSysMonStop.Checked = m_JalreRo.m_SPDConfig.sysMonStop;
			opt_checkTAStop.Checked = m_JalreRo.m_SPDConfig.taStop;
			opt_checkDisableTB.Checked = m_JalreRo.m_SPDConfig.killTB;
			opt_checkDRC.Checked = m_JalreRo.m_DRC.drcEnabled;
			opt_textHighTempLimit.Text = m_JalreRo.m_fHighTempOpLim.ToString();
			opt_checkProtectValve.Checked = m_JalreRo.m_SPDConfig.protectValves;
			opt_checkLowHum.Checked = m_JalreRo.m_SPDConfig.loHum;
			opt_checkPowerSave.Checked = m_JalreRo.m_SPDConfig.powerSave;
			opt_checkWaterLevel.Checked = m_JalreRo.m_SPDConfig.waterLev;
			opt_textSECoolThLimit.Text = m_JalreRo.m_SeParams.coolThrotLim.ToString();
			opt_textSEMachTimeOut.Text = m_JalreRo.m_SeParams.machTimeOut.ToString();

			opt_checkRS232.Checked = m_JalreRo.m_bRS232;
			opt_checkRS485.Checked = m_JalreRo.m_bRS485;
			opt_checkGPIB.Checked = m_JalreRo.m_bGPIB;

			// The enum value is used directly as the list index, and SaveOPTConfig casts the index
			// back, so the combo items have to follow the enum's numeric order.
			opt_comboCoolingMode.SelectedIndex = (int)m_JalreRo.m_SPDConfig.control;
			// D6 pads to six digits, so 1234 is shown as 001234, and larger numbers are shown in
			// full.
			opt_textSerialNum.Text = m_JalreRo.m_nSerialNum.ToString("D6");
			opt_textNumCM.Text = m_JalreRo.m_SPDConfig.cmInst.ToString();
			opt_textNumTA.Text = m_JalreRo.m_SPDConfig.taInst.ToString();
			opt_textStopInputDelay.Text = m_JalreRo.m_SPDConfig.stopDelay.ToString();
			opt_checkFastBoot.Checked = m_JalreRo.m_bFastBoot;

			// Builds a ComboData with the model value and its caption and looks it up. IndexOf
			// matches through Equals, so the result depends on how ComboData compares. A model
			// outside these five cases leaves -1.
			int iModel = -1;
			switch( m_JalreRo.m_ChamberModel ) {
				case JalreRo.CHAMBER_MODEL.SE:
					iModel = opt_comboModel.Items.IndexOf(new ComboData((int)m_JalreRo.m_ChamberModel, Lang.GetString("SE_CHAMBER")));
				break;

				case JalreRo.CHAMBER_MODEL.SL:
					iModel = opt_comboModel.Items.IndexOf(new ComboData((int)m_JalreRo.m_ChamberModel, Lang.GetString("SL_CHAMBER")));
				break;

				case JalreRo.CHAMBER_MODEL.SCHAMBER:
					iModel = opt_comboModel.Items.IndexOf(new ComboData((int)m_JalreRo.m_ChamberModel, Lang.GetString("S_CHAMBER")));
				break;

				case JalreRo.CHAMBER_MODEL.CUSTOM:
					iModel = opt_comboModel.Items.IndexOf(new ComboData((int)m_JalreRo.m_ChamberModel, Lang.GetString("CUSTOM")));
				break;

				case JalreRo.CHAMBER_MODEL.XATSS:
					iModel = opt_comboModel.Items.IndexOf(new ComboData((int)m_JalreRo.m_ChamberModel, "XATSS"));
				break;
			}

			// An unmatched model falls back to the first item rather than no selection, because
			// OPT_UpdateControls and SaveOPTConfig cast SelectedItem to ComboData.
			if( iModel == -1 ) {
				iModel = 0;
			}
			opt_comboModel.SelectedIndex = iModel;

			// COM ports
			string strTBPort = m_JalreRo.m_strTBusPort;
			// Only four-character names starting with COM are mapped: the digit minus '1' gives
			// the index, so "COM3" selects index 2. A name such as "COM10" leaves the current
			// selection unchanged.
			if( (strTBPort.IndexOf("COM") == 0) && (strTBPort.Length == 4) ) {
				opt_comboTBusPort.SelectedIndex = strTBPort[3] - '1';
			}

			string strIOPort = m_JalreRo.m_strIOPort;
			if( (strIOPort.IndexOf("COM") == 0) && (strIOPort.Length == 4) ) {
				opt_comboIOPort.SelectedIndex = strIOPort[3] - '1';
			}

			opt_bLoading = false;

			OPT_UpdateControls();
		}

		private void SaveOPTConfig()
		{
			// If any parse throws, for example on non-numeric text or a value above 255 for a byte
			// field, control jumps to the catch. Fields assigned before the failing line keep
			// their new values and later ones are not written.
			try {
				m_JalreRo.m_SPDConfig.ptc = opt_checkPTC.Checked;
				m_JalreRo.m_SPDConfig.humidity = opt_checkHumidity.Checked;
				m_JalreRo.m_SPDConfig.altitude = opt_checkAltitude.Checked;
				m_JalreRo.m_SPDConfig.purge = opt_checkPurge.Checked;
				m_JalreRo.m_SPDConfig.cascade = opt_checkCascade.Checked;
				m_JalreRo.m_SPDConfig.xdrInst = opt_checkTransducers.Checked;
				m_JalreRo.m_SPDConfig.sysMon = opt_checkSysMon.Checked;
				m_JalreRo.m_SPDConfig.sysMonStop = opt_checkSysMonStop.Checked;
				m_JalreRo.m_SPDConfig.taStop = opt_checkTAStop.Checked;
				m_JalreRo.m_SPDConfig.killTB = opt_checkDisableTB.Checked;
				m_JalreRo.m_DRC.drcEnabled = opt_checkDRC.Checked;
				m_JalreRo.m_SPDConfig.protectValves = opt_checkProtectValve.Checked;
				m_JalreRo.m_SPDConfig.loHum = opt_checkLowHum.Checked;
				m_JalreRo.m_SPDConfig.powerSave = opt_checkPowerSave.Checked;
				m_JalreRo.m_SPDConfig.waterLev = opt_checkWaterLevel.Checked;


				// Cast through byte to store the list index as the enum value. This is the inverse
				// of LoadOPTConfig's mapping.
				m_JalreRo.m_SPDConfig.control = (JalreRo.COOLING_MODE)(byte)opt_comboCoolingMode.SelectedIndex;
				m_JalreRo.m_SPDConfig.cmInst = byte.Parse(opt_textNumCM.Text);
				m_JalreRo.m_SPDConfig.taInst = byte.Parse(opt_textNumTA.Text);
				m_JalreRo.m_SPDConfig.stopDelay = byte.Parse(opt_textStopInputDelay.Text);
				m_JalreRo.m_bFastBoot = opt_checkFastBoot.Checked;

				// Separate ports for RS232, RS485, and GPIB.
				if( (m_JalreRo.m_bRS232 != opt_checkRS232.Checked) ||
					(m_JalreRo.m_bRS485 != opt_checkRS485.Checked) ||
					(m_JalreRo.m_bGPIB != opt_checkGPIB.Checked) ) {

					// IO comm port changed
					m_JalreRo.m_bRS232 = opt_checkRS232.Checked;
					m_JalreRo.m_bRS485 = opt_checkRS485.Checked;
					m_JalreRo.m_bGPIB = opt_checkGPIB.Checked;


					// The server is stopped whenever any interface flag changed. It is started
					// again only when IsCMCompIOEnabled returns true for the new flags.
					Program.GetMainForm().m_CIOManager.KillServer( ComputerIO.COMM_INTERFACE.CM_IO );
					if( m_JalreRo.IsCMCompIOEnabled() ) {
						Program.GetMainForm().m_CIOManager.StartServer( ComputerIO.COMM_INTERFACE.CM_IO );
					}
				}

				// Stores the enum value carried by the selected ComboData rather than its index,
				// so the model list need not follow enum order.
				m_JalreRo.m_ChamberModel = (JalreRo.CHAMBER_MODEL)((ComboData)opt_comboModel.SelectedItem).Data;

				// The combo text is stored as it is. LoadOPTConfig maps it back to a selection
				// only for four-character COMx names.
				string strTBPort = opt_comboTBusPort.Text;
				if( strTBPort != m_JalreRo.m_strTBusPort ) {
					m_JalreRo.m_strTBusPort = strTBPort;
				}

				string strIOPort = opt_comboIOPort.Text;
				if( strIOPort != m_JalreRo.m_strIOPort ) {
					m_JalreRo.m_strIOPort = strIOPort;
				}

				// These numbers are parsed after the model and ports are stored, so an invalid
				// entry here leaves those earlier changes in place.
				m_JalreRo.m_fHighTempOpLim = Lang.ParseFloat(opt_textHighTempLimit.Text);
				m_JalreRo.m_SeParams.coolThrotLim = Lang.ParseFloat(opt_textSECoolThLimit.Text);
				m_JalreRo.m_SeParams.machTimeOut = uint.Parse(opt_textSEMachTimeOut.Text);
				m_JalreRo.m_nSerialNum = uint.Parse(opt_textSerialNum.Text);
			}
			catch {
				MsgBox.Show("SaveOPT() Error!");
			}

			// Runs after success or failure, so the controls show what m_JalreRo actually holds
			// and unparsable entries are replaced.
			LoadOPTConfig();
		}

		/// <summary>
		/// Refreshes which model-specific options are enabled and flags unsaved changes. It does
		/// nothing while LoadOPTConfig is filling the tab.
		/// </summary>
		private void OPT_OnChangeChamberModel( object sender, EventArgs e )
		{
			if( opt_bLoading ) {
				return;
			}

			OPT_UpdateControls();
			ConfigChanged = true;
		}

		private void OPT_UpdateControls()
		{
			// Every control on the tab is editable only at FACTORY access or above. The TBus check
			// button is then re-enabled so it works at any level.
			bool bEnable = m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.FACTORY;
			for( int i=0; i<tabOPT.Controls.Count; i++ ) {
				tabOPT.Controls[i].Enabled = bEnable;
			}

			opt_btnCheckTBus.Enabled = true;

			JalreRo.CHAMBER_MODEL model = (JalreRo.CHAMBER_MODEL)((ComboData)opt_comboModel.SelectedItem).Data;
			// Power save, water level and the two SE parameters are enabled only for model SL or
			// for the enum's zero value, and only when access allows.
			opt_checkPowerSave.Enabled = bEnable && ((model == 0) || (model == JalreRo.CHAMBER_MODEL.SL));
			opt_checkWaterLevel.Enabled = bEnable && ((model == 0) || (model == JalreRo.CHAMBER_MODEL.SL));

			opt_textSECoolThLimit.Enabled = bEnable && ((model == 0) || (model == JalreRo.CHAMBER_MODEL.SL));
			opt_textSEMachTimeOut.Enabled = bEnable && ((model == 0) || (model == JalreRo.CHAMBER_MODEL.SL));
		}

		private void OPT_OnOptionChanged( object sender, EventArgs e )
		{
			ConfigChanged = true;
			return;
		}

		/// <summary>
		/// m_LastFocusControl stops the same box from starting a second numeric entry before the
		/// first returns. It is cleared at the end so the next focus opens entry again. The sender
		/// must be a TextBox or the cast throws.
		/// </summary>
		private void OPT_OnGotFocus( object sender, EventArgs e )
		{
			if( m_LastFocusControl == sender ) {
				return;
			}

			m_LastFocusControl = sender;

			TextBox t = (TextBox)sender;
			t.Parent.Focus();				// Move focus to parent

			// ConfigChanged is set only when GetNumericInput returns true.
			if( UserInput.Input.GetNumericInput((Control)sender, m_JalreRo) ) {
				ConfigChanged = true;
			}

			m_LastFocusControl = null;
		}

		private void OPT_OnSerialNumGotFocus( object sender, EventArgs e )
		{
			if( m_LastFocusControl == sender ) {
				return;
			}
			m_LastFocusControl = sender;

			TextBox t = (TextBox)sender;
			t.Parent.Focus();				// Move focus to parent

			// Keeps the prior text so an entry that int.Parse rejects, such as one beyond int
			// range, is restored. An accepted entry is padded like LoadOPTConfig does, so 42
			// becomes 000042.
			string old = ((Control)sender).Text;

			if( UserInput.Input.GetNumericInput((Control)sender, m_JalreRo) ) {
				try {
					((Control)sender).Text = int.Parse(((Control)sender).Text).ToString("D6");
					ConfigChanged = true;
				}
				catch {
					((Control)sender).Text = old; 
				}
			}

			m_LastFocusControl = null;
		}

		private void OPT_OnChangeTBusPort( object sender, EventArgs e )
		{
			if( opt_bLoading ) {
				return;
			}
			ConfigChanged = true;
		}

		// Change IO Comm port
		private void OPT_OnChangeIOPort( object sender, EventArgs e )
		{
			if( opt_bLoading ) {
				return;
			}
			ConfigChanged = true;
		}

		private void OPT_OnChangeCoolingMode( object sender, EventArgs e )
		{
			if( opt_bLoading ) {
				return;
			}
			ConfigChanged = true;
		}

		private void OPT_OnTabSelect()
		{
		}

		/// <summary>
		/// Cancelling the dialog changes nothing. On OK, the chosen display defaults replace the
		/// configuration, the tick loop's SendAnalogIn and SendAnalogOut flags are raised, and
		/// LoadFromImage and SaveConfig run.
		/// </summary>
		private void OPT_LoadDisplayDefs( object sender, EventArgs e )
		{
			LoadDefaultsForm f = new LoadDefaultsForm( true );
			if( f.ShowDialog() == DialogResult.OK ) {
				JalreRo.DISPLAY_DEFS def = ((JalreRo.DISPLAY_DEFS)((ComboData)f.comboDispDefs.SelectedItem).Data);
				m_JalreRo.LoadDefaults( def );
				m_MainForm.m_TickLoop.SendAnalogIn = true;
				m_MainForm.m_TickLoop.SendAnalogOut = true;
				LoadFromImage();
				m_JalreRo.SaveConfig();
			}
			f.Dispose();
		}

		/// <summary>
		/// Unlike display defaults, CM defaults reload only the digital output and input tabs and
		/// do not call SaveConfig.
		/// </summary>
		private void OPT_LoadCMDefs( object sender, EventArgs e )
		{
			LoadDefaultsForm f = new LoadDefaultsForm( false );
			if( f.ShowDialog() == DialogResult.OK ) {
				JalreRo.CM_DEFS def = ((JalreRo.CM_DEFS)((ComboData)f.comboDispDefs.SelectedItem).Data);
				m_JalreRo.LoadCMDefaults( def );
				m_MainForm.m_TickLoop.SendDigitalOut = true;
				m_MainForm.m_TickLoop.SendDigitalIn = true;
				LoadDOConfig();
				LoadDIConfig();
			}
			f.Dispose();
		}

		private void OPT_InputCalibration( object sender, EventArgs e )
		{
			AICalWizard.AICalWizard wiz = new AICalWizard.AICalWizard( AICalWizard.AI_CALWIZ_TYPE.Config, m_JalreRo, m_MainForm.m_TickLoop );
			wiz.ShowDialog();
			wiz.Dispose();
		}

		private void OPT_OutputCalibration( object sender, EventArgs e )
		{
			AOCalWizard.AOCalWizard wiz = new AOCalWizard.AOCalWizard( m_JalreRo, m_MainForm.m_TickLoop );
			wiz.ShowDialog( );
			wiz.Dispose( );
		}

		/// <summary>
		/// The window is given to m_JalreRo before the thread starts, so PrepareToShip can report
		/// through it. The window's Begin, SetRange and IncrementMajorStep wait until it has
		/// loaded. ShowDialog blocks this handler until the window closes, and the access status
		/// bar is refreshed after that.
		/// </summary>
		private void OPT_PrepareToShip( object sender, EventArgs e )
		{
			Progress.ShipPrepProgressWindow wiz = new Progress.ShipPrepProgressWindow( );
			m_JalreRo.m_ShipPrepProgress = wiz;
			System.Threading.Thread thr = new System.Threading.Thread( new System.Threading.ThreadStart( m_JalreRo.PrepareToShip ) );
			thr.Start( );
			wiz.ShowDialog( );
			wiz.Dispose( );

			Program.GetMainForm().UpdateStatusBar_Access();
		}

		/// <summary>
		/// Checks CM and TA slots 0 to 3 and adds a line for each one flagged present, marking CMs
		/// flagged as uninitialized. The string stays empty only when none of the eight flags is
		/// set, which selects the not-found message.
		/// </summary>
		private void opt_btnCheckTBus_Click(object sender, EventArgs e)
		{
			string s = "";
			for( int i=0; i<4; i++ ) {
				if( m_MainForm.m_TickLoop.TBus.m_bCM[i] ) {
					s += "     CM" + i;
					if( m_JalreRo.m_bCMUninit[i] ) {
						s += " (UNINITIALIZED!)";
					}
					s += "\n";
				}
			}

			for( int i=0; i<4; i++ ) {
				if( m_MainForm.m_TickLoop.TBus.m_bTA[i] ) {
					s +=  "     TA" + i + "\n";
				}
			}

			if( s.Length > 0 ) {
				s = "Found the following devices:\n" + s;
			}
			else {
				s = "No TBus devices found!";
			}

			MsgBox.Show( s, "Check TBus Devices" );
		}
	}
}
