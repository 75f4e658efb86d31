/*
 * Represents a firmware file made of a system type, a hardware type, a serial number, a version, a
 * firmware image, an ordered list of configuration commands and two optional 64-bit card values.
 * Doc is the only route to and from XML. Reading it builds a module element with attributes and
 * Base64 children, ending with a CRC-32 from ComputeCheckSum. Assigning it replaces every field
 * from the document, recomputes the checksum and throws if the result differs from the stored
 * value. The writer and the reader agree only while the packing order in ComputeCheckSum and the
 * layout in Doc stay in step.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using JalvoNix.ELDARA;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;

namespace RALLARIO.FirmwareTools {

    /// <summary>
    /// Written to the file by member name through ToString and read back with Enum.Parse. Renaming
    /// a member makes files written before the rename unreadable.
    /// </summary>
    public enum SystemTypes { JalvoNix = 0, APS400 = 1, APSKey = 2 }

    public class TFFWFile {

        private SystemTypes _systemType;
        /// <summary>
        /// ComputeCheckSum casts this to a byte, so only the low 8 bits of its value enter the
        /// checksum.
        /// </summary>
        private DeviceInfo.HardwareTypes _hardwareType;
        private SerialNumber _serialNumber = new SerialNumber();
        private FirmwareVersion _firmwareVersion = new FirmwareVersion();
        private byte[] _firmwareData = new byte[0];
        private List<ConfigurationCommand> _configurationCommands = new List<ConfigurationCommand>();
        /// <summary>
        /// A value of zero means absent for both PlusCard and MinusCard. The value is then left out
        /// of both the checksum input and the XML, and a file without the element reads back as
        /// zero.
        /// </summary>
        private ulong _plusCard;
        private ulong _minusCard;

        public SystemTypes SytemType {
            get {
                return _systemType;
            }
            set {
                _systemType = value;
            }
        }
        public DeviceInfo.HardwareTypes HardwareType {
            get {
                return _hardwareType;
            }
            set {
                _hardwareType = value;
            }
        }
        public SerialNumber SerialNumber {
            get {
                return _serialNumber;
            }
            set {
                _serialNumber = value;
            }
        }
        public FirmwareVersion FirmwareVersion {
            get {
                return _firmwareVersion;
            }
            set {
                _firmwareVersion = value;
            }
        }
        public byte[] FirmwareData{
            get {
                return _firmwareData;
            }
            set {
                _firmwareData = value;
            }
        }
        /// <summary>
        /// Has only a getter, so the list object stays the same for the life of the instance.
        /// Callers, ClearConfigurationCommands, AddConfigurationCommand and the Doc setter all
        /// change it in place.
        /// </summary>
        public List<ConfigurationCommand> ConfigurationCommands {
            get {
                return _configurationCommands;
            }
        }
        public ulong PlusCard {
            get {
                return _plusCard;
            }
            set {
                _plusCard = value;
            }
        }
        public ulong MinusCard {
            get {
                return _minusCard;
            }
            set {
                _minusCard = value;
            }
        }
        public void ClearConfigurationCommands() {
            _configurationCommands.Clear();
        }
        /// <summary>
        /// Stores the given array reference without copying it, so later changes to that array
        /// change the command and the checksum.
        /// </summary>
        public void AddConfigurationCommand(string description, byte[] data) {
            ConfigurationCommand c = new ConfigurationCommand();
            c.CommandData = data;
            c.Description = description;
            _configurationCommands.Add(c);
        }
        public UInt32 ComputeCheckSum() {
            //001 - hardware type (1 byte)
            //002 - firmware version (byte major, byte minor)
            //003 - serial number (4 byte)
            //004 - firmware data
            //005 - configuration commands
            //006 - plus card
            //007 - minus card
            int lenght = 7 + _firmwareData.Length;
            // For example, 100 bytes of firmware, two commands of 8 bytes each and a nonzero plus
            // card with a zero minus card give 7+100+16+8 = 131 bytes.
            if (_plusCard > 0) lenght += 8;
            if (_minusCard > 0) lenght += 8;
            for (int inc = 0; inc < _configurationCommands.Count; inc++) {
                lenght += _configurationCommands[inc].Length;
            }
            byte[] bytes = new byte[lenght];
            bytes[0] = (byte)_hardwareType;
            bytes[1] = _firmwareVersion.Major;
            bytes[2] = _firmwareVersion.Minor;
            // Serial bytes go in the order Bytes returns, which is the reverse of the text that
            // ToString prints.
            _serialNumber.Bytes.CopyTo(bytes, 3);
            _firmwareData.CopyTo(bytes, 7);
            int currInd = _firmwareData.Length + 7;
            for (int inc = 0; inc < _configurationCommands.Count; inc++) {
                // The whole array of each command is copied, whatever its size, and the commands
                // are packed in list order. Reordering the list changes the checksum.
                _configurationCommands[inc].CommandData.CopyTo(bytes, currInd);
                currInd += _configurationCommands[inc].Length;
            }
            if (_plusCard > 0) {
                // Written as 8 bytes in host byte order, which is the same encoding Doc stores in
                // Base64 and the setter reads back.
                BitConverter.GetBytes(_plusCard).CopyTo(bytes, currInd);
                currInd += 8;
            }
            if (_minusCard > 0) {
                BitConverter.GetBytes(_minusCard).CopyTo(bytes, currInd);
                currInd += 8;
            }
            // Builds a new table on every call. The result is the plain CRC-32 of the packed
            // bytes.
            Crc32 crc = new Crc32();
            return crc.ComputeChecksum(bytes);
        }
        public XmlDocument Doc {
            get {
                // Builds a new document on every read, so each access recomputes the checksum from
                // the current fields. Edits made to a returned document have no effect until it is
                // assigned back to Doc.
                System.Xml.XmlDocument doc = new XmlDocument();
                doc.LoadXml(@"<?xml version=""1.0"" encoding=""utf-8""?>
<module></module>");
                doc.DocumentElement.SetAttribute("system_type", _systemType.ToString());
                doc.DocumentElement.SetAttribute("hardware_type", _hardwareType.ToString());
                doc.DocumentElement.SetAttribute("firmware_version", _firmwareVersion.ToString());
                doc.DocumentElement.SetAttribute("serial_number", _serialNumber.ToString());
                // Empty firmware writes no data element. The setter then keeps an empty array, so
                // the round trip still holds.
                if (_firmwareData.Length > 0) {
                    XmlElement el = doc.CreateElement("data");
                    el.InnerText = System.Convert.ToBase64String(_firmwareData);
                    doc.DocumentElement.AppendChild(el);
                }
                for (int inc = 0; inc < _configurationCommands.Count; inc++) {
                    XmlElement el = _configurationCommands[inc].SaveToXml(doc);
                    doc.DocumentElement.AppendChild(el);
                }
                if (_plusCard > 0) {
                    XmlElement pc = doc.CreateElement("plus_card");
                    pc.InnerText = System.Convert.ToBase64String(BitConverter.GetBytes(_plusCard));
                    doc.DocumentElement.AppendChild(pc);
                }
                if (_minusCard > 0) {
                    XmlElement mc = doc.CreateElement("minus_card");
                    mc.InnerText = System.Convert.ToBase64String(BitConverter.GetBytes(_minusCard));
                    doc.DocumentElement.AppendChild(mc);
                }
                XmlElement checkSum = doc.CreateElement("checksum");
                // Written last, as the four CRC bytes in host byte order encoded in Base64. The
                // setter reads it back with BitConverter.ToUInt32.
                checkSum.InnerText = System.Convert.ToBase64String(BitConverter.GetBytes(ComputeCheckSum()));
                doc.DocumentElement.AppendChild(checkSum);
                return doc;
            }
            set {
                try {
                    XmlDocument doc = value;
                    // Every required attribute is checked before use, and each missing one raises
                    // the same XmlException. Fields are overwritten as parsing proceeds, so a
                    // failure partway through leaves the object partly updated.
                    if (doc.DocumentElement.Name != "module") throw new XmlException("Invalid file format");
                    if (doc.DocumentElement.Attributes["system_type"] == null) throw new XmlException("Invalid file format");
                    _systemType = (SystemTypes)Enum.Parse(typeof(SystemTypes), doc.DocumentElement.Attributes["system_type"].Value);
                    if (doc.DocumentElement.Attributes["hardware_type"] == null) throw new XmlException("Invalid file format");
                    _hardwareType = (DeviceInfo.HardwareTypes)Enum.Parse(typeof(DeviceInfo.HardwareTypes), doc.DocumentElement.Attributes["hardware_type"].Value);
                    if (doc.DocumentElement.Attributes["firmware_version"] == null) throw new XmlException("Invalid file format");
                    FirmwareVersion firmwareVer = new FirmwareVersion();
                    // This parser ignores any third part, so "1.2.3" loads as version 1.2.
                    if (!FirmwareVersion.TryPrase(doc.DocumentElement.Attributes["firmware_version"].Value, out firmwareVer)) {
                        throw new XmlException("Invalid file format");
                    }
                    _firmwareVersion = firmwareVer;
                    if (doc.DocumentElement.Attributes["serial_number"] == null) throw new XmlException("Invalid file format");
                    SerialNumber serialNumber = new SerialNumber();
                    if(!SerialNumber.TryParse(doc.DocumentElement.Attributes["serial_number"].Value, out serialNumber)) {
                        throw new XmlException("Invalid file format");
                    }
                    _serialNumber = serialNumber;
                    // Optional parts are reset before the scan so that elements missing from this
                    // document do not keep values from earlier content.
                    _firmwareData = new byte[0];
                    _plusCard = 0;
                    _minusCard = 0;
                    _configurationCommands.Clear();
                    // A missing checksum element leaves 0, and the load then succeeds only if the
                    // computed CRC is also 0.
                    uint checkSum = 0;
                    // Matches children by name in a single pass and ignores unknown names. A
                    // repeated data, checksum, plus_card or minus_card element overwrites the
                    // earlier one, while each configuration element is appended in document order,
                    // which is the order ComputeCheckSum uses.
                    for (int inc = 0; inc < doc.DocumentElement.ChildNodes.Count; inc++) {
                        if (doc.DocumentElement.ChildNodes[inc].Name == "data") {
                            _firmwareData = System.Convert.FromBase64String(doc.DocumentElement.ChildNodes[inc].InnerText);
                        }
                        if(doc.DocumentElement.ChildNodes[inc].Name == "checksum") {
                            // BitConverter.ToUInt32 needs at least four decoded bytes and throws
                            // on fewer; bytes beyond the fourth are ignored.
                            checkSum = BitConverter.ToUInt32(System.Convert.FromBase64String(doc.DocumentElement.ChildNodes[inc].InnerText), 0);
                        }
                        if (doc.DocumentElement.ChildNodes[inc].Name == "configuration") {
                            ConfigurationCommand cc = new ConfigurationCommand();
                            try {
                                cc.LoadFromXml(doc.DocumentElement.ChildNodes[inc]);
                                _configurationCommands.Add(cc);
                            } catch {
                                throw;
                            }
                        }
                        if (doc.DocumentElement.ChildNodes[inc].Name == "plus_card") {
                            try {
                                // Needs at least eight decoded bytes. The value is read in the
                                // same host byte order that the getter wrote.
                                _plusCard = BitConverter.ToUInt64(Convert.FromBase64String(doc.DocumentElement.ChildNodes[inc].InnerText), 0);
                            } catch {
                                throw;
                            }
                        }

                        if (doc.DocumentElement.ChildNodes[inc].Name == "minus_card") {
                            try {
                                _minusCard = BitConverter.ToUInt64(Convert.FromBase64String(doc.DocumentElement.ChildNodes[inc].InnerText), 0);
                            } catch {
                                throw;
                            }
                        }
                    }
                    // Checked only after every field has been replaced, so on a mismatch the
                    // exception leaves the object holding the rejected file's content.
                    uint computed = ComputeCheckSum();
                    if(checkSum != computed) throw new Exception("File corrupted.");
                } catch {
                    // Rethrows without change, so callers see the original exception. That can be
                    // an XmlException, a FormatException from Base64 decoding, an
                    // ArgumentException from Enum.Parse or BitConverter, or the plain Exception
                    // for a checksum mismatch.
                    throw;
                }
            }
        }
    }
}
