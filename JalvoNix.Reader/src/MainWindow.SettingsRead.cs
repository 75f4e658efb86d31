/*
 * Fills the main window's settings controls from a DeviceSetting that the connected module
 * reports, in one long handler that always finishes on the UI thread. It first detaches three
 * SelectedIndexChanged handlers and derives a ladder of capability flags from
 * _connectedDeviceFirmwareVersion. It then works through the toolbar and menus, door lock and
 * schedules, alarms, APB zones, EM mirroring, and a large switch on hardware type that decides,
 * per type and firmware, which values come from the device and which are forced to fixed defaults.
 * Afterwards it runs two combo handlers by hand, reattaches the handlers, calls EnableIO3 and
 * replays _lastStatus through device_DeviceStatusChanged. A failure anywhere inside restores the
 * handlers and shows a message box, and two steps after the try still run in every case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using JalvoNix.ELDARA;
using JalvoNix.Reader.Data;
using Device = JalvoNix.ELDARA.Device;

namespace JalvoNix.Reader
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
	/// <summary>
	/// Runs when the connected module reports its settings and copies them into the form, enabling
	/// or locking each option by hardware type and firmware version. It may be raised off the UI
	/// thread, so it re-enters itself through Invoke before touching any control.
	/// </summary>
	private void device_DeviceSettingRead(Device sender, DeviceSetting deviceSetting)
        {
            // InvokeRequired is true when the event arrives on a thread other than the one that
            // created the form's handle. Reading or writing any control from that thread would be
            // cross-thread access, so this test comes before every other statement, including the
            // firmware checks that only read fields.
            if (InvokeRequired)
            {
                // Invoke blocks until the UI-thread call finishes, so the caller's thread waits
                // for the whole form refresh. The return stops the original thread from running
                // the body a second time.
                Invoke(new ELDARA.Device.DeviceSettingEventHandler(device_DeviceSettingRead), new Object[] { sender, deviceSetting });
                // The re-entered call sees InvokeRequired as false, so the recursion is at most
                // one level deep. The object array passes the same sender and the same
                // DeviceSetting reference to the UI-thread call; nothing is rebuilt in between.
                return;
            }

            #region read settings
            // Everything up to the catch is one protected block. A single failing step ends the
            // rest of the refresh: a NumericUpDown Value outside its range, a SelectedIndex beyond
            // a combo box's item count, or a listView2 row whose Tag is not a Schedule. The
            // handlers are then restored and ex.Message is shown, so the exception does not escape
            // the event. Controls set before the failure keep their new values and later ones keep
            // their old values.
            try
            {
                #region control panel
                // Any firmware version above 255 enables the control panel group; 255 and below
                // disable it.
                if (_connectedDeviceFirmwareVersion > 255)
                    groupBox1.Enabled = true;
                else
                    groupBox1.Enabled = false;

                #region remove event handler
                // These three SelectedIndexChanged handlers are detached while indexes are set
                // below, so filling in values does not trigger their reactions. They are
                // reattached at the end and two of them are then called once by hand.
                moduleOperatingModeComboBox.SelectedIndexChanged -= new EventHandler(moduleOperatingModeComboBox_SelectedIndexChanged);
                // Removing with a new delegate instance works because delegate equality compares
                // the target object and the method, so it detaches the handler that was added
                // earlier with the same pair. Removing a handler that is not attached does
                // nothing, so a first read, before any reattachment, is harmless.
                wiegandOperatingModeComboBox.SelectedIndexChanged -= new EventHandler(wiegandOperatingModeComboBox_SelectedIndexChanged);
                // The input 3 handler is detached as well because
                // comboBoxInput3Function.SelectedIndex is set near the end of the block. Unlike
                // the other two handlers it is not called by hand afterwards; EnableIO3 runs
                // instead once the handlers are back.
                comboBoxInput3Function.SelectedIndexChanged -= new System.EventHandler(comboBoxInput3Function_SelectedIndexChanged);
                #endregion

                // Each flag is true when the firmware version number is at or above its threshold,
                // so a newer firmware keeps every older capability. For example, a version of 1288
                // sets every flag up to atLeastAPB30 but not the ones tested against 1289 and
                // above.
                bool atLeastAPB15 = _connectedDeviceFirmwareVersion >= 1031;
                // atLeastAPB20 gates the lock mode combo box comboBox8, the permanent-release
                // schedule comboBox7, and the checkBox13 and checkBox14 options. For example, a
                // version of 1033 passes atLeastAPB15 but fails this test, so those controls are
                // locked with fixed values.
                bool atLeastAPB20 = _connectedDeviceFirmwareVersion >= 1034;
                // atLeastAPB22 is read in one place only: the APB_Prox_MF term of checkBox13's
                // availability. The other hardware types in that expression do not depend on it.
                bool atLeastAPB22 = _connectedDeviceFirmwareVersion >= 1036;
                // atLeastIDKFirmware decides whether the APB section is usable at all. Below it
                // panel7 is shown with a message, and none of the APB zone or timer values are
                // copied from the device.
                bool atLeastIDKFirmware = _connectedDeviceFirmwareVersion >= 1280;
                // em4xxx40AndReversalEnabled is used in three places: it decides whether the three
                // EM mirroring flags come from the device, whether the EM advanced settings link
                // is enabled on several hardware types, and whether APB_PrX_MF can enable
                // checkBox10.
                bool em4xxx40AndReversalEnabled = _connectedDeviceFirmwareVersion >= 1285;
                // ch125kHzEnabled controls the crosspoint flag and a second computation of the EM
                // advanced indicator image. Because its threshold is above
                // em4xxx40AndReversalEnabled's, every version that sets it also sets the mirroring
                // flag.
                bool ch125kHzEnabled = _connectedDeviceFirmwareVersion >= 1286;
                // atLeastAPB30 changes the StatusMonitoring mapping for the second input, locks
                // the keypad choice for the two Pxpsau subtypes, and on its own (without the next
                // flag) enables a reduced input 3 section.
                bool atLeastAPB30 = _connectedDeviceFirmwareVersion >= 1288;
                // atLeastAPBModulesSynchronization enables the full input 3 section, including
                // comboBoxIO3SyncMode and the master option. The same threshold also appears as
                // the literal 1289 inside the hardware cases, where it decides whether the reading
                // synchronization checkbox can be used.
                bool atLeastAPBModulesSynchronization = _connectedDeviceFirmwareVersion >= 1289;
                // atLeastMDEMReadingSynchronizeMaster is read only near the end. It decides
                // whether the first input function and the REX-while-tamper option come from the
                // device or are reset and locked.
                bool atLeastMDEMReadingSynchronizeMaster = _connectedDeviceFirmwareVersion >= 1290;
                // atLeastOnlineCommandRepeatingFilterPolicySelector only switches
                // groupBoxOnlineAuthorization on or off; the timeout and standalone values are
                // assigned either way.
                bool atLeastOnlineCommandRepeatingFilterPolicySelector = _connectedDeviceFirmwareVersion >= 1291;


                #region toolbar and menu visibility

                // This branch applies only to a HiT connection outside debug mode. It leaves
                // disconnect as the only enabled file action and greys out upload, download,
                // erase, the user and schedule editors, and all file handling.
                if (_isHiT && !_debug)
                {
                    // toolStripButton1 is disabled in both branches, as is the connect menu item,
                    // and toolStripButton2 is enabled in both, so the toolbar always allows the
                    // same connect and disconnect actions once settings have been read from a
                    // module. Only toolStripButton2 stays enabled among the nine buttons in this
                    // branch.
                    toolStripButton1.Enabled = false;
                    toolStripButton2.Enabled = true;
                    toolStripButton3.Enabled = false;
                    toolStripButton4.Enabled = false;
                    toolStripButton5.Enabled = false;
                    toolStripButton6.Enabled = false;
                    toolStripButton7.Enabled = false;
                    toolStripButton8.Enabled = false;
                    toolStripButton9.Enabled = false;


                    //file menu
                    connectToolStripMenuItem.Enabled = false;
                    // disconnectToolStripMenuItem is enabled in both branches, so disconnecting
                    // stays possible whatever the connection type or debug flag.
                    disconnectToolStripMenuItem.Enabled = true;
                    uploadToolStripMenuItem.Enabled = false;
                    downloadToolStripMenuItem.Enabled = false;
                    eraseToolStripMenuItem.Enabled = false;
                    usersToolStripMenuItem.Enabled = false;
                    scheduleToolStripMenuItem.Enabled = false;
                    holidaysToolStripMenuItem.Enabled = false;
                    newToolStripMenuItem5.Enabled = false;
                    otevřítSouborToolStripMenuItem.Enabled = false;
                    saveToolStripMenuItem.Enabled = false;
                    saveAsToolStripMenuItem.Enabled = false;
                    importExportToolStripMenuItem.Enabled = false;
                    recentFilesToolStripMenuItem.Enabled = false;
                    openFolderWithEventArchivesToolStripMenuItem.Enabled = false;
                }
                else
                {
                    // toolStripButton3 and toolStripButton7 are not set in this branch, so they
                    // keep whatever state they had before.
                    toolStripButton1.Enabled = false;
                    // Compared with the HiT branch this one turns buttons 4, 5, 6, 8 and 9 back
                    // on. Buttons 3 and 7 are absent from both assignments here.
                    toolStripButton2.Enabled = true;
                    toolStripButton4.Enabled = true;
                    toolStripButton8.Enabled = true;
                    toolStripButton9.Enabled = true;
                    toolStripButton5.Enabled = true;
                    toolStripButton6.Enabled = true;


                    //file menu
                    connectToolStripMenuItem.Enabled = false;
                    // The menu items mirror the HiT branch one for one with the opposite value,
                    // except connect and disconnect, which get the same value in both branches.
                    disconnectToolStripMenuItem.Enabled = true;
                    uploadToolStripMenuItem.Enabled = true;
                    downloadToolStripMenuItem.Enabled = true;
                    eraseToolStripMenuItem.Enabled = true;
                    usersToolStripMenuItem.Enabled = true;
                    scheduleToolStripMenuItem.Enabled = true;
                    holidaysToolStripMenuItem.Enabled = true;
                    newToolStripMenuItem5.Enabled = true;
                    otevřítSouborToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Enabled = true;
                    saveAsToolStripMenuItem.Enabled = true;
                    importExportToolStripMenuItem.Enabled = true;
                    recentFilesToolStripMenuItem.Enabled = true;
                    openFolderWithEventArchivesToolStripMenuItem.Enabled = true;
                }

                #endregion

                // The hand cursor on pictureBox1 is applied on every read, in either connection
                // branch, so the picture box reads as clickable once any settings have arrived.
                pictureBox1.Cursor = Cursors.Hand;

                // The lock-control value is read once into a local; comboBox4 must hold at least
                // two items, or the SelectedIndex of 1 below throws into the catch.
                DeviceSetting.DoorLockControlSettings doorLockControl = deviceSetting.DoorLockControl;
                
                // Only RelayPermanentlyActivated selects index 1. Every other lock-control value,
                // including any added later, is shown as index 0.
                if (doorLockControl == DeviceSetting.DoorLockControlSettings.RelayPermanentlyActivated)
                    comboBox4.SelectedIndex = 1;
                else
                    comboBox4.SelectedIndex = 0;

                // Each of these three stays null when no listView2 row has the reported Id. That
                // null is what later selects the raw-text display in the matching combo box, while
                // a device index of 0 is handled before the null is ever checked.
                Schedule suppressPINDemandSchedule = null;

                Schedule permanentDoorLockReleaseSchedule = null;

                Schedule suppressPINForDisarmSchedule = null;

                // Copies the Schedule held in each listView2 row so the same list can fill three
                // combo boxes. In the same pass it finds the schedules whose Id matches each index
                // the device reported. If several rows share an Id, the last match wins.
                List<Schedule> schedules = new List<Schedule>();
                // listView2 serves as the in-memory schedule list. Its rows are walked in display
                // order, so every schedule combo box below lists the schedules in that same order
                // after the rsNever entry.
                foreach (ListViewItem item in listView2.Items)
                {
                    // The list keeps every row's Tag, including duplicates, so two rows with the
                    // same Id both appear in the combo boxes even though only the later one can be
                    // matched by index.
                    schedules.Add(item.Tag as Schedule);
                    // Each row's Tag is expected to be a Schedule. A row with a different Tag
                    // makes "as" return null, and reading Id then throws into the catch, which
                    // leaves the rest of the form as it was.
                    if ((item.Tag as Schedule).Id == deviceSetting.SuppressPINDemand_ScheduleIndex)
                        suppressPINDemandSchedule = item.Tag as Schedule;

                    // The three tests are independent, so one schedule can satisfy several indexes
                    // at once. For example, a schedule with Id 3 is chosen for all three when the
                    // device reports 3 for each index.
                    if ((item.Tag as Schedule).Id == deviceSetting.PermanentDoorLockRelease_ScheduleIndex)
                        permanentDoorLockReleaseSchedule = item.Tag as Schedule;

                    // A reported index of 0 can also match here if a schedule happens to have Id
                    // 0, but the selection code below checks 0 first and shows rsNever, so such a
                    // match is never displayed.
                    if ((item.Tag as Schedule).Id == deviceSetting.SuppressPINForDisarm_ScheduleIndex)
                        suppressPINForDisarmSchedule = item.Tag as Schedule;
                }


                // The combo box is cleared first because this handler runs on every settings read;
                // without the Clear the schedules and rsNever would be appended again on each
                // refresh.
                comboBox7.Items.Clear();
                // ToArray is called once per combo box, so each Items collection gets its own
                // array. The Schedule objects themselves are the same instances for all three
                // combo boxes and listView2, which is why SelectedItem can be set to the matched
                // object.
                comboBox7.Items.AddRange(schedules.ToArray());
                // rsNever is inserted at position 0, ahead of the schedules. That is why a device
                // index of 0 maps to SelectedIndex 0.
                comboBox7.Items.Insert(0, rsNever);

                // There are three cases. Index 0 means "never". A non-zero index with no matching
                // schedule in the list is shown as raw text, so the device value stays visible
                // instead of being replaced. Otherwise the matching Schedule object is selected.
                if (deviceSetting.PermanentDoorLockRelease_ScheduleIndex == 0)
                    comboBox7.SelectedIndex = 0;
                else if (permanentDoorLockReleaseSchedule == null)
                    comboBox7.Text = deviceSetting.PermanentDoorLockRelease_ScheduleIndex.ToString();
                else
                    comboBox7.SelectedItem = permanentDoorLockReleaseSchedule;

                // DoorLockReleaseTime is copied without scaling, unlike the pulse width and
                // timeouts further down. If the value lies outside numericUpDown1's Minimum and
                // Maximum, the assignment throws ArgumentOutOfRangeException and the refresh stops
                // in the catch.
                numericUpDown1.Value = deviceSetting.DoorLockReleaseTime;

                // The device stores the pulse width in units of 10, so a stored 5 is shown as 50.
                // The NumericUpDown's Minimum and Maximum must cover the scaled value, or setting
                // Value throws.
                numericUpDown10.Value = deviceSetting.DoorLockPulseWidth * 10;

                // Lock mode selection needs atLeastAPB20. On older firmware the mode is forced to
                // index 0 and the schedule release is disabled.
                if (atLeastAPB20)
                {
                    // label27 follows the schedule combo box. The branches below then set both
                    // explicitly for each mode.
                    label27.Enabled = comboBox7.Enabled;
                    // comboBox8 holds the lock mode: index 0 is the plain mode, 1 is
                    // TimeControlMode and 2 is PulseMode, as the three branches below assign. Its
                    // Enabled is set before the branches because all three leave it enabled.
                    comboBox8.Enabled = true;

                    // In time-control mode and pulse mode the permanent-release schedule is forced
                    // back to "never" and disabled. This overwrites the schedule selection made
                    // above from the device value. Pulse mode shows the pulse-width control in
                    // place of the release-time control.
                    if (deviceSetting.DoorLockMode == DeviceSetting.DoorLockModeSetting.TimeControlMode)
                    {
                        // Time-control mode also puts comboBox7 back on rsNever at index 0, even
                        // when the device reported a permanent-release schedule; the schedule
                        // chosen a few steps above is no longer displayed.
                        comboBox8.SelectedIndex = 1;
                        comboBox7.SelectedIndex = 0;

                        // After each branch in this block exactly one of numericUpDown1 and
                        // numericUpDown10 is visible: the release time for the plain and
                        // time-control modes, the pulse width for pulse mode.
                        comboBox7.Enabled = false;
                        label27.Enabled = false;
                        numericUpDown10.Visible = false;
                        numericUpDown1.Visible = true;
                    }
                    else if (deviceSetting.DoorLockMode == DeviceSetting.DoorLockModeSetting.PulseMode)
                    {
                        // Pulse mode selects index 2 and shows numericUpDown10, which already
                        // holds the pulse width multiplied by ten from the step above.
                        comboBox8.SelectedIndex = 2;
                        comboBox7.SelectedIndex = 0;

                        comboBox7.Enabled = false;
                        label27.Enabled = false;
                        numericUpDown10.Visible = true;
                        numericUpDown1.Visible = false;
                    }
                    else
                    {
                        // Any other DoorLockMode, including values not named here, falls into this
                        // branch. It is the only branch that keeps the schedule selected from
                        // PermanentDoorLockRelease_ScheduleIndex and leaves comboBox7 editable.
                        comboBox8.SelectedIndex = 0;
                        comboBox7.Enabled = true;
                        label27.Enabled = true;
                        numericUpDown10.Visible = false;
                        numericUpDown1.Visible = true;
                    }
                }
                else
                {
                    // On firmware below atLeastAPB20 both combo boxes are forced to index 0,
                    // ignoring DoorLockMode and the release schedule index the device reported,
                    // and both are locked.
                    comboBox7.SelectedIndex = 0;
                    comboBox8.SelectedIndex = 0;
                    comboBox8.Enabled = false;
                    comboBox7.Enabled = false;
                    label27.Enabled = false;
                    numericUpDown10.Visible = false;
                    numericUpDown1.Visible = true;
                }

                // comboBox6 is rebuilt the same way as comboBox7: the schedules from listView2
                // with rsNever inserted first, so a device index of 0 maps to SelectedIndex 0.
                comboBox6.Items.Clear();
                comboBox6.Items.AddRange(schedules.ToArray());
                comboBox6.Items.Insert(0, rsNever);

                // Same three-way choice as the release schedule, here driven by
                // SuppressPINDemand_ScheduleIndex. For example, an index of 7 with no schedule of
                // Id 7 in listView2 shows the text 7 rather than a schedule name.
                if (deviceSetting.SuppressPINDemand_ScheduleIndex == 0)
                    comboBox6.SelectedIndex = 0;
                else if (suppressPINDemandSchedule == null)
                    comboBox6.Text = deviceSetting.SuppressPINDemand_ScheduleIndex.ToString();
                else
                    comboBox6.SelectedItem = suppressPINDemandSchedule;




                // comboBoxSuppressPINForDisarm
                comboBoxSuppressPINForDisarm.Items.Clear();
                // The disarm combo box gets the same schedules as comboBox6, again as a fresh
                // array from the shared list.
                comboBoxSuppressPINForDisarm.Items.AddRange(schedules.ToArray());
                // After rsNever is inserted and rsAllways appended, this combo box holds the
                // schedule count plus two entries. With four schedules it has six items, and a
                // device value of 255 selects index 5.
                comboBoxSuppressPINForDisarm.Items.Insert(0, rsNever);
                // This combo box also gets rsAllways at the end of the list. The device value 255
                // selects that last entry, so 255 needs no matching Schedule.
                comboBoxSuppressPINForDisarm.Items.Add(rsAllways);

                // 0 means "never" and 255 means "always". Any other index with no matching
                // schedule is shown as raw text.
                if (deviceSetting.SuppressPINForDisarm_ScheduleIndex == 0)
                    comboBoxSuppressPINForDisarm.SelectedIndex = 0;
                else if (deviceSetting.SuppressPINForDisarm_ScheduleIndex == 255)
                    comboBoxSuppressPINForDisarm.SelectedIndex = comboBoxSuppressPINForDisarm.Items.Count - 1;
                else if (suppressPINForDisarmSchedule == null)
                    comboBoxSuppressPINForDisarm.Text = deviceSetting.SuppressPINForDisarm_ScheduleIndex.ToString();
                else
                    comboBoxSuppressPINForDisarm.SelectedItem = suppressPINForDisarmSchedule;
                

                // true shows index 0 and false shows index 1, so the item order in comboBox2 must
                // match this inverted mapping.
                comboBox2.SelectedIndex = deviceSetting.DoorLockAcousticSignalForRelease ? 0 : 1;

                // DoorAjarTime is written before the APB_DAC check below, so even on APB_DAC,
                // where the control is then disabled, the device value is what the form shows.
                numericUpDown2.Value = deviceSetting.DoorAjarTime;

                // StatusMonitoring uses entry 3 only when atLeastAPB30. Older firmware shows it as
                // index 1, which is the same entry as IDSAlarmConfirmation. Unknown values fall
                // back to index 0.
                switch (deviceSetting.SecondInputFunction)
                {
                    case DeviceSetting.SecondInputFunctionSettings.IDSAlarmConfirmation:
                        comboBox1.SelectedIndex = 1;
                        break;

                    // CloseDoorAndReleaseRelay always maps to index 2, with no firmware test, so
                    // comboBox1 must list at least three entries on every firmware.
                    case DeviceSetting.SecondInputFunctionSettings.CloseDoorAndReleaseRelay:
                        comboBox1.SelectedIndex = 2;
                        break;
                    // For example, a version of 1287 reporting StatusMonitoring shows index 1;
                    // once the same module reports a version of 1288 or later, the same value
                    // shows index 3.
                    case DeviceSetting.SecondInputFunctionSettings.StatusMonitoring:
                        if (atLeastAPB30)
                            comboBox1.SelectedIndex = 3;
                        else
                            comboBox1.SelectedIndex = 1;
                        break;
                    default:
                        comboBox1.SelectedIndex = 0;
                        break;
                }

                // On APB_DAC the second input function is always locked. On APB_PrX_MF it is
                // locked while AdvancedFunction is set. On every other type it is editable.
                if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_DAC)
                {
                    // On APB_DAC the second input function is displayed from the device but cannot
                    // be changed, whatever AdvancedFunction says.
                    comboBox1.Enabled = false;
                }
                else if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_PrX_MF)
                {
                    // On APB_PrX_MF the lock follows AdvancedFunction as reported in this read;
                    // checkBox13 later displays the same flag, so the two controls agree after a
                    // refresh.
                    comboBox1.Enabled = !deviceSetting.AdvancedFunction;
                }
                else
                {
                    comboBox1.Enabled = true;
                }


                // label3 copies comboBox1's final Enabled state, so it has to come after all three
                // hardware branches above.
                label3.Enabled = comboBox1.Enabled;

                // APB_DAC has no door-ajar time. The alarm settings group and checkBox2 to
                // checkBox5 follow the same rule, so all of them are locked together for that
                // hardware.
                numericUpDown2.Enabled = !(_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_DAC);

                // label2, groupBoxAlarmSetting and checkBox2 to checkBox5 copy
                // numericUpDown2.Enabled, so this assignment must stay ahead of the lines that
                // read it.
                label2.Enabled = numericUpDown2.Enabled;

                // checkBox4 and checkBox5 get Enabled from this rule, but the elevator branch
                // below sets them false again afterwards, so for elevator modules on atLeastAPB15
                // the later assignment is the one that holds.
                groupBoxAlarmSetting.Enabled = numericUpDown2.Enabled;
                checkBox2.Enabled = numericUpDown2.Enabled;
                checkBox3.Enabled = numericUpDown2.Enabled;
                checkBox4.Enabled = numericUpDown2.Enabled;
                checkBox5.Enabled = numericUpDown2.Enabled;

                // These three Values are set on every hardware type. Only their Enabled state
                // depends on APB_DAC further down.
                numericUpDown3.Value = deviceSetting.TamperAlarmAcousticSignalizationTime;

                // Copied unscaled, like the tamper time before it; the scaled values in this
                // handler are only the pulse widths, the keypad lock time and the online timeout.
                numericUpDown4.Value = deviceSetting.ForcedDoorAcousticSignalizationTime;

                // A value outside numericUpDown5's range throws here, before the alarm and
                // summer-time sections, leaving them at their previous state.
                numericUpDown5.Value = deviceSetting.DoorAjarAcousticSignalizationTime;

                // Elevator modules always clear and lock the Input2 on/off alarm options,
                // checkBox4 and checkBox5. Firmware below atLeastAPB15 shows every alarm option
                // checked and locks the group, whatever the device reports.
                if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.Elevator || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.Elevator_Qbit)
                {
                    // Both branches of this test share the atLeastAPB15 split; they differ only in
                    // how checkBox4 and checkBox5 are treated when firmware is new enough.
                    if (atLeastAPB15)
                    {
                        // groupBox7 is enabled without any APB_DAC test; APB_DAC is handled
                        // through groupBoxAlarmSetting and the individual checkboxes above.
                        // Elevator types never equal APB_DAC, so the two rules do not meet in this
                        // branch.
                        groupBox7.Enabled = true;
                        checkBox2.Checked = deviceSetting.EAS_DoorOpenedEnabled;
                        checkBox3.Checked = deviceSetting.EAS_DoorClosedEnabled;
                        // EAS_Input2OnEnabled and EAS_Input2OffEnabled are never read for elevator
                        // types; their checkboxes always show unchecked and locked on this
                        // firmware.
                        checkBox4.Checked = false;
                        checkBox5.Checked = false;
                        checkBox4.Enabled = false;
                        checkBox5.Enabled = false;

                        checkBox6.Checked = deviceSetting.EAS_StrikeReleasedEnabled;
                        checkBox7.Checked = deviceSetting.EAS_StrikeClosedEnabled;
                    }
                    else
                    {
                        groupBox7.Enabled = false;
                        checkBox2.Checked = true;
                        checkBox3.Checked = true;
                        checkBox4.Checked = true;
                        checkBox5.Checked = true;
                        checkBox6.Checked = true;
                        checkBox7.Checked = true;
                    }

                }
                else
                {
                    if (atLeastAPB15)
                    {
                        // For non-elevator hardware on atLeastAPB15 all six checkboxes show the
                        // device flags. Their Enabled state still comes from the APB_DAC rule set
                        // above, not from this branch.
                        groupBox7.Enabled = true;
                        checkBox2.Checked = deviceSetting.EAS_DoorOpenedEnabled;
                        checkBox3.Checked = deviceSetting.EAS_DoorClosedEnabled;
                        checkBox4.Checked = deviceSetting.EAS_Input2OnEnabled;
                        checkBox5.Checked = deviceSetting.EAS_Input2OffEnabled;

                        checkBox6.Checked = deviceSetting.EAS_StrikeReleasedEnabled;
                        checkBox7.Checked = deviceSetting.EAS_StrikeClosedEnabled;
                    }
                    else
                    {
                        // This fallback is identical to the elevator fallback; the hardware split
                        // only matters on atLeastAPB15, and there only for checkBox4 and
                        // checkBox5.
                        groupBox7.Enabled = false;
                        checkBox2.Checked = true;
                        checkBox3.Checked = true;
                        checkBox4.Checked = true;
                        checkBox5.Checked = true;
                        checkBox6.Checked = true;
                        checkBox7.Checked = true;
                    }

                }




                // Without atLeastAPB15 the summer-time option is shown as checked and locked.
                // checkBox13 and checkBox14 further require atLeastAPB20.
                if (atLeastAPB15)
                {
                    // groupBox8 and the summer-time value depend only on atLeastAPB15, with no
                    // hardware test.
                    groupBox8.Enabled = true;
                    checkBox9.Checked = deviceSetting.AutoAdjustSummerTimeEnabled;

                    if (atLeastAPB20)
                    {
                        // checkBox14 needs only atLeastAPB20 and is enabled for every hardware
                        // type once that holds.
                        checkBox14.Enabled = true;
                        // AdvancedFunction can be edited on the PrX_MF and Qbit variants, and on
                        // APB_Prox_MF only with atLeastAPB22.
                        checkBox13.Enabled = _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_PrX_MF || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit ||
                            (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF && atLeastAPB22);


                        // Checked is assigned after Enabled, so a device value of true is shown
                        // even when checkBox13 stays disabled for this hardware type; the user
                        // simply cannot change it.
                        checkBox14.Checked = deviceSetting.YellowLEDIndicatesDoorLockStatus;
                        checkBox13.Checked = deviceSetting.AdvancedFunction;


                    }
                    else
                    {
                        // Below atLeastAPB20 both checkboxes are shown unchecked and locked,
                        // whatever YellowLEDIndicatesDoorLockStatus and AdvancedFunction report.
                        checkBox14.Enabled = false;
                        checkBox13.Enabled = false;
                        checkBox14.Checked = false;
                        checkBox13.Checked = false;
                    }

                }
                else
                {
                    // The fallbacks differ in direction: summer time is shown as checked, while
                    // checkBox13 and checkBox14 are shown as unchecked.
                    groupBox8.Enabled = false;
                    checkBox9.Checked = true;
                    checkBox14.Enabled = false;
                    checkBox14.Checked = false;
                    checkBox13.Enabled = false;
                    checkBox13.Checked = false;
                }



                // The APB section needs atLeastIDKFirmware. Below that, panel7 shows
                // rsAPBFunctionAvailableInFirmware50 and the APB controls are locked. Elevator
                // types also lock them, with a different message.
                if (atLeastIDKFirmware)
                {
                    // In this elevator branch none of the APB values are copied: checkBox10,
                    // checkBox11, checkBox15 to checkBox19, comboBox10 and numericUpDown6,
                    // numericUpDown7 and numericUpDown9 keep what they showed before this read.
                    if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.Elevator_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.Elevator)
                    {
                        panel7.Visible = true;
                        label39.Text = rsAPBFunctionIsNotSupportedInLiftModules;
                        panel6.Enabled = false;
                        numericUpDown6.Enabled = false;
                        numericUpDown9.Enabled = false;

                        label36.Enabled = false;
                        label40.Enabled = false;

                    }
                    else
                    {
                        // Non-elevator hardware unlocks the two timer controls and their labels
                        // here; their values are written further down in the same branch.
                        numericUpDown6.Enabled = true;
                        numericUpDown9.Enabled = true;
                        label36.Enabled = true;
                        label40.Enabled = true;

                        // In all three branches panel7 is visible exactly when panel6 is disabled,
                        // so the message and the usable APB controls are never shown together.
                        panel7.Visible = false;
                        panel6.Enabled = true;

                        // Operator precedence matters here. The long type list is joined by &&
                        // with ControllerMode and then by || with three further terms. So
                        // APB_Prox_MF_Qbit and APB_Qbit always enable checkBox10. APB_PrX_MF
                        // enables it only with em4xxx40AndReversalEnabled and AdvancedFunction.
                        // The listed types enable it only in ControllerMode.
                        checkBox10.Enabled = (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_HID_708 ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_HID_50A_E7A ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_AtQbit ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_WG ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_LPFX_PxS ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_AtXbitLED ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_PxPs_Qbit_PP ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_ProxAtQbit ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_HID ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_HID_PRX_SLIM) &&
                                                 deviceSetting.WiegandOutputSetting == DeviceSetting.WiegandOutputSettings.ControllerMode ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit ||
                                                 _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit ||
                                                 (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_PrX_MF && em4xxx40AndReversalEnabled && deviceSetting.AdvancedFunction);

                        // checkBox11 and checkBox17 share checkBox10's availability because the
                        // same hardware and mode conditions apply to all three.
                        checkBox11.Enabled = checkBox10.Enabled;
                        // For example, APB_Qbit enables all three boxes in any Wiegand mode, while
                        // APB_HID enables them only when WiegandOutputSetting is ControllerMode.
                        checkBox17.Enabled = checkBox10.Enabled;

                        // checkBox16 is written without regard to checkBox10's availability; the
                        // clearing step below never touches it.
                        checkBox16.Checked = deviceSetting.APBZoneOfflineEnabled;
                        // Both APBZone and any unknown mode show index 0. Only IDS selects index
                        // 1.
                        switch (deviceSetting.APBCommonSetFlagMode)
                        {
                            case DeviceSetting.APBCommonSetFlagModes.APBZone:
                                comboBox10.SelectedIndex = 0;
                                break;
                            case DeviceSetting.APBCommonSetFlagModes.IDS:
                                comboBox10.SelectedIndex = 1;
                                break;
                            default:
                                comboBox10.SelectedIndex = 0;
                                break;
                        }

                        // checkBox11 and checkBox10 receive the device values even when they are
                        // disabled; the block below may then clear them again.
                        checkBox19.Checked = deviceSetting.APBZoneSetFlagEnabled;
                        checkBox15.Checked = deviceSetting.APBZoneOpenDoorAfterAlarm;
                        checkBox11.Checked = deviceSetting.APBZoneClearOpositeFlag;
                        checkBox10.Checked = deviceSetting.APBZoneSetOpositeFlagAfterAPBAlarm;

                        // These values are written even when checkBox10 ends up disabled. The
                        // block below then clears options the hardware cannot use.
                        numericUpDown7.Value = deviceSetting.APBTimeInitialTimerValue;
                        checkBox18.Checked = deviceSetting.APBTimeOpenDoorAfterAlarm;
                        checkBox17.Checked = deviceSetting.APBTimeResetTimerAfterIDReadOnExitReader;

                        // numericUpDown6 and numericUpDown9 get device values only in this branch.
                        // In the elevator and old-firmware branches they are just disabled and
                        // keep their previous values.
                        numericUpDown6.Value = deviceSetting.APBAlarmAcousticSignalizationTime;
                        numericUpDown9.Value = deviceSetting.CardAlarmTime;

                        // If the device reports an option enabled that this hardware or mode
                        // cannot use, it is cleared. CfgUpload is called only when something
                        // actually changed, so the device and the form agree without an upload on
                        // every read.
                        if (!checkBox10.Enabled)
                        {
                            // changeValue collects whether any of the three boxes had to be
                            // cleared, so CfgUpload runs at most once per read, even when all
                            // three were set.
                            bool changeValue = false;
                            // Example: the device reports APBZoneSetOpositeFlagAfterAPBAlarm true
                            // on hardware where checkBox10 is disabled. The box is cleared,
                            // changeValue becomes true, and one upload follows after the other two
                            // checks.
                            if (checkBox10.Checked)
                            {
                                checkBox10.Checked = false;
                                changeValue = true;
                            }
                            if (checkBox11.Checked)
                            {
                                checkBox11.Checked = false;
                                changeValue = true;
                            }
                            if (checkBox17.Checked)
                            {
                                checkBox17.Checked = false;
                                changeValue = true;
                            }
                            // CfgUpload is called from inside this handler while the three combo
                            // handlers are still detached and before the hardware switch has
                            // filled the rest of the form.
                            if (changeValue) CfgUpload();
                        }
                    }
                }
                else
                {
                    // This branch sets the same six controls as the elevator branch; the two
                    // differ only in the text placed in label39.
                    panel7.Visible = true;
                    label39.Text = rsAPBFunctionAvailableInFirmware50;
                    panel6.Enabled = false;
                    numericUpDown6.Enabled = false;
                    numericUpDown9.Enabled = false;

                    label36.Enabled = false;
                    label40.Enabled = false;
                }

                // The stored pulse width is in units of 100, so a stored 3 is shown as 300.
                pulseWidthNumericUpDown.Value = deviceSetting.IDSControlPulseWidth * 100;

                // The three mirroring flags are taken from the device only with
                // em4xxx40AndReversalEnabled. Otherwise they are forced off. The image from
                // imageList5 marks whether any advanced EM option is active: 1 means at least one
                // is set, 0 means none.
                if (em4xxx40AndReversalEnabled)
                {
                    // These are form-level fields rather than controls, so the mirroring state
                    // read here persists after this handler returns.
                    EMSingleNibbleBitsMirroring = deviceSetting.EMSingleNibbleBitsMirroring;
                    EMBytesMirroring = deviceSetting.EMBytesMirroring;
                    EMSingleByteNibblesMirroring = deviceSetting.EMSingleByteNibblesMirroring;

                    // Example: only EMBytesMirroring true gives image 1; all three false gives
                    // image 0. The block after this one may replace the image again.
                    if (EMBytesMirroring || EMSingleByteNibblesMirroring || EMSingleNibbleBitsMirroring)
                        pictureBoxEMAdvancedSettings.Image = imageList5.Images[1];
                    else
                        pictureBoxEMAdvancedSettings.Image = imageList5.Images[0];
                }
                else
                {
                    // Forcing the fields false means a module on older firmware never keeps
                    // mirroring flags left over from a previously connected module.
                    EMSingleNibbleBitsMirroring = false;
                    EMBytesMirroring = false;
                    EMSingleByteNibblesMirroring = false;
                    pictureBoxEMAdvancedSettings.Image = imageList5.Images[0];
                }

                // When ch125kHzEnabled is set, this recomputes the indicator image and includes
                // the crosspoint flag. It overrides the image chosen just above.
                if (ch125kHzEnabled)
                {
                    // Any version that passes ch125kHzEnabled (1286 or more) also passes
                    // em4xxx40AndReversalEnabled (1285 or more), so the three mirroring flags
                    // tested next always come from the device here.
                    EMDisableCrosspointCodeInterpretation = deviceSetting.EMDisableCrosspointCodeInterpretation;

                    // Example: all three mirroring flags false and the crosspoint flag true shows
                    // image 1, replacing the image 0 chosen by the previous block.
                    if (EMBytesMirroring || EMSingleByteNibblesMirroring || EMSingleNibbleBitsMirroring || EMDisableCrosspointCodeInterpretation)
                        pictureBoxEMAdvancedSettings.Image = imageList5.Images[1];
                    else
                        pictureBoxEMAdvancedSettings.Image = imageList5.Images[0];
                }
                else
                    EMDisableCrosspointCodeInterpretation = false;

                // For APB_HID the EM64 option is shown in bold; for all other hardware EM40 is.
                // em40's font is built from em64's current Font. New Font objects are created on
                // every read.
                if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_HID)
                {
                    // The Font constructor that takes a prototype and a style builds a new Font
                    // with exactly that style, so the order of the two lines matters: em40 takes
                    // the Font em64 has just received.
                    em64RadioButton.Font = new Font(em64RadioButton.Font, FontStyle.Bold);
                    em40RadioButton.Font = new Font(em64RadioButton.Font, FontStyle.Regular);
                }
                else
                {
                    // Because the new style replaces rather than adds, an em64 button that was
                    // bold after an APB_HID read becomes regular again on the next read from other
                    // hardware.
                    em64RadioButton.Font = new Font(em64RadioButton.Font, FontStyle.Regular);
                    em40RadioButton.Font = new Font(em64RadioButton.Font, FontStyle.Bold);
                }





                // The timeout and standalone values below are written even when the group is
                // disabled, so they stay visible but cannot be edited on older firmware.
                if (atLeastOnlineCommandRepeatingFilterPolicySelector)
                {
                    // Only the group's Enabled state depends on firmware here; the timeout and
                    // standalone values below are assigned on every version.
                    groupBoxOnlineAuthorization.Enabled = true;
                }
                else
                {
                    groupBoxOnlineAuthorization.Enabled = false;
                }

                // The timeout is stored in units of 100, so a stored 5 is shown as 500.
                numericUpDownOnlineAuthorizationTimeout.Value = deviceSetting.OnlineAuthorizationTimeout * 100;
                // The standalone flag is copied as it stands; a failure in the scaled timeout just
                // before it would leave this checkbox unchanged.
                checkBoxStandaloneAutorizationAfterOnlineTimeoutEnabled.Checked = deviceSetting.StandaloneAuthorizationEnabledAfterOnlineTimeout;


                // Each hardware type gets its own arrangement of keypad, operating mode, Wiegand
                // and internal reader controls. In the shared pattern, a WGxx output setting
                // selects module mode 1 and the matching width button. The SYNC variants also tick
                // the synchronization checkbox. Anything else selects mode 0 and disables the
                // width buttons.
                switch (_connectedDeviceInfo.HardwareType)
                {
                    // APB_HID hides panelHIDConfiguration and forces the keypad to key code;
                    // KeypadFunctionSetting is never read for this type.
                    case DeviceInfo.HardwareTypes.APB_HID:
                        panelHIDConfiguration.Visible = false;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        // KeypadLockTime is stored in units of 10, so a stored 3 is shown as 30.
                        // Every case that writes numericUpDown8 uses the same factor, and the
                        // product must fit the control's range.
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        // keyCodeRadioButton was just checked, so this is true only when
                        // idRadioButton still reports Checked and Enabled.
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = true;

                        // On APB_HID, firmware at or above 1289 forces the synchronization
                        // checkbox off and locks it. Below that version it is left as it was.
                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            // APB_HID is the only type that turns the synchronization checkbox off
                            // and locks it from 1289; the other types enable it from the same
                            // threshold. Below 1289 this type leaves the checkbox untouched.
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                            checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                        }

                        // APB_HID has no SYNC cases, so a WGxxSYNC value reaching this switch
                        // takes the default: module mode 0 with all four width buttons disabled.
                        switch (deviceSetting.WiegandOutputSetting)
                        {
                            case DeviceSetting.WiegandOutputSettings.WG26:
                                // Each WGxx case differs only in which width button is checked;
                                // all four are enabled together, and module mode 1 is selected.
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg26RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG32:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg32RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG42:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg42RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG44:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg44RadioButton.Checked = true;
                                break;

                            default:
                                // The default still checks wg26RadioButton, so one width button is
                                // checked even when all four are disabled.
                                moduleOperatingModeComboBox.SelectedIndex = 0;
                                wg26RadioButton.Enabled = false;
                                wg32RadioButton.Enabled = false;
                                wg42RadioButton.Enabled = false;
                                wg44RadioButton.Enabled = false;
                                wg26RadioButton.Checked = true;
                                break;
                        }

                        // The Wiegand input group is usable only in module mode 0, where the
                        // module takes a Wiegand input rather than producing one.
                        wiegandInputGroupBox.Enabled = moduleOperatingModeComboBox.SelectedIndex == 0;

                        // The inner switch reads the same WiegandOutputSetting. On APB_HID only
                        // ControllerMode gives Wiegand mode 1, and every other value that reached
                        // module mode 0 gives mode 0.
                        if (wiegandInputGroupBox.Enabled)
                        {
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.ControllerMode:
                                    wiegandOperatingModeComboBox.SelectedIndex = 1;
                                    break;

                                default:
                                    wiegandOperatingModeComboBox.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else wiegandOperatingModeComboBox.SelectedIndex = 0;

                        // The auxiliary WDI values are written before their Enabled states are
                        // worked out, so disabled controls still show the device values. A bit
                        // number outside a NumericUpDown's range throws into the catch.
                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Aux_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Aux_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_LastDataBit;

                        // The user bit-range options require a Wiegand operating mode above 0. The
                        // reverse and bit-range controls also require the user configuration
                        // checkbox to be ticked.
                        wgUserConfigurationEnabledCheckBox.Enabled = wiegandOperatingModeComboBox.SelectedIndex > 0;
                        // Example: Wiegand mode 1 with WDI_Aux_Enabled true enables the reverse
                        // checkbox and both bit-range controls. With mode 0 the user checkbox is
                        // disabled, and so are the other three, whatever WDI_Aux_Enabled says.
                        wgReverseDataBytesCheckBox.Enabled = wgUserConfigurationEnabledCheckBox.Checked && wgUserConfigurationEnabledCheckBox.Enabled;
                        wgFirstDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
                        wgLastDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;

                        // The internal reader group needs firmware 1031 or later. When it is
                        // disabled the EM controls fall back to EM64 and the default bit range 1
                        // to 25.
                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;

                        // The literal 1031 here is the same threshold as atLeastAPB15, written out
                        // again in each hardware case.
                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            // emUserConfigurationEnabledCheckBox decides whether the two EM
                            // bit-range controls and label30 and label31 can be used; the bit
                            // values themselves are written either way.
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            // Here all five EM buttons are enabled, including EM64, which the
                            // other cases that set these buttons lock.
                            em24RadioButton.Enabled = true;
                            em32RadioButton.Enabled = true;
                            em40RadioButton.Enabled = true;
                            em44RadioButton.Enabled = true;
                            em64RadioButton.Enabled = true;


                            switch (deviceSetting.EMFormatSetting)
                            {
                                case DeviceSetting.EMFormatSettings.EM24:
                                    em24RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.EMFormatSettings.EM32:
                                    em32RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.EMFormatSettings.EM40:
                                    em40RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.EMFormatSettings.EM44:
                                    em44RadioButton.Checked = true;
                                    break;

                                // On APB_HID an unlisted EM format falls back to EM64; the other
                                // hardware cases fall back to EM40.
                                default:
                                    em64RadioButton.Checked = true;
                                    break;
                            }


                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = false;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = true;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;
                        }

                        // On APB_HID the EM advanced settings link is always disabled.
                        linkLabelEMAdvancedSettings.Enabled = false;
                        pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;

                        break;

                    // APB_PrX_MF and APB_MPC share this case. Neither unlocks the keypad function
                    // group nor reads KeypadFunctionSetting.
                    case DeviceInfo.HardwareTypes.APB_PrX_MF:
                    case DeviceInfo.HardwareTypes.APB_MPC:
                        panelHIDConfiguration.Visible = false;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        // numericUpDown8.Enabled is not assigned in this case, so the lock time
                        // shows the new value but keeps whatever Enabled state it had before.
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        operatingModeGroupBox.Enabled = true;

                        // PrX_MF and MPC modules never offer reading synchronization, a Wiegand
                        // input, or internal reader configuration. Fixed defaults are shown: EM40,
                        // Wiegand bits 1 to 24, and EM bits 1 to 25.
                        checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                        checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                        // This WGxx switch fills in the width buttons, but the operating mode
                        // group is enabled here for these types.
                        switch (deviceSetting.WiegandOutputSetting)
                        {
                            case DeviceSetting.WiegandOutputSettings.WG26:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg26RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG32:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg32RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG42:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg42RadioButton.Checked = true;
                                break;

                            case DeviceSetting.WiegandOutputSettings.WG44:
                                moduleOperatingModeComboBox.SelectedIndex = 1;
                                wg26RadioButton.Enabled = true;
                                wg32RadioButton.Enabled = true;
                                wg42RadioButton.Enabled = true;
                                wg44RadioButton.Enabled = true;
                                wg44RadioButton.Checked = true;
                                break;

                            default:
                                moduleOperatingModeComboBox.SelectedIndex = 0;
                                wg26RadioButton.Enabled = false;
                                wg32RadioButton.Enabled = false;
                                wg42RadioButton.Enabled = false;
                                wg44RadioButton.Enabled = false;
                                wg26RadioButton.Checked = true;
                                break;
                        }

                        // The Wiegand input group is disabled without testing the module mode,
                        // unlike APB_HID, so wiegandOperatingModeComboBox always ends at index 0
                        // for these types.
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 0;

                        // Fixed display: user configuration off, no reversal, bits 1 to 24. The
                        // WDI_Aux fields are not read for these types.
                        wgUserConfigurationEnabledCheckBox.Checked = false;
                        wgReverseDataBytesCheckBox.Checked = false;
                        wgFirstDataBitNumericUpDown.Value = 1;
                        wgLastDataBitNumericUpDown.Value = 24;

                        // The EM section shows EM40 with bits 1 to 25 regardless of
                        // EMFormatSetting, WDI_Enabled and the WDI bit range.
                        internalReaderConfigurationGroupBox.Enabled = false;
                        em24RadioButton.Checked = false;
                        em32RadioButton.Checked = false;
                        em40RadioButton.Checked = true;
                        em44RadioButton.Checked = false;
                        em64RadioButton.Checked = false;
                        emUserConfigurationEnabledCheckBox.Checked = false;
                        emFirstDataBitNumericUpDown.Value = 1;
                        emLastDataBitNumericUpDown.Value = 25;

                        // pictureBoxEMAdvancedSettings.Enabled is not assigned in this case and
                        // keeps its previous state.
                        linkLabelEMAdvancedSettings.Enabled = false;

                        break;

                    // On APB_Prox_MF the reading synchronization option is usable only from
                    // firmware 1289. With it, the SYNC output variants select the same width
                    // button and tick the synchronization checkbox.
                    case DeviceInfo.HardwareTypes.APB_Prox_MF:
                        // panelHIDConfiguration is shown for APB_Prox_MF. The keypad group stays
                        // locked, yet the keypad radio buttons still reflect
                        // KeypadFunctionSetting.
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        switch (deviceSetting.KeypadFunctionSetting)
                        {
                            case DeviceSetting.KeypadFunctionSettings.IDReader:
                                idRadioButton.Checked = true;
                                break;

                            case DeviceSetting.KeypadFunctionSettings.PINReader:
                                pinRadioButton.Checked = true;
                                break;

                            default:
                                keyCodeRadioButton.Checked = true;
                                break;
                        }

                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        // Unlike APB_HID, the radio choice here comes from the device, so an
                        // IDReader setting can leave idRadioButton checked; the lock time is
                        // editable only if idRadioButton is also enabled.
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = true;

                        // From 1289 each WGxx value has a SYNC twin. The pair selects the same
                        // module mode and width button and differs only in the synchronization
                        // checkbox.
                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = true;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    // The non-SYNC cases clear the checkbox explicitly, so a tick
                                    // left over from a previous read does not remain.
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG26SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                    break;
                            }
                        }
                        else
                        {
                            // Below 1289 the SYNC values have no case, so for example a reported
                            // WG26SYNC takes the default: module mode 0 with the width buttons
                            // disabled.
                            checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    break;
                            }
                        }


                        // The group follows the module mode chosen above. Mode 1, from any WGxx or
                        // WGxxSYNC value, disables it.
                        wiegandInputGroupBox.Enabled = moduleOperatingModeComboBox.SelectedIndex == 0;

                        if (wiegandInputGroupBox.Enabled)
                        {
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.ControllerMode:
                                    wiegandOperatingModeComboBox.SelectedIndex = 1;
                                    break;
                                // Only APB_Prox_MF maps ControllerWithSyncSeparatedModeAPB to
                                // Wiegand operating mode 2. Other types leave that setting at
                                // index 0.
                                case DeviceSetting.WiegandOutputSettings.ControllerWithSyncSeparatedModeAPB:
                                    wiegandOperatingModeComboBox.SelectedIndex = 2;
                                    break;

                                default:
                                    wiegandOperatingModeComboBox.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else wiegandOperatingModeComboBox.SelectedIndex = 0;

                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Aux_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Aux_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_LastDataBit;

                        // Wiegand mode 2 also counts as above 0, so
                        // ControllerWithSyncSeparatedModeAPB enables the user configuration
                        // checkbox just as ControllerMode does.
                        wgUserConfigurationEnabledCheckBox.Enabled = wiegandOperatingModeComboBox.SelectedIndex > 0;
                        wgReverseDataBytesCheckBox.Enabled = wgUserConfigurationEnabledCheckBox.Checked && wgUserConfigurationEnabledCheckBox.Enabled;
                        wgFirstDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
                        wgLastDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;

                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            // From firmware 1034 the EM formats EM24 to EM44 can be chosen and
                            // EM64 is locked. Any other reported format shows EM40. Below 1034 all
                            // buttons lock on EM40.
                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = true;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM40:
                                        em40RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM44:
                                        em44RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }
                            }
                            else
                            {
                                // With a version of 1031 to 1033 the internal reader group is
                                // enabled and the device bit range is shown, but all five format
                                // buttons are locked on EM40.
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;
                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;
                            }

                            // The EM advanced link also requires em4xxx40AndReversalEnabled, even
                            // when the format buttons are usable.
                            linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }
                        else
                        {
                            // Below 1031 the device's WDI_Enabled and bit range are ignored and
                            // the defaults shown. The EM link is disabled here;
                            // em4xxx40AndReversalEnabled could not be true anyway, since its
                            // threshold is 1285.
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }

                        break;

                    // These Qbit and elevator types take their keypad function from the device but
                    // lock the operating mode. The Wiegand input group is forced to mode 2 and is
                    // usable only from firmware 1031. Its bit settings come from the WDI fields,
                    // not the WDI_Aux fields.
                    case DeviceInfo.HardwareTypes.APB_Qbit:
                    case DeviceInfo.HardwareTypes.APB_Qbit_PP:
                    case DeviceInfo.HardwareTypes.Elevator:
                        panelHIDConfiguration.Visible = false;
                        // These types enable keypadFunctionGroupBox with no subtype or firmware
                        // test.
                        keypadFunctionGroupBox.Enabled = true;
                        // The lock time value is written before the keypad switch, so the switch
                        // result only affects its Enabled state below.
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        switch (deviceSetting.KeypadFunctionSetting)
                        {
                            case DeviceSetting.KeypadFunctionSettings.PINReader:
                                pinRadioButton.Checked = true;
                                break;

                            case DeviceSetting.KeypadFunctionSettings.IDReader:
                                idRadioButton.Checked = true;
                                break;

                            default:
                                keyCodeRadioButton.Checked = true;
                                break;
                        }

                        // The keypad lock time is editable only for ID-reader keypads on firmware
                        // 1031 or later.
                        numericUpDown8.Enabled = idRadioButton.Checked && _connectedDeviceFirmwareVersion >= 1031;
                        // The operating mode group is locked and module mode 0 forced. The width
                        // buttons are not touched, so they keep the Enabled and Checked states
                        // left by an earlier read.
                        operatingModeGroupBox.Enabled = false;
                        moduleOperatingModeComboBox.SelectedIndex = 0;
                        wiegandInputGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                        // Wiegand mode 2 is set regardless of WiegandOutputSetting. With this
                        // group enabled, label29 later becomes enabled because the selected index
                        // is above 0.
                        wiegandOperatingModeComboBox.SelectedIndex = 2;

                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;

                        // EM24 is preselected and the group locked; EMFormatSetting is not read
                        // for these types.
                        internalReaderConfigurationGroupBox.Enabled = false;
                        em24RadioButton.Checked = true;
                        em32RadioButton.Checked = false;
                        em40RadioButton.Checked = false;
                        em44RadioButton.Checked = false;
                        em64RadioButton.Checked = false;
                        emUserConfigurationEnabledCheckBox.Checked = false;
                        emFirstDataBitNumericUpDown.Value = 1;
                        emLastDataBitNumericUpDown.Value = 25;

                        break;

                    // These types show fixed values. The Wiegand user configuration is shown off
                    // but keeps the device's reverse and bit range, and EM24 is preselected.
                    case DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit:
                    case DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit_PP:
                    case DeviceInfo.HardwareTypes.Elevator_Qbit:
                        panelHIDConfiguration.Visible = false;
                        keypadFunctionGroupBox.Enabled = false;
                        // numericUpDown8 gets neither a Value nor an Enabled state in this case,
                        // so it keeps what the previous read left.
                        keyCodeRadioButton.Checked = true;
                        operatingModeGroupBox.Enabled = false;
                        moduleOperatingModeComboBox.SelectedIndex = 0;
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 2;

                        wgUserConfigurationEnabledCheckBox.Checked = false;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;

                        internalReaderConfigurationGroupBox.Enabled = false;
                        em24RadioButton.Checked = true;
                        em32RadioButton.Checked = false;
                        em40RadioButton.Checked = false;
                        em44RadioButton.Checked = false;
                        em64RadioButton.Checked = false;
                        emUserConfigurationEnabledCheckBox.Checked = false;
                        emFirstDataBitNumericUpDown.Value = 1;
                        emLastDataBitNumericUpDown.Value = 25;

                        break;

                    case DeviceInfo.HardwareTypes.APB_PxPs_Qbit:
                        // The APB_Pxpsau_Qbit subtype on atLeastAPB30 has no keypad function
                        // choice and is forced to key code. The other subtypes take the function
                        // from the device and unlock the PIN-for-disarm schedule.
                        if (atLeastAPB30 && _connectedDeviceInfo.HardwareSubType == DeviceInfo.HardwareSubTypes.APB_Pxpsau_Qbit)
                        {
                            keypadFunctionGroupBox.Enabled = false;
                            keyCodeRadioButton.Checked = true;
                        }
                        else
                        {
                            keypadFunctionGroupBox.Enabled = true;
                            // Only this branch enables the PIN-for-disarm schedule and its label.
                            // The Pxpsau branch leaves their Enabled state as it was before this
                            // read.
                            comboBoxSuppressPINForDisarm.Enabled = true;
                            labelSuppressPINForDisarm.Enabled = true;
                            switch (deviceSetting.KeypadFunctionSetting)
                            {
                                case DeviceSetting.KeypadFunctionSettings.IDReader:
                                    idRadioButton.Checked = true;
                                    break;

                                case DeviceSetting.KeypadFunctionSettings.PINReader:
                                    pinRadioButton.Checked = true;
                                    break;

                                default:
                                    keyCodeRadioButton.Checked = true;
                                    break;
                            }
                        }


                        panelHIDConfiguration.Visible = true;


                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        // Example: idRadioButton checked with a version of 1030 keeps
                        // numericUpDown8 disabled; from 1031 it becomes editable.
                        numericUpDown8.Enabled = idRadioButton.Checked && _connectedDeviceFirmwareVersion >= 1031;
                        // The PIN-suppression schedule is editable only in PIN-reader mode on
                        // firmware 1034 or later. The same rule is applied again after the try
                        // block for all hardware.
                        comboBox6.Enabled = pinRadioButton.Checked && _connectedDeviceFirmwareVersion >= 1034;
                        operatingModeGroupBox.Enabled = true;

                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = true;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG26SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;
                            }
                        }
                        else
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                            checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    // Below firmware 1031 the WG32 and WG44 widths are
                                    // unavailable. A reported WG32 or WG44 then falls back to
                                    // showing WG42.
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg26RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    // Below 1289 only the WG32 and WG44 buttons carry a firmware
                                    // test. A version of 1031 to 1288 enables all four widths; the
                                    // test matters only below 1031.
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg32RadioButton.Enabled)
                                        wg32RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg44RadioButton.Enabled)
                                        wg44RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;

                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    break;
                            }
                        }

                        // This type never accepts a Wiegand input. The auxiliary Wiegand settings
                        // are shown as defaults, bits 1 to 24, regardless of the device.
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 0;

                        wgUserConfigurationEnabledCheckBox.Checked = false;
                        wgReverseDataBytesCheckBox.Checked = false;
                        wgFirstDataBitNumericUpDown.Value = 1;
                        wgLastDataBitNumericUpDown.Value = 24;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                // On this type only EM24, EM32 and EM40 can be chosen. A reported
                                // EM44 or EM64 is shown as EM40.
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }

                                // On this type the EM advanced link needs the format buttons to be
                                // usable, at 1034 or later, and em4xxx40AndReversalEnabled as
                                // well.
                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;

                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;

                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = false;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;

                            }

                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }

                        break;

                    // These ProxPass, attendance and PRP types follow the same synchronization and
                    // Wiegand width rules as APB_Prox_MF, but never take a Wiegand input.
                    case DeviceInfo.HardwareTypes.APB_ProxPass:
                    case DeviceInfo.HardwareTypes.APB_Attendance:
                    case DeviceInfo.HardwareTypes.APB_PRP_LF:
                    case DeviceInfo.HardwareTypes.APB_PRP_WGLED:
                    case DeviceInfo.HardwareTypes.APB_PRP_LF_LEDBUZ:
                        // panelHIDConfiguration is shown and the keypad forced to key code;
                        // KeypadFunctionSetting is not read for these types.
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = true;

                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = true;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG26SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;
                            }
                        }
                        else
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                            checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg26RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg32RadioButton.Enabled)
                                        wg32RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Checked = true;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg44RadioButton.Enabled)
                                        wg44RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;

                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    break;
                            }
                        }

                        // The Wiegand input group is disabled without reading the module mode, so
                        // wiegandOperatingModeComboBox always ends at 0 for these types.
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 0;

                        wgUserConfigurationEnabledCheckBox.Checked = false;
                        wgReverseDataBytesCheckBox.Checked = false;
                        wgFirstDataBitNumericUpDown.Value = 1;
                        wgLastDataBitNumericUpDown.Value = 24;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;
                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = false;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }

                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }

                        break;

                    // APB_DAC has no operating mode or Wiegand input. Its EM advanced link follows
                    // em4xxx40AndReversalEnabled even when the format buttons are locked or the
                    // internal reader group is disabled.
                    case DeviceInfo.HardwareTypes.APB_DAC:
                        // The HID configuration panel is shown, but the operating mode group is
                        // locked, module mode 0 is forced and the width buttons are disabled
                        // regardless of WiegandOutputSetting.
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = false;
                        moduleOperatingModeComboBox.SelectedIndex = 0;
                        wg26RadioButton.Enabled = false;
                        wg32RadioButton.Enabled = false;
                        wg42RadioButton.Enabled = false;
                        wg44RadioButton.Enabled = false;
                        wg26RadioButton.Checked = true;
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 0;

                        // APB_DAC shows the same fixed auxiliary Wiegand values as the PrX_MF and
                        // ProxPass cases: user configuration off, no reversal, bits 1 to 24.
                        wgUserConfigurationEnabledCheckBox.Checked = false;
                        wgReverseDataBytesCheckBox.Checked = false;
                        wgFirstDataBitNumericUpDown.Value = 1;
                        wgLastDataBitNumericUpDown.Value = 24;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;

                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;

                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }

                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }
                        break;

                    // These HID and AtQbit types allow a Wiegand input in module mode 0, where
                    // only ControllerMode maps to Wiegand operating mode 1.
                    case DeviceInfo.HardwareTypes.APB_HID_708:
                    case DeviceInfo.HardwareTypes.APB_HID_50A_E7A:
                    case DeviceInfo.HardwareTypes.APB_AtQbit:
                    case DeviceInfo.HardwareTypes.APB_Prox_WG:
                    case DeviceInfo.HardwareTypes.APB_AtXbitLED:
                    case DeviceInfo.HardwareTypes.APB_ProxAtQbit:
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = true;


                        // This block repeats APB_Prox_MF's synchronization and width rules; these
                        // types differ from it in the Wiegand input mapping and the locked EM44
                        // button.
                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = true;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG26SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;
                            }
                        }
                        else
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                            checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg26RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg32RadioButton.Enabled)
                                        wg32RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                    if (wg44RadioButton.Enabled)
                                        wg44RadioButton.Checked = true;
                                    else
                                        wg42RadioButton.Checked = true;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    break;
                            }
                        }


                        wiegandInputGroupBox.Enabled = moduleOperatingModeComboBox.SelectedIndex == 0;

                        if (wiegandInputGroupBox.Enabled)
                        {
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.ControllerMode:
                                    wiegandOperatingModeComboBox.SelectedIndex = 1;

                                    break;

                                default:
                                    wiegandOperatingModeComboBox.SelectedIndex = 0;

                                    break;
                            }
                        }
                        else wiegandOperatingModeComboBox.SelectedIndex = 0;

                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Aux_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Aux_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_LastDataBit;

                        // Because only ControllerMode gives Wiegand mode 1 here, the user
                        // configuration checkbox is enabled only for ControllerMode reached
                        // through module mode 0.
                        wgUserConfigurationEnabledCheckBox.Enabled = wiegandOperatingModeComboBox.SelectedIndex > 0;
                        wgReverseDataBytesCheckBox.Enabled = wgUserConfigurationEnabledCheckBox.Checked && wgUserConfigurationEnabledCheckBox.Enabled;
                        wgFirstDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
                        wgLastDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    // EM40 and any unknown format both select EM40 here.
                                    case DeviceSetting.EMFormatSettings.EM40:
                                        em40RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;
                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = false;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }

                        break;

                    case DeviceInfo.HardwareTypes.APB_LPFX_PxS:
                    case DeviceInfo.HardwareTypes.APB_PxPs_Qbit_PP:
                        // The APB_LPFX_Pxpsau subtype on atLeastAPB30 is forced to key code, as
                        // with the Qbit Pxpsau subtype.
                        if (atLeastAPB30 && _connectedDeviceInfo.HardwareSubType == DeviceInfo.HardwareSubTypes.APB_LPFX_Pxpsau)
                        {
                            // For APB_PxPs_Qbit_PP the test still compares its subtype with
                            // APB_LPFX_Pxpsau, so that type is locked only when its subtype has
                            // this value.
                            keypadFunctionGroupBox.Enabled = false;
                            keyCodeRadioButton.Checked = true;
                        }
                        else
                        {
                            keypadFunctionGroupBox.Enabled = true;
                            comboBoxSuppressPINForDisarm.Enabled = true;
                            labelSuppressPINForDisarm.Enabled = true;
                            switch (deviceSetting.KeypadFunctionSetting)
                            {
                                case DeviceSetting.KeypadFunctionSettings.IDReader:
                                    idRadioButton.Checked = true;
                                    break;

                                case DeviceSetting.KeypadFunctionSettings.PINReader:
                                    pinRadioButton.Checked = true;
                                    break;

                                default:
                                    keyCodeRadioButton.Checked = true;
                                    break;
                            }
                        }

                        panelHIDConfiguration.Visible = true;
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        numericUpDown8.Enabled = idRadioButton.Checked && _connectedDeviceFirmwareVersion >= 1031;
                        comboBox6.Enabled = pinRadioButton.Checked && _connectedDeviceFirmwareVersion >= 1034;
                        operatingModeGroupBox.Enabled = true;

                        if (_connectedDeviceFirmwareVersion >= 1289)
                        {
                            checkBoxSendReadingSynchronizationCommandsToController.Enabled = true;
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.WG26:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG26SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG32SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg32RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG42SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg42RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.WG44SYNC:
                                    moduleOperatingModeComboBox.SelectedIndex = 1;
                                    wg26RadioButton.Enabled = true;
                                    wg32RadioButton.Enabled = true;
                                    wg42RadioButton.Enabled = true;
                                    wg44RadioButton.Enabled = true;
                                    wg44RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = true;
                                    break;

                                // Only these types support PulseControl and StatusControl. Both
                                // select module mode 2, check the matching radio button, and
                                // disable the Wiegand input. The group is then recomputed below
                                // from module mode 0, so it stays disabled.
                                case DeviceSetting.WiegandOutputSettings.PulseControl:
                                    moduleOperatingModeComboBox.SelectedIndex = 2;
                                    // The control modes set neither the width buttons nor the
                                    // synchronization checkbox, so those keep the states left by
                                    // an earlier read.
                                    pulseControlRadioButton.Checked = true;
                                    wiegandInputGroupBox.Enabled = false;
                                    break;

                                case DeviceSetting.WiegandOutputSettings.StatusControl:
                                    moduleOperatingModeComboBox.SelectedIndex = 2;
                                    statusControlRadioButton.Checked = true;
                                    wiegandInputGroupBox.Enabled = false;
                                    break;

                                default:
                                    moduleOperatingModeComboBox.SelectedIndex = 0;
                                    wg26RadioButton.Enabled = false;
                                    wg32RadioButton.Enabled = false;
                                    wg42RadioButton.Enabled = false;
                                    wg44RadioButton.Enabled = false;
                                    wg26RadioButton.Checked = true;
                                    checkBoxSendReadingSynchronizationCommandsToController.Checked = false;

                                    break;
                            }
                        }
                        else
                        {
                            // Between firmware 1037 and 1288 PulseControl and StatusControl are
                            // recognised without reading synchronization. Below 1037 they fall to
                            // the default, module mode 0.
                            if (_connectedDeviceFirmwareVersion >= 1037)
                            {
                                checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                                checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                switch (deviceSetting.WiegandOutputSetting)
                                {
                                    case DeviceSetting.WiegandOutputSettings.WG26:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg26RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG32:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        if (wg32RadioButton.Enabled)
                                            wg32RadioButton.Checked = true;
                                        else
                                            wg42RadioButton.Checked = true;
                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG42:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG44:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        if (wg44RadioButton.Enabled)
                                            wg44RadioButton.Checked = true;
                                        else
                                            wg42RadioButton.Checked = true;
                                        break;

                                    // At 1037 to 1288 the control modes behave as in the 1289
                                    // branch, except that the synchronization checkbox is already
                                    // off and locked.
                                    case DeviceSetting.WiegandOutputSettings.PulseControl:
                                        moduleOperatingModeComboBox.SelectedIndex = 2;
                                        pulseControlRadioButton.Checked = true;
                                        wiegandInputGroupBox.Enabled = false;
                                        break;

                                    case DeviceSetting.WiegandOutputSettings.StatusControl:
                                        moduleOperatingModeComboBox.SelectedIndex = 2;
                                        statusControlRadioButton.Checked = true;
                                        wiegandInputGroupBox.Enabled = false;
                                        break;

                                    default:
                                        moduleOperatingModeComboBox.SelectedIndex = 0;
                                        wg26RadioButton.Enabled = false;
                                        wg32RadioButton.Enabled = false;
                                        wg42RadioButton.Enabled = false;
                                        wg44RadioButton.Enabled = false;
                                        wg26RadioButton.Checked = true;
                                        break;
                                }
                            }
                            else
                            {
                                // Below 1037 this switch has only the WGxx cases and the default,
                                // so PulseControl or StatusControl is shown as module mode 0.
                                checkBoxSendReadingSynchronizationCommandsToController.Enabled = false;
                                checkBoxSendReadingSynchronizationCommandsToController.Checked = false;
                                switch (deviceSetting.WiegandOutputSetting)
                                {
                                    case DeviceSetting.WiegandOutputSettings.WG26:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg26RadioButton.Checked = true;
                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG32:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        if (wg32RadioButton.Enabled)
                                            wg32RadioButton.Checked = true;
                                        else
                                            wg42RadioButton.Checked = true;
                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG42:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.WiegandOutputSettings.WG44:
                                        moduleOperatingModeComboBox.SelectedIndex = 1;
                                        wg26RadioButton.Enabled = true;
                                        wg32RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        wg42RadioButton.Enabled = true;
                                        wg44RadioButton.Enabled = _connectedDeviceFirmwareVersion >= 1031;
                                        if (wg44RadioButton.Enabled)
                                            wg44RadioButton.Checked = true;
                                        else
                                            wg42RadioButton.Checked = true;
                                        break;

                                    default:
                                        moduleOperatingModeComboBox.SelectedIndex = 0;
                                        wg26RadioButton.Enabled = false;
                                        wg32RadioButton.Enabled = false;
                                        wg42RadioButton.Enabled = false;
                                        wg44RadioButton.Enabled = false;
                                        wg26RadioButton.Checked = true;
                                        break;
                                }
                            }
                        }

                        // Example: module mode 2 from PulseControl leaves this false, so
                        // wiegandOperatingModeComboBox is set to 0 on the line below the next
                        // test.
                        wiegandInputGroupBox.Enabled = moduleOperatingModeComboBox.SelectedIndex == 0;

                        if (wiegandInputGroupBox.Enabled)
                        {
                            switch (deviceSetting.WiegandOutputSetting)
                            {
                                case DeviceSetting.WiegandOutputSettings.ControllerMode:
                                    wiegandOperatingModeComboBox.SelectedIndex = 1;
                                    break;

                                default:
                                    wiegandOperatingModeComboBox.SelectedIndex = 0;
                                    break;
                            }
                        }
                        else wiegandOperatingModeComboBox.SelectedIndex = 0;

                        // On these types the auxiliary Wiegand values are written, but their
                        // Enabled states are not recomputed here, so they keep their earlier
                        // state.
                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Aux_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Aux_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_LastDataBit;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;

                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;

                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;

                                        break;

                                    default:
                                        em40RadioButton.Checked = true;

                                        break;
                                }

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;

                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = false;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;

                            }

                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }
                        break;

                    // The slim HID reader has no operating mode choice. The Wiegand operating mode
                    // is fixed at 0, so the user bit-range controls end up disabled.
                    case DeviceInfo.HardwareTypes.APB_HID_PRX_SLIM:
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        keyCodeRadioButton.Checked = true;
                        numericUpDown8.Value = deviceSetting.KeypadLockTime * 10;
                        numericUpDown8.Enabled = (idRadioButton.Checked & idRadioButton.Enabled);
                        operatingModeGroupBox.Enabled = false;
                        moduleOperatingModeComboBox.SelectedIndex = 0;
                        wiegandInputGroupBox.Enabled = false;
                        wiegandOperatingModeComboBox.SelectedIndex = 0;

                        // This type still displays the device's WDI_Aux values, unlike the cases
                        // that show the fixed 1 to 24 defaults.
                        wgUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Aux_Enabled;
                        wgReverseDataBytesCheckBox.Checked = deviceSetting.WDI_Aux_Reverse;
                        wgFirstDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_FirstDataBit;
                        wgLastDataBitNumericUpDown.Value = deviceSetting.WDI_Aux_LastDataBit;

                        wgUserConfigurationEnabledCheckBox.Enabled = wiegandOperatingModeComboBox.SelectedIndex > 0;
                        wgReverseDataBytesCheckBox.Enabled = wgUserConfigurationEnabledCheckBox.Checked && wgUserConfigurationEnabledCheckBox.Enabled;
                        wgFirstDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;
                        wgLastDataBitNumericUpDown.Enabled = wgReverseDataBytesCheckBox.Enabled;

                        internalReaderConfigurationGroupBox.Enabled = _connectedDeviceFirmwareVersion >= 1031;

                        if (internalReaderConfigurationGroupBox.Enabled)
                        {
                            emUserConfigurationEnabledCheckBox.Checked = deviceSetting.WDI_Enabled;
                            emFirstDataBitNumericUpDown.Value = deviceSetting.WDI_FirstDataBit;
                            emLastDataBitNumericUpDown.Value = deviceSetting.WDI_LastDataBit;
                            emFirstDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            emLastDataBitNumericUpDown.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label30.Enabled = emUserConfigurationEnabledCheckBox.Checked;
                            label31.Enabled = emUserConfigurationEnabledCheckBox.Checked;

                            if (_connectedDeviceFirmwareVersion >= 1034)
                            {
                                em24RadioButton.Enabled = true;
                                em32RadioButton.Enabled = true;
                                em40RadioButton.Enabled = true;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;


                                switch (deviceSetting.EMFormatSetting)
                                {
                                    case DeviceSetting.EMFormatSettings.EM24:
                                        em24RadioButton.Checked = true;
                                        break;

                                    case DeviceSetting.EMFormatSettings.EM32:
                                        em32RadioButton.Checked = true;
                                        break;

                                    default:
                                        em40RadioButton.Checked = true;
                                        break;
                                }

                                linkLabelEMAdvancedSettings.Enabled = em4xxx40AndReversalEnabled;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                            else
                            {
                                em24RadioButton.Enabled = false;
                                em32RadioButton.Enabled = false;
                                em40RadioButton.Enabled = false;
                                em44RadioButton.Enabled = false;
                                em64RadioButton.Enabled = false;
                                em24RadioButton.Checked = false;
                                em32RadioButton.Checked = false;
                                em40RadioButton.Checked = true;
                                em44RadioButton.Checked = false;
                                em64RadioButton.Checked = false;

                                linkLabelEMAdvancedSettings.Enabled = false;
                                pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                            }
                        }
                        else
                        {
                            em24RadioButton.Checked = false;
                            em32RadioButton.Checked = false;
                            em40RadioButton.Checked = true;
                            em44RadioButton.Checked = false;
                            em64RadioButton.Checked = false;
                            emUserConfigurationEnabledCheckBox.Checked = false;
                            emFirstDataBitNumericUpDown.Value = 1;
                            emLastDataBitNumericUpDown.Value = 25;

                            linkLabelEMAdvancedSettings.Enabled = false;
                            pictureBoxEMAdvancedSettings.Enabled = linkLabelEMAdvancedSettings.Enabled;
                        }
                        break;


                    // Unlisted hardware types only lock the configurable groups and leave their
                    // values untouched.
                    default:
                        // panelHIDConfiguration is made visible even for unknown types, while the
                        // four configuration groups are locked.
                        panelHIDConfiguration.Visible = true;
                        keypadFunctionGroupBox.Enabled = false;
                        operatingModeGroupBox.Enabled = false;
                        wiegandInputGroupBox.Enabled = false;
                        internalReaderConfigurationGroupBox.Enabled = false;
                        break;
                }

                // label29 is enabled only when the Wiegand operating mode combo box is enabled and
                // a non-zero mode is selected.
                label29.Enabled = (wiegandOperatingModeComboBox.Enabled && wiegandOperatingModeComboBox.SelectedIndex > 0);

                // The two handlers are called once directly because they were detached while their
                // combo boxes changed. This applies their dependent enabling from the final
                // selections.
                moduleOperatingModeComboBox_SelectedIndexChanged(this, EventArgs.Empty);

                // Module mode is run first, then Wiegand mode, both with this form as sender and
                // EventArgs.Empty. The input 3 handler is not called here; EnableIO3 covers input
                // 3 after reattachment.
                wiegandOperatingModeComboBox_SelectedIndexChanged(this, EventArgs.Empty);

                if (_connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_DAC)
                {
                    // These are the same acoustic controls whose values were written near the
                    // start of the refresh; only their Enabled state is decided here, after the
                    // hardware switch.
                    numericUpDown3.Enabled = false;
                    numericUpDown4.Enabled = false;
                    numericUpDown5.Enabled = false;
                }
                else
                {
                    numericUpDown3.Enabled = true;
                    numericUpDown4.Enabled = true;
                    numericUpDown5.Enabled = true;
                }

                // atLeastAPBModulesSynchronization adds the synchronization mode and the
                // master-module option for input 3. With atLeastAPB30 alone, input 3 offers only
                // reading synchronization. Below that the Aperio group is locked.
                if (atLeastAPBModulesSynchronization)
                {
                    // DisabledSignalIsLow is index 0; any other status is index 1.
                    comboBoxInput3Logic.SelectedIndex = deviceSetting.Input3DisableStatus == DeviceSetting.IOStatuses.DisabledSignalIsLow ? 0 : 1;

                    // Input 2 uses the same mapping as input 3: DisabledSignalIsLow gives 0, any
                    // other status gives 1.
                    comboBoxInput2Logic.SelectedIndex = deviceSetting.Input2DisableStatus == DeviceSetting.IOStatuses.DisabledSignalIsLow ? 0 : 1;

                    // TF is index 0; any other ReadingSynchronizationMode, including unlisted
                    // values, gives index 1.
                    comboBoxIO3SyncMode.SelectedIndex = deviceSetting.ReadingSynchronizationMode == DeviceSetting.ReadingSynchronizationModes.TF ? 0 : 1;

                    // The master checkbox and input 3 index 2 both come from
                    // OperateAsMasterModuleForSynchronization, so they always agree after a read.
                    checkBoxMDEMReadingSynchronizeMaster.Checked = deviceSetting.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.OperateAsMasterModuleForSynchronization;

                    // Example: ThirdInputFunction ReadingSynchronization gives index 1 with the
                    // master checkbox unticked; any other value gives index 0.
                    if (deviceSetting.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.OperateAsMasterModuleForSynchronization)
                        comboBoxInput3Function.SelectedIndex = 2;
                    else if (deviceSetting.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.ReadingSynchronization)
                        comboBoxInput3Function.SelectedIndex = 1;
                    else
                        comboBoxInput3Function.SelectedIndex = 0;

                    // The checkbox wording is the inverse of the device flag, so a ticked box
                    // means auto-detection is off.
                    checkBoxDisableMifareSectorDataAutodection.Checked = !deviceSetting.AperioAutoDetectSectorData;
                    
                    // The Aperio interface can be configured only on the Prox_MF_Qbit and Qbit
                    // types, including their PP variants.
                    groupBoxAperioInterface.Enabled = _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit_PP || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit_PP;
                }
                else if (atLeastAPB30)
                {
                    // This branch runs for versions from 1288 up to below 1289. It sets logic and
                    // the input 3 function but leaves comboBoxIO3SyncMode and the master checkbox
                    // untouched.
                    comboBoxInput3Logic.SelectedIndex = deviceSetting.Input3DisableStatus == DeviceSetting.IOStatuses.DisabledSignalIsLow ? 0 : 1;

                    comboBoxInput2Logic.SelectedIndex = deviceSetting.Input2DisableStatus == DeviceSetting.IOStatuses.DisabledSignalIsLow ? 0 : 1;

                    // OperateAsMasterModuleForSynchronization falls to index 0 in this branch,
                    // since index 2 is selected only in the branch above.
                    if (deviceSetting.ThirdInputFunction == DeviceSetting.ThirdInputFunctionSettings.ReadingSynchronization)
                        comboBoxInput3Function.SelectedIndex = 1;
                    else
                        comboBoxInput3Function.SelectedIndex = 0;

                    checkBoxDisableMifareSectorDataAutodection.Checked = !deviceSetting.AperioAutoDetectSectorData;
                    
                    groupBoxAperioInterface.Enabled = _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Prox_MF_Qbit_PP || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit || _connectedDeviceInfo.HardwareType == DeviceInfo.HardwareTypes.APB_Qbit_PP;
                }
                else
                {
                    // Below atLeastAPB30 only the Aperio group is locked; the input logic and
                    // input 3 function controls keep their previous selections.
                    groupBoxAperioInterface.Enabled = false;
                }

                if (atLeastMDEMReadingSynchronizeMaster)
                {
                    comboBoxInput1Function.Enabled = true;
                    labelInput1Function.Enabled = true;
                    // The first input function is cached here so other handlers can read it. Below
                    // the required firmware it is reset to DoorMonitoring, so that cache never
                    // keeps a value from a previously connected module.
                    _connectedDeviceFirstInputFunction = deviceSetting.FirstInputFunction;
                    // Only IDSAlarmConfirmation gives index 1. DoorMonitoring and every other
                    // value give 0, while the cached field keeps the exact device value.
                    if (deviceSetting.FirstInputFunction == DeviceSetting.FirstInputFunctionSettings.IDSAlarmConfirmation)
                        comboBoxInput1Function.SelectedIndex = 1;
                    else
                        comboBoxInput1Function.SelectedIndex = 0;

                    checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Enabled = true;
                    checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Checked = deviceSetting.ReleaseLockWithREXButtonWhileTamperEnabled;
                }
                else
                {
                    _connectedDeviceFirstInputFunction = DeviceSetting.FirstInputFunctionSettings.DoorMonitoring;
                    comboBoxInput1Function.SelectedIndex = 0;
                    comboBoxInput1Function.Enabled = false;
                    labelInput1Function.Enabled = false;

                    // Below the threshold the REX-while-tamper option is shown unticked and
                    // locked, whatever the device reports.
                    checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Enabled = false;
                    checkBoxReleaseLockWithREXButtonWhileTamperEnabled.Checked = false;
                }

                // Reattach only after every programmatic index change, or the handlers would fire
                // once per assignment above. If an exception jumps to the catch first, the catch
                // reattaches them instead.
                moduleOperatingModeComboBox.SelectedIndexChanged += new EventHandler(moduleOperatingModeComboBox_SelectedIndexChanged);
                wiegandOperatingModeComboBox.SelectedIndexChanged += new EventHandler(wiegandOperatingModeComboBox_SelectedIndexChanged);
                comboBoxInput3Function.SelectedIndexChanged += new System.EventHandler(comboBoxInput3Function_SelectedIndexChanged);

                // EnableIO3 runs after the input 3 handler is reattached, so it sees the final
                // input 3 selections.
                EnableIO3();

                // The input 2 function panel is shown only for modules without HasInput2.
                if (_connectedDeviceInfo.HasInput2)
                    panelInput2Function.Visible = false;
                else
                    panelInput2Function.Visible = true;

                #endregion

                // Replays the last known status through the status handler, so status-driven
                // controls match the settings just loaded. Passing null as the sender means that
                // handler must not depend on the sender.
                if (_lastStatus != null)
                {
                    // This call sits inside the try, so an exception from the status handler also
                    // lands in the catch and its message box.
                    device_DeviceStatusChanged(null, _lastStatus);
                }

            }
            catch (Exception ex)
            {
                // Each handler is removed before it is added again. A handler that was already
                // reattached before the exception therefore ends up attached once, not twice, and
                // one still detached is restored.
                moduleOperatingModeComboBox.SelectedIndexChanged -= new EventHandler(moduleOperatingModeComboBox_SelectedIndexChanged);
                wiegandOperatingModeComboBox.SelectedIndexChanged -= new EventHandler(wiegandOperatingModeComboBox_SelectedIndexChanged);
                comboBoxInput3Function.SelectedIndexChanged -= new System.EventHandler(comboBoxInput3Function_SelectedIndexChanged);
                moduleOperatingModeComboBox.SelectedIndexChanged += new EventHandler(moduleOperatingModeComboBox_SelectedIndexChanged);
                wiegandOperatingModeComboBox.SelectedIndexChanged += new EventHandler(wiegandOperatingModeComboBox_SelectedIndexChanged);
                comboBoxInput3Function.SelectedIndexChanged += new System.EventHandler(comboBoxInput3Function_SelectedIndexChanged);
                // The message box is modal and owned by this form, with the form's own Text as its
                // caption. Controls already filled keep their new values and the rest keep their
                // old ones.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

            // This runs after the try block, so it still applies if the settings refresh failed
            // partway. It also overrides the comboBox6 value set in the hardware cases.
            comboBox6.Enabled = (pinRadioButton.Checked & pinRadioButton.Enabled & _connectedDeviceFirmwareVersion >= 1034);
            
            // When the module reports firmware newer than the highest version this tool supports,
            // timer5 is started.
            if (_connectedDeviceFirmwareVersion > _maxSupportedFirmwareVersion)
                timer5.Start();
            
        }
    }
}
