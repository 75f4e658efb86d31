/*
 * Holds the texts used by the reader settings control: labels, option names, longer hint texts and
 * messages. Each is a static string field marked [Translatable], and its initializer is the
 * default English text. Because the fields are static and not readonly, one assignment changes the
 * text for every instance of the control. The Reader property sends assignment through SetReader,
 * so setting it refills all controls. Reading it returns the stored reader, which stays null while
 * SetReader is filling the fields.
 */
using System;
using System.Collections.Generic; //GenericList
using System.Drawing;             //Color
using System.Windows.Forms;       //MessageBox, ToolTip
using HiT;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using HiT.Enums;
using HiT.Utils;
using RALLARIO.Winform.Configuration.Hardware;
using RALLARIO.Winform.Configuration.Users;
using RALLARIO.Winform.Globals;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Utils.Configuration;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    public partial class AdvancedReaderControl : UserControl, ITranslatable
    {
        /// <summary>
        /// Selected reader.
        /// </summary>
        public Reader Reader { get { return _reader; } set { SetReader(value); } }

  /// <summary>
  /// Private fields can be reached only inside AdvancedReaderControl; the public ones further down
  /// can also be read or reassigned by other classes.
  /// </summary>
  [Translatable]
        private static string rsDirect = "Direct";

  [Translatable]
        private static string rsReverse = "Reverse";

  /// <summary>
  /// The same words, together with rsHoldingMagnet's text, open the lines of
  /// rsHintStrikeControlType.
  /// </summary>
  [Translatable]
        private static string rsStandard = "Standard";

  [Translatable]
        private static string rsToggle = "Toggle";

  [Translatable]
        private static string rsPulse = "Pulse";

  [Translatable]
        private static string rsStrikeReleaseTime = "Strike release time [s]";

  [Translatable]
        private static string rsPulseWidth = "Pulse width [ms]";

  [Translatable]
        private static string rsBeepTime = "Beep time [s]";

  [Translatable]
        private static string rsDisabledWhen = "Disabled when";

  /// <summary>
  /// The label text is just Role; rsMaster and rsSlave below hold the default texts for the two
  /// roles.
  /// </summary>
  [Translatable]
        private static string rsSynchronizationRole = "Role";

  [Translatable]
        private static string rsNever = "Never";

  /// <summary>
  /// rsBeepOnStrikeRelease and rsBeepOnToggle share the same default text but are separate fields,
  /// so each can be given its own wording.
  /// </summary>
  [Translatable]
        private static string rsBeepOnStrikeRelease = "Beep";

  [Translatable]
        private static string rsBeepOnToggle = "Beep";

  [Translatable]
        private static string rsDoorContact = "DoorContact";

  [Translatable]
        private static string rsRequestToExitButton = "Request to exit button";

  [Translatable]
        private static string rsHandle = "Handle";

  [Translatable]
        private static string rsTamper = "Tamper";

  [Translatable]
        private static string rsDisabling = "Disabling";

  [Translatable]
        private static string rsSynchronizing = "Synchronizing";

  /// <summary>
  /// Several fields hold the same default word Off: this one, rsBlankingFilterOff, rsAlsOff,
  /// rsPowersaveOff and rsOutput2ActivationKeyOff. Each is still a separate entry with its own
  /// value.
  /// </summary>
  [Translatable]
        private static string rsOn = "On";

  [Translatable]
        private static string rsOff = "Off";

  [Translatable]
        private static string rsMaster = "Master";

  [Translatable]
        private static string rsSlave = "Slave";

  /// <summary>
  /// These two Wiegand texts and rsWiegandInput_ExternalReader further down are separate entries,
  /// and each keeps its own detail in parentheses.
  /// </summary>
  [Translatable]
        private static string rsWiegandOutput_WIO22 = "Output (WIO 22)";

  [Translatable]
        private static string rsWiegandInput_EntryReader = "Input (Entry reader)";

  [Translatable]
        private static string rsAdvancedFunction = "Advanced function";

  [Translatable]
        private static string rsAdvancedFunctionNotSupported = "Advanced function (not supported)";

  [Translatable]
        private static string rsAdvancedFunctionDoorController = "Double-sided single door control";

  [Translatable]
        private static string rsAdvancedFunctionRRF = "Module controls 2 doors (module occupies 2 consecutive addresses)";

  [Translatable]
        private static string rsAdvancedFunctionDEM = "Do not release door lock after reading valid ID by internal reader";

  [Translatable]
        private static string rsWiegandInterface = "Wiegand interface";

  [Translatable]
        private static string rsWiegandInterfaceNotAvailable = "Wiegand interface not available";

  [Translatable]
        private static string rsInputOutput3Function = "Input / output 3 function";

  [Translatable]
        private static string rsInput3Function = "Input 3 function";

  [Translatable]
        private static string rsOutput3Function = "Output 3 function";

  /// <summary>
  /// There are two variants of the input 2 notice; the second adds the reason that the module
  /// controls two doors.
  /// </summary>
  [Translatable]
        private static string rsInput2NotAvailable = "Input 2 not available";

  [Translatable]
        private static string rsInput2NotAvailableModuleControls2Doors = "Input 2 not available (module controls 2 doors)";

  /// <summary>
  /// The five blanking filter levels are public, so code outside this control can show the same
  /// texts.
  /// </summary>
  [Translatable]
        public static string rsBlankingFilterOff = "Off";

  [Translatable]
        public static string rsBlankingFilterShort = "Short";

  [Translatable]
        public static string rsBlankingFilterMedium = "Medium";

  [Translatable]
        public static string rsBlankingFilterLong = "Long";

  [Translatable]
        public static string rsBlankingFilterExtraLong = "Extra-long";

  [Translatable]
        private static string rsHintName = "Name of the reader – shown in the hardware structure";

  [Translatable]
        private static string rsHintReadEventsArchive = "Events archive of the Reader will be saved";

  [Translatable]
        private static string rsHintShortName = "Shortcut of the reader – if set, it is shown in the column header in the Users working panel";

  [Translatable]
        private static string rsHintUseForNewIdsRegistration = "Reader will be used for new IDs registration";

  [Translatable]
        private static string rsHintNote = "Various note describing the reader";

  [Translatable]
        private static string rsHintHardwareAddress = "Hardware address of the reader on the communication line";

  [Translatable]
        private static string rsHintDoNotConnectNow = "Reader will be ignored when the connection with the communication line is being established – reader will not get current configuration neither access permissions";

  [Translatable]
        private static string rsHintStrikeControlLogic = "Setting of the strike logic according to installed type of the door lock or door opener";

  /// <summary>
  /// String.Concat joins four lines into one text. The first three end with \r\n and the last does
  /// not, so the hint has four lines and no trailing line break.
  /// </summary>
  [Translatable]
        private static string rsHintStrikeControlType = String.Concat(
      "Standard – release the door lock for preset time and then locked again\r\n",
      "Toggle – changing the door lock status (released / locked)\r\n",
      "Pulse – door open function makes an impulse with the door lock output for a defined time given by a configurable Pulse width parameter (with a 10 ms step)\r\n",
      "Holding magnet - release the door holding magnet and lock them after the door is closed"
      );

  [Translatable]
        private static string rsHintStrikeRelease = "Maximal time of the door lock release after a valid identification";

  [Translatable]
        private static string rsHintBeep = "Acoustic signalization when the door lock is released";

  [Translatable]
        private static string rsHintLED = "Optic signalization when the door lock is released";

  [Translatable]
        private static string rsHintPermanentlyRelease = "Permanent door lock release according to specific schedule";

  [Translatable]
        private static string rsHintInput1Function = "Optional function of the first input – set it according to installation";

  [Translatable]
        private static string rsHintInput2Function = "Optional function of the second input – set it according to installation";

  [Translatable]
        private static string rsHintInput2NotAvailable = "Input 2 not available";

  [Translatable]
        private static string rsHintDisabledWhenInput2 = "Status of the second input when the open door function should be disabled";

  [Translatable]
        private static string rsHintInput3Function = "Input 3 function";

  [Translatable]
        private static string rsHintOutput3Function = "Output 3 function";

  [Translatable]
        private static string rsHintOutput3SynchronizingMaster = "Use output 3 as synchronizing master";

  [Translatable]
        private static string rsHintIO3Function = "Optional function of the third input/output – set it according to installation";

  [Translatable]
        private static string rsHintSynchronizationRole = "Setting the role of the reader when using the reading synchronization function";

  [Translatable]
        private static string rsHintIO3NotAvailable = "Input / output 3 not available";

  [Translatable]
        private static string rsHintIO3ControlsConnectedReadersBeepInput = "Input / output 3 is used as output to control connected reader's beeper";

  [Translatable]
        private static string rsHintDisabledWhenInput3 = "Status of the third input when the open door function should be disabled";

  [Translatable]
        private static string rsHintInput3IsUsedAsTamper = "Input 3 is used as tamper";

  /// <summary>
  /// The tamper, forced door, door ajar and output overload alarm hints share identical default
  /// text but remain separate fields.
  /// </summary>
  [Translatable]
        private static string rsHintTamperAlarm = "Activate alarm output and acoustic signalization for preset time";

  [Translatable]
        private static string rsHintForcedDoorAlarm = "Activate alarm output and acoustic signalization for preset time";

  [Translatable]
        private static string rsHintDoorAjarAlarm = "Activate alarm output and acoustic signalization for preset time";

  [Translatable]
        private static string rsHintDoorAjarTime = "Time period for leaving door open without activation of the alarm, after this period door ajar alarm is activated";

  [Translatable]
        private static string rsHintEnableREXButtonWhileTamperIsActive = "Enable / reject using of the REX button when tamper is active";

  [Translatable]
        private static string rsHintPulseWidth = "Pulse width [ms]";

  [Translatable]
        private static string rsHintBeepTime = "Beep time [s]";

  [Translatable]
        private static string rsHintActivateBeep = "Activate beep";

  [Translatable]
        private static string rsHintKeypadKeyCode = "Default setting of the keypad – Time & Attendance or no function of the keypad";

  [Translatable]
        private static string rsHintKeypadPIN = "Reader requires user’s PIN code alongside with valid ID";

  [Translatable]
        private static string rsHintKeypadSuppressPIN = "Select a schedule which will suppress PIN code requirement for a valid identification";

  [Translatable]
        private static string rsHintKeypadID = "Option enables entering a code at the keypad which is used as a user’s ID";

  [Translatable]
        private static string rsHintKeypadLockTime = "Locking up of the keypad for preset time when unknown ID is entered 5 times in a row ";

  [Translatable]
        private static string rsHintBeepWiegandInterfaceFunction = "Setting of the WIEGAND interface – set it according to installation";

  [Translatable]
        private static string rsHintOutputOverloadAlarmTime = "Activate alarm output and acoustic signalization for preset time";

  [Translatable]
        private static string rsHintBlankingFilter = "Activates blanking filter for selected output. Default (and recommended) value is Off but for some types of door locks it is necessary to set other value.";

  /// <summary>
  /// The quotes around BOX are escaped with backslashes, so the text itself contains the quote
  /// characters.
  /// </summary>
  [Translatable]
        private static string rsHintAddressesCount = "Count of hardware addresses (\"BOX\" module versions).";

  /// <summary>
  /// Joined with + into one string, with \r\n between its three lines and none after the last, in
  /// the same way as rsHintStrikeControlType.
  /// </summary>
  [Translatable]
        public static string rsHintOutput2Function = "Alarm – activates output 2 when the alarm signal is active\r\n" +
      "Pulse – activates output 2 for a defined by the Output 2 pluse time parameter (with a 1 s step)\r\n" +
      "Toggle – changing the output 2 status (On / Off)";

  [Translatable]
        public static string rsHintOutput2PulseTime = "Output 2 pulse time [s]";

  [Translatable]
        public static string rsHintOutput2KeyCode = "Key code to activate the output 2 function (except of Alarm)";

  [Translatable]
        public static string rsHintOutput2ResponseSignal = "Response to the output 2 function execution";

  [Translatable]
        public static string rsHintOutput2ResponseSignalOpticalConfirmation = "Optical response to the output 2 function execution";

  [Translatable]
        public static string rsHintOutput2ResponseSignalAcousticConfirmation = "Acoustic response to the output 2 function execution";

  [Translatable]
        private static string rsWiegandInput_ExternalReader = "Input (External reader)";

  /// <summary>
  /// Ends with a colon. The rsOption, rsValue and rsValueWillBeSetTo fields next to it hold short
  /// labels of the same kind.
  /// </summary>
  [Translatable]
        private static string rsConnectedHardwareDoesNotSupportSelectedValue = "Connected reader does not support selected option:";

  [Translatable]
        private static string rsOption = "Option";

  [Translatable]
        private static string rsValue = "Value";

  [Translatable]
        private static string rsValueWillBeSetTo = "Value will be set to";

  /// <summary>
  /// The escaped quotes put Pulse in quotation marks inside the message.
  /// </summary>
  [Translatable]
        private static string rsSelectedReaderDoesNotSupportPulseControl = "Selected reader does not support \"Pulse\" control.";

  /// <summary>
  /// SetReader picks the comboBoxAlsSensitivity item by the numeric value of
  /// reader.AlsSensitivitySetting, so the items in that combo box must follow the enum's order. A
  /// value past the last item leaves the box unselected.
  /// </summary>
  [Translatable]
        public static string rsAlsOff = "Off";

  [Translatable]
        public static string rsAlsLow = "Low";

  [Translatable]
        public static string rsAlsMiddle = "Middle";

  [Translatable]
        public static string rsAlsHigh = "High";

  /// <summary>
  /// The same rule holds for comboBoxPwsIdleTime, which SetReader selects by the numeric value of
  /// reader.PowersaveTimeout. If the box holds eight items, index 8 yields -1 and clears the
  /// selection.
  /// </summary>
  [Translatable]
        public static string rsPowersaveOff = "Off";

  [Translatable]
        public static string rsPowersaveAfter05seconds = "5 seconds";

  [Translatable]
        public static string rsPowersaveAfter10seconds = "10 seconds";

  [Translatable]
        public static string rsPowersaveAfter30seconds = "30 seconds";

  [Translatable]
        public static string rsPowersaveAfter01minute = "1 minute";

  [Translatable]
        public static string rsPowersaveAfter05minutes = "5 minutes";

  [Translatable]
        public static string rsPowersaveAfter15minutes = "15 minutes";

  [Translatable]
        public static string rsPowersaveAfter01hour = "1 hour";

  [Translatable]
        public static string rsHoldingMagnet = "Holding magnet";

  [Translatable]
        public static string rsOutput2ActivationKeyOff = "Off";

  /// <summary>
  /// comboBoxOutput2Function is selected the same way in SetReader, by the numeric value of
  /// reader.Output2Function.
  /// </summary>
  [Translatable]
        public static string rsOutput2FunctionAlarm = "Alarm";

  [Translatable]
        public static string rsOutput2FunctionPulse = "Pulse";

  [Translatable]
        public static string rsOutput2FunctionToggle = "Toggle";

  /// <summary>
  /// rsActiveWhen pairs with rsDisabledWhen above; rsHintActiveWhenInput3 and
  /// rsHintDisabledWhenInput3 describe the two cases for input 3.
  /// </summary>
  [Translatable]
        public static string rsActiveWhen = "Active when";

  [Translatable]
        private static string rsHintActiveWhenInput3 = "Status of the third input when selected function should be active";

  [Translatable]
        private static string rsHintDoNotWriteIDFormatConfiguration = "Do not overwrite ID format configuration (keep conguration set by another software).";
    }
}
