// Stand-in for a desk USB card reader on a serial line: REM181.USB (REM181USBConnector REM181USBSerialConnector,
// frames of GARMENIX.SDK.BasePacket) or, with --usbrem02, USBREM02 (USBREM02SerialConnector, ASCII
// hex frames). It opens one end of a pseudo-terminal pair made by socat; the connector opens the other.
// It reports a serial number and firmware and no licence bits, and presents the cards given on its
// command line or typed on its standard input. It prints each configuration file (TFCFG) command it
// is sent (REM181.USB: a frame numbered 0) and answers it with status 0.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using GARMENIX.SDK;

namespace DeskReaderStandIn
{
	public static class Program
	{
		private static FileStream _out;
		private static bool _usbRem02;
		private static uint _serial = 0x01A203B4;
		private static byte[] _firmware = { 2, 3, 100, 0 }; // major, minor, build (2 bytes LE)
		private static ulong? _card;      // 125 kHz card (REM181 EM poll, USBREM02 card frame)
		private static ulong? _mifare;    // MIFARE card with a 4-byte UID (REM181)
		private static bool _mifareHalted;
		private static bool _cardSent;
		private static readonly byte _session = (byte)new Random().Next(256);

		public static int Main(string[] args)
		{
			string port = null;
			for (int i = 0; i < args.Length; i++)
			{
				switch (args[i])
				{
					case "--port": port = args[++i]; break;
					case "--usbrem02": _usbRem02 = true; break;
					case "--serial": _serial = uint.Parse(args[++i], NumberStyles.HexNumber); break;
					case "--firmware":
						int[] v = args[++i].Split('.').Select(int.Parse).ToArray();
						_firmware = new byte[] { (byte)v[0], (byte)v[1], (byte)v[2], (byte)(v[2] >> 8) };
						break;
					case "--card": _card = ulong.Parse(args[++i], NumberStyles.HexNumber); break;
					case "--mifare": _mifare = uint.Parse(args[++i], NumberStyles.HexNumber); break;
					default:
						Console.Error.WriteLine("usage: DeskReaderStandIn --port PTY [--usbrem02] [--serial HEX] [--firmware A.B.C] [--card HEX] [--mifare HEX]");
						return 2;
				}
			}
			if (port == null)
				return Main(new[] { "-?" });

			FileStream input = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
			_out = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
			new Thread(() => Serve(input)) { IsBackground = true }.Start();
			Console.WriteLine("{0} stand-in on {1}, SN {2:X8}", _usbRem02 ? "USBREM02" : "REM181.USB", port, _serial);

			// Standard input: "card HEX", "mifare HEX" or "remove".
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				string[] parts = line.Trim().Split(' ');
				lock (_out)
				{
					if (parts[0] == "remove")
						_card = _mifare = null;
					else if (parts[0] == "card" && parts.Length > 1)
					{
						_card = ulong.Parse(parts[1], NumberStyles.HexNumber);
						_cardSent = false;
						if (_usbRem02)
							SendUsbRem02Card();
					}
					else if (parts[0] == "mifare" && parts.Length > 1)
					{
						_mifare = uint.Parse(parts[1], NumberStyles.HexNumber);
						_mifareHalted = false;
					}
				}
			}
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		private static void Serve(FileStream input)
		{
			BasePacket packet = new ApsPointToPointPacket(BasePacket.PacketDirections.HostToClient, 0, 0, new List<byte>());
			StringBuilder text = null;
			byte[] buffer = new byte[256];
			int count;
			while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
			{
				for (int i = 0; i < count; i++)
				{
					byte b = buffer[i];
					lock (_out)
					{
						if (_usbRem02)
						{
							if (b == 0x02)
								text = new StringBuilder();
							else if (b == 0x03 && text != null)
							{
								if (text.ToString() == "00")
									AnswerUsbRem02Info();
								text = null;
							}
							else if (text != null)
								text.Append((char)b);
						}
						else
						{
							packet.AddRxBytes(new[] { b });
							if (b == BasePacket.ETX && packet.Status != BasePacket.PacketStatus.WrongCRC)
								AnswerRem181(packet);
						}
					}
				}
			}
			Console.WriteLine("port closed");
			Environment.Exit(0);
		}

		private static void Write(byte[] bytes)
		{
			_out.Write(bytes, 0, bytes.Length);
			_out.Flush();
		}

		private static void AnswerUsbRem02Info()
		{
			Write(Encoding.ASCII.GetBytes(string.Format("\u000200{0:X8}{1:X2}{2:X2}{3:X4}\u0003", _serial, _firmware[0], _firmware[1], _firmware[2] + (_firmware[3] << 8))));
			if (_card != null && !_cardSent)
				SendUsbRem02Card();
		}

		private static void SendUsbRem02Card()
		{
			// 0x1401: CardTypes.t5577_ParallelOOK_128
			Write(Encoding.ASCII.GetBytes(string.Format("\u0002011401{0:X16}\u0003", _card.Value)));
			_cardSent = true;
		}

		/// <summary>
		/// A packet from another session is refused with this reader's session id; the reply echoes
		/// the command letter and status 0 and carries the data that REM181USBConnector reads.
		/// </summary>
		private static void AnswerRem181(BasePacket packet)
		{
			uint packetNo = BitConverter.ToUInt32(packet.RxBuffer.ToArray(), 1);
			// Number 0: a command of a configuration file (TFCFG), framed without this session.
			if (packetNo == 0)
				Console.WriteLine("TFCFG command {0}", BitConverter.ToString(packet.RxData.ToArray()));
			else if (packet.RxBuffer[5] != _session)
			{
				Write(BasePacket.Frame(packetNo, _session, new List<byte>()));
				return;
			}
			byte cmd = packet.RxData[0];
			List<byte> data = packet.RxData.Skip(2).ToList();
			List<byte> reply = new List<byte> { cmd, 0x00 };
			switch ((char)cmd)
			{
				case 'R':
					reply.AddRange(data);
					if (data.Count == 5 && data[1] == 0x01 && data[3] == 0x01)
					{
						byte[] info = new byte[data[2]];
						if (data[0] == 0x00)
						{
							// factory: serial number, type REM181.USB, bootloader version 1.0.5
							BitConverter.GetBytes(_serial).Reverse().ToArray().CopyTo(info, 0);
							info[4] = 0xB5;
							info[8] = 1;
							info[10] = 5;
						}
						else if (data[0] == 0x03)
							Array.Copy(_firmware, 0, info, 2, 4);
						reply.AddRange(info);
					}
					break;
				case 'E':
					reply.Add((byte)(_card != null ? 0x01 : 0x00));
					reply.AddRange(BitConverter.GetBytes(_card ?? 0));
					break;
				case 'T':
					reply.AddRange(Transceive(data));
					break;
			}
			Write(BasePacket.Frame(packetNo, _session, reply));
		}

		/// <summary>
		/// The card's answer to MFRC522 transceive data [length, command, bytes...]: reserved byte,
		/// result (0 OK, 1 no card), received bit count (2 bytes LE), received bytes.
		/// </summary>
		private static byte[] Transceive(List<byte> data)
		{
			byte[] noCard = { 0x00, 0x01, 0x00, 0x00 };
			if (_mifare == null || data.Count < 3)
				return noCard;
			byte[] uid = BitConverter.GetBytes((uint)_mifare.Value).Reverse().ToArray();
			if (data[1] == 0x0E)
				return new byte[] { 0x00, 0x00, 0x00, 0x00 };
			switch (data[2])
			{
				case 0x26:
					return _mifareHalted ? noCard : new byte[] { 0x00, 0x00, 0x10, 0x00, 0x04, 0x00 };
				case 0x93:
					if (data.Count > 3 && data[3] == 0x20)
						return new byte[] { 0x00, 0x00, 0x28, 0x00 }.Concat(uid).Concat(new[] { (byte)(uid[0] ^ uid[1] ^ uid[2] ^ uid[3]) }).ToArray();
					return new byte[] { 0x00, 0x00, 0x08, 0x00, 0x08 };
				case 0x50:
					_mifareHalted = true;
					return noCard;
				case 0x30:
					return new byte[] { 0x00, 0x00, 0x80, 0x00 }.Concat(new byte[16]).ToArray();
				default:
					return new byte[] { 0x00, 0x00, 0x04, 0x00, 0x0A };
			}
		}
	}
}
