/*
 * Places the remaining channel fields, builds the tab control and timer, then resumes layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Timers;

namespace GarsaRex
{
    public partial class DeepConfig {

        private void InitializeComponentPart7() {
            // this.ic_lblTH7
            // 
            this.ic_lblTH7.Location = new System.Drawing.Point(497, 34);
            this.ic_lblTH7.Name = "ic_lblTH7";
            this.ic_lblTH7.Size = new System.Drawing.Size(60, 20);
            this.ic_lblTH7.Text = "Throttle";
            // 
            // ic_textTH7
            // 
            this.ic_textTH7.Location = new System.Drawing.Point(497, 54);
            this.ic_textTH7.Name = "ic_textTH7";
            this.ic_textTH7.ReadOnly = true;
            this.ic_textTH7.Size = new System.Drawing.Size(60, 23);
            this.ic_textTH7.TabIndex = 64;
            this.ic_textTH7.TabStop = false;
            // 
            // ic_lblSP7
            // 
            this.ic_lblSP7.Location = new System.Drawing.Point(428, 80);
            this.ic_lblSP7.Name = "ic_lblSP7";
            this.ic_lblSP7.Size = new System.Drawing.Size(60, 20);
            this.ic_lblSP7.Text = "Set Point";
            // 
            // ic_textSP7
            // 
            this.ic_textSP7.Location = new System.Drawing.Point(428, 100);
            this.ic_textSP7.Name = "ic_textSP7";
            this.ic_textSP7.Size = new System.Drawing.Size(60, 23);
            this.ic_textSP7.TabIndex = 63;
            this.ic_textSP7.TabStop = false;
            this.ic_textSP7.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblCh8
            // 
            this.ic_lblCh8.ForeColor = SystemColors.Highlight;
            this.ic_lblCh8.Location = new System.Drawing.Point(573, 11);
            this.ic_lblCh8.Name = "ic_lblCh8";
            this.ic_lblCh8.Size = new System.Drawing.Size(129, 20);
            this.ic_lblCh8.Text = "Channel 5";
            this.ic_lblCh8.TextAlign = ContentAlignment.TopCenter;
            // 
            // ic_lblHigh8
            // 
            this.ic_lblHigh8.Location = new System.Drawing.Point(642, 126);
            this.ic_lblHigh8.Name = "ic_lblHigh8";
            this.ic_lblHigh8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblHigh8.Text = "Alarm Hi";
            // 
            // ic_textHigh8
            // 
            this.ic_textHigh8.Location = new System.Drawing.Point(642, 146);
            this.ic_textHigh8.Name = "ic_textHigh8";
            this.ic_textHigh8.Size = new System.Drawing.Size(60, 23);
            this.ic_textHigh8.TabIndex = 48;
            this.ic_textHigh8.TabStop = false;
            this.ic_textHigh8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblLow8
            // 
            this.ic_lblLow8.Location = new System.Drawing.Point(573, 126);
            this.ic_lblLow8.Name = "ic_lblLow8";
            this.ic_lblLow8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblLow8.Text = "Alarm Lo";
            // 
            // ic_textLow8
            // 
            this.ic_textLow8.Location = new System.Drawing.Point(573, 146);
            this.ic_textLow8.Name = "ic_textLow8";
            this.ic_textLow8.Size = new System.Drawing.Size(60, 23);
            this.ic_textLow8.TabIndex = 47;
            this.ic_textLow8.TabStop = false;
            this.ic_textLow8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblDV8
            // 
            this.ic_lblDV8.Location = new System.Drawing.Point(642, 80);
            this.ic_lblDV8.Name = "ic_lblDV8";
            this.ic_lblDV8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblDV8.Text = "Dev";
            // 
            // ic_textDV8
            // 
            this.ic_textDV8.Location = new System.Drawing.Point(642, 100);
            this.ic_textDV8.Name = "ic_textDV8";
            this.ic_textDV8.Size = new System.Drawing.Size(60, 23);
            this.ic_textDV8.TabIndex = 46;
            this.ic_textDV8.TabStop = false;
            this.ic_textDV8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblPV8
            // 
            this.ic_lblPV8.Location = new System.Drawing.Point(573, 34);
            this.ic_lblPV8.Name = "ic_lblPV8";
            this.ic_lblPV8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblPV8.Text = "Proc Var";
            // 
            // ic_textPV8
            // 
            this.ic_textPV8.Location = new System.Drawing.Point(573, 54);
            this.ic_textPV8.Name = "ic_textPV8";
            this.ic_textPV8.ReadOnly = true;
            this.ic_textPV8.Size = new System.Drawing.Size(60, 23);
            this.ic_textPV8.TabIndex = 45;
            this.ic_textPV8.TabStop = false;
            // 
            // ic_lblTH8
            // 
            this.ic_lblTH8.Location = new System.Drawing.Point(642, 34);
            this.ic_lblTH8.Name = "ic_lblTH8";
            this.ic_lblTH8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblTH8.Text = "Throttle";
            // 
            // ic_textTH8
            // 
            this.ic_textTH8.Location = new System.Drawing.Point(642, 54);
            this.ic_textTH8.Name = "ic_textTH8";
            this.ic_textTH8.ReadOnly = true;
            this.ic_textTH8.Size = new System.Drawing.Size(60, 23);
            this.ic_textTH8.TabIndex = 44;
            this.ic_textTH8.TabStop = false;
            // 
            // ic_lblSP8
            // 
            this.ic_lblSP8.Location = new System.Drawing.Point(573, 80);
            this.ic_lblSP8.Name = "ic_lblSP8";
            this.ic_lblSP8.Size = new System.Drawing.Size(60, 20);
            this.ic_lblSP8.Text = "Set Point";
            // 
            // ic_textSP8
            // 
            this.ic_textSP8.Location = new System.Drawing.Point(573, 100);
            this.ic_textSP8.Name = "ic_textSP8";
            this.ic_textSP8.Size = new System.Drawing.Size(60, 23);
            this.ic_textSP8.TabIndex = 43;
            this.ic_textSP8.TabStop = false;
            this.ic_textSP8.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblCh5
            // 
            this.ic_lblCh5.ForeColor = SystemColors.Highlight;
            this.ic_lblCh5.Location = new System.Drawing.Point(119, 11);
            this.ic_lblCh5.Name = "ic_lblCh5";
            this.ic_lblCh5.Size = new System.Drawing.Size(129, 20);
            this.ic_lblCh5.Text = "Channel 5";
            this.ic_lblCh5.TextAlign = ContentAlignment.TopCenter;
            // 
            // ic_lblHigh5
            // 
            this.ic_lblHigh5.Location = new System.Drawing.Point(188, 126);
            this.ic_lblHigh5.Name = "ic_lblHigh5";
            this.ic_lblHigh5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblHigh5.Text = "Alarm Hi";
            // 
            // ic_textHigh5
            // 
            this.ic_textHigh5.Location = new System.Drawing.Point(188, 146);
            this.ic_textHigh5.Name = "ic_textHigh5";
            this.ic_textHigh5.Size = new System.Drawing.Size(60, 23);
            this.ic_textHigh5.TabIndex = 28;
            this.ic_textHigh5.TabStop = false;
            this.ic_textHigh5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblLow5
            // 
            this.ic_lblLow5.Location = new System.Drawing.Point(119, 126);
            this.ic_lblLow5.Name = "ic_lblLow5";
            this.ic_lblLow5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblLow5.Text = "Alarm Lo";
            // 
            // ic_textLow5
            // 
            this.ic_textLow5.Location = new System.Drawing.Point(119, 146);
            this.ic_textLow5.Name = "ic_textLow5";
            this.ic_textLow5.Size = new System.Drawing.Size(60, 23);
            this.ic_textLow5.TabIndex = 27;
            this.ic_textLow5.TabStop = false;
            this.ic_textLow5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblDV5
            // 
            this.ic_lblDV5.Location = new System.Drawing.Point(188, 80);
            this.ic_lblDV5.Name = "ic_lblDV5";
            this.ic_lblDV5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblDV5.Text = "Dev";
            // 
            // ic_textDV5
            // 
            this.ic_textDV5.Location = new System.Drawing.Point(188, 100);
            this.ic_textDV5.Name = "ic_textDV5";
            this.ic_textDV5.Size = new System.Drawing.Size(60, 23);
            this.ic_textDV5.TabIndex = 26;
            this.ic_textDV5.TabStop = false;
            this.ic_textDV5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // ic_lblPV5
            // 
            this.ic_lblPV5.Location = new System.Drawing.Point(119, 34);
            this.ic_lblPV5.Name = "ic_lblPV5";
            this.ic_lblPV5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblPV5.Text = "Proc Var";
            // 
            // ic_textPV5
            // 
            this.ic_textPV5.Location = new System.Drawing.Point(119, 54);
            this.ic_textPV5.Name = "ic_textPV5";
            this.ic_textPV5.ReadOnly = true;
            this.ic_textPV5.Size = new System.Drawing.Size(60, 23);
            this.ic_textPV5.TabIndex = 25;
            this.ic_textPV5.TabStop = false;
            // 
            // ic_lblTH5
            // 
            this.ic_lblTH5.Location = new System.Drawing.Point(188, 34);
            this.ic_lblTH5.Name = "ic_lblTH5";
            this.ic_lblTH5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblTH5.Text = "Throttle";
            // 
            // ic_textTH5
            // 
            this.ic_textTH5.Location = new System.Drawing.Point(188, 54);
            this.ic_textTH5.Name = "ic_textTH5";
            this.ic_textTH5.ReadOnly = true;
            this.ic_textTH5.Size = new System.Drawing.Size(60, 23);
            this.ic_textTH5.TabIndex = 24;
            this.ic_textTH5.TabStop = false;
            // 
            // ic_lblSP5
            // 
            this.ic_lblSP5.Location = new System.Drawing.Point(119, 80);
            this.ic_lblSP5.Name = "ic_lblSP5";
            this.ic_lblSP5.Size = new System.Drawing.Size(60, 20);
            this.ic_lblSP5.Text = "Set Point";
            // 
            // ic_textSP5
            // 
            this.ic_textSP5.Location = new System.Drawing.Point(119, 100);
            this.ic_textSP5.Name = "ic_textSP5";
            this.ic_textSP5.Size = new System.Drawing.Size(60, 23);
            this.ic_textSP5.TabIndex = 23;
            this.ic_textSP5.TabStop = false;
            this.ic_textSP5.GotFocus += new System.EventHandler(this.IC_OnSetFocus);
            // 
            // tabDeepConfig
            // 
            this.tabDeepConfig.Controls.Add(this.tabOPT);
            this.tabDeepConfig.Controls.Add(this.tabRFG);
            this.tabDeepConfig.Controls.Add(this.tabAI);
            this.tabDeepConfig.Controls.Add(this.tabAO);
            this.tabDeepConfig.Controls.Add(this.tabDI);
            this.tabDeepConfig.Controls.Add(this.tabDO);
            this.tabDeepConfig.Controls.Add(this.tabSysEv);
            this.tabDeepConfig.Controls.Add(this.tabPLC);
            this.tabDeepConfig.Controls.Add(this.tabIC);
            this.tabDeepConfig.Location = new System.Drawing.Point(2, 2);
            this.tabDeepConfig.Name = "tabDeepConfig";
            this.tabDeepConfig.SelectedIndex = 0;
            this.tabDeepConfig.Size = new System.Drawing.Size(714, 376);
            this.tabDeepConfig.TabIndex = 0;
            this.tabDeepConfig.SelectedIndexChanged += new System.EventHandler(this.OnChangeTab);
            // 
            // UpdateTimer
            // 
            this.UpdateTimer.Enabled = true;
            this.UpdateTimer.Interval = 1000;
            this.UpdateTimer.Tick += new System.EventHandler(this.OnUpdateTimer);
            // 
            // opt_btnCheckTBus
            // 
            this.opt_btnCheckTBus.Location = new System.Drawing.Point(327, 268);
            this.opt_btnCheckTBus.Name = "opt_btnCheckTBus";
            this.opt_btnCheckTBus.Size = new System.Drawing.Size(97, 32);
            this.opt_btnCheckTBus.TabIndex = 142;
            this.opt_btnCheckTBus.Text = "Check TBus...";
            this.opt_btnCheckTBus.Click += new System.EventHandler(this.opt_btnCheckTBus_Click);
            // 
            // DeepConfig
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.tabDeepConfig);
            this.Name = "DeepConfig";
            this.Size = new System.Drawing.Size(718, 380);

            this.tabOPT.ResumeLayout(false);
            this.tabRFG.ResumeLayout(false);
            this.tabAI.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabAO.ResumeLayout(false);
            this.tabDI.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabDO.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabSysEv.ResumeLayout(false);
            this.tabPLC.ResumeLayout(false);
            this.tabIC.ResumeLayout(false);
            this.tabDeepConfig.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
