/*
 * Carries requests and serial number answers as XML. DataRequest holds credentials, a request kind
 * and a numeric argument, and saves itself through its XmlLoadSave base. GetURLQueryParamString
 * encrypts that XML with Crypto and writes the ciphertext as hex, and GetRequest reverses the hex,
 * decrypts it and loads the fields back. SerialNumberResponse is written to and read from a
 * class-named element with two attributes, and can be wrapped in a document with a type
 * declaration.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using RALLARIO.XmlLoadSave;
using System.Security.Cryptography;
using System.Globalization;
using System.Runtime;

namespace RALLARIO.FirmwareTools {
    public class DataRequest : RALLARIO.XmlLoadSave.XmlLoadSave {
        public enum RequestTypes { None = 0, HardwareTypeList = 1, SerialNumber = 2 } 


        private string _userName = string.Empty;
        private string _password = string.Empty;
        private RequestTypes _requestType;
        private uint _data;

        [XmlSerializableAttribute()]
        public string UserName {
            get { return _userName; }
            set { _userName = value; }
        }
        [XmlSerializableAttribute()]
        public string Password {
            get { return _password; }
            set { _password = value; }
        }

        [XmlSerializableAttribute()]
        public RequestTypes RequestType {
            get { return _requestType; }
            set { _requestType = value; }
        }

        [XmlSerializableAttribute()]
        public uint Data {
            get { return _data; }
            set { _data = value; }
        }

        public DataRequest()
            : base() {
        }
        public DataRequest(string userName, string password, RequestTypes requestType, uint data)
            : this() {
            _userName = userName;
            _password = password;
            _requestType = requestType;
            _data = data;
        }
        public override string ToString() {
            return string.Format("UserName = {0}, Password = {1}, RequestType = {2}, Data = {3}", _userName, _password, _requestType, _data);
        }
        /// <summary>
        /// Saves a new request as the only child of a new document, then encrypts the document's
        /// InnerXml. Each ciphertext byte becomes two upper-case hex digits, so the result is
        /// always twice the ciphertext length; for example, bytes 0x0A and 0xFF become "0AFF".
        /// </summary>
        public static string GetURLQueryParamString(string userName, string password, RequestTypes requestType, uint data) {
            string conversation = string.Empty;
            DataRequest rd = new DataRequest(userName, password, requestType, data);
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(rd.SaveToXml(doc));
            foreach (var b in Crypto.Encrypt(doc.InnerXml)) conversation += b.ToString("X2");
            return conversation;
        }
        public static DataRequest GetRequest(string urlQueryParamString) {
            DataRequest rd = new DataRequest();
            // Length / 2 drops a trailing odd character. Each pair must parse as hex or the whole
            // call returns null, whereas decryption or XML errors further on throw instead.
            byte[] myre = new byte[urlQueryParamString.Length / 2];
            byte one;
            for (int inc = 0; inc < myre.Length; inc++) {
                if (byte.TryParse(urlQueryParamString.Substring(inc * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out one)) {
                    myre[inc] = one;
                }else {
                    return null;
                }

            }
            // With XmlResolver set to null, no external resources are fetched while the decrypted
            // text is loaded.
            XmlDocument doc = new XmlDocument() { XmlResolver = null };
            doc.LoadXml(Crypto.Decrypt(myre));
            rd.LoadFromXml(doc.DocumentElement);
            return rd;
        }

    }

    public class SerialNumberResponse {
        private uint _serialNumber;
        /// <summary>
        /// Stored as an int, so values outside the byte range are kept and written out unchanged.
        /// </summary>
        private int _hardwareTypeByte;

        public uint SerialNumber {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        public int HardwareTypeByte {
            get { return _hardwareTypeByte; }
            set { _hardwareTypeByte = value; }
        }
        
        public SerialNumberResponse()
            : base() {
        }
        public SerialNumberResponse(uint serialNumber, int hardwareTypeByte)
            : this() {
            _serialNumber = serialNumber;
            _hardwareTypeByte = hardwareTypeByte;
        }
        public override string ToString() {
            // Shows the serial number as eight upper-case hex digits, so 0x1A2B prints as
            // 00001A2B. The XML attribute written in ToXmlElement uses decimal instead.
            return string.Format("SerialNumberResponse (SerialNumber = {0}, IdHardwareType = {1})", _serialNumber.ToString("X8"), _hardwareTypeByte.ToString());
        }
        public System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc) {
            System.Xml.XmlElement el = doc.CreateElement(GetType().Name);
            // Written as decimal text because FromXmlNode parses it back with uint.TryParse.
            // Writing hex here would break that reader.
            el.SetAttribute("SerialNumber", _serialNumber.ToString());
            el.SetAttribute("HardwareTypeByte", _hardwareTypeByte.ToString());
            return el;
        }
        public System.Xml.XmlDocument ToXmlDocument() {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument() { XmlResolver = null };
            System.Xml.XmlDocumentType dt = doc.CreateDocumentType(GetType().Name, "SYSTEM", "http://www.vendor.example/dtd/RALLARIO.SerialNumberResponse.dtd", null);
            doc.AppendChild(dt);
            doc.AppendChild(ToXmlElement(doc));
            return doc;
        }
        static public SerialNumberResponse FromXmlNode(System.Xml.XmlNode node) {
            SerialNumberResponse snResponse = new SerialNumberResponse();
            // A root with another name returns null. Each attribute is optional and stays 0 when
            // absent, but a value that is present and cannot be parsed throws; a negative
            // SerialNumber counts as unparsable.
            if (node.Name == snResponse.GetType().Name) {
                if (node.Attributes["SerialNumber"] != null) {
                    if (!uint.TryParse(node.Attributes["SerialNumber"].Value, out snResponse._serialNumber)) {
                        throw new Exception(string.Format("Value \"{0}\" is not valid for attribute \"SerialNumber\"", node.Attributes["SerialNumber"].Value));
                    }
                }
                if (node.Attributes["HardwareTypeByte"] != null) {
                    if (!int.TryParse(node.Attributes["HardwareTypeByte"].Value, out snResponse._hardwareTypeByte)) {
                        throw new Exception(string.Format("Value \"{0}\" is not valid for attribute \"HardwareTypeByte\"", node.Attributes["HardwareTypeByte"].Value));
                    }
                }
            } else return null;
            return snResponse;
        }
        static public SerialNumberResponse FromXmlDocument(System.Xml.XmlDocument document) {
            return SerialNumberResponse.FromXmlNode(document.DocumentElement);
        }

    }
}
