using System.Collections.Specialized;

namespace RALLARIO.Winform.Translations;

/// <summary>
/// An object whose captions can be translated: GetNames lists its texts by key, LoadStrings applies
/// the active language's texts to it.
/// </summary>
public interface ITranslatable
{
    NameValueCollection GetNames();
    void LoadStrings();
}
