using System;

namespace RALLARIO.XmlLoadSave
{
    /// <summary>
    /// Marks a property that XmlLoadSave writes in SaveToXml and reads back in LoadFromXml.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class XmlSerializableAttribute : Attribute
    {
    }
}
