using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

using WizardBase;
using GarsaRex.Globalization;

namespace GarsaRex.ExportWizard
{
	/// <summary>
	/// Export wizard: the steps choose the logged channels, the date range and interval, a comment
	/// and the destination; Export then writes them from the data logger's log files to a CSV file.
	/// A program file is chosen instead with ExportWiz_ProgSelect and copied to the destination.
	/// </summary>
	public class ExportWizard : WizardBase.BaseWizard
	{
		public JalreRo.Config m_JalreRo;
		private TickLoop m_TickLoop;

		/// <summary>
		/// 0 exports a program file, 1 the data log.
		/// </summary>
		public int m_iOptions = 1;
		public DateTime m_StartDate;
		public DateTime m_EndDate;
		/// <summary>
		/// Minutes between exported rows.
		/// </summary>
		public float m_fLogInterval = 1.0f;
		public string m_strComment = "";
		public string m_strDestinationPath = "";
		/// <summary>
		/// The program file chosen by ExportWiz_ProgSelect.
		/// </summary>
		public string m_strProgramPath = "";

		/// <summary>
		/// The logged values that can be exported (names, log types and indexes within the type,
		/// channel for the precision) and which of them ExportWiz_DataSelect chose.
		/// </summary>
		public Collection<string> m_strColumns = new Collection<string>();
		public bool[] m_bColumns;
		private Collection<LOG_TYPE> m_LogTypes = new Collection<LOG_TYPE>();
		private Collection<byte> m_DataIndex = new Collection<byte>();
		private Collection<byte> m_Channel = new Collection<byte>();

		public ExportWizard(JalreRo.Config ram, TickLoop tickloop)
		{
			InitializeComponent();
			Lang.LoadStrings(this);

			m_JalreRo = ram;
			m_TickLoop = tickloop;

			m_EndDate = DateTime.Now;
			m_StartDate = m_EndDate.AddDays(-1.0);

			// Control channels 0-3 log their PV and SP; monitor channels are entries 12-27.
			for (byte ch = 0; ch < 4; ch++)
			{
				if (m_JalreRo.m_AIConfig[ch].nType != 0)
				{
					AddColumn(m_JalreRo.m_AIConfig[ch].name + " PV", LOG_TYPE.MAINPV, ch, ch);
					AddColumn(m_JalreRo.m_AIConfig[ch].name + " SP", LOG_TYPE.MAINSP, ch, ch);
				}
			}
			for (byte mon = 0; mon < 16; mon++)
			{
				if (m_JalreRo.m_AIConfig[mon + 12].nType != 0)
				{
					AddColumn(m_JalreRo.m_AIConfig[mon + 12].name, LOG_TYPE.MONITORS, mon, (byte)(mon + 12));
				}
			}
			m_bColumns = new bool[m_strColumns.Count];

			BaseExteriorStep intro = new BaseExteriorStep();
			intro.StepTitle = Lang.GetString("ExportWiz_Intro_Title");
			intro.StepDescription = Lang.GetString("ExportWiz_Intro_Desc");
			intro.NextStep = "ExportWiz_Select";

			AddStep("ExportWiz_Intro", intro);
			AddStep("ExportWiz_Select", new ExportWiz_Select(Lang.GetString("ExportWiz_Select_Title"), Lang.GetString("ExportWiz_Select_Desc")));
			AddStep("ExportWiz_ProgSelect", new ExportWiz_ProgSelect(Lang.GetString("ExportWiz_ProgSelect_Title"), Lang.GetString("ExportWiz_ProgSelect_Desc")));
			AddStep("ExportWiz_DataSelect", new ExportWiz_DataSelect(Lang.GetString("ExportWiz_DataSelect_Title"), Lang.GetString("ExportWiz_DataSelect_Desc")));
			AddStep("ExportWiz_DataRange", new ExportWiz_DataRange(Lang.GetString("ExportWiz_DataRange_Title"), Lang.GetString("ExportWiz_DataRange_Desc")));
			AddStep("ExportWiz_Comment", new ExportWiz_Comment(Lang.GetString("ExportWiz_Comment_Title"), Lang.GetString("ExportWiz_Comment_Desc")));
			AddStep("ExportWiz_Destination", new ExportWiz_Destination(Lang.GetString("ExportWiz_Destination_Title"), Lang.GetString("ExportWiz_Destination_Desc")));
			AddStep("ExportWiz_Finish", new ExportWiz_Finish(Lang.GetString("ExportWiz_Finish_Title"), Lang.GetString("ExportWiz_Finish_Desc")));
		}

		private void AddColumn(string name, LOG_TYPE type, byte index, byte channel)
		{
			m_strColumns.Add(name);
			m_LogTypes.Add(type);
			m_DataIndex.Add(index);
			m_Channel.Add(channel);
		}

		/// <summary>
		/// Writes the comment, a header line and one line per exported record: its time, then each
		/// chosen value in display units with its channel's precision. A program export copies the
		/// program file to the destination, which ExportWiz_Destination names with .mzp.
		/// </summary>
		public void Export()
		{
			if (m_iOptions == 0)
			{
				try
				{
					File.Copy(m_strProgramPath, m_strDestinationPath, true);
				}
				catch (Exception ex)
				{
					MsgBox.Show(Lang.GetString("EXPORT_ERROR"));
					GlobalMethods.LogException(ex);
				}
				return;
			}

			Collection<LOG_TYPE> types = new Collection<LOG_TYPE>();
			Collection<byte> indexes = new Collection<byte>();
			Collection<int> precisions = new Collection<int>();
			StringBuilder line = new StringBuilder(Lang.GetString("EXPORT_DATE_TIME"));

			for (int i = 0; i < m_bColumns.Length; i++)
			{
				if (m_bColumns[i])
				{
					types.Add(m_LogTypes[i]);
					indexes.Add(m_DataIndex[i]);
					precisions.Add(m_JalreRo.GetAIRes(m_Channel[i]));
					line.Append(',').Append(Quote(m_strColumns[i]));
				}
			}

			Collection<DateTime> timelist;
			Collection<float>[] datalist;
			Collection<float> runmodes;
			m_TickLoop.DataLog.LoadPlotData(m_StartDate, m_EndDate, types, indexes, out timelist, out datalist, out runmodes, m_fLogInterval);

			try
			{
				using (StreamWriter writer = new StreamWriter(m_strDestinationPath, false))
				{
					writer.WriteLine(Quote(m_strComment));
					writer.WriteLine(line.ToString());
					for (int row = 0; row < timelist.Count; row++)
					{
						line.Length = 0;
						line.Append(timelist[row].ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
						for (int col = 0; col < datalist.Length; col++)
						{
							line.Append(',').Append(datalist[col][row].ToString("F" + precisions[col], CultureInfo.InvariantCulture));
						}
						writer.WriteLine(line.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				MsgBox.Show(Lang.GetString("EXPORT_ERROR"));
				GlobalMethods.LogException(ex);
			}
		}

		private static string Quote(string text)
		{
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ExportWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(488, 355);
			this.ControlBox = false;
			this.FirstStepName = "ExportWiz_Intro";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExportWizard";
			this.Text = "Export Wizard";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
