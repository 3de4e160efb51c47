/*
 * Fills a diagnostics page with two lists: one row per computer I/O interface with its last
 * command and reply, and the recorded errors in reverse index order. A one-second timer runs only
 * while the page is active. Each tick rebuilds the interface rows, but rebuilds the error list
 * only when the configuration reports new errors. Activation fills both lists at once, and Clear
 * empties the stored log before redrawing it.
 */
using System;
using System.Windows.Forms;

using GarsaRex.ComputerIO;
using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
    /// <summary>
    /// Computer I/O diagnostics: the last command received and reply sent on each interface, and
    /// the log of the last computer I/O errors kept by the configuration.
    /// </summary>
    public class CompIODiagnostics : TabControlExtremePage
    {
        /// <summary>
        /// This container owns tmrUpdate, so disposing the page also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listBuffers;
        private System.Windows.Forms.ColumnHeader colInterface;
        private System.Windows.Forms.ColumnHeader colInput;
        private System.Windows.Forms.ColumnHeader colOutput;
        private System.Windows.Forms.ListView listErrors;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colErrInterface;
        private System.Windows.Forms.ColumnHeader colCommand;
        private System.Windows.Forms.ColumnHeader colError;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Timer tmrUpdate;

        public CompIODiagnostics(JalreRo.Config ram) : base(ram)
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
            this.listBuffers = new System.Windows.Forms.ListView();
            this.colInterface = new System.Windows.Forms.ColumnHeader();
            this.colInput = new System.Windows.Forms.ColumnHeader();
            this.colOutput = new System.Windows.Forms.ColumnHeader();
            this.listErrors = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colErrInterface = new System.Windows.Forms.ColumnHeader();
            this.colCommand = new System.Windows.Forms.ColumnHeader();
            this.colError = new System.Windows.Forms.ColumnHeader();
            this.btnClear = new System.Windows.Forms.Button();
            this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // listBuffers
            // 
            this.listBuffers.Columns.Add(this.colInterface);
            this.listBuffers.Columns.Add(this.colInput);
            this.listBuffers.Columns.Add(this.colOutput);
            this.listBuffers.FullRowSelect = true;
            this.listBuffers.Location = new System.Drawing.Point(3, 3);
            this.listBuffers.Name = "listBuffers";
            this.listBuffers.Size = new System.Drawing.Size(699, 105);
            this.listBuffers.TabIndex = 0;
            this.listBuffers.TabStop = false;
            this.listBuffers.View = System.Windows.Forms.View.Details;
            // 
            // colInterface
            // 
            this.colInterface.Text = "Interface";
            this.colInterface.Width = 90;
            // 
            // colInput
            // 
            this.colInput.Text = "Last Command";
            this.colInput.Width = 300;
            // 
            // colOutput
            // 
            this.colOutput.Text = "Last Reply";
            this.colOutput.Width = 300;
            // 
            // listErrors
            // 
            this.listErrors.Columns.Add(this.colTime);
            this.listErrors.Columns.Add(this.colErrInterface);
            this.listErrors.Columns.Add(this.colCommand);
            this.listErrors.Columns.Add(this.colError);
            this.listErrors.FullRowSelect = true;
            this.listErrors.Location = new System.Drawing.Point(3, 112);
            this.listErrors.Name = "listErrors";
            this.listErrors.Size = new System.Drawing.Size(699, 180);
            this.listErrors.TabIndex = 1;
            this.listErrors.TabStop = false;
            this.listErrors.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 170;
            // 
            // colErrInterface
            // 
            this.colErrInterface.Text = "Interface";
            this.colErrInterface.Width = 90;
            // 
            // colCommand
            // 
            this.colCommand.Text = "Command";
            this.colCommand.Width = 280;
            // 
            // colError
            // 
            this.colError.Text = "Error";
            this.colError.Width = 150;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClear.Location = new System.Drawing.Point(617, 298);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 36);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.OnClick_Clear);
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // CompIODiagnostics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.listBuffers);
            this.Controls.Add(this.listErrors);
            this.Controls.Add(this.btnClear);
            this.Name = "CompIODiagnostics";
            this.Size = new System.Drawing.Size(705, 338);
            this.ResumeLayout(false);
        }

        protected override void InternationalificationizeText()
        {
            base.InternationalificationizeText();
            colTime.Text = Lang.GetString("TIME");
            colCommand.Text = Lang.GetString("COMMAND");
            colError.Text = Lang.GetString("ERROR");
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            // Both lists are filled right away so the page does not stay empty until the first
            // tick a second later.
            tmrUpdate.Enabled = true;
            UpdateErrors();
            UpdateBuffers();
        }

        public override void OnKillActive()
        {
            // The timer is stopped before the base call, so no tick refreshes the lists of an
            // inactive page.
            tmrUpdate.Enabled = false;
            base.OnKillActive();
        }

        private void UpdateBuffers()
        {
            listBuffers.BeginUpdate();
            listBuffers.Items.Clear();
            // Each index is cast back to COMM_INTERFACE, so the rows cover the values 0 through
            // HTTP inclusive.
            for (int i = 0; i <= (int)COMM_INTERFACE.HTTP; i++)
            {
                ListViewItem lvi = new ListViewItem(((COMM_INTERFACE)i).ToString());
                lvi.SubItems.Add(m_JalreRo.GetCIOInputBuffer((COMM_INTERFACE)i));
                lvi.SubItems.Add(m_JalreRo.GetCIOOutputBuffer((COMM_INTERFACE)i));
                listBuffers.Items.Add(lvi);
            }
            listBuffers.EndUpdate();
        }

        /// <summary>
        /// Newest error first.
        /// </summary>
        private void UpdateErrors()
        {
            listErrors.BeginUpdate();
            listErrors.Items.Clear();
            // The loop counts down so the highest index comes first. With 3 errors, the rows are
            // indices 2, 1, 0.
            for (int i = m_JalreRo.GetNumCIOErrors() - 1; i >= 0; i--)
            {
                var entry = m_JalreRo.GetCIOError(i);
                ListViewItem lvi = new ListViewItem(Lang.GetShortDateString(entry.date_time) + ", " + entry.date_time.ToLongTimeString());
                lvi.SubItems.Add(entry.comm_interface.ToString());
                lvi.SubItems.Add(entry.buffer);
                lvi.SubItems.Add(entry.error.ToString());
                listErrors.Items.Add(lvi);
            }
            listErrors.EndUpdate();
        }

        private void OnTimer_Update(object sender, EventArgs e)
        {
            // Skips the work while the page is hidden, even if the timer still fires.
            if (Visible)
            {
                UpdateBuffers();
                // The error list is rebuilt only when NewCIOErrors reports a change, while the
                // buffers refresh on every tick.
                if (m_JalreRo.NewCIOErrors())
                {
                    UpdateErrors();
                }
            }
        }

        private void OnClick_Clear(object sender, EventArgs e)
        {
            m_JalreRo.ClearCIOErrors();
            // The list is redrawn here because the timer would rebuild it only when new errors
            // arrive.
            UpdateErrors();
        }
    }
}
