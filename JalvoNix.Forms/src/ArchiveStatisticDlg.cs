/*
 * Dialog that lists event counts per year and month from an IDatabaseServices and exports the
 * selected months to CSV or deletes them. Open is the entry point: it sets the database and
 * command timeout before LoadStatistics fills the list, so the dialog has no data when shown any
 * other way. Each list item keeps its ArchiveStatistic in Tag, which the export and delete
 * handlers read back. Export and Delete are enabled only while months are selected, and after a
 * delete the list is reloaded from the database.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace JalvoNix.Forms
{
    /// <summary>
    /// Statistics and maintenance of the event archive: the number of events per month, export of
    /// the selected months to CSV and their deletion.
    /// </summary>
    public class ArchiveStatisticDlg : Form, ITranslatable
    {
        [Translatable]
        private static string rsTotal = "Total: {0} events";

        [Translatable]
        private static string rsReallyDeleteEvents = "Do you really want to delete the events of the selected months ({0} events)?";

        [Translatable]
        private static string rsEventsExported = "{0} events were exported.";

        private IDatabaseServices _database;
        /// <summary>
        /// Default of 30 seconds; Open always replaces it.
        /// </summary>
        private int _commandTimeout = 30;

        private IContainer components;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Label label1;
        private Button button1;
        private Button button2;
        private Button okBtn;
        private Button helpBtn;

        public ArchiveStatisticDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        public NameValueCollection GetNames()
        {
            NameValueCollection names = TranslationManager.GetNames(this);
            names.Remove(okBtn.Name);
            names.Remove(helpBtn.Name);
            names.Remove(label1.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
            helpBtn.Text = DiaText.HELP;
        }

        /// <param name="commandTimeout">Timeout of the delete commands in seconds</param>
        public static void Open(IDatabaseServices database, int commandTimeout)
        {
            ArchiveStatisticDlg dlg = new ArchiveStatisticDlg();
            dlg._database = database;
            dlg._commandTimeout = commandTimeout;
            // Loads before ShowDialog, so the list and total are filled when the dialog appears;
            // ShowDialog blocks until it closes.
            dlg.LoadStatistics();
            dlg.ShowDialog();
        }

        private void LoadStatistics()
        {
            listView1.Items.Clear();
            // If the query fails partway, the rows already added stay and the total counts only
            // them.
            int total = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                foreach (ArchiveStatistic statistic in _database.GetStatistics())
                {
                    // Month is padded to two digits, e.g. 3 shows as 03.
                    ListViewItem item = new ListViewItem(new string[] { statistic.Year.ToString(), statistic.Month.ToString("00"), statistic.Count.ToString() });
                    item.Tag = statistic;
                    listView1.Items.Add(item);
                    total += statistic.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            label1.Text = string.Format(rsTotal, total);
            // Called directly so the buttons match the now empty selection after a reload.
            listView1_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            button1.Enabled = button2.Enabled = listView1.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Exports the events of the selected months to one CSV file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = DiaText.CSVFilesFilter + "|*.csv";
            dlg.DefaultExt = ".csv";
            // A cancelled file dialog returns before any file is created.
            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;
            int count = 0;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // false overwrites an existing file, and Encoding.Unicode writes UTF-16 with a
                // byte order mark.
                using (StreamWriter sw = new StreamWriter(dlg.FileName, false, Encoding.Unicode))
                {
                    // Months go out in selection order into one file with no header row; e.g. two
                    // months of 120 and 80 events write 200 lines.
                    foreach (ListViewItem item in listView1.SelectedItems)
                    {
                        ArchiveStatistic statistic = (ArchiveStatistic)item.Tag;
                        foreach (Event ev in _database.GetEvents(statistic.Year, statistic.Month))
                        {
                            // Seven fields per line, the date as day.month.year with 24-hour time;
                            // null texts become empty strings before Strings.AdjustCSV gets the
                            // same ';' that Join uses.
                            string[] fields = new string[] { ev.EventDateTime.ToString("dd.MM.yyyy HH:mm:ss"), ev.AreaDescription, ev.ModuleDescription, ev.EventDescription, ev.PersonDescription, ev.CardDescription, ev.KeyCode.ToString() };
                            for (int i = 0; i < fields.Length; i++)
                                fields[i] = Strings.AdjustCSV(fields[i] ?? string.Empty, ";", false);
                            sw.WriteLine(string.Join(";", fields));
                            count++;
                        }
                    }
                }
                // Reset here and in the catch rather than in a finally, so the wait cursor is gone
                // before either message box opens.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(string.Format(rsEventsExported, count), DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Lines written before an error stay in the file, and no count is shown.
                Cursor.Current = Cursors.Default;
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the events of the selected months after a question.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            int count = 0;
            // The count in the question comes from the statistics already listed, not from a new
            // query.
            foreach (ListViewItem item in listView1.SelectedItems)
                count += ((ArchiveStatistic)item.Tag).Count;
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(string.Format(rsReallyDeleteEvents, count), DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Deletes month by month; if one delete fails, the remaining months are skipped
                // while the ones before it stay deleted.
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    ArchiveStatistic statistic = (ArchiveStatistic)item.Tag;
                    _database.DeleteEvents(statistic.Year, statistic.Month, _commandTimeout);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // Runs even after a failure, so the list shows what is actually left.
            LoadStatistics();
        }

        private void helpBtn_Click(object sender, EventArgs e)
        {
            try
            {
                string helpFile = @"file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.UsersGuideFileName;
                System.Diagnostics.Process.Start(helpFile);
            }
            catch
            {
                MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// HideSelection is false so the selected months stay highlighted while the list is not
        /// focused; okBtn is both Accept and Cancel button, closing with OK on Enter or Esc.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            label1 = new Label();
            button1 = new Button();
            button2 = new Button();
            okBtn = new Button();
            helpBtn = new Button();
            SuspendLayout();
            //
            // listView1
            //
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            listView1.FullRowSelect = true;
            listView1.HideSelection = false;
            listView1.Location = new Point(12, 12);
            listView1.Name = "listView1";
            listView1.Size = new Size(300, 260);
            listView1.TabIndex = 0;
            listView1.View = View.Details;
            listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
            columnHeader1.Text = "Year";
            columnHeader1.Width = 80;
            columnHeader2.Text = "Month";
            columnHeader2.Width = 80;
            columnHeader3.Text = "Events";
            columnHeader3.TextAlign = HorizontalAlignment.Right;
            columnHeader3.Width = 110;
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(12, 280);
            label1.Name = "label1";
            //
            // button1
            //
            button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button1.Location = new Point(322, 12);
            button1.Name = "button1";
            button1.Size = new Size(110, 25);
            button1.TabIndex = 1;
            button1.Text = "Export...";
            button1.Click += new EventHandler(button1_Click);
            //
            // button2
            //
            button2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button2.Location = new Point(322, 43);
            button2.Name = "button2";
            button2.Size = new Size(110, 25);
            button2.TabIndex = 2;
            button2.Text = "Delete events";
            button2.Click += new EventHandler(button2_Click);
            //
            // okBtn
            //
            okBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(322, 216);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(110, 25);
            okBtn.TabIndex = 3;
            //
            // helpBtn
            //
            helpBtn.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            helpBtn.Location = new Point(322, 247);
            helpBtn.Name = "helpBtn";
            helpBtn.Size = new Size(110, 25);
            helpBtn.TabIndex = 4;
            helpBtn.Click += new EventHandler(helpBtn_Click);
            //
            // ArchiveStatisticDlg
            //
            AcceptButton = okBtn;
            CancelButton = okBtn;
            ClientSize = new Size(444, 302);
            Controls.Add(listView1);
            Controls.Add(label1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(okBtn);
            Controls.Add(helpBtn);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ArchiveStatisticDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Archive statistics and maintenance";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
