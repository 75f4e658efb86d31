// ModuleStandIn: stands in for door modules on an RS485 bus reached through a serial-to-LAN converter.
// It listens on a TCP port as the converter would and answers as the modules at the bus addresses given
// on its command line, in the frame format of JalvoNix.ELDARA.Packet. A card ID typed on its standard
// input ("<address> <card hex>", or "<card hex>" for the first module), or given with --card, becomes a
// card event at that module.
//
// ModuleStandIn.exe [--port 10001] [--type REM67] [--subtype 0] [--firmware 6.05] [--card 1:00A1B2C3]
//                   address[:type[:firmware]] ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalvoNix.ELDARA;

namespace ModuleStandIn
{
	public static class Program
	{
		private static Dictionary<byte, Module> _modules = new Dictionary<byte, Module>();
		private static List<byte> _addresses = new List<byte>();

		public static int Main(string[] args)
		{
			int port = 10001;
			string type = "REM67", firmware = "6.05";
			byte subType = 0;
			List<string> cards = new List<string>();
			List<string> modules = new List<string>();
			try
			{
				for (int i = 0; i < args.Length; i++)
				{
					switch (args[i])
					{
						case "--port": port = int.Parse(args[++i]); break;
						case "--type": type = args[++i]; break;
						case "--subtype": subType = byte.Parse(args[++i]); break;
						case "--firmware": firmware = args[++i]; break;
						case "--card": cards.Add(args[++i]); break;
						default: modules.Add(args[i]); break;
					}
				}
				if (modules.Count == 0)
					throw new ArgumentException("no bus address given");
				foreach (string m in modules)
				{
					string[] parts = m.Split(':');
					Module module = new Module(byte.Parse(parts[0]), ParseType(parts.Length > 1 ? parts[1] : type), subType,
						ParseFirmware(parts.Length > 2 ? parts[2] : firmware, true), ParseFirmware(parts.Length > 2 ? parts[2] : firmware, false));
					_modules[module.Address] = module;
					_addresses.Add(module.Address);
				}
				foreach (string card in cards)
				{
					string[] parts = card.Split(':');
					ReadCard(byte.Parse(parts[0]), parts[1]);
				}
			}
			catch (Exception ex)
			{
				Console.Error.WriteLine("ModuleStandIn: " + ex.Message);
				Console.Error.WriteLine("usage: ModuleStandIn.exe [--port 10001] [--type REM67] [--subtype 0] [--firmware 6.05] [--card address:cardhex] address[:type[:firmware]] ...");
				return 2;
			}

			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("ModuleStandIn listening on 127.0.0.1:{0}, modules at {1}", port, string.Join(", ", _addresses));
			Thread input = new Thread(ReadInput);
			input.IsBackground = true;
			input.Start();
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				Thread thread = new Thread(Serve);
				thread.IsBackground = true;
				thread.Start(client);
			}
		}

		private static byte ParseType(string value)
		{
			int number;
			if (int.TryParse(value, out number))
				return (byte)number;
			return (byte)(DeviceInfo.HardwareTypes)Enum.Parse(typeof(DeviceInfo.HardwareTypes), value, true);
		}

		private static byte ParseFirmware(string value, bool major)
		{
			string[] parts = value.Split('.');
			return byte.Parse(major ? parts[0] : parts[1]);
		}

		private static void ReadCard(byte address, string cardHex)
		{
			lock (_modules)
				_modules[address].ReadCard(ulong.Parse(cardHex, NumberStyles.HexNumber));
		}

		/// <summary>
		/// Card IDs typed on standard input.
		/// </summary>
		private static void ReadInput()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				string[] parts = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				try
				{
					if (parts.Length == 1)
						ReadCard(_addresses[0], parts[0]);
					else if (parts.Length == 2)
						ReadCard(byte.Parse(parts[0]), parts[1]);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine("ModuleStandIn: " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Answers the requests of one connection. Broadcasts and requests to other addresses get no reply.
		/// </summary>
		private static void Serve(object state)
		{
			TcpClient client = (TcpClient)state;
			Console.WriteLine("Connection from {0}", client.Client.RemoteEndPoint);
			try
			{
				NetworkStream stream = client.GetStream();
				List<byte> received = new List<byte>();
				byte[] buffer = new byte[1024];
				int count;
				while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					for (int i = 0; i < count; i++)
						received.Add(buffer[i]);
					byte address, type;
					byte[] data;
					bool checkOK;
					while (Packet.TryReadFrame(received, out address, out type, out data, out checkOK))
					{
						Module module;
						if (!checkOK || !_modules.TryGetValue(address, out module))
							continue;
						byte[] reply;
						byte replyType;
						lock (_modules)
							reply = module.Handle(type, data, out replyType);
						byte[] frame = Packet.GetFrame(address, replyType, reply);
						stream.Write(frame, 0, frame.Length);
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Connection closed: " + ex.Message);
			}
			finally
			{
				client.Close();
			}
		}
	}
}
