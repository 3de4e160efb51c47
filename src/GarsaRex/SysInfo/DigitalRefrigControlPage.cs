/*
 * Shows and edits the digital refrigeration settings for three control loops: injection cooling,
 * bypass pressure and evaporator (liquid cooling). The settings live in m_JalreRo.m_DRC and in
 * per-channel band and integral values. LoadData copies the stored values into the boxes, and
 * SaveData parses them back. While the page is active, a one-second timer calls UpdateControls to
 * gate fields by access level and UpdateData to refresh live readings. Each editable numeric box
 * opens a numeric input when it gains focus, and a successful edit sets ConfigChanged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.SysInfo
{
	/// <summary>
	/// Summary description for DigitalRefrigControlPage.
	/// </summary>
	public class DigitalRefrigControlPage : TabControlExtremePage
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textInjectChan;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox textInjectPBand;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textInjectIntegral;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textInjectSP;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textInjectPV;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox textInjectTH;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBypassChan;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textBypassIntegral;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBypassPBand;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox textBypassTH;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox textBypassPV;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox textBypassSP;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox textEvapTH;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textEvapOutlet;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox textEvapIntegral;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textEvapPBand;
		private System.Windows.Forms.TextBox textEvapChan;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textEvapPressSP;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textEvapAvgPress;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox textEvapPressLimit;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox textEvapSuperHeat;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox comboEvapRefrig;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox textNonLinChamberTemp;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textNonLinTempControlTH;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textNonLinY;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox textNonLinX;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textNonLinTempTH;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textSuperHeatHighX;
		private System.Windows.Forms.TextBox textSuperHeatHighY;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox textSuperHeatLowX;
		private System.Windows.Forms.TextBox textSuperHeatLowY;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox textLiquidCoolTH;
		private System.Windows.Forms.Label label38;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer tmr_Update;

		/// <summary>
		/// Access level seen at the last enabling pass; UpdateControls compares it with the live
		/// level and redoes the pass only after a change.
		/// </summary>
		private JalreRo.ACCESSLEVEL m_LastAccessLevel;
		/// <summary>
		/// Starts false, so the first UpdateControls call always runs the enabling pass, even when
		/// the live level equals the default held in m_LastAccessLevel.
		/// </summary>
		private bool m_ControlsSet;
		/// <summary>
		/// Holds the box whose numeric input is open, so a focus event raised on that same box
		/// during editing opens no second input; null when no input is open.
		/// </summary>
		private object m_LastFocusControl;

		public DigitalRefrigControlPage(JalreRo.Config ram)
		  : base(ram)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Localize strings on this form that are not in the InitializeComponent() method
			InternationalificationizeText();

		}	//DigitalRefrigControlPage


		public override void OnSetActive()
		{
			base.OnSetActive();

			// The timer starts before the first refresh so ticks follow right away; UpdateControls
			// runs before UpdateData so fields are gated before values appear.
			tmr_Update.Enabled = true;

			UpdateControls();
			// If the channel boxes are still empty or not numeric, for example before LoadData has
			// filled them, UpdateData returns without changing any display.
			UpdateData();

		}	//OnSetActive

		public override void OnKillActive()
		{
			// Stopping the timer before the base call means no tick refreshes the page once it is
			// inactive.
			tmr_Update.Enabled = false;

			base.OnKillActive();

		}	//OnKillActive


		public override void OnUpdate()
		{
			base.OnUpdate ();

			// Only enable states are refreshed here; values come from LoadData and the timer.
			UpdateControls();

		}	//OnUpdate


		public override void LoadData()
		{
			// Channels are shown 1-based and reduced by one to index the per-channel tuning
			// values, so an injection channel of 3 reads the cool band and integral at index 2,
			// with 0 as the second argument. "####0.0" gives one decimal and at least one integer
			// digit: 12.34 shows "12.3" and 0.04 shows "0.0".
			uint channel;

			channel = m_JalreRo.m_DRC.injectionChannel;
			textInjectChan.Text		= channel.ToString();
			textInjectPBand.Text	= m_JalreRo.GetCoolPBand( (byte) (channel - 1), (byte) (0)).ToString("####0.0");
			textInjectIntegral.Text	= m_JalreRo.GetCoolIntTime( (byte) (channel - 1), (byte) (0)).ToString("####0.0");
			textInjectSP.Text		= m_JalreRo.m_DRC.coolingSetpoint.ToString("####0.0");

			channel = m_JalreRo.m_DRC.bypassChannel;
			textBypassChan.Text		= channel.ToString();
			textBypassPBand.Text	= m_JalreRo.GetHeatPBand( (byte) (channel - 1), (byte) (0)).ToString("####0.0");
			textBypassIntegral.Text	= m_JalreRo.GetHeatIntTime( (byte) (channel - 1), (byte) (0)).ToString("####0.0");

			// Only index 0 of the per-evaporator arrays is shown and edited on this page.
			channel = m_JalreRo.m_DRC.evapChannel[0];
			textEvapChan.Text		= channel.ToString();
			textEvapPBand.Text		= m_JalreRo.GetHeatPBand( (byte) (channel - 1), (byte) (0)).ToString("####0.0");
			textEvapIntegral.Text	= m_JalreRo.GetHeatIntTime( (byte) (channel - 1), (byte) (0)).ToString("####0.0");
			textEvapSuperHeat.Text	= m_JalreRo.m_DRC.evapSuperheat[0].ToString("####0.0");
			textEvapPressLimit.Text	= m_JalreRo.m_DRC.evapLimit[0].ToString("####0.0");
			// The refrigerant's numeric value is used directly as the combo index, so it has to
			// fall within the four items added in InitializeComponent, 0 to 3.
			comboEvapRefrig.SelectedIndex = (int) ((byte) m_JalreRo.m_DRC.refrigType[0]);

			textSuperHeatHighX.Text	= m_JalreRo.m_DRC.SuperHeatLimitHigh[0].x.ToString("####0.0");
			textSuperHeatHighY.Text	= m_JalreRo.m_DRC.SuperHeatLimitHigh[0].y.ToString("####0.0");
			textSuperHeatLowX.Text	= m_JalreRo.m_DRC.SuperHeatLimitLow[0].x.ToString("####0.0");
			textSuperHeatLowY.Text	= m_JalreRo.m_DRC.SuperHeatLimitLow[0].y.ToString("####0.0");

			textNonLinX.Text		= m_JalreRo.m_DRC.NonLinearPoint.x.ToString("####0.0");
			textNonLinY.Text		= m_JalreRo.m_DRC.NonLinearPoint.y.ToString("####0.0");

		}	//LoadData


		/// <summary>
		/// Parses every field and writes it to the jalreRo in one pass. The first parse that
		/// fails stops the pass and shows one message. Fields written before that point keep their
		/// new values, and later fields keep their old ones.
		/// </summary>
		public override void SaveData()
		{
			try
			{
				// Each channel is stored before its tuning values are parsed. That channel minus
				// one is the index passed to ParseData and the setters, matching LoadData.
				int channel;

				channel = int.Parse (textInjectChan.Text);
				m_JalreRo.m_DRC.injectionChannel = (uint) channel;
				m_JalreRo.SetCoolPBand( (byte) (channel - 1), (byte)0, m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.CPBAND, textInjectPBand.Text));
				// The parsed integral is cast to short before it is stored.
				m_JalreRo.SetCoolIntTime ( (byte) (channel - 1), (byte)0, (short) m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.CINTTIME, textInjectIntegral.Text));
				m_JalreRo.m_DRC.coolingSetpoint = m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.SP, textInjectSP.Text);

				channel = int.Parse (textBypassChan.Text);
				m_JalreRo.m_DRC.bypassChannel = (uint) channel;
				m_JalreRo.SetHeatPBand( (byte) (channel - 1), (byte)0, m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.HPBAND, textBypassPBand.Text));
				m_JalreRo.SetHeatIntTime ( (byte) (channel - 1), (byte)0, (short) m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.HINTTIME, textBypassIntegral.Text));

				channel = int.Parse (textEvapChan.Text);
				m_JalreRo.m_DRC.evapChannel[0] = (uint) channel;
				m_JalreRo.SetHeatPBand( (byte) (channel - 1), (byte) 0, m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.HPBAND, textEvapPBand.Text));
				m_JalreRo.SetHeatIntTime ( (byte) (channel - 1), (byte) 0, (short) m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.HINTTIME, textEvapIntegral.Text));
				m_JalreRo.m_DRC.evapSuperheat[0] = m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.SP, textEvapSuperHeat.Text);
				m_JalreRo.m_DRC.evapLimit[0] = m_JalreRo.ParseData( (byte) (channel - 1), JalreRo.FORMAT.SP, textEvapPressLimit.Text);
				// The reverse of LoadData: the combo index becomes the refrigerant value through a
				// byte.
				m_JalreRo.m_DRC.refrigType[0] = (JalreRo.REFRIGERANT) ((byte) comboEvapRefrig.SelectedIndex);

				// These point coordinates go through Lang.ParseFloat rather than ParseData, so
				// they take no channel or format.
				m_JalreRo.m_DRC.SuperHeatLimitHigh[0].x = Lang.ParseFloat (textSuperHeatHighX.Text);
				m_JalreRo.m_DRC.SuperHeatLimitHigh[0].y = Lang.ParseFloat (textSuperHeatHighY.Text);
				m_JalreRo.m_DRC.SuperHeatLimitLow[0].x = Lang.ParseFloat (textSuperHeatLowX.Text);
				m_JalreRo.m_DRC.SuperHeatLimitLow[0].y = Lang.ParseFloat (textSuperHeatLowY.Text);

				m_JalreRo.m_DRC.NonLinearPoint.x = Lang.ParseFloat (textNonLinX.Text);
				m_JalreRo.m_DRC.NonLinearPoint.y = Lang.ParseFloat (textNonLinY.Text);
			}

			catch
			{
				// Any exception from the try block, whether from parsing or from a setter, ends
				// here with this one message and is not rethrown.
				MsgBox.Show ("Saving DRC Error!");
			}

		}	//SaveData

		/// <summary>
		/// Updates the enabled state only on the first call and when the access level has changed
		/// since the last call, so the one-second timer costs nothing otherwise. Only the loop
		/// tuning fields are gated. The superheat and non-linear point boxes stay editable at every
		/// access level.
		/// </summary>
		private void UpdateControls()
		{
			if( !m_ControlsSet || m_JalreRo.m_AccessLevel != m_LastAccessLevel )
			{
				// The byte casts compare access levels by numeric value, so every level at or
				// above ACCESS_ADVANCED enables the field.
				textInjectChan.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textInjectPBand.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textInjectIntegral.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textInjectSP.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);

				textBypassChan.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textBypassPBand.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textBypassIntegral.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);

				textEvapChan.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textEvapPBand.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textEvapIntegral.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textEvapSuperHeat.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				textEvapPressLimit.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
				comboEvapRefrig.Enabled = (byte) m_JalreRo.m_AccessLevel >= (byte) (JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);

				// Recording the level and setting the flag here is what lets later ticks skip the
				// block.
				m_LastAccessLevel = m_JalreRo.m_AccessLevel;
				m_ControlsSet = true;
			}

		}	//UpdateControls


		/// <summary>
		/// Fires every 1000 ms while OnSetActive has the timer enabled and OnKillActive has not yet
		/// stopped it.
		/// </summary>
		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			UpdateControls();
			UpdateData();

		}	//OnTimer_Update


		private void UpdateData()
		{
			int evapChan;
			int injectChan;
			int bypassChan;

			// Channel numbers come from the boxes' current text, not from m_DRC, so a channel that
			// has been typed but not saved already changes which channel is read. One unparsable
			// box stops the whole refresh and leaves every display as it was.
			try
			{
				evapChan = int.Parse (textEvapChan.Text);
				injectChan = int.Parse (textInjectChan.Text);
				bypassChan = int.Parse (textBypassChan.Text);
			}

			catch
			{
				return;
			}

			// A channel of zero or less shows UNUSED in every live box of that loop.
			if (injectChan > 0)
			{
				// The temperature comes from the fixed slot m_fTCData[0][6] whatever injectChan
				// is; only the throttle uses the channel. A reading above 32767 shows OPEN instead
				// of a value.
				if (m_JalreRo.m_fTCData[0][6] > 32767.0f)
					textInjectPV.Text = Lang.GetString ("OPEN");
				else
					textInjectPV.Text = m_JalreRo.FormatData (0, JalreRo.FORMAT.TEMP, m_JalreRo.m_fTCData[0][6], 0);
				textInjectTH.Text = m_JalreRo.FormatData ((byte) (injectChan - 1), JalreRo.FORMAT.OPWR);
			}

			else
			{
				textInjectPV.Text = Lang.GetString ("UNUSED");
				textInjectTH.Text = Lang.GetString ("UNUSED");
			}

			if (evapChan > 0)
			{
				if (m_JalreRo.GetPV((byte) (evapChan - 1)) > 32767.0)
					textEvapOutlet.Text = Lang.GetString ("OPEN");
				else
					textEvapOutlet.Text = m_JalreRo.FormatData( (byte) (evapChan - 1), JalreRo.FORMAT.TEMP);

				// Only the sign picks the unit suffix: -4.2 gets Hg, while 0 or 12.5 get Psi. The
				// setpoint below and the bypass pressures follow the same rule.
				if (m_JalreRo.m_DRC.avgSuctionPressure[0] < 0.0f)
					textEvapAvgPress.Text = Lang.FloatToString (m_JalreRo.m_DRC.avgSuctionPressure[0], 1) + "Hg";
				else
					textEvapAvgPress.Text = Lang.FloatToString (m_JalreRo.m_DRC.avgSuctionPressure[0], 1) + "Psi";

				if (m_JalreRo.m_DRC.saturationSetpoint[0] < 0.0f)
					textEvapPressSP.Text = Lang.FloatToString (m_JalreRo.m_DRC.saturationSetpoint[0], 1) + "Hg";
				else
					textEvapPressSP.Text = Lang.FloatToString (m_JalreRo.m_DRC.saturationSetpoint[0], 1) + "Psi";

				textEvapTH.Text = m_JalreRo.FormatData( (byte) (evapChan - 1), JalreRo.FORMAT.OPWR);
			}

			else
			{
				textEvapOutlet.Text = Lang.GetString ("UNUSED");
				textEvapAvgPress.Text = Lang.GetString ("UNUSED");
				textEvapPressSP.Text = Lang.GetString ("UNUSED");
				textEvapTH.Text = Lang.GetString ("UNUSED");
			}

			// Bypass pressure and setpoint come from m_DRC and not from the channel; the channel
			// is used only for the throttle.
			if (bypassChan > 0)
			{
				if (m_JalreRo.m_DRC.bpPressure < 0.0f)
					textBypassPV.Text = Lang.FloatToString (m_JalreRo.m_DRC.bpPressure, 1) + "Hg";
				else
					textBypassPV.Text = Lang.FloatToString (m_JalreRo.m_DRC.bpPressure, 1) + "Psi";

				if (m_JalreRo.m_DRC.bpPressureSetpoint < 0.0f)
					textBypassSP.Text = Lang.FloatToString (m_JalreRo.m_DRC.bpPressureSetpoint, 1) + "Hg";
				else
					textBypassSP.Text = Lang.FloatToString (m_JalreRo.m_DRC.bpPressureSetpoint, 1) + "Psi";

				textBypassTH.Text = m_JalreRo.FormatData( (byte) (bypassChan - 1), JalreRo.FORMAT.OPWR);
			}

			else
			{
				textBypassPV.Text = Lang.GetString ("UNUSED");
				textBypassSP.Text = Lang.GetString ("UNUSED");
				textBypassTH.Text = Lang.GetString ("UNUSED");
			}

			// These four boxes refresh whatever the channel boxes hold. Chamber temperature always
			// reads channel index 0.
			textNonLinChamberTemp.Text		= m_JalreRo.FormatData ( (byte) (0), JalreRo.FORMAT.TEMP);
			textNonLinTempControlTH.Text	= Lang.FloatToString (m_JalreRo.m_DRC.tempControlThrottle[0], 1) + "%";
			textNonLinTempTH.Text			= Lang.FloatToString (m_JalreRo.m_DRC.nonLinearThrottle[0], 1) + "%";
			textLiquidCoolTH.Text			= Lang.FloatToString (m_JalreRo.m_DRC.valveThrottle[0], 1) + "%";

		}	//UpdateData



		private void GotFocus_Number (object sender, System.EventArgs e)
		{
			// The cast relies on this handler being attached only to text boxes, as in
			// InitializeComponent.
			TextBox textCurrent = (TextBox) sender;

			// Read-only boxes show live values and never open input.
			if (textCurrent.ReadOnly)
				return;

			// The guard is set before focus moves to the parent and before the input opens, since
			// either step can raise GotFocus on this box again; a nested call sees the same sender
			// and does nothing. Moving focus away also lets the next tap on this box raise
			// GotFocus again. ConfigChanged is set only when the input call returns true.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				// force kill focus on text box
				textCurrent.Parent.Focus();

				// edit the value
				if (Input.GetNumericInput ((Control) sender, m_JalreRo))
					ConfigChanged = true;

				// Clearing the guard lets the next focus on this box open input again.
				m_LastFocusControl = null;
			}

		}	//GotFocus_Number


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call, which releases the components held
			// here; base.Dispose runs in either case.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.textInjectTH = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.textInjectPV = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textInjectSP = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textInjectIntegral = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textInjectPBand = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textInjectChan = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBypassTH = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.textBypassPV = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.textBypassSP = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBypassIntegral = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.textBypassPBand = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.textBypassChan = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textLiquidCoolTH = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.textSuperHeatHighX = new System.Windows.Forms.TextBox();
			this.textSuperHeatHighY = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.textSuperHeatLowX = new System.Windows.Forms.TextBox();
			this.textSuperHeatLowY = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.textNonLinX = new System.Windows.Forms.TextBox();
			this.textNonLinTempTH = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.textNonLinY = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.textNonLinTempControlTH = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.textNonLinChamberTemp = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.comboEvapRefrig = new System.Windows.Forms.ComboBox();
			this.textEvapPressSP = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.textEvapAvgPress = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.textEvapPressLimit = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.textEvapSuperHeat = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.textEvapTH = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.textEvapOutlet = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.textEvapIntegral = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.textEvapPBand = new System.Windows.Forms.TextBox();
			this.textEvapChan = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.SteelBlue;
			this.panel1.Controls.Add(this.textInjectTH);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.textInjectPV);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.textInjectSP);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.textInjectIntegral);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.textInjectPBand);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.textInjectChan);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(303, 117);
			// 
			// textInjectTH
			// 
			this.textInjectTH.Location = new System.Drawing.Point(215, 84);
			this.textInjectTH.Name = "textInjectTH";
			this.textInjectTH.ReadOnly = true;
			this.textInjectTH.Size = new System.Drawing.Size(54, 23);
			this.textInjectTH.TabIndex = 16;
			this.textInjectTH.TabStop = false;
			// 
			// label7
			// 
			this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label7.Location = new System.Drawing.Point(157, 85);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(57, 20);
			this.label7.Text = "Throttle:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInjectPV
			// 
			this.textInjectPV.Location = new System.Drawing.Point(215, 55);
			this.textInjectPV.Name = "textInjectPV";
			this.textInjectPV.ReadOnly = true;
			this.textInjectPV.Size = new System.Drawing.Size(54, 23);
			this.textInjectPV.TabIndex = 13;
			this.textInjectPV.TabStop = false;
			// 
			// label6
			// 
			this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label6.Location = new System.Drawing.Point(141, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(73, 20);
			this.label6.Text = "Temp:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInjectSP
			// 
			this.textInjectSP.Location = new System.Drawing.Point(215, 26);
			this.textInjectSP.Name = "textInjectSP";
			this.textInjectSP.Size = new System.Drawing.Size(54, 23);
			this.textInjectSP.TabIndex = 10;
			this.textInjectSP.TabStop = false;
			this.textInjectSP.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label5
			// 
			this.label5.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label5.Location = new System.Drawing.Point(141, 27);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(73, 20);
			this.label5.Text = "Set Point:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInjectIntegral
			// 
			this.textInjectIntegral.Location = new System.Drawing.Point(81, 84);
			this.textInjectIntegral.Name = "textInjectIntegral";
			this.textInjectIntegral.Size = new System.Drawing.Size(54, 23);
			this.textInjectIntegral.TabIndex = 7;
			this.textInjectIntegral.TabStop = false;
			this.textInjectIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label4
			// 
			this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label4.Location = new System.Drawing.Point(23, 85);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 20);
			this.label4.Text = "Integral:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInjectPBand
			// 
			this.textInjectPBand.Location = new System.Drawing.Point(81, 55);
			this.textInjectPBand.Name = "textInjectPBand";
			this.textInjectPBand.Size = new System.Drawing.Size(54, 23);
			this.textInjectPBand.TabIndex = 4;
			this.textInjectPBand.TabStop = false;
			this.textInjectPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label3
			// 
			this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label3.Location = new System.Drawing.Point(23, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 20);
			this.label3.Text = "PBand:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInjectChan
			// 
			this.textInjectChan.Location = new System.Drawing.Point(81, 26);
			this.textInjectChan.Name = "textInjectChan";
			this.textInjectChan.Size = new System.Drawing.Size(54, 23);
			this.textInjectChan.TabIndex = 2;
			this.textInjectChan.TabStop = false;
			this.textInjectChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label2.Location = new System.Drawing.Point(23, 27);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 20);
			this.label2.Text = "Chan:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.PowderBlue;
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(157, 20);
			this.label1.Text = "Injection Cooling Control";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.Controls.Add(this.textBypassTH);
			this.panel2.Controls.Add(this.label8);
			this.panel2.Controls.Add(this.textBypassPV);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Controls.Add(this.textBypassSP);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.textBypassIntegral);
			this.panel2.Controls.Add(this.label11);
			this.panel2.Controls.Add(this.textBypassPBand);
			this.panel2.Controls.Add(this.label12);
			this.panel2.Controls.Add(this.textBypassChan);
			this.panel2.Controls.Add(this.label13);
			this.panel2.Controls.Add(this.label14);
			this.panel2.Location = new System.Drawing.Point(312, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(303, 117);
			// 
			// textBypassTH
			// 
			this.textBypassTH.Location = new System.Drawing.Point(215, 84);
			this.textBypassTH.Name = "textBypassTH";
			this.textBypassTH.ReadOnly = true;
			this.textBypassTH.Size = new System.Drawing.Size(54, 23);
			this.textBypassTH.TabIndex = 16;
			this.textBypassTH.TabStop = false;
			// 
			// label8
			// 
			this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label8.Location = new System.Drawing.Point(157, 85);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(57, 20);
			this.label8.Text = "Throttle:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBypassPV
			// 
			this.textBypassPV.Location = new System.Drawing.Point(215, 55);
			this.textBypassPV.Name = "textBypassPV";
			this.textBypassPV.ReadOnly = true;
			this.textBypassPV.Size = new System.Drawing.Size(54, 23);
			this.textBypassPV.TabIndex = 13;
			this.textBypassPV.TabStop = false;
			// 
			// label9
			// 
			this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label9.Location = new System.Drawing.Point(157, 56);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(57, 20);
			this.label9.Text = "Pressure:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBypassSP
			// 
			this.textBypassSP.Location = new System.Drawing.Point(215, 26);
			this.textBypassSP.Name = "textBypassSP";
			this.textBypassSP.ReadOnly = true;
			this.textBypassSP.Size = new System.Drawing.Size(54, 23);
			this.textBypassSP.TabIndex = 10;
			this.textBypassSP.TabStop = false;
			// 
			// label10
			// 
			this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label10.Location = new System.Drawing.Point(141, 27);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(73, 20);
			this.label10.Text = "Set Point:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBypassIntegral
			// 
			this.textBypassIntegral.Location = new System.Drawing.Point(81, 84);
			this.textBypassIntegral.Name = "textBypassIntegral";
			this.textBypassIntegral.Size = new System.Drawing.Size(54, 23);
			this.textBypassIntegral.TabIndex = 7;
			this.textBypassIntegral.TabStop = false;
			this.textBypassIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label11
			// 
			this.label11.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label11.Location = new System.Drawing.Point(23, 85);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(57, 20);
			this.label11.Text = "Integral:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBypassPBand
			// 
			this.textBypassPBand.Location = new System.Drawing.Point(81, 55);
			this.textBypassPBand.Name = "textBypassPBand";
			this.textBypassPBand.Size = new System.Drawing.Size(54, 23);
			this.textBypassPBand.TabIndex = 4;
			this.textBypassPBand.TabStop = false;
			this.textBypassPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label12
			// 
			this.label12.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label12.Location = new System.Drawing.Point(23, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(57, 20);
			this.label12.Text = "PBand:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textBypassChan
			// 
			this.textBypassChan.Location = new System.Drawing.Point(81, 26);
			this.textBypassChan.Name = "textBypassChan";
			this.textBypassChan.Size = new System.Drawing.Size(54, 23);
			this.textBypassChan.TabIndex = 2;
			this.textBypassChan.TabStop = false;
			this.textBypassChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label13
			// 
			this.label13.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label13.Location = new System.Drawing.Point(23, 27);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(57, 20);
			this.label13.Text = "Chan:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label14
			// 
			this.label14.ForeColor = System.Drawing.Color.PowderBlue;
			this.label14.Location = new System.Drawing.Point(3, 3);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(157, 20);
			this.label14.Text = "Bypass Pressure Control";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.SteelBlue;
			this.panel3.Controls.Add(this.textLiquidCoolTH);
			this.panel3.Controls.Add(this.label38);
			this.panel3.Controls.Add(this.label36);
			this.panel3.Controls.Add(this.textSuperHeatHighX);
			this.panel3.Controls.Add(this.textSuperHeatHighY);
			this.panel3.Controls.Add(this.label37);
			this.panel3.Controls.Add(this.label34);
			this.panel3.Controls.Add(this.textSuperHeatLowX);
			this.panel3.Controls.Add(this.textSuperHeatLowY);
			this.panel3.Controls.Add(this.label35);
			this.panel3.Controls.Add(this.label33);
			this.panel3.Controls.Add(this.label32);
			this.panel3.Controls.Add(this.textNonLinX);
			this.panel3.Controls.Add(this.textNonLinTempTH);
			this.panel3.Controls.Add(this.label31);
			this.panel3.Controls.Add(this.textNonLinY);
			this.panel3.Controls.Add(this.label30);
			this.panel3.Controls.Add(this.textNonLinTempControlTH);
			this.panel3.Controls.Add(this.label29);
			this.panel3.Controls.Add(this.textNonLinChamberTemp);
			this.panel3.Controls.Add(this.label28);
			this.panel3.Controls.Add(this.label27);
			this.panel3.Controls.Add(this.comboEvapRefrig);
			this.panel3.Controls.Add(this.textEvapPressSP);
			this.panel3.Controls.Add(this.label22);
			this.panel3.Controls.Add(this.textEvapAvgPress);
			this.panel3.Controls.Add(this.label23);
			this.panel3.Controls.Add(this.textEvapPressLimit);
			this.panel3.Controls.Add(this.label24);
			this.panel3.Controls.Add(this.textEvapSuperHeat);
			this.panel3.Controls.Add(this.label25);
			this.panel3.Controls.Add(this.label26);
			this.panel3.Controls.Add(this.textEvapTH);
			this.panel3.Controls.Add(this.label20);
			this.panel3.Controls.Add(this.textEvapOutlet);
			this.panel3.Controls.Add(this.label21);
			this.panel3.Controls.Add(this.textEvapIntegral);
			this.panel3.Controls.Add(this.label16);
			this.panel3.Controls.Add(this.label17);
			this.panel3.Controls.Add(this.label15);
			this.panel3.Controls.Add(this.textEvapPBand);
			this.panel3.Controls.Add(this.textEvapChan);
			this.panel3.Controls.Add(this.label18);
			this.panel3.Controls.Add(this.label19);
			this.panel3.Location = new System.Drawing.Point(3, 125);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(699, 210);
			// 
			// textLiquidCoolTH
			// 
			this.textLiquidCoolTH.Location = new System.Drawing.Point(399, 7);
			this.textLiquidCoolTH.Name = "textLiquidCoolTH";
			this.textLiquidCoolTH.ReadOnly = true;
			this.textLiquidCoolTH.Size = new System.Drawing.Size(54, 23);
			this.textLiquidCoolTH.TabIndex = 101;
			this.textLiquidCoolTH.TabStop = false;
			// 
			// label38
			// 
			this.label38.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label38.Location = new System.Drawing.Point(246, 8);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(152, 20);
			this.label38.Text = "Liquid Cooling Throttle:";
			this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label36
			// 
			this.label36.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label36.Location = new System.Drawing.Point(635, 95);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(15, 20);
			this.label36.Text = ",";
			this.label36.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSuperHeatHighX
			// 
			this.textSuperHeatHighX.Location = new System.Drawing.Point(595, 90);
			this.textSuperHeatHighX.Name = "textSuperHeatHighX";
			this.textSuperHeatHighX.Size = new System.Drawing.Size(37, 23);
			this.textSuperHeatHighX.TabIndex = 77;
			this.textSuperHeatHighX.TabStop = false;
			this.textSuperHeatHighX.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textSuperHeatHighY
			// 
			this.textSuperHeatHighY.Location = new System.Drawing.Point(650, 90);
			this.textSuperHeatHighY.Name = "textSuperHeatHighY";
			this.textSuperHeatHighY.Size = new System.Drawing.Size(37, 23);
			this.textSuperHeatHighY.TabIndex = 76;
			this.textSuperHeatHighY.TabStop = false;
			this.textSuperHeatHighY.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label37
			// 
			this.label37.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label37.Location = new System.Drawing.Point(521, 91);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(72, 20);
			this.label37.Text = "High (x,y):";
			this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label34
			// 
			this.label34.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label34.Location = new System.Drawing.Point(635, 66);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(15, 20);
			this.label34.Text = ",";
			this.label34.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textSuperHeatLowX
			// 
			this.textSuperHeatLowX.Location = new System.Drawing.Point(595, 61);
			this.textSuperHeatLowX.Name = "textSuperHeatLowX";
			this.textSuperHeatLowX.Size = new System.Drawing.Size(37, 23);
			this.textSuperHeatLowX.TabIndex = 71;
			this.textSuperHeatLowX.TabStop = false;
			this.textSuperHeatLowX.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textSuperHeatLowY
			// 
			this.textSuperHeatLowY.Location = new System.Drawing.Point(650, 61);
			this.textSuperHeatLowY.Name = "textSuperHeatLowY";
			this.textSuperHeatLowY.Size = new System.Drawing.Size(37, 23);
			this.textSuperHeatLowY.TabIndex = 70;
			this.textSuperHeatLowY.TabStop = false;
			this.textSuperHeatLowY.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label35
			// 
			this.label35.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label35.Location = new System.Drawing.Point(521, 62);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(72, 20);
			this.label35.Text = "Low (x,y):";
			this.label35.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label33
			// 
			this.label33.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label33.Location = new System.Drawing.Point(521, 38);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(175, 20);
			this.label33.Text = "Super Heat Limit Points";
			this.label33.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label32
			// 
			this.label32.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label32.Location = new System.Drawing.Point(448, 124);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(15, 20);
			this.label32.Text = ",";
			this.label32.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// textNonLinX
			// 
			this.textNonLinX.Location = new System.Drawing.Point(408, 119);
			this.textNonLinX.Name = "textNonLinX";
			this.textNonLinX.Size = new System.Drawing.Size(37, 23);
			this.textNonLinX.TabIndex = 63;
			this.textNonLinX.TabStop = false;
			this.textNonLinX.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textNonLinTempTH
			// 
			this.textNonLinTempTH.Location = new System.Drawing.Point(446, 148);
			this.textNonLinTempTH.Name = "textNonLinTempTH";
			this.textNonLinTempTH.ReadOnly = true;
			this.textNonLinTempTH.Size = new System.Drawing.Size(54, 23);
			this.textNonLinTempTH.TabIndex = 61;
			this.textNonLinTempTH.TabStop = false;
			// 
			// label31
			// 
			this.label31.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label31.Location = new System.Drawing.Point(282, 149);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(163, 20);
			this.label31.Text = "Temperature Throttle:";
			this.label31.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textNonLinY
			// 
			this.textNonLinY.Location = new System.Drawing.Point(463, 119);
			this.textNonLinY.Name = "textNonLinY";
			this.textNonLinY.Size = new System.Drawing.Size(37, 23);
			this.textNonLinY.TabIndex = 58;
			this.textNonLinY.TabStop = false;
			this.textNonLinY.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label30
			// 
			this.label30.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label30.Location = new System.Drawing.Point(286, 120);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(120, 20);
			this.label30.Text = "Adjust Point (x,y):";
			this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textNonLinTempControlTH
			// 
			this.textNonLinTempControlTH.Location = new System.Drawing.Point(446, 90);
			this.textNonLinTempControlTH.Name = "textNonLinTempControlTH";
			this.textNonLinTempControlTH.ReadOnly = true;
			this.textNonLinTempControlTH.Size = new System.Drawing.Size(54, 23);
			this.textNonLinTempControlTH.TabIndex = 55;
			this.textNonLinTempControlTH.TabStop = false;
			// 
			// label29
			// 
			this.label29.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label29.Location = new System.Drawing.Point(282, 91);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(163, 20);
			this.label29.Text = "Temp Control Throttle:";
			this.label29.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textNonLinChamberTemp
			// 
			this.textNonLinChamberTemp.Location = new System.Drawing.Point(446, 61);
			this.textNonLinChamberTemp.Name = "textNonLinChamberTemp";
			this.textNonLinChamberTemp.ReadOnly = true;
			this.textNonLinChamberTemp.Size = new System.Drawing.Size(54, 23);
			this.textNonLinChamberTemp.TabIndex = 52;
			this.textNonLinChamberTemp.TabStop = false;
			// 
			// label28
			// 
			this.label28.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label28.Location = new System.Drawing.Point(282, 62);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(163, 20);
			this.label28.Text = "Chamber Temperature:";
			this.label28.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label27
			// 
			this.label27.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label27.Location = new System.Drawing.Point(294, 38);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(214, 20);
			this.label27.Text = "Non-Linear Temperature Throttle";
			this.label27.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// comboEvapRefrig
			// 
			this.comboEvapRefrig.Items.Add("R23");
			this.comboEvapRefrig.Items.Add("R508");
			this.comboEvapRefrig.Items.Add("R404");
			this.comboEvapRefrig.Items.Add("R507");
			this.comboEvapRefrig.Location = new System.Drawing.Point(215, 61);
			this.comboEvapRefrig.Name = "comboEvapRefrig";
			this.comboEvapRefrig.Size = new System.Drawing.Size(54, 23);
			this.comboEvapRefrig.TabIndex = 48;
			this.comboEvapRefrig.TabStop = false;
			// 
			// textEvapPressSP
			// 
			this.textEvapPressSP.Location = new System.Drawing.Point(215, 177);
			this.textEvapPressSP.Name = "textEvapPressSP";
			this.textEvapPressSP.ReadOnly = true;
			this.textEvapPressSP.Size = new System.Drawing.Size(54, 23);
			this.textEvapPressSP.TabIndex = 42;
			this.textEvapPressSP.TabStop = false;
			// 
			// label22
			// 
			this.label22.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label22.Location = new System.Drawing.Point(137, 178);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(77, 20);
			this.label22.Text = "Press SP:";
			this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapAvgPress
			// 
			this.textEvapAvgPress.Location = new System.Drawing.Point(215, 148);
			this.textEvapAvgPress.Name = "textEvapAvgPress";
			this.textEvapAvgPress.ReadOnly = true;
			this.textEvapAvgPress.Size = new System.Drawing.Size(54, 23);
			this.textEvapAvgPress.TabIndex = 41;
			this.textEvapAvgPress.TabStop = false;
			// 
			// label23
			// 
			this.label23.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label23.Location = new System.Drawing.Point(137, 149);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(77, 20);
			this.label23.Text = "Avg Press:";
			this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapPressLimit
			// 
			this.textEvapPressLimit.Location = new System.Drawing.Point(215, 119);
			this.textEvapPressLimit.Name = "textEvapPressLimit";
			this.textEvapPressLimit.Size = new System.Drawing.Size(54, 23);
			this.textEvapPressLimit.TabIndex = 40;
			this.textEvapPressLimit.TabStop = false;
			this.textEvapPressLimit.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label24
			// 
			this.label24.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label24.Location = new System.Drawing.Point(137, 120);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(77, 20);
			this.label24.Text = "Press Limit:";
			this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapSuperHeat
			// 
			this.textEvapSuperHeat.Location = new System.Drawing.Point(215, 90);
			this.textEvapSuperHeat.Name = "textEvapSuperHeat";
			this.textEvapSuperHeat.Size = new System.Drawing.Size(54, 23);
			this.textEvapSuperHeat.TabIndex = 39;
			this.textEvapSuperHeat.TabStop = false;
			this.textEvapSuperHeat.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label25
			// 
			this.label25.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label25.Location = new System.Drawing.Point(137, 91);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(77, 20);
			this.label25.Text = "Super Heat:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label26
			// 
			this.label26.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label26.Location = new System.Drawing.Point(137, 62);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(77, 20);
			this.label26.Text = "Refrigerant:";
			this.label26.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapTH
			// 
			this.textEvapTH.Location = new System.Drawing.Point(81, 177);
			this.textEvapTH.Name = "textEvapTH";
			this.textEvapTH.ReadOnly = true;
			this.textEvapTH.Size = new System.Drawing.Size(54, 23);
			this.textEvapTH.TabIndex = 30;
			this.textEvapTH.TabStop = false;
			// 
			// label20
			// 
			this.label20.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label20.Location = new System.Drawing.Point(4, 178);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(76, 20);
			this.label20.Text = "Throttle:";
			this.label20.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapOutlet
			// 
			this.textEvapOutlet.Location = new System.Drawing.Point(81, 148);
			this.textEvapOutlet.Name = "textEvapOutlet";
			this.textEvapOutlet.ReadOnly = true;
			this.textEvapOutlet.Size = new System.Drawing.Size(54, 23);
			this.textEvapOutlet.TabIndex = 29;
			this.textEvapOutlet.TabStop = false;
			// 
			// label21
			// 
			this.label21.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label21.Location = new System.Drawing.Point(4, 149);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(76, 20);
			this.label21.Text = "Outlet:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textEvapIntegral
			// 
			this.textEvapIntegral.Location = new System.Drawing.Point(81, 119);
			this.textEvapIntegral.Name = "textEvapIntegral";
			this.textEvapIntegral.Size = new System.Drawing.Size(54, 23);
			this.textEvapIntegral.TabIndex = 23;
			this.textEvapIntegral.TabStop = false;
			this.textEvapIntegral.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label16
			// 
			this.label16.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label16.Location = new System.Drawing.Point(16, 38);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(253, 20);
			this.label16.Text = "Evaporator Control";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label17
			// 
			this.label17.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label17.Location = new System.Drawing.Point(4, 120);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(76, 20);
			this.label17.Text = "Integral:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label15
			// 
			this.label15.ForeColor = System.Drawing.Color.PowderBlue;
			this.label15.Location = new System.Drawing.Point(3, 3);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(157, 20);
			this.label15.Text = "Liquid Cooling Control";
			// 
			// textEvapPBand
			// 
			this.textEvapPBand.Location = new System.Drawing.Point(81, 90);
			this.textEvapPBand.Name = "textEvapPBand";
			this.textEvapPBand.Size = new System.Drawing.Size(54, 23);
			this.textEvapPBand.TabIndex = 22;
			this.textEvapPBand.TabStop = false;
			this.textEvapPBand.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// textEvapChan
			// 
			this.textEvapChan.Location = new System.Drawing.Point(81, 61);
			this.textEvapChan.Name = "textEvapChan";
			this.textEvapChan.Size = new System.Drawing.Size(54, 23);
			this.textEvapChan.TabIndex = 21;
			this.textEvapChan.TabStop = false;
			this.textEvapChan.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// label18
			// 
			this.label18.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label18.Location = new System.Drawing.Point(4, 91);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(76, 20);
			this.label18.Text = "PBand:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label19
			// 
			this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.label19.Location = new System.Drawing.Point(4, 62);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(76, 20);
			this.label19.Text = "Channel:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tmr_Update
			// 
			this.tmr_Update.Interval = 1000;
			this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// DigitalRefrigControlPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "DigitalRefrigControlPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
