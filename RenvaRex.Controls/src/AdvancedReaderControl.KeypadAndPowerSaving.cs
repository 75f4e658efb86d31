/*
 * Copies each value edited in the reader settings controls into the bound `_reader` object and
 * keeps dependent controls enabled or disabled to match. Most handlers do nothing while `_reader`
 * is null. Combo box indexes are mapped to reader enum values. Power-saving and response check
 * boxes set or clear one flag each in a bit mask, leaving the other flags alone. Some handlers
 * refresh related controls after writing, such as the Wiegand function, the advanced function, the
 * keypad type and the Output2 function handlers. Keypad lock times are edited in tens and stored
 * divided by ten, and the Leave handlers round the edited value to keep it a multiple of ten that
 * still fits in a byte.
 */
using System;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;

namespace RenvaRex.Controls
{
	public partial class AdvancedReaderControl : UserControl, ITranslatable
	{
		#region Event handling
		#region EventHandler
		/// <summary>
		/// Maps the selected index to a Wiegand function: index 1 selects EntryReader, index 2
		/// selects ExternalReader, and any other index, including 0 and -1, selects Output3. If the
		/// hardware lacks the chosen function, a warning is shown and SelectedIndex is reset.
		/// Setting SelectedIndex to a different value raises this event again, so the nested call
		/// writes the fallback function to the reader.
		/// </summary>
		private void comboBoxWiegandInterfaceFunction_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				switch (comboBoxWiegandInterfaceFunction.SelectedIndex)
				{
					case 1:
						if (_reader.SupportsEntryReader)
						{
							_reader.WiegandInterfaceFunction = Reader.WiegandInterfaceFunctions.EntryReader;
						}
						else
						{
							// The message puts the unsupported-value text first. It then shows the
							// option label and the chosen item, each on its own tab-indented line,
							// and ends with the item the box falls back to, here item 0.
							HiTMessageBox.Warning(string.Format("{0}{1}\t- {2}: \"{3}\"{4}\t- {5}: \"{6}\"{7}{8}: \"{9}\".", rsConnectedHardwareDoesNotSupportSelectedValue, Environment.NewLine, rsOption, labelWiegandInterfaceFunction.Text, Environment.NewLine, rsValue, comboBoxWiegandInterfaceFunction.Items[comboBoxWiegandInterfaceFunction.SelectedIndex], Environment.NewLine, rsValueWillBeSetTo, comboBoxWiegandInterfaceFunction.Items[0]));
							comboBoxWiegandInterfaceFunction.SelectedIndex = 0;
						}
						break;
					// Index 2 falls back step by step. If the reader supports EntryReader, it
					// drops to index 1, which re-enters this handler and sets EntryReader.
					// Otherwise it drops to index 0, which sets Output3.
					case 2:
						if (_reader.SupportsExternalReader)
						{
							_reader.WiegandInterfaceFunction = Reader.WiegandInterfaceFunctions.ExternalReader;
						}
						else if (_reader.SupportsEntryReader)
						{
							HiTMessageBox.Warning(string.Format("{0}{1}\t- {2}: \"{3}\"{4}\t- {5}: \"{6}\"{7}{8}: \"{9}\".", rsConnectedHardwareDoesNotSupportSelectedValue, Environment.NewLine, rsOption, labelWiegandInterfaceFunction.Text, Environment.NewLine, rsValue, comboBoxWiegandInterfaceFunction.Items[comboBoxWiegandInterfaceFunction.SelectedIndex], Environment.NewLine, rsValueWillBeSetTo, comboBoxWiegandInterfaceFunction.Items[1]));
							comboBoxWiegandInterfaceFunction.SelectedIndex = 1;
						}
						else
						{
							HiTMessageBox.Warning(string.Format("{0}{1}\t- {2}: \"{3}\"{4}\t- {5}: \"{6}\"{7}{8}: \"{9}\".", rsConnectedHardwareDoesNotSupportSelectedValue, Environment.NewLine, rsOption, labelWiegandInterfaceFunction.Text, Environment.NewLine, rsValue, comboBoxWiegandInterfaceFunction.Items[comboBoxWiegandInterfaceFunction.SelectedIndex], Environment.NewLine, rsValueWillBeSetTo, comboBoxWiegandInterfaceFunction.Items[0]));
							comboBoxWiegandInterfaceFunction.SelectedIndex = 0;
						}

						break;
					default:
						_reader.WiegandInterfaceFunction = Reader.WiegandInterfaceFunctions.Output3;
						break;
				}
				// update the Output3 controls as well
				RefreshIO3Controls(_reader);
				RefreshEntryReaderKeypadControls(_reader);
			}
		}
		/// <summary>
		/// AdvancedFunction changes what the REX button and input 2 controls may show, so both are
		/// refreshed right after the flag is stored.
		/// </summary>
		private void checkBoxAdvancedFunction_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.AdvancedFunction = checkBoxAdvancedFunction.Checked;
				RefreshCheckBoxEnableREXButton(_reader);
				RefreshInput2Controls(_reader);
			}
		}
		private void numericUpDownKeypadLockTime_ValueChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				// The box holds the time in steps of ten, and the reader stores the tenth. The
				// decimal quotient is truncated by the byte cast: 150 becomes 15 and 155 (15.5)
				// also becomes 15.
				_reader.KeypadLockTime = (byte)(numericUpDownKeypadLockTime.Value / 10);
			}
		}
		private void numericUpDownDoorAjarTime_ValueChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.DoorAjarTime = (byte)numericUpDownDoorAjarTime.Value;
			}
		}
		#endregion
		#endregion
		#region Methods
		#region Protected
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The designer-created `components` container is disposed only on an explicit Dispose,
			// not on the finalizer path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Private
		/// <summary>
		/// If the reader has no REX button, the option is cleared on both the check box and the
		/// reader before the box is disabled. This keeps a true value from staying stored behind a
		/// control the user can no longer change.
		/// </summary>
		private void RefreshCheckBoxEnableREXButton(Reader reader)
		{
			if (reader.REXButtonAvailable)
			{
				checkBoxEnableREXButtonWhileTamperIsActive.Checked = reader.EnableREXButtonWhileTamperActive;
				checkBoxEnableREXButtonWhileTamperIsActive.Enabled = true;
			}
			else
			{
				checkBoxEnableREXButtonWhileTamperIsActive.Checked = false;
				reader.EnableREXButtonWhileTamperActive = false;
				checkBoxEnableREXButtonWhileTamperIsActive.Enabled = false;
			}
		}
		/// <summary>
		/// Rounds the typed value up to the next multiple of ten and caps it at 2550, which is 255
		/// × 10, the largest value whose tenth fits in the byte written by the ValueChanged
		/// handler. For example, 123 gives mod 3, then 7 is added, giving 130. A value of 2555
		/// rounds to 2560 and is capped to 2550. Assigning Value raises ValueChanged when it
		/// changes, so the rounded value reaches the reader.
		/// </summary>
		private void numericUpDownKeypadLockTime_Leave(object sender, EventArgs e)
		{
			int value = (int)numericUpDownKeypadLockTime.Value;
			int mod = value % 10;
			if (mod > 0)
			{
				mod = 10 - mod;
			}
			value = value + mod;
			if (value > 2550)
			{
				value = 2550;
			}
			numericUpDownKeypadLockTime.Value = value;
		}
		private void numericUpDownOutputOverloadAlarm_ValueChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.OutputOverloadAlarmTime = (byte)numericUpDownOutputOverloadAlarm.Value;
			}
		}
		private void checkBoxLEDOnStrikeRelease_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.LedOnStrikeRelease = checkBoxLEDOnStrikeRelease.Checked;
			}
		}
		/// <summary>
		/// Index 1 to 4 select the four blanking filter values in order. Index 0 and any other
		/// index, such as -1 with nothing selected, store NoBlankingFilter.
		/// </summary>
		private void comboBoxOutput1BlankingFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				switch (comboBoxOutput1BlankingFilter.SelectedIndex)
				{
					case 1:
						_reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.FiveOrGreaterAddress;
						break;
					case 2:
						_reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.SevenOrGreaterAddress;
						break;
					case 3:
						_reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.NineOrGreaterAddress;
						break;
					case 4:
						_reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.BlankingFilterSwitchOffTime;
						break;
					default:
						_reader.Output1OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.NoBlankingFilter;
						break;
				}
			}
		}
		/// <summary>
		/// Uses the same index mapping as the output 1 blanking filter, but writes the output 2
		/// setting.
		/// </summary>
		private void comboBoxOutput2BlankingFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				switch (comboBoxOutput2BlankingFilter.SelectedIndex)
				{
					case 1:
						_reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.FiveOrGreaterAddress;
						break;
					case 2:
						_reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.SevenOrGreaterAddress;
						break;
					case 3:
						_reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.NineOrGreaterAddress;
						break;
					case 4:
						_reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.BlankingFilterSwitchOffTime;
						break;
					default:
						_reader.Output2OverloadBlankingFilter = Reader.OutputOverloadBlankingFilter.NoBlankingFilter;
						break;
				}
			}
		}
		private void comboBoxAddressCount_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				try
				{
					// Index 0 means one address, so the count is the index plus one. Any exception
					// raised by the setter is shown in a message box instead of leaving the event
					// handler.
					_reader.AddressesCount = (byte)(comboBoxAddressCount.SelectedIndex + 1);
				}
				catch (Exception exception)
				{
					HiTMessageBox.Exception(exception);
				}
			}
		}
		/// <summary>
		/// CheckedChanged fires both on the radio button being unchecked and on the one being
		/// checked. The Checked test lets only the newly selected button write its keypad type, so
		/// the button losing its check cannot overwrite it.
		/// </summary>
		private void radioButtonEntryReaderKeypadKeyCode_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonEntryReaderKeypadKeyCode.Checked && _reader != null)
			{
				_reader.EntryReaderKeypadType = Reader.KeypadTypes.ProgrammableKeycode;
				RefreshEntryReaderKeypadControls(_reader);
			}
		}
		/// <summary>
		/// The PIN button stores FixedKeycode. Like its siblings, it then refreshes the entry
		/// reader keypad controls for the new type.
		/// </summary>
		private void radioButtonEntryReaderKeypadPIN_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonEntryReaderKeypadPIN.Checked && _reader != null)
			{
				_reader.EntryReaderKeypadType = Reader.KeypadTypes.FixedKeycode;
				RefreshEntryReaderKeypadControls(_reader);
			}
		}
		private void radioButtonEntryReaderKeypadID_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonEntryReaderKeypadID.Checked && _reader != null)
			{
				_reader.EntryReaderKeypadType = Reader.KeypadTypes.ID;
				RefreshEntryReaderKeypadControls(_reader);
			}
		}
		/// <summary>
		/// The type test skips a null selection and any item that is not a Schedule. The reader
		/// stores the schedule's Number, not its position in the list.
		/// </summary>
		private void comboBoxEntryReaderKeypadSuppressPIN_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null && comboBoxEntryReaderKeypadSuppressPIN.SelectedItem is Schedule)
			{
				_reader.EntryReaderSuppressPINScheduleIndex = ((Schedule)comboBoxEntryReaderKeypadSuppressPIN.SelectedItem).Number;
			}
		}
		/// <summary>
		/// Same as the entry reader handler, but sets the reader's own suppress-PIN schedule.
		/// </summary>
		private void comboBoxKeypadSuppressPIN_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null && comboBoxKeypadSuppressPIN.SelectedItem is Schedule)
			{
				_reader.SuppressPINScheduleIndex = ((Schedule)comboBoxKeypadSuppressPIN.SelectedItem).Number;
			}
		}
		private void numericUpDownEntryReaderKeypadLockTime_ValueChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				// Stores the tenth of the shown time, truncated, as with the keypad lock time: 40
				// becomes 4.
				_reader.EntryReaderKeypadLockTime = (byte)(numericUpDownEntryReaderKeypadLockTime.Value / 10);
			}
		}
		/// <summary>
		/// Rounds up to a multiple of ten and caps at 2550, as the keypad lock time Leave handler
		/// does. For example, 41 becomes 50.
		/// </summary>
		private void numericUpDownEntryReaderKeypadLockTime_Leave(object sender, EventArgs e)
		{
			int value = (int)numericUpDownEntryReaderKeypadLockTime.Value;
			int mod = value % 10;
			if (mod > 0)
			{
				mod = 10 - mod;
			}
			value = value + mod;
			if (value > 2550)
			{
				value = 2550;
			}
			numericUpDownEntryReaderKeypadLockTime.Value = value;
		}
		/// <summary>
		/// OR sets only the backlight flag, and AND with the complement clears only it. The other
		/// power-saving flags chosen by the sibling check boxes are kept.
		/// </summary>
		private void checkBoxPwsKeypadBacklight_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsKeypadBacklight.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.KeypadBacklight;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.KeypadBacklight;
				}
			}
		}
		private void checkBoxPwsKeypadFunction_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsKeypadFunction.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.KeypadFunction;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.KeypadFunction;
				}
			}
		}
		/// <summary>
		/// Each power-saving check box owns exactly one flag of PowersaveSetting, so toggling one
		/// box never changes another box's flag.
		/// </summary>
		private void checkBoxPwsReader125kHz_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsReader125kHz.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.Read125KHz;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.Read125KHz;
				}
			}
		}
		private void checkBoxPwsReader1356MHz_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsReader1356MHz.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.Read1356MHz;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.Read1356MHz;
				}
			}
		}
		private void checkBoxPwsLogoBacklight_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsLogoBacklight.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.LogoBacklight;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.LogoBacklight;
				}
			}
		}
		private void checkBoxPwsLockKeyBacklight_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsLockKeyBacklight.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.LockKeyBacklight;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.LockKeyBacklight;
				}
			}
		}
		/// <summary>
		/// The LED bar check box controls the VuMeter flag.
		/// </summary>
		private void checkBoxPwsLedbar_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsLedbar.Checked)
				{
					_reader.PowersaveSetting |= JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.VuMeter;
				}
				else
				{
					_reader.PowersaveSetting &= ~JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.VuMeter;
				}
			}
		}
		/// <summary>
		/// Wake-up triggers are a separate bit mask from PowersaveSetting. Each of the four trigger
		/// check boxes sets or clears one WakeupTriggers flag in the same way.
		/// </summary>
		private void checkBoxPwsMediaDetected_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsMediaDetected.Checked)
				{
					_reader.WakeupTrigger |= JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.ReaderMedia;
				}
				else
				{
					_reader.WakeupTrigger &= ~JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.ReaderMedia;
				}
			}
		}
		private void checkBoxPwsKeyPressed_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsKeyPressed.Checked)
				{
					_reader.WakeupTrigger |= JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.ReaderKey;
				}
				else
				{
					_reader.WakeupTrigger &= ~JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.ReaderKey;
				}
			}
		}
		private void checkBoxPwsWiegandMedia_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsWiegandMedia.Checked)
				{
					_reader.WakeupTrigger |= JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.WiegandMedia;
				}
				else
				{
					_reader.WakeupTrigger &= ~JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.WiegandMedia;
				}
			}
		}
		private void checkBoxPwsWiegandKeyPressed_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxPwsWiegandKeyPressed.Checked)
				{
					_reader.WakeupTrigger |= JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.WiegandKey;
				}
				else
				{
					_reader.WakeupTrigger &= ~JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.WiegandKey;
				}
			}
		}
		/// <summary>
		/// The index, cast to byte, is used only if it names a defined PowersaveTimeouts member.
		/// Any other index stores 0 instead of an undefined enum value.
		/// </summary>
		private void comboBoxPwsIdleTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (Enum.IsDefined(typeof(JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts), (byte)comboBoxPwsIdleTime.SelectedIndex))
				{
					_reader.PowersaveTimeout = (JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts)(byte)comboBoxPwsIdleTime.SelectedIndex;
				}
				else
				{
					_reader.PowersaveTimeout = 0;
				}
			}
		}
		/// <summary>
		/// Validated the same way as the idle time: an index with no AlsSensitivitySettings member
		/// stores 0.
		/// </summary>
		private void comboBoxAlsSensitivity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (Enum.IsDefined(typeof(JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings), (byte)comboBoxAlsSensitivity.SelectedIndex))
				{
					_reader.AlsSensitivitySetting = (JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings)(byte)comboBoxAlsSensitivity.SelectedIndex;
				}
				else
				{
					_reader.AlsSensitivitySetting = 0;
				}
			}
		}
		/// <summary>
		/// Only sets the controls, not the reader. Each control whose state actually changes raises
		/// its own handler, and that handler writes the matching flag or value to the reader. This
		/// applies the recommended set in one click.
		/// </summary>
		private void linkLabelPwsRecommendedSetting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			checkBoxPwsKeypadBacklight.Checked = true;
			checkBoxPwsKeypadFunction.Checked = false;
			checkBoxPwsReader125kHz.Checked = false;
			checkBoxPwsReader1356MHz.Checked = false;
			checkBoxPwsLogoBacklight.Checked = true;
			checkBoxPwsLockKeyBacklight.Checked = true;
			checkBoxPwsLedbar.Checked = true;
			checkBoxPwsMediaDetected.Checked = true;
			checkBoxPwsKeyPressed.Checked = true;
			checkBoxPwsWiegandMedia.Checked = true;
			checkBoxPwsWiegandKeyPressed.Checked = true;
			comboBoxPwsIdleTime.SelectedIndex = 1;
			comboBoxAlsSensitivity.SelectedIndex = 2;
		}
		/// <summary>
		/// Enables the Output2 controls as a chain. Everything is disabled unless
		/// Reader.SupportsOutput2FunctionConfiguration is true. With function index 0, the pulse
		/// time, key code and response controls are disabled. With a non-zero function but key code
		/// index 0, only the response signal controls stay disabled.
		/// </summary>
		private void Refresh705Controls()
		{
			if (_reader != null)
			{
				if (Reader.SupportsOutput2FunctionConfiguration)
				{
					labelOutput2Function.Enabled = true;
					comboBoxOutput2Function.Enabled = true;
					if (comboBoxOutput2Function.SelectedIndex > 0)
					{
						labelOutput2PulseTime.Enabled = true;
						numericUpDownOutput2PulseTime.Enabled = true;
						labelOutput2FunctionKeyCode.Enabled = true;
						comboBoxOutput2FunctionKeyCode.Enabled = true;

						if (comboBoxOutput2FunctionKeyCode.SelectedIndex == 0)
						{
							labelOutput2FunctionResponse.Enabled = false;
							checkBoxOutput2ResponseSignalOpticalConfirmation.Enabled = false;
							checkBoxOutput2ResponseSignalAcousticConfirmation.Enabled = false;
						}
						else
						{
							labelOutput2FunctionResponse.Enabled = true;
							checkBoxOutput2ResponseSignalOpticalConfirmation.Enabled = true;
							checkBoxOutput2ResponseSignalAcousticConfirmation.Enabled = true;
						}
					}
					else
					{
						labelOutput2PulseTime.Enabled = false;
						numericUpDownOutput2PulseTime.Enabled = false;
						labelOutput2FunctionKeyCode.Enabled = false;
						comboBoxOutput2FunctionKeyCode.Enabled = false;
						labelOutput2FunctionResponse.Enabled = false;
						checkBoxOutput2ResponseSignalAcousticConfirmation.Enabled = false;
						checkBoxOutput2ResponseSignalOpticalConfirmation.Enabled = false;
					}
				}
				else
				{
					labelOutput2Function.Enabled = false;
					comboBoxOutput2Function.Enabled = false;
					labelOutput2PulseTime.Enabled = false;
					numericUpDownOutput2PulseTime.Enabled = false;
					labelOutput2FunctionKeyCode.Enabled = false;
					comboBoxOutput2FunctionKeyCode.Enabled = false;
					labelOutput2FunctionResponse.Enabled = false;
					checkBoxOutput2ResponseSignalAcousticConfirmation.Enabled = false;
					checkBoxOutput2ResponseSignalOpticalConfirmation.Enabled = false;
				}
			}
		}
		private void comboBoxOutput2Function_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				// The selected index is cast straight to the Output2Functions value. The controls
				// are then refreshed so the pulse time and key code fields follow the new
				// function.
				_reader.Output2Function = (JalvoNix.ELDARA.DeviceSetting.Output2Functions)(byte)comboBoxOutput2Function.SelectedIndex;
				Refresh705Controls();
			}
		}
		private void numericUpDownOutput2PulseTime_ValueChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.Output2PulseTime = (byte)numericUpDownOutput2PulseTime.Value;
			}
		}
		private void comboBoxOutput2FunctionKeyCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				// Index 0 stores 0xFF. Every other index stores one less than itself, so index 1
				// stores key code 0 and index 5 stores 4.
				if (comboBoxOutput2FunctionKeyCode.SelectedIndex == 0)
				{
					_reader.Output2FunctionTriggerKeyCode = 0xFF;
				}
				else
				{
					_reader.Output2FunctionTriggerKeyCode = (byte)(comboBoxOutput2FunctionKeyCode.SelectedIndex - 1);
				}
			}
			// Runs even without a reader, but Refresh705Controls itself does nothing while
			// `_reader` is null.
			Refresh705Controls();
		}
		/// <summary>
		/// The optical and acoustic check boxes each own one flag of Output2FunctionResponseSignal,
		/// set with OR and cleared with AND of the complement.
		/// </summary>
		private void checkBoxOutput2ResponseSignalOpticalConfirmation_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxOutput2ResponseSignalOpticalConfirmation.Checked)
				{
					_reader.Output2FunctionResponseSignal |= JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.OpticalConfirmation;
				}
				else
				{
					_reader.Output2FunctionResponseSignal &= ~JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.OpticalConfirmation;
				}
			}
		}
		private void checkBoxOutput2ResponseSignalAcousticConfirmation_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				if (checkBoxOutput2ResponseSignalAcousticConfirmation.Checked)
				{
					_reader.Output2FunctionResponseSignal |= JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.AcousticConfirmation;
				}
				else
				{
					_reader.Output2FunctionResponseSignal &= ~JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.AcousticConfirmation;
				}
			}
		}
		private void checkBoxReadEventsArchive_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.ReadEventsArchive = checkBoxReadEventsArchive.Checked;
			}
		}
		private void checkBoxDoNotWriteIDFormatConfiguration_CheckedChanged(object sender, EventArgs e)
		{
			if (_reader != null)
			{
				_reader.DoNotWriteIDFormatConfiguration = checkBoxDoNotWriteIDFormatConfiguration.Checked;
			}
		}
		#endregion
		#endregion
	}
}
