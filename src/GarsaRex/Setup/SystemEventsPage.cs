/*
 * Holds the channel codes, loading flag and per-row control lists for the system events page,
 * where row n of every list belongs to event n.
 */
using JalreRo;
using System.Windows.Forms;

namespace GarsaRex.Setup
{
    /// <summary>
    /// SystemEventsPage is used for configuration of system events.
    /// </summary>
	public partial class SystemEventsPage
    {
		#region Internal Data
		/// <summary>
		/// The high and low RFGX codes interleave: high takes 37, 38, 41, 42 and so on, low takes
		/// 39, 40, 43, 44, up to 52.
		/// </summary>
		const int hs = 37;
		const int ls = 39;
		const int DI = 53;
		const int RunMode = 54;
		const int StopMode = 55;
		const int HoldMode = 56;
		const int PlcEvent = 57;
		const int ConfigAccessLevel = 4;

		object m_LastFocusControl;
		/// <summary>
		/// Set while combo boxes are filled so change handlers skip marking the configuration
		/// changed.
		/// </summary>
		bool bLoading;

		/// <summary>
		/// Filled in row order by InitControlCollections.
		/// </summary>
		System.Collections.ObjectModel.Collection<ComboBox> comboChannel = new System.Collections.ObjectModel.Collection<ComboBox>();
		System.Collections.ObjectModel.Collection<ComboBox> comboVariable = new System.Collections.ObjectModel.Collection<ComboBox>();
		System.Collections.ObjectModel.Collection<ComboBox> comboLogic = new System.Collections.ObjectModel.Collection<ComboBox>();
		System.Collections.ObjectModel.Collection<TextBox> textLow = new System.Collections.ObjectModel.Collection<TextBox>();
		System.Collections.ObjectModel.Collection<TextBox> textHigh = new System.Collections.ObjectModel.Collection<TextBox>();
		#endregion Internal Data
	}
}
