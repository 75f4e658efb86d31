namespace TF.XmlLoadSave
{
    /// <summary>
    /// The name some parts give RALLARIO.XmlLoadSave.XmlSerializableAttribute; XmlLoadSave finds
    /// properties marked with either.
    /// </summary>
    public class XmlSerializableAttribute : global::RALLARIO.XmlLoadSave.XmlSerializableAttribute
    {
    }
}
