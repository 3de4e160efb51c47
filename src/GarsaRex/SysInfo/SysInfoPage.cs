/*
 * Fills a two-column list with no header, holding the software version, serial number, chamber
 * model, OS version and program folder, each time the page is activated. There is no timer, so
 * values that change while the page is open appear only after it is activated again.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
    /// <summary>
    /// General information about the controller: software version, serial number, chamber model,
    /// operating system and program folder.
    /// </summary>
    public class SysInfoPage : TabControlExtremePage
    {
        /// <summary>
        /// Stays null because InitializeComponent creates no container, so Dispose only calls the
        /// base.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listInfo;
        private System.Windows.Forms.ColumnHeader colItem;
        private System.Windows.Forms.ColumnHeader colValue;

        public SysInfoPage(JalreRo.Config ram) : base(ram)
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
            this.listInfo = new System.Windows.Forms.ListView();
            this.colItem = new System.Windows.Forms.ColumnHeader();
            this.colValue = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listInfo
            // 
            this.listInfo.Columns.Add(this.colItem);
            this.listInfo.Columns.Add(this.colValue);
            this.listInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.listInfo.FullRowSelect = true;
            this.listInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listInfo.Location = new System.Drawing.Point(3, 3);
            this.listInfo.Name = "listInfo";
            this.listInfo.Size = new System.Drawing.Size(699, 332);
            this.listInfo.TabIndex = 0;
            this.listInfo.TabStop = false;
            this.listInfo.View = System.Windows.Forms.View.Details;
            // 
            // colItem
            // 
            this.colItem.Width = 250;
            // 
            // colValue
            // 
            this.colValue.Width = 420;
            // 
            // SysInfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.listInfo);
            this.Name = "SysInfoPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.ResumeLayout(false);
        }

        public override void OnSetActive()
        {
            base.OnSetActive();

            listInfo.BeginUpdate();
            listInfo.Items.Clear();
            AddRow("SYSINFO_SOFTWARE", Lang.GetString("VERSION"));
            // D6 pads to six digits, so serial 42 shows as 000042.
            AddRow("SYSINFO_SERIAL", string.Format("{0:D6}", m_JalreRo.m_nSerialNum));
            AddRow("SYSINFO_MODEL", m_JalreRo.m_ChamberModel.ToString());
            AddRow("SYSINFO_OS", Environment.OSVersion.ToString());
            AddRow("SYSINFO_PATH", m_JalreRo.ApplicationPath);
            listInfo.EndUpdate();
        }

        private void AddRow(string key, string value)
        {
            // The key is looked up to form the row's label; the value goes in as given,
            // untranslated.
            ListViewItem lvi = new ListViewItem(Lang.GetString(key));
            lvi.SubItems.Add(value);
            listInfo.Items.Add(lvi);
        }
    }
}
