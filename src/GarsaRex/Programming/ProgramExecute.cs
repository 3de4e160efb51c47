namespace GarsaRex.Programming
{
	#region USING DIRECTIVES

	using System;
	using System.IO;

	using JalreRo;

	#endregion

	/// <summary>
	/// Runs the program named by Config.m_strRunningProgName. The tick loop calls ExecuteProgram
	/// every cycle; the work is done once per controller second, counted by the bus clock. The
	/// running interval is a copy in Config.m_CurInterval, from which Config takes the final and
	/// initial values, deviations, auxiliaries and options, and which it saves for power-fail
	/// recovery; the loops still to run are kept in the profile's intervals.
	/// </summary>
	public class ProgramExecute
	{
		private Config m_JalreRo;
		private CMInterface m_TBus;
		private Profile m_Profile = new Profile();
		private string m_strLoadedProg;

		/// <summary>
		/// 1-based interval the next start begins with; 0 resumes the saved current interval.
		/// </summary>
		public int StartInterval;

		public ProgramExecute(Config ram, CMInterface tbus)
		{
			m_JalreRo = ram;
			m_TBus = tbus;
		}

		/// <summary>
		/// RP_DLY waits for the delayed start time and then starts the program. RP counts the
		/// interval down and moves on when it has expired; HP holds it. In every mode the set
		/// points then take one second's step of their ramp (program or manual).
		/// </summary>
		public void ExecuteProgram()
		{
			if (m_TBus.m_SecCounter <= 0)
				return;
			m_TBus.m_SecCounter--;

			switch (m_JalreRo.GetRunMode())
			{
				case RUNMODE.RP_DLY:
					if (!m_JalreRo.m_DelayedStart.bDelay || DateTime.Now >= m_JalreRo.m_DelayedStart.startTime)
						StartProgram();
					break;

				case RUNMODE.RP:
					// Entered without a start here (fail-safe program, power-fail restart): begin
					// the program afresh.
					if (m_strLoadedProg != m_JalreRo.m_strRunningProgName)
					{
						if (!LoadProgram())
							break;
						int start = FirstInterval();
						m_JalreRo.m_DelayedStart.bDelay = false;
						BeginProgram(start);
					}
					RunSecond();
					break;

				case RUNMODE.HP:
					// Held across a power failure: keep the saved interval.
					if (m_strLoadedProg != m_JalreRo.m_strRunningProgName && LoadProgram())
						ResumeProgram();
					break;
			}

			m_JalreRo.CalcSetPoint();
		}

		/// <summary>
		/// Leaves the current interval: a loop back is taken while it has loops left, otherwise
		/// its loops are set up again for an enclosing loop and the next interval follows. After
		/// the last interval the program ends.
		/// </summary>
		public void EndOfInterval()
		{
			Interval cur = m_Profile.GetInterval(m_JalreRo.m_CurInterval.m_nIndex);
			int next = m_JalreRo.m_CurInterval.m_nIndex + 1;

			if (cur != null && cur.m_nNextInterval != cur.m_nIndex + 1)
			{
				if (cur.m_nLoopsLeft > 0)
				{
					cur.m_nLoopsLeft--;
					next = cur.m_nNextInterval;
				}
				else
				{
					cur.m_nLoopsLeft = Math.Max(cur.m_nNumOfLoops - 1, 0);
				}
			}

			if (cur == null || next < 1 || next > m_Profile.NumIntervals)
			{
				m_JalreRo.Stop(STOPCODE.ENDOFTEST);
				return;
			}

			BeginInterval(next);
		}

		/// <summary>
		/// One running second. A guaranteed soak counts only while every active channel is within
		/// its deviation of the set point. An expired interval waits while the XATSS soak holds
		/// it; in single step the program holds at the end of each interval, and the run key
		/// moves on (Config.Run calls EndOfInterval).
		/// </summary>
		private void RunSecond()
		{
			if (m_JalreRo.m_CurInterval.m_bGSoak && !InSoakBand())
				return;

			if (!m_JalreRo.m_CurInterval.DecrementIntTime())
				m_JalreRo.DecrementProgramTimeLeft();

			if (m_JalreRo.m_CurInterval.m_nTotalSecondsLeft > 0 || !m_JalreRo.m_bAdvanceXATSS)
				return;

			if (m_JalreRo.m_bSingleStep)
			{
				m_JalreRo.m_bSingleStepHolding = true;
				m_JalreRo.Run(RUNMODE.HP);
			}
			else
			{
				EndOfInterval();
			}
		}

		private bool InSoakBand()
		{
			for (byte ch = 0; ch < 4; ch++)
			{
				float dev = m_JalreRo.GetDEV(ch);
				if (m_JalreRo.m_bActChannels[ch] && dev != 0 && Math.Abs(m_JalreRo.GetPV(ch) - m_JalreRo.GetSP(ch)) > dev)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Leaves RP_DLY: a chosen start interval (or that of a delayed start) begins the program
		/// there; with none, the saved current interval is resumed.
		/// </summary>
		private void StartProgram()
		{
			int start = StartInterval > 0 ? StartInterval : FirstInterval();
			bool bResume = StartInterval <= 0 && !m_JalreRo.m_DelayedStart.bDelay;
			StartInterval = 0;
			m_JalreRo.m_DelayedStart.bDelay = false;

			// Run's first set point follows the saved interval's ramp, which a resume goes on with.
			m_JalreRo.CalcIntervalRampRates();
			m_JalreRo.Run(RUNMODE.RP);
			if (!LoadProgram())
				return;

			if (bResume && m_Profile.GetInterval(m_JalreRo.m_CurInterval.m_nIndex) != null)
				ResumeProgram();
			else
				BeginProgram(start);
		}

		private int FirstInterval()
		{
			return m_JalreRo.m_DelayedStart.bDelay ? m_JalreRo.m_DelayedStart.starting_int : 1;
		}

		private bool LoadProgram()
		{
			if (!m_Profile.Load(m_JalreRo.m_strRunningProgName) || m_Profile.NumIntervals == 0)
			{
				m_strLoadedProg = null;
				m_JalreRo.Stop(STOPCODE.INVALIDPROG);
				return false;
			}
			m_strLoadedProg = m_JalreRo.m_strRunningProgName;
			return true;
		}

		private void BeginProgram(int start)
		{
			if (start < 1 || start > m_Profile.NumIntervals)
				start = 1;

			for (int ch = 0; ch < 4; ch++)
				m_JalreRo.m_bProgActChans[ch] = m_Profile.m_bChActive[ch];

			m_JalreRo.m_ProgramTime = ProgramSeconds(m_Profile, start);
			m_JalreRo.m_ProgramTimeLeft = m_JalreRo.m_ProgramTime;
			BeginInterval(start);
		}

		/// <summary>
		/// Goes on with the saved interval and its time left; the ramp continues from the present
		/// set points at the interval's rate.
		/// </summary>
		private void ResumeProgram()
		{
			Interval cur = m_Profile.GetInterval(m_JalreRo.m_CurInterval.m_nIndex);
			if (cur != null)
				cur.m_nLoopsLeft = m_JalreRo.m_CurInterval.m_nLoopsLeft;
			m_JalreRo.SetRunTimeParams();
			m_JalreRo.CalcIntervalRampRates();
		}

		/// <summary>
		/// Makes interval index the current one with its full time, applies its settings and
		/// starts its set points at the initial values (the final values for a guaranteed soak).
		/// </summary>
		private void BeginInterval(int index)
		{
			Interval src = m_Profile.GetInterval(index);

			// A written and re-read copy starts with its whole duration.
			using (MemoryStream ms = new MemoryStream())
			{
				src.Write(new BinaryWriter(ms));
				ms.Position = 0;
				m_JalreRo.m_CurInterval.Read(new BinaryReader(ms), false);
			}
			m_JalreRo.m_CurInterval.m_nLoopsLeft = src.m_nLoopsLeft;

			m_JalreRo.SetRunTimeParams();
			m_JalreRo.CalcIntervalRampRates();
			for (byte ch = 0; ch < 4; ch++)
			{
				m_JalreRo.SetSP(ch, src.m_bGSoak ? src.m_fFinalVal[ch] : src.m_fInitVal[ch]);
			}

			m_JalreRo.SaveRunTimeData(false);
		}

		/// <summary>
		/// Length in seconds of the run of a profile from interval start, loops included.
		/// </summary>
		public static uint ProgramSeconds(Profile profile, int start)
		{
			int n = profile.NumIntervals;
			int[] loopsLeft = new int[n + 2];
			for (int i = 1; i <= n; i++)
				loopsLeft[i] = profile.GetInterval(i).m_nLoopsLeft;

			uint total = 0;
			int index = start;
			while (index >= 1 && index <= n)
			{
				Interval ival = profile.GetInterval(index);
				total += (uint)(ival.m_nHours * 3600 + ival.m_nMinutes * 60 + ival.m_nSeconds);
				if (ival.m_nNextInterval != index + 1 && loopsLeft[index] > 0)
				{
					loopsLeft[index]--;
					index = ival.m_nNextInterval;
				}
				else
				{
					loopsLeft[index] = Math.Max(ival.m_nNumOfLoops - 1, 0);
					index++;
				}
			}
			return total;
		}
	}
}
