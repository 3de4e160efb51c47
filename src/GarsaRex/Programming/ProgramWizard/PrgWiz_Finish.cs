/*
 * Provides the last step of the program creation wizard. When shown, it sets the wizard title to
 * the finished text. Back restores the title and points NextStep at the add-interval step, and
 * Finish saves the program through the wizard before the base finish handling runs.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Finish.
	/// </summary>
	public partial class PrgWiz_Finish : WizardBase.BaseExteriorStep
	{
		#region Basic Routines and Constructors

		public PrgWiz_Finish()
		{
			InitializeComponent();

			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public PrgWiz_Finish(string title, string desc)
		{
			InitializeComponent();

			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{
			ProgramWizard wizard = (ProgramWizard)this.Wizard;
			wizard.UpdateTitle(GarsaRex.Globalization.Lang.GetString("PRG_WIZ_FINISHED"));
		}

		protected override void OnBack()
		{
			ProgramWizard wizard = (ProgramWizard)this.Wizard;
			wizard.UpdateTitle();

			NextStep = "PrgWiz_AddInterval";

			base.OnBack ();
		}

		protected override void OnFinish()
		{
			ProgramWizard wizard = (ProgramWizard)this.Wizard;
			// Saving happens before base.OnFinish.
			wizard.SaveProgram();

			base.OnFinish ();
		}
		#endregion

		#region Component Designer generated code
		private System.Windows.Forms.Label Prg_FinishInfo;
		#endregion
	}
}
