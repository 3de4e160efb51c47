/*
 * Builds the therm alarm mode as a tab control with status, setup and configuration pages, all
 * sharing the tick loop and its m_JalreRo object. On load it sets the tick loop's GetTAData flag
 * and waits up to five seconds for GetTADataEvent. It then checks the four therm alarm slots. The
 * configuration tab is shown only when at least one slot holds a present alarm with version 0x0100
 * or later.
 */
using System.Text;
using System.Windows.Forms;

namespace GarsaRex.ThermAlarms
{
    public class ThermAlarmMode : TabControlExtreme
    {
        private System.ComponentModel.IContainer components = null;

        private ThermAlarmStatus pageTAStatus;
        private ThermAlarmSetup pageSetup;
        private ThermAlarmConfig pageConfig;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }


        public ThermAlarmMode(MainForm mainform)
            : base(mainform)
        {
            pageTAStatus = new ThermAlarmStatus(mainform.m_TickLoop.m_JalreRo, mainform.m_TickLoop);
            pageSetup = new ThermAlarmSetup(mainform.m_TickLoop.m_JalreRo, mainform.m_TickLoop);
            pageConfig = new ThermAlarmConfig(mainform.m_TickLoop.m_JalreRo, mainform.m_TickLoop);

            this.AddPanel(this.pageTAStatus, Globalization.Lang.GetString(this.pageTAStatus.Name));
            this.AddPanel(this.pageSetup, Globalization.Lang.GetString(this.pageSetup.Name));
            this.AddPanel(this.pageConfig, Globalization.Lang.GetString(this.pageConfig.Name));
        }


        public override void OnLoad()
        {
            // retrieve the TA data
            m_MainForm.m_TickLoop.GetTAData = true;
            // The event is cleared before the wait so that an earlier signal cannot end it.
            // WaitOne returns after 5000 ms even without a signal, and its result is not checked.
            m_MainForm.m_TickLoop.GetTADataEvent.Reset();
            m_MainForm.m_TickLoop.GetTADataEvent.WaitOne(5000, false);

            int taCount = 0;
            for (int i = 0; i < 4; i++)
            {
                // A present alarm with version 0x00FF is not counted, while 0x0100 is.
                if (m_MainForm.m_TickLoop.TBus.m_bTA[i] && m_MainForm.m_TickLoop.TBus.m_TAVersion[i] >= 0x0100)
                {
                    taCount++;
                }
            }

            // The status and setup tabs are not touched here, so only the configuration tab
            // depends on the version count.
            this.ShowTab(this.pageConfig, (taCount > 0));

            base.OnLoad();
        }

    }
}
