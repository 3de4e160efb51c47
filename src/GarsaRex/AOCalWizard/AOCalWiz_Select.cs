/*
 * Wizard step that lists eight analog outputs as radio buttons, two per module index, and records
 * which one the user will calibrate. On show, it reads the wizard's output configuration and bus
 * state to set each row's signal type and terminal text, or marks the row unused and disables it.
 * Clicks recompute the navigation so Next leads anywhere only once an output is checked. On Next,
 * SaveData copies the chosen index, texts, module and output number into the wizard, sets the
 * output to its stored zero counts, then flags the tick loop to send calibration data and waits
 * for its event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using WizardBase;

namespace GarsaRex.AOCalWizard
{
	public class AOCalWiz_Select : BaseInteriorStep
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAOSource;
        private System.Windows.Forms.Label labelSignalType;
        private System.Windows.Forms.RadioButton radioAO1;
        private System.Windows.Forms.Label lblSignalType1;
        private System.Windows.Forms.RadioButton radioAO2;
        private System.Windows.Forms.Label lblSignalType2;
        private System.Windows.Forms.RadioButton radioAO3;
        private System.Windows.Forms.Label lblSignalType3;
        private System.Windows.Forms.RadioButton radioAO4;
        private System.Windows.Forms.Label lblSignalType4;
        private System.Windows.Forms.RadioButton radioAO5;
        private System.Windows.Forms.Label lblSignalType5;
        private System.Windows.Forms.RadioButton radioAO6;
        private System.Windows.Forms.Label lblSignalType6;
        private System.Windows.Forms.RadioButton radioAO7;
        private System.Windows.Forms.Label lblSignalType7;
        private System.Windows.Forms.RadioButton radioAO8;
        private System.Windows.Forms.Label lblSignalType8;

		/// <summary>
		/// Filled in step with lblSignalType by InitControlCollections, so index i in both refers
		/// to the same output row.
		/// </summary>
		private Collection<RadioButton> radioAO = new Collection<RadioButton>();
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
		private Collection<Label> lblSignalType = new Collection<Label>();
        private GarsaRex.Controls.EtchedLine etchedLine1;

        public AOCalWiz_Select()
        {
			InitializeComponent();
            GarsaRex.Globalization.Lang.LoadStrings(this);

			// Must follow InitializeComponent, since the collections take the designer-created
			// controls, which are null before it.
			InitControlCollections();
		}

        public AOCalWiz_Select(string title, string desc)
            : this()
        {
            StepTitle = title;
            StepDescription = desc;
        }

        private void InitControlCollections()
        {
			radioAO.Add(this.radioAO1);
            radioAO.Add(this.radioAO2);
			radioAO.Add(this.radioAO3);
            radioAO.Add(this.radioAO4);
			radioAO.Add(this.radioAO5);
            radioAO.Add(this.radioAO6);
			radioAO.Add(this.radioAO7);
            radioAO.Add(this.radioAO8);

            lblSignalType.Add(this.lblSignalType1);
			lblSignalType.Add(this.lblSignalType2);
			lblSignalType.Add(this.lblSignalType3);
            lblSignalType.Add(this.lblSignalType4);
            lblSignalType.Add(this.lblSignalType5);
            lblSignalType.Add(this.lblSignalType6);
            lblSignalType.Add(this.lblSignalType7);
            lblSignalType.Add(this.lblSignalType8);
        }

		#region Event Handlers

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			AOCalWizard wiz = (AOCalWizard)Wizard;

			for (int i = 0; i < 8; i++)
			{
				// Two outputs share each module index: i=5 gives cm=2, and an odd i is the second
				// output of that pair.
				int cm = i / 2;

				// A row counts as used only when its configured variable is nonzero and the bus
				// reports that module index as set.
				if ((wiz.m_JalreRo.m_AOutConfig[i].variable != 0) &&
					 wiz.m_TickLoop.TBus.m_bCM[cm])
				{
					// A type other than 0 or 1 leaves the label text as it was.
					if (wiz.m_JalreRo.m_AOutConfig[i].type == 0)
                        lblSignalType[i].Text = Globalization.Lang.GetString("VOLTAGE");
					else if (wiz.m_JalreRo.m_AOutConfig[i].type == 1)
                        lblSignalType[i].Text = Globalization.Lang.GetString("CURRENT");

					// Terminal text depends on the module kind; for example i=3 where IsCMX holds
					// gives "CM1, TB4 Pins 3 and 4".
					if (wiz.m_TickLoop.TBus.IsCMX((byte)cm))
					{
						radioAO[i].Text = string.Format("CM{0:D}, TB4 Pins {1:S}",
														cm,
                                                        (i % 2 != 0) ? "3 and 4" : "1 and 2");
					}
					else if(wiz.m_TickLoop.TBus.IsCM2((byte)cm))
					{
						radioAO[i].Text = string.Format("CM{0:D}, TB16 Pins {1:S}",
														cm,
                                                        (i % 2 != 0) ? "3 and 4" : "1 and 2");
					}
					else
					{
						radioAO[i].Text = string.Format("CM{0:D}, {1:S}",
														cm,
                                                        (i % 2 != 0) ? "TB 15" : "TB 14");
					}
				}
				else
				{
                    lblSignalType[i].Text = Globalization.Lang.GetString("UNUSED");
					radioAO[i].Enabled = false;
					lblSignalType[i].Enabled = false;
				}
			}

			// Runs after the rows are set so that a selection kept from an earlier visit still
			// leads on to the next step.
			UpdateNavButtons();
		}

		private void OnSelectOutput(object sender, EventArgs e)
		{
			UpdateNavButtons();
		}
		#endregion

		#region Utility Methods
		private void UpdateNavButtons()
		{
			int selection = GetSelAO();

			// An empty NextStep gives no step to advance to until an output is checked; Previous
			// returns to the intro step in both cases.
			if (selection != -1)
			{
				NextStep = "AOCalWiz_Low";
				PreviousStep = "AOCalWiz_Intro";
			}
			else
			{
				NextStep = "";
				PreviousStep = "AOCalWiz_Intro";
			}
		}

		/// <summary>
		/// Returns the index 0 to 7 of the first checked radio button, or -1 when none is checked.
		/// </summary>
		private int GetSelAO()
		{
			int selection = -1;

			for (int i = 0; i < 8; i++)
			{
				if (radioAO[i].Checked)
				{
					selection = i;
					break;
				}
			}

			return selection;
		}

        protected override void OnNext()
        {
            // Saving before the base call lets the following step read the selection from the
            // wizard.
            SaveData();
            base.OnNext();
        }

        private void SaveData()
        {
            AOCalWizard wiz = (AOCalWizard)this.Wizard;
            int sel = this.GetSelAO();
            // Same pairing as OnShowStep: sel=5 gives cm=2 and output=1.
            int cm = sel / 2;
            int output;
            if (sel % 2 == 0)
                output = 0;
            else
                output = 1;

            wiz.m_strTBString = this.radioAO[sel].Text;
            wiz.m_strSignal = lblSignalType[sel].Text;
            wiz.m_JalreRo.m_CalAOutNum = (byte)sel;
            // Zero counts are looked up by module index and output within that module.
            wiz.m_ZeroCounts = wiz.m_JalreRo.m_AOutCalData.zero[cm][output];
            wiz.m_nCM = cm;
            wiz.m_nOutput = output;
            wiz.m_nAONum = sel;

            wiz.m_JalreRo.SetAOThrottle((byte)sel, (ushort)wiz.m_ZeroCounts);

            wiz.m_JalreRo.m_AOutCalData.cm = (byte)cm;
            wiz.m_JalreRo.m_AOutCalData.data = (byte)((sel % 2 != 0) ? 64 : 32);

            // Reset comes before setting the flag so that an event set by an earlier send cannot
            // end this wait at once; the wait returns on the event or after the timeout, and its
            // result is not checked.
            wiz.m_TickLoop.SendAOCalDataEvent.Reset();
            wiz.m_TickLoop.SendAOCalData = true;
            wiz.m_TickLoop.SendAOCalDataEvent.WaitOne(5000, false); // 5 second timeout
        }
		#endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.lblAOSource = new System.Windows.Forms.Label();
            this.labelSignalType = new System.Windows.Forms.Label();
            this.radioAO1 = new System.Windows.Forms.RadioButton();
            this.lblSignalType1 = new System.Windows.Forms.Label();
            this.radioAO2 = new System.Windows.Forms.RadioButton();
            this.lblSignalType2 = new System.Windows.Forms.Label();
            this.radioAO3 = new System.Windows.Forms.RadioButton();
            this.lblSignalType3 = new System.Windows.Forms.Label();
            this.radioAO4 = new System.Windows.Forms.RadioButton();
            this.lblSignalType4 = new System.Windows.Forms.Label();
            this.radioAO5 = new System.Windows.Forms.RadioButton();
            this.lblSignalType5 = new System.Windows.Forms.Label();
            this.radioAO6 = new System.Windows.Forms.RadioButton();
            this.lblSignalType6 = new System.Windows.Forms.Label();
            this.radioAO7 = new System.Windows.Forms.RadioButton();
            this.lblSignalType7 = new System.Windows.Forms.Label();
            this.radioAO8 = new System.Windows.Forms.RadioButton();
            this.lblSignalType8 = new System.Windows.Forms.Label();
            this.etchedLine1 = new GarsaRex.Controls.EtchedLine();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAOSource
            // 
            this.lblAOSource.Location = new System.Drawing.Point(99, 4);
            this.lblAOSource.Name = "lblAOSource";
            this.lblAOSource.Size = new System.Drawing.Size(138, 20);
            this.lblAOSource.Text = "Analog Output Source";
            this.lblAOSource.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelSignalType
            // 
            this.labelSignalType.Location = new System.Drawing.Point(290, 4);
            this.labelSignalType.Name = "labelSignalType";
            this.labelSignalType.Size = new System.Drawing.Size(76, 20);
            this.labelSignalType.Text = "Signal Type";
            this.labelSignalType.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO1
            // 
            this.radioAO1.Location = new System.Drawing.Point(99, 28);
            this.radioAO1.Name = "radioAO1";
            this.radioAO1.Size = new System.Drawing.Size(156, 20);
            this.radioAO1.TabIndex = 4;
            this.radioAO1.TabStop = false;
            this.radioAO1.Text = "CM0:1";
            this.radioAO1.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType1
            // 
            this.lblSignalType1.Location = new System.Drawing.Point(301, 28);
            this.lblSignalType1.Name = "lblSignalType1";
            this.lblSignalType1.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType1.Text = "Voltage";
            this.lblSignalType1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO2
            // 
            this.radioAO2.Location = new System.Drawing.Point(99, 54);
            this.radioAO2.Name = "radioAO2";
            this.radioAO2.Size = new System.Drawing.Size(156, 20);
            this.radioAO2.TabIndex = 7;
            this.radioAO2.TabStop = false;
            this.radioAO2.Text = "CM0:2";
            this.radioAO2.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType2
            // 
            this.lblSignalType2.Location = new System.Drawing.Point(301, 54);
            this.lblSignalType2.Name = "lblSignalType2";
            this.lblSignalType2.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType2.Text = "Voltage";
            this.lblSignalType2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO3
            // 
            this.radioAO3.Location = new System.Drawing.Point(99, 80);
            this.radioAO3.Name = "radioAO3";
            this.radioAO3.Size = new System.Drawing.Size(156, 20);
            this.radioAO3.TabIndex = 10;
            this.radioAO3.TabStop = false;
            this.radioAO3.Text = "CM1:1";
            this.radioAO3.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType3
            // 
            this.lblSignalType3.Location = new System.Drawing.Point(301, 80);
            this.lblSignalType3.Name = "lblSignalType3";
            this.lblSignalType3.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType3.Text = "Voltage";
            this.lblSignalType3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO4
            // 
            this.radioAO4.Location = new System.Drawing.Point(99, 106);
            this.radioAO4.Name = "radioAO4";
            this.radioAO4.Size = new System.Drawing.Size(156, 20);
            this.radioAO4.TabIndex = 13;
            this.radioAO4.TabStop = false;
            this.radioAO4.Text = "CM1:2";
            this.radioAO4.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType4
            // 
            this.lblSignalType4.Location = new System.Drawing.Point(301, 106);
            this.lblSignalType4.Name = "lblSignalType4";
            this.lblSignalType4.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType4.Text = "Voltage";
            this.lblSignalType4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO5
            // 
            this.radioAO5.Location = new System.Drawing.Point(99, 132);
            this.radioAO5.Name = "radioAO5";
            this.radioAO5.Size = new System.Drawing.Size(156, 20);
            this.radioAO5.TabIndex = 16;
            this.radioAO5.TabStop = false;
            this.radioAO5.Text = "CM2:1";
            this.radioAO5.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType5
            // 
            this.lblSignalType5.Location = new System.Drawing.Point(301, 132);
            this.lblSignalType5.Name = "lblSignalType5";
            this.lblSignalType5.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType5.Text = "Voltage";
            this.lblSignalType5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO6
            // 
            this.radioAO6.Location = new System.Drawing.Point(99, 158);
            this.radioAO6.Name = "radioAO6";
            this.radioAO6.Size = new System.Drawing.Size(156, 20);
            this.radioAO6.TabIndex = 19;
            this.radioAO6.TabStop = false;
            this.radioAO6.Text = "CM2:2";
            this.radioAO6.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType6
            // 
            this.lblSignalType6.Location = new System.Drawing.Point(301, 158);
            this.lblSignalType6.Name = "lblSignalType6";
            this.lblSignalType6.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType6.Text = "Voltage";
            this.lblSignalType6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO7
            // 
            this.radioAO7.Location = new System.Drawing.Point(99, 184);
            this.radioAO7.Name = "radioAO7";
            this.radioAO7.Size = new System.Drawing.Size(156, 20);
            this.radioAO7.TabIndex = 22;
            this.radioAO7.TabStop = false;
            this.radioAO7.Text = "CM3:1";
            this.radioAO7.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType7
            // 
            this.lblSignalType7.Location = new System.Drawing.Point(301, 184);
            this.lblSignalType7.Name = "lblSignalType7";
            this.lblSignalType7.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType7.Text = "Voltage";
            this.lblSignalType7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // radioAO8
            // 
            this.radioAO8.Location = new System.Drawing.Point(99, 210);
            this.radioAO8.Name = "radioAO8";
            this.radioAO8.Size = new System.Drawing.Size(156, 20);
            this.radioAO8.TabIndex = 25;
            this.radioAO8.TabStop = false;
            this.radioAO8.Text = "CM3:2";
            this.radioAO8.Click += new System.EventHandler(this.OnSelectOutput);
            // 
            // lblSignalType8
            // 
            this.lblSignalType8.Location = new System.Drawing.Point(301, 210);
            this.lblSignalType8.Name = "lblSignalType8";
            this.lblSignalType8.Size = new System.Drawing.Size(55, 20);
            this.lblSignalType8.Text = "Voltage";
            this.lblSignalType8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // etchedLine1
            // 
            this.etchedLine1.Location = new System.Drawing.Point(99, 23);
            this.etchedLine1.Name = "etchedLine1";
            this.etchedLine1.Size = new System.Drawing.Size(274, 2);
            this.etchedLine1.TabIndex = 36;
            this.etchedLine1.Text = "etchedLine1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(99, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 20);
            this.label1.Text = "Analog Output Source";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(290, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 20);
            this.label2.Text = "Signal Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // AOCalWiz_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.etchedLine1);
            this.Controls.Add(this.radioAO8);
            this.Controls.Add(this.lblSignalType8);
            this.Controls.Add(this.radioAO7);
            this.Controls.Add(this.lblSignalType7);
            this.Controls.Add(this.radioAO6);
            this.Controls.Add(this.lblSignalType6);
            this.Controls.Add(this.radioAO5);
            this.Controls.Add(this.lblSignalType5);
            this.Controls.Add(this.radioAO4);
            this.Controls.Add(this.lblSignalType4);
            this.Controls.Add(this.radioAO3);
            this.Controls.Add(this.lblSignalType3);
            this.Controls.Add(this.radioAO2);
            this.Controls.Add(this.lblSignalType2);
            this.Controls.Add(this.radioAO1);
            this.Controls.Add(this.lblSignalType1);
            this.Controls.Add(this.lblAOSource);
            this.Controls.Add(this.labelSignalType);
            this.Name = "AOCalWiz_Select";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size(410, 251);
            this.StepDescription = "Select the analog outputs you wish to calibrate.";
            this.StepTitle = "Analog Outputs";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
