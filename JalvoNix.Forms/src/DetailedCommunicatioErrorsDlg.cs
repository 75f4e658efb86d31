/*
 * Fills a three-column list (module, direction and data) with one row per failed item of a
 * communication run, and shows it modally. Show is the only entry, since the constructor is
 * private. It walks the failures module by module and hands each failed value to Describe.
 * Describe picks a text by the value's runtime type and, for a card, asks the database for the
 * holder.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Communication;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms
{
    /// <summary>
    ///     Lists what the communication failed to write to or read from each module: settings
    ///     bytes, date and time, holidays, schedules and cards (with the card's holder).
    /// </summary>
    public class DetailedCommunicatioErrorsDlg : Form, ITranslatable
    {
        #region private fields

        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private Button okBtn;

        [Translatable] private static string rsWrite = "Write";
        [Translatable] private static string rsRead = "Read";
        [Translatable] private static string rsSettingsByte = "Settings byte {0}";
        [Translatable] private static string rsDateTime = "Date and time {0}";
        [Translatable] private static string rsHoliday = "Holiday {0} ({1}.{2}.)";
        [Translatable] private static string rsSchedule = "Schedule {0}";
        [Translatable] private static string rsCard = "Card {0}";

        #endregion

        #region constructors and destructors

        private DetailedCommunicatioErrorsDlg()
        {
            InitializeComponent();
            LoadStrings();
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            var names = TranslationManager.GetNames(this);
            // The OK text comes from DiaText, so its name is left out of the translatable names.
            names.Remove(okBtn.Name);
            return names;
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            okBtn.Text = DiaText.OK;
        }

        #endregion

        #region public members

        /// <summary>
        /// Shows each failure of each module; the database gives the holder of a card.
        /// </summary>
        public static void Show(IWin32Window owner, IDatabaseServices database, Dictionary<Module, List<KeyValuePair<CommunicationDirections, object>>> failures)
        {
            using (var dlg = new DetailedCommunicatioErrorsDlg())
            {
                foreach (KeyValuePair<Module, List<KeyValuePair<CommunicationDirections, object>>> module in failures)
                {
                    foreach (KeyValuePair<CommunicationDirections, object> failure in module.Value)
                    {
                        // Any direction other than Read is shown as Write.
                        dlg.listView1.Items.Add(new ListViewItem(new[]
                        {
                            module.Key.GetHWDescription(),
                            failure.Key == CommunicationDirections.Read ? rsRead : rsWrite,
                            Describe(database, failure.Value)
                        }));
                    }
                }
                // The using block disposes the form once the modal loop ends.
                dlg.ShowDialog(owner);
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// The type tests need the exact boxed type: a boxed int is neither byte nor ulong and ends
        /// up in Convert.ToString. A holiday reads as position, then day.month; for example,
        /// position 3 on 24 December gives "Holiday 3 (24.12.)".
        /// </summary>
        private static string Describe(IDatabaseServices database, object data)
        {
            if (data is byte) return string.Format(rsSettingsByte, data);
            if (data is DateTime) return string.Format(rsDateTime, data);
            if (data is HolidayRecord holiday) return string.Format(rsHoliday, holiday.Position, holiday.Day, holiday.Month);
            if (data is ScheduleRecord schedule) return string.Format(rsSchedule, schedule.Position);
            if (data is ulong uid)
            {
                var code = new CardCode {UID = uid};
                string text = string.Format(rsCard, code);
                // Without a database, or when the card or its person is not found, only the card
                // text is returned.
                Card card = database != null ? database.FindCard(code) : null;
                Person person = card != null ? database.GetPerson(card.IdPerson) : null;
                // Trim drops the trailing space left when Name1 is empty.
                return person != null ? string.Format("{0} - {1} {2}", text, person.Family, person.Name1).Trim() : text;
            }
            return Convert.ToString(data);
        }

        /// <summary>
        /// OK is both AcceptButton and CancelButton, so Enter and Esc both close the list.
        /// </summary>
        private void InitializeComponent()
        {
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            okBtn = new Button();
            SuspendLayout();
            columnHeader1.Text = "Module";
            columnHeader1.Width = 200;
            columnHeader2.Text = "Direction";
            columnHeader2.Width = 80;
            columnHeader3.Text = "Data";
            columnHeader3.Width = 260;
            listView1.Columns.AddRange(new[] {columnHeader1, columnHeader2, columnHeader3});
            listView1.FullRowSelect = true;
            listView1.Location = new Point(12, 12);
            listView1.Name = "listView1";
            listView1.Size = new Size(560, 300);
            listView1.TabIndex = 0;
            listView1.View = View.Details;
            okBtn.DialogResult = DialogResult.OK;
            okBtn.Location = new Point(479, 320);
            okBtn.Name = "okBtn";
            okBtn.Size = new Size(93, 30);
            okBtn.TabIndex = 1;
            okBtn.Text = "OK";
            AcceptButton = okBtn;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.FromArgb(215, 228, 242);
            CancelButton = okBtn;
            ClientSize = new Size(584, 360);
            Controls.Add(listView1);
            Controls.Add(okBtn);
            Font = new Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DetailedCommunicatioErrorsDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Communication errors";
            ResumeLayout(false);
        }

        #endregion
    }
}
