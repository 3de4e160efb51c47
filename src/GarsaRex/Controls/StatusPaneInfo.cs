using System.Drawing;

namespace GarsaRex.Controls
{
	/// <summary>
	/// One pane of the MZStatusBar: its text, how it is sized, and the bounds CalcPaneBounds gives it.
	/// </summary>
	public class StatusPaneInfo
	{
		public string text;
		public SB_SIZING sizing;
		public Rectangle bounds;

		public StatusPaneInfo(string text, SB_SIZING sizing, Rectangle bounds)
		{
			this.text = text;
			this.sizing = sizing;
			this.bounds = bounds;
		}
	}
}
