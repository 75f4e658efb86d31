/*
 * Drives the pages of HiTApplicationControls directly, without showing a window. The events page
 * must read back what the archive thread wrote, the users page must turn collected cards into
 * users, and the hardware page must explore a line. Private fields and click handlers are reached
 * by reflection. Every test closes the controls and then calls Closing on the events page in
 * finally, so its background work ends before the next test.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using RenvaRex.Classes;
using RenvaRex.Controls;
using Xunit;

namespace JalvoNix.Tests
{
	/// <summary>
	/// The HiT pages (RenvaRex.Controls) over the document they are handed by HiTApplicationControls.
	/// </summary>
	public class HiTControlsTests
	{
		private static T Field<T>(object obj, string name)
		{
			// Looks up a private instance field by name and casts it; a wrong name or type fails
			// the test with an exception.
			return (T)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		[Fact]
		public void EventsArchiveWrittenByTheArchiveThreadIsReadBackByTheEventsPage()
		{
			string dir = Path.Combine(Path.GetTempPath(), "hitc-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			HiTApplicationControls controls = new HiTApplicationControls(new Form());
			EventsControl page = controls.EventsControl;
			try
			{
				HiTApplication app = controls.Application;
				app.FileName = Path.Combine(dir, "site.hitdata");
				DateTime time = new DateTime(2026, 3, 5, 10, 20, 30);
				// Open starts the archive thread, and the events added are written to the monthly
				// file beside FileName.
				app.ArchiveEventsThread.Open();
				app.ArchiveEventsThread.AddEvent(new ArchiveEvent(time, Guid.NewGuid(), Guid.Empty, DeviceEvent.EventTypes.AccessGranted, 0xA1B2C3D4E5UL, 7));
				app.ArchiveEventsThread.AddEvent(new ArchiveEvent(time.AddMinutes(1), Guid.NewGuid(), Guid.Empty, DeviceEvent.EventTypes.DoorOpened, 0, 0));
				string path = Path.Combine(dir, "site.2026-03.hitevents");
				// Polls up to 100 times at 50 ms until both lines are in the file, because the
				// thread writes them on its own schedule.
				for (int i = 0; i < 100 && (!File.Exists(path) || File.ReadAllLines(path).Length < 2); i++)
					Thread.Sleep(50);
				app.ArchiveEventsThread.Close();

				// Setting the current archive file starts the page's background reader.
				page.CurrentArchiveFileName = new EventsArchiveFileName(2026, 3, path);
				BackgroundWorker reader = Field<BackgroundWorker>(page, "backgroundWorkerEventsArchiveReader");
				DateTime end = DateTime.Now.AddSeconds(10);
				// The worker's completion is delivered through the message loop, so messages are
				// pumped while it runs and briefly afterwards so the grid gets filled.
				while (reader.IsBusy && DateTime.Now < end)
					Application.DoEvents();
				for (int i = 0; i < 20; i++)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}

				DataGridViewRow[] rows = Field<DataGridView>(page, "dataGridViewSystemEvents").Rows.Cast<DataGridViewRow>().ToArray();
				Assert.Equal(2, rows.Length);
				// Newest first.
				Assert.Equal("10:21:30", rows[0].Cells[1].Value);
				Assert.Equal(EventsControl.GetEventDescription(DeviceEvent.EventTypes.DoorOpened), rows[0].Cells[3].Value);
				// The card number appears in brackets as 16 hex digits.
				Assert.EndsWith("[000000A1B2C3D4E5]", (string)rows[1].Cells[5].Value);
				Assert.Equal("7", rows[1].Cells[6].Value);
			}
			finally
			{
				controls.Close();
				page.Closing();
			}
		}

		[Fact]
		public void CollectingTurnsEachNewCardIntoOneUserNamedByThePattern()
		{
			HiTApplicationControls controls = new HiTApplicationControls(new Form());
			try
			{
				UsersControl page = controls.UsersControl;
				page.CollectingCardsLastNamePattern = "Guest {0}";
				page.CollectingCardsIndex = 1;
				page.IsCollecting = true;

				// Two different cards and then a repeat of the first; the repeat adds no user.
				page.IDRead(this, 0x11);
				page.IDRead(this, 0x22);
				page.IDRead(this, 0x11);

				Assert.Equal(new[] { "Guest 1", "Guest 2" }, controls.Application.Users.Select(u => u.LastName).ToArray());
				Assert.Equal(new ulong[] { 0x11, 0x22 }, controls.Application.Users.Select(u => u.Uid).ToArray());
				// The index starts at 1 and moves on once per new user, so it ends at 3.
				Assert.Equal(3, page.CollectingCardsIndex);
			}
			finally
			{
				controls.Close();
				controls.EventsControl.Closing();
			}
		}

		/// <summary>
		/// Hardware page, "Explore communication line" on a line to the module stand-in with two
		/// modules: the readers added carry the device information they answered with.
		/// </summary>
		[Fact]
		public void ExploringALineAddsItsReadersWithTheirDeviceInformation()
		{
			// The modules at addresses 1 and 2 answer with firmware 5.11 and 6.05, as the
			// assertion below checks.
			using (ModuleStandInProcess standIn = new ModuleStandInProcess("--type REM67 --firmware 6.05 1:APB_Prox_MF:5.11 2"))
			{
				HiTApplicationControls controls = new HiTApplicationControls(new Form());
				try
				{
					HardwareControl page = controls.HardwareControl;
					MethodInfo click = typeof(HardwareControl).GetMethod("networkLineToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance);
					// Invokes the menu handler as a click would, which adds one network line to
					// the document.
					click.Invoke(page, new object[] { page, EventArgs.Empty });
					Line line = controls.Application.Lines.Single();
					line.Address = "127.0.0.1";
					line.Port = standIn.Port;
					// Exploring runs to its end within this call, since the assertion follows with
					// no waiting.
					typeof(HardwareControl).GetMethod("exploreCommunicationLineToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { page, EventArgs.Empty });

					Assert.Equal(new[] { "1 005A0001 5.11", "2 005A0002 6.05" },
						line.Readers.Select(r => string.Format("{0} {1:X8} {2}.{3:00}", r.HWAddress, r.SerialNumber, r.FirmwareVersionMajor, r.FirmwareVersionMinor)).ToArray());
				}
				finally
				{
					controls.Close();
					controls.EventsControl.Closing();
				}
			}
		}
	}
}
