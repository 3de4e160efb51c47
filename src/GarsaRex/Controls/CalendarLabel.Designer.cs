using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Summary description for CalendarLabel.
	/// </summary>
	/// 
	public partial class CalendarLabel : System.Windows.Forms.Control
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			// 
			// CalendarLabel
			// 
			this.Font = new System.Drawing.Font("Tahoma", 12F);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
