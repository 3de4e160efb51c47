namespace GarsaRex.Controls {
    partial class MZCalendar {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.lblDays = new GarsaRex.Controls.CalendarDaysLabel();
            this.lblMonth = new GarsaRex.Controls.CalendarLabel();
            this.SuspendLayout();
            // 
            // monthCalendar
            // 
            this.monthCalendar.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);

            this.monthCalendar.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.ShowToday = false;
            this.monthCalendar.Size = new System.Drawing.Size(283, 255);
            this.monthCalendar.TabIndex = 0;
            this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.OnDateChanged);
            // 
            // lblDays
            // 
            this.lblDays.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblDays.Location = new System.Drawing.Point(1, 51);
            this.lblDays.Name = "lblDays";
            this.lblDays.Size = new System.Drawing.Size(281, 24);
            this.lblDays.TabIndex = 2;
            this.lblDays.Text = "calendarDaysLabel1";

            // 
            // lblMonth
            // 
            this.lblMonth.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMonth.Location = new System.Drawing.Point(30, 9);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(222, 33);
            this.lblMonth.TabIndex = 1;
            this.lblMonth.Text = "November, 2008";
            this.lblMonth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMonthMouseDown);
            // 
            // MZCalendar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.lblDays);
            this.Controls.Add(this.lblMonth);
            this.Controls.Add(this.monthCalendar);
            this.Name = "MZCalendar";
            this.Size = new System.Drawing.Size(283, 233);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MonthCalendar monthCalendar;
        private GarsaRex.Controls.CalendarLabel lblMonth;
        private GarsaRex.Controls.CalendarDaysLabel lblDays;
    }
}
