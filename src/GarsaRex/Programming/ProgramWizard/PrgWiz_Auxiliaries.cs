/*
 * Wizard step that lists the enabled auxiliary outputs and maps the current interval's per-output
 * flags to list selections. Each time the step is shown, the list is rebuilt and selections are
 * loaded from the profile. Going back or next saves the selections into the interval before moving
 * between the fixed neighbouring steps PrgWiz_Refrig and PrgWiz_Loops.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarsaRex.Controls;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Wizard step that selects the auxiliary outputs active during an interval.
	/// </summary>
	public class PrgWiz_Auxiliaries : WizardBase.BaseInteriorStep
	{
		#region Constructors

		public PrgWiz_Auxiliaries()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Language strings are loaded after the designer has created the controls.
            GarsaRex.Globalization.Lang.LoadStrings(this);

		}

        public PrgWiz_Auxiliaries(string title, string desc)
            : this()
        {
            this.StepTitle = title;
            this.StepDescription = desc;
        }

		#endregion

		#region Dispose

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblAux = new System.Windows.Forms.Label();
            this.listAux = new GarsaRex.Controls.MultipleSelectionListBox();
            this.SuspendLayout();
            // 
            // lblAux
            // 
            this.lblAux.Location = new System.Drawing.Point(184, 18);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(122, 20);
            this.lblAux.Text = "Auxiliaries";
            // 
            // listAux
            // 
            this.listAux.BackColor = System.Drawing.SystemColors.Window;
            this.listAux.DisabledForeColor = System.Drawing.Color.Gray;
            this.listAux.Location = new System.Drawing.Point(184, 34);
            this.listAux.Name = "listAux";
            this.listAux.SelectedBackColor = System.Drawing.SystemColors.Highlight;
            this.listAux.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
            this.listAux.Size = new System.Drawing.Size(122, 186);
            this.listAux.TabIndex = 117;
            this.listAux.Text = "multipleSelectionListBox1";
            // 
            // PrgWiz_Auxiliaries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.listAux);
            this.Controls.Add(this.lblAux);
            this.Name = "PrgWiz_Auxiliaries";
            this.NextStep = "PrgWiz_Loops";
            this.NumLinesToDraw = 0;
            this.PreviousStep = "PrgWiz_Refrig";
            this.Size = new System.Drawing.Size(490, 249);
            this.StepDescription = "Which auxiliary outputs would you like to be active during this interval?";
            this.StepTitle = "Auxiliary Outputs";
            this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
            this.ResumeLayout(false);
        }
		#endregion

		#region Events
		
		private void OnShowStep(object sender, WizardBase.ShowStepEventArgs e)
		{			
            ProgramWizard pwiz = (ProgramWizard)Wizard;

            this.listAux.Items.Clear();

            // Each item stores its index in m_AuxConfig, which LoadData and SaveData use to index
            // m_bAux. Disabled outputs are not listed, so SaveData leaves their flags unchanged.
            for (byte i = 0; i < pwiz.m_JalreRo.m_AuxConfig.Length; i++)
            {
                if (pwiz.m_JalreRo.m_AuxConfig[i].enabled)
                {
                    this.listAux.Items.Add(new ListItem(
                        pwiz.m_JalreRo.m_AuxConfig[i].name, i));
                }
            }

			LoadData();	
		}

		protected override void OnBack()
		{				
			ProgramWizard pwiz = (ProgramWizard)Wizard;			
			SaveData();
            // The step name is set again before the base call performs the navigation.
            this.PreviousStep = "PrgWiz_Refrig";   		
			base.OnBack();
		}

		protected override void OnNext()
		{			
			ProgramWizard pwiz = (ProgramWizard)Wizard;			
			SaveData();
            this.NextStep = "PrgWiz_Loops";			
			base.OnNext();			
		}
		
		#endregion		
		
		#region Control Data management

		private void LoadData()
		{			
			ProgramWizard pwiz = (ProgramWizard)Wizard;						

            for (int i = 0; i < listAux.Items.Count; i++)
            {
                int aux = listAux.Items[i].Data;

                listAux.Items[i].Selected =
                    pwiz.m_Profile.CurrentInterval.m_bAux[aux];
            }
		}

		private void SaveData()
		{			
			ProgramWizard pwiz = (ProgramWizard)Wizard;

            for (int i = 0; i < listAux.Items.Count; i++ )
            {
                int aux = listAux.Items[i].Data;

                pwiz.m_Profile.CurrentInterval.m_bAux[aux] =
                    listAux.Items[i].Selected;                
            }
		}

		#endregion

		#region Controls

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblAux;
		private GarsaRex.Controls.MultipleSelectionListBox listAux;

		#endregion

	}
}
