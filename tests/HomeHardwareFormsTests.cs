using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalvoNix.Forms;
using JalvoNix.Forms.HardwareControls;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Datatabase;
using RALLARIO.Winform.Translations;
using Xunit;
using Module = JalvoNix.Home.BaseClasses.Module;

namespace JalvoNix.Tests
{
	/// <summary>
	/// The Home hardware dialogs (JalvoNix.Forms) on a new database made with the SQL Server Compact stand-in:
	/// lines and modules through EditHardwareDlg, cameras and rules through EditCamerasDlg,
	/// driven as a user would while the dialog is shown.
	/// </summary>
	public class HomeHardwareFormsTests
	{
		private int _warnings;

		private static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Click(object owner, string button)
		{
			Get<Button>(owner, button).PerformClick();
		}

		/// <summary>
		/// Runs the steps on the dialog once it is shown, and meanwhile closes (and counts) each
		/// warning it shows.
		/// </summary>
		private void Drive<T>(Action<T> steps) where T : Form
		{
			Timer closer = new Timer { Interval = 50 };
			closer.Tick += (s, e) =>
			{
				Form warning = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == DiaText.WARNING);
				if (warning == null)
					return;
				_warnings++;
				warning.Close();
			};
			Timer driver = new Timer { Interval = 100 };
			driver.Tick += (s, e) =>
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (dialog == null)
					return;
				driver.Stop();
				steps(dialog);
				closer.Stop();
			};
			closer.Start();
			driver.Start();
		}

		private static void AddNetworkLine(EditHardwareDlg dlg, string address)
		{
			Click(dlg, "buttonAddNetworkLine");
			Get<TextBox>(Get<NetworkLinePropertiesControl>(dlg, "networkLinePropertiesControl1"), "textBoxIPAddress").Text = address;
		}

		private static void AddModule(EditHardwareDlg dlg, string name, int address)
		{
			Click(dlg, "buttonAddModule");
			ModulePropertiesControl properties = Get<ModulePropertiesControl>(dlg, "modulePropertiesControl1");
			Get<TextBox>(properties, "textBoxName").Text = name;
			Get<NumericUpDown>(properties, "numericUpDownAddress").Value = address;
		}

		[Fact]
		public void EditHardware_SavesANetworkLineWithAModule()
		{
			SQLServerCEDatabase db = HomeDataTests.NewDatabase();
			Drive<EditHardwareDlg>(dlg =>
			{
				AddNetworkLine(dlg, "127.0.0.1");
				AddModule(dlg, "Entrance", 5);
				Get<CheckBox>(Get<ModuleAPBControl>(dlg, "moduleAPBControl1"), "checkBox1").Checked = true;
				Click(dlg, "okBtn");
			});

			Assert.True(EditHardwareDlg.Edit(db, null));

			Line line = db.GetLines().Single();
			Assert.Equal(Line.LineTypes.Network, line.Type);
			Assert.Equal("127.0.0.1", line.Param0);
			Assert.Equal("10001", line.Param1);
			Module module = db.GetModules().Single();
			Assert.Equal("Entrance", module.Name);
			Assert.Equal(5, module.HWAddress);
			Assert.Equal(line.Id, module.IdLine);
			Assert.Equal(1, module.APBSetting);
			Assert.Contains(db.GetEventDescriptions(module), d => d.EventType == EventDescription.EventTypes.DoorOpened && d.SaveEnabled);
			Assert.Equal(0, _warnings);
		}

		/// <summary>
		/// A line address the communication cannot parse, a bus address used twice on a line and
		/// deleting a line that has modules are each refused with a warning, and the dialog stays
		/// open until they are put right.
		/// </summary>
		[Fact]
		public void EditHardware_RefusesWhatTheCommunicationCannotUse()
		{
			SQLServerCEDatabase db = HomeDataTests.NewDatabase();
			int afterAddress = 0, afterDuplicate = 0, afterDelete = 0;
			Drive<EditHardwareDlg>(dlg =>
			{
				AddNetworkLine(dlg, "not an address");
				Click(dlg, "buttonAddModule");
				afterAddress = _warnings;
				Get<TextBox>(Get<NetworkLinePropertiesControl>(dlg, "networkLinePropertiesControl1"), "textBoxIPAddress").Text = "127.0.0.1";
				AddModule(dlg, "Entrance", 5);
				AddModule(dlg, "Exit", 5);
				Click(dlg, "okBtn");
				afterDuplicate = _warnings;
				Get<NumericUpDown>(Get<ModulePropertiesControl>(dlg, "modulePropertiesControl1"), "numericUpDownAddress").Value = 6;
				TreeView tree = Get<TreeView>(dlg, "treeView1");
				tree.SelectedNode = tree.Nodes[0];
				Click(dlg, "buttonDelete");
				afterDelete = _warnings;
				Click(dlg, "okBtn");
			});

			Assert.True(EditHardwareDlg.Edit(db, null));

			Assert.Equal(new[] { 1, 2, 3 }, new[] { afterAddress, afterDuplicate, afterDelete });
			Assert.Equal("127.0.0.1", db.GetLines().Single().Param0);
			Assert.Equal(new[] { 5, 6 }, db.GetModules().Select(m => m.HWAddress).ToArray());
		}

		[Fact]
		public void EditCameras_SavesACameraWithARule()
		{
			SQLServerCEDatabase db = HomeDataTests.NewDatabase();
			Module module = new Module();
			module.Name = "Entrance";
			module.HWAddress = 5;
			db.Save(module);
			Drive<EditCamerasDlg>(dlg =>
			{
				Click(dlg, "buttonAddCamera");
				Get<TextBox>(Get<CameraPropertiesControl>(dlg, "cameraPropertiesControl1"), "textBoxImageLink").Text = "http://127.0.0.1:8000/snapshot.jpg";
				Click(dlg, "buttonAddRule");
				Get<ComboBox>(dlg, "comboBoxEvent").SelectedItem = EventDescription.EventTypes.DoorOpened;
				Get<NumericUpDown>(dlg, "numericUpDownDelay").Value = 2;
				Click(dlg, "okBtn");
			});

			Assert.True(EditCamerasDlg.Edit(db));

			Camera camera = db.GetCameras().Single();
			Assert.Equal("http://127.0.0.1:8000/snapshot.jpg", camera.ImageLink);
			CameraRule rule = db.GetRules(camera).Single();
			Assert.Equal(module.Id, rule.IdModule);
			Assert.Equal(EventDescription.EventTypes.DoorOpened, rule.EventType);
			Assert.Equal(2, rule.Delay);
			Assert.Equal(0, _warnings);
		}

		/// <summary>
		/// A camera without an absolute snapshot link and a rule without a module are refused; a
		/// dialog then cancelled saves nothing.
		/// </summary>
		[Fact]
		public void EditCameras_RefusesACameraWithoutLinkAndARuleWithoutModule()
		{
			SQLServerCEDatabase db = HomeDataTests.NewDatabase();
			int afterLink = 0;
			Drive<EditCamerasDlg>(dlg =>
			{
				Click(dlg, "buttonAddCamera");
				Click(dlg, "okBtn");
				afterLink = _warnings;
				Get<TextBox>(Get<CameraPropertiesControl>(dlg, "cameraPropertiesControl1"), "textBoxImageLink").Text = "http://127.0.0.1:8000/snapshot.jpg";
				Click(dlg, "buttonAddRule");
				Click(dlg, "okBtn");
				Click(dlg, "cancelBtn");
			});

			Assert.False(EditCamerasDlg.Edit(db));

			Assert.Equal(new[] { 1, 2 }, new[] { afterLink, _warnings });
			Assert.Empty(db.GetCameras());
		}
	}
}
