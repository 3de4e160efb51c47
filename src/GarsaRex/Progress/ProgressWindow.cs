/*
 * Fixed dialog with a status label and a progress bar whose three public setters may be called
 * from any thread. A setter called off the window's thread re-invokes itself through its matching
 * delegate with Invoke, which blocks the caller until the window thread has applied the change,
 * and then returns.
 */
using System;
using System.Windows.Forms;

namespace GarsaRex.Progress
{
    /// <summary>
    /// Progress of a device firmware update. The tick loop thread drives it, so every call is
    /// passed on to the window's own thread.
    /// </summary>
    public class ProgressWindow : Form
    {
        /// <summary>
        /// Signatures match SetRange, StepTo and SetText so each method can pass itself to Invoke.
        /// </summary>
        private delegate void RangeInvoker(int minimum, int maximum);
        private delegate void StepToInvoker(int val);
        private delegate void SetTextInvoker(string text);

        private ProgressBar progressBar;
        private Label lblText;

        public ProgressWindow()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(376, 24);
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 12);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(376, 20);
            // 
            // ProgressWindow
            // 
            this.ClientSize = new System.Drawing.Size(400, 76);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        public void SetRange(int minimum, int maximum)
        {
            if (InvokeRequired)
            {
                Invoke(new RangeInvoker(SetRange), minimum, maximum);
                return;
            }
            progressBar.Minimum = minimum;
            progressBar.Maximum = maximum;
        }

        public void StepTo(int val)
        {
            if (InvokeRequired)
            {
                Invoke(new StepToInvoker(StepTo), val);
                return;
            }
            // Clamped to the range in force at the time: with 0..100, StepTo(120) shows 100 and
            // StepTo(-5) shows 0.
            progressBar.Value = Math.Min(Math.Max(val, progressBar.Minimum), progressBar.Maximum);
        }

        public void SetText(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new SetTextInvoker(SetText), text);
                return;
            }
            lblText.Text = text;
        }
    }
}
