/*
 * Setup page that maps the config object's computer I/O settings onto two panels of controls and
 * back. The constructor fills every drop-down from enum names or fixed lists, so an item's index
 * is the number stored in the config. LoadData sets the controls under bLoading so the change
 * handlers don't mark the page changed. SaveData reverses each mapping, then stops every server
 * and starts again only the enabled ones. The panels are enabled from the advanced access level
 * up, and the number boxes open a bounded numeric input when they get focus.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using GarsaRex.ComputerIO;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	/// <summary>
	/// Computer I/O settings: the TCP server, the web server and the serial (RS-232, RS-485 or
	/// GPIB) interface of the control module. Saving restarts the servers with the new settings.
	/// </summary>
	public class ComputerIOPage : TabControlExtremePage
	{
		/// <summary>
		/// SaveData stores the selected index cast to CIO_BAUDRATES, and LoadData uses that value
		/// as the index. "9600" is index 3, so the text shown matches the stored value only while
		/// this order follows the CIO_BAUDRATES numbering.
		/// </summary>
		private static readonly string[] m_strBaudRates = { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };

		/// <summary>
		/// True while LoadData fills the controls, so changes made by code don't set ConfigChanged.
		/// </summary>
		private bool bLoading;
		private object m_LastFocusControl;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelTCP;
		private System.Windows.Forms.CheckBox checkTCP;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.TextBox textPort;
		private System.Windows.Forms.Label lblIPTerm;
		private System.Windows.Forms.ComboBox comboIPTerm;
		private System.Windows.Forms.Label lblIPCmds;
		private System.Windows.Forms.ComboBox comboIPCmds;
		private System.Windows.Forms.CheckBox checkIPAck;
		private System.Windows.Forms.CheckBox checkWebServer;
		private System.Windows.Forms.Panel panelSerial;
		private System.Windows.Forms.CheckBox checkSerial;
		private System.Windows.Forms.Label lblInterface;
		private System.Windows.Forms.ComboBox comboInterface;
		private System.Windows.Forms.Label lblBaud;
		private System.Windows.Forms.ComboBox comboBaud;
		private System.Windows.Forms.Label lblParity;
		private System.Windows.Forms.ComboBox comboParity;
		private System.Windows.Forms.Label lblDataBits;
		private System.Windows.Forms.ComboBox comboDataBits;
		private System.Windows.Forms.Label lblStopBits;
		private System.Windows.Forms.ComboBox comboStopBits;
		private System.Windows.Forms.Label lblTerm;
		private System.Windows.Forms.ComboBox comboTerm;
		private System.Windows.Forms.Label lblCmds;
		private System.Windows.Forms.ComboBox comboCmds;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.Label lblGPIBAddress;
		private System.Windows.Forms.TextBox textGPIBAddress;
		private System.Windows.Forms.CheckBox checkAck;
		private System.Windows.Forms.CheckBox checkPrefix;
		private System.Windows.Forms.CheckBox checkEOI;

		public ComputerIOPage(JalreRo.Config jalrero) : base(jalrero)
		{
			InitializeComponent();
			InternationalificationizeText();

			// Enum.GetNames lists the names in value order. The index casts in LoadData and
			// SaveData line up with the stored values only when those values run 0, 1, 2 and so
			// on.
			comboIPTerm.Items.AddRange(Enum.GetNames(typeof(TERMINATOR)));
			comboTerm.Items.AddRange(Enum.GetNames(typeof(TERMINATOR)));
			foreach (string name in Enum.GetNames(typeof(CIO_CMD_COMPAT)))
			{
				// The CMDS_ prefix is removed for display only; the index is what gets saved.
				comboIPCmds.Items.Add(name.Replace("CMDS_", ""));
				comboCmds.Items.Add(name.Replace("CMDS_", ""));
			}
			comboInterface.Items.AddRange(Enum.GetNames(typeof(CM_INTERFACE)));
			comboBaud.Items.AddRange(m_strBaudRates);
			// The System.IO.Ports Parity values run None 0 to Space 4 in name order, so index and
			// value agree.
			comboParity.Items.AddRange(Enum.GetNames(typeof(Parity)));
			// Index 0 means 7 bits and index 1 means 8; SaveData adds 7 to the index.
			comboDataBits.Items.AddRange(new object[] { "7", "8" });
			comboStopBits.Items.AddRange(new object[] { "1", "2" });
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panelTCP = new System.Windows.Forms.Panel();
			this.checkTCP = new System.Windows.Forms.CheckBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.textPort = new System.Windows.Forms.TextBox();
			this.lblIPTerm = new System.Windows.Forms.Label();
			this.comboIPTerm = new System.Windows.Forms.ComboBox();
			this.lblIPCmds = new System.Windows.Forms.Label();
			this.comboIPCmds = new System.Windows.Forms.ComboBox();
			this.checkIPAck = new System.Windows.Forms.CheckBox();
			this.checkWebServer = new System.Windows.Forms.CheckBox();
			this.panelSerial = new System.Windows.Forms.Panel();
			this.checkSerial = new System.Windows.Forms.CheckBox();
			this.lblInterface = new System.Windows.Forms.Label();
			this.comboInterface = new System.Windows.Forms.ComboBox();
			this.lblBaud = new System.Windows.Forms.Label();
			this.comboBaud = new System.Windows.Forms.ComboBox();
			this.lblParity = new System.Windows.Forms.Label();
			this.comboParity = new System.Windows.Forms.ComboBox();
			this.lblDataBits = new System.Windows.Forms.Label();
			this.comboDataBits = new System.Windows.Forms.ComboBox();
			this.lblStopBits = new System.Windows.Forms.Label();
			this.comboStopBits = new System.Windows.Forms.ComboBox();
			this.lblTerm = new System.Windows.Forms.Label();
			this.comboTerm = new System.Windows.Forms.ComboBox();
			this.lblCmds = new System.Windows.Forms.Label();
			this.comboCmds = new System.Windows.Forms.ComboBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.lblGPIBAddress = new System.Windows.Forms.Label();
			this.textGPIBAddress = new System.Windows.Forms.TextBox();
			this.checkAck = new System.Windows.Forms.CheckBox();
			this.checkPrefix = new System.Windows.Forms.CheckBox();
			this.checkEOI = new System.Windows.Forms.CheckBox();
			this.panelTCP.SuspendLayout();
			this.panelSerial.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelTCP
			// 
			this.panelTCP.BackColor = System.Drawing.Color.SteelBlue;
			this.panelTCP.Controls.Add(this.checkTCP);
			this.panelTCP.Controls.Add(this.lblPort);
			this.panelTCP.Controls.Add(this.textPort);
			this.panelTCP.Controls.Add(this.lblIPTerm);
			this.panelTCP.Controls.Add(this.comboIPTerm);
			this.panelTCP.Controls.Add(this.lblIPCmds);
			this.panelTCP.Controls.Add(this.comboIPCmds);
			this.panelTCP.Controls.Add(this.checkIPAck);
			this.panelTCP.Controls.Add(this.checkWebServer);
			this.panelTCP.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.panelTCP.Location = new System.Drawing.Point(3, 3);
			this.panelTCP.Name = "panelTCP";
			this.panelTCP.Size = new System.Drawing.Size(300, 332);
			// 
			// checkTCP
			// 
			this.checkTCP.Location = new System.Drawing.Point(8, 8);
			this.checkTCP.Name = "checkTCP";
			this.checkTCP.Size = new System.Drawing.Size(280, 24);
			this.checkTCP.TabIndex = 0;
			this.checkTCP.Text = "TCP/IP Server";
			this.checkTCP.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(8, 44);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(120, 20);
			this.lblPort.Text = "Port:";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textPort
			// 
			this.textPort.Location = new System.Drawing.Point(134, 42);
			this.textPort.Name = "textPort";
			this.textPort.Size = new System.Drawing.Size(150, 23);
			this.textPort.TabIndex = 1;
			this.textPort.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// lblIPTerm
			// 
			this.lblIPTerm.Location = new System.Drawing.Point(8, 78);
			this.lblIPTerm.Name = "lblIPTerm";
			this.lblIPTerm.Size = new System.Drawing.Size(120, 20);
			this.lblIPTerm.Text = "Terminator:";
			this.lblIPTerm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboIPTerm
			// 
			this.comboIPTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboIPTerm.Location = new System.Drawing.Point(134, 76);
			this.comboIPTerm.Name = "comboIPTerm";
			this.comboIPTerm.Size = new System.Drawing.Size(150, 23);
			this.comboIPTerm.TabIndex = 2;
			this.comboIPTerm.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblIPCmds
			// 
			this.lblIPCmds.Location = new System.Drawing.Point(8, 112);
			this.lblIPCmds.Name = "lblIPCmds";
			this.lblIPCmds.Size = new System.Drawing.Size(120, 20);
			this.lblIPCmds.Text = "Command Set:";
			this.lblIPCmds.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboIPCmds
			// 
			this.comboIPCmds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboIPCmds.Location = new System.Drawing.Point(134, 110);
			this.comboIPCmds.Name = "comboIPCmds";
			this.comboIPCmds.Size = new System.Drawing.Size(150, 23);
			this.comboIPCmds.TabIndex = 3;
			this.comboIPCmds.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// checkIPAck
			// 
			this.checkIPAck.Location = new System.Drawing.Point(8, 144);
			this.checkIPAck.Name = "checkIPAck";
			this.checkIPAck.Size = new System.Drawing.Size(280, 24);
			this.checkIPAck.TabIndex = 4;
			this.checkIPAck.Text = "Send Acknowledge";
			this.checkIPAck.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// checkWebServer
			// 
			this.checkWebServer.Location = new System.Drawing.Point(8, 200);
			this.checkWebServer.Name = "checkWebServer";
			this.checkWebServer.Size = new System.Drawing.Size(280, 24);
			this.checkWebServer.TabIndex = 5;
			this.checkWebServer.Text = "Web Server";
			this.checkWebServer.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// panelSerial
			// 
			this.panelSerial.BackColor = System.Drawing.Color.SteelBlue;
			this.panelSerial.Controls.Add(this.checkSerial);
			this.panelSerial.Controls.Add(this.lblInterface);
			this.panelSerial.Controls.Add(this.comboInterface);
			this.panelSerial.Controls.Add(this.lblBaud);
			this.panelSerial.Controls.Add(this.comboBaud);
			this.panelSerial.Controls.Add(this.lblParity);
			this.panelSerial.Controls.Add(this.comboParity);
			this.panelSerial.Controls.Add(this.lblDataBits);
			this.panelSerial.Controls.Add(this.comboDataBits);
			this.panelSerial.Controls.Add(this.lblStopBits);
			this.panelSerial.Controls.Add(this.comboStopBits);
			this.panelSerial.Controls.Add(this.lblTerm);
			this.panelSerial.Controls.Add(this.comboTerm);
			this.panelSerial.Controls.Add(this.lblCmds);
			this.panelSerial.Controls.Add(this.comboCmds);
			this.panelSerial.Controls.Add(this.lblAddress);
			this.panelSerial.Controls.Add(this.textAddress);
			this.panelSerial.Controls.Add(this.lblGPIBAddress);
			this.panelSerial.Controls.Add(this.textGPIBAddress);
			this.panelSerial.Controls.Add(this.checkAck);
			this.panelSerial.Controls.Add(this.checkPrefix);
			this.panelSerial.Controls.Add(this.checkEOI);
			this.panelSerial.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.panelSerial.Location = new System.Drawing.Point(309, 3);
			this.panelSerial.Name = "panelSerial";
			this.panelSerial.Size = new System.Drawing.Size(393, 332);
			// 
			// checkSerial
			// 
			this.checkSerial.Location = new System.Drawing.Point(8, 8);
			this.checkSerial.Name = "checkSerial";
			this.checkSerial.Size = new System.Drawing.Size(370, 24);
			this.checkSerial.TabIndex = 6;
			this.checkSerial.Text = "Serial / GPIB Interface";
			this.checkSerial.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblInterface
			// 
			this.lblInterface.Location = new System.Drawing.Point(8, 40);
			this.lblInterface.Name = "lblInterface";
			this.lblInterface.Size = new System.Drawing.Size(130, 20);
			this.lblInterface.Text = "Interface:";
			this.lblInterface.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboInterface
			// 
			this.comboInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboInterface.Location = new System.Drawing.Point(144, 38);
			this.comboInterface.Name = "comboInterface";
			this.comboInterface.Size = new System.Drawing.Size(130, 23);
			this.comboInterface.TabIndex = 7;
			this.comboInterface.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblBaud
			// 
			this.lblBaud.Location = new System.Drawing.Point(8, 70);
			this.lblBaud.Name = "lblBaud";
			this.lblBaud.Size = new System.Drawing.Size(130, 20);
			this.lblBaud.Text = "Baud Rate:";
			this.lblBaud.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboBaud
			// 
			this.comboBaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBaud.Location = new System.Drawing.Point(144, 68);
			this.comboBaud.Name = "comboBaud";
			this.comboBaud.Size = new System.Drawing.Size(130, 23);
			this.comboBaud.TabIndex = 8;
			this.comboBaud.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblParity
			// 
			this.lblParity.Location = new System.Drawing.Point(8, 100);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(130, 20);
			this.lblParity.Text = "Parity:";
			this.lblParity.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboParity
			// 
			this.comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboParity.Location = new System.Drawing.Point(144, 98);
			this.comboParity.Name = "comboParity";
			this.comboParity.Size = new System.Drawing.Size(130, 23);
			this.comboParity.TabIndex = 9;
			this.comboParity.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblDataBits
			// 
			this.lblDataBits.Location = new System.Drawing.Point(8, 130);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(130, 20);
			this.lblDataBits.Text = "Data Bits:";
			this.lblDataBits.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboDataBits
			// 
			this.comboDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDataBits.Location = new System.Drawing.Point(144, 128);
			this.comboDataBits.Name = "comboDataBits";
			this.comboDataBits.Size = new System.Drawing.Size(130, 23);
			this.comboDataBits.TabIndex = 10;
			this.comboDataBits.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblStopBits
			// 
			this.lblStopBits.Location = new System.Drawing.Point(8, 160);
			this.lblStopBits.Name = "lblStopBits";
			this.lblStopBits.Size = new System.Drawing.Size(130, 20);
			this.lblStopBits.Text = "Stop Bits:";
			this.lblStopBits.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboStopBits
			// 
			this.comboStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboStopBits.Location = new System.Drawing.Point(144, 158);
			this.comboStopBits.Name = "comboStopBits";
			this.comboStopBits.Size = new System.Drawing.Size(130, 23);
			this.comboStopBits.TabIndex = 11;
			this.comboStopBits.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblTerm
			// 
			this.lblTerm.Location = new System.Drawing.Point(8, 190);
			this.lblTerm.Name = "lblTerm";
			this.lblTerm.Size = new System.Drawing.Size(130, 20);
			this.lblTerm.Text = "Terminator:";
			this.lblTerm.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboTerm
			// 
			this.comboTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboTerm.Location = new System.Drawing.Point(144, 188);
			this.comboTerm.Name = "comboTerm";
			this.comboTerm.Size = new System.Drawing.Size(130, 23);
			this.comboTerm.TabIndex = 12;
			this.comboTerm.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblCmds
			// 
			this.lblCmds.Location = new System.Drawing.Point(8, 220);
			this.lblCmds.Name = "lblCmds";
			this.lblCmds.Size = new System.Drawing.Size(130, 20);
			this.lblCmds.Text = "Command Set:";
			this.lblCmds.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboCmds
			// 
			this.comboCmds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboCmds.Location = new System.Drawing.Point(144, 218);
			this.comboCmds.Name = "comboCmds";
			this.comboCmds.Size = new System.Drawing.Size(130, 23);
			this.comboCmds.TabIndex = 13;
			this.comboCmds.SelectedIndexChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(8, 250);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(130, 20);
			this.lblAddress.Text = "RS-485 Address:";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textAddress
			// 
			this.textAddress.Location = new System.Drawing.Point(144, 248);
			this.textAddress.Name = "textAddress";
			this.textAddress.Size = new System.Drawing.Size(60, 23);
			this.textAddress.TabIndex = 14;
			this.textAddress.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// lblGPIBAddress
			// 
			this.lblGPIBAddress.Location = new System.Drawing.Point(8, 280);
			this.lblGPIBAddress.Name = "lblGPIBAddress";
			this.lblGPIBAddress.Size = new System.Drawing.Size(130, 20);
			this.lblGPIBAddress.Text = "GPIB Address:";
			this.lblGPIBAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textGPIBAddress
			// 
			this.textGPIBAddress.Location = new System.Drawing.Point(144, 278);
			this.textGPIBAddress.Name = "textGPIBAddress";
			this.textGPIBAddress.Size = new System.Drawing.Size(60, 23);
			this.textGPIBAddress.TabIndex = 15;
			this.textGPIBAddress.GotFocus += new System.EventHandler(this.GotFocus_Number);
			// 
			// checkAck
			// 
			this.checkAck.Location = new System.Drawing.Point(284, 68);
			this.checkAck.Name = "checkAck";
			this.checkAck.Size = new System.Drawing.Size(100, 24);
			this.checkAck.TabIndex = 16;
			this.checkAck.Text = "Ack";
			this.checkAck.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// checkPrefix
			// 
			this.checkPrefix.Location = new System.Drawing.Point(214, 248);
			this.checkPrefix.Name = "checkPrefix";
			this.checkPrefix.Size = new System.Drawing.Size(170, 24);
			this.checkPrefix.TabIndex = 17;
			this.checkPrefix.Text = "Prefix";
			this.checkPrefix.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// checkEOI
			// 
			this.checkEOI.Location = new System.Drawing.Point(214, 278);
			this.checkEOI.Name = "checkEOI";
			this.checkEOI.Size = new System.Drawing.Size(170, 24);
			this.checkEOI.TabIndex = 18;
			this.checkEOI.Text = "EOI";
			this.checkEOI.CheckedChanged += new System.EventHandler(this.OnChange_Setting);
			// 
			// ComputerIOPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.panelTCP);
			this.Controls.Add(this.panelSerial);
			this.Name = "ComputerIOPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.panelTCP.ResumeLayout(false);
			this.panelSerial.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		public override void LoadData()
		{
			JalreRo.CompIO cio = m_JalreRo.m_CompIO;

			bLoading = true;
			checkTCP.Checked = m_JalreRo.IsTCPCompIOEnabled();
			textPort.Text = cio.ipPort.ToString();
			// A stored value with no matching item makes the SelectedIndex setter throw
			// ArgumentOutOfRangeException.
			comboIPTerm.SelectedIndex = (int)cio.ipTerm;
			comboIPCmds.SelectedIndex = (int)m_JalreRo.m_nCmdCompat[(int)CommType.IP];
			// m_nCmdCompat keeps a separate entry per CommType; the IP entry and the CM entry each
			// have their own combo.
			checkIPAck.Checked = cio.ipSendAck;
			checkWebServer.Checked = m_JalreRo.IsWebServerEnabled();

			checkSerial.Checked = m_JalreRo.IsCMCompIOEnabled();
			comboInterface.SelectedIndex = cio.nCMInterface;
			comboBaud.SelectedIndex = (int)cio.st232BaudRate2;
			comboParity.SelectedIndex = (int)cio.bt232Parity2;
			// Any word length other than 7 shows as 8.
			comboDataBits.SelectedIndex = (cio.bt232WordLength2 == 7) ? 0 : 1;
			// Any value but StopBits.Two shows as 1, so OnePointFive is saved back as One.
			comboStopBits.SelectedIndex = (cio.bt232StopBits2 == StopBits.Two) ? 1 : 0;
			comboTerm.SelectedIndex = (int)cio.st232Term2;
			comboCmds.SelectedIndex = (int)m_JalreRo.m_nCmdCompat[(int)CommType.CM];
			textAddress.Text = cio.nAddress.ToString();
			textGPIBAddress.Text = cio.gpibAddress.ToString();
			checkAck.Checked = cio.b232SendAck2;
			checkPrefix.Checked = cio.bPrefix;
			checkEOI.Checked = cio.gpibEOI;
			bLoading = false;

			base.LoadData();
		}

		public override void SaveData()
		{
			m_JalreRo.EnableTCPCompIO(checkTCP.Checked);
			// The fields are written one by one, so if a Parse throws, the fields before it are
			// already stored.
			m_JalreRo.m_CompIO.ipPort = int.Parse(textPort.Text);
			m_JalreRo.m_CompIO.ipTerm = (TERMINATOR)comboIPTerm.SelectedIndex;
			m_JalreRo.m_nCmdCompat[(int)CommType.IP] = (CIO_CMD_COMPAT)comboIPCmds.SelectedIndex;
			m_JalreRo.m_CompIO.ipSendAck = checkIPAck.Checked;
			m_JalreRo.EnableWebServer(checkWebServer.Checked);

			m_JalreRo.EnableCMCompIO(checkSerial.Checked);
			m_JalreRo.m_CompIO.nCMInterface = comboInterface.SelectedIndex;
			m_JalreRo.m_CompIO.st232BaudRate2 = (CIO_BAUDRATES)comboBaud.SelectedIndex;
			m_JalreRo.m_CompIO.bt232Parity2 = (Parity)comboParity.SelectedIndex;
			// Index 0 gives 7 and index 1 gives 8.
			m_JalreRo.m_CompIO.bt232WordLength2 = (byte)(comboDataBits.SelectedIndex + 7);
			m_JalreRo.m_CompIO.bt232StopBits2 = (comboStopBits.SelectedIndex == 1) ? StopBits.Two : StopBits.One;
			m_JalreRo.m_CompIO.st232Term2 = (TERMINATOR)comboTerm.SelectedIndex;
			m_JalreRo.m_nCmdCompat[(int)CommType.CM] = (CIO_CMD_COMPAT)comboCmds.SelectedIndex;
			m_JalreRo.m_CompIO.nAddress = int.Parse(textAddress.Text);
			m_JalreRo.m_CompIO.gpibAddress = int.Parse(textGPIBAddress.Text);
			m_JalreRo.m_CompIO.b232SendAck2 = checkAck.Checked;
			m_JalreRo.m_CompIO.bPrefix = checkPrefix.Checked;
			m_JalreRo.m_CompIO.gpibEOI = checkEOI.Checked;

			// The servers read their settings when they start.
			CIOManager cio = Program.GetMainForm().m_CIOManager;
			// The TCP and UDP servers both follow the TCP check box.
			RestartServer(cio, COMM_INTERFACE.TCP, checkTCP.Checked);
			RestartServer(cio, COMM_INTERFACE.UDP, checkTCP.Checked);
			RestartServer(cio, COMM_INTERFACE.HTTP, checkWebServer.Checked);
			RestartServer(cio, COMM_INTERFACE.CM_IO, checkSerial.Checked);

			base.SaveData();
		}

		private void RestartServer(CIOManager cio, COMM_INTERFACE comm_interface, bool bEnabled)
		{
			// Kill always runs, so a disabled server is stopped and an enabled one restarts with
			// the new settings.
			cio.KillServer(comm_interface);
			if (bEnabled)
			{
				cio.StartServer(comm_interface);
			}
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			Program.GetMainForm().EnableOpenButton(false);
			Program.GetMainForm().EnableSaveAsButton(false);
			// Applies the access level each time the page is shown.
			OnUpdate();
		}

		/// <summary>
		/// The settings can be changed from the advanced access level up.
		/// </summary>
		public override void OnUpdate()
		{
			base.OnUpdate();
			// Disabling a panel disables all its child controls, so below the advanced level the
			// values are shown but cannot be edited.
			bool bEnable = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ACCESS_ADVANCED);
			panelTCP.Enabled = bEnable;
			panelSerial.Enabled = bEnable;
		}

		private void OnChange_Setting(object sender, EventArgs e)
		{
			// Only user changes mark the page changed.
			if (!bLoading)
			{
				ConfigChanged = true;
			}
		}

		private void GotFocus_Number(object sender, EventArgs e)
		{
			TextBox text = (TextBox)sender;
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// Focus moves to the parent panel so the box is not left focused. While the input
				// is open, another GotFocus from the same box finds m_LastFocusControl set and
				// returns.
				text.Parent.Focus();

				// Bounds are 0 to 65535 for the port, 0 to 30 for the GPIB address, and 0 to 255
				// for the RS-485 address.
				float max = (sender == textPort) ? 65535f : (sender == textGPIBAddress) ? 30f : 255f;
				if (Input.GetNumericInput(0f, max, 0, text, m_JalreRo))
				{
					// The page is marked changed only when the numeric input returns true.
					ConfigChanged = true;
				}
				m_LastFocusControl = null;
			}
		}
	}
}
