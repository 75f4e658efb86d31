// MicroreaderStandIn: stands in for the microreader, the TCP server that JalvoNix.Home's
// MicroreaderClient connects to. It listens on 127.0.0.1:<port> and sends each card ID it is
// given to every connected client as one frame: 0x02, the ID in hex digits (most significant
// first, at most 16), 0x03. IDs on the command line go to each client as it connects; a line
// typed on standard input goes to the clients connected then.
//
// MicroreaderStandIn.exe [--port 10777] [card hex] ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MicroreaderStandIn
{
	public static class Program
	{
		private static List<TcpClient> _clients = new List<TcpClient>();

		public static int Main(string[] args)
		{
			int port = 10777;
			List<string> cards = new List<string>();
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					if (args[i] == "--port")
						port = int.Parse(args[++i]);
					else
						cards.Add(CardId(args[i]));
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
				Console.Error.WriteLine("usage: MicroreaderStandIn.exe [--port 10777] [card hex] ...");
				return 2;
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("microreader stand-in listening on 127.0.0.1:{0}", port);
			Thread accept = new Thread(() =>
			{
				while (true)
				{
					TcpClient client = listener.AcceptTcpClient();
					Console.WriteLine("client connected: {0}", client.Client.RemoteEndPoint);
					lock (_clients)
						_clients.Add(client);
					foreach (string card in cards)
						Send(client, card);
				}
			});
			accept.IsBackground = true;
			accept.Start();

			string line;
			while ((line = Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0)
					continue;
				try
				{
					string card = CardId(line);
					lock (_clients)
						foreach (TcpClient client in _clients.ToArray())
							Send(client, card);
				}
				catch (FormatException ex)
				{
					Console.Error.WriteLine(ex.Message);
				}
			}
			// Standard input closed: keep serving the command-line cards.
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		private static string CardId(string text)
		{
			ulong value;
			if (text.Length == 0 || text.Length > 16 || !ulong.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
				throw new FormatException(string.Format("\"{0}\" is not a card ID (1 to 16 hex digits)", text));
			return text.ToUpperInvariant();
		}

		private static void Send(TcpClient client, string card)
		{
			byte[] frame = Encoding.ASCII.GetBytes("\x02" + card + "\x03");
			try
			{
				client.GetStream().Write(frame, 0, frame.Length);
				Console.WriteLine("sent {0}", card);
				// The client decodes one frame per read, so frames go out one at a time.
				Thread.Sleep(100);
			}
			catch (Exception)
			{
				lock (_clients)
					_clients.Remove(client);
				client.Close();
			}
		}
	}
}
