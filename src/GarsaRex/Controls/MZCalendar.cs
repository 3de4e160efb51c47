/*
 * Wraps a MonthCalendar with two label overlays, one for the month title and one for the day
 * names. The public properties pass straight through to the inner calendar. When the selected date
 * changes, the month label is rewritten through Lang and the day label is repainted, then
 * DateChanged is raised again for this control's own listeners. On resize the labels are placed
 * over the calendar on Windows CE and hidden elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex.Controls {
    public partial class MZCalendar:UserControl {


        public MZCalendar() {
            InitializeComponent();
        }

        public event DateRangeEventHandler DateChanged;

        public DateTime SelectionStart {
            get{
                return monthCalendar.SelectionStart;
            }
            set {
                monthCalendar.SelectionStart = value;
                
            }
        }
        public DateTime SelectionEnd {
            get{
                return monthCalendar.SelectionEnd;
            }
            set {
                monthCalendar.SelectionEnd = value;
                
            }
        }
        public DateTime MaxDate {
            get{
                return monthCalendar.MaxDate;
            }
            set {
                monthCalendar.MaxDate = value;
                
            }
        }
        public DateTime MinDate {
            get{
                return monthCalendar.MinDate;
            }
            set {
                monthCalendar.MinDate = value;
                
            }
        }
        public int MaxSelectionCount {
            get{
                return monthCalendar.MaxSelectionCount;
            }
            set {
                monthCalendar.MaxSelectionCount = value;
                
            }
        }
        public bool ShowToday {
            get{
                return monthCalendar.ShowToday;
            }
            set {
                monthCalendar.ShowToday = value;
                
            }
        }
        public bool ShowTodayCircle {
            get{
                return monthCalendar.ShowTodayCircle;
            }
            set {
                monthCalendar.ShowTodayCircle = value;
                
            }
        }
        public DateTime TodayDate {
            get{
                return monthCalendar.TodayDate;
            }
            set {
                monthCalendar.TodayDate = value;
                
            }
        }


        protected override void OnResize(EventArgs e) {
            // Example with the 283 px calendar: the month label starts 28 px in ((int)28.3) and is
            // 283 − 56 = 227 px wide ((int)56.6 = 56), leaving about a 10% gap on each side.
            if (GlobalMethods.IsWinCE()) {
                this.monthCalendar.Left = (this.Width - monthCalendar.Width) / 2;
                this.monthCalendar.Top = (this.Height - monthCalendar.Height) / 2;

                
                lblMonth.Top = monthCalendar.Top + 8;
                lblMonth.Left = monthCalendar.Left + (int)(monthCalendar.Width * 0.1F);
                lblMonth.Width = monthCalendar.Width-(int)(monthCalendar.Width * 0.2F);

                lblDays.Top = monthCalendar.Top + 45;
                lblDays.Left = monthCalendar.Left + 1;
                lblDays.Width = monthCalendar.Width-2;
            }
            else {
                // Off Windows CE the overlays are hidden, so the inner calendar shows its own
                // header and only its font changes.
                lblDays.Visible = false;
                lblMonth.Visible = false;
                this.monthCalendar.Font = new Font("Tahoma", 13);
            }

            base.OnResize(e);
        }
        private void OnMonthMouseDown(object sender, MouseEventArgs e) {
            
        }
        private void OnDateChanged(object sender, DateRangeEventArgs e) {
            UpdateLang();

            if (DateChanged != null) {
                // The sender passed on is the inner MonthCalendar, not this control.
                DateChanged(sender, e);
            }

        }
        /// <summary>
        /// The labels change only here, so until the first date change the month label keeps its
        /// InitComponent text.
        /// </summary>
        private void UpdateLang() {
            DateTime d = this.monthCalendar.SelectionStart;
            this.lblMonth.Text = Lang.GetMonthYearString(d);
            this.lblMonth.Invalidate();
            // Refresh repaints the day label at once, while Invalidate only queues the repaint of
            // the month label.
            this.lblDays.Refresh();
        }
    }
}
