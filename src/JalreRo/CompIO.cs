/*
 * Holds every computer-interface setting in one value type and turns it into a fixed 83-byte
 * binary record and back. Write and Read walk the fields in the same order, group by group: first
 * serial port, IP link, GPIB, second serial port, then the shared addressing and service-request
 * values. These two methods alone define the layout. A field added, removed or retyped must change
 * in both at the same position, or every later field is read from the wrong bytes.
 */
using System.IO;
using System.IO.Ports;
using GarsaRex.ComputerIO;

namespace JalreRo
{
    #region CompIO Structure
    /// <summary>
    /// Computer I/O settings: the first serial port (RS-232), the IP (TCP) link, GPIB, the second
    /// serial port (the CM I/O interface) and the service-request state. Saved in the
    /// configuration file in the order of Write.
    /// </summary>
    public struct CompIO
    {
        public bool b232Active;
        public bool b232Running;
        public bool b232SendAck;
        public uint dw232Port;
        public Parity bt232Parity;
        public byte bt232WordLength;
        public StopBits bt232StopBits;
        public TERMINATOR st232Term;
        public CIO_BAUDRATES st232BaudRate;

        public bool ipActive;
        public bool ipSendAck;
        public bool ipRunning;
        public int ipPort;
        public uint ipAddress;
        public TERMINATOR ipTerm;

        public bool gpibActive;
        public bool gpibSendAck;
        public bool gpibRunning;
        public int gpibAddress;
        public bool gpibEOI;
        public TERMINATOR gpibTerm;

        public bool b232Active2;
        public bool b232Running2;
        public bool b232SendAck2;
        public uint dw232Port2;
        public Parity bt232Parity2;
        public byte bt232WordLength2;
        public StopBits bt232StopBits2;
        public TERMINATOR st232Term2;
        public CIO_BAUDRATES st232BaudRate2;

        public int nAddress;
        public int nNumdelays;
        public bool bPrefix;
        public byte srqb;
        public byte srqm;
        public int matchInt;
        public int nCMInterface;
        public bool bUseGpibCard;

        /// <summary>
        /// Layout in bytes: each serial group is 3 flags (3), the port (4), parity, word length and
        /// stop bits (3), then terminator and baud rate (8), so 18. IP is 3 + 4 + 4 + 4 = 15 and
        /// GPIB is 3 + 4 + 1 + 4 = 12. The last block is 8 + 1 + 2 + 8 + 1 = 20. In all, 18 + 15 +
        /// 12 + 18 + 20 = 83 bytes.
        /// </summary>
        public void Write(BinaryWriter w)
        {
            w.Write(b232Active);
            w.Write(b232Running);
            w.Write(b232SendAck);
            w.Write(dw232Port);
            // Parity and StopBits are cast to one byte each; their defined System.IO.Ports values
            // all fit in a byte, so the cast loses nothing for them.
            w.Write((byte)bt232Parity);
            w.Write(bt232WordLength);
            w.Write((byte)bt232StopBits);
            // Both enums are stored as four-byte ints, so the record keeps its size whatever
            // values they hold.
            w.Write((int)st232Term);
            w.Write((int)st232BaudRate);

            // In this group the send-acknowledge flag comes before the running flag, the reverse
            // of the serial groups. Read follows the same order, so these pairs must stay matched
            // rather than be lined up with the serial layout.
            w.Write(ipActive);
            w.Write(ipSendAck);
            w.Write(ipRunning);
            w.Write(ipPort);
            w.Write(ipAddress);
            w.Write((int)ipTerm);

            // gpibEOI sits between the address and the terminator in the stream, not next to the
            // other three flags.
            w.Write(gpibActive);
            w.Write(gpibSendAck);
            w.Write(gpibRunning);
            w.Write(gpibAddress);
            w.Write(gpibEOI);
            w.Write((int)gpibTerm);

            w.Write(b232Active2);
            w.Write(b232Running2);
            w.Write(b232SendAck2);
            w.Write(dw232Port2);
            w.Write((byte)bt232Parity2);
            w.Write(bt232WordLength2);
            w.Write((byte)bt232StopBits2);
            w.Write((int)st232Term2);
            w.Write((int)st232BaudRate2);

            w.Write(nAddress);
            w.Write(nNumdelays);
            w.Write(bPrefix);
            w.Write(srqb);
            w.Write(srqm);
            w.Write(matchInt);
            w.Write(nCMInterface);
            w.Write(bUseGpibCard);
        }

        /// <summary>
        /// Must be called on a variable, field or array element. On a copy, such as a value
        /// returned by a property, the loaded settings are lost with the copy. If the stream ends
        /// early, BinaryReader throws EndOfStreamException: fields already read keep their new
        /// values and the rest keep their old ones.
        /// </summary>
        public void Read(BinaryReader r)
        {
            b232Active = r.ReadBoolean();
            b232Running = r.ReadBoolean();
            b232SendAck = r.ReadBoolean();
            dw232Port = r.ReadUInt32();
            // Casts do not check the stored numbers, so a value that is not a defined member of
            // the enum is kept as that number.
            bt232Parity = (Parity)r.ReadByte();
            bt232WordLength = r.ReadByte();
            bt232StopBits = (StopBits)r.ReadByte();
            st232Term = (TERMINATOR)r.ReadInt32();
            st232BaudRate = (CIO_BAUDRATES)r.ReadInt32();

            ipActive = r.ReadBoolean();
            ipSendAck = r.ReadBoolean();
            ipRunning = r.ReadBoolean();
            ipPort = r.ReadInt32();
            ipAddress = r.ReadUInt32();
            ipTerm = (TERMINATOR)r.ReadInt32();

            gpibActive = r.ReadBoolean();
            gpibSendAck = r.ReadBoolean();
            gpibRunning = r.ReadBoolean();
            gpibAddress = r.ReadInt32();
            gpibEOI = r.ReadBoolean();
            gpibTerm = (TERMINATOR)r.ReadInt32();

            b232Active2 = r.ReadBoolean();
            b232Running2 = r.ReadBoolean();
            b232SendAck2 = r.ReadBoolean();
            dw232Port2 = r.ReadUInt32();
            bt232Parity2 = (Parity)r.ReadByte();
            bt232WordLength2 = r.ReadByte();
            bt232StopBits2 = (StopBits)r.ReadByte();
            st232Term2 = (TERMINATOR)r.ReadInt32();
            st232BaudRate2 = (CIO_BAUDRATES)r.ReadInt32();

            nAddress = r.ReadInt32();
            nNumdelays = r.ReadInt32();
            bPrefix = r.ReadBoolean();
            srqb = r.ReadByte();
            srqm = r.ReadByte();
            matchInt = r.ReadInt32();
            nCMInterface = r.ReadInt32();
            bUseGpibCard = r.ReadBoolean();
        }
    }
    #endregion
}
