/*
 * Setup page that lists editable names from the config object and writes them back. LoadData
 * builds one row per active control channel, per monitor channel with a non-zero type, and per
 * enabled auxiliary. It tags each row with where its name came from. Selecting a row copies its
 * name into the read-only box; clicking the box opens text input and renames the row. Edits live
 * only in the list rows until SaveData walks the rows and writes each name back by its tag.
 */
using System;
using System.Windows.Forms;

using GarsaRex.Globalization;
using GarsaRex.UserInput;

namespace GarsaRex.Setup
{
	/// <summary>
	/// Names of the channels in use (control and monitor channels) and of the enabled auxiliaries.
	/// A name is chosen in the list and typed in the box below it; SaveData stores the names.
	/// </summary>
	public class ChanAuxNamesPage : TabControlExtremePage
	{
		/// <summary>
		/// Row tags at or above AUX_TAG are auxiliaries (tag - AUX_TAG); the others are
		/// m_AIConfig indexes.
		/// </summary>
		private const int AUX_TAG = 100;
		/// <summary>
		/// Length limit passed to the text input.
		/// </summary>
		private const int MAX_NAME_CHARS = 20;

		/// <summary>
		/// The control whose input is open, or null when no input is open.
		/// </summary>
		private object m_LastFocusControl;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView listNames;
		private System.Windows.Forms.ColumnHeader colName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox textName;

		public ChanAuxNamesPage(JalreRo.Config jalrero) : base(jalrero)
		{
			InitializeComponent();
			InternationalificationizeText();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.listNames = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.lblName = new System.Windows.Forms.Label();
			this.textName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// listNames
			// 
			this.listNames.Columns.Add(this.colName);
			this.listNames.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.listNames.FullRowSelect = true;
			this.listNames.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listNames.HideSelection = false;
			this.listNames.Location = new System.Drawing.Point(3, 3);
			this.listNames.MultiSelect = false;
			this.listNames.Name = "listNames";
			this.listNames.Size = new System.Drawing.Size(699, 290);
			this.listNames.TabIndex = 0;
			this.listNames.View = System.Windows.Forms.View.Details;
			this.listNames.SelectedIndexChanged += new System.EventHandler(this.OnSelChange_Names);
			// 
			// colName
			// 
			this.colName.Width = 670;
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(3, 305);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(150, 20);
			this.lblName.Text = "Name:";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textName
			// 
			this.textName.Location = new System.Drawing.Point(159, 302);
			this.textName.Name = "textName";
			this.textName.ReadOnly = true;
			this.textName.Size = new System.Drawing.Size(300, 23);
			this.textName.TabIndex = 1;
			this.textName.Click += new System.EventHandler(this.OnClick_Name);
			// 
			// ChanAuxNamesPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.listNames);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.textName);
			this.Name = "ChanAuxNamesPage";
			this.Size = new System.Drawing.Size(705, 338);
			this.ResumeLayout(false);
		}

		protected override void InternationalificationizeText()
		{
			base.InternationalificationizeText();
			lblName.Text = Lang.GetString("NAME") + ":";
		}

		public override void LoadData()
		{
			listNames.BeginUpdate();
			listNames.Items.Clear();
			for (int i = 0; i < 4; i++)
			{
				// Control channels are m_AIConfig[0] to m_AIConfig[3], shown only when
				// m_bActChannels marks them active.
				if (m_JalreRo.m_bActChannels[i])
				{
					AddRow(m_JalreRo.m_AIConfig[i].name, i);
				}
			}
			// Monitor channels are m_AIConfig[12] to m_AIConfig[27].
			for (int i = 12; i < 28; i++)
			{
				if (m_JalreRo.m_AIConfig[i].nType != 0)
				{
					AddRow(m_JalreRo.m_AIConfig[i].name, i);
				}
			}
			for (int i = 0; i < m_JalreRo.m_AuxConfig.Length; i++)
			{
				if (m_JalreRo.m_AuxConfig[i].enabled)
				{
					// For example, auxiliary 2 gets tag 102.
					AddRow(m_JalreRo.m_AuxConfig[i].name, AUX_TAG + i);
				}
			}
			listNames.EndUpdate();
			// Cleared because the rebuilt list has no selection.
			textName.Text = "";

			base.LoadData();
		}

		public override void SaveData()
		{
			foreach (ListViewItem lvi in listNames.Items)
			{
				// AddRow always stores an int, so the unboxing holds. Tag 102 writes
				// m_AuxConfig[2] and tag 15 writes m_AIConfig[15]. Channels without a row keep
				// their names.
				int tag = (int)lvi.Tag;
				if (tag >= AUX_TAG)
				{
					m_JalreRo.m_AuxConfig[tag - AUX_TAG].name = lvi.Text;
				}
				else
				{
					m_JalreRo.m_AIConfig[tag].name = lvi.Text;
				}
			}
			base.SaveData();
		}

		public override void OnSetActive()
		{
			base.OnSetActive();
			Program.GetMainForm().EnableOpenButton(false);
			Program.GetMainForm().EnableSaveAsButton(false);
		}

		private void AddRow(string name, int tag)
		{
			ListViewItem lvi = new ListViewItem(name);
			lvi.Tag = tag;
			listNames.Items.Add(lvi);
		}

		private void OnSelChange_Names(object sender, EventArgs e)
		{
			textName.Text = (listNames.SelectedItems.Count > 0) ? listNames.SelectedItems[0].Text : "";
		}

		private void OnClick_Name(object sender, EventArgs e)
		{
			// With no selection, or below the advanced access level, the box stays read-only and
			// no input opens.
			if (listNames.SelectedItems.Count == 0 || m_JalreRo.m_AccessLevel < JalreRo.ACCESSLEVEL.ACCESS_ADVANCED)
			{
				return;
			}
			// Guards against a second keyboard while the first is open.
			if (m_LastFocusControl != sender)
			{
				m_LastFocusControl = sender;
				// An empty result is ignored, so a row cannot be renamed to nothing.
				if (Input.GetTextInput(textName, MAX_NAME_CHARS) && textName.Text.Length > 0)
				{
					listNames.SelectedItems[0].Text = textName.Text;
					// Only the row and the dirty flag change here; the config object changes in
					// SaveData.
					ConfigChanged = true;
				}
				// Reset after the input returns, so a later click can open it again.
				m_LastFocusControl = null;
			}
		}
	}
}
