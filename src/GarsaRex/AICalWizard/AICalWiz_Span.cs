using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard
{
    /// <summary>
    /// High calibration point: AICalWiz_Zero's step for the span, entered from 40 to 400. For
    /// thermocouples the simulator value entered here is the span point sent by AICalWiz_SpanWait.
    /// </summary>
    public class AICalWiz_Span : AICalWiz_Zero
    {
        public AICalWiz_Span(string title, string desc) : base(title, desc)
        {
            m_fMinPoint = 40.0f;
            m_fMaxPoint = 400.0f;
            m_strWaitStep = "AICalWiz_SpanWait";
        }

        protected override void UpdateNavButtons()
        {
            base.UpdateNavButtons();
            PreviousStep = "AICalWiz_ZeroWait";
        }

        protected override void SaveData()
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);
            try
            {
                wizard.m_fSpanPoint = Lang.ParseFloat(this.textValue.Text);
            }
            catch
            {
                wizard.m_fSpanPoint = 40.0f;
            }
        }
    }
}
