using System;
using System.IO.Ports;

namespace GarsaRex
{
    /// <summary>
    /// Optional heads-up display on its own serial port: it shows one channel's process value and
    /// takes brightness and contrast. Each command is a line of text; the display answers the
    /// "?" query with any line. With no port or no answer the display counts as not attached.
    /// </summary>
    public class HeadsUpDisplay
    {
        private const string HUD_PORT = "COM4";
        private const int HUD_BAUD_RATE = 9600;

        private JalreRo.Config m_JalreRo;
        private SerialPort m_Port;
        private bool m_bActive;
        private bool m_bAttached;

        public HeadsUpDisplay(ref JalreRo.Config image)
        {
            m_JalreRo = image;
        }

        /// <summary>
        /// The display's port is open.
        /// </summary>
        public bool IsActive
        {
            get { return m_bActive; }
        }

        /// <summary>
        /// A display answered the last query.
        /// </summary>
        public bool DisplayAttached
        {
            get { return m_bAttached; }
        }

        public void Init()
        {
            try
            {
                m_Port = new SerialPort(HUD_PORT, HUD_BAUD_RATE);
                m_Port.ReadTimeout = 200;
                m_Port.WriteTimeout = 200;
                m_Port.NewLine = "\r";
                m_Port.Open();
                m_bActive = true;
            }
            catch
            {
                m_bActive = false;
            }
            AnybodyHome();
        }

        /// <summary>
        /// Asks whether a display is connected.
        /// </summary>
        public void AnybodyHome()
        {
            m_bAttached = false;
            if (Send("?"))
            {
                try
                {
                    m_Port.ReadLine();
                    m_bAttached = true;
                }
                catch
                {
                    m_bAttached = false;
                }
            }
        }

        public void ShowValue(byte chan)
        {
            Send(string.Format("V{0}{1}", chan + 1, m_JalreRo.FormatData(chan, JalreRo.FORMAT.PV)));
        }

        public void SetBrightness(int value)
        {
            Send("B" + value);
        }

        public void SetContrast(int value)
        {
            Send("C" + value);
        }

        public void Close()
        {
            if (m_Port != null && m_Port.IsOpen)
                m_Port.Close();
            m_bActive = false;
            m_bAttached = false;
        }

        /// <summary>
        /// A failed write means the display has gone.
        /// </summary>
        private bool Send(string strLine)
        {
            if (!m_bActive)
                return false;
            try
            {
                m_Port.WriteLine(strLine);
                return true;
            }
            catch
            {
                m_bAttached = false;
                return false;
            }
        }
    }
}
