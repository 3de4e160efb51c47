/*
 * Builds its character keys at run time from the row strings a subclass passes in, and relabels
 * them whenever Shift toggles. Typed text builds up in m_strText, apart from the text box, and
 * OnLoad copies it in from the text box each time the form loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.UserInput
{
	/// <summary>
	/// On-screen keyboard for editing the text of a text box. The language's panel gives the four
	/// rows of character keys; Shift switches every key to its second character until pressed
	/// again. Enter writes the text back to the text box, Cancel leaves it as it was.
	/// </summary>
	public class TextInputPanel : GarsaRex.CenteredForm
	{
		private const int KEY_WIDTH = 50;
		private const int KEY_HEIGHT = 44;
		private const int KEY_PITCH = 52;
		private const int ROWS_TOP = 44;

		private string[] m_Rows;
		private string[] m_ShiftedRows;
		/// <summary>
		/// Holds the character keys in row-major order; SetKeyText walks the rows in the same order
		/// to pair each key with its character.
		/// </summary>
		private System.Collections.ObjectModel.Collection<Button> m_Keys = new System.Collections.ObjectModel.Collection<Button>();
		private bool m_bShift;
		private bool m_bPassword;
		private int m_nMaxChars = -1;
		private string m_strText = "";
		private TextBox m_TextControl;

		private System.Windows.Forms.Label textInput;
		private System.Windows.Forms.Button buShift;
		private System.Windows.Forms.Button buSpace;
		private System.Windows.Forms.Button buBackspace;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buEnter;

		/// <summary>
		/// rows and shiftedRows hold one string per key row, the same length each, one character
		/// per key.
		/// </summary>
		protected TextInputPanel(string[] rows, string[] shiftedRows)
		{
			InitializeComponent();

			m_Rows = rows;
			m_ShiftedRows = shiftedRows;
			// Each row starts a little further right, as on a keyboard.
			for (int r = 0; r < rows.Length; r++)
			{
				for (int k = 0; k < rows[r].Length; k++)
				{
					Button key = new Button();
					key.BackColor = Color.WhiteSmoke;
					key.Font = new Font("Tahoma", 14F, FontStyle.Regular);
					// For example, row 2, key 3 sits at x = 4 + 24 + 156 = 184 and y = 44 + 92 =
					// 136; keys are 52 apart, which leaves a 2-pixel gap between them.
					key.Location = new Point(4 + r * 12 + k * KEY_PITCH, ROWS_TOP + r * (KEY_HEIGHT + 2));
					key.Size = new Size(KEY_WIDTH, KEY_HEIGHT);
					key.TabStop = false;
					// Makes an ampersand key show its own character instead of marking a mnemonic.
					key.UseMnemonic = false;
					key.Click += new EventHandler(this.key_Click);
					m_Keys.Add(key);
					this.Controls.Add(key);
				}
			}
			SetKeyText();
		}

		public bool IsPassword
		{
			get { return m_bPassword; }
			set { m_bPassword = value; }
		}

		/// <summary>Longest text the keyboard lets through; -1 for no limit.</summary>
		public int MaxChars
		{
			get { return m_nMaxChars; }
			set { m_nMaxChars = value; }
		}

		public TextBox TextControl
		{
			get { return m_TextControl; }
			set { m_TextControl = value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			GarsaRex.Globalization.Lang.LoadStrings(this);

			// Each showing starts again from the text box's current text with Shift off,
			// discarding anything typed during an earlier showing.
			m_strText = (m_TextControl != null) ? m_TextControl.Text : "";
			m_bShift = false;
			SetKeyText();
			ShowText();
		}

		private void SetKeyText()
		{
			int n = 0;
			for (int r = 0; r < m_Rows.Length; r++)
			{
				for (int k = 0; k < m_Rows[r].Length; k++)
				{
					// Each shifted row must be at least as long as its unshifted row, or this
					// indexing throws.
					m_Keys[n++].Text = (m_bShift ? m_ShiftedRows[r][k] : m_Rows[r][k]).ToString();
				}
			}
			buShift.BackColor = m_bShift ? Color.FromArgb(255, 192, 164) : Color.WhiteSmoke;
		}

		/// <summary>A password shows one star per character.</summary>
		private void ShowText()
		{
			textInput.Text = m_bPassword ? new string('*', m_strText.Length) : m_strText;
		}

		private void AddChar(string c)
		{
			// With MaxChars 8 and eight characters already typed, further keys and Space are
			// ignored; a limit of 0 accepts nothing.
			if (m_nMaxChars < 0 || m_strText.Length < m_nMaxChars)
			{
				m_strText += c;
				ShowText();
			}
		}

		private void key_Click(object sender, EventArgs e)
		{
			// The key's current label is the character added, so the shift state at the moment of
			// the click decides which character it is.
			AddChar(((Button)sender).Text);
		}

		private void buSpace_Click(object sender, EventArgs e)
		{
			AddChar(" ");
		}

		private void buShift_Click(object sender, EventArgs e)
		{
			m_bShift = !m_bShift;
			SetKeyText();
		}

		private void buBackspace_Click(object sender, EventArgs e)
		{
			if (m_strText.Length > 0)
			{
				m_strText = m_strText.Substring(0, m_strText.Length - 1);
				ShowText();
			}
		}

		private void buEnter_Click(object sender, EventArgs e)
		{
			if (m_TextControl != null)
			{
				m_TextControl.Text = m_strText;
			}
			// Setting DialogResult closes a form that was shown with ShowDialog.
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.textInput = new System.Windows.Forms.Label();
			this.buShift = new System.Windows.Forms.Button();
			this.buSpace = new System.Windows.Forms.Button();
			this.buBackspace = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.buEnter = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textInput
			// 
			this.textInput.BackColor = System.Drawing.SystemColors.Window;
			this.textInput.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
			this.textInput.Location = new System.Drawing.Point(4, 4);
			this.textInput.Name = "textInput";
			this.textInput.Size = new System.Drawing.Size(676, 34);
			// 
			// buShift
			// 
			this.buShift.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buShift.Location = new System.Drawing.Point(4, 228);
			this.buShift.Name = "buShift";
			this.buShift.Size = new System.Drawing.Size(102, 44);
			this.buShift.TabIndex = 0;
			this.buShift.TabStop = false;
			this.buShift.Text = "Shift";
			this.buShift.Click += new System.EventHandler(this.buShift_Click);
			// 
			// buSpace
			// 
			this.buSpace.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buSpace.Location = new System.Drawing.Point(108, 228);
			this.buSpace.Name = "buSpace";
			this.buSpace.Size = new System.Drawing.Size(258, 44);
			this.buSpace.TabIndex = 1;
			this.buSpace.TabStop = false;
			this.buSpace.Text = "Space";
			this.buSpace.Click += new System.EventHandler(this.buSpace_Click);
			// 
			// buBackspace
			// 
			this.buBackspace.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buBackspace.Location = new System.Drawing.Point(368, 228);
			this.buBackspace.Name = "buBackspace";
			this.buBackspace.Size = new System.Drawing.Size(102, 44);
			this.buBackspace.TabIndex = 2;
			this.buBackspace.TabStop = false;
			this.buBackspace.Text = "Backspace";
			this.buBackspace.Click += new System.EventHandler(this.buBackspace_Click);
			// 
			// buCancel
			// 
			this.buCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(472, 228);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(102, 44);
			this.buCancel.TabIndex = 3;
			this.buCancel.TabStop = false;
			this.buCancel.Text = "Cancel";
			// 
			// buEnter
			// 
			this.buEnter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buEnter.Location = new System.Drawing.Point(576, 228);
			this.buEnter.Name = "buEnter";
			this.buEnter.Size = new System.Drawing.Size(104, 44);
			this.buEnter.TabIndex = 4;
			this.buEnter.TabStop = false;
			this.buEnter.Text = "Enter";
			this.buEnter.Click += new System.EventHandler(this.buEnter_Click);
			// 
			// TextInputPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.MidnightBlue;
			this.ClientSize = new System.Drawing.Size(684, 276);
			this.ControlBox = false;
			this.Controls.Add(this.buEnter);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buBackspace);
			this.Controls.Add(this.buSpace);
			this.Controls.Add(this.buShift);
			this.Controls.Add(this.textInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "TextInputPanel";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
