namespace GarsaRex.AICalWizard {
    partial class AICalWiz_Finish {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.AICal_FinishInfo = new System.Windows.Forms.Label();
            this.FinishInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AICal_FinishInfo
            // 
            this.AICal_FinishInfo.Location = new System.Drawing.Point(25, 75);
            this.AICal_FinishInfo.Name = "AICal_FinishInfo";
            this.AICal_FinishInfo.Size = new System.Drawing.Size(277, 191);
            this.AICal_FinishInfo.Text = "You have successfully completed the Analog Input Calibration Wizard!\r\n\r\nHit <Finish" +
                "> to end the wizard.";
            // 
            // FinishInfo
            // 
            this.FinishInfo.Location = new System.Drawing.Point(25, 75);
            this.FinishInfo.Name = "FinishInfo";
            this.FinishInfo.Size = new System.Drawing.Size(277, 191);
            this.FinishInfo.Text = "You have successfully completed the Analog Input Calibration Wizard!\r\n\r\nHit <Finish" +
                "> to end the wizard.";
            // 
            // AICalWiz_Finish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.AICal_FinishInfo);
            this.IsFinished = true;
            this.Name = "AICalWiz_Finish";
            this.NextStep = FinishStep;
            this.NumLinesToDraw = 0;
            this.PreviousStep = "AICalWiz_Select";
            this.Size = new System.Drawing.Size(350, 261);
            this.StepDescription = "Completing the Analog Input Calibration Wizard";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label AICal_FinishInfo;
        private System.Windows.Forms.Label FinishInfo;
    }
}
