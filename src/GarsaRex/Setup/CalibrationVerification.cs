/*
 * Dialog listing live readings for one selected control module, refreshed every second. The
 * constructor fills the module list from the T-Bus presence flags and selects the first entry. The
 * timer tick and a change of selection both call OnTimer_Update, which rebuilds all twelve rows
 * from the config object. Nothing is written back; the OK button closes the dialog with
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex.Setup
{
	/// <summary>
	/// Live readings of one control module's eight thermocouple and four analog inputs, to check
	/// the calibration against a reference.
	/// </summary>
	public class CalibrationVerification : CenteredForm
	{
		private JalreRo.Config m_JalreRo;
		private TickLoop m_TickLoop;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblCM;
		private System.Windows.Forms.ComboBox comboCM;
		private System.Windows.Forms.ListView listInputs;
		private System.Windows.Forms.ColumnHeader colInput;
		private System.Windows.Forms.ColumnHeader colReading;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Timer tmrUpdate;

		public CalibrationVerification(JalreRo.Config ram, TickLoop tickloop)
		{
			m_JalreRo = ram;
			m_TickLoop = tickloop;
			InitializeComponent();

			Text = Lang.GetString("CAL_VERIFICATION");
			lblCM.Text = Lang.GetString("DEVICE") + ":";
			btnClose.Text = Lang.GetString("OK");

			// Only boards found on the T-Bus are offered.
			for (int cm = 0; cm < 4; cm++)
			{
				if (m_TickLoop.TBus.m_bCM[cm])
				{
					// ComboData holds the module number 0 to 3. The combo index therefore differs
					// from the module number when a module is missing: with modules 0 and 2
					// present, index 1 holds module 2.
					comboCM.Items.Add(new ComboData(cm, Lang.GetString(string.Format("CONTROL_MOD{0:D}", cm))));
				}
			}
			if (comboCM.Items.Count > 0)
			{
				// SelectedIndexChanged is already wired, so this fills the readings at once
				// instead of waiting for the first tick.
				comboCM.SelectedIndex = 0;
			}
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
			this.components = new System.ComponentModel.Container();
			this.lblCM = new System.Windows.Forms.Label();
			this.comboCM = new System.Windows.Forms.ComboBox();
			this.listInputs = new System.Windows.Forms.ListView();
			this.colInput = new System.Windows.Forms.ColumnHeader();
			this.colReading = new System.Windows.Forms.ColumnHeader();
			this.btnClose = new System.Windows.Forms.Button();
			this.tmrUpdate = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblCM
			// 
			this.lblCM.Location = new System.Drawing.Point(12, 14);
			this.lblCM.Name = "lblCM";
			this.lblCM.Size = new System.Drawing.Size(100, 20);
			this.lblCM.Text = "Module:";
			// 
			// comboCM
			// 
			this.comboCM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCM.Location = new System.Drawing.Point(118, 12);
			this.comboCM.Name = "comboCM";
			this.comboCM.Size = new System.Drawing.Size(200, 23);
			this.comboCM.TabIndex = 0;
			this.comboCM.SelectedIndexChanged += new System.EventHandler(this.OnTimer_Update);
			// 
			// listInputs
			// 
			this.listInputs.Columns.Add(this.colInput);
			this.listInputs.Columns.Add(this.colReading);
			this.listInputs.FullRowSelect = true;
			this.listInputs.Location = new System.Drawing.Point(12, 44);
			this.listInputs.Name = "listInputs";
			this.listInputs.Size = new System.Drawing.Size(306, 264);
			this.listInputs.TabIndex = 1;
			this.listInputs.TabStop = false;
			this.listInputs.View = System.Windows.Forms.View.Details;
			// 
			// colInput
			// 
			this.colInput.Text = "Input";
			this.colInput.Width = 150;
			// 
			// colReading
			// 
			this.colReading.Text = "Reading";
			this.colReading.Width = 130;
			// 
			// btnClose
			// 
			this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.ForeColor = System.Drawing.Color.Black;
			this.btnClose.Location = new System.Drawing.Point(328, 268);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(85, 40);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "OK";
			// 
			// tmrUpdate
			// 
			this.tmrUpdate.Enabled = true;
			this.tmrUpdate.Interval = 1000;
			this.tmrUpdate.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// CalibrationVerification
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(425, 320);
			this.ControlBox = false;
			this.Controls.Add(this.lblCM);
			this.Controls.Add(this.comboCM);
			this.Controls.Add(this.listInputs);
			this.Controls.Add(this.btnClose);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CalibrationVerification";
			this.Text = "Calibration Verification";
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Thermocouples are shown in the display's temperature scale, analog inputs as read.
		/// </summary>
		private void OnTimer_Update(object sender, EventArgs e)
		{
			// With no modules found, nothing is selected and each tick returns without touching
			// the list.
			if (comboCM.SelectedItem == null)
			{
				return;
			}
			byte cm = (byte)((ComboData)comboCM.SelectedItem).Data;

			// All rows are rebuilt on each tick. BeginUpdate keeps the list from redrawing row by
			// row.
			listInputs.BeginUpdate();
			listInputs.Items.Clear();
			for (byte tc = 0; tc < 8; tc++)
			{
				// The value is treated as Celsius: 25.0 becomes 25 * 1.8 + 32 = 77.0 when the
				// display scale is 'F'.
				float fTemp = m_JalreRo.GetAITCData(tc, cm, true);
				if (m_JalreRo.m_chTempChar == 'F')
				{
					fTemp = fTemp * 1.8f + 32f;
				}
				ListViewItem lvi = new ListViewItem(string.Format("TC {0:D}", tc + 1));
				lvi.SubItems.Add(Lang.FloatToString(fTemp, 1) + " °" + m_JalreRo.m_chTempChar);
				listInputs.Items.Add(lvi);
			}
			// Analog inputs are read as channels 8 to 11 and labelled AI 1 to AI 4 (8 - 7 = 1).
			for (byte ai = 8; ai < 12; ai++)
			{
				ListViewItem lvi = new ListViewItem(string.Format("AI {0:D}", ai - 7));
				lvi.SubItems.Add(Lang.FloatToString(m_JalreRo.GetAIData(ai, cm, true), 2));
				listInputs.Items.Add(lvi);
			}
			listInputs.EndUpdate();
		}
	}
}
