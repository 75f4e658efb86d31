using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RenvaRex;
using RenvaRex.Classes;
using RenvaRex.Controls;
using Xunit;

namespace JalvoNix.Tests
{
	using Reader = RenvaRex.Classes.Reader;

	/// <summary>
	/// The HiT program through its main window (028) as Main creates it, against the stand-ins.
	/// </summary>
	public class HiTStartTests
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		private static T Field<T>(object obj, string name)
		{
			return (T)obj.GetType().GetField(name, Private).GetValue(obj);
		}

		/// <summary>Runs a page's click handler as its menu item or link would.</summary>
		private static void Click(object page, string handler)
		{
			page.GetType().GetMethod(handler, Private).Invoke(page, new object[] { page, EventArgs.Empty });
		}

		private static void Pump(Func<bool> condition, string what)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(condition(), "timed out waiting for " + what);
		}

		/// <summary>The window as Main creates it; tests of other jobs start without the last file.</summary>
		private static MainWindow Start(bool openLastFile = false)
		{
			MainWindow window = new MainWindow();
			window.ApplicationControls.OpenLastFileAfterApplicationStart = openLastFile;
			window.Show();
			Pump(() => window.ApplicationControls.FileControl.Visible, "the first page");
			return window;
		}

		/// <summary>Closes without the save question, as after a save.</summary>
		private static void Stop(MainWindow window)
		{
			window.ApplicationControls.Application.Changed = false;
			window.Close();
		}

		[Fact]
		public void TopButtonsShowTheirPageAndClosingStopsTheControllersThreads()
		{
			MainWindow window = Start();
			HiTApplicationControls controls = window.ApplicationControls;
			Assert.Equal(7, controls.Controls.Count);

			controls.UsersControl.TopButton.PerformClick();
			Assert.True(controls.UsersControl.Visible);
			Assert.False(controls.FileControl.Visible);
			Assert.Same(controls.UsersControl, controls.LastSelectedControl);

			Stop(window);
			Assert.True(Field<bool>(controls, "_stopped"), "desk reader loop still running");
			Assert.False(Field<Thread>(controls.EventsControl, "_eventsViewThread").IsAlive);
		}

		[Fact]
		public void TheLastSavedFileIsOpenedAgainAtStart()
		{
			string dir = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "site.hitdata");

			MainWindow window = Start();
			HiTApplicationControls controls = window.ApplicationControls;
			Click(controls.UsersControl, "UserAddClick");
			controls.Application.FileName = file;
			Assert.True(controls.Save());
			Assert.StartsWith("site.hitdata - ", window.Text);
			window.Close();

			window = Start(true);
			try
			{
				Pump(() => window.ApplicationControls.Application.FileName == file, "the last file");
				Assert.Single(window.ApplicationControls.Application.Users);
				Assert.False(window.ApplicationControls.Application.Changed);
			}
			finally
			{
				Stop(window);
			}
		}

		[Fact]
		public void CardOnTheDeskReaderBecomesANewUserWhileCollecting()
		{
			// The controller opens "COM<n>"; Mono takes it as a path in the working directory.
			const int port = 187;
			string com = Path.Combine(Environment.CurrentDirectory, "COM" + port);
			using (DeskReaderStandInProcess standIn = new DeskReaderStandInProcess("--card A1B2C3D4E5"))
			{
				File.Delete(com);
				Process.Start("ln", string.Format("-s \"{0}\" \"{1}\"", standIn.PortName, com)).WaitForExit();
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					controls.UsersControl.TopButton.PerformClick();
					controls.UsersControl.IsCollecting = true;
					controls.MicroReaderSerialConnectorPort = port;

					Pump(() => controls.Application.Users.Count > 0, "a collected card");
					Assert.Equal(0xA1B2C3D4E5UL, controls.Application.Users[0].Uid);
				}
				finally
				{
					Stop(window);
					File.Delete(com);
				}
			}
		}

		[Fact]
		public void ProgrammingTheSystemStoresTheCardsInModulesWithTheSystemReaderLicenceOnly()
		{
			// Module 1 has firmware before 6.1 (every module a system reader); module 2 has 6.05 and,
			// like every stand-in module, no licence bits.
			using (ModuleStandInProcess standIn = new ModuleStandInProcess("--type REM67 --firmware 6.05 1:APB_Prox_MF:5.11 2"))
			{
				int tcpPort = standIn.Port;
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					HiTApplication app = controls.Application;
					app.FileName = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N") + ".hitdata");

					// Hardware page: a network line and two readers on it.
					Click(controls.HardwareControl, "networkLineToolStripMenuItem_Click");
					Line line = app.Lines.Single();
					line.Address = IPAddress.Loopback.ToString();
					line.Port = tcpPort;
					Click(controls.HardwareControl, "hiTReaderToolStripMenuItem_Click");
					Click(controls.HardwareControl, "hiTReaderToolStripMenuItem_Click");
					Assert.Equal(new byte[] { 1, 2 }, line.Readers.Select(r => r.HWAddress).ToArray());

					// Users page: a user granted on both readers.
					Click(controls.UsersControl, "UserAddClick");
					User user = app.Users.Single();
					user.CardID = "000000A1B2C3D4E5";

					ConcurrentQueue<ArchiveEvent> events = new ConcurrentQueue<ArchiveEvent>();
					int infoRead = 0;
					app.OnArchiveEventRead += (s, e) => events.Enqueue(e);
					app.OnDeviceInfoRead += (r, p) => Interlocked.Increment(ref infoRead);
					controls.SettingControl.TopButton.PerformClick();
					Field<Button>(controls.SettingControl, "buttonConnect").PerformClick();
					CommunicationLineStatusControl status = Field<FlowLayoutPanel>(window, "panelLineStatus").Controls.Cast<CommunicationLineStatusControl>().Single();
					Pump(() => infoRead >= 2 && status.Status == CommunicationLine.CommunicationLineStatus.Connected, "both modules online");

					controls.WriteConfiguration(new PermissionUploadData(app), new List<Reader>());
					Pump(() => events.Any(e => e.EventId == (byte)DeviceEvent.EventTypes.Type_F1), "the end of the upload");

					standIn.Process.StandardInput.WriteLine("1 A1B2C3D4E5");
					standIn.Process.StandardInput.WriteLine("2 A1B2C3D4E5");
					Pump(() => events.Count(e => e.CardId == user.Uid) == 2, "both card events");
					Assert.Equal((byte)DeviceEvent.EventTypes.AccessGranted, events.Single(e => e.CardId == user.Uid && e.ReaderId == line.Readers[0].Id).EventId);
					Assert.Equal((byte)DeviceEvent.EventTypes.AccessDeniedNotValidUser, events.Single(e => e.CardId == user.Uid && e.ReaderId == line.Readers[1].Id).EventId);
				}
				finally
				{
					Stop(window);
				}
			}
		}
	}
}
