/*
 * Packs a major and a minor number into one 16-bit value, with major in the high byte, and
 * converts that value to and from dotted text.
 */
using System;

namespace RALLARIO.FirmwareTools {
    public class FirmwareVersion {
        private ushort _version;

        public ushort Version {
            get {
                return _version;
            }
            set {
                _version = value;
            }
        }
        public byte Major {
            get {
                return (byte)((_version >> 8) & 0xff);
            }
        }
        public byte Minor {
            get {
                return (byte)(_version & 0xff);
            }
        }
        public override string ToString() {
            return string.Format("{0}.{1}", Major, Minor);
        }
        /// <summary>
        /// Accepts two or three dot-separated parts, ignores empty entries and any third part, and
        /// needs each of the first two parts to fit in a byte. For example, "2.5" gives 2*256+5 =
        /// 517. On failure, version is still a new object with Version 0.
        /// </summary>
        public static bool TryPrase(string value, out FirmwareVersion version) {
            version = new FirmwareVersion();
            string[] parts = value.Split(".".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 2 || parts.Length == 3) {
                byte major = 0;
                if (byte.TryParse(parts[0], out major)) {
                    byte minor = 0;
                    if (byte.TryParse(parts[1], out minor)) {
                        version.Version = (ushort)((major * 256) + minor);
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
