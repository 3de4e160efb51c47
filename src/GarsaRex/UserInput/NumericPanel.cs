/*
 * Shows a borderless on-screen keypad beside a caller-supplied control and edits that control's
 * text as a number. On load it picks the decimal character from the current language and, when
 * AutoRange is on, looks up limits and precision from the control's Name. It then splits the
 * control's text into a numeric part, shown in textInput, and a trailing unit suffix. Key handlers
 * build the entry in textInput, highlight the pressed key and briefly flash the input box. Enter
 * parses the entry, clamps it to any set limit after a warning, reformats it, reattaches the
 * suffix and writes it back to the control, while Cancel restores the text captured on load.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace GarsaRex.UserInput
{
	/// <summary>
	/// On-screen numeric keypad for editing the value of a text control.
	/// </summary>
	public class NumericPanel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;



		#region member variables

		/// <summary>
		/// Separator that the dot key appends and checks for duplicates; OnLoad replaces it from
		/// the current language before any key can be pressed.
		/// </summary>
		private char DecimalChar = '.';
		/// <summary>
		/// True from Init until the first digit, dot or sign press, which then clears the loaded
		/// value instead of appending to it. Backspace also clears the flag but keeps the text, so
		/// the loaded value can be edited from its end.
		/// </summary>
		private bool JustGotHere = true;
		/// <summary>
		/// Marker value meaning "no limit": Init shows -INF or +INF for it and buEnter_Click skips
		/// the matching range check. A real limit that happened to equal this value would be
		/// treated as unset.
		/// </summary>
		private const float RANGE_NOTSET = 69.692F;
		/// <summary>
		/// Both limits start unset and are filled either through Low and High or by SetDataRange.
		/// </summary>
		private float lowLim = RANGE_NOTSET;
		private float highLim = RANGE_NOTSET;
		/// <summary>
		/// Trimmed control text captured by Init, kept so Cancel can put the original text back.
		/// </summary>
		private string m_strPrevText = "";
		/// <summary>
		/// Digits after the separator used when formatting the limits and the accepted value; zero
		/// also makes the dot key do nothing but highlight.
		/// </summary>
		private int precision = 1;
		/// <summary>
		/// When true, OnLoad calls SetDataRange, which replaces any values given through Low, High
		/// and Precision with ones chosen by the control's Name.
		/// </summary>
		private bool m_bAutoRange = true;
		private Globalization.LANG m_Language;
		/// <summary>
		/// Control being edited: the panel reads its Text, Name, position and Parent, and writes
		/// the result back to its Text.
		/// </summary>
		private System.Windows.Forms.Control m_Control;
		private System.Windows.Forms.Button num7;
		private System.Windows.Forms.Button num8;
		private System.Windows.Forms.Button num9;
		private System.Windows.Forms.Button num4;
		private System.Windows.Forms.Button num5;
		private System.Windows.Forms.Button num6;
		private System.Windows.Forms.Button num1;
		private System.Windows.Forms.Button num2;
		private System.Windows.Forms.Button num3;
		private System.Windows.Forms.Button buDot;
		private System.Windows.Forms.Button num0;
		private System.Windows.Forms.Button buDash;
		private System.Windows.Forms.Button buEnter;
		private System.Windows.Forms.Button buCancel;
		private System.Windows.Forms.Button buBackspace;
		private System.Windows.Forms.Label textRange;
		/// <summary>
		/// Holds only the number being typed; the unit suffix is kept apart in strUnits.
		/// </summary>
		public System.Windows.Forms.Label textInput;
		
		//local references
		private System.Windows.Forms.Button HiLitedBtn;
		/// <summary>
		/// Trailing non-digit text split off by Init and appended again by Enter, so units survive
		/// editing.
		/// </summary>
		private string strUnits;
		/// <summary>
		/// Configuration consulted by SetDataRange for channel-dependent limits; the cases that use
		/// it dereference it directly, so it must be assigned before such a control is edited with
		/// AutoRange on.
		/// </summary>
		private JalreRo.Config m_JalreRo;

		#endregion


		#region constructors...

		/// <summary>
		/// Builds the keypad controls; the target control and configuration start null and have to
		/// be supplied through the properties before the form is shown.
		/// </summary>
		public NumericPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_Control = null;
			m_JalreRo = null;
		}
		
		#endregion



		#region public properties...

		/// <summary>
		/// Must be set before the form loads; with null, Init returns at once and the keypad keeps
		/// its designer text and position.
		/// </summary>
		public System.Windows.Forms.Control TextControl
		{
			get { return m_Control; }
			set { m_Control = value; }
		}

		/// <summary>
		/// Write-only. It only takes effect when AutoRange is false, because otherwise SetDataRange
		/// overwrites it on load.
		/// </summary>
		public float Low
		{
			set { lowLim = value; }
		}

		public float High
		{
			set { highLim = value; }
		}

		/// <summary>
		/// Write-only, with the same AutoRange rule as Low and High; it controls formatting on
		/// Enter and whether the dot key works.
		/// </summary>
		public int Precision
		{
			set { precision = value; }
		}

		public JalreRo.Config JalreRo
		{
			get { return m_JalreRo; }
			set { m_JalreRo = value; }
		}

		/// <summary>
		/// Set false to keep the limits and precision supplied through Low, High and Precision
		/// instead of the Name-based table.
		/// </summary>
		public bool AutoRange
		{
			set { m_bAutoRange = value; }
		}

		#endregion
		
		

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; the base form then
			// disposes the child buttons and labels.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.num7 = new System.Windows.Forms.Button();
			this.num8 = new System.Windows.Forms.Button();
			this.num9 = new System.Windows.Forms.Button();
			this.num4 = new System.Windows.Forms.Button();
			this.num5 = new System.Windows.Forms.Button();
			this.num6 = new System.Windows.Forms.Button();
			this.num1 = new System.Windows.Forms.Button();
			this.num2 = new System.Windows.Forms.Button();
			this.num3 = new System.Windows.Forms.Button();
			this.buDot = new System.Windows.Forms.Button();
			this.num0 = new System.Windows.Forms.Button();
			this.buDash = new System.Windows.Forms.Button();
			this.buEnter = new System.Windows.Forms.Button();
			this.buCancel = new System.Windows.Forms.Button();
			this.buBackspace = new System.Windows.Forms.Button();
			this.textRange = new System.Windows.Forms.Label();
			this.textInput = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// num7
			// 
			this.num7.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num7.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num7.Location = new System.Drawing.Point(4, 91);
			this.num7.Name = "num7";
			this.num7.Size = new System.Drawing.Size(50, 50);
			this.num7.TabIndex = 0;
			this.num7.TabStop = false;
			this.num7.Text = "7";
			this.num7.Click += new System.EventHandler(this.number_Click);
			// 
			// num8
			// 
			this.num8.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num8.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num8.Location = new System.Drawing.Point(56, 91);
			this.num8.Name = "num8";
			this.num8.Size = new System.Drawing.Size(50, 50);
			this.num8.TabIndex = 1;
			this.num8.TabStop = false;
			this.num8.Text = "8";
			this.num8.Click += new System.EventHandler(this.number_Click);
			// 
			// num9
			// 
			this.num9.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num9.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num9.Location = new System.Drawing.Point(108, 91);
			this.num9.Name = "num9";
			this.num9.Size = new System.Drawing.Size(50, 50);
			this.num9.TabIndex = 2;
			this.num9.TabStop = false;
			this.num9.Text = "9";
			this.num9.Click += new System.EventHandler(this.number_Click);
			// 
			// num4
			// 
			this.num4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num4.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num4.Location = new System.Drawing.Point(4, 143);
			this.num4.Name = "num4";
			this.num4.Size = new System.Drawing.Size(50, 50);
			this.num4.TabIndex = 3;
			this.num4.TabStop = false;
			this.num4.Text = "4";
			this.num4.Click += new System.EventHandler(this.number_Click);
			// 
			// num5
			// 
			this.num5.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num5.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num5.Location = new System.Drawing.Point(56, 143);
			this.num5.Name = "num5";
			this.num5.Size = new System.Drawing.Size(50, 50);
			this.num5.TabIndex = 4;
			this.num5.TabStop = false;
			this.num5.Text = "5";
			this.num5.Click += new System.EventHandler(this.number_Click);
			// 
			// num6
			// 
			this.num6.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num6.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num6.Location = new System.Drawing.Point(108, 143);
			this.num6.Name = "num6";
			this.num6.Size = new System.Drawing.Size(50, 50);
			this.num6.TabIndex = 5;
			this.num6.TabStop = false;
			this.num6.Text = "6";
			this.num6.Click += new System.EventHandler(this.number_Click);
			// 
			// num1
			// 
			this.num1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num1.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num1.Location = new System.Drawing.Point(4, 195);
			this.num1.Name = "num1";
			this.num1.Size = new System.Drawing.Size(50, 50);
			this.num1.TabIndex = 6;
			this.num1.TabStop = false;
			this.num1.Text = "1";
			this.num1.Click += new System.EventHandler(this.number_Click);
			// 
			// num2
			// 
			this.num2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num2.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num2.Location = new System.Drawing.Point(56, 195);
			this.num2.Name = "num2";
			this.num2.Size = new System.Drawing.Size(50, 50);
			this.num2.TabIndex = 7;
			this.num2.TabStop = false;
			this.num2.Text = "2";
			this.num2.Click += new System.EventHandler(this.number_Click);
			// 
			// num3
			// 
			this.num3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num3.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num3.Location = new System.Drawing.Point(108, 195);
			this.num3.Name = "num3";
			this.num3.Size = new System.Drawing.Size(50, 50);
			this.num3.TabIndex = 8;
			this.num3.TabStop = false;
			this.num3.Text = "3";
			this.num3.Click += new System.EventHandler(this.number_Click);
			// 
			// buDot
			// 
			this.buDot.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buDot.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.buDot.Location = new System.Drawing.Point(108, 247);
			this.buDot.Name = "buDot";
			this.buDot.Size = new System.Drawing.Size(50, 50);
			this.buDot.TabIndex = 9;
			this.buDot.TabStop = false;
			this.buDot.Text = ".";
			this.buDot.Click += new System.EventHandler(this.buDot_Click);
			// 
			// num0
			// 
			this.num0.BackColor = System.Drawing.Color.WhiteSmoke;
			this.num0.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.num0.Location = new System.Drawing.Point(4, 247);
			this.num0.Name = "num0";
			this.num0.Size = new System.Drawing.Size(102, 50);
			this.num0.TabIndex = 10;
			this.num0.TabStop = false;
			this.num0.Text = "0";
			this.num0.Click += new System.EventHandler(this.number_Click);
			// 
			// buDash
			// 
			this.buDash.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buDash.Font = new System.Drawing.Font("Tahoma", 32F, System.Drawing.FontStyle.Regular);
			this.buDash.Location = new System.Drawing.Point(160, 91);
			this.buDash.Name = "buDash";
			this.buDash.Size = new System.Drawing.Size(50, 102);
			this.buDash.TabIndex = 11;
			this.buDash.TabStop = false;
			this.buDash.Text = "-";
			this.buDash.Click += new System.EventHandler(this.buDash_Click);
			// 
			// buEnter
			// 
			this.buEnter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buEnter.Location = new System.Drawing.Point(160, 195);
			this.buEnter.Name = "buEnter";
			this.buEnter.Size = new System.Drawing.Size(50, 102);
			this.buEnter.TabIndex = 12;
			this.buEnter.TabStop = false;
			this.buEnter.Text = "Enter";
			this.buEnter.Click += new System.EventHandler(this.buEnter_Click);
			// 
			// buCancel
			// 
			this.buCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buCancel.Location = new System.Drawing.Point(4, 51);
			this.buCancel.Name = "buCancel";
			this.buCancel.Size = new System.Drawing.Size(102, 35);
			this.buCancel.TabIndex = 13;
			this.buCancel.TabStop = false;
			this.buCancel.Text = "Cancel";
			this.buCancel.Click += new System.EventHandler(this.buCancel_Click);
			// 
			// buBackspace
			// 
			this.buBackspace.BackColor = System.Drawing.Color.WhiteSmoke;
			this.buBackspace.Location = new System.Drawing.Point(108, 51);
			this.buBackspace.Name = "buBackspace";
			this.buBackspace.Size = new System.Drawing.Size(102, 35);
			this.buBackspace.TabIndex = 14;
			this.buBackspace.TabStop = false;
			this.buBackspace.Text = "Backspace";
			this.buBackspace.Click += new System.EventHandler(this.buBackspace_Click);
			// 
			// textRange
			// 
			this.textRange.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.textRange.Location = new System.Drawing.Point(108, 10);
			this.textRange.Name = "textRange";
			this.textRange.Size = new System.Drawing.Size(102, 20);
			this.textRange.Text = "Range";
			this.textRange.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// textInput
			// 
			this.textInput.BackColor = System.Drawing.SystemColors.Window;
			this.textInput.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
			this.textInput.Location = new System.Drawing.Point(4, 4);
			this.textInput.Name = "textInput";
			this.textInput.Size = new System.Drawing.Size(102, 34);
			this.textInput.Text = "Input";
			// 
			// NumericPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.MidnightBlue;
			this.ClientSize = new System.Drawing.Size(214, 302);
			this.ControlBox = false;
			this.Controls.Add(this.textInput);
			this.Controls.Add(this.textRange);
			this.Controls.Add(this.buBackspace);
			this.Controls.Add(this.buCancel);
			this.Controls.Add(this.buEnter);
			this.Controls.Add(this.buDash);
			this.Controls.Add(this.num0);
			this.Controls.Add(this.buDot);
			this.Controls.Add(this.num3);
			this.Controls.Add(this.num2);
			this.Controls.Add(this.num1);
			this.Controls.Add(this.num6);
			this.Controls.Add(this.num5);
			this.Controls.Add(this.num4);
			this.Controls.Add(this.num9);
			this.Controls.Add(this.num8);
			this.Controls.Add(this.num7);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "NumericPanel";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion



		#region initialization...

		/// <summary>
		/// Runs on each load of the form. Its order matters: decimal character first, then
		/// localized strings, then highlight reset, then the range lookup, and Init last, because
		/// Init formats the range label from the final limits.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			//get language, set decimal
			m_Language = Program.GetMainForm().m_TickLoop.m_JalreRo.CurrentLanguage;
			// Every language other than ENGLISH uses a comma as the separator.
			if (m_Language == Globalization.LANG.ENGLISH)
				DecimalChar = '.';
			else
				DecimalChar = ',';

			// Localized strings are applied before Init, so the range label Init composes is not
			// replaced afterwards by this call.
			Globalization.Lang.LoadStrings(this);

			// Clears a highlight left from a previous showing, so the pad opens with every key in
			// the default colour.
			if (HiLitedBtn != null)
			{
				HiLitedBtn.BackColor = System.Drawing.Color.WhiteSmoke;
				HiLitedBtn.Invalidate();
				HiLitedBtn = null;
			}

			// Must come before Init, since Init builds the range label from lowLim, highLim and
			// precision.
			if (m_bAutoRange)
				SetDataRange();

			Init();
		}

		/// <summary>
		/// Loads the control's current value into the keypad, prepares the range label and places
		/// the form next to the control.
		/// </summary>
		private void Init()
		{
			if (m_Control == null)
				return;

			// Reset on every Init, so the first key press of each session replaces the loaded
			// value.
			JustGotHere = true;

			//find units at end of num
			string num = m_Control.Text.Trim();
			// Saved before splitting, so Cancel restores the full text including units.
			m_strPrevText = num;
			
			// Scans back to the last digit. For "25.5 C", x starts at index 5 ('C'), steps over
			// the space and stops at index 3 ('5').
			int x = num.Length - 1;
			while (x >= 0 && !Char.IsDigit(num[x]))
				x--;

			//no number?
			if (x < 0)
			{
				// No digit at all, as with "" or "abc": the entry starts empty and, with no suffix
				// kept, Enter will not write that text back.
				strUnits = "";
				textInput.Text = "";
			}

			//found non-number char at end
			else if (x != num.Length - 1)
			{
				// For "25.5 C" this keeps " C" as units and shows "25.5"; a leading sign or
				// separator stays in the number part.
				strUnits = num.Substring(x+1);
				textInput.Text = num.Remove(x+1, num.Length - (x + 1));
			}

			//no units, just number
			else
			{
				strUnits = "";
				textInput.Text = num;
			}

			//set up range text
			string low;
			// Each unset limit is shown as an open end, e.g. "-INF" with a high of 255 formatted
			// at the current precision.
			if (lowLim == RANGE_NOTSET)
				low = "-INF";
			else
				low = Globalization.Lang.FloatToString(lowLim, precision);

			string high;
			if (highLim == RANGE_NOTSET)
				high = "+INF";
			else
				high = Globalization.Lang.FloatToString(highLim, precision);

			// Trims the form so it ends 3 pixels under the bottom key row, which num0 belongs to.
			this.Height = num0.Bottom + 3;
			// Built from the two limit strings around the translated "TO" word.
			textRange.Text = low + " " + Globalization.Lang.GetString("TO") + " "+ high;

			//position window
			Point loc = new Point(m_Control.Left, m_Control.Top);
			Point bl = new Point(m_Control.Right, m_Control.Bottom);
			if (m_Control.Parent != null)
			{
				loc = m_Control.Parent.PointToScreen(loc);
				bl = m_Control.Parent.PointToScreen(bl);
			}
			// Opens to the right of the control unless that would pass the working area's width.
			// Example: right edge at 700, width 800, form 214 wide: 914 > 800, so the form opens
			// left of the control at its left edge minus 214.
			if (bl.X + Width > Screen.PrimaryScreen.WorkingArea.Width)
				Left = loc.X - Width;
			else
				Left = bl.X;
			// Aligns with the control's top unless the form would run past the bottom, in which
			// case its bottom edge is placed on the working area's height.
			if (loc.Y + Height > Screen.PrimaryScreen.WorkingArea.Height)
				Top = Screen.PrimaryScreen.WorkingArea.Height - Height;
			else
				Top = loc.Y;
		}

		#endregion



		#region event handlers...

		//close num panel, set new num to control
		private void buEnter_Click(object sender, System.EventArgs e)
		{
			// Accepts the entry: parse, check against the limits, reformat, append units, write to
			// the control, then close with OK.
			float newNum;

			//convert from string to float, trapping for parse exception
			try
			{
				// Any parse failure, such as an empty entry or a lone "-", becomes 0 and is then
				// range-checked like any other value; with a low limit of 1 it is raised to 1
				// after the warning.
				newNum = Globalization.Lang.ParseFloat(textInput.Text);
			}
			catch
			{
				newNum = 0;
				textInput.Text = "0";
			}

			//user entered number above range
			if (highLim != RANGE_NOTSET && newNum > highLim)
			{
				MsgBox.Show(Globalization.Lang.GetString("ABOVE_LIMIT"),
							   Globalization.Lang.GetString("RANGE_ERROR"),
							   MessageBoxButtons.OK,
							   MessageBoxIcon.Warning,
							   MessageBoxDefaultButton.Button1);
				// The limit is formatted with the current precision, so the control receives the
				// same form as a normal entry.
				textInput.Text = Globalization.Lang.FloatToString(highLim, precision);
				textInput.Text += strUnits;
				m_Control.Text = textInput.Text;
				// Setting DialogResult on a form shown with ShowDialog closes it, so each branch
				// ends the session.
				DialogResult = DialogResult.OK;		//set return status
			}

			//user entered number below range
			else if (lowLim != RANGE_NOTSET && newNum < lowLim)
			{
				MsgBox.Show(Globalization.Lang.GetString("BELOW_LIMIT"),
							   Globalization.Lang.GetString("RANGE_ERROR"),
							   MessageBoxButtons.OK,
							   MessageBoxIcon.Warning,
							   MessageBoxDefaultButton.Button1);
				textInput.Text = Globalization.Lang.FloatToString(lowLim, precision);
				textInput.Text += strUnits;
				m_Control.Text = textInput.Text;
				DialogResult = DialogResult.OK;		//set return status
			}

			//user entered legal number
			else 
			{
				// Legal values are reformatted with the current precision before the suffix is
				// added back, so the control gets a normalized form rather than the raw
				// keystrokes.
				textInput.Text = Globalization.Lang.FloatToString(newNum, precision);
				textInput.Text += strUnits;
				m_Control.Text = textInput.Text;
				DialogResult = DialogResult.OK;		//set return status
			}
		}


		//close num panel, leave num unchanged
		private void buCancel_Click(object sender, System.EventArgs e)
		{
			//restore the previous text of the control
			m_Control.Text = m_strPrevText;
		}


		//add pressed digit to the end of number
		private void number_Click(object sender, System.EventArgs e)
		{
			// The handler is shared by all ten digit keys; the pressed key is taken from sender.
			HighlightButton((Button)sender);

			// First key of the session replaces the loaded value rather than extending it.
			if (JustGotHere)
			{
				textInput.Text = "";
				JustGotHere = false;
			}

			// The digit is the key's caption, so the keys' Text must stay digits; no length limit
			// is applied.
			textInput.Text += ((Button)sender).Text;
			
			FlashInputBox();
		}


		//adds decimal if precision is > 0
		private void buDot_Click(object sender, System.EventArgs e)
		{
			HighlightButton((Button)sender);

			// With precision 0 the dot only highlights, without clearing the loaded value or
			// flashing.
			if (precision > 0)
			{
				if (JustGotHere)
				{
					textInput.Text = "";
					JustGotHere = false;
				}

				// Only one separator is allowed; pressing dot first on a fresh entry gives just
				// the separator, with no leading zero.
				if (textInput.Text.IndexOf(DecimalChar) == -1)
					textInput.Text += DecimalChar;

				FlashInputBox();
			}
		}

		//flips sign
		private void buDash_Click(object sender, System.EventArgs e)
		{
			HighlightButton((Button)sender);

			// On a first press the loaded value is cleared, so the entry becomes just "-".
			if (JustGotHere)
			{
				textInput.Text = "";
				JustGotHere = false;
			}

			// Toggles the sign: "12" becomes "-12" and "-12" becomes "12"; the sign is always
			// added at the front, and removal takes the first '-' found.
			if (textInput.Text.IndexOf('-') == -1)
				textInput.Text = "-" + textInput.Text;
			else
				textInput.Text = textInput.Text.Remove(textInput.Text.IndexOf('-'),1);

			FlashInputBox();
		}


		//remove rightmost character
		private void buBackspace_Click(object sender, System.EventArgs e)
		{
			HighlightButton((Button)sender);

			// On an empty entry nothing happens: no flash, and JustGotHere keeps its value.
			if (textInput.Text.Length > 0)
			{
				textInput.Text = textInput.Text.Remove(textInput.Text.Length - 1, 1);
				// Editing the loaded value counts as having started, so later digits append to
				// what remains.
				JustGotHere = false;
				FlashInputBox();
			}
		}

		#endregion



		#region anybody else...

		/// <summary>
		/// Keeps at most one key highlighted: the previous one goes back to WhiteSmoke, and
		/// Invalidate queues a repaint of each changed key.
		/// </summary>
		private void HighlightButton(Button btn)
		{
			if (HiLitedBtn != null)
			{
				HiLitedBtn.BackColor = System.Drawing.Color.WhiteSmoke;
				HiLitedBtn.Invalidate();
			}
			// A null button only restores the old key's colour; HiLitedBtn keeps its reference in
			// that case.
			if (btn != null)
			{
				btn.BackColor = System.Drawing.Color.FromArgb(255, 192, 164);
				btn.Invalidate();
				HiLitedBtn = btn;
			}
		}


		/// <summary>
		/// Gives feedback by swapping the label's fore and back colours, painting at once with
		/// Refresh, waiting 50 ms on the UI thread and swapping back.
		/// </summary>
		private void FlashInputBox()
		{
			Color clr = textInput.ForeColor;
			textInput.ForeColor = textInput.BackColor;
			textInput.BackColor = clr;
			textInput.Refresh();
			Thread.Sleep(50);
			// Restores in this order because ForeColor still holds the original back colour and
			// clr the original fore colour.
			textInput.BackColor = textInput.ForeColor;
			textInput.ForeColor = clr;
			textInput.Refresh();
		}


		/// <summary>
		/// Chooses limits and precision by the control's exact Name. Every case below sets both
		/// limits and precision, and unmatched names get no limits with precision 1, so renaming a
		/// control silently changes its range.
		/// </summary>
		private void SetDataRange()
		{
			//this is real tedious, but it can be easily altered in case the 
			//ranges for any particular member var changes later on...

			switch (m_Control.Name)
			{
				// Names sharing a range are stacked as fall-through labels onto one block.
				case ("txtContrast"):
				case ("txtBrightness"):
					{
						highLim = 255;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textBacklight"):
					{
						highLim = 600;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textSuperHeatLowX"):
				case ("textSuperHeatHighX"):
					{
						highLim = 191;
						lowLim = -87;

						precision = 1;
						break;
					}

				case ("textNonLinX"):
				case ("textNonLinY"):
				case ("textSuperHeatLowY"):
				case ("textSuperHeatHighY"):
					{
						highLim = 100;
						lowLim = 0;

						precision = 1;
						break;
					}

				case ("textInjectChan"):
				case ("textEvapChan"):
				case ("textBypassChan"):
					{
						highLim = 8;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textInjectIntegral"):
				case ("textEvapIntegral"):
				case ("textBypassIntegral"):
					{
						highLim = 100;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textEvapSuperHeat"):
					{
						highLim = 20;
						lowLim = 0;

						precision = 1;
						break;
					}

				case ("textEvapPressLimit"):
					{
						highLim = 1000;
						lowLim = -1000;

						precision = 1;
						break;
					}

				case ("textInjectSP"):
					{
						// Fixed values for this field are passed through m_JalreRo.CelToFar rather
						// than used directly, so the range follows what that conversion returns.
						highLim = m_JalreRo.CelToFar(99, 6);
						lowLim = m_JalreRo.CelToFar(-40, 6);

						precision = 1;
						break;
					}
				case ("textInjectPBand"):
					{
						// Uses the program limits of m_AIConfig entry 6, cast to float, through
						// the same conversion.
						highLim = m_JalreRo.CelToFar((float)m_JalreRo.m_AIConfig[6].fProgLimitHigh, 6);
						lowLim = m_JalreRo.CelToFar((float)m_JalreRo.m_AIConfig[6].fProgLimitLow, 6);
						
						precision = 0;
						break;
					}

				case ("textEvapPBand"):
				case ("textBypassPBand"):
					{
						highLim = 300;
						lowLim = 0;

						precision = 1;
						break;
					}

				case ("textCM1"):
				case ("textCM2"):
				case ("textCM3"):
				case ("textCM4"):
				case ("textCM5"):
				case ("textCM6"):
					{
						highLim = 3;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textOutput1"):
				case ("textOutput2"):
				case ("textOutput3"):
				case ("textOutput4"):
				case ("textOutput5"):
				case ("textOutput6"):
					{
						highLim = 24;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textLimit1"):
				case ("textLimit2"):
				case ("textLimit3"):
				case ("textLimit4"):
				case ("textLimit5"):
				case ("textLimit6"):
				case ("textCounts1"):
				case ("textCounts2"):
				case ("textCounts3"):
				case ("textCounts4"):
				case ("textCounts5"):
				case ("textCounts6"):
					{
						highLim = 100000;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textAAHigh1"):
				case ("textAAHigh2"):
				case ("textAAHigh3"):
				case ("textAAHigh4"):
				case ("textAALow1"):
				case ("textAALow2"):
				case ("textAALow3"):
				case ("textAALow4"):
					{
						highLim = 9999f;
						lowLim = 0f;

						precision = 0;
						break;
					}

				case ("textTAHighLim1"):
				case ("textTAHighLim2"):
				case ("textTAHighLim3"):
				case ("textTAHighLim4"):
				case ("textTALowLim1"):
				case ("textTALowLim2"):
				case ("textTALowLim3"):
				case ("textTALowLim4"):
					{
						highLim = m_JalreRo.CelToFar(306, 0, false);
						lowLim = m_JalreRo.CelToFar(-194, 0, false);

						precision = 0;
						// Precision rises to 1 when m_chTempChar is 'F'.
						if (m_JalreRo.m_chTempChar == 'F')
							precision = 1;
						break;
					}

				case ("textAAHighLim1"):
				case ("textAAHighLim2"):
				case ("textAAHighLim3"):
				case ("textAAHighLim4"):
					{
						// The last character of the name minus '1' gives a zero-based index:
						// "textAAHighLim3" yields 2, which selects the m_EAConfig entry.
						byte i = (byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						highLim = m_JalreRo.m_EAConfig[i].HighProgLimit;
						lowLim = m_JalreRo.m_EAConfig[i].LowProgLimit;
						precision = 1;
						break;
					}

				case ("textAALowLim1"):
				case ("textAALowLim2"):
				case ("textAALowLim3"):
				case ("textAALowLim4"):
					{
						// Same lookup as the high-limit fields, so both fields of a channel share
						// one range.
						byte i = (byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						highLim = m_JalreRo.m_EAConfig[i].HighProgLimit;
						lowLim = m_JalreRo.m_EAConfig[i].LowProgLimit;
						precision = 1;
						break;
					}
				
				case ("textTAWarnBand1"):
				case ("textTAWarnBand2"):
				case ("textTAWarnBand3"):
				case ("textTAWarnBand4"):
					{
						highLim = m_JalreRo.CelToFar(15, 0, false);
						lowLim = 0;

						precision = 0;
						if (m_JalreRo.m_chTempChar == 'F')
							precision = 1;
						break;
					}

				case ("textAAWarnBand1"):
				case ("textAAWarnBand2"):
				case ("textAAWarnBand3"):
				case ("textAAWarnBand4"):
					{
						highLim = 9999f;
						lowLim = 0;

						precision = 1;
						break;
					}

				case ("textTADelay1"):
				case ("textTADelay2"):
				case ("textTADelay3"):
				case ("textTADelay4"):
				case ("textAADelay1"):
				case ("textAADelay2"):
				case ("textAADelay3"):
				case ("textAADelay4"):
					{
						highLim = 30;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textMute1"):
				case ("textMute2"):
				case ("textMute3"):
				case ("textMute4"):
					{
						highLim = 99;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textSensitivity1"):
				case ("textSensitivity2"):
				case ("textSensitivity3"):
				case ("textSensitivity4"):
					{
						highLim = 1000;
						lowLim = 0;

						precision = 1;
						break;
					}

				case ("textIPPort"):
					{
						highLim = 10000;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textSerialAddress"):
				case ("textMinY"):
				case ("textMaxY"):
					{
						highLim = 10000;
						lowLim = -10000;

						precision = 0;
						break;
					}

				case ("textSELow1"):
				case ("textSELow2"):
				case ("textSELow3"):
				case ("textSELow4"):
				case ("textSEHigh1"):
				case ("textSEHigh2"):
				case ("textSEHigh3"):
				case ("textSEHigh4"):

				case ("se_textLow5"):
				case ("se_textLow6"):
				case ("se_textLow7"):
				case ("se_textLow8"):
				case ("se_textLow9"):
				case ("se_textLow10"):
				case ("se_textLow11"):
				case ("se_textLow12"):
				case ("se_textLow13"):
				case ("se_textLow14"):
				case ("se_textHigh5"):
				case ("se_textHigh6"):
				case ("se_textHigh7"):
				case ("se_textHigh8"):
				case ("se_textHigh9"):
				case ("se_textHigh10"):
				case ("se_textHigh11"):
				case ("se_textHigh12"):
				case ("se_textHigh13"):
				case ("se_textHigh14"):
					{
						highLim = 4000;
						lowLim = -4000;

						precision = 1;
						break;
					}

				case ("textLow1"):
				case ("textLow2"):
				case ("textLow3"):
				case ("textLow4"):
				case ("textLow5"):
				case ("textLow6"):
				case ("textLow7"):
				case ("textLow8"):
				case ("textLow9"):
				case ("textLow10"):
				case ("textLow11"):
				case ("textLow12"):
				case ("textLow13"):
				case ("textLow14"):
				case ("textLow15"):
				case ("textLow16"):
				case ("textHigh1"):
				case ("textHigh2"):
				case ("textHigh3"):
				case ("textHigh4"):
				case ("textHigh5"):
				case ("textHigh6"):
				case ("textHigh7"):
				case ("textHigh8"):
				case ("textHigh9"):
				case ("textHigh10"):
				case ("textHigh11"):
				case ("textHigh12"):
				case ("textHigh13"):
				case ("textHigh14"):
				case ("textHigh15"):
				case ("textHigh16"):
					{
						// These fields are explicitly left without limits, like the default case.
						highLim = RANGE_NOTSET;
						lowLim = RANGE_NOTSET;

						precision = 1;
						break;
					}

				case ("textChRunTime1"):
				case ("textChRunTime2"):		
				case ("textChRunTime3"):		
				case ("textChRunTime4"):		
					{
						highLim = 900000f;
						lowLim = 0f;
					
						precision = 0;
						break;
					}

				case ("textPFRHours"):
					{
						highLim = 99;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textPFRMinutes"):
					{
						highLim = 59;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textAuxCoolTimeFrame"):
					{
						highLim = 15f;
						lowLim = 0f;
						
						precision = 0;
						break;
					}

				case ("textRSATime"):
				case ("textAuxCoolDutyCycle"):
					{
						highLim = 100f;
						lowLim = 0f;
						
						precision = 0;
						break;
					}

				case ("textHumRangeHigh"):
				case ("textHumRangeLow"):
					// The range depends on m_ChamberModel; each branch ends with its own break.
					if (m_JalreRo.m_ChamberModel == global::JalreRo.CHAMBER_MODEL.XATSS)
					{
						highLim = 1111;
						lowLim = -1111;
					
						precision = 0;
						break;
					}
					else
					{
						highLim = 100;
						lowLim = -30;

						precision = 1;
						break;
					}

				case ("textLowProcAlarm1"):
				case ("textLowProcAlarm2"):
				case ("textLowProcAlarm3"):
				case ("textLowProcAlarm4"):
				case ("textHighProcAlarm1"):
				case ("textHighProcAlarm2"):
				case ("textHighProcAlarm3"):
				case ("textHighProcAlarm4"):
                {
                    // Channel index from the name's last digit, e.g. "textLowProcAlarm4" gives 3.
                    byte i = (byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
                    JalreRo.CH_TYPE type = (JalreRo.CH_TYPE)m_JalreRo.m_AIConfig[i].nType;

                    // Types listed here get exactly the converted program limits; other types get
                    // those limits widened by 20 on each side, e.g. converted -40 to 150 becomes
                    // -60 to 170.
                    if (type == global::JalreRo.CH_TYPE.RH_LINEAR ||
                        type == global::JalreRo.CH_TYPE.RH_TEMPCOMP ||
                        type == global::JalreRo.CH_TYPE.RH_WBDB)
                    {
                        highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(i), i);
                        lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(i), i);
                    }
                    else
                    {
                        highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(i), i) + 20;
                        lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(i), i) - 20;
                    }
                    
                    precision = 1;
                    break;
                }

				case ("textLightOff"):
					{
						highLim = 255;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textStartingInterval"):
					{
						highLim = 9999;
						lowLim = 0;
						
						precision = 0;
						break;
					}

				case ("textLSRunTime"):
				case ("textHSRunTime"):
					{
						highLim = 900000;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textLSSPLimit"):
				case ("textHSSPLimit"):
					{
						highLim = 100;
						lowLim = -30;
					
						precision = 0;
						break;
					}

				case ("textLSSPDiff"):
				case ("textHSSPDiff"):
					{
						highLim = 30;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textLSSPOffset"):
				case ("textHSSPOffset"):
				case ("textLSDPOffset"):
				case ("textHSDPOffset"):
					{
						highLim = 128;
						lowLim = -99;
					
						precision = 0;
						break;
					}

				case ("textLSDPLimit"):
				case ("textHSDPLimit"):
					{
						highLim = 400;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textLSTempLimit"):
				case ("textHSTempLimit"):
					{
						highLim = 400;
						lowLim = 0;
					
						precision = 1;
						break;
					}

				case ("textLSDPDiff"):
				case ("textHSDPDiff"):
					{
						highLim = 100;
						lowLim = 0;
					
						precision = 0;
						break;
					}

				case ("textNextInterval"):
				case ("textNumLoops"):
				case ("textLoopsLeft"):
					{
						highLim = 9999;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textHour"):
					{
						highLim = 99;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textMinute"):
				case ("textSecond"):
					{
						highLim = 59;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textChan1"):
				case ("textChan2"):
				case ("textChan3"):
				case ("textChan4"):
					{
						// Zero-based channel from the last character, used both to read the
						// program limits and as the CelToFar channel argument.
						Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(chan), chan);
						lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(chan), chan);

						precision = 1;
						break;
					}

				case ("textFV1"):
				case ("textFV2"):
				case ("textFV3"):
				case ("textFV4"):
				case ("textInitialValue1"):
				case ("textInitialValue2"):
				case ("textInitialValue3"):
				case ("textInitialValue4"):
				case ("textFinalValue1"):
				case ("textFinalValue2"):
				case ("textFinalValue3"):
				case ("textFinalValue4"):
					{
						Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(chan), chan);
						lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(chan), chan);

						precision = 1;
						break;
					}

				case ("textParamGroup"):
					{
						highLim = 4;
						lowLim = 1;

						precision = 0;
						break;
					}

				case ("textDV1"):
				case ("textDV2"):
				case ("textDV3"):
				case ("textDV4"):
				case ("textDev1"):
				case ("textDev2"):
				case ("textDev3"):
				case ("textDev4"):
				case ("textDeviation1"):
				case ("textDeviation2"):
				case ("textDeviation3"):
				case ("textDeviation4"):
					{
						Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						// These fields span the converted values of 0 and 25 for their channel.
						highLim = m_JalreRo.CelToFar(25, chan, false);
						lowLim = m_JalreRo.CelToFar(0, chan, false);

						precision = 1;
						break;
					}

				case ("textInput1"):
				case ("textInput2"):
					{
						highLim = 6;
						lowLim = 1;

						precision = 0;
						break;
					}

				case ("textInterval1"):
				case ("textInterval2"):
					{
						highLim = 100000;
						lowLim = 0;

						precision = 0;
						break;
					}

				case ("textHPB1"):
				case ("textHPB2"):
				case ("textHPB3"):
				case ("textHPB4"):
				case ("textCPB1"):
				case ("textCPB2"):
				case ("textCPB3"):
				case ("textCPB4"):
				{
						highLim = 9999;
						lowLim = 0;
						precision = 1;

						Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
						// The LOAD control type narrows the range from 0 to 9999 down to 0.1 to
						// 10.
						if (m_JalreRo.m_AIConfig[chan].nPTCStatus == global::JalreRo.CTRLTYPE.LOAD)
						{
							highLim = 10;
							lowLim = 0.1F;
							precision = 1;
						}

						break;
					}

				case ("textHTL1"):
				case ("textHTL2"):
				case ("textHTL3"):
				case ("textHTL4"):
				{
					highLim = 100;
					lowLim = -100;
					precision = 0;

					//pretc channel has zero low limit
					Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
					// m_iPTCChan is compared one-based: "textHTL2" gives chan 1 and matches when
					// m_iPTCChan is 2, and that channel's low limit becomes 0.
					if ((chan + 1) == m_JalreRo.m_iPTCChan)
						lowLim = 0;
					
					break;
				}

				case ("textCTL1"):
				case ("textCTL2"):
				case ("textCTL3"):
				case ("textCTL4"):
				{
					highLim = 100;
					lowLim = -100;
					precision = 0;

					//pretc channel has zero high limit
					Byte chan = (Byte)(m_Control.Name[m_Control.Name.Length-1] - '1');
					// Same one-based match as the HTL fields, here forcing the high limit to 0.
					if ((chan + 1) == m_JalreRo.m_iPTCChan)
						highLim = 0;

					break;
				}

				case ("textHIT1"):
				case ("textHIT2"):
				case ("textHIT3"):
				case ("textHIT4"):
				case ("textCIT1"):
				case ("textCIT2"):
				case ("textCIT3"):
				case ("textCIT4"):
					{
						highLim = 1000;
						lowLim = 0;
						precision = 0;
						break;
					}

				case ("ic_textDV5"):
				case ("ic_textDV6"):
				case ("ic_textDV7"):
				case ("ic_textDV8"):
				{
					highLim = 25;
					lowLim = 0;
					precision = 1;
					break;
				}

				case ("ic_textHeatPBand5"):
				case ("ic_textHeatPBand6"):
				case ("ic_textHeatPBand7"):
				case ("ic_textHeatPBand8"):
				case ("ic_textCoolPBand5"):
				case ("ic_textCoolPBand6"):
				case ("ic_textCoolPBand7"):
				case ("ic_textCoolPBand8"):
				{
					highLim = 9999;
					lowLim = 0;

					precision = 1;
					break;
				}

				case ("ic_textHeatIntTime5"):
				case ("ic_textHeatIntTime6"):
				case ("ic_textHeatIntTime7"):
				case ("ic_textHeatIntTime8"):
				case ("ic_textCoolIntTime5"):
				case ("ic_textCoolIntTime6"):
				case ("ic_textCoolIntTime7"):
				case ("ic_textCoolIntTime8"):
				{
					highLim = 1000;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("ic_textHeatThLimit5"):
				case ("ic_textHeatThLimit6"):
				case ("ic_textHeatThLimit7"):
				case ("ic_textHeatThLimit8"):
				case ("ic_textCoolThLimit5"):
				case ("ic_textCoolThLimit6"):
				case ("ic_textCoolThLimit7"):
				case ("ic_textCoolThLimit8"):
				{
					highLim = 100;
					lowLim = -100;

					precision = 1;
					break;
				}

				case ("ic_textSP5"):
				case ("ic_textSP6"):
				case ("ic_textSP7"):
				case ("ic_textSP8"):
				case ("ic_textLow5"):
				case ("ic_textLow6"):
				case ("ic_textLow7"):
				case ("ic_textLow8"):
				case ("ic_textHigh5"):
				case ("ic_textHigh6"):
				case ("ic_textHigh7"):
				case ("ic_textHigh8"):
				{
					//doesn't matter that this is hard coded - all aux channels
					//feature same (-200 to 400) range
					
					highLim = 400;
					lowLim = -200;
					precision = 1;
					
					break;
				}

				case ("do_textNum1"):
				case ("do_textNum2"):
				case ("do_textNum3"):
				case ("do_textNum4"):
				case ("do_textNum5"):
				case ("do_textNum6"):
				case ("do_textNum7"):
				case ("do_textNum8"):
				{
					highLim = 24;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("do_textFrame1"):
				case ("do_textFrame2"):
				case ("do_textFrame3"):
				case ("do_textFrame4"):
				case ("do_textFrame5"):
				case ("do_textFrame6"):
				case ("do_textFrame7"):
				case ("do_textFrame8"):
				{
					highLim = 15;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("do_textZero1"):
				case ("do_textZero2"):
				case ("do_textZero3"):
				case ("do_textZero4"):
				case ("do_textZero5"):
				case ("do_textZero6"):
				case ("do_textZero7"):
				case ("do_textZero8"):

				case ("do_textSpan1"):
				case ("do_textSpan2"):
				case ("do_textSpan3"):
				case ("do_textSpan4"):
				case ("do_textSpan5"):
				case ("do_textSpan6"):
				case ("do_textSpan7"):
				case ("do_textSpan8"):

				case ("do_textOnPoint1"):
				case ("do_textOnPoint2"):
				case ("do_textOnPoint3"):
				case ("do_textOnPoint4"):
				case ("do_textOnPoint5"):
				case ("do_textOnPoint6"):
				case ("do_textOnPoint7"):
				case ("do_textOnPoint8"):
				{
					highLim = 100;
					lowLim = -128;

					precision = 0;
					break;
				}

				case ("do_textTimeOut1"):
				case ("do_textTimeOut2"):
				case ("do_textTimeOut3"):
				case ("do_textTimeOut4"):
				case ("do_textTimeOut5"):
				case ("do_textTimeOut6"):
				case ("do_textTimeOut7"):
				case ("do_textTimeOut8"):
				{
					highLim = 120;
					lowLim = 0;

					precision = 0;
					break;
				}
				
				case ("textCtrlBand1"):
				case ("textCtrlBand2"):
				{
					highLim = 99;
					lowLim = 0;
				
					precision = 1;
					break;
				}

				case ("textPrgLow1"):
				case ("textPrgLow2"):
				case ("textPrgHigh1"):
				case ("textPrgHigh2"):
				{
					highLim = RANGE_NOTSET;
					lowLim = RANGE_NOTSET;

					precision = 1;
					break;
				}

				case ("textSignalLow1"):
				case ("textSignalLow2"):
				case ("textSignalHigh1"):
				case ("textSignalHigh2"):
				{
					highLim = RANGE_NOTSET;
					lowLim = RANGE_NOTSET;
					precision = 0;
					break;
				}

				case("textCalZero1"):
				case("textCalZero2"):
				case("textCalSpan1"):
				case("textCalSpan2"):
				{
					highLim = 10;
					lowLim = -10;
				
					precision = 1;
					break;
				}

				case ("textAvgFactor1"):
				case ("textAvgFactor2"):
				case ("textAvgFactor3"):
				case ("textAvgFactor4"):
				case ("textAvgFactor5"):
				case ("textAvgFactor6"):
				case ("textAvgFactor7"):
				case ("textAvgFactor8"):
				{
					highLim = 99;
					lowLim = 0;
				
					precision = 0;
					break;
				}

				case ("textLowLimit1"):
				case ("textLowLimit2"):
				case ("textLowLimit3"):
				case ("textLowLimit4"):
				case ("textLowLimit5"):
				case ("textLowLimit6"):
				case ("textLowLimit7"):
				case ("textLowLimit8"):
				{
					highLim = 2000;
					lowLim = -2000;
				
					precision = 0;
					break;
				}

				case ("textHighLimit1"):
				case ("textHighLimit2"):
				case ("textHighLimit3"):
				case ("textHighLimit4"):
				case ("textHighLimit5"):
				case ("textHighLimit6"):
				case ("textHighLimit7"):
				case ("textHighLimit8"):
				{
					highLim = 2000;
					lowLim = -2000;
				
					precision = 0;
					break;
				}

				case ("textSrc1CM1"):
				case ("textSrc1CM2"):
				case ("textSrc1CM3"):
				case ("textSrc1CM4"):
				case ("textSrc1CM5"):
				case ("textSrc1CM6"):
				case ("textSrc1CM7"):
				case ("textSrc1CM8"):
		
				case ("textSrc2CM1"):
				case ("textSrc2CM2"):
				case ("textSrc2CM3"):
				case ("textSrc2CM4"):
				case ("textSrc2CM5"):
				case ("textSrc2CM6"):
				case ("textSrc2CM7"):
				case ("textSrc2CM8"):
				{
					highLim = 3;
					lowLim = 0;
				
					precision = 1;
					break;
				}

				case("textNewSP1"):
				case("textNewSP2"):
				case("textNewSP3"):
				case("textNewSP4"):
				{
					// Zero-based channel from the name's last digit, e.g. "textNewSP1" gives 0.
					byte chan = (byte)(m_Control.Name[m_Control.Name.Length - 1] - '1');	

					// If walk-in, override high limit
					if (m_JalreRo.m_SPDConfig.panelWalkIn  && m_JalreRo.GetAIProgLimitHigh(chan) > 70f)
					{
						highLim = m_JalreRo.CelToFar(70, chan);
					}
					else
					{
						highLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitHigh(chan), chan);
					}
					lowLim = m_JalreRo.CelToFar(m_JalreRo.GetAIProgLimitLow(chan), chan);
					precision = 1;

					break;
				}

				case("textRampRate1"):
				case("textRampRate2"):
				case("textRampRate3"):
				case("textRampRate4"):
				{
					byte chan = (byte)(m_Control.Name[m_Control.Name.Length - 1] - '1');
					// Fixed 0 and 300 values passed through CelToFar with the channel and a false
					// third argument.
					highLim = m_JalreRo.CelToFar(300, chan, false);
					lowLim = m_JalreRo.CelToFar(0, chan, false);

					precision = 1;
					break;
				}

				case("rfg_textHSOutputA"):
				case("rfg_textHSOutputB"):
				case("rfg_textHSOutputC"):
				case("rfg_textHSOutputD"):
				{
					highLim = 24;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textLSOutputA"):
				case("rfg_textLSOutputB"):	
				case("rfg_textLSOutputC"):
				case("rfg_textLSOutputD"):
				{
					highLim = 24;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textAuxCoolOutput"):
				{
					highLim = 24;
					lowLim = 0;

					precision = 0;
					break;
				}
				
				case("rfg_textHSSTSA"):
				case("rfg_textHSSTSB"):
				case("rfg_textHSSTSC"):
				case("rfg_textHSSTSD"):
				{
					highLim = 60;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textLSSTSA"):
				case("rfg_textLSSTSB"):
				case("rfg_textLSSTSC"):
				case("rfg_textLSSTSD"):
				{
					highLim = 60;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textHSMinTimeA"):
				case("rfg_textHSMinTimeB"):
				case("rfg_textHSMinTimeC"):
				case("rfg_textHSMinTimeD"):
				{
					highLim = 30;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textLSMinTimeA"):
				case("rfg_textLSMinTimeB"):
				case("rfg_textLSMinTimeC"):
				case("rfg_textLSMinTimeD"):
				{
					highLim = 30;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textSysOnPointA"):
				case("rfg_textSysOnPointB"):
				case("rfg_textSysOnPointC"):
				case("rfg_textSysOnPointD"):
				{
					highLim = 100;
					lowLim = -100;

					precision = 0;
					break;
				}

				case("rfg_textHSTripDelay"):
				{
					highLim = 999;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textBoostOnTemp"):
				case("rfg_textBoostOffTemp"):
				{
					highLim = 400;
					lowLim = -200;

					precision = 1;
					break;
				}

				case("rfg_textBoostOnThrottle"):
				case("rfg_textBoostOffThrottle"):
				{
					highLim = 100;
					lowLim = -100;

					precision = 1;
					break;
				}

				case("rfg_textBoostPrimary"):
				case("rfg_textBoostSecondary"):
				{
					highLim = 24;
					lowLim = 0;

					precision = 0;
					break;
				}

				case("rfg_textPumpOn"):
				case("rfg_textPumpOff"):
				{
					highLim = 60;
					lowLim = 0;

					precision = 0;
					break;
				}

				// The remaining cases use fixed integer ranges with precision 0.
				case ("opt_textNumCM"):
				case ("opt_textNumTA"):
				{
					highLim = 4;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("opt_textStopInputDelay"):
				{
					highLim = 240;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("opt_textSECoolThLimit"):
				{
					highLim = 100;
					lowLim = -100;

					precision = 0;
					break;
				}

				case ("opt_textSEMachTimeOut"):
				{
					highLim = 1000;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("opt_textHighTempLimit"):
				{
					highLim = 400;
					lowLim = 0;

					precision = 0;
					break;
				}

				case ("opt_textSerialNum"):
				{
					highLim = 999999;
					lowLim = 0;

					precision = 0;
					break;
				}

				// Any name not listed gets no limits with precision 1, so the panel accepts any
				// parsed value.
				default:
					{
						highLim = RANGE_NOTSET;
						lowLim = RANGE_NOTSET;

						precision = 1;
						break;
					}
			}
		}
		#endregion

	}
}
