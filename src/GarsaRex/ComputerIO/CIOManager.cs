/*
 * Runs one computer I/O server per channel (TCP, RS232, the CM port and HTTP), each on its own
 * thread, plus a separate UDP discovery server. The constructor builds fixed servers for TCP,
 * RS232 and HTTP. The CM slot is built on demand in StartServer from the configured CM interface
 * type, and rebuilt when that type changes. StartServer copies the current configuration into the
 * channel's comm object, calls Init, then runs the server loop on a new named thread and marks the
 * channel active. KillServer calls CleanUp only on active channels, and drops the CM server so the
 * next start rebuilds it.
 */
using System.Threading;
using System.Windows.Forms;

namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Summary description for CIOManager.
	/// </summary>
	public class CIOManager
	{
		#region Variables
		private JalreRo.Config m_JalreRo;
		private MainForm m_MainForm;
		private DiscoveryServer m_Discovery;
		/// <summary>
		/// CM interface type the CM slot was last built for; StartServer compares it with the
		/// configuration to decide whether to rebuild.
		/// </summary>
		private int m_LastCMInterface = -1;
		/// <summary>
		/// These three arrays are indexed by COMM_INTERFACE values cast to int (TCP, RS232, CM_IO,
		/// HTTP); UDP has no slot and is handled by m_Discovery.
		/// </summary>
		private CIOServer[] m_Servers = new CIOServer[4];
		private Thread[] m_ServerThreads = new Thread[4];
		private bool[] m_bServerActive = new bool[4];
		/// <summary>
		/// Indexed by the configured baud-rate setting; for example a setting of 4 selects 19200.
		/// </summary>
		private int[] m_BaudRates = new int[] { 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };
		#endregion

		#region Basic Members
		public CIOManager(MainForm main)
		{
			m_MainForm = main;
			m_JalreRo = main.m_TickLoop.m_JalreRo;

			m_Servers[(int)COMM_INTERFACE.TCP] = new CIOServer(main, new TCPComm());
			m_Servers[(int)COMM_INTERFACE.RS232] = new CIOServer(main, new RS232Comm(COMM_INTERFACE.RS232));
			// Left empty because its comm type depends on the CM interface setting, which
			// StartServer reads.
			m_Servers[(int)COMM_INTERFACE.CM_IO] = null;
			m_Servers[(int)COMM_INTERFACE.HTTP] = new CIOServer(main, new HTTPComm());

			m_ServerThreads[(int)COMM_INTERFACE.TCP] = null;
			m_ServerThreads[(int)COMM_INTERFACE.RS232] = null;
			m_ServerThreads[(int)COMM_INTERFACE.CM_IO] = null;
			m_ServerThreads[(int)COMM_INTERFACE.HTTP] = null;

			m_bServerActive[(int)COMM_INTERFACE.TCP] = false;
			m_bServerActive[(int)COMM_INTERFACE.RS232] = false;
			m_bServerActive[(int)COMM_INTERFACE.CM_IO] = false;
			m_bServerActive[(int)COMM_INTERFACE.HTTP] = false;

			m_Discovery = new DiscoveryServer(m_JalreRo);
		}
		#endregion

		public bool StartServer(COMM_INTERFACE comm_interface)
		{
			// UDP bypasses the server arrays; success means the discovery server's thread is alive
			// after Start.
			if (comm_interface == COMM_INTERFACE.UDP)
			{
				m_Discovery.Start();
				return m_Discovery.IsAlive;
			}

			int server = (int)comm_interface;

			if (comm_interface == COMM_INTERFACE.CM_IO)
			{
				// Free the resources if the CM interface was changed
				if ((m_Servers[server] == null) || (m_LastCMInterface != m_JalreRo.m_CompIO.nCMInterface))
				{
					// If the matching hardware flag is off, or the value matches no case, the slot
					// keeps what it held, so on first use it stays null and the start fails below.
					switch(m_JalreRo.m_CompIO.nCMInterface)
					{
						case (int)CM_INTERFACE.RS232:
							if (m_JalreRo.m_bRS232)
							{
								m_Servers[server] = new CIOServer(m_MainForm, new RS232Comm(COMM_INTERFACE.CM_IO));
							}
							break;
						case (int)CM_INTERFACE.GPIB:
							if (m_JalreRo.m_bGPIB)
							{
								m_Servers[server] = new CIOServer(m_MainForm, new GPIBComm(COMM_INTERFACE.CM_IO, m_JalreRo));
							}
							break;
						case (int)CM_INTERFACE.RS485:
							if (m_JalreRo.m_bRS485)
							{
								m_Servers[server] = new CIOServer(m_MainForm, new RS485Comm(COMM_INTERFACE.CM_IO));
							}
							break;
					}

					// Recorded even when no server was created; a null slot still forces another
					// attempt on the next call.
					m_LastCMInterface = m_JalreRo.m_CompIO.nCMInterface;
				}
			}

			// Null here means the CM hardware for the selected type is not available.
			if (m_Servers[server] == null)
			{
				return false;
			}

			// Settings are copied on every start, so configuration changes take effect when a
			// channel is restarted.
			switch(comm_interface)
			{
				case COMM_INTERFACE.HTTP:
					((HTTPComm)m_Servers[server].CommInterface).WebRoot = m_JalreRo.WebPath;
					break;
				case COMM_INTERFACE.TCP:
					((TCPComm)m_Servers[server].CommInterface).Port = m_JalreRo.m_CompIO.ipPort;
					((TCPComm)m_Servers[server].CommInterface).Terminator = m_JalreRo.m_CompIO.ipTerm;
					((TCPComm)m_Servers[server].CommInterface).SendAck = m_JalreRo.m_CompIO.ipSendAck;
					((TCPComm)m_Servers[server].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CommType.IP];
					break;
				// The baud rate comes from m_BaudRates; for example st232BaudRate 7 gives 115200.
				case COMM_INTERFACE.RS232:
					((RS232Comm)m_Servers[server].CommInterface).Port = m_JalreRo.m_strIOPort;
					((RS232Comm)m_Servers[server].CommInterface).BaudRate = m_BaudRates[(int)m_JalreRo.m_CompIO.st232BaudRate];
					((RS232Comm)m_Servers[server].CommInterface).ParityBits = m_JalreRo.m_CompIO.bt232Parity;
					((RS232Comm)m_Servers[server].CommInterface).DataSize = (int)m_JalreRo.m_CompIO.bt232WordLength;
					((RS232Comm)m_Servers[server].CommInterface).NumStopBits = m_JalreRo.m_CompIO.bt232StopBits;
					((RS232Comm)m_Servers[server].CommInterface).Terminator = m_JalreRo.m_CompIO.st232Term;
					((RS232Comm)m_Servers[server].CommInterface).SendAck = m_JalreRo.m_CompIO.b232SendAck;
					((RS232Comm)m_Servers[server].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CommType.RS232];
					break;
				// The CM port is fixed to COM2, and a GPIB interface is fixed at 19200 baud
				// whatever the second baud-rate setting holds.
				case COMM_INTERFACE.CM_IO:
					((RS232Comm)m_Servers[server].CommInterface).Port = "COM2";
					((RS232Comm)m_Servers[server].CommInterface).BaudRate = (m_JalreRo.m_CompIO.nCMInterface==(int)CM_INTERFACE.GPIB)?
						19200: m_BaudRates[(int)m_JalreRo.m_CompIO.st232BaudRate2];
					((RS232Comm)m_Servers[server].CommInterface).ParityBits = m_JalreRo.m_CompIO.bt232Parity2;
					((RS232Comm)m_Servers[server].CommInterface).DataSize = (int)m_JalreRo.m_CompIO.bt232WordLength2;
					((RS232Comm)m_Servers[server].CommInterface).NumStopBits = m_JalreRo.m_CompIO.bt232StopBits2;
					((RS232Comm)m_Servers[server].CommInterface).Terminator = m_JalreRo.m_CompIO.st232Term2;
					((RS232Comm)m_Servers[server].CommInterface).SendAck = m_JalreRo.m_CompIO.b232SendAck2;
					((RS232Comm)m_Servers[server].CommInterface).CmdCompatibility = m_JalreRo.m_nCmdCompat[(int)CommType.CM];

					// Only the RS485 and GPIB types carry extra addressing settings on top of the
					// serial ones.
					if (m_JalreRo.m_CompIO.nCMInterface == (int)CM_INTERFACE.RS485)
					{
						((RS485Comm)m_Servers[server].CommInterface).Address = m_JalreRo.m_CompIO.nAddress;
						((RS485Comm)m_Servers[server].CommInterface).PrefixProtocol = m_JalreRo.m_CompIO.bPrefix;
					}
					else if (m_JalreRo.m_CompIO.nCMInterface == (int)CM_INTERFACE.GPIB)
					{
						((GPIBComm)m_Servers[server].CommInterface).Address = m_JalreRo.m_CompIO.gpibAddress;
						((GPIBComm)m_Servers[server].CommInterface).SendEOI = m_JalreRo.m_CompIO.gpibEOI;
					}
					break;
			}

			// On failure the active flag stays false, so KillServer will not call CleanUp for this
			// channel.
			if (!m_Servers[server].Init())
			{
				return false;
			}

			m_ServerThreads[server] = new Thread(new ThreadStart(m_Servers[server].Server));
			m_ServerThreads[server].Priority = ThreadPriority.Normal;

			// A new Thread has no name, so the thread is named after the comm interface type.
			if (m_ServerThreads[server].Name == null)
			{
				m_ServerThreads[server].Name = m_Servers[server].CommInterface.Interface.ToString();
			}

			m_ServerThreads[server].Start();

			// KillServer reads this flag to decide whether CleanUp is needed.
			m_bServerActive[server] = true;

			return true;
		}
		/// <summary>
		/// Returns true in every case; stopping a channel that is not running does nothing.
		/// </summary>
		public bool KillServer(COMM_INTERFACE comm_interface)
		{
			// Discovery is only killed if its thread is still alive.
			if ((comm_interface == COMM_INTERFACE.UDP) && (m_Discovery.IsAlive))
			{
				m_Discovery.Kill();
			}
			if (comm_interface == COMM_INTERFACE.UDP)
			{
				return true;
			}

			if (m_bServerActive[(int)comm_interface])
			{
				m_Servers[(int)comm_interface].CleanUp();

				// Clearing the CM slot makes the next StartServer build a new server from the
				// current CM interface setting.
				if (comm_interface == COMM_INTERFACE.CM_IO)
				{
					// Release the server attached to the cm interface
					m_Servers[(int)comm_interface] = null;
				}

				m_bServerActive[(int)comm_interface] = false;
			}
			return true;
		}
	}
}
