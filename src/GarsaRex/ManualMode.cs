/*
 * Builds a four-channel manual-operation screen over a JalreRo.Config object. Each channel panel
 * shows a live process value, setpoint and throttle, and takes a new setpoint and ramp rate; an
 * options panel and the refrigeration, auxiliary and parameter-group lists hold the run options.
 * OnLoad fills the lists and controls from the config, lays out the channel panels with
 * DisplayChannels and refreshes the readouts once, then a 750 ms timer, started by ShowTab and
 * stopped by HideTab, keeps them current while the control is visible. SaveParams copies control
 * state back into the config's m_ManModeOptions and m_ManModeParams and calls SetRunTimeParams,
 * while UpdateScreen pushes config changes the other way. A hidden button absorbs focus so numeric
 * entry boxes and throttle buttons can open the keypad again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JalreRo;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex
{
    /// <summary>
    /// Manual Mode
    /// </summary>
    public class ManualMode : UserControl
    {
        /// <summary>
        /// Number of channel panels. Every per-channel collection below and rectChans hold exactly
        /// this many entries, indexed 0 to 3 by channel.
        /// </summary>
        private const int NUMCHANS = 4;

        private System.ComponentModel.IContainer components;
        private Label textChan1;
        private Label textPV1;
        private Label textPV2;
        private Label textPV3;
        private Label textPV4;
        private Label textSP1;
        private Label textSP2;
        private Label textSP3;
        private Label textSP4;
        private Label textThrot1;
        private Timer timer1;
        private Label textThrot2;
        private Label textChan2;
        private Label textThrot3;
        private Label textChan3;
        private Label textThrot4;
        private Label textChan4;
        private Controls.NumericTextBox textNewSP1;
        private Label labelSP1;
        private Controls.NumericTextBox textRampRate1;
        private Label labelRR1;
        private Button HideMe;
        private Label labelRR2;
        private Controls.NumericTextBox textRampRate2;
        private Label labelSP2;
        private Controls.NumericTextBox textNewSP2;
        private Label labelRR3;
        private Controls.NumericTextBox textRampRate3;
        private Label labelSP3;
        private Controls.NumericTextBox textNewSP3;
        private Label labelRR4;
        private Controls.NumericTextBox textRampRate4;
        private Label labelSP4;
        private Controls.NumericTextBox textNewSP4;
        private Panel panel1;
        private Panel panelCh4;
        private Panel panelCh2;
        private Panel panelCh3;
        private ListBox listRefrig;
        private ListBox listParamGroup;
        private Label labelRefrig;
        private Label labelAuxes;
        private Label labelParamGroup;
        private Label labelOptions;
        private Button btnHumidityInfo;
        private Panel panelCh1;
        private Controls.MZCheckBox checkPTC;
        private Controls.MZCheckBox checkLowHum;
        private Controls.MZCheckBox checkHumidity;
        private Controls.MZCheckBox checkAltitude;
        private Controls.MZCheckBox checkPurge;
        private Controls.MultipleSelectionListBox listAux;
        private CheckBox checkManThrot;
        private Button btnManThrot1;
        private Button btnManThrot4;
        private Button btnManThrot2;
        private Button btnManThrot3;
        private Controls.Graph m_Graph;

        /// <summary>
        /// Shared configuration and live data source. It is read for display and written by
        /// SaveParams, SetManThrot, checkManThrot_Click and the refrig-mode fallbacks.
        /// </summary>
        private JalreRo.Config m_JalreRo;
        /// <summary>
        /// Text box whose keypad is open, so textManMode_GotFocus can ignore a GotFocus from that
        /// same box while it is being edited; it is null when no keypad is open.
        /// </summary>
        private object m_LastSender;
        /// <summary>
        /// Created once in the constructor and reused. The Info button shows it, and it is hidden
        /// when humidity is unchecked or this control is hidden.
        /// </summary>
        private HumidityInfoDlg m_HumInfoDlg;

        /// <summary>
        /// Only InitControlColors reads this, and only the constructor calls that, so assigning it
        /// after construction does not recolor the screen.
        /// </summary>
        public Color ThemeHighlights = Color.SteelBlue;

        #region Screen Controls

        /// <summary>
        /// Per-channel control lists let the code loop by channel index. InitControlCollections
        /// fills each in channel order, so index 0 holds channel 1's control.
        /// </summary>
        private System.Collections.ObjectModel.Collection<Controls.NumericTextBox> textNewSP = new System.Collections.ObjectModel.Collection<Controls.NumericTextBox>();
        private System.Collections.ObjectModel.Collection<Controls.NumericTextBox> textRampRate = new System.Collections.ObjectModel.Collection<Controls.NumericTextBox>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> labelSP = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> labelRR = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> textChan = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> textPV = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> textSP = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Label> textThrot = new System.Collections.ObjectModel.Collection<Label>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Button> btnManThrot = new System.Collections.ObjectModel.Collection<Button>();
        private System.Collections.ObjectModel.Collection<System.Windows.Forms.Panel> panelCh = new System.Collections.ObjectModel.Collection<Panel>();
        /// <summary>
        /// Designer positions of the four panel slots, captured before any panel moves.
        /// DisplayChannels hands these slots out in order to the channels it shows, so the visible
        /// panels pack into the first slots.
        /// </summary>
        private System.Drawing.Rectangle[] rectChans = new System.Drawing.Rectangle[NUMCHANS];

        #endregion

        /// <summary>
        /// Language whose strings were last loaded. InternationalificationizeText reloads only when
        /// CurrentLanguage differs from it, and the initial -1 forces the first load unless the
        /// current language casts to -1.
        /// </summary>
        private int m_PrevLanguage = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        public ManualMode(JalreRo.Config jalrero)
        {
            // Stored first, because the humidity dialog and the string loading below both read the
            // config.
            m_JalreRo = jalrero; 
            InitializeComponent(); 
            // Must run after InitializeComponent. Before that the control fields are null, and
            // reading panelCh[0].Bounds would throw.
            InitControlCollections();

            // Colors are applied through the collections, so InitControlCollections has to run
            // first.
            InitControlColors();
            m_HumInfoDlg = new HumidityInfoDlg(m_JalreRo);

            // Loads the current language now. OnLoad calls this again, and it reloads only after a
            // language change.
            InternationalificationizeText();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: four hidden 223x160 channel panels in a 2x2 grid at (7,7), (236,7),
        /// (7,180) and (236,180), the options panel and lists on the right, and a graph covering
        /// the two lower slots. HideMe is an invisible focus sink. Each throttle button sits at
        /// (113,70) with the same size as its throttle label, so a shown button covers the label.
        /// </summary>
        private void InitializeComponent()
        {
            textChan1 = new Label();
            textPV1 = new Label();
            textSP1 = new Label();
            textThrot1 = new Label();
            timer1 = new Timer();
            textThrot2 = new Label();
            textSP2 = new Label();
            textPV2 = new Label();
            textChan2 = new Label();
            textThrot3 = new Label();
            textSP3 = new Label();
            textPV3 = new Label();
            textChan3 = new Label();
            textThrot4 = new Label();
            textSP4 = new Label();
            textPV4 = new Label();
            textChan4 = new Label();
            labelSP1 = new Label();
            labelRR1 = new Label();
            HideMe = new Button();
            labelRR2 = new Label();
            labelSP2 = new Label();
            labelRR3 = new Label();
            labelSP3 = new Label();
            labelRR4 = new Label();
            labelSP4 = new Label();
            panel1 = new Panel();
            btnHumidityInfo = new Button();
            labelOptions = new Label();
            panelCh4 = new Panel();
            btnManThrot4 = new Button();
            panelCh2 = new Panel();
            btnManThrot2 = new Button();
            panelCh3 = new Panel();
            btnManThrot3 = new Button();
            listRefrig = new ListBox();
            listParamGroup = new ListBox();
            labelRefrig = new Label();
            labelAuxes = new Label();
            labelParamGroup = new Label();
            panelCh1 = new Panel();
            btnManThrot1 = new Button();
            checkManThrot = new CheckBox();
            listAux = new Controls.MultipleSelectionListBox();
            checkAltitude = new Controls.MZCheckBox();
            checkPurge = new Controls.MZCheckBox();
            checkLowHum = new Controls.MZCheckBox();
            checkHumidity = new Controls.MZCheckBox();
            checkPTC = new Controls.MZCheckBox();
            textRampRate4 = new Controls.NumericTextBox();
            textNewSP4 = new Controls.NumericTextBox();
            textNewSP2 = new Controls.NumericTextBox();
            textRampRate2 = new Controls.NumericTextBox();
            textNewSP3 = new Controls.NumericTextBox();
            textRampRate3 = new Controls.NumericTextBox();
            textNewSP1 = new Controls.NumericTextBox();
            textRampRate1 = new Controls.NumericTextBox();
            m_Graph = new Controls.Graph();
            panel1.SuspendLayout();
            panelCh4.SuspendLayout();
            panelCh2.SuspendLayout();
            panelCh3.SuspendLayout();
            panelCh1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textChan1
            // 
            textChan1.BackColor = SystemColors.ControlLight;
            textChan1.Font = new Font("Arial", 12F, FontStyle.Bold);
            textChan1.ForeColor = Color.WhiteSmoke;
            textChan1.Location = new Point(0, 0);
            textChan1.Name = "textChan1";
            textChan1.Size = new Size(223, 19);
            textChan1.Text = "Channel 1";
            textChan1.TextAlign = ContentAlignment.TopCenter;
            // 
            // textPV1
            // 
            textPV1.BackColor = Color.Black;
            textPV1.Font = new Font("Tahoma", 28F, FontStyle.Regular);
            textPV1.ForeColor = Color.White;
            textPV1.Location = new Point(0, 20);
            textPV1.Name = "textPV1";
            textPV1.Size = new Size(223, 50);
            textPV1.Text = "31.0";
            textPV1.TextAlign = ContentAlignment.TopCenter;
            // 
            // textSP1
            // 
            textSP1.BackColor = Color.Black;
            textSP1.Font = new Font("Arial", 10F, FontStyle.Regular);
            textSP1.ForeColor = Color.White;
            textSP1.Location = new Point(0, 70);
            textSP1.Name = "textSP1";
            textSP1.Size = new Size(116, 17);
            textSP1.Text = "Setpoint: -200.0.C";
            // 
            // textThrot1
            // 
            textThrot1.BackColor = Color.Black;
            textThrot1.Font = new Font("Arial", 10F, FontStyle.Regular);
            textThrot1.ForeColor = Color.White;
            textThrot1.Location = new Point(113, 70);
            textThrot1.Name = "textThrot1";
            textThrot1.Size = new Size(110, 17);
            textThrot1.Text = "Throttle: -100.0%";
            textThrot1.TextAlign = ContentAlignment.TopRight;
            // 
            // timer1
            // 
            timer1.Interval = 750;
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // textThrot2
            // 
            textThrot2.BackColor = Color.Black;
            textThrot2.Font = new Font("Arial", 10F, FontStyle.Regular);
            textThrot2.ForeColor = Color.White;
            textThrot2.Location = new Point(113, 70);
            textThrot2.Name = "textThrot2";
            textThrot2.Size = new Size(110, 17);
            textThrot2.Text = "Throttle: -100.0%";
            textThrot2.TextAlign = ContentAlignment.TopRight;
            // 
            // textSP2
            // 
            textSP2.BackColor = Color.Black;
            textSP2.Font = new Font("Arial", 10F, FontStyle.Regular);
            textSP2.ForeColor = Color.White;
            textSP2.Location = new Point(0, 70);
            textSP2.Name = "textSP2";
            textSP2.Size = new Size(116, 17);
            textSP2.Text = "Setpoint: -200.0.C";
            // 
            // textPV2
            // 
            textPV2.BackColor = Color.Black;
            textPV2.Font = new Font("Tahoma", 28F, FontStyle.Regular);
            textPV2.ForeColor = Color.White;
            textPV2.Location = new Point(0, 20);
            textPV2.Name = "textPV2";
            textPV2.Size = new Size(223, 50);
            textPV2.Text = "31.0";
            textPV2.TextAlign = ContentAlignment.TopCenter;
            // 
            // textChan2
            // 
            textChan2.BackColor = SystemColors.ControlLight;
            textChan2.Font = new Font("Arial", 12F, FontStyle.Bold);
            textChan2.ForeColor = Color.WhiteSmoke;
            textChan2.Location = new Point(0, 0);
            textChan2.Name = "textChan2";
            textChan2.Size = new Size(223, 19);
            textChan2.Text = "Channel 2";
            textChan2.TextAlign = ContentAlignment.TopCenter;
            // 
            // textThrot3
            // 
            textThrot3.BackColor = Color.Black;
            textThrot3.Font = new Font("Arial", 10F, FontStyle.Regular);
            textThrot3.ForeColor = Color.White;
            textThrot3.Location = new Point(113, 70);
            textThrot3.Name = "textThrot3";
            textThrot3.Size = new Size(110, 17);
            textThrot3.Text = "Throttle: -100.0%";
            textThrot3.TextAlign = ContentAlignment.TopRight;
            // 
            // textSP3
            // 
            textSP3.BackColor = Color.Black;
            textSP3.Font = new Font("Arial", 10F, FontStyle.Regular);
            textSP3.ForeColor = Color.White;
            textSP3.Location = new Point(0, 70);
            textSP3.Name = "textSP3";
            textSP3.Size = new Size(116, 17);
            textSP3.Text = "Setpoint: -200.0.C";
            // 
            // textPV3
            // 
            textPV3.BackColor = Color.Black;
            textPV3.Font = new Font("Tahoma", 28F, FontStyle.Regular);
            textPV3.ForeColor = Color.White;
            textPV3.Location = new Point(0, 20);
            textPV3.Name = "textPV3";
            textPV3.Size = new Size(223, 50);
            textPV3.Text = "31.0";
            textPV3.TextAlign = ContentAlignment.TopCenter;
            // 
            // textChan3
            // 
            textChan3.BackColor = SystemColors.ControlLight;
            textChan3.Font = new Font("Arial", 12F, FontStyle.Bold);
            textChan3.ForeColor = Color.WhiteSmoke;
            textChan3.Location = new Point(0, 0);
            textChan3.Name = "textChan3";
            textChan3.Size = new Size(223, 19);
            textChan3.Text = "Channel 3";
            textChan3.TextAlign = ContentAlignment.TopCenter;
            // 
            // textThrot4
            // 
            textThrot4.BackColor = Color.Black;
            textThrot4.Font = new Font("Arial", 10F, FontStyle.Regular);
            textThrot4.ForeColor = Color.White;
            textThrot4.Location = new Point(113, 70);
            textThrot4.Name = "textThrot4";
            textThrot4.Size = new Size(110, 17);
            textThrot4.Text = "Throttle: -100.0%";
            textThrot4.TextAlign = ContentAlignment.TopRight;
            // 
            // textSP4
            // 
            textSP4.BackColor = Color.Black;
            textSP4.Font = new Font("Arial", 10F, FontStyle.Regular);
            textSP4.ForeColor = Color.White;
            textSP4.Location = new Point(0, 70);
            textSP4.Name = "textSP4";
            textSP4.Size = new Size(116, 17);
            textSP4.Text = "Setpoint: -200.0.C";
            // 
            // textPV4
            // 
            textPV4.BackColor = Color.Black;
            textPV4.Font = new Font("Tahoma", 28F, FontStyle.Regular);
            textPV4.ForeColor = Color.White;
            textPV4.Location = new Point(0, 20);
            textPV4.Name = "textPV4";
            textPV4.Size = new Size(223, 50);
            textPV4.Text = "31.0";
            textPV4.TextAlign = ContentAlignment.TopCenter;
            // 
            // textChan4
            // 
            textChan4.BackColor = SystemColors.ControlLight;
            textChan4.Font = new Font("Arial", 12F, FontStyle.Bold);
            textChan4.ForeColor = Color.WhiteSmoke;
            textChan4.Location = new Point(0, 0);
            textChan4.Name = "textChan4";
            textChan4.Size = new Size(223, 19);
            textChan4.Text = "Channel 4";
            textChan4.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelSP1
            // 
            labelSP1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelSP1.Location = new Point(0, 98);
            labelSP1.Name = "labelSP1";
            labelSP1.Size = new Size(139, 20);
            labelSP1.Text = "New Setpoint:";
            labelSP1.TextAlign = ContentAlignment.TopRight;
            // 
            // labelRR1
            // 
            labelRR1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelRR1.Location = new Point(0, 136);
            labelRR1.Name = "labelRR1";
            labelRR1.Size = new Size(139, 20);
            labelRR1.Text = "Ramp Rate:";
            labelRR1.TextAlign = ContentAlignment.TopRight;
            // 
            // HideMe
            // 
            HideMe.Location = new Point(646, 0);
            HideMe.Name = "HideMe";
            HideMe.Size = new Size(72, 20);
            HideMe.TabIndex = 36;
            HideMe.Text = "HideMe";
            HideMe.Visible = false;
            HideMe.GotFocus += new EventHandler(HideMe_GotFocus);
            // 
            // labelRR2
            // 
            labelRR2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelRR2.Location = new Point(0, 136);
            labelRR2.Name = "labelRR2";
            labelRR2.Size = new Size(139, 20);
            labelRR2.Text = "Ramp Rate:";
            labelRR2.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSP2
            // 
            labelSP2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelSP2.Location = new Point(0, 98);
            labelSP2.Name = "labelSP2";
            labelSP2.Size = new Size(139, 20);
            labelSP2.Text = "New Setpoint:";
            labelSP2.TextAlign = ContentAlignment.TopRight;
            // 
            // labelRR3
            // 
            labelRR3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelRR3.Location = new Point(0, 136);
            labelRR3.Name = "labelRR3";
            labelRR3.Size = new Size(139, 20);
            labelRR3.Text = "Ramp Rate:";
            labelRR3.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSP3
            // 
            labelSP3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelSP3.Location = new Point(0, 98);
            labelSP3.Name = "labelSP3";
            labelSP3.Size = new Size(139, 20);
            labelSP3.Text = "New Setpoint:";
            labelSP3.TextAlign = ContentAlignment.TopRight;
            // 
            // labelRR4
            // 
            labelRR4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelRR4.Location = new Point(0, 136);
            labelRR4.Name = "labelRR4";
            labelRR4.Size = new Size(139, 20);
            labelRR4.Text = "Ramp Rate:";
            labelRR4.TextAlign = ContentAlignment.TopRight;
            // 
            // labelSP4
            // 
            labelSP4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            labelSP4.Location = new Point(0, 98);
            labelSP4.Name = "labelSP4";
            labelSP4.Size = new Size(139, 20);
            labelSP4.Text = "New Setpoint:";
            labelSP4.TextAlign = ContentAlignment.TopRight;
            // 
            // panel1
            // 
            panel1.Controls.Add(checkAltitude);
            panel1.Controls.Add(checkPurge);
            panel1.Controls.Add(checkLowHum);
            panel1.Controls.Add(checkHumidity);
            panel1.Controls.Add(checkPTC);
            panel1.Controls.Add(btnHumidityInfo);
            panel1.Controls.Add(labelOptions);
            panel1.Location = new Point(465, 7);
            panel1.Name = "panel1";
            panel1.Size = new Size(250, 140);
            // 
            // btnHumidityInfo
            // 
            btnHumidityInfo.BackColor = Color.WhiteSmoke;
            btnHumidityInfo.Location = new Point(111, 65);
            btnHumidityInfo.Name = "btnHumidityInfo";
            btnHumidityInfo.Size = new Size(38, 34);
            btnHumidityInfo.TabIndex = 78;
            btnHumidityInfo.TabStop = false;
            btnHumidityInfo.Text = "Info";
            btnHumidityInfo.Click += new EventHandler(OnClick_HumInfo);
            // 
            // labelOptions
            // 
            labelOptions.ForeColor = Color.WhiteSmoke;
            labelOptions.Location = new Point(3, 2);
            labelOptions.Name = "labelOptions";
            labelOptions.Size = new Size(250, 20);
            labelOptions.Text = "Options";
            labelOptions.TextAlign = ContentAlignment.TopCenter;
            // 
            // panelCh4
            // 
            panelCh4.Controls.Add(btnManThrot4);
            panelCh4.Controls.Add(textChan4);
            panelCh4.Controls.Add(textPV4);
            panelCh4.Controls.Add(textSP4);
            panelCh4.Controls.Add(labelRR4);
            panelCh4.Controls.Add(textThrot4);
            panelCh4.Controls.Add(textRampRate4);
            panelCh4.Controls.Add(textNewSP4);
            panelCh4.Controls.Add(labelSP4);
            panelCh4.Location = new Point(236, 180);
            panelCh4.Name = "panelCh4";
            panelCh4.Size = new Size(223, 160);
            panelCh4.Visible = false;
            // 
            // btnManThrot4
            // 
            btnManThrot4.BackColor = Color.Black;
            btnManThrot4.ForeColor = Color.White;
            btnManThrot4.Location = new Point(113, 70);
            btnManThrot4.Name = "btnManThrot4";
            btnManThrot4.Size = new Size(110, 17);
            btnManThrot4.TabIndex = 157;
            btnManThrot4.TabStop = false;
            btnManThrot4.Text = "0.0%";
            btnManThrot4.Visible = false;
            btnManThrot4.Click += new EventHandler(btnManThrot4_Click);
            // 
            // panelCh2
            // 
            panelCh2.Controls.Add(btnManThrot2);
            panelCh2.Controls.Add(textChan2);
            panelCh2.Controls.Add(textPV2);
            panelCh2.Controls.Add(textSP2);
            panelCh2.Controls.Add(textThrot2);
            panelCh2.Controls.Add(textNewSP2);
            panelCh2.Controls.Add(labelSP2);
            panelCh2.Controls.Add(textRampRate2);
            panelCh2.Controls.Add(labelRR2);
            panelCh2.Location = new Point(236, 7);
            panelCh2.Name = "panelCh2";
            panelCh2.Size = new Size(223, 160);
            panelCh2.Visible = false;
            // 
            // btnManThrot2
            // 
            btnManThrot2.BackColor = Color.Black;
            btnManThrot2.ForeColor = Color.White;
            btnManThrot2.Location = new Point(113, 70);
            btnManThrot2.Name = "btnManThrot2";
            btnManThrot2.Size = new Size(110, 17);
            btnManThrot2.TabIndex = 157;
            btnManThrot2.TabStop = false;
            btnManThrot2.Text = "0.0%";
            btnManThrot2.Visible = false;
            btnManThrot2.Click += new EventHandler(btnManThrot2_Click);
            // 
            // panelCh3
            // 
            panelCh3.Controls.Add(btnManThrot3);
            panelCh3.Controls.Add(textChan3);
            panelCh3.Controls.Add(textPV3);
            panelCh3.Controls.Add(textSP3);
            panelCh3.Controls.Add(textThrot3);
            panelCh3.Controls.Add(textNewSP3);
            panelCh3.Controls.Add(labelSP3);
            panelCh3.Controls.Add(textRampRate3);
            panelCh3.Controls.Add(labelRR3);
            panelCh3.Location = new Point(7, 180);
            panelCh3.Name = "panelCh3";
            panelCh3.Size = new Size(223, 160);
            panelCh3.Visible = false;
            // 
            // btnManThrot3
            // 
            btnManThrot3.BackColor = Color.Black;
            btnManThrot3.ForeColor = Color.White;
            btnManThrot3.Location = new Point(113, 70);
            btnManThrot3.Name = "btnManThrot3";
            btnManThrot3.Size = new Size(110, 17);
            btnManThrot3.TabIndex = 157;
            btnManThrot3.TabStop = false;
            btnManThrot3.Text = "0.0%";
            btnManThrot3.Visible = false;
            btnManThrot3.Click += new EventHandler(btnManThrot3_Click);
            // 
            // listRefrig
            // 
            listRefrig.BackColor = Color.WhiteSmoke;
            listRefrig.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            listRefrig.Location = new Point(465, 174);
            listRefrig.Name = "listRefrig";
            listRefrig.Size = new Size(122, 71);
            listRefrig.TabIndex = 99;
            // 
            // listParamGroup
            // 
            listParamGroup.BackColor = Color.WhiteSmoke;
            listParamGroup.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            listParamGroup.Location = new Point(465, 266);
            listParamGroup.Name = "listParamGroup";
            listParamGroup.Size = new Size(122, 94);
            listParamGroup.TabIndex = 101;
            listParamGroup.SelectedIndexChanged += new EventHandler(listParamGroup_SelectedIndexChanged);
            // 
            // labelRefrig
            // 
            labelRefrig.ForeColor = Color.WhiteSmoke;
            labelRefrig.Location = new Point(465, 158);
            labelRefrig.Name = "labelRefrig";
            labelRefrig.Size = new Size(122, 20);
            labelRefrig.Text = "Refrig Mode";
            // 
            // labelAuxes
            // 
            labelAuxes.ForeColor = Color.WhiteSmoke;
            labelAuxes.Location = new Point(593, 158);
            labelAuxes.Name = "labelAuxes";
            labelAuxes.Size = new Size(122, 20);
            labelAuxes.Text = "Auxiliaries";
            // 
            // labelParamGroup
            // 
            labelParamGroup.ForeColor = Color.WhiteSmoke;
            labelParamGroup.Location = new Point(465, 250);
            labelParamGroup.Name = "labelParamGroup";
            labelParamGroup.Size = new Size(122, 20);
            labelParamGroup.Text = "Parameters";
            // 
            // panelCh1
            // 
            panelCh1.Controls.Add(btnManThrot1);
            panelCh1.Controls.Add(textChan1);
            panelCh1.Controls.Add(textPV1);
            panelCh1.Controls.Add(textSP1);
            panelCh1.Controls.Add(textThrot1);
            panelCh1.Controls.Add(textNewSP1);
            panelCh1.Controls.Add(labelSP1);
            panelCh1.Controls.Add(textRampRate1);
            panelCh1.Controls.Add(labelRR1);
            panelCh1.Location = new Point(7, 7);
            panelCh1.Name = "panelCh1";
            panelCh1.Size = new Size(223, 160);
            panelCh1.Visible = false;
            // 
            // btnManThrot1
            // 
            btnManThrot1.BackColor = Color.Black;
            btnManThrot1.ForeColor = Color.White;
            btnManThrot1.Location = new Point(113, 70);
            btnManThrot1.Name = "btnManThrot1";
            btnManThrot1.Size = new Size(110, 17);
            btnManThrot1.TabIndex = 156;
            btnManThrot1.TabStop = false;
            btnManThrot1.Text = "0.0%";
            btnManThrot1.Visible = false;
            btnManThrot1.Click += new EventHandler(btnManThrot1_Click);
            // 
            // checkManThrot
            // 
            checkManThrot.Location = new Point(7, 346);
            checkManThrot.Name = "checkManThrot";
            checkManThrot.Size = new Size(129, 20);
            checkManThrot.TabIndex = 147;
            checkManThrot.TabStop = false;
            checkManThrot.Text = "Manual Throttles";
            checkManThrot.Visible = false;
            checkManThrot.Click += new EventHandler(checkManThrot_Click);
            // 
            // listAux
            // 
            listAux.BackColor = SystemColors.Window;
            listAux.DisabledForeColor = Color.Gray;
            listAux.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            listAux.Location = new Point(593, 174);
            listAux.Name = "listAux";
            listAux.SelectedBackColor = SystemColors.Highlight;
            listAux.SelectedForeColor = SystemColors.HighlightText;
            listAux.Size = new Size(122, 186);
            listAux.TabIndex = 138;
            listAux.Text = "multipleSelectionListBox1";
            listAux.ListChanged += new EventHandler<Controls.ListChangedEventArgs>(OnChanged_AuxList);
            // 
            // checkAltitude
            // 
            checkAltitude.DisabledForeColor = Color.LightSteelBlue;
            checkAltitude.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            checkAltitude.ForeColor = Color.WhiteSmoke;
            checkAltitude.LabelText = "Altitude";
            checkAltitude.Location = new Point(151, 25);
            checkAltitude.Name = "checkAltitude";
            checkAltitude.Size = new Size(94, 26);
            checkAltitude.TabIndex = 84;
            checkAltitude.CheckBoxClicked += new EventHandler(OnCheckOptions);
            // 
            // checkPurge
            // 
            checkPurge.DisabledForeColor = Color.LightSteelBlue;
            checkPurge.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            checkPurge.ForeColor = Color.WhiteSmoke;
            checkPurge.LabelText = "Purge";
            checkPurge.Location = new Point(151, 111);
            checkPurge.Name = "checkPurge";
            checkPurge.Size = new Size(94, 26);
            checkPurge.TabIndex = 83;
            checkPurge.CheckBoxClicked += new EventHandler(OnCheckOptions);
            // 
            // checkLowHum
            // 
            checkLowHum.DisabledForeColor = Color.LightSteelBlue;
            checkLowHum.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            checkLowHum.ForeColor = Color.WhiteSmoke;
            checkLowHum.LabelText = "Low Humidity";
            checkLowHum.Location = new Point(3, 111);
            checkLowHum.Name = "checkLowHum";
            checkLowHum.Size = new Size(146, 26);
            checkLowHum.TabIndex = 82;
            checkLowHum.CheckBoxClicked += new EventHandler(OnCheckOptions);
            // 
            // checkHumidity
            // 
            checkHumidity.DisabledForeColor = Color.LightSteelBlue;
            checkHumidity.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            checkHumidity.ForeColor = Color.WhiteSmoke;
            checkHumidity.LabelText = "Humidity";
            checkHumidity.Location = new Point(3, 68);
            checkHumidity.Name = "checkHumidity";
            checkHumidity.Size = new Size(106, 26);
            checkHumidity.TabIndex = 81;
            checkHumidity.CheckBoxClicked += new EventHandler(OnCheckOptions);
            // 
            // checkPTC
            // 
            checkPTC.DisabledForeColor = Color.LightSteelBlue;
            checkPTC.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            checkPTC.ForeColor = Color.WhiteSmoke;
            checkPTC.LabelText = "PTC";
            checkPTC.Location = new Point(3, 25);
            checkPTC.Name = "checkPTC";
            checkPTC.Size = new Size(146, 26);
            checkPTC.TabIndex = 80;
            checkPTC.CheckBoxClicked += new EventHandler(OnCheckOptions);
            // 
            // textRampRate4
            // 
            textRampRate4.AllowSpace = false;
            textRampRate4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textRampRate4.Location = new Point(145, 133);
            textRampRate4.Name = "textRampRate4";
            textRampRate4.Size = new Size(75, 26);
            textRampRate4.TabIndex = 70;
            textRampRate4.TabStop = false;
            textRampRate4.Text = "0.0";
            textRampRate4.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textNewSP4
            // 
            textNewSP4.AllowSpace = false;
            textNewSP4.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textNewSP4.Location = new Point(145, 95);
            textNewSP4.Name = "textNewSP4";
            textNewSP4.Size = new Size(75, 26);
            textNewSP4.TabIndex = 69;
            textNewSP4.TabStop = false;
            textNewSP4.Text = "0.0";
            textNewSP4.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textNewSP2
            // 
            textNewSP2.AllowSpace = false;
            textNewSP2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textNewSP2.Location = new Point(145, 95);
            textNewSP2.Name = "textNewSP2";
            textNewSP2.Size = new Size(75, 26);
            textNewSP2.TabIndex = 57;
            textNewSP2.TabStop = false;
            textNewSP2.Text = "0.0";
            textNewSP2.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textRampRate2
            // 
            textRampRate2.AllowSpace = false;
            textRampRate2.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textRampRate2.Location = new Point(145, 133);
            textRampRate2.Name = "textRampRate2";
            textRampRate2.Size = new Size(75, 26);
            textRampRate2.TabIndex = 58;
            textRampRate2.TabStop = false;
            textRampRate2.Text = "0.0";
            textRampRate2.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textNewSP3
            // 
            textNewSP3.AllowSpace = false;
            textNewSP3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textNewSP3.Location = new Point(145, 95);
            textNewSP3.Name = "textNewSP3";
            textNewSP3.Size = new Size(75, 26);
            textNewSP3.TabIndex = 63;
            textNewSP3.TabStop = false;
            textNewSP3.Text = "0.0";
            textNewSP3.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textRampRate3
            // 
            textRampRate3.AllowSpace = false;
            textRampRate3.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textRampRate3.Location = new Point(145, 133);
            textRampRate3.Name = "textRampRate3";
            textRampRate3.Size = new Size(75, 26);
            textRampRate3.TabIndex = 64;
            textRampRate3.TabStop = false;
            textRampRate3.Text = "0.0";
            textRampRate3.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textNewSP1
            // 
            textNewSP1.AllowSpace = false;
            textNewSP1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textNewSP1.Location = new Point(145, 95);
            textNewSP1.Name = "textNewSP1";
            textNewSP1.Size = new Size(75, 26);
            textNewSP1.TabIndex = 16;
            textNewSP1.TabStop = false;
            textNewSP1.Text = "0.0";
            textNewSP1.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // textRampRate1
            // 
            textRampRate1.AllowSpace = false;
            textRampRate1.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            textRampRate1.Location = new Point(145, 133);
            textRampRate1.Name = "textRampRate1";
            textRampRate1.Size = new Size(75, 26);
            textRampRate1.TabIndex = 18;
            textRampRate1.TabStop = false;
            textRampRate1.Text = "0.0";
            textRampRate1.GotFocus += new EventHandler(textManMode_GotFocus);
            // 
            // m_Graph
            // 
            m_Graph.Location = new Point(7, 180);
            m_Graph.Name = "m_Graph";
            m_Graph.Size = new Size(452, 160);
            m_Graph.TabIndex = 156;
            m_Graph.TabStop = false;
            m_Graph.Visible = false;
            // 
            // ManualMode
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(checkManThrot);
            this.Controls.Add(listAux);
            this.Controls.Add(listParamGroup);
            this.Controls.Add(listRefrig);
            this.Controls.Add(panel1);
            this.Controls.Add(panelCh4);
            this.Controls.Add(panelCh2);
            this.Controls.Add(panelCh3);
            this.Controls.Add(panelCh1);
            this.Controls.Add(labelParamGroup);
            this.Controls.Add(labelAuxes);
            this.Controls.Add(labelRefrig);
            this.Controls.Add(HideMe);
            this.Controls.Add(m_Graph);
            this.Location = new Point(1, 0);
            this.Name = "ManualMode";
            this.Size = new Size(718, 369);
            panel1.ResumeLayout(false);
            panelCh4.ResumeLayout(false);
            panelCh2.ResumeLayout(false);
            panelCh3.ResumeLayout(false);
            panelCh1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Internationalificationize Text
        /// </summary>
        private void InternationalificationizeText()
        {
            #region Strings from .dll
            // Skipped when the language is unchanged, so repeated OnLoad calls keep the existing
            // text.
            if (m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
            {
                // After the bulk load, each option checkbox's Text is looked up separately by its
                // control Name.
                Globalization.Lang.LoadStrings(this);
                // Recorded only after LoadStrings returns, so if loading throws, the next call
                // tries again.
                m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;

                checkPTC.Text = Globalization.Lang.GetString(checkPTC.Name);
                checkHumidity.Text = Globalization.Lang.GetString(checkHumidity.Name);
                checkLowHum.Text = Globalization.Lang.GetString(checkLowHum.Name);
                checkPurge.Text = Globalization.Lang.GetString(checkPurge.Name);
                checkAltitude.Text = Globalization.Lang.GetString(checkAltitude.Name);
            }
            #endregion
        }

        /// <summary>
        /// Initialize control collections
        /// </summary>
        private void InitControlCollections()
        {
            // Order matters: index n of every collection must be channel n+1's control, because
            // every loop uses the same index for m_AIConfig, m_ManModeParams and FormatData.
            textNewSP.Add(textNewSP1);
            textNewSP.Add(textNewSP2);
            textNewSP.Add(textNewSP3);
            textNewSP.Add(textNewSP4);

            textRampRate.Add(textRampRate1);
            textRampRate.Add(textRampRate2);
            textRampRate.Add(textRampRate3);
            textRampRate.Add(textRampRate4);

            labelSP.Add(labelSP1);
            labelSP.Add(labelSP2);
            labelSP.Add(labelSP3);
            labelSP.Add(labelSP4);

            labelRR.Add(labelRR1);
            labelRR.Add(labelRR2);
            labelRR.Add(labelRR3);
            labelRR.Add(labelRR4);

            textChan.Add(textChan1);
            textChan.Add(textChan2);
            textChan.Add(textChan3);
            textChan.Add(textChan4);

            textPV.Add(textPV1);
            textPV.Add(textPV2);
            textPV.Add(textPV3);
            textPV.Add(textPV4);

            textSP.Add(textSP1);
            textSP.Add(textSP2);
            textSP.Add(textSP3);
            textSP.Add(textSP4);

            textThrot.Add(textThrot1);
            textThrot.Add(textThrot2);
            textThrot.Add(textThrot3);
            textThrot.Add(textThrot4);

            btnManThrot.Add(btnManThrot1);
            btnManThrot.Add(btnManThrot2);
            btnManThrot.Add(btnManThrot3);
            btnManThrot.Add(btnManThrot4);

            panelCh.Add(panelCh1);
            panelCh.Add(panelCh2);
            panelCh.Add(panelCh3);
            panelCh.Add(panelCh4);

            // Taken while all panels are still at their designer positions, because
            // DisplayChannels later overwrites panel Bounds. Slots 0 to 3 are (7,7), (236,7),
            // (7,180) and (236,180).
            rectChans[0] = panelCh[0].Bounds;
            rectChans[1] = panelCh[1].Bounds;
            rectChans[2] = panelCh[2].Bounds;
            rectChans[3] = panelCh[3].Bounds;
        }

        public void ShowTab()
        {
            // Ticks only refresh while this control is Visible, so an enabled timer on a hidden
            // control does nothing.
            timer1.Enabled = true;
            BringToFront();
        }

        public void HideTab()
        {
            // Stops the refresh only; the control's visibility is left as it is.
            timer1.Enabled = false;
        }

        public void OnLoad()
        {
            // Order: strings first so the list texts use the current language, then the lists,
            // then LoadScreen, which needs listAux filled. Then come layout, access states and one
            // immediate tick, so the readouts are current before the timer first fires.
            InternationalificationizeText();

            listRefrig.Items.Clear();
            // Cascade-capable SPD chambers get no cooling and cascade, plus power save when
            // available. All others get a two-entry disabled/enabled list.
            if ((m_JalreRo.m_RTParams.cascadeAvail == true) &&
                (m_JalreRo.IsSPDChamber() == true))
            {
                listRefrig.Items.Add(Lang.GetString("IDS_NO_COOLING"));
                listRefrig.Items.Add(Lang.GetString("IDS_CASCADE"));
                if (m_JalreRo.m_RTParams.powerSaveAvail == true)
                {
                    listRefrig.Items.Add(Lang.GetString("IDS_POWERSAVE"));
                }
            }
            else
            {
                listRefrig.Items.Add(Lang.GetString("IDS_DISABLED"));
                listRefrig.Items.Add(Lang.GetString("IDS_ENABLED"));
            }

            // A stored mode past the end of the list is reset to 1, both on screen and in the
            // config. For example, a stored 2 on a two-entry list becomes 1.
            if (m_JalreRo.m_ManModeOptions.refrigMode < listRefrig.Items.Count)
            {
                listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode;
            }
            else
            {
                listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode = 1;
            }

            listAux.Items.Clear();
            byte i;
            for (i = 0; i < m_JalreRo.m_AuxConfig.Length; i++)
            {
                // Only enabled auxiliaries are listed, each carrying its m_AuxConfig index as
                // Data, so list position and aux index can differ. With aux 0 disabled and aux 1
                // enabled, list item 0 carries Data 1.
                if (m_JalreRo.m_AuxConfig[i].enabled)
                {
                    listAux.Items.Add(new Controls.ListItem(m_JalreRo.m_AuxConfig[i].name, i));
                }
            }
            // With no enabled auxiliaries, the list and its heading are hidden together.
            listAux.Visible = (listAux.Items.Count > 0);
            labelAuxes.Visible = (listAux.Items.Count > 0);

            listParamGroup.Items.Clear();
            listParamGroup.Items.Add(Lang.GetString("GROUP1"));
            listParamGroup.Items.Add(Lang.GetString("GROUP2"));
            listParamGroup.Items.Add(Lang.GetString("GROUP3"));
            listParamGroup.Items.Add(Lang.GetString("GROUP4"));
            // paramGroup must be 0 to 3, because setting a larger SelectedIndex on this four-item
            // list throws.
            listParamGroup.SelectedIndex = m_JalreRo.m_ManModeOptions.paramGroup;
            // The list stays filled and selected even when hidden, so SaveParams still stores its
            // selection.
            listParamGroup.Visible = m_JalreRo.m_bUseMultipleParamGroups;
            labelParamGroup.Visible = m_JalreRo.m_bUseMultipleParamGroups;

            LoadScreen();
            DisplayChannels();
            UpdateControls();
            // Called directly with null arguments, which the handler does not use.
            timer1_Tick(null, null);
        }

        /// <summary>
        /// Copies the stored options and each channel's saved setpoint and ramp rate into the
        /// controls.
        /// </summary>
        private void LoadScreen()
        {
            int i, j;
            for (i = 0; i < listAux.Items.Count; i++)
            {
                j = listAux.Items[i].Data;
                // Looks up aux by the item's Data, not its list position, so aux needs an entry
                // for every Data value listed.
                listAux.Items[i].Selected = m_JalreRo.m_ManModeOptions.aux[j];
            }
            checkPTC.Checked = m_JalreRo.m_ManModeOptions.ptc;
            checkHumidity.Checked = m_JalreRo.m_ManModeOptions.humidity;
            checkLowHum.Checked = m_JalreRo.m_ManModeOptions.lowHumidity;
            checkAltitude.Checked = m_JalreRo.m_ManModeOptions.altitude;
            checkPurge.Checked = m_JalreRo.m_ManModeOptions.purge;
            // Same range rule as in OnLoad: an out-of-range mode becomes 1.
            if (m_JalreRo.m_ManModeOptions.refrigMode < listRefrig.Items.Count)
            {
                listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode;
            }
            else
            {
                listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode = 1;
            }
            for (byte ch = 0; ch < NUMCHANS; ch++)
            {
                // The title comes from the input config name. The saved setpoint and ramp rate are
                // formatted with that channel's format.
                textChan[ch].Text = m_JalreRo.m_AIConfig[ch].name;
                textNewSP[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.SP, m_JalreRo.m_ManModeParams[ch].newSetPt);
                textRampRate[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.RR, m_JalreRo.m_ManModeParams[ch].rampRate);
            }
        }

        public void Hide()
        {
            // Closes the humidity dialog together with this control. Once Visible is false, timer
            // ticks skip the refresh.
            if (m_HumInfoDlg.Visible == true)
            {
                m_HumInfoDlg.Hide();
            }

            Visible = false;
        }

        /// <summary>
        /// Refresh the displayed channels and controls.
        /// </summary>
        public void OnUpdate()
        {
            // Recomputes layout and enable states from the current checkboxes and access level.
            // Unlike OnLoad, it does not reload stored values into the controls.
            DisplayChannels();
            UpdateControls();
        }

        private void UpdateControls()
        {
            // The three lists can be edited only at UNLOCKED or above. The comparison relies on
            // ACCESSLEVEL values rising with access.
            listAux.Enabled = (m_JalreRo.m_AccessLevel >= ACCESSLEVEL.UNLOCKED);
            listRefrig.Enabled = (m_JalreRo.m_AccessLevel >= ACCESSLEVEL.UNLOCKED);
            listParamGroup.Enabled = (m_JalreRo.m_AccessLevel >= ACCESSLEVEL.UNLOCKED);

            // Manual throttles need service access; when access drops, the check and all throttle
            // buttons are hidden, and a checked box is cleared through its click handler so the
            // channels leave manual throttle too.
            checkManThrot.Visible = (m_JalreRo.m_AccessLevel >= ACCESSLEVEL.SERVICE);
            if (checkManThrot.Visible == false)
            {
                if (checkManThrot.Checked)
                {
                    checkManThrot.Checked = false;
                    checkManThrot_Click(checkManThrot, EventArgs.Empty);
                }
                for (int i = 0; i < NUMCHANS; i++)
                {
                    btnManThrot[i].Visible = false;
                }
            }
        }

        private void InitControlColors()
        {
            // Channel title bars take the theme color. Panel backgrounds are set later by
            // DisplayChannels from this control's BackColor.
            for (int ch = 0; ch < NUMCHANS; ch++)
            {
                textChan[ch].BackColor = ThemeHighlights;
                textChan[ch].ForeColor = Color.White;
                textPV[ch].BackColor = Color.Black;
                textPV[ch].ForeColor = Color.White;
                textSP[ch].BackColor = Color.Black;
                textSP[ch].ForeColor = Color.White;
                textThrot[ch].BackColor = Color.Black;
                textThrot[ch].ForeColor = Color.White;
                btnManThrot[ch].BackColor = Color.Black;
                btnManThrot[ch].ForeColor = Color.White;
            }
            panel1.BackColor = ThemeHighlights;
            labelRefrig.BackColor = ThemeHighlights;
            labelParamGroup.BackColor = ThemeHighlights;
            labelAuxes.BackColor = ThemeHighlights;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 750 ms while enabled and rewrites all four channels' readouts, including
            // those on hidden panels.
            if (Visible)
            {
                for (byte ch = 0; ch < NUMCHANS; ch++)
                {
                    textPV[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.PV);
                    // The Setpoint and Throttle prefixes are looked up on every tick rather than
                    // cached.
                    textSP[ch].Text = Lang.GetString("SETPOINT") + ": " + m_JalreRo.FormatData(ch, JalreRo.FORMAT.SP);
                    textThrot[ch].Text = Lang.GetString("THROTTLE") + ": " + m_JalreRo.FormatData(ch, JalreRo.FORMAT.TH);
                    // The throttle button gets the same formatted throttle without a prefix, so it
                    // shows the current value in place of the covered label.
                    btnManThrot[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.TH);
                }
            }
        }
        
        public void SaveParams()
        {
            // This form passes exiting as false, so it always saves.
            SaveParams(false);
        }

        public void SaveParams(bool exiting)
        {
            // With exiting true, nothing is copied or sent unless the run mode is STOP. With
            // exiting false, the save always proceeds.
            if ((m_JalreRo.GetRunMode() != RUNMODE.STOP) && (exiting))
            {
                return;
            }
            // An exception part-way stops the copying. Fields not yet reached keep their stored
            // values, and the exception is swallowed below.
            try
            {
                m_JalreRo.m_ManModeOptions.ptc = checkPTC.Checked;
                m_JalreRo.m_ManModeOptions.humidity = checkHumidity.Checked;
                m_JalreRo.m_ManModeOptions.lowHumidity = checkLowHum.Checked;
                m_JalreRo.m_ManModeOptions.altitude = checkAltitude.Checked;
                m_JalreRo.m_ManModeOptions.purge = checkPurge.Checked;
                // A SelectedIndex of -1 (no selection) keeps the stored value; otherwise the index
                // is stored as a byte.
                if (listRefrig.SelectedIndex >= 0)
                {
                    m_JalreRo.m_ManModeOptions.refrigMode = (byte)listRefrig.SelectedIndex;
                }
                if (listParamGroup.SelectedIndex >= 0)
                {
                    m_JalreRo.m_ManModeOptions.paramGroup = (byte)listParamGroup.SelectedIndex;
                }
                for (byte ch = 0; ch < NUMCHANS; ch++)
                {
                    m_JalreRo.m_ManModeParams[ch].newSetPt = m_JalreRo.ParseData(ch, JalreRo.FORMAT.SP, textNewSP[ch].Text);
                    m_JalreRo.m_ManModeParams[ch].rampRate = m_JalreRo.ParseData(ch, JalreRo.FORMAT.RR, textRampRate[ch].Text);

                    // if PTC is selected, make sure the SP gets saved on the right channel
                    if ((checkPTC.Checked == true) &&
                        (m_JalreRo.m_AIConfig[ch].nPTCStatus == CTRLTYPE.LOAD))
                    {
                        // find PTC Load Reference channel
                        byte chRef = m_JalreRo.GetAIRefPV(ch);
                        // save new sp on reference channel
                        textNewSP[chRef].Text = textNewSP[ch].Text;
                        // The result does not depend on channel order. With load channel 2 and
                        // reference 0, channel 0 was saved first and is replaced here with channel
                        // 2's value. With reference 3, the copied text is parsed again on channel
                        // 3's own pass, giving the same value.
                        m_JalreRo.m_ManModeParams[chRef].newSetPt = m_JalreRo.ParseData(chRef, JalreRo.FORMAT.SP, textNewSP[chRef].Text);
                    }
                }
                // Written back through each item's Data index, so auxiliaries that are not listed
                // keep their stored values.
                for (int i = 0; i < listAux.Items.Count; i++)
                {
                    int j = listAux.Items[i].Data;
                    m_JalreRo.m_ManModeOptions.aux[j] = listAux.Items[i].Selected;
                }
            }
            catch
            {
            }
      
            // Reached whether or not the copy threw, so a save that is not skipped always pushes
            // the config to the run-time settings.
            m_JalreRo.SetRunTimeParams();
        }

        private void textManMode_GotFocus(object sender, System.EventArgs e)
        {
            // The box gets the focus back as the numeric keypad closes, which re-fires GotFocus;
            // m_LastSender stops the same box from reopening the keypad until it has closed.
            if (m_LastSender != sender)
            {
                m_LastSender = sender;
                UserInput.Input.GetNumericInput((Control)sender, m_JalreRo);
                // The hidden button becomes the active control (it cannot take the focus while
                // hidden), so the text box can be tapped again later and raise GotFocus.
                ActiveControl = HideMe;
                // Reset once input handling returns, so a later tap on any box, this one included,
                // opens the keypad again.
                m_LastSender = null;
            }
        }

        private void HideMe_GotFocus(object sender, System.EventArgs e)
        {
            // Also clears the guard if focus does land on the hidden button.
            m_LastSender = null;
        }

        /// <summary>
        /// Enforces the option exclusions, sets option enable states from access level and
        /// availability, then places the channel panels to show into slots.
        /// </summary>
        private void DisplayChannels()
        {
            // Conflicting pairs are both cleared rather than one kept. PTC with humidity, or
            // humidity with altitude, for example from stored options, leaves neither checked;
            // SaveParams then stores the cleared state.
            if ((checkPTC.Checked == true) && (checkHumidity.Checked == true))
            {
                checkPTC.Checked = false;
                checkHumidity.Checked = false;
            }
            if ((checkHumidity.Checked == true) && (checkAltitude.Checked == true))
            {
                checkHumidity.Checked = false;
                checkAltitude.Checked = false;
            }

            bool userCanEdit = (m_JalreRo.m_AccessLevel >= ACCESSLEVEL.UNLOCKED);

            // An option is disabled while a conflicting one is checked, so the user must clear one
            // before checking the other. Low humidity is also blocked by PTC or altitude.
            checkPTC.Enabled = ((userCanEdit == true) && (m_JalreRo.m_RTParams.ptcAvail == true) && (checkHumidity.Checked == false));
            checkHumidity.Enabled = ((userCanEdit == true) && (m_JalreRo.m_RTParams.humAvail == true) && (checkPTC.Checked == false) && (checkAltitude.Checked == false));
            // Low humidity and altitude are hidden when unavailable; PTC, humidity and purge stay
            // visible but disabled.
            checkLowHum.Visible = m_JalreRo.m_RTParams.lowhumAvail;
            checkLowHum.Enabled = ((userCanEdit == true) && (m_JalreRo.m_RTParams.lowhumAvail == true) && (checkPTC.Checked == false) && (checkAltitude.Checked == false));
            checkAltitude.Visible = m_JalreRo.m_RTParams.altAvail;
            checkAltitude.Enabled = ((userCanEdit == true) && (m_JalreRo.m_RTParams.altAvail == true) && (checkHumidity.Checked == false));
            checkPurge.Enabled = ((userCanEdit == true) && (m_JalreRo.m_RTParams.purgeAvail == true));

            // The Info button appears only with humidity checked, and an open dialog closes once
            // humidity is unchecked.
            btnHumidityInfo.Visible = (checkHumidity.Checked == true);
            if ((m_HumInfoDlg.Visible == true) &&
                (checkHumidity.Checked == false))
            {
                m_HumInfoDlg.Hide();
            }

            // Next free slot in rectChans; shown channels take slots in channel order. If only
            // indices 0 and 2 are shown, index 2 moves to slot 1 at (236,7). It never passes 3,
            // since each channel uses at most one slot.
            int iDispCh = 0;
            for (int ch = 0; ch < NUMCHANS; ch++)
            {
                JalreRo.CTRLTYPE ptcStatus = m_JalreRo.m_AIConfig[ch].nPTCStatus;

                // Shown if the type is 5 or 8; if it is 1 or 10 with PTC status below LOAD; if it
                // is 6 or 9 with altitude checked; if it is 2, 3 or 4 with humidity checked; or if
                // it is 1 or 10 with status LOAD or HUM and PTC checked.
                if ((((m_JalreRo.m_AIConfig[ch].nType == 1) || (m_JalreRo.m_AIConfig[ch].nType == 10)) && (ptcStatus < JalreRo.CTRLTYPE.LOAD)) || // NORMAL type unless it's a PTC Slave, which goes down later
                     ((m_JalreRo.m_AIConfig[ch].nType == 6) && (checkAltitude.Checked == true)) ||
                     ((m_JalreRo.m_AIConfig[ch].nType == 9) && (checkAltitude.Checked == true)) ||
                     (((m_JalreRo.m_AIConfig[ch].nType == 2) || (m_JalreRo.m_AIConfig[ch].nType == 3) || (m_JalreRo.m_AIConfig[ch].nType == 4)) && (checkHumidity.Checked == true)) ||
                     (((m_JalreRo.m_AIConfig[ch].nType == 1) || (m_JalreRo.m_AIConfig[ch].nType == 10)) && ((ptcStatus == JalreRo.CTRLTYPE.LOAD) || (ptcStatus == JalreRo.CTRLTYPE.HUM)) && (checkPTC.Checked == true)) || // PTC slave replaces PV channel
                     ((m_JalreRo.m_AIConfig[ch].nType == 5) || (m_JalreRo.m_AIConfig[ch].nType == 8))
                    )
                {
                    // The panel is moved, not just shown, so the shown panels stay packed. Hidden
                    // panels keep whatever bounds they last had.
                    panelCh[ch].Bounds = rectChans[iDispCh];
                    iDispCh++;
                    panelCh[ch].Visible = true;
                    // Panel backgrounds follow this control's BackColor each time the layout runs.
                    panelCh[ch].BackColor = BackColor;
                }
                else
                {
                    panelCh[ch].Visible = false;
                }
                // Entry boxes are enabled by access level for every channel, shown or not.
                textNewSP[ch].Enabled = (userCanEdit == true);
                textRampRate[ch].Enabled = (userCanEdit == true);
            }
            // With PTC checked, channel index 0's setpoint and ramp inputs and labels are hidden.
            // They stay in the collections and are still parsed by SaveParams.
            textNewSP[0].Visible = (checkPTC.Checked == false);
            textRampRate[0].Visible = (checkPTC.Checked == false);
            labelSP[0].Visible = (checkPTC.Checked == false);
            labelRR[0].Visible = (checkPTC.Checked == false);
        }

        private void OnCheckOptions(object sender, System.EventArgs e)
        {
            // Every option click re-runs the exclusions, enable states and layout at once. The
            // choice is stored only when SaveParams runs.
            DisplayChannels();
        }

        private void listParamGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void OnClick_HumInfo(object sender, System.EventArgs e)
        {
            // Shows the shared dialog; DisplayChannels and Hide are what close it.
            m_HumInfoDlg.Show();
        }
        
        public void UpdateScreen(MANMODE_MSG msg, int param)
        {
            // Pushes config values into the controls for one message kind; UPDATE_DEV changes
            // nothing.
            switch (msg)
            {
                case MANMODE_MSG.UPDATE_AUX:
                    {
                        int i, j;
                        for (i = 0; i < listAux.Items.Count; i++)
                        {
                            j = listAux.Items[i].Data;
                            // Items whose Data lies past the end of aux are skipped.
                            if (j < m_JalreRo.m_ManModeOptions.aux.Length)
                            {
                                listAux.Items[i].Selected = m_JalreRo.m_ManModeOptions.aux[j];
                            }
                        }
                    }
                    break;
                case MANMODE_MSG.UPDATE_OPTS:
                    checkPTC.Checked = m_JalreRo.m_ManModeOptions.ptc;
                    checkHumidity.Checked = m_JalreRo.m_ManModeOptions.humidity;
                    checkLowHum.Checked = m_JalreRo.m_ManModeOptions.lowHumidity;
                    checkAltitude.Checked = m_JalreRo.m_ManModeOptions.altitude; 
                    checkPurge.Checked = m_JalreRo.m_ManModeOptions.purge;
                    // Unlike OnLoad, the fallback to 1 applies only when the list has at least two
                    // entries. A stored 3 on a two-entry list becomes 1; with an empty list, both
                    // the selection and the stored mode stay as they are.
                    if (m_JalreRo.m_ManModeOptions.refrigMode < listRefrig.Items.Count)
                    {
                        listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode;
                    }
                    else if (listRefrig.Items.Count >= 2)
                    {
                        listRefrig.SelectedIndex = m_JalreRo.m_ManModeOptions.refrigMode = 1;
                    }
                    break;
                case MANMODE_MSG.UPDATE_RAMP:
                    for (byte ch = 0; ch < NUMCHANS; ch++)
                    {
                        textRampRate[ch].Text = m_JalreRo.FormatData(ch, JalreRo.FORMAT.RR, m_JalreRo.m_ManModeParams[ch].rampRate);
                    }
                    break;
                case MANMODE_MSG.UPDATE_SP:
                    // param is the channel index and must be 0 to 3.
                    textNewSP[param].Text = m_JalreRo.FormatData((byte)param, JalreRo.FORMAT.SP, m_JalreRo.m_ManModeParams[param].newSetPt);
                    break;
                case MANMODE_MSG.UPDATE_DEV:
                    {
                    }
                    break;
            }
        }

        private void OnChanged_AuxList(object sender, Controls.ListChangedEventArgs e)
        {
        }

        private void checkManThrot_Click(object sender, System.EventArgs e)
        {
            // Shows or hides all four throttle buttons with the check. Unchecking also takes every
            // channel out of manual throttle; checking only reveals the buttons, and a channel
            // enters manual throttle only when its button's input is accepted.
            for (byte ch = 0; ch < NUMCHANS; ch++)
            {
                btnManThrot[ch].Visible = checkManThrot.Checked;
                if (checkManThrot.Checked == false)
                {
                    m_JalreRo.EnableManThrotMode(ch, false);
                }
            }
        }

        private void btnManThrot1_Click(object sender, System.EventArgs e)
        {
            // Each of the four handlers passes its zero-based channel index.
            SetManThrot(0, (Button)sender);
        }

        private void btnManThrot2_Click(object sender, System.EventArgs e)
        {
            SetManThrot(1, (Button)sender);
        }

        private void btnManThrot3_Click(object sender, System.EventArgs e)
        {
            SetManThrot(2, (Button)sender);
        }

        private void btnManThrot4_Click(object sender, System.EventArgs e)
        {
            SetManThrot(3, (Button)sender);
        }

        private void SetManThrot(byte ch, Object sender)
        {
            // Opens numeric entry on the button, limited to -100 to 100. Manual throttle is
            // enabled and a value stored only if the input is accepted.
            if (Input.GetNumericInput(-100f, 100f, 1, (Button)sender, m_JalreRo))
            {
                m_JalreRo.EnableManThrotMode(ch, true);

                // Read back from the button text that the input wrote, parsed with this channel's
                // throttle format.
                float flThrot = m_JalreRo.ParseData(ch, JalreRo.FORMAT.TH, btnManThrot[ch].Text);
                // Channel index 0 stores its throttle in m_fChannelOneThrottle; the other channels
                // write m_ControlData[ch].throttle.
                if (ch == 0)
                { 
                    m_JalreRo.m_fChannelOneThrottle = flThrot;
                }
                else
                {
                    m_JalreRo.m_ControlData[ch].throttle = flThrot;
                }
            }
            // Focus is moved off the button whether or not the input was accepted.
            HideMe.Focus();
        }
    }
}
