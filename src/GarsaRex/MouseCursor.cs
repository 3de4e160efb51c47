using System.Windows.Forms;

namespace GarsaRex
{
	/// <summary>
	/// A small black square that MainForm moves to the pointer's position, for a panel that shows
	/// no pointer of its own.
	/// </summary>
	public class MouseCursor : Form
	{
		public MouseCursor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Showing the square must not take the focus from the screen below it.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MouseCursor
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(5, 5);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MouseCursor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
