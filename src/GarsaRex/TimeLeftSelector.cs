/*
 * Provides a small dialog for editing a time span as hours, minutes and seconds in three two-digit
 * boxes. Touching a box opens the shared numeric entry panel through Input.GetNumericInput,
 * limited to 0–99 for hours and 0–59 for minutes and seconds, with no decimals. On OK the box text
 * is parsed into the matching field and rewritten in two-digit form. The caller builds the dialog
 * with starting values and the config object passed on to the panel, shows it, and reads Hours,
 * Minutes and Seconds afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GarsaRex.UserInput;

namespace GarsaRex
{
    /// <summary>
    /// Summary description for TimeLeftSelector.
    /// </summary>
    public class TimeLeftSelector : GarsaRex.CenteredForm
    {
        private System.Windows.Forms.TextBox textHours;
        private System.Windows.Forms.TextBox textMinutes;
        private System.Windows.Forms.TextBox textSeconds;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        JalreRo.Config m_JalreRo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// The box whose panel is currently open; another GotFocus from that same box while this is
        /// set is ignored, so focus bouncing back cannot open a second panel.
        /// </summary>
        private object m_LastFocusControl;

        /// <summary>
        /// Each field is updated as soon as its panel returns OK, even if this dialog is later
        /// cancelled, so callers should check the dialog result before using the properties.
        /// </summary>
        private int m_iHours;
        private int m_iMinutes;
        private int m_iSeconds;

        public int Hours
        {
            get { return m_iHours; }
        }

        public int Minutes
        {
            get { return m_iMinutes; }
        }

        public int Seconds
        {
            get { return m_iSeconds; }
        }

        public TimeLeftSelector(int hours,int minutes,int seconds,JalreRo.Config ram)
        {
            InitializeComponent();
            m_JalreRo = ram;
            m_iHours = hours;
            m_iMinutes = minutes;
            m_iSeconds = seconds;
            // "00" pads to two digits, e.g. 5 becomes "05".
            textHours.Text = m_iHours.ToString("00");
            textMinutes.Text = m_iMinutes.ToString("00");
            textSeconds.Text = m_iSeconds.ToString("00");
        }

        private void GotFocus_Hours(Object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                // Focus leaves the box before the panel opens, so a later touch on the same box
                // raises GotFocus again.
                btnOK.Focus();
                Int32 oldVal = m_iHours;
                if (Input.GetNumericInput(0, 99, 0, (Control)sender, m_JalreRo))
                {
                    // The panel edits the box's text directly; if that text fails to parse, the
                    // previous value is kept and the box is rewritten from it.
                    try
                    {
                        m_iHours = Int32.Parse(((Control)sender).Text);
                    }
                    catch
                    {
                        m_iHours = oldVal;
                    }
                    ((Control)sender).Text = m_iHours.ToString("00");
                }
                // Cleared so the next touch on this box opens the panel again.
                m_LastFocusControl = null;
            }
        }
        private void GotFocus_Minutes(Object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                Int32 oldVal = m_iMinutes;
                // Same flow as the hours box, with the range capped at 59.
                if (Input.GetNumericInput(0, 59, 0, (Control)sender, m_JalreRo))
                {
                    try
                    {
                        m_iMinutes = Int32.Parse(((Control)sender).Text);
                    }
                    catch
                    {
                        m_iMinutes = oldVal;
                    }
            
                    ((Control)sender).Text = m_iMinutes.ToString("00");
                }
                m_LastFocusControl = null;
            }
        }

        private void GotFocus_Seconds(Object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                btnOK.Focus();
                Int32 oldVal = m_iSeconds;
                // Same flow again, 0 to 59 with no decimals.
                if (Input.GetNumericInput(0, 59, 0, (Control)sender, m_JalreRo))
                {
                    try
                    {
                        m_iSeconds = Int32.Parse(((Control)sender).Text);
                    }
                    catch
                    {
                        m_iSeconds = oldVal;
                    }
                
                    ((Control)sender).Text = m_iSeconds.ToString("00");
                }
                m_LastFocusControl = null;
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textHours = new System.Windows.Forms.TextBox();
            this.textMinutes = new System.Windows.Forms.TextBox();
            this.textSeconds = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textHours
            // 
            this.textHours.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textHours.Location = new System.Drawing.Point(29, 24);
            this.textHours.Name = "textHours";
            this.textHours.Size = new System.Drawing.Size(41, 29);
            this.textHours.TabIndex = 0;
            this.textHours.TabStop = false;
            this.textHours.GotFocus += new EventHandler(GotFocus_Hours);
            // 
            // textMinutes
            // 
            this.textMinutes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textMinutes.Location = new System.Drawing.Point(76, 24);
            this.textMinutes.Name = "textMinutes";
            this.textMinutes.Size = new System.Drawing.Size(41, 29);
            this.textMinutes.TabIndex = 1;
            this.textMinutes.TabStop = false;
            this.textMinutes.GotFocus += new EventHandler(GotFocus_Minutes);
            // 
            // textSeconds
            // 
            this.textSeconds.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.textSeconds.Location = new System.Drawing.Point(123, 24);
            this.textSeconds.Name = "textSeconds";
            this.textSeconds.Size = new System.Drawing.Size(41, 29);
            this.textSeconds.TabIndex = 2;
            this.textSeconds.TabStop = false;
            this.textSeconds.GotFocus += new EventHandler(GotFocus_Seconds);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(64, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 20);
            this.label1.Text = ":";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(111, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 20);
            this.label2.Text = ":";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(203, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 32);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(203, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 32);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // TimeLeftSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(304, 83);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.textSeconds);
            this.Controls.Add(this.textMinutes);
            this.Controls.Add(this.textHours);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeLeftSelector";
            this.Text = "Edit Time Left";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
