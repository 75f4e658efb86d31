/*
 * Manages the main form's database life cycle and saves its settings when it closes. openDatabase
 * tears down the communication object, camera server and database in that order, unhooking their
 * event handlers and nulling each field even if its Close throws. It then builds a SQL Server or
 * SQL Server Compact database for the chosen type, opens it, checks the user password and schema
 * version, seeds default areas, refreshes the views and adds a toolbar button for each module with
 * a Button number. MainWindow_FormClosing does the same teardown, then writes layout, list column,
 * card reader and connection settings into one configuration section. CreateListViewItem and
 * UpdateListViewItem fill list rows from a Person and pick the row's status icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Media;
using System.Timers;
using System.Windows.Forms;

using JalvoNix.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;

using RALLARIO.Datatabase;
using TF.SystemInfo;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Home
{
	public partial class MainWindow : Form, ITranslatable
	{
		#region Event handlers
		/// <summary>
		/// Each resource is closed in its own try block, so a failure closing one still lets the
		/// others close and the settings below still get saved.
		/// </summary>
		private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Errors from closing the card reader are swallowed with no message, unlike the blocks
			// below.
			try
			{
				_microreader.Close();
				_microreader.OnCard -= _microreader_OnCard;
			}
			catch
			{
			}
			try
			{
				if (_communication != null)
				{
					_communication.Close();

					_communication.StatusChanged -= _communication_StatusChanged;
					_communication.EventRead -= _communication_EventRead;
					_communication.LicenceRead -= _communication_LicenceRead;
					_communication.ModuleStatusChanged -= _communication_ModuleStatusChanged;
					_communication.CommunicationRestartRequest -= _communication_CommunicationRestartRequest;
					_communication.DatabaseConnectionLost -= _communication_DatabaseConnectionLost;
					_communication.CommunicationFailed -= _communication_UploadDataFailed;
					_communication.HiTDeviceConnected -= _communication_HiTDeviceConnected;
					_communication.LinesCreated -= _communication_LinesCreated;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Runs even when Close or an unsubscribe threw, so the field never keeps a
				// half-closed communication object.
				_communication = null;
			}
			try
			{
				if (_cameraServer != null)
				{
					_cameraServer.CameraEvent -= _cameraServer_CameraEvent;
					_cameraServer.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				_cameraServer = null;
			}
			try
			{
				// The database is closed last, after the communication object and camera server
				// have been shut down.
				if (_database != null) _database.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				_database = null;
			}

			cyPresenceControl1.SaveCfg();

			// conf gathers every setting as string pairs; AppendConfiguration returns the
			// collection, so each result is assigned back to conf.
			NameValueCollection conf = new NameValueCollection();
			conf = ConfigurationXml.AppendConfiguration(conf, this);
			conf = ConfigurationXml.AppendConfiguration(conf, splitContainer4);
			conf = ConfigurationXml.AppendConfiguration(conf, splitContainer2);
			conf = ConfigurationXml.AppendConfiguration(conf, splitContainer3);
			// The menu item's Tag is cast straight to bool, so it must hold a boxed bool when the
			// form closes.
			conf.Add("ModulesVisible", ((bool)hideModulesToolStripMenuItem.Tag).ToString(CultureInfo.InvariantCulture));

			ListView lv;
			SortedList<int, ColumnHeader> defaultPos;
			List<ColumnHeader> defaultHeaders;
			//mentes Person listaban
			lv = listView1;
			// Keys are display positions: each shown column uses its DisplayIndex, and each
			// default header no longer shown is added at key Count. With three shown columns
			// (indexes 0, 1, 2) and two hidden defaults, the hidden ones get keys 3 and 4.
			// SortedList.Add throws on a duplicate key, so this depends on the shown columns
			// having distinct DisplayIndex values.
			defaultPos = new SortedList<int, ColumnHeader>();
			defaultHeaders = _personHeaders;
			foreach (ColumnHeader ch in lv.Columns) defaultPos.Add(ch.DisplayIndex, ch);
			foreach (ColumnHeader ch in defaultHeaders) if (!lv.Columns.Contains(ch)) defaultPos.Add(defaultPos.Count, ch);
			// Writes Width, DisplayIndex and Visible for each column in key order, under keys of
			// the form "<list name>_<column name>_<setting>".
			for (int i = 0; i < defaultPos.Count; i++)
			{
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Width", defaultPos[defaultPos.Keys[i]].Width.ToString(CultureInfo.InvariantCulture));
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_DisplayIndex", defaultPos.Keys[i].ToString(CultureInfo.InvariantCulture));
				if (lv.Columns.Contains(defaultPos[defaultPos.Keys[i]]))
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", true.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", false.ToString(CultureInfo.InvariantCulture));
				}
			}
			// The sort column is saved only when the list uses an AreaPersonlListComparer; with
			// any other sorter no sort key is written.
			if (lv.ListViewItemSorter is AreaPersonlListComparer)
			{
				conf.Add(lv.Name + "_SortedItemIndex", (lv.ListViewItemSorter as AreaPersonlListComparer).Column.ToString(CultureInfo.InvariantCulture));
			}
			//mentes Area listaban
			defaultPos.Clear();
			lv = listView2;
			defaultHeaders = _areaHeaders;
			foreach (ColumnHeader ch in lv.Columns) defaultPos.Add(ch.DisplayIndex, ch);
			foreach (ColumnHeader ch in defaultHeaders) if (!lv.Columns.Contains(ch)) defaultPos.Add(defaultPos.Count, ch);
			for (int i = 0; i < defaultPos.Count; i++)
			{
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Width", defaultPos[defaultPos.Keys[i]].Width.ToString(CultureInfo.InvariantCulture));
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_DisplayIndex", defaultPos.Keys[i].ToString(CultureInfo.InvariantCulture));
				if (lv.Columns.Contains(defaultPos[defaultPos.Keys[i]]))
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", true.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", false.ToString(CultureInfo.InvariantCulture));
				}
			}
			if (lv.ListViewItemSorter is AreaPersonlListComparer)
			{
				conf.Add(lv.Name + "_SortedItemIndex", (lv.ListViewItemSorter as AreaPersonlListComparer).Column.ToString(CultureInfo.InvariantCulture));
			}
			//mentes jelenlét nézet listaban
			defaultPos.Clear();
			lv = listView4;
			defaultHeaders = _presenceHeaders;
			foreach (ColumnHeader ch in lv.Columns) defaultPos.Add(ch.DisplayIndex, ch);
			foreach (ColumnHeader ch in defaultHeaders) if (!lv.Columns.Contains(ch)) defaultPos.Add(defaultPos.Count, ch);
			for (int i = 0; i < defaultPos.Count; i++)
			{
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Width", defaultPos[defaultPos.Keys[i]].Width.ToString(CultureInfo.InvariantCulture));
				conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_DisplayIndex", defaultPos.Keys[i].ToString(CultureInfo.InvariantCulture));
				if (lv.Columns.Contains(defaultPos[defaultPos.Keys[i]]))
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", true.ToString(CultureInfo.InvariantCulture));
				}
				else
				{
					conf.Add(lv.Name + "_" + defaultPos[defaultPos.Keys[i]].Name + "_Visible", false.ToString(CultureInfo.InvariantCulture));
				}
			}
			if (lv.ListViewItemSorter is AreaPersonlListComparer)
			{
				conf.Add(lv.Name + "_SortedItemIndex", (lv.ListViewItemSorter as AreaPersonlListComparer).Column.ToString(CultureInfo.InvariantCulture));
			}
			//mentes jelenlét nézet esemény listaban
			foreach (DataGridViewColumn dgvc in dataGridView3.Columns)
			{
				conf.Add(dataGridView3.Name + "_" + dgvc.Name + "_Width", dgvc.Width.ToString(CultureInfo.InvariantCulture));
				conf.Add(dataGridView3.Name + "_" + dgvc.Name + "_DisplayIndex", dgvc.DisplayIndex.ToString(CultureInfo.InvariantCulture));
			}
			//kártyaolvasó
			conf.Add("MicroreaderEnabled", _microreader.Enabled.ToString(CultureInfo.InvariantCulture));
			conf.Add("Microreader_ServerIPAddress", _microreader.ServerAddress);
			conf.Add("Microreader_ServerIPPort", _microreader.ServerPort.ToString(CultureInfo.InvariantCulture));
			conf.Add("Microreader_CardIDLength", _microreader.CardLength.ToString(CultureInfo.InvariantCulture));
			conf.Add("ActiveLanguage", TranslationManager.Manager.ActiveLanguage.Code);
			conf.Add("DefaultPageSize", _defaultPageSize.ToString(CultureInfo.InvariantCulture));
			conf.Add("DefaultDaysCount", _defaultDaysCount.ToString(CultureInfo.InvariantCulture));
			// These values call ToString() with no culture argument, so their text follows the
			// current culture rather than the invariant culture used above.
			conf.Add("LastUpdateDate", _lastUpdateCheck.ToString());
			conf.Add("AutoUpdateInterval", _autoUpdateInterval.ToString());
			// Connection details are saved only when _reopenDatabase is set; otherwise
			// AutoStartCommunication is always written as false.
			conf.Add("LastDatabaseOpen", _reopenDatabase.ToString(CultureInfo.InvariantCulture));
			if (_reopenDatabase)
			{
				conf.Add("LastDatabaseType", _lastDatabaseType.ToString());
				conf.Add("LastConnectionString", _lastConnectionString);
				conf.Add("AutoStartCommunication", _autoStartCommunication.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				conf.Add("AutoStartCommunication", false.ToString(CultureInfo.InvariantCulture));
			}
			conf.Add("LastImagesDir", EventImageControl.LastImageDir);
			conf.Add("LastBackupPath", _lastBackupPath);
			conf.Add("DatabaseMaintenanceTimeout", _databaseMaintenanceCommandTimeout.ToString());
			conf.Add("KeepCommunicationLogFiles", _keepCommunicationLogFiles.ToString());
			conf.Add("KeepCameraLogFiles", _keepCameraLogFiles.ToString());
			conf.Add("AutoRestart_MinUserIdle", _minUserIdle.ToString());
			conf.Add("AutoRestart_LaunchDelay", _programRestartDelay.ToString());
			ConfigurationXml.SetValue(conf, "_lastFootprintExportFolder", _lastFootprintExportFolder);
			// Saves the whole collection as one section named after the form.
			ConfigurationXml.SetSection(this, this.Name, conf);
		}

		/// <summary>
		/// Resets, for each module, the two schedule references that match no existing schedule's
		/// Order. For example, a module with SuppressPINDemand_ScheduleIndex 4 and schedules
		/// ordered 1, 2 and 3 gets 0; a value of 0 is left as it is. A module is saved only when
		/// its Changed flag is set afterwards. _database must be open.
		/// </summary>
		private void CheckSuppressSchedules()
		{
			List<Module> modules = _database.GetModules();
			List<Schedule> schedules = _database.GetSchedules();
			foreach (Module m in modules)
			{
				bool suppressPinRequested = false;
				bool permanentDoorLockRequested = false;
				foreach (Schedule s in schedules)
				{
					if (s.Order == m.SuppressPINDemand_ScheduleIndex) suppressPinRequested = true;
					if (s.Order == m.PermanentDoorLockRelease_ScheduleIndex) permanentDoorLockRequested = true;
				}
				if (!suppressPinRequested && (m.SuppressPINDemand_ScheduleIndex > 0)) m.SuppressPINDemand_ScheduleIndex = 0;
				if (!permanentDoorLockRequested && (m.PermanentDoorLockRelease_ScheduleIndex > 0)) m.PermanentDoorLockRelease_ScheduleIndex = 0;
				if (m.Changed) _database.Save(m);
			}
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Replaces the current connection with a new one. Every failure path ends with _database
		/// null and the status bar showing the not-connected state, so callers can test _database
		/// to see whether it worked.
		/// </summary>
		private void openDatabase(DatabaseType databaseType, string connectionString )
		{
			// The upload-failure panel and its module list belong to the old connection, so they
			// are cleared before it is closed.
			panelUploadDataFailedContainer.Visible = false;
			_dataUploadFailedModules.Clear();
			try
			{
				if (_communication != null)
				{
					_communication.Close();

					_communication.StatusChanged -= _communication_StatusChanged;
					_communication.EventRead -= _communication_EventRead;
					_communication.LicenceRead -= _communication_LicenceRead;
					_communication.ModuleStatusChanged -= _communication_ModuleStatusChanged;
					_communication.CommunicationRestartRequest -= _communication_CommunicationRestartRequest;
					_communication.DatabaseConnectionLost -= _communication_DatabaseConnectionLost;
					_communication.CommunicationFailed -= _communication_UploadDataFailed;
					_communication.HiTDeviceConnected -= _communication_HiTDeviceConnected;
					_communication.LinesCreated -= _communication_LinesCreated;
				}

				dataGridView3.Rows.Clear();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// The finally block always puts the toolbar back into its closed state, even when
				// the communication object failed to close.
				_communication = null;
				
				//Törli a küszöbök szerinti gombokat, visszaállítja a bezárt állapotot.
				toolStripDropDownButton1.DropDownItems.Clear();
				toolStripDropDownButton1.Image = imageList4.Images[0];
				toolStripButton4.Enabled = false;
				toolStripButton3.Enabled = false;
				toolStripButton2.Enabled = true;

				// Removes the module buttons added by a previous open (those whose Tag is a
				// Module). i-- is needed because RemoveAt shifts the later items down; without it
				// the item after each removed button would be skipped.
				for (int i = 0; i < toolStrip1.Items.Count; i++)
				{
					if (toolStrip1.Items[i].Tag is Module)
					{
						toolStrip1.Items.RemoveAt(i);
						i--;
					}
				}
			}

			try
			{
				if (_cameraServer != null)
				{
					_cameraServer.CameraEvent -= _cameraServer_CameraEvent;
					_cameraServer.Close();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				_cameraServer = null;
			}
			try
			{
				if (_database != null) _database.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				_database = null;
			}
			// Search results refer to the old database's objects, so they are dropped.
			_foundItems.Clear();

			panel21.Visible = false;
			try
			{
				// Only these two types create a database; any other value leaves _database null.
				if ( databaseType == DatabaseType.eSQLServer )
				{
					_database = new SQLServerDatabase(connectionString);
				}
				else if ( databaseType == DatabaseType.eSQLCE )
				{
					// The Compact runtime version is checked before the database object is built;
					// the warning text depends on whether the process runs on x64.
					Version moduleStatus = SQLCEInfo.GetSQLCE35Version();
					SystemInfo.ProcessorArchitecture arch = SystemInfo.Architecture;
					string strMsg = rsSqlServerCompact35NotInstalled;
					if ( arch == SystemInfo.ProcessorArchitecture.x64 )
					{
						strMsg = rsSqlServerCompact35x64NotInstalled;
					}
					// A null version and a version below MinSQLCEVersion get the same warning and
					// both leave _database null.
					if ( moduleStatus == null )
					{
						_database = null;
						MessageBox.Show( strMsg, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						// Leaving _database null lets the code below set the not-connected state.
					}
					else if ( moduleStatus < SQLCEInfo.MinSQLCEVersion )
					{
						_database = null;
						MessageBox.Show( strMsg, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
					else
					{
						_database = new SQLServerCEDatabase(connectionString);
					}
				}
				else
				{
					_database = null;
				}

				// The type and connection string are recorded even when the Compact check left
				// _database null, but not when a constructor threw.
				_lastDatabaseType = databaseType;
				_lastConnectionString = connectionString;
			}
			catch (Exception ex)
			{
				// A failed constructor shows the error and sets the not-connected status here; the
				// block below then sees a null _database.
				_database = null;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				toolStripStatusLabel1.Text = rsNotConnected;
				toolStripStatusLabel4.Text = string.Empty;
				toolStripStatusLabel1.Image = imageList3.Images[0];
			}

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				if (_database != null)
				{
					Cursor.Current = Cursors.WaitCursor;
					_database.Open();

					// A user password is read only from schema version 3 onward; older databases
					// get an empty password, so no prompt is shown.
					if (_database.Version >= 3)
					{
						_userPassword = _database.GetUserPassword();
					}
					else
					{
						_userPassword = string.Empty;
					}
					// When a password exists and EnterPassword returns false, the database is
					// closed and nulled, and the code below takes the not-connected branch.
					if ((_userPassword.Length > 0) && !EnterPasswordDlg.EnterPassword(rsEnterUserPassword, _userPassword))
					{
						_database.Close();
						_database = null;
					}

					if (_database != null)
					{
						// panel15 shows when Version is less than the number of script file names.
						// With 5 names, Version 4 shows it and Version 5 hides it.
						if (_database.Version >= ScriptInfo.ScriptFileNames.Length)
						{
							panel15.Visible = false;
						}
						else
						{
							panel15.Visible = true;
						}
					}
				}

				if (_database != null)
				{
 					Cursor.Current = Cursors.WaitCursor;
					toolStripStatusLabel1.Text = _database.GetDatabaseInfo();
					toolStripStatusLabel4.Text = string.Format(rsDatabaseVersion, _database.Version.ToString());
					// Status icon: index 2 for a Compact database, 1 for SQL Server, 0 for not
					// connected.
					if (_database is SQLServerCEDatabase)
					{
						toolStripStatusLabel1.Image = imageList3.Images[2];
					}
					else
					{
						toolStripStatusLabel1.Image = imageList3.Images[1];
					}
					// Stale schedule references are cleared before any view reads the modules.
					CheckSuppressSchedules();

					// An empty database is seeded with two areas. The first has IsAbsence set; the
					// second is built with neig.Id, which is read after neig has been saved.
					if (_database.GetAreas().Count == 0)
					{
						Area neig = new Area(0, 0, 0, DiaText.rsNeigbourhood, 0, 0);
						neig.IsAbsence = true;
						_database.Save(neig);
						Area build = new Area(0,neig.Id,0,DiaText.rsBuilding,0,0);
						build.IsAbsence = false;
						_database.Save(build);
					}

					RefreshAreaTree();
					RefreshPersonListView();
					RefreshAreaListView();
					RefreshPresenceListView();

					treeView1.ExpandAll();
					// Selects the first root node when the tree has any; otherwise clears label1.
					if (treeView1.Nodes.Count > 0)
					{
						treeView1.SelectedNode = treeView1.Nodes[0];
					}
					else
					{
						label1.Text = string.Empty;
					}

					HighlightAssignedAreas(treeView1.Nodes, null, null);
					toolStripButton2.Enabled = true;
					toolStripButton3.Enabled = false;
					List<Module> modules = _database.GetModules();

					cyPresenceControl1.Database = _database;

					// After sorting with ModuleButtonComparer, each module whose Button is above 0
					// gets a toolbar button and has Button renumbered 1, 2, 3… in that order. For
					// example, Button values 2, 5 and 9 become 1, 2 and 3, and each module whose
					// Changed flag is then set is saved.
					modules.Sort(new ModuleButtonComparer());
					int i = 0;
					for (int j = 0; j < modules.Count; j++)
					{
						if (modules[j].Button > 0)
						{
							i++;
							ToolStripButton btn = new ToolStripButton();
							btn.AutoToolTip = false;
							btn.ToolTipText = modules[j].Name;
							btn.AutoSize = false;
							btn.Width = 60;
							string strButtonCaption = modules[j].Name;
							// Shortens the caption one character at a time until its measured
							// width in toolStripButton1's font fits the button's content
							// rectangle, whose width comes from the fixed 60 pixel button.
							Font f = new Font(toolStripButton1.Font.Name, toolStripButton1.Font.Size);
							Graphics gs = Graphics.FromHwnd(this.Handle);
							float realSize = gs.MeasureString(strButtonCaption, f).Width;
							while (realSize > btn.ContentRectangle.Width)
							{
								strButtonCaption = strButtonCaption.Substring(0, strButtonCaption.Length - 1);
								realSize = gs.MeasureString(strButtonCaption, f).Width;
							}
							btn.Text = strButtonCaption;
							btn.ImageAlign = ContentAlignment.TopCenter;
							btn.Height = toolStripButton1.Height;
							btn.ImageScaling = ToolStripItemImageScaling.None;
							btn.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
							btn.TextImageRelation = TextImageRelation.ImageAboveText;
							btn.Image = imageList5.Images[24];
							btn.Tag = modules[j];
							// Each button starts disabled; it holds its Module in Tag, which the
							// closing code and the removal loop above use to find it, and a click
							// calls OpenDoor.
							btn.Enabled = false;
							btn.Click += new EventHandler(OpenDoor);
							toolStrip1.Items.Add(btn);
							modules[j].Button = i;
							if (modules[j].Changed) _database.Save(modules[j]);
						}
					}
				}
				else
				{
					// Not connected: the views are refreshed with no database so they empty, and
					// the buttons that need a connection are disabled.
					RefreshAreaTree();
					RefreshPersonListView();
					RefreshAreaListView();
					RefreshPresenceListView();
					HighlightAssignedAreas(treeView1.Nodes, null, null);
					toolStripStatusLabel1.Text = rsNotConnected;
					toolStripStatusLabel4.Text = string.Empty;
					toolStripStatusLabel1.Image = imageList3.Images[0];
					toolStripButton2.Enabled = false;
					toolStripButton3.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				// Any exception while opening, checking, seeding or refreshing drops the
				// connection and shows the not-connected state before the message appears.
				_database = null;
				RefreshAreaTree();
				RefreshPersonListView();
				RefreshAreaListView();
				RefreshPresenceListView();
				HighlightAssignedAreas(treeView1.Nodes, null, null);
				toolStripStatusLabel1.Text = rsNotConnected;
				toolStripStatusLabel4.Text = string.Empty;
				toolStripStatusLabel1.Image = imageList3.Images[0];
				toolStripButton2.Enabled = false;
				toolStripButton3.Enabled = false;

				toolStripStatusLabel1.Text = rsNotConnected;
				toolStripStatusLabel1.Image = imageList3.Images[0];
				toolStripStatusLabel4.Text = string.Empty;
				MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Runs on success and on failure: restores the cursor, resets the toolbar buttons,
				// hides the panels and resets the presence control.
				Cursor.Current = Cursors.Default;
				EnableToolBarButtons();
				panel13.Visible = false;
				panel25.Visible = false;
				panel29.Visible = false;
				panel31.Visible = false;
				cyPresenceControl1.Open(null, false);
			}

			//JalvoNix: DatabaseVariables
			if (_database != null)
			{
				try
				{
					// A value that is missing or not a boolean gives false: TryParse leaves false
					// when parsing fails, and any exception also sets false.
					DatabaseVariable dbVariable = _database.GetDatabaseVariable("DisplayAreaNamesInPresenceControl");
					bool dpAreaPC = false;
					bool.TryParse(dbVariable.Value, out dpAreaPC);
					_displayAreaNamesInPresenceControl = dpAreaPC;
				}
				catch
				{
					_displayAreaNamesInPresenceControl = false;
				}
			}
			else
			{
				_displayAreaNamesInPresenceControl = false;
			}
		}

		/// <summary>
		/// Opens a database only when the dialog returns OK; cancelling keeps the current
		/// connection.
		/// </summary>
		private void openDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenDatabaseDlg dlg = new OpenDatabaseDlg();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				openDatabase(dlg.DbType, dlg.ConnectionString);
			}
		}
		#endregion
		
		#region Listview update methods
		/// <summary>
		/// Builds a row whose own text, subitem 0, is empty; each column with a known name then
		/// adds one subitem in column order, and a column whose name matches none adds nothing. The
		/// ref lists are passed through to UpdateAreaListViewImageIndex for rows that are not in
		/// the person or presence lists.
		/// </summary>
		private ListViewItem CreateListViewItem(Person person, ListView lv, ref List<Module> entryModules, ref List<int> entryAreaIdPersonList)
		{
			ListViewItem listViewItem = new ListViewItem(string.Empty);
			listViewItem.Tag = person;
			foreach (ColumnHeader header in lv.Columns)
			{
				if (header.Name == "Name1")
				{
					listViewItem.SubItems.Add(person.Name1);
				}
				if (header.Name == "Name2")
				{
					listViewItem.SubItems.Add(person.Name2);
				}
				if (header.Name == "Title1")
				{
					listViewItem.SubItems.Add(person.Title1);
				}
				if (header.Name == "Title2")
				{
					listViewItem.SubItems.Add(person.Title2);
				}
				if (header.Name == "Family")
				{
					listViewItem.SubItems.Add(person.Family);
				}
				if (header.Name == "Note")
				{
					listViewItem.SubItems.Add(person.Note);
				}
				if (header.Name == "Building")
				{
					listViewItem.SubItems.Add(person.Building);
				}
				if (header.Name == "Entrance")
				{
					listViewItem.SubItems.Add(person.Entrance);
				}
				if (header.Name == "Flat")
				{
					listViewItem.SubItems.Add(person.Flat);
				}
				if (header.Name == "Phone")
				{
					listViewItem.SubItems.Add(person.Phone);
				}
				if (header.Name == "EMail")
				{
					listViewItem.SubItems.Add(person.Email);
				}
				if (header.Name == "Expiration")
				{
					// DateTime.MinValue marks a person with no expiration date and shows as "-".
					if (person.Expiration == DateTime.MinValue)
					{
						listViewItem.SubItems.Add("-");
					}
					else
					{
						listViewItem.SubItems.Add(person.Expiration.ToShortDateString());
					}
				}
				if (header.Name == "PhotosCount")
				{
					listViewItem.SubItems.Add(person.PhotosCount.ToString());
				}
			}
			// Person and presence lists choose the icon in this order: blocked 1, no cards 5, no
			// expiration 0, expiration after today 6, otherwise 7. An expiration equal to today's
			// date gives 7, because the test is strictly greater. Any other list gets its icon
			// from UpdateAreaListViewImageIndex.
			if ((lv == listView1) || (lv == listView4))
			{
				if (person.AccessBlocked)
				{
					listViewItem.ImageIndex = 1;
					listViewItem.ToolTipText = rsAccessBlocked;
				}
				else
				{
					// Calls the database for each row, so _database must be open here.
					if (_database.GetCardsCount(person) > 0)
					{
						if (person.Expiration != DateTime.MinValue)
						{
							if (person.Expiration.Date > DateTime.Now.Date)
							{
								listViewItem.ImageIndex = 6;
								listViewItem.ToolTipText = string.Format(rsExpirationSetTo, person.Expiration.Date.ToShortDateString());
							}
							else
							{
								listViewItem.ImageIndex = 7;
								listViewItem.ToolTipText = string.Format(rsExpiredAt, person.Expiration.Date.ToShortDateString());
							}
						}
						else
						{
							listViewItem.ImageIndex = 0;
							listViewItem.ToolTipText = rsReady;
						}
					}
					else
					{
						listViewItem.ImageIndex = 5;
						listViewItem.ToolTipText = rsNoCardsAssigned;
					}
				}
			}
			else
			{
				UpdateAreaListViewImageIndex(listViewItem, ref entryModules, ref entryAreaIdPersonList);
			}
			return listViewItem;
		}

		/// <summary>
		/// Refreshes an existing row in place: the text for column i goes into SubItems[i], so the
		/// row must already have at least as many subitems as the highest column index it writes,
		/// and its Tag must hold a Person.
		/// </summary>
		private void UpdateListViewItem(ListViewItem item, ListView lv, ref List<Module> entryModules, ref List<int> entryAreaIdPersonList)
		{
			Person person = item.Tag as Person;
			int i;
			for (i = 0; i < lv.Columns.Count; i++)
			{
				ColumnHeader header = lv.Columns[i];

				if (header.Name == "Name1")
				{
					item.SubItems[i].Text = person.Name1;
				}
				if (header.Name == "Name2")
				{
					item.SubItems[i].Text = person.Name2;
				}
				if (header.Name == "Title1")
				{
					item.SubItems[i].Text = person.Title1;
				}
				if (header.Name == "Title2")
				{
					item.SubItems[i].Text = person.Title2;
				}
				if (header.Name == "Family")
				{
					item.SubItems[i].Text = person.Family;
				}
				if (header.Name == "Note")
				{
					item.SubItems[i].Text = person.Note;
				}
				if (header.Name == "Building")
				{
					item.SubItems[i].Text = person.Building;
				}
				if (header.Name == "Entrance")
				{
					item.SubItems[i].Text = person.Entrance;
				}
				if (header.Name == "Flat")
				{
					item.SubItems[i].Text = person.Flat;
				}
				if (header.Name == "Phone")
				{
					item.SubItems[i].Text = person.Phone;
				}
				if (header.Name == "EMail")
				{
					item.SubItems[i].Text = person.Email;
				}
				if (header.Name == "Expiration")
				{
					if (person.Expiration == DateTime.MinValue)
					{
						item.SubItems[i].Text = "-";
					}
					else
					{
						item.SubItems[i].Text = person.Expiration.ToShortDateString();
					}
				}
				if (header.Name == "PhotosCount")
				{
					item.SubItems[i].Text = person.PhotosCount.ToString();
				}
			}
			// Uses the same icon rules as CreateListViewItem, so a refreshed row gets the same
			// icon and tooltip as a newly built one.
			if ((lv == listView1) || (lv == listView4))
			{
				if (person.AccessBlocked)
				{
					item.ImageIndex = 1;
					item.ToolTipText = rsAccessBlocked;
				}
				else
				{
					if (_database.GetCardsCount(person) > 0)
					{
						if (person.Expiration != DateTime.MinValue)
						{
							if (person.Expiration.Date > DateTime.Now.Date)
							{
								item.ImageIndex = 6;
								item.ToolTipText = string.Format(rsExpirationSetTo, person.Expiration.Date.ToShortDateString());
							}
							else
							{
								item.ImageIndex = 7;
								item.ToolTipText = string.Format(rsExpiredAt, person.Expiration.Date.ToShortDateString());
							}
						}
						else
						{
							item.ImageIndex = 0;
							item.ToolTipText = rsReady;
						}
					}
					else
					{
						item.ImageIndex = 5;
						item.ToolTipText = rsNoCardsAssigned;
					}
				}
			}
			else
			{
				UpdateAreaListViewImageIndex(item, ref entryModules, ref entryAreaIdPersonList);
			}
		}
		#endregion
	}
}
