using System.Windows.Forms;

namespace GarsaRex
{
	/// <summary>
	/// The black screen MainForm shows over everything once the backlight times out. It covers the
	/// whole display, so the touch that wakes the panel reaches no control below it.
	/// </summary>
	public class BlankScreen : Form
	{
		public BlankScreen()
		{
			InitializeComponent();
			this.Bounds = Screen.PrimaryScreen.Bounds;
		}

		/// <summary>
		/// A touch wakes the panel the way a moved pointer does: the light goes on, and MainForm's
		/// backlight timer removes this screen on its next tick.
		/// </summary>
		private void BlankScreen_MouseDown(object sender, MouseEventArgs e)
		{
			JalreRo.Config ram = Program.GetMainForm().m_TickLoop.m_JalreRo;
			if (ram.m_BacklightTimer == 0)
			{
				GlobalMethods.Backlight_On();
				ram.m_BacklightTimer = -1;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BlankScreen
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BlankScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BlankScreen_MouseDown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
