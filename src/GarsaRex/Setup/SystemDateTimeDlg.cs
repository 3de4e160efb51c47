/*
 * A dialog for setting the device clock: the user picks a date on the calendar and enters hours,
 * minutes and seconds in three boxes. A one-second timer keeps those boxes showing the live clock.
 * While a box is being edited, the timer leaves that box alone. Once any edit is accepted, the
 * timer stops refreshing all three boxes. On load the form moves its time column beside the
 * calendar, sizes and centres itself over the main form, fills the boxes and selects today. OK
 * stops the timer and writes the chosen date and time through SetLocalTime; Cancel only stops the
 * timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GarsaRex.Controls;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	public class SystemDateTimeDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCurrentTime;
		private System.Windows.Forms.Label lblColon2;
		private System.Windows.Forms.Label lblColon1;
		private System.Windows.Forms.TextBox textSeconds;
		private System.Windows.Forms.TextBox textMinutes;
		private System.Windows.Forms.TextBox textHours;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrUpdate;

        /// <summary>
        /// Holds the box whose input is open, so a repeated GotFocus from that same box is ignored
        /// until the input returns and this is cleared.
        /// </summary>
        private object m_LastFocusControl = null;
        /// <summary>
        /// Once true, UpdateTime stops overwriting the boxes, so the typed time survives until OK.
        /// </summary>
        private bool m_bChangedTime = false;
        /// <summary>
        /// These per-box flags keep the timer from refreshing only the box currently under input.
        /// </summary>
        private bool m_bEditingHours = false;
        private bool m_bEditingMinutes = false;
        private bool m_bEditingSeconds = false;

        private JalreRo.Config m_JalreRo;

		private System.ComponentModel.IContainer components;
        private GarsaRex.Controls.MZCalendar calendarDate;

        public SystemDateTimeDlg(JalreRo.Config ram)
		{
			InitializeComponent();

            calendarDate.ShowToday = false;
            calendarDate.ShowTodayCircle = false;

            m_JalreRo = ram;
		}

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblCurrentTime = new System.Windows.Forms.Label();
            this.lblColon2 = new System.Windows.Forms.Label();
            this.lblColon1 = new System.Windows.Forms.Label();
            this.textSeconds = new System.Windows.Forms.TextBox();
            this.textMinutes = new System.Windows.Forms.TextBox();
            this.textHours = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer();
            this.calendarDate = new GarsaRex.Controls.MZCalendar();
            this.SuspendLayout();
            // 
            // lblCurrentTime
            // 
            this.lblCurrentTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentTime.Location = new System.Drawing.Point(305, 9);
            this.lblCurrentTime.Name = "lblCurrentTime";
            this.lblCurrentTime.Size = new System.Drawing.Size(100, 20);
            this.lblCurrentTime.Text = "Current Time";
            // 
            // lblColon2
            // 
            this.lblColon2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon2.Location = new System.Drawing.Point(373, 33);
            this.lblColon2.Name = "lblColon2";
            this.lblColon2.Size = new System.Drawing.Size(16, 20);
            this.lblColon2.Text = ":";
            this.lblColon2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblColon1
            // 
            this.lblColon1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblColon1.Location = new System.Drawing.Point(331, 33);
            this.lblColon1.Name = "lblColon1";
            this.lblColon1.Size = new System.Drawing.Size(16, 20);
            this.lblColon1.Text = ":";
            this.lblColon1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textSeconds
            // 
            this.textSeconds.Location = new System.Drawing.Point(389, 32);
            this.textSeconds.Name = "textSeconds";
            this.textSeconds.Size = new System.Drawing.Size(26, 23);
            this.textSeconds.TabIndex = 7;
            this.textSeconds.TabStop = false;
            this.textSeconds.GotFocus += new System.EventHandler(this.GotFocus_Seconds);
            // 
            // textMinutes
            // 
            this.textMinutes.Location = new System.Drawing.Point(347, 32);
            this.textMinutes.Name = "textMinutes";
            this.textMinutes.Size = new System.Drawing.Size(26, 23);
            this.textMinutes.TabIndex = 6;
            this.textMinutes.TabStop = false;
            this.textMinutes.GotFocus += new System.EventHandler(this.GotFocus_Minutes);
            // 
            // textHours
            // 
            this.textHours.Location = new System.Drawing.Point(305, 32);
            this.textHours.Name = "textHours";
            this.textHours.Size = new System.Drawing.Size(26, 23);
            this.textHours.TabIndex = 5;
            this.textHours.TabStop = false;
            this.textHours.GotFocus += new System.EventHandler(this.GotFocus_Hours);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(305, 97);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(110, 32);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 32);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Enabled = true;
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // calendarDate
            // 
            this.calendarDate.Location = new System.Drawing.Point(9, 9);
            this.calendarDate.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.calendarDate.MaxSelectionCount = 1;
            this.calendarDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.calendarDate.Name = "calendarDate";
            this.calendarDate.SelectionEnd = new System.DateTime(2007, 7, 19, 0, 0, 0, 0);
            this.calendarDate.SelectionStart = new System.DateTime(2007, 7, 19, 0, 0, 0, 0);
            this.calendarDate.Size = new System.Drawing.Size(253, 250);
            this.calendarDate.TabIndex = 18;
            this.calendarDate.TodayDate = new System.DateTime(2007, 7, 19, 0, 0, 0, 0);
            // 
            // SystemDateTimeDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(428, 275);
            this.ControlBox = false;
            this.Controls.Add(this.calendarDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblColon2);
            this.Controls.Add(this.lblColon1);
            this.Controls.Add(this.textSeconds);
            this.Controls.Add(this.textMinutes);
            this.Controls.Add(this.textHours);
            this.Controls.Add(this.lblCurrentTime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemDateTimeDlg";
            this.Text = "System Date / Time";
            this.Load += new System.EventHandler(this.SystemDateTimeDlg_Load);
            this.ResumeLayout(false);
        }

        private void InitLayout()
        {
            const int LEFT_OFFSET = 10;
            const int RIGHT_OFFSET = 10;
            const int TOP_OFFSET = 10;
            const int BOTTOM_OFFSET = 10;

            int nRelocate;
            Size szForm;
            Rectangle rcFormBounds;
            Rectangle rcMainBounds;
            Rectangle rcCalendarBounds = calendarDate.Bounds;
            
            // With designer sizes, the calendar's right edge is 9+253=262 and the hours box's left
            // is 305, so 262+10-305 gives -33 and the whole right-hand column shifts 33 pixels
            // left.
            nRelocate = ((rcCalendarBounds.Right + LEFT_OFFSET) - textHours.Bounds.Left);

            lblCurrentTime.Left += nRelocate;
            lblColon1.Left += nRelocate;
            lblColon2.Left += nRelocate;
            textHours.Left += nRelocate;
            textMinutes.Left += nRelocate;
            textSeconds.Left += nRelocate;
            btnCancel.Left += nRelocate;
            btnOK.Left += nRelocate;

            // The width ends 10 pixels past the seconds box and the height ends 10 pixels below
            // the calendar.
            szForm = new Size(textSeconds.Bounds.Right + RIGHT_OFFSET, calendarDate.Bounds.Bottom + BOTTOM_OFFSET);

            ClientSize = szForm;

            rcMainBounds = Program.GetMainForm().RectangleToScreen(Program.GetMainForm().ClientRectangle);
            rcFormBounds = Program.GetMainForm().RectangleToScreen(this.ClientRectangle);

            // Only the widths and heights of the two rectangles matter here; for example, a
            // 640-wide main area and a 392-wide dialog put Left 124 pixels in from the main area's
            // left edge.
            this.Left = rcMainBounds.Left + (rcMainBounds.Width - rcFormBounds.Width) / 2;
            this.Top = rcMainBounds.Top + (rcMainBounds.Height - rcFormBounds.Height) / 2;
        }

		private void GotFocus_Seconds(object sender, System.EventArgs e)
		{
			TextBox text = (TextBox)sender;

            if(text.ReadOnly)
            {
                return;
            }

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                // Takes focus off the box, so that tapping it again raises GotFocus again.
                text.Parent.Focus();

                m_bEditingSeconds = true;

                // The bounds passed are 0 and 59; a true result freezes the timer refresh of all
                // three boxes.
                if(Input.GetNumericInput(0f, 59f, 0, (Control)sender, m_JalreRo))
                {
                    m_bChangedTime = true;
                }

                m_bEditingSeconds = false;
                m_LastFocusControl = null;
            }
		}

        private void GotFocus_Minutes(object sender, System.EventArgs e)
		{
			TextBox text = (TextBox)sender;

            if(text.ReadOnly)
            {
                return;
            }

			if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                text.Parent.Focus();
                
                m_bEditingMinutes = true;

                // Same flow as the seconds box, also bounded 0 to 59.
                if(Input.GetNumericInput(0f, 59f, 0, (Control)sender, m_JalreRo))
                {                
                    m_bChangedTime = true;
                }

                m_bEditingMinutes = false;
                m_LastFocusControl = null;
            }
		}

        private void GotFocus_Hours(object sender, System.EventArgs e)
		{
			TextBox text = (TextBox)sender;

            if(text.ReadOnly)
            {
                return;
            }

            if(m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                text.Parent.Focus();

                m_bEditingHours = true;

                // Hours are bounded 0 to 23.
                if(Input.GetNumericInput(0f, 23f, 0, (Control)sender, m_JalreRo))
                {
                    m_bChangedTime = true;
                }

                m_bEditingHours = false;
                m_LastFocusControl = null;
            }
		}

		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			UpdateTime();
		}

		private void UpdateTime()
		{
			if(m_bChangedTime == true)
				return;
			
			if(m_bEditingHours == false)
                textHours.Text	 = DateTime.Now.Hour.ToString("00");
            
            if(m_bEditingMinutes == false)
                textMinutes.Text = DateTime.Now.Minute.ToString("00");
            
            if(m_bEditingSeconds == false)
                textSeconds.Text = DateTime.Now.Second.ToString("00");
		}

        private void OnClick_OK(object sender, System.EventArgs e)
		{
            // Stopping the timer keeps it from rewriting the boxes while they are read.
            tmrUpdate.Enabled = false;

			SYSTEMTIME SystemTime;

			// Starting from the current local time leaves valid values in any SYSTEMTIME fields
			// this method does not set.
			GlobalMethods.GetLocalTime(out SystemTime);

			// The set runs ten times in a row with no exit after success; each exception is logged
			// and the loop moves on to the next pass.
			for(int i=0; i<10; i++)
			{
				try
				{
                    SystemTime.wYear	= (ushort)calendarDate.SelectionStart.Year;
                    SystemTime.wMonth	= (ushort)calendarDate.SelectionStart.Month;
                    SystemTime.wDay		= (ushort)calendarDate.SelectionStart.Day;
					// Empty or non-numeric text makes Parse throw, and the catch below logs it.
					SystemTime.wHour	= UInt16.Parse(textHours.Text);
					SystemTime.wMinute	= UInt16.Parse(textMinutes.Text);
					SystemTime.wSecond	= UInt16.Parse(textSeconds.Text);
					SystemTime.wMilliseconds = (ushort)0;

					GlobalMethods.SetLocalTime(ref SystemTime);
				}
                catch(Exception ex)
                {
                    GlobalMethods.LogException(ex);
                }
            }		
        }
		
        private void btnCancel_Click(object sender, System.EventArgs e)
		{
            tmrUpdate.Enabled = false;
		}
		
		private void SystemDateTimeDlg_Load(object sender, System.EventArgs e)
		{
            InitLayout();
			UpdateTime();

            // Replaces the fixed selection from the designer with today's date.
            calendarDate.SelectionStart = DateTime.Now;
		}
	}
}
