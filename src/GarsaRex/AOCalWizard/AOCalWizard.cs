using System;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AOCalWizard
{
    /// <summary>
    /// Analog output calibration wizard: one output is chosen and its low and high counts are
    /// adjusted live and sent to its CM through the tick loop (SendAOCalData).
    /// </summary>
    public class AOCalWizard : WizardBase.BaseWizard
    {
        public JalreRo.Config m_JalreRo;
        public TickLoop m_TickLoop;

        public int m_nAONum;
        public int m_nCM;
        public int m_nOutput;
        public int m_ZeroCounts;
        public int m_SpanCounts;
        public string m_strTBString = "";
        public string m_strSignal = "";
        public bool m_bCalError = false;

        public AOCalWizard(JalreRo.Config ram, TickLoop tickloop)
        {
            InitializeComponent();
            Lang.LoadStrings(this);

            m_JalreRo = ram;
            m_TickLoop = tickloop;

            BaseExteriorStep intro = new BaseExteriorStep();
            intro.StepTitle = Lang.GetString("AOCalWiz_Intro_Title");
            intro.StepDescription = Lang.GetString("AOCalWiz_Intro_Desc");
            intro.NextStep = "AOCalWiz_Select";

            AddStep("AOCalWiz_Intro", intro);
            AddStep("AOCalWiz_Select", new AOCalWiz_Select(Lang.GetString("AOCalWiz_Select_Title"), Lang.GetString("AOCalWiz_Select_Desc")));
            AddStep("AOCalWiz_Low", new AOCalWiz_Low(Lang.GetString("AOCalWiz_Low_Title"), Lang.GetString("AOCalWiz_Low_Desc")));
            AddStep("AOCalWiz_High", new AOCalWiz_High(Lang.GetString("AOCalWiz_High_Title"), Lang.GetString("AOCalWiz_High_Desc")));
            AddStep("AOCalWiz_Finish", new AOCalWiz_Finish(Lang.GetString("AOCalWiz_Finish_Title"), Lang.GetString("AOCalWiz_Finish_Desc")));
        }

        /// <summary>
        /// Hands the output back to the tick loop. A wizard left before the high point was sent
        /// takes the CM out of its calibration state.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            if (m_JalreRo.m_CalAOutNum != 255 && this.DialogResult != DialogResult.OK)
            {
                m_TickLoop.SendCalCancel = true;
            }
            m_JalreRo.m_CalAOutNum = 255;
            base.OnClosed(e);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AOCalWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(488, 355);
            this.ControlBox = false;
            this.FirstStepName = "AOCalWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AOCalWizard";
            this.Text = "Analog Output Calibration Wizard";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
