namespace TF.XmlLoadSave
{
    /// <summary>
    /// The name some parts give RALLARIO.XmlLoadSave.XmlLoadSave; all the work is done there.
    /// </summary>
    public class XmlLoadSave : global::RALLARIO.XmlLoadSave.XmlLoadSave
    {
    }
}
