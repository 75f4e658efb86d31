/*
 * Drives the Reader's MainWindow end to end against one module process that the xUnit class
 * fixture starts for the whole test class, and reaches private controls and fields through
 * reflection. Each test builds a window with Connect, acts through buttons and menu items, and
 * polls with WaitFor, which pumps the WinForms message loop so that answers from the module can
 * reach the controls. WaitIdle waits for the bound device's command queue to drain, so later steps
 * see every earlier request answered. All tests talk to the same module, so settings and card
 * records one test writes are still there for the next.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using JalvoNix.EventsArchive.Xml;
using JalvoNix.Reader;
using JalvoNix.Reader.Data;
using Device = JalvoNix.ELDARA.Device;
using Xunit;

namespace JalvoNix.Tests
{
	/// <summary>
	/// The module stand-in as the Reader's module: an APB_Prox_MF with firmware 5.10 at bus address 1.
	/// </summary>
	public class ReaderModuleStandIn : ModuleStandInProcess
	{
		public ReaderModuleStandIn() : base("--type APB_Prox_MF --firmware 5.10 1")
		{
		}
	}

	/// <summary>
	/// The Reader connecting, showing the device, reading and writing settings, cards and events and
	/// opening the door, through MainWindow as Main creates it, against the module stand-in.
	/// </summary>
	public class ReaderTests : IClassFixture<ReaderModuleStandIn>
	{
		private readonly ReaderModuleStandIn _module;

		public ReaderTests(ReaderModuleStandIn module)
		{
			_module = module;
		}

		/// <summary>
		/// Reads an instance field, public or not, by its exact name from the runtime type of
		/// owner. A misspelled or renamed field makes GetField return null and the call throw, and
		/// a wrong T throws InvalidCastException.
		/// </summary>
		private static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		private static void WaitFor(Func<bool> condition, string what)
		{
			// The 30-second deadline is checked only between polls, so a condition that never
			// comes true fails the test with the given text instead of hanging it.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out waiting for " + what);
				// DoEvents runs queued WinForms messages on this thread. Without it, UI state the
				// condition reads could never change while the loop runs.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// The window, connected over the network line set in its connection settings, with the
		/// module's settings read.
		/// </summary>
		private MainWindow Connect()
		{
			MainWindow window = new MainWindow(new string[0]);
			window.Show();
			Get<RadioButton>(window, "radioButton2").Checked = true;
			// radioButton2 selects the network line, and textBox5 takes host:port pointing at the
			// loopback port of the module process.
			Get<TextBox>(window, "textBox5").Text = "127.0.0.1:" + _module.Port;
			// comboBox3 is set to 1, matching the bus address 1 the module was started with.
			Get<ComboBox>(window, "comboBox3").SelectedItem = 1;
			Get<CheckBox>(window, "checkBox1").Checked = true;
			Get<ToolStripButton>(window, "toolStripButton1").PerformClick();
			// Connect returns only once groupBox1 is enabled, so callers can read the settings
			// fields straight away.
			WaitFor(() => Get<GroupBox>(window, "groupBox1").Enabled, "the module's settings");
			return window;
		}

		/// <summary>
		/// Waits until the module has answered every queued request.
		/// </summary>
		private static void WaitIdle(MainWindow window)
		{
			// Only the first device on the line is watched. The DoEvents afterwards lets the
			// handlers for the last answer update the form before any assertion.
			Device device = Get<CommunicationLine>(window, "_line").Devices[0];
			WaitFor(() => device.CommandsCount == 0, "the requests");
			Application.DoEvents();
		}

		private static DataGridViewRow EventRow(MainWindow window, string card)
		{
			// Column 2 holds the card code zero-padded to 16 digits, so callers pass the padded
			// form, e.g. 0BADCAFE is looked up as 000000000BADCAFE. The method returns null until
			// such a row exists, which is what WaitFor polls on.
			return Get<DataGridView>(window, "dataGridView1").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[2].Value == card);
		}

		[Fact]
		public void ConnectsOverTheNetworkLineAndDisconnects()
		{
			using (MainWindow window = Connect())
			{
				Assert.Equal("Connected", Get<ToolStripStatusLabel>(window, "toolStripStatusLabel1").Text);
				Assert.Equal("HW = 1", Get<ToolStripStatusLabel>(window, "toolStripStatusLabel2").Text);
				Assert.False(Get<TextBox>(window, "textBox5").Enabled);

				// The disconnected state is asserted right after the click with no waiting, so the
				// disconnect must take effect synchronously.
				Get<ToolStripButton>(window, "toolStripButton2").PerformClick();

				Assert.Equal("Disconnected", Get<ToolStripStatusLabel>(window, "toolStripStatusLabel1").Text);
				Assert.Null(Get<CommunicationLine>(window, "_line"));
				Assert.True(Get<TextBox>(window, "textBox5").Enabled);
				Assert.True(Get<ToolStripButton>(window, "toolStripButton1").Enabled);
				window.Close();
			}
		}

		[Fact]
		public void ShowsTheDeviceInformationAndTheDoorStatus()
		{
			using (MainWindow window = Connect())
			{
				Assert.Contains("01005A00", Get<Label>(window, "label19").Text);
				PictureBox lockLamp = Get<PictureBox>(window, "pictureBox1");
				// The lamp is judged by the pixel at (16,16): Firebrick means locked, ForestGreen
				// means released. A null image counts as no match, so polling continues.
				Func<Color, bool> lamp = color => lockLamp.Image != null && ((Bitmap)lockLamp.Image).GetPixel(16, 16).ToArgb() == color.ToArgb();
				WaitFor(() => lamp(Color.Firebrick), "the door lock shown locked");

				Get<ToolStripMenuItem>(window, "openDoorToolStripMenuItem").PerformClick();

				WaitFor(() => lamp(Color.ForestGreen), "the door lock shown released");
				window.Close();
			}
		}

		[Fact]
		public void SettingsAreReadIntoTheFormAndWrittenBack()
		{
			using (MainWindow window = Connect())
			{
				Assert.Equal(3m, Get<NumericUpDown>(window, "numericUpDown1").Value);
				Get<NumericUpDown>(window, "numericUpDown2").Value = 7;
				Get<CheckBox>(window, "checkBox3").Checked = true;

				// WaitIdle ensures the module has taken the write before the window closes and a
				// fresh connection reads the settings back.
				Get<ToolStripButton>(window, "toolStripButton4").PerformClick();
				WaitIdle(window);
				window.Close();
			}
			using (MainWindow window = Connect())
			{
				Assert.Equal(7m, Get<NumericUpDown>(window, "numericUpDown2").Value);
				Assert.True(Get<CheckBox>(window, "checkBox3").Checked);
				// numericUpDown1 is still 3, so the write changed only the two edited values.
				Assert.Equal(3m, Get<NumericUpDown>(window, "numericUpDown1").Value);
				window.Close();
			}
		}

		[Fact]
		public void CardRecordsAreReadIntoTheUsersListKeepingTheNamesGiven()
		{
			// Card records are written over a separate line bound at address 1 and closed before
			// Connect. The window then reads what is already stored on the module.
			NetworkLine line = new NetworkLine(IPAddress.Loopback, _module.Port);
			Device device = new Device(1, false, false);
			line.Bind(device);
			line.Open();
			foreach (ushort position in new ushort[] { 1, 2 })
			{
				CardRecord card = new CardRecord();
				card.Position = position;
				// TryParseId fills card.CardId in place, and its result is not checked.
				CardRecord.TryParseId(position == 1 ? "00A1B2C3" : "00D4E5F6", out card.CardId);
				device.WriteCardRecord(card);
			}
			WaitFor(() => device.CommandsCount == 0, "the card records written");
			line.Close();

			using (MainWindow window = Connect())
			{
				ListView users = Get<ListView>(window, "listView1");
				Get<ToolStripButton>(window, "toolStripButton5").PerformClick();
				WaitIdle(window);
				// Eight-digit ids come back zero-padded to sixteen digits in position order, e.g.
				// 00A1B2C3 becomes 0000000000A1B2C3.
				Assert.Equal(new[] { "0000000000A1B2C3", "0000000000D4E5F6" }, users.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
				Assert.Equal("Users: 2", Get<ToolStripStatusLabel>(window, "toolStripStatusLabel4").Text);

				((User)users.Items[0].Tag).Name = "Alice";
				Get<ToolStripButton>(window, "toolStripButton5").PerformClick();
				WaitIdle(window);
				Assert.Equal(new[] { "Alice", "User 1" }, users.Items.Cast<ListViewItem>().Select(i => i.Text));
				window.Close();
			}
		}

		[Fact]
		public void AnEventGoesIntoTheGridAndTheArchive()
		{
			// Start is set one second back so that an archive written within the same second still
			// passes the write-time filter.
			DateTime start = DateTime.Now.AddSeconds(-1);
			using (MainWindow window = Connect())
			{
				// A line on the module process's standard input makes it raise an event for card
				// 0BADCAFE, which was never stored, hence Not found.
				_module.Process.StandardInput.WriteLine("1 0BADCAFE");
				WaitFor(() => EventRow(window, "000000000BADCAFE") != null, "the event row");
				DataGridViewRow row = EventRow(window, "000000000BADCAFE");
				Assert.Equal("Access denied - not valid user", row.Cells[1].Value);
				Assert.Equal("Not found", row.Cells[4].Value);
				window.Close();
			}

			// Filtering by write time and card code skips older files in the events folder.
			// Exactly one must match, and it is deleted afterwards.
			string[] archives = Directory.GetFiles(EventsArchiveManager.EventsPath, "*.xml")
				.Where(f => File.GetLastWriteTime(f) >= start && File.ReadAllText(f).Contains("CardCode=\"000000000BADCAFE\"")).ToArray();
			Assert.Single(archives);
			Assert.Contains("SerialNumber=\"01005A00\"", File.ReadAllText(archives[0]));
			File.Delete(archives[0]);
		}

		[Fact]
		public void OpensTheDoorWithACardAndKeyCodeFromTheDialog()
		{
			using (MainWindow window = Connect())
			{
				System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer();
				answer.Interval = 100;
				// The timer ticks every 100 ms on the UI thread and fills the dialog once it
				// appears among the open forms. It stops itself first so it answers only once.
				answer.Tick += (s, e) =>
				{
					Form dialog = Application.OpenForms.OfType<SelectOrEnterCardAndKeyCodeDialog>().FirstOrDefault();
					if (dialog == null)
						return;
					answer.Stop();
					Get<TextBox>(dialog, "textBoxCardID").Text = "00C0FFEE";
					Get<NumericUpDown>(dialog, "numericUpDownKeyCode").Value = 5;
					Get<Button>(dialog, "buttonOK").PerformClick();
				};
				answer.Start();

				Get<ToolStripMenuItem>(window, "openDoorselectOrCardIdToolStripMenuItem").PerformClick();

				WaitFor(() => EventRow(window, "0000000000C0FFEE") != null, "the door opened with the card");
				DataGridViewRow row = EventRow(window, "0000000000C0FFEE");
				Assert.Equal("Access granted", row.Cells[1].Value);
				// Cell 3 shows the key code entered in the dialog, as text.
				Assert.Equal("5", row.Cells[3].Value);
				window.Close();
			}
		}
	}
}
