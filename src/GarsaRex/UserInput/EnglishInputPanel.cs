namespace GarsaRex.UserInput
{
	/// <summary>
	/// The on-screen keyboard for English: a QWERTY layout.
	/// </summary>
	public class EnglishInputPanel : TextInputPanel
	{
		public EnglishInputPanel()
			: base(new string[] { "1234567890-=", "qwertyuiop[]", "asdfghjkl;'", "zxcvbnm,./" },
				   new string[] { "!@#$%^&*()_+", "QWERTYUIOP{}", "ASDFGHJKL:\"", "ZXCVBNM<>?" })
		{
		}
	}
}
