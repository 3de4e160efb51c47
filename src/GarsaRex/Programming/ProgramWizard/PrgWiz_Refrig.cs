/*
 * Shows the refrigeration mode and parameter group of the wizard's current interval in two
 * drop-down lists, and writes them back when the user leaves the step. OnShowStep runs on the
 * ShowStep event wired in InitializeComponent. It builds the choices from the device's
 * capabilities and repairs stored values that fall outside those choices. OnBack and OnNext both
 * call SaveData before base navigation, so the interval holds the selections whichever way the
 * user leaves. OnNext also picks the following step from the aux output configuration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Wizard step for the refrigeration mode and the control parameter group of the current
	/// interval, offered with the same choices as Manual mode.
	/// </summary>
	public class PrgWiz_Refrig : BaseInteriorStep
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblRefrig;
		private System.Windows.Forms.ComboBox comboRefrig;
		private System.Windows.Forms.Label lblParamGroup;
		private System.Windows.Forms.ComboBox comboParamGroup;

		public PrgWiz_Refrig()
		{
			InitializeComponent();
			Lang.LoadStrings(this);
		}

		/// <summary>
		/// Title and description are set after InitializeComponent and LoadStrings, so the caller's
		/// text replaces the designer's text.
		/// </summary>
		public PrgWiz_Refrig(string title, string desc)
		{
			InitializeComponent();
			Lang.LoadStrings(this);
			StepTitle = title;
			StepDescription = desc;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A stored mode beyond the list falls back to 1, as in Manual mode. Parameter groups are
		/// stored 1-based.
		/// </summary>
		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			Interval interval = pw.m_Profile.CurrentInterval;

			comboRefrig.Items.Clear();
			// The cascade list has two or three entries and the other list has two. m_nRefrigMode
			// is the position in whichever list is built here.
			if (pw.m_JalreRo.m_RTParams.cascadeAvail && pw.m_JalreRo.IsSPDChamber())
			{
				comboRefrig.Items.Add(Lang.GetString("IDS_NO_COOLING"));
				comboRefrig.Items.Add(Lang.GetString("IDS_CASCADE"));
				if (pw.m_JalreRo.m_RTParams.powerSaveAvail)
				{
					comboRefrig.Items.Add(Lang.GetString("IDS_POWERSAVE"));
				}
			}
			else
			{
				comboRefrig.Items.Add(Lang.GetString("IDS_DISABLED"));
				comboRefrig.Items.Add(Lang.GetString("IDS_ENABLED"));
			}
			// Worked case: a stored 2 on a chamber without powerSaveAvail meets a list of Count 2,
			// so the interval itself is reset to 1.
			if (interval.m_nRefrigMode < 0 || interval.m_nRefrigMode >= comboRefrig.Items.Count)
			{
				interval.m_nRefrigMode = 1;
			}
			comboRefrig.SelectedIndex = interval.m_nRefrigMode;

			comboParamGroup.Items.Clear();
			comboParamGroup.Items.Add(Lang.GetString("GROUP1"));
			comboParamGroup.Items.Add(Lang.GetString("GROUP2"));
			comboParamGroup.Items.Add(Lang.GetString("GROUP3"));
			comboParamGroup.Items.Add(Lang.GetString("GROUP4"));
			// The combo index is the group minus one: stored group 3 selects index 2, while a
			// stored 0 or 5 is reset to group 1.
			if (interval.m_nParamGroup < 1 || interval.m_nParamGroup > 4)
			{
				interval.m_nParamGroup = 1;
			}
			comboParamGroup.SelectedIndex = interval.m_nParamGroup - 1;
			// When hidden, the list is still filled and selected, so SaveData writes a group from
			// 1 to 4 even on a device that uses a single group.
			comboParamGroup.Visible = pw.m_JalreRo.m_bUseMultipleParamGroups;
			lblParamGroup.Visible = pw.m_JalreRo.m_bUseMultipleParamGroups;
		}

		protected override void OnBack()
		{
			SaveData();
			PreviousStep = "PrgWiz_Time";
			base.OnBack();
		}

		/// <summary>
		/// The Auxiliaries page is skipped when none of the aux outputs is enabled.
		/// </summary>
		protected override void OnNext()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			SaveData();

			bool bAuxOn = false;
			// Stops at the first enabled output. An empty m_AuxConfig leaves bAuxOn false, which
			// sends the wizard to Loops.
			for (int i = 0; i < pw.m_JalreRo.m_AuxConfig.Length; i++)
			{
				if (pw.m_JalreRo.m_AuxConfig[i].enabled)
				{
					bAuxOn = true;
					break;
				}
			}
			// Replaces the designer's default NextStep on every Next.
			NextStep = bAuxOn ? "PrgWiz_Auxiliaries" : "PrgWiz_Loops";

			base.OnNext();
		}

		private void SaveData()
		{
			ProgramWizard pw = (ProgramWizard)Wizard;
			// Relies on OnShowStep having filled and selected both lists before Back or Next can
			// run.
			pw.m_Profile.CurrentInterval.m_nRefrigMode = comboRefrig.SelectedIndex;
			pw.m_Profile.CurrentInterval.m_nParamGroup = comboParamGroup.SelectedIndex + 1;
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.lblRefrig = new System.Windows.Forms.Label();
			this.comboRefrig = new System.Windows.Forms.ComboBox();
			this.lblParamGroup = new System.Windows.Forms.Label();
			this.comboParamGroup = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// lblRefrig
			// 
			this.lblRefrig.Location = new System.Drawing.Point(76, 54);
			this.lblRefrig.Name = "lblRefrig";
			this.lblRefrig.Size = new System.Drawing.Size(150, 20);
			this.lblRefrig.Text = "Refrigeration:";
			this.lblRefrig.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboRefrig
			// 
			this.comboRefrig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboRefrig.Location = new System.Drawing.Point(234, 50);
			this.comboRefrig.Name = "comboRefrig";
			this.comboRefrig.Size = new System.Drawing.Size(170, 23);
			this.comboRefrig.TabIndex = 1;
			// 
			// lblParamGroup
			// 
			this.lblParamGroup.Location = new System.Drawing.Point(76, 100);
			this.lblParamGroup.Name = "lblParamGroup";
			this.lblParamGroup.Size = new System.Drawing.Size(150, 20);
			this.lblParamGroup.Text = "Parameter Group:";
			this.lblParamGroup.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboParamGroup
			// 
			this.comboParamGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboParamGroup.Location = new System.Drawing.Point(234, 96);
			this.comboParamGroup.Name = "comboParamGroup";
			this.comboParamGroup.Size = new System.Drawing.Size(170, 23);
			this.comboParamGroup.TabIndex = 2;
			// 
			// PrgWiz_Refrig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.comboParamGroup);
			this.Controls.Add(this.lblParamGroup);
			this.Controls.Add(this.comboRefrig);
			this.Controls.Add(this.lblRefrig);
			this.Name = "PrgWiz_Refrig";
			this.NextStep = "PrgWiz_Loops";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Time";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Choose the refrigeration mode and the control parameter group for this interval.";
			this.StepTitle = "Refrigeration";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
