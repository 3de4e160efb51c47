/*
 * Closing page of the analog output calibration wizard. On Finish it checks the wizard's
 * m_bCalError flag. On error it shows a calibration error message. Otherwise it stamps
 * m_LastOutputCalDate on the configuration with the current time.
 */
using System;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AOCalWizard
{
    /// <summary>
    /// Last page of the analog output calibration wizard.
    /// </summary>
    public class AOCalWiz_Finish : BaseExteriorStep
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label AOCal_FinishInfo;

        public AOCalWiz_Finish()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
        }

        public AOCalWiz_Finish(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            StepTitle = title;
            StepDescription = desc;
        }

        /// <summary>
        /// As in AICalWiz_Finish: the output calibration date is stamped only when calibration
        /// succeeded.
        /// </summary>
        protected override void OnFinish()
        {
            AOCalWizard wiz = (AOCalWizard)Wizard;
            // The flag is read only at this point; the earlier steps must have set it.
            if (wiz.m_bCalError)
            {
                MsgBox.Show(Lang.GetString("CAL_ERROR_MSG"), Lang.GetString("CAL_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Only a successful run updates the date, so a failed calibration leaves the last
                // good date in place.
                wiz.m_JalreRo.m_LastOutputCalDate = DateTime.Now;
            }
            // base.OnFinish runs in both branches, so an error shows its message but does not keep
            // the wizard open.
            base.OnFinish();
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
        private void InitializeComponent()
        {
            this.AOCal_FinishInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AOCal_FinishInfo
            // 
            this.AOCal_FinishInfo.Location = new System.Drawing.Point(25, 75);
            this.AOCal_FinishInfo.Name = "AOCal_FinishInfo";
            this.AOCal_FinishInfo.Size = new System.Drawing.Size(277, 191);
            this.AOCal_FinishInfo.Text = "You have successfully completed the Analog Output Calibration Wizard!\r\n\r\nHit <Finish> to end the wizard.";
            // 
            // AOCalWiz_Finish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.AOCal_FinishInfo);
            this.IsFinished = true;
            this.Name = "AOCalWiz_Finish";
            this.NextStep = FinishStep;
            this.NumLinesToDraw = 0;
            this.PreviousStep = "";
            this.Size = new System.Drawing.Size(350, 261);
            this.StepDescription = "Completing the Analog Output Calibration Wizard";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
