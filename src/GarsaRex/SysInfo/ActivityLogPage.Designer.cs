namespace GarsaRex.SysInfo
{
    partial class ActivityLogPage : TabControlExtremePage 
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listActivity = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblActivityDate = new System.Windows.Forms.Label();
            this.textDate = new System.Windows.Forms.TextBox();
            this.btnPrevDay = new System.Windows.Forms.Button();
            this.btnNextDay = new System.Windows.Forms.Button();
            this.btnToday = new System.Windows.Forms.Button();
            this.lblActivityFilter = new System.Windows.Forms.Label();
            this.checkRunTimes = new System.Windows.Forms.CheckBox();
            this.checkErrors = new System.Windows.Forms.CheckBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.checkMisc = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // listActivity
            // 
            this.listActivity.Columns.Add(this.colTime);
            this.listActivity.Columns.Add(this.colDescription);
            this.listActivity.Location = new System.Drawing.Point(3, 29);
            this.listActivity.Name = "listActivity";
            this.listActivity.Size = new System.Drawing.Size(482, 298);
            this.listActivity.TabIndex = 0;
            this.listActivity.View = System.Windows.Forms.View.Details;
            this.listActivity.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnClick_Column);
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 60;
            // 
            // colDescription
            // 
            this.colDescription.Text = "Description";
            this.colDescription.Width = 400;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitle.Location = new System.Drawing.Point(3, 2);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(482, 24);
            this.lblTitle.Text = "Wednesday, November 22, 2007";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblActivityDate
            // 
            this.lblActivityDate.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblActivityDate.Location = new System.Drawing.Point(3, 3);
            this.lblActivityDate.Name = "lblActivityDate";
            this.lblActivityDate.Size = new System.Drawing.Size(199, 20);
            this.lblActivityDate.Text = "View Activity From";
            // 
            // textDate
            // 
            this.textDate.Location = new System.Drawing.Point(6, 29);
            this.textDate.Name = "textDate";
            this.textDate.Size = new System.Drawing.Size(196, 23);
            this.textDate.TabIndex = 7;
            this.textDate.Text = "Wednesday, December 25, 2007";
            this.textDate.GotFocus += new System.EventHandler(this.GotFocus_Date);
            // 
            // btnPrevDay
            // 
            this.btnPrevDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPrevDay.Location = new System.Drawing.Point(6, 61);
            this.btnPrevDay.Name = "btnPrevDay";
            this.btnPrevDay.Size = new System.Drawing.Size(85, 40);
            this.btnPrevDay.TabIndex = 8;
            this.btnPrevDay.Text = "Prev Day";
            this.btnPrevDay.Click += new System.EventHandler(this.OnClick_PreviousDay);
            // 
            // btnNextDay
            // 
            this.btnNextDay.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnNextDay.Location = new System.Drawing.Point(117, 61);
            this.btnNextDay.Name = "btnNextDay";
            this.btnNextDay.Size = new System.Drawing.Size(85, 40);
            this.btnNextDay.TabIndex = 9;
            this.btnNextDay.Text = "Next Day";
            this.btnNextDay.Click += new System.EventHandler(this.OnClick_NextDay);
            // 
            // btnToday
            // 
            this.btnToday.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnToday.Location = new System.Drawing.Point(62, 112);
            this.btnToday.Name = "btnToday";
            this.btnToday.Size = new System.Drawing.Size(85, 40);
            this.btnToday.TabIndex = 10;
            this.btnToday.Text = "Today";
            this.btnToday.Click += new System.EventHandler(this.OnClick_Today);
            // 
            // lblActivityFilter
            // 
            this.lblActivityFilter.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblActivityFilter.Location = new System.Drawing.Point(3, 3);
            this.lblActivityFilter.Name = "lblActivityFilter";
            this.lblActivityFilter.Size = new System.Drawing.Size(199, 20);
            this.lblActivityFilter.Text = "Filter Activity By";
            // 
            // checkRunTimes
            // 
            this.checkRunTimes.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkRunTimes.Location = new System.Drawing.Point(18, 29);
            this.checkRunTimes.Name = "checkRunTimes";
            this.checkRunTimes.Size = new System.Drawing.Size(184, 20);
            this.checkRunTimes.TabIndex = 14;
            this.checkRunTimes.Text = "Run / Stop Times";
            this.checkRunTimes.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // checkErrors
            // 
            this.checkErrors.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkErrors.Location = new System.Drawing.Point(18, 55);
            this.checkErrors.Name = "checkErrors";
            this.checkErrors.Size = new System.Drawing.Size(184, 20);
            this.checkErrors.TabIndex = 15;
            this.checkErrors.Text = "Errors / Warnings";
            this.checkErrors.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRefresh.Location = new System.Drawing.Point(62, 111);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(85, 40);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.OnClick_Refresh);
            // 
            // checkMisc
            // 
            this.checkMisc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkMisc.Location = new System.Drawing.Point(18, 81);
            this.checkMisc.Name = "checkMisc";
            this.checkMisc.Size = new System.Drawing.Size(184, 20);
            this.checkMisc.TabIndex = 20;
            this.checkMisc.Text = "Miscellaneous";
            this.checkMisc.Click += new System.EventHandler(this.OnClick_FilterSettings);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.lblActivityDate);
            this.panel1.Controls.Add(this.textDate);
            this.panel1.Controls.Add(this.btnPrevDay);
            this.panel1.Controls.Add(this.btnNextDay);
            this.panel1.Controls.Add(this.btnToday);
            this.panel1.Location = new System.Drawing.Point(494, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(208, 162);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.SteelBlue;
            this.panel2.Controls.Add(this.lblActivityFilter);
            this.panel2.Controls.Add(this.checkRunTimes);
            this.panel2.Controls.Add(this.checkMisc);
            this.panel2.Controls.Add(this.checkErrors);
            this.panel2.Controls.Add(this.btnRefresh);
            this.panel2.Location = new System.Drawing.Point(494, 171);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(208, 164);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.lblTitle);
            this.panel3.Controls.Add(this.listActivity);
            this.panel3.Location = new System.Drawing.Point(2, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(488, 332);
            // 
            // ActivityLogPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ActivityLogPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listActivity;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDescription;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblActivityDate;
        private System.Windows.Forms.TextBox textDate;
        private System.Windows.Forms.Button btnPrevDay;
        private System.Windows.Forms.Button btnNextDay;
        private System.Windows.Forms.Button btnToday;
        private System.Windows.Forms.Label lblActivityFilter;
        private System.Windows.Forms.CheckBox checkRunTimes;
        private System.Windows.Forms.CheckBox checkErrors;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.CheckBox checkMisc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
    }
}
