/*
 * Small dialog that fills a drop-down list from one of two enums, chosen by a constructor flag,
 * and preselects the first entry. Each item pairs an enum member's integer value with its name.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Picks the set of defaults to load: display defaults (JalreRo.DISPLAY_DEFS) or control module
	/// defaults (JalreRo.CM_DEFS). The caller reads the ComboData of comboDispDefs after OK.
	/// </summary>
	public class LoadDefaultsForm : CenteredForm
	{
		public System.Windows.Forms.ComboBox comboDispDefs;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblDefaults;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		/// <param name="bDisplayDefs">true lists the display defaults, false the CM defaults</param>
		public LoadDefaultsForm(bool bDisplayDefs)
		{
			InitializeComponent();

			Text = Lang.GetString("LOAD_DEFAULTS");
			lblDefaults.Text = Lang.GetString("SELECT");
			btnOK.Text = Lang.GetString("OK");
			btnCancel.Text = Lang.GetString("CANCEL");

			// Both enums are read the same way, so adding a member to either one adds an entry to
			// the list with no other change.
			Type defs = bDisplayDefs ? typeof(JalreRo.DISPLAY_DEFS) : typeof(JalreRo.CM_DEFS);
			// Enum.GetValues orders members by their numeric value, not by declaration order.
			foreach (object def in Enum.GetValues(defs))
			{
				// The integer from Convert.ToInt32 is what the caller gets back; the member name
				// is the item's second value.
				comboDispDefs.Items.Add(new ComboData(Convert.ToInt32(def), def.ToString()));
			}
			// Preselecting the first item means OK returns a selection as long as the enum has
			// members.
			comboDispDefs.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblDefaults = new System.Windows.Forms.Label();
			this.comboDispDefs = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDefaults
			// 
			this.lblDefaults.Location = new System.Drawing.Point(12, 14);
			this.lblDefaults.Name = "lblDefaults";
			this.lblDefaults.Size = new System.Drawing.Size(120, 20);
			this.lblDefaults.Text = "Defaults:";
			// 
			// comboDispDefs
			// 
			this.comboDispDefs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboDispDefs.Location = new System.Drawing.Point(138, 12);
			this.comboDispDefs.Name = "comboDispDefs";
			this.comboDispDefs.Size = new System.Drawing.Size(180, 23);
			this.comboDispDefs.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.ForeColor = System.Drawing.Color.Black;
			this.btnOK.Location = new System.Drawing.Point(74, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(85, 40);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCancel.Location = new System.Drawing.Point(175, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(85, 40);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// LoadDefaultsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(334, 104);
			this.ControlBox = false;
			this.Controls.Add(this.lblDefaults);
			this.Controls.Add(this.comboDispDefs);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoadDefaultsForm";
			this.Text = "Load Defaults";
			this.ResumeLayout(false);
		}
	}
}
