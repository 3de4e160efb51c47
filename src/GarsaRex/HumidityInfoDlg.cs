/*
 * A dialog that shows humidity readings for one analog-input channel, read from a shared
 * JalreRo.Config and refreshed once a second by a timer. Show rebuilds the channel list from the
 * config, lays out the controls with UpdateControls, fills the values with UpdateStatus, and then
 * starts the timer. Hide stops the timer. The layout code always starts from bounds captured once
 * in the constructor, so calling Show again with a different channel count or access level does
 * not add offsets on top of earlier ones.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	public class HumidityInfoDlg : CenteredForm
	{
		#region Windows Forms Stuff
		private System.Windows.Forms.Label lblHumRatSP;
		private System.Windows.Forms.TextBox textHumRatSP;
		private System.Windows.Forms.Label lblHumRatSPUnits;
		private System.Windows.Forms.Label lblHumRatPVUnits;
		private System.Windows.Forms.TextBox textHumRatPV;
		private System.Windows.Forms.Label lblHumRatPV;
		private System.Windows.Forms.Label lblToleranceUnits;
		private System.Windows.Forms.TextBox textTolerance;
		private System.Windows.Forms.Label lblTolerance;
		private System.Windows.Forms.Label lblVaporPressUnits;
		private System.Windows.Forms.TextBox textVaporPress;
		private System.Windows.Forms.Label lblVaporPress;
		private System.Windows.Forms.Label lblSatPressUnits;
		private System.Windows.Forms.TextBox textSatPress;
		private System.Windows.Forms.Label lblSatPress;
		private System.Windows.Forms.Label lblDewPointUnits;
		private System.Windows.Forms.TextBox textDewPoint;
		private System.Windows.Forms.Label lblDewPoint;
		private System.Windows.Forms.Button btnClose;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblHumChannel;
		private System.Windows.Forms.ComboBox comboChannel;
		private System.Windows.Forms.Timer tmrUpdate;

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblHumRatSP = new System.Windows.Forms.Label();
			this.textHumRatSP = new System.Windows.Forms.TextBox();
			this.lblHumRatSPUnits = new System.Windows.Forms.Label();
			this.lblHumRatPVUnits = new System.Windows.Forms.Label();
			this.textHumRatPV = new System.Windows.Forms.TextBox();
			this.lblHumRatPV = new System.Windows.Forms.Label();
			this.lblToleranceUnits = new System.Windows.Forms.Label();
			this.textTolerance = new System.Windows.Forms.TextBox();
			this.lblTolerance = new System.Windows.Forms.Label();
			this.lblVaporPressUnits = new System.Windows.Forms.Label();
			this.textVaporPress = new System.Windows.Forms.TextBox();
			this.lblVaporPress = new System.Windows.Forms.Label();
			this.lblSatPressUnits = new System.Windows.Forms.Label();
			this.textSatPress = new System.Windows.Forms.TextBox();
			this.lblSatPress = new System.Windows.Forms.Label();
			this.lblDewPointUnits = new System.Windows.Forms.Label();
			this.textDewPoint = new System.Windows.Forms.TextBox();
			this.lblDewPoint = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblHumChannel = new System.Windows.Forms.Label();
			this.comboChannel = new System.Windows.Forms.ComboBox();
			this.tmrUpdate = new System.Windows.Forms.Timer();
			this.SuspendLayout();
			// 
			// lblHumRatSP
			// 
			lblHumRatSP.ForeColor = Color.WhiteSmoke;
			lblHumRatSP.Location = new System.Drawing.Point(3, 42);
			lblHumRatSP.Name = "lblHumRatSP";
			lblHumRatSP.Size = new System.Drawing.Size(153, 20);
			lblHumRatSP.Text = "Humidity Ratio Setpoint:";
			lblHumRatSP.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textHumRatSP
			// 
			textHumRatSP.Location = new System.Drawing.Point(163, 41);
			textHumRatSP.Name = "textHumRatSP";
			textHumRatSP.ReadOnly = true;
			textHumRatSP.Size = new System.Drawing.Size(61, 23);
			textHumRatSP.TabIndex = 1;
			textHumRatSP.TabStop = false;
			// 
			// lblHumRatSPUnits
			// 
			lblHumRatSPUnits.ForeColor = Color.WhiteSmoke;
			lblHumRatSPUnits.Location = new System.Drawing.Point(231, 42);
			lblHumRatSPUnits.Name = "lblHumRatSPUnits";
			lblHumRatSPUnits.Size = new System.Drawing.Size(39, 20);
			lblHumRatSPUnits.Text = "gr./lb";
			// 
			// lblHumRatPVUnits
			// 
			lblHumRatPVUnits.ForeColor = Color.WhiteSmoke;
			lblHumRatPVUnits.Location = new System.Drawing.Point(231, 71);
			lblHumRatPVUnits.Name = "lblHumRatPVUnits";
			lblHumRatPVUnits.Size = new System.Drawing.Size(39, 20);
			lblHumRatPVUnits.Text = "gr./lb";
			// 
			// textHumRatPV
			// 
			textHumRatPV.Location = new System.Drawing.Point(163, 70);
			textHumRatPV.Name = "textHumRatPV";
			textHumRatPV.ReadOnly = true;
			textHumRatPV.Size = new System.Drawing.Size(61, 23);
			textHumRatPV.TabIndex = 5;
			textHumRatPV.TabStop = false;
			// 
			// lblHumRatPV
			// 
			lblHumRatPV.ForeColor = Color.WhiteSmoke;
			lblHumRatPV.Location = new System.Drawing.Point(3, 71);
			lblHumRatPV.Name = "lblHumRatPV";
			lblHumRatPV.Size = new System.Drawing.Size(153, 20);
			lblHumRatPV.Text = "Humidity Ratio:";
			lblHumRatPV.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblToleranceUnits
			// 
			lblToleranceUnits.ForeColor = Color.WhiteSmoke;
			lblToleranceUnits.Location = new System.Drawing.Point(231, 100);
			lblToleranceUnits.Name = "lblToleranceUnits";
			lblToleranceUnits.Size = new System.Drawing.Size(39, 20);
			lblToleranceUnits.Text = "gr./lb";
			// 
			// textTolerance
			// 
			textTolerance.Location = new System.Drawing.Point(163, 99);
			textTolerance.Name = "textTolerance";
			textTolerance.ReadOnly = true;
			textTolerance.Size = new System.Drawing.Size(61, 23);
			textTolerance.TabIndex = 10;
			textTolerance.TabStop = false;
			// 
			// lblTolerance
			// 
			lblTolerance.ForeColor = Color.WhiteSmoke;
			lblTolerance.Location = new System.Drawing.Point(3, 100);
			lblTolerance.Name = "lblTolerance";
			lblTolerance.Size = new System.Drawing.Size(153, 20);
			lblTolerance.Text = "Humidity Tolerance:";
			lblTolerance.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblVaporPressUnits
			// 
			lblVaporPressUnits.ForeColor = Color.WhiteSmoke;
			lblVaporPressUnits.Location = new System.Drawing.Point(231, 129);
			lblVaporPressUnits.Name = "lblVaporPressUnits";
			lblVaporPressUnits.Size = new System.Drawing.Size(39, 20);
			lblVaporPressUnits.Text = "psi";
			// 
			// textVaporPress
			// 
			textVaporPress.Location = new System.Drawing.Point(163, 128);
			textVaporPress.Name = "textVaporPress";
			textVaporPress.ReadOnly = true;
			textVaporPress.Size = new System.Drawing.Size(61, 23);
			textVaporPress.TabIndex = 15;
			textVaporPress.TabStop = false;
			// 
			// lblVaporPress
			// 
			lblVaporPress.ForeColor = Color.WhiteSmoke;
			lblVaporPress.Location = new System.Drawing.Point(3, 129);
			lblVaporPress.Name = "lblVaporPress";
			lblVaporPress.Size = new System.Drawing.Size(153, 20);
			lblVaporPress.Text = "Vapor Pressure:";
			lblVaporPress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblSatPressUnits
			// 
			lblSatPressUnits.ForeColor = Color.WhiteSmoke;
			lblSatPressUnits.Location = new System.Drawing.Point(231, 158);
			lblSatPressUnits.Name = "lblSatPressUnits";
			lblSatPressUnits.Size = new System.Drawing.Size(39, 20);
			lblSatPressUnits.Text = "psi";
			// 
			// textSatPress
			// 
			textSatPress.Location = new System.Drawing.Point(163, 157);
			textSatPress.Name = "textSatPress";
			textSatPress.ReadOnly = true;
			textSatPress.Size = new System.Drawing.Size(61, 23);
			textSatPress.TabIndex = 20;
			textSatPress.TabStop = false;
			// 
			// lblSatPress
			// 
			lblSatPress.ForeColor = Color.WhiteSmoke;
			lblSatPress.Location = new System.Drawing.Point(3, 158);
			lblSatPress.Name = "lblSatPress";
			lblSatPress.Size = new System.Drawing.Size(153, 20);
			lblSatPress.Text = "Saturation Pressure:";
			lblSatPress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblDewPointUnits
			// 
			lblDewPointUnits.ForeColor = Color.WhiteSmoke;
			lblDewPointUnits.Location = new System.Drawing.Point(231, 187);
			lblDewPointUnits.Name = "lblDewPointUnits";
			lblDewPointUnits.Size = new System.Drawing.Size(39, 20);
			lblDewPointUnits.Text = "°C";
			// 
			// textDewPoint
			// 
			textDewPoint.Location = new System.Drawing.Point(163, 186);
			textDewPoint.Name = "textDewPoint";
			textDewPoint.ReadOnly = true;
			textDewPoint.Size = new System.Drawing.Size(61, 23);
			textDewPoint.TabIndex = 25;
			textDewPoint.TabStop = false;
			// 
			// lblDewPoint
			// 
			lblDewPoint.ForeColor = Color.WhiteSmoke;
			lblDewPoint.Location = new System.Drawing.Point(3, 187);
			lblDewPoint.Name = "lblDewPoint";
			lblDewPoint.Size = new System.Drawing.Size(153, 20);
			lblDewPoint.Text = "Dew Point:";
			lblDewPoint.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// btnClose
			// 
			btnClose.BackColor = Color.WhiteSmoke;
			btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			btnClose.Location = new System.Drawing.Point(100, 222);
			btnClose.Name = "btnClose";
			btnClose.Size = new System.Drawing.Size(72, 35);
			btnClose.TabIndex = 28;
			btnClose.Text = "Close";
			btnClose.Click += new System.EventHandler(this.OnClick_Close);
			// 
			// lblHumChannel
			// 
			lblHumChannel.ForeColor = Color.WhiteSmoke;
			lblHumChannel.Location = new System.Drawing.Point(37, 12);
			lblHumChannel.Name = "lblHumChannel";
			lblHumChannel.Size = new System.Drawing.Size(61, 20);
			lblHumChannel.Text = "Channel:";
			lblHumChannel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboChannel
			// 
			comboChannel.Location = new System.Drawing.Point(103, 8);
			comboChannel.Name = "comboChannel";
			comboChannel.Size = new System.Drawing.Size(137, 23);
			comboChannel.TabIndex = 31;
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// HumidityInfoDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(273, 260);
			this.ControlBox = false;
			this.Controls.Add(this.comboChannel);
			this.Controls.Add(this.lblHumChannel);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblDewPointUnits);
			this.Controls.Add(this.textDewPoint);
			this.Controls.Add(this.lblDewPoint);
			this.Controls.Add(this.lblSatPressUnits);
			this.Controls.Add(this.textSatPress);
			this.Controls.Add(this.lblSatPress);
			this.Controls.Add(this.lblVaporPressUnits);
			this.Controls.Add(this.textVaporPress);
			this.Controls.Add(this.lblVaporPress);
			this.Controls.Add(this.lblToleranceUnits);
			this.Controls.Add(this.textTolerance);
			this.Controls.Add(this.lblTolerance);
			this.Controls.Add(this.lblHumRatPVUnits);
			this.Controls.Add(this.textHumRatPV);
			this.Controls.Add(this.lblHumRatPV);
			this.Controls.Add(this.lblHumRatSPUnits);
			this.Controls.Add(this.textHumRatSP);
			this.Controls.Add(this.lblHumRatSP);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HumidityInfoDlg";
			this.Text = "Humidity Info";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Holds the last water state seen. It starts true, so the caption only changes once the
		/// config first reports water not OK.
		/// </summary>
		private bool				m_bWaterOK = true;
		/// <summary>
		/// Six slots in the designer's top-to-bottom row order. In the reduced layout, the visible
		/// rows are packed into the first four slots.
		/// </summary>
		private Rectangle[]			lblRects = new Rectangle[6];
		private Rectangle[]			textRects = new Rectangle[6];
		private Rectangle[]			unitRects = new Rectangle[6];
		private Rectangle			closeRect = new Rectangle();
		private Rectangle			comboRect = new Rectangle();
		private Rectangle			comboLabelRect = new Rectangle();
		/// <summary>
		/// Set by Show from the channel scan. A value above 1 means the channel combo is shown.
		/// </summary>
		private int					m_iNumHumChans;
		private JalreRo.Config		m_JalreRo;


		public HumidityInfoDlg(JalreRo.Config ram)
		{
			InitializeComponent();
			m_JalreRo = ram;

			this.comboChannel.DropDownStyle = ComboBoxStyle.DropDownList;
			// Must run after InitializeComponent so the captured bounds are the designer
			// positions. With DropDownList the user can only pick items that Show added as
			// ComboData.
			InitControlRects();
		}

		private void InitControlRects()
		{
            lblRects[0] = lblHumRatSP.Bounds;
            lblRects[1] = lblHumRatPV.Bounds;
            lblRects[2] = lblTolerance.Bounds;
            lblRects[3] = lblVaporPress.Bounds;
            lblRects[4] = lblSatPress.Bounds;
            lblRects[5] = lblDewPoint.Bounds;

            textRects[0] = textHumRatSP.Bounds;
            textRects[1] = textHumRatPV.Bounds;
            textRects[2] = textTolerance.Bounds;
            textRects[3] = textVaporPress.Bounds;
            textRects[4] = textSatPress.Bounds;
            textRects[5] = textDewPoint.Bounds;

            unitRects[0] = lblHumRatSPUnits.Bounds;
            unitRects[1] = lblHumRatPVUnits.Bounds;
            unitRects[2] = lblToleranceUnits.Bounds;
            unitRects[3] = lblVaporPressUnits.Bounds;
            unitRects[4] = lblSatPressUnits.Bounds;
            unitRects[5] = lblDewPointUnits.Bounds;


            closeRect = btnClose.Bounds;
            comboRect = comboChannel.Bounds;
            comboLabelRect = lblHumChannel.Bounds;
		}

		
		/// <summary>
		/// The channel index comes from the selected ComboData and indexes every per-channel array
		/// in the config. With no selection, as when the scan finds no channels, nothing is
		/// updated.
		/// </summary>
		private void UpdateStatus()
		{
			if (comboChannel.SelectedItem == null)
				return;

			byte channel = (byte)((ComboData)comboChannel.SelectedItem).Data;
			
			textDewPoint.Text = Lang.FloatToString(m_JalreRo.CelToFar(m_JalreRo.m_fHumDewPoint[channel], 0), 3);
			// The unit label is rebuilt on each refresh from m_chTempChar, so it matches whatever
			// character the config holds. The dew point value goes through CelToFar first.
			lblDewPointUnits.Text = "°" + m_JalreRo.m_chTempChar;
            textHumRatSP.Text = Lang.FloatToString(m_JalreRo.GetHumRatSP(channel), 3);
            textHumRatPV.Text = Lang.FloatToString(m_JalreRo.GetHumRatPV(channel), 3);
            textTolerance.Text = Lang.FloatToString(m_JalreRo.m_fHumRatTolerance[channel], 3);
            textVaporPress.Text = Lang.FloatToString(m_JalreRo.m_fHumVaporPress[channel], 3);
            textSatPress.Text = Lang.FloatToString(m_JalreRo.m_fHumSatPress[channel], 3);

			bool waterOK = m_JalreRo.m_WaterOK;
			// The caption is only rewritten when the water state changes, not on every tick.
			if (waterOK != m_bWaterOK)
			{
				if (!waterOK)
					this.Text = Lang.GetString("LOW_WATER");
				else
					this.Text = Lang.GetString("HUM_INFO");
				m_bWaterOK = waterOK;
			}
        }

		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			// The timer is disabled by Hide, but this check also skips updates if the form was
			// hidden some other way.
			if (this.Visible)
				UpdateStatus();
		}


		/// <summary>
		/// Show/hide controls and position remaining controls, to take into account a 
		/// change in number of humidity channels.
		/// </summary>
		private void UpdateControls()
		{
			this.SuspendLayout();
			
			// show/hide combo box
			comboChannel.Visible = m_iNumHumChans > 1;
			lblHumChannel.Visible = m_iNumHumChans > 1;
		
			// if no combo box, use its top for offsetting controls, else leave in bounds
			int		offset;
			// Without the combo, every row moves up into its space. With the designer values, the
			// combo top is 8 and the first text box top is 41, so offset = -33.
			if (m_iNumHumChans > 1)
				offset = 0;
			else
				offset = comboChannel.Bounds.Top - textRects[0].Top;
			
			// show/hide remaining controls based on access lvl
			if ((byte)m_JalreRo.m_AccessLevel < 9)
			{
				// hide tolerance labels and setpoint
				lblHumRatSP.Hide();
				lblHumRatSPUnits.Hide();
				textHumRatSP.Hide();
				lblTolerance.Hide();
				lblToleranceUnits.Hide();
				textTolerance.Hide();

				// reposition the remaining lower controls
				Rectangle rect;
				// With the setpoint and tolerance rows hidden, the four remaining rows take slots
				// 0 to 3. For example, the PV row moves up into the setpoint row's slot.
				rect = (Rectangle)(textRects[0]);	rect.Offset(0, offset);	textHumRatPV.Bounds = rect;
				rect = (Rectangle)(textRects[1]);	rect.Offset(0, offset);	textVaporPress.Bounds = rect;
				rect = (Rectangle)(textRects[2]);	rect.Offset(0, offset);	textSatPress.Bounds = rect;
				rect = (Rectangle)(textRects[3]);	rect.Offset(0, offset);	textDewPoint.Bounds = rect;

				rect = (Rectangle)(lblRects[0]);	rect.Offset(0, offset);	lblHumRatPV.Bounds = rect;
				rect = (Rectangle)(lblRects[1]);	rect.Offset(0, offset);	lblVaporPress.Bounds = rect;
				rect = (Rectangle)(lblRects[2]);	rect.Offset(0, offset);	lblSatPress.Bounds = rect;
				rect = (Rectangle)(lblRects[3]);	rect.Offset(0, offset);	lblDewPoint.Bounds = rect;
			
				rect = (Rectangle)(unitRects[0]);	rect.Offset(0, offset);	lblHumRatPVUnits.Bounds = rect;	
				rect = (Rectangle)(unitRects[1]);	rect.Offset(0, offset);	lblVaporPressUnits.Bounds = rect;
				rect = (Rectangle)(unitRects[2]);	rect.Offset(0, offset);	lblSatPressUnits.Bounds = rect;		
				rect = (Rectangle)(unitRects[3]);	rect.Offset(0, offset);	lblDewPointUnits.Bounds = rect;		
			
				// reposition the close button
				int delta = (textRects[3].Bottom) - (textRects[5].Bottom);
				// Two rows were removed, so the button moves up by their height. With the designer
				// values, delta = 151 - 209 = -58. With offset -33 as well, the close top goes
				// from 222 to 131.
				rect = (Rectangle)closeRect;	
				rect.Offset(0, delta + offset);	btnClose.Top = rect.Top;
				
				// resize the dialog 
				Size		clientSize = this.ClientSize;
				// The client area ends 10 px below the button. A button bottom of 131 + 35 = 166
				// gives a height of 176.
				clientSize.Height = btnClose.Bottom + 10;
				this.ClientSize = clientSize;
			}
			else
			{
				// show the setpoint and tolerance controls
				lblHumRatSP.Show();
				lblHumRatSPUnits.Show();
				textHumRatSP.Show();
				lblTolerance.Show();
				lblToleranceUnits.Show();
				textTolerance.Show();

				// reposition all of the initial lower controls
				Rectangle rect;
				// The full layout restores every row to its designer slot plus the offset. This
				// undoes a reduced layout left from an earlier Show.
				rect = (Rectangle)(textRects[0]);	rect.Offset(0, offset);	textHumRatSP.Bounds = rect;
				rect = (Rectangle)(textRects[1]);	rect.Offset(0, offset);	textHumRatPV.Bounds = rect;
				rect = (Rectangle)(textRects[2]);	rect.Offset(0, offset);	textTolerance.Bounds = rect;
				rect = (Rectangle)(textRects[3]);	rect.Offset(0, offset);	textVaporPress.Bounds = rect;
				rect = (Rectangle)(textRects[4]);	rect.Offset(0, offset);	textSatPress.Bounds = rect;
				rect = (Rectangle)(textRects[5]);	rect.Offset(0, offset);	textDewPoint.Bounds = rect;

				rect = (Rectangle)(lblRects[0]);	rect.Offset(0, offset);	lblHumRatSP.Bounds = rect;
				rect = (Rectangle)(lblRects[1]);	rect.Offset(0, offset);	lblHumRatPV.Bounds = rect;
				rect = (Rectangle)(lblRects[2]);	rect.Offset(0, offset);	lblTolerance.Bounds = rect;
				rect = (Rectangle)(lblRects[3]);	rect.Offset(0, offset);	lblVaporPress.Bounds = rect;
				rect = (Rectangle)(lblRects[4]);	rect.Offset(0, offset);	lblSatPress.Bounds = rect;
				rect = (Rectangle)(lblRects[5]);	rect.Offset(0, offset);	lblDewPoint.Bounds = rect;
			
				rect = (Rectangle)(unitRects[0]);	rect.Offset(0, offset);	lblHumRatSPUnits.Bounds = rect;
				rect = (Rectangle)(unitRects[1]);	rect.Offset(0, offset);	lblHumRatPVUnits.Bounds = rect;	
				rect = (Rectangle)(unitRects[2]);	rect.Offset(0, offset);	lblToleranceUnits.Bounds = rect;		
				rect = (Rectangle)(unitRects[3]);	rect.Offset(0, offset);	lblVaporPressUnits.Bounds = rect;
				rect = (Rectangle)(unitRects[4]);	rect.Offset(0, offset);	lblSatPressUnits.Bounds = rect;		
				rect = (Rectangle)(unitRects[5]);	rect.Offset(0, offset);	lblDewPointUnits.Bounds = rect;		
				
				// reposition the close button
				rect = (Rectangle)closeRect;		
				// In the full layout the close button only moves by the combo offset.
				rect.Offset(0, offset);				btnClose.Top = rect.Top;
				
				// resize the dialog 
				Size		clientSize = this.ClientSize;
				clientSize.Height = btnClose.Bounds.Bottom + 10;
				this.ClientSize = clientSize;
			}

			this.ResumeLayout();
		}


		/// <summary>
		/// This calls the class's own Hide, so the timer stops along with the form.
		/// </summary>
		private void OnClick_Close(object sender, System.EventArgs e)
		{
			Hide();
		}


		/// <summary>
		/// Recheck configuration for the humidity channels,
		/// and show/hide and reposition dialog controls if needed.
		/// </summary>
		public new void Show()
		{
			// Recheck channel configuration, because the panel
			// can be any selection of the available humidity channels.
			comboChannel.Items.Clear();
			// A fixed range of 12 analog inputs is scanned, and those with nType 2, 3 or 4 are
			// listed. The list is cleared first so a repeated Show does not add duplicates.
			int		num = 0;
			for (int channel = 0; channel < 12; channel++)
				if (m_JalreRo.m_AIConfig[channel].nType == 3 ||
					m_JalreRo.m_AIConfig[channel].nType == 2 ||
					m_JalreRo.m_AIConfig[channel].nType == 4)
				{
					// The channel number is stored in ComboData so UpdateStatus can recover it
					// from the selection.
					comboChannel.Items.Add(new ComboData(channel, m_JalreRo.m_AIConfig[channel].name));
					num++;
				}

			m_iNumHumChans = num;
			// Each Show resets the selection to the first listed channel. With zero channels
			// nothing is selected, and UpdateStatus leaves the fields unchanged.
			if (m_iNumHumChans > 0)
				comboChannel.SelectedIndex = 0;

			// Layout runs before the first status fill, and both run before the timer starts. This
			// way the dialog appears already positioned and filled.
			UpdateControls();

			UpdateStatus();

			tmrUpdate.Enabled = true;
			this.Visible = true;
		}


		/// <summary>
		/// Declared with new, so Show and Hide called through a Form reference reach the base Form
		/// methods, not these. In that case the timer would not be started or stopped.
		/// </summary>
		public new void Hide()
		{
			tmrUpdate.Enabled = false;
			this.Visible = false;
		}


	}
}
