/*
 * A wizard step where the user enters the current interval's hours, minutes and seconds, chooses
 * whether to G-Soak, and, if yes, enters a deviation for each active channel out of four.
 * OnShowStep copies the interval from the wizard's profile into the controls. It then shows and
 * packs the deviation rows and sets NextStep to "" until the required fields are filled. OnBack
 * and OnNext write the controls back to the profile. The text boxes are not typed into directly:
 * their GotFocus handlers move focus away and pass the box to Input.GetNumericInput, with
 * m_LastFocusControl guarding against re-entry.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.UserInput;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Time.
	/// </summary>
	public class PrgWiz_Time : WizardBase.BaseInteriorStep
	{
		#region Local Variables

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Designer bounds of the four deviation boxes, used as layout slots: slot i is where the
		/// i-th visible channel goes, not channel i.
		/// </summary>
		private Collection<Rectangle> rect_textDev = new Collection<Rectangle>();
		private Collection<Rectangle> rect_lblDev = new Collection<Rectangle>();
		/// <summary>
		/// Which of the four channels currently show a deviation row. UpdateDeviations writes it
		/// and UpdateButtons reads it, so UpdateDeviations must run first.
		/// </summary>
		private bool[] m_bChannels = new bool [ 4 ];
		private Collection<Label> lblDevs = new Collection<Label>();
		private Collection<TextBox> textDevs = new Collection<TextBox>();
		private System.Windows.Forms.Label lblIntTime;
		private GarsaRex.Controls.EtchedLine etchedLine1;
		private System.Windows.Forms.TextBox textSecond;
		private System.Windows.Forms.TextBox textMinute;
		private System.Windows.Forms.TextBox textHour;
		private System.Windows.Forms.Label lblHour;
		private System.Windows.Forms.Label lblSecond;
		private System.Windows.Forms.Label lblMinute;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblEnableGSoak;
		private System.Windows.Forms.Label lblGSoakInfo;
		private System.Windows.Forms.Label lblDev1;
		private System.Windows.Forms.TextBox textDev1;
		private System.Windows.Forms.TextBox textDev2;
		private System.Windows.Forms.Label lblDev2;
		private System.Windows.Forms.TextBox textDev3;
		private System.Windows.Forms.Label lblDev3;
		private System.Windows.Forms.TextBox textDev4;
		private System.Windows.Forms.Label lblDev4;
		private GarsaRex.Controls.EtchedLine etchedLineDev;
		private System.Windows.Forms.Label lblDeviations;
		/// <summary>
		/// The control whose input handler is running. A second GotFocus from that same control is
		/// ignored until the handler resets this to null.
		/// </summary>
		private object m_LastFocusControl = null;

		#endregion

		#region Construction and Destruction

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PrgWiz_Time ) );
			this.lblIntTime = new System.Windows.Forms.Label();
			this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
			this.textSecond = new System.Windows.Forms.TextBox();
			this.textMinute = new System.Windows.Forms.TextBox();
			this.textHour = new System.Windows.Forms.TextBox();
			this.lblHour = new System.Windows.Forms.Label();
			this.lblSecond = new System.Windows.Forms.Label();
			this.lblMinute = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.lblEnableGSoak = new System.Windows.Forms.Label();
			this.lblGSoakInfo = new System.Windows.Forms.Label();
			this.lblDev1 = new System.Windows.Forms.Label();
			this.textDev1 = new System.Windows.Forms.TextBox();
			this.textDev2 = new System.Windows.Forms.TextBox();
			this.lblDev2 = new System.Windows.Forms.Label();
			this.textDev3 = new System.Windows.Forms.TextBox();
			this.lblDev3 = new System.Windows.Forms.Label();
			this.textDev4 = new System.Windows.Forms.TextBox();
			this.lblDev4 = new System.Windows.Forms.Label();
			this.etchedLineDev = new GarsaRex.Controls.EtchedLine();
			this.lblDeviations = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblIntTime
			// 
			this.lblIntTime.Location = new System.Drawing.Point( 4, 2 );
			this.lblIntTime.Name = "lblIntTime";
			this.lblIntTime.Size = new System.Drawing.Size( 100, 20 );
			this.lblIntTime.Text = "Interval Time";
			// 
			// etchedLine1
			// 
			this.etchedLine1.Location = new System.Drawing.Point( 88, 10 );
			this.etchedLine1.Name = "etchedLine1";
			this.etchedLine1.Size = new System.Drawing.Size( 132, 2 );
			this.etchedLine1.TabIndex = 110;
			this.etchedLine1.Text = "etchedLine1";
			// 
			// textSecond
			// 
			this.textSecond.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textSecond.Location = new System.Drawing.Point( 156, 25 );
			this.textSecond.Name = "textSecond";
			this.textSecond.Size = new System.Drawing.Size( 40, 29 );
			this.textSecond.TabIndex = 126;
			this.textSecond.TabStop = false;
			this.textSecond.GotFocus += new System.EventHandler( this.GotFocus_Seconds );
			// 
			// textMinute
			// 
			this.textMinute.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textMinute.Location = new System.Drawing.Point( 84, 25 );
			this.textMinute.Name = "textMinute";
			this.textMinute.Size = new System.Drawing.Size( 40, 29 );
			this.textMinute.TabIndex = 125;
			this.textMinute.TabStop = false;
			this.textMinute.GotFocus += new System.EventHandler( this.GotFocus_Minutes );
			// 
			// textHour
			// 
			this.textHour.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textHour.Location = new System.Drawing.Point( 12, 25 );
			this.textHour.Name = "textHour";
			this.textHour.Size = new System.Drawing.Size( 40, 29 );
			this.textHour.TabIndex = 124;
			this.textHour.TabStop = false;
			this.textHour.GotFocus += new System.EventHandler( this.GotFocus_Hours );
			// 
			// lblHour
			// 
			this.lblHour.Location = new System.Drawing.Point( 43, 31 );
			this.lblHour.Name = "lblHour";
			this.lblHour.Size = new System.Drawing.Size( 37, 20 );
			this.lblHour.Text = "hr";
			this.lblHour.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSecond
			// 
			this.lblSecond.Location = new System.Drawing.Point( 192, 31 );
			this.lblSecond.Name = "lblSecond";
			this.lblSecond.Size = new System.Drawing.Size( 31, 20 );
			this.lblSecond.Text = "sec";
			this.lblSecond.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMinute
			// 
			this.lblMinute.Location = new System.Drawing.Point( 121, 31 );
			this.lblMinute.Name = "lblMinute";
			this.lblMinute.Size = new System.Drawing.Size( 33, 20 );
			this.lblMinute.Text = "min";
			this.lblMinute.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add( this.radioNo );
			this.panel1.Controls.Add( this.radioYes );
			this.panel1.Location = new System.Drawing.Point( 240, 26 );
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size( 229, 29 );
			// 
			// radioNo
			// 
			this.radioNo.Checked = true;
			this.radioNo.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.radioNo.Location = new System.Drawing.Point( 128, 3 );
			this.radioNo.Name = "radioNo";
			this.radioNo.Size = new System.Drawing.Size( 58, 20 );
			this.radioNo.TabIndex = 1;
			this.radioNo.TabStop = false;
			this.radioNo.Text = "No";
			this.radioNo.Click += new System.EventHandler( this.OnClick_RadioButtons );
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.radioYes.Location = new System.Drawing.Point( 55, 3 );
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size( 58, 20 );
			this.radioYes.TabIndex = 0;
			this.radioYes.TabStop = false;
			this.radioYes.Text = "Yes";
			this.radioYes.Click += new System.EventHandler( this.OnClick_RadioButtons );
			// 
			// lblEnableGSoak
			// 
			this.lblEnableGSoak.Location = new System.Drawing.Point( 240, 2 );
			this.lblEnableGSoak.Name = "lblEnableGSoak";
			this.lblEnableGSoak.Size = new System.Drawing.Size( 229, 20 );
			this.lblEnableGSoak.Text = "Would you like to perform a G-Soak?";
			// 
			// lblGSoakInfo
			// 
			this.lblGSoakInfo.Location = new System.Drawing.Point( 227, 66 );
			this.lblGSoakInfo.Name = "lblGSoakInfo";
			this.lblGSoakInfo.Size = new System.Drawing.Size( 260, 193 );
			this.lblGSoakInfo.Text = resources.GetString( "lblGSoakInfo.Text" );
			// 
			// lblDev1
			// 
			this.lblDev1.Location = new System.Drawing.Point( 4, 99 );
			this.lblDev1.Name = "lblDev1";
			this.lblDev1.Size = new System.Drawing.Size( 127, 20 );
			this.lblDev1.Text = "Air Temp Dev:";
			this.lblDev1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textDev1
			// 
			this.textDev1.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textDev1.Location = new System.Drawing.Point( 138, 94 );
			this.textDev1.Name = "textDev1";
			this.textDev1.Size = new System.Drawing.Size( 70, 29 );
			this.textDev1.TabIndex = 136;
			this.textDev1.TabStop = false;
			this.textDev1.GotFocus += new System.EventHandler( this.GotFocus_Deviation );
			// 
			// textDev2
			// 
			this.textDev2.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textDev2.Location = new System.Drawing.Point( 138, 134 );
			this.textDev2.Name = "textDev2";
			this.textDev2.Size = new System.Drawing.Size( 70, 29 );
			this.textDev2.TabIndex = 138;
			this.textDev2.TabStop = false;
			this.textDev2.GotFocus += new System.EventHandler( this.GotFocus_Deviation );
			// 
			// lblDev2
			// 
			this.lblDev2.Location = new System.Drawing.Point( 4, 139 );
			this.lblDev2.Name = "lblDev2";
			this.lblDev2.Size = new System.Drawing.Size( 127, 20 );
			this.lblDev2.Text = "Air Temp Dev:";
			this.lblDev2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textDev3
			// 
			this.textDev3.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textDev3.Location = new System.Drawing.Point( 138, 174 );
			this.textDev3.Name = "textDev3";
			this.textDev3.Size = new System.Drawing.Size( 70, 29 );
			this.textDev3.TabIndex = 141;
			this.textDev3.TabStop = false;
			this.textDev3.GotFocus += new System.EventHandler( this.GotFocus_Deviation );
			// 
			// lblDev3
			// 
			this.lblDev3.Location = new System.Drawing.Point( 4, 179 );
			this.lblDev3.Name = "lblDev3";
			this.lblDev3.Size = new System.Drawing.Size( 127, 20 );
			this.lblDev3.Text = "Air Temp Dev:";
			this.lblDev3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textDev4
			// 
			this.textDev4.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
			this.textDev4.Location = new System.Drawing.Point( 138, 214 );
			this.textDev4.Name = "textDev4";
			this.textDev4.Size = new System.Drawing.Size( 70, 29 );
			this.textDev4.TabIndex = 144;
			this.textDev4.TabStop = false;
			this.textDev4.GotFocus += new System.EventHandler( this.GotFocus_Deviation );
			// 
			// lblDev4
			// 
			this.lblDev4.Location = new System.Drawing.Point( 4, 219 );
			this.lblDev4.Name = "lblDev4";
			this.lblDev4.Size = new System.Drawing.Size( 127, 20 );
			this.lblDev4.Text = "Air Temp Dev:";
			this.lblDev4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// etchedLineDev
			// 
			this.etchedLineDev.Location = new System.Drawing.Point( 70, 83 );
			this.etchedLineDev.Name = "etchedLineDev";
			this.etchedLineDev.Size = new System.Drawing.Size( 150, 2 );
			this.etchedLineDev.TabIndex = 157;
			this.etchedLineDev.Text = "etchedLine2";
			// 
			// lblDeviations
			// 
			this.lblDeviations.Location = new System.Drawing.Point( 4, 75 );
			this.lblDeviations.Name = "lblDeviations";
			this.lblDeviations.Size = new System.Drawing.Size( 100, 20 );
			this.lblDeviations.Text = "Deviations";
			// 
			// PrgWiz_Time
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.etchedLineDev );
			this.Controls.Add( this.lblDeviations );
			this.Controls.Add( this.textDev4 );
			this.Controls.Add( this.lblDev4 );
			this.Controls.Add( this.textDev3 );
			this.Controls.Add( this.lblDev3 );
			this.Controls.Add( this.textDev2 );
			this.Controls.Add( this.lblDev2 );
			this.Controls.Add( this.textDev1 );
			this.Controls.Add( this.lblDev1 );
			this.Controls.Add( this.lblGSoakInfo );
			this.Controls.Add( this.panel1 );
			this.Controls.Add( this.lblEnableGSoak );
			this.Controls.Add( this.textSecond );
			this.Controls.Add( this.textMinute );
			this.Controls.Add( this.textHour );
			this.Controls.Add( this.lblHour );
			this.Controls.Add( this.lblSecond );
			this.Controls.Add( this.lblMinute );
			this.Controls.Add( this.etchedLine1 );
			this.Controls.Add( this.lblIntTime );
			this.Name = "PrgWiz_Time";
			this.NextStep = "PrgWiz_Refrig";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_FinalVal";
			this.Size = new System.Drawing.Size( 490, 249 );
			this.StepDescription = "Enter the Time and G-Soak settings.";
			this.StepTitle = "Interval Time / G-Soak";
			this.ShowStep += new WizardBase.ShowStepEventHandler( this.OnShowStep );
			this.panel1.ResumeLayout( false );
			this.ResumeLayout( false );

		}
		#endregion

		#region Construction and Initialization

		/// <summary>
		/// Default constructor
		/// </summary>
		public PrgWiz_Time()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Lang.LoadStrings( this );

			// Bounds are captured here, before UpdateDeviations moves any row, so the slots always
			// keep the original designer layout.
			rect_textDev.Add( textDev1.Bounds );
			rect_textDev.Add( textDev2.Bounds );
			rect_textDev.Add( textDev3.Bounds );
			rect_textDev.Add( textDev4.Bounds );

			rect_lblDev.Add( lblDev1.Bounds );
			rect_lblDev.Add( lblDev2.Bounds );
			rect_lblDev.Add( lblDev3.Bounds );
			rect_lblDev.Add( lblDev4.Bounds );

			lblDevs.Add( lblDev1 );
			lblDevs.Add( lblDev2 );
			lblDevs.Add( lblDev3 );
			lblDevs.Add( lblDev4 );

			textDevs.Add( textDev1 );
			textDevs.Add( textDev2 );
			textDevs.Add( textDev3 );
			textDevs.Add( textDev4 );
		}

		/// <summary>
		/// Same setup as the default constructor, then replaces the designer's title and
		/// description with the given ones.
		/// </summary>
		public PrgWiz_Time( string title, string desc )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Lang.LoadStrings( this );

			rect_textDev.Add( textDev1.Bounds );
			rect_textDev.Add( textDev2.Bounds );
			rect_textDev.Add( textDev3.Bounds );
			rect_textDev.Add( textDev4.Bounds );

			rect_lblDev.Add( lblDev1.Bounds );
			rect_lblDev.Add( lblDev2.Bounds );
			rect_lblDev.Add( lblDev3.Bounds );
			rect_lblDev.Add( lblDev4.Bounds );

			lblDevs.Add( lblDev1 );
			lblDevs.Add( lblDev2 );
			lblDevs.Add( lblDev3 );
			lblDevs.Add( lblDev4 );

			textDevs.Add( textDev1 );
			textDevs.Add( textDev2 );
			textDevs.Add( textDev3 );
			textDevs.Add( textDev4 );

			StepTitle = title;
			StepDescription = desc;
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// The order matters: LoadData sets the radio buttons, which UpdateDeviations reads, and
		/// UpdateDeviations fills m_bChannels, which UpdateButtons reads.
		/// </summary>
		private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e ) {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			LoadData();
			UpdateDeviations();
			UpdateButtons();
		}

		protected override void OnBack() {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			// Saving on Back as well keeps the edits in the profile when the user returns to this
			// step.
			SaveData();

			PreviousStep = "PrgWiz_FinalVal";
			base.OnBack();
		}

		protected override void OnNext() {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			SaveData();

			NextStep = "PrgWiz_Refrig";
			base.OnNext();
		}

		#endregion

		#region Local Methods

		/// <summary>
		/// Gates the Next step by clearing NextStep. With G-Soak on, every channel flagged in
		/// m_bChannels needs a non-empty deviation, and the time fields are not checked. With
		/// G-Soak off, all three time fields must be non-empty. For example, with Yes, channels 0
		/// and 2 visible and textDevs[2] empty, NextStep becomes "". PreviousStep stays
		/// "PrgWiz_FinalVal" in every case.
		/// </summary>
		void UpdateButtons() {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			if( radioYes.Checked ) {
				bool bEnable = true;
				for( byte n = 0; n < 4; ++n ) {
					if( m_bChannels[n] ) {
						if( textDevs[n].Text.Length == 0 ) {
							bEnable = false;
							break;
						}
					}
				}

				if( bEnable ) {
					NextStep = "PrgWiz_Refrig";
					PreviousStep = "PrgWiz_FinalVal";
				} else {
					NextStep = "";
					PreviousStep = "PrgWiz_FinalVal";
				}
			} else {
				if( textHour.Text.Length != 0 && textMinute.Text.Length != 0 && textSecond.Text.Length != 0 ) {
					NextStep = "PrgWiz_Refrig";
					PreviousStep = "PrgWiz_FinalVal";					
				} else {
					NextStep = "";
					PreviousStep = "PrgWiz_FinalVal";
				}
			}
		}

		/// <summary>
		/// Load any data if needed
		/// </summary>
		private void LoadData() {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			// Load up data
			textHour.Text = string.Format( "{0:D2}", wiz.m_Profile.CurrentInterval.m_nHours );
			// D2 pads to two digits, so 5 minutes shows as "05".
			textMinute.Text = string.Format( "{0:D2}", wiz.m_Profile.CurrentInterval.m_nMinutes );
			textSecond.Text = string.Format( "{0:D2}", wiz.m_Profile.CurrentInterval.m_nSeconds );
			for( byte n = 0; n < 4; ++n ) {
				// Formatting is per channel index n, so each channel can show its deviation in its
				// own way.
				textDevs[n].Text = wiz.m_JalreRo.FormatData( n, JalreRo.FORMAT.DEV, wiz.m_Profile.CurrentInterval.m_fDeviation[n], 0 );
			}
			radioYes.Checked = wiz.m_Profile.CurrentInterval.m_bGSoak;
			radioNo.Checked = !wiz.m_Profile.CurrentInterval.m_bGSoak;
		}

		/// <summary>
		/// Save Any data
		/// </summary>
		private void SaveData() {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			// All four deviations are saved below whether their rows are visible or not.
			wiz.m_Profile.CurrentInterval.m_bGSoak = radioYes.Checked;

			// int.Parse reads the zero-padded text back, so "05" becomes 5.
			wiz.m_Profile.CurrentInterval.m_nHours = int.Parse( textHour.Text );
			wiz.m_Profile.CurrentInterval.m_nMinutes = int.Parse( textMinute.Text );
			wiz.m_Profile.CurrentInterval.m_nSeconds = int.Parse( textSecond.Text );
			for( byte n = 0; n < 4; ++n ) {
				wiz.m_Profile.CurrentInterval.m_fDeviation[n] = wiz.m_JalreRo.ParseData( n, JalreRo.FORMAT.DEV, textDevs[n].Text );
			}
		}

		/// <summary>
		/// Shows a deviation row only for active channels and moves the visible rows up into the
		/// first layout slots. When No is checked it hides everything and returns, leaving
		/// m_bChannels unchanged.
		/// </summary>
		private void UpdateDeviations() {
			ProgramWizard wiz = (ProgramWizard)Wizard;
			if( radioNo.Checked ) {
				for( int i = 0; i < 4; ++i ) {
					textDevs[i].Visible = false;
					lblDevs[i].Visible = false;
					lblDeviations.Visible = false;
					etchedLineDev.Visible = false;
				}
				return;
			}

			// Get these for simplicity of code later.
			byte nAlt = (byte)(wiz.m_JalreRo.m_iAltChan - 1);
			// The channel numbers are 1-based and converted here to 0-based indexes. In the
			// default unchecked context a channel number of 0 becomes 255, which never matches n
			// in 0–3.
			byte nPTC = (byte)(wiz.m_JalreRo.m_iPTCChan - 1);
			byte nHum = (byte)(wiz.m_JalreRo.m_iHumChan - 1);

			byte n;
			for( n = 0; n < 4; ++n ) {
				bool bVisible = false;

				// Channel 0 is shown whenever G-Soak is on. The other channels show only when
				// their humidity, PTC or altitude flag is set. If two indexes coincide, the
				// earlier branch wins.
				if( n == 0 ) {
					bVisible = true;		// Always on
				} else if( n == nHum ) {
					bVisible = wiz.m_Profile.CurrentInterval.m_bHumidity;
				} else if( n == nPTC ) {
					bVisible = wiz.m_Profile.CurrentInterval.m_bPTC;
				} else if( n == nAlt ) {
					bVisible = wiz.m_Profile.CurrentInterval.m_bAltitude;
				}

				m_bChannels[n] = bVisible;

				textDevs[n].Visible = bVisible;
				lblDevs[n].Visible = bVisible;

				// The label text comes from the channel configuration and is set even for hidden
				// rows.
				lblDevs[n].Text = string.Format( "{0:S}:", wiz.m_JalreRo.m_AIConfig[n].name );
			}

			// If PTC then let's get the reference channel.
			if( wiz.m_Profile.CurrentInterval.m_bPTC && wiz.m_JalreRo.m_iPTCChan != 0 ) {
				// The PTC channel's reference channel is hidden and cleared from m_bChannels, so
				// UpdateButtons does not require a deviation for it. The m_iPTCChan != 0 check
				// keeps the 255 index out of use.
				byte nRef = wiz.m_JalreRo.m_AIConfig[nPTC].nRefPV;
				textDevs[nRef].Visible = false;
				lblDevs[nRef].Visible = false;
				m_bChannels[nRef] = false;
			}

			// Now we can reorder the edit boxes
			byte nPos = 0;
			// Visible rows are packed into the slots in channel order. For example, if channels 0
			// and 2 are visible, channel 0 takes slot 0 and channel 2 takes slot 1 (y = 134).
			for( n = 0; n < 4; ++n ) {
				if( m_bChannels[n] ) {
					lblDevs[n].Bounds = rect_lblDev[nPos];
					textDevs[n].Bounds = rect_textDev[nPos];
					nPos = (byte)(nPos + 1);
				}
			}

			// The Deviations heading and its line appear only if at least one row was placed.
			lblDeviations.Visible = nPos == 0 ? false : true;
			etchedLineDev.Visible = nPos == 0 ? false : true;
		}

		#endregion

		#region Control Event Handlers

		/// <summary>
		/// Switching G-Soak changes which fields are required, so the layout and the Next gate are
		/// recomputed, in the same order as OnShowStep.
		/// </summary>
		private void OnClick_RadioButtons( object sender, EventArgs e ) {
			UpdateDeviations();
			UpdateButtons();
		}

		/// <summary>
		/// Allows 0–99 hours. On a true result the text is parsed and rewritten as two digits, so
		/// "7" becomes "07". Parent.Focus() moves focus off the box first, so refocusing it later
		/// fires GotFocus again.
		/// </summary>
		private void GotFocus_Hours( object sender, EventArgs e ) {
			ProgramWizard wiz = (ProgramWizard)Wizard;
			Control ctl = (Control)sender;
			if( m_LastFocusControl != sender ) {
				string sNumber;
				int nNumber;
				m_LastFocusControl = sender;
				Parent.Focus();
				if( Input.GetNumericInput( 0.0f, 99.0f, 0, ctl, wiz.m_JalreRo ) ) {
					nNumber = int.Parse( ctl.Text );
					sNumber = nNumber.ToString( "00" );
					ctl.Text = sNumber;
				}
				m_LastFocusControl = null;
			}		
		}

		/// <summary>
		/// Same flow as GotFocus_Hours with a 0–59 range.
		/// </summary>
		private void GotFocus_Minutes( object sender, EventArgs e ) {
			ProgramWizard wiz = (ProgramWizard)Wizard;
			Control ctl = (Control)sender;
			if( m_LastFocusControl != sender ) {
				string sNumber;
				int nNumber;
				m_LastFocusControl = sender;
				Parent.Focus();
				if( Input.GetNumericInput( 0.0f, 59.0f, 0, ctl, wiz.m_JalreRo ) ) {
					nNumber = int.Parse( ctl.Text );
					sNumber = nNumber.ToString( "00" );
					ctl.Text = sNumber;
				}
				m_LastFocusControl = null;
			}
		}

		/// <summary>
		/// Same flow as GotFocus_Hours with a 0–59 range.
		/// </summary>
		private void GotFocus_Seconds( object sender, EventArgs e ) {
			ProgramWizard wiz = (ProgramWizard)Wizard;

			Control ctl = (Control)sender;
			if( m_LastFocusControl != sender ) {
				string sNumber;
				int nNumber;
				m_LastFocusControl = sender;
				Parent.Focus();
				if( Input.GetNumericInput( 0.0f, 59.0f, 0, ctl, wiz.m_JalreRo ) ) {
					nNumber = int.Parse( ctl.Text );
					sNumber = nNumber.ToString( "00" );
					ctl.Text = sNumber;
				}
				m_LastFocusControl = null;
			}
		}

		private void GotFocus_Deviation( object sender, EventArgs e ) {
			ProgramWizard wiz = (ProgramWizard)Wizard;
			
			TextBox tb = (TextBox)sender;
			// Read-only deviation boxes never open numeric input.
			if( tb.ReadOnly ) {
				return;
			}
			if( m_LastFocusControl != sender ) {
				m_LastFocusControl = sender;
				Parent.Focus();
				// This overload takes no range, and the returned text is stored as is. Formatting
				// through FormatData happens only in LoadData.
				Input.GetNumericInput( (Control)sender, wiz.m_JalreRo );
				m_LastFocusControl = null;
			}
		}
		#endregion

	}
}
