using System.Windows.Forms;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Text box that takes only a number from the keyboard: digits, a sign and a decimal point or
	/// comma, and a space only when AllowSpace is set. Text set in code is not filtered.
	/// </summary>
	public class NumericTextBox : TextBox
	{
		private bool m_bAllowSpace = false;

		public bool AllowSpace
		{
			get { return m_bAllowSpace; }
			set { m_bAllowSpace = value; }
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			char c = e.KeyChar;
			if (!(char.IsDigit(c) || char.IsControl(c) || c == '.' || c == ',' || c == '-' || c == '+'
				|| (c == ' ' && m_bAllowSpace)))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}
	}
}
