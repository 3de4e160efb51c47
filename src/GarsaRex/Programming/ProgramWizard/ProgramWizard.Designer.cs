using GarsaRex.Globalization;
using WizardBase;
using JalreRo;

namespace GarsaRex.Programming.ProgramWizard
{
    public class ProgramWizard : WizardBase.BaseWizard
    {
        public Profile m_Profile = new Profile();
        public JalreRo.Config m_JalreRo;
        public string m_ProgramPath;
        public bool m_bEditInterval;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ProgramWizard(JalreRo.Config ram)
        {                
            InitializeComponent();
            Lang.LoadStrings(this);

            m_JalreRo = ram;

            m_Profile.AppendInterval();
            m_ProgramPath = "";

            AddStep("PrgWiz_Intro", new PrgWiz_Intro(Lang.GetString("PrgWiz_Intro_Title"), Lang.GetString("PrgWiz_Intro_Desc")));
            AddStep("PrgWiz_Name", new PrgWiz_Name(Lang.GetString("PrgWiz_Name_Title"), Lang.GetString("PrgWiz_Name_Desc")));
            AddStep("PrgWiz_Humidity", new PrgWiz_Humidity(Lang.GetString("PrgWiz_Humidity_Title"), Lang.GetString("PrgWiz_Humidity_Desc")));
            AddStep("PrgWiz_PTC", new PrgWiz_PTC(Lang.GetString("PrgWiz_PTC_Title"), Lang.GetString("PrgWiz_PTC_Desc")));
            AddStep("PrgWiz_Altitude", new PrgWiz_Altitude(Lang.GetString("PrgWiz_Altitude_Title"), Lang.GetString("PrgWiz_Altitude_Desc")));
            AddStep("PrgWiz_InitVal", new PrgWiz_InitVal(Lang.GetString("PrgWiz_InitVal_Title"), Lang.GetString("PrgWiz_InitVal_Desc")));
            AddStep("PrgWiz_FinalVal", new PrgWiz_FinalVal(Lang.GetString("PrgWiz_FinalVal_Title"), Lang.GetString("PrgWiz_FinalVal_Desc")));
            AddStep("PrgWiz_Time", new PrgWiz_Time(Lang.GetString("PrgWiz_Time_Title"), Lang.GetString("PrgWiz_Time_Desc")));
            AddStep("PrgWiz_Refrig", new PrgWiz_Refrig(Lang.GetString("PrgWiz_Refrig_Title"), Lang.GetString("PrgWiz_Refrig_Desc")));
            AddStep("PrgWiz_Auxiliaries", new PrgWiz_Auxiliaries(Lang.GetString("PrgWiz_Auxiliaries_Title"), Lang.GetString("PrgWiz_Auxiliaries_Desc")));
            AddStep("PrgWiz_Loops", new PrgWiz_Loops(Lang.GetString("PrgWiz_Loops_Title"), Lang.GetString("PrgWiz_Loops_Desc")));
            AddStep("PrgWiz_AddInterval", new PrgWiz_AddInterval(Lang.GetString("PrgWiz_AddInterval_Title"), Lang.GetString("PrgWiz_AddInterval_Desc")));
            AddStep("PrgWiz_Finish", new PrgWiz_Finish(Lang.GetString("PrgWiz_Finish_Title"), Lang.GetString("PrgWiz_Finish_Desc")));
        }

        public void UpdateTitle()
        {
            Text = string.Format("Program Wizard - Interval {0:d}", m_Profile.CurrentInterval.m_nIndex);
        }

        public void UpdateTitle(string str)
        {
            Text = str;
        }

        public bool SaveProgram()
        {
            SetActiveChannels();
            return m_Profile.Save(m_ProgramPath);
        }

        private void SetActiveChannels()
        {
            m_Profile.m_bChActive[0] = false;
            m_Profile.m_bChActive[1] = false;
            m_Profile.m_bChActive[2] = false;
            m_Profile.m_bChActive[3] = false;
            
            foreach(Interval i in m_Profile.Intervals)
            {
                for(int j=0; j<4; j++)
                {
                    if(IsProgChannelActive(j, i))
                        m_Profile.m_bChActive[j] = true;
                }
            }
        }

        private bool IsProgChannelActive(int ch, Interval i)
        {
            bool ret = false;

            byte aiType = m_JalreRo.m_AIConfig[ch].nType;
            JalreRo.CTRLTYPE PTCStatus = m_JalreRo.m_AIConfig[ch].nPTCStatus;

            switch (aiType)
            {
                case (byte)SENSORTYPE.PT100:
                case (byte)SENSORTYPE.AIR_PROBE:
                    if (PTCStatus == JalreRo.CTRLTYPE.DDC)
                        ret = true;
                    else if(PTCStatus == JalreRo.CTRLTYPE.AIR)
                    {
                        if(m_JalreRo.m_iPTCChan > 0)
                        {
                            int iRef = m_JalreRo.m_AIConfig[m_JalreRo.m_iPTCChan-1].nRefPV;
                            if(ch == iRef)
                               ret = true;
                        }
                        else
                            ret = true;
                    }
                    else if(i.m_bPTC && m_JalreRo.m_iPTCChan == ch+1)
                        ret = true;
                    break;
                
                case (byte)SENSORTYPE.HUMIDITY:
                case (byte)SENSORTYPE.RH_SHAPED:
                case (byte)SENSORTYPE.WET_BULB:
                    if(i.m_bHumidity && m_JalreRo.m_iHumChan == ch+1)
                        ret = true;
                    break;

                case (byte)SENSORTYPE.ALTITUDE:
                case (byte)SENSORTYPE.NAU:
                    if(i.m_bAltitude &&  m_JalreRo.m_iAltChan == ch+1)
                        ret = true;
                    break;

                case (byte)SENSORTYPE.DEFROST_IN:
                case (byte)SENSORTYPE.DEFROST_OUT:
                    ret = true;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgramWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(488, 355);
            this.ControlBox = false;
            this.FirstStepName = "PrgWiz_Intro";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgramWizard";
            this.Text = "Program Wizard";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
