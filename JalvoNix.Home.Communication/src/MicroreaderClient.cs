using System;
using System.Net.Sockets;
using System.Net;
using System.IO;
using JalvoNix.Home.BaseClasses;

namespace JalvoNix.Home.Communication
{
    /// <summary>
    /// Delegát a událost pøevzetí karty ètecími automaty
    /// </summary>
    /// <param name="moduleId">Id pøijimajícího modulu</param>
    /// <param name="data">Data pøijaté karty</param>
    public delegate void CardEventHandler(int moduleId, CardCode data);

	/// <summary>
	/// Pracuje s mikroèteèkou jako s TCP/IP serverem, odesílá pøijatou kartu
    /// prostøednictvím TCP/IP paketu.
    /// Paket požívá následující syntax (v hexa kódu):
    /// Znak STX - 0x02
    /// Následuje èíslo v hexa kódu od nejvýznamnìjší ( kostka 6 ) až k nejménì
    /// významné (kostka 1)
    /// Znak ETX - 0x03
	/// </summary>
	public class MicroreaderClient : IDisposable
	{
        /// <summary>
        /// Per-instance card handler; the sender is the client that decoded the read.
        /// </summary>
        public delegate void OnCardEventHandler(object sender, CardCode data);

        private byte[] _receiveBuffer = new byte[256];
        // Pøeložená maska pro navolený poèet bitù ve vstupní funkci
		private byte[] _cardMask = { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };

        /// <summary>
        /// Default of 64 bits means the whole eight-byte code passes unmasked until CardLength is
        /// set.
        /// </summary>
        byte _cardLength = 64;

        string _address = "127.0.0.1";
        int _port = 10777;
        /// <summary>
        /// Aktuální vlákno pro spojení a pøijetí dat od mikroèteèek
        /// </summary>
		private Socket _clientSocket = null;

		private bool _enabled = true;

		private bool _disconnecting = false;

		public event OnCardEventHandler OnCard;

		public string ServerAddress
		{
			get { return _address; }
			set { _address = value; }
		}

		public int ServerPort
		{
			get { return _port; }
			set { _port = value; }
		}

		public bool Enabled
		{
			get { return _enabled; }
			set { _enabled = value; }
		}

		/// <summary>
		/// Vlastnost nastavení poètu bitù v pøenášeném èísle (první 4 bity jsou kontrolní kód, 
		/// </summary>
		public byte CardLength
		{
			get { return _cardLength; }
			// Builds a mask that keeps only the low CardLength bits of the eight-byte code, with
			// byte 0 the least significant. For 20 bits: bytes 0 and 1 are 0xff, byte 2 is 0x0f,
			// bytes 3 to 7 are 0x00. Values of 64 or more leave every byte at 0xff.
			set
			{
				// Uložení poèet bitù
				_cardLength = value;
				for (int i = 0; i < _cardMask.Length; i++)
				{
					_cardMask[i] = 0xff;
				}
				// Maska pro jedno-byte (pokud je OK bude 0xff)
				if (_cardLength < 64)
				{
					int b = _cardLength / 8;
					int d = _cardLength % 8;
					// Pøeložení nuly
					for (int a = b; a < _cardMask.Length; a++)
						_cardMask[a] = 0x00;
					// Pøeložení jednièky
					for (int a = 0; a < d; a++)
						_cardMask[b] = (byte)((_cardMask[b] << 1) | 1);
				}
			}
		}

        /// <summary>
        /// Otevøe spojení s mikroèteèkami
        /// </summary>
        public void Open(string address, int port, int cardLength)
        {
            _address = address;
            _port = port;
            // Going through the property rebuilds the mask for the new length; the int is
            // truncated to a byte.
            CardLength = (byte)cardLength;
            if (_enabled)
            {
                _disconnecting = false;
                // A new socket is created on every open, so Close must run first or the previous
                // socket is left unreferenced.
                _clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
                _clientSocket.Blocking = false;
                // Asynchroní pøipojení k serveru
                _clientSocket.BeginConnect(new IPEndPoint(IPAddress.Parse(_address), _port), new AsyncCallback(SocketConnected), _clientSocket);
            }
        }

		/// <summary>
		/// Otevøe spojení s mikroèteèkami
		/// </summary>
		public void Open()
		{
			if (_enabled)
			{
				try
				{
                    _disconnecting = false;
					_clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.IP);
					_clientSocket.Blocking = false;
					// Asynchroní pøipojení k serveru
					_clientSocket.BeginConnect(new IPEndPoint(IPAddress.Parse(_address), _port), new AsyncCallback(SocketConnected), _clientSocket);
	            }
	            catch { throw; }
			}
        }

        /// <summary>
        /// Zavøe serverový socket mikroèteèek
        /// </summary>
        public void Close()
        {
            // Safe to call repeatedly and from the receive callbacks, because the field is cleared
            // after closing.
            if (_clientSocket != null)
            {
                if (_clientSocket.Connected)
                {
                    // Set before shutdown so that a receive callback still pending sees it and
                    // does not start another read.
                    _disconnecting = true;
                    // Restart pro oznámení serveru o konci (obsluha realizována v 
					// jeho handlerech)
                    _clientSocket.Shutdown(SocketShutdown.Both);
                }
                _clientSocket.Close();
                _clientSocket = null;
            }
        }

		/// <summary>
		/// Událost pøipojení
		/// </summary>
		/// <param name="ar"></param>
		private void SocketConnected(IAsyncResult ar)
		{
			Socket communicationSocket = (Socket)ar.AsyncState;

			if (communicationSocket.Connected)
			{
				// The read is started on the connected socket, which the callbacks also carry
				// as state.
				try
				{
					communicationSocket.BeginReceive(_receiveBuffer, 0, _receiveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRead), communicationSocket);
				}
				catch
				{
					communicationSocket.Close();
				}
			}
			else
			{
                Close();
			}
		}

        /// <summary>
        /// Událost pøijetí dat
        /// </summary>
        /// <param name="ar"></param>
        private void SocketRead(IAsyncResult ar)
        {
            Socket communicationSocket = (Socket)ar.AsyncState;
            if (communicationSocket != null)
            {
                try
                {
                    // After Close starts, the completed receive is neither ended nor renewed, so
                    // the read loop stops.
                    if ((!_disconnecting) && (communicationSocket.Connected))
                    {
                        int _len = communicationSocket.EndReceive(ar);

                        if (_len > 0)
                        {
							bool _sufix = false;
							string _incomingCode = string.Empty;
							// Pokud má pøijímaný paket formát uvedený v definici tøídy a je pøijat po posledním 
							// èteném, pak ho dekóduje do pole tech vlastností
		                    for (int i = _len-1; i >= 0; i--)
			                {
								if (_receiveBuffer[i] == 0x03) _sufix = true;
								else if (_receiveBuffer[i] == 0x02 && _sufix)
								{
									// Hex digits are padded to 16 characters, one byte per two
									// digits, so "1A2B" becomes 0x00 0x00 0x00 0x00 0x00 0x00 0x1A
									// 0x2B. More than 16 digits, or a non-hex digit, throws and
									// closes the connection through the catch below.
									_incomingCode = _incomingCode.PadLeft(16, '0');
									CardCode _cardCode = new CardCode();
									for (int j = 0; j < _cardCode.Length; j++)
									{
										// The first digit pair is the most significant byte and is
										// stored at index 7.
										_cardCode[7 - j] = (byte)int.Parse(_incomingCode[j*2].ToString() + _incomingCode[j*2+1].ToString(),
											System.Globalization.NumberStyles.HexNumber);
										_cardCode[7 - j] = (byte) (_cardCode[7 - j] & _cardMask[7 - j]);
									}
									if (OnCard != null)
									{
										OnCard(this, _cardCode);
                        }
		                            // Stops after the first packet found from the end, so a chunk
		                            // yields at most one card event.
		                            break;
	                            }
								else if (_sufix)
								{
									_incomingCode = ((char)_receiveBuffer[i]).ToString() + _incomingCode;
		                        }
	                        }
							// Reads are chained one at a time; the shared buffer is reused, so a
							// packet split across two receives is never decoded.
							communicationSocket.BeginReceive(_receiveBuffer, 0, _receiveBuffer.Length, SocketFlags.None, new AsyncCallback(SocketRead), communicationSocket);
                        }
                        else // Nulová délka znamená zavøení spojení protistranou
                        {
                            Close();
                        }
                    }
                }
                catch
                {
                    Close();
                }
            }
            else // Nemá vstupní parametry ap
            {
                Close();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Close();
        }

        #endregion


	}
}
