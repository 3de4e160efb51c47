/*
 * Polls counters held by the main form's tick loop and its TBus object, and shows them as text in
 * two panels: TBus error counts on the left and tick-loop timings on the right. A one-second timer
 * runs only while the page is active, because OnSetActive enables it and OnKillActive disables it.
 * Each timer tick refreshes every readout while the page is visible. The failed-command list is
 * rebuilt only when the failed count differs from the value stored in m_iLastNumFailed. The two
 * Clear buttons reset their diagnostics and then refresh at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using GarsaRex.Globalization;

namespace GarsaRex.SysInfo
{
    /// <summary>
    /// Diagnostics page showing the TBus communication error counters, the list of failed
    /// commands and the tick loop timing statistics
    /// </summary>
	public class TBusDiagnosticsPage : TabControlExtremePage
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTBusDiag;
        private System.Windows.Forms.Panel panelTBus;
        /// <summary>
        /// Set to fire every 1000 ms; it is enabled only between OnSetActive and OnKillActive.
        /// </summary>
        private System.Windows.Forms.Timer tmrUpdate;
        private System.Windows.Forms.Label lblNotOK;
        private System.Windows.Forms.Label lblNoResp;
        private System.Windows.Forms.Label lblAllZero;
        private System.Windows.Forms.Label lblChecksums;
        private System.Windows.Forms.Label lblTimeouts;
        private System.Windows.Forms.Label lblFailures;
        private System.Windows.Forms.TextBox textNotOKs;
        private System.Windows.Forms.TextBox textNoResponses;
        private System.Windows.Forms.TextBox textAllZeros;
        private System.Windows.Forms.TextBox textBadChecksums;
        private System.Windows.Forms.TextBox textTimeOuts;
        private System.Windows.Forms.TextBox textFailedAttempts;
        private System.Windows.Forms.Panel panelTickLoop;
        private System.Windows.Forms.Label lblAvgTime;
        private System.Windows.Forms.Label lblMinTime;
        private System.Windows.Forms.Label lblMaxTime;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.TextBox textCurAvgTime;
        private System.Windows.Forms.TextBox textCurMinTime;
        private System.Windows.Forms.TextBox textCurMaxTime;
        private System.Windows.Forms.TextBox textDelay;
        private System.Windows.Forms.Label lblTickDiag;
        private System.Windows.Forms.ListView listErrors;
        private System.Windows.Forms.ColumnHeader colTime;
        private System.Windows.Forms.ColumnHeader colDevice;
        private System.Windows.Forms.ColumnHeader colCommand;
        private System.Windows.Forms.Button btnTickLoopClear;
        private System.Windows.Forms.Button btnTBusClear;
        /// <summary>
        /// Failed-command count at the last UpdateScreen call; the list is rebuilt only when the
        /// live count differs from it, and the initial -1 ensures the first refresh rebuilds.
        /// </summary>
        private int m_iLastNumFailed = -1;
        private System.Windows.Forms.TextBox textCurMinTick;
        private System.Windows.Forms.Label lblMinTick;
        private System.Windows.Forms.TextBox textCurMaxTick;
        private System.Windows.Forms.Label lblMaxTick;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblCurrent;
        private System.Windows.Forms.TextBox textTotalMinTick;
        private System.Windows.Forms.TextBox textTotalMaxTick;
        private System.Windows.Forms.TextBox textTotalAvgTime;
        private System.Windows.Forms.TextBox textTotalMinTime;
        private System.Windows.Forms.TextBox textTotalMaxTime;
        private System.Windows.Forms.TextBox textTotalTicks;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ram">RAM configuration file</param>
		public TBusDiagnosticsPage(JalreRo.Config ram) : base(ram)
		{
            // Must run before InternationalificationizeText, which indexes listErrors.Columns;
            // those columns exist only after this setup.
            InitializeComponent();
            InternationalificationizeText();
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout: the TBus panel holds six counter boxes, a Clear button and a
        /// three-column details list, and the tick-loop panel holds Current and Total columns of
        /// boxes plus its own Clear button.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTBusDiag = new System.Windows.Forms.Label();
            this.panelTBus = new System.Windows.Forms.Panel();
            this.listErrors = new System.Windows.Forms.ListView();
            this.colTime = new System.Windows.Forms.ColumnHeader();
            this.colDevice = new System.Windows.Forms.ColumnHeader();
            this.colCommand = new System.Windows.Forms.ColumnHeader();
            this.btnTBusClear = new System.Windows.Forms.Button();
            this.textNoResponses = new System.Windows.Forms.TextBox();
            this.lblNotOK = new System.Windows.Forms.Label();
            this.lblChecksums = new System.Windows.Forms.Label();
            this.lblTimeouts = new System.Windows.Forms.Label();
            this.lblNoResp = new System.Windows.Forms.Label();
            this.lblFailures = new System.Windows.Forms.Label();
            this.textNotOKs = new System.Windows.Forms.TextBox();
            this.lblAllZero = new System.Windows.Forms.Label();
            this.textAllZeros = new System.Windows.Forms.TextBox();
            this.textBadChecksums = new System.Windows.Forms.TextBox();
            this.textTimeOuts = new System.Windows.Forms.TextBox();
            this.textFailedAttempts = new System.Windows.Forms.TextBox();
            this.panelTickLoop = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblCurrent = new System.Windows.Forms.Label();
            this.textTotalMinTick = new System.Windows.Forms.TextBox();
            this.textTotalMaxTick = new System.Windows.Forms.TextBox();
            this.textTotalAvgTime = new System.Windows.Forms.TextBox();
            this.textTotalMinTime = new System.Windows.Forms.TextBox();
            this.textTotalMaxTime = new System.Windows.Forms.TextBox();
            this.textTotalTicks = new System.Windows.Forms.TextBox();
            this.textCurMinTick = new System.Windows.Forms.TextBox();
            this.lblMinTick = new System.Windows.Forms.Label();
            this.textCurMaxTick = new System.Windows.Forms.TextBox();
            this.lblMaxTick = new System.Windows.Forms.Label();
            this.btnTickLoopClear = new System.Windows.Forms.Button();
            this.lblDelay = new System.Windows.Forms.Label();
            this.textCurAvgTime = new System.Windows.Forms.TextBox();
            this.textCurMinTime = new System.Windows.Forms.TextBox();
            this.textCurMaxTime = new System.Windows.Forms.TextBox();
            this.textDelay = new System.Windows.Forms.TextBox();
            this.lblTickDiag = new System.Windows.Forms.Label();
            this.lblAvgTime = new System.Windows.Forms.Label();
            this.lblMinTime = new System.Windows.Forms.Label();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.tmrUpdate = new System.Windows.Forms.Timer();
            this.panelTBus.SuspendLayout();
            this.panelTickLoop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTBusDiag
            // 
            this.lblTBusDiag.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblTBusDiag.Location = new System.Drawing.Point(3, 2);
            this.lblTBusDiag.Name = "lblTBusDiag";
            this.lblTBusDiag.Size = new System.Drawing.Size(438, 20);
            this.lblTBusDiag.Text = "TBus Diagnostics";
            this.lblTBusDiag.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelTBus
            // 
            this.panelTBus.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTBus.Controls.Add(this.listErrors);
            this.panelTBus.Controls.Add(this.btnTBusClear);
            this.panelTBus.Controls.Add(this.textNoResponses);
            this.panelTBus.Controls.Add(this.lblNotOK);
            this.panelTBus.Controls.Add(this.lblChecksums);
            this.panelTBus.Controls.Add(this.lblTimeouts);
            this.panelTBus.Controls.Add(this.lblNoResp);
            this.panelTBus.Controls.Add(this.lblFailures);
            this.panelTBus.Controls.Add(this.textNotOKs);
            this.panelTBus.Controls.Add(this.lblAllZero);
            this.panelTBus.Controls.Add(this.textAllZeros);
            this.panelTBus.Controls.Add(this.textBadChecksums);
            this.panelTBus.Controls.Add(this.textTimeOuts);
            this.panelTBus.Controls.Add(this.textFailedAttempts);
            this.panelTBus.Controls.Add(this.lblTBusDiag);
            this.panelTBus.Location = new System.Drawing.Point(3, 3);
            this.panelTBus.Name = "panelTBus";
            this.panelTBus.Size = new System.Drawing.Size(444, 336);
            // 
            // listErrors
            // 
            this.listErrors.Columns.Add(this.colTime);
            this.listErrors.Columns.Add(this.colDevice);
            this.listErrors.Columns.Add(this.colCommand);
            this.listErrors.FullRowSelect = true;
            this.listErrors.Location = new System.Drawing.Point(2, 137);
            this.listErrors.Name = "listErrors";
            this.listErrors.Size = new System.Drawing.Size(440, 195);
            this.listErrors.TabIndex = 21;
            this.listErrors.TabStop = false;
            this.listErrors.View = System.Windows.Forms.View.Details;
            // 
            // colTime
            // 
            this.colTime.Text = "Time";
            this.colTime.Width = 180;
            // 
            // colDevice
            // 
            this.colDevice.Text = "Device";
            this.colDevice.Width = 60;
            // 
            // colCommand
            // 
            this.colCommand.Text = "Command";
            this.colCommand.Width = 196;
            // 
            // btnTBusClear
            // 
            this.btnTBusClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTBusClear.Location = new System.Drawing.Point(192, 108);
            this.btnTBusClear.Name = "btnTBusClear";
            this.btnTBusClear.Size = new System.Drawing.Size(60, 26);
            this.btnTBusClear.TabIndex = 8;
            this.btnTBusClear.Text = "Clear";
            this.btnTBusClear.Click += new System.EventHandler(this.OnClick_TBusClear);
            // 
            // textNoResponses
            // 
            this.textNoResponses.Location = new System.Drawing.Point(340, 21);
            this.textNoResponses.Name = "textNoResponses";
            this.textNoResponses.Size = new System.Drawing.Size(60, 23);
            this.textNoResponses.TabIndex = 6;
            this.textNoResponses.TabStop = false;
            // 
            // lblNotOK
            // 
            this.lblNotOK.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNotOK.Location = new System.Drawing.Point(225, 80);
            this.lblNotOK.Name = "lblNotOK";
            this.lblNotOK.Size = new System.Drawing.Size(109, 20);
            this.lblNotOK.Text = "Not OKs:";
            this.lblNotOK.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblChecksums
            // 
            this.lblChecksums.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblChecksums.Location = new System.Drawing.Point(34, 80);
            this.lblChecksums.Name = "lblChecksums";
            this.lblChecksums.Size = new System.Drawing.Size(109, 20);
            this.lblChecksums.Text = "Bad Checksums:";
            this.lblChecksums.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTimeouts
            // 
            this.lblTimeouts.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTimeouts.Location = new System.Drawing.Point(34, 51);
            this.lblTimeouts.Name = "lblTimeouts";
            this.lblTimeouts.Size = new System.Drawing.Size(109, 20);
            this.lblTimeouts.Text = "Time Outs:";
            this.lblTimeouts.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNoResp
            // 
            this.lblNoResp.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNoResp.Location = new System.Drawing.Point(225, 22);
            this.lblNoResp.Name = "lblNoResp";
            this.lblNoResp.Size = new System.Drawing.Size(109, 20);
            this.lblNoResp.Text = "No Responses:";
            this.lblNoResp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFailures
            // 
            this.lblFailures.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFailures.Location = new System.Drawing.Point(34, 22);
            this.lblFailures.Name = "lblFailures";
            this.lblFailures.Size = new System.Drawing.Size(109, 20);
            this.lblFailures.Text = "Total Failures:";
            this.lblFailures.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textNotOKs
            // 
            this.textNotOKs.Location = new System.Drawing.Point(340, 79);
            this.textNotOKs.Name = "textNotOKs";
            this.textNotOKs.Size = new System.Drawing.Size(60, 23);
            this.textNotOKs.TabIndex = 7;
            this.textNotOKs.TabStop = false;
            // 
            // lblAllZero
            // 
            this.lblAllZero.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAllZero.Location = new System.Drawing.Point(225, 51);
            this.lblAllZero.Name = "lblAllZero";
            this.lblAllZero.Size = new System.Drawing.Size(109, 20);
            this.lblAllZero.Text = "Times All Zero:";
            this.lblAllZero.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textAllZeros
            // 
            this.textAllZeros.Location = new System.Drawing.Point(340, 50);
            this.textAllZeros.Name = "textAllZeros";
            this.textAllZeros.Size = new System.Drawing.Size(60, 23);
            this.textAllZeros.TabIndex = 5;
            this.textAllZeros.TabStop = false;
            // 
            // textBadChecksums
            // 
            this.textBadChecksums.Location = new System.Drawing.Point(149, 79);
            this.textBadChecksums.Name = "textBadChecksums";
            this.textBadChecksums.Size = new System.Drawing.Size(60, 23);
            this.textBadChecksums.TabIndex = 4;
            this.textBadChecksums.TabStop = false;
            // 
            // textTimeOuts
            // 
            this.textTimeOuts.Location = new System.Drawing.Point(149, 50);
            this.textTimeOuts.Name = "textTimeOuts";
            this.textTimeOuts.Size = new System.Drawing.Size(60, 23);
            this.textTimeOuts.TabIndex = 3;
            this.textTimeOuts.TabStop = false;
            // 
            // textFailedAttempts
            // 
            this.textFailedAttempts.Location = new System.Drawing.Point(149, 21);
            this.textFailedAttempts.Name = "textFailedAttempts";
            this.textFailedAttempts.Size = new System.Drawing.Size(60, 23);
            this.textFailedAttempts.TabIndex = 2;
            this.textFailedAttempts.TabStop = false;
            this.textFailedAttempts.Text = "2094983";
            // 
            // panelTickLoop
            // 
            this.panelTickLoop.BackColor = System.Drawing.Color.SteelBlue;
            this.panelTickLoop.Controls.Add(this.lblTotal);
            this.panelTickLoop.Controls.Add(this.lblCurrent);
            this.panelTickLoop.Controls.Add(this.textTotalMinTick);
            this.panelTickLoop.Controls.Add(this.textTotalMaxTick);
            this.panelTickLoop.Controls.Add(this.textTotalAvgTime);
            this.panelTickLoop.Controls.Add(this.textTotalMinTime);
            this.panelTickLoop.Controls.Add(this.textTotalMaxTime);
            this.panelTickLoop.Controls.Add(this.textTotalTicks);
            this.panelTickLoop.Controls.Add(this.textCurMinTick);
            this.panelTickLoop.Controls.Add(this.lblMinTick);
            this.panelTickLoop.Controls.Add(this.textCurMaxTick);
            this.panelTickLoop.Controls.Add(this.lblMaxTick);
            this.panelTickLoop.Controls.Add(this.btnTickLoopClear);
            this.panelTickLoop.Controls.Add(this.lblDelay);
            this.panelTickLoop.Controls.Add(this.textCurAvgTime);
            this.panelTickLoop.Controls.Add(this.textCurMinTime);
            this.panelTickLoop.Controls.Add(this.textCurMaxTime);
            this.panelTickLoop.Controls.Add(this.textDelay);
            this.panelTickLoop.Controls.Add(this.lblTickDiag);
            this.panelTickLoop.Controls.Add(this.lblAvgTime);
            this.panelTickLoop.Controls.Add(this.lblMinTime);
            this.panelTickLoop.Controls.Add(this.lblMaxTime);
            this.panelTickLoop.Location = new System.Drawing.Point(460, 3);
            this.panelTickLoop.Name = "panelTickLoop";
            this.panelTickLoop.Size = new System.Drawing.Size(245, 259);
            // 
            // lblTotal
            // 
            this.lblTotal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTotal.Location = new System.Drawing.Point(170, 25);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(60, 20);
            this.lblTotal.Text = "Total";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCurrent
            // 
            this.lblCurrent.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrent.Location = new System.Drawing.Point(104, 25);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new System.Drawing.Size(60, 20);
            this.lblCurrent.Text = "Current";
            this.lblCurrent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textTotalMinTick
            // 
            this.textTotalMinTick.Location = new System.Drawing.Point(170, 164);
            this.textTotalMinTick.Name = "textTotalMinTick";
            this.textTotalMinTick.Size = new System.Drawing.Size(60, 23);
            this.textTotalMinTick.TabIndex = 38;
            this.textTotalMinTick.TabStop = false;
            // 
            // textTotalMaxTick
            // 
            this.textTotalMaxTick.Location = new System.Drawing.Point(170, 106);
            this.textTotalMaxTick.Name = "textTotalMaxTick";
            this.textTotalMaxTick.Size = new System.Drawing.Size(60, 23);
            this.textTotalMaxTick.TabIndex = 37;
            this.textTotalMaxTick.TabStop = false;
            // 
            // textTotalAvgTime
            // 
            this.textTotalAvgTime.Location = new System.Drawing.Point(170, 193);
            this.textTotalAvgTime.Name = "textTotalAvgTime";
            this.textTotalAvgTime.Size = new System.Drawing.Size(60, 23);
            this.textTotalAvgTime.TabIndex = 36;
            this.textTotalAvgTime.TabStop = false;
            // 
            // textTotalMinTime
            // 
            this.textTotalMinTime.Location = new System.Drawing.Point(170, 135);
            this.textTotalMinTime.Name = "textTotalMinTime";
            this.textTotalMinTime.Size = new System.Drawing.Size(60, 23);
            this.textTotalMinTime.TabIndex = 35;
            this.textTotalMinTime.TabStop = false;
            // 
            // textTotalMaxTime
            // 
            this.textTotalMaxTime.Location = new System.Drawing.Point(170, 77);
            this.textTotalMaxTime.Name = "textTotalMaxTime";
            this.textTotalMaxTime.Size = new System.Drawing.Size(60, 23);
            this.textTotalMaxTime.TabIndex = 34;
            this.textTotalMaxTime.TabStop = false;
            // 
            // textTotalTicks
            // 
            this.textTotalTicks.Location = new System.Drawing.Point(170, 48);
            this.textTotalTicks.Name = "textTotalTicks";
            this.textTotalTicks.Size = new System.Drawing.Size(60, 23);
            this.textTotalTicks.TabIndex = 33;
            this.textTotalTicks.TabStop = false;
            // 
            // textCurMinTick
            // 
            this.textCurMinTick.Location = new System.Drawing.Point(104, 164);
            this.textCurMinTick.Name = "textCurMinTick";
            this.textCurMinTick.Size = new System.Drawing.Size(60, 23);
            this.textCurMinTick.TabIndex = 17;
            this.textCurMinTick.TabStop = false;
            // 
            // lblMinTick
            // 
            this.lblMinTick.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinTick.Location = new System.Drawing.Point(13, 165);
            this.lblMinTick.Name = "lblMinTick";
            this.lblMinTick.Size = new System.Drawing.Size(89, 20);
            this.lblMinTick.Text = "Min Tick:";
            this.lblMinTick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCurMaxTick
            // 
            this.textCurMaxTick.Location = new System.Drawing.Point(104, 106);
            this.textCurMaxTick.Name = "textCurMaxTick";
            this.textCurMaxTick.Size = new System.Drawing.Size(60, 23);
            this.textCurMaxTick.TabIndex = 14;
            this.textCurMaxTick.TabStop = false;
            // 
            // lblMaxTick
            // 
            this.lblMaxTick.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxTick.Location = new System.Drawing.Point(13, 107);
            this.lblMaxTick.Name = "lblMaxTick";
            this.lblMaxTick.Size = new System.Drawing.Size(89, 20);
            this.lblMaxTick.Text = "Max Tick:";
            this.lblMaxTick.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // btnTickLoopClear
            // 
            this.btnTickLoopClear.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTickLoopClear.Location = new System.Drawing.Point(92, 227);
            this.btnTickLoopClear.Name = "btnTickLoopClear";
            this.btnTickLoopClear.Size = new System.Drawing.Size(60, 26);
            this.btnTickLoopClear.TabIndex = 7;
            this.btnTickLoopClear.Text = "Clear";
            this.btnTickLoopClear.Click += new System.EventHandler(this.OnClick_TickLoopClear);
            // 
            // lblDelay
            // 
            this.lblDelay.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDelay.Location = new System.Drawing.Point(13, 49);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(89, 20);
            this.lblDelay.Text = "Delay / Ticks:";
            this.lblDelay.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textCurAvgTime
            // 
            this.textCurAvgTime.Location = new System.Drawing.Point(104, 193);
            this.textCurAvgTime.Name = "textCurAvgTime";
            this.textCurAvgTime.Size = new System.Drawing.Size(60, 23);
            this.textCurAvgTime.TabIndex = 5;
            this.textCurAvgTime.TabStop = false;
            // 
            // textCurMinTime
            // 
            this.textCurMinTime.Location = new System.Drawing.Point(104, 135);
            this.textCurMinTime.Name = "textCurMinTime";
            this.textCurMinTime.Size = new System.Drawing.Size(60, 23);
            this.textCurMinTime.TabIndex = 4;
            this.textCurMinTime.TabStop = false;
            // 
            // textCurMaxTime
            // 
            this.textCurMaxTime.Location = new System.Drawing.Point(104, 77);
            this.textCurMaxTime.Name = "textCurMaxTime";
            this.textCurMaxTime.Size = new System.Drawing.Size(60, 23);
            this.textCurMaxTime.TabIndex = 3;
            this.textCurMaxTime.TabStop = false;
            // 
            // textDelay
            // 
            this.textDelay.Location = new System.Drawing.Point(104, 48);
            this.textDelay.Name = "textDelay";
            this.textDelay.Size = new System.Drawing.Size(60, 23);
            this.textDelay.TabIndex = 2;
            this.textDelay.TabStop = false;
            // 
            // lblTickDiag
            // 
            this.lblTickDiag.ForeColor = System.Drawing.Color.PowderBlue;
            this.lblTickDiag.Location = new System.Drawing.Point(3, 2);
            this.lblTickDiag.Name = "lblTickDiag";
            this.lblTickDiag.Size = new System.Drawing.Size(239, 20);
            this.lblTickDiag.Text = "Tick Loop Diagnostics";
            this.lblTickDiag.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAvgTime
            // 
            this.lblAvgTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblAvgTime.Location = new System.Drawing.Point(13, 194);
            this.lblAvgTime.Name = "lblAvgTime";
            this.lblAvgTime.Size = new System.Drawing.Size(89, 20);
            this.lblAvgTime.Text = "Avg Time:";
            this.lblAvgTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMinTime
            // 
            this.lblMinTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMinTime.Location = new System.Drawing.Point(13, 136);
            this.lblMinTime.Name = "lblMinTime";
            this.lblMinTime.Size = new System.Drawing.Size(89, 20);
            this.lblMinTime.Text = "Min Time:";
            this.lblMinTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxTime.Location = new System.Drawing.Point(13, 78);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(89, 20);
            this.lblMaxTime.Text = "Max Time:";
            this.lblMaxTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tmrUpdate
            // 
            this.tmrUpdate.Interval = 1000;
            this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
            // 
            // TBusDiagnosticsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.panelTickLoop);
            this.Controls.Add(this.panelTBus);
            this.Name = "TBusDiagnosticsPage";
            this.Size = new System.Drawing.Size(705, 338);
            this.panelTBus.ResumeLayout(false);
            this.panelTickLoop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Perform internationalization translation
        /// </summary>
        protected override void InternationalificationizeText()
        {
            base.InternationalificationizeText();
            // Indices 0..2 follow the order the columns are added in InitializeComponent (Time,
            // Device, Command), so reordering them there means changing these indices too.
            listErrors.Columns[0].Text = Lang.GetString("TIME");
            listErrors.Columns[1].Text = Lang.GetString("DEVICE");
            listErrors.Columns[2].Text = Lang.GetString("COMMAND");
        }

        /// <summary>
        /// Perform these actions whenever the page becomes visible
        /// </summary>
        public override void OnSetActive()
        {
            base.OnSetActive();

            // The timer is enabled before the immediate refresh, so data shows at once instead of
            // after the first one-second tick.
            tmrUpdate.Enabled = true;
            UpdateScreen();
        }

        /// <summary>
        /// Perform these actions whenever the page is about to be hidden
        /// </summary>
        public override void OnKillActive()
        {
            // Stops polling while the page is hidden; OnSetActive restarts it.
            tmrUpdate.Enabled = false;
            base.OnKillActive();
        }

        /// <summary>
        /// Called when the page's data should be refreshed
        /// </summary>
        public override void OnUpdate()
        {
            // Adds nothing to the base behaviour; this page refreshes itself from its own timer.
            base.OnUpdate();
        }

        /// <summary>
        /// Update all readouts
        /// </summary>
        private void UpdateScreen()
        {
            // All boards
            TBusDiag diag = Program.GetMainForm().m_TickLoop.TBus.m_TbusDiagnostics;
            // Raw counter values, shown without units.
            textFailedAttempts.Text = diag.nCmndFailed.ToString();
            textTimeOuts.Text = diag.nTimeOut.ToString();
            textBadChecksums.Text = diag.nBadChkSum.ToString();
            textAllZeros.Text = diag.nAllZeros.ToString();
            textNoResponses.Text = diag.nNoResponses.ToString();
            textNotOKs.Text = diag.nNotOK.ToString();

            // Tick loop
            textDelay.Text = Program.GetMainForm().m_TickLoop.m_iDelay.ToString();
            textTotalTicks.Text = Program.GetMainForm().m_TickLoop.m_fAllTotal.ToString();

            // Maxima
            textCurMaxTime.Text = Program.GetMainForm().m_TickLoop.m_nMaxDiff.ToString() + " ms";
            textTotalMaxTime.Text = Program.GetMainForm().m_TickLoop.m_nTotalMaxDiff.ToString() + " ms";
            textCurMaxTick.Text = Program.GetMainForm().m_TickLoop.m_nMaxTick.ToString();
            textTotalMaxTick.Text = Program.GetMainForm().m_TickLoop.m_nTotalMaxTick.ToString();

            // Minima
            textCurMinTime.Text = Program.GetMainForm().m_TickLoop.m_nMinDiff.ToString() + " ms";
            textTotalMinTime.Text = Program.GetMainForm().m_TickLoop.m_nTotalMinDiff.ToString() + " ms";
            textCurMinTick.Text = Program.GetMainForm().m_TickLoop.m_nMinTick.ToString();
            textTotalMinTick.Text = Program.GetMainForm().m_TickLoop.m_nTotalMinTick.ToString();

            // Averages
            textCurAvgTime.Text = Lang.FloatToString(Program.GetMainForm().m_TickLoop.m_fAvgTick, 2) + " ms";
            textTotalAvgTime.Text = Lang.FloatToString(Program.GetMainForm().m_TickLoop.m_fAllAvg, 2) + " ms";

            // An unchanged count leaves the list as it is between timer ticks instead of clearing
            // and refilling it every second.
            if (diag.nCmndFailed != m_iLastNumFailed)
            {
                // A zero count shows a single placeholder row instead of command rows.
                if (diag.nCmndFailed != 0)
                {
                    listErrors.Items.Clear();

                    TBusCom tbus = Program.GetMainForm().m_TickLoop.TBus;
                    FailedCommand fc;

                    // Rows are capped by both tbus.MaxErrors and the failure count: with MaxErrors
                    // 10, three failures give rows 0..2, while 25 failures give only rows 0..9.
                    for (uint i = 0; i < tbus.MaxErrors; i++)
                    {
                        if (i >= diag.nCmndFailed)
                            break;

                        fc = tbus.GetFailedCommand(i);

                        ListViewItem lvi = new ListViewItem();
                        // The Time column joins the short date and the long time, separated by a
                        // comma.
                        lvi.Text = fc.time.ToShortDateString() + ", " + fc.time.ToLongTimeString();

                        // The Device column prints fc.cm as a decimal with a "TA" or "CM" prefix,
                        // chosen by fc.ta.
                        if (fc.ta)
                        {
                            lvi.SubItems.Add(string.Format("TA {0:D}", fc.cm));
                        }
                        else
                        {
                            lvi.SubItems.Add(string.Format("CM {0:D}", fc.cm));
                        }
                        // The resource key is built from the command's integer value, e.g. command
                        // 7 looks up "IDS_TBUS_CMD_NAMES7"; the record count follows the name.
                        lvi.SubItems.Add(
                            GarsaRex.Globalization.Lang.GetString(string.Format("IDS_TBUS_CMD_NAMES{0:D}", (int)fc.command)) + " " + fc.numrec.ToString()
                        );

                        listErrors.Items.Add(lvi);
                    }
                }
                else
                {
                    listErrors.Items.Clear();
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = GarsaRex.Globalization.Lang.GetString("NO_FAILED_CMDS");
                    listErrors.Items.Add(lvi);
                }
            }

            // Stored after every refresh, whether or not the list was rebuilt, so the next call
            // compares against the latest count.
            m_iLastNumFailed = (int)diag.nCmndFailed;
        }

        /// <summary>
        /// Page event handler
        /// </summary>
        /// <param name="sender">object that triggered this event</param>
        /// <param name="e">event arguments</param>
        private void OnTimer_Update(object sender, System.EventArgs e)
        {
            // The timer is already disabled when the page is deactivated; this check also skips
            // refreshes while the page is not visible.
            if (Visible)
            {
                UpdateScreen();
            }
        }

        /// <summary>
        /// Clears the TBus diagnostics
        /// </summary>
        /// <param name="sender">object that triggered this event</param>
        /// <param name="e">event arguments</param>
        private void OnClick_TBusClear(object sender, System.EventArgs e)
        {
            TBusCom tbus = Program.GetMainForm().m_TickLoop.TBus;
            // Setting -1 before the reset makes the next UpdateScreen rebuild the list whatever
            // count the reset leaves.
            m_iLastNumFailed = -1;
            tbus.InitTBusDiagnostics();
            UpdateScreen();
        }

        /// <summary>
        /// Clears the Tick Loop diagnostics
        /// </summary>
        /// <param name="sender">object that triggered this event</param>
        /// <param name="e">event arguments</param>
        private void OnClick_TickLoopClear(object sender, System.EventArgs e)
        {
            // Only the flag is set here, and the averages are reset by code that reads
            // m_bResetAvg, so this immediate refresh may still show the old values until the next
            // timer tick.
            Program.GetMainForm().m_TickLoop.m_bResetAvg = true;
            UpdateScreen();
        }
    }
}
