using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace GarsaRex.ComputerIO
{
	/// <summary>
	/// Summary description for GPIBComm.
	/// </summary>
	internal class GPIBComm : RS232Comm
	{
		private bool m_bSendEOI = true;
		public bool SendEOI
		{
			get { return m_bSendEOI; }
			set { m_bSendEOI = value; }
		}

		private int m_iAddress;
		public int Address
		{
			get { return m_iAddress; }
			set { m_iAddress = value; }
		}

		private JalreRo.Config m_JalreRo;	// for SRQ status

		private int m_GPIB_In = 0;

		public GPIBComm(COMM_INTERFACE c_int, JalreRo.Config cfg) : base(c_int)
		{
			m_JalreRo = cfg;
		}

		/// <summary>
		/// Settings are pushed and then read back, so the properties end up holding what the
		/// converter reports.
		/// </summary>
		public override bool InitComm()
		{
			bool ret = base.InitComm();

			SaveSettingsToConverter();
			LoadSettingsFromConverter();

			return ret;
		}

		/// <summary>
		/// Returns -1 when the port is closed or nothing is waiting. Otherwise it returns the count
		/// of characters before the terminator, which itself is not counted. Reading stops at a
		/// terminator or when a read yields nothing or throws.
		/// </summary>
		public override int Receive(ref string strBuf)
		{
			// Set SRQ status every read - in case we're communicating with someone who is monitoring SRQ!
			SetConverterSRQStatus(m_JalreRo.GetSRQStatus());

			int inBytes = 0;
			int retval = 0;
			bool bDone = false;
			int index = 0;

			if( m_SerialPort == null || m_SerialPort.IsOpen == false || m_SerialPort.BytesToRead == 0 )
				return -1;
			
			//Get all new input characters
			do
			{
				//Get a character
				if(m_bHaveByte == false)
				{
					try
					{
						inBytes = m_SerialPort.Read(m_chRecvBuff, index, 1);
					}
					catch
					{	
						inBytes = 0;
					}
				}
				else
				{
					m_chRecvBuff[index] = m_NextByte[0];
					inBytes = 1;
				
					m_NextByte[0] = 0;
				}

				if(inBytes > 0)
				{
					// While m_GPIB_In is positive, bytes are consumed without being stored.
					if(m_GPIB_In > 0)
					{
						m_GPIB_In--;
					}
					else
					{
						//check char to see if it is a terminator
						if(IsTerminator(m_chRecvBuff[index]))
						{
							bDone = true;
						}
						else
						{
							retval++;
						}

						index++;
					}
				}
			} while(!bDone && (inBytes > 0));
	
			//Update strBuf
			if(retval > 0)
			{
				strBuf = System.Text.Encoding.ASCII.GetString(m_chRecvBuff, 0, retval);
			}
			else
			{
				strBuf = "";
			}
			return retval;
		}

		// Accessors for extra converter settings
		public void SaveSettingsToConverter()
		{
			// Configure Extra Settings
			byte cmd = 160;
			// Terminator + 1 goes into bits 1-2 and EOI into bit 0. Example: underlying terminator
			// value 1 with EOI gives 160 | 4 | 1 = 165.
			cmd |= (byte)(((byte)(m_Terminator + 1) << 1) & (3 << 1));			// To shift over by one -> See converter for mapping!
			if( m_bSendEOI )
				cmd |= 1;

			byte[] send = new byte[2];
			send[0] = cmd;
			send[1] = (byte)this.m_iAddress;

			if(m_SerialPort == null || m_SerialPort.IsOpen == false)
				return;

			// Wait for ACK
			try
			{
				byte[] recv;
				ConverterSendRecv( send, out recv);
			}
			catch(Exception e)
			{
				GlobalMethods.LogException(e);
			}
		}

		public void LoadSettingsFromConverter()
		{
			// Configure Extra Settings
			byte[] send = new byte[2];
			send[0] = 144;
			send[1] = 0x00;

			if(m_SerialPort == null || m_SerialPort.IsOpen == false)
				return;

			// Wait for ACK
			try
			{
				byte[] recv;
				ConverterSendRecv( send, out recv);

				// Reply byte 2 holds EOI in bit 0 and the terminator plus one in bits 1-2, as
				// SaveSettingsToConverter writes it; byte 3 holds the address. If no byte
				// arrived, recv is null and the exception is logged before any setting changes.
				this.m_iAddress = recv[3];
				this.m_bSendEOI = ((recv[2] & 0x01) == 0 ? false: true);
				this.m_Terminator = (TERMINATOR)(((byte)(recv[2] >> 1) + 3) & (3));
			}
			catch(Exception e)
			{
				GlobalMethods.LogException(e);
			}

		}

		public void SetConverterSRQStatus( byte srqb )
		{
			if( srqb == 0 ) // No SRQ Status bits enabled, don't set
				return;
			
			// 0x40 is the RQS bit.
			srqb |= 0x40;	// Primary status byte has the RQS bit always set
			byte cmd = 176;

			byte[] send = new byte[2];
			send[0] = cmd;
			send[1]= srqb;

			if(m_SerialPort == null || m_SerialPort.IsOpen == false)
				return;

			// Wait for ACK
			try
			{
				byte[] recv;
				ConverterSendRecv( send, out recv);
			}
			catch(Exception e)
			{
				GlobalMethods.LogException(e);
			}
		}

		/// <summary>
		/// Reads up to 4 reply bytes one at a time and gives up after 5 reads in a row that time
		/// out or return nothing. recv is the whole 5-byte buffer if any byte arrived, otherwise
		/// null. Exceptions other than timeouts reach the caller.
		/// </summary>
		private void ConverterSendRecv(byte[] send, out byte[] recv)
		{
			int out_bytes = 0;
			int in_bytes = 0;
			int tries = 0;

			out_bytes = send.Length;
			m_SerialPort.Write(send, 0, out_bytes);

			byte[] in_byte = new byte[5];
			int index = 0;
			int read_fail_count = 0;
			do
			{
				try
				{
					in_bytes = m_SerialPort.Read(in_byte, index, 1);
				}
				catch(System.TimeoutException)
				{
					in_bytes = 0;
				}

				if(in_bytes > 0)
				{
					tries++;
					index++;

					read_fail_count = 0;
				}
				else
				{
					read_fail_count++;
				}
			}while((tries < 4) && (read_fail_count < 5));

			if(tries > 0)
				recv = in_byte;
			else
				recv = null;
		}
	}
}
