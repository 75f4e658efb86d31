using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace RALLARIO.XmlLoadSave
{
    /// <summary>
    /// Base of the classes kept as XML. SaveToXml writes an element named after the class with one
    /// child element per property marked XmlSerializable; LoadFromXml reads those children back into
    /// the properties. A property may hold a simple value (text, number, bool, enum, Guid, DateTime,
    /// Version), another XmlLoadSave (its properties nested in the property element), a list (one
    /// child per item) or a dictionary (one Item child per entry, key in the Key attribute).
    /// A property missing from the XML keeps its value.
    /// </summary>
    public class XmlLoadSave
    {
        private const string ItemElement = "Item";
        private const string KeyAttribute = "Key";

        public XmlLoadSave()
        {
        }

        public virtual XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(GetType().Name);
            WriteProperties(node);
            return node;
        }

        public virtual void LoadFromXml(XmlNode node)
        {
            foreach (PropertyInfo property in SerializableProperties())
            {
                XmlElement element = node[property.Name];
                if (element != null)
                    ReadProperty(property, element);
            }
        }

        private IEnumerable<PropertyInfo> SerializableProperties()
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && property.IsDefined(typeof(XmlSerializableAttribute), true))
                    yield return property;
            }
        }

        private void WriteProperties(XmlElement node)
        {
            foreach (PropertyInfo property in SerializableProperties())
            {
                object value = property.GetValue(this, null);
                if (value == null)
                    continue;
                XmlElement element = node.OwnerDocument.CreateElement(property.Name);
                WriteValue(element, value);
                node.AppendChild(element);
            }
        }

        /// <summary>
        /// Writes value into element: its text, its own properties, or one child per list item or
        /// dictionary entry.
        /// </summary>
        private static void WriteValue(XmlElement element, object value)
        {
            XmlDocument doc = element.OwnerDocument;
            if (value is XmlLoadSave)
            {
                ((XmlLoadSave)value).WriteProperties(element);
            }
            else if (value is IDictionary)
            {
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    XmlElement item = doc.CreateElement(ItemElement);
                    item.SetAttribute(KeyAttribute, ToText(entry.Key));
                    if (entry.Value != null)
                        WriteValue(item, entry.Value);
                    element.AppendChild(item);
                }
            }
            else if (value is IList && !(value is Array))
            {
                foreach (object o in (IList)value)
                {
                    if (o is XmlLoadSave)
                    {
                        element.AppendChild(((XmlLoadSave)o).SaveToXml(doc));
                    }
                    else
                    {
                        XmlElement item = doc.CreateElement(ItemElement);
                        WriteValue(item, o);
                        element.AppendChild(item);
                    }
                }
            }
            else
            {
                element.InnerText = ToText(value);
            }
        }

        private void ReadProperty(PropertyInfo property, XmlElement element)
        {
            Type type = property.PropertyType;
            object current = property.GetValue(this, null);
            bool isContainer = typeof(XmlLoadSave).IsAssignableFrom(type) || typeof(IDictionary).IsAssignableFrom(type)
                || (typeof(IList).IsAssignableFrom(type) && !type.IsArray);

            if (isContainer)
            {
                // A get-only property is filled in place; a settable one gets a new object when empty.
                if (current == null)
                {
                    if (!property.CanWrite)
                        return;
                    current = Activator.CreateInstance(type);
                    property.SetValue(this, ReadValue(type, element, current), null);
                }
                else
                {
                    ReadValue(type, element, current);
                }
            }
            else if (property.CanWrite)
            {
                property.SetValue(this, ReadValue(type, element, null), null);
            }
        }

        /// <summary>
        /// Reads element into target (an XmlLoadSave, list or dictionary, which are filled in place
        /// and returned) or returns the simple value of type that the element's text holds.
        /// </summary>
        private static object ReadValue(Type type, XmlElement element, object target)
        {
            if (target is XmlLoadSave)
            {
                ((XmlLoadSave)target).LoadFromXml(element);
            }
            else if (target is IDictionary)
            {
                IDictionary dictionary = (IDictionary)target;
                Type[] types = ItemTypes(type, typeof(IDictionary<,>));
                dictionary.Clear();
                foreach (XmlElement item in element.SelectNodes(ItemElement))
                    dictionary[FromText(item.GetAttribute(KeyAttribute), types[0])] = ReadItem(types[1], item);
            }
            else if (target is IList)
            {
                IList list = (IList)target;
                Type itemType = ItemTypes(type, typeof(IList<>))[0];
                list.Clear();
                foreach (XmlNode item in element.ChildNodes)
                {
                    if (item is XmlElement)
                        list.Add(ReadItem(itemType, (XmlElement)item));
                }
            }
            else
            {
                return FromText(element.InnerText, type);
            }
            return target;
        }

        private static object ReadItem(Type type, XmlElement element)
        {
            if (type == typeof(string) || type.IsValueType || type == typeof(Version))
                return ReadValue(type, element, null);
            return ReadValue(type, element, Activator.CreateInstance(type));
        }

        private static Type[] ItemTypes(Type type, Type genericInterface)
        {
            foreach (Type i in type.GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface)
                    return i.GetGenericArguments();
            }
            return new Type[] { typeof(object), typeof(object) };
        }

        private static string ToText(object value)
        {
            if (value is DateTime)
                return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            if (value is Enum || value is Guid || value is Version)
                return value.ToString();
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object FromText(string text, Type type)
        {
            if (type == typeof(string) || type == typeof(object))
                return text;
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(Guid))
                return new Guid(text);
            if (type == typeof(Version))
                return new Version(text);
            if (type == typeof(DateTime))
                return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
