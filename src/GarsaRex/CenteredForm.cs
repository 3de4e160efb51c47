using System;
using System.Windows.Forms;

namespace GarsaRex
{
	/// <summary>
	/// Base of the dialogs: each opens centred on the main window, which fills the panel.
	/// </summary>
	public class CenteredForm : Form
	{
		public CenteredForm()
		{
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
		}

		/// <summary>
		/// The dialogs set their size in InitializeComponent or in their constructor, so the size
		/// is final here.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			GlobalMethods.CenterForm(this);
		}
	}
}
