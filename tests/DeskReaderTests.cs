using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml;
using GARMENIX.SDK;
using RALLARIO.LocalReader.Base;
using REM181USBConnector;
using Xunit;

namespace JalvoNix.Tests
{
	/// <summary>
	/// A pseudo-terminal pair made by socat with the desk reader stand-in (stubs/DeskReaderStandIn) on
	/// one end; PortName is the other end, for the connector. Output holds the lines it printed.
	/// </summary>
	public class DeskReaderStandInProcess : IDisposable
	{
		public readonly string PortName;
		public readonly List<string> Output = new List<string>();
		private readonly Process _socat;
		private readonly Process _standIn;

		/// <summary>
		/// This is declared from "__Internal", so it resolves inside the running Mono runtime; the
		/// static constructor calls it only after checking that Mono is the runtime.
		/// </summary>
		[DllImport("__Internal")]
		private static extern void mono_dllmap_insert(IntPtr assembly, string dll, string func, string tdll, string tfunc);

		static DeskReaderStandInProcess()
		{
			// Mono 6.8 cannot open a pseudo-terminal: setting DTR fails with the ENOTTY that newer
			// kernels return for TIOCMGET. That one call is mapped to a harmless helper function.
			if (Type.GetType("Mono.Runtime") != null)
				mono_dllmap_insert(IntPtr.Zero, "MonoPosixHelper", "set_signal", "MonoPosixHelper", "is_baud_rate_legal");
		}

		public DeskReaderStandInProcess(string arguments)
		{
			// An 8-character random suffix keeps the link names of separate fixtures apart; socat
			// creates the two ends as this path plus "a" and plus "b".
			string link = Path.Combine(Path.GetTempPath(), "deskreader-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			PortName = link + "a";
			_socat = Start("socat", string.Format("pty,raw,echo=0,link={0}a pty,raw,echo=0,link={0}b", link));
			// socat creates the links after it has started, so this waits up to 10 seconds for
			// both of them to exist.
			SpinWait.SpinUntil(() => File.Exists(link + "a") && File.Exists(link + "b"), 10000);
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeskReaderStandIn.exe");
			// The serial 01A203B4 and firmware 2.3.100 given here are the values the tests later
			// expect in the connector's message.
			_standIn = Start("mono", string.Format("\"{0}\" --port {1}b --serial 01A203B4 --firmware 2.3.100 {2}", exe, link, arguments));
			ManualResetEventSlim ready = new ManualResetEventSlim();
			_standIn.OutputDataReceived += (s, e) =>
			{
				if (e.Data == null)
					return;
				// Lines arrive on a reader thread, so every access to Output, including the
				// polling in the TFCFG test, takes this same lock.
				lock (Output)
					Output.Add(e.Data);
				if (e.Data.Contains("stand-in on"))
					ready.Set();
			};
			_standIn.BeginOutputReadLine();
			SpinWait.SpinUntil(() => ready.IsSet || _standIn.HasExited, 20000);
			Assert.True(ready.IsSet, "stand-in did not start: " + (_standIn.HasExited ? _standIn.StandardError.ReadToEnd() : ""));
		}

		private static Process Start(string file, string arguments)
		{
			ProcessStartInfo start = new ProcessStartInfo(file, arguments);
			start.UseShellExecute = false;
			start.RedirectStandardInput = true;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			return Process.Start(start);
		}

		public void Dispose()
		{
			foreach (Process p in new[] { _standIn, _socat })
			{
				if (!p.HasExited)
					p.Kill();
				p.Dispose();
			}
		}
	}

	public class DeskReaderTests
	{
		private static void Wait(Func<bool> condition, string what)
		{
			Assert.True(SpinWait.SpinUntil(condition, 15000), "timed out waiting for " + what);
		}

		[Fact]
		public void Rem181ConnectorReadsSerialFirmwareAndMifareCard()
		{
			using (DeskReaderStandInProcess standIn = new DeskReaderStandInProcess("--mifare 11223344"))
			{
				REM181USBSerialConnector connector = new REM181USBSerialConnector(standIn.PortName, new ProxFilter(), REM181USBSerialConnector.BeepTypes.OnAllReads);
				string message = null;
				List<ulong> cards = new List<ulong>();
				// Only the first message is kept, the device-information line the test checks.
				connector.OnMessage += (s, m) => { if (message == null) message = m; };
				connector.OnCard += (s, e) => { lock (cards) cards.Add(e.CardId); };
				connector.Open();
				try
				{
					Wait(() => message != null, "device information");
					Assert.Equal("01A203B4", connector.SerialNumber);
					Assert.Equal("SN: 01A203B4; Type: REM181.USB; BL version: 1.0.5; FW version: 2.3.100", message);
					Wait(() => cards.Count > 0, "a card");
					// The half-second pause gives a repeated report of the same card time to
					// arrive, so the assert below checks that the card was reported exactly once.
					Thread.Sleep(500);
					Assert.Equal(new ulong[] { 0x11223344 }, cards);
				}
				finally
				{
					connector.Close();
				}
			}
		}

		[Fact]
		public void UsbRem02ConnectorReadsSerialFirmwareAndCard()
		{
			using (DeskReaderStandInProcess standIn = new DeskReaderStandInProcess("--usbrem02 --card 1234567890"))
			{
				// The cast on null picks the constructor overload that takes a filter.
				USBREM02SerialConnector.USBREM02SerialConnector connector = new USBREM02SerialConnector.USBREM02SerialConnector(standIn.PortName, (ProxFilter)null);
				string message = null;
				CardEventArgs card = null;
				connector.OnMessage += (s, m) => message = m;
				connector.OnCard += (s, e) => card = e;
				connector.Open();
				try
				{
					Wait(() => message != null && card != null, "device information and a card");
					Assert.Equal("SN: 01A203B4; FW version: 2.3.100", message);
					Assert.Equal(0x1234567890UL, card.CardId);
					Assert.Equal(CardTypes.t5577_ParallelOOK_128, card.CardType);
				}
				finally
				{
					connector.Close();
				}
			}
		}

		[Fact]
		public void ConsumeTfcfgSendsTheFileCommandsToTheReaderInIndexOrder()
		{
			string path = Path.GetTempFileName();
			using (DeskReaderStandInProcess standIn = new DeskReaderStandInProcess(""))
			{
				// Listed out of Index order; each command is a frame numbered 0, as the stand-in takes them.
				TFCFG saved = new TFCFG(7, 0x01A203B4, "test");
				saved.Commands.Add(new TFCFG.Command(2, "LED", BasePacket.Frame(0, 0, new List<byte> { 0x4C, 0x00, 0x02 }).ToList()));
				saved.Commands.Add(new TFCFG.Command(1, "beep", BasePacket.Frame(0, 0, new List<byte> { 0x42, 0x00, 0x01 }).ToList()));
				saved.SaveToFile(path);
				// The commands are consumed from the loaded copy, so the test covers what
				// LoadFromFile rebuilds from the saved file.
				TFCFG loaded = new TFCFG();
				loaded.LoadFromFile(path);

				REM181USBSerialConnector connector = new REM181USBSerialConnector(standIn.PortName, new ProxFilter(), REM181USBSerialConnector.BeepTypes.Standard);
				string consumed = null;
				connector.OnMessage += (s, m) => { if (m.StartsWith("TFCFG")) consumed = m; };
				connector.Open();
				try
				{
					connector.ConsumeTFCFG(loaded);
					Func<string[]> received = () => { lock (standIn.Output) return standIn.Output.Where(l => l.StartsWith("TFCFG")).ToArray(); };
					Wait(() => consumed != null && received().Length == 2, "the TFCFG file consumed");
					Assert.Equal("TFCFG file consumed succesfully!", consumed);
					Assert.Equal(new[] { "TFCFG command 42-00-01", "TFCFG command 4C-00-02" }, received());
				}
				finally
				{
					connector.Close();
					File.Delete(path);
				}
			}
		}

		[Fact]
		public void TfcfgFileKeepsItsContentAndRejectsABadChecksum()
		{
			string path = Path.GetTempFileName();
			try
			{
				TFCFG saved = new TFCFG(7, 0x01A203B4, "test");
				saved.Commands.Add(new TFCFG.Command(1, "first", new List<byte> { 0x52, 0x01, 0xF1 }));
				saved.SaveToFile(path);

				TFCFG loaded = new TFCFG(path);
				Assert.Equal(0x01A203B4u, loaded.SerialNumber);
				// Along with the serial number and the command bytes, the creation time must
				// survive the save and load unchanged.
				Assert.Equal(saved.CreationTimeUtc, loaded.CreationTimeUtc);
				Assert.Equal(new byte[] { 0x52, 0x01, 0xF1 }, loaded.Commands[0].Data);

				XmlDocument doc = new XmlDocument();
				doc.Load(path);
				// Replaces the first command element's text with the Base64 of bytes that differ
				// only in the last byte (F1 becomes F2), so the stored checksum no longer matches
				// and loading throws ChecksumException.
				doc.DocumentElement["command"].InnerText = Convert.ToBase64String(new byte[] { 0x52, 0x01, 0xF2 });
				doc.Save(path);
				Assert.Throws<TFCFG.ChecksumException>(() => new TFCFG(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
