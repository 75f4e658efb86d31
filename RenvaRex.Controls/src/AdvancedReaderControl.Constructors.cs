/*
 * Builds the reader settings control and loads one reader into it. SetReader follows a fixed
 * order: it clears _reader, fills every field from the Reader, stores the reader, then runs the
 * Refresh methods that depend on it. The Line property and SetReader both rebuild the address
 * combo box, so the list matches whichever of them changed last. Two static helpers pick combo box
 * items by schedule number or by index, and they clear the selection when nothing matches.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RenvaRex.Classes;

namespace RenvaRex.Controls
{
    public partial class AdvancedReaderControl
    {
        public AdvancedReaderControl()
        {
            InitializeComponent();
            // LoadStrings runs after InitializeComponent, so the controls created there already
            // exist when it runs.
            LoadStrings();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the controls and strings are set up before
        /// the hardware control is stored.
        /// </summary>
        public AdvancedReaderControl(HardwareControl hardwareControl) : this()
        {
            _hardwareControl = hardwareControl;
        }

        public Line Line
        {
            get { return _line; }
            set
            {
                _line = value;
                // The address list is rebuilt on every assignment, even when the same line is
                // assigned again.
                RefreshAddressComboBox();
            }
        }

        public bool Online
        {
            get { return _online; }
            set { _online = value; }
        }

        public HardwareControl HardwareControl
        {
            get { return _hardwareControl; }
            set { _hardwareControl = value; }
        }

        private static void SelectSchedule(ComboBox comboBox, byte number)
        {
            // OfType skips items that are not Schedule. When no schedule has the given number,
            // FirstOrDefault yields null and the combo box is left with no selection.
            comboBox.SelectedItem = comboBox.Items.OfType<Schedule>().FirstOrDefault(s => s.Number == number);
        }

        private static void SelectIndex(ComboBox comboBox, int index)
        {
            // SelectedIndex throws for values below -1 or at or above Count, so any out-of-range
            // index becomes -1, which clears the selection. For example, with five items, index 7
            // gives -1.
            comboBox.SelectedIndex = index >= 0 && index < comboBox.Items.Count ? index : -1;
        }

        /// <summary>
        /// Shows the reader's settings; the change handlers write back only while _reader is set,
        /// so the controls are filled with it cleared.
        /// </summary>
        private void SetReader(Reader reader)
        {
            // If the old reader were still in _reader, the change events raised while filling the
            // controls would be written into that old reader.
            _reader = null;
            // Disabling the whole control also disables all its child controls while no reader is
            // selected.
            Enabled = reader != null;
            if (reader != null)
            {
                // Runs before the SelectSchedule calls below, which can only pick schedules that
                // are already among the combo boxes' items.
                RefreshSchedulesDependentComboBoxes();
                textBoxName.Text = reader.Name;
                textBoxShortcut.Text = reader.Shortcut;
                textBoxNote.Text = reader.Note;
                checkBoxDoNotUseNow.Checked = !reader.Enabled;
                checkBoxUseReaderForNewIDsRegistration.Checked = reader.UseForNewIDsRegistration;
                checkBoxReadEventsArchive.Checked = reader.ReadEventsArchive;
                checkBoxAdvancedFunction.Checked = reader.AdvancedFunction;
                checkBoxDoNotWriteIDFormatConfiguration.Checked = reader.DoNotWriteIDFormatConfiguration;
                checkBoxBeepOnStrikeRelease.Checked = reader.BeepOnStrikeRelease;
                checkBoxLEDOnStrikeRelease.Checked = reader.LedOnStrikeRelease;
                checkBoxEnableREXButtonWhileTamperIsActive.Checked = reader.EnableREXButtonWhileTamperActive;
                // NumericUpDown.Value throws for values outside Minimum..Maximum, so each time is
                // clamped first. With Minimum 1, Maximum 60 and a stored 100, Min gives 60 and Max
                // keeps 60.
                numericUpDownStrikeTime.Value = Math.Max(numericUpDownStrikeTime.Minimum, Math.Min(numericUpDownStrikeTime.Maximum, reader.StrikeTime));
                numericUpDownDoorAjarTime.Value = Math.Max(numericUpDownDoorAjarTime.Minimum, Math.Min(numericUpDownDoorAjarTime.Maximum, reader.DoorAjarTime));
                numericUpDownDoorAjarAlarm.Value = Math.Max(numericUpDownDoorAjarAlarm.Minimum, Math.Min(numericUpDownDoorAjarAlarm.Maximum, reader.DoorAjarAlarmTime));
                numericUpDownForcedDoorAlarm.Value = Math.Max(numericUpDownForcedDoorAlarm.Minimum, Math.Min(numericUpDownForcedDoorAlarm.Maximum, reader.ForcedDoorAlarmTime));
                numericUpDownTamperAlarm.Value = Math.Max(numericUpDownTamperAlarm.Minimum, Math.Min(numericUpDownTamperAlarm.Maximum, reader.TamperAlarmTime));
                numericUpDownOutputOverloadAlarm.Value = Math.Max(numericUpDownOutputOverloadAlarm.Minimum, Math.Min(numericUpDownOutputOverloadAlarm.Maximum, reader.OutputOverloadAlarmTime));
                numericUpDownOutput2PulseTime.Value = Math.Max(numericUpDownOutput2PulseTime.Minimum, Math.Min(numericUpDownOutput2PulseTime.Maximum, reader.Output2PulseTime));
                // The enum's numeric value is used as the item index, so the combo box items must
                // follow the enum's order.
                SelectIndex(comboBoxAlsSensitivity, (int)reader.AlsSensitivitySetting);
                SelectIndex(comboBoxOutput2Function, (int)reader.Output2Function);
                SelectIndex(comboBoxPwsIdleTime, (int)reader.PowersaveTimeout);
                SelectSchedule(comboBoxPermanentDoorLockRelease, reader.PermanentStrikeReleaseScheduleIndex);
                SelectSchedule(comboBoxKeypadSuppressPIN, reader.SuppressPINScheduleIndex);
                SelectSchedule(comboBoxEntryReaderKeypadSuppressPIN, reader.EntryReaderSuppressPINScheduleIndex);
            }

            // _reader is assigned only after all fields are filled, so the Refresh calls below and
            // any later user edits work on the new reader.
            _reader = reader;
            // Called even when reader is null, so the address combo box is also rebuilt for an
            // empty selection.
            RefreshAddressComboBox();
            if (reader != null)
            {
                RefreshStrikeReleaseTimeControls();
                RefreshInput1Controls(reader);
                RefreshInput2Controls(reader);
                RefreshIO3Controls(reader);
                RefreshKeypadControls(reader.HasKeypad);
                RefreshEntryReaderKeypadControls(reader);
                RefreshCheckBoxEnableREXButton(reader);
                Refresh705Controls();
            }
        }
    }
}
