namespace GarsaRex.UserInput
{
	/// <summary>
	/// The on-screen keyboard for French: an AZERTY layout with the accented letters.
	/// </summary>
	public class FrenchInputPanel : TextInputPanel
	{
		public FrenchInputPanel()
			: base(new string[] { "&é\"'(-è_çà)=", "azertyuiop^$", "qsdfghjklmù", "wxcvbn,;:!" },
				   new string[] { "1234567890°+", "AZERTYUIOPêâ", "QSDFGHJKLM%", "WXCVBN?./§" })
		{
		}
	}
}
