/*
 * Progress window for a zip job, fed through the IZipProgressCallback and IProgressCallback
 * methods, which may run on a worker thread. Every update goes through Call. Call first blocks
 * until OnLoad sets initEvent and then marshals the update to the window thread with Invoke,
 * unless the window is closing. requiresClose is also the ContinueRunning value handed back to the
 * zip scanner, so closing the window both drops later updates and asks the scan to stop. End
 * closes the window; EndWithError first shows a message box.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Core;
using GarsaRex.Globalization;

namespace GarsaRex.Progress
{
	/// <summary>
	/// Progress window of a backup or restore; the zip job runs on a pool thread and reports here.
	/// </summary>
	public class ZipProgressWindow : CenteredForm, IZipProgressCallback
	{
		private delegate void RangeInvoker(int minimum, int maximum);
		private delegate void IncrementInvoker(int val);
		private delegate void SetTextInvoker(string text);
		private delegate void EndWithErrorInvoker(string caption, string error);

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label lblStatus;

		/// <summary>
		/// Set once the window has a handle; the worker waits on it before its first Invoke.
		/// </summary>
		private ManualResetEvent initEvent = new ManualResetEvent(false);
		/// <summary>
		/// True until OnClosing. It is read from the worker thread in Call and in the scan
		/// handlers.
		/// </summary>
		private bool requiresClose = true;

		public ZipProgressWindow()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.lblStatus = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(23, 43);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(435, 23);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(23, 13);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(435, 20);
			// 
			// ZipProgressWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(481, 85);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblStatus);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ZipProgressWindow";
			this.Text = "Progress";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#region IZipProgressCallback implementation
		public void FileProcessed(object sender, ScanEventArgs e)
		{
			// One bar step per file. With Begin(0, 40), the 40th file fills the bar, and
			// DoIncrement holds any further files at the maximum.
			Increment(1);
			SetText(e.Name);
			// Closing the window stops the zip scan after the current entry.
			e.ContinueRunning = requiresClose;
		}

		public void DirectoryProcessed(object sender, DirectoryEventArgs e)
		{
			// Directories change the text only, not the bar.
			SetText(e.Name);
			e.ContinueRunning = requiresClose;
		}
		#endregion

		#region IProgressCallback implementation
		public void Begin(int minimum, int maximum)
		{
			Call(new RangeInvoker(DoBegin), minimum, maximum);
		}

		public void Increment(int val)
		{
			Call(new IncrementInvoker(DoIncrement), val);
		}

		public void End()
		{
			// Close runs on the window thread and raises OnClosing, which clears requiresClose, so
			// calls after End are dropped.
			Call(new MethodInvoker(Close));
		}

		public void EndWithError(string caption, string error)
		{
			Call(new EndWithErrorInvoker(DoEndWithError), caption, error);
		}
		#endregion

		private void SetText(string text)
		{
			Call(new SetTextInvoker(DoSetText), text);
		}

		/// <summary>
		/// Runs a call on the window's thread; calls after the window closed are dropped.
		/// </summary>
		private void Call(Delegate method, params object[] args)
		{
			// Blocks until OnLoad has run. Because of this, Call must not be reached on the window
			// thread before the form loads, since it would wait on itself.
			initEvent.WaitOne();
			if (requiresClose)
			{
				Invoke(method, args);
			}
		}

		#region Invocation targets
		private void DoBegin(int minimum, int maximum)
		{
			progressBar.Minimum = minimum;
			progressBar.Maximum = maximum;
			// Clears the label, so a new run starts with the bar at its minimum and no leftover
			// text.
			progressBar.Value = minimum;
			lblStatus.Text = "";
		}

		private void DoIncrement(int val)
		{
			// Worked case: Value 39 with Maximum 40 plus 1 gives 40, and later increments stay at
			// 40.
			progressBar.Value = Math.Min(progressBar.Value + val, progressBar.Maximum);
		}

		private void DoSetText(string text)
		{
			lblStatus.Text = text;
		}

		private void DoEndWithError(string caption, string error)
		{
			// The window stays open while the message box shows and closes only after it is
			// dismissed.
			MsgBox.Show(error, caption);
			Close();
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			lblStatus.Text = Lang.GetString("PLEASE_WAIT");
			// Set after the waiting text, so any update from the worker replaces that text rather
			// than being overwritten by it.
			initEvent.Set();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			// Cleared before the base handler runs, so from here on Call skips Invoke and the scan
			// handlers return ContinueRunning false.
			requiresClose = false;
			base.OnClosing(e);
		}
	}
}
