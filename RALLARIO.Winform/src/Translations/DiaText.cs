/*
 * Holds captions, message texts and file names shared by all dialogs in public static fields.
 * Because DiaText implements ITranslatable, LoadStrings swaps the values for the active language,
 * and GetNames lists them under their field names for the translation grid. Dialogs copy these
 * values into their controls inside their own LoadStrings, so DiaText has to be reloaded before
 * them to pass on a language change.
 */
using System.Collections.Specialized;

namespace RALLARIO.Winform.Translations;

/// <summary>
/// Captions and standard texts shared by every dialog.
/// </summary>
public class DiaText : ITranslatable
{
    [Translatable] public static string OK = "OK";
    [Translatable] public static string CANCEL = "Cancel";
    [Translatable] public static string HELP = "Help";
    [Translatable] public static string YES = "Yes";
    [Translatable] public static string NO = "No";
    [Translatable] public static string BACK = "< Back";
    [Translatable] public static string NEXT = "Next >";
    [Translatable] public static string FINISH = "Finish";
    [Translatable] public static string ERROR = "Error";
    [Translatable] public static string WARNING = "Warning";
    [Translatable] public static string INFORMATION = "Information";
    [Translatable] public static string QUESTION = "Question";
    [Translatable] public static string CannotOpenHelpFile = "The help file cannot be opened.";
    /// <summary>
    /// The file names are translatable like any other text, so each language's file can name a
    /// different file.
    /// </summary>
    [Translatable] public static string UsersGuideFileName = "UsersGuide.pdf";
    [Translatable] public static string QuickInstallationGuideFileName = "QuickInstallationGuide.pdf";
    [Translatable] public static string AllFiles = "All files (*.*)";
    [Translatable] public static string CSVFilesFilter = "CSV files (*.csv)";
    [Translatable] public static string TXTFilesFilter = "Text files (*.txt)";
    [Translatable] public static string SDFFilesFilter = "SQL Server Compact database files (*.sdf)";
    [Translatable] public static string TFFWFilesFilter = "Firmware files (*.tffw)";
    [Translatable] public static string rsGranted = "Granted";
    [Translatable] public static string rsDenied = "Denied";
    [Translatable] public static string rsHoliday = "Holiday";
    [Translatable] public static string rsDeleted = "deleted";
    [Translatable] public static string rsBuilding = "Building";
    [Translatable] public static string rsNeigbourhood = "Neighbourhood";
    [Translatable] public static string rsDataWereCopiedToTheClipboard = "The data were copied to the clipboard.";

    /// <summary>
    /// DiaText is not a Control, so the keys are exactly the field names, such as OK or
    /// rsNeigbourhood, with their current values.
    /// </summary>
    public NameValueCollection GetNames()
    {
        return TranslationManager.GetNames(this);
    }

    public void LoadStrings()
    {
        TranslationManager.LoadStrings(this);
    }
}
