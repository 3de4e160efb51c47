/*
 * Keeps the serial settings (port, baud rate, parity, data bits and stop bits, by default COM1 at
 * 19200 8-N-1) and owns the SerialPort built from them. Changed settings only take effect on the
 * next InitComm. InitComm closes any open port, opens a new one and sets the 500 ms read timeout
 * that the readers restore after their look-ahead reads.
 */
using System;
using System.IO.Ports;
using System.IO;


namespace GarsaRex.ComputerIO {
    class SerialComm : CommBase {
        protected SerialPort m_SerialPort;

        private string m_strPort = "COM1";
        public string Port {
            get {
                return m_strPort;
            }
            set {
                m_strPort = value;
            }
        }
        private int m_iBaudRate = 19200;
        public int BaudRate {
            get {
                return m_iBaudRate;
            }
            set {
                m_iBaudRate = value;
            }
        }
        private Parity m_Parity = Parity.None;
        public Parity ParityBits {
            get {
                return m_Parity;
            }
            set {
                m_Parity = value;
            }
        }
        private int m_iDataSize = 8;
        public int DataSize {
            get {
                return m_iDataSize;
            }
            set {
                m_iDataSize = value;
            }
        }
        private StopBits m_StopBits = StopBits.One;
        public StopBits NumStopBits {
            get {
                return m_StopBits;
            }
            set {
                m_StopBits = value;
            }
        }

        /// <summary>
        /// False both before InitComm and after CloseComm, because the port field is null then.
        /// </summary>
        public bool IsActive {
            get {
                if (m_SerialPort == null ) {
                    return false;
                } else {
                    return m_SerialPort.IsOpen;
                }
            }
        }
        public SerialComm(COMM_INTERFACE comm_interface):base(comm_interface) {

        }

        public virtual bool InitComm() {
            try {
                if (m_SerialPort != null) {
                    if (m_SerialPort.IsOpen) {
                        CloseComm();
                    }
                }
                m_SerialPort = new SerialPort(m_strPort, m_iBaudRate, m_Parity, m_iDataSize, m_StopBits);
                m_SerialPort.ReadTimeout = 500;
                m_SerialPort.Open();
                
            }
            catch (IOException e) {
                GlobalMethods.LogException(e);
                // Open failures are logged and reported as false; IsActive then reads false as
                // well.
                return false;
            }
            catch (Exception e) {
                GlobalMethods.LogException(e);
                return false;
            }

            return m_SerialPort.IsOpen;
        }

        /// <summary>
        /// Needs a port created by InitComm; the port is closed, disposed and dropped, so IsActive
        /// turns false and InitComm must run again before any transfer.
        /// </summary>
        public bool CloseComm() {
            m_SerialPort.Close();
            m_SerialPort.Dispose();
            m_SerialPort = null;
            return true;
        }

    }
}
