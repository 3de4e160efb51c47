using System;
using System.Text;
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.AICalWizard {
    public partial class AICalWiz_Finish : BaseExteriorStep {
        public AICalWiz_Finish() {
            InitializeComponent();
            Lang.LoadStrings(this);
        }
        public AICalWiz_Finish(string title, string desc) {
            InitializeComponent();
            Lang.LoadStrings(this);
            StepTitle = title;
            StepDescription = desc;
        }
        /// <summary>
        /// On a calibration error only the message is shown, and the last input calibration date is
        /// kept. The date is stamped in m_JalreRo only when calibration succeeded, before the base
        /// finish runs.
        /// </summary>
        protected override void  OnFinish() {
            AICalWizard wiz = (AICalWizard)Wizard;
            if (wiz.m_bCalError) {
                MsgBox.Show(Lang.GetString("CAL_ERROR_MSG"), Lang.GetString("CAL_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            } else {
                wiz.m_JalreRo.m_LastInputCalDate = DateTime.Now;
            }
            base.OnFinish();
        }
    }
}
