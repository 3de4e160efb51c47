using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;
using GarsaRex;

namespace GarsaRex
{
	/// <summary>
	/// Summary description for BuzzerService.
	/// Modified 7/02/11 AN00011
	/// </summary>
	/// 
	public class BuzzerService
	{
		// We're going to change this manually so we don't use the auto property 
		// version of this one.  Because it's accessed in multiple processes in 
		// BuzzerService.cs, you'd think we'd have to mutex it, but it's never written 
		// directly to the hardware by BuzzerService.cs so it is not a problem for multiple 
		// processes to access this variable.
		public bool					m_bKeyBeepEnabled;

		// default parameter because we don't know if TA alarm is active
		//
		protected bool				m_bTAWarning;

		protected bool				m_bTABuzzer;
		protected bool				m_bREFGBuzzer;
		protected bool				m_bDeviationBuzzer;
		protected bool				m_bSoundKeyBeep;
		protected Thread			m_BuzzerThread;

		[DllImport("utilities.dll")]
		private static extern void Buzzer(bool on);

		public void BuzzerOn()
		{
			try 
			{
				Buzzer(true);
			}
			catch 
			{
			}
		}

		public void BuzzerOff()
		{
			try 
			{
				Buzzer(false);
			}
			catch 
			{
			}
		}

		ManualResetEvent m_KillThread = new ManualResetEvent(false);
		#region Constructors

		public BuzzerService()
		{
			// Make sure buzzer is off
			BuzzerOff();
		}
		#endregion

		public void StartThread()
		{
			m_KillThread.Reset();
			m_BuzzerThread	= new Thread(new ThreadStart(BuzzerThread));
			m_BuzzerThread.Start();

		}

		public void KillThread()
		{
			// Kill thread
			//
			if(m_BuzzerThread != null)
			{
				m_KillThread.Set();

				// Wait for thread to end
				//
				m_BuzzerThread.Join(5000);
			}

			// Torn off the alarm
			BuzzerOff();
		}

		public void SoundDevAlarm(bool sound)
		{
			m_bDeviationBuzzer = sound;
		}

		public void SoundThermAlarm(bool sound)
		{
			SoundThermAlarm(sound, false);
		}

		public void SoundThermAlarm(bool sound, bool warning)
		{
			m_bTABuzzer		= sound;
			m_bTAWarning	= warning;
		}

		public void SoundRefrigAlarm(bool sound)
		{
			m_bREFGBuzzer = sound;
		}

		/// <summary>
		/// When key beeps are disabled, this also cancels any beep that is pending.
		/// </summary>
		public void KeyBeep()
		{
			if (m_bKeyBeepEnabled) 
			{
				m_bSoundKeyBeep = true;
			} 
			else 
			{
				m_bSoundKeyBeep = false;
			}			
		}

		protected void BuzzerThread()
		{
			// The loop checks the kill event without blocking; a stop request can take until the
			// current pattern and its sleeps finish, which KillThread allows for with a 5 second
			// join.
			while(!m_KillThread.WaitOne(0,false))
			{
				// Sound key beep
				//
				if(m_bSoundKeyBeep)
				{
					// Sound & turn off right away
					//
					BuzzerOn();
					Thread.Sleep(100);
					BuzzerOff();
					// The key-beep flag is cleared after the beep, so a KeyBeep call made during
					// the 100 ms beep is absorbed into it.
					m_bSoundKeyBeep = false;
				}

				// Refrigeration ON alarm
				//
				if(m_bREFGBuzzer)
				{
					// Alarms are checked by priority: refrigeration, then thermal, then deviation;
					// only one pattern sounds per pass.
					BuzzerOn();
					Thread.Sleep(800);
					BuzzerOff();
					Thread.Sleep(100);
				}
				else if(m_bTABuzzer)
				{
					if(m_bTAWarning)
					{
						// Thermal warning: 0.2 s on, 0.7 s off, which sets it apart from the full
						// thermal alarm.
						BuzzerOn();
						Thread.Sleep(200);
						BuzzerOff();
						Thread.Sleep(700);
					}
					else
					{
						// Thermal Alarm - 0.8s on, 0.1s off
						//
						BuzzerOn();
						Thread.Sleep(800);
						BuzzerOff();
						Thread.Sleep(100);
					}
				}
				else if(m_bDeviationBuzzer)
				{
					// Deviation - 0.1s on, 0.8s off
					//
					BuzzerOn();
					Thread.Sleep(100);
					BuzzerOff();
					Thread.Sleep(800);
				}
				// The fixed 100 ms pause per pass keeps an idle loop from spinning and is also the
				// longest wait before a queued key beep sounds.
				Thread.Sleep(100);
			}
		}
	}
}
