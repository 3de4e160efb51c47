/*
 * Lists four control modules and four thermal alarm boards as rows of one list, taking board
 * presence and version words from the T-Bus interface and each module's output bits from the
 * m_JalreRo config. OnSetActive starts a one-second timer and fills the list at once. Each tick
 * rebuilds it while the page is visible, and OnKillActive stops the timer. Every refresh clears
 * and re-adds all eight rows, so nothing carries over from one update to the next.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
    /// <summary>
    /// The boards found on the T-Bus: control modules 1-4 and thermal alarms 1-4, with their
    /// firmware versions and, for control modules, the state of their digital outputs.
    /// </summary>
    public class ControlModulePage : TabControlExtremePage
    {
        /// <summary>
        /// Read on every refresh for the presence flags and version words of both kinds of board.
        /// </summary>
        private CMInterface m_TBus;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listModules;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colStatus;
        private System.Windows.Forms.ColumnHeader colVersion;
        private System.Windows.Forms.ColumnHeader colOutputs;
        private System.Windows.Forms.Timer tmrUpdate;

        public ControlModulePage(JalreRo.Config ram, CMInterface tbus) : base(ram)
        {
            m_TBus = tbus;
            InitializeComponent();
            InternationalificationizeText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listModules = new System.Windows.Forms.ListView();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colStatus = new System.Windows.Forms.ColumnHeader();
            this.colVersion = new System.Windows.Forms.ColumnHeader();
            this.colOutputs = new System.Windows.Forms.ColumnHeader();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listModules
            // 
            this.listModules.Columns.Add(this.colDevice);
            this.listModules.Columns.Add(this.colStatus);
            this.listModules.Columns.Add(this.colVersion);
            this.listModules.Columns.Add(this.colOutputs);
            this.listModules.FullRowSelect = true;
            this.listModules.Location = new System.Drawing.Point(3, 3);
            this.listModules.Name = "listModules";
            this.listModules.Size = new System.Drawing.Size(699, 332);
            this.listModules.TabIndex = 0;
            this.listModules.TabStop = false;
            this.listModules.View = System.Windows.Forms.View.Details;
            // 
            // colDevice
            // 
            this.colDevice.Text = "Device";
            this.colDevice.Width = 200;
            // 
            // colStatus
            // 
            this.colStatus.Text = "Status";
            this.colStatus.Width = 120;
            // 
            // colVersion
            // 
            this.colVersion.Text = "Version";
            this.colVersion.Width = 120;
            // 
            // colOutputs
            // 
            this.colOutputs.Text = "Outputs";
            this.colOutputs.Width = 230;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // ControlModulePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.listModules);
            this.Name = "ControlModulePage";
            this.Size = new System.Drawing.Size(705, 338);
            this.ResumeLayout(false);
        }

        protected override void InternationalificationizeText()
        {
            base.InternationalificationizeText();
            colDevice.Text = Lang.GetString("DEVICE");
            colVersion.Text = Lang.GetString("MODULE_VERSION");
            colOutputs.Text = Lang.GetString("DIGITAL_OUTPUT");
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            tmrUpdate.Enabled = true;
            UpdateScreen();
        }

        public override void OnKillActive()
        {
            tmrUpdate.Enabled = false;
            base.OnKillActive();
        }

        private void UpdateScreen()
        {
            // BeginUpdate holds off repainting until EndUpdate, so the clear-and-rebuild is drawn
            // once.
            listModules.BeginUpdate();
            listModules.Items.Clear();
            for (int cm = 0; cm < 4; cm++)
            {
                ListViewItem lvi = new ListViewItem(Lang.GetString(string.Format("CONTROL_MOD{0:D}", cm)));
                lvi.SubItems.Add(Lang.GetString(m_TBus.m_bCM[cm] ? "ON" : "OFF"));
                // Rows for absent boards get only the status cell, so their Version and Outputs
                // cells stay blank.
                if (m_TBus.m_bCM[cm])
                {
                    // The version word holds major, minor and build in its three low bytes.
                    uint ver = (uint)m_TBus.m_nCMVersion[cm];
                    // For example, a version word of 0x00010203 shows as 1.2.3; anything above the
                    // low three bytes is masked off.
                    lvi.SubItems.Add(string.Format("{0:D}.{1:D}.{2:D}", (ver >> 16) & 0xff, (ver >> 8) & 0xff, ver & 0xff));
                    // One character per output, output 1 first.
                    char[] outputs = new char[24];
                    for (int i = 0; i < outputs.Length; i++)
                    {
                        // Bit i of the module's output word becomes character i, so a word of 5
                        // gives "101" followed by 21 zeros; bits above 23 are not shown.
                        outputs[i] = ((m_JalreRo.m_DigOutputStatus[cm] >> i) & 0x01) != 0 ? '1' : '0';
                    }
                    lvi.SubItems.Add(new string(outputs));
                }
                listModules.Items.Add(lvi);
            }
            for (int ta = 0; ta < 4; ta++)
            {
                ListViewItem lvi = new ListViewItem(string.Format("{0:S} {1:D}", Lang.GetString("THERM_ALARM"), ta + 1));
                lvi.SubItems.Add(Lang.GetString(m_TBus.m_bTA[ta] ? "ON" : "OFF"));
                if (m_TBus.m_bTA[ta])
                {
                    // The high byte gives the number before the dot and the low byte two padded
                    // digits after it, so 0x0105 shows as 1.05.
                    lvi.SubItems.Add(string.Format("{0:D}.{1:D2}", (m_TBus.m_TAVersion[ta] >> 8) & 0xff, m_TBus.m_TAVersion[ta] & 0xff));
                }
                listModules.Items.Add(lvi);
            }
            listModules.EndUpdate();
        }

        private void OnTimer_Update(object sender, EventArgs e)
        {
            // Skips rebuilding the list while the page is not shown.
            if (Visible)
            {
                UpdateScreen();
            }
        }
    }
}
