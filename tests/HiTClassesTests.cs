using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using RALLARIO.Winform.Utils;
using RenvaRex.Classes;
using Xunit;

namespace JalvoNix.Tests
{
	using Reader = RenvaRex.Classes.Reader;

	/// <summary>
	/// The HiT document (RenvaRex.Classes HiTApplication) and the rules its pages rest on.
	/// </summary>
	public class HiTClassesTests : IClassFixture<ModuleStandInProcess>
	{
		private readonly ModuleStandInProcess _standIn;

		public HiTClassesTests(ModuleStandInProcess standIn)
		{
			_standIn = standIn;
		}

		private static string TempDir()
		{
			// A new directory per call under the temp path, so files of different tests never
			// collide; nothing here deletes it.
			string dir = Path.Combine(Path.GetTempPath(), "hit-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>A document with one network line, one reader and one user granted on it.</summary>
		private static HiTApplication NewDocument(int port, out Reader reader, out User user)
		{
			HiTApplication app = new HiTApplication();
			Line line = new Line();
			line.LineType = Line.LineTypes.Network;
			line.Address = IPAddress.Loopback.ToString();
			line.Port = port;
			line.ResponseTimeout = 200;
			reader = new Reader();
			reader.HWAddress = 1;
			line.Readers.Add(reader);
			app.Lines.Add(line);
			user = new User();
			user.FirstName = "Anna";
			user.LastName = "Novak";
			// Sixteen hex digits; the tests expect Uid to come out as 0xA1B2C3D4E5, the same value
			// without its leading zeros.
			user.CardID = "000000A1B2C3D4E5";
			// Grants the user on this reader by the reader's Id with schedule index 255, the value
			// later tests compare against.
			user.Permissions.Add(new Permission(reader.Id, 255));
			app.Users.Add(user);
			return app;
		}

		[Fact]
		public void HitDataSaveAndOpenRoundTrip()
		{
			string file = Path.Combine(TempDir(), "site.hitdata");
			HiTApplication app = NewDocument(10001, out Reader reader, out User user);
			Schedule office = new Schedule("Office", 1);
			office.Monday.From1.Hour = 8;
			office.Monday.To1.Hour = 16;
			app.Schedules.Add(office);
			app.Holidays.Add(new Holiday() { Day = 24, Month = 12, Name = "Christmas Eve" });
			app.UserControlSetting["ImportDelimiters"] = ";";
			// The assert checks that Save leaves the document marked unchanged.
			app.Save(file);
			Assert.False(app.Changed);

			HiTApplication opened = new HiTApplication();
			bool asked = false;
			// A file saved without a password must open without raising OnPasswordRequired; asked
			// records whether it was raised.
			opened.OnPasswordRequired += (p, c) => asked = true;
			opened.Open(file);

			Assert.False(asked);
			Assert.Equal(app.Id, opened.Id);
			Reader openedReader = opened.Lines.Single().Readers.Single();
			Assert.Equal(reader.Id, openedReader.Id);
			User openedUser = opened.Users.Single();
			Assert.Equal("Anna Novak", openedUser.FirstNameAndLastName);
			Assert.Equal(0xA1B2C3D4E5UL, openedUser.Uid);
			Assert.Equal(reader.Id, openedUser.Permissions.Single().Id_Reader);
			Assert.Equal(255, openedUser.Permissions.Single().ScheduleIndex);
			// Schedules are compared through ToString, which covers the Monday hours set above.
			Assert.Equal(office.Monday.ToString(), opened.Schedules.Single().Monday.ToString());
			// Picks the added holiday by day and month rather than assuming it is the only entry.
			Assert.Equal("Christmas Eve", opened.Holidays.Single(h => h.Day == 24 && h.Month == 12).Name);
			Assert.Equal(";", opened.UserControlSetting["ImportDelimiters"]);
			Assert.False(opened.Changed);
		}

		[Fact]
		public void HitDataWithFilePasswordOpensOnlyWithThePassword()
		{
			string file = Path.Combine(TempDir(), "locked.hitdata");
			HiTApplication app = NewDocument(10001, out _, out _);
			app.SetFilePassword("secret");
			app.Save(file);

			HiTApplication wrong = new HiTApplication();
			// The handler gets predicates that each test a candidate password and returns whether
			// one accepts it; a refused guess leaves the document empty with an empty FileName.
			wrong.OnPasswordRequired += (predicates, caption) => predicates.Any(p => p("guess"));
			wrong.Open(file);
			Assert.Empty(wrong.Users);
			Assert.Empty(wrong.Lines);
			Assert.Equal(string.Empty, wrong.FileName);

			HiTApplication right = new HiTApplication();
			right.OnPasswordRequired += (predicates, caption) => predicates.Any(p => p("secret"));
			right.Open(file);
			Assert.True(right.FileUnLocked);
			Assert.Single(right.Users);
			Assert.Equal(file, right.FileName);
		}

		[Fact]
		public void CardEventIsWrittenToTheMonthlyEventsArchive()
		{
			string file = Path.Combine(TempDir(), "site.hitdata");
			HiTApplication app = NewDocument(_standIn.Port, out Reader reader, out User user);
			app.FileName = file;
			// The handlers run on communication threads, so the test waits on events instead of
			// polling; only the event carrying the user's card is kept, so any other event the
			// module reports is ignored.
			ManualResetEventSlim infoRead = new ManualResetEventSlim(), eventRead = new ManualResetEventSlim();
			ArchiveEvent received = null;
			app.OnDeviceInfoRead += (r, p) => infoRead.Set();
			app.OnArchiveEventRead += (s, e) => { if (e.CardId == user.Uid) { received = e; eventRead.Set(); } };

			app.Communication.Open();
			try
			{
				// The card is sent only after device information arrives, that is, after the line
				// has talked to the module.
				Assert.True(infoRead.Wait(10000), "no device info");
				_standIn.Process.StandardInput.WriteLine("1 A1B2C3D4E5");
				Assert.True(eventRead.Wait(10000), "no card event");
				Assert.Equal(user.Id, received.UserId);
				// The archive lies beside the document and takes its name without extension, the
				// event's year padded to four digits and the month to two, so month 3 gives -03.
				string archive = Path.Combine(Path.GetDirectoryName(file), string.Format("site.{0:0000}-{1:00}.hitevents", received.DateTime.Year, received.DateTime.Month));
				// The archive is written after the event handler runs, so the test spins up to 5 s
				// until the file holds the card as 16 hex digits.
				Assert.True(SpinWait.SpinUntil(() => File.Exists(archive) && File.ReadAllText(archive).Contains(user.Uid.ToString("X16")), 5000), "no archive line");
				Assert.Contains(archive, app.GetArchiveFileList());

				string line = File.ReadAllLines(archive).Single(l => l.Contains(user.Uid.ToString("X16")));
				// Parses the comma-separated archive line back; reader, user, event id and order
				// must survive the trip.
				Assert.True(ArchiveEvent.FromFields(line.Split(','), out ArchiveEvent back));
				Assert.Equal(reader.Id, back.ReaderId);
				Assert.Equal(user.Id, back.UserId);
				Assert.Equal(received.EventId, back.EventId);
				Assert.Equal(received.Order, back.Order);
			}
			finally
			{
				// In finally so that a failed assert does not leave the line connected to the
				// shared fixture.
				app.Communication.Close();
			}
		}

		[Fact]
		public void LineWhoseModuleDoesNotAnswerYet_IsReopenedUntilItDoes()
		{
			// Port 0 lets the system choose a free port; stopping the listener at once leaves that
			// port with nothing listening, so the first connect fails.
			TcpListener module = new TcpListener(IPAddress.Loopback, 0);
			module.Start();
			int port = ((IPEndPoint)module.LocalEndpoint).Port;
			module.Stop();
			HiTApplication app = NewDocument(port, out Reader reader, out User user);

			app.Communication.Open();
			try
			{
				// The first restart, RestartDelay seconds on, finds nothing listening either.
				Thread.Sleep((RestartThread.RestartDelay + 2) * 1000);
				// A module now listens on the same port; the line must connect within another
				// RestartDelay + 3 seconds, on a later restart.
				module = new TcpListener(IPAddress.Loopback, port);
				module.Start();
				var accepted = module.AcceptTcpClientAsync();
				Assert.True(accepted.Wait((RestartThread.RestartDelay + 3) * 1000), "line not reopened");
				accepted.Result.Close();
			}
			finally
			{
				app.Communication.Close();
				module.Stop();
			}
		}

		[Fact]
		public void CopiedPermissionsPasteAsIndependentCopies()
		{
			// As UsersControl copies one user's permissions to the clipboard XML and pastes them.
			HiTApplication app = NewDocument(10001, out Reader reader, out User source);
			XmlDocument clipboard = new XmlDocument();
			clipboard.AppendChild(clipboard.CreateElement("DocumentElement"));
			// Wraps the source user's permissions in a Permissions collection and appends its XML
			// under a root element, as the clipboard holds it.
			clipboard.DocumentElement.AppendChild(new Permissions(source.Permissions).SaveToXml(clipboard));

			XmlDocument pasted = new XmlDocument();
			// Reloading from InnerXml makes the paste read text rather than reuse the nodes the
			// copy built.
			pasted.LoadXml(clipboard.InnerXml);
			// Finds the element named after the Permissions type.
			XmlNode node = pasted.DocumentElement.ChildNodes.Cast<XmlNode>().Single(n => n.Name == typeof(Permissions).Name);
			Permissions copy = new Permissions();
			copy.LoadFromXml(node);

			User target = new User();
			// The target starts with one permission that is then cleared, so the paste goes into
			// an emptied list.
			target.Permissions.Add(new Permission(Guid.NewGuid(), 3));
			target.Permissions.Clear();
			// Each pasted permission is cloned; the later change to the first copy's schedule
			// index must leave the source's 255 untouched.
			foreach (Permission permission in copy.Data)
				target.Permissions.Add((Permission)permission.Clone());

			Assert.Equal(source.Permissions.Select(p => p.ToString()), target.Permissions.Select(p => p.ToString()));
			// The pasted reader id must still name a reader of the document.
			Assert.Contains(target.Permissions[0].Id_Reader, app.GetReaders().Keys);
			target.Permissions[0].ScheduleIndex = 0;
			Assert.Equal(255, source.Permissions[0].ScheduleIndex);
		}

		[Fact]
		public void CsvImportFillsUsersAndReportsBadCardId()
		{
			// As CsvImportDlg imports: ImportManager over User's [Importable] properties.
			string csv = Path.Combine(TempDir(), "users.csv");
			// A header row, one good row, and one whose card XYZ is not hex.
			File.WriteAllText(csv, "First;Last;Card\nAnna;Novak;A1B2C3D4E5\nPetr;Dvorak;XYZ\n", System.Text.Encoding.UTF8);
			ImportManager import = new ImportManager();
			import.Types.Add(typeof(User));
			import.Encoding = System.Text.Encoding.UTF8;
			import.Header = true;
			import.Open(csv);
			Assert.Equal(new[] { "First", "Last", "Card" }, import.ColumnHeaders);
			Dictionary<string, int> columns = new Dictionary<string, int> { { "FirstName", 0 }, { "LastName", 1 }, { "CardID", 2 } };
			// User exposes five importable properties; three are bound to columns by name and the
			// rest get -1.
			Assert.Equal(5, import.Properties.Count);
			foreach (Binder binder in import.Properties)
				binder.Column = columns.TryGetValue(binder.Property.Name, out int c) ? c : -1;
			List<ImportManager.CellImportInfo> errors = new List<ImportManager.CellImportInfo>();
			import.CellImportError += (s, e) => errors.Add(e);

			// Each row holds one object per registered type; with only User registered, row[0] is
			// the user.
			List<User> users = import.GetData().Select(row => (User)row[0]).ToList();

			Assert.Equal(new[] { "Anna Novak", "Petr Dvorak" }, users.Select(u => u.FirstNameAndLastName));
			Assert.Equal(0xA1B2C3D4E5UL, users[0].Uid);
			// The bad card leaves Uid at 0 and raises exactly one CellImportError.
			Assert.Equal(0UL, users[1].Uid);
			// Row 1 is the second data row counted from zero without the header; column 2 is the
			// Card column.
			Assert.Equal(1, errors.Single().Row);
			Assert.Equal(2, errors.Single().Col);
		}
	}
}
