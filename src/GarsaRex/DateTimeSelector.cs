/*
 * Modal dialog that edits a date and, unless date-only, an hour and minute, starting from the
 * value passed in. The hour and minute boxes open a numeric prompt when they get focus. OK
 * combines the calendar's selected day with the boxes' values into ChosenDateTime. Cancel leaves
 * the value passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Programming;
using GarsaRex.Programming.ProgramWizard;
using GarsaRex.UserInput;
using GarsaRex.Controls;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for DateTimeSelector.
	/// </summary>
	public class DateTimeSelector : CenteredForm
	{		
        #region Constructors

        public DateTimeSelector(DateTime dt, bool bDateOnly, JalreRo.Config ram)
		{
			InitializeComponent();

			m_DateTime = dt;
            m_bDateOnly = bDateOnly;
            m_JalreRo = ram;

			textHour.Text = m_DateTime.Hour.ToString("00");
			textMinute.Text = m_DateTime.Minute.ToString("00");

			calendarDate.TodayDate = DateTime.Now;
			calendarDate.SelectionStart = m_DateTime.Date;

            // Date-only mode hides the time row and moves the buttons up into its place, then
            // shrinks the client height to end 10 pixels below the buttons.
            if (m_bDateOnly)
            {
                labelTime.Hide();
                labelColon.Hide();
                textHour.Hide();
                textMinute.Hide();

                btnOK.Top = textHour.Top;
                btnCancel.Top = textHour.Top;

                Size size = this.ClientSize;
                size.Height = btnOK.Top + btnOK.Height + 10;
                this.ClientSize = size;
            } // if
		}

		#endregion

		#region Events

		private void GotFocus_Hour(object sender, System.EventArgs e)
		{
			// m_LastFocusControl is set while the prompt is open, so a repeated GotFocus from the
			// same box during that time does nothing. It is cleared afterwards so the next focus
			// opens the prompt again.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				this.btnOK.Focus();	//Added to remove focus from numeric keypad.

				string lastsetting = ((Control)sender).Text;

                // Hours are limited to 0–23. Accepted text is padded to two digits, and text that
                // fails to parse reverts to the previous value.
                if (Input.GetNumericInput(0.0f, 23.0f, 0,
					(Control)sender, m_JalreRo))
				{
					try 
					{
						int value = int.Parse(((Control)sender).Text);
						((Control)sender).Text = value.ToString("00");
					}
					catch 
					{
						((Control)sender).Text = lastsetting;
					}
				}  

				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Minute(object sender, System.EventArgs e)
		{
			if (m_LastFocusControl != sender)
			{				
				m_LastFocusControl = sender;

				this.btnOK.Focus();	//Added to remove focus from numeric keypad.

				string lastsetting = ((Control)sender).Text;

                // Handled the same way as the hour box, with a 0–59 range.
                if (Input.GetNumericInput(0.0f, 59.0f, 0,
					(Control)sender, m_JalreRo))
				{
					try 
					{
						int value = int.Parse(((Control)sender).Text);
						((Control)sender).Text = value.ToString("00");
					}
					catch 
					{
						((Control)sender).Text = lastsetting;
					}
				}

				m_LastFocusControl = null;
			}			
		}

		private void Click_OK(object sender, System.EventArgs e)
		{			
			int hour, minute;

			// Unparsable text falls back to 00:00. In date-only mode the hidden boxes still hold
			// the initial hour and minute, so that time of day is kept.
			try 
			{
				hour = int.Parse(textHour.Text);
				minute = int.Parse(textMinute.Text);									
			}
			catch
			{
				hour = 0; minute = 0;
			}

		    m_DateTime = calendarDate.SelectionStart;
	                 
		    DateTime tmpDateTime =
		        new DateTime(m_DateTime.Year, m_DateTime.Month, 
		        m_DateTime.Day, hour, minute, 0);

		    m_DateTime = tmpDateTime;
		}

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Implementation
		private object m_LastFocusControl;

        private JalreRo.Config m_JalreRo;

        private bool m_bDateOnly;

		private DateTime m_DateTime;
		/// <summary>
		/// Holds the constructor's value until OK is clicked.
		/// </summary>
		public DateTime ChosenDateTime
		{
			get { return m_DateTime; }
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelTime = new System.Windows.Forms.Label();
            this.textHour = new System.Windows.Forms.TextBox();
            this.textMinute = new System.Windows.Forms.TextBox();
            this.labelColon = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.calendarDate = new GarsaRex.Controls.MZCalendar();
            this.SuspendLayout();
            // 
            // labelTime
            // 
            this.labelTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelTime.Location = new System.Drawing.Point(46, 267);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(47, 20);
            this.labelTime.Text = "Time:";
            this.labelTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textHour
            // 
            this.textHour.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textHour.Location = new System.Drawing.Point(99, 262);
            this.textHour.Name = "textHour";
            this.textHour.Size = new System.Drawing.Size(42, 29);
            this.textHour.TabIndex = 2;
            this.textHour.TabStop = false;
            this.textHour.GotFocus += new System.EventHandler(this.GotFocus_Hour);
            // 
            // textMinute
            // 
            this.textMinute.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textMinute.Location = new System.Drawing.Point(163, 262);
            this.textMinute.Name = "textMinute";
            this.textMinute.Size = new System.Drawing.Size(42, 29);
            this.textMinute.TabIndex = 3;
            this.textMinute.TabStop = false;
            this.textMinute.GotFocus += new System.EventHandler(this.GotFocus_Minute);
            // 
            // labelColon
            // 
            this.labelColon.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelColon.Location = new System.Drawing.Point(147, 267);
            this.labelColon.Name = "labelColon";
            this.labelColon.Size = new System.Drawing.Size(10, 20);
            this.labelColon.Text = ":";
            this.labelColon.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(69, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 32);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.Click_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(163, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 32);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // calendarDate
            // 
            this.calendarDate.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.calendarDate.Location = new System.Drawing.Point(26, 3);
            this.calendarDate.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.calendarDate.MaxSelectionCount = 1;
            this.calendarDate.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.calendarDate.Name = "calendarDate";
            this.calendarDate.SelectionEnd = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.calendarDate.SelectionStart = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.calendarDate.ShowToday = false;
            this.calendarDate.ShowTodayCircle = true;
            this.calendarDate.Size = new System.Drawing.Size(253, 245);
            this.calendarDate.TabIndex = 9;
            this.calendarDate.TodayDate = new System.DateTime(2007, 7, 19, 0, 0, 0, 0);
            // 
            // DateTimeSelector
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(305, 342);
            this.ControlBox = false;
            this.Controls.Add(this.calendarDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labelColon);
            this.Controls.Add(this.textMinute);
            this.Controls.Add(this.textHour);
            this.Controls.Add(this.labelTime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DateTimeSelector";
            this.Text = "Select Date and Time";
            this.ResumeLayout(false);
        }
		#endregion	

		#region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.TextBox textHour;
        private System.Windows.Forms.TextBox textMinute;
        private System.Windows.Forms.Label labelColon;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private GarsaRex.Controls.MZCalendar calendarDate;

		#endregion
	}
}
