using System;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
    /// <summary>
    /// Analog input calibration wizard. The steps choose the inputs and the low and high points;
    /// each point is sent to the control modules through the tick loop (SendAICalData).
    /// </summary>
    public class AICalWizard : WizardBase.BaseWizard
    {
        public JalreRo.Config m_JalreRo;
        public TickLoop m_TickLoop;
        public AI_CALWIZ_TYPE m_WizardType;

        /// <summary>
        /// Configuration mode: the CM and the kind of inputs being calibrated.
        /// </summary>
        public int m_CfgCalCM = 0;
        public AI_CFGCAL_INPUTTYPE m_CfgCalType = AI_CFGCAL_INPUTTYPE.Thermocouple;

        /// <summary>
        /// Configuration mode: which of the CM's eight thermocouple inputs are calibrated.
        /// </summary>
        public bool[] m_bTC = new bool[8];

        /// <summary>
        /// Channel modes: per listed channel, whether it is calibrated and its CM and input.
        /// </summary>
        public bool[] m_bCalChan = new bool[16];
        public int[] m_nCM = new int[16];
        public int[] m_nInput = new int[16];

        /// <summary>
        /// Per CM, the text listing the inputs being calibrated.
        /// </summary>
        public string[] m_strCMInputs = new string[] { "", "", "", "" };

        public float m_fZeroPoint;
        public float m_fSpanPoint;
        public bool m_bCalError = false;

        public AICalWizard(AI_CALWIZ_TYPE type, JalreRo.Config ram, TickLoop tickloop)
        {
            InitializeComponent();
            Lang.LoadStrings(this);

            m_WizardType = type;
            m_JalreRo = ram;
            m_TickLoop = tickloop;

            BaseExteriorStep intro = new BaseExteriorStep();
            intro.StepTitle = Lang.GetString("AICalWiz_Intro_Title");
            intro.StepDescription = Lang.GetString("AICalWiz_Intro_Desc");
            if (type == AI_CALWIZ_TYPE.Config)
                intro.NextStep = "AICalWiz_Select";
            else if (type == AI_CALWIZ_TYPE.ProcVar)
                intro.NextStep = "AICalWiz_PVSelect";
            else
                intro.NextStep = "AICalWiz_MonSelect";

            AddStep("AICalWiz_Intro", intro);
            AddStep("AICalWiz_Select", new AICalWiz_Select(Lang.GetString("AICalWiz_Select_Title"), Lang.GetString("AICalWiz_Select_Desc")));
            AddStep("AICalWiz_PVSelect", new AICalWiz_PVSelect(Lang.GetString("AICalWiz_PVSelect_Title"), Lang.GetString("AICalWiz_PVSelect_Desc")));
            AddStep("AICalWiz_MonSelect", new AICalWiz_MonSelect(Lang.GetString("AICalWiz_MonSelect_Title"), Lang.GetString("AICalWiz_MonSelect_Desc")));
            AddStep("AICalWiz_TCSelect", new AICalWiz_TCSelect(Lang.GetString("AICalWiz_TCSelect_Title"), Lang.GetString("AICalWiz_TCSelect_Desc")));
            AddStep("AICalWiz_AISelect", new AICalWiz_AISelect(Lang.GetString("AICalWiz_AISelect_Title"), Lang.GetString("AICalWiz_AISelect_Desc")));
            AddStep("AICalWiz_Zero", new AICalWiz_Zero(Lang.GetString("AICalWiz_Zero_Title"), Lang.GetString("AICalWiz_Zero_Desc")));
            AddStep("AICalWiz_ZeroWait", new AICalWiz_ZeroWait(Lang.GetString("AICalWiz_ZeroWait_Title"), Lang.GetString("AICalWiz_ZeroWait_Desc")));
            AddStep("AICalWiz_Span", new AICalWiz_Span(Lang.GetString("AICalWiz_Span_Title"), Lang.GetString("AICalWiz_Span_Desc")));
            AddStep("AICalWiz_SpanWait", new AICalWiz_SpanWait(Lang.GetString("AICalWiz_SpanWait_Title"), Lang.GetString("AICalWiz_SpanWait_Desc")));
            AddStep("AICalWiz_Finish", new AICalWiz_Finish(Lang.GetString("AICalWiz_Finish_Title"), Lang.GetString("AICalWiz_Finish_Desc")));
        }

        /// <summary>
        /// Puts the checked channels' inputs into calibration: one bit per input in the CM's
        /// thermocouple (and RTD) mask or, for analog inputs (the CM's inputs 8-11), in its analog
        /// input mask.
        /// </summary>
        public void SendCalStat()
        {
            for (int cm = 0; cm < 4; cm++)
            {
                m_JalreRo.m_CalData.ain_cal[cm] = 0;
                m_JalreRo.m_CalData.tc_cal[cm] = 0;
            }
            for (int i = 0; i < 16; i++)
            {
                if (!m_bCalChan[i] || m_nCM[i] >= 4)
                    continue;
                if (m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
                    m_JalreRo.m_CalData.ain_cal[m_nCM[i]] |= (byte)(1 << (m_nInput[i] - 8));
                else
                    m_JalreRo.m_CalData.tc_cal[m_nCM[i]] |= (byte)(1 << m_nInput[i]);
            }
            SendCalData();
        }

        /// <summary>
        /// Puts the checked thermocouple inputs of the configuration CM into calibration.
        /// </summary>
        public void SendTCCalStat()
        {
            for (int cm = 0; cm < 4; cm++)
            {
                m_JalreRo.m_CalData.ain_cal[cm] = 0;
                m_JalreRo.m_CalData.tc_cal[cm] = 0;
            }
            for (int i = 0; i < 8; i++)
            {
                if (m_bTC[i])
                    m_JalreRo.m_CalData.tc_cal[m_CfgCalCM] |= (byte)(1 << i);
            }
            SendCalData();
        }

        /// <summary>
        /// Has the tick loop send m_CalData and waits up to 5 seconds for it.
        /// </summary>
        private void SendCalData()
        {
            m_TickLoop.SendAICalDataEvent.Reset();
            m_TickLoop.SendAICalData = true;
            m_TickLoop.SendAICalDataEvent.WaitOne(5000, false);

            if (!m_JalreRo.m_CalData.success)
            {
                m_bCalError = true;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AICalWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(488, 355);
            this.ControlBox = false;
            this.FirstStepName = "AICalWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AICalWizard";
            this.Text = "Analog Input Calibration Wizard";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
