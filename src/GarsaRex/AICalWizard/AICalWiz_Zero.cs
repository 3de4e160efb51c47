/*
 * Shows the low calibration point step of the analog input calibration wizard and passes the value
 * entered there into the shared AICalWizard. When the step is shown, OnShowStep fills the
 * instruction lines and input labels from the wizard's calibration type and CM input strings, then
 * UpdateNavButtons picks the previous and next step names. Only the thermocouple type shows the
 * value box, and focusing that box opens a numeric prompt limited to m_fMinPoint..m_fMaxPoint. On
 * Next, SaveData writes the parsed box text to the wizard's m_fZeroPoint before the base class
 * moves on.
 */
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
    /// Summary description for AICalWiz_Zero.
    /// </summary>
    public class AICalWiz_Zero : WizardBase.BaseInteriorStep
    {
        private System.ComponentModel.Container components = null;
        private Label lblSelectedInputs;
        private Label lblCM0Inputs;
        private Label lblInstructions1;
        private Label lblInstructions2;
        private Label lblInstructions3;
        private Label lblInstructions4;
        private Label lblSimValue;
        protected NumericTextBox textValue;
        private Button HideMe;
        private Label lblValue;
        private Label label1;
        private Label lblCM2Inputs;
        private Label lblCM1Inputs;
        private Label lblCM3Inputs;
        /// <summary>
        /// Holds the box whose prompt is open, so a second GotFocus from the same box while the
        /// prompt is up is skipped; null means the next focus prompts.
        /// </summary>
        private object m_LastFocusControl = null;
        /// <summary>
        /// The range the point is entered in and the step that waits for it; AICalWiz_Span sets
        /// its own.
        /// </summary>
        protected float m_fMinPoint = -200.0f;
        protected float m_fMaxPoint = -40.0f;
        protected string m_strWaitStep = "AICalWiz_ZeroWait";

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
            this.lblInstructions1 = new System.Windows.Forms.Label();
            this.lblInstructions2 = new System.Windows.Forms.Label();
            this.lblInstructions3 = new System.Windows.Forms.Label();
            this.lblInstructions4 = new System.Windows.Forms.Label();
            this.lblSimValue = new System.Windows.Forms.Label();
            this.lblCM2Inputs = new System.Windows.Forms.Label();
            this.lblCM1Inputs = new System.Windows.Forms.Label();
            this.lblCM3Inputs = new System.Windows.Forms.Label();
            this.textValue = new GarsaRex.Controls.NumericTextBox();
            this.HideMe = new System.Windows.Forms.Button();
            this.lblValue = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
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
            this.lblCM0Inputs.Text = "CM0:1,2,3,4,5,6,7,8";
            // 
            // lblInstructions1
            // 
            this.lblInstructions1.Location = new System.Drawing.Point(24, 93);
            this.lblInstructions1.Name = "lblInstructions1";
            this.lblInstructions1.Size = new System.Drawing.Size(450, 20);
            this.lblInstructions1.Text = "1. Connect";
            // 
            // lblInstructions2
            // 
            this.lblInstructions2.Location = new System.Drawing.Point(24, 113);
            this.lblInstructions2.Name = "lblInstructions2";
            this.lblInstructions2.Size = new System.Drawing.Size(450, 20);
            this.lblInstructions2.Text = "2. Adjust";
            // 
            // lblInstructions3
            // 
            this.lblInstructions3.Location = new System.Drawing.Point(24, 133);
            this.lblInstructions3.Name = "lblInstructions3";
            this.lblInstructions3.Size = new System.Drawing.Size(450, 20);
            this.lblInstructions3.Text = "3. Enter";
            // 
            // lblInstructions4
            // 
            this.lblInstructions4.Location = new System.Drawing.Point(24, 153);
            this.lblInstructions4.Name = "lblInstructions4";
            this.lblInstructions4.Size = new System.Drawing.Size(450, 20);
            this.lblInstructions4.Text = "4. Hit Next...";
            // 
            // lblSimValue
            // 
            this.lblSimValue.Location = new System.Drawing.Point(144, 206);
            this.lblSimValue.Name = "lblSimValue";
            this.lblSimValue.Size = new System.Drawing.Size(105, 20);
            this.lblSimValue.Text = "Simulator Value:";
            // 
            // lblCM2Inputs
            // 
            this.lblCM2Inputs.Location = new System.Drawing.Point(130, 53);
            this.lblCM2Inputs.Name = "lblCM2Inputs";
            this.lblCM2Inputs.Size = new System.Drawing.Size(268, 20);
            this.lblCM2Inputs.Text = "CM2:1,2,3,4,5,6,7,8";
            // 
            // lblCM1Inputs
            // 
            this.lblCM1Inputs.Location = new System.Drawing.Point(130, 33);
            this.lblCM1Inputs.Name = "lblCM1Inputs";
            this.lblCM1Inputs.Size = new System.Drawing.Size(268, 20);
            this.lblCM1Inputs.Text = "CM1:1,2,3,4,5,6,7,8";
            // 
            // lblCM3Inputs
            // 
            this.lblCM3Inputs.Location = new System.Drawing.Point(130, 73);
            this.lblCM3Inputs.Name = "lblCM3Inputs";
            this.lblCM3Inputs.Size = new System.Drawing.Size(268, 20);
            this.lblCM3Inputs.Text = "CM3:1,2,3,4,5,6,7,8";
            // 
            // textValue
            // 
            this.textValue.AllowSpace = false;
            this.textValue.Location = new System.Drawing.Point(245, 203);
            this.textValue.Name = "textValue";
            this.textValue.Size = new System.Drawing.Size(59, 23);
            this.textValue.TabIndex = 31;
            this.textValue.TabStop = false;
            this.textValue.GotFocus += new System.EventHandler(this.OnSetFocus);
            // 
            // HideMe
            // 
            this.HideMe.Location = new System.Drawing.Point(4, 205);
            this.HideMe.Name = "HideMe";
            this.HideMe.Size = new System.Drawing.Size(72, 20);
            this.HideMe.TabIndex = 53;
            this.HideMe.Text = "HideMe";
            this.HideMe.Visible = false;
            this.HideMe.GotFocus += new System.EventHandler(this.HideMe_OnFocus);
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(144, 206);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(105, 20);
            this.lblValue.Text = "Simulator Value:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 20);
            this.label1.Text = "Selected Inputs:";
            // 
            // AICalWiz_Zero
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HideMe);
            this.Controls.Add(this.textValue);
            this.Controls.Add(this.lblCM3Inputs);
            this.Controls.Add(this.lblCM1Inputs);
            this.Controls.Add(this.lblCM2Inputs);
            this.Controls.Add(this.lblSimValue);
            this.Controls.Add(this.lblInstructions4);
            this.Controls.Add(this.lblInstructions3);
            this.Controls.Add(this.lblInstructions2);
            this.Controls.Add(this.lblInstructions1);
            this.Controls.Add(this.lblSelectedInputs);
            this.Controls.Add(this.lblCM0Inputs);
            this.Name = "AICalWiz_Zero";
            this.NumLinesToDraw = 0;
            this.Size = new System.Drawing.Size(477, 233);
            this.StepDescription = "Follow the instructions to set the low calibration point.";
            this.StepTitle = "Low Calibration Value";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Lang.LoadStrings runs after InitializeComponent because it works on the controls that
        /// call creates.
        /// </summary>
        public AICalWiz_Zero() : base()
        {
            // This call is required by the autogenerated code.
            InitializeComponent();

            Lang.LoadStrings(this);
        }

        /// <summary>
        /// Title and description are set after Lang.LoadStrings, so these arguments win over
        /// whatever StepTitle and StepDescription held before.
        /// </summary>
        public AICalWiz_Zero(string title, string desc) : base()
        {
            // This call is required by the autogenerated code.
            InitializeComponent();

            Lang.LoadStrings(this);

            this.StepTitle = title;
            this.StepDescription = desc;
        }

        /// <summary>
        /// Opens the numeric prompt with the step's range, then makes the hidden HideMe button the
        /// active control (it cannot take the focus while hidden) and resets m_LastFocusControl,
        /// so the next click on the box prompts again.
        /// </summary>
        private void OnSetFocus(object sender, EventArgs e)
        {
            if (m_LastFocusControl != sender)
            {
                // Set before the prompt opens so that re-entry through the same box during the
                // prompt fails the check above.
                m_LastFocusControl = sender;
                TextBox cntl = (TextBox)sender;

                AICalWizard wizard = ((AICalWizard)this.Wizard);
                // The step's range and the wizard's m_JalreRo go to the prompt, and the next step
                // is re-chosen only when the call returns true.
                if (Input.GetNumericInput(m_fMinPoint, m_fMaxPoint, 1, (Control)sender, wizard.m_JalreRo))
                {
                    this.UpdateNavButtons();
                }
                this.ActiveControl = this.HideMe;
                m_LastFocusControl = null;
            }
        }

        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);
            // The calibration type chosen earlier in the wizard decides the instruction text and
            // whether a value is asked for at all.
            JalreRo.AI_CAL_TYPES type = wizard.m_JalreRo.m_CalData.type;

            if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE)    // Thermocouple
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT1"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT2"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT3"));
                lblInstructions4.Text = string.Format("4. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
            }
            else if (type == JalreRo.AI_CAL_TYPES.ANALOG_INPUT)     // Analog Input
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT5"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT6"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
                lblInstructions4.Text = "";
            }
            else if (type == JalreRo.AI_CAL_TYPES.RTD)     // RTD
            {
                lblInstructions1.Text = string.Format("1. {0:S}", Lang.GetString("PV_CAL_TEXT7"));
                lblInstructions2.Text = string.Format("2. {0:S}", Lang.GetString("PV_CAL_TEXT8"));
                lblInstructions3.Text = string.Format("3. {0:S}", Lang.GetString("PV_CAL_TEXT4"));
                lblInstructions4.Text = "";
            }

            // Only a thermocouple takes a typed simulator value; for other types the box stays
            // hidden and empty.
            this.textValue.Visible = type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
            this.lblSimValue.Visible = type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE;
            
            // m_strCMInputs must hold at least four entries, one per CM label.
            lblCM0Inputs.Text = wizard.m_strCMInputs[0];
            lblCM1Inputs.Text = wizard.m_strCMInputs[1];
            lblCM2Inputs.Text = wizard.m_strCMInputs[2];
            lblCM3Inputs.Text = wizard.m_strCMInputs[3];
            
            this.UpdateNavButtons();
        }

        /// <summary>
        /// Chooses the step names that Back and Next lead to; a subclass may override it, and it
        /// runs again each time a value is entered.
        /// </summary>
        protected virtual void UpdateNavButtons()
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);
            JalreRo.AI_CAL_TYPES type = wizard.m_JalreRo.m_CalData.type;

            // Example: a Config wizard whose m_CfgCalType is Thermocouple goes back to
            // AICalWiz_TCSelect, a ProcVar wizard to AICalWiz_PVSelect, and any other type to
            // AICalWiz_MonSelect.
            if (wizard.m_WizardType == AI_CALWIZ_TYPE.Config)
            {
                this.PreviousStep = wizard.m_CfgCalType == AI_CFGCAL_INPUTTYPE.Thermocouple ? "AICalWiz_TCSelect" : "AICalWiz_AISelect";
            }
            else if (wizard.m_WizardType == AI_CALWIZ_TYPE.ProcVar)
            {
                this.PreviousStep = "AICalWiz_PVSelect";
            }
            else
            {
                this.PreviousStep = "AICalWiz_MonSelect";
            }

            // A thermocouple with no value typed leaves NextStep empty, so there is no next step
            // until textValue holds text.
            if (type == JalreRo.AI_CAL_TYPES.THERMOCOUPLE && textValue.Text.Length == 0)
            {
                NextStep = "";
            }
            else
            {
                NextStep = m_strWaitStep;
            }
        }


        /// <summary>
        /// SaveData runs first so that m_fZeroPoint is already stored in the wizard when
        /// base.OnNext moves on.
        /// </summary>
        protected override void OnNext()
        {
            this.SaveData();
            base.OnNext();
        }

        /// <summary>
        /// For non-thermocouple types the box is hidden and its text is normally empty, so the
        /// value stored depends on what Lang.ParseFloat does with that text.
        /// </summary>
        protected virtual void SaveData()
        {
            AICalWizard wizard = ((AICalWizard)this.Wizard);

            try
            {
                wizard.m_fZeroPoint = Lang.ParseFloat(this.textValue.Text);
            }
            catch
            {
                // If Lang.ParseFloat throws, the zero point becomes -40.0, the same as the default
                // m_fMaxPoint.
                wizard.m_fZeroPoint = -40.0f;
            }
        }

        private void HideMe_OnFocus(object sender, System.EventArgs e)
        {
            m_LastFocusControl = null;
        }
    }
}
