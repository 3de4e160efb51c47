/*
 * Builds the setup mode tab strip: six pages are created on the tick loop's shared m_JalreRo
 * config and added as tabs labeled by their localized Name. On load, the system events tab is
 * shown only when UserSystemEventExists reports one over TBus, and then the base load lays out the
 * tabs and loads page data.
 */
using System.Text;
using System.Windows.Forms;

using System.Data;

using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	/// <summary>Setup Mode tab</summary>
    public class SetupMode : TabControlExtreme
    {
   		/// <summary>
   		/// Pages are created with the shared jalreRo config so each loads and saves the same
   		/// settings.
   		/// </summary>
   		ControlParamsPage     pageCtrlParams;
		ChanAuxNamesPage      pageChanAuxNames;
		ServiceMsgPage        pageServiceMsg;
		SystemSetupPage       pageSystemSetup;
		SystemEventsPage      pageSystemEvents;
		ComputerIOPage        pageComputerIO;

		public SetupMode(MainForm mainform)
		    : base(mainform)
		{
		    pageSystemSetup  = new SystemSetupPage(m_MainForm.m_TickLoop.m_JalreRo);
		    pageCtrlParams   = new ControlParamsPage(m_MainForm.m_TickLoop.m_JalreRo);
		    pageComputerIO   = new ComputerIOPage(m_MainForm.m_TickLoop.m_JalreRo);
		    pageChanAuxNames = new ChanAuxNamesPage(m_MainForm.m_TickLoop.m_JalreRo);
		    pageServiceMsg   = new ServiceMsgPage(m_MainForm.m_TickLoop.m_JalreRo);
		    pageSystemEvents = new SystemEventsPage(m_MainForm.m_TickLoop.m_JalreRo);

		    // The order of these AddPanel calls fixes each page's tab index and left-to-right
		    // position, independent of the order in which the pages were constructed.
		    AddPanel(pageSystemSetup,  Lang.GetString(pageSystemSetup.Name));
		    AddPanel(pageCtrlParams,   Lang.GetString(pageCtrlParams.Name));
		    AddPanel(pageComputerIO,   Lang.GetString(pageComputerIO.Name));
		    AddPanel(pageServiceMsg,   Lang.GetString(pageServiceMsg.Name));
		    AddPanel(pageSystemEvents, Lang.GetString(pageSystemEvents.Name));
		    AddPanel(pageChanAuxNames, Lang.GetString(pageChanAuxNames.Name));
		}

	    public override void OnLoad()
	    {
            JalreRo.Config i = m_MainForm.m_TickLoop.m_JalreRo;
            TBusCom         t = m_MainForm.m_TickLoop.TBus;

            // ShowTab only records the flag, so it must run before base.OnLoad, whose
            // InitTabVisibility applies it.
            ShowTab(pageSystemEvents, i.UserSystemEventExists(t));

		    base.OnLoad();
	    }
    }
}
