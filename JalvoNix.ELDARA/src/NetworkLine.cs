using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Communication line over TCP, to a serial-to-LAN converter on the RS485 bus. One worker thread
	/// sends a packet and reads its reply until it is complete or the response timeout passes.
	/// </summary>
	public class NetworkLine : CommunicationLine
	{
		private IPAddress _address;
		private int _port;
		private TcpClient _client = null;
		private NetworkStream _stream = null;
		private Thread _thread = null;

		public NetworkLine(IPAddress address, int port)
		{
			_address = address;
			_port = port;
		}

		public override void Open()
		{
			try
			{
				if (_client != null)
					return;
				base.Open();
				_client = new TcpClient();
				_client.Connect(_address, _port);
				_client.NoDelay = true;
				_stream = _client.GetStream();
				Status = CommunicationLineStatus.Opened;
				_thread = new Thread(Loop);
				_thread.Name = "JalvoNix.NetworkLine.WorkerThread";
				_thread.IsBackground = true;
				_thread.Start();
			}
			catch (Exception exception)
			{
				CloseClient();
				_OnException(exception);
				_OnFault(this, null);
			}
		}

		public override void Close()
		{
			Status = CommunicationLineStatus.Closing;
			base.Close();
			_stop = true;
			// Closing the socket ends a read the worker is waiting in.
			CloseClient();
			// Close may be called from a handler running on the worker thread itself.
			if (_thread != null && _thread != Thread.CurrentThread && !_thread.Join(500))
			{
				try { _thread.Abort(); }
				catch { }
			}
			// _stop stays set until the next Open, so a worker still ending sees it.
			_thread = null;
			Status = CommunicationLineStatus.Closed;
		}

		private void CloseClient()
		{
			try
			{
				if (_client != null)
					_client.Close();
			}
			catch { }
			_client = null;
			_stream = null;
		}

		public override string ToString()
		{
			return GetType().Name + " (" + _address.ToString() + ":" + _port.ToString() + ")";
		}

		private void Loop()
		{
			byte[] buffer = new byte[1024];
			while (!_stop)
			{
				Packet packet = null;
				try
				{
					packet = GetPacket();
					if (packet == null)
					{
						Thread.Sleep(1);
						continue;
					}
					NetworkStream stream = _stream;
					// Bytes left from a former exchange are dropped.
					while (stream.DataAvailable)
						stream.Read(buffer, 0, buffer.Length);
					byte[] tx = packet.GetTxBytes();
					stream.Write(tx, 0, tx.Length);
					if (_wasBroadcast)
						continue;
					bool complete = false;
					while (!complete && !_stop)
					{
						if (DateTime.Now - packet.TxTime > _responseTimeout)
						{
							packet.TxTime = DateTime.Now;
							packet.Status = Packet.PacketStatus.TimedOut;
							_OnTimeout(this, packet);
							break;
						}
						if (!stream.DataAvailable)
						{
							Thread.Sleep(1);
							continue;
						}
						int count = stream.Read(buffer, 0, buffer.Length);
						if (count == 0)
							throw new IOException("Connection closed by the converter.");
						byte[] rx = new byte[count];
						Array.Copy(buffer, rx, count);
						complete = packet.AddRxBytes(rx);
					}
					if (complete)
						_OnPacket(this, packet);
				}
				catch (Exception exception)
				{
					if (_stop)
						break;
					Debug.WriteLine(exception.Message);
					_OnException(exception);
					_OnError(this, packet);
					// A broken connection is not mended here: the line asks to be restarted.
					if (exception is IOException || exception is SocketException || exception is ObjectDisposedException)
					{
						_OnFault(this, packet);
						break;
					}
				}
			}
			_stopped = true;
		}
	}
}
