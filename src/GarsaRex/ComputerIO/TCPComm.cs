/*
 * Serves text lines to up to MaxClients TCP clients through one listener on Port, set up by
 * InitComm, which must run before Receive. Each Receive call accepts at most one pending client,
 * or drops the oldest when at the limit, then reads one line from the socket at m_iCurr and moves
 * m_iCurr round-robin to the next. m_Socket, m_LastActivity and NextIn grow together, one entry
 * per client by position, and RemoveSocket shrinks all three. Send replies to the client that last
 * delivered text, at m_iLastRecv. Lines end at CR, LF or CR LF; a byte read ahead after a CR is
 * kept in NextIn for the next read.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.ObjectModel;

namespace GarsaRex.ComputerIO
{
    /// <summary>
    /// TCPComm - Ethernet Class
    /// </summary>
    internal class TCPComm : CommBase, ITCPCommInterface
    {
        private const int MaxClients = 20;

        protected Collection<Socket> m_Socket = new Collection<Socket>();
        protected Collection<DateTime> m_LastActivity = new Collection<DateTime>();
        /// <summary>
        /// A byte read ahead after a CR that was not LF; zero means no byte is waiting.
        /// </summary>
        protected Collection<Byte> NextIn = new Collection<byte>();

        protected TcpListener m_Listener = null;
        
        /// <summary>
        /// The same index is used in all three collections, and it advances by one, modulo the
        /// client count, on each Receive call.
        /// </summary>
        private Int32 m_iCurr = 0; // index of current relevant connection in Collection
        /// <summary>
        /// Only set when a read returns text, so replies go to the client that spoke last.
        /// </summary>
        private Int32 m_iLastRecv = 0;

        protected bool m_bListening = false;
        protected Int32 m_iPort = 0;

        /// <summary>
        /// Must be set to a nonzero value before InitComm; port 0 makes InitComm fail.
        /// </summary>
        public Int32 Port
        {
            get { return m_iPort; }
            set { m_iPort = value; }
        }

        public bool PendingConnection
        {
            get { return m_Listener.Pending(); }
        }

        public bool IsActive
        {
            get { return m_bListening; }
        }

        public TCPComm() : base(COMM_INTERFACE.TCP) 
        {
        }

        /// <summary>
        /// Returns false when no port is set or the listener fails to start; m_bListening is set to
        /// true only when the listener started.
        /// </summary>
        public bool InitComm()
        {
            bool bResult = true;
            if (m_iPort == 0)
            {
                return false;
            }
            try
            {
                m_Listener = new TcpListener(IPAddress.Any, m_iPort);
                m_Listener.Start();
            }
            catch (Exception exc)
            {
                GlobalMethods.LogException(exc);
                bResult = false;
            }
            m_bListening = bResult;
            return bResult;
        }

        /// <summary>
        /// Stops accepting first, then closes clients walking backward, so each removal leaves the
        /// indexes not yet visited unchanged.
        /// </summary>
        public bool CloseComm()
        {
            if (m_Listener != null)
            {
                m_Listener.Stop();
            }
            m_bListening = false;
            for (int i = m_Socket.Count - 1; i >= 0; --i)
            {
                if ((m_Socket[i] != null) && m_Socket[i].Connected)
                {
                    RemoveSocket(m_Socket[i]);
                }
            }
            return true;
        }

        /// <summary>
        /// AddTerminator changes the caller's string through ref, and the bytes sent are
        /// strBuf.Length ASCII bytes from m_chSendBuff. Returns 0 when the last speaking client is
        /// gone or the send throws a SocketException.
        /// </summary>
        public virtual Int32 Send(ref string strBuf)
        {
            Int32 iSent = 0;
            try
            {
                AddTerminator(ref strBuf);
                System.Text.Encoding.ASCII.GetBytes(strBuf, 0, strBuf.Length, m_chSendBuff, 0);
                if ((m_iLastRecv < m_Socket.Count) && (m_Socket[m_iLastRecv] != null) && m_Socket[m_iLastRecv].Connected)
                {
                    iSent = m_Socket[m_iLastRecv].Send(m_chSendBuff, 0, strBuf.Length, SocketFlags.None);
                }
            }
            catch (SocketException)
            {
                iSent = 0;
            }
            return iSent;
        }

        /// <summary>
        /// Reads one byte at a time into m_chRecvBuff until a terminator, 10 empty reads in a row,
        /// 1023 bytes, or no more waiting input. Returns the count of non-terminator chars, with the
        /// text in strBuf.
        /// </summary>
        protected int Receive(Socket socket, ref string strBuf)
        {
            bool bFound = false;
            Int32 iNumRead = 0;
            Int32 iNumChars = 0;
            Int32 iChar = 0;

            if (socket.Connected)
            {
                try
                {
                    // A read starts only if the socket has bytes waiting or a read-ahead byte is
                    // stored at m_iCurr.
                    if ((socket.Available > 0) || ((m_iCurr < NextIn.Count) && (NextIn[m_iCurr] != 0)))
                    {
                        Int32 iTimeOut = 0;
                        while (iTimeOut < 10 && !bFound && iChar < 1023)
                        {
                            // The stored read-ahead byte goes first, and its slot is cleared, so
                            // the byte is used only once.
                            if (NextIn[m_iCurr] != 0)
                            {
                                iNumRead = 1;
                                m_chRecvBuff[iChar] = NextIn[m_iCurr];
                                NextIn[m_iCurr] = 0;
                            }
                            else if (socket.Poll(0, SelectMode.SelectRead))
                            {
                                // Poll with zero wait does not block; a readable socket whose
                                // Receive returns 0 counts as one timeout.
                                iNumRead = socket.Receive(m_chRecvBuff, iChar, 1, SocketFlags.None);
                            }
                            else
                            {
                                break;
                            }
                            if (iNumRead == 1)
                            {
                                iTimeOut = 0;
                                if (IsTerminator(socket, m_chRecvBuff[iChar]))
                                {
                                    // Example: input "\nAB\n" sets iChar to -1, then the increment
                                    // brings it back to 0, so A overwrites the stray LF and the
                                    // read returns "AB" with a count of 2.
                                    if (iChar == 0)
                                    {	// eat a stray terminator
                                        iChar--;
                                    }
                                    else
                                    {
                                        m_chRecvBuff[iChar] = 0;
                                        bFound = true;
                                    }
                                }
                                else
                                {
                                    iNumChars++;
                                }
                                iChar++;
                            }
                            else
                            {
                                iTimeOut++;
                            }
                        }
                        // Ten zero-byte reads in a row with no text are taken as a closed peer,
                        // and the socket is dropped.
                        if ((iTimeOut >= 10) && (iNumChars == 0))
                        {
                            RemoveSocket(socket);
                        }
                    }
                }
                catch (SocketException)
                {	// most of these are meaningless, so trap and ignore
                    RemoveSocket(socket);
                }
            }
            else
            {
                RemoveSocket(socket);
            }
            if (iNumChars > 0)
            {
                strBuf = System.Text.Encoding.ASCII.GetString(m_chRecvBuff, 0, iNumChars);
            }
            else
            {
                strBuf = "";
            }
            return iNumChars;
        }

        /// <summary>
        /// Example: with CR_LF set, "AB\r\n" stores LF in NextIn, sees that it is 10, clears it and
        /// records CR_LF; if the byte after CR were 'X', 'X' would stay in NextIn and begin the
        /// next line.
        /// </summary>
        private bool IsTerminator(Socket socket, byte cur)
        {
            bool bTerm = false;
            if (cur == 13) // CR
            {
                bTerm = true;
                m_LastTerm = TERMINATOR.CR;
                if (((m_Terminator == TERMINATOR.CR_LF) || (m_Terminator == TERMINATOR.LAST_INPUT)) && (socket.Available > 0))
                {	// if next char is LF, eat it.
                    socket.Receive(m_NextByte, 0, 1, SocketFlags.None);
                    NextIn[m_iCurr] = m_NextByte[0];
                    if (NextIn[m_iCurr] == 10) // LF
                    {
                        NextIn[m_iCurr] = 0;
                        m_LastTerm = TERMINATOR.CR_LF;
                    }
                }
            }
            else if (cur == 10) // LF
            {
                bTerm = true;
                m_LastTerm = TERMINATOR.LF;
            }
            // Unless the mode is LAST_INPUT, m_LastTerm reports the configured terminator and not
            // the byte actually seen.
            if (bTerm && m_Terminator != TERMINATOR.LAST_INPUT)
            {
                m_LastTerm = m_Terminator;
            }
            return bTerm;
        }

        private void RemoveSocket(Socket socket)
        {
            try
            {
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {	// connection already broken; Close below still releases it
            }
            socket.Close();
            // Both lookups use m_Socket.IndexOf before the socket leaves m_Socket, because
            // afterwards that index would not be found.
            m_LastActivity.Remove(m_LastActivity[m_Socket.IndexOf(socket)]);
            NextIn.Remove(NextIn[m_Socket.IndexOf(socket)]);
            m_Socket.Remove(socket);
            // Wraps m_iCurr to 0 so it stays within range after the list shrinks.
            if (m_iCurr >= m_Socket.Count)
            {
                m_iCurr = 0;
            }
        }

        /// <summary>
        /// Returns -1 when no client was read on this pass, 0 when the client sent no text, and the
        /// character count otherwise.
        /// </summary>
        public virtual Int32 Receive(ref string strBuf)
        {
            Int32 iNumChars = -1;
            try
            {	// get new connection or rotate through existing ones
                if (m_Listener.Pending() && (m_Socket.Count < MaxClients))
                {	// create and store
                    Socket socket = m_Listener.AcceptSocket();
                    m_Socket.Add(socket);
                    m_LastActivity.Add(DateTime.Now);
                    NextIn.Add((byte)0);
                    // A newly accepted client becomes current, so it is read within the same call.
                    m_iCurr = m_Socket.Count -1;
                }
                else if (m_Socket.Count >= MaxClients)
                {	// fortunately only one gets removed at a time
                    // Closes the oldest socket and removes it from all three lists.
                    RemoveSocket(m_Socket[0]);	// remove oldest connection
                }
                if (m_iCurr < m_Socket.Count)
                {
                    if ((m_Socket[m_iCurr] != null) && m_Socket[m_iCurr].Connected)
                    {
                        iNumChars = Receive(m_Socket[m_iCurr], ref strBuf);
                    }
                    if (iNumChars > 0)
                    {
                        m_iLastRecv = m_iCurr;
                        m_LastActivity[m_iCurr] = DateTime.Now;
                    }
                    else
                    {	// make sure we don't have a dangling connection that's neither sending or receiving
                        // A client with no text for more than 30 seconds since it was accepted or
                        // last spoke is closed.
                        if ((DateTime.Now - m_LastActivity[m_iCurr]) > TimeSpan.FromSeconds(30))
                        {
                            RemoveSocket(m_Socket[m_iCurr]);
                        }
                    }
                    if (m_Socket.Count > 0)
                    {
                        // Example: with three clients and m_iCurr at 2, the next call reads client
                        // (2+1)%3 = 0.
                        m_iCurr = (m_iCurr + 1) % m_Socket.Count;
                    }
                    else
                    {
                        m_iCurr = 0;
                    }
                }
                else
                {
                    m_iCurr = 0;	// reset
                    // With no clients, each call waits 100 ms instead of returning straight away.
                    System.Threading.Thread.Sleep(100);	// wait .1 of a second
                }
            }
            catch (System.ArgumentOutOfRangeException)
            {	// leave and come back on next pass
                m_iCurr = 0;
            }
            return iNumChars;
        }
    }
} // end namespace GarsaRex.ComputerIO
