/*
 * Sets whether the profile's current interval loops back to an earlier interval, and how many
 * times. On show, the target list is filled with the earlier intervals that ValidateLoop accepts.
 * The interval's next-interval and loop count are then loaded, and the visibility and navigation
 * are set. Back and Next both save first. With No selected, the save writes index plus one and
 * zero loops. Next moves the profile on to its following interval when one exists, otherwise to
 * adding an interval. Back picks the auxiliaries step or the refrigeration step depending on
 * whether any auxiliary is enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WizardBase;
using GarsaRex;
using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Programming.ProgramWizard
{
	/// <summary>
	/// Summary description for PrgWiz_Loops.
	/// </summary>
	public class PrgWiz_Loops : BaseInteriorStep
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioNo;
		private System.Windows.Forms.RadioButton radioYes;
		private System.Windows.Forms.Label lblEnableLoops;
		private System.Windows.Forms.TextBox textNumLoops;
		private System.Windows.Forms.Label lblNumLoops2;
		private System.Windows.Forms.Label lblLoopTo;
		private System.Windows.Forms.ComboBox comboLoopTo;

		private object m_LastFocusControl = null;
		/// <summary>
		/// Set while LoadData changes SelectedIndex, so OnChange_LoopTo skips its update.
		/// </summary>
		private bool m_bLoading = false;

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required for designer support - do not modify
		/// the following method
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioNo = new System.Windows.Forms.RadioButton();
			this.radioYes = new System.Windows.Forms.RadioButton();
			this.lblEnableLoops = new System.Windows.Forms.Label();
			this.textNumLoops = new System.Windows.Forms.TextBox();
			this.lblNumLoops2 = new System.Windows.Forms.Label();
			this.lblLoopTo = new System.Windows.Forms.Label();
			this.comboLoopTo = new System.Windows.Forms.ComboBox();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioNo);
			this.panel1.Controls.Add(this.radioYes);
			this.panel1.Location = new System.Drawing.Point(89, 74);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(313, 29);
			// 
			// radioNo
			// 
			this.radioNo.Checked = true;
			this.radioNo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioNo.Location = new System.Drawing.Point(171, 3);
			this.radioNo.Name = "radioNo";
			this.radioNo.Size = new System.Drawing.Size(58, 20);
			this.radioNo.TabIndex = 1;
			this.radioNo.TabStop = false;
			this.radioNo.Text = "No";
			this.radioNo.Click += new System.EventHandler(this.OnClick_RadioButtons);
			// 
			// radioYes
			// 
			this.radioYes.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.radioYes.Location = new System.Drawing.Point(98, 3);
			this.radioYes.Name = "radioYes";
			this.radioYes.Size = new System.Drawing.Size(58, 20);
			this.radioYes.TabIndex = 0;
			this.radioYes.TabStop = false;
			this.radioYes.Text = "Yes";
			this.radioYes.Click += new System.EventHandler(this.OnClick_RadioButtons);
			// 
			// lblEnableLoops
			// 
			this.lblEnableLoops.Location = new System.Drawing.Point(89, 50);
			this.lblEnableLoops.Name = "lblEnableLoops";
			this.lblEnableLoops.Size = new System.Drawing.Size(313, 20);
			this.lblEnableLoops.Text = "Would you like to loop back to a previous interval?";
			// 
			// textNumLoops
			// 
			this.textNumLoops.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.textNumLoops.Location = new System.Drawing.Point(260, 172);
			this.textNumLoops.Name = "textNumLoops";
			this.textNumLoops.Size = new System.Drawing.Size(66, 29);
			this.textNumLoops.TabIndex = 7;
			this.textNumLoops.TabStop = false;
			this.textNumLoops.GotFocus += new System.EventHandler(this.GotFocus_NumLoops);
			// 
			// lblNumLoops2
			// 
			this.lblNumLoops2.Location = new System.Drawing.Point(84, 177);
			this.lblNumLoops2.Name = "lblNumLoops2";
			this.lblNumLoops2.Size = new System.Drawing.Size(169, 20);
			this.lblNumLoops2.Text = "Number of Loops:";
			this.lblNumLoops2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblLoopTo
			// 
			this.lblLoopTo.Location = new System.Drawing.Point(84, 125);
			this.lblLoopTo.Name = "lblLoopTo";
			this.lblLoopTo.Size = new System.Drawing.Size(169, 20);
			this.lblLoopTo.Text = "Loop To Interval:";
			this.lblLoopTo.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// comboLoopTo
			// 
			this.comboLoopTo.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
			this.comboLoopTo.Location = new System.Drawing.Point(260, 120);
			this.comboLoopTo.Name = "comboLoopTo";
			this.comboLoopTo.Size = new System.Drawing.Size(83, 29);
			this.comboLoopTo.TabIndex = 10;
			this.comboLoopTo.TabStop = false;
			this.comboLoopTo.SelectedIndexChanged += new System.EventHandler(this.OnChange_LoopTo);
			// 
			// PrgWiz_Loops
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.comboLoopTo);
			this.Controls.Add(this.textNumLoops);
			this.Controls.Add(this.lblNumLoops2);
			this.Controls.Add(this.lblLoopTo);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblEnableLoops);
			this.Name = "PrgWiz_Loops";
			this.NextStep = "PrgWiz_AddInterval";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "PrgWiz_Auxiliaries";
			this.Size = new System.Drawing.Size(490, 249);
			this.StepDescription = "Specify the looping information.";
			this.StepTitle = "Looping";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public PrgWiz_Loops()
		{
			InitializeComponent();

			Lang.LoadStrings(this);

			// Starts at "0" so that the int.Parse in UpdateButtons has a number before any entry
			// is made.
			this.textNumLoops.Text = "0";
		}

		public PrgWiz_Loops(string title, string desc)
		{
			InitializeComponent();

			Lang.LoadStrings(this);

			this.textNumLoops.Text = "0";

			StepTitle = title;
			StepDescription = desc;
		}

		private void OnShowStep(object sender, ShowStepEventArgs e)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			int cur_int = wiz.m_Profile.CurrentInterval.m_nIndex;

			this.comboLoopTo.Items.Clear();

			// Offers targets 1 to cur_int. For example, cur_int 3 gives the candidates 1, 2 and 3,
			// each checked by ValidateLoop.
			for (int i = 0; i < cur_int; i++)
			{
				if(ValidateLoop(cur_int, i+1))
				{
					this.comboLoopTo.Items.Add(new ComboData(i + 1, (i + 1).ToString()));
				}
			}

			comboLoopTo.DropDownStyle = ComboBoxStyle.DropDownList;

			LoadData();
			UpdateControls();

			UpdateButtons();
		}

		/// <summary>
		/// A target is rejected if it is past the current interval. It is also rejected if any
		/// interval from loop_to up to just before the current one already jumps below loop_to. A
		/// third rejection is a later interval that jumps back into the range above loop_to and up
		/// to the current one. For example, with cur_int 4 and interval 3 looping to 1, target 2
		/// fails because 3 ≥ 2, 1 &lt; 2 and 3 &lt; 4.
		/// </summary>
		private bool ValidateLoop(int cur_int, int loop_to)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			bool bValid = true;

			if(loop_to > cur_int)
			{
				bValid = false;
			}
			else
			{
				foreach(Interval it in wiz.m_Profile.Intervals)
				{
					if ((it.m_nIndex >= loop_to) && (it.m_nNextInterval < loop_to) && (it.m_nIndex < cur_int))
					{
						bValid = false;
					}
					if ((it.m_nIndex > cur_int) && (it.m_nNextInterval <= cur_int) && (it.m_nNextInterval > loop_to))
					{
						bValid = false;
					}
				}
			}

			return bValid;
		}

		private void UpdateControls()
		{
			//update status of controls
			lblLoopTo.Visible = radioYes.Checked;
			comboLoopTo.Visible = radioYes.Checked;
			lblNumLoops2.Visible = radioYes.Checked;
			textNumLoops.Visible = radioYes.Checked;
		}

		private void UpdateButtons()
		{
			//update buttons
			if (radioNo.Checked == true)
			{
				NextStep = "PrgWiz_AddInterval";

				PreviousStep = "PrgWiz_Auxiliaries";
			}
			else
			{
				// With Yes selected, Next is offered only when the loop count is above zero.
				int iNumLoops = int.Parse(textNumLoops.Text);
				if(iNumLoops > 0)
				{
					NextStep = "PrgWiz_AddInterval";
					PreviousStep = "PrgWiz_Auxiliaries";
				}
				else
				{
					NextStep = "";
					PreviousStep = "PrgWiz_Auxiliaries";
				}
			}
		}

		protected override void OnBack()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			// Confirm entered values.
			SaveData();

			bool bAuxOn = false;
			// Checks the first 16 auxiliary configs. One enabled entry is enough to return to the
			// auxiliaries step.
			for(int i = 0; i < 16; i++)
			{
				if(wiz.m_JalreRo.m_AuxConfig[i].enabled == true)
				{
					bAuxOn = true;
					break;
				}
			}

			if(bAuxOn)
			{
				PreviousStep = "PrgWiz_Auxiliaries";
			}
			else
			{
				PreviousStep = "PrgWiz_Refrig";
			}

			base.OnBack();
		}

		protected override void OnNext()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			// Save entered values.
			SaveData();

			int cur_int = wiz.m_Profile.CurrentInterval.m_nIndex;
			int ints = wiz.m_Profile.NumIntervals;
			if (ints > cur_int)
			{
				// The profile advances before NextStep is chosen, so the branch tests the next
				// interval's humidity and PTC flags.
				wiz.m_Profile.GotoNext();
				wiz.UpdateTitle();
				if(wiz.m_Profile.CurrentInterval.m_bHumidity == true)
				{
					NextStep = "PrgWiz_Humidity";
				}
				else if(wiz.m_Profile.CurrentInterval.m_bPTC == true)
				{
					NextStep = "PrgWiz_PTC";
				}
				else
				{
					NextStep = "PrgWiz_Humidity";
				}
			}
			else
			{
				NextStep = "PrgWiz_AddInterval";
			}

			base.OnNext();
		}

		private void LoadData()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			m_bLoading = true;
			//loop
			if(wiz.m_Profile.CurrentInterval.m_nNextInterval != wiz.m_Profile.CurrentInterval.m_nIndex + 1)
			{
				this.radioYes.Checked = true;
				this.radioNo.Checked = false;
			}
			else
			{
				this.radioYes.Checked = false;
				this.radioNo.Checked = true;
			}

			textNumLoops.Text = wiz.m_Profile.CurrentInterval.m_nNumOfLoops.ToString();

			int iNextInt = wiz.m_Profile.CurrentInterval.m_nNextInterval;
			// Looks up the item matching the stored next interval. If IndexOf gives -1, the first
			// target is selected.
			int iNextIntIndex = this.comboLoopTo.Items.IndexOf( new ComboData(iNextInt, iNextInt.ToString()) );

			if( iNextIntIndex == -1 )	//Invalid Index
				iNextIntIndex = 0;		//Default first interval (should never happen)

			comboLoopTo.SelectedIndex= iNextIntIndex;			

			m_bLoading = false;
		}

		private void SaveData()
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			//loop
			if(this.radioYes.Checked == true)
			{
				// The saved target is the Data of the selected ComboData, which is the interval
				// number that was added in OnShowStep.
				wiz.m_Profile.CurrentInterval.m_nNextInterval = ((ComboData)this.comboLoopTo.SelectedItem).Data;

				wiz.m_Profile.CurrentInterval.m_nNumOfLoops = int.Parse(textNumLoops.Text);
			}
			else
			{
				// With No selected, the interval goes straight on to the next one and any stored
				// loop count is reset to 0.
				wiz.m_Profile.CurrentInterval.m_nNextInterval = wiz.m_Profile.CurrentInterval.m_nIndex + 1;

				wiz.m_Profile.CurrentInterval.m_nNumOfLoops = 0;
			}
		}

		private void GotFocus_NumLoops(object sender, EventArgs e)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			TextBox num_loops = (TextBox)sender;
			// A read-only box never opens numeric entry.
			if(num_loops.ReadOnly == true)
				return;

			if(m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;

				this.Parent.Focus();
				// The loop count is limited to 1 to 300. Only an accepted entry re-evaluates
				// navigation.
				if(Input.GetNumericInput(1, 300, 0, ((Control)sender), wiz.m_JalreRo))
				{
					UpdateButtons();
				}

				m_LastFocusControl = null;
			}
		}
		
		private void OnChange_LoopTo(object sender, EventArgs e)
		{
			ProgramWizard wiz = (ProgramWizard)Wizard;

			if(m_bLoading == true)	// Don't update stuff when you're loading data!
				return;

			UpdateButtons();
		}

		private void OnClick_RadioButtons(object sender, EventArgs e)
		{
			// Controls are shown or hidden before UpdateButtons reads the radio state and the loop
			// count.
			UpdateControls();
			UpdateButtons();
		}
	}
}
