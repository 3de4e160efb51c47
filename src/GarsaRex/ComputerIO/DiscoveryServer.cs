using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Answers every datagram that reaches the UDP port of the configured IP port number with the
	/// unit's identity: model, serial number, network description and TCP port, separated by
	/// commas, e.g. "SE,1234,Chamber 2,8888".
	/// </summary>
	class DiscoveryServer
	{
		private JalreRo.Config m_JalreRo;
		private UdpClient m_Udp;
		private Thread m_Thread;
		private volatile bool m_bRunning;

		public DiscoveryServer(JalreRo.Config cfg)
		{
			m_JalreRo = cfg;
		}

		public bool IsAlive
		{
			get { return (m_Thread != null) && m_Thread.IsAlive; }
		}

		public void Start()
		{
			if (IsAlive || m_JalreRo.m_CompIO.ipPort == 0)
			{
				return;
			}
			try
			{
				m_Udp = new UdpClient(m_JalreRo.m_CompIO.ipPort);
			}
			catch (SocketException e)
			{
				GlobalMethods.LogException(e);
				return;
			}
			m_bRunning = true;
			m_Thread = new Thread(new ThreadStart(Listen));
			m_Thread.IsBackground = true;
			m_Thread.Name = COMM_INTERFACE.UDP.ToString();
			m_Thread.Start();
		}

		public void Kill()
		{
			m_bRunning = false;
			// Closing the socket ends the blocking Receive.
			m_Udp.Close();
			m_Thread.Join(2000);
		}

		private void Listen()
		{
			IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
			while (m_bRunning)
			{
				try
				{
					m_Udp.Receive(ref remote);
					string strIdentity = string.Format("{0},{1},{2},{3}", m_JalreRo.m_ChamberModel, m_JalreRo.m_nSerialNum,
						m_JalreRo.m_strNetDescription, m_JalreRo.m_CompIO.ipPort);
					byte[] reply = Encoding.ASCII.GetBytes(strIdentity);
					m_Udp.Send(reply, reply.Length, remote);
				}
				catch (SocketException)
				{	// a closed socket, or a reset from a client that has gone
				}
				catch (ObjectDisposedException)
				{
				}
			}
		}
	}
}
