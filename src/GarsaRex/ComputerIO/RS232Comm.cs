/*
 * Sends and receives ASCII text lines over the open serial port, reading input one byte at a time.
 * Receive loops until IsTerminator reports a line end or a read times out. IsTerminator may read
 * one byte ahead to tell CR from CR LF; a byte that is not LF waits in m_NextByte for Receive's
 * next pass. The ending it sees is kept in m_LastTerm, which AddTerminator uses on the next Send.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace GarsaRex.ComputerIO {
    class RS232Comm : SerialComm, ISerialCommInterface {
        public RS232Comm(COMM_INTERFACE c_int):base(c_int) {

        }

        public virtual int Send(ref string strBuf) {
            int i_Num = 0;

            if (!m_SerialPort.IsOpen) return -1;
            
            try {
                // strBuf is passed by ref, so the caller's string gains the terminator too.
                AddTerminator(ref strBuf);
                Encoding.ASCII.GetBytes(strBuf, 0, strBuf.Length, m_chSendBuff, 0);

                i_Num = strBuf.Length;
                // A string too long for the 1024-byte buffer makes the encode throw, which is
                // logged below and gives 0.
                m_SerialPort.Write(m_chSendBuff, 0, i_Num);
                // On CM_IO, as many bytes as were written are read back into the send buffer and
                // dropped; a timeout just ends the wait.
                if (this.Interface == COMM_INTERFACE.CM_IO) {
                    int t = 0;
                    try {
                        while (t < i_Num) {
                            t += m_SerialPort.Read(this.m_chSendBuff, 0, 1);
                        }
                    } catch (TimeoutException) {

                    }
                }
            }

            catch (Exception e) {
                GlobalMethods.LogException(e);
                i_Num = 0;
            }

            return i_Num;
        }

        public virtual int Receive(ref string strBuf) {
            if (m_SerialPort == null) return -1;
            if (!m_SerialPort.IsOpen) return -1;
            // -1 means nothing was waiting; 0 means no data byte came before the line end or a
            // timeout.
            if (m_SerialPort.BytesToRead == 0) return -1;

            int i_NumRead = 0;
            int cTotalRead = 0;
            bool bTerminating = false;

            
            int in_index = 0;
            do {
                
                    if (!m_bHaveByte) {
                        try {
                            i_NumRead = m_SerialPort.Read(m_chRecvBuff, in_index, 1);
                        } catch (TimeoutException) {
                            i_NumRead = 0;
                        } catch (Exception e) {
                            GlobalMethods.LogException(e);
                            i_NumRead = 0;
                        }
                    } else {
                        // IsTerminator clears m_bHaveByte on each call, so a held byte is used
                        // only once.
                        m_chRecvBuff[in_index] = m_NextByte[0]; // was not yet sent to buffer.
                        i_NumRead = 1;
                        m_NextByte[0] = 0;
                    }
                    
                

                if (i_NumRead > 0) {
                   
                    // Terminators are not counted and the loop stops at the first one, so the
                    // first cTotalRead bytes are the line without its ending.
                    if (IsTerminator(m_chRecvBuff[in_index])) {
                        bTerminating = true;
                    } else cTotalRead++;
                    in_index++;
                }
            } while (!bTerminating && (i_NumRead > 0));

            // Remove all termination bytes from string to compare.
            if (cTotalRead > 0) {
                strBuf = Encoding.ASCII.GetString(m_chRecvBuff, 0, cTotalRead);
            } else {
                strBuf = "";
            }
            return cTotalRead;
        }
        /// <summary>
        /// Example with CR_LF and "OK\r\n": O and K are data, the CR triggers a look-ahead that
        /// reads the LF, and the call returns true with m_LastTerm set to CR_LF.
        /// </summary>
        public bool IsTerminator(byte cur) {
            bool b_Done = false;
            long numRead = 0;
            m_bHaveByte = false;

            if (cur == CR) {
                if (m_Terminator == TERMINATOR.CR) {
                    m_LastTerm = TERMINATOR.CR;
                    b_Done = true;

                } else if (m_Terminator == TERMINATOR.CR_LF) {
                    // A zero timeout makes the look-ahead throw at once if no byte is waiting; 500
                    // ms restores the value InitComm set.
                    m_SerialPort.ReadTimeout = 0;
                    try {
                        numRead = m_SerialPort.Read(m_NextByte, 0, 1);
                    } catch (TimeoutException) {
                        numRead = 0;
                    }
                    m_SerialPort.ReadTimeout = 500;
                    if (numRead > 0) {
                        if (m_NextByte[0] == LF) {
                            m_LastTerm = TERMINATOR.CR_LF;
                            b_Done = true;
                        } else {
                            // Not LF: the CR stays in the line as data, and the byte just read
                            // goes back to Receive.
                            m_bHaveByte = true;
                        }
                    }
                }
                else if (m_Terminator == TERMINATOR.LAST_INPUT) {
                    // LAST_INPUT ends a line on CR or LF alone; after a CR it still peeks, so
                    // m_LastTerm records CR_LF when an LF follows.
                    m_LastTerm = TERMINATOR.CR;
                    b_Done = true;

                    m_SerialPort.ReadTimeout = 0;
                    try {
                        numRead = m_SerialPort.Read(m_NextByte, 0, 1);
                    } catch (TimeoutException) {
                        numRead = 0;
                    }
                    m_SerialPort.ReadTimeout = 500;
                    if (numRead > 0) {
                        if (m_NextByte[0] == LF) {
                            m_LastTerm = TERMINATOR.CR_LF;
                        } else {
                            m_bHaveByte = true;
                        }
                    }
                }
            }
            else if (cur == LF) {
                if (m_Terminator == TERMINATOR.LF) {
                    m_LastTerm = TERMINATOR.LF;
                    b_Done = true;
                
                } else if (m_Terminator == TERMINATOR.LAST_INPUT) {
                    m_LastTerm = TERMINATOR.LF;
                    b_Done = true;
                }
            }

            return b_Done;
        }
    }
}
