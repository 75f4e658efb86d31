/*
 * Runs a two-step wizard that turns a delimited text file into User objects. ShowDialog first runs
 * a file picker and stores the chosen path. The Shown event then parses the file into a DataTable
 * for the preview grid, using the encoding, delimiter and header flag taken from the controls.
 * Moving to step two rebinds that same table to a grid whose header drop-downs set each Binder's
 * Column. Finish calls ImportManager.GetData, collects the User objects, and keeps the dialog open
 * while CellImportError has reported failed cells. One ImportManager instance is shared by every
 * parse, the column mapping and the import, so its Binder.Column values carry the mapping across
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
    public class CsvImportDlg : Form, ITranslatable
	{
		#region Strings
		[Translatable]
		static string rsPreview = "Preview";
		[Translatable]
		static string rsFileNotFound = "File {0} was not found.";
		[Translatable]
		static string rsNotAssigned = "Not assigned";
		/// <summary>
		/// {0} receives the number of failed cells from buttonNext_Click.
		/// </summary>
		[Translatable]
		static string rsDataContainsErrors = "Data contains errors ({0}), affected cells are highlighted.";
		[Translatable]
		static string rsInvalidDataFormat = "Unable to correctly interpret data. Try to change encoding or delimiter.";
		#endregion

		/// <summary>
		/// Steps are numbered 0 (file options and preview) and 1 (column mapping). Next on the step
		/// equal to MaxStep runs the import instead of advancing.
		/// </summary>
		private const int MaxStep = 1;

		/// <summary>
		/// Filled by ImportData and cleared at the start of each run. ImportedUsers returns this
		/// same list instance, so a caller holding it sees later runs replace its contents.
		/// </summary>
		readonly List<User> _importedUsers = new List<User>();

		/// <summary>
		/// Created in the constructor. Bound column headers use a bold copy of the mapping grid's
		/// default font, unbound headers use an empty style, and cells reported by CellImportError
		/// get a pink background.
		/// </summary>
		private DataGridViewCellStyle BoundColumnStyle;
		private DataGridViewCellStyle UnboundColumnStyle;
		private DataGridViewCellStyle DataErrorCellStyle;
		/// <summary>
		/// Reused for every preview parse and for the final GetData. Its settings are overwritten
		/// from the controls before each Open.
		/// </summary>
		private readonly ImportManager _import = new ImportManager();
		/// <summary>
		/// Holds one entry per failed cell of the latest ImportData run. Its count decides whether
		/// Finish closes the dialog.
		/// </summary>
		private readonly List<ImportManager.CellImportInfo> _importErrors = new List<ImportManager.CellImportInfo>();
		/// <summary>
		/// Right-aligned and vertically centred, so row numbers sit at the right edge of the row
		/// header.
		/// </summary>
		private readonly StringFormat _rowHeaderCellFormat = new StringFormat() { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
		/// <summary>
		/// Empty means no file has been chosen yet. Otherwise it sets the picker's start folder and
		/// filter, and it is the path RefreshPreview parses.
		/// </summary>
		private string _lastImportFile = string.Empty;
		private SortableBindingList<User> _users;

		public List<User> ImportedUsers => _importedUsers;

        #region Props

        /// <summary>
        /// The getter turns the selected EncodingInfo into an Encoding through its Name. A
        /// non-EncodingInfo selection or no selection gives Encoding.Default.
        /// </summary>
        public System.Text.Encoding Encoding
		{
			get
			{
				System.Text.EncodingInfo info = comboBoxEncodings.SelectedItem as System.Text.EncodingInfo;
				if (info != null)
				{
					return System.Text.Encoding.GetEncoding(info.Name);
				}
				// When nothing is selected, the system's default encoding is used.
				return System.Text.Encoding.Default;
			}
			// With no matching entry the current selection is kept. Changing SelectedItem raises
			// SelectedIndexChanged, which reparses the preview.
			set
			{
				if (value != null)
				{
					foreach (System.Text.EncodingInfo encInfo in comboBoxEncodings.Items)
					{
						// Entries are matched by display name, and the first match wins.
						if (encInfo.DisplayName == value.EncodingName)
						{
							comboBoxEncodings.SelectedItem = encInfo;
							return;
						}
					}
				}
				else if (comboBoxEncodings.Items.Contains(System.Text.Encoding.Default))
				{
					comboBoxEncodings.SelectedItem = System.Text.Encoding.Default;
				}
			}
		}
		/// <summary>
		/// Returns exactly one character for ImportManager.SplitChars. Comma is also returned when
		/// no radio button is checked.
		/// </summary>
		public string Delimiters
		{
			get
			{
				if (radioButtonTab.Checked)
					return "\t";
				else if (radioButtonSemicolon.Checked)
					return ";";
				else
					return ",";
			}
			set
			{
				// Tab wins over semicolon, and anything else falls back to comma. A value of ";\t"
				// selects tab. A null value throws.
				char[] c = value.ToCharArray();

				if (c.Contains('\t'))
				{
					radioButtonTab.Checked = true;
				}
				else if (c.Contains(';'))
				{
					radioButtonSemicolon.Checked = true;
				}
				else
				{
					radioButtonComma.Checked = true;
				}
			}
		}
		/// <summary>
		/// Setting a different value raises CheckedChanged, which reparses the preview.
		/// </summary>
		public bool FirstLineContainsHeader
		{
			get
			{
				return checkBoxFirstLineContainsHeader.Checked;
			}
			set
			{
				checkBoxFirstLineContainsHeader.Checked = value;
			}
		}

		private int _importStep;
		/// <summary>
		/// The setter runs its side effects even when the value is unchanged; the constructor
		/// relies on this to lay out step one. Any value other than 1 is treated as step one.
		/// </summary>
		private int ImportStep
		{
			get
			{
				return _importStep;
			}
			set
			{
				Control showControl = null;

				_importStep = value;

				if (_importStep == 1)
				{
					buttonBack.Enabled = true;
					showControl = panelStep2Columns;

					// Finish stays disabled until a column is assigned.
					buttonNext.Enabled = false;
					buttonNext.Text = DiaText.FINISH;
				}
				else
				{
					buttonBack.Enabled = false;
					showControl = panelStep1DelimiterAndEncoding;

					// The caption is rebuilt here because step one follows Finish when going back.
					buttonNext.Text = DiaText.NEXT + " >";
					buttonNext.Enabled = true;
				}

				foreach (Control ctrl in panelContent.Controls)
				{
					// Only the panel for the current step stays visible.
					ctrl.Visible = ctrl == showControl;
				}
				// In the designer the step panels sit at fixed positions side by side, so filling
				// makes the shown panel take all of panelContent.
				showControl.Dock = DockStyle.Fill;
				showControl.Visible = true;

				// Entering step two rebuilds the header drop-downs from the current preview.
				// Changing delimiter or encoding after going back then takes effect.
				if (showControl == panelStep2Columns)
				{
					RefreshBinding();
				}
			}
		}
        public SortableBindingList<User> Users
		{
			get
			{
				return _users;
			}
			set
			{
				_users = value;
			}
		}
		public string LastImportFile
		{
			get
			{
				return _lastImportFile;
			}
			set
			{
				_lastImportFile = value;
			}
		}

		#endregion

		/// <summary>
		/// InitializeComponent must run first, because LoadStrings and the styles read the controls
		/// it creates.
		/// </summary>
		public CsvImportDlg()
		{
			InitializeComponent();
			LoadStrings();

			BoundColumnStyle = new DataGridViewCellStyle();
			BoundColumnStyle.Font = new Font(dataGridViewAssignColumns.DefaultCellStyle.Font, FontStyle.Bold);
			UnboundColumnStyle = new DataGridViewCellStyle();
			DataErrorCellStyle = new DataGridViewCellStyle();
			DataErrorCellStyle.BackColor = Color.LightPink;

			// User is the only registered type, and ImportData depends on that when it takes the
			// first object of each row.
			_import.Types.Add(typeof(User));
			// Subscribed once for the dialog's lifetime. It fires during GetData, so errors are
			// recorded only while ImportData runs.
			_import.CellImportError += _im_CellImportError;
			// Mono's DataGridView passes a header click only to ColumnHeaderMouseClick, not to the header cell.
			if (Type.GetType("Mono.Runtime") != null)
				dataGridViewAssignColumns.ColumnHeaderMouseClick += (s, e) => (dataGridViewAssignColumns.Columns[e.ColumnIndex].HeaderCell as DataGridViewComboBoxHeaderCell)?.ShowDropDown();

			// The step is set before the encodings are loaded, so the first panel is docked and
			// shown from the start.
			ImportStep = 0;
			
			comboBoxEncodings.DisplayMember = "DisplayName";
			comboBoxEncodings.Sorted = true;
			// Each encoding the runtime reports is added, and its display name is measured with
			// the combo box's font to size the box.
			System.Text.EncodingInfo[] infos = System.Text.Encoding.GetEncodings();
			int dropDownWidth = 0;
			Graphics g = CreateGraphics();
			System.Text.EncodingInfo findEncInfo = null;
			foreach (System.Text.EncodingInfo info in infos)
			{
				comboBoxEncodings.Items.Add(info);
				// The entry whose display name equals the default encoding's name is preselected.
				if (info.DisplayName == System.Text.Encoding.Default.EncodingName)
				{
					findEncInfo = info;
				}
				// The measured width is rounded up by adding 1 and truncating, so 120.4 becomes
				// 121.
				SizeF size = g.MeasureString(info.DisplayName.ToString(), comboBoxEncodings.Font);
				if (dropDownWidth < (int)(size.Width + 1f))
					dropDownWidth = (int)(size.Width + 1f);
			}
			// If no display name matched, findEncInfo is null and nothing is selected, so the
			// Encoding getter falls back to Encoding.Default. The SelectedIndexChanged this raises
			// reaches RefreshPreview, which does nothing while the form is hidden.
			comboBoxEncodings.SelectedItem = findEncInfo;
			// The box is as wide as the widest display name plus a scrollbar, so no name is cut
			// off.
			comboBoxEncodings.Width = dropDownWidth + SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>
		/// Runs once per failed cell during ImportData. Each call adds to the error list and
		/// repaints that cell's style.
		/// </summary>
		void _im_CellImportError(ImportManager sender, ImportManager.CellImportInfo e)
		{
			_importErrors.Add(e);
			// e.Row and e.Col index the assign grid directly. This relies on the grid being bound
			// to the table built row for row from _import.Lines.
			dataGridViewAssignColumns.Rows[e.Row].Cells[e.Col].Style = DataErrorCellStyle;
		}

		#region ITranslatable
		/// <summary>
		/// Starts from every name TranslationManager collects for the form and removes the controls
		/// whose texts come from DiaText or rsPreview.
		/// </summary>
		public NameValueCollection GetNames()
		{
			NameValueCollection names = TranslationManager.GetNames(this);
			// These texts are set in LoadStrings from shared strings, so they are kept out of the
			// translatable names.
			names.Remove(buttonBack.Name);
			names.Remove(buttonNext.Name);
			names.Remove(buttonCancel.Name);
			names.Remove(buttonHelp.Name);
            names.Remove(labelFilePreview.Name);

			return names;
		}
		/// <summary>
		/// Called from the constructor after InitializeComponent, so these texts replace the
		/// designer texts. The ImportStep setter later rewrites buttonNext's caption for each step.
		/// </summary>
		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
            buttonBack.Text = "< " + DiaText.BACK;
			buttonNext.Text = DiaText.NEXT + " >";
			buttonCancel.Text = DiaText.CANCEL;
			buttonHelp.Text = DiaText.HELP;
            labelFilePreview.Text = rsPreview;
		}

		/// <summary>
		/// Alt+T opens translation; this handler is attached only to the Back button.
		/// </summary>
		private void buttonOK_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
			{
				TranslationManager.Manager.Translate(this);
			}
		}
		#endregion

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(@"file://" + System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + 
                    System.IO.Path.DirectorySeparatorChar + DiaText.UsersGuideFileName);
			}
			catch
			{
				MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		/// <summary>
		/// This shadows Form.ShowDialog, so the file picker runs only when called through this
		/// type. Cancelling the picker returns None rather than Cancel.
		/// </summary>
		public new DialogResult ShowDialog()
		{
			// The filter string lists All, CSV and TXT in that order, which is the order the
			// 1-based FilterIndex values below refer to.
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.DefaultExt = ".csv";
			ofd.Filter = DiaText.AllFiles + "|*.*|" + DiaText.CSVFilesFilter + "|*.csv|" + DiaText.TXTFilesFilter + "|*.txt";
			// FilterIndex is 1-based, so 2 selects the CSV filter.
			ofd.FilterIndex = 2;            
			ofd.Multiselect = false;
			// The extension test ignores case, so "DATA.TXT" selects filter 3 and any extension
			// other than .csv or .txt selects All files.
			if (_lastImportFile != string.Empty)
			{
				ofd.FileName = _lastImportFile;
				ofd.InitialDirectory = Path.GetDirectoryName(_lastImportFile);
				string ext = Path.GetExtension(_lastImportFile);
				if (string.Compare(ext, ".csv", true) == 0)
				{
					ofd.FilterIndex = 2;
				}
				else if (string.Compare(ext, ".txt", true) == 0)
				{
					ofd.FilterIndex = 3;
				}
				else
				{
					ofd.FilterIndex = 1;
				}
			}
			else
			{
				ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
			}
			if (ofd.ShowDialog() == DialogResult.OK)
			{
				_lastImportFile = ofd.FileName;
				labelFilePreview.Text = $"{rsPreview} ({_lastImportFile})";
				// The wizard itself is shown modally only after a file was picked, and its result
				// is returned.
				return base.ShowDialog();
			}
			else
				return DialogResult.None;
		}
		/// <summary>
		/// Shown fires after the form becomes visible, so this is the first call to RefreshPreview
		/// that parses.
		/// </summary>
		private void CsvImportDlg_Shown(object sender, EventArgs e)
		{
			RefreshPreview();
		}
		private void RefreshPreview()
		{
			// Setting SelectedItem in the constructor and toggling the radio buttons or checkbox
			// call this before the form is shown. The Visible check defers parsing until Shown.
			if (File.Exists(_lastImportFile) && Visible)
			{
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					// The settings are copied from the controls on every parse, so each control
					// change takes effect at the next refresh. Quoted fields are always enabled.
					_import.Encoding = this.Encoding;
					_import.FieldsEnclosedInQuotes = true;
					_import.SplitChars = this.Delimiters;
					_import.Header = this.FirstLineContainsHeader;
					_import.Open(_lastImportFile);

					// A file that yields one line and one column usually means the delimiter or
					// encoding did not split anything. With a header, that line is consumed as the
					// header and Lines is empty. Without one, it is the single data line.
					if (((_import.Lines.Count == 0 && _import.Header) || (_import.Lines.Count == 1 && !_import.Header)) && _import.MaxCols == 1)
					{
						HiTMessageBox.Warning(rsInvalidDataFormat);
						buttonNext.Enabled = false;
						return;
					}
					// A new table is built on every parse, so the preview never mixes rows from
					// different settings.
					DataTable table = new DataTable();
					for (int i = 0; i < _import.MaxCols; i++)
					{
						// Columns get unique generated names and keep the file's headers only as
						// captions. This way duplicate or empty headers cannot clash with
						// DataTable's unique column names.
						DataColumn col = new DataColumn("Column_" + (i + 1).ToString(), typeof(string));
						// Columns beyond the header count get a 1-based number. With 3 headers and
						// MaxCols 5, columns 4 and 5 are captioned "4" and "5".
						if (i < _import.ColumnHeaders.Count && _import.Header)
						{
							col.Caption = _import.ColumnHeaders[i];
						}
						else
						{
							col.Caption = (i + 1).ToString();
						}
						table.Columns.Add(col);
					}

					foreach (List<string> line in _import.Lines)
					{
						// A line with fewer fields than MaxCols leaves its trailing cells empty.
						table.Rows.Add(line.ToArray());
					}

					// Binding the new table replaces the preview's columns, so captions, sizing
					// and sort mode are set again each time.
					dataGridViewPreview.DataSource = table;
					for (int i = 0; i < dataGridViewPreview.Columns.Count; i++)
					{						
						dataGridViewPreview.Columns[i].HeaderText = table.Columns[i].Caption;
						dataGridViewPreview.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
						dataGridViewPreview.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
					}
					// Next requires at least one row and one column.
					buttonNext.Enabled = table.Rows.Count > 0 && table.Columns.Count > 0;

					Cursor.Current = Cursors.Default;
				}
				catch (Exception ecp)
				{
					Cursor.Current = Cursors.Default;
					HiTMessageBox.Exception(ecp);
					// A failed parse keeps Next disabled, so the mapping step cannot open on stale
					// data.
					buttonNext.Enabled = false;
				}
			}
		}
		/// <summary>
		/// Runs each time step two is entered. It disables Finish first, and only
		/// headerCell_SelectedItemChanged turns it back on once a binder holds a column.
		/// </summary>
		private void RefreshBinding()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				buttonNext.Enabled = false;
				// The assign grid shares the preview's DataTable, so both show the same rows.
				dataGridViewAssignColumns.DataSource = dataGridViewPreview.DataSource;
				for (int i = 0; i < dataGridViewAssignColumns.Columns.Count; i++)
				{
					DataGridViewComboBoxHeaderCell headerCell = new DataGridViewComboBoxHeaderCell();
					dataGridViewAssignColumns.Columns[i].HeaderCell = headerCell;
					dataGridViewAssignColumns.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
					dataGridViewAssignColumns.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
					dataGridViewAssignColumns.Columns[i].HeaderText = ((DataTable)dataGridViewAssignColumns.DataSource).Columns[i].Caption;

                    // The handler is attached before SelectedItem is restored below. Keep this
                    // order if restoring a mapping should also update styles and the Finish
                    // button.
                    headerCell.SelectedItemChanged += headerCell_SelectedItemChanged;
					headerCell.DataPropertyName = "Description";
					// Each header's list has "Not assigned" first, followed by the binders from
					// _import.Properties.
					headerCell.DropDownItems.Add(rsNotAssigned);
					foreach (Binder binder in _import.Properties.OrderBy(item => item.Property.DeclaringType).ThenBy(item => item.Description))
					{
						headerCell.DropDownItems.Add(binder);
						// Binder.Column survives going back to step one, so an earlier mapping is
						// preselected when the step is rebuilt.
						if (binder.Column == i)
						{
							headerCell.SelectedItem = binder;
						}
					}
				}

				Cursor.Current = Cursors.Default;
			}
			catch (Exception ecp)
			{
				Cursor.Current = Cursors.Default;
				HiTMessageBox.Exception(ecp);
			}
		}
		/// <summary>
		/// Keeps one column per binder and one binder per column. The user's pick updates
		/// Binder.Column and the header's caption and style, then Finish's state is recomputed.
		/// </summary>
		private void headerCell_SelectedItemChanged(object sender, EventArgs e)
		{
			try
			{
				if (sender is DataGridViewComboBoxHeaderCell)
				{
					DataGridViewComboBoxHeaderCell headerCell = (DataGridViewComboBoxHeaderCell)sender;
					Binder oBinder = null;
					// Any selection that is not a Binder, such as the "Not assigned" text, takes
					// the else branch.
					if (headerCell.SelectedItem is Binder)
					{
						oBinder = (Binder)headerCell.SelectedItem;
						foreach (Binder binder in _import.Properties)
						{
							// A binder maps to at most one column. If it was on column 2 and is
							// picked on column 5, column 2 gets its caption and plain style back,
							// and the binder's Column becomes 5. A Column of -1 means unassigned.
							if (binder == oBinder && binder.Column != headerCell.ColumnIndex && binder.Column > -1)
							{
								dataGridViewAssignColumns.Columns[binder.Column].HeaderCell.Style = UnboundColumnStyle;
								dataGridViewAssignColumns.Columns[binder.Column].HeaderText = ((DataTable)dataGridViewAssignColumns.DataSource).Columns[binder.Column].Caption;
								binder.Column = -1;
							}
							// The binder that held this column before releases it.
							else if (binder != oBinder && binder.Column == headerCell.ColumnIndex)
							{
								binder.Column = -1;
							}
						}
						((Binder)headerCell.SelectedItem).Column = headerCell.ColumnIndex;
						dataGridViewAssignColumns.Columns[headerCell.ColumnIndex].HeaderText = $"[{((Binder)headerCell.SelectedItem).Description}]";
						dataGridViewAssignColumns.Columns[headerCell.ColumnIndex].HeaderCell.Style = BoundColumnStyle;
					}
					else
					{
						dataGridViewAssignColumns.Columns[headerCell.ColumnIndex].HeaderCell.Style = UnboundColumnStyle;
						dataGridViewAssignColumns.Columns[headerCell.ColumnIndex].HeaderText = ((DataTable)dataGridViewAssignColumns.DataSource).Columns[headerCell.ColumnIndex].Caption;
						// Choosing "Not assigned" releases whichever binder held this column.
						foreach (Binder binder in _import.Properties)
						{
							if (binder.Column == headerCell.ColumnIndex)
							{
								binder.Column = -1;
							}
						}
					}
				}
				// Finish is enabled only while at least one binder has a column.
				bool anyAssigned = false;
				foreach (Binder binder in _import.Properties)
				{
					if (binder.Column > -1)
					{
						anyAssigned = true;
						break;
					}
				}
				buttonNext.Enabled = anyAssigned;
			}
			catch (Exception ecp)
			{
				HiTMessageBox.Exception(ecp);
			}
		}
		
		private void checkBoxFirstLineContainsHeader_CheckedChanged(object sender, EventArgs e)
		{
			RefreshPreview();
		}
		/// <summary>
		/// Shared by the Comma, Semicolon and Tab radio buttons.
		/// </summary>
		private void DelimitersChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the button being cleared and the one being set. Only
			// the set one reparses, so each change parses once.
			if (((RadioButton)sender).Checked)
			{
				RefreshPreview();
			}
		}
		private void comboBoxEncodings_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshPreview();
		}
		/// <summary>
		/// The setter matches Encoding.Default by display name. The resulting selection change
		/// reparses the preview.
		/// </summary>
		private void buttonDefaultEncoding_Click(object sender, EventArgs e)
		{
			this.Encoding = System.Text.Encoding.Default;
		}
		/// <summary>
		/// Runs after the row is painted, so the number is drawn over the header background.
		/// </summary>
		private void dataGridViewPreview_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			// The 1-based row number is drawn into the row header, 4 pixels short of its right
			// edge.
			Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridViewPreview.RowHeadersWidth - 4, e.RowBounds.Height);
			// Row index 0 is shown as "1".
			e.Graphics.DrawString((e.RowIndex + 1).ToString(), this.Font, SystemBrushes.ControlText, headerBounds, _rowHeaderCellFormat);
		}

		/// <summary>
		/// On step zero this advances to mapping. On the last step it acts as Finish.
		/// </summary>
		private void buttonNext_Click(object sender, EventArgs e)
		{
			if (ImportStep < MaxStep)
			{
				ImportStep++;
			}
			else
			{
				bool imported = ImportData();
				// With any failed cell the dialog stays open with the cells marked. ImportedUsers
				// is still filled, but DialogResult is OK only for an import without errors. A
				// conversion that failed as a whole keeps the dialog open too.
				if (_importErrors.Count > 0)
				{
					HiTMessageBox.Warning(string.Format(rsDataContainsErrors, _importErrors.Count));
				}
				else if (imported)
					DialogResult = DialogResult.OK;
			}
		}
		/// <summary>
		/// Back is disabled on step zero, and this guard also keeps ImportStep from going below
		/// zero.
		/// </summary>
		private void buttonBack_Click(object sender, EventArgs e)
		{
			if (ImportStep > 0)
				ImportStep--;
		}
		private void dataGridViewAssignColumns_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
		}
		/// <summary>
		/// Numbers the mapping grid's rows with the same format and 4-pixel inset as the preview
		/// grid.
		/// </summary>
		private void dataGridViewAssignColumns_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			Rectangle headerBounds = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, dataGridViewPreview.RowHeadersWidth - 4, e.RowBounds.Height);
			e.Graphics.DrawString((e.RowIndex + 1).ToString(), this.Font, SystemBrushes.ControlText, headerBounds, _rowHeaderCellFormat);
		}
		/// <summary>
		/// Returns true whenever GetData completes, even if cells failed; those failures show up
		/// only in _importErrors. Any exception, including a result that is not a
		/// List&lt;List&lt;object&gt;&gt;, is shown and returns false.
		/// </summary>
		private bool ImportData()
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Both lists are cleared before GetData, so the error count covers only this run.
				_importErrors.Clear();
				_importedUsers.Clear();

				// Each inner list is one data row's converted objects.
				foreach (List<object> list in (List<List<object>>)_import.GetData())
				{
					// Only the first object of each row is taken, and only if it is a User. Types
					// holds only User.
					if (list.Count > 0 && list[0] is User)
					{
						_importedUsers.Add((User)list[0]);
					}
				}

				Cursor.Current = Cursors.Default;
				return true;
			}
			catch (Exception ecp)
			{
				Cursor.Current = Cursors.Default;
				HiTMessageBox.Exception(ecp);
				return false;
			}
		}
		/// <summary>
		/// Clearing the ErrorIcon flag keeps every other paint part while leaving the row header
		/// free for the number.
		/// </summary>
		private void dataGridViewPreview_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			// The error icon is suppressed, since it is painted in the row header where the number
			// is drawn.
			e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.ErrorIcon;
		}
		private void dataGridViewAssignColumns_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.ErrorIcon;
		}

		#region Designer

		private IContainer components = null;
		private Panel panelContent;
		private Panel panelButtons;
		private Button buttonHelp;
		private Button buttonCancel;
		private Button buttonBack;
		private Button buttonNext;
		private Panel panelStep1DelimiterAndEncoding;
		private Label labelFilePreview;
		private Panel panelEncodings;
		private Label labelEncoding;
		private Panel panelDelimiters;
		private RadioButton radioButtonTab;
		private RadioButton radioButtonSemicolon;
		private RadioButton radioButtonComma;
		private Label labelDelimiter;
		private CheckBox checkBoxFirstLineContainsHeader;
		private Label labelImportFileProperties;
		private ComboBox comboBoxEncodings;
		private DataGridView dataGridViewPreview;
		private Panel panelPreviewContainer;
		private Button buttonDefaultEncoding;
		private Panel panelEncodingButtonSeparator;
		private Panel panelEComboBoxEncodingsContainer;
		private Panel panelStep2Columns;
		private Panel panelAssignColumnsContainer;
		private Label labelAssignColumns;
		private DataGridView dataGridViewAssignColumns;

		/// <summary>
		/// Disposes the designer container when it exists, then lets the base form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// panelContent holds both step panels, and the ImportStep setter decides which one is
		/// visible. The buttons panel docks below it. The Enter key activates Back, Escape
		/// activates Cancel, and buttonCancel closes the form with DialogResult.Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CsvImportDlg));
			panelContent = new Panel();
			panelStep2Columns = new Panel();
			panelAssignColumnsContainer = new Panel();
			dataGridViewAssignColumns = new DataGridView();
			labelAssignColumns = new Label();
			panelStep1DelimiterAndEncoding = new Panel();
			panelPreviewContainer = new Panel();
			dataGridViewPreview = new DataGridView();
			labelFilePreview = new Label();
			panelEncodings = new Panel();
			panelEncodingButtonSeparator = new Panel();
			buttonDefaultEncoding = new Button();
			panelEComboBoxEncodingsContainer = new Panel();
			comboBoxEncodings = new ComboBox();
			labelEncoding = new Label();
			panelDelimiters = new Panel();
			radioButtonTab = new RadioButton();
			radioButtonSemicolon = new RadioButton();
			radioButtonComma = new RadioButton();
			labelDelimiter = new Label();
			checkBoxFirstLineContainsHeader = new CheckBox();
			labelImportFileProperties = new Label();
			panelButtons = new Panel();
			buttonNext = new Button();
			buttonHelp = new Button();
			buttonCancel = new Button();
			buttonBack = new Button();
			panelContent.SuspendLayout();
			panelStep2Columns.SuspendLayout();
			panelAssignColumnsContainer.SuspendLayout();
			((ISupportInitialize)dataGridViewAssignColumns).BeginInit();
			panelStep1DelimiterAndEncoding.SuspendLayout();
			panelPreviewContainer.SuspendLayout();
			((ISupportInitialize)dataGridViewPreview).BeginInit();
			panelEncodings.SuspendLayout();
			panelEncodingButtonSeparator.SuspendLayout();
			panelEComboBoxEncodingsContainer.SuspendLayout();
			panelDelimiters.SuspendLayout();
			panelButtons.SuspendLayout();
			SuspendLayout();
			// 
			// panelContent
			// 
			panelContent.BackColor = Color.FromArgb(244, 247, 252);
			panelContent.Controls.Add(panelStep2Columns);
			panelContent.Controls.Add(panelStep1DelimiterAndEncoding);
			panelContent.Dock = DockStyle.Top;
			panelContent.Location = new Point(8, 8);
			panelContent.Name = "panelContent";
			panelContent.Size = new Size(602, 320);
			panelContent.TabIndex = 0;
			// 
			// panelStep2Columns
			// 
			panelStep2Columns.Controls.Add(panelAssignColumnsContainer);
			panelStep2Columns.Controls.Add(labelAssignColumns);
			panelStep2Columns.Location = new Point(502, 12);
			panelStep2Columns.Name = "panelStep2Columns";
			panelStep2Columns.Size = new Size(200, 239);
			panelStep2Columns.TabIndex = 1;
			// 
			// panelAssignColumnsContainer
			// 
			panelAssignColumnsContainer.Controls.Add(dataGridViewAssignColumns);
			panelAssignColumnsContainer.Dock = DockStyle.Fill;
			panelAssignColumnsContainer.Location = new Point(0, 27);
			panelAssignColumnsContainer.Name = "panelAssignColumnsContainer";
			panelAssignColumnsContainer.Padding = new Padding(4, 0, 4, 0);
			panelAssignColumnsContainer.Size = new Size(200, 212);
			panelAssignColumnsContainer.TabIndex = 6;
			// 
			// dataGridViewAssignColumns
			// 
			dataGridViewAssignColumns.AllowUserToAddRows = false;
			dataGridViewAssignColumns.AllowUserToDeleteRows = false;
			dataGridViewAssignColumns.AllowUserToResizeColumns = false;
			dataGridViewAssignColumns.AllowUserToResizeRows = false;
			dataGridViewAssignColumns.BackgroundColor = Color.White;
			dataGridViewAssignColumns.BorderStyle = BorderStyle.None;
			dataGridViewAssignColumns.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dataGridViewAssignColumns.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewAssignColumns.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewAssignColumns.Dock = DockStyle.Fill;
			dataGridViewAssignColumns.GridColor = Color.Silver;
			dataGridViewAssignColumns.Location = new Point(4, 0);
			dataGridViewAssignColumns.Name = "dataGridViewAssignColumns";
			dataGridViewAssignColumns.ReadOnly = true;
			dataGridViewAssignColumns.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewAssignColumns.Size = new Size(192, 212);
			dataGridViewAssignColumns.TabIndex = 6;
			dataGridViewAssignColumns.RowPostPaint += dataGridViewAssignColumns_RowPostPaint;
			dataGridViewAssignColumns.RowPrePaint += dataGridViewAssignColumns_RowPrePaint;
			// 
			// labelAssignColumns
			// 
			labelAssignColumns.Dock = DockStyle.Top;
			labelAssignColumns.Font = new Font("Segoe UI", 11.75f);
			labelAssignColumns.ForeColor = Color.RoyalBlue;
			labelAssignColumns.Location = new Point(0, 0);
			labelAssignColumns.Name = "labelAssignColumns";
			labelAssignColumns.Size = new Size(200, 27);
			labelAssignColumns.TabIndex = 1;
			labelAssignColumns.Text = "Assign columns";
			labelAssignColumns.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panelStep1DelimiterAndEncoding
			// 
			panelStep1DelimiterAndEncoding.Controls.Add(panelPreviewContainer);
			panelStep1DelimiterAndEncoding.Controls.Add(labelFilePreview);
			panelStep1DelimiterAndEncoding.Controls.Add(panelEncodings);
			panelStep1DelimiterAndEncoding.Controls.Add(panelDelimiters);
			panelStep1DelimiterAndEncoding.Controls.Add(checkBoxFirstLineContainsHeader);
			panelStep1DelimiterAndEncoding.Controls.Add(labelImportFileProperties);
			panelStep1DelimiterAndEncoding.Location = new Point(25, 12);
			panelStep1DelimiterAndEncoding.Name = "panelStep1DelimiterAndEncoding";
			panelStep1DelimiterAndEncoding.Size = new Size(442, 239);
			panelStep1DelimiterAndEncoding.TabIndex = 0;
			// 
			// panelPreviewContainer
			// 
			panelPreviewContainer.Controls.Add(dataGridViewPreview);
			panelPreviewContainer.Dock = DockStyle.Fill;
			panelPreviewContainer.Location = new Point(0, 135);
			panelPreviewContainer.Name = "panelPreviewContainer";
			panelPreviewContainer.Padding = new Padding(4, 0, 4, 0);
			panelPreviewContainer.Size = new Size(442, 104);
			panelPreviewContainer.TabIndex = 5;
			// 
			// dataGridViewPreview
			// 
			dataGridViewPreview.AllowUserToAddRows = false;
			dataGridViewPreview.AllowUserToDeleteRows = false;
			dataGridViewPreview.AllowUserToResizeColumns = false;
			dataGridViewPreview.AllowUserToResizeRows = false;
			dataGridViewPreview.BackgroundColor = Color.White;
			dataGridViewPreview.BorderStyle = BorderStyle.None;
			dataGridViewPreview.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			dataGridViewPreview.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewPreview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewPreview.Dock = DockStyle.Fill;
			dataGridViewPreview.GridColor = Color.Silver;
			dataGridViewPreview.Location = new Point(4, 0);
			dataGridViewPreview.Name = "dataGridViewPreview";
			dataGridViewPreview.ReadOnly = true;
			dataGridViewPreview.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			dataGridViewPreview.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewPreview.Size = new Size(434, 104);
			dataGridViewPreview.TabIndex = 5;
			dataGridViewPreview.RowPostPaint += dataGridViewPreview_RowPostPaint;
			dataGridViewPreview.RowPrePaint += dataGridViewPreview_RowPrePaint;
			// 
			// labelFilePreview
			// 
			labelFilePreview.Dock = DockStyle.Top;
			labelFilePreview.Font = new Font("Segoe UI", 11.75f);
			labelFilePreview.ForeColor = Color.RoyalBlue;
			labelFilePreview.Location = new Point(0, 108);
			labelFilePreview.Name = "labelFilePreview";
			labelFilePreview.Size = new Size(442, 27);
			labelFilePreview.TabIndex = 4;
			labelFilePreview.Text = "Preview";
			labelFilePreview.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panelEncodings
			// 
			panelEncodings.Controls.Add(panelEncodingButtonSeparator);
			panelEncodings.Controls.Add(panelEComboBoxEncodingsContainer);
			panelEncodings.Controls.Add(labelEncoding);
			panelEncodings.Dock = DockStyle.Top;
			panelEncodings.Location = new Point(0, 81);
			panelEncodings.Name = "panelEncodings";
			panelEncodings.Padding = new Padding(16, 0, 8, 0);
			panelEncodings.Size = new Size(442, 27);
			panelEncodings.TabIndex = 3;
			// 
			// panelEncodingButtonSeparator
			// 
			panelEncodingButtonSeparator.AutoSize = true;
			panelEncodingButtonSeparator.Controls.Add(buttonDefaultEncoding);
			panelEncodingButtonSeparator.Dock = DockStyle.Left;
			panelEncodingButtonSeparator.Location = new Point(310, 0);
			panelEncodingButtonSeparator.Name = "panelEncodingButtonSeparator";
			panelEncodingButtonSeparator.Padding = new Padding(4, 0, 0, 0);
			panelEncodingButtonSeparator.Size = new Size(33, 27);
			panelEncodingButtonSeparator.TabIndex = 2;
			// 
			// buttonDefaultEncoding
			// 
			buttonDefaultEncoding.Dock = DockStyle.Left;
			buttonDefaultEncoding.Image = RenvaRex.Controls.Properties.Resources.anchor_16;
			buttonDefaultEncoding.Location = new Point(4, 0);
			buttonDefaultEncoding.Name = "buttonDefaultEncoding";
			buttonDefaultEncoding.Size = new Size(29, 27);
			buttonDefaultEncoding.TabIndex = 3;
			buttonDefaultEncoding.UseVisualStyleBackColor = true;
			buttonDefaultEncoding.Click += buttonDefaultEncoding_Click;
			// 
			// panelEComboBoxEncodingsContainer
			// 
			panelEComboBoxEncodingsContainer.AutoSize = true;
			panelEComboBoxEncodingsContainer.Controls.Add(comboBoxEncodings);
			panelEComboBoxEncodingsContainer.Dock = DockStyle.Left;
			panelEComboBoxEncodingsContainer.Location = new Point(159, 0);
			panelEComboBoxEncodingsContainer.Name = "panelEComboBoxEncodingsContainer";
			panelEComboBoxEncodingsContainer.Padding = new Padding(0, 1, 0, 0);
			panelEComboBoxEncodingsContainer.Size = new Size(151, 27);
			panelEComboBoxEncodingsContainer.TabIndex = 3;
			// 
			// comboBoxEncodings
			// 
			comboBoxEncodings.Dock = DockStyle.Left;
			comboBoxEncodings.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxEncodings.FormattingEnabled = true;
			comboBoxEncodings.Location = new Point(0, 1);
			comboBoxEncodings.Name = "comboBoxEncodings";
			comboBoxEncodings.Size = new Size(151, 25);
			comboBoxEncodings.TabIndex = 1;
			comboBoxEncodings.SelectedIndexChanged += comboBoxEncodings_SelectedIndexChanged;
			// 
			// labelEncoding
			// 
			labelEncoding.Dock = DockStyle.Left;
			labelEncoding.Location = new Point(16, 0);
			labelEncoding.Name = "labelEncoding";
			labelEncoding.Size = new Size(143, 27);
			labelEncoding.TabIndex = 0;
			labelEncoding.Text = "Encoding";
			labelEncoding.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panelDelimiters
			// 
			panelDelimiters.Controls.Add(radioButtonTab);
			panelDelimiters.Controls.Add(radioButtonSemicolon);
			panelDelimiters.Controls.Add(radioButtonComma);
			panelDelimiters.Controls.Add(labelDelimiter);
			panelDelimiters.Dock = DockStyle.Top;
			panelDelimiters.Location = new Point(0, 54);
			panelDelimiters.Name = "panelDelimiters";
			panelDelimiters.Padding = new Padding(16, 0, 0, 0);
			panelDelimiters.Size = new Size(442, 27);
			panelDelimiters.TabIndex = 2;
			// 
			// radioButtonTab
			// 
			radioButtonTab.Dock = DockStyle.Left;
			radioButtonTab.Location = new Point(413, 0);
			radioButtonTab.Name = "radioButtonTab";
			radioButtonTab.Size = new Size(127, 27);
			radioButtonTab.TabIndex = 2;
			radioButtonTab.TabStop = true;
			radioButtonTab.Text = "Tab";
			radioButtonTab.UseVisualStyleBackColor = true;
			radioButtonTab.CheckedChanged += DelimitersChanged;
			// 
			// radioButtonSemicolon
			// 
			radioButtonSemicolon.Dock = DockStyle.Left;
			radioButtonSemicolon.Location = new Point(286, 0);
			radioButtonSemicolon.Name = "radioButtonSemicolon";
			radioButtonSemicolon.Padding = new Padding(0, 0, 10, 0);
			radioButtonSemicolon.Size = new Size(127, 27);
			radioButtonSemicolon.TabIndex = 1;
			radioButtonSemicolon.TabStop = true;
			radioButtonSemicolon.Text = "Semicolon";
			radioButtonSemicolon.UseVisualStyleBackColor = true;
			radioButtonSemicolon.CheckedChanged += DelimitersChanged;
			// 
			// radioButtonComma
			// 
			radioButtonComma.Dock = DockStyle.Left;
			radioButtonComma.Location = new Point(159, 0);
			radioButtonComma.Name = "radioButtonComma";
			radioButtonComma.Padding = new Padding(0, 0, 10, 0);
			radioButtonComma.Size = new Size(127, 27);
			radioButtonComma.TabIndex = 0;
			radioButtonComma.TabStop = true;
			radioButtonComma.Text = "Comma";
			radioButtonComma.UseVisualStyleBackColor = true;
			radioButtonComma.CheckedChanged += DelimitersChanged;
			// 
			// labelDelimiter
			// 
			labelDelimiter.Dock = DockStyle.Left;
			labelDelimiter.Location = new Point(16, 0);
			labelDelimiter.Name = "labelDelimiter";
			labelDelimiter.Size = new Size(143, 27);
			labelDelimiter.TabIndex = 0;
			labelDelimiter.Text = "Delimiter";
			labelDelimiter.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// checkBoxFirstLineContainsHeader
			// 
			checkBoxFirstLineContainsHeader.Dock = DockStyle.Top;
			checkBoxFirstLineContainsHeader.Location = new Point(0, 27);
			checkBoxFirstLineContainsHeader.Name = "checkBoxFirstLineContainsHeader";
			checkBoxFirstLineContainsHeader.Padding = new Padding(16, 0, 0, 0);
			checkBoxFirstLineContainsHeader.Size = new Size(442, 27);
			checkBoxFirstLineContainsHeader.TabIndex = 1;
			checkBoxFirstLineContainsHeader.Text = "First line contains header";
			checkBoxFirstLineContainsHeader.UseVisualStyleBackColor = true;
			checkBoxFirstLineContainsHeader.CheckedChanged += checkBoxFirstLineContainsHeader_CheckedChanged;
			// 
			// labelImportFileProperties
			// 
			labelImportFileProperties.Dock = DockStyle.Top;
			labelImportFileProperties.Font = new Font("Segoe UI", 11.75f);
			labelImportFileProperties.ForeColor = Color.RoyalBlue;
			labelImportFileProperties.Location = new Point(0, 0);
			labelImportFileProperties.Name = "labelImportFileProperties";
			labelImportFileProperties.Size = new Size(442, 27);
			labelImportFileProperties.TabIndex = 0;
			labelImportFileProperties.Text = "File properties";
			labelImportFileProperties.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// panelButtons
			// 
			panelButtons.AutoSize = true;
			panelButtons.Controls.Add(buttonNext);
			panelButtons.Controls.Add(buttonHelp);
			panelButtons.Controls.Add(buttonCancel);
			panelButtons.Controls.Add(buttonBack);
			panelButtons.Dock = DockStyle.Top;
			panelButtons.Location = new Point(8, 328);
			panelButtons.Name = "panelButtons";
			panelButtons.Size = new Size(602, 51);
			panelButtons.TabIndex = 1;
			// 
			// buttonNext
			// 
			buttonNext.Location = new Point(296, 14);
			buttonNext.Name = "buttonNext";
			buttonNext.Size = new Size(97, 34);
			buttonNext.TabIndex = 3;
			buttonNext.Text = "Next >";
			buttonNext.UseVisualStyleBackColor = true;
			buttonNext.Click += buttonNext_Click;
			// 
			// buttonHelp
			// 
			buttonHelp.Location = new Point(502, 14);
			buttonHelp.Name = "buttonHelp";
			buttonHelp.Size = new Size(97, 34);
			buttonHelp.TabIndex = 2;
			buttonHelp.Text = "Help";
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += buttonHelp_Click;
			// 
			// buttonCancel
			// 
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Location = new Point(403, 14);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size(97, 34);
			buttonCancel.TabIndex = 1;
			buttonCancel.Text = "Cancel";
			buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonBack
			// 
			buttonBack.Location = new Point(197, 14);
			buttonBack.Name = "buttonBack";
			buttonBack.Size = new Size(97, 34);
			buttonBack.TabIndex = 0;
			buttonBack.Text = "< Back";
			buttonBack.UseVisualStyleBackColor = true;
			buttonBack.Click += buttonBack_Click;
			buttonBack.KeyDown += buttonOK_KeyDown;
			// 
			// CsvImportDlg
			// 
			AcceptButton = buttonBack;
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			BackColor = Color.FromArgb(215, 228, 242);
			CancelButton = buttonCancel;
			ClientSize = new Size(618, 358);
			Controls.Add(panelButtons);
			Controls.Add(panelContent);
			Font = new Font("Segoe UI", 9.75f);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Icon = (Icon)resources.GetObject("$this.Icon");
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CsvImportDlg";
			Padding = new Padding(8);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Import Dlg";
			Shown += CsvImportDlg_Shown;
			panelContent.ResumeLayout(false);
			panelStep2Columns.ResumeLayout(false);
			panelAssignColumnsContainer.ResumeLayout(false);
			((ISupportInitialize)dataGridViewAssignColumns).EndInit();
			panelStep1DelimiterAndEncoding.ResumeLayout(false);
			panelPreviewContainer.ResumeLayout(false);
			((ISupportInitialize)dataGridViewPreview).EndInit();
			panelEncodings.ResumeLayout(false);
			panelEncodings.PerformLayout();
			panelEncodingButtonSeparator.ResumeLayout(false);
			panelEComboBoxEncodingsContainer.ResumeLayout(false);
			panelDelimiters.ResumeLayout(false);
			panelButtons.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
