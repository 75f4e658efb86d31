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
using RALLARIO.FirmwareTools;
using RALLARIO.Winform.Utils;
using RenvaRex;
using RenvaRex.Classes;
using RenvaRex.Controls;
using Xunit;

namespace JalvoNix.Tests
{
	using Reader = RenvaRex.Classes.Reader;

	/// <summary>
	/// The HiT program through its main window (RenvaRex) as Main creates it, against the stand-ins.
	/// </summary>
	public class HiTStartTests
	{
		/// <summary>
		/// Private instance members only; GetField with these flags does not find private fields
		/// declared in a base class.
		/// </summary>
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

		private static T Field<T>(object obj, string name)
		{
			return (T)obj.GetType().GetField(name, Private).GetValue(obj);
		}

		/// <summary>Runs a page's click handler as its menu item or link would.</summary>
		private static void Click(object page, string handler)
		{
			// The handler gets the page itself as sender and empty event arguments.
			page.GetType().GetMethod(handler, Private).Invoke(page, new object[] { page, EventArgs.Empty });
		}

		private static void Pump(Func<bool> condition, string what)
		{
			// Waits up to 20 s of wall time; DoEvents lets window messages, WinForms timers and
			// BeginInvoke calls run on this thread between checks.
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!condition() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// Checks once more after the loop, so a condition met at the last moment still passes.
			Assert.True(condition(), "timed out waiting for " + what);
		}

		/// <summary>The window as Main creates it; tests of other jobs start without the last file.</summary>
		private static MainWindow Start(bool openLastFile = false)
		{
			MainWindow window = new MainWindow();
			// Set before Show, so the setting is in place when the window appears.
			window.ApplicationControls.OpenLastFileAfterApplicationStart = openLastFile;
			window.Show();
			// The file page becoming visible is the sign that the window has finished starting.
			Pump(() => window.ApplicationControls.FileControl.Visible, "the first page");
			return window;
		}

		/// <summary>
		/// Answers the modal dialogs the next clicks open, one step each time a dialog is shown and no
		/// step runs; each message box shown meanwhile is closed and its text kept in messages. A dialog
		/// still open 2 s after the last step is closed, so that the test fails rather than waits.
		/// Disposing the timer stops it.
		/// </summary>
		private static System.Windows.Forms.Timer Answer(List<string> messages, params Action<Form>[] steps)
		{
			// step is the next step to run, idle counts ticks with a dialog open after the last
			// step, and busy is set while a posted step runs.
			int step = 0, idle = 0;
			bool busy = false;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// Message boxes are handled first, even while a step runs, because a step's click
				// can show one; the box's type and its private msgbox_text field are found by
				// name.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
				if (box != null)
				{
					messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
					box.Close();
					return;
				}
				// The most recently opened visible modal form is taken as the one on top.
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
				// More than 40 such ticks at 50 ms is about 2 s; idle is never reset, so it counts
				// across every dialog seen after the steps ran out.
				if (dialog != null && !busy && step == steps.Length && ++idle > 40)
					dialog.Close();
				if (dialog == null || busy || step == steps.Length)
					return;
				busy = true;
				Action<Form> next = steps[step++];
				// The step is posted to the dialog rather than run inside the tick, so the tick
				// returns; busy keeps a second step from starting until the posted one has
				// returned.
				dialog.BeginInvoke((Action)(() => { next(dialog); busy = false; }));
			};
			timer.Start();
			return timer;
		}

		/// <summary>A file dialog's step: the path typed as its file name, then Open or Save.</summary>
		private static Action<Form> Choose(string path)
		{
			return form =>
			{
				// The visible form keeps the FileDialog object in its private owner field; the
				// path goes into that dialog's private fileNameComboBox, then the form's accept
				// button confirms it.
				object dialog = form.GetType().GetField("owner", Private).GetValue(form);
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog)).Text = path;
				((Button)form.AcceptButton).PerformClick();
			};
		}

		/// <summary>Hardware page: a network line at the stand-in's port with readers at addresses 1, 2, ...</summary>
		private static Line AddLine(HiTApplicationControls controls, int port, int readers)
		{
			// The menu item appends a new network line, so the added line is the last one.
			Click(controls.HardwareControl, "networkLineToolStripMenuItem_Click");
			Line line = controls.Application.Lines.Last();
			line.Address = IPAddress.Loopback.ToString();
			line.Port = port;
			for (int i = 0; i < readers; i++)
				Click(controls.HardwareControl, "hiTReaderToolStripMenuItem_Click");
			return line;
		}

		/// <summary>Setting page: Connect, until online says so.</summary>
		private static void Connect(HiTApplicationControls controls, Func<bool> online)
		{
			// Shows the Setting page first, where the Connect button sits.
			controls.SettingControl.TopButton.PerformClick();
			// The same button disconnects when clicked again, as the line status test uses.
			Field<Button>(controls.SettingControl, "buttonConnect").PerformClick();
			Pump(online, "the modules online");
		}

		/// <summary>
		/// Closes without the save question, as after a save; then waits out the hardware page's text
		/// timer, which device information read while closing starts, so that it touches no later test.
		/// </summary>
		private static void Stop(MainWindow window)
		{
			// Marks the document unchanged so Close asks no save question that would block the
			// test.
			window.ApplicationControls.Application.Changed = false;
			window.Close();
			// The timer is read after Close, since device information read while closing can still
			// start it.
			System.Windows.Forms.Timer timer = Field<System.Windows.Forms.Timer>(window.ApplicationControls.HardwareControl, "timerTreeViewHardwareTextChanged");
			// Lets the closing messages run once before the wait.
			Application.DoEvents();
			Pump(() => !timer.Enabled, "the hardware page's timer");
		}

		[Fact]
		public void TopButtonsShowTheirPageAndClosingStopsTheControllersThreads()
		{
			MainWindow window = Start();
			HiTApplicationControls controls = window.ApplicationControls;
			// ApplicationControls holds seven controls when the window has started.
			Assert.Equal(7, controls.Controls.Count);

			controls.UsersControl.TopButton.PerformClick();
			Assert.True(controls.UsersControl.Visible);
			Assert.False(controls.FileControl.Visible);
			// The page shown last is kept as LastSelectedControl.
			Assert.Same(controls.UsersControl, controls.LastSelectedControl);

			Stop(window);
			// _stopped is set once the desk reader loop has ended; the events page's view thread
			// must have ended too.
			Assert.True(Field<bool>(controls, "_stopped"), "desk reader loop still running");
			Assert.False(Field<Thread>(controls.EventsControl, "_eventsViewThread").IsAlive);
		}

		[Fact]
		public void CsvImportDialogStopsOnAnUnsplitLineAndImportsAColumnOnlyIntoItsLastChosenField()
		{
			string csv = Path.Combine(Path.GetTempPath(), "hit-" + Guid.NewGuid().ToString("N") + ".csv");
			// One line split by semicolons and no header row.
			File.WriteAllText(csv, "Anna;Novak;A1B2C3D4E5\n");
			MainWindow window = Start();
			HiTApplicationControls controls = window.ApplicationControls;
			List<string> messages = new List<string>();
			// Starts true, so a false result proves the step read Next as disabled.
			bool nextAfterComma = true;
			try
			{
				controls.UsersControl.TopButton.PerformClick();
				// Two dialog steps: the file dialog gets the CSV path, then the import dialog is
				// filled in.
				using (Answer(messages, Choose(csv), dialog =>
				{
					Field<CheckBox>(dialog, "checkBoxFirstLineContainsHeader").Checked = false;
					// With comma chosen the line does not split, and Next is read while it is
					// disabled.
					Field<RadioButton>(dialog, "radioButtonComma").Checked = true;
					nextAfterComma = Field<Button>(dialog, "buttonNext").Enabled;
					Field<RadioButton>(dialog, "radioButtonSemicolon").Checked = true;
					Field<Button>(dialog, "buttonNext").PerformClick();
					List<RALLARIO.Winform.Utils.Binder> fields = Field<ImportManager>(dialog, "_import").Properties;
					// The first column's header combo box is set to FirstName and then to
					// LastName; only the last choice must hold.
					var first = (DataGridViewComboBoxHeaderCell)Field<DataGridView>(dialog, "dataGridViewAssignColumns").Columns[0].HeaderCell;
					first.SelectedItem = fields.Single(f => f.Property.Name == "FirstName");
					first.SelectedItem = fields.Single(f => f.Property.Name == "LastName");
					Field<Button>(dialog, "buttonNext").PerformClick();
				}))
					Click(controls.UsersControl, "importDataFromCSVFileToolStripMenuItem_Click");

				// Exactly one message box was shown during the import.
				Assert.Single(messages);
				Assert.False(nextAfterComma);
				User user = controls.Application.Users.Single();
				// Column 0 went into LastName only, so FirstName stays empty.
				Assert.Equal(new[] { string.Empty, "Anna" }, new[] { user.FirstName, user.LastName });
			}
			finally
			{
				Stop(window);
			}
		}

		[Fact]
		public void TheLastSavedFileIsOpenedAgainAtStart()
		{
			string dir = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string file = Path.Combine(dir, "site.hitdata");

			MainWindow window = Start();
			HiTApplicationControls controls = window.ApplicationControls;
			// Adds a user through the Users page so the saved file is not empty.
			Click(controls.UsersControl, "UserAddClick");
			controls.Application.FileName = file;
			// Save returns true on success and puts the file name first in the window title.
			Assert.True(controls.Save());
			Assert.StartsWith("site.hitdata - ", window.Text);
			window.Close();

			// The second window is told to open the last file, which the first window's save must
			// have recorded.
			window = Start(true);
			try
			{
				// Opening happens after start, so the test waits until FileName is the saved file.
				Pump(() => window.ApplicationControls.Application.FileName == file, "the last file");
				Assert.Single(window.ApplicationControls.Application.Users);
				// A freshly opened document counts as unchanged.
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
			// COM187 in the working directory is the path the controller opens for port 187.
			string com = Path.Combine(Environment.CurrentDirectory, "COM" + port);
			using (DeskReaderStandInProcess standIn = new DeskReaderStandInProcess("--card A1B2C3D4E5"))
			{
				// Removes a link left over from an earlier run, since ln -s fails when the name
				// exists.
				File.Delete(com);
				Process.Start("ln", string.Format("-s \"{0}\" \"{1}\"", standIn.PortName, com)).WaitForExit();
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					controls.UsersControl.TopButton.PerformClick();
					// Turns collecting on and points the controller at port 187, the link just
					// made.
					controls.UsersControl.IsCollecting = true;
					controls.MicroReaderSerialConnectorPort = port;

					Pump(() => controls.Application.Users.Count > 0, "a collected card");
					Assert.Equal(0xA1B2C3D4E5UL, controls.Application.Users[0].Uid);
				}
				finally
				{
					Stop(window);
					// The link is removed in finally so the next run starts without it.
					File.Delete(com);
				}
			}
		}

		[Fact]
		public void HardwarePageShowsTheReadersInfoKeepsItsSettingInAFileAndSendsOnlyItsOwnTffw()
		{
			// One module at address 1, of type APB_Prox_MF with firmware 5.11.
			using (ModuleStandInProcess standIn = new ModuleStandInProcess("--type APB_Prox_MF --firmware 5.11 1"))
			{
				ConcurrentQueue<string> output = new ConcurrentQueue<string>();
				standIn.Process.OutputDataReceived += (s, e) => output.Enqueue(e.Data ?? string.Empty);
				string dir = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N"));
				Directory.CreateDirectory(dir);
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					HardwareControl hardware = controls.HardwareControl;
					Reader reader = AddLine(controls, standIn.Port, 1).Readers.Single();
					// The serial number turning nonzero shows that the reader's device information
					// was read.
					Connect(controls, () => reader.SerialNumber != 0);
					hardware.TopButton.PerformClick();
					Pump(() => Field<Label>(hardware, "labelSelectedModuleInfo").Text.EndsWith(", SN 01005A00, FW 5.11"), "the reader's device information");

					// Export then import: the setting changed in between comes back from the file.
					List<string> messages = new List<string>();
					string setting = Path.Combine(dir, "reader.txt");
					// Remembers the strike time, exports, changes it by 5 and imports the same
					// file, which must bring the old value back.
					byte strikeTime = reader.StrikeTime;
					using (Answer(messages, Choose(setting)))
						Click(hardware, "exportConfigurationToolStripMenuItem_Click");
					reader.StrikeTime = (byte)(strikeTime + 5);
					using (Answer(messages, Choose(setting)))
						Click(hardware, "importConfigurationToolStripMenuItem_Click");
					Assert.Equal(strikeTime, reader.StrikeTime);

					// A .tffw file for another serial number is refused; the reader's own sends its firmware and plus card.
					TFFWFile tffw = new TFFWFile { HardwareType = reader.HardwareType, FirmwareData = new byte[300], PlusCard = 0xA1B2C3D4E5 };
					// The same firmware is saved twice: once with the serial number one higher,
					// once with the reader's own under the file name the reader expects.
					tffw.SerialNumber.Value = reader.SerialNumber + 1;
					string other = Path.Combine(dir, "other.tffw"), own = Path.Combine(dir, reader.TFFWFileName);
					tffw.Doc.Save(other);
					tffw.SerialNumber.Value = reader.SerialNumber;
					tffw.Doc.Save(own);
					// The wrong file must be refused with a message and send nothing; the reader's
					// own file must send its 300 bytes and the plus card.
					using (Answer(messages, Choose(other)))
						Click(hardware, "upgradeDeviceTFFWToolStripMenuItem_Click");
					using (Answer(messages, Choose(own)))
						Click(hardware, "upgradeDeviceTFFWToolStripMenuItem_Click");
					Pump(() => output.Contains("Module 1: file of 300 bytes received"), "the firmware");
					Pump(() => output.Any(l => l.StartsWith("Module 1: card record ") && l.Contains("A1-B2-C3-D4-E5")), "the plus card");
					// Only one file transfer happened, so the refused file sent nothing.
					Assert.Single(output, l => l.Contains("file of"));
					Assert.Equal(new[] { "Selected upgrade file is not valid for connected device." }, messages);
				}
				finally
				{
					Stop(window);
				}
			}
		}

		[Fact]
		public void SchedulesPageSavesAnEditedTimeAndRefusesAnInvalidOneAndTheHardwarePasswordRefusesAMismatch()
		{
			string file = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N") + ".hitdata");
			MainWindow window = Start();
			try
			{
				HiTApplicationControls controls = window.ApplicationControls;
				List<string> messages = new List<string>();
				controls.SchedulesControl.TopButton.PerformClick();
				// Adds a schedule whose Monday row the edits below change.
				Click(controls.SchedulesControl, "buttonNewSchedule_Click");
				DataGridView days = Field<DataGridView>(controls.SchedulesControl, "dataGridViewDays");
				// Types into the Monday row's From1 cell through the grid's editing control, as a
				// user would.
				Action<string> type = text =>
				{
					days.CurrentCell = days.Rows[0].Cells["From1"];
					days.BeginEdit(true);
					days.EditingControl.Text = text;
					days.EndEdit();
				};
				// Answer with no steps only closes the error message box the invalid time shows.
				using (Answer(messages))
				{
					type("08:30");
					// 25 is not a valid hour; the cell must keep 08:30.
					type("25:00");
				}
				controls.Application.FileName = file;
				Assert.True(controls.Save());
				HiTApplication saved = new HiTApplication();
				saved.Open(file);
				// The file is read back through a separate document; the time is written as "08 :
				// 30".
				Assert.Equal("08 : 30", saved.Schedules.Single().Monday.From1.ToString());
				Assert.StartsWith("Invalid value of the \"Hour\" parameter.", messages.Single());

				// Setting page: a confirmation that does not match is refused and sets nothing; a matching one is taken.
				messages.Clear();
				controls.SettingControl.TopButton.PerformClick();
				// enter fills the new password dialog with "one" and the given confirmation, then
				// presses OK.
				Func<string, Action<Form>> enter = confirmation => dialog =>
				{
					Field<TextBox>(dialog, "textBoxNewPassword").Text = "one";
					Field<TextBox>(dialog, "textBoxConfirmPassword").Text = confirmation;
					Field<Button>(dialog, "buttonOK").PerformClick();
				};
				using (Answer(messages, enter("two")))
					Field<Button>(controls.SettingControl, "buttonHardwarePassword").PerformClick();
				// After the mismatch the hardware password is not "one".
				Assert.False(controls.Application.CompareHardwareSettingPassword("one"));
				using (Answer(messages, enter("one")))
					Field<Button>(controls.SettingControl, "buttonHardwarePassword").PerformClick();
				Assert.Equal(new[] { "Password doesn't match confirmation", "The password was changed." }, messages);
				Assert.True(controls.Application.CompareHardwareSettingPassword("one"));
			}
			finally
			{
				Stop(window);
			}
		}

		[Fact]
		public void LineStatusDialogListsTheLinesReadersWithTheirQualityWhileConnected()
		{
			// No module answers at address 2.
			using (ModuleStandInProcess standIn = new ModuleStandInProcess("--type APB_Prox_MF --firmware 5.11 1"))
			{
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					Line line = AddLine(controls, standIn.Port, 2);
					// Waits on the dialog class's static Connected flag.
					Connect(controls, () => CommunicationLineStatusDlg.Connected);
					using (Answer(new List<string>()))
						Click(Field<FlowLayoutPanel>(window, "panelLineStatus").Controls[0], "_Click");
					// The dialog is looked up by its line after the click, and must be visible.
					CommunicationLineStatusDlg dialog = CommunicationLineStatusDlg.FindDialog(line);
					Assert.True(dialog.Visible);
					Func<string[]> rows = () => dialog.Controls.Cast<Control>().OrderBy(c => c.Top)
						.Select(c => Field<Label>(c, "labelReaderName").Text + " " + Field<Label>(c, "labelCommunicationStatus").Text).ToArray();
					// Rows are read top to bottom; the answering reader shows 100%, the silent one
					// a dash.
					Pump(() => rows().SequenceEqual(new[] { "01 - New reader 100%", "02 - New reader -" }), "both readers' quality");

					// Clicking Connect again disconnects, which must close the dialog.
					Field<Button>(controls.SettingControl, "buttonConnect").PerformClick();
					Pump(() => dialog.IsDisposed, "the dialog closed on disconnecting");
				}
				finally
				{
					Stop(window);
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
				MainWindow window = Start();
				try
				{
					HiTApplicationControls controls = window.ApplicationControls;
					HiTApplication app = controls.Application;
					app.FileName = Path.Combine(Path.GetTempPath(), "hits-" + Guid.NewGuid().ToString("N") + ".hitdata");

					// Hardware page: a network line and two readers on it.
					Line line = AddLine(controls, standIn.Port, 2);
					// Readers added through the menu get hardware addresses 1 and 2.
					Assert.Equal(new byte[] { 1, 2 }, line.Readers.Select(r => r.HWAddress).ToArray());

					// Users page: a user granted on both readers.
					Click(controls.UsersControl, "UserAddClick");
					User user = app.Users.Single();
					// The card 0xA1B2C3D4E5 in its sixteen-digit form.
					user.CardID = "000000A1B2C3D4E5";

					ConcurrentQueue<ArchiveEvent> events = new ConcurrentQueue<ArchiveEvent>();
					int infoRead = 0;
					// Events arrive on communication threads, hence the concurrent queue and the
					// interlocked counter.
					app.OnArchiveEventRead += (s, e) => events.Enqueue(e);
					app.OnDeviceInfoRead += (r, p) => Interlocked.Increment(ref infoRead);
					CommunicationLineStatusControl status = Field<FlowLayoutPanel>(window, "panelLineStatus").Controls.Cast<CommunicationLineStatusControl>().Single();
					// Waits for both modules' device information and the line connected before
					// uploading.
					Connect(controls, () => infoRead >= 2 && status.Status == CommunicationLine.CommunicationLineStatus.Connected);

					// Uploads the document's permissions, passing an empty list of readers.
					controls.WriteConfiguration(new PermissionUploadData(app), new List<Reader>());
					// An event of type F1 is taken as the end of the upload.
					Pump(() => events.Any(e => e.EventId == (byte)DeviceEvent.EventTypes.Type_F1), "the end of the upload");

					// The same card on both modules: module 1 must grant it, while module 2,
					// lacking the licence, must deny it as not a valid user.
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
