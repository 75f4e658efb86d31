/*
 * Models a hardware type as an id, a name and a description, plus a list of such types that
 * converts to and from XML. HardwareType.ToXml writes one element named after the class with three
 * attributes. HardwareTypesResponse.ToXmlElement wraps those elements in its own class-named
 * element, and ToXmlDocument puts a document type declaration in front. Reading runs the other
 * way: FromXmlDocument passes the root to FromXmlNode, which calls HardwareType.FromXml on each
 * child and keeps only the results that are not null.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace RALLARIO.FirmwareTools {
    public class HardwareType {
        private int _id;
        private string _name = string.Empty;
        private string _description = string.Empty;

        public int Id {
            get { return _id; }
            set { _id = value; }
        }
        public string Name {
            get { return _name; }
            set { _name = value; }
        }
        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        public HardwareType()
            : base() {
        }
        public HardwareType(int id, string name, string description)
            : this() {
            _id = id;
            _name = name;
            _description = description;
        }
        public override string ToString() {
            return string.Format(string.Format("HardwareType (Id = {0}, Name = {1}, Description = {2})", _id, _name, _description));
        }
        public System.Xml.XmlElement ToXml(System.Xml.XmlDocument doc) {
            // Element names come from the class name, so renaming the class changes the XML that
            // FromXml checks for.
            System.Xml.XmlElement el = doc.CreateElement(GetType().Name);
            el.SetAttribute("Id", _id.ToString());
            el.SetAttribute("Name", _name);
            el.SetAttribute("Description", _description);
            return el;
        }
        static public HardwareType FromXml(System.Xml.XmlNode node) {
            HardwareType hardwareType = new HardwareType();
            // A node with any other name returns null instead of throwing. FromXmlNode relies on
            // this to skip text, comment and unrelated child nodes.
            if (node.Name == hardwareType.GetType().Name) {
                // Every attribute is optional: a missing Id stays 0, and a missing Name or
                // Description stays empty. An Id that is present but not an integer throws.
                if (node.Attributes["Id"] != null) {
                    if(!int.TryParse(node.Attributes["Id"].Value, out hardwareType._id)) {
                        throw new Exception(string.Format("Value \"{0}\" is not valid for attribute \"Id\"", node.Attributes["Id"].Value));
                    }
                }
                if (node.Attributes["Name"] != null) hardwareType._name = node.Attributes["Name"].Value;
                if (node.Attributes["Description"] != null) hardwareType._description = node.Attributes["Description"].Value;
            } else return null;
            return hardwareType;
        }
    }



    public class HardwareTypesResponse {
        private List<HardwareType> _list = new List<HardwareType>();

        /// <summary>
        /// Always returns 0 and is not derived from the list contents.
        /// </summary>
        public int Checksum {
            get {
                return 0;
            }
        }
        /// <summary>
        /// Indexes the list directly, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public HardwareType this[int index] {
            get {
                return _list[index];
            }
        }
        public void Add(HardwareType hardwareType) {
            // The catch rethrows without change, so list exceptions reach the caller as they are.
            // A null item is accepted here, but ToXmlElement then fails when it calls ToXml on
            // that item.
            try {
                _list.Add(hardwareType);
            } catch {
                throw;
            }
        }
        public void AddRange(HardwareType[] hardwareTypes) {
            try {
                _list.AddRange(hardwareTypes);
            } catch {
                throw;
            }
        }
        public bool Remove(HardwareType hardwareType) {
            try {
                // HardwareType overrides no Equals, so Remove and Contains match by reference. A
                // separately built object with the same values is not found.
                return _list.Remove(hardwareType);
            } catch {
                throw;
            }
        }
        public bool Contains(HardwareType hardwareType) {
            try {
                return _list.Contains(hardwareType);
            } catch {
                throw;
            }
        }
        public int Count {
            get {
                try {
                    return _list.Count;
                } catch {
                    throw;
                }
            }
        }

        public HardwareTypesResponse()
            : base() {
        }
        public System.Xml.XmlElement ToXmlElement(System.Xml.XmlDocument doc) {
            System.Xml.XmlElement el = doc.CreateElement(GetType().Name);
            // Children are written in list order, and FromXmlNode rebuilds the list in that same
            // order.
            foreach (HardwareType ht in _list) {
                el.AppendChild(ht.ToXml(doc));
            }
            return el;
        }
        public System.Xml.XmlDocument ToXmlDocument() {
            // The document type declaration names this class as the root and refers to an external
            // DTD by system id. It is appended before the root element.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument() { XmlResolver = null };
            System.Xml.XmlDocumentType dt = doc.CreateDocumentType(GetType().Name, "SYSTEM", "http://www.vendor.example/dtd/RALLARIO.HardwareTypesResponse.dtd", null);
            doc.AppendChild(dt);
            doc.AppendChild(ToXmlElement(doc));
            return doc;
        }
        static public HardwareTypesResponse FromXmlNode(System.Xml.XmlNode node) {
            HardwareTypesResponse hardwareTypeList = new HardwareTypesResponse();
            
            // A root with another name returns null rather than an empty list, so callers can tell
            // a wrong document apart from one with no items.
            if (node.Name == hardwareTypeList.GetType().Name) {
                foreach (var element in node.ChildNodes) {
                    HardwareType item = HardwareType.FromXml((XmlNode)element);
                    if (item != null) {
                        hardwareTypeList.Add(item);
                    }
                }
            } else return null;
            return hardwareTypeList;
        }
        static public HardwareTypesResponse FromXmlDocument(System.Xml.XmlDocument document) {
            return HardwareTypesResponse.FromXmlNode(document.DocumentElement);
        }
    }
}
