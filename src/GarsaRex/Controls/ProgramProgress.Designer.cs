using System.ComponentModel;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Description of ProgramProgress.
	/// </summary>
	public partial  class ProgramProgress : Control
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private IContainer components;
		
		
		/// <summary>
		/// Disposes resources used by this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			if (m_bmpBackground != null)
			{
				m_bmpBackground.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
