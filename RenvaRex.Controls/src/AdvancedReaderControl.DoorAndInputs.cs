/*
 * Keeps the door-strike, input 1 to 3, alarm-time and keypad sections of the reader settings form
 * in step with a reader object. The Refresh methods read a reader passed in, or only the current
 * control values, and set visibility, enablement, labels, tooltips and selected indexes. The event
 * handlers write each user change into the _reader field and do nothing while it is null. Several
 * handlers then call a Refresh method, so a single choice both updates the reader and re-lays out
 * its section. Some refresh steps set SelectedIndex or Checked themselves, which raises the
 * matching change event again when the value actually differs.
 */
using System;
using System.Windows.Forms;

using RALLARIO.Winform.Translations;
using RenvaRex.Classes;
using RenvaRex.Dialogs;

using IO3Functions = RenvaRex.Classes.Reader.IO3Functions;
using WiegandInterfaceFunctions = RenvaRex.Classes.Reader.WiegandInterfaceFunctions;
using IOStatuses = RenvaRex.Classes.Reader.IOStatuses;
using SynchronizationRoles = RenvaRex.Classes.Reader.SynchronizationRoles;
using StrikeControlTypes = RenvaRex.Classes.Reader.StrikeControlTypes;
using KeypadTypes = RenvaRex.Classes.Reader.KeypadTypes;
using JalvoNix.ELDARA;

namespace RenvaRex.Controls
{
   public partial class AdvancedReaderControl : UserControl, ITranslatable
   {
      /*Strike panel controls*/

      #region Strike Release Time

      private void RefreshStrikeReleaseTimeControls()
      {
         // Rebuilds the strike section from the strike-type combo's index alone, without reading
         // the reader. Indexes 1 and 2 force the control-logic combo to 0 and disable it. Index 2
         // swaps the release-time box for the pulse-width box. Only 3 and the default branch
         // enable the permanent-release schedule combo.
         switch (comboBoxStrikeControlType.SelectedIndex)
         {
            // Index 1 reuses the release-time field and its tooltips as a beep time, and the beep
            // checkbox text changes to the toggle wording.
            case 1: /*strike*/
               labelStrikeControlLogic.Enabled = false;
               // Setting SelectedIndex here raises the logic combo's SelectedIndexChanged when its
               // index was not already 0.
               comboBoxStrikeControlLogic.SelectedIndex = 0;
               comboBoxStrikeControlLogic.Enabled = false;

               labelStrikeReleaseTime.Text = rsBeepTime;
               toolTipHardware.SetToolTip(labelStrikeReleaseTime, rsHintBeepTime);
               toolTipHardware.SetToolTip(numericUpDownStrikeTime, rsHintBeepTime);
               toolTipHardware.SetToolTip(checkBoxBeepOnStrikeRelease, rsHintLED);
               toolTipHardware.SetToolTip(checkBoxLEDOnStrikeRelease, rsHintLED);

               panelStrikeTime.Visible = true;
               checkBoxBeepOnStrikeRelease.Visible = true;
               checkBoxLEDOnStrikeRelease.Visible = true;

               panelPulseWidth.Visible = false;

               checkBoxBeepOnStrikeRelease.Text = rsBeepOnToggle;

               labelStrikePermanentRelease.Enabled = false;
               comboBoxPermanentDoorLockRelease.Enabled = false;
               break;
            // Pulse mode hides the beep and LED checkboxes. It also unchecks the LED box, so a
            // value set in another mode is not carried while the box is hidden.
            case 2: /*strike pulse control*/
               labelStrikeControlLogic.Enabled = false;
               comboBoxStrikeControlLogic.SelectedIndex = 0;
               comboBoxStrikeControlLogic.Enabled = false;

               labelStrikeReleaseTime.Text = rsPulseWidth;
               toolTipHardware.SetToolTip(labelStrikeReleaseTime, rsHintPulseWidth);
               toolTipHardware.SetToolTip(numericUpDownPulseWidth, rsHintPulseWidth);

               panelPulseWidth.Visible = true;

               panelStrikeTime.Visible = false;

               checkBoxBeepOnStrikeRelease.Visible = false;
               checkBoxLEDOnStrikeRelease.Visible = false;
               checkBoxLEDOnStrikeRelease.Checked = false;

               labelStrikePermanentRelease.Enabled = false;
               comboBoxPermanentDoorLockRelease.Enabled = false;
               break;
            // Lock and the default branch, which also covers 0 and -1, produce identical control
            // state.
            case 3: /*lock*/
               labelStrikeControlLogic.Enabled = true;
               comboBoxStrikeControlLogic.Enabled = true;

               labelStrikeReleaseTime.Text = rsStrikeReleaseTime;
               toolTipHardware.SetToolTip(labelStrikeReleaseTime, rsHintStrikeRelease);
               toolTipHardware.SetToolTip(numericUpDownStrikeTime, rsHintStrikeRelease);
               toolTipHardware.SetToolTip(checkBoxBeepOnStrikeRelease, rsHintBeep);
               toolTipHardware.SetToolTip(checkBoxLEDOnStrikeRelease, rsHintLED);

               panelStrikeTime.Visible = true;
               checkBoxBeepOnStrikeRelease.Visible = true;
               checkBoxLEDOnStrikeRelease.Visible = true;

               panelPulseWidth.Visible = false;

               checkBoxBeepOnStrikeRelease.Text = rsBeepOnStrikeRelease;

               labelStrikePermanentRelease.Enabled = true;
               comboBoxPermanentDoorLockRelease.Enabled = true;
               break;
            default: /*not configured, default is 0 = lock*/
               labelStrikeControlLogic.Enabled = true;
               comboBoxStrikeControlLogic.Enabled = true;

               labelStrikeReleaseTime.Text = rsStrikeReleaseTime;
               toolTipHardware.SetToolTip(labelStrikeReleaseTime, rsHintStrikeRelease);
               toolTipHardware.SetToolTip(numericUpDownStrikeTime, rsHintStrikeRelease);
               toolTipHardware.SetToolTip(checkBoxBeepOnStrikeRelease, rsHintBeep);
               toolTipHardware.SetToolTip(checkBoxLEDOnStrikeRelease, rsHintLED);

               panelStrikeTime.Visible = true;
               checkBoxBeepOnStrikeRelease.Visible = true;
               checkBoxLEDOnStrikeRelease.Visible = true;

               panelPulseWidth.Visible = false;

               checkBoxBeepOnStrikeRelease.Text = rsBeepOnStrikeRelease;

               labelStrikePermanentRelease.Enabled = true;
               comboBoxPermanentDoorLockRelease.Enabled = true;
               break;
         }
         // Either time panel may just have become visible, so its width and the vertical offset of
         // its numeric box are recomputed.
         AlignPanelTimeControls();
      }

      private void comboBoxStrikeControlType_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Nothing is stored while no reader is loaded, and the layout refresh is skipped as well.
         if (_reader != null)
         {
            // Maps the combo index to a strike type: 1 gives Beep, 2 gives StrikePulsed and 3
            // gives Lock. Any other index, including 0 and -1, gives Permanently.
            switch (comboBoxStrikeControlType.SelectedIndex)
            {
                case 1: // Strike
                    _reader.StrikeControlType = StrikeControlTypes.Beep;
                    break;
                case 2: // Strike Pulse Control
                    // Pulse mode is stored only when the reader reports support for it. Otherwise
                    // the user gets a warning and the previous type stays stored until the reset
                    // below.
                    if (_reader.SupportsStrikePulseControl)
                    {
                        _reader.StrikeControlType = StrikeControlTypes.StrikePulsed;
                       
                    }
                    else
                    {
                        HiTMessageBox.Warning(rsSelectedReaderDoesNotSupportPulseControl);
                        // Changing the index from 2 to 0 raises SelectedIndexChanged again. The
                        // nested call stores Permanently and refreshes the section before this
                        // call reaches its own refresh.
                        comboBoxStrikeControlType.SelectedIndex = 0; //lock
                    }
                    break;
                case 3: // Lock
                    _reader.StrikeControlType = StrikeControlTypes.Lock;
                    break;
                default: // Not configured, default is 0 = Lock
                    _reader.StrikeControlType = StrikeControlTypes.Permanently;
                    break;
            }

            // The refresh reads the combo's current index, which after a rejected pulse selection
            // is already 0.
            RefreshStrikeReleaseTimeControls();
         }
      }

      private void AlignPanelTimeControls()
      {
         // Each panel is sized to its numeric box plus 3 pixels, and the box is centred
         // vertically. For example, a panel height of 31 and a box height of 20 give Top = (31 −
         // 20) / 2 = 5, because integer division drops the half pixel.
         panelStrikeTime.Width = numericUpDownStrikeTime.Width + 3;
         numericUpDownStrikeTime.Top = (panelStrikeTime.Height - numericUpDownStrikeTime.Height) / 2;

         panelPulseWidth.Width = numericUpDownPulseWidth.Width + 3;
         numericUpDownPulseWidth.Top = (panelPulseWidth.Height - numericUpDownPulseWidth.Height) / 2;
      }

      private void tableLayoutDoorControl_VisibleChanged(object sender, EventArgs e)
      {
         // Re-runs the alignment every time the door-control table is shown or hidden, so the
         // panels are fitted to the control sizes at that moment.
         AlignPanelTimeControls();
      }

      private void comboBoxPermanentDoorLockRelease_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Only Schedule items carry a number. A null selection or any other item type fails
            // the is-test and leaves the reader's index unchanged.
            if (comboBoxPermanentDoorLockRelease.SelectedItem is Schedule)
            {
               // Stores the schedule's own Number, not the combo position, so the order of items
               // in the list does not matter.
               _reader.PermanentStrikeReleaseScheduleIndex = ((Schedule)comboBoxPermanentDoorLockRelease.SelectedItem).Number;
            }
         }
      }

      private void numericUpDownPulseWidth_ValueChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Divides the displayed value by 10, and the int cast truncates toward zero. The mask
            // then keeps only the low seven bits, so the stored byte is 0 to 127. For example, 255
            // becomes 25.5 and then 25.
            _reader.StrikePulseWidth = (byte)((int)(numericUpDownPulseWidth.Value / 10) & 0x7F);     
         }
      }

      #endregion

      /*Input 1 panel controls*/
      #region Input 1

      private void RefreshInput1Controls(RenvaRex.Classes.Reader reader)
      {
         // Shows the function combo only for a reader reporting Input 1 support. A null reader is
         // treated like an unsupported one and gets the not-available label.
         if (reader != null)
         {
            if (reader.SupportsInput1)
            {
               labelInput1NotAvailable.Visible = false;
               comboBoxInput1Function.Visible = true;
            }
            else
            {
               labelInput1NotAvailable.Visible = true;
               comboBoxInput1Function.Visible = false;
            }
         }
         else
         {
            labelInput1NotAvailable.Visible = true;
            comboBoxInput1Function.Visible = false;
         }
      }
      #endregion

      /*Input 2 panel controls*/
      #region Input 2

      private void RefreshInput2Controls(RenvaRex.Classes.Reader reader)
      {
         // Three layouts are used. M2_FAM with AdvancedFunction shows the two-door message, a null
         // reader or one without Input 2 shows the generic message, and otherwise the combos are
         // shown. Both message layouts widen the panel to three columns, while the combo layout
         // uses one.
         bool twoDoorModuleControls = false;

         if (reader != null)
         {
             // The two-door case is tested first, so it wins even when the reader also reports
             // Input 2 support.
             twoDoorModuleControls = reader.HardwareType == DeviceInfo.HardwareTypes.M2_FAM && reader.AdvancedFunction;
         }

         if (twoDoorModuleControls)
         {
            tableLayoutDoorControl.SetColumnSpan(panelInput2Function, 3);

            comboBoxInput2Function.Visible = false;
            labelInput2NotAvailable.Visible = true;
            comboBoxInput2DislabledStatus.Visible = false;
            labelInput2DisabledStatus.Visible = false;

            labelInput2NotAvailable.Text = rsInput2NotAvailableModuleControls2Doors;
         }
         else if (reader == null || !reader.SupportsInput2)
         {
            tableLayoutDoorControl.SetColumnSpan(panelInput2Function, 3);

            comboBoxInput2Function.Visible = false;
            labelInput2NotAvailable.Visible = true;
            comboBoxInput2DislabledStatus.Visible = false;
            labelInput2DisabledStatus.Visible = false;

            labelInput2NotAvailable.Text = rsInput2NotAvailable;
         }
         else
         {
            tableLayoutDoorControl.SetColumnSpan(panelInput2Function, 1);

            comboBoxInput2Function.Visible = true;
            labelInput2NotAvailable.Visible = false;
            // These are shown here and then decided again by the firmware branch below.
            comboBoxInput2DislabledStatus.Visible = true;
            labelInput2DisabledStatus.Visible = true;

            // From firmware 1797 on, the disabled-status selector is always shown. On older
            // firmware it appears only while the Input 2 function combo sits at index 3, so that
            // combo's index must be set before this method runs.
            if (reader.FirmwareVersion >= 1797)
            {
               labelInput2DisabledStatus.Visible = true;
               comboBoxInput2DislabledStatus.Visible = true;

               // Ignored selects index 1 (FO) and any other status selects index 0 (FC). The
               // handler below reverses this mapping, but if it fires, a status other than Ignored
               // is written back as LOW_Status.
               if (reader.Input2DisabledStatus == IOStatuses.Ignored)
               {
                  comboBoxInput2DislabledStatus.SelectedIndex = 1; //FO
               }
               else
               {
                  comboBoxInput2DislabledStatus.SelectedIndex = 0; //FC
               }  
            }
            else
            {
               if (comboBoxInput2Function.SelectedIndex == 3)
               {
                  labelInput2DisabledStatus.Visible = true;
                  comboBoxInput2DislabledStatus.Visible = true;
               }
               else
               {
                  labelInput2DisabledStatus.Visible = false;
                  comboBoxInput2DislabledStatus.Visible = false;
               }

               if (reader.Input2DisabledStatus == IOStatuses.Ignored)
               {
                  comboBoxInput2DislabledStatus.SelectedIndex = 1; //FO
               }
               else
               {
                  comboBoxInput2DislabledStatus.SelectedIndex = 0; //FC
               }  
            }
         }
      }

      private void comboBoxInput2DislabledStatus_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Index 1 stores Ignored. Everything else, including -1 for no selection, stores
            // LOW_Status.
            if (comboBoxInput2DislabledStatus.SelectedIndex == 1)
            {
               _reader.Input2DisabledStatus = IOStatuses.Ignored; //FO
            }
            else
            {
               _reader.Input2DisabledStatus = IOStatuses.LOW_Status; //FC
            }  
         }
      }

      #endregion

      /*Input 3 and/or Output 3 panel controls*/
      #region IO3

      private void RefreshIO3Controls(RenvaRex.Classes.Reader reader)
      {
         // All four flags start false. A null reader therefore always lands in the final branch,
         // and reader is only dereferenced in branches reached after a non-null check.
         bool input3Available = false;
         bool output3Available = false;
         bool wiegandInterfaceConnectReader = false;
         bool doesNotFullyFitsSpace = false;

         if (reader != null)
         {
            // Input 3 and Output 3 availability depend on the hardware subtype, while the
            // tamper-only case below depends on the hardware type.
            input3Available = DeviceInfo.Input3Available(reader.HardwareSubType);
            output3Available = DeviceInfo.Output3Available(reader.HardwareSubType);
            wiegandInterfaceConnectReader = reader.WiegandInterfaceFunction == WiegandInterfaceFunctions.ConnectReader;
            doesNotFullyFitsSpace = reader.HardwareType == DeviceInfo.HardwareTypes.T100ID ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T200ID ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T100FP ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T200FP ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T5_ID ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T5_Universal ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.T5_FP ||
                                    reader.HardwareType == DeviceInfo.HardwareTypes.GT5_E_ST_NA;
         }

         // Picks one of four layouts from availability: both input and output, input only, output
         // only, or neither.
         if (input3Available && output3Available)
         {
            // With the Wiegand interface set to ConnectReader, IO3 appears only as the
            // entry-reader beep-control label. Every selector and the detail row are hidden, and
            // the panel spans three columns.
            if (wiegandInterfaceConnectReader)
            {
               tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 3);

               labelIO3Function.Text = rsInputOutput3Function;
               toolTipHardware.SetToolTip(labelIO3Function, rsHintIO3Function);

               checkBoxIO3SynchronizeReadingMaster.Visible = false;
               labelDeviceHasNotIO3.Visible = false;
               comboBoxIO3FunctionsComplete.Visible = false;
               comboBoxIO3FunctionsInputOnly.Visible = false;
               labelInput3ControllerTamper.Visible = false;
               labelIO3UsedForEntryReaderBeepControl.Visible = true;
               toolTipHardware.SetToolTip(labelIO3UsedForEntryReaderBeepControl, rsHintIO3ControlsConnectedReadersBeepInput);
               labelIO3DisabledStatus.Visible = false;
               panelInput3DisabledStatus.Visible = false;
            }
            else
            {
               // Otherwise the full function combo is shown, and the detail row beneath it depends
               // on the stored IO3Function.
               tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 1);

               labelIO3Function.Text = rsInputOutput3Function;
               toolTipHardware.SetToolTip(labelIO3Function, rsHintIO3Function);

               checkBoxIO3SynchronizeReadingMaster.Visible = false;
               labelDeviceHasNotIO3.Visible = false;
               comboBoxIO3FunctionsComplete.Visible = true;
               comboBoxIO3FunctionsInputOnly.Visible = false;
               labelInput3ControllerTamper.Visible = false;
               labelIO3UsedForEntryReaderBeepControl.Visible = false;

               // Combo order is 0 none, 1 DisableInput, 2 SyncReaderOutput and 3
               // RequestToExitButton, the same mapping comboBoxInput3Function_SelectedIndexChanged
               // uses. One label and panel are shared: they hold the FO/FC combo for disable and
               // request-to-exit, and the master/slave combo for sync.
               switch (reader.IO3Function)
               {
                  case IO3Functions.DisableInput:
                     comboBoxIO3FunctionsComplete.SelectedIndex = 1; // Disable input
                     labelIO3DisabledStatus.Text = rsDisabledWhen;
                     toolTipHardware.SetToolTip(labelIO3DisabledStatus, rsHintDisabledWhenInput3);

                     labelIO3DisabledStatus.Visible = true;
                     panelInput3DisabledStatus.Visible = true;
                     comboBoxIO3SynchronizationRole.Visible = false;
                     comboBoxIO3DisabledStatus.Visible = true;
                     toolTipHardware.SetToolTip(comboBoxIO3DisabledStatus, rsHintDisabledWhenInput3);
                     break;
                  case IO3Functions.SyncReaderOutput:
                     comboBoxIO3FunctionsComplete.SelectedIndex = 2; // Synchronize reader number
                     labelIO3DisabledStatus.Text = rsSynchronizationRole;
                     toolTipHardware.SetToolTip(labelIO3DisabledStatus, rsHintSynchronizationRole);

                     labelIO3DisabledStatus.Visible = true;
                     panelInput3DisabledStatus.Visible = true;
                     comboBoxIO3SynchronizationRole.Visible = true;
                     toolTipHardware.SetToolTip(comboBoxIO3SynchronizationRole, rsHintSynchronizationRole);
                     comboBoxIO3DisabledStatus.Visible = false;
                     break;
                  case IO3Functions.RequestToExitButton:
                     comboBoxIO3FunctionsComplete.SelectedIndex = 3; // Request to exit button
                     labelIO3DisabledStatus.Text = rsActiveWhen;
                     toolTipHardware.SetToolTip(labelIO3DisabledStatus, rsHintActiveWhenInput3);

                     labelIO3DisabledStatus.Visible = true;
                     panelInput3DisabledStatus.Visible = true;
                     comboBoxIO3SynchronizationRole.Visible = false;
                     comboBoxIO3DisabledStatus.Visible = true;
                     toolTipHardware.SetToolTip(comboBoxIO3DisabledStatus, rsHintActiveWhenInput3);
                     break;
                  default:
                     comboBoxIO3FunctionsComplete.SelectedIndex = 0; // No function
                     // With no function set, firmware 1797 or later still shows the active-when
                     // selector, while older firmware hides the whole detail row.
                     if (reader.FirmwareVersion >= 1797)
                     {
                        labelIO3DisabledStatus.Text = rsActiveWhen;
                        toolTipHardware.SetToolTip(labelIO3DisabledStatus, rsHintActiveWhenInput3);

                        labelIO3DisabledStatus.Visible = true;
                        panelInput3DisabledStatus.Visible = true;
                        comboBoxIO3SynchronizationRole.Visible = false;
                        comboBoxIO3DisabledStatus.Visible = true;
                        toolTipHardware.SetToolTip(comboBoxIO3DisabledStatus, rsHintActiveWhenInput3);
                     }
                     else
                     {
                        labelIO3DisabledStatus.Visible = false;
                        panelInput3DisabledStatus.Visible = false;
                        comboBoxIO3SynchronizationRole.Visible = false;
                        comboBoxIO3DisabledStatus.Visible = false;
                     }  
                     break;
               }

               // Both detail selectors are loaded on every pass, even when hidden, so a later
               // switch of function shows the stored status and role.
               if (reader.IO3DisabledStatus == IOStatuses.Ignored)
               {
                  comboBoxIO3DisabledStatus.SelectedIndex = 1; //FO
               }
               else
               {
                  comboBoxIO3DisabledStatus.SelectedIndex = 0; //FC
               }

               if (reader.IO3SynchronizationRole == SynchronizationRoles.Slave)
               {
                  comboBoxIO3SynchronizationRole.SelectedIndex = 1; //Slave
               }
               else
               {
                  comboBoxIO3SynchronizationRole.SelectedIndex = 0; //Master
               }
            }
         }
         else if (input3Available)
         {
            // For the listed hardware types, input 3 is shown as used for controller tamper, and
            // no function selector or detail row is offered.
            if (doesNotFullyFitsSpace)
            {
               labelIO3Function.Text = rsInput3Function;
               toolTipHardware.SetToolTip(labelIO3Function, rsHintInput3Function);

               tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 1);

               checkBoxIO3SynchronizeReadingMaster.Visible = false;
               labelDeviceHasNotIO3.Visible = false;
               comboBoxIO3FunctionsComplete.Visible = false;
               comboBoxIO3FunctionsInputOnly.Visible = false;
               labelInput3ControllerTamper.Visible = true;
               toolTipHardware.SetToolTip(labelInput3ControllerTamper, rsHintInput3IsUsedAsTamper);
               labelIO3UsedForEntryReaderBeepControl.Visible = false;
               labelIO3DisabledStatus.Visible = false;
               panelInput3DisabledStatus.Visible = false;
               comboBoxIO3SynchronizationRole.Visible = false;
               comboBoxIO3DisabledStatus.Visible = false;
            }
            else
            {
               // Input-only hardware gets the two-entry combo: index 0 is no function and 1 is
               // DisableInput. Any other stored function, such as SyncReaderOutput, is shown as
               // index 0.
               labelIO3Function.Text = rsInput3Function;
               toolTipHardware.SetToolTip(labelIO3Function, rsHintInput3Function);

               tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 1);

               checkBoxIO3SynchronizeReadingMaster.Visible = false;
               labelDeviceHasNotIO3.Visible = false;
               comboBoxIO3FunctionsComplete.Visible = false;
               comboBoxIO3FunctionsInputOnly.Visible = true;
               labelInput3ControllerTamper.Visible = false;
               labelIO3UsedForEntryReaderBeepControl.Visible = false;

               if (reader.IO3Function == IO3Functions.DisableInput)
               {
                  comboBoxIO3FunctionsInputOnly.SelectedIndex = 1; //Disable input
                  labelIO3DisabledStatus.Text = rsDisabledWhen;
                  toolTipHardware.SetToolTip(labelIO3DisabledStatus, rsHintDisabledWhenInput3);

                  labelIO3DisabledStatus.Visible = true;
                  panelInput3DisabledStatus.Visible = true;
                  comboBoxIO3SynchronizationRole.Visible = false;
                  comboBoxIO3DisabledStatus.Visible = true;
                  toolTipHardware.SetToolTip(comboBoxIO3DisabledStatus, rsHintDisabledWhenInput3);
               }
               else
               {
                  comboBoxIO3FunctionsInputOnly.SelectedIndex = 0; //No function
                  labelIO3DisabledStatus.Visible = false;
                  panelInput3DisabledStatus.Visible = false;
                  comboBoxIO3SynchronizationRole.Visible = false;
                  comboBoxIO3DisabledStatus.Visible = false;
               }

               if (reader.IO3DisabledStatus == IOStatuses.Ignored)
               {
                  comboBoxIO3DisabledStatus.SelectedIndex = 1; //FO
               }
               else
               {
                  comboBoxIO3DisabledStatus.SelectedIndex = 0; //FC
               }
            }
         }
         else if (output3Available)
         {
            // Output-only hardware gets a single sync checkbox instead of a combo. With
            // ConnectReader the checkbox is hidden and the beep-control label shown instead.
            tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 3);

            labelIO3Function.Text = rsOutput3Function;
            toolTipHardware.SetToolTip(labelIO3Function, rsHintOutput3Function);

            labelIO3DisabledStatus.Visible = false;
            panelInput3DisabledStatus.Visible = false;
            comboBoxIO3FunctionsComplete.Visible = false;
            labelInput3ControllerTamper.Visible = false;
            labelDeviceHasNotIO3.Visible = false;
            
            if (wiegandInterfaceConnectReader)
            {
               labelIO3UsedForEntryReaderBeepControl.Visible = true;
               checkBoxIO3SynchronizeReadingMaster.Visible = false;
            }
            else
            {
               labelIO3UsedForEntryReaderBeepControl.Visible = false;
               checkBoxIO3SynchronizeReadingMaster.Visible = true;
            }

            // The box is checked only for SyncReaderOutput; DisableInput and every other function
            // show as unchecked.
            if (reader.IO3Function == IO3Functions.SyncReaderOutput)
            {
               checkBoxIO3SynchronizeReadingMaster.Checked = true; //Synchronize reader number
            }
            else
            {
               checkBoxIO3SynchronizeReadingMaster.Checked = false; //No function
            }
         }
         else
         {
            // With neither input nor output 3, only the not-available label remains, spanning
            // three columns.
            tableLayoutDoorControl.SetColumnSpan(panelIO3Function, 3);
            labelIO3Function.Text = rsInputOutput3Function;
            toolTipHardware.SetToolTip(labelIO3Function, rsInputOutput3Function);

            labelIO3DisabledStatus.Visible = false;
            panelInput3DisabledStatus.Visible = false;
            labelIO3UsedForEntryReaderBeepControl.Visible = false;
            comboBoxIO3FunctionsComplete.Visible = false;
            labelInput3ControllerTamper.Visible = false;
            checkBoxIO3SynchronizeReadingMaster.Visible = false;
            labelDeviceHasNotIO3.Visible = true;
            toolTipHardware.SetToolTip(labelDeviceHasNotIO3, rsHintIO3NotAvailable);
         }
      }

      private void comboBoxInput3Function_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Serves both IO3 function combos and tells them apart by sender. Any other sender stores
         // nothing but still triggers the refresh.
         if (_reader != null)
         {
            if (sender == comboBoxIO3FunctionsComplete)
            {
               switch (comboBoxIO3FunctionsComplete.SelectedIndex)
               {
                  case 1: //Disable input
                     _reader.IO3Function = IO3Functions.DisableInput;
                     break;
                  case 2: //Synchronize reader number
                     _reader.IO3Function = IO3Functions.SyncReaderOutput;
                     break;
                  case 3: //Request to exit button
                     // Request-to-exit is stored only when the reader supports it. Otherwise the
                     // combo goes back to 0, which raises SelectedIndexChanged again, and the
                     // nested call stores NoFunction and refreshes.
                     if (_reader.SupportsInput3RequestToExitButtonFunction)
                     {
                        _reader.IO3Function = IO3Functions.RequestToExitButton;
                     }
                     else
                     {
                        comboBoxIO3FunctionsComplete.SelectedIndex = 0;
                     }
                     break;
                  default: //No function
                     _reader.IO3Function = IO3Functions.NoFunction;
                     break;
               }
            }
            else if (sender == comboBoxIO3FunctionsInputOnly)
            {
               // The input-only combo stores DisableInput for index 1 and NoFunction for any other
               // index.
               if (comboBoxIO3FunctionsInputOnly.SelectedIndex == 1)
               {
                  _reader.IO3Function = IO3Functions.DisableInput;
               }
               else
               {
                  _reader.IO3Function = IO3Functions.NoFunction;
               }
            }

            // Re-lays out the IO3 section for the new function. In the layout that shows the
            // sending combo, indexes 0 to 3 map back to the same index, so the refresh raises no
            // further change.
            RefreshIO3Controls(_reader);
         }
      }

      private void checkBoxIO3SynchronizeReadingMaster_CheckedChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Checked stores SyncReaderOutput and unchecked stores NoFunction, so unchecking also
            // clears any other function held by the reader. Unlike the combo handler, this one
            // does not refresh the section.
            if (checkBoxIO3SynchronizeReadingMaster.Checked)
            {
               _reader.IO3Function = IO3Functions.SyncReaderOutput;
            }
            else
            {
               _reader.IO3Function = IO3Functions.NoFunction;
            }
         }
      }

      private void comboBoxIO3SynchronizationRole_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Index 1 stores Slave, and 0 or -1 stores Master. This reverses the mapping
            // RefreshIO3Controls uses when it loads the combo.
            if (comboBoxIO3SynchronizationRole.SelectedIndex == 1)
            {
               _reader.IO3SynchronizationRole = SynchronizationRoles.Slave;
            }
            else
            {
               _reader.IO3SynchronizationRole = SynchronizationRoles.Master;
            }
         }
      }

      private void comboBoxIO3DisabledStatus_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Uses the same FO/FC mapping as input 2: index 1 stores Ignored and anything else
            // stores LOW_Status.
            if (comboBoxIO3DisabledStatus.SelectedIndex == 1)
            {
               _reader.IO3DisabledStatus = IOStatuses.Ignored; //FO
            }
            else
            {
               _reader.IO3DisabledStatus = IOStatuses.LOW_Status; //FC
            }  
         }
      }

      #endregion

      /*Tamper/Forced door/Door ajar panel controls*/
      #region Tampers & Alarms

      private void numericUpDownTamperAlarm_ValueChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // The decimal-to-byte cast drops any fraction and throws OverflowException outside 0
            // to 255, so the control's range has to stay within a byte.
            _reader.TamperAlarmTime = (byte)numericUpDownTamperAlarm.Value;
         }
      }

      private void numericUpDownForcedDoorAlarm_ValueChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Uses the same checked decimal-to-byte conversion as the tamper alarm time.
            _reader.ForcedDoorAlarmTime = (byte)numericUpDownForcedDoorAlarm.Value;
         }
      }

      private void numericUpDownDoorAjarAlarm_ValueChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Uses the same checked decimal-to-byte conversion as the tamper alarm time.
            _reader.DoorAjarAlarmTime = (byte)numericUpDownDoorAjarAlarm.Value;
         }
      }

      private void checkBoxEnableREXButtonWhileTamperIsActive_CheckedChanged(object sender, EventArgs e)
      {
         if (_reader != null)
         {
            // Copies the checkbox state straight into the reader, with no refresh.
            _reader.EnableREXButtonWhileTamperActive = checkBoxEnableREXButtonWhileTamperIsActive.Checked;
         }
      }

      #endregion

      /*Keypad panel controls*/
      #region Keypad

      private void RefreshKeypadControls(bool hasKeypad)
      {
         // The mode radios are enabled only when a keypad exists. The sub-options follow the
         // checked radio: key code enables neither, PIN enables suppress-PIN, and ID, or no radio
         // checked, enables lock time.
         if (hasKeypad)
         {
            panelKeypadNotAvailable.Visible = false;

            radioButtonKeypadKeyCode.Enabled = true;
            radioButtonKeypadPIN.Enabled = true;
            radioButtonKeypadID.Enabled = true;

            if (radioButtonKeypadKeyCode.Checked)
            {
               labelKeypadSuppressPIN.Enabled = false;
               comboBoxKeypadSuppressPIN.Enabled = false;
               labelKeypadLockTime.Enabled = false;
               numericUpDownKeypadLockTime.Enabled = false;
            }
            else if (radioButtonKeypadPIN.Checked)
            {
               labelKeypadSuppressPIN.Enabled = true;
               comboBoxKeypadSuppressPIN.Enabled = true;
               labelKeypadLockTime.Enabled = false;
               numericUpDownKeypadLockTime.Enabled = false;
            }
            else
            {
               labelKeypadSuppressPIN.Enabled = false;
               comboBoxKeypadSuppressPIN.Enabled = false;
               labelKeypadLockTime.Enabled = true;
               numericUpDownKeypadLockTime.Enabled = true;
            }
         }
         else
         {
             // Without a keypad, every option is disabled and the not-available panel is shown.
             // The radios' Checked states are left untouched.
             panelKeypadNotAvailable.Visible = true;

             radioButtonKeypadKeyCode.Enabled = false;
             radioButtonKeypadPIN.Enabled = false;
             radioButtonKeypadID.Enabled = false;
             labelKeypadSuppressPIN.Enabled = false;
             comboBoxKeypadSuppressPIN.Enabled = false;
             labelKeypadLockTime.Enabled = false;
             numericUpDownKeypadLockTime.Enabled = false;
         }
      }

      #endregion

      /*Entry reader (keypad and wiegand interface) panel controls*/
      #region Entry reader

      private void RefreshEntryReaderKeypadControls(RenvaRex.Classes.Reader reader)
      {
         // Uses the same three-way enabling as the keypad section, but requires entry-reader
         // support and the ConnectReader Wiegand function. The not-available panel shows only for
         // an existing reader without support.
         if (reader != null)
         {
            if(reader.SupportsEntryReader)
            {
                if (reader.WiegandInterfaceFunction == WiegandInterfaceFunctions.ConnectReader)
                {
                   panelEntryReaderNotAvailable.Visible = false;

                   radioButtonEntryReaderKeypadKeyCode.Enabled = true;
                   radioButtonEntryReaderKeypadPIN.Enabled = true;
                   radioButtonEntryReaderKeypadID.Enabled = true;

                   if (radioButtonEntryReaderKeypadKeyCode.Checked)
                   {
                      labelEntryReaderKeypadSuppressPIN.Enabled = false;
                      comboBoxEntryReaderKeypadSuppressPIN.Enabled = false;
                      labelEntryReaderKeypadLockTime.Enabled = false;
                      numericUpDownEntryReaderKeypadLockTime.Enabled = false;
                   }
                   else if (radioButtonEntryReaderKeypadPIN.Checked)
                   {
                      labelEntryReaderKeypadSuppressPIN.Enabled = true;
                      comboBoxEntryReaderKeypadSuppressPIN.Enabled = true;
                      labelEntryReaderKeypadLockTime.Enabled = false;
                      numericUpDownEntryReaderKeypadLockTime.Enabled = false;
                   }
                   else
                   {
                      labelEntryReaderKeypadSuppressPIN.Enabled = false;
                      comboBoxEntryReaderKeypadSuppressPIN.Enabled = false;
                      labelEntryReaderKeypadLockTime.Enabled = true;
                      numericUpDownEntryReaderKeypadLockTime.Enabled = true;
                   }
                }
                else
                {
                   // The reader supports an entry reader, but the Wiegand interface is not set to
                   // ConnectReader. The panel stays hidden and every option is disabled.
                   panelEntryReaderNotAvailable.Visible = false;

                   radioButtonEntryReaderKeypadKeyCode.Enabled = false;
                   radioButtonEntryReaderKeypadPIN.Enabled = false;
                   radioButtonEntryReaderKeypadID.Enabled = false;
                   labelEntryReaderKeypadSuppressPIN.Enabled = false;
                   comboBoxEntryReaderKeypadSuppressPIN.Enabled = false;
                   labelEntryReaderKeypadLockTime.Enabled = false;
                   numericUpDownEntryReaderKeypadLockTime.Enabled = false;
                }
            }
            else
            {
                panelEntryReaderNotAvailable.Visible = true;

                radioButtonEntryReaderKeypadKeyCode.Enabled = false;
                radioButtonEntryReaderKeypadPIN.Enabled = false;
                radioButtonEntryReaderKeypadID.Enabled = false;
                labelEntryReaderKeypadSuppressPIN.Enabled = false;
                comboBoxEntryReaderKeypadSuppressPIN.Enabled = false;
                labelEntryReaderKeypadLockTime.Enabled = false;
                numericUpDownEntryReaderKeypadLockTime.Enabled = false;
            }
         }
         else
         {
            // A null reader hides the not-available panel rather than showing it, unlike
            // RefreshInput1Controls, and disables every option.
            panelEntryReaderNotAvailable.Visible = false;
            
            radioButtonEntryReaderKeypadKeyCode.Enabled = false;
            radioButtonEntryReaderKeypadPIN.Enabled = false;
            radioButtonEntryReaderKeypadID.Enabled = false;
            labelEntryReaderKeypadSuppressPIN.Enabled = false;
            comboBoxEntryReaderKeypadSuppressPIN.Enabled = false;
            labelEntryReaderKeypadLockTime.Enabled = false;
            numericUpDownEntryReaderKeypadLockTime.Enabled = false;
         }
      }

      #endregion

      #region Keypad events

      private void radioButtonKeyCode_CheckedChanged(object sender, EventArgs e)
      {
         // Unchecking the previously selected radio also raises CheckedChanged. The Checked test
         // lets only the newly selected radio store its keypad type, once per switch.
         if (radioButtonKeypadKeyCode.Checked && _reader != null)
         {
            // Key code maps to Standard. The refresh then enables the sub-options that match the
            // new selection.
            _reader.KeypadType = KeypadTypes.Standard;
            RefreshKeypadControls(_reader.HasKeypad);
         }
      }

      private void radioButtonKeypadPIN_CheckedChanged(object sender, EventArgs e)
      {
         if (radioButtonKeypadPIN.Checked && _reader != null)
         {
            // PIN maps to KeypadTypes.PIN and enables the suppress-PIN option.
            _reader.KeypadType = KeypadTypes.PIN;
            RefreshKeypadControls(_reader.HasKeypad);
         }
      }

      private void radioButtonKeypadID_CheckedChanged(object sender, EventArgs e)
      {
         if (radioButtonKeypadID.Checked && _reader != null)
         {
            // ID maps to IDRedirector and enables the lock-time option.
            _reader.KeypadType = KeypadTypes.IDRedirector;
            RefreshKeypadControls(_reader.HasKeypad);
         }
      }

      #endregion
   }
}
