using System;

namespace GarsaRex.Controls
{
	/// <summary>
	/// Tells the listeners of a ListItems collection what changed, and at which index (-1 for the
	/// whole list).
	/// </summary>
	public class ListChangedEventArgs : EventArgs
	{
		public readonly ListChangedType ListChangedType;
		public readonly int Index;

		public ListChangedEventArgs(ListChangedType type, int index)
		{
			ListChangedType = type;
			Index = index;
		}
	}
}
