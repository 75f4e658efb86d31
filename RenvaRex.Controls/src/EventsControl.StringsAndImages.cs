/*
 * Holds EventsControl's default display texts as static string fields marked with the Translatable
 * attribute: captions for its top page button, date and time formats, messages for invalid
 * imported lines and fields, descriptions of reader events, and progress, filter, search, tooltip
 * and paging texts. Several texts are composite format strings whose {0} and {1} placeholders are
 * filled by the caller. The fields are static and not readonly, so one value serves every instance
 * and can be replaced at runtime. Per-instance "all" and manual-entry filter items, images shared
 * by all instances, row count limits and the CSV separator are also declared here.
 */
using RenvaRex.Classes;
using System;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>A user control.</summary>
    public partial class EventsControl : UserControl, IHiTControl, ITranslatable
    {
        #region Fields

        /// <summary>
        /// Caption, hint and header of the control's top page button.
        /// </summary>
        [Translatable] private static string rsTopButtonText = "Events";
        [Translatable] private static string rsTopButtonHint = "Events archive page";
        [Translatable] private static string rsTopButtonHeaderText = "Events archive";

        /// <summary>
        /// .NET custom format: HH is the 24-hour hour, so 2:05:09 in the afternoon shows as
        /// "14:05:09".
        /// </summary>
        [Translatable] private static string rsEventTimeFormat = "HH:mm:ss";
        /// <summary>
        /// Day and month are always two digits and the year four, separated by dots; capital MM is
        /// the month, while lowercase mm would be minutes.
        /// </summary>
        [Translatable] private static string rsEventDateFormat = "dd.MM.yyyy";
        [Translatable] private static string rsEventsOnline = "Events online";
        /// <summary>
        /// The caller's argument fills {0}; passing 3 gives "Events archive (3)".
        /// </summary>
        [Translatable] private static string rsEventsArchive = "Events archive ({0})";
        [Translatable] private static string rsLineX = "Line {0}:";
        /// <summary>
        /// {0} takes the number of fields found; formatting with 4 gives "Invalid fields count
        /// (4).".
        /// </summary>
        [Translatable] private static string rsInvalidFieldsCountX = "Invalid fields count ({0}).";
        /// <summary>
        /// The first placeholder takes the field number and the second the rejected text, which
        /// appears inside the quotes.
        /// </summary>
        [Translatable] private static string rsFieldX_DateTime = "Field {0} - value \"{1}\" is not valid date and time.";
        [Translatable] private static string rsFieldX_Guid = "Field {0} - value \"{1}\" is not valid guid.";
        /// <summary>
        /// A byte holds 0 to 255, so formatting with 3 and "300" gives: Field 3 - value "300" is
        /// not valid byte.
        /// </summary>
        [Translatable] private static string rsFieldX_Byte = "Field {0} - value \"{1}\" is not valid byte.";
        /// <summary>
        /// uint64 is unsigned, so a value such as "-1" cannot be parsed and would be reported here.
        /// </summary>
        [Translatable] private static string rsFieldX_UInt64 = "Field {0} - value \"{1}\" is not valid uint64.";
        /// <summary>
        /// {0} takes the name of a single reader; the plural variant below has no placeholder and
        /// ends with a colon.
        /// </summary>
        [Translatable] private static string rsEventsArchiveCannotBeReadFromTheXReader = "The events archive cannot be read from the \"{0}\" reader (missing license).";
        [Translatable] private static string rsEventsArchiveFromFollowingReadersCannotBeRead = "The events archive cannot be read from following readers (missing license):";

        /// <summary>
        /// The singular text has no placeholder, while the plural one takes the number of IDs in
        /// {0}.
        /// </summary>
        [Translatable] private static string rsCopyCardIDToColipboard = "Copy card ID to clipboard";
        [Translatable] private static string rsCopyCardIDsToColipboard = "Copy card IDs ({0}) to clipboard";

        /// <summary>
        /// Status texts shown while no readers are connected.
        /// </summary>
        [Translatable] private static string rsHiTAccessIsNotConnectedToTheReaders = "Program APS HiT is not connected to the readers.";
        [Translatable] private static string rsPressTheConnectButtonToDisplayEventsOnline = "Press the \"Connect\" button to display events online.";
        /// <summary>
        /// From here down to the DESFIRE key-change texts, each field is a description of a reader
        /// event or state; rsNA is the text for one without its own description.
        /// </summary>
        [Translatable] private static string rsNoEvents = "No events";
        [Translatable] private static string rsConnected = "Connected";
        [Translatable] private static string rsValid = "Valid ID";
        [Translatable] private static string rsInvalid = "Invalid ID";
        [Translatable] private static string rsUnknown = "Unknown ID";
        [Translatable] private static string rsDoorClosed = "Door closed";
        [Translatable] private static string rsDoorOpened = "Door opened";
        [Translatable] private static string rsInput2On = "Input 2 on";
        [Translatable] private static string rsInput2Off = "Input 2 off";
        [Translatable] private static string rsTamper = "Tamper";
        [Translatable] private static string rsDoorAjar = "Door ajar";
        [Translatable] private static string rsForcedDoor = "Forced door";
        [Translatable] private static string rsRemoteOpenDoorCommand = "Remote open door request";
        [Translatable] private static string rsStrikeReleased = "Strike released";
        [Translatable] private static string rsStrikeClosed = "Strike closed";
        [Translatable] private static string rsInput3On = "Input 3 on";
        [Translatable] private static string rsInput3Off = "Input 3 off";
        [Translatable] private static string rsSingleCardAdded = "Single ID added";
        [Translatable] private static string rsSingleCardDeleted = "Single ID deleted";
        [Translatable] private static string rsHardwareAddressChanged = "Hardware address changed";
        [Translatable] private static string rsRemoteConfigurationDownloaded = "Remote configuration downloaded";
        [Translatable] private static string rsRemoteAccessRightsDownloaded = "Remote access rights downloaded";
        [Translatable] private static string rsRemoteAccessRightsDeleted = "Remote access rights deleted";
        [Translatable] private static string rsServiceModeStarted_InsertID = "Service mode started - insert ID";
        [Translatable] private static string rsServiceModeStarted_DeleteID = "Service mode started - delete ID";
        [Translatable] private static string rsServiceMode_AllIDDeleted = "Service mode - delete all IDs";
        [Translatable] private static string rsServiceModeStopped = "Service mode stopped";
        [Translatable] private static string rsServiceMode_IDInserted = "Service mode - ID inserted";
        [Translatable] private static string rsServiceMode_IDDeleted = "Service mode - ID deleted";
        [Translatable] private static string rsTamperOK = "Tamper OK";
        [Translatable] private static string rsPINAlarm = "PIN alarm";
        [Translatable] private static string rsPINChanged = "PIN changed";
        [Translatable] private static string rsPINInvalid = "Invalid PIN";
        [Translatable] private static string rsDoorOK = "Door OK";
        [Translatable] private static string rsDisconnected = "Disconnected";
        [Translatable] private static string rsNA = "Event description not available";
        [Translatable] private static string rsRTCPowerLost = "RTC power lost";
        [Translatable] private static string rsKeypadLocked = "Keypad locked";
        [Translatable] private static string rsKeypadUnlocked = "Keypad unlocked";
        [Translatable] private static string rsUnlicensedID = "Unlicensed ID";
        [Translatable] private static string rsInvalidUserSetting = "Invalid user setting";
        [Translatable] private static string rsAperioEvent = "Aperio event";
        [Translatable] private static string rsIdsControlPulse = "IDS control - pulse";
        [Translatable] private static string rsIdsControlOutputOn = "IDS control - output on";
        [Translatable] private static string rsIdsControlOutputOff = "IDS control - output off";
        [Translatable] private static string rsIdsWarning = "IDS control - warning";
        [Translatable] private static string rsZoneAPBAlarm = "Zone APB alarm";
        [Translatable] private static string rsTimeAPBAlarm = "Time APB alarm";
        /// <summary>
        /// rsIDExpired holds only the short word, while rsInvalid_ExpiredID holds the full
        /// invalid-ID text.
        /// </summary>
        [Translatable] private static string rsIDExpired = "Expired";
        [Translatable] private static string rsInvalid_ExpiredID = "Invalid ID (expired)";
        [Translatable] private static string rsCardAlarm = "Card alarm";
        [Translatable] private static string rsStrikePulse = "Strike output - pulse";
        [Translatable] private static string rsFirmwareInitialization = "Firmware initialization";
        [Translatable] private static string rsDuressPIN = "Duress PIN";
        [Translatable] private static string rsEventsArchiveOverflow = "Events archive overflow";
        [Translatable] private static string rsRemoteCommand = "Remote command";
        /// <summary>
        /// These hold the same default texts as rsInput3On and rsInput3Off but, as separate fields,
        /// each keeps its own value if one is changed.
        /// </summary>
        [Translatable] private static string rsInput3_On = "Input 3 on";
        [Translatable] private static string rsInput3_Off = "Input 3 off";
        [Translatable] private static string rsDisabled = "Disabled";
        [Translatable] private static string rsEnabled = "Enabled";
        /// <summary>
        /// Variants of the invalid and denied texts that state the cause after a dash.
        /// </summary>
        [Translatable] private static string rsInvalid_Disabled = "Invalid - disabled";
        [Translatable] private static string rsDenied_Tamper = "Denied - tamper";
        [Translatable] private static string rsDenied_Disabled = "Denied - disabled";
        [Translatable] private static string rsPowerOn = "Power on (reset)";
        /// <summary>
        /// Results of online authorization, one text per outcome.
        /// </summary>
        [Translatable] private static string rsOnlineAuthorization_UnsupportedResult = "Online authorization - unsupported result";
        [Translatable] private static string rsOnlineAuthorization_UnexpectedResult = "Online authorization - unexpected result";
        [Translatable] private static string rsOnlineAuthorization_Timeout = "Online authorization - timed out";
        [Translatable] private static string rsOnlineAuthorization_AuthorizingPreviousID = "Online authorization - waiting for previous result";
        [Translatable] private static string rsOnlineAuthorization_MissingLicense = "Online authorization - missing license";
        [Translatable] private static string rsInvalidRollingCode = "Invalid rolling code";
        [Translatable] private static string rsOutput1Overload = "Output 1 overload";
        [Translatable] private static string rsOutput2Overload = "Output 2 overload";
        [Translatable] private static string rsOutput1OverloadAlarm = "Output 1 overload alarm";
        [Translatable] private static string rsOutput2OverloadAlarm = "Output 2 overload alarm";

        /// <summary>
        /// Denied-read texts that name a media type or frequency band; the text in the parentheses
        /// is what is shown, whatever the field's name says.
        /// </summary>
        [Translatable] private static string rsDeniedMediaRead_125kHz_TFEMPr = "Denied media read (125 kHz RALLARIO / EM)";
        [Translatable] private static string rsDeniedMediaRead_125kHz_Jablotron = "Denied media read (125 kHz Jablotron)";
        [Translatable] private static string rsDeniedMediaRead_125kHz_HIDProx = "Denied media read (125 kHz)";
        [Translatable] private static string rsDeniedMediaRead_1356MHz_32b = "Denied media read (13.56MHz 32bit UID)";
        [Translatable] private static string rsDeniedMediaRead_1356MHz_56b = "Denied media read (13.56MHz 56bit UID)";
        [Translatable] private static string rsDeniedMediaRead_1356MHz_MobileID = "Denied media read (TECH WELBEZO Mobile ID)";

        [Translatable] private static string rsExecuteOutput2FunctionRequested = "Execute output 2 function requested";
        [Translatable] private static string rsExecuteOutput2FunctionDenied = "Execute output 2 function denied";
        [Translatable] private static string rsRemoteExecuteOutput2FunctionRequested = "Remote execute output 2 function requested";
        [Translatable] private static string rsRemoteExecuteOutput2FunctionDenied = "Remote execute output 2 function denied";
        [Translatable] private static string rsOutput2On = "Output 2 on";
        [Translatable] private static string rsOutput2Off = "Output 2 off";
        [Translatable] private static string rsRtcFailed = "RTC failed";
        [Translatable] private static string rsRtcRestored = "RTC restored";
        /// <summary>
        /// These three spell the band "13,56 Mhz" with a comma, unlike the "13.56MHz" spelling used
        /// above.
        /// </summary>
        [Translatable] private static string rsDeniedMediaRead_1356MHz_TF1ID = "Denied media read (13,56 Mhz TF1 ID)";
        [Translatable] private static string rsDeniedMediaRead_1356MHz_USERID = "Denied media read (13,56 Mhz USER ID)";
        [Translatable] private static string rsDeniedMediaRead_1356MHz_CustomCard = "Denied media read (13,56 Mhz Custom card)";
        [Translatable] private static string rsMedia_1356MHz_CommunicationFailed = "Communication with 13,56 MHz media failed.";
        [Translatable] private static string rsDeviceDesfireConfiguration_KeyChangeAccepted = "Device DESFIRE key change accepted.";
        [Translatable] private static string rsDeviceDesfireConfiguration_KeyChangeRejected = "Device DESFIRE key change rejected.";


        /// <summary>
        /// {0} takes the progress value; passing 120 gives "Reading events (120)...".
        /// </summary>
        [Translatable] private static string rsReadingEvents = "Reading events ({0})...";
        [Translatable] private static string rsReadingWasCanceled = "Reading was canceled";
        /// <summary>
        /// Three separate count words; rs25Events and rsXEvents share the same default text.
        /// </summary>
        [Translatable] private static string rs1Events = "event";
        [Translatable] private static string rs25Events = "events";
        [Translatable] private static string rsXEvents = "events";
        
        /// <summary>
        /// Texts for the "all" entries of the reader, event, user, card ID and key-code filters.
        /// </summary>
        [Translatable] private static string rsAllReaders = "All readers";
        [Translatable] private static string rsAllEvents = "All events";
        [Translatable] private static string rsAllUsers = "All users";
        [Translatable] private static string rsAllCardIds = "All card ids";
        [Translatable] private static string rsAllKeyCodes = "All key codes";

        [Translatable] private static string rsFindCardID = "Find card ID";
        [Translatable] private static string rsFindUser = "Find user";
        /// <summary>
        /// {0} shows the rejected input inside quotes; formatting with "ABC" gives: Value "ABC" is
        /// not valid card id.
        /// </summary>
        [Translatable] private static string rsValueIsNotValidCardId = "Value \"{0}\" is not valid card id.";

        /// <summary>
        /// Tooltip texts for the selection, search, paging, refresh and cancel buttons.
        /// </summary>
        [Translatable] private static string rsToolTipSelectAllReaders = "Select all readers";
        [Translatable] private static string rsToolTipSelectAllEvents = "Select all events";
        [Translatable] private static string rsToolTipSelectAllUsers = "Select all users";
        [Translatable] private static string rsToolTipSelectAllIds = "Select all card IDs";
        [Translatable] private static string rsToolTipSelectAllKeyCodes = "Select all key codes";
        [Translatable] private static string rsToolTipFindUser = "Find user";
        [Translatable] private static string rsToolTipFindID = "Find or enter card ID";
        [Translatable] private static string rsToolTipFirstPage = "Display first page";
        [Translatable] private static string rsToolTipPreviousPage = "Display previous page";
        [Translatable] private static string rsToolTipNextPage = "Display next page";
        [Translatable] private static string rsToolTipLastPage = "Display last page";
        [Translatable] private static string rsToolTipRefresh = "Refresh";
        [Translatable] private static string rsToolTipCancelReadingEvents = "Cancel reading events";
        /// <summary>
        /// Labels for the paging display and the sort order.
        /// </summary>
        [Translatable] private static string rsCurrentPageIndex = "Current page";
        [Translatable] private static string rsPagesCount = "Pages count";
        [Translatable] private static string rsOrder = "Order";

        /// <summary>
        /// Instance fields, so each control holds its own filter items; all start as null.
        /// </summary>
        private User _userAll = null;
        private IDDescription _idDescriptionAll = null;
        private IDDescription _idDescriptionManually = null;
        private KeyCodeDescription _keyCodeAll = null;

        /// <summary>
        /// Static images shared by every EventsControl; each starts as null and, once assigned,
        /// serves all instances.
        /// </summary>
        private static System.Drawing.Image _imageUserAll = null;
        private static System.Drawing.Image _imageUserActive = null;
        private static System.Drawing.Image _imageUserDisabled = null;
        private static System.Drawing.Image _imageUserDeleted = null;
        private static System.Drawing.Image _imageIdManuallyEntered = null;
        private static System.Drawing.Image _imageIdAll = null;
        private static System.Drawing.Image _imageIdActive = null;
        private static System.Drawing.Image _imageIdDisabled = null;
        private static System.Drawing.Image _imageIdDeleted = null;
        private static System.Drawing.Image _imageKeyCodeAll = null;
        private static System.Drawing.Image _imageKeyCodeNumber = null;
        #endregion

        #region Properties

        /// <summary>
        /// Plain static fields despite the region; 1000 and 15 are shared by every instance, and
        /// since they are not readonly any instance can change them for all.
        /// </summary>
        private static int MaxRowsCount = 1000;
        private static int MinRowsCount = 15;

        /// <summary>
        /// Stored as a one-character string rather than a char; like the other statics it is shared
        /// and writable.
        /// </summary>
        private static string _csvSeparator = ",";

        #endregion
    }
}
