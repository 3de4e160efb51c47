/*
 * Holds one program interval's settings and its run-time countdown, and writes them to and reads
 * them from a binary stream. The duration and the remaining time are each kept as a single private
 * seconds count. The hour, minute and second properties derive from that count, and each setter
 * rebuilds it from the other two parts. Write and Read must keep the same field order, because the
 * stream has no field tags. For any interval that is not the running one, Read resets the
 * countdown and the loop counter as if the program had just been loaded.
 */
using System;
using System.IO;

namespace GarsaRex.Programming
{
    public class Interval
    {
        /// <summary>
        /// Written as the first int of every record; Read consumes it without using the value.
        /// </summary>
        public const int INTERVAL_VERSION = 1;
        public bool m_bPTC;
        public bool m_bHumidity;
        public bool m_bLowHumidity;
        public bool m_bAltitude;
        public bool m_bPurge;
        public bool m_bVibration;
        public bool m_bThermotrimmer;
        public bool m_bGSoak;
        public int m_nNextInterval;
        public int m_nNumOfLoops;
        public int m_nParamGroup;
        public int m_nIndex;
        public int m_nRefrigMode;
        /// <summary>
        /// Programmed duration in seconds, and the only store behind m_nHours, m_nMinutes and
        /// m_nSeconds.
        /// </summary>
        private int TotalSeconds;
        /// <summary>
        /// Remaining time in seconds, and the only store behind the three ...Left properties.
        /// </summary>
        private int TotalSecondsLeft;
        public int m_nLoopsLeft;

        /// <summary>
        /// A setter keeps the other two parts as currently derived, so the parts are set in turn.
        /// An out-of-range part rolls over: with hours 0, setting m_nMinutes = 75 gives 4500
        /// seconds, which reads back as 1 h 15 m. For 1 h 30 m 15 s the count is 5415.
        /// </summary>
        public int m_nHours
        {
            get { return TotalSeconds / 3600; }
            set { TotalSeconds = (value * 3600) + (m_nMinutes * 60) + m_nSeconds; }
        }

        public int m_nMinutes
        {
            get { return (TotalSeconds / 60) - (m_nHours * 60); }
            set { TotalSeconds = (m_nHours * 3600) + (value * 60) + m_nSeconds; }
        }

        public int m_nSeconds
        {
            get { return TotalSeconds - (m_nHours * 3600) - (m_nMinutes * 60); }
            set { TotalSeconds = (m_nHours * 3600) + (m_nMinutes * 60) + value; }
        }

        public int m_nTotalSecondsLeft
        {
            get { return TotalSecondsLeft; }
        }

        /// <summary>
        /// Counts down one second per call and reports expiry only on a call made when the count is
        /// already zero; from 2 seconds left, successive calls return false, false, true.
        /// </summary>
        public bool DecrementIntTime()
        {
            bool bExpired = false;

            if (TotalSecondsLeft == 0)
            {
                bExpired = true;
            }
            else
            {
                TotalSecondsLeft--;
            }

            return (bExpired);
        }

        /// <summary>
        /// Same split as the duration properties, applied to the remaining-time count.
        /// </summary>
        public int m_nHoursLeft
        {
            get { return TotalSecondsLeft / 3600; }
            set { TotalSecondsLeft = (value * 3600) + (m_nMinutesLeft * 60) + m_nSecondsLeft; }
        }

        public int m_nMinutesLeft
        {
            get { return (TotalSecondsLeft / 60) - (m_nHoursLeft * 60); }
            set { TotalSecondsLeft = (m_nHoursLeft * 3600) + (value * 60) + m_nSecondsLeft; }
        }

        public int m_nSecondsLeft
        {
            get { return TotalSecondsLeft - (m_nHoursLeft * 3600) - (m_nMinutesLeft * 60); }
            set { TotalSecondsLeft = (m_nHoursLeft * 3600) + (m_nMinutesLeft * 60) + value; }
        }

        public float[] m_fInitVal = new float[4];
        public float[] m_fFinalVal = new float[4];
        public float[] m_fDeviation = new float[4];
        public bool[] m_bAux = new bool[16];
   
        /// <summary>
        /// Defaults describe interval 1 pointing to interval 2, with parameter group 1,
        /// refrigeration mode 1, no loops and zero durations.
        /// </summary>
        public Interval()
        {
            Array.Clear(m_fInitVal, 0, m_fInitVal.Length);
            Array.Clear(m_fFinalVal, 0, m_fInitVal.Length);
            Array.Clear(m_fDeviation, 0, m_fInitVal.Length);

            m_bPTC = false;
            m_bHumidity = false;
            m_bLowHumidity = false;
            m_bAltitude = false;
            m_bPurge = false;
            m_bVibration = false;
            m_bThermotrimmer = false;
            m_bGSoak = false;

            m_nIndex = 1;
            m_nNextInterval = 2;
            m_nNumOfLoops = 0;
            m_nParamGroup = 1;
            m_nRefrigMode = 1;

			Array.Clear(m_bAux, 0, m_bAux.Length);

            m_nHours = 0;
            m_nMinutes = 0;
            m_nSeconds = 0;

            m_nHoursLeft = 0;
            m_nMinutesLeft = 0;
            m_nSecondsLeft = 0;

			m_nLoopsLeft = 0;
        }

        /// <summary>
        /// Record layout: the version int, the four channels as interleaved initial, final and
        /// deviation floats, eight feature flags, five ints, sixteen aux flags, the duration and
        /// remaining time as hour, minute and second ints, then loops left.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            Int32 i;

            w.Write(INTERVAL_VERSION);

            for (i = 0; i < 4; i++)
            {
                w.Write(m_fInitVal[i]);
                w.Write(m_fFinalVal[i]);
                w.Write(m_fDeviation[i]);
            }

            w.Write(m_bPTC);
            w.Write(m_bHumidity);
            w.Write(m_bLowHumidity);
            w.Write(m_bAltitude);
            w.Write(m_bPurge);
            w.Write(m_bVibration);
            w.Write(m_bThermotrimmer);
            w.Write(m_bGSoak);

            w.Write(m_nIndex);
            w.Write(m_nNextInterval);
            w.Write(m_nNumOfLoops);
            w.Write(m_nParamGroup);
            w.Write(m_nRefrigMode);

            for (i = 0; i < 16; i++)
            {
                w.Write(m_bAux[i]);
            }

            // Times are stored as their derived parts, not as the raw seconds counts.
            w.Write(m_nHours);
            w.Write(m_nMinutes);
            w.Write(m_nSeconds);

            w.Write(m_nHoursLeft);
            w.Write(m_nMinutesLeft);
            w.Write(m_nSecondsLeft);

			w.Write(m_nLoopsLeft);
        }

        public void Read(BinaryReader r, bool bCurInterval)
        {
            Int32 i;

            // Skips the version int so that the reads that follow line up with Write.
            r.ReadInt32();

            for (i = 0; i < 4; i++)
            {
                m_fInitVal[i] = r.ReadSingle();
                m_fFinalVal[i] = r.ReadSingle();
                m_fDeviation[i] = r.ReadSingle();
            }

            m_bPTC = r.ReadBoolean();
            m_bHumidity = r.ReadBoolean();
            m_bLowHumidity = r.ReadBoolean();
            m_bAltitude = r.ReadBoolean();
            m_bPurge = r.ReadBoolean();
            m_bVibration = r.ReadBoolean();
            m_bThermotrimmer = r.ReadBoolean();
            m_bGSoak = r.ReadBoolean();

            m_nIndex = r.ReadInt32();
            m_nNextInterval = r.ReadInt32();
            m_nNumOfLoops = r.ReadInt32();

            m_nParamGroup = r.ReadInt32();
            // A group outside 1 to 4 falls back to 1.
            if (m_nParamGroup < 1 || m_nParamGroup > 4)
                m_nParamGroup = 1;

            m_nRefrigMode = r.ReadInt32();
            // A mode outside 0 to 2 falls back to 2, not to the constructor default of 1.
            if (m_nRefrigMode < 0 || m_nRefrigMode > 2)
                m_nRefrigMode = 2;

            for (i = 0; i < 16; i++)
            {
                m_bAux[i] = r.ReadBoolean();
            }

            m_nHours = r.ReadInt32();
            m_nMinutes = r.ReadInt32();
            m_nSeconds = r.ReadInt32();
            // Tests the parts as derived after all three setters have run; any negative part
            // zeroes the whole duration.
            if (m_nHours < 0 || m_nMinutes < 0 || m_nSeconds < 0)
            {
                m_nHours = m_nMinutes = m_nSeconds = 0;
            }

            m_nHoursLeft = r.ReadInt32();
            m_nMinutesLeft = r.ReadInt32();
            m_nSecondsLeft = r.ReadInt32();

			m_nLoopsLeft = r.ReadInt32();

            if (!bCurInterval) // Not the current running interval
            {
                // Load as if it was just loaded with program
                m_nHoursLeft = m_nHours;
                m_nMinutesLeft = m_nMinutes;
                m_nSecondsLeft = m_nSeconds;

                // Loops left is computed before the zero fix below: 3 loops gives 2 left, while 0
                // loops gives -1 left, which then becomes 1 loop and 0 left.
                m_nLoopsLeft = m_nNumOfLoops - 1;
                if (m_nNumOfLoops == 0)
                {
                    m_nNumOfLoops = 1;
                }

                if (m_nLoopsLeft == -1)
                {
                    m_nLoopsLeft = 0;
                }
            }
        }
    }
}
