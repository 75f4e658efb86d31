/*
 * Assigns a byte-sized numeric code to each hardware type, and XmlSerializer writes each tagged
 * member as the decimal form of its own value, for example 0x0c as "12".
 */
#region

using System.Xml.Serialization;

#endregion

namespace RALLARIO.FirmwareTools
{
    public enum HardwareTypes
    {
        [XmlEnum("0")] Unknown = 0x00,

        [XmlEnum("12")] RRF12 = 0x0c,
        [XmlEnum("22")] IO22  = 0x16,

        [XmlEnum("31")] DEM31 = 0x1f,
        [XmlEnum("32")] RIF32 = 0x20,
       
        [XmlEnum("46")] 
        WGD46 = 0x2e, 
        [XmlEnum("47")] 
        WGD46XT = 0x2f,
        [XmlEnum("48")] 
        WGD46Lift = 0x30,
      
        /// <summary>
        /// These three have no XmlEnum, so XML holds their names, such as "ABA46", rather than 146,
        /// 147 or 148.
        /// </summary>
        ABA46 = 0x92,
        ABA46XT = 0x93,
        ABA46Lift = 0x94,

        [XmlEnum("53")] REM53 = 0x35,
        [XmlEnum("54")] REM54 = 0x36,
        [XmlEnum("55")] REM55 = 0x37,
        [XmlEnum("56")] REM56 = 0x38,
        [XmlEnum("57")] REM57 = 0x39,
        [XmlEnum("58")] REM58 = 0x3a,
        [XmlEnum("59")] REM59 = 0x3b,
        [XmlEnum("63")] REM63 = 0x3f,
        [XmlEnum("64")] REM64 = 0x40,
        [XmlEnum("65")] REM65 = 0x41,
        /// <summary>
        /// Decimal literals here give the same decimal XML names as the hex entries around them.
        /// </summary>
        [XmlEnum("73")] REM73 = 73,
        [XmlEnum("76")] REM76 = 76,
        [XmlEnum("78")] REM78 = 0x4e,
        [XmlEnum("79")] REM79 = 79,
        [XmlEnum("80")] REM80 = 0x50,
        
        [XmlEnum("163")] REF63 = 0xA3,
        [XmlEnum("232")] RIF232 = 0xE8,

        /// <summary>
        /// NotSet has no XmlEnum either, so XML holds "NotSet" rather than 255.
        /// </summary>
        NotSet = 0xFF,
    }
}
