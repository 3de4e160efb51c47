/*
 * Shows and edits the alarm settings of up to four therm-alarm units, with one fixed panel of
 * controls for each unit. LoadData copies each unit's m_EAConfig entry into its panel's controls.
 * SaveData writes them back and sets a tick-loop flag so the settings get sent. UpdateControls
 * shows only the units the tick bus reports present with version 256 or above, and packs their
 * panels into the leftmost slots. While the page is active, a one-second timer refreshes the
 * checksums and re-lays the panels when the number of present units changes.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;

namespace GarsaRex.ThermAlarms
{
	public class ThermAlarmConfig : GarsaRex.TabControlExtremePage
	{
		//local copy of panels
		private Collection<Panel> panelTA = new Collection<Panel>();
		/// <summary>
		/// These lists run parallel to panelTA: index i in each list is unit i+1. Every loop walks
		/// indexes 0 to 3, so each list must hold exactly four entries, added in unit order by
		/// InitControlCollections.
		/// </summary>
		private Collection<CheckBox> chkTemp = new Collection<CheckBox>();
		private Collection<CheckBox> chkAnalog = new Collection<CheckBox>();
		private Collection<TextBox> textChecksum = new Collection<TextBox>();
		private Collection<TextBox> textAAUnits = new Collection<TextBox>();
		private Collection<TextBox> textAAHigh = new Collection<TextBox>();
		private Collection<TextBox> textAALow = new Collection<TextBox>();
		private Collection<ComboBox> comboAAType = new Collection<ComboBox>();
		private Collection<Button> btnLoadDefs = new Collection<Button>();

		/// <summary>
		/// Holds the designer positions of the four panels, as slots. UpdateControls gives slot k
		/// to the k-th visible panel. For example, if only units 2 and 4 are present, panel 2 moves
		/// to (3,3) and panel 4 moves to (179,3).
		/// </summary>
		private Collection<Rectangle> rect_panelTA = new Collection<Rectangle>();


		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelTA1;
		private System.Windows.Forms.CheckBox chkAnalog1;
		private System.Windows.Forms.CheckBox chkTemp1;
		private System.Windows.Forms.Label lblTA1;
		private System.Windows.Forms.Label lblAALow1;
		private System.Windows.Forms.TextBox textAALow1;
		private System.Windows.Forms.TextBox textAAHigh1;
		private System.Windows.Forms.Label lblAAHigh1;
		private System.Windows.Forms.TextBox textAAUnits1;
		private System.Windows.Forms.Label lblAlarmUnits1;
		private System.Windows.Forms.ComboBox comboAAType1;
		private System.Windows.Forms.Label lblAlarmType1;
		private System.Windows.Forms.Label lblAAConfig1;
		private System.Windows.Forms.Label lblChecksum1;
		private System.Windows.Forms.TextBox textChecksum1;
		private System.Windows.Forms.Button btnLoadDefs1;
		private System.Windows.Forms.Panel panelTA2;
		private System.Windows.Forms.Label lblChecksum2;
		private System.Windows.Forms.TextBox textChecksum2;
		private System.Windows.Forms.Button btnLoadDefs2;
		private System.Windows.Forms.Label lblAALow2;
		private System.Windows.Forms.TextBox textAALow2;
		private System.Windows.Forms.TextBox textAAHigh2;
		private System.Windows.Forms.Label lblAAHigh2;
		private System.Windows.Forms.TextBox textAAUnits2;
		private System.Windows.Forms.Label lblAlarmUnits2;
		private System.Windows.Forms.ComboBox comboAAType2;
		private System.Windows.Forms.Label lblAlarmType2;
		private System.Windows.Forms.Label lblAAConfig2;
		private System.Windows.Forms.CheckBox chkAnalog2;
		private System.Windows.Forms.CheckBox chkTemp2;
		private System.Windows.Forms.Label lblTA2;
		private System.Windows.Forms.Panel panelTA3;
		private System.Windows.Forms.Label lblChecksum3;
		private System.Windows.Forms.TextBox textChecksum3;
		private System.Windows.Forms.Button btnLoadDefs3;
		private System.Windows.Forms.Label lblAALow3;
		private System.Windows.Forms.TextBox textAALow3;
		private System.Windows.Forms.TextBox textAAHigh3;
		private System.Windows.Forms.Label lblAAHigh3;
		private System.Windows.Forms.TextBox textAAUnits3;
		private System.Windows.Forms.Label lblAlarmUnits3;
		private System.Windows.Forms.ComboBox comboAAType3;
		private System.Windows.Forms.Label lblAlarmType3;
		private System.Windows.Forms.Label lblAAConfig3;
		private System.Windows.Forms.CheckBox chkAnalog3;
		private System.Windows.Forms.CheckBox chkTemp3;
		private System.Windows.Forms.Label lblTA3;
		private System.Windows.Forms.Panel panelTA4;
		private System.Windows.Forms.Label lblChecksum4;
		private System.Windows.Forms.TextBox textChecksum4;
		private System.Windows.Forms.Button btnLoadDefs4;
		private System.Windows.Forms.Label lblAALow4;
		private System.Windows.Forms.TextBox textAALow4;
		private System.Windows.Forms.TextBox textAAHigh4;
		private System.Windows.Forms.Label lblAAHigh4;
		private System.Windows.Forms.TextBox textAAUnits4;
		private System.Windows.Forms.Label lblAlarmUnits4;
		private System.Windows.Forms.ComboBox comboAAType4;
		private System.Windows.Forms.Label lblAlarmType4;
		private System.Windows.Forms.Label lblAAConfig4;
		private System.Windows.Forms.CheckBox chkAnalog4;
		private System.Windows.Forms.CheckBox chkTemp4;
		private System.Windows.Forms.Label lblTA4;
		private System.Windows.Forms.Timer tmr_Update;
		/// <summary>
		/// Holds the present-unit count from the last timer tick. It starts at 0, so the first tick
		/// that finds any present unit lays out the panels.
		/// </summary>
		int m_NumEAs = 0;
		/// <summary>
		/// Set to a text box while its input dialog is open. A GotFocus on that same box during
		/// that time returns at once instead of opening a second dialog.
		/// </summary>
		Object m_LastFocusControl = null;
		/// <summary>
		/// True only inside LoadData, so that combo selections made by code do not mark the page as
		/// changed.
		/// </summary>
		bool bLoading;
		TickLoop m_TickLoop;

		public ThermAlarmConfig(JalreRo.Config jalrero, TickLoop tickloop) : base(jalrero)
		{
			m_TickLoop = tickloop;
			InitializeComponent();
			InternationalificationizeText();
			// Must run after InitializeComponent, because it reads panel bounds and control
			// references created there.
			InitControlCollections();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelTA1 = new System.Windows.Forms.Panel();
			this.lblChecksum1 = new System.Windows.Forms.Label();
			this.textChecksum1 = new System.Windows.Forms.TextBox();
			this.btnLoadDefs1 = new System.Windows.Forms.Button();
			this.lblAALow1 = new System.Windows.Forms.Label();
			this.textAALow1 = new System.Windows.Forms.TextBox();
			this.textAAHigh1 = new System.Windows.Forms.TextBox();
			this.lblAAHigh1 = new System.Windows.Forms.Label();
			this.textAAUnits1 = new System.Windows.Forms.TextBox();
			this.lblAlarmUnits1 = new System.Windows.Forms.Label();
			this.comboAAType1 = new System.Windows.Forms.ComboBox();
			this.lblAlarmType1 = new System.Windows.Forms.Label();
			this.lblAAConfig1 = new System.Windows.Forms.Label();
			this.chkAnalog1 = new System.Windows.Forms.CheckBox();
			this.chkTemp1 = new System.Windows.Forms.CheckBox();
			this.lblTA1 = new System.Windows.Forms.Label();
			this.panelTA2 = new System.Windows.Forms.Panel();
			this.lblChecksum2 = new System.Windows.Forms.Label();
			this.textChecksum2 = new System.Windows.Forms.TextBox();
			this.btnLoadDefs2 = new System.Windows.Forms.Button();
			this.lblAALow2 = new System.Windows.Forms.Label();
			this.textAALow2 = new System.Windows.Forms.TextBox();
			this.textAAHigh2 = new System.Windows.Forms.TextBox();
			this.lblAAHigh2 = new System.Windows.Forms.Label();
			this.textAAUnits2 = new System.Windows.Forms.TextBox();
			this.lblAlarmUnits2 = new System.Windows.Forms.Label();
			this.comboAAType2 = new System.Windows.Forms.ComboBox();
			this.lblAlarmType2 = new System.Windows.Forms.Label();
			this.lblAAConfig2 = new System.Windows.Forms.Label();
			this.chkAnalog2 = new System.Windows.Forms.CheckBox();
			this.chkTemp2 = new System.Windows.Forms.CheckBox();
			this.lblTA2 = new System.Windows.Forms.Label();
			this.panelTA3 = new System.Windows.Forms.Panel();
			this.lblChecksum3 = new System.Windows.Forms.Label();
			this.textChecksum3 = new System.Windows.Forms.TextBox();
			this.btnLoadDefs3 = new System.Windows.Forms.Button();
			this.lblAALow3 = new System.Windows.Forms.Label();
			this.textAALow3 = new System.Windows.Forms.TextBox();
			this.textAAHigh3 = new System.Windows.Forms.TextBox();
			this.lblAAHigh3 = new System.Windows.Forms.Label();
			this.textAAUnits3 = new System.Windows.Forms.TextBox();
			this.lblAlarmUnits3 = new System.Windows.Forms.Label();
			this.comboAAType3 = new System.Windows.Forms.ComboBox();
			this.lblAlarmType3 = new System.Windows.Forms.Label();
			this.lblAAConfig3 = new System.Windows.Forms.Label();
			this.chkAnalog3 = new System.Windows.Forms.CheckBox();
			this.chkTemp3 = new System.Windows.Forms.CheckBox();
			this.lblTA3 = new System.Windows.Forms.Label();
			this.panelTA4 = new System.Windows.Forms.Panel();
			this.lblChecksum4 = new System.Windows.Forms.Label();
			this.textChecksum4 = new System.Windows.Forms.TextBox();
			this.btnLoadDefs4 = new System.Windows.Forms.Button();
			this.lblAALow4 = new System.Windows.Forms.Label();
			this.textAALow4 = new System.Windows.Forms.TextBox();
			this.textAAHigh4 = new System.Windows.Forms.TextBox();
			this.lblAAHigh4 = new System.Windows.Forms.Label();
			this.textAAUnits4 = new System.Windows.Forms.TextBox();
			this.lblAlarmUnits4 = new System.Windows.Forms.Label();
			this.comboAAType4 = new System.Windows.Forms.ComboBox();
			this.lblAlarmType4 = new System.Windows.Forms.Label();
			this.lblAAConfig4 = new System.Windows.Forms.Label();
			this.chkAnalog4 = new System.Windows.Forms.CheckBox();
			this.chkTemp4 = new System.Windows.Forms.CheckBox();
			this.lblTA4 = new System.Windows.Forms.Label();
			this.tmr_Update = new System.Windows.Forms.Timer();
			this.panelTA1.SuspendLayout();
			this.panelTA2.SuspendLayout();
			this.panelTA3.SuspendLayout();
			this.panelTA4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTA1
			// 
			this.panelTA1.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA1.Controls.Add(this.lblChecksum1);
			this.panelTA1.Controls.Add(this.textChecksum1);
			this.panelTA1.Controls.Add(this.btnLoadDefs1);
			this.panelTA1.Controls.Add(this.lblAALow1);
			this.panelTA1.Controls.Add(this.textAALow1);
			this.panelTA1.Controls.Add(this.textAAHigh1);
			this.panelTA1.Controls.Add(this.lblAAHigh1);
			this.panelTA1.Controls.Add(this.textAAUnits1);
			this.panelTA1.Controls.Add(this.lblAlarmUnits1);
			this.panelTA1.Controls.Add(this.comboAAType1);
			this.panelTA1.Controls.Add(this.lblAlarmType1);
			this.panelTA1.Controls.Add(this.lblAAConfig1);
			this.panelTA1.Controls.Add(this.chkAnalog1);
			this.panelTA1.Controls.Add(this.chkTemp1);
			this.panelTA1.Controls.Add(this.lblTA1);
			this.panelTA1.Location = new System.Drawing.Point(3, 3);
			this.panelTA1.Name = "panelTA1";
			this.panelTA1.Size = new System.Drawing.Size(170, 311);
			// 
			// lblChecksum1
			// 
			this.lblChecksum1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblChecksum1.Location = new System.Drawing.Point(9, 96);
			this.lblChecksum1.Name = "lblChecksum1";
			this.lblChecksum1.Size = new System.Drawing.Size(72, 20);
			this.lblChecksum1.Text = "Checksum:";
			this.lblChecksum1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChecksum1
			// 
			this.textChecksum1.Location = new System.Drawing.Point(87, 95);
			this.textChecksum1.Name = "textChecksum1";
			this.textChecksum1.ReadOnly = true;
			this.textChecksum1.Size = new System.Drawing.Size(74, 23);
			this.textChecksum1.TabIndex = 16;
			this.textChecksum1.TabStop = false;
			// 
			// btnLoadDefs1
			// 
			this.btnLoadDefs1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoadDefs1.Location = new System.Drawing.Point(26, 124);
			this.btnLoadDefs1.Name = "btnLoadDefs1";
			this.btnLoadDefs1.Size = new System.Drawing.Size(119, 20);
			this.btnLoadDefs1.TabIndex = 15;
			this.btnLoadDefs1.Text = "Load Defaults";
			this.btnLoadDefs1.Click += new System.EventHandler(this.OnClick_LoadDefs);
			// 
			// lblAALow1
			// 
			this.lblAALow1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAALow1.Location = new System.Drawing.Point(4, 279);
			this.lblAALow1.Name = "lblAALow1";
			this.lblAALow1.Size = new System.Drawing.Size(64, 20);
			this.lblAALow1.Text = "Lo Limit:";
			this.lblAALow1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAALow1
			// 
			this.textAALow1.Location = new System.Drawing.Point(74, 278);
			this.textAALow1.Name = "textAALow1";
			this.textAALow1.Size = new System.Drawing.Size(85, 23);
			this.textAALow1.TabIndex = 12;
			this.textAALow1.TabStop = false;
			this.textAALow1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textAAHigh1
			// 
			this.textAAHigh1.Location = new System.Drawing.Point(74, 249);
			this.textAAHigh1.Name = "textAAHigh1";
			this.textAAHigh1.Size = new System.Drawing.Size(85, 23);
			this.textAAHigh1.TabIndex = 11;
			this.textAAHigh1.TabStop = false;
			this.textAAHigh1.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblAAHigh1
			// 
			this.lblAAHigh1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAHigh1.Location = new System.Drawing.Point(4, 250);
			this.lblAAHigh1.Name = "lblAAHigh1";
			this.lblAAHigh1.Size = new System.Drawing.Size(64, 20);
			this.lblAAHigh1.Text = "Hi Limit:";
			this.lblAAHigh1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAAUnits1
			// 
			this.textAAUnits1.Location = new System.Drawing.Point(74, 220);
			this.textAAUnits1.Name = "textAAUnits1";
			this.textAAUnits1.Size = new System.Drawing.Size(85, 23);
			this.textAAUnits1.TabIndex = 8;
			this.textAAUnits1.TabStop = false;
			this.textAAUnits1.GotFocus += new System.EventHandler(this.GotFocus_Units);
			// 
			// lblAlarmUnits1
			// 
			this.lblAlarmUnits1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmUnits1.Location = new System.Drawing.Point(4, 221);
			this.lblAlarmUnits1.Name = "lblAlarmUnits1";
			this.lblAlarmUnits1.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmUnits1.Text = "Units:";
			this.lblAlarmUnits1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboAAType1
			// 
			this.comboAAType1.Location = new System.Drawing.Point(74, 190);
			this.comboAAType1.Name = "comboAAType1";
			this.comboAAType1.Size = new System.Drawing.Size(85, 23);
			this.comboAAType1.TabIndex = 5;
			this.comboAAType1.TabStop = false;
			this.comboAAType1.SelectedIndexChanged += new System.EventHandler(this.OnChange_AAType);
			// 
			// lblAlarmType1
			// 
			this.lblAlarmType1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmType1.Location = new System.Drawing.Point(4, 191);
			this.lblAlarmType1.Name = "lblAlarmType1";
			this.lblAlarmType1.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmType1.Text = "Type:";
			this.lblAlarmType1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAAConfig1
			// 
			this.lblAAConfig1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAConfig1.Location = new System.Drawing.Point(0, 167);
			this.lblAAConfig1.Name = "lblAAConfig1";
			this.lblAAConfig1.Size = new System.Drawing.Size(170, 20);
			this.lblAAConfig1.Text = "Analog Alarm Config";
			this.lblAAConfig1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// chkAnalog1
			// 
			this.chkAnalog1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkAnalog1.Location = new System.Drawing.Point(9, 56);
			this.chkAnalog1.Name = "chkAnalog1";
			this.chkAnalog1.Size = new System.Drawing.Size(153, 20);
			this.chkAnalog1.TabIndex = 2;
			this.chkAnalog1.TabStop = false;
			this.chkAnalog1.Text = "Enable Analog Alarm";
			this.chkAnalog1.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTemp1
			// 
			this.chkTemp1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkTemp1.Location = new System.Drawing.Point(9, 30);
			this.chkTemp1.Name = "chkTemp1";
			this.chkTemp1.Size = new System.Drawing.Size(148, 20);
			this.chkTemp1.TabIndex = 1;
			this.chkTemp1.TabStop = false;
			this.chkTemp1.Text = "Enable Temp Alarm";
			this.chkTemp1.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblTA1
			// 
			this.lblTA1.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA1.Location = new System.Drawing.Point(0, 3);
			this.lblTA1.Name = "lblTA1";
			this.lblTA1.Size = new System.Drawing.Size(170, 20);
			this.lblTA1.Text = "Therm Alarm 1";
			this.lblTA1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelTA2
			// 
			this.panelTA2.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA2.Controls.Add(this.lblChecksum2);
			this.panelTA2.Controls.Add(this.textChecksum2);
			this.panelTA2.Controls.Add(this.btnLoadDefs2);
			this.panelTA2.Controls.Add(this.lblAALow2);
			this.panelTA2.Controls.Add(this.textAALow2);
			this.panelTA2.Controls.Add(this.textAAHigh2);
			this.panelTA2.Controls.Add(this.lblAAHigh2);
			this.panelTA2.Controls.Add(this.textAAUnits2);
			this.panelTA2.Controls.Add(this.lblAlarmUnits2);
			this.panelTA2.Controls.Add(this.comboAAType2);
			this.panelTA2.Controls.Add(this.lblAlarmType2);
			this.panelTA2.Controls.Add(this.lblAAConfig2);
			this.panelTA2.Controls.Add(this.chkAnalog2);
			this.panelTA2.Controls.Add(this.chkTemp2);
			this.panelTA2.Controls.Add(this.lblTA2);
			this.panelTA2.Location = new System.Drawing.Point(179, 3);
			this.panelTA2.Name = "panelTA2";
			this.panelTA2.Size = new System.Drawing.Size(170, 311);
			// 
			// lblChecksum2
			// 
			this.lblChecksum2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblChecksum2.Location = new System.Drawing.Point(9, 96);
			this.lblChecksum2.Name = "lblChecksum2";
			this.lblChecksum2.Size = new System.Drawing.Size(72, 20);
			this.lblChecksum2.Text = "Checksum:";
			this.lblChecksum2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChecksum2
			// 
			this.textChecksum2.Location = new System.Drawing.Point(87, 95);
			this.textChecksum2.Name = "textChecksum2";
			this.textChecksum2.ReadOnly = true;
			this.textChecksum2.Size = new System.Drawing.Size(74, 23);
			this.textChecksum2.TabIndex = 16;
			this.textChecksum2.TabStop = false;
			// 
			// btnLoadDefs2
			// 
			this.btnLoadDefs2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoadDefs2.Location = new System.Drawing.Point(26, 124);
			this.btnLoadDefs2.Name = "btnLoadDefs2";
			this.btnLoadDefs2.Size = new System.Drawing.Size(119, 20);
			this.btnLoadDefs2.TabIndex = 15;
			this.btnLoadDefs2.Text = "Load Defaults";
			this.btnLoadDefs2.Click += new System.EventHandler(this.OnClick_LoadDefs);
			// 
			// lblAALow2
			// 
			this.lblAALow2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAALow2.Location = new System.Drawing.Point(4, 279);
			this.lblAALow2.Name = "lblAALow2";
			this.lblAALow2.Size = new System.Drawing.Size(64, 20);
			this.lblAALow2.Text = "Lo Limit:";
			this.lblAALow2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAALow2
			// 
			this.textAALow2.Location = new System.Drawing.Point(74, 278);
			this.textAALow2.Name = "textAALow2";
			this.textAALow2.Size = new System.Drawing.Size(85, 23);
			this.textAALow2.TabIndex = 12;
			this.textAALow2.TabStop = false;
			this.textAALow2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textAAHigh2
			// 
			this.textAAHigh2.Location = new System.Drawing.Point(74, 249);
			this.textAAHigh2.Name = "textAAHigh2";
			this.textAAHigh2.Size = new System.Drawing.Size(85, 23);
			this.textAAHigh2.TabIndex = 11;
			this.textAAHigh2.TabStop = false;
			this.textAAHigh2.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblAAHigh2
			// 
			this.lblAAHigh2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAHigh2.Location = new System.Drawing.Point(4, 250);
			this.lblAAHigh2.Name = "lblAAHigh2";
			this.lblAAHigh2.Size = new System.Drawing.Size(64, 20);
			this.lblAAHigh2.Text = "Hi Limit:";
			this.lblAAHigh2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAAUnits2
			// 
			this.textAAUnits2.Location = new System.Drawing.Point(74, 220);
			this.textAAUnits2.Name = "textAAUnits2";
			this.textAAUnits2.Size = new System.Drawing.Size(85, 23);
			this.textAAUnits2.TabIndex = 8;
			this.textAAUnits2.TabStop = false;
			this.textAAUnits2.GotFocus += new System.EventHandler(this.GotFocus_Units);
			// 
			// lblAlarmUnits2
			// 
			this.lblAlarmUnits2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmUnits2.Location = new System.Drawing.Point(4, 221);
			this.lblAlarmUnits2.Name = "lblAlarmUnits2";
			this.lblAlarmUnits2.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmUnits2.Text = "Units:";
			this.lblAlarmUnits2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboAAType2
			// 
			this.comboAAType2.Location = new System.Drawing.Point(74, 190);
			this.comboAAType2.Name = "comboAAType2";
			this.comboAAType2.Size = new System.Drawing.Size(85, 23);
			this.comboAAType2.TabIndex = 5;
			this.comboAAType2.TabStop = false;
			this.comboAAType2.SelectedIndexChanged += new System.EventHandler(this.OnChange_AAType);
			// 
			// lblAlarmType2
			// 
			this.lblAlarmType2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmType2.Location = new System.Drawing.Point(4, 191);
			this.lblAlarmType2.Name = "lblAlarmType2";
			this.lblAlarmType2.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmType2.Text = "Type:";
			this.lblAlarmType2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAAConfig2
			// 
			this.lblAAConfig2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAConfig2.Location = new System.Drawing.Point(0, 167);
			this.lblAAConfig2.Name = "lblAAConfig2";
			this.lblAAConfig2.Size = new System.Drawing.Size(170, 20);
			this.lblAAConfig2.Text = "Analog Alarm Config";
			this.lblAAConfig2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// chkAnalog2
			// 
			this.chkAnalog2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkAnalog2.Location = new System.Drawing.Point(9, 56);
			this.chkAnalog2.Name = "chkAnalog2";
			this.chkAnalog2.Size = new System.Drawing.Size(153, 20);
			this.chkAnalog2.TabIndex = 2;
			this.chkAnalog2.TabStop = false;
			this.chkAnalog2.Text = "Enable Analog Alarm";
			this.chkAnalog2.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTemp2
			// 
			this.chkTemp2.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkTemp2.Location = new System.Drawing.Point(9, 30);
			this.chkTemp2.Name = "chkTemp2";
			this.chkTemp2.Size = new System.Drawing.Size(148, 20);
			this.chkTemp2.TabIndex = 1;
			this.chkTemp2.TabStop = false;
			this.chkTemp2.Text = "Enable Temp Alarm";
			this.chkTemp2.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblTA2
			// 
			this.lblTA2.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA2.Location = new System.Drawing.Point(0, 3);
			this.lblTA2.Name = "lblTA2";
			this.lblTA2.Size = new System.Drawing.Size(170, 20);
			this.lblTA2.Text = "Therm Alarm 2";
			this.lblTA2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelTA3
			// 
			this.panelTA3.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA3.Controls.Add(this.lblChecksum3);
			this.panelTA3.Controls.Add(this.textChecksum3);
			this.panelTA3.Controls.Add(this.btnLoadDefs3);
			this.panelTA3.Controls.Add(this.lblAALow3);
			this.panelTA3.Controls.Add(this.textAALow3);
			this.panelTA3.Controls.Add(this.textAAHigh3);
			this.panelTA3.Controls.Add(this.lblAAHigh3);
			this.panelTA3.Controls.Add(this.textAAUnits3);
			this.panelTA3.Controls.Add(this.lblAlarmUnits3);
			this.panelTA3.Controls.Add(this.comboAAType3);
			this.panelTA3.Controls.Add(this.lblAlarmType3);
			this.panelTA3.Controls.Add(this.lblAAConfig3);
			this.panelTA3.Controls.Add(this.chkAnalog3);
			this.panelTA3.Controls.Add(this.chkTemp3);
			this.panelTA3.Controls.Add(this.lblTA3);
			this.panelTA3.Location = new System.Drawing.Point(355, 3);
			this.panelTA3.Name = "panelTA3";
			this.panelTA3.Size = new System.Drawing.Size(170, 311);
			// 
			// lblChecksum3
			// 
			this.lblChecksum3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblChecksum3.Location = new System.Drawing.Point(9, 96);
			this.lblChecksum3.Name = "lblChecksum3";
			this.lblChecksum3.Size = new System.Drawing.Size(72, 20);
			this.lblChecksum3.Text = "Checksum:";
			this.lblChecksum3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChecksum3
			// 
			this.textChecksum3.Location = new System.Drawing.Point(87, 95);
			this.textChecksum3.Name = "textChecksum3";
			this.textChecksum3.ReadOnly = true;
			this.textChecksum3.Size = new System.Drawing.Size(74, 23);
			this.textChecksum3.TabIndex = 16;
			this.textChecksum3.TabStop = false;
			// 
			// btnLoadDefs3
			// 
			this.btnLoadDefs3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoadDefs3.Location = new System.Drawing.Point(26, 124);
			this.btnLoadDefs3.Name = "btnLoadDefs3";
			this.btnLoadDefs3.Size = new System.Drawing.Size(119, 20);
			this.btnLoadDefs3.TabIndex = 15;
			this.btnLoadDefs3.Text = "Load Defaults";
			this.btnLoadDefs3.Click += new System.EventHandler(this.OnClick_LoadDefs);
			// 
			// lblAALow3
			// 
			this.lblAALow3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAALow3.Location = new System.Drawing.Point(4, 279);
			this.lblAALow3.Name = "lblAALow3";
			this.lblAALow3.Size = new System.Drawing.Size(64, 20);
			this.lblAALow3.Text = "Lo Limit:";
			this.lblAALow3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAALow3
			// 
			this.textAALow3.Location = new System.Drawing.Point(74, 278);
			this.textAALow3.Name = "textAALow3";
			this.textAALow3.Size = new System.Drawing.Size(85, 23);
			this.textAALow3.TabIndex = 12;
			this.textAALow3.TabStop = false;
			this.textAALow3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textAAHigh3
			// 
			this.textAAHigh3.Location = new System.Drawing.Point(74, 249);
			this.textAAHigh3.Name = "textAAHigh3";
			this.textAAHigh3.Size = new System.Drawing.Size(85, 23);
			this.textAAHigh3.TabIndex = 11;
			this.textAAHigh3.TabStop = false;
			this.textAAHigh3.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblAAHigh3
			// 
			this.lblAAHigh3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAHigh3.Location = new System.Drawing.Point(4, 250);
			this.lblAAHigh3.Name = "lblAAHigh3";
			this.lblAAHigh3.Size = new System.Drawing.Size(64, 20);
			this.lblAAHigh3.Text = "Hi Limit:";
			this.lblAAHigh3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAAUnits3
			// 
			this.textAAUnits3.Location = new System.Drawing.Point(74, 220);
			this.textAAUnits3.Name = "textAAUnits3";
			this.textAAUnits3.Size = new System.Drawing.Size(85, 23);
			this.textAAUnits3.TabIndex = 8;
			this.textAAUnits3.TabStop = false;
			this.textAAUnits3.GotFocus += new System.EventHandler(this.GotFocus_Units);
			// 
			// lblAlarmUnits3
			// 
			this.lblAlarmUnits3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmUnits3.Location = new System.Drawing.Point(4, 221);
			this.lblAlarmUnits3.Name = "lblAlarmUnits3";
			this.lblAlarmUnits3.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmUnits3.Text = "Units:";
			this.lblAlarmUnits3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboAAType3
			// 
			this.comboAAType3.Location = new System.Drawing.Point(74, 190);
			this.comboAAType3.Name = "comboAAType3";
			this.comboAAType3.Size = new System.Drawing.Size(85, 23);
			this.comboAAType3.TabIndex = 5;
			this.comboAAType3.TabStop = false;
			this.comboAAType3.SelectedIndexChanged += new System.EventHandler(this.OnChange_AAType);
			// 
			// lblAlarmType3
			// 
			this.lblAlarmType3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmType3.Location = new System.Drawing.Point(4, 191);
			this.lblAlarmType3.Name = "lblAlarmType3";
			this.lblAlarmType3.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmType3.Text = "Type:";
			this.lblAlarmType3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAAConfig3
			// 
			this.lblAAConfig3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAConfig3.Location = new System.Drawing.Point(0, 167);
			this.lblAAConfig3.Name = "lblAAConfig3";
			this.lblAAConfig3.Size = new System.Drawing.Size(170, 20);
			this.lblAAConfig3.Text = "Analog Alarm Config";
			this.lblAAConfig3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// chkAnalog3
			// 
			this.chkAnalog3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkAnalog3.Location = new System.Drawing.Point(9, 56);
			this.chkAnalog3.Name = "chkAnalog3";
			this.chkAnalog3.Size = new System.Drawing.Size(153, 20);
			this.chkAnalog3.TabIndex = 2;
			this.chkAnalog3.TabStop = false;
			this.chkAnalog3.Text = "Enable Analog Alarm";
			this.chkAnalog3.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTemp3
			// 
			this.chkTemp3.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkTemp3.Location = new System.Drawing.Point(9, 30);
			this.chkTemp3.Name = "chkTemp3";
			this.chkTemp3.Size = new System.Drawing.Size(148, 20);
			this.chkTemp3.TabIndex = 1;
			this.chkTemp3.TabStop = false;
			this.chkTemp3.Text = "Enable Temp Alarm";
			this.chkTemp3.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblTA3
			// 
			this.lblTA3.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA3.Location = new System.Drawing.Point(0, 3);
			this.lblTA3.Name = "lblTA3";
			this.lblTA3.Size = new System.Drawing.Size(170, 20);
			this.lblTA3.Text = "Therm Alarm  3";
			this.lblTA3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// panelTA4
			// 
			this.panelTA4.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTA4.Controls.Add(this.lblChecksum4);
			this.panelTA4.Controls.Add(this.textChecksum4);
			this.panelTA4.Controls.Add(this.btnLoadDefs4);
			this.panelTA4.Controls.Add(this.lblAALow4);
			this.panelTA4.Controls.Add(this.textAALow4);
			this.panelTA4.Controls.Add(this.textAAHigh4);
			this.panelTA4.Controls.Add(this.lblAAHigh4);
			this.panelTA4.Controls.Add(this.textAAUnits4);
			this.panelTA4.Controls.Add(this.lblAlarmUnits4);
			this.panelTA4.Controls.Add(this.comboAAType4);
			this.panelTA4.Controls.Add(this.lblAlarmType4);
			this.panelTA4.Controls.Add(this.lblAAConfig4);
			this.panelTA4.Controls.Add(this.chkAnalog4);
			this.panelTA4.Controls.Add(this.chkTemp4);
			this.panelTA4.Controls.Add(this.lblTA4);
			this.panelTA4.Location = new System.Drawing.Point(531, 3);
			this.panelTA4.Name = "panelTA4";
			this.panelTA4.Size = new System.Drawing.Size(170, 311);
			// 
			// lblChecksum4
			// 
			this.lblChecksum4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblChecksum4.Location = new System.Drawing.Point(9, 96);
			this.lblChecksum4.Name = "lblChecksum4";
			this.lblChecksum4.Size = new System.Drawing.Size(72, 20);
			this.lblChecksum4.Text = "Checksum:";
			this.lblChecksum4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textChecksum4
			// 
			this.textChecksum4.Location = new System.Drawing.Point(87, 95);
			this.textChecksum4.Name = "textChecksum4";
			this.textChecksum4.ReadOnly = true;
			this.textChecksum4.Size = new System.Drawing.Size(74, 23);
			this.textChecksum4.TabIndex = 16;
			this.textChecksum4.TabStop = false;
			// 
			// btnLoadDefs4
			// 
			this.btnLoadDefs4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnLoadDefs4.Location = new System.Drawing.Point(26, 124);
			this.btnLoadDefs4.Name = "btnLoadDefs4";
			this.btnLoadDefs4.Size = new System.Drawing.Size(119, 20);
			this.btnLoadDefs4.TabIndex = 15;
			this.btnLoadDefs4.Text = "Load Defaults";
			this.btnLoadDefs4.Click += new System.EventHandler(this.OnClick_LoadDefs);
			// 
			// lblAALow4
			// 
			this.lblAALow4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAALow4.Location = new System.Drawing.Point(4, 279);
			this.lblAALow4.Name = "lblAALow4";
			this.lblAALow4.Size = new System.Drawing.Size(64, 20);
			this.lblAALow4.Text = "Lo Limit:";
			this.lblAALow4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAALow4
			// 
			this.textAALow4.Location = new System.Drawing.Point(74, 278);
			this.textAALow4.Name = "textAALow4";
			this.textAALow4.Size = new System.Drawing.Size(85, 23);
			this.textAALow4.TabIndex = 12;
			this.textAALow4.TabStop = false;
			this.textAALow4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// textAAHigh4
			// 
			this.textAAHigh4.Location = new System.Drawing.Point(74, 249);
			this.textAAHigh4.Name = "textAAHigh4";
			this.textAAHigh4.Size = new System.Drawing.Size(85, 23);
			this.textAAHigh4.TabIndex = 11;
			this.textAAHigh4.TabStop = false;
			this.textAAHigh4.GotFocus += new System.EventHandler(this.GotFocus_Limits);
			// 
			// lblAAHigh4
			// 
			this.lblAAHigh4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAHigh4.Location = new System.Drawing.Point(4, 250);
			this.lblAAHigh4.Name = "lblAAHigh4";
			this.lblAAHigh4.Size = new System.Drawing.Size(64, 20);
			this.lblAAHigh4.Text = "Hi Limit:";
			this.lblAAHigh4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAAUnits4
			// 
			this.textAAUnits4.Location = new System.Drawing.Point(74, 220);
			this.textAAUnits4.Name = "textAAUnits4";
			this.textAAUnits4.Size = new System.Drawing.Size(85, 23);
			this.textAAUnits4.TabIndex = 8;
			this.textAAUnits4.TabStop = false;
			this.textAAUnits4.GotFocus += new System.EventHandler(this.GotFocus_Units);
			// 
			// lblAlarmUnits4
			// 
			this.lblAlarmUnits4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmUnits4.Location = new System.Drawing.Point(4, 221);
			this.lblAlarmUnits4.Name = "lblAlarmUnits4";
			this.lblAlarmUnits4.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmUnits4.Text = "Units:";
			this.lblAlarmUnits4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboAAType4
			// 
			this.comboAAType4.Location = new System.Drawing.Point(74, 190);
			this.comboAAType4.Name = "comboAAType4";
			this.comboAAType4.Size = new System.Drawing.Size(85, 23);
			this.comboAAType4.TabIndex = 5;
			this.comboAAType4.TabStop = false;
			this.comboAAType4.SelectedIndexChanged += new System.EventHandler(this.OnChange_AAType);
			// 
			// lblAlarmType4
			// 
			this.lblAlarmType4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAlarmType4.Location = new System.Drawing.Point(4, 191);
			this.lblAlarmType4.Name = "lblAlarmType4";
			this.lblAlarmType4.Size = new System.Drawing.Size(64, 20);
			this.lblAlarmType4.Text = "Type:";
			this.lblAlarmType4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblAAConfig4
			// 
			this.lblAAConfig4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblAAConfig4.Location = new System.Drawing.Point(0, 167);
			this.lblAAConfig4.Name = "lblAAConfig4";
			this.lblAAConfig4.Size = new System.Drawing.Size(170, 20);
			this.lblAAConfig4.Text = "Analog Alarm Config";
			this.lblAAConfig4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// chkAnalog4
			// 
			this.chkAnalog4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkAnalog4.Location = new System.Drawing.Point(9, 56);
			this.chkAnalog4.Name = "chkAnalog4";
			this.chkAnalog4.Size = new System.Drawing.Size(153, 20);
			this.chkAnalog4.TabIndex = 2;
			this.chkAnalog4.TabStop = false;
			this.chkAnalog4.Text = "Enable Analog Alarm";
			this.chkAnalog4.Click += new System.EventHandler(this.OnCheck);
			// 
			// chkTemp4
			// 
			this.chkTemp4.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.chkTemp4.Location = new System.Drawing.Point(9, 30);
			this.chkTemp4.Name = "chkTemp4";
			this.chkTemp4.Size = new System.Drawing.Size(148, 20);
			this.chkTemp4.TabIndex = 1;
			this.chkTemp4.TabStop = false;
			this.chkTemp4.Text = "Enable Temp Alarm";
			this.chkTemp4.Click += new System.EventHandler(this.OnCheck);
			// 
			// lblTA4
			// 
			this.lblTA4.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.lblTA4.Location = new System.Drawing.Point(0, 3);
			this.lblTA4.Name = "lblTA4";
			this.lblTA4.Size = new System.Drawing.Size(170, 20);
			this.lblTA4.Text = "Therm Alarm 4";
			this.lblTA4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tmr_Update
			// 
			this.tmr_Update.Interval = 1000;
			this.tmr_Update.Tick += new System.EventHandler(this.OnTimer_Update);
			// 
			// ThermAlarmConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelTA4);
			this.Controls.Add(this.panelTA3);
			this.Controls.Add(this.panelTA2);
			this.Controls.Add(this.panelTA1);
			this.Name = "ThermAlarmConfig";
			this.Size = new System.Drawing.Size(705, 338);
			this.panelTA1.ResumeLayout(false);
			this.panelTA2.ResumeLayout(false);
			this.panelTA3.ResumeLayout(false);
			this.panelTA4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Records the panel bounds before UpdateControls ever moves a panel, so the slots keep the
		/// designer layout.
		/// </summary>
		private void InitControlCollections()
		{
			//build array of rectangles for original panels
			rect_panelTA.Add(panelTA1.Bounds);
			rect_panelTA.Add(panelTA2.Bounds);
			rect_panelTA.Add(panelTA3.Bounds);
			rect_panelTA.Add(panelTA4.Bounds);

			panelTA.Add(this.panelTA1);
			panelTA.Add(this.panelTA2);
			panelTA.Add(this.panelTA3);
			panelTA.Add(this.panelTA4);

			chkTemp.Add(this.chkTemp1);
			chkTemp.Add(this.chkTemp2);
			chkTemp.Add(this.chkTemp3);
			chkTemp.Add(this.chkTemp4);

			chkAnalog.Add(this.chkAnalog1);
			chkAnalog.Add(this.chkAnalog2);
			chkAnalog.Add(this.chkAnalog3);
			chkAnalog.Add(this.chkAnalog4);

			textChecksum.Add(this.textChecksum1);
			textChecksum.Add(this.textChecksum2);
			textChecksum.Add(this.textChecksum3);
			textChecksum.Add(this.textChecksum4);

			textAAUnits.Add(this.textAAUnits1);
			textAAUnits.Add(this.textAAUnits2);
			textAAUnits.Add(this.textAAUnits3);
			textAAUnits.Add(this.textAAUnits4);

			textAAHigh.Add(this.textAAHigh1);
			textAAHigh.Add(this.textAAHigh2);
			textAAHigh.Add(this.textAAHigh3);
			textAAHigh.Add(this.textAAHigh4);

			textAALow.Add(this.textAALow1);
			textAALow.Add(this.textAALow2);
			textAALow.Add(this.textAALow3);
			textAALow.Add(this.textAALow4);

			comboAAType.Add(this.comboAAType1);
			comboAAType.Add(this.comboAAType2);
			comboAAType.Add(this.comboAAType3);
			comboAAType.Add(this.comboAAType4);

			btnLoadDefs.Add(this.btnLoadDefs1);
			btnLoadDefs.Add(this.btnLoadDefs2);
			btnLoadDefs.Add(this.btnLoadDefs3);
			btnLoadDefs.Add(this.btnLoadDefs4);
		}

		/// <summary>
		/// Rebuilds each combo's four localized items and keeps the current selection, so a
		/// selection of -1 stays empty. The item order defines the Type byte: 0 linear, 1 RH temp
		/// comp, 2 altitude, 3 vibration. SaveData stores the selected index directly as Type.
		/// </summary>
		private void InitTypeComboBox()
		{
			for (int i=0; i<4; i++)
			{
				this.comboAAType[i].DropDownStyle = ComboBoxStyle.DropDownList;
				int sel = this.comboAAType[i].SelectedIndex;
				this.comboAAType[i].Items.Clear();
				this.comboAAType[i].Items.Add(GarsaRex.Globalization.Lang.GetString("LINEAR"));
				this.comboAAType[i].Items.Add(GarsaRex.Globalization.Lang.GetString("RH_TEMP_COMP"));
				this.comboAAType[i].Items.Add(GarsaRex.Globalization.Lang.GetString("ALTITUDE"));
				this.comboAAType[i].Items.Add(GarsaRex.Globalization.Lang.GetString("VIBRATION"));
				this.comboAAType[i].SelectedIndex = sel;
			}
		}

		/// <summary>
		/// Units whose version is below 256 are skipped, so their controls keep whatever they
		/// showed before.
		/// </summary>
		public override void LoadData()
		{
			// set flag is loading...
			bLoading = true;
			for (int i=0; i<4;i++)
			{
				//Only load if this TAM is present...
				if (m_TickLoop.TBus.m_TAVersion[i]>=256)
				{
					// In AlarmConfig, bit 0 enables the temperature alarm and bit 1 enables the
					// analog alarm.
					this.chkTemp[i].Checked	= ((m_JalreRo.m_EAConfig[i].AlarmConfig & 0x01)!=0);
					this.chkAnalog[i].Checked	= ((m_JalreRo.m_EAConfig[i].AlarmConfig & 0x02)!=0);

					// Fills the combos on first use, because LoadData can run before OnSetActive
					// has built the lists.
					if (comboAAType[i].Items.Count==0) InitTypeComboBox();

					// A stored type with no matching item falls back to the first item. For
					// example, Type 7 with four items selects index 0.
					if (m_JalreRo.m_EAConfig[i].Type >= comboAAType[i].Items.Count)
					{
						comboAAType[i].SelectedIndex = 0;
					}
					else
					{
						this.comboAAType[i].SelectedIndex = m_JalreRo.m_EAConfig[i].Type;
					}

					this.textAAUnits[i].Text = m_JalreRo.m_EAConfig[i].Units;
					// The limits are shown with one decimal place.
					this.textAAHigh[i].Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.m_EAConfig[i].HighProgLimit,1);
					this.textAALow[i].Text = GarsaRex.Globalization.Lang.FloatToString(m_JalreRo.m_EAConfig[i].LowProgLimit,1);
				}
			}
			// set flag
			bLoading = false;
			base.LoadData();
		}

		/// <summary>
		/// Writes back only units with version 256 or above, and then asks the tick loop to send
		/// the configuration.
		/// </summary>
		public override void SaveData()
		{

			try
			{
				for (int i=0; i<4;i++)
				{
					if (m_TickLoop.TBus.m_TAVersion[i]>=256)
					{
						if (this.chkTemp[i].Checked)
						{
							m_JalreRo.m_EAConfig[i].AlarmConfig |= 0x01;
						}
						else
						{
							// Masking with 0xFE, and with 0xFD below, clears only the one alarm
							// bit and keeps the other bits of AlarmConfig.
							m_JalreRo.m_EAConfig[i].AlarmConfig &= 0xFE;
						}

						if (this.chkAnalog[i].Checked)
						{
							m_JalreRo.m_EAConfig[i].AlarmConfig |= 0x02;
						}
						else
						{
							m_JalreRo.m_EAConfig[i].AlarmConfig &= 0xFD;
						}

						m_JalreRo.m_EAConfig[i].Type = (byte)comboAAType[i].SelectedIndex;
						m_JalreRo.m_EAConfig[i].Units = this.textAAUnits[i].Text;
						// If a limit fails to parse and throws, control jumps to the catch. Units
						// already written keep their new values, SendEAConfig stays unset, and
						// base.SaveData still runs.
						m_JalreRo.m_EAConfig[i].HighProgLimit = GarsaRex.Globalization.Lang.ParseFloat(this.textAAHigh[i].Text);
						m_JalreRo.m_EAConfig[i].LowProgLimit = GarsaRex.Globalization.Lang.ParseFloat(this.textAALow[i].Text);
					}
				}
				m_TickLoop.SendEAConfig = true;
			}
			catch
			{
				MsgBox.Show("Error Saving TA Data!");
			}
			base.SaveData();
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			// The type lists are rebuilt on every activation. The current selection is kept
			// across the rebuild.
			InitTypeComboBox();
			// The timer runs only while this page is active; OnKillActive stops it.
			tmr_Update.Enabled = true;
			UpdateControls();
		}

		public override void OnKillActive()
		{
			base.OnKillActive();
			tmr_Update.Enabled = false;
		}

		public override void OnUpdate()
		{
			base.OnUpdate ();
			UpdateControls();
		}

		/// <summary>
		/// Unlike LoadData and SaveData, this also requires m_bTA to be set for the unit. Editing
		/// needs an access level above 8. The type, units and limit fields are enabled only when
		/// the unit's analog checkbox is ticked.
		/// </summary>
		void UpdateControls()
		{
			//only allow control above level 8
			bool	bEnable = ((byte)m_JalreRo.m_AccessLevel>8);
			int		curpanel = 0;

			for (int i=0; i<4;i++)
			{
				if ((m_TickLoop.TBus.m_bTA[i])&&
					(m_TickLoop.TBus.m_TAVersion[i]>=256))
				{
					this.chkTemp[i].Enabled = bEnable;
					this.chkAnalog[i].Enabled = bEnable;
					this.btnLoadDefs[i].Enabled = bEnable;
					this.textAAUnits[i].Enabled = (bEnable && this.chkAnalog[i].Checked);
					this.comboAAType[i].Enabled = (bEnable && this.chkAnalog[i].Checked);
					this.textAAHigh[i].Enabled = (bEnable && this.chkAnalog[i].Checked);
					this.textAALow[i].Enabled = (bEnable && this.chkAnalog[i].Checked);

					//bounce only config'ed TAs
					panelTA[i].Bounds = rect_panelTA[curpanel];
					panelTA[i].Visible = true;
					curpanel++;
				}
				else
				{
					//hide irrelevant control panels
					panelTA[i].Visible = false;
				}
			}		
		}

		/// <summary>
		/// Re-evaluates which analog fields are enabled right after a checkbox toggles, and marks
		/// the page as changed.
		/// </summary>
		private void OnCheck(object sender, System.EventArgs e)
		{
			UpdateControls();
			ConfigChanged = true;
		}

		private void OnClick_LoadDefs(object sender, System.EventArgs e)
		{
			// Relies on the button names ending in a digit from 1 to 4. For example,
			// "btnLoadDefs3" gives '3' - '1' = 2, the zero-based unit index.
			Button btn = (Button)sender;

			//last char on button name is an int
			byte TANum = (byte)(btn.Name[btn.Name.Length-1]-'1');
			
			//load defaults while sending tick bus defaults
			m_JalreRo.m_TACalNum = TANum;
            // The unit index is set before the flag, so the tick loop knows which unit to send
            // defaults for. The local configuration then gets the defaults too, and the parent
            // reloads the pages. The parent must be a ThermAlarmMode, or the cast throws.
            m_TickLoop.LoadTADefaults = true;
			m_JalreRo.LoadDefaults_TA(JalreRo.DISPLAY_DEFS.SE);

			ThermAlarmMode parent = (ThermAlarmMode)this.Parent;
			parent.OnLoad();
		}

		private void OnChange_AAType(object sender, System.EventArgs e)
		{
			if (bLoading) return;
			ConfigChanged = true;
		}

		private void GotFocus_Limits(object sender, System.EventArgs e)
		{
			//slobbered
			TextBox txt = (TextBox)sender;
			// Read-only boxes never open an input dialog.
			if (txt.ReadOnly) return;

			if (m_LastFocusControl != sender)	// fix for slobber problem
			{
				m_LastFocusControl = sender;
				// Focus moves to the panel before the numeric input opens. The page is marked
				// changed only when that input reports true.
				txt.Parent.Focus();			// slobber fix

				if (GarsaRex.UserInput.Input.GetNumericInput((Control)sender, m_JalreRo))
				{
					ConfigChanged = true;	//mark dirty
				}
				// Clearing the guard lets the next focus on this box open the dialog again.
				m_LastFocusControl = null;	// fix for slobber problem
			}
		}

		private void GotFocus_Units(object sender, System.EventArgs e)
		{
			//slobbered
			TextBox txt = (TextBox)sender;
			if (txt.ReadOnly) return;

			if (m_LastFocusControl != sender)	// fix for slobber problem
			{
				m_LastFocusControl = sender;
				txt.Parent.Focus();			// slobber fix

				// Same guarded flow as GotFocus_Limits, but it opens a text input for the units
				// box.
				if (GarsaRex.UserInput.Input.GetTextInput((Control)sender, 3))
				{
					ConfigChanged = true;	//mark dirty
				}
				m_LastFocusControl = null;	// fix for slobber problem
			}
		}
		/// <summary>
		/// Uses the same presence test as UpdateControls, so the count matches the number of panels
		/// that method shows.
		/// </summary>
		int GetNumEAs()
		{
			int NumEAs=0;
			for (int i=0; i<4;i++)
			{
				if ((m_TickLoop.TBus.m_bTA[i])&&(m_TickLoop.TBus.m_TAVersion[i]>=256))
				{
					NumEAs++;
				}
			}
			return NumEAs;
		}

		private void OnTimer_Update(object sender, System.EventArgs e)
		{
			int NumEAs = GetNumEAs();
			// Panels are re-laid only when the count changes, not on every tick.
			if (NumEAs != m_NumEAs)
			{
				m_NumEAs = NumEAs;
				UpdateControls();
			}

			// All four checksums are refreshed, hidden units included. Each is shown as eight
			// uppercase hex digits with leading zeros; for example, 0x1A2B shows as "00001A2B".
			for (int i=0; i<4;i++)
				this.textChecksum[i].Text = string.Format("{0:X8}",m_JalreRo.m_TAChecksum[i]);
		}
	}
}
