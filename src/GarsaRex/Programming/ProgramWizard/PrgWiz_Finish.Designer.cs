using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Finish.
	/// </summary>
	public partial class PrgWiz_Finish : WizardBase.BaseExteriorStep
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		
		private void InitializeComponent() {
			this.Prg_FinishInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Prg_FinishInfo
			// 
			this.Prg_FinishInfo.Location = new System.Drawing.Point(25, 75);
			this.Prg_FinishInfo.Name = "Prg_FinishInfo";
			this.Prg_FinishInfo.Size = new System.Drawing.Size(277, 164);
			this.Prg_FinishInfo.Text = "You have successfully completed the Program Creation Wizard!\r\n\r\nHit <Back> to make changes or <Finish> to save your program.";
			// 
			// PrgWiz_Finish
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Prg_FinishInfo);
			this.IsFinished = true;
			this.Name = "PrgWiz_Finish";
			this.NextStep = FinishStep;
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_AddInterval";
			this.Size = new System.Drawing.Size(324, 249);
			this.StepDescription = "Completing the Program Wizard";
			this.StepTitle = "Finish";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);

		}
	}
}
