/*
 * Builds the system information mode as a tab control of status and diagnostic pages and decides
 * on load which of them to show. The constructor gives every page the tick loop's shared m_JalreRo
 * object, and the control module page also gets the T-Bus. It then adds the pages with titles
 * looked up by each page's Name. OnLoad sets the visibility of four tabs from the configuration,
 * the user's access level and the T-Bus failure rate, and only then calls the base OnLoad.
 */
using System.Text;
using System.Windows.Forms;
using GarsaRex.SysInfo;

namespace GarsaRex
{
    public class SysInfoMode : TabControlExtreme
    {
        RefrigStatusPage pageRefrigStatus;
        ActivityLogPage pageActivityLog;
        ControlModulePage pageControlModule;
        SysInfoPage pageSysInfo;
        TBusDiagnosticsPage pageTBusDiag;
        CompIODiagnostics pageCompIODiag;
        MonitorChannels pageMonitorChans;
        DigitalRefrigControlPage pageDRC;

        public SysInfoMode(MainForm mainform)
            : base(mainform)
        {
            // All pages are built before any is added, so the add order below is free to differ
            // from this construction order.
            pageMonitorChans = new MonitorChannels(mainform.m_TickLoop.m_JalreRo);
            pageRefrigStatus = new RefrigStatusPage(mainform.m_TickLoop.m_JalreRo);
            pageActivityLog = new ActivityLogPage(false, mainform.m_TickLoop.m_JalreRo);
            pageControlModule = new ControlModulePage(mainform.m_TickLoop.m_JalreRo, mainform.m_TickLoop.TBus);
            pageSysInfo = new SysInfoPage(mainform.m_TickLoop.m_JalreRo);
            pageTBusDiag = new TBusDiagnosticsPage(mainform.m_TickLoop.m_JalreRo);
            pageCompIODiag = new CompIODiagnostics(mainform.m_TickLoop.m_JalreRo);
            pageDRC = new DigitalRefrigControlPage(mainform.m_TickLoop.m_JalreRo);

            // The add order sets the tab order: monitor channels first and system info last.
            this.AddPanel(this.pageMonitorChans, GarsaRex.Globalization.Lang.GetString(this.pageMonitorChans.Name));
            this.AddPanel(this.pageRefrigStatus, GarsaRex.Globalization.Lang.GetString(this.pageRefrigStatus.Name));
            this.AddPanel(this.pageDRC, GarsaRex.Globalization.Lang.GetString(this.pageDRC.Name));
            this.AddPanel(this.pageActivityLog, GarsaRex.Globalization.Lang.GetString(this.pageActivityLog.Name));
            this.AddPanel(this.pageControlModule, GarsaRex.Globalization.Lang.GetString(this.pageControlModule.Name));
            this.AddPanel(this.pageTBusDiag, GarsaRex.Globalization.Lang.GetString(this.pageTBusDiag.Name));
            this.AddPanel(this.pageCompIODiag, GarsaRex.Globalization.Lang.GetString(this.pageCompIODiag.Name));
            this.AddPanel(this.pageSysInfo, GarsaRex.Globalization.Lang.GetString(this.pageSysInfo.Name));
        }

        public override void OnLoad()
        {
            JalreRo.Config jalreRo = m_MainForm.m_TickLoop.m_JalreRo;
            TBusDiag pTBusDiag = m_MainForm.m_TickLoop.TBus.m_TbusDiagnostics;

            this.ShowTab(this.pageMonitorChans, (jalreRo.MonitorChanExists()) ? true : false);
            this.ShowTab(this.pageRefrigStatus, (jalreRo.RefrigSystemExists()) ? true : false);
            // The DRC tab needs both conditions: DRC enabled and an access level of TECH or
            // higher.
            this.ShowTab(this.pageDRC, (jalreRo.m_DRC.drcEnabled && (jalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.TECH)));
            // A high failure rate shows this tab to any user. For example, an average of 101
            // failures per hour shows it even below TECH, while exactly 100 does not.
            this.ShowTab(this.pageTBusDiag, (pTBusDiag.nAvgFailPerHour > 100 || jalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.TECH));

            // Visibility is set before the base OnLoad runs.
            base.OnLoad();
        }
    }
}
