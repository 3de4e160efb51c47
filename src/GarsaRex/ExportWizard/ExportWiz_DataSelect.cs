/*
 * Wizard step that lets the user tick which logged channels to export. It works from the wizard's
 * shared m_strColumns names and m_bColumns flags. Each time the step is shown, the list is rebuilt
 * from those arrays. Leaving by Next or Back writes the ticks back, so choices survive moving
 * between steps. Next leads to the data-range step only while at least one channel is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarsaRex.Controls;
using GarsaRex.Globalization;
using WizardBase;

namespace GarsaRex.ExportWizard {
	/// <summary>
	/// Wizard step for choosing the logged channels to export.
	/// </summary>
	public class ExportWiz_DataSelect : WizardBase.BaseInteriorStep {
		System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblChannels;
		private GarsaRex.Controls.MultipleSelectionListBox listChannels;

		#region Construct / dispose
		public ExportWiz_DataSelect() {
			InitializeComponent();
			Lang.LoadStrings( this );
		}

		public ExportWiz_DataSelect( string title, string desc ) {
			InitializeComponent();
			Lang.LoadStrings( this );
			StepTitle = title;
			StepDescription = desc;
		}//ctor

		protected override void Dispose( bool disposing ) {
			if( disposing && (components != null) ) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}//Dispose()
		#endregion

		#region Wizard Step Overrides
		/// <summary>
		/// Fills the list with the exportable channels and checks the ones chosen before.
		/// </summary>
		private void OnShowStep( object sender, WizardBase.ShowStepEventArgs e ) {
			ExportWizard wizard = (ExportWizard)Wizard;
			listChannels.Items.Clear();
			for( int i = 0; i < wizard.m_strColumns.Count; i++ ) {
				// Each item carries its column index as Data, which SaveData uses to write its
				// tick back to the matching m_bColumns slot.
				ListItem item = new ListItem( wizard.m_strColumns[i], i );
				listChannels.Items.Add( item );
				item.Selected = wizard.m_bColumns[i];
			}//for
			UpdateNavButtons();
		}//OnShowStep()

		/// <summary>
		/// Next is offered once at least one channel is chosen.
		/// </summary>
		private void UpdateNavButtons() {
			bool bAny = false;
			for( int i = 0; i < listChannels.Items.Count; i++ ) {
				if( listChannels.Items[i].Selected )
					bAny = true;
			}//for
			// An empty step name leaves Next with nowhere to go; for example, with none of four
			// channels ticked, NextStep stays "".
			NextStep = bAny ? "ExportWiz_DataRange" : "";
			PreviousStep = "ExportWiz_Select";
		}//UpdateNavButtons()

		protected override void OnNext( ) {
			// Saving before base.OnNext stores the ticks in the wizard before this step is left.
			SaveData();
			base.OnNext();
		}//OnNext

		protected override void OnBack( ) {
			SaveData();
			base.OnBack();
		}//OnBack

		private void SaveData() {
			ExportWizard wizard = (ExportWizard)Wizard;
			for( int i = 0; i < listChannels.Items.Count; i++ ) {
				wizard.m_bColumns[listChannels.Items[i].Data] = listChannels.Items[i].Selected;
			}//for
		}//SaveData()

		private void OnListChanged( object sender, ListChangedEventArgs e ) {
			UpdateNavButtons();
		}//OnListChanged()
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.lblChannels = new System.Windows.Forms.Label();
			this.listChannels = new GarsaRex.Controls.MultipleSelectionListBox();
			this.SuspendLayout();
			// 
			// lblChannels
			// 
			this.lblChannels.Location = new System.Drawing.Point(16, 8);
			this.lblChannels.Name = "lblChannels";
			this.lblChannels.Size = new System.Drawing.Size(300, 20);
			this.lblChannels.Text = "Channels:";
			// 
			// listChannels
			// 
			this.listChannels.DisabledForeColor = System.Drawing.Color.Gray;
			this.listChannels.Location = new System.Drawing.Point(16, 30);
			this.listChannels.Name = "listChannels";
			this.listChannels.SelectedBackColor = System.Drawing.SystemColors.Highlight;
			this.listChannels.SelectedForeColor = System.Drawing.SystemColors.HighlightText;
			this.listChannels.Size = new System.Drawing.Size(448, 200);
			this.listChannels.TabIndex = 1;
			this.listChannels.ListChanged += new System.EventHandler<ListChangedEventArgs>(this.OnListChanged);
			// 
			// ExportWiz_DataSelect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.listChannels);
			this.Controls.Add(this.lblChannels);
			this.Name = "ExportWiz_DataSelect";
			this.NextStep = "";
			this.NumLinesToDraw = 0;
			this.PreviousStep = "ExportWiz_Select";
			this.Size = new System.Drawing.Size( 480, 242 );
			this.StepDescription = "Choose the logged channels you wish to export.";
			this.StepTitle = "Export Data";
			this.ShowStep += new WizardBase.ShowStepEventHandler(this.OnShowStep);
			this.ResumeLayout(false);
		}
		#endregion

	}//class
}//namespace
