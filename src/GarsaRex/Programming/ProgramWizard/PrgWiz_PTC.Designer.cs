using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
    partial class PrgWiz_PTC : BaseInteriorStep
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioNo = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioYes = new System.Windows.Forms.RadioButton();
            this.lblEnablePTC = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radioNo
            // 
            this.radioNo.Checked = true;
            this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioNo.Location = new System.Drawing.Point(76, 3);
            this.radioNo.Name = "radioNo";
            this.radioNo.Size = new System.Drawing.Size(58, 20);
            this.radioNo.TabIndex = 1;
            this.radioNo.TabStop = false;
            this.radioNo.Text = "No";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioNo);
            this.panel1.Controls.Add(this.radioYes);
            this.panel1.Location = new System.Drawing.Point(178, 74);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(133, 29);
            // 
            // radioYes
            // 
            this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.radioYes.Location = new System.Drawing.Point(3, 3);
            this.radioYes.Name = "radioYes";
            this.radioYes.Size = new System.Drawing.Size(58, 20);
            this.radioYes.TabIndex = 0;
            this.radioYes.TabStop = false;
            this.radioYes.Text = "Yes";
            // 
            // lblEnablePTC
            // 
            this.lblEnablePTC.Location = new System.Drawing.Point(178, 50);
            this.lblEnablePTC.Name = "lblEnablePTC";
            this.lblEnablePTC.Size = new System.Drawing.Size(134, 20);
            this.lblEnablePTC.Text = "Will you need PTC?";
            // 
            // PrgWiz_PTC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblEnablePTC);
            this.Name = "PrgWiz_PTC";
            this.NextStep = "PrgWiz_Altitude";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_Humidity";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Specify whether you wish to control Product or Air Temperature.";
            this.StepTitle = "Product Temperature Control (PTC) Setup";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.RadioButton radioNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioYes;
        private System.Windows.Forms.Label lblEnablePTC;
    }
}
