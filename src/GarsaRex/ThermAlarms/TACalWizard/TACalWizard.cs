using System;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.ThermAlarms.TACalWizard
{
	/// <summary>
	/// Therm alarm calibration wizard for one TA board: the zero and span points of its
	/// temperature or analog alarm are sent through the tick loop.
	/// </summary>
	public class TACalWizard : WizardBase.BaseWizard
	{
		public enum ENUM_ALARM_TYPE
		{
			TEMPERATURE,
			ANALOG
		}

		public JalreRo.Config m_JalreRo;
		public TickLoop m_TickLoop;
		public byte m_nTA;

		/// <summary>
		/// The board's alarm configuration: bit 0 temperature alarm, bit 1 analog alarm, 3 both.
		/// </summary>
		public byte m_AlarmConfig;

		/// <summary>
		/// The alarm being calibrated, an ENUM_ALARM_TYPE value.
		/// </summary>
		public int m_iSelAlarmType;
		public float m_fZeroVal;
		public float m_fSpanVal;

		public TACalWizard(byte uid, JalreRo.Config ram, TickLoop tickloop)
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			m_nTA = uid;
			m_JalreRo = ram;
			m_TickLoop = tickloop;
			m_AlarmConfig = (byte)m_JalreRo.m_EAConfig[uid].AlarmConfig;
			m_iSelAlarmType = (m_AlarmConfig == 2) ? (int)ENUM_ALARM_TYPE.ANALOG : (int)ENUM_ALARM_TYPE.TEMPERATURE;

			BaseExteriorStep intro = new BaseExteriorStep();
			intro.StepTitle = Lang.GetString("TACalWiz_Intro_Title");
			intro.StepDescription = Lang.GetString("TACalWiz_Intro_Desc");
			// Only a board with both alarms asks which one to calibrate.
			intro.NextStep = (m_AlarmConfig == 3) ? "TACalWiz_Select" : "TACalWiz_Zero";

			AddStep("TACalWiz_Intro", intro);
			AddStep("TACalWiz_Select", new TACalWiz_Select(Lang.GetString("TACalWiz_Select_Title"), Lang.GetString("TACalWiz_Select_Desc")));
			AddStep("TACalWiz_Zero", new TACalWiz_Zero(Lang.GetString("TACalWiz_Zero_Title"), Lang.GetString("TACalWiz_Zero_Desc")));
			AddStep("TACalWiz_ZeroWait", new TACalWiz_Wait(false, Lang.GetString("TACalWiz_ZeroWait_Title"), Lang.GetString("TACalWiz_ZeroWait_Desc")));
			AddStep("TACalWiz_Span", new TACalWiz_Span(Lang.GetString("TACalWiz_Span_Title"), Lang.GetString("TACalWiz_Span_Desc")));
			AddStep("TACalWiz_SpanWait", new TACalWiz_Wait(true, Lang.GetString("TACalWiz_SpanWait_Title"), Lang.GetString("TACalWiz_SpanWait_Desc")));
			AddStep("TACalWiz_Finish", new TACalWiz_Finish(Lang.GetString("TACalWiz_Finish_Title"), Lang.GetString("TACalWiz_Finish_Desc")));
		}

		/// <summary>
		/// Sends the zero (bSpan false) or span point of the selected alarm to the board and waits
		/// up to 5 seconds for the tick loop. The analog alarm takes the entered value, and the
		/// board's answer comes back in m_AAAction (0 accepted).
		/// </summary>
		public bool Calibrate(bool bSpan)
		{
			m_JalreRo.m_TACalNum = m_nTA;
			if (m_iSelAlarmType == (int)ENUM_ALARM_TYPE.TEMPERATURE)
			{
				m_JalreRo.m_TACalZeroSpan = bSpan;
				m_TickLoop.SendThermAlarmCalEvent.Reset();
				m_TickLoop.SendThermAlarmCal = true;
				return m_TickLoop.SendThermAlarmCalEvent.WaitOne(5000, false);
			}

			m_JalreRo.m_AAAction = (byte)(bSpan ? 1 : 0);
			m_JalreRo.m_fTACalValue = bSpan ? m_fSpanVal : m_fZeroVal;
			m_TickLoop.SendAnalogAlarmCalEvent.Reset();
			m_TickLoop.SendAnalogAlarmCal = true;
			return m_TickLoop.SendAnalogAlarmCalEvent.WaitOne(5000, false) && m_JalreRo.m_AAAction == 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TACalWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "TACalWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TACalWizard";
			this.Text = "Therm Alarm Calibration Wizard";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
