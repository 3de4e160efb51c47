/*
 * The first page of the Program Wizard: a single info label, a Next that leads to PrgWiz_Name and
 * no previous step.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Exterior step that opens the Program Wizard.
	/// </summary>
	public class PrgWiz_Intro : WizardBase.BaseExteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label Prg_IntroInfo;

		public PrgWiz_Intro()
		{
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
		}

		public PrgWiz_Intro(string title, string desc)
		{
			// This constructor repeats the parameterless setup instead of chaining to it; the
			// title and description passed in replace the loaded ones.
			InitializeComponent();
			GarsaRex.Globalization.Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.Prg_IntroInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// Prg_IntroInfo
			// 
			this.Prg_IntroInfo.Location = new System.Drawing.Point(25, 75);
			this.Prg_IntroInfo.Name = "Prg_IntroInfo";
			this.Prg_IntroInfo.Size = new System.Drawing.Size(277, 164);
			this.Prg_IntroInfo.Text = "This wizard builds a program one interval at a time.\r\n\r\nHit <Next> to continue.";
			// 
			// PrgWiz_Intro
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.Prg_IntroInfo);
			this.Name = "PrgWiz_Intro";
			this.NextStep = "PrgWiz_Name";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "";
			this.Size = new System.Drawing.Size(324, 249);
			this.StepDescription = "Welcome to the Program Wizard";
			this.StepTitle = "Program Wizard";
			this.ResumeLayout(false);
		}
	}
}
