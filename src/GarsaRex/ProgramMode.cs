using System;
using System.IO;
using System.Windows.Forms;

using GarsaRex.FileBrowser;
using GarsaRex.Globalization;
using GarsaRex.Programming;
using GarsaRex.Programming.ProgramWizard;

namespace GarsaRex
{
	/// <summary>
	/// Program screen: the intervals of the open program file. New starts the Program Wizard for a
	/// new program; Add, Insert and Edit open the wizard on one interval of this program, which
	/// saves the file when finished; Delete removes the chosen interval until the program is saved.
	/// </summary>
	public class ProgramMode : UserControl
	{
		/// <summary>
		/// Editing and saving programs, Save As too, needs access level 3.
		/// </summary>
		private const byte EDIT_LEVEL = 3;
		private static readonly string[] m_strExtensions = { ".mzp" };

		private MainForm m_MainForm;
		private JalreRo.Config m_JalreRo;
		private Profile m_Profile = new Profile();
		private string m_strFilePath = "";
		private bool m_bProfileChanged;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblProgram;
		private System.Windows.Forms.ListView listIntervals;
		private System.Windows.Forms.ColumnHeader colInterval;
		private System.Windows.Forms.ColumnHeader colTime;
		private System.Windows.Forms.ColumnHeader colChan1;
		private System.Windows.Forms.ColumnHeader colChan2;
		private System.Windows.Forms.ColumnHeader colChan3;
		private System.Windows.Forms.ColumnHeader colChan4;
		private System.Windows.Forms.ColumnHeader colLoops;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;

		public ProgramMode(MainForm mainform)
		{
			m_MainForm = mainform;
			m_JalreRo = mainform.m_TickLoop.m_JalreRo;
			InitializeComponent();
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
			this.lblProgram = new System.Windows.Forms.Label();
			this.listIntervals = new System.Windows.Forms.ListView();
			this.colInterval = new System.Windows.Forms.ColumnHeader();
			this.colTime = new System.Windows.Forms.ColumnHeader();
			this.colChan1 = new System.Windows.Forms.ColumnHeader();
			this.colChan2 = new System.Windows.Forms.ColumnHeader();
			this.colChan3 = new System.Windows.Forms.ColumnHeader();
			this.colChan4 = new System.Windows.Forms.ColumnHeader();
			this.colLoops = new System.Windows.Forms.ColumnHeader();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProgram
			// 
			this.lblProgram.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
			this.lblProgram.ForeColor = System.Drawing.Color.Black;
			this.lblProgram.Location = new System.Drawing.Point(6, 6);
			this.lblProgram.Name = "lblProgram";
			this.lblProgram.Size = new System.Drawing.Size(706, 26);
			// 
			// listIntervals
			// 
			this.listIntervals.Columns.Add(this.colInterval);
			this.listIntervals.Columns.Add(this.colTime);
			this.listIntervals.Columns.Add(this.colChan1);
			this.listIntervals.Columns.Add(this.colChan2);
			this.listIntervals.Columns.Add(this.colChan3);
			this.listIntervals.Columns.Add(this.colChan4);
			this.listIntervals.Columns.Add(this.colLoops);
			this.listIntervals.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.listIntervals.FullRowSelect = true;
			this.listIntervals.HideSelection = false;
			this.listIntervals.Location = new System.Drawing.Point(6, 36);
			this.listIntervals.MultiSelect = false;
			this.listIntervals.Name = "listIntervals";
			this.listIntervals.Size = new System.Drawing.Size(706, 276);
			this.listIntervals.TabIndex = 0;
			this.listIntervals.View = System.Windows.Forms.View.Details;
			// 
			// colInterval
			// 
			this.colInterval.Text = "#";
			this.colInterval.Width = 50;
			// 
			// colTime
			// 
			this.colTime.Text = "Time";
			this.colTime.Width = 100;
			// 
			// colChan1
			// 
			this.colChan1.Width = 120;
			// 
			// colChan2
			// 
			this.colChan2.Width = 120;
			// 
			// colChan3
			// 
			this.colChan3.Width = 120;
			// 
			// colChan4
			// 
			this.colChan4.Width = 120;
			// 
			// colLoops
			// 
			this.colLoops.Text = "Loop";
			this.colLoops.Width = 70;
			// 
			// btnNew
			// 
			this.btnNew.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNew.Location = new System.Drawing.Point(6, 320);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(130, 42);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.OnClick_New);
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAdd.Location = new System.Drawing.Point(150, 320);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(130, 42);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.OnClick_Add);
			// 
			// btnInsert
			// 
			this.btnInsert.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnInsert.Location = new System.Drawing.Point(294, 320);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(130, 42);
			this.btnInsert.TabIndex = 3;
			this.btnInsert.Text = "Insert";
			this.btnInsert.Click += new System.EventHandler(this.OnClick_Insert);
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnEdit.Location = new System.Drawing.Point(438, 320);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(130, 42);
			this.btnEdit.TabIndex = 4;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.OnClick_Edit);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDelete.Location = new System.Drawing.Point(582, 320);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(130, 42);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.OnClick_Delete);
			// 
			// ProgramMode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.lblProgram);
			this.Controls.Add(this.listIntervals);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Name = "ProgramMode";
			this.Size = new System.Drawing.Size(718, 369);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// True while the intervals differ from the program file.
		/// </summary>
		public bool ProfileChanged
		{
			get { return m_bProfileChanged; }
		}

		private void SetProfileChanged(bool bChanged)
		{
			m_bProfileChanged = bChanged;
			m_MainForm.EnableSaveButton(bChanged && CanEdit());
		}

		private bool CanEdit()
		{
			return (byte)m_JalreRo.m_AccessLevel >= EDIT_LEVEL;
		}

		/// <summary>
		/// Opens the active program the first time the screen is shown.
		/// </summary>
		public void OnLoad()
		{
			Lang.LoadStrings(this);
			if (m_strFilePath.Length == 0 && m_JalreRo.m_strActiveProgName.Length > 0)
			{
				LoadProgram(m_JalreRo.m_strActiveProgName);
			}
			FillList();
			OnUpdate();
		}

		/// <summary>
		/// Follows the access level: below the edit level the program can only be looked at.
		/// </summary>
		public void OnUpdate()
		{
			bool bEdit = CanEdit();
			btnNew.Enabled = bEdit;
			btnAdd.Enabled = bEdit;
			btnInsert.Enabled = bEdit;
			btnEdit.Enabled = bEdit;
			btnDelete.Enabled = bEdit;
			m_MainForm.EnableSaveButton(m_bProfileChanged && bEdit);
			m_MainForm.EnableSaveAsButton(bEdit);
		}

		/// <summary>
		/// Asks whether to save changed intervals. Yes saves, No goes back to the file;
		/// returns false when the user cancels or the save fails.
		/// </summary>
		public bool CheckSave()
		{
			if (!m_bProfileChanged)
			{
				return true;
			}

			DialogResult result = MsgBox.Show(Lang.GetString("PROGCHANGED"), Lang.GetString(Name),
				MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (result == DialogResult.Yes)
			{
				OnSaveClick();
			}
			else if (result == DialogResult.No)
			{
				LoadProgram(m_strFilePath);
				FillList();
			}
			return (result != DialogResult.Cancel) && !m_bProfileChanged;
		}

		public void OnOpenClick()
		{
			if (!CheckSave())
			{
				return;
			}
			string path = "";
			if (Explorer.Open(BROWSER_ACCESS.Local, m_strExtensions, m_JalreRo, ref path))
			{
				if (LoadProgram(path))
				{
					m_JalreRo.m_strActiveProgName = path;
				}
				FillList();
			}
		}

		public void OnSaveClick()
		{
			if (m_strFilePath.Length == 0)
			{
				OnSaveAsClick();
			}
			else if (m_Profile.Save(m_strFilePath))
			{
				SetProfileChanged(false);
			}
		}

		public void OnSaveAsClick()
		{
			string path = m_strFilePath;
			if (CanEdit() && Explorer.Save(BROWSER_ACCESS.Local, m_strExtensions, m_JalreRo, ref path))
			{
				if (!path.ToLower().EndsWith(".mzp"))
				{
					path += ".mzp";
				}
				if (m_Profile.Save(path))
				{
					m_strFilePath = path;
					m_JalreRo.m_strActiveProgName = path;
					SetProfileChanged(false);
					FillList();
				}
			}
		}

		/// <summary>
		/// A file that does not load leaves an empty program without a file.
		/// </summary>
		private bool LoadProgram(string path)
		{
			bool bLoaded = (path.Length > 0) && m_Profile.Load(path);
			if (bLoaded)
			{
				m_strFilePath = path;
			}
			else
			{
				m_Profile.Clear();
				m_strFilePath = "";
			}
			SetProfileChanged(false);
			return bLoaded;
		}

		/// <summary>
		/// One row per interval: number, time, final value of each active channel and, where the
		/// interval loops, its target interval and loop count.
		/// </summary>
		private void FillList()
		{
			ColumnHeader[] colChans = { colChan1, colChan2, colChan3, colChan4 };

			lblProgram.Text = Lang.GetString("IDS_PROFILE") + ": " + Path.GetFileName(m_strFilePath);
			colTime.Text = Lang.GetString("TIME");
			for (int ch = 0; ch < 4; ch++)
			{
				colChans[ch].Text = m_Profile.m_bChActive[ch] ? m_JalreRo.m_AIConfig[ch].name : "";
			}

			listIntervals.BeginUpdate();
			listIntervals.Items.Clear();
			foreach (Interval interval in m_Profile.Intervals)
			{
				ListViewItem lvi = new ListViewItem(interval.m_nIndex.ToString());
				lvi.SubItems.Add(string.Format("{0:D2}:{1:D2}:{2:D2}", interval.m_nHours, interval.m_nMinutes, interval.m_nSeconds));
				for (byte ch = 0; ch < 4; ch++)
				{
					lvi.SubItems.Add(m_Profile.m_bChActive[ch] ? m_JalreRo.FormatData(ch, JalreRo.FORMAT.FV, interval.m_fFinalVal[ch], 0) : "");
				}
				lvi.SubItems.Add((interval.m_nNextInterval != interval.m_nIndex + 1) ? string.Format("{0:D} x{1:D}", interval.m_nNextInterval, interval.m_nNumOfLoops) : "");
				listIntervals.Items.Add(lvi);
			}
			listIntervals.EndUpdate();
		}

		/// <summary>
		/// Interval number of the chosen row, or 0 with none chosen.
		/// </summary>
		private int SelectedInterval()
		{
			return (listIntervals.SelectedIndices.Count > 0) ? listIntervals.SelectedIndices[0] + 1 : 0;
		}

		private void OnClick_New(object sender, EventArgs e)
		{
			if (!CheckSave())
			{
				return;
			}
			ProgramWizard wiz = new ProgramWizard(m_JalreRo);
			if (wiz.ShowDialog() == DialogResult.OK)
			{
				m_Profile = wiz.m_Profile;
				m_strFilePath = wiz.m_ProgramPath;
				m_JalreRo.m_strActiveProgName = m_strFilePath;
				SetProfileChanged(false);
				FillList();
			}
			wiz.Dispose();
		}

		private void OnClick_Add(object sender, EventArgs e)
		{
			EditInterval(0, true);
		}

		private void OnClick_Insert(object sender, EventArgs e)
		{
			if (SelectedInterval() > 0)
			{
				EditInterval(SelectedInterval(), true);
			}
		}

		private void OnClick_Edit(object sender, EventArgs e)
		{
			if (SelectedInterval() > 0)
			{
				EditInterval(SelectedInterval(), false);
			}
		}

		private void OnClick_Delete(object sender, EventArgs e)
		{
			if (SelectedInterval() > 0 && MsgBox.Show(Lang.GetString("CONFIRM_DELETE"), Lang.GetString(Name),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				m_Profile.GotoInterval(SelectedInterval());
				m_Profile.DeleteInterval();
				SetProfileChanged(true);
				FillList();
			}
		}

		/// <summary>
		/// Opens the Program Wizard on interval nInterval, 0 for the last one (after inserting a
		/// new one behind it when bInsert is set). The wizard saves the whole program to its file
		/// when it finishes, so the program must have a file, and unsaved changes are settled
		/// first; a cancelled wizard goes back to the file.
		/// </summary>
		private void EditInterval(int nInterval, bool bInsert)
		{
			if (m_strFilePath.Length == 0 || m_Profile.NumIntervals == 0)
			{
				OnClick_New(null, EventArgs.Empty);
				return;
			}
			if (!CheckSave())
			{
				return;
			}
			if (nInterval == 0)
			{
				m_Profile.GotoLast();
			}
			else
			{
				m_Profile.GotoInterval(nInterval);
			}
			if (bInsert)
			{
				m_Profile.InsertInterval();
			}

			ProgramWizard wiz = new ProgramWizard(m_JalreRo);
			wiz.m_Profile = m_Profile;
			wiz.m_ProgramPath = m_strFilePath;
			wiz.m_bEditInterval = !bInsert;
			// The interval's first page, as when the wizard adds an interval itself.
			if (m_JalreRo.m_RTParams.humAvail)
				wiz.FirstStepName = "PrgWiz_Humidity";
			else if (m_JalreRo.m_RTParams.ptcAvail)
				wiz.FirstStepName = "PrgWiz_PTC";
			else if (m_JalreRo.m_RTParams.altAvail)
				wiz.FirstStepName = "PrgWiz_Altitude";
			else if (m_Profile.CurrentInterval.m_nIndex == 1)
				wiz.FirstStepName = "PrgWiz_InitVal";
			else
				wiz.FirstStepName = "PrgWiz_FinalVal";
			wiz.UpdateTitle();

			if (wiz.ShowDialog() != DialogResult.OK)
			{
				LoadProgram(m_strFilePath);
			}
			wiz.Dispose();
			FillList();
		}
	}
}
