/*
 * Pairs a reflected property with a source column index for import and export. Description,
 * Required and EmptyValueAllowed come from the property's ImportableAttribute, and the column
 * assignment round-trips through an XML element named after ToString.
 */
using System.Reflection;
using System.Xml;

namespace RALLARIO.Winform.Utils;

public class Binder
{
    public Binder()
    {

    }

    #region Private fields

    /// <summary>
    /// -1 means the property is bound to no column; ImportManager skips such binders when exporting
    /// and when building objects from rows.
    /// </summary>
    private int _column = -1;
    private PropertyInfo _property;

    #endregion

    #region Public properties

    public int Column
    {
        get
        {
            return _column;
        }
        set
        {
            _column = value;
        }
    }

    public PropertyInfo Property
    {
        get
        {
            return _property;
        }
        set
        {
            _property = value;
        }
    }

    /// <summary>
    /// Each of these three getters rescans the property's attributes on every call and returns the
    /// first ImportableAttribute's value. When no property is set or no such attribute exists, they
    /// fall back to "N/A" here, false for Required and true for EmptyValueAllowed.
    /// </summary>
    public string Description
    {
        get
        {
            if (_property != null)
            {
                foreach (object attr in _property.GetCustomAttributes(true))
                {
                    if (attr is ImportableAttribute)
                    {
                        return (attr as ImportableAttribute).Description;
                    }
                }
            }
            return "N/A";
        }
    }

    public bool Required
    {
        get
        {
            if (_property != null)
            {
                foreach (object attr in _property.GetCustomAttributes(true))
                {
                    if (attr is ImportableAttribute)
                    {
                        return (attr as ImportableAttribute).Required;
                    }
                }
            }
            return false;
        }
    }

    public bool EmptyValueAllowed
    {
        get
        {
            if (_property != null)
            {
                foreach (object attr in _property.GetCustomAttributes(true))
                {
                    if (attr is ImportableAttribute)
                    {
                        return (attr as ImportableAttribute).EmptyValueAllowed;
                    }
                }
            }
            return true;
        }
    }
    #endregion

    /// <summary>
    /// Yields "DeclaringTypeName.PropertyName", e.g. "Card.Code" for a property Code declared on
    /// Card. ImportManager.LoadFromXml matches saved elements by this text, and SaveToXml uses it
    /// as the element name. A property must be set before calling it.
    /// </summary>
    public override string ToString()
    {
        return string.Format(_property.DeclaringType.Name + "." + this.Property.Name);
    }

    public XmlElement SaveToXml(XmlDocument doc)
    {
        XmlElement elemBinding = doc.CreateElement(this.ToString());
        elemBinding.SetAttribute("Column", _column.ToString());
        return elemBinding;
    }

    /// <summary>
    /// The node must carry a Column attribute; a value that does not parse as an integer leaves the
    /// current column unchanged.
    /// </summary>
    public void LoadFromXml(XmlNode node)
    {
        int column = 0;
        if (int.TryParse(node.Attributes["Column"].Value, out column))
        {
            _column = column;
        }
    }


}
