/*
 * Holds a 32-bit serial number and converts it to and from eight hex digits, reversing the byte
 * order between the stored value and the text. Bytes is the form that TFFWFile.ComputeCheckSum
 * copies into its checksum input.
 */
using System;
using System.Text;
using RALLARIO.XmlLoadSave;
using System.Globalization;

namespace RALLARIO.FirmwareTools {
    public class SerialNumber : RALLARIO.XmlLoadSave.XmlLoadSave {
        private UInt32 _value;
        [XmlSerializableAttribute()]
        public UInt32 Value {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }
        public byte[] Bytes {
            get {
                // On a little-endian host, reversing gives the most significant byte first. For
                // example, 0x11223344 gives 11 22 33 44.
                byte[] b = BitConverter.GetBytes(_value);
                return (new byte[] {
                    b[3],
                    b[2],
                    b[1],
                    b[0]
                });
            }
        }
        public override string ToString() {
            byte[] b = Bytes;
            // Prints Bytes in reverse, so the value 0x11223344 prints as "44332211". TryParse
            // undoes this: "44332211" reads back as 0x11223344.
            return string.Format("{0}{1}{2}{3}", b[3].ToString("X2"), b[2].ToString("X2"), b[1].ToString("X2"), b[0].ToString("X2"));
        }
        static public bool TryParse(string value, out SerialNumber serialNumber) {
            serialNumber = new SerialNumber();
            // Accepts 1 to 8 characters and pads shorter text on the right with zeros, so "12" is
            // read as 12000000. On failure, serialNumber is a new object with Value 0.
            if (value.Length < 1 || value.Length > 8) return false;
            string val = value.PadRight(8, '0');
            UInt32 intValue = 0;
            if (UInt32.TryParse(val, NumberStyles.HexNumber, null, out intValue)) {
                byte[] b = BitConverter.GetBytes(intValue);
                serialNumber.Value = BitConverter.ToUInt32(new byte[]{
                    b[3],
                    b[2],
                    b[1],
                    b[0]
                }, 0);
                return true;
            } else {
                return false;
            }
        }
    }
}
