/*
 * Keeps the display captions for import columns as static string fields marked [Translatable], and
 * exposes them as a NameValueCollection that TranslationManager builds. The collection is created
 * lazily on first read and cached. It is dropped when the active language changes, so the next
 * read rebuilds it with that language's strings. ImportableAttribute.Description looks up its
 * caption key in this collection, so the cached result is what the import and export headers show.
 */
using System;
using System.Collections.Specialized;
using RALLARIO.Winform.Translations;

namespace RALLARIO.Winform.Utils;

public class ImportDescriptions : ITranslatable
{
    #region Description keys

    #region Card

    /// <summary>
    /// Each field's initial value is the default caption text. Several groups reuse the same
    /// default text, e.g. "Note" for both a card note and a room description, so texts alone do not
    /// identify a field.
    /// </summary>
    [Translatable]
    public static string rshCardLabel = "Label";

    [Translatable]
    public static string rshCardID = "Card ID";

    [Translatable]
    public static string rshFirstName = "First name";

    [Translatable]
    public static string rshLastName = "Last name";

    [Translatable]
    public static string rshNote = "Note";

    #endregion

    #region Persons

    /// <summary>
    /// Defaults in this group carry an entity prefix such as "Person." or "Card.", which keeps them
    /// apart from similar captions in other groups.
    /// </summary>
    [Translatable]
    public static string rsiLoginName = "Person.Login name";

    [Translatable]
    public static string rsiLoginPassword = "Person.Login password";

    [Translatable]
    public static string rsiName = "Person.Name";

    [Translatable]
    public static string rsiSurname = "Person.Surname";

    [Translatable]
    public static string rsiTitle = "Person.Title";

    [Translatable]
    public static string rsiWorkplace = "Person.Workplace";

    [Translatable]
    public static string rsiWorkFunction = "Person.Function";

    [Translatable]
    public static string rsiPersonalNumber = "Person.Personal number";

    [Translatable]
    public static string rsiMobile = "Person.Mobile";

    [Translatable]
    public static string rsiHRKey1 = "Person.External key 1";

    [Translatable]
    public static string rsiHRKey2 = "Person.External key 2";

    #endregion

    #region Rooms

    [Translatable]
    public static string rsiRoomName = "Designation";

    [Translatable]
    public static string rsiRoomDescription = "Note";

    #endregion

    #region Flats

    [Translatable]
    public static string rsiName1 = "Person.Name 1";

    [Translatable]
    public static string rsiName2 = "Person.Name 2";

    [Translatable]
    public static string rsiFamily = "Person.Family";

    [Translatable]
    public static string rsiTitle1 = "Person.Title 1";

    [Translatable]
    public static string rsiTitle2 = "Person.Title 2";

    [Translatable]
    public static string rsiNote = "Person.Note";

    [Translatable]
    public static string rsiBuilding = "Person.Building";

    [Translatable]
    public static string rsiEntrance = "Person.Entrance";

    [Translatable]
    public static string rsiFlat = "Person.Flat";

    [Translatable]
    public static string rsiPhone = "Person.Phone";

    [Translatable]
    public static string rsiEmail = "Person.E-Mail";


    #endregion

    #region Persons and persons on Cards

    [Translatable]
    public static string rsiPIN = "Person.PIN";

    [Translatable]
    public static string rsiCardCode = "Card.Code";

    [Translatable]
    public static string rsiCardDescription = "Card.Description";

    [Translatable]
    public static string rsiGender = "Person.Gender";

    /// <summary>
    /// Unlike the other keys, this field is private, so code outside this class can neither read
    /// nor assign it.
    /// </summary>
    [Translatable]
    private static string rsiPersonalCardType = "Person.CardType";

    #endregion

    #endregion Description keys



    /// <summary>
    /// null means the collection has not been built yet or was invalidated by a language change.
    /// </summary>
    private static NameValueCollection _descriptions = null;
    /// <summary>
    /// On first read, the getter creates a short-lived instance, takes its names from GetNames, and
    /// subscribes to ActiveLanguageChanged at that point. The setter replaces the cache directly,
    /// and assigning null forces a rebuild on the next read.
    /// </summary>
    public static NameValueCollection Descriptions
    {
        get
        {
            if (_descriptions == null)
            {
                ImportDescriptions reader = new ImportDescriptions();
                _descriptions = reader.GetNames();
                TranslationManager.Manager.ActiveLanguageChanged += Manager_ActiveLanguageChaged;
            }
            return _descriptions;
        }
        set
        {
            _descriptions = value;
        }
    }

    /// <summary>
    /// Only clears the cache; the rebuild is deferred to the next read of Descriptions, so nothing
    /// is translated until a caption is needed.
    /// </summary>
    static void Manager_ActiveLanguageChaged(object sender, EventArgs e)
    {
        _descriptions = null;
    }

    #region ITranslatable Members

    /// <summary>
    /// Both members pass this instance to TranslationManager, which does the actual work; GetNames
    /// supplies the collection that Descriptions caches.
    /// </summary>
    public NameValueCollection GetNames()
    {
        return TranslationManager.GetNames(this);
    }

    public void LoadStrings()
    {
        TranslationManager.LoadStrings(this);
    }

    #endregion
}
