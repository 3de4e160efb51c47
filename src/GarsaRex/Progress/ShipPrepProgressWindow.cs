/*
 * Shows a modal progress dialog that a worker thread drives through the progress callbacks. Each
 * public method marshals onto the UI thread with Invoke, and the private Do methods update the
 * bar, status label and title. IncrementMajorStep advances m_MajorStep, which highlights the five
 * step labels in turn, and each SetRange resets the bar and puts the current step number in the
 * title. initEvent, set in OnLoad, holds the step and range calls until the window exists.
 * abortEvent, set when the window closes, is polled through IsAborting and stops zip scanning
 * through ContinueRunning.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Core;
using GarsaRex.Globalization;

namespace GarsaRex.Progress
{
	public partial class ShipPrepProgressWindow : CenteredForm, IProgressCallback, IZipProgressCallback, IShipPrepProgressCallback
	{
		public delegate void MethodInvoker();
		public delegate void IncrementInvoker( int val );
		public delegate void RangeInvoker( int minimum, int maximum );
		public delegate void StepToInvoker( int val );
		public delegate void SetTextInvoker( string text );
		public delegate void EndWithErrorInvoker( string caption, string error );

		/// <summary>
		/// Step labels in display order; label i is highlighted when m_MajorStep equals i.
		/// </summary>
		private Collection<Label> m_MajorLabels = new Collection<Label>();
		private int m_MajorStep;
		private string titleRoot = "";
		private ManualResetEvent initEvent = new ManualResetEvent(false);
		private ManualResetEvent abortEvent = new ManualResetEvent(false);

		/// <summary>
		/// Cleared in OnClosing so End and EndWithError do not close a window that is already
		/// closing.
		/// </summary>
		private bool requiresClose = true;

		public ShipPrepProgressWindow()
		{
			InitializeComponent();

			m_MajorLabels.Add(lblStep1);
			m_MajorLabels.Add(lblStep2);
			m_MajorLabels.Add(lblStep3);
			m_MajorLabels.Add(lblStep4);
			m_MajorLabels.Add(lblStep5);

			UpdateMajorStatus();
		}

		public void IncrementMajorStep()
		{
			// Waits for OnLoad, because Invoke needs the window's handle to exist.
			initEvent.WaitOne();
			Invoke(new MethodInvoker(DoMajorIncrement));
		}

		private void DoMajorIncrement()
		{
			// Resets the bar for the next step. After the fifth increment m_MajorStep is 5 and no
			// label is highlighted.
			this.progressBar.Value = this.progressBar.Minimum;
			m_MajorStep++;
			UpdateMajorStatus();
		}

		private void UpdateMajorStatus()
		{
			for( int i = 0; i < 5; i++ ) {
				if( i == m_MajorStep ) {
					m_MajorLabels[i].ForeColor = Color.SteelBlue;
				}
				else {
					m_MajorLabels[i].ForeColor = Color.Black;
				}
			}
		}

		#region IZipProgressCallback implementation
		public void FileProcessed( object sender, ScanEventArgs e )
		{
			Increment( 1 );
			SetText( e.Name );
			if( IsAborting ) {
				e.ContinueRunning = false;
			}
		}

		public void DirectoryProcessed( object sender, DirectoryEventArgs e )
		{
			Increment( 1 );
			SetText( e.Name );
			if( IsAborting ) {
				e.ContinueRunning = false;
			}
		}
		#endregion

		#region IProgressCallback implementation
		public void Begin( int minimum, int maximum )
		{
			initEvent.WaitOne();
			Invoke(new RangeInvoker(DoBegin), new object[]{minimum, maximum});
		}

		public void Begin()
		{
			initEvent.WaitOne();
			Invoke(new MethodInvoker(DoBegin));
		}

		public void SetRange( int minimum, int maximum )
		{
			initEvent.WaitOne();
			Invoke(new RangeInvoker(DoSetRange), new object[]{minimum, maximum});
        }

		/// <summary>
		/// SetText, Increment and StepTo do not wait on initEvent, so they rely on an earlier
		/// Begin, SetRange or IncrementMajorStep having waited for the window.
		/// </summary>
		public void SetText( string text )
		{
			Invoke(new SetTextInvoker(DoSetText), new object[]{text});
		}

		public void Increment( int val )
		{
			Invoke(new IncrementInvoker(DoIncrement), new object[]{val});
		}

		public void StepTo( int val )
		{
			Invoke(new StepToInvoker(DoStepTo), new object[]{val});
		}

		public bool IsAborting
		{
			get {
				// A zero timeout polls without blocking and returns true once AbortWork has run.
				return abortEvent.WaitOne(0, false);
			}
		}

		public void End()
		{
			if( requiresClose ) {
				Invoke(new MethodInvoker(DoEnd));
			}
		}

		public void EndWithError( string caption, string error )
		{
			if( requiresClose ) {
				Invoke(new EndWithErrorInvoker(DoEndWithError), new object[]{caption, error});
			}
		}
		#endregion

		#region Invocation targets
		private void DoSetText(string text)
		{
			this.lblStatus.Text = text;
		}

		private void DoIncrement(int val)
		{
			// Clamped at Maximum, so a value of 98 plus 5 with Maximum 100 gives 100. StepTo does
			// no clamping.
			this.progressBar.Value = Math.Min(this.progressBar.Value + val, this.progressBar.Maximum);
			UpdateStatusText();
		}

		private void DoStepTo(int val)
		{
			this.progressBar.Value = val;
			UpdateStatusText();
		}

		private void DoBegin(int minimum, int maximum)
		{
			DoBegin();
			DoSetRange(minimum, maximum);
		}

		private void DoBegin()
		{
		}

		private void DoSetRange(int minimum, int maximum)
		{
			this.progressBar.Minimum = minimum;
			this.progressBar.Maximum = maximum;
			this.progressBar.Value = minimum;
			// The step number is one-based, so m_MajorStep 2 is shown as step 3.
			this.titleRoot = string.Format(Lang.GetString("SHIP_PREP_STEP"), m_MajorStep + 1);
			this.lblStatus.Text = "";
			UpdateStatusText();
		}

		private void DoEnd()
		{
			Close();
		}

		private void DoEndWithError(string caption, string error)
		{
			MsgBox.Show(error, caption);
			Close();
		}
		#endregion

		#region Overrides
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.ControlBox = false;
			// Releases worker threads waiting in Begin, SetRange and IncrementMajorStep.
			initEvent.Set();
		}
		
		protected override void OnClosing(CancelEventArgs e)
		{
			this.requiresClose = false;
			AbortWork();
			base.OnClosing(e);
		}
		#endregion

		#region Status methods
		private void UpdateStatusText()
		{
			int range = progressBar.Maximum - progressBar.Minimum;
			// With Minimum 0, Maximum 200 and Value 50 this gives 25. A zero range reports 100.
			int percent = (range > 0) ? (progressBar.Value*100/range) : 100;
			this.Text = titleRoot + string.Format(" - {0}% ", percent) + Lang.GetString("COMPLETE");
		}

		private void AbortWork()
		{
			abortEvent.Set();
		}
		#endregion
	}
}
