 /*
  * Marks a property as importable and carries its caption key plus Required and EmptyValueAllowed
  * flags. Binder reads these flags, and ImportManager relies on them to find the properties it
  * binds and to decide which empty cells to report.
  */
 using System;

namespace RALLARIO.Winform.Utils;

[AttributeUsage(AttributeTargets.Property)]
public class ImportableAttribute : System.Attribute
{
    public ImportableAttribute(string caption, bool required = false, bool emptyValueAllowed = true)
    {
        _descriptionKey = caption;
        _required = required;
        _emptyValueAllowed = emptyValueAllowed;
    }

    private string _descriptionKey = string.Empty;
    /// <summary>
    /// Looks the key up in ImportDescriptions.Descriptions on every read, so the text follows
    /// language changes; a key not found yields "N/A".
    /// </summary>
    public string Description
    {
        get
        {
            if (ImportDescriptions.Descriptions[_descriptionKey] != null)
            {
                return ImportDescriptions.Descriptions[_descriptionKey];
            }
            else
            {
                return "N/A";
            }
        }
    }

    private bool _required;
    public bool Required
    {
        get
        {
            return _required;
        }
    }

    private bool _emptyValueAllowed;
    public bool EmptyValueAllowed
    {
        get
        {
            return _emptyValueAllowed;
        }
    }
}
