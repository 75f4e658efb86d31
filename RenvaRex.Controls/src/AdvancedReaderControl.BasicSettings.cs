/*
 * Keeps the reader settings editor's controls in step with the current language and with the
 * `_reader` object it edits. `LoadStrings` refills every fixed-choice combo box and reapplies all
 * tooltips. The item order it uses is the index mapping that the SelectedIndexChanged handlers
 * below turn into reader enum values. `RefreshSchedulesDependentComboBoxes` and
 * `RefreshAddressComboBox` rebind data-driven lists from `_hardwareControl` and `_line`. The
 * simple handlers write each edit straight into `_reader`, and do nothing while it is null.
 * `SelectedPage` and the link handlers switch which settings page is visible and colour the
 * matching menu button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

using RALLARIO.Winform.Translations;
using RenvaRex.Classes;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs;

namespace RenvaRex.Controls
{
    public partial class AdvancedReaderControl : UserControl, ITranslatable
    {
        #region Methods

        #region ITranslatable
        /// <summary>
        /// Rebuilds each combo box's items in the current language. For each box it saves
        /// SelectedIndex before Clear (which drops the selection) and writes it back after
        /// refilling. The item count is the same as before, so the old index points at the same
        /// choice. The first group restores the index as is, so -1 stays -1. The last four boxes
        /// check the range and fall back to 0.
        /// </summary>
        public void LoadStrings()
        {
            // Runs before any list is rebuilt, so the `rs` strings read below are used only after
            // this call.
            TranslationManager.LoadStrings(this, this);

            // Strike Control
            int selectedIndex = comboBoxStrikeControlType.SelectedIndex;
            // Strike control types in index order: Standard 0, Toggle 1, Pulse 2, HoldingMagnet 3.
            comboBoxStrikeControlType.Items.Clear();
            comboBoxStrikeControlType.Items.Add(rsStandard);
            comboBoxStrikeControlType.Items.Add(rsToggle);
            comboBoxStrikeControlType.Items.Add(rsPulse);
            comboBoxStrikeControlType.Items.Add(rsHoldingMagnet);
            comboBoxStrikeControlType.SelectedIndex = selectedIndex;

            // The schedule combos start with the translated `rsNever` entry, so they are rebound
            // here too. `RefreshStrikeReleaseTimeControls` runs only after the strike type box
            // holds its items and selection again.
            RefreshSchedulesDependentComboBoxes();
            RefreshStrikeReleaseTimeControls();

            // Order matters: Direct at 0 and Reverse at 1 match
            // `comboBoxStrikeControl_SelectedIndexChanged`, which maps index 1 to Reverse and any
            // other index to Direct.
            selectedIndex = comboBoxStrikeControlLogic.SelectedIndex;
            comboBoxStrikeControlLogic.Items.Clear();
            comboBoxStrikeControlLogic.Items.Add(rsDirect);
            comboBoxStrikeControlLogic.Items.Add(rsReverse);
            comboBoxStrikeControlLogic.SelectedIndex = selectedIndex;


            // Input 1
            selectedIndex = comboBoxInput1Function.SelectedIndex;
            // Index 0 is the door contact and index 1 the request-to-exit button.
            // `comboBoxInput1Function_SelectedIndexChanged` maps 1 to RequestToExitButton and
            // anything else, including -1, to SignalReceiving.
            comboBoxInput1Function.Items.Clear();
            comboBoxInput1Function.Items.Add(rsDoorContact);
            comboBoxInput1Function.Items.Add(rsRequestToExitButton);
            comboBoxInput1Function.SelectedIndex = selectedIndex;

            // Input 2
            selectedIndex = comboBoxInput2Function.SelectedIndex;
            // Order must match the switch in `comboBoxInput2Function_SelectedIndexChanged`: 0
            // request-to-exit (its default case), 1 Handle, 2 Tamper, 3 Disabling.
            comboBoxInput2Function.Items.Clear();
            comboBoxInput2Function.Items.Add(rsRequestToExitButton);
            comboBoxInput2Function.Items.Add(rsHandle);
            comboBoxInput2Function.Items.Add(rsTamper);
            comboBoxInput2Function.Items.Add(rsDisabling);
            comboBoxInput2Function.SelectedIndex = selectedIndex;

            // On is index 0 and Off index 1, the same pair used for `comboBoxIO3DisabledStatus`.
            selectedIndex = comboBoxInput2DislabledStatus.SelectedIndex;
            comboBoxInput2DislabledStatus.Items.Clear();
            comboBoxInput2DislabledStatus.Items.Add(rsOn);
            comboBoxInput2DislabledStatus.Items.Add(rsOff);
            comboBoxInput2DislabledStatus.SelectedIndex = selectedIndex;

            // IO 3
            comboBoxIO3FunctionsComplete.SelectedIndexChanged -= comboBoxInput3Function_SelectedIndexChanged;
            // The handler detached just above stays off while the list is cleared and refilled.
            // This way the temporary -1 selection and the restore do not raise
            // `comboBoxInput3Function_SelectedIndexChanged`. It is attached again once the
            // selection is back.
            selectedIndex = comboBoxIO3FunctionsComplete.SelectedIndex;
            comboBoxIO3FunctionsComplete.Items.Clear();
            comboBoxIO3FunctionsComplete.Items.Add(rsTamper);
            comboBoxIO3FunctionsComplete.Items.Add(rsDisabling);
            comboBoxIO3FunctionsComplete.Items.Add(rsSynchronizing);
            comboBoxIO3FunctionsComplete.Items.Add(rsRequestToExitButton);
            comboBoxIO3FunctionsComplete.SelectedIndex = selectedIndex;
            comboBoxIO3FunctionsComplete.SelectedIndexChanged += comboBoxInput3Function_SelectedIndexChanged;

            // The input-only IO3 box offers just the first two choices of the complete box, Tamper
            // and Disabling, at the same indices. It gets the same detach-and-reattach treatment.
            comboBoxIO3FunctionsInputOnly.SelectedIndexChanged -= comboBoxInput3Function_SelectedIndexChanged;
            selectedIndex = comboBoxIO3FunctionsInputOnly.SelectedIndex;
            comboBoxIO3FunctionsInputOnly.Items.Clear();
            comboBoxIO3FunctionsInputOnly.Items.Add(rsTamper);
            comboBoxIO3FunctionsInputOnly.Items.Add(rsDisabling);
            comboBoxIO3FunctionsInputOnly.SelectedIndex = selectedIndex;
            comboBoxIO3FunctionsInputOnly.SelectedIndexChanged += comboBoxInput3Function_SelectedIndexChanged;

            selectedIndex = comboBoxIO3DisabledStatus.SelectedIndex;
            comboBoxIO3DisabledStatus.Items.Clear();
            comboBoxIO3DisabledStatus.Items.Add(rsOn);
            comboBoxIO3DisabledStatus.Items.Add(rsOff);
            comboBoxIO3DisabledStatus.SelectedIndex = selectedIndex;

            // Synchronization role in index order: Master 0, Slave 1.
            selectedIndex = comboBoxIO3SynchronizationRole.SelectedIndex;
            comboBoxIO3SynchronizationRole.Items.Clear();
            comboBoxIO3SynchronizationRole.Items.Add(rsMaster);
            comboBoxIO3SynchronizationRole.Items.Add(rsSlave);
            comboBoxIO3SynchronizationRole.SelectedIndex = selectedIndex;

            // Wiegand
            selectedIndex = comboBoxWiegandInterfaceFunction.SelectedIndex;
            // Three Wiegand interface functions, in the order Wiegand output, entry reader input,
            // external reader input.
            comboBoxWiegandInterfaceFunction.Items.Clear();
            comboBoxWiegandInterfaceFunction.Items.Add(rsWiegandOutput_WIO22);
            comboBoxWiegandInterfaceFunction.Items.Add(rsWiegandInput_EntryReader);
            comboBoxWiegandInterfaceFunction.Items.Add(rsWiegandInput_ExternalReader);
            comboBoxWiegandInterfaceFunction.SelectedIndex = selectedIndex;
            // Set here in code. `GetNames` removes this label's name from the collection it
            // returns.
            labelInput2DisabledStatus.Text = rsDisabledWhen;

            // Called after all IO3 lists hold their refreshed items and selections, passing the
            // reader currently being edited.
            RefreshIO3Controls(_reader);




            // Output 1 Advanced
            selectedIndex = comboBoxOutput1BlankingFilter.SelectedIndex;
            // Five blanking filter levels, Off 0 through ExtraLong 4. The Output 2 box gets the
            // identical list.
            comboBoxOutput1BlankingFilter.Items.Clear();
            comboBoxOutput1BlankingFilter.Items.Add(rsBlankingFilterOff);
            comboBoxOutput1BlankingFilter.Items.Add(rsBlankingFilterShort);
            comboBoxOutput1BlankingFilter.Items.Add(rsBlankingFilterMedium);
            comboBoxOutput1BlankingFilter.Items.Add(rsBlankingFilterLong);
            comboBoxOutput1BlankingFilter.Items.Add(rsBlankingFilterExtraLong);
            comboBoxOutput1BlankingFilter.SelectedIndex = selectedIndex;

            // Output 2 Advanced
            selectedIndex = comboBoxOutput2BlankingFilter.SelectedIndex;
            comboBoxOutput2BlankingFilter.Items.Clear();
            comboBoxOutput2BlankingFilter.Items.Add(rsBlankingFilterOff);
            comboBoxOutput2BlankingFilter.Items.Add(rsBlankingFilterShort);
            comboBoxOutput2BlankingFilter.Items.Add(rsBlankingFilterMedium);
            comboBoxOutput2BlankingFilter.Items.Add(rsBlankingFilterLong);
            comboBoxOutput2BlankingFilter.Items.Add(rsBlankingFilterExtraLong);
            comboBoxOutput2BlankingFilter.SelectedIndex = selectedIndex;

            // Tooltips
            toolTipHardware.ToolTipTitle = DiaText.INFORMATION;
            toolTipHardware.SetToolTip(labelName, rsHintName);
            toolTipHardware.SetToolTip(textBoxName, rsHintName);
            toolTipHardware.SetToolTip(checkBoxReadEventsArchive, rsHintReadEventsArchive);
            toolTipHardware.SetToolTip(labelShortName, rsHintShortName);
            toolTipHardware.SetToolTip(textBoxShortcut, rsHintShortName);
            toolTipHardware.SetToolTip(checkBoxUseReaderForNewIDsRegistration, rsHintUseForNewIdsRegistration);

            toolTipHardware.SetToolTip(labelNote, rsHintNote);
            toolTipHardware.SetToolTip(textBoxNote, rsHintNote);

            toolTipHardware.SetToolTip(labelHardwareAddress, rsHintHardwareAddress);
            toolTipHardware.SetToolTip(comboBoxHardwareAddress, rsHintHardwareAddress);
            toolTipHardware.SetToolTip(checkBoxDoNotUseNow, rsHintDoNotConnectNow);
            toolTipHardware.SetToolTip(labelAddressCount, rsHintAddressesCount);
            toolTipHardware.SetToolTip(comboBoxAddressCount, rsHintAddressesCount);

            toolTipHardware.SetToolTip(labelStrikeControlLogic, rsHintStrikeControlLogic);
            toolTipHardware.SetToolTip(comboBoxStrikeControlLogic, rsHintStrikeControlLogic);
            toolTipHardware.SetToolTip(labelStrikeControlType, rsHintStrikeControlType);
            toolTipHardware.SetToolTip(comboBoxStrikeControlType, rsHintStrikeControlType);
            toolTipHardware.SetToolTip(labelStrikePermanentRelease, rsHintPermanentlyRelease);
            toolTipHardware.SetToolTip(comboBoxPermanentDoorLockRelease, rsHintPermanentlyRelease);

            toolTipHardware.SetToolTip(labelInput1Function, rsHintInput1Function);
            toolTipHardware.SetToolTip(comboBoxInput1Function, rsHintInput1Function);

            toolTipHardware.SetToolTip(labelInput2Function, rsHintInput2Function);
            toolTipHardware.SetToolTip(comboBoxInput2Function, rsHintInput2Function);
            toolTipHardware.SetToolTip(labelInput2DisabledStatus, rsHintDisabledWhenInput2);
            toolTipHardware.SetToolTip(comboBoxInput2DislabledStatus, rsHintDisabledWhenInput2);
            toolTipHardware.SetToolTip(labelInput2NotAvailable, rsHintInput2NotAvailable);

            toolTipHardware.SetToolTip(comboBoxIO3FunctionsComplete, rsHintIO3Function);
            toolTipHardware.SetToolTip(comboBoxIO3FunctionsInputOnly, rsHintInput3Function);
            toolTipHardware.SetToolTip(checkBoxIO3SynchronizeReadingMaster, rsHintOutput3SynchronizingMaster);

            toolTipHardware.SetToolTip(labelOutput2Function, rsHintOutput2Function);
            toolTipHardware.SetToolTip(comboBoxOutput2Function, rsHintOutput2Function);
            toolTipHardware.SetToolTip(labelOutput2PulseTime, rsHintOutput2PulseTime);
            toolTipHardware.SetToolTip(numericUpDownOutput2PulseTime, rsHintOutput2PulseTime);
            toolTipHardware.SetToolTip(labelOutput2FunctionKeyCode, rsHintOutput2KeyCode);
            toolTipHardware.SetToolTip(comboBoxOutput2FunctionKeyCode, rsHintOutput2KeyCode);
            toolTipHardware.SetToolTip(labelOutput2FunctionResponse, rsHintOutput2ResponseSignal);
            toolTipHardware.SetToolTip(checkBoxOutput2ResponseSignalOpticalConfirmation, rsHintOutput2ResponseSignalOpticalConfirmation);
            toolTipHardware.SetToolTip(checkBoxOutput2ResponseSignalAcousticConfirmation, rsHintOutput2ResponseSignalAcousticConfirmation);

            toolTipHardware.SetToolTip(labelTamperAlarm, rsHintTamperAlarm);
            toolTipHardware.SetToolTip(numericUpDownTamperAlarm, rsHintTamperAlarm);
            toolTipHardware.SetToolTip(labelForcedDoorAlarm, rsHintForcedDoorAlarm);
            toolTipHardware.SetToolTip(numericUpDownForcedDoorAlarm, rsHintForcedDoorAlarm);
            toolTipHardware.SetToolTip(labelDoorAjarAlarm, rsHintDoorAjarAlarm);
            toolTipHardware.SetToolTip(numericUpDownDoorAjarAlarm, rsHintDoorAjarAlarm);
            toolTipHardware.SetToolTip(labelDoorAjarTime, rsHintDoorAjarTime);
            toolTipHardware.SetToolTip(numericUpDownDoorAjarTime, rsHintDoorAjarTime);
            toolTipHardware.SetToolTip(checkBoxEnableREXButtonWhileTamperIsActive, rsHintEnableREXButtonWhileTamperIsActive);
            toolTipHardware.SetToolTip(labelOutputOverloadAlarm, rsHintOutputOverloadAlarmTime);
            toolTipHardware.SetToolTip(numericUpDownOutputOverloadAlarm, rsHintOutputOverloadAlarmTime);


            // The reader keypad and the entry reader keypad share one hint per setting, so both
            // pages show the same help.
            toolTipHardware.SetToolTip(radioButtonKeypadKeyCode, rsHintKeypadKeyCode);
            toolTipHardware.SetToolTip(radioButtonEntryReaderKeypadKeyCode, rsHintKeypadKeyCode);
            toolTipHardware.SetToolTip(radioButtonKeypadPIN, rsHintKeypadPIN);
            toolTipHardware.SetToolTip(radioButtonEntryReaderKeypadPIN, rsHintKeypadPIN);
            toolTipHardware.SetToolTip(labelKeypadSuppressPIN, rsHintKeypadSuppressPIN);
            toolTipHardware.SetToolTip(labelEntryReaderKeypadSuppressPIN, rsHintKeypadSuppressPIN);
            toolTipHardware.SetToolTip(comboBoxKeypadSuppressPIN, rsHintKeypadSuppressPIN);
            toolTipHardware.SetToolTip(comboBoxEntryReaderKeypadSuppressPIN, rsHintKeypadSuppressPIN);
            toolTipHardware.SetToolTip(radioButtonKeypadID, rsHintKeypadID);
            toolTipHardware.SetToolTip(radioButtonEntryReaderKeypadID, rsHintKeypadID);
            toolTipHardware.SetToolTip(labelKeypadLockTime, rsHintKeypadLockTime);
            toolTipHardware.SetToolTip(labelEntryReaderKeypadLockTime, rsHintKeypadLockTime);
            toolTipHardware.SetToolTip(numericUpDownKeypadLockTime, rsHintKeypadLockTime);
            toolTipHardware.SetToolTip(numericUpDownEntryReaderKeypadLockTime, rsHintKeypadLockTime);

            toolTipHardware.SetToolTip(labelWiegandInterfaceFunction, rsHintBeepWiegandInterfaceFunction);
            toolTipHardware.SetToolTip(comboBoxWiegandInterfaceFunction, rsHintBeepWiegandInterfaceFunction);

            toolTipHardware.SetToolTip(comboBoxOutput1BlankingFilter, rsHintBlankingFilter);
            toolTipHardware.SetToolTip(comboBoxOutput2BlankingFilter, rsHintBlankingFilter);

            toolTipHardware.SetToolTip(checkBoxDoNotWriteIDFormatConfiguration, rsHintDoNotWriteIDFormatConfiguration);

            // From here on the restore is range-checked. A saved -1, as on a first load with
            // nothing selected yet, becomes 0, so these boxes always end with an item selected. A
            // saved 2 stays 2.
            selectedIndex = comboBoxAlsSensitivity.SelectedIndex;
            comboBoxAlsSensitivity.Items.Clear();
            comboBoxAlsSensitivity.Items.Add(rsAlsOff);
            comboBoxAlsSensitivity.Items.Add(rsAlsLow);
            comboBoxAlsSensitivity.Items.Add(rsAlsMiddle);
            comboBoxAlsSensitivity.Items.Add(rsAlsHigh);
            if ((selectedIndex > -1) && (selectedIndex < comboBoxAlsSensitivity.Items.Count))
            {
                comboBoxAlsSensitivity.SelectedIndex = selectedIndex;
            }
            else
            {
                comboBoxAlsSensitivity.SelectedIndex = 0;
            }

            selectedIndex = comboBoxPwsIdleTime.SelectedIndex;
            // Eight power-save idle times, Off at 0 and one hour at 7.
            comboBoxPwsIdleTime.Items.Clear();
            comboBoxPwsIdleTime.Items.Add(rsPowersaveOff);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter05seconds);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter10seconds);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter30seconds);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter01minute);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter05minutes);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter15minutes);
            comboBoxPwsIdleTime.Items.Add(rsPowersaveAfter01hour);
            if ((selectedIndex > -1) && (selectedIndex < comboBoxPwsIdleTime.Items.Count))
            {
                comboBoxPwsIdleTime.SelectedIndex = selectedIndex;
            }
            else
            {
                comboBoxPwsIdleTime.SelectedIndex = 0;
            }

            selectedIndex = comboBoxOutput2Function.SelectedIndex;
            // Alarm 0, Pulse 1, Toggle 2.
            comboBoxOutput2Function.Items.Clear();
            comboBoxOutput2Function.Items.Add(rsOutput2FunctionAlarm);
            comboBoxOutput2Function.Items.Add(rsOutput2FunctionPulse);
            comboBoxOutput2Function.Items.Add(rsOutput2FunctionToggle);
            if ((selectedIndex > -1) && (selectedIndex < comboBoxOutput2Function.Items.Count))
            {
                comboBoxOutput2Function.SelectedIndex = selectedIndex;
            }
            else
            {
                comboBoxOutput2Function.SelectedIndex = 0;
            }

            selectedIndex = comboBoxOutput2FunctionKeyCode.SelectedIndex;
            comboBoxOutput2FunctionKeyCode.Items.Clear();
            // Index 0 is "-", and the loop adds the strings "0" to "254" at indices 1 to 255, 256
            // items in all. So index n shows the number n-1: index 1 is "0" and index 255 is
            // "254".
            comboBoxOutput2FunctionKeyCode.Items.Add("-");
            for (int i = 0; i < 255; i++)
            {
                comboBoxOutput2FunctionKeyCode.Items.Add(i.ToString());
            }
            if ((selectedIndex > -1) && (selectedIndex < comboBoxOutput2FunctionKeyCode.Items.Count))
            {
                comboBoxOutput2FunctionKeyCode.SelectedIndex = selectedIndex;
            }
            else
            {
                comboBoxOutput2FunctionKeyCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Takes the names gathered by `TranslationManager.GetNames` and removes eight control
        /// names, so those controls do not appear in the returned collection. Removing a name that
        /// is not present leaves the collection unchanged. `labelInput2DisabledStatus`, for one,
        /// gets its text in `LoadStrings` instead.
        /// </summary>
        public NameValueCollection GetNames()
        {
            NameValueCollection nameValueCollection = TranslationManager.GetNames(this);
            nameValueCollection.Remove(labelStrikeReleaseTime.Name);
            nameValueCollection.Remove(checkBoxBeepOnStrikeRelease.Name);

            nameValueCollection.Remove(labelInput2DisabledStatus.Name);

            nameValueCollection.Remove(labelIO3DisabledStatus.Name);

            nameValueCollection.Remove(labelWiegandInterfaceFunction.Name);
            nameValueCollection.Remove(comboBoxWiegandInterfaceFunction.Name);
            nameValueCollection.Remove(labelIO3Function.Name);
            nameValueCollection.Remove(labelInput2NotAvailable.Name);
            return nameValueCollection;
        }
        #endregion ITranslatable

        /// <summary>
        /// Fills the three schedule combo boxes with the same choices. `rsNever` with value 0 comes
        /// first, then the application's schedules sorted by ComboBoxString. Without
        /// `_hardwareControl` only the Never entry is offered. Each box gets its own new list,
        /// because binding several combo boxes to one list object would make them share one current
        /// position in the form's BindingContext.
        /// </summary>
        private void RefreshSchedulesDependentComboBoxes()
        {
            List<Schedule> tmpSchedules = new List<Schedule>();
            tmpSchedules.Add(new Schedule(rsNever, 0));
            if (_hardwareControl != null)
            {
                foreach (Schedule item in _hardwareControl.ApplicationControls.Application.Schedules.OrderBy(item => item.ComboBoxString))
                {
                    tmpSchedules.Add(item);
                }
            }

            // The old index is kept before rebinding. DataSource is cleared before DisplayMember
            // is set, and then the new list is bound. The old index is written back only if it
            // still fits. For example, index 5 with only three schedules plus Never (4 items) is
            // not restored, and the box keeps the position the new binding gave it. A saved -1
            // passes the check and clears the selection.
            int selectedSchedule = comboBoxPermanentDoorLockRelease.SelectedIndex;
            comboBoxPermanentDoorLockRelease.DataSource = null;
            comboBoxPermanentDoorLockRelease.DisplayMember = "ComboBoxString";
            comboBoxPermanentDoorLockRelease.DataSource = tmpSchedules;
            if (selectedSchedule < comboBoxPermanentDoorLockRelease.Items.Count)
            {
                comboBoxPermanentDoorLockRelease.SelectedIndex = selectedSchedule;
            }

            tmpSchedules = new List<Schedule>();
            tmpSchedules.Add(new Schedule(rsNever, 0));
            if (_hardwareControl != null)
            {
                foreach (Schedule item in _hardwareControl.ApplicationControls.Application.Schedules.OrderBy(item => item.ComboBoxString))
                {
                    tmpSchedules.Add(item);
                }
            }

            // Same rebinding and index restore for the keypad PIN suppression schedule.
            selectedSchedule = comboBoxKeypadSuppressPIN.SelectedIndex;
            comboBoxKeypadSuppressPIN.DataSource = null;
            comboBoxKeypadSuppressPIN.DisplayMember = "ComboBoxString";
            comboBoxKeypadSuppressPIN.DataSource = tmpSchedules;
            if (selectedSchedule < comboBoxKeypadSuppressPIN.Items.Count)
            {
                comboBoxKeypadSuppressPIN.SelectedIndex = selectedSchedule;
            }


            tmpSchedules = new List<Schedule>();
            tmpSchedules.Add(new Schedule(rsNever, 0));
            if (_hardwareControl != null)
            {
                foreach (Schedule item in _hardwareControl.ApplicationControls.Application.Schedules.OrderBy(item => item.ComboBoxString))
                {
                    tmpSchedules.Add(item);
                }
            }

            // Same again for the entry reader keypad, with a list of its own.
            selectedSchedule = comboBoxEntryReaderKeypadSuppressPIN.SelectedIndex;
            comboBoxEntryReaderKeypadSuppressPIN.DataSource = null;
            comboBoxEntryReaderKeypadSuppressPIN.DisplayMember = "ComboBoxString";
            comboBoxEntryReaderKeypadSuppressPIN.DataSource = tmpSchedules;
            if (selectedSchedule < comboBoxEntryReaderKeypadSuppressPIN.Items.Count)
            {
                comboBoxEntryReaderKeypadSuppressPIN.SelectedIndex = selectedSchedule;
            }
        }
        #endregion Methods

        #region Widgets
        /// <summary>
        /// Rebinds the address list. The SelectedIndexChanged handler is detached until the end, so
        /// clearing and rebinding do not write to `_reader.HWAddress`. Without both `_line` and
        /// `_reader` the box is left empty. The reader's own address is always listed. The free
        /// addresses of `Line` are added only when the reader is already among `_line.Readers`.
        /// </summary>
        private void RefreshAddressComboBox()
        {
            comboBoxHardwareAddress.SelectedIndexChanged -= comboBoxHardwareAddress_SelectedIndexChanged;

            var tmpAddresses = new List<byte>();
            comboBoxHardwareAddress.DataSource = null;
            if ((_line != null) && (_reader != null))
            {
                tmpAddresses.Add(_reader.HWAddress);
                if (_line.Readers.Contains(_reader))
                {
                    foreach (var tmp in Line.FreeAddresses)
                    {
                        tmpAddresses.Add(tmp);
                    }
                }

                // Sorts ascending. For example, address 5 with free addresses 7 and 3 gives 3, 5,
                // 7, and 5 is then selected.
                tmpAddresses.Sort(
                    (byteX, byteY) =>  {return byteX.CompareTo(byteY);});

                comboBoxHardwareAddress.DataSource = tmpAddresses;

                // Selects by value. The boxed byte compares equal to the list entry, so the
                // reader's current address is shown as selected.
                comboBoxHardwareAddress.SelectedItem = _reader.HWAddress;
            }

            comboBoxHardwareAddress.SelectedIndexChanged += comboBoxHardwareAddress_SelectedIndexChanged;
        }

        /// <summary>
        /// Like the other simple handlers below, this copies the control's value straight into
        /// `_reader` on every change and does nothing while no reader is set.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null) { _reader.Name = textBoxName.Text; }
        }

        private void textBoxShortcut_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null) { _reader.Shortcut = textBoxShortcut.Text; }
        }

        /// <summary>
        /// The `is byte` test skips the write when SelectedItem is null or not a byte, for example
        /// while the box has no data source.
        /// </summary>
        private void comboBoxHardwareAddress_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((_reader != null) && (comboBoxHardwareAddress.SelectedItem is byte)) { _reader.HWAddress = (byte)comboBoxHardwareAddress.SelectedItem; }
        }

        private void checkBoxTemporarilyDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox means the reader is not used now, so its value is inverted into
            // Enabled.
            if (_reader != null) { _reader.Enabled = !checkBoxDoNotUseNow.Checked; }
        }

        private void numericUpDownStrikeTime_ValueChanged(object sender, EventArgs e)
        {
            // The explicit decimal-to-byte cast drops any fraction and throws OverflowException
            // for values outside 0 to 255.
            if (_reader != null) { _reader.StrikeTime = (byte)numericUpDownStrikeTime.Value; }
        }

        private void checkBoxBeepOnStrikeRelease_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null) { _reader.BeepOnStrikeRelease = checkBoxBeepOnStrikeRelease.Checked; }
        }

        /// <summary>
        /// Only `comboBoxStrikeControlLogic` is read. Index 1 gives Reverse, and every other index,
        /// including -1, gives Direct.
        /// </summary>
        private void comboBoxStrikeControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                if (comboBoxStrikeControlLogic.SelectedIndex == 1)
                {
                    _reader.StrikeControl = RenvaRex.Classes.Reader.StrikeControls.Reverse;
                }
                else
                {
                    _reader.StrikeControl = RenvaRex.Classes.Reader.StrikeControls.Direct;
                }
            }
        }

        private void comboBoxInput1Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                if (comboBoxInput1Function.SelectedIndex == 1)
                {
                    _reader.Input1Function = RenvaRex.Classes.Reader.Input1Functions.RequestToExitButton;
                }
                else
                {
                    _reader.Input1Function = RenvaRex.Classes.Reader.Input1Functions.SignalReceiving;
                }
            }
        }

        private void comboBoxInput2Function_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_reader != null)
            {
                // A -1 or any index above 3 falls to the default case and sets
                // RequestToExitButton.
                switch (comboBoxInput2Function.SelectedIndex)
                {
                    case 1:
                        _reader.Input2Function = RenvaRex.Classes.Reader.Input2Functions.Handle;
                        break;

                    case 2:
                        _reader.Input2Function = RenvaRex.Classes.Reader.Input2Functions.Tamper;
                        break;

                    case 3:
                        _reader.Input2Function = RenvaRex.Classes.Reader.Input2Functions.Disabling;
                        break;

                    default:
                        _reader.Input2Function = RenvaRex.Classes.Reader.Input2Functions.RequestToExitButton;
                        break;
                }
                // Called after the new function is stored, so it works from the updated reader.
                RefreshInput2Controls(_reader);
            }
        }

        private void checkBoxUseReaderForNewIDsRegistration_CheckedChanged(object sender, EventArgs e)
        {
            if (_reader != null) { _reader.UseForNewIDsRegistration = checkBoxUseReaderForNewIDsRegistration.Checked; }
        }

        private void textBoxNote_TextChanged(object sender, EventArgs e)
        {
            if (_reader != null) { _reader.Note = textBoxNote.Text; }
        }

        #region Menu
        /// <summary>
        /// Gets or sets the selected page.  0 ... "Basic", 1 ... "Door Control", 2 ... "Alarms", 3 ... "Keypad", 4 ... "Advanced", 5 ... "Power Save"
        /// </summary>
        public int SelectedPage
        {
            // Checks the pages in a fixed order and returns the index of the first visible one. If
            // none is visible it returns -1.
            get
            {
                if (tableLayoutBasic.Visible) return 0;
                if (tableLayoutDoorControl.Visible) return 1;
                if (tableLayoutPanelAlarms.Visible) return 2;
                if (tableLayoutPanelKeypad.Visible) return 3;
                if (tableLayoutPanelAdvanced.Visible) return 4;
                if (tableLayoutPanelPws.Visible) return 5;
                return -1;
            }
            // Accepts only 0 to 5. Any other value throws NotImplementedException before any
            // visibility or colour has changed.
            set
            {
                TableLayoutPanel tableLayoutPanel1 = null;
                Panel panelButton = null;
                switch (value)
                {
                    case 0:
                        tableLayoutPanel1 = tableLayoutBasic;
                        panelButton = panelButtonBasic;
                        break;
                    case 1:
                        tableLayoutPanel1 = tableLayoutDoorControl;
                        panelButton = panelButtonDoorControl;
                        break;
                    case 2:
                        tableLayoutPanel1 = tableLayoutPanelAlarms;
                        panelButton = panelButtonAlarms;
                        break;
                    case 3:
                        tableLayoutPanel1 = tableLayoutPanelKeypad;
                        panelButton = panelButtonKeypad;
                        break;
                    case 4:
                        tableLayoutPanel1 = tableLayoutPanelAdvanced;
                        panelButton = panelButtonAdvanced;
                        break;
                    case 5:
                        tableLayoutPanel1 = tableLayoutPanelPws;
                        panelButton = panelButtonPws;
                        break;
                    default:
                        throw new NotImplementedException();
                }


                // Hides every TableLayoutPanel directly on this control except the chosen one. The
                // chosen page is made visible only after the buttons are restyled.
                foreach (Control c in Controls)
                {
                    if ((c is TableLayoutPanel) && !c.Equals(tableLayoutPanel1)) { c.Visible = false; }
                }

                // Restyles each menu button Panel, and expects each one to have at least one child
                // at Controls[0]. The chosen button's child loses its gap to the outer padding and
                // gains a top pad. Every other button gets LightBlue with no child padding.
                foreach (Control c in panelSwitchInner.Controls)
                {
                    if (c is Panel)
                    {
                        if (c.Equals(panelButton))
                        {
                            // A child that has LightOrange keeps it, since `linkLabelMouseEnter`
                            // gives that colour to a link under the mouse. Otherwise it turns
                            // White, the colour `linkLabelMouseLeave` restores for the selected
                            // page's link.
                            if (c.Controls[0].BackColor != Colors.LightOrange)
                            {
                                c.Controls[0].BackColor = System.Drawing.Color.White;
                            }

                            c.Padding = new Padding(0, 0, 1, 0);
                            c.Controls[0].Padding = new Padding(0, 1, 0, 0);
                        }
                        else
                        {
                            c.Controls[0].BackColor = Colors.LightBlue;
                            c.Padding = new Padding(0, 1, 1, 0);
                            c.Controls[0].Padding = new Padding(0, 0, 0, 0);
                        }
                    }
                }

                tableLayoutPanel1.Visible = true;
                // The door control page's time controls are aligned only after that page is
                // visible.
                if (tableLayoutPanel1.Equals(tableLayoutDoorControl))
                {
                    AlignPanelTimeControls();
                }
            }
        }

        private void LinkPageClick(object sender, EventArgs e)
        {
            // Each link's Tag must hold a boxed int page number from 0 to 5. A Tag holding
            // anything else makes the unboxing throw InvalidCastException.
            SelectedPage = (int)((LinkLabel)sender).Tag;
        }

        private void linkLabelMouseEnter(object sender, EventArgs e)
        {
            ((LinkLabel)sender).BackColor = Colors.LightOrange;
        }
        /// <summary>
        /// On leave the link goes back to White if its Tag equals SelectedPage and to LightBlue
        /// otherwise. For example, Tag 2 while page 2 is shown gives White, the same colours the
        /// SelectedPage setter uses.
        /// </summary>
        private void linkLabelMouseLeave(object sender, EventArgs e)
        {
            ((LinkLabel)sender).BackColor = ((int)((LinkLabel)sender).Tag == SelectedPage ? System.Drawing.Color.White : Colors.LightBlue);
        }
        #endregion
        #endregion
    }
}
