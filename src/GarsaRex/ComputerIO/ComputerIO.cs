using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;

namespace GarsaRex.ComputerIO
{
    // Compatibility settings
    public enum CIO_CMD_COMPAT
    {
        /// <summary>
        /// The member order sets the numeric values 0..6, which do not match the model numbers in
        /// the names.
        /// </summary>
        CMDS_8800,   // 8800 command set
        CMDS_3800,   // 3800 command set
        CMDS_7800,   // 7800 command set
        CMDS_5200,   // 5200 command set
        CMDS_4800,   // 4800 command set
        CMDS_2800,   // 2800 command set
        CMDS_6850    // 6850 command set
    }

    /// <summary>
    /// Serial communication baud rates
    /// </summary>
    public enum CIO_BAUDRATES
    {
        /// <summary>
        /// BAUD_1200 is 0, so a member's value is an index, not the rate itself. Map it to a real
        /// rate before passing it to a serial port.
        /// </summary>
        BAUD_1200,
        BAUD_2400,
        BAUD_4800,
        BAUD_9600,
        BAUD_19200,
        BAUD_38400,
        BAUD_57600,
        BAUD_115200
    }

    /// <summary>
    /// Computer IO Command Types
    /// </summary>
    public enum CIO_CMD_TYPE
    {
        QUERY,
        OPERATION,
        HTTP,
        ILLEGAL
    }

    /// <summary>
    /// Available communication interfaces
    /// </summary>
    public enum COMM_INTERFACE
    {
        TCP,         // TCP Socket interface
        RS232,       // RS-232 serial port interface
        CM_IO,       // Internal interface through cmio.dll
        HTTP,        // HTTP socket interface
        UDP,         // UDP discovery (no server slot in CIOManager's arrays)
        /// <summary>
        /// NUM_INTERFACES is the count of interfaces above it. It must stay last.
        /// </summary>
        NUM_INTERFACES
    };

    /// <summary>
    /// Hardware behind the CM_IO interface (CompIO.nCMInterface)
    /// </summary>
    public enum CM_INTERFACE
    {
        RS232,
        GPIB,
        RS485
    }

    /// <summary>
    /// Index into Config.m_nCmdCompat and Config.m_nIOWatchDogTimeLeft
    /// </summary>
    public enum CommType
    {
        IP,
        RS232,
        CM
    }

    /// <summary>
    /// Computer IO Error Types
    /// </summary>
    public enum CIO_ERROR
    {
        NONE,
        INTERFACE,
        IN_OVERFLOW,
        OUT_OVERFLOW,
        ILLEGAL_CMD,
        PARSER,
        VAL_HIGH,
        VAL_LOW,
        ILLEGAL_CHAN,
        SYNTAX, 
        ILLEGAL_PROG,
        ILLEGAL_INT,
        MEMORY,
        ILLEGAL_STOP,
        ILLEGAL_HOLD,
        ILLEGAL_MANRUN,
        ILLEGAL_MODE,
        RUN_PGM,
        RESUME,
        ILLEGAL_OPTS,
        CHECKSUM
    }

    /// <summary>
    /// SRQ Status Bits (8800 and prior Protocol)
    /// </summary>
    public enum SRQ_STATUS : byte
    {
        /// <summary>
        /// Each status is one bit, so several can be ORed into a single SRQ byte. For example,
        /// STATE_CHANGE | ERROR = 0x21.
        /// </summary>
        NONE         = 0x00,
        STATE_CHANGE = 0x01,
        ALARM_CHANGE = 0x02,
        END_OF_INT   = 0x04,
        MATCH_INT    = 0x08,
        END_OF_PROG  = 0x10,
        ERROR        = 0x20,
        RESERVED     = 0x40,
        POWER_ON_RESET = 0x80
    }
    
    /// <summary>
    /// Command Termination, Include also for compatibility with 8800
    /// </summary>
    public enum TERMINATOR
    {
        CR,          // Terminate lines with \r (CR)
        LF,          // Terminate lines with \n (LF)
        CR_LF,       // Terminate lines with \r\n (CR/LF)
        /// <summary>
        /// LAST_INPUT is not a character sequence. It has to be resolved against whatever the last
        /// message received used.
        /// </summary>
        LAST_INPUT   // Terminate replies with same terminator as last message
    }

    /// <summary>
    /// HTTP response struct needed because of bug in COM interop
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HTTPResponseStruct
    {
        public int status;           // HTTP 200 status code
        public string version;       // HTTP protocol version
        public Hashtable Headers;    // Hashtable of header values
        /// <summary>
        /// BodyIndex and BodySize locate the body inside the receive buffer. BodyData holds the
        /// body itself.
        /// </summary>
        public int BodyIndex;        // Where the body starts in the buffer
        public int BodySize;         // The body size in bytes
        public byte[] BodyData;      // The body data
        public string path;          // The requested path
    }

    /// <summary>
    /// HTTP request as parsed by HTTPComm
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct HTTPRequestStruct
    {
        public string Method;        // GET, POST, ...
        public string URL;           // The requested path
        public string Version;       // HTTP protocol version
        public Hashtable Args;       // URL query parameters
        public Hashtable Headers;    // Hashtable of header values
        public byte[] BodyData;      // The body data
        public int BodySize;         // The body size in bytes
        public bool Execute;         // The URL carried query parameters
    }

    /// <summary>
    /// One entry of the computer I/O error log kept by the configuration
    /// </summary>
    public struct CIOErrorLogEntry
    {
        public COMM_INTERFACE comm_interface;
        public string buffer;
        public CIO_ERROR error;
        public System.DateTime date_time;
    }

    /// <summary>
    /// Base communication interface of all interfaces
    /// </summary>
    interface ICommInterface
    {
        bool InitComm();
        bool CloseComm();
        /// <summary>
        /// Both calls take the buffer by ref, so an implementation may replace the caller's string.
        /// </summary>
        int  Receive(ref string strBuf);   
        int  Send(ref string strBuf);
        COMM_INTERFACE Interface {get;}
        TERMINATOR Terminator {get;set;}
        bool SendAck {get; set;} 
        CIO_CMD_COMPAT CmdCompatibility {get;set;}
        bool IsActive { get; }
    }

    /// <summary>
    /// Serial comm interface 
    /// </summary>
    interface ISerialCommInterface : ICommInterface
    {
        string Port {get;set;}
        int BaudRate {get;set;}
        Parity ParityBits {get;set;}
        int DataSize {get;set;}
        StopBits NumStopBits {get;set;}
    }

    /// <summary>
    /// TCP Comm interface
    /// </summary>
    interface ITCPCommInterface : ICommInterface
    {
        int Port {get;set;}
    }


    /// <summary>
    /// HTTP response states
    /// </summary>
    enum RState
    {
        /// <summary>
        /// The states are listed in the order they are met while parsing a request. OK marks a
        /// complete request.
        /// </summary>
        METHOD,      // receiving http method
        URL,         // receiving the url requested
        URLPARM,     // receiving a url parameter in a query
        URLVALUE,    // receiving a url parameter value in a query
        VERSION,     // receiving the http protocol version used
        HEADERKEY,   // receiving header key
        HEADERVALUE, // receiving header value
        BODY,        // receiving http body
        OK           // done
    }

    /// <summary>
    /// Standard HTTP Response Codes
    /// supported
    /// </summary>
    enum RespState
    {
        /// <summary>
        /// The values are the numeric HTTP status codes themselves, so they can be written straight
        /// into a status line.
        /// </summary>
        OK             = 200,
        BAD_REQUEST    = 400,
        NOT_FOUND      = 404
    }

}
