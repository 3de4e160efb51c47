/*
 * Export wizard step for choosing a start time, an end time and a logging interval in minutes.
 * When the step is shown, LoadData copies the ExportWizard's values into this step's fields and
 * boxes. On Next or Back, SaveData writes them back to the wizard. The boxes take no typing: when
 * one gets focus, it opens a DateTimeSelector dialog or the numeric input instead.
 * m_LastFocusControl stops that handler from running again while its dialog is still open, and the
 * hidden HideMe button takes over as the active control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.ExportWizard
{
	public class ExportWiz_DataRange : WizardBase.BaseInteriorStep
	{
		/// <summary>
		/// Holds the box whose dialog is open, or null. It is set before the dialog and cleared
		/// after it, so a second GotFocus for the same box in between is ignored.
		/// </summary>
		private object              m_LastFocusControl     = null;
		/// <summary>
		/// Working copies: the selectors change these, and they reach the wizard only in SaveData.
		/// </summary>
		private DateTime            m_StartDate;
		private DateTime            m_EndDate;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label      lblBegin;
		private System.Windows.Forms.TextBox    textStartDate;
		private System.Windows.Forms.TextBox    textEndDate;
		private System.Windows.Forms.Label      lblEnd;
		private System.Windows.Forms.TextBox    textLogInterval;
		private System.Windows.Forms.Label      lblLogInterval;
		private System.Windows.Forms.Label      lblMinutes;
		/// <summary>
		/// Invisible button, used only as a target for ActiveControl.
		/// </summary>
		private System.Windows.Forms.Button     HideMe;

		public  ExportWiz_DataRange()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            Globalization.Lang.LoadStrings(this);
		}

		public ExportWiz_DataRange( string title, string desc )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
            Globalization.Lang.LoadStrings(this);
            StepTitle       = title;
			StepDescription = desc;
		}

		private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e )
		{
			LoadData();
		}

		protected override void OnNext ()
		{
			SaveData ();
			base.OnNext();
		}
		
		protected override void OnBack ()
		{
			SaveData ();
			base.OnBack();
		}

		private void SaveData ()
		{
			ExportWizard wizard = (ExportWizard)Wizard;

			wizard.m_StartDate  = m_StartDate;
			wizard.m_EndDate    = m_EndDate;

			try
			{
				// Any parse failure, such as empty or non-numeric text, falls back to 0.1, the
				// same value as the first argument passed to GetNumericInput.
				wizard.m_fLogInterval = Globalization.Lang.ParseFloat( textLogInterval.Text );
			}
			catch
			{
				wizard.m_fLogInterval = 0.1f;
			}
		}
		private void LoadData ()
		{
			ExportWizard wizard = (ExportWizard)Wizard;
			
			m_StartDate     = wizard.m_StartDate;
			m_EndDate       = wizard.m_EndDate;

			// The 1 here matches the 1 passed to GetNumericInput.
			textLogInterval.Text = Globalization.Lang.FloatToString( wizard.m_fLogInterval, 1 );

			UpdateControls();
		}

		private void UpdateControls ()
		{
			// Month name, two-digit day, four-digit year and 24-hour time; the month name follows
			// the current culture.
			textStartDate.Text = m_StartDate.ToString( "MMMM dd, yyyy HH:mm" );
			textEndDate.  Text = m_EndDate  .ToString( "MMMM dd, yyyy HH:mm" );
		}

		private void GotFocus_StartDate(object sender, System.EventArgs e)
		{
			ExportWizard wizard = (ExportWizard)Wizard;

			// Runs only if no dialog is already open for this same box.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// The hidden button becomes the active control (it cannot take the focus while
				// hidden), so the box does not get the focus back as the selector closes and can be
				// tapped again later.
				ActiveControl = HideMe;

				DateTimeSelector dateTime = new DateTimeSelector( m_StartDate, false, wizard.m_JalreRo );

				dateTime.Title = Globalization.Lang.GetString ("EXPORT_WIZ_START_DATE");

				if (dateTime.ShowDialog() == DialogResult.OK)
				{
					// Only an OK result changes the date; any other result keeps the old value.
					m_StartDate = dateTime.ChosenDateTime;
					
					UpdateControls();
				}

				// A form shown with ShowDialog is not disposed when it closes, so it is released
				// here.
				dateTime.Dispose();

				// Cleared so that the next focus on either date box opens a selector again.
				m_LastFocusControl = null;
			}
		}
		
		private void GotFocus_EndDate(object sender, System.EventArgs e)
		{
			ExportWizard wizard = (ExportWizard)Wizard;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				ActiveControl = HideMe;

				DateTimeSelector dateTime = new DateTimeSelector( m_EndDate, false, wizard.m_JalreRo );

				dateTime.Title = Globalization.Lang.GetString ("EXPORT_WIZ_END_DATE");

				if (dateTime.ShowDialog() == DialogResult.OK)
				{
					m_EndDate = dateTime.ChosenDateTime;
					
					UpdateControls();
				}

				dateTime.Dispose();

				m_LastFocusControl = null;
			}
		}

        private void GotFocus_LogInterval(object sender, System.EventArgs e)
		{
			ExportWizard wizard = (ExportWizard)Wizard;
					
			// This cast relies on the handler being attached only to a TextBox, as
			// InitializeComponent does.
			TextBox tbox = (TextBox)sender;

			// A read-only box opens no input.
			if (tbox.ReadOnly) return;

			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Unlike the date boxes, this one passes focus to its parent instead of to HideMe.
				tbox.Parent.Focus();

				// The box itself is passed as the control, and SaveData later reads the interval
				// from its text.
				UserInput.Input.GetNumericInput( 0.1f, 9999.0f, 1, (Control)sender, wizard.m_JalreRo );

				m_LastFocusControl = null;
			}
		}
	
		 #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region InitializeComponent
		private void InitializeComponent()
		{
            this.lblBegin = new System.Windows.Forms.Label();
            this.textStartDate = new System.Windows.Forms.TextBox();
            this.textEndDate = new System.Windows.Forms.TextBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.textLogInterval = new System.Windows.Forms.TextBox();
            this.lblLogInterval = new System.Windows.Forms.Label();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.HideMe = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBegin
            // 
            this.lblBegin.Location = new System.Drawing.Point( 72, 58 );
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size( 126, 20 );
            this.lblBegin.Text = "Beginning Date:";
            this.lblBegin.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textStartDate
            // 
            this.textStartDate.Location = new System.Drawing.Point( 205, 57 );
            this.textStartDate.Name = "textStartDate";
            this.textStartDate.Size = new System.Drawing.Size( 187, 23 );
            this.textStartDate.TabIndex = 1;
            this.textStartDate.TabStop = false;
            this.textStartDate.GotFocus += new System.EventHandler( this.GotFocus_StartDate );
            // 
            // textEndDate
            // 
            this.textEndDate.Location = new System.Drawing.Point( 205, 86 );
            this.textEndDate.Name = "textEndDate";
            this.textEndDate.Size = new System.Drawing.Size( 187, 23 );
            this.textEndDate.TabIndex = 3;
            this.textEndDate.TabStop = false;
            this.textEndDate.GotFocus += new System.EventHandler( this.GotFocus_EndDate );
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point( 72, 87 );
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size( 126, 20 );
            this.lblEnd.Text = "Ending Date:";
            this.lblEnd.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textLogInterval
            // 
            this.textLogInterval.Location = new System.Drawing.Point( 205, 115 );
            this.textLogInterval.Name = "textLogInterval";
            this.textLogInterval.Size = new System.Drawing.Size( 61, 23 );
            this.textLogInterval.TabIndex = 6;
            this.textLogInterval.TabStop = false;
            this.textLogInterval.GotFocus += new System.EventHandler( this.GotFocus_LogInterval );
            // 
            // lblLogInterval
            // 
            this.lblLogInterval.Location = new System.Drawing.Point( 72, 116 );
            this.lblLogInterval.Name = "lblLogInterval";
            this.lblLogInterval.Size = new System.Drawing.Size( 126, 20 );
            this.lblLogInterval.Text = "Logging Interval:";
            this.lblLogInterval.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblMinutes
            // 
            this.lblMinutes.Location = new System.Drawing.Point( 270, 116 );
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size( 100, 20 );
            this.lblMinutes.Text = "Minutes";
            // 
            // HideMe
            // 
            this.HideMe.Location = new System.Drawing.Point( 4, 257 );
            this.HideMe.Name = "HideMe";
            this.HideMe.Size = new System.Drawing.Size( 72, 20 );
            this.HideMe.TabIndex = 10;
            this.HideMe.Text = "HideMe";
            this.HideMe.Visible = false;
            // 
            // ExportWiz_DataRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add( this.HideMe );
            this.Controls.Add( this.lblMinutes );
            this.Controls.Add( this.textLogInterval );
            this.Controls.Add( this.lblLogInterval );
            this.Controls.Add( this.textEndDate );
            this.Controls.Add( this.lblEnd );
            this.Controls.Add( this.textStartDate );
            this.Controls.Add( this.lblBegin );
            this.Name = "ExportWiz_DataRange";
            this.NextStep = "ExportWiz_Comment";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "ExportWiz_DataSelect";
            this.Size = new System.Drawing.Size( 480, 280 );
            this.StepDescription = "Select the time period and interval for the data you wish to export.";
            this.StepTitle = "Export Data";
            this.ShowStep += new WizardBase.ShowStepEventHandler( this.OnShowStep );
            this.ResumeLayout( false );

        }
		#endregion
		#endregion
	}
}
