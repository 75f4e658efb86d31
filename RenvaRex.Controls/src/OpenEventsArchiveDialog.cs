/*
 * Lists the monthly events archives passed to Show, newest first, and returns the one the user
 * picks. A Format handler turns each item into its padded year and month name. A double-click or
 * Enter confirms the choice and Escape cancels it.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Chooses one of the monthly events archives of the open file.
    /// </summary>
    public class OpenEventsArchiveDialog : Form, ITranslatable
    {
        [Translatable] private static string rsCaption = "Open events archive";

        private readonly ListBox listBoxArchives = new ListBox { Dock = DockStyle.Fill };
        private readonly Button buttonOK = new Button { DialogResult = DialogResult.OK };
        private readonly Button buttonCancel = new Button { DialogResult = DialogResult.Cancel };

        public OpenEventsArchiveDialog()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(buttonCancel);
            buttons.Controls.Add(buttonOK);
            Controls.Add(listBoxArchives);
            Controls.Add(buttons);
            // Formats an item as its four-digit year and month name, so year 987 gives 0987
            // followed by the month name.
            listBoxArchives.Format += (s, e) =>
            {
                EventsArchiveFileName f = (EventsArchiveFileName)e.ListItem;
                e.Value = f.Year.ToString("0000") + " " + f.MonthName;
            };
            listBoxArchives.DoubleClick += (s, e) => buttonOK.PerformClick();
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            Size = new System.Drawing.Size(300, 360);
            Icon = Properties.Resources.aps_hit;
            LoadStrings();
        }

        /// <summary>
        /// Newest month first; the current archive is preselected. Null when cancelled.
        /// </summary>
        public static EventsArchiveFileName Show(List<EventsArchiveFileName> archiveFiles, EventsArchiveFileName current, Form owner)
        {
            using (OpenEventsArchiveDialog dlg = new OpenEventsArchiveDialog())
            {
                // Sorted by year and then by month, both descending, so month 1 of a later year
                // comes before month 12 of an earlier one.
                List<EventsArchiveFileName> files = archiveFiles.OrderByDescending(f => f.Year).ThenByDescending(f => f.Month).ToList();
                dlg.listBoxArchives.DataSource = files;
                // Matched by Path and not by reference, because current need not be one of the
                // listed instances; with no match, the list's own default selection stays.
                EventsArchiveFileName selected = current == null ? null : files.FirstOrDefault(f => f.Path == current.Path);
                if (selected != null)
                    dlg.listBoxArchives.SelectedItem = selected;
                // Any result but OK, including closing the window, gives null.
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                    return null;
                // Read before the using block disposes the dialog; an empty list gives null even
                // after OK.
                return dlg.listBoxArchives.SelectedItem as EventsArchiveFileName;
            }
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            Text = rsCaption;
            buttonOK.Text = DiaText.OK;
            buttonCancel.Text = DiaText.CANCEL;
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
