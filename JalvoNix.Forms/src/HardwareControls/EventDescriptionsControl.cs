/*
 * Shows a module's event descriptions as grid rows and writes edits back into the same objects.
 * WithDefaults completes a stored list with one blank entry per defined event type. Open fills the
 * grid and remembers the list. Apply later copies the rows back by index, so row i must stay
 * paired with list entry i between the two calls.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     The event descriptions of a module: its text for each event, whether the module saves the
    ///     event and the event's level (flags bits 0x06), one row each
    /// </summary>
    public class EventDescriptionsControl : UserControl, ITranslatable
    {
        #region private fields

        /// <summary>
        /// The list given to Open; Apply edits its items in place.
        /// </summary>
        private List<EventDescription> _descriptions = new List<EventDescription>();
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn columnEvent;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewCheckBoxColumn columnSave;
        private DataGridViewComboBoxColumn columnLevel;

        #endregion

        #region constructors and destructors

        public EventDescriptionsControl()
        {
            InitializeComponent();
        }

        #endregion

        #region interfaces

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
        }

        #endregion

        #region public members

        /// <summary>
        /// Shows the module's stored descriptions. Each event type of EventDescription the module
        /// has no row for gets a new one, so its saving and level can be set.
        /// </summary>
        internal static List<EventDescription> WithDefaults(int idModule, EventDescription[] stored)
        {
            List<EventDescription> list = new List<EventDescription>(stored);
            foreach (EventDescription.EventTypes type in Enum.GetValues(typeof(EventDescription.EventTypes)))
            {
                // Matching is by EventType. Undefined is never added, and duplicates already in
                // stored are kept. New entries get an empty text and flags 0.
                if (type != EventDescription.EventTypes.Undefined && !list.Exists(d => d.EventType == type))
                    list.Add(new EventDescription(idModule, (int)type, string.Empty, 0));
            }
            // The grid lists events in IdEvent order, whatever order the stored and added entries
            // had.
            list.Sort((a, b) => a.IdEvent.CompareTo(b.IdEvent));
            return list;
        }

        public void Open(List<EventDescription> descriptions)
        {
            _descriptions = descriptions;
            dataGridView1.Rows.Clear();
            foreach (EventDescription description in descriptions)
            {
                // Ids with no enum member show the number alone, and Trim drops the trailing
                // space.
                string name = Enum.IsDefined(typeof(EventDescription.EventTypes), description.IdEvent) ? description.EventType.ToString() : string.Empty;
                // The level is bits 1 and 2 of Flags, as a string matching the combo items: Flags
                // 0x05 gives 0x04 / 2 = 2.
                dataGridView1.Rows.Add(string.Format("{0} {1}", description.IdEvent, name).Trim(), description.Description,
                    description.SaveEnabled, ((description.Flags & 0x06) / 2).ToString());
            }
        }

        public void Apply()
        {
            // EndEdit commits a cell still being edited so that its value is read below.
            dataGridView1.EndEdit();
            for (int i = 0; i < _descriptions.Count && i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                _descriptions[i].Description = (row.Cells[1].Value as string) ?? string.Empty;
                _descriptions[i].SaveEnabled = row.Cells[2].Value is bool && (bool)row.Cells[2].Value;
                // Other bits are kept: Flags 0x09 with level "3" gives (0x09 & ~0x06) | 6 = 0x0F.
                _descriptions[i].Flags = (_descriptions[i].Flags & ~0x06) | (int.Parse((string)row.Cells[3].Value) * 2);
            }
        }

        #endregion

        #region private members

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            columnEvent = new DataGridViewTextBoxColumn();
            columnDescription = new DataGridViewTextBoxColumn();
            columnSave = new DataGridViewCheckBoxColumn();
            columnLevel = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            columnEvent.HeaderText = "Event";
            columnEvent.ReadOnly = true;
            columnEvent.Width = 150;
            columnDescription.HeaderText = "Description";
            columnDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            columnSave.HeaderText = "Save";
            columnSave.Width = 45;
            columnLevel.HeaderText = "Level";
            columnLevel.Items.AddRange("0", "1", "2", "3");
            columnLevel.Width = 50;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Columns.AddRange(columnEvent, columnDescription, columnSave, columnLevel);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowHeadersVisible = false;
            Controls.Add(dataGridView1);
            Name = "EventDescriptionsControl";
            Size = new Size(400, 250);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
