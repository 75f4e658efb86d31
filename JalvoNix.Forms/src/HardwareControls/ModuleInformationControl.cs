/*
 * Shows, read only, what a module reported of itself and the line it sits on. Open looks up the
 * line description, turns the licence bit mask into enum names and the read time into text, then
 * clears the list view and rebuilds it row by row through Add. The row names are translatable
 * static strings, so LoadStrings has to run before Open for the rows to appear translated.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.Home.BaseClasses;
using JalvoNix.Home.Database;
using RALLARIO.Winform.Translations;

#endregion

namespace JalvoNix.Forms.HardwareControls
{
    /// <summary>
    ///     What a module reported of itself (hardware, firmware, serial number, licences, when it
    ///     was read) and the line it is on, read only
    /// </summary>
    public class ModuleInformationControl : UserControl, ITranslatable
    {
        #region private fields

        /// <summary>
        /// Used only by Open to find the module's line. When it is null, the line row stays empty.
        /// </summary>
        private readonly IDatabaseServices _database;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;

        [Translatable] private static string rsLine = "Line";
        [Translatable] private static string rsHardware = "Hardware";
        [Translatable] private static string rsFirmware = "Firmware version";
        [Translatable] private static string rsSerialNumber = "Serial number";
        [Translatable] private static string rsLicences = "Licences";
        [Translatable] private static string rsInformationRead = "Information read";
        [Translatable] private static string rsNotRead = "not read yet";

        #endregion

        #region constructors and destructors

        /// <summary>
        /// The database gives the line's name; it may be null when nothing is open.
        /// </summary>
        public ModuleInformationControl(IDatabaseServices database)
        {
            _database = database;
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

        public void Open(Module module)
        {
            string line = string.Empty;
            if (_database != null)
            {
                // The scan never stops early. If two lines carried the same id, the last one would
                // be shown. With no match the value stays empty.
                foreach (Line l in _database.GetLines())
                {
                    if (l.Id == module.IdLine) line = l.GetHWDescription();
                }
            }
            List<string> licences = new List<string>();
            // Each licence enum member whose bits overlap the mask is listed by name. For example,
            // a mask of 5 lists the members valued 1 and 4. A member valued 0 is never listed.
            foreach (Module.Licences licence in Enum.GetValues(typeof(Module.Licences)))
            {
                if ((module.License & (int)licence) != 0) licences.Add(licence.ToString());
            }
            // DateTime.MinValue marks information that was never read, and it is shown as the
            // not-read text instead of a date.
            bool read = module.HwInfoRead != DateTime.MinValue;
            // Clearing first lets Open run again for another module without the rows piling up.
            listView1.Items.Clear();
            Add(rsLine, line);
            Add(rsHardware, module.HardwareType);
            Add(rsFirmware, module.FirmwareVersion);
            Add(rsSerialNumber, module.SerialNumber);
            Add(rsLicences, string.Join(", ", licences.ToArray()));
            Add(rsInformationRead, read ? module.HwInfoRead.ToString() : rsNotRead);
        }

        #endregion

        #region private members

        /// <summary>
        /// Each row is a two-cell item that fills the property column and then the value column.
        /// </summary>
        private void Add(string name, string value)
        {
            listView1.Items.Add(new ListViewItem(new[] {name, value}));
        }

        private void InitializeComponent()
        {
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            SuspendLayout();
            columnHeader1.Text = "Property";
            columnHeader1.Width = 150;
            columnHeader2.Text = "Value";
            columnHeader2.Width = 230;
            listView1.Columns.AddRange(new[] {columnHeader1, columnHeader2});
            listView1.Dock = DockStyle.Fill;
            listView1.FullRowSelect = true;
            listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView1.Name = "listView1";
            listView1.View = View.Details;
            Controls.Add(listView1);
            Name = "ModuleInformationControl";
            Size = new Size(400, 200);
            ResumeLayout(false);
        }

        #endregion
    }
}
