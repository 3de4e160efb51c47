/*
 * Holds the state the serial classes share: fixed 1024-byte send and receive buffers, the
 * configured line terminator and the terminator last seen on input. Subclasses set m_LastTerm
 * while reading, and they set m_NextByte and m_bHaveByte when they read one byte ahead.
 * AddTerminator then ends outgoing lines the way the last incoming line ended.
 */
using System;
using System.Text;

namespace GarsaRex.ComputerIO {
    class CommBase {
        protected const byte CR = 0x0D;
        protected const byte LF = 0x0A;
        protected const int COMM_BUFF_SIZE = 1024;
        protected byte[] m_TerminatorBytes = { CR, LF };
        protected byte[] m_chSendBuff = new Byte[COMM_BUFF_SIZE];
        protected byte[] m_chRecvBuff = new Byte[COMM_BUFF_SIZE];

        private COMM_INTERFACE m_Interface;

        /// <summary>
        /// Holds one byte read ahead while checking for CR LF; only index 0 is used, and
        /// m_bHaveByte says whether that byte is still waiting to be used.
        /// </summary>
        protected byte[] m_NextByte = new byte[2];
        protected TERMINATOR m_LastTerm;
        protected TERMINATOR m_Terminator;
        public TERMINATOR Terminator {
            get {
                return m_Terminator;
            }
            set {
                m_Terminator = value;
            }
        }
        protected bool m_bSendAck;
        public bool SendAck {
            get {
                return m_bSendAck;
            }
            set {
                m_bSendAck = value;
            }
        }
        protected CIO_CMD_COMPAT m_CmdCompat;
        public CIO_CMD_COMPAT CmdCompatibility {
            get {
                return m_CmdCompat;
            }
            set {
                m_CmdCompat = value;
            }
        }
        public CommBase(COMM_INTERFACE comm_interface) {
            m_Interface = comm_interface;
        }
        public COMM_INTERFACE Interface {
            get {
                return m_Interface;
            }
            set {
                m_Interface = value;
            }
        }
        protected void AddTerminator(ref string str) {
            // Strings over 1022 chars get no terminator, so adding at most two bytes keeps the
            // line within the 1024-byte buffer.
            if (str.Length > COMM_BUFF_SIZE - 2) return;

            switch (m_LastTerm) {
                // Any value other than CR, CR_LF or LF appends nothing.
                default:
                    return;
                case TERMINATOR.CR:
                    str += Encoding.ASCII.GetString(m_TerminatorBytes, 0, 1);
                    break;
                case TERMINATOR.CR_LF:
                    str += Encoding.ASCII.GetString(m_TerminatorBytes, 0, 2);
                    break;
                case TERMINATOR.LF:
                    str += Encoding.ASCII.GetString(m_TerminatorBytes, 1, 1);
                    break;
            }


        }
        protected bool m_bHaveByte;
    }
}
