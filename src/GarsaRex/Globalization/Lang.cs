/*
 * Holds the current UI language and its resource manager, shared by every static method here, so
 * setting Language switches all later lookups at once. GetString and LoadStrings fetch text by
 * key: LoadStrings uses control names as keys and walks child controls through GetChildControls.
 * The date and number helpers pick a French layout or the current culture's default based on
 * m_CurLang, and French day and month names come from resource lookups.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;

using GarsaRex.Controls;

namespace GarsaRex.Globalization
{
	/// <summary>
	/// Summary description for Lang.
	/// AN00009.0
	/// </summary>
	internal class Lang
	{
		/// <summary>
		/// Any value other than FRENCH selects the English resources.
		/// </summary>
		public static LANG Language 
		{
			get 
			{
				return m_CurLang;
			}
			set 
			{
				m_CurLang = value;
				if (m_CurLang == LANG.FRENCH) 
				{
					m_CurResources = FrenchRM;
				} 
				else 
				{
					m_CurResources = EnglishRM;
				}
			}
		}

		/// <summary>
		/// Returns "" for a missing key, an empty entry or any exception, so callers never receive
		/// null.
		/// </summary>
		public static string GetString(string id)
		{
			string strName = "";
			try
			{
				strName = m_CurResources.GetString(id);
				if (strName == null || strName.Length == 0)
				{
					strName = "";
				}
			}
			catch(Exception)
			{
				strName = "";
			}
			return strName;
		}

		/// <summary>
		/// Controls whose names have no entry keep their current Text, and failures are swallowed
		/// per control, so this always returns true.
		/// </summary>
		public static bool LoadStrings(Control ctrl)
		{
			string strName = "";

			// Load text for parent object
			try 
			{
				strName = m_CurResources.GetString(ctrl.Name);
				if (strName != null && strName.Length > 0) 
				{
					ctrl.Text = strName;
				}
			} 
			catch(Exception)
			{
			}

			// Load text for children objects
			foreach (Control c in GetChildControls(ctrl)) 
			{
				try 
				{
					strName = m_CurResources.GetString(c.Name);
					if (strName != null && strName.Length > 0) 
					{
						c.Text = strName;
					}
				} 
				catch(Exception)
				{
				}
			}

			return true;
		}

		public static string GetGraphCursorDateTime(DateTime dt)
		{
			string strDate = "";
			if(m_CurLang == LANG.FRENCH)
			{
				strDate = dt.ToString("d MMM, HH:mm");
			}
			else
			{
				strDate = dt.ToString("MMM d, HH:mm");
			}
			return strDate;
		}

		public static string GetShortDateString(DateTime dt)
		{
			string strDate = "";
			if(m_CurLang == LANG.FRENCH)
			{
				// date = dd/MM/yyyy
				//
				strDate = dt.ToString("dd/MM/yyyy");
			}
			else
			{
				// The non-French branch follows the current thread culture's short date pattern,
				// not a fixed one.
				strDate = dt.ToShortDateString();
			}
			return strDate;
		}

		public static string GetLongDateTimeString(DateTime dt)
		{
			string strDateTime = GetLongDateString(dt)+" "+dt.ToString("HH:mm");
			return strDateTime;
		}

		public static string GetLongDateTimeString2(DateTime dt)
		{
			string strDateTime = GetLongDateString(dt)+" "+dt.ToString("HH:mm:ss");
			return strDateTime;
		}

		public static string GetLongDateString(DateTime dt)
		{
			string strDate = "";
			if(m_CurLang == LANG.FRENCH)
			{
				// In French, the day and month names are translated through GetString, while the
				// day number and year stay numeric.
				strDate = GetDay(dt)+" "+dt.Day.ToString()+" "+GetMonth(dt)+" "+dt.Year.ToString();
			}
			else
			{
				strDate = dt.ToLongDateString();
			}
			return strDate;
		}

		public static string GetLongMonthDay(DateTime dt)
		{
			string strDate = "";
			if(m_CurLang == LANG.FRENCH)
			{
				strDate = GetDay(dt)+" "+dt.Day.ToString()+" "+GetMonth(dt);
			}
			else
			{
				strDate = GetDay(dt)+", "+GetMonth(dt)+" "+dt.Day.ToString();
			}
			return strDate;
		}

		public static string GetDay(DateTime dt)
		{
			// The key is the day name formatted in the current thread culture, so resource keys
			// must match that culture's names.
			return GetString(dt.ToString("dddd"));
		}

		public static string GetMonth(DateTime dt)
		{
			return GetString(dt.ToString("MMMM"));
		}

		public static string GetMonthYearString(DateTime dt)
		{
			string strDate = "";
			if(m_CurLang == LANG.FRENCH)
			{
				string strMonth = GetString(dt.ToString("MMMM"));
				strDate = strMonth+" "+dt.Year.ToString();
			}
			else
			{
				strDate = dt.ToString("MMMM, yyyy");
			}
			return strDate;
		}

		public static string FloatToString(float f, int precision)
		{
			// Precision 2 builds the format "F2", so 3.14159f becomes "3.14" and then "3,14" in
			// French.
			string strFormat = string.Format("F{0:D}", precision);
			string strValue = f.ToString(strFormat);

			if (m_CurLang == LANG.FRENCH) 
			{
				strValue = strValue.Replace('.', ',');
			}

			return strValue;
		}

		public static float ParseFloat(string s)
		{
			if (m_CurLang == LANG.FRENCH) 
			{
				// This reverses FloatToString's separator swap, but unlike GetString, parse
				// failures are not caught, so bad text throws.
				s = s.Replace(',', '.');
			}

			return float.Parse(s);
		}

		/// <summary>
		/// Recurses through the tree, skipping text boxes, list views, list boxes and combo boxes
		/// along with their contents. A Panel is not collected itself, but its children are, so a
		/// Panel holding a Label yields only the Label.
		/// </summary>
		private static Control[] GetChildControls(Control ctrl)
		{
			System.Collections.ArrayList controls = new System.Collections.ArrayList();
			Type type;

			foreach (Control c in ctrl.Controls) 
			{
				type = c.GetType();

				if (type != typeof(TextBox)
					&& type != typeof(ListView)
					&& type != typeof(ListBox)
					&& type != typeof(ComboBox)) 
				{
					if(type != typeof(Panel))
					{
						controls.Add(c);
					}
					controls.AddRange(GetChildControls(c));
				}
			}

			return (Control[])controls.ToArray(typeof(Control));
		}

		// Private members
		//
		private static System.Resources.ResourceManager	EnglishRM			= 
			new ResourceManager("GarsaRex.Globalization.EnglishResources", typeof(MainForm).Assembly);
		private static System.Resources.ResourceManager	FrenchRM			= 
			new ResourceManager("GarsaRex.Globalization.FrenchResources", typeof(MainForm).Assembly);
		private static LANG									m_CurLang				= LANG.ENGLISH;
		/// <summary>
		/// Static fields initialise in textual order, so EnglishRM is already set here and lookups
		/// work before Language is ever assigned; moving this line above EnglishRM would leave it
		/// null.
		/// </summary>
		private static System.Resources.ResourceManager	m_CurResources		= EnglishRM;
	}
}
