/*
 * Holds one configuration command as a raw byte block with a text description, and moves it to and
 * from a configuration XML element. The description goes in an attribute and the bytes go in the
 * inner text as Base64.
 */
using System;
using System.Xml;

namespace RALLARIO.FirmwareTools {
    public class ConfigurationCommand {
        /// <summary>
        /// Starts as eight zero bytes. The setter swaps the array reference, so Length always
        /// reports the size of the array that was assigned last.
        /// </summary>
        private byte[] _commandData = new byte[8];
        private string _description = string.Empty;
        public byte[] CommandData { 
            get {
                return _commandData;
            }
            set {
                _commandData = value;
            }
        }
        public int Length {
            get {
                return _commandData.Length;
            }
        }
        public string Description {
            get {
                return _description;
            }
            set {
                _description = value;
            }
        }
        public void LoadFromXml(XmlNode node) {
            if (node.Attributes["description"] == null) throw new XmlException("Invalid file format");
            _description = node.Attributes["description"].Value;
            // The description has already been replaced before this decode runs. A failed decode
            // therefore leaves the new description paired with the old bytes, and any decode error
            // is reported as the same XmlException as a missing attribute.
            try {
                _commandData = System.Convert.FromBase64String(node.InnerText);
            } catch {
                throw new XmlException("Invalid file format");
            }
        }
        public XmlElement SaveToXml(XmlDocument doc) {
            XmlElement el = doc.CreateElement("configuration");
            el.SetAttribute("description", _description);
            el.InnerText = System.Convert.ToBase64String(_commandData);
            return el;
        }
    }
}
