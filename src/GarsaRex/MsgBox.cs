/*
 * Shows a top-most WinForms dialog in place of MessageBox. Each constructor stores the text,
 * caption, icon and button set, then calls ResizeDialog. ResizeDialog measures the text line by
 * line to size the label, decides whether the Shutup check box appears, sets the client size and
 * calls ArrangeButtons to label and place the buttons. OnLoad later fills in the caption, message
 * and icon bitmap. The three click handlers and the timer set m_Result and close the form, and the
 * static Show reads m_Result once ShowDialog returns.
 */
namespace GarsaRex
{
	#region USING DIRECTIVES

	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using GarsaRex.Globalization;

	#endregion

	// ******************************************************************

	/// <summary>
	/// This message box shows error messages and allows for setting
	/// the error's ShutUp property if the error is user-ackable. It's used
	/// instead of the regular Win32 MessageBox because it sets the 
	/// ShowWindow(MB_TOPMOST) flag and because the Win32 MessageBox steals
	/// the statusbar message thread's focus.
	/// </summary>
	public class MsgBox : CenteredForm
	{
		/// <summary>
		/// This constructor always uses a single OK button. The main form and error code stored
		/// here let ResizeDialog offer the check box and let OnOK acknowledge the error.
		/// </summary>
		public MsgBox(MainForm main, JalreRo.SYSTEM_ERRORS error, string text, 
					string caption, MessageBoxIcon icon)
		{
			InitializeComponent();

			m_MainForm = main;
			m_Error = error;
			m_strText = text;
			m_strCaption = caption;
			m_Icon = icon;
			m_Buttons = MessageBoxButtons.OK;

			// Sizing runs after every field that ResizeDialog reads (m_strText, m_MainForm,
			// m_Error, m_Buttons) has been set, so the layout is final before OnLoad.
			ResizeDialog();
		}

		// **************************************************************

		private MsgBox(string text, string title, 
					MessageBoxButtons buttons,
					MessageBoxIcon icon, MessageBoxDefaultButton defbutton)
		{
			// Leaves m_MainForm null and m_Error at the enum's zero value, so OnOK never
			// acknowledges an error for dialogs opened through the static Show.
			InitializeComponent();

			m_strText = text;
			m_strCaption = title;
			m_Icon = icon;
			m_Buttons = buttons;

			ResizeDialog();
		}

		/// <summary>
		/// Use this constructor if the MsgBox should automatically close
		/// and assume a default result after a specified amount of milliseconds.
		/// </summary>
		public MsgBox(string text, string title, int timer,	
			MessageBoxButtons buttons,	MessageBoxIcon icon, DialogResult defaultresult)
		{
			InitializeComponent();

			m_strText = text;
			m_strCaption = title;
			m_Icon = icon;
			m_Buttons = buttons;
			m_DefaultResult = defaultresult;
			// Interval is in milliseconds. Each button handler disables the timer; if none does
			// first, timer1_Tick closes the dialog with m_DefaultResult.
			timer1.Interval = timer;
			timer1.Enabled = true;

			ResizeDialog();
		}

		// **************************************************************

		/// <summary>
		/// The statically callable version takes remarkably less arguments
		/// than the Win32 version of MessageBox. All the stuff is done in the
		/// constructor.
		/// </summary>
		public static DialogResult Show(string text)
		{
			// With no icon, OnLoad falls back to the asterisk image.
			return Show(text, "", MessageBoxButtons.OK, 
				MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		// **************************************************************

		public static DialogResult Show(string text, string title)
		{
			return Show(text, title, MessageBoxButtons.OK, 
				MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
		}

		// **************************************************************

		public static DialogResult Show(string text, string title,
									MessageBoxButtons buttons,
									MessageBoxIcon icon,
									MessageBoxDefaultButton defbutton)
		{
			MsgBox dlg = new MsgBox(text, title, buttons, icon, defbutton);
			// ShowDialog blocks until a handler or the timer calls Close. The handlers set only
			// m_Result and never DialogResult, so the answer is read from the field.
			dlg.ShowDialog();
			return dlg.m_Result;
		}

		// **************************************************************

		private void OnOK(object sender, System.EventArgs e)
		{
			// Disabling the timer keeps timer1_Tick from replacing the chosen result with
			// m_DefaultResult.
			timer1.Enabled = false;

			// This will acknowledge/deactivate the error
			if ( (m_Error > 0) && (m_MainForm != null) )
			{
				// A hidden check box can't be ticked, so false is passed when Shutup was never
				// shown.
				m_MainForm.SysMsgAck(m_Error, Shutup.Checked);
			}

			// btnOK is the first button in every layout, so its meaning follows the button set:
			// OK, Yes, Abort or Retry.
			if (m_Buttons == MessageBoxButtons.OK ||
				m_Buttons == MessageBoxButtons.OKCancel)
			{
				m_Result = DialogResult.OK;
			}
			else if (m_Buttons == MessageBoxButtons.YesNo ||
					m_Buttons == MessageBoxButtons.YesNoCancel)
			{
				m_Result =  DialogResult.Yes;
			}
			else if (m_Buttons == MessageBoxButtons.AbortRetryIgnore)
			{
				m_Result = DialogResult.Abort;
			}
			else if (m_Buttons == MessageBoxButtons.RetryCancel)
			{
				m_Result = DialogResult.Retry;
			}
			else
				m_Result = DialogResult.OK;

			this.Close();
		}

		/// <summary>
		/// btnNo is the middle button: Retry for AbortRetryIgnore and No for the Yes/No sets.
		/// ArrangeButtons hides it for the other sets.
		/// </summary>
		private void btnNo_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			switch (m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					m_Result = DialogResult.Retry;
					break;
				case MessageBoxButtons.YesNoCancel:
				case MessageBoxButtons.YesNo:
					m_Result = DialogResult.No;
					break;

			default:
				m_Result = DialogResult.No;
				break;
			}

			this.Close();
		}

		/// <summary>
		/// btnCancel is the last button: Ignore for AbortRetryIgnore and Cancel otherwise.
		/// ArrangeButtons hides it for OK and YesNo.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			timer1.Enabled = false;

			switch (m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					m_Result = DialogResult.Ignore;
					break;
				case MessageBoxButtons.OKCancel:
				case MessageBoxButtons.YesNoCancel:
				case MessageBoxButtons.RetryCancel:
					m_Result = DialogResult.Cancel;
					break;

				default:
					m_Result = DialogResult.Cancel;
					break;
			}

			this.Close();
		}

		// **************************************************************

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			// Set caption
			this.Text = m_strCaption;
			// The label's bounds were already computed from the same text in ResizeDialog.
			SysMessage.Text = m_strText;
			Icon icon = null;

			// Set icon
			switch (m_Icon)
			{
				// Information, Warning, Error and Stop share values with Asterisk, Exclamation and
				// Hand, so they land in these cases too; None falls to the default.
				case MessageBoxIcon.Asterisk:
					icon = GlobalMethods.GetIconFromResources("GarsaRex.Images.asterisk.ico");
					break;
				case MessageBoxIcon.Exclamation:
					icon = GlobalMethods.GetIconFromResources("GarsaRex.Images.exclamation.ico");
					break;
				case MessageBoxIcon.Hand:
					icon = GlobalMethods.GetIconFromResources("GarsaRex.Images.hand.ico");
					break;
				case MessageBoxIcon.Question:
					icon = GlobalMethods.GetIconFromResources("GarsaRex.Images.question.ico");
					break;
				default:
					icon = GlobalMethods.GetIconFromResources("GarsaRex.Images.asterisk.ico");
					break;
			}
		
			// A null result leaves the picture box empty.
			SysIcon.Image = GetBitmapFromIcon(icon);
		}

		// **************************************************************

		public Bitmap GetBitmapFromIcon(Icon ico)
		{
			// Paints SysIcon.BackColor behind the icon on a bitmap of the icon's own size, so
			// transparent icon pixels take the picture box colour. Any exception, including a null
			// icon, ends in a null return. The caller owns the bitmap.
			try 
			{ 
				// Create a new Bitmap object, of the specified size.
				Bitmap smallIcon = new Bitmap(ico.Width, ico.Height);

				// Create a new Graphics object, bindnig it to the small Bitmap
				using (Graphics smallIconGraphics = Graphics.FromImage(smallIcon))
				{
					// create a brush to fill the background
					using(Brush background = new SolidBrush(SysIcon.BackColor))
					{
						// fill the ractangle, to create a transparent region
						smallIconGraphics.FillRectangle(background, this.ClientRectangle);
						// draw the icon in the graphics object
						smallIconGraphics.DrawIcon(ico, 0, 0);
					}
				}
				return smallIcon;
			}
			catch (Exception e)
			{ 
				e.ToString();
			}

			return null;
		}

		private void ResizeDialog()
		{
			// Set size
			this.SuspendLayout();

			// max_x is the right edge of the widest line in client coordinates, and total_y is the
			// sum of the line heights.
			float max_x = 0.0f;
			float total_y = 0.0f;

			using (Graphics graphics = this.CreateGraphics())
			{
				// Used for adding some space at the end of the text
				// so it won't be centered tight inside the box.
				int MARGIN = 10;	

				SizeF mes_size;
				Rectangle rect = SysMessage.Bounds;
				int endline = 0;
				int newline = 0;

				// Can't use strings[] because they are EMPTY unless
				// explicitly set with \n...
				newline = m_strText.IndexOf('\n', 0);
				// Text without a line break is handled as one line ending at its length, so the
				// loop runs once.
				if (newline == -1)	// there are no line breaks
					newline = m_strText.Length;	// let this comply with for-break-end
				for (; newline != -1; )
				{
					string line = m_strText.Substring(endline, newline - endline);
					line.TrimEnd(null);
					// A blank line between breaks is measured as a one-character line, so it still
					// adds its height.
					if (line == "")
					{
						line = "0";
					}

					mes_size = graphics.MeasureString(line, this.Font);
					mes_size.Width += MARGIN;
					total_y += mes_size.Height;
					if ((SysMessage.Left + mes_size.Width) > max_x)
					{
						max_x = (SysMessage.Left + mes_size.Width);
					}

					// A line break as the last character ends measuring, so a trailing break adds
					// no empty line.
					if (newline < m_strText.Length - 1)
					{
						endline = newline + 1;
						newline = m_strText.IndexOf('\n', endline);
					}
					else
					{
						endline = m_strText.Length;
						newline = -1;
					}
				}

				// Measures the text after the last line break. For "ab\ncd" the loop measures
				// "ab", sets endline to 3 and finds no further break, so this block measures "cd".
				if (endline < m_strText.Length)
				{
					newline = m_strText.Length;
					string line = m_strText.Substring(endline, newline - endline);
					line.TrimEnd(null);
					mes_size = graphics.MeasureString(line, this.Font);
					mes_size.Width += MARGIN;
					total_y += mes_size.Height;
					if ((SysMessage.Left + mes_size.Width) > max_x)
					{
						max_x = (SysMessage.Left + mes_size.Width);
					}
				}

				if (max_x == 0)
				{
					mes_size = graphics.MeasureString(m_strText, this.Font);
					mes_size.Width += MARGIN;
					max_x = SysMessage.Left + mes_size.Width;
				}

				// Example: the widest line is 200 wide, plus MARGIN 10, at Left 66, giving max_x
				// 276 and a width of 277 - 66 = 211. The height only ever grows past the designed
				// 20.
				rect.Width = (int)(max_x + 1) - SysMessage.Left;
				if (total_y > rect.Height)
				{
					rect.Height = (int)(total_y + 1);
				}

				SysMessage.Bounds = rect;
				// The widened max_x becomes the client width and the centre reference for the
				// check box and the buttons.
				max_x += 20;

				// The check box appears only with a main form, and only for
				// WARN_LOW_WATER_RESERVOIR, or for WARN_NUM_CM and WARN_NUM_TA when the access
				// level is 9 or more.
				if ((m_MainForm != null) && 
					(m_Error == JalreRo.SYSTEM_ERRORS.WARN_LOW_WATER_RESERVOIR || 
					((byte)(m_MainForm.m_TickLoop.m_JalreRo.m_AccessLevel) >= 9 &&  
					(m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_CM || 
					 m_Error == JalreRo.SYSTEM_ERRORS.WARN_NUM_TA))))
				{
					// Centres the 159-wide box but never left of the label. With max_x 296, 148 -
					// 79 = 69, which stays because it isn't below 66.
					int cb_x = (int)max_x / 2 - Shutup.Width / 2;
					if (cb_x < SysMessage.Left)
					{
						cb_x = SysMessage.Left;
					}
					Shutup.Left = cb_x;
					Shutup.Top = rect.Bottom + 10;
					Shutup.Show();
					btnOK.Top = btnNo.Top = btnCancel.Top = Shutup.Bottom + 10;
				}
				else
				{
					btnOK.Top = btnNo.Top = btnCancel.Top = rect.Bottom + 10;
				}

				// The client width is max_x plus one, truncated: 296.4 gives 297. The height ends
				// 10 below the buttons.
				Size dlgsz = new Size((int)(max_x + 1), btnOK.Top + btnOK.Height + 10);
				this.ClientSize = dlgsz;
			}

			// ArrangeButtons centres on the same max_x that sets the width, while layout is still
			// suspended.
			ArrangeButtons(max_x);
			
			this.ResumeLayout();
		}

		// **************************************************************

		private void ArrangeButtons(float max_x)
		{
			// Renames the fixed buttons from Lang strings and centres them on max_x / 2.
			// Two-button sets sit 5 either side of the centre: with max_x 296 and width 72, the
			// first spans 71 to 143 and the second starts at 153. Three-button sets centre btnNo
			// and place the others 10 away. Hidden buttons keep their designer positions.
			switch (m_Buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					btnOK.Text = Lang.GetString("ABORT");
					btnNo.Text = Lang.GetString("RETRY");
					btnCancel.Text = Lang.GetString("IGNORE");
					// Centring btnNo with btnOK.Width works because all three buttons are designed
					// 72 wide.
					btnNo.Left = (int)max_x / 2 - btnOK.Width / 2;
					btnOK.Left = btnNo.Left - btnOK.Width - 10;
					btnCancel.Left = btnNo.Right + 10;
					break;

				case MessageBoxButtons.OK:
					btnOK.Text = Lang.GetString("OK");
					btnNo.Hide();
					btnCancel.Hide();
					btnOK.Left = (int)max_x / 2 - btnOK.Width / 2;
					break;

				case MessageBoxButtons.OKCancel:
					btnOK.Text = Lang.GetString("OK");
					btnNo.Hide();
					btnCancel.Text = Lang.GetString("CANCEL");
					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnCancel.Left = btnOK.Right + 10;
					break;

				case MessageBoxButtons.RetryCancel:
					btnOK.Text = Lang.GetString("RETRY");
					btnNo.Hide();
					btnCancel.Text = Lang.GetString("CANCEL");
					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnCancel.Left = btnOK.Right + 10;
					break;

				case MessageBoxButtons.YesNo:
					btnOK.Text = Lang.GetString("YES");
					btnNo.Text = Lang.GetString("NO");
					btnCancel.Hide();
					btnOK.Left = (int)max_x / 2 - btnOK.Width - 5;
					btnNo.Left = btnOK.Right + 10;
					break;

				case MessageBoxButtons.YesNoCancel:
					btnOK.Text = Lang.GetString("YES");
					btnNo.Text = Lang.GetString("NO");
					btnCancel.Text = Lang.GetString("CANCEL");
					btnNo.Left = (int)max_x / 2 - btnOK.Width / 2;
					btnOK.Left = btnNo.Left - btnOK.Width - 10;
					btnCancel.Left = btnNo.Right + 10;
					break;
			}
		}

		// **************************************************************
		// **************************************************************

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Runs only when no button was clicked within the interval, giving the timed
			// constructor's default answer.
			m_Result = m_DefaultResult;
			this.Close();
		}

		// **************************************************************
		// **************************************************************
		// **************************************************************
		// **************************************************************

		private MainForm m_MainForm;
		private JalreRo.SYSTEM_ERRORS m_Error;
		private string m_strText;
		private string m_strCaption;
		private MessageBoxIcon m_Icon;
		/// <summary>
		/// Stays DialogResult.None if the form closes without a handler or the timer setting it.
		/// </summary>
		public DialogResult m_Result;
		private MessageBoxButtons m_Buttons;
		/// <summary>
		/// Only the timed constructor changes this, and only that constructor starts the timer that
		/// reads it.
		/// </summary>
		private DialogResult m_DefaultResult = DialogResult.OK;

		// **************************************************************
		// **************************************************************

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label SysMessage;
		private System.Windows.Forms.PictureBox SysIcon;
		/// <summary>
		/// Hidden by default. ResizeDialog shows it for the listed warnings, and OnOK passes its
		/// state to SysMsgAck.
		/// </summary>
		private System.Windows.Forms.CheckBox Shutup;
		private System.Windows.Forms.Button btnNo;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer timer1;

		/// <summary>
		/// The child controls are disposed by the base Form through its Controls collection.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}

			base.Dispose( disposing );
		}

		// **************************************************************

		#region Windows Form Designer generated code

		// **************************************************************

		private void InitializeComponent()
		{
			this.btnOK = new System.Windows.Forms.Button();
			this.SysMessage = new System.Windows.Forms.Label();
			this.SysIcon = new System.Windows.Forms.PictureBox();
			this.Shutup = new System.Windows.Forms.CheckBox();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer();
			this.SuspendLayout();

			// btnOK
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.Location = new System.Drawing.Point(63, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(72, 30);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);

			// SysMessage
			this.SysMessage.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.SysMessage.Location = new System.Drawing.Point(66, 4);
			this.SysMessage.Name = "SysMessage";
			this.SysMessage.Size = new System.Drawing.Size(279, 20);
			this.SysMessage.Text = "label1";

			// SysIcon
			this.SysIcon.BackColor = System.Drawing.Color.SteelBlue;
			this.SysIcon.Location = new System.Drawing.Point(18, 4);
			this.SysIcon.Name = "SysIcon";
			this.SysIcon.Size = new System.Drawing.Size(32, 32);

			// Shutup
			this.Shutup.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.Shutup.Location = new System.Drawing.Point(95, 24);
			this.Shutup.Name = "Shutup";
			this.Shutup.Size = new System.Drawing.Size(159, 20);
			this.Shutup.TabIndex = 3;
			this.Shutup.Text = "Don\'t show this again";
			this.Shutup.Visible = false;

			// btnNo
			this.btnNo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnNo.Location = new System.Drawing.Point(141, 48);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(72, 30);
			this.btnNo.TabIndex = 6;
			this.btnNo.Text = "No";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);

			// btnCancel
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.Location = new System.Drawing.Point(219, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 30);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			// timer1
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			// Form
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SteelBlue;
			this.ClientSize = new System.Drawing.Size(348, 83);
			this.ControlBox = false;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.Shutup);
			this.Controls.Add(this.SysIcon);
			this.Controls.Add(this.SysMessage);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MsgBox";
			this.Text = "MsgBox";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

	}
}
