using System;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Controls;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.AICalWizard
{
    /// <summary>
    /// High calibration point: the counterpart of AICalWiz_Zero. For thermocouples the simulator
    /// value entered here is the span point sent by AICalWiz_SpanWait.
    /// </summary>
    public class AICalWiz_Span : WizardBase.BaseInteriorStep
    {
        private System.ComponentModel.Container components = null;
        private Label lblSelectedInputs;
        private Label lblCM0Inputs;
        private Label lblCM1Inputs;
        private Label lblCM2Inputs;
        private Label lblCM3Inputs;
        private Label lblInstructions1;
        private Label lblInstructions2;
        private Label lblInstructions3;
        private Label lblInstructions4;
        private Label lblSimValue;
        private NumericTextBox textValue;
        private Button HideMe;
        private object m_LastFocusControl = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Designer generated code
        private void InitializeComponent()
        {
            this.lblSelectedInputs = new System.Windows.Forms.Label();
            this.lblCM0Inputs = new System.Windows.Forms.Label();
            this.lblCM1Inputs = new System.Windows.Forms.Label();
            this.lblCM2Inputs = new System.Windows.Forms.Label();
            this.lblCM3Inputs = new System.Windows.Forms.Label();
            this.lblInstructions1 = new System.Windows.Forms.Label();
            this.lblInstructions2 = new System.Windows.Forms.Label();
            this.lblInstructions3 = new System.Windows.Forms.Label();
            this.lblInstructions4 = new System.Windows.Forms.Label();
            this.lblSimValue = new System.Windows.Forms.Label();
            this.textValue = new GarsaRex.Controls.NumericTextBox();
            this.HideMe = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectedInputs
            // 
            this.lblSelectedInputs.Location = new System.Drawing.Point(24, 13);
            this.lblSelectedInputs.Name = "lblSelectedInputs";
            this.lblSelectedInputs.Size = new System.Drawing.Size(106, 20);
            this.lblSelectedInputs.Text = "Selected Inputs:";
            // 
            // lblCM0Inputs
            // 
            this.lblCM0Inputs.Location = new System.Drawing.Point(130, 13);
            this.lblCM0Inputs.Name = "lblCM0Inputs";
            this.lblCM0Inputs.Size = new System.Drawing.Size(268, 20);
            // 
            // lblCM1Inputs
            // 
            this.lblCM1Inputs.Location = new System.Drawing.Point(130, 33);
            this.lblCM1Inputs.Name = "lblCM1Inputs";
            this.lblCM1Inputs.Size = new System.Drawing.Size(268, 20);
            // 
            // lblCM2Inputs
            // 
            this.lblCM2Inputs.Location = new System.Drawing.Point(130, 53);
            this.lblCM2Inputs.Name = "lblCM2Inputs";
            this.lblCM2Inputs.Size = new System.Drawing.Size(268, 20);
            // 
            // lblCM3Inputs
            // 
            this.lblCM3Inputs.Location = new System.Drawing.Point(130, 73);
            this.lblCM3Inputs.Name = "lblCM3Inputs";
            this.lblCM3Inputs.Size = new System.Drawing.Size(268, 20);
            // 
            // lblInstructions1
            // 
            this.lblInstructions1.Location = new System.Drawing.Point(24, 93);
            this.lblInstructions1.Name = "lblInstructions1";
            this.lblInstructions1.Size = new System.Drawing.Size(450, 20);
            // 
            // lblInstructions2
            // 
            this.lblInstructions2.Location = new System.Drawing.Point(24, 113);
            this.lblInstructions2.Name = "lblInstructions2";
            this.lblInstructions2.Size = new System.Drawing.Size(450, 20);
            // 
            // lblInstructions3
            // 
            this.lblInstructions3.Location = new System.Drawing.Point(24, 133);
            this.lblInstructions3.Name = "lblInstructions3";
            this.lblInstructions3.Size = new System.Drawing.Size(450, 20);
            // 
            // lblInstructions4
            // 
            this.lblInstructions4.Location = new System.Drawing.Point(24, 153);
            this.lblInstructions4.Name = "lblInstructions4";
            this.lblInstructions4.Size = new System.Drawing.Size(450, 20);
            // 
            // lblSimValue
            // 
            this.lblSimValue.Location = new System.Drawing.Point(144, 206);
            this.lblSimValue.Name = "lblSimValue";
            this.lblSimValue.Size = new System.Drawing.Size(105, 20);
            this.lblSimValue.Text = "Simulator Value:";
            // 
            // textValue
            // 
            this.textValue.AllowSpace = false;
            this.textValue.Location = new System.Drawing.Point(245, 203);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(59, 23);
            this.textValue.TabIndex = 1;
            this.textValue.TabStop = false;
            this.textValue.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // HideMe
            // 
            this.HideMe.Location = new System.Drawing.Point(4, 205);
            this.HideMe.Name = "HideMe";
            this.HideMe.Size = new System.Drawing.Size(72, 20);
            this.HideMe.TabIndex = 2;
            this.HideMe.Text = "HideMe";
            this.HideMe.Visible = false;
            this.HideMe.GotFocus += new System.EventHandler(this.HideMe_OnFocus);
            // 
            // AICalWiz_Span
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HideMe);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.lblSimValue);
            this.Controls.Add(this.lblInstructions4);
            this.Controls.Add(this.lblInstructions3);
            this.Controls.Add(this.lblInstructions2);
            this.Controls.Add(this.lblInstructions1);
            this.Controls.Add(this.lblCM3Inputs);
            this.Controls.Add(this.lblCM2Inputs);
            this.Controls.Add(this.lblCM1Inputs);
            this.Controls.Add(this.lblCM0Inputs);
            this.Controls.Add(this.lblSelectedInputs);
            this.Name = "AICalWiz_Span";
            this.NextStep = "AICalWiz_SpanWait";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "AICalWiz_ZeroWait";
            this.Size = new System.Drawing.Size(477, 233);
            this.StepDescription = "Follow the instructions to set the high calibration point.";
            this.StepTitle = "High Calibration Value";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }
        #endregion

        public AICalWiz_Span()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
        }

        public AICalWiz_Span(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            this.StepTitle = title;
            this.StepDescription = desc;
        }

        /// <summary>
        /// The high point takes 40 to 400, the mirror of the low point's -200 to -40.
        /// </summary>
        private void OnSetFocus(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                m_LastFocusControl = sender;
                AICalWizard wizard = ((AICalWizard)this.Wizard);
                if (Input.GetNumericInput(40.0f, 400.0f, 1, (Control)sender, wizard.m_JalreRo))
                {
                    this.UpdateNavButtons();
                }
                this.HideMe.Focus();
            }
        }

        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);
            JalreRo.AI_CAL_TYPES type = wizard.m_JalreRo.m_CalData.type;

            if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT1"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT2"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT3"));
                lblInstructions4.Text = string.Format("4. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
            }
            else if (type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT5"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT6"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
                lblInstructions4.Text = "";
            }
            else if (type == JalreRo.AI_CAL_TYPES.RTD)
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT7"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT8"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
                lblInstructions4.Text = "";
            }

            this.textValue.Visible = type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
            this.lblSimValue.Visible = type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE;

            lblCM0Inputs.Text = wizard.m_strCMInputs[0];
            lblCM1Inputs.Text = wizard.m_strCMInputs[1];
            lblCM2Inputs.Text = wizard.m_strCMInputs[2];
            lblCM3Inputs.Text = wizard.m_strCMInputs[3];

            this.UpdateNavButtons();
        }

        private void UpdateNavButtons()
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);

            // For thermocouples, Next stays disabled until a value has been entered.
            if (wizard.m_JalreRo.m_CalData.type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE && textValue.Text.Length == 0)
            {
                NextStep = "";
            }
            else
            {
                NextStep = "AICalWiz_SpanWait";
            }
            PreviousStep = "AICalWiz_ZeroWait";
        }

        protected override void OnNext()
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);
            try
            {
                wizard.m_fSpanPoint = Lang.ParseFloat(this.textValue.Text);
            }
            catch
            {
                wizard.m_fSpanPoint = 40.0f;
            }
            base.OnNext();
        }

        private void HideMe_OnFocus(object sender, System.EventArgs e)
        {
            m_LastFocusControl = null;
        }
    }
}
