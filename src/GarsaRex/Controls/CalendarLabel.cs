using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GarsaRex.Controls
{
	#region Basic Routines and Constructors
	/// <summary>
	/// Summary description for CalendarLabel.
	/// </summary>
	/// 
	public partial class CalendarLabel : System.Windows.Forms.Control
	{
		public CalendarLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region Paint Events
		protected override void OnPaint(PaintEventArgs pe)
		{
			SolidBrush brushText  = new SolidBrush(SystemColors.HighlightText);
			SolidBrush brushFill  = new SolidBrush(SystemColors.Highlight);

			SizeF Size = pe.Graphics.MeasureString(Text, Font);

			// Fills the whole client area with the highlight color, which is why background
			// painting can be skipped.
			pe.Graphics.FillRectangle(brushFill, this.ClientRectangle);
			// Centers horizontally only. Text is drawn from the top edge.
			int x = (Width - (int)Size.Width) / 2;
			pe.Graphics.DrawString(Text, Font, brushText, x, 0);
		
			brushText.Dispose();
			brushFill.Dispose();

			// Called after drawing, so Paint event handlers draw on top of the label.
			base.OnPaint(pe);
		}
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Nothing needs to go here since we paint the entire area.
		}
		#endregion

		#region Mouse Events
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
        
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp (e);
		}
		#endregion
	}
}
