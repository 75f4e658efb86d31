using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using JalvoNix.ELDARA;
using Xunit;

namespace JalvoNix.Tests
{
	/// <summary>
	/// The module stand-in (stubs/ModuleStandIn) as a process on a free loopback port; by default a REM67
	/// with firmware 6.05 at address 1.
	/// </summary>
	public class ModuleStandInProcess : IDisposable
	{
		public readonly int Port;
		public readonly Process Process;

		public ModuleStandInProcess() : this("--type REM67 --firmware 6.05 1")
		{
		}

		internal ModuleStandInProcess(string modules)
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModuleStandIn.exe");
			ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" --port {1} {2}", exe, Port, modules));
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			ManualResetEventSlim listening = new ManualResetEventSlim();
			Process = Process.Start(start);
			// The handler is attached before BeginOutputReadLine, which is what starts raising the
			// line events, so the "listening" line cannot be missed.
			Process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
			Process.BeginOutputReadLine();
			// Gives up after 20 seconds, or sooner if the process exits; in that case the assert
			// shows the process's error output.
			SpinWait.SpinUntil(() => listening.IsSet || Process.HasExited, 20000);
			Assert.True(listening.IsSet, "stand-in did not start: " + (Process.HasExited ? Process.StandardError.ReadToEnd() : ""));
		}

		public void Dispose()
		{
			Process.Kill();
			Process.Dispose();
		}
	}

	public class BusTests : IClassFixture<ModuleStandInProcess>
	{
		private readonly ModuleStandInProcess _standIn;

		public BusTests(ModuleStandInProcess standIn)
		{
			_standIn = standIn;
		}

		private NetworkLine NewLine(Device device)
		{
			NetworkLine line = new NetworkLine(IPAddress.Loopback, _standIn.Port);
			line.ResponseTimeout = 200;
			line.Bind(device);
			return line;
		}

		/// <summary>
		/// The value comes by ref, so it is read after the event has fired, not when the call is
		/// made; a plain argument would still hold the null or zero from before.
		/// </summary>
		private static T Wait<T>(ref T value, ManualResetEventSlim done)
		{
			Assert.True(done.Wait(10000), "timed out");
			return value;
		}

		[Fact]
		public void DeviceReadsInfoWritesAndReadsBackCardAndGetsCardEvent()
		{
			Device device = new Device(1, true, false);
			device.AutoReadDeviceSetting = false;
			DeviceInfo info = null;
			CardRecord read = null;
			DeviceEvent deviceEvent = null;
			ManualResetEventSlim infoRead = new ManualResetEventSlim(), cardRead = new ManualResetEventSlim(), eventRead = new ManualResetEventSlim();
			device.DeviceInfoRead += (s, i) => { info = i; infoRead.Set(); };
			device.CardRecordRead += (s, c) => { read = c; cardRead.Set(); };
			// Only card events are kept; other device events reaching the handler are ignored.
			device.DeviceEventRead += (s, e) => { if (e.IsCardEvent) { deviceEvent = e; eventRead.Set(); } };
			NetworkLine line = NewLine(device);
			line.Open();
			try
			{
				Assert.Equal(DeviceInfo.HardwareTypes.REM67, Wait(ref info, infoRead).HardwareType);
				Assert.Equal("6.05", info.FirmwareVersionString);
				Assert.False(info.LicenseSystemReader);

				CardRecord card = new CardRecord() { Position = 2, Access = 0x04, Pin = 1234, Expiration = new DateTime(2030, 5, 1, 12, 30, 0), APBTimer = 3 };
				byte[] id;
				Assert.True(CardRecord.TryParseId("A1B2C3D4E5", out id));
				card.CardId = id;
				device.WriteCardRecord(card);
				device.ReadCardRecord(2);
				// Comparing the ToString forms checks every field of the record at once, so
				// position, access, PIN, expiration, APB timer and card id must all survive the
				// write and the read.
				Assert.Equal(card.ToString(), Wait(ref read, cardRead).ToString());

				// The stand-in grants access to the card just written.
				_standIn.Process.StandardInput.WriteLine("1 A1B2C3D4E5");
				Assert.Equal(DeviceEvent.EventTypes.AccessGranted, Wait(ref deviceEvent, eventRead).EventType);
				Assert.Equal(id, deviceEvent.CardID);
			}
			finally
			{
				line.Close();
			}
		}

		[Fact]
		public void PacketRejectsReplyWithBadCheckOrFromOtherAddress()
		{
			Packet packet = new Packet(null, 5, (byte)RequestTypes.GetStatus, null);
			packet.GetTxBytes();
			byte[] reply = Packet.GetFrame(5, 0xB5, new byte[10]);
			// Flipping one bit of a valid frame spoils its check: AddRxBytes still returns true
			// because the frame is complete, but the status becomes CrcError.
			reply[7] ^= 0x01;
			Assert.True(packet.AddRxBytes(reply));
			Assert.Equal(Packet.PacketStatus.CrcError, packet.Status);

			packet.GetTxBytes();
			// The packet was addressed to 5, so a well-formed reply from address 6 ends as
			// WrongAddress.
			Assert.True(packet.AddRxBytes(Packet.GetFrame(6, 0xB5, new byte[10])));
			Assert.Equal(Packet.PacketStatus.WrongAddress, packet.Status);

			packet.GetTxBytes();
			reply = Packet.GetFrame(5, 0xB5, new byte[10]);
			// With only the first three bytes the frame is incomplete and AddRxBytes returns
			// false; the remaining bytes complete it and the status becomes OK, so a reply may
			// arrive in pieces.
			Assert.False(packet.AddRxBytes(new byte[] { reply[0], reply[1], reply[2] }));
			Assert.True(packet.AddRxBytes(reply.Skip(3).ToArray()));
			Assert.Equal(Packet.PacketStatus.OK, packet.Status);
		}

		[Fact]
		public void TimedOutRequestIsRetriedThenReported()
		{
			// No module answers at address 9.
			Device device = new Device(9, false, false);
			// With 3 attempts the test expects exactly three sends of SetCardWithFlags, at least
			// three timeouts, then one WriteCardFailed carrying the card's id and an empty command
			// queue.
			device.MaxAttempts = 3;
			int sent = 0, timeouts = 0;
			ulong failed = 0;
			ManualResetEventSlim done = new ManualResetEventSlim();
			device.CommTimeout += (s, e) => Interlocked.Increment(ref timeouts);
			device.WriteCardFailed += (s, uid) => { failed = uid; done.Set(); };
			CardRecord card = new CardRecord() { Position = 2 };
			card.CardId = BitConverter.GetBytes(0x1122334455UL);
			// The write is queued before the line is opened, so the first send happens only once
			// Open runs.
			device.WriteCardRecord(card);
			NetworkLine line = NewLine(device);
			// Interlocked is used because these handlers run on the line's thread while the test
			// thread polls the counters.
			line.PacketBeforeSend += (s, p) => { if (p.TxType == (byte)RequestTypes.SetCardWithFlags) Interlocked.Increment(ref sent); };
			line.Open();
			try
			{
				Assert.Equal(0x1122334455UL, Wait(ref failed, done));
				Assert.True(SpinWait.SpinUntil(() => sent == 3, 2000));
				Assert.True(SpinWait.SpinUntil(() => timeouts >= 3, 2000));
				Assert.Equal(0, device.CommandsCount);
			}
			finally
			{
				line.Close();
			}
		}
	}
}
