/*
 * Settings dialog for a graph whose channel tabs are built in code rather than by the designer.
 * InitControlCollections adds a panel column per process and integrator channel, a grid of monitor
 * boxes, alarm boxes, system radio buttons and eight reading boxes. The reading boxes are shared
 * by all systems, so m_bRefrigInfo holds the choices. ShowSystem loads one row into the boxes, and
 * checkReading_CheckedChanged writes edits back to row m_nSystem. Each time the form becomes
 * visible it reloads its strings and selects the first enabled system.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
	/// <summary>
	/// The graph settings dialog. GraphMode fills the lists, limits and check boxes before it shows
	/// the dialog, chooses which tabs appear, and reads everything back after OK. The check box
	/// collections are indexed by channel: process channels 0..3, integrator channels 0..3,
	/// monitor channels 0..15 and thermal alarms 0..3; m_bRefrigInfo is [system, reading].
	/// </summary>
	public class GraphSetup : CenteredForm
	{
		/// <summary>The eight readings of a refrigeration system, in GraphMode's order.</summary>
		private static readonly string[] RefrigNames = { "HSS PSI", "HSD PSI", "LSS PSI", "LSD PSI", "HSS Temp", "HSD Temp", "LSS Temp", "LSD Temp" };

		/// <summary>
		/// Passed to numeric input for the Y limit boxes.
		/// </summary>
		private JalreRo.Config m_JalreRo;

		public Collection<Panel> m_pvPanel = new Collection<Panel>();
		public Collection<CheckBox> m_pvProcVar = new Collection<CheckBox>();
		public Collection<CheckBox> m_pvSetpoint = new Collection<CheckBox>();
		public Collection<CheckBox> m_pvThrottle = new Collection<CheckBox>();
		public Collection<Panel> m_icPanel = new Collection<Panel>();
		public Collection<CheckBox> m_icProcVar = new Collection<CheckBox>();
		public Collection<CheckBox> m_icSetpoint = new Collection<CheckBox>();
		public Collection<CheckBox> m_icThrottle = new Collection<CheckBox>();
		public Collection<CheckBox> m_Monitor = new Collection<CheckBox>();
		public Collection<CheckBox> m_ThermAlarm = new Collection<CheckBox>();
		/// <summary>One button per refrigeration system; it shows that system's readings.</summary>
		public Collection<RadioButton> m_CMSel = new Collection<RadioButton>();
		/// <summary>
		/// Eight boxes reused for whichever system is selected; their states are a copy of one row
		/// of m_bRefrigInfo.
		/// </summary>
		private Collection<CheckBox> m_RefrigReading = new Collection<CheckBox>();
		/// <summary>
		/// The only lasting store of the refrigeration choices; the reading boxes show just one row
		/// of it at a time.
		/// </summary>
		public bool[,] m_bRefrigInfo = new bool[4, 8];
		/// <summary>
		/// Row of m_bRefrigInfo that the reading boxes edit, or -1 while they are being loaded or
		/// no system is shown, which stops any write.
		/// </summary>
		private int m_nSystem;

		/// <summary>The Y limits in use while zoomed, which Get Limits copies to the text boxes.</summary>
		public string m_ZoomedMax = "";
		public string m_ZoomedMin = "";

		public Label pv1Label;
		public Label pv2Label;
		public Label pv3Label;
		public Label pv4Label;
		public Label ic1Label;
		public Label ic2Label;
		public Label ic3Label;
		public Label ic4Label;

		public System.Windows.Forms.TabControl tabControl1;
		public System.Windows.Forms.TabPage tabView;
		public System.Windows.Forms.TabPage tabControlSel;
		public System.Windows.Forms.TabPage tabIntChannels;
		public System.Windows.Forms.TabPage tabMonitorSel;
		public System.Windows.Forms.TabPage tabRefrigInfo;
		public System.Windows.Forms.TabPage tabThermAlarms;
		private System.Windows.Forms.Label lblMaxY;
		public System.Windows.Forms.TextBox textMaxY;
		private System.Windows.Forms.Label lblMinY;
		public System.Windows.Forms.TextBox textMinY;
		public System.Windows.Forms.Button buGetLimits;
		private System.Windows.Forms.Label lblTimespan;
		public System.Windows.Forms.ComboBox listTimespans;
		private System.Windows.Forms.Label lblColorScheme;
		public System.Windows.Forms.ComboBox listColorScheme;
		private System.Windows.Forms.Label lblRunMode;
		public System.Windows.Forms.ComboBox listRunMode;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public GraphSetup(JalreRo.Config jalrero)
		{
			m_JalreRo = jalrero;
			InitializeComponent();
			// Must follow InitializeComponent, because the tab pages it fills are created there.
			InitControlCollections();
		}

		/// <summary>
		/// Builds the check boxes of the channel tabs, four columns each.
		/// </summary>
		private void InitControlCollections()
		{
			pv1Label = AddChannelPanel(tabControlSel, 0, m_pvPanel, m_pvProcVar, m_pvSetpoint, m_pvThrottle);
			pv2Label = AddChannelPanel(tabControlSel, 1, m_pvPanel, m_pvProcVar, m_pvSetpoint, m_pvThrottle);
			pv3Label = AddChannelPanel(tabControlSel, 2, m_pvPanel, m_pvProcVar, m_pvSetpoint, m_pvThrottle);
			pv4Label = AddChannelPanel(tabControlSel, 3, m_pvPanel, m_pvProcVar, m_pvSetpoint, m_pvThrottle);
			ic1Label = AddChannelPanel(tabIntChannels, 0, m_icPanel, m_icProcVar, m_icSetpoint, m_icThrottle);
			ic2Label = AddChannelPanel(tabIntChannels, 1, m_icPanel, m_icProcVar, m_icSetpoint, m_icThrottle);
			ic3Label = AddChannelPanel(tabIntChannels, 2, m_icPanel, m_icProcVar, m_icSetpoint, m_icThrottle);
			ic4Label = AddChannelPanel(tabIntChannels, 3, m_icPanel, m_icProcVar, m_icSetpoint, m_icThrottle);

			for (int i = 0; i < 16; i++)
			{
				// Column is i / 4 and row is i % 4, so i = 5 lands at (132, 40); monitors fill
				// each column top to bottom, four per column.
				m_Monitor.Add(AddCheckBox(tabMonitorSel, 8 + (i / 4) * 124, 8 + (i % 4) * 32));
			}
			for (int i = 0; i < 4; i++)
			{
				// Alarms form a single column at x = 8.
				m_ThermAlarm.Add(AddCheckBox(tabThermAlarms, 8, 8 + i * 32));

				RadioButton radio = new RadioButton();
				// The system buttons take the same positions as the alarm boxes, but on the
				// refrigeration tab, leaving x 160 onward for the readings.
				radio.Location = new Point(8, 8 + i * 32);
				radio.Size = new Size(140, 26);
				radio.CheckedChanged += new EventHandler(this.radioSystem_CheckedChanged);
				tabRefrigInfo.Controls.Add(radio);
				m_CMSel.Add(radio);
			}
			for (int j = 0; j < 8; j++)
			{
				// Reading j goes to column j / 4 at x 160 or 300 and row j % 4, so the four PSI
				// readings fill the first column and the four Temp readings the second.
				CheckBox check = AddCheckBox(tabRefrigInfo, 160 + (j / 4) * 140, 8 + (j % 4) * 32);
				check.Text = RefrigNames[j];
				check.CheckedChanged += new EventHandler(this.checkReading_CheckedChanged);
				m_RefrigReading.Add(check);
			}
		}

		private CheckBox AddCheckBox(Control parent, int x, int y)
		{
			CheckBox check = new CheckBox();
			check.Location = new Point(x, y);
			check.Size = new Size(118, 26);
			parent.Controls.Add(check);
			return check;
		}

		/// <summary>
		/// A column for one channel: its name, and its process value, setpoint and throttle boxes.
		/// Returns the name label.
		/// </summary>
		private Label AddChannelPanel(TabPage page, int index, Collection<Panel> panels,
			Collection<CheckBox> procvar, Collection<CheckBox> setpoint, Collection<CheckBox> throttle)
		{
			Panel panel = new Panel();
			// Columns are 124 pixels apart, so index 3 starts at x 376 and ends at 496, inside the
			// 504-wide tab.
			panel.Location = new Point(4 + index * 124, 8);
			panel.Size = new Size(120, 120);
			page.Controls.Add(panel);
			panels.Add(panel);

			Label label = new Label();
			label.Location = new Point(2, 2);
			label.Size = new Size(116, 20);
			panel.Controls.Add(label);

			procvar.Add(AddCheckBox(panel, 2, 26));
			setpoint.Add(AddCheckBox(panel, 2, 56));
			throttle.Add(AddCheckBox(panel, 2, 86));
			return label;
		}

		/// <summary>
		/// Each showing takes the current language and starts the refrigeration tab on the first
		/// system that has a compressor.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (!Visible)
				return;

			Lang.LoadStrings(this);
			btnOK.Text = Lang.GetString("OK");
			btnCancel.Text = Lang.GetString("CANCEL");
			for (int i = 0; i < 4; i++)
			{
				// Process and integrator boxes at the same index share one text.
				m_pvProcVar[i].Text = m_icProcVar[i].Text = Lang.GetString("PROC_VAR");
				m_pvSetpoint[i].Text = m_icSetpoint[i].Text = Lang.GetString("SETPOINT");
				m_pvThrottle[i].Text = m_icThrottle[i].Text = Lang.GetString("THROTTLE");
				m_ThermAlarm[i].Text = Lang.GetString("THERM_ALARM") + (i + 1).ToString();
				// Builds the keys RFG_SYSTEM_A to RFG_SYSTEM_D for i = 0 to 3.
				m_CMSel[i].Text = Lang.GetString("RFG_SYSTEM_" + (char)('A' + i));
			}

			// If no button is enabled, m_nSystem stays -1 and changes to the reading boxes are not
			// stored.
			m_nSystem = -1;
			for (int i = 0; i < 4; i++)
			{
				if (m_CMSel[i].Enabled)
				{
					// Setting Checked raises radioSystem_CheckedChanged only when the value
					// changes; the direct call still loads the row when this button was already
					// checked.
					m_CMSel[i].Checked = true;
					ShowSystem(i);
					break;
				}
			}
		}

		private void ShowSystem(int system)
		{
			// Without -1 here, each box set below would fire checkReading_CheckedChanged and write
			// the new system's value into the previous system's row.
			m_nSystem = -1;
			for (int j = 0; j < 8; j++)
			{
				m_RefrigReading[j].Checked = m_bRefrigInfo[system, j];
			}
			m_nSystem = system;
		}

		private void radioSystem_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio.Checked)
			{
				// m_CMSel holds the buttons in system order, so the index is the system number;
				// the event for the button being unchecked is ignored.
				ShowSystem(m_CMSel.IndexOf(radio));
			}
		}

		private void checkReading_CheckedChanged(object sender, EventArgs e)
		{
			if (m_nSystem >= 0)
			{
				// The box's index in m_RefrigReading is the reading index, matching the order of
				// RefrigNames.
				m_bRefrigInfo[m_nSystem, m_RefrigReading.IndexOf((CheckBox)sender)] = ((CheckBox)sender).Checked;
			}
		}

		private void textY_Click(object sender, EventArgs e)
		{
			// The clicked box is passed as sender, so one handler serves both Y limits.
			Input.GetNumericInput((Control)sender, m_JalreRo);
		}

		private void buGetLimits_Click(object sender, EventArgs e)
		{
			// Copies the zoom limits as they are, so they show empty if GraphMode never set them.
			textMaxY.Text = m_ZoomedMax;
			textMinY.Text = m_ZoomedMin;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabView = new System.Windows.Forms.TabPage();
			this.lblMaxY = new System.Windows.Forms.Label();
			this.textMaxY = new System.Windows.Forms.TextBox();
			this.lblMinY = new System.Windows.Forms.Label();
			this.textMinY = new System.Windows.Forms.TextBox();
			this.buGetLimits = new System.Windows.Forms.Button();
			this.lblTimespan = new System.Windows.Forms.Label();
			this.listTimespans = new System.Windows.Forms.ComboBox();
			this.lblColorScheme = new System.Windows.Forms.Label();
			this.listColorScheme = new System.Windows.Forms.ComboBox();
			this.lblRunMode = new System.Windows.Forms.Label();
			this.listRunMode = new System.Windows.Forms.ComboBox();
			this.tabControlSel = new System.Windows.Forms.TabPage();
			this.tabIntChannels = new System.Windows.Forms.TabPage();
			this.tabMonitorSel = new System.Windows.Forms.TabPage();
			this.tabRefrigInfo = new System.Windows.Forms.TabPage();
			this.tabThermAlarms = new System.Windows.Forms.TabPage();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabView.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabView);
			this.tabControl1.Controls.Add(this.tabControlSel);
			this.tabControl1.Controls.Add(this.tabIntChannels);
			this.tabControl1.Controls.Add(this.tabMonitorSel);
			this.tabControl1.Controls.Add(this.tabRefrigInfo);
			this.tabControl1.Controls.Add(this.tabThermAlarms);
			this.tabControl1.Location = new System.Drawing.Point(4, 4);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(512, 190);
			this.tabControl1.TabIndex = 0;
			// 
			// tabView
			// 
			this.tabView.Controls.Add(this.lblMaxY);
			this.tabView.Controls.Add(this.textMaxY);
			this.tabView.Controls.Add(this.lblMinY);
			this.tabView.Controls.Add(this.textMinY);
			this.tabView.Controls.Add(this.buGetLimits);
			this.tabView.Controls.Add(this.lblTimespan);
			this.tabView.Controls.Add(this.listTimespans);
			this.tabView.Controls.Add(this.lblColorScheme);
			this.tabView.Controls.Add(this.listColorScheme);
			this.tabView.Controls.Add(this.lblRunMode);
			this.tabView.Controls.Add(this.listRunMode);
			this.tabView.Location = new System.Drawing.Point(4, 22);
			this.tabView.Name = "tabView";
			this.tabView.Size = new System.Drawing.Size(504, 164);
			this.tabView.Text = "View";
			// 
			// lblMaxY
			// 
			this.lblMaxY.Location = new System.Drawing.Point(8, 12);
			this.lblMaxY.Name = "lblMaxY";
			this.lblMaxY.Size = new System.Drawing.Size(100, 20);
			this.lblMaxY.Text = "Maximum Y";
			// 
			// textMaxY
			// 
			this.textMaxY.Location = new System.Drawing.Point(110, 10);
			this.textMaxY.Name = "textMaxY";
			this.textMaxY.Size = new System.Drawing.Size(80, 23);
			this.textMaxY.TabIndex = 0;
			this.textMaxY.Click += new System.EventHandler(this.textY_Click);
			// 
			// lblMinY
			// 
			this.lblMinY.Location = new System.Drawing.Point(8, 44);
			this.lblMinY.Name = "lblMinY";
			this.lblMinY.Size = new System.Drawing.Size(100, 20);
			this.lblMinY.Text = "Minimum Y";
			// 
			// textMinY
			// 
			this.textMinY.Location = new System.Drawing.Point(110, 42);
			this.textMinY.Name = "textMinY";
			this.textMinY.Size = new System.Drawing.Size(80, 23);
			this.textMinY.TabIndex = 1;
			this.textMinY.Click += new System.EventHandler(this.textY_Click);
			// 
			// buGetLimits
			// 
			this.buGetLimits.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buGetLimits.Location = new System.Drawing.Point(200, 20);
			this.buGetLimits.Name = "buGetLimits";
			this.buGetLimits.Size = new System.Drawing.Size(110, 30);
			this.buGetLimits.TabIndex = 2;
			this.buGetLimits.Text = "Get Limits";
			this.buGetLimits.Click += new System.EventHandler(this.buGetLimits_Click);
			// 
			// lblTimespan
			// 
			this.lblTimespan.Location = new System.Drawing.Point(8, 80);
			this.lblTimespan.Name = "lblTimespan";
			this.lblTimespan.Size = new System.Drawing.Size(100, 20);
			this.lblTimespan.Text = "Timespan";
			// 
			// listTimespans
			// 
			this.listTimespans.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listTimespans.Location = new System.Drawing.Point(110, 78);
			this.listTimespans.Name = "listTimespans";
			this.listTimespans.Size = new System.Drawing.Size(120, 23);
			this.listTimespans.TabIndex = 3;
			// 
			// lblColorScheme
			// 
			this.lblColorScheme.Location = new System.Drawing.Point(8, 108);
			this.lblColorScheme.Name = "lblColorScheme";
			this.lblColorScheme.Size = new System.Drawing.Size(100, 20);
			this.lblColorScheme.Text = "Colours";
			// 
			// listColorScheme
			// 
			this.listColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listColorScheme.Location = new System.Drawing.Point(110, 106);
			this.listColorScheme.Name = "listColorScheme";
			this.listColorScheme.Size = new System.Drawing.Size(120, 23);
			this.listColorScheme.TabIndex = 4;
			// 
			// lblRunMode
			// 
			this.lblRunMode.Location = new System.Drawing.Point(8, 136);
			this.lblRunMode.Name = "lblRunMode";
			this.lblRunMode.Size = new System.Drawing.Size(100, 20);
			this.lblRunMode.Text = "Run mode";
			// 
			// listRunMode
			// 
			this.listRunMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listRunMode.Location = new System.Drawing.Point(110, 134);
			this.listRunMode.Name = "listRunMode";
			this.listRunMode.Size = new System.Drawing.Size(120, 23);
			this.listRunMode.TabIndex = 5;
			// 
			// tabControlSel
			// 
			this.tabControlSel.Location = new System.Drawing.Point(4, 22);
			this.tabControlSel.Name = "tabControlSel";
			this.tabControlSel.Size = new System.Drawing.Size(504, 164);
			this.tabControlSel.Text = "Channels";
			// 
			// tabIntChannels
			// 
			this.tabIntChannels.Location = new System.Drawing.Point(4, 22);
			this.tabIntChannels.Name = "tabIntChannels";
			this.tabIntChannels.Size = new System.Drawing.Size(504, 164);
			this.tabIntChannels.Text = "Integrator";
			// 
			// tabMonitorSel
			// 
			this.tabMonitorSel.Location = new System.Drawing.Point(4, 22);
			this.tabMonitorSel.Name = "tabMonitorSel";
			this.tabMonitorSel.Size = new System.Drawing.Size(504, 164);
			this.tabMonitorSel.Text = "Monitor";
			// 
			// tabRefrigInfo
			// 
			this.tabRefrigInfo.Location = new System.Drawing.Point(4, 22);
			this.tabRefrigInfo.Name = "tabRefrigInfo";
			this.tabRefrigInfo.Size = new System.Drawing.Size(504, 164);
			this.tabRefrigInfo.Text = "Refrigeration";
			// 
			// tabThermAlarms
			// 
			this.tabThermAlarms.Location = new System.Drawing.Point(4, 22);
			this.tabThermAlarms.Name = "tabThermAlarms";
			this.tabThermAlarms.Size = new System.Drawing.Size(504, 164);
			this.tabThermAlarms.Text = "Thermal Alarms";
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(182, 200);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 30);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(266, 200);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 30);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// GraphSetup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(520, 236);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GraphSetup";
			this.Text = "Graph Setup";
			this.tabControl1.ResumeLayout(false);
			this.tabView.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
