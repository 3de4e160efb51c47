/*
 * Adds addressed framing to RS232Comm for a shared line. Send puts '#' and this unit's address in
 * front of the text, and with PrefixProtocol it also writes a lone 0xFF byte first. Receive skips
 * input until a '#' is followed directly by the address byte, then lets the base read the rest of
 * the line.
 */
using System;
using System.IO.Ports;

namespace GarsaRex.ComputerIO {
    class RS485Comm : RS232Comm {

        bool m_bPrefixProtocol = true;
        public bool PrefixProtocol {
            get {
                return m_bPrefixProtocol;
            }
            set {
                m_bPrefixProtocol = value;
            }
        }
        int m_iAddress;
        public int effeff;
        public int Address {
            get {
                return m_iAddress;
            }
            set {
                m_iAddress = value;
            }
        }

        public RS485Comm(COMM_INTERFACE c_int) : base(c_int) {

        }

        public override int Send(ref string strBuf) {
            string addressStr = "";
            if (m_bPrefixProtocol) {
                if (m_SerialPort.IsOpen) m_SerialPort.Write(new byte[] { 0xFF }, 0, 1);
                addressStr += '#';
                // The address goes out as one char, and Encoding.ASCII in the base turns chars
                // above 127 into '?', so only addresses 0–127 are sent as themselves. Example:
                // address 5 and "RD" send '#', byte 5, "RD" and then the terminator.
                addressStr += (char)this.m_iAddress;
            } else {
                addressStr += '#';
                addressStr += (char)this.m_iAddress;
            }
            strBuf = addressStr + strBuf;
            return base.Send(ref strBuf);
        }

        public override int Receive(ref string strBuf) {
            int bytesRead = 0;
            bool done = false;
            bool foundStart = false;
            byte[] nextByte = new byte[1];
            int numRead = 0;

            do {
                try {
                    numRead = m_SerialPort.Read(nextByte, 0, 1);
                    if (numRead == 1) {
                        // The address is checked before '#', so "##" followed by the address still
                        // matches; any other byte restarts the search.
                        if (foundStart && m_iAddress == nextByte[0]) {
                            done = true;
                        }
                        else if(nextByte[0]=='#'){
                            foundStart = true;
                        }
                        else {
                            foundStart = false;
                        }
                    }


                } catch (TimeoutException) {
                    numRead = 0;

                } catch (Exception e) {
                    GlobalMethods.LogException(e);
                    numRead = 0;
                }

            } while (!done && numRead != 0); // Found Address or value empty.

            if (done) {
                // The rest of the line may not have arrived yet, and the base returns -1 while
                // nothing is waiting, so it waits up to the read timeout for the first byte.
                for (int waited = 0; waited < m_SerialPort.ReadTimeout && m_SerialPort.BytesToRead == 0; waited += 10) {
                    System.Threading.Thread.Sleep(10);
                }
                bytesRead = base.Receive(ref strBuf);
            }


            // 0 means no '#'-plus-address pair arrived before a read timed out.
            return bytesRead;
        }
    }
}
