using System;
using System.Windows.Forms;
using GarsaRex.Globalization;

namespace GarsaRex
{
	/// <summary>
	/// Base of every page that a TabControlExtreme hosts (Setup, System Info and Thermal Alarms
	/// mode). The host calls LoadData and SaveData on all its pages, OnSetActive and OnKillActive
	/// as its tabs are chosen, and OnUpdate, OnOpenClick and OnSaveAsClick on the active page.
	/// </summary>
	public class TabControlExtremePage : UserControl
	{
		protected JalreRo.Config m_JalreRo;
		private bool m_bConfigChanged;
		/// <summary>
		/// Starts at -1 so the first OnSetActive after a language change reloads the strings.
		/// </summary>
		private int m_PrevLanguage = -1;

		/// <summary>
		/// The access levels the pages test m_JalreRo.m_AccessLevel against.
		/// </summary>
		protected static class UserLevel
		{
			public const JalreRo.ACCESSLEVEL Advanced = JalreRo.ACCESSLEVEL.ACCESS_ADVANCED;
			public const JalreRo.ACCESSLEVEL Supervisor = JalreRo.ACCESSLEVEL.ADMIN;
		}

		/// <summary>
		/// Bits of Config.GetRefrigTempStat: the discharge temperature limit of the high or the low
		/// stage has tripped.
		/// </summary>
		protected enum ALARMS : byte
		{
			HSRefrigLimitTripped = JalreRo.TEMPSTAT.HS,
			LSRefrigLimitTripped = JalreRo.TEMPSTAT.LS
		}

		public TabControlExtremePage(JalreRo.Config jalrero)
		{
			m_JalreRo = jalrero;
			this.Paint += new PaintEventHandler(this.OnPaint);
		}

		/// <summary>
		/// Marking a page changed marks its whole mode changed, which enables the Save button.
		/// </summary>
		public bool ConfigChanged
		{
			get { return m_bConfigChanged; }
			set
			{
				m_bConfigChanged = value;
				if (value && Parent is TabControlExtreme)
				{
					((TabControlExtreme)Parent).ConfigChanged = true;
				}
			}
		}

		/// <summary>Pages fill their controls from m_JalreRo, then call this.</summary>
		public virtual void LoadData()
		{
			ConfigChanged = false;
		}

		/// <summary>Pages write their controls back to m_JalreRo, then call this.</summary>
		public virtual void SaveData()
		{
			ConfigChanged = false;
		}

		/// <summary>Called cyclically while the page is shown.</summary>
		public virtual void OnUpdate()
		{
		}

		/// <summary>Called when the page's tab is chosen or its mode is entered.</summary>
		public virtual void OnSetActive()
		{
			if (m_PrevLanguage != (int)m_JalreRo.CurrentLanguage)
			{
				InternationalificationizeText();
			}
		}

		/// <summary>Called when the page's tab or its mode is left.</summary>
		public virtual void OnKillActive()
		{
		}

		/// <summary>
		/// Loads the text of every control that has a string under its name.
		/// </summary>
		protected virtual void InternationalificationizeText()
		{
			Lang.LoadStrings(this);
			m_PrevLanguage = (int)m_JalreRo.CurrentLanguage;
		}

		/// <summary>Handler for the Open command while the page is active.</summary>
		public virtual void OnOpenClick()
		{
		}

		/// <summary>Handler for the Save As command while the page is active.</summary>
		public virtual void OnSaveAsClick()
		{
		}

		public virtual void OnPaint(object sender, PaintEventArgs e)
		{
		}

		/// <summary>
		/// The full type name, by which MainForm chooses the page's help file.
		/// </summary>
		public override string ToString()
		{
			return GetType().FullName;
		}
	}
}
