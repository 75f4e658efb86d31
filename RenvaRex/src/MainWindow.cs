/*
 * Main form of the program: the constructor builds three docked panels, puts each page of
 * HiTApplicationControls on the page panel with its button on the top panel, and wires the events
 * of the controller, its application and the communication to refreshes of the title and the line
 * status. Those events can arrive on other threads, so every handler goes through UI. Settings are
 * loaded in the constructor and saved on close. OnShown queues OpenLastFile, and OnFormClosing
 * asks about unsaved data before it stops the communication and the pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Controls;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;

namespace RenvaRex
{
	/// <summary>
	/// Host of the HiT pages: their top buttons above, the page below, one status control per
	/// communication line at the bottom. HiTApplicationControls does the work.
	/// </summary>
	public class MainWindow : Form
	{
		[Translatable] private static string rsSaveChanges = "The data were changed. Do you want to save them?";
		/// <summary>
		/// {0} is the archive file name and {1} is the exception message.
		/// </summary>
		[Translatable] private static string rsEventsArchiveError = "The event could not be written to the archive \"{0}\": {1}";

		/// <summary>
		/// LoadConfiguration reads each LastOpenedFile value as a time in this 23-character format,
		/// then one separator character, then the path starting at index 24.
		/// </summary>
		private const string LastOpenedFileFormat = "yyyy.MM.dd HH:mm:ss,fff";

		private readonly FlowLayoutPanel panelTopButtons = new FlowLayoutPanel();
		private readonly Panel panelPages = new Panel();
		private readonly FlowLayoutPanel panelLineStatus = new FlowLayoutPanel();
		private readonly HiTApplicationControls _applicationControls;
		/// <summary>
		/// Null until the first archive error, so that first error is always shown.
		/// </summary>
		private string _lastArchiveErrorFileName;

		public MainWindow()
		{
			Name = "MainWindow";
			// The first language of LanguageDefinitions.xml is the active one, as in the Home program.
			if (TranslationManager.Manager.LanguageDefinitionCollection.Count > 0)
				TranslationManager.Manager.ActiveLanguage = TranslationManager.Manager.LanguageDefinitionCollection[0];
			TranslationManager.LoadStrings(this);
			Size = new Size(1024, 720);
			panelTopButtons.Dock = DockStyle.Top;
			panelTopButtons.AutoSize = true;
			panelLineStatus.Dock = DockStyle.Bottom;
			panelLineStatus.AutoSize = true;
			panelPages.Dock = DockStyle.Fill;
			// WinForms docks the controls added last first, so the Fill panel, added first, takes
			// the space left between the top and bottom panels.
			Controls.Add(panelPages);
			Controls.Add(panelTopButtons);
			Controls.Add(panelLineStatus);

			// Set before any line status dialog can be opened.
			CommunicationLineStatusDlg.MainWindow = this;

			_applicationControls = new HiTApplicationControls(this);
			_applicationControls.OnChanged += (s, e) => UI(RefreshTitle);
			_applicationControls.OnNewFile += (s, e) => UI(RefreshTitle);
			_applicationControls.CloseRequested += (s, e) => UI(Close);
			_applicationControls.HardwareDescriptionChanged += (s, e) => UI(RefreshLineStatus);
			_applicationControls.OnDeviceInfoRead += (reader, parameter) => UI(() => _applicationControls.ReaderInfoRead(reader));
			_applicationControls.OnArchiveEventsThreadException += (s, ex, fileName) => UI(() => ArchiveEventsThreadException(ex, fileName));

			HiTApplication application = _applicationControls.Application;
			application.OnPasswordRequired += PasswordDialog.VerifyPassword;
			application.OnFileOpenedOrSaved += (s, e) => UI(RefreshTitle);
			application.OnLinesChanged += (s, e) => UI(RefreshLineStatus);
			application.Communication.StatusChanged += (s, e) => UI(RefreshLineStatus);

			foreach (IHiTControl c in _applicationControls.Controls)
			{
				// Gives each Click handler its own page to show.
				IHiTControl page = c;
				((Control)page).Dock = DockStyle.Fill;
				panelPages.Controls.Add((Control)page);
				page.TopButton.AutoSize = true;
				page.TopButton.Click += (s, e) => ShowPage(page);
				panelTopButtons.Controls.Add(page.TopButton);
			}

			// Loads the settings before the first refresh of the title and line status.
			LoadConfiguration();
			RefreshTitle();
			RefreshLineStatus();
		}

		public HiTApplicationControls ApplicationControls
		{
			get { return _applicationControls; }
		}

		/// <summary>
		/// Runs action on the window's thread; events of the communication come from its threads.
		/// </summary>
		private void UI(Action action)
		{
			// On the window's thread the action runs at once. From another thread it is queued,
			// but only while the handle exists and the window is not disposed, so events that
			// arrive after the close are dropped.
			if (!InvokeRequired)
				action();
			else if (IsHandleCreated && !IsDisposed)
				BeginInvoke(action);
		}

		/// <summary>
		/// The thread retries a failed event at once, so each file's fault is told only once.
		/// </summary>
		private void ArchiveEventsThreadException(Exception ex, string fileName)
		{
			// Only a repeat of the same file name is suppressed. For errors in files A, A, B, A,
			// three warnings are shown.
			if (fileName == _lastArchiveErrorFileName)
				return;
			_lastArchiveErrorFileName = fileName;
			HiTMessageBox.Warning(string.Format(rsEventsArchiveError, fileName, ex.Message));
		}

		private void ShowPage(IHiTControl page)
		{
			foreach (IHiTControl c in _applicationControls.Controls)
			{
				((Control)c).Visible = c == page;
				// The selected page's button is drawn in the highlight colours and all other
				// buttons in the normal colours.
				c.TopButton.BackColor = c == page ? SystemColors.Highlight : SystemColors.Control;
				c.TopButton.ForeColor = c == page ? SystemColors.HighlightText : SystemColors.ControlText;
			}
			// OpenLastFile uses this to reselect the page after the start.
			_applicationControls.LastSelectedControl = page;
		}

		private void RefreshTitle()
		{
			HiTApplication application = _applicationControls.Application;
			// FileName "C:\d\x.hit" with changes gives the title "x.hit* - " followed by the
			// product name. A null name with no changes leaves only the product name. A null name
			// with changes gives "* - " and the product name.
			string file = Path.GetFileName(application.FileName ?? string.Empty) + (application.Changed ? "*" : string.Empty);
			Text = (file.Length > 0 ? file + " - " : string.Empty) + System.Windows.Forms.Application.ProductName;
		}

		/// <summary>
		/// One status control per line, showing the state of its communication line.
		/// </summary>
		private void RefreshLineStatus()
		{
			Communication communication = _applicationControls.Application.Communication;
			List<Line> lines = _applicationControls.Application.Lines.ToList();

			// Compares the controls' lines, in order, with the current lines. The controls are
			// rebuilt only when the two differ, so a change of status alone keeps the existing
			// controls.
			if (!panelLineStatus.Controls.Cast<CommunicationLineStatusControl>().Select(c => c.Line).SequenceEqual(lines))
			{
				// Disposing a control removes it from the panel, so the loop ends once the panel
				// is empty.
				while (panelLineStatus.Controls.Count > 0)
					panelLineStatus.Controls[0].Dispose();
				foreach (Line line in lines)
					panelLineStatus.Controls.Add(new CommunicationLineStatusControl(line));
			}

			CommunicationLineStatusDlg.Connected = communication.Active;
			foreach (CommunicationLineStatusControl c in panelLineStatus.Controls)
			{
				c.Status = communication.GetCurrentStatus(c.Line);
				c.RefreshText();
			}
		}

		/// <summary>
		/// The window and the controller's settings of this user, kept in ConfigurationXml.
		/// </summary>
		private void LoadConfiguration()
		{
			NameValueCollection section = ConfigurationXml.GetSection(this, Name);
			ConfigurationXml.LoadConfiguration(section, this);
			// A missing key gives the default. The casts require the stored value to have the
			// matching type.
			_applicationControls.OpenLastFileAfterApplicationStart = (bool)ConfigurationXml.GetValue(section, "OpenLastFileAfterApplicationStart", true);
			_applicationControls.MicroReaderSerialConnectorPort = (int)ConfigurationXml.GetValue(section, "MicroReaderSerialConnectorPort", 0);
			_applicationControls.EMPolling = (bool)ConfigurationXml.GetValue(section, "EMPolling", true);
			_applicationControls.MFPolling = (bool)ConfigurationXml.GetValue(section, "MFPolling", true);
			_applicationControls.LastSelection = (SelectOutputRangeDialog.Results)ConfigurationXml.GetValue(section, "LastSelection", _applicationControls.LastSelection);
			_applicationControls.LastCSVExportFolder = (string)ConfigurationXml.GetValue(section, "LastCSVExportFolder", _applicationControls.LastCSVExportFolder ?? string.Empty);

			// GetValues returns null when the key is absent, so the empty array is used instead.
			foreach (string text in section.GetValues("LastOpenedFile") ?? new string[0])
			{
				// An entry needs at least one character after the time. Entries that are too short
				// or do not parse are skipped without an error.
				if (text.Length > LastOpenedFileFormat.Length
					&& DateTime.TryParseExact(text.Substring(0, LastOpenedFileFormat.Length), LastOpenedFileFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
				{
					_applicationControls.LastOpenedFiles.Add(new LastOpenedFile(text.Substring(LastOpenedFileFormat.Length + 1), time));
				}
			}
		}

		private void SaveConfiguration()
		{
			// Starts from a new collection, so only the keys written here are kept in the section.
			NameValueCollection section = ConfigurationXml.AppendConfiguration(new NameValueCollection(), this);
			ConfigurationXml.SetValue(section, "OpenLastFileAfterApplicationStart", _applicationControls.OpenLastFileAfterApplicationStart);
			ConfigurationXml.SetValue(section, "MicroReaderSerialConnectorPort", _applicationControls.MicroReaderSerialConnectorPort);
			ConfigurationXml.SetValue(section, "EMPolling", _applicationControls.EMPolling);
			ConfigurationXml.SetValue(section, "MFPolling", _applicationControls.MFPolling);
			ConfigurationXml.SetValue(section, "LastSelection", _applicationControls.LastSelection);
			ConfigurationXml.SetValue(section, "LastCSVExportFolder", _applicationControls.LastCSVExportFolder);
			// Each file is added as a separate value under the same key, which the GetValues call
			// in LoadConfiguration reads back.
			foreach (LastOpenedFile file in _applicationControls.LastOpenedFiles)
				section.Add("LastOpenedFile", file.ToString());
			ConfigurationXml.SetSection(this, Name, section);
		}

		/// <summary>
		/// Opens the last file when the user wants it, then shows the page last selected in it.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Mono's ListBox fails to paint a list bound while it was hidden.
			ShowPage(_applicationControls.FileControl);
			// OpenLastFile takes the first entry, so the list is sorted before it is called.
			_applicationControls.SortLastOpenedFiles();
			// Queued so that the window is shown before the file is opened.
			BeginInvoke((Action)OpenLastFile);
		}

		private void OpenLastFile()
		{
			LastOpenedFile last = _applicationControls.LastOpenedFiles.FirstOrDefault();
			// The file is opened only when the setting is on and the first entry exists on disk.
			if (_applicationControls.OpenLastFileAfterApplicationStart && last != null && last.Exists)
			{
				try
				{
					_applicationControls.FileControl.Open(last.FilePath);
				}
				catch (Exception ex)
				{
					// After a failed open, the code below still selects a page and refreshes the
					// window.
					HiTMessageBox.Exception(ex);
				}
			}

			// Falls back to the file page when no page was remembered.
			ShowPage(_applicationControls.LastSelectedControl ?? _applicationControls.FileControl);
			RefreshTitle();
			RefreshLineStatus();
		}

		/// <summary>
		/// Asks to save changed data, then stops the communication, the desk reader loop and the
		/// pages' threads so that the process ends.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// If a FormClosing handler cancelled the close, nothing below runs.
			base.OnFormClosing(e);
			if (e.Cancel)
				return;

			// During a Windows shutdown there is no prompt, and the changes are not saved here.
			if (_applicationControls.Application.Changed && e.CloseReason != CloseReason.WindowsShutDown)
			{
				try
				{
					DialogResult result = MessageBox.Show(this, rsSaveChanges, DiaText.QUESTION, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					// Cancel, or Yes followed by a failed save, keeps the window open. No closes
					// without saving.
					if (result == DialogResult.Cancel || (result == DialogResult.Yes && !_applicationControls.Save()))
					{
						e.Cancel = true;
						return;
					}
				}
				catch (Exception ex)
				{
					HiTMessageBox.Exception(ex);
					e.Cancel = true;
					return;
				}
			}

			// The settings are saved and the threads stopped only when the close goes ahead.
			SaveConfiguration();
			CommunicationLineStatusDlg.Connected = false;
			_applicationControls.Application.Communication.Close();
			_applicationControls.Close();
			_applicationControls.EventsControl.Closing();
			_applicationControls.HardwareControl.Closing();
		}
	}
}
