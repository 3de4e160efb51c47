/*
 * Shows the name and current value of each monitor channel in use, read from analog-input entries
 * 12 to 27 of the m_JalreRo config. Activating the page starts a one-second timer and fills the
 * list, ticks rebuild it while the page is visible, and deactivating stops the timer. The list is
 * cleared and rebuilt on each refresh, so it follows channels being enabled or disabled.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
    /// <summary>
    /// Live values of the configured monitor channels (analog-input entries 12 and up)
    /// </summary>
    public class MonitorChannels : TabControlExtremePage
    {
        /// <summary>
        /// Monitor channels live in m_AIConfig[12] .. m_AIConfig[27].
        /// </summary>
        private const int NUM_MONITORS = 16;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listMonitors;
        private System.Windows.Forms.ColumnHeader colChannel;
        private System.Windows.Forms.ColumnHeader colValue;
        private System.Windows.Forms.Timer tmrUpdate;

        public MonitorChannels(JalreRo.Config ram) : base(ram)
        {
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
            this.listMonitors = new System.Windows.Forms.ListView();
            this.colChannel = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listMonitors
            // 
            this.listMonitors.Columns.Add(this.colChannel);
            this.listMonitors.Columns.Add(this.colValue);
            this.listMonitors.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.listMonitors.FullRowSelect = true;
            this.listMonitors.Location = new System.Drawing.Point(3, 3);
            this.listMonitors.Name = "listMonitors";
            this.listMonitors.Size = new System.Drawing.Size(699, 332);
            this.listMonitors.TabIndex = 0;
            this.listMonitors.TabStop = false;
            this.listMonitors.View = System.Windows.Forms.View.Details;
            // 
            // colChannel
            // 
            this.colChannel.Text = "Channel";
            this.colChannel.Width = 400;
            // 
            // colValue
            // 
            this.colValue.Text = "Value";
            this.colValue.Width = 270;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // MonitorChannels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.listMonitors);
            this.Name = "MonitorChannels";
            this.Size = new System.Drawing.Size(705, 338);
            this.ResumeLayout(false);
        }

        protected override void InternationalificationizeText()
        {
            base.InternationalificationizeText();
            colChannel.Text = Lang.GetString("MON_CHAN");
            colValue.Text = Lang.GetString("PROC_VAR");
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            // The timer starts before the first fill and then refreshes every 1000 ms.
            tmrUpdate.Enabled = true;
            UpdateScreen();
        }

        public override void OnKillActive()
        {
            tmrUpdate.Enabled = false;
            base.OnKillActive();
        }

        /// <summary>
        /// Rebuilds the list from the monitor channels in use; unused ones are left out.
        /// </summary>
        private void UpdateScreen()
        {
            // Repainting waits until EndUpdate, so the rebuilt list is drawn once.
            listMonitors.BeginUpdate();
            listMonitors.Items.Clear();
            for (byte i = 0; i < NUM_MONITORS; i++)
            {
                // An nType of 0 marks the channel unused; with all sixteen at 0 the list is empty.
                if (m_JalreRo.m_AIConfig[i + 12].nType != 0)
                {
                    ListViewItem lvi = new ListViewItem(m_JalreRo.m_AIConfig[i + 12].name);
                    // FormatData gets the monitor index i (0-15), not the config index i + 12.
                    lvi.SubItems.Add(m_JalreRo.FormatData(i, JalreRo.FORMAT.MON));
                    listMonitors.Items.Add(lvi);
                }
            }
            listMonitors.EndUpdate();
        }

        private void OnTimer_Update(object sender, EventArgs e)
        {
            if (Visible)
            {
                UpdateScreen();
            }
        }
    }
}
