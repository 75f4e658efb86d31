/*
 * Holds the user-visible text of HardwareControl as static string fields marked with the
 * Translatable attribute: button captions, hints, property labels, error messages and yes/no
 * questions. The fields are static and not readonly, so one assignment changes the text for every
 * instance of the control, and the values written here are the English defaults. Several entries
 * contain composite-format placeholders such as {0}, which the caller must fill with matching
 * arguments. A few form opposite pairs, such as the licensed and not-licensed texts or the set and
 * clear questions.
 */
namespace RenvaRex.Controls
{
    using JalvoNix.Home.BaseClasses;
    using CodersLab.Windows.Controls;
    using RenvaRex.Classes;
    using RenvaRex.Controls.Properties;
    using RenvaRex.Dialogs;
    using HiT.WinForms;
    using RALLARIO.FirmwareTools;
    using RALLARIO.LocalReader.Base;
    using TF.SystemInfo;
    using RALLARIO.Winform.Configuration;
    using RALLARIO.Winform.Dialogs;
    using RALLARIO.Winform.Translations;
    using RALLARIO.Winform.Utils;
    using TF.XmlLoadSave;
    using System.IO.Ports;
    using System.Management;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;

    public partial class HardwareControl : UserControl, IHiTControl, ITranslatable
    {
        /// <summary>
        /// The three top-button entries give a short caption, a hover hint and a longer header for
        /// the same configuration page.
        /// </summary>
        [Translatable]
        private static string rsTopButtonText = "Hardware";
        [Translatable]
        private static string rsTopButtonHint = "Open hardware configuration page";
        [Translatable]
        private static string rsTopButtonHeaderText = "Hardware configuration";
        /// <summary>
        /// Takes one argument placed before the suffix; formatting it with "PC1" gives "PC1 (this
        /// computer)", while rsComputer below is the variant without a name.
        /// </summary>
        [Translatable]
        private static string rsComputerWithName = "{0} (this computer)";
        [Translatable]
        private static string rsComputer = "this computer";
        /// <summary>
        /// {0} appears inside escaped quotation marks right after the words communication line, so
        /// the inserted text is shown quoted in the message.
        /// </summary>
        [Translatable]
        private static string rsNoFreeAddressNewLineRequired = "There are no free addresses left on the communication line \"{0}\". To connect more readers add a new communication line.";
        [Translatable]
        private static string rsNoCommunicationLine = "There is no communication line. To connect the reader add a new communication line.";
        [Translatable]
        private static string rsSelectSingleCommunicationLine = "To connect reader select a single communication line.";
        /// <summary>
        /// The singular and plural nouns that follow start in lower case, unlike the standalone
        /// captions, so they read correctly when placed in the middle of a sentence.
        /// </summary>
        [Translatable]
        private static string rsCommunicationLine = "communication line";
        [Translatable]
        private static string rsReaderModule = "reader module";
        [Translatable]
        private static string rsCommunicationLines = "communication lines";
        [Translatable]
        private static string rsReaderModules = "reader modules";
        /// <summary>
        /// Same English text as rsCommunicationLines and rsReaderModules, but kept as separate
        /// fields, so a translation can word them differently from the plain plural forms while
        /// English output stays the same.
        /// </summary>
        [Translatable]
        private static string rsCommunicationLines2To5 = "communication lines";
        [Translatable]
        private static string rsReaderModules2To5 = "reader modules";
        /// <summary>
        /// Formatting with 3 gives "3 modules selected"; the noun is plural whatever number is
        /// passed in.
        /// </summary>
        [Translatable]
        private static string rsModulesSelected = "{0} modules selected";
        [Translatable]
        private static string rsComputerProperties = "Computer properties";
        [Translatable]
        private static string rsSerialLineSetting = "Serial line";
        [Translatable]
        private static string rsTCPIPLineSetting = "TCP/IP line";
        /// <summary>
        /// Contains no placeholder, so it can be shown as is without formatting.
        /// </summary>
        [Translatable]
        private static string rsModuleTypeNotRead = "Module type will be read after first connection.";
        [Translatable]
        private static string rsUseForNewIDsRegistration = "(use for collecting IDs)";
        [Translatable]
        private static string rsHardwareStructureCannotBeChangedWhileSystemIsOnline = "Hardware structure cannot be changed while system is online.";
        [Translatable]
        private static string rsValueIsNotValidIPv4Address = "Value \"{0}\" is not valid IPv4 address.";
        [Translatable]
        private static string rsSerialPortDoesNotExist = "Serial port does not exist.";
        /// <summary>
        /// The three "system is connected" messages that start here share one condition and differ
        /// only in the action they name.
        /// </summary>
        [Translatable]
        private static string rsCannotExploreCommunicationLineSystemIsConnected = "Cannot explore communication line because system is connected.";
        [Translatable]
        private static string rsCannotTestCommunicationLineSystemIsConnected = "Cannot start RS 485 testing because system is connected.";
        [Translatable]
        private static string rsCannotAssignHWAddressSystemIsConnected = "Cannot assign HW address testing because system is connected.";
        [Translatable]
        private static string rsAdminPrivilegeRequired = "Run the program as Administrator to be able to use this function.";
        /// <summary>
        /// Needs three arguments, with the second shown inside parentheses; string.Format with
        /// fewer arguments than the highest index throws FormatException.
        /// </summary>
        [Translatable]
        private static string rsReallyChangeCommunicationLineTypeQuestion = "Do you really want to change communication line \"{0}\" ({1}) to {2}?";
        [Translatable]
        private static string rsSerialCommunicationLine = "serial communication line";
        [Translatable]
        private static string rsTCPIPCommunicationLine = "TCP/IP communication line";
        [Translatable]
        private static string rsInvalidConfiguration = "invalid or incomplete configuration";
        [Translatable]
        private static string rsMultipleUseOfTheSameCommunicationLine = "multiple use of the same communication line";
        [Translatable]
        private static string rsNotUsed = "not used";
        [Translatable]
        private static string rsCommunicationLineIsNotUsed = "communication line not used";
        [Translatable]
        private static string rsUpgradeFileIsNotValidForConnectedDevice = "Selected upgrade file is not valid for connected device.";
        /// <summary>
        /// Licensed and not-licensed texts come in pairs, one pair for schedules and one for the
        /// events archive.
        /// </summary>
        [Translatable]
        private static string rsSchedulesLicensed = "Schedules licensed";
        [Translatable]
        private static string rsSchedulesNotLicensed = "Schedules not licensed";
        [Translatable]
        private static string rsEventsArchiveLicensed = "Events archive licensed";
        [Translatable]
        private static string rsEventsArchiveNotLicensed = "Events archive not licensed";
        [Translatable]
        private static string rsReallySetDefaultReaderSetting = "Do you really want to set default reader setting values?";
        [Translatable]
        private static string rsReallySetDefaultCommunicationLineSetting = "Do you really want to set default communication line setting values?";
        /// <summary>
        /// {0} receives a version value shown inside the parentheses after "is".
        /// </summary>
        [Translatable]
        private static string rsNotSupportedFirmwareVersionInAdvancedMode = "Insufficient firmware version (minimal firmware version required for \"Advanced\" configuration options is {0}).";
        [Translatable]
        private static string rsNewReader = "New reader";
        [Translatable]
        private static string rsFollowingModulesShouldBeRemoved = "The readers (addresses) listed below should be romoved. Do you want to proceed it?";
        [Translatable]
        private static string rsCommunicationLineNotFound = "Communication line was not found.";
        /// <summary>
        /// A fixed message with no placeholder, so the same text is shown whatever addresses caused
        /// the conflict.
        /// </summary>
        [Translatable]
        private static string rsAddressRangeError = "Required address range exceeds maximum address of the APS mini Plus communication line or is in conflict with another reader connected to the communication line. Cannot proceed automatic adding of the readers.";
        /// <summary>
        /// {0} is the number placed before "readers"; formatting with 4 gives "4 readers can be
        /// automatically added to the configuration. Do you want to continue?".
        /// </summary>
        [Translatable]
        private static string rsXReadersCanBeAutomaticallyAddedToConfigurationDoYouWnatToContinue = "{0} readers can be automatically added to the configuration. Do you want to continue?";
        [Translatable]
        private static string rsConfigurationWasChangedProgramTheSystemDisableTheDoNotConnectNowFlag = "Configuration was changed. Now you can program the system and disable the \"Do not connect now\" flag for added readers.";
        /// <summary>
        /// The enable and disable questions are worded identically apart from the verb, and both
        /// refer to all selected readers.
        /// </summary>
        [Translatable]
        private static string rsReallyEnableReadingEventsArchive = "Do you really want do enable reading events archive for all selected readers?";
        [Translatable]
        private static string rsReallyDisableReadingEventsArchive = "Do you really want do disable reading events archive for all selected readers?";
        /// <summary>
        /// The set and clear questions for the "Do not connect now" flag cover both readers and
        /// communication lines in the selection.
        /// </summary>
        [Translatable]
        private static string rsReallySetDoNotConnectNowFlagForSelectedReaders = "Do you really want to set the \"Do not connect now\" flag for selected readers / communication lines?";
        [Translatable]
        private static string rsReallyResetDoNotConnectNowFlagForSelectedReaders = "Do you really want to clear the \"Do not connect now\" flag for selected readers / communication lines?";
    }
}
