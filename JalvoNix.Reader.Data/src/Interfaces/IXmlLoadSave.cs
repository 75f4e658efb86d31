namespace JalvoNix.Reader.Interfaces
{
	using System.Xml;
	/// <summary>
	/// An object of the reader data that writes itself to, and reads itself from, an XML element.
	/// </summary>
	public interface IXmlLoadSave
	{
		/// <summary>
		/// creates the element holding the object, in the given document
		/// </summary>
		XmlElement SaveToXml(XmlDocument doc);
		/// <summary>
		/// reads the object from its element
		/// </summary>
		void LoadFromXml(XmlNode node);
	}
}
