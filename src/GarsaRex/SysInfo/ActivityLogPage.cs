/*
 * Shows the activity log entries for one day in a list, filtered by category checkboxes and sorted
 * by a clicked column. A private filter copy is loaded from the shared config's activity log
 * settings when the page becomes active. It is written back, and saved at once, when the page is
 * left and after each user change. Every change of date, filter or sort goes through
 * UpdateActivity, which fetches, sorts and colors the entries; date changes also call
 * UpdateControls to refresh the title and the date box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace GarsaRex.SysInfo
{
    public partial class ActivityLogPage : TabControlExtremePage
    {
        /// <summary>
        /// Working copy of the filter: handlers change this first, and the shared settings only see
        /// the change in SaveLogSettings.
        /// </summary>
        ActFilter m_ActivityLogSettings = new ActFilter();
        /// <summary>
        /// Cutoff for fetching: entries are read only when the filter date is after this midnight,
        /// unless the access level is 9 or higher.
        /// </summary>
        DateTime m_ShipDate = new DateTime(2000, 1, 1);
        /// <summary>
        /// When false, viewConfig is forced off on load and the shared viewConfig is left untouched
        /// on save.
        /// </summary>
        bool m_bConfigLog;

        public ActivityLogPage(bool bConfigLog, JalreRo.Config ram): base(ram)
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it writes the header text of the columns
            // the designer creates.
            InternationalificationizeText();
            m_bConfigLog = bConfigLog;
        }
        
        protected override void InternationalificationizeText()
        {
            base.InternationalificationizeText();
            listActivity.Columns[0].Text = Globalization.Lang.GetString("TIME");
            listActivity.Columns[1].Text = Globalization.Lang.GetString("DESCRIPTION");
        }

        public override void OnSetActive()
        {
            base.OnSetActive();

            //update filter options based on activity log settings
            LoadLogSettings();

            // LoadLogSettings must run first, so the list and title use the stored date, filter
            // and sort.
            UpdateActivity();
            UpdateControls();
        }
        public override void OnKillActive()
        {
            base.OnKillActive();
            // Saving on leave lets the next activation restore the same date, filter and sort.
            SaveLogSettings();
        }

        public override void OnUpdate()
        {
            base.OnUpdate();
        }


        private void LoadLogSettings()
        {
            m_ActivityLogSettings.ascending = m_JalreRo.m_ActivityLogSettings.ascending;
            m_ActivityLogSettings.sortBy = m_JalreRo.m_ActivityLogSettings.sortBy;

            m_ActivityLogSettings.date = m_JalreRo.m_ActivityLogSettings.date;
            m_ActivityLogSettings.viewMisc = m_JalreRo.m_ActivityLogSettings.viewMisc;
            m_ActivityLogSettings.viewRunTimes = m_JalreRo.m_ActivityLogSettings.viewRunTimes;
            m_ActivityLogSettings.viewErrors = m_JalreRo.m_ActivityLogSettings.viewErrors;
            m_ActivityLogSettings.viewUser = m_JalreRo.m_ActivityLogSettings.viewUser;
            // Without the config-log flag, config entries stay hidden whatever the shared setting
            // holds.
            m_ActivityLogSettings.viewConfig = m_bConfigLog ? m_JalreRo.m_ActivityLogSettings.viewConfig : false;

            // Only three categories have checkboxes; viewUser and viewConfig keep the values
            // loaded above.
            checkRunTimes.Checked = m_ActivityLogSettings.viewRunTimes;
            checkErrors.Checked = m_ActivityLogSettings.viewErrors;
            checkMisc.Checked = m_ActivityLogSettings.viewMisc;
        }
        /// <summary>
        /// Copies the working filter back field by field and persists the runtime data at once, so
        /// every caller's change survives immediately.
        /// </summary>
        private void SaveLogSettings()
        {
            // store settings in jalrero
            m_JalreRo.m_ActivityLogSettings.ascending = m_ActivityLogSettings.ascending;
            m_JalreRo.m_ActivityLogSettings.sortBy = m_ActivityLogSettings.sortBy;

            m_JalreRo.m_ActivityLogSettings.date = m_ActivityLogSettings.date;
            m_JalreRo.m_ActivityLogSettings.viewMisc = m_ActivityLogSettings.viewMisc;
            m_JalreRo.m_ActivityLogSettings.viewRunTimes = m_ActivityLogSettings.viewRunTimes;
            m_JalreRo.m_ActivityLogSettings.viewErrors = m_ActivityLogSettings.viewErrors;
            m_JalreRo.m_ActivityLogSettings.viewUser = m_ActivityLogSettings.viewUser;
            if (m_bConfigLog)
            {
                m_JalreRo.m_ActivityLogSettings.viewConfig = m_ActivityLogSettings.viewConfig;
            }

            // save immediately
            m_JalreRo.SaveRunTimeData(false);
        }
        private void UpdateActivity()
        {
            LinkedList<ActLogData> actLogList = new LinkedList<ActLogData>();
            // Example: a filter date of 1999-12-31 at access level 5 skips the fetch, and the list
            // is still cleared below, so it shows empty.
            if (m_ActivityLogSettings.date > m_ShipDate || (byte)m_JalreRo.m_AccessLevel >= 9)
            {
                // The filter is passed by ref, so this call can alter it before the sort below
                // reads sortBy and ascending.
                GarsaRex.ActivityLog.GetActivity(ref actLogList, ref m_ActivityLogSettings);
            }
            listActivity.Items.Clear();
            // The entries are shown sorted by the column and in the order that the settings hold.
            IEnumerable<ActLogData> sorted = (m_ActivityLogSettings.sortBy == ACT_SORT_BY.MESSAGE) ? actLogList.OrderBy(entry => entry.msg) : actLogList.OrderBy(entry => entry.date);
            if (m_ActivityLogSettings.ascending == ACT_SORT_ORDER.DESCENDING)
            {
                // Descending is the ascending sort reversed, so entries with equal keys also come
                // out in reversed order.
                sorted = sorted.Reverse();
            }
            foreach (ActLogData entry in sorted)
            {
                ListViewItem item = new ListViewItem();
                // Shows 24-hour hours and minutes only, e.g. 14:05; the date itself appears in the
                // title.
                item.Text = entry.date.ToString("HH:mm");
                item.SubItems.Add(entry.msg);
                item.ForeColor = CategoryColor(entry.category);
                listActivity.Items.Add(item);
            }
        }
        /// <summary>
        /// Categories not listed here fall through to black; RUN and ERROR share red with STOP, and
        /// HOLD shares goldenrod with WARNING.
        /// </summary>
        private Color CategoryColor(ACT_CATEGORY category)
        {
            Color itemColor = Color.Black;
            switch (category)
            {
                case ACT_CATEGORY.RUN:
                    itemColor = Color.Green;
                    break;
                case ACT_CATEGORY.STOP:
                    itemColor = Color.Red;
                    break;
                case ACT_CATEGORY.HOLD:
                    itemColor = Color.Goldenrod;
                    break;
                case ACT_CATEGORY.USER:
                    itemColor = Color.Black;
                    break;
                case ACT_CATEGORY.CONFIG:
                    itemColor = Color.LightBlue;
                    break;
                case ACT_CATEGORY.DELAY:
                    itemColor = Color.Blue;
                    break;
                case ACT_CATEGORY.ERROR:
                    itemColor = Color.Red;
                    break;
                case ACT_CATEGORY.NOTIFY:
                    itemColor = Color.Magenta;
                    break;
                case ACT_CATEGORY.WARNING:
                    itemColor = Color.Goldenrod;
                    break;
            }
            return itemColor;
        }
        private void UpdateControls()
        {
            // The title and the date box always get the same localized long date string.
            lblTitle.Text = textDate.Text = Globalization.Lang.GetLongDateString(m_ActivityLogSettings.date);
        }

        private void OnClick_FilterSettings(object sender, EventArgs e)
        {
            m_ActivityLogSettings.viewErrors = checkErrors.Checked;
            m_ActivityLogSettings.viewRunTimes = checkRunTimes.Checked;
            m_ActivityLogSettings.viewMisc = checkMisc.Checked;

            // The list is rebuilt before saving, so the new filter shows even if saving is slow.
            UpdateActivity();
            SaveLogSettings();
        }
        private void OnClick_Refresh(object sender, EventArgs e)
        {
            // Fetches again with the unchanged filter; nothing is saved because nothing changed.
            UpdateActivity();
        }
        private void OnClick_NextDay(object sender, EventArgs e)
        {
            TimeSpan oneDay = new TimeSpan(1, 0, 0, 0);
            // Adding a whole day keeps the time of day, so only the date moves.
            m_ActivityLogSettings.date = m_ActivityLogSettings.date.Add(oneDay);
            UpdateActivity();
            UpdateControls();
            SaveLogSettings();
        }
        private void OnClick_PreviousDay(object sender, EventArgs e)
        {
            TimeSpan oneDay = new TimeSpan(1, 0, 0, 0);
            m_ActivityLogSettings.date = m_ActivityLogSettings.date.Subtract(oneDay);
            UpdateActivity();
            UpdateControls();
            SaveLogSettings();
        }
        private void OnClick_Today(object sender, EventArgs e)
        {
            // Now carries the current time of day, which later day steps keep.
            m_ActivityLogSettings.date = DateTime.Now;
            UpdateActivity();
            UpdateControls();
            SaveLogSettings();
        }
        private void OnClick_Column(object sender, ColumnClickEventArgs e)
        {
            // The time column sorts by time, the description column by message; a second touch on
            // the same column turns the order round.
            ACT_SORT_BY sortBy = (e.Column == 0) ? ACT_SORT_BY.TIME : ACT_SORT_BY.MESSAGE;
            // Example: sorted by time ascending, clicking Description switches to message sort,
            // still ascending; clicking Description again makes it descending.
            if (sortBy == m_ActivityLogSettings.sortBy)
            {
                m_ActivityLogSettings.ascending = (m_ActivityLogSettings.ascending == ACT_SORT_ORDER.ASCENDING) ? ACT_SORT_ORDER.DESCENDING : ACT_SORT_ORDER.ASCENDING;
            }
            m_ActivityLogSettings.sortBy = sortBy;
            UpdateActivity();
            SaveLogSettings();
        }

        object m_LastFocusControl;
        private void GotFocus_Date(object sender, EventArgs e)
        {
            // While the dialog is open, a repeated GotFocus from the same box is ignored, so only
            // one dialog opens.
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Moving focus off the text box keeps it from being typed into; the date is only
                // chosen through the dialog.
                btnNextDay.Focus();

                DateTimeSelector newDialog = new DateTimeSelector(m_ActivityLogSettings.date, true, m_JalreRo);
                newDialog.Title = Globalization.Lang.GetString("ACTIVITY_DATE");
                if (newDialog.ShowDialog() == DialogResult.OK)
                {
                    m_ActivityLogSettings.date = newDialog.ChosenDateTime;
                    UpdateActivity();
                    UpdateControls();
                    SaveLogSettings();
                }
                // Disposed on every outcome; a cancel leaves the date, list and saved settings as
                // they were.
                newDialog.Dispose();
                // Clearing the guard lets the next focus on the date box open the dialog again.
                m_LastFocusControl = null;
            }
        }
    }
}
