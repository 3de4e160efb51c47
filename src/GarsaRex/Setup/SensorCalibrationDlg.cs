/*
 * Shows and edits sensor calibration tables for 12 analog channels, two channels at a time. Each
 * table holds an enabled flag and 8 offset/PV pairs. OnLoad copies the config's tables into
 * m_PVCalTable, and LoadScreen fills the text boxes for the pair chosen by m_iRadioIndex. A radio
 * click saves the shown pair into the working copy, switches to the new pair and reloads it. OK
 * saves the screen, copies all 12 tables back and calls SaveConfig. Focusing a text box opens a
 * numeric input whose limits depend on whether the box is a PV or an offset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using GarsaRex.UserInput;
using System.Collections.ObjectModel;

namespace GarsaRex.Setup
{
    /// <summary>
    /// Summary description for SensorCalibrationDlg.
    /// </summary>
    public class SensorCalibrationDlg : CenteredForm
    {
        /// <summary>
        /// Holds the text box whose numeric input is open, so that a repeated GotFocus for the same
        /// box does nothing until GotFocus_Number clears it.
        /// </summary>
        private object m_LastFocusControl = null;

        /// <summary>
        /// Selects the channel pair, from 0 to 3; the pair's channels are m_iRadioIndex * 2 and the
        /// next one. It starts at 0, matching radioButton1, which the designer sets as checked.
        /// </summary>
        private int m_iRadioIndex;

        private JalreRo.Config m_JalreRo;
        /// <summary>
        /// Working copy of the 12 tables; OnLoad and OnClick_OK read and write indexes 0 to 7 of
        /// each table's offset and pvVal.
        /// </summary>
        private JalreRo.PVCalTable[] m_PVCalTable = new JalreRo.PVCalTable[12];

        /// <summary>
        /// List index ii is row ii + 1 on screen and slot ii in offset/pvVal; the order set in
        /// InitControlCollections fixes this mapping.
        /// </summary>
        Collection<TextBox> textCh1PV = new Collection<TextBox>();
        Collection<TextBox> textCh1Offset = new Collection<TextBox>();

        Collection<TextBox> textCh2PV = new Collection<TextBox>();
        Collection<TextBox> textCh2Offset = new Collection<TextBox>();

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        private Panel panelCh1;
        private TextBox textCh1PV1;
        private CheckBox checkCh1;
        private Label lblOffset1;
        private Label lblPV1;
        private TextBox textCh1Offset1;
        private TextBox textCh1Offset8;
        private TextBox textCh1PV8;
        private TextBox textCh1Offset7;
        private TextBox textCh1PV7;
        private TextBox textCh1Offset6;
        private TextBox textCh1PV6;
        private TextBox textCh1Offset5;
        private TextBox textCh1PV5;
        private TextBox textCh1Offset4;
        private TextBox textCh1PV4;
        private TextBox textCh1Offset3;
        private TextBox textCh1PV3;
        private TextBox textCh1Offset2;
        private TextBox textCh1PV2;

        private Panel panelCh2;
        private TextBox textCh2Offset8;
        private TextBox textCh2PV8;
        private TextBox textCh2Offset7;
        private TextBox textCh2PV7;
        private TextBox textCh2Offset6;
        private TextBox textCh2PV6;
        private TextBox textCh2Offset5;
        private TextBox textCh2PV5;
        private TextBox textCh2Offset4;
        private TextBox textCh2PV4;
        private TextBox textCh2Offset3;
        private TextBox textCh2PV3;
        private TextBox textCh2Offset2;
        private TextBox textCh2PV2;
        private Label lblOffset2;
        private Label lblPV2;
        private TextBox textCh2Offset1;
        private TextBox textCh2PV1;
        private CheckBox checkCh2;

        private Panel panel3;
        private RadioButton radioButton4;
        private RadioButton radioButton3;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
       
        private Button btnOK;
        private Button btnCancel;
        private Panel panel1;

        public SensorCalibrationDlg(JalreRo.Config ram)
        {
            // Must run before InitControlCollections, because it creates the text boxes that the
            // collections hold.
            InitializeComponent();

            InitControlCollections();

            m_JalreRo = ram;
            for (int i = 0; i < 12; i++)
                m_PVCalTable[i] = new JalreRo.PVCalTable();
        }

        /// <summary>
        /// Each list is filled in row order 1 to 8, so reordering the Add calls would show values
        /// in the wrong rows.
        /// </summary>
        private void InitControlCollections()
        {
            textCh1PV.Add(textCh1PV1);
            textCh1PV.Add(textCh1PV2);
            textCh1PV.Add(textCh1PV3);
            textCh1PV.Add(textCh1PV4);
            textCh1PV.Add(textCh1PV5);
            textCh1PV.Add(textCh1PV6);
            textCh1PV.Add(textCh1PV7);
            textCh1PV.Add(textCh1PV8);

            textCh1Offset.Add(textCh1Offset1);
            textCh1Offset.Add(textCh1Offset2);
            textCh1Offset.Add(textCh1Offset3);
            textCh1Offset.Add(textCh1Offset4);
            textCh1Offset.Add(textCh1Offset5);
            textCh1Offset.Add(textCh1Offset6);
            textCh1Offset.Add(textCh1Offset7);
            textCh1Offset.Add(textCh1Offset8);

            textCh2PV.Add(textCh2PV1);
            textCh2PV.Add(textCh2PV2);
            textCh2PV.Add(textCh2PV3);
            textCh2PV.Add(textCh2PV4);
            textCh2PV.Add(textCh2PV5);
            textCh2PV.Add(textCh2PV6);
            textCh2PV.Add(textCh2PV7);
            textCh2PV.Add(textCh2PV8);

            textCh2Offset.Add(textCh2Offset1);
            textCh2Offset.Add(textCh2Offset2);
            textCh2Offset.Add(textCh2Offset3);
            textCh2Offset.Add(textCh2Offset4);
            textCh2Offset.Add(textCh2Offset5);
            textCh2Offset.Add(textCh2Offset6);
            textCh2Offset.Add(textCh2Offset7);
            textCh2Offset.Add(textCh2Offset8);

        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tables are copied field by field into the working copy, so edits stay separate
            // from m_JalreRo until OK. The loop covers all 12 tables, although the four radio
            // groups show only channels 0 to 7.
            for (int i = 0; i < m_PVCalTable.Length; i++)
            {
                m_PVCalTable[i].enabled = m_JalreRo.m_PVCalTable[i].enabled;
                for (int j = 0; j < 8; j++)
                {
                    m_PVCalTable[i].offset[j] = m_JalreRo.m_PVCalTable[i].offset[j];
                    m_PVCalTable[i].pvVal[j] = m_JalreRo.m_PVCalTable[i].pvVal[j];
                }
            }

            // LoadScreen sets the check boxes first, because UpdateControls reads
            // checkCh1/checkCh2.Checked to enable the rows.
            LoadScreen();
            UpdateControls();


        }

        private void OnClick_OK(object sender, EventArgs e)
        {
            // Only the shown pair still sits in the text boxes; other pairs went into the working
            // copy when the radio changed, so this call must come before the copy back.
            SaveScreen();

            for (int i = 0; i < m_PVCalTable.Length; i++)
            {
                m_JalreRo.m_PVCalTable[i].enabled = m_PVCalTable[i].enabled;
                for (int j = 0; j < 8; j++)
                {
                    m_JalreRo.m_PVCalTable[i].offset[j] = m_PVCalTable[i].offset[j];
                    m_JalreRo.m_PVCalTable[i].pvVal[j] = m_PVCalTable[i].pvVal[j];
                }
            }

            // Only OK writes back to m_JalreRo. Cancel leaves the configuration as it was,
            // because all editing happens in the working copy m_PVCalTable.
            m_JalreRo.SaveConfig();
        }

        private void LoadScreen()
        {
            // Example: m_iRadioIndex 2 gives nCh 4, so channels 4 and 5 are shown, labelled
            // "Channel 5-6".
            int nCh = m_iRadioIndex * 2;

            // Names come from the live config, while the checked state comes from the working
            // copy.
            checkCh1.Text = m_JalreRo.m_AIConfig[nCh].name;
            checkCh2.Text = m_JalreRo.m_AIConfig[nCh + 1].name;

            checkCh1.Checked = m_PVCalTable[nCh].enabled;
            checkCh2.Checked = m_PVCalTable[nCh + 1].enabled;

            for (int ii = 0; ii < 8; ii++)
            {
                // Channel One
                textCh1Offset[ii].Text = m_JalreRo.FormatData((byte)nCh, JalreRo.FORMAT.DEV, m_PVCalTable[nCh].offset[ii]);
                textCh1PV[ii].Text = m_JalreRo.FormatData((byte)nCh, JalreRo.FORMAT.PV, m_PVCalTable[nCh].pvVal[ii]);

                // Channel Two
                textCh2Offset[ii].Text = m_JalreRo.FormatData((byte)(nCh+1), JalreRo.FORMAT.DEV, m_PVCalTable[nCh + 1].offset[ii]);
                textCh2PV[ii].Text = m_JalreRo.FormatData((byte)(nCh + 1), JalreRo.FORMAT.PV, m_PVCalTable[nCh + 1].pvVal[ii]);
            }

        }

        private void SaveScreen()
        {
            // Mirrors LoadScreen: it must use the same nCh so that values go back to the tables
            // they came from. It also writes rows whose boxes are disabled.
            int nCh = m_iRadioIndex * 2;

            m_PVCalTable[nCh].enabled = checkCh1.Checked;
            m_PVCalTable[nCh + 1].enabled = checkCh2.Checked;

            for (int ii = 0; ii < 8; ii++)
            {
                // Channel One
                m_PVCalTable[nCh].offset[ii] = m_JalreRo.ParseData((byte)nCh, JalreRo.FORMAT.DEV, textCh1Offset[ii].Text);
                m_PVCalTable[nCh].pvVal[ii] = m_JalreRo.ParseData((byte)nCh, JalreRo.FORMAT.PV, textCh1PV[ii].Text);

                // Channel Two
                m_PVCalTable[nCh+1].offset[ii] = m_JalreRo.ParseData((byte)(nCh+1), JalreRo.FORMAT.DEV, textCh2Offset[ii].Text);
                m_PVCalTable[nCh+1].pvVal[ii] = m_JalreRo.ParseData((byte)(nCh+1), JalreRo.FORMAT.PV, textCh2PV[ii].Text);
            }
        }

        private void OnClick_Radio(object sender, EventArgs e)
        {
            // Runs before m_iRadioIndex changes, so that the edits land in the old pair. Example:
            // going from "Channel 1-2" to "Channel 5-6" saves tables 0 and 1, then loads 4 and 5.
            // Clicking the already chosen button saves and reloads the same pair.
            SaveScreen();
            if (radioButton1.Checked)
                m_iRadioIndex = 0;
            else if (radioButton2.Checked)
                m_iRadioIndex = 1;
            else if (radioButton3.Checked)
                m_iRadioIndex = 2;
            else
                m_iRadioIndex = 3;
            LoadScreen();
            UpdateControls();
        }

        private void GotFocus_Number(object sender, EventArgs e)
        {
            TextBox txt = (TextBox)sender;
            // Read-only boxes never open the numeric input.
            if (txt.ReadOnly)
                return;

            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;

                // Focus moves to btnCancel before the input opens; m_LastFocusControl stops this
                // handler from running again for the same box in the meantime.
                btnCancel.Focus();

                // Offset boxes keep these fixed limits; only PV boxes replace them below.
                float fMax = 500;
                float fMin = -500;

                // Only change limit if control is PV
                string controlName = txt.Name;
                // The kind of box and its channel are taken from the designer Name strings, so
                // renaming a box changes its limits. Example: textCh2PV3 with m_iRadioIndex 1
                // gives nCh 3, and the limits come from GetAIProgLimitHigh/Low(3) converted by
                // CelToFar.
                if (controlName.IndexOf("PV") >= 0)
                {
                    int nChannel = 0;
                    if (controlName.IndexOf("Ch2") >= 0)
                        nChannel = 1;
                    Debug.Assert(nChannel == 0 || nChannel == 1); // Only two channels
                    int nCh = m_iRadioIndex * 2 + nChannel;
                    fMax = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh((byte)nCh), (byte)nCh);
                    fMin = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow((byte)nCh), (byte)nCh);
                }

                Input.GetNumericInput(fMin, fMax, 1, (Control)sender, m_JalreRo);
                // Cleared after the input returns, so the next focus on this box opens the input
                // again.
                m_LastFocusControl = null;
            }
        }

        /// <summary>
        /// Only refreshes which controls are enabled; the checked state reaches the working copy
        /// when SaveScreen runs.
        /// </summary>
        private void OnCheck_Ch1(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void OnCheck_Ch2(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// A check box is enabled only for ADMIN or higher and when its channel's type is not
        /// DISABLED. Its 16 text boxes also need the box checked. Example: an admin with channel 1
        /// installed but unchecked can tick it, but its rows stay disabled. Users below ADMIN see
        /// the values with everything disabled.
        /// </summary>
        private void UpdateControls()
        {
            int nCh = m_iRadioIndex * 2;

            bool bAdmin = (m_JalreRo.m_AccessLevel >= JalreRo.ACCESSLEVEL.ADMIN);
            bool ch1Installed = (m_JalreRo.m_AIConfig[nCh].nType != (int)JalreRo.AI_TYPE.DISABLED);
            bool ch2Installed = (m_JalreRo.m_AIConfig[nCh+1].nType != (int)JalreRo.AI_TYPE.DISABLED);

            checkCh1.Enabled = bAdmin? ch1Installed: false;
            checkCh2.Enabled = bAdmin? ch2Installed: false;

            for (int i = 0; i < 8; i++)
            {
                textCh1Offset[i].Enabled = (bAdmin && ch1Installed && checkCh1.Checked);
                textCh1PV[i].Enabled = (bAdmin && ch1Installed && checkCh1.Checked);

                textCh2Offset[i].Enabled = (bAdmin && ch2Installed && checkCh2.Checked);
                textCh2PV[i].Enabled = (bAdmin && ch2Installed && checkCh2.Checked);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCh1 = new System.Windows.Forms.Panel();
            this.textCh1Offset8 = new System.Windows.Forms.TextBox();
            this.textCh1PV8 = new System.Windows.Forms.TextBox();
            this.textCh1Offset7 = new System.Windows.Forms.TextBox();
            this.textCh1PV7 = new System.Windows.Forms.TextBox();
            this.textCh1Offset6 = new System.Windows.Forms.TextBox();
            this.textCh1PV6 = new System.Windows.Forms.TextBox();
            this.textCh1Offset5 = new System.Windows.Forms.TextBox();
            this.textCh1PV5 = new System.Windows.Forms.TextBox();
            this.textCh1Offset4 = new System.Windows.Forms.TextBox();
            this.textCh1PV4 = new System.Windows.Forms.TextBox();
            this.textCh1Offset3 = new System.Windows.Forms.TextBox();
            this.textCh1PV3 = new System.Windows.Forms.TextBox();
            this.textCh1Offset2 = new System.Windows.Forms.TextBox();
            this.textCh1PV2 = new System.Windows.Forms.TextBox();
            this.lblOffset1 = new System.Windows.Forms.Label();
            this.lblPV1 = new System.Windows.Forms.Label();
            this.textCh1Offset1 = new System.Windows.Forms.TextBox();
            this.textCh1PV1 = new System.Windows.Forms.TextBox();
            this.checkCh1 = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCh2 = new System.Windows.Forms.Panel();
            this.textCh2Offset8 = new System.Windows.Forms.TextBox();
            this.textCh2PV8 = new System.Windows.Forms.TextBox();
            this.textCh2Offset7 = new System.Windows.Forms.TextBox();
            this.textCh2PV7 = new System.Windows.Forms.TextBox();
            this.textCh2Offset6 = new System.Windows.Forms.TextBox();
            this.textCh2PV6 = new System.Windows.Forms.TextBox();
            this.textCh2Offset5 = new System.Windows.Forms.TextBox();
            this.textCh2PV5 = new System.Windows.Forms.TextBox();
            this.textCh2Offset4 = new System.Windows.Forms.TextBox();
            this.textCh2PV4 = new System.Windows.Forms.TextBox();
            this.textCh2Offset3 = new System.Windows.Forms.TextBox();
            this.textCh2PV3 = new System.Windows.Forms.TextBox();
            this.textCh2Offset2 = new System.Windows.Forms.TextBox();
            this.textCh2PV2 = new System.Windows.Forms.TextBox();
            this.lblOffset2 = new System.Windows.Forms.Label();
            this.lblPV2 = new System.Windows.Forms.Label();
            this.textCh2Offset1 = new System.Windows.Forms.TextBox();
            this.textCh2PV1 = new System.Windows.Forms.TextBox();
            this.checkCh2 = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelCh1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelCh2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCh1
            // 
            this.panelCh1.BackColor = System.Drawing.Color.SteelBlue;
            this.panelCh1.Controls.Add(this.textCh1Offset8);
            this.panelCh1.Controls.Add(this.textCh1PV8);
            this.panelCh1.Controls.Add(this.textCh1Offset7);
            this.panelCh1.Controls.Add(this.textCh1PV7);
            this.panelCh1.Controls.Add(this.textCh1Offset6);
            this.panelCh1.Controls.Add(this.textCh1PV6);
            this.panelCh1.Controls.Add(this.textCh1Offset5);
            this.panelCh1.Controls.Add(this.textCh1PV5);
            this.panelCh1.Controls.Add(this.textCh1Offset4);
            this.panelCh1.Controls.Add(this.textCh1PV4);
            this.panelCh1.Controls.Add(this.textCh1Offset3);
            this.panelCh1.Controls.Add(this.textCh1PV3);
            this.panelCh1.Controls.Add(this.textCh1Offset2);
            this.panelCh1.Controls.Add(this.textCh1PV2);
            this.panelCh1.Controls.Add(this.lblOffset1);
            this.panelCh1.Controls.Add(this.lblPV1);
            this.panelCh1.Controls.Add(this.textCh1Offset1);
            this.panelCh1.Controls.Add(this.textCh1PV1);
            this.panelCh1.Controls.Add(this.checkCh1);
            this.panelCh1.Location = new System.Drawing.Point(2, 2);
            this.panelCh1.Name = "panelCh1";
            this.panelCh1.Size = new System.Drawing.Size(149, 293);
            // 
            // textCh1Offset8
            // 
            this.textCh1Offset8.Location = new System.Drawing.Point(77, 262);
            this.textCh1Offset8.Name = "textCh1Offset8";
            this.textCh1Offset8.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset8.TabIndex = 19;
            this.textCh1Offset8.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV8
            // 
            this.textCh1PV8.Location = new System.Drawing.Point(9, 262);
            this.textCh1PV8.Name = "textCh1PV8";
            this.textCh1PV8.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV8.TabIndex = 18;
            this.textCh1PV8.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset7
            // 
            this.textCh1Offset7.Location = new System.Drawing.Point(77, 233);
            this.textCh1Offset7.Name = "textCh1Offset7";
            this.textCh1Offset7.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset7.TabIndex = 17;
            this.textCh1Offset7.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV7
            // 
            this.textCh1PV7.Location = new System.Drawing.Point(9, 233);
            this.textCh1PV7.Name = "textCh1PV7";
            this.textCh1PV7.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV7.TabIndex = 16;
            this.textCh1PV7.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset6
            // 
            this.textCh1Offset6.Location = new System.Drawing.Point(77, 204);
            this.textCh1Offset6.Name = "textCh1Offset6";
            this.textCh1Offset6.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset6.TabIndex = 15;
            this.textCh1Offset6.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV6
            // 
            this.textCh1PV6.Location = new System.Drawing.Point(9, 204);
            this.textCh1PV6.Name = "textCh1PV6";
            this.textCh1PV6.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV6.TabIndex = 14;
            this.textCh1PV6.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset5
            // 
            this.textCh1Offset5.Location = new System.Drawing.Point(77, 175);
            this.textCh1Offset5.Name = "textCh1Offset5";
            this.textCh1Offset5.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset5.TabIndex = 13;
            this.textCh1Offset5.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV5
            // 
            this.textCh1PV5.Location = new System.Drawing.Point(9, 175);
            this.textCh1PV5.Name = "textCh1PV5";
            this.textCh1PV5.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV5.TabIndex = 12;
            this.textCh1PV5.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset4
            // 
            this.textCh1Offset4.Location = new System.Drawing.Point(77, 146);
            this.textCh1Offset4.Name = "textCh1Offset4";
            this.textCh1Offset4.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset4.TabIndex = 11;
            this.textCh1Offset4.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV4
            // 
            this.textCh1PV4.Location = new System.Drawing.Point(9, 146);
            this.textCh1PV4.Name = "textCh1PV4";
            this.textCh1PV4.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV4.TabIndex = 10;
            this.textCh1PV4.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset3
            // 
            this.textCh1Offset3.Location = new System.Drawing.Point(77, 117);
            this.textCh1Offset3.Name = "textCh1Offset3";
            this.textCh1Offset3.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset3.TabIndex = 9;
            this.textCh1Offset3.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV3
            // 
            this.textCh1PV3.Location = new System.Drawing.Point(9, 117);
            this.textCh1PV3.Name = "textCh1PV3";
            this.textCh1PV3.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV3.TabIndex = 8;
            this.textCh1PV3.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1Offset2
            // 
            this.textCh1Offset2.Location = new System.Drawing.Point(77, 88);
            this.textCh1Offset2.Name = "textCh1Offset2";
            this.textCh1Offset2.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset2.TabIndex = 7;
            this.textCh1Offset2.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV2
            // 
            this.textCh1PV2.Location = new System.Drawing.Point(9, 88);
            this.textCh1PV2.Name = "textCh1PV2";
            this.textCh1PV2.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV2.TabIndex = 6;
            this.textCh1PV2.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // lblOffset1
            // 
            this.lblOffset1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffset1.Location = new System.Drawing.Point(77, 33);
            this.lblOffset1.Name = "lblOffset1";
            this.lblOffset1.Size = new System.Drawing.Size(62, 20);
            this.lblOffset1.Text = "Offset";
            this.lblOffset1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPV1
            // 
            this.lblPV1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPV1.Location = new System.Drawing.Point(9, 33);
            this.lblPV1.Name = "lblPV1";
            this.lblPV1.Size = new System.Drawing.Size(62, 20);
            this.lblPV1.Text = "PV";
            this.lblPV1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textCh1Offset1
            // 
            this.textCh1Offset1.Location = new System.Drawing.Point(77, 59);
            this.textCh1Offset1.Name = "textCh1Offset1";
            this.textCh1Offset1.Size = new System.Drawing.Size(62, 23);
            this.textCh1Offset1.TabIndex = 2;
            this.textCh1Offset1.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh1PV1
            // 
            this.textCh1PV1.Location = new System.Drawing.Point(9, 59);
            this.textCh1PV1.Name = "textCh1PV1";
            this.textCh1PV1.Size = new System.Drawing.Size(62, 23);
            this.textCh1PV1.TabIndex = 1;
            this.textCh1PV1.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // checkCh1
            // 
            this.checkCh1.BackColor = System.Drawing.Color.SteelBlue;
            this.checkCh1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkCh1.Location = new System.Drawing.Point(4, 4);
            this.checkCh1.Name = "checkCh1";
            this.checkCh1.Size = new System.Drawing.Size(135, 20);
            this.checkCh1.TabIndex = 0;
            this.checkCh1.Text = "Channel 1";
            this.checkCh1.Click += new System.EventHandler(this.OnCheck_Ch1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.panelCh1);
            this.panel1.Controls.Add(this.panelCh2);
            this.panel1.Location = new System.Drawing.Point(6, 9);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 297);
            // 
            // panelCh2
            // 
            this.panelCh2.BackColor = System.Drawing.Color.SteelBlue;
            this.panelCh2.Controls.Add(this.textCh2Offset8);
            this.panelCh2.Controls.Add(this.textCh2PV8);
            this.panelCh2.Controls.Add(this.textCh2Offset7);
            this.panelCh2.Controls.Add(this.textCh2PV7);
            this.panelCh2.Controls.Add(this.textCh2Offset6);
            this.panelCh2.Controls.Add(this.textCh2PV6);
            this.panelCh2.Controls.Add(this.textCh2Offset5);
            this.panelCh2.Controls.Add(this.textCh2PV5);
            this.panelCh2.Controls.Add(this.textCh2Offset4);
            this.panelCh2.Controls.Add(this.textCh2PV4);
            this.panelCh2.Controls.Add(this.textCh2Offset3);
            this.panelCh2.Controls.Add(this.textCh2PV3);
            this.panelCh2.Controls.Add(this.textCh2Offset2);
            this.panelCh2.Controls.Add(this.textCh2PV2);
            this.panelCh2.Controls.Add(this.lblOffset2);
            this.panelCh2.Controls.Add(this.lblPV2);
            this.panelCh2.Controls.Add(this.textCh2Offset1);
            this.panelCh2.Controls.Add(this.textCh2PV1);
            this.panelCh2.Controls.Add(this.checkCh2);
            this.panelCh2.Location = new System.Drawing.Point(153, 2);
            this.panelCh2.Name = "panelCh2";
            this.panelCh2.Size = new System.Drawing.Size(149, 293);
            // 
            // textCh2Offset8
            // 
            this.textCh2Offset8.Location = new System.Drawing.Point(77, 262);
            this.textCh2Offset8.Name = "textCh2Offset8";
            this.textCh2Offset8.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset8.TabIndex = 19;
            this.textCh2Offset8.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV8
            // 
            this.textCh2PV8.Location = new System.Drawing.Point(9, 262);
            this.textCh2PV8.Name = "textCh2PV8";
            this.textCh2PV8.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV8.TabIndex = 18;
            this.textCh2PV8.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset7
            // 
            this.textCh2Offset7.Location = new System.Drawing.Point(77, 233);
            this.textCh2Offset7.Name = "textCh2Offset7";
            this.textCh2Offset7.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset7.TabIndex = 17;
            this.textCh2Offset7.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV7
            // 
            this.textCh2PV7.Location = new System.Drawing.Point(9, 233);
            this.textCh2PV7.Name = "textCh2PV7";
            this.textCh2PV7.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV7.TabIndex = 16;
            this.textCh2PV7.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset6
            // 
            this.textCh2Offset6.Location = new System.Drawing.Point(77, 204);
            this.textCh2Offset6.Name = "textCh2Offset6";
            this.textCh2Offset6.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset6.TabIndex = 15;
            this.textCh2Offset6.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV6
            // 
            this.textCh2PV6.Location = new System.Drawing.Point(9, 204);
            this.textCh2PV6.Name = "textCh2PV6";
            this.textCh2PV6.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV6.TabIndex = 14;
            this.textCh2PV6.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset5
            // 
            this.textCh2Offset5.Location = new System.Drawing.Point(77, 175);
            this.textCh2Offset5.Name = "textCh2Offset5";
            this.textCh2Offset5.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset5.TabIndex = 13;
            this.textCh2Offset5.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV5
            // 
            this.textCh2PV5.Location = new System.Drawing.Point(9, 175);
            this.textCh2PV5.Name = "textCh2PV5";
            this.textCh2PV5.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV5.TabIndex = 12;
            this.textCh2PV5.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset4
            // 
            this.textCh2Offset4.Location = new System.Drawing.Point(77, 146);
            this.textCh2Offset4.Name = "textCh2Offset4";
            this.textCh2Offset4.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset4.TabIndex = 11;
            this.textCh2Offset4.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV4
            // 
            this.textCh2PV4.Location = new System.Drawing.Point(9, 146);
            this.textCh2PV4.Name = "textCh2PV4";
            this.textCh2PV4.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV4.TabIndex = 10;
            this.textCh2PV4.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset3
            // 
            this.textCh2Offset3.Location = new System.Drawing.Point(77, 117);
            this.textCh2Offset3.Name = "textCh2Offset3";
            this.textCh2Offset3.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset3.TabIndex = 9;
            this.textCh2Offset3.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV3
            // 
            this.textCh2PV3.Location = new System.Drawing.Point(9, 117);
            this.textCh2PV3.Name = "textCh2PV3";
            this.textCh2PV3.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV3.TabIndex = 8;
            this.textCh2PV3.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2Offset2
            // 
            this.textCh2Offset2.Location = new System.Drawing.Point(77, 88);
            this.textCh2Offset2.Name = "textCh2Offset2";
            this.textCh2Offset2.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset2.TabIndex = 7;
            this.textCh2Offset2.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV2
            // 
            this.textCh2PV2.Location = new System.Drawing.Point(9, 88);
            this.textCh2PV2.Name = "textCh2PV2";
            this.textCh2PV2.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV2.TabIndex = 6;
            this.textCh2PV2.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // lblOffset2
            // 
            this.lblOffset2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblOffset2.Location = new System.Drawing.Point(77, 33);
            this.lblOffset2.Name = "lblOffset2";
            this.lblOffset2.Size = new System.Drawing.Size(62, 20);
            this.lblOffset2.Text = "Offset";
            this.lblOffset2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblPV2
            // 
            this.lblPV2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblPV2.Location = new System.Drawing.Point(9, 33);
            this.lblPV2.Name = "lblPV2";
            this.lblPV2.Size = new System.Drawing.Size(62, 20);
            this.lblPV2.Text = "PV";
            this.lblPV2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textCh2Offset1
            // 
            this.textCh2Offset1.Location = new System.Drawing.Point(77, 59);
            this.textCh2Offset1.Name = "textCh2Offset1";
            this.textCh2Offset1.Size = new System.Drawing.Size(62, 23);
            this.textCh2Offset1.TabIndex = 2;
            this.textCh2Offset1.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // textCh2PV1
            // 
            this.textCh2PV1.Location = new System.Drawing.Point(9, 59);
            this.textCh2PV1.Name = "textCh2PV1";
            this.textCh2PV1.Size = new System.Drawing.Size(62, 23);
            this.textCh2PV1.TabIndex = 1;
            this.textCh2PV1.GotFocus += new System.EventHandler(this.GotFocus_Number);
            // 
            // checkCh2
            // 
            this.checkCh2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkCh2.Location = new System.Drawing.Point(4, 4);
            this.checkCh2.Name = "checkCh2";
            this.checkCh2.Size = new System.Drawing.Size(135, 20);
            this.checkCh2.TabIndex = 0;
            this.checkCh2.Text = "Channel 1";
            this.checkCh2.Click += new System.EventHandler(this.OnCheck_Ch2);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.SteelBlue;
            this.panel3.Controls.Add(this.radioButton4);
            this.panel3.Controls.Add(this.radioButton3);
            this.panel3.Controls.Add(this.radioButton2);
            this.panel3.Controls.Add(this.radioButton1);
            this.panel3.Location = new System.Drawing.Point(321, 10);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(116, 114);
            // 
            // radioButton4
            // 
            this.radioButton4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton4.Location = new System.Drawing.Point(4, 82);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(99, 20);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.Text = "Channel 7-8";
            this.radioButton4.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // radioButton3
            // 
            this.radioButton3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton3.Location = new System.Drawing.Point(4, 56);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(99, 20);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.Text = "Channel 5-6";
            this.radioButton3.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // radioButton2
            // 
            this.radioButton2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton2.Location = new System.Drawing.Point(4, 30);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(99, 20);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.Text = "Channel 3-4";
            this.radioButton2.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.radioButton1.Location = new System.Drawing.Point(4, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(99, 20);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.Text = "Channel 1-2";
            this.radioButton1.Click += new System.EventHandler(this.OnClick_Radio);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnOK.Location = new System.Drawing.Point(333, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 40);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.OnClick_OK);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.btnCancel.Location = new System.Drawing.Point(333, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 40);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "Cancel";
            // 
            // SensorCalibrationDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(440, 315);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensorCalibrationDlg";
            this.Text = "Sensor Calibration Table";
            this.panelCh1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelCh2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
