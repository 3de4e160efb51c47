/*
 * Wizard page that asks whether the current program interval uses product temperature control. It
 * loads the interval's flag when shown and writes the radio choice back before leaving in either
 * direction. It picks the neighbouring page from the controller's humidity and altitude
 * availability and from the interval's own settings.
 */
using System.Windows.Forms;
using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
    public partial class PrgWiz_PTC : BaseInteriorStep
    {
        public PrgWiz_PTC()
        {
            InitializeComponent();
            Lang.LoadStrings(this);
        }

        public PrgWiz_PTC(string title, string desc)
        {
            InitializeComponent();
            Lang.LoadStrings(this);
            StepTitle = title;
            StepDescription = desc;
        }

        /// <summary>
        /// The radio buttons mirror m_bPTC of the current interval each time the page is shown, so
        /// returning to the page shows the stored choice.
        /// </summary>
        private void OnShowStep(object sender, ShowStepEventArgs e)
        {
            ProgramWizard pw = ((ProgramWizard)Wizard);
            radioYes.Checked = pw.m_Profile.CurrentInterval.m_bPTC;
            radioNo.Checked = !pw.m_Profile.CurrentInterval.m_bPTC;
        }

        protected override void OnBack()
        {
	        ProgramWizard pw = ((ProgramWizard)Wizard);
            // Store the radio choice; the routing below uses the PTC value held when this page was
            // entered.
            bool bPTC = pw.m_Profile.CurrentInterval.m_bPTC;
            SaveData();

            // Goes back to Humidity only when humidity is available and both PTC and altitude were
            // off. Otherwise interval 1 returns to the Name page, while a later interval steps the
            // profile back one interval and lands on that interval's Loops page.
            if(pw.m_JalreRo.m_RTParams.humAvail && !bPTC && !pw.m_Profile.CurrentInterval.m_bAltitude )
                PreviousStep = "PrgWiz_Humidity";
            else if(pw.m_Profile.CurrentInterval.m_nIndex == 1)
                PreviousStep = "PrgWiz_Name";
            else
            {
                pw.m_Profile.GotoPrevious();
                pw.UpdateTitle();
                PreviousStep = "PrgWiz_Loops";
            }
            
            base.OnBack();
        }

        protected override void OnNext()
        {
	        ProgramWizard pw = ((ProgramWizard)Wizard);
            SaveData();

            // The Altitude page follows when altitude is available and this interval has no
            // humidity. Otherwise interval 1 goes to its initial values and later intervals go to
            // final values.
            if (pw.m_JalreRo.m_RTParams.altAvail && !pw.m_Profile.CurrentInterval.m_bHumidity )
                NextStep = "PrgWiz_Altitude";
            else if(pw.m_Profile.CurrentInterval.m_nIndex == 1)
                NextStep = "PrgWiz_InitVal";
            else
                NextStep = "PrgWiz_FinalVal";

            base.OnNext();
        }

        private void SaveData()
        {
	        ProgramWizard pw = ((ProgramWizard)Wizard);
            pw.m_Profile.CurrentInterval.m_bPTC = radioYes.Checked;
        }
    }
}
