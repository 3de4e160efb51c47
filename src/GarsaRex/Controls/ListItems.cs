/*
 * Collection of ListItem rows that keeps each row's m_Owner pointing at the list holding it.
 * Changed is raised after every insert, remove, replace or clear, carrying the change type and
 * index.
 */
using System;
using System.Collections.ObjectModel;

namespace GarsaRex.Controls
{
	/// <summary>
	/// The rows of a MultipleSelectionListBox. Every change, including a row's selection, raises
	/// Changed.
	/// </summary>
	public class ListItems : Collection<ListItem>
	{
		public event EventHandler<ListChangedEventArgs> Changed;

		internal void OnChanged(ListChangedType type, int index)
		{
			if (Changed != null)
			{
				Changed(this, new ListChangedEventArgs(type, index));
			}
		}

		protected override void InsertItem(int index, ListItem item)
		{
			base.InsertItem(index, item);
			// The owner is set only after the base insert succeeds, so an out-of-range index
			// leaves the item unowned.
			item.m_Owner = this;
			OnChanged(ListChangedType.Added, index);
		}

		protected override void RemoveItem(int index)
		{
			// The outgoing row is detached while it can still be reached through this[index].
			this[index].m_Owner = null;
			base.RemoveItem(index);
			OnChanged(ListChangedType.Removed, index);
		}

		protected override void SetItem(int index, ListItem item)
		{
			this[index].m_Owner = null;
			base.SetItem(index, item);
			item.m_Owner = this;
			OnChanged(ListChangedType.Replaced, index);
		}

		protected override void ClearItems()
		{
			foreach (ListItem item in this)
			{
				item.m_Owner = null;
			}
			base.ClearItems();
			// Clearing affects every row, so -1 is reported instead of a single index.
			OnChanged(ListChangedType.Cleared, -1);
		}
	}
}
