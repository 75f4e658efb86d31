using System;

namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        /// <summary>
        /// Each value is the byte code a device uses to report its model, so the whole range is
        /// 0x00 to 0xFF. HardwareSubTypes keeps this code in its high byte, so a value changed here
        /// must also change there.
        /// </summary>
        public enum HardwareTypes : int
        {
            Unknown = 0x00,
            RRF12 = 0x0C,
            IO22 = 0x16,
            DEM31 = 0x1F,
            RIF32 = 0x20,
            WGD46 = 0x2E,
            WGD46XT = 0x2F,
            WGD46Lift = 0x30,
            ABA46 = 0x92,
            ABA46XT = 0x93,
            ABA46Lift = 0x94,
            REM53 = 0x35,
            REM54 = 0x36,
            REM55 = 0x37,
            REM56 = 0x38,
            REM57 = 0x39,
            REM58 = 0x3A,
            REM59 = 0x3B,
            REM63 = 0x3F,
            REM64 = 0x40,
            REM65 = 0x41,
            REM66 = 0x42,
            REM67 = 0x43,
            REM73 = 0x49,
            REM80 = 0x50,
            REM81 = 0x51,
            REM82MF = 0x52,
            REM76 = 0x4C,
            REM77 = 0x4D,
            REM78 = 0x4E,
            REM79 = 0x4F,
            REM58MF = 0x9E,
            REF63 = 0xA3,
            REM66MF = 0xA6,
            REM67MF = 0xA7,
            REM80MF = 0xB4,
            CON211 = 0xD3,
            KER222 = 0xDE,
            RIF232 = 0xE8,
            /// <summary>
            /// The V24 codes are not next to their base models. WGD46V24 is 0x06 while WGD46 is
            /// 0x2E, and ABA46V24 is 0xF6 (246) while ABA46 is 0x92 (146).
            /// </summary>
            WGD46V24 = 0x06,
            WGD46XTV24 = 0x07,
            WGD46LiftV24 = 0x08,
            ABA46V24 = 0xF6,
            ABA46XTV24 = 0xF7,
            ABA46LiftV24 = 0xF8,
            /// <summary>
            /// TESTER (0xFE) and NotSet (0xFF) take the top two byte codes. They also form the high
            /// bytes of TESTER_KER222_ and NotSet__.
            /// </summary>
            TESTER = 0xFE,
            NotSet = 0xFF
        }
    }
}
