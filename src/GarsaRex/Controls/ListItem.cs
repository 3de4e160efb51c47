namespace GarsaRex.Controls
{
	/// <summary>
	/// One row of a MultipleSelectionListBox: the text shown, a number the owner keeps with it, and
	/// whether the row is selected.
	/// </summary>
	public class ListItem
	{
		private string m_strText;
		private int m_nData;
		private bool m_bSelected;
		internal ListItems m_Owner;

		public ListItem(string text, int data)
		{
			m_strText = text;
			m_nData = data;
		}

		public string Text
		{
			get { return m_strText; }
		}

		public int Data
		{
			get { return m_nData; }
		}

		/// <summary>
		/// A change is reported through the owning list, so the list box repaints.
		/// </summary>
		public bool Selected
		{
			get { return m_bSelected; }
			set
			{
				if (m_bSelected != value)
				{
					m_bSelected = value;
					if (m_Owner != null)
					{
						m_Owner.OnChanged(ListChangedType.SelChanged, m_Owner.IndexOf(this));
					}
				}
			}
		}
	}
}
