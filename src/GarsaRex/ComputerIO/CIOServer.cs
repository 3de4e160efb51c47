using System;
using System.Globalization;
using System.IO;
using System.Threading;
using JalreRo;
using GarsaRex.Programming;

namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Serves one computer I/O interface: reads a command line, carries it out through the
	/// configuration and the tick loop as the panel's buttons do, and answers. A command is a
	/// keyword, then its arguments separated by commas; a keyword ending in '?' is a query.
	/// Channels are numbered 1 to 4 and values are in the units the panel shows.
	///   PV? ch          process value of a channel
	///   SP? ch          set point of a channel
	///   SP ch,value     manual set point of a channel (not while a program runs or holds)
	///   RUN name[,int]  run a program of the User folder (.mzp) from an interval (default 1)
	///   HOLD, RESUME, STOP, MANRUN (run manual mode)
	///   MODE?           run mode (STOP, RM, HM, RP, HP, RP_DLY, ...)
	///   ALARM?          alarm status of each channel
	///   ERR?            last command error of this interface (number,name), then cleared
	///   SRQ?            pending service requests masked by SRQM, then cleared
	///   SRQM mask       service request mask (SRQ_STATUS bits)
	///   WDOG seconds    fail-safe when not sent again within that time; 0 turns it off
	/// A query answers its value; an operation answers OK where SendAck is set. A command that
	/// fails answers "ERROR number,name" of its CIO_ERROR and is logged.
	/// </summary>
	class CIOServer
	{
		#region Variables
		private MainForm m_MainForm;
		private JalreRo.Config m_JalreRo;
		private ICommInterface m_CommInterface;
		private Thread m_Thread;
		private volatile bool m_bRunning;
		private CIO_ERROR m_LastError = CIO_ERROR.NONE;
		#endregion

		#region Basic Members
		public CIOServer(MainForm main, ICommInterface comm)
		{
			m_MainForm = main;
			m_JalreRo = main.m_TickLoop.m_JalreRo;
			m_CommInterface = comm;
		}

		public ICommInterface CommInterface
		{
			get { return m_CommInterface; }
		}

		public bool Init()
		{
			m_bRunning = m_CommInterface.InitComm();
			return m_bRunning;
		}

		/// <summary>
		/// Ends the server thread, then closes the interface.
		/// </summary>
		public void CleanUp()
		{
			m_bRunning = false;
			if (m_Thread != null && m_Thread != Thread.CurrentThread)
			{
				m_Thread.Join(2000);
			}
			m_Thread = null;
			m_CommInterface.CloseComm();
		}
		#endregion

		/// <summary>
		/// Thread body: one command at a time until CleanUp.
		/// </summary>
		public void Server()
		{
			m_Thread = Thread.CurrentThread;
			string strCmd = "";

			while (m_bRunning)
			{
				int nRead;
				try
				{
					nRead = m_CommInterface.Receive(ref strCmd);
					if (nRead > 0)
					{
						Answer(strCmd);
					}
				}
				catch (Exception e)
				{
					if (m_bRunning)
					{
						GlobalMethods.LogException(e);
					}
					nRead = -1;
				}
				if (nRead <= 0)
				{
					Thread.Sleep(20);
				}
			}
		}

		private void Answer(string strCmd)
		{
			COMM_INTERFACE comm = m_CommInterface.Interface;
			string strReply = "";
			CIO_CMD_TYPE type;
			CIO_ERROR error = CIO_ERROR.NONE;

			m_JalreRo.SaveCIOInputBuffer(strCmd, comm);
			strCmd = strCmd.Trim();

			if (comm == COMM_INTERFACE.HTTP && strCmd == "HTTP")
			{
				// a page request: HTTPComm serves the file
				type = CIO_CMD_TYPE.HTTP;
			}
			else
			{
				int nSpace = strCmd.IndexOf(' ');
				string strName = (nSpace < 0 ? strCmd : strCmd.Substring(0, nSpace)).ToUpperInvariant();
				string strArgs = (nSpace < 0 ? "" : strCmd.Substring(nSpace + 1).Trim());
				string[] args = (strArgs.Length == 0 ? new string[0] : strArgs.Split(','));
				for (int i = 0; i < args.Length; i++)
				{
					args[i] = args[i].Trim();
				}

				type = strName.EndsWith("?") ? CIO_CMD_TYPE.QUERY : CIO_CMD_TYPE.OPERATION;
				error = Execute(strName, args, ref strReply);
			}

			if (error != CIO_ERROR.NONE)
			{
				m_LastError = error;
				m_JalreRo.LogCIOError(comm, strCmd, error);
				m_JalreRo.SetSRQStatus(SRQ_STATUS.ERROR);
				strReply = string.Format("ERROR {0:D},{1}", (int)error, error);
			}
			else if (type == CIO_CMD_TYPE.OPERATION && m_CommInterface.SendAck)
			{
				strReply = "OK";
			}

			if (strReply.Length > 0 || comm == COMM_INTERFACE.HTTP)
			{
				m_JalreRo.SaveCIOOutputBuffer(strReply, comm);
				m_CommInterface.Send(ref strReply);
			}
		}

		private CIO_ERROR Execute(string strName, string[] args, ref string strReply)
		{
			RUNMODE mode = m_JalreRo.GetRunMode();
			CIO_ERROR error;
			byte ch;
			int n;
			float f;

			switch (strName)
			{
				case "PV?":
				case "SP?":
					error = GetChannel(args, 1, out ch);
					if (error == CIO_ERROR.NONE)
					{
						strReply = FormatValue(ch, strName == "PV?" ? FORMAT.PV : FORMAT.SP);
					}
					return error;

				case "SP":
					error = GetChannel(args, 2, out ch);
					if (error != CIO_ERROR.NONE)
					{
						return error;
					}
					if (!float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out f))
					{
						return CIO_ERROR.SYNTAX;
					}
					if (mode == RUNMODE.RP || mode == RUNMODE.HP)
					{
						return CIO_ERROR.ILLEGAL_MODE;
					}
					f = m_JalreRo.FarToCel(f, ch);
					if (f > m_JalreRo.GetAIProgLimitHigh(ch))
					{
						return CIO_ERROR.VAL_HIGH;
					}
					if (f < m_JalreRo.GetAIProgLimitLow(ch))
					{
						return CIO_ERROR.VAL_LOW;
					}
					m_JalreRo.SetMMNewSP(ch, f);
					// with PTC the set point also goes to the load channel's reference channel
					if (m_JalreRo.m_ManModeOptions.ptc && (m_JalreRo.m_AIConfig[ch].nPTCStatus == CTRLTYPE.LOAD))
					{
						m_JalreRo.SetMMNewSP(m_JalreRo.GetAIRefPV(ch), f);
					}
					m_JalreRo.SetRunTimeParams();
					m_MainForm.PostMessage(MAINFORM_MSG.UPDATE_MANMODE, (int)MANMODE_MSG.UPDATE_SP, ch);
					return CIO_ERROR.NONE;

				case "RUN":
					n = 1;
					if (args.Length < 1 || args.Length > 2 || args[0].Length == 0 ||
						(args.Length == 2 && !int.TryParse(args[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out n)))
					{
						return CIO_ERROR.SYNTAX;
					}
					if (mode != RUNMODE.STOP)
					{
						return CIO_ERROR.RUN_PGM;
					}
					string strPath = Path.IsPathRooted(args[0]) ? args[0] : m_JalreRo.UserPath + args[0];
					if (Path.GetExtension(args[0]).Length == 0)
					{
						strPath += ".mzp";
					}
					int nIntervals = Profile.GetNumIntervals(strPath);
					if (nIntervals <= 0)
					{
						return CIO_ERROR.ILLEGAL_PROG;
					}
					if (n < 1 || n > nIntervals)
					{
						return CIO_ERROR.ILLEGAL_INT;
					}
					m_JalreRo.m_strActiveProgName = strPath;
					m_JalreRo.m_strRunningProgName = strPath;
					m_MainForm.m_TickLoop.m_ProgramExecute.StartInterval = n;
					m_JalreRo.m_DelayedStart.bDelay = false;
					m_JalreRo.Run(RUNMODE.RP_DLY, RUNCAUSE.CIO);
					m_MainForm.PostMessage(MAINFORM_MSG.GOTO_STATUS, 0, 0);
					return CIO_ERROR.NONE;

				case "HOLD":
					if (args.Length != 0)
					{
						return CIO_ERROR.SYNTAX;
					}
					if (mode == RUNMODE.RM)
					{
						m_JalreRo.Run(RUNMODE.HM, RUNCAUSE.CIO);
					}
					else if (mode == RUNMODE.RP)
					{
						m_JalreRo.Run(RUNMODE.HP, RUNCAUSE.CIO);
					}
					else
					{
						return CIO_ERROR.ILLEGAL_HOLD;
					}
					return CIO_ERROR.NONE;

				case "RESUME":
					if (args.Length != 0)
					{
						return CIO_ERROR.SYNTAX;
					}
					if (mode == RUNMODE.HM)
					{
						m_JalreRo.Run(RUNMODE.RM, RUNCAUSE.CIO);
					}
					else if (mode == RUNMODE.HP)
					{
						m_JalreRo.Run(RUNMODE.RP, RUNCAUSE.CIO);
						if (m_JalreRo.m_bEditFromHold)
						{
							m_JalreRo.ExitEditFromHold();
						}
					}
					else
					{
						return CIO_ERROR.RESUME;
					}
					return CIO_ERROR.NONE;

				case "STOP":
					if (args.Length != 0)
					{
						return CIO_ERROR.SYNTAX;
					}
					if (!m_JalreRo.IsRunning() && mode != RUNMODE.RP_DLY)
					{
						return CIO_ERROR.ILLEGAL_STOP;
					}
					m_JalreRo.Stop(STOPCODE.COMPUTERIO);
					m_MainForm.m_TickLoop.ForciblyUpdateThrottles();
					return CIO_ERROR.NONE;

				case "MANRUN":
					if (args.Length != 0)
					{
						return CIO_ERROR.SYNTAX;
					}
					if (mode != RUNMODE.STOP && mode != RUNMODE.RM && mode != RUNMODE.HM)
					{
						return CIO_ERROR.ILLEGAL_MANRUN;
					}
					m_JalreRo.SetRunTimeParams();
					m_JalreRo.Run(RUNMODE.RM, RUNCAUSE.CIO);
					return CIO_ERROR.NONE;

				case "MODE?":
					// STOP shares its value with NONE and NOT_RUNNING
					strReply = (mode == RUNMODE.STOP) ? "STOP" : mode.ToString();
					return (args.Length != 0) ? CIO_ERROR.SYNTAX : CIO_ERROR.NONE;

				case "ALARM?":
					strReply = string.Join(",", Array.ConvertAll(m_JalreRo.m_AlarmStatus, b => b.ToString()));
					return (args.Length != 0) ? CIO_ERROR.SYNTAX : CIO_ERROR.NONE;

				case "ERR?":
					strReply = string.Format("{0:D},{1}", (int)m_LastError, m_LastError);
					m_LastError = CIO_ERROR.NONE;
					return (args.Length != 0) ? CIO_ERROR.SYNTAX : CIO_ERROR.NONE;

				case "SRQ?":
					strReply = m_JalreRo.GetSRQStatus().ToString();
					return (args.Length != 0) ? CIO_ERROR.SYNTAX : CIO_ERROR.NONE;

				case "SRQM":
				case "WDOG":
					if (args.Length != 1 || !int.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
					{
						return CIO_ERROR.SYNTAX;
					}
					if (n < 0)
					{
						return CIO_ERROR.VAL_LOW;
					}
					if (strName == "WDOG")
					{
						CommType ct = (m_CommInterface.Interface == COMM_INTERFACE.RS232) ? CommType.RS232 :
							(m_CommInterface.Interface == COMM_INTERFACE.CM_IO) ? CommType.CM : CommType.IP;
						m_JalreRo.m_nIOWatchDogTimeLeft[(int)ct] = n;
					}
					else if (n > 0xFF)
					{
						return CIO_ERROR.VAL_HIGH;
					}
					else
					{
						m_JalreRo.m_CompIO.srqm = (byte)n;
					}
					return CIO_ERROR.NONE;
			}
			return CIO_ERROR.ILLEGAL_CMD;
		}

		/// <summary>
		/// The channel (1 to 4) from the first of nArgs arguments; it must be a configured input.
		/// </summary>
		private CIO_ERROR GetChannel(string[] args, int nArgs, out byte ch)
		{
			int n;
			ch = 0;
			if (args.Length != nArgs || !int.TryParse(args[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
			{
				return CIO_ERROR.SYNTAX;
			}
			if (n < 1 || n > m_JalreRo.m_ManModeParams.Length || m_JalreRo.m_AIConfig[n - 1].nType == 0)
			{
				return CIO_ERROR.ILLEGAL_CHAN;
			}
			ch = (byte)(n - 1);
			return CIO_ERROR.NONE;
		}

		/// <summary>
		/// The value as the panel shows it, without units and with a '.' decimal point.
		/// </summary>
		private string FormatValue(byte ch, FORMAT format)
		{
			return GlobalMethods.TrimUnits(m_JalreRo.FormatData(ch, format)).Replace(',', '.');
		}
	}
}
