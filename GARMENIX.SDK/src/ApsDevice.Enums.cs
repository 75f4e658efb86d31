/*
 * Defines the option sets for reader settings and reader requests as enums nested in ApsDevice, so
 * callers name them as, for example, ApsDevice.OutputFunctions. Six of the eight enums tag every
 * member with a DevicePropertyValue carrying Name, Description and Order, plus device type,
 * subtype and minimum firmware attributes. Code can read those attributes only through reflection.
 * RequestTypes and SignalLengths have no attributes and carry only raw numeric codes. None of the
 * types holds state, so values reach other code through casts, comparisons and attribute lookups.
 */
namespace GARMENIX.SDK
{
    public partial class ApsDevice
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value, such as default(NFC_WiegandFormatsFor56bitUID)
        /// or a field never assigned, matches no named member, and Enum.IsDefined returns false for
        /// it. For every member here, Order equals the numeric value, so sorting by either gives
        /// the same list, from Disabled at 1 to W56bitLSB at 10.
        /// </summary>
        public enum NFC_WiegandFormatsFor56bitUID
        {
            /// <summary>
            /// Every member of this enum carries the same two DeviceTypeAvailability entries,
            /// WRE120 with the Basic and keypad subtypes, and FWVersionUint32 = 0. Members
            /// therefore differ only in value, Name, Description and Order. Adding a member that
            /// should be limited to one subtype means giving it fewer attributes than its
            /// neighbours.
            /// </summary>
            [DevicePropertyValue(Description = "IDs in selected format are disabled", Name = "Disabled", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,
            /// <summary>
            /// Values are not bit widths: W32bitLSB is 2 and W56bitLSB is 10. Code that turns a
            /// member into a bit count or a bit order has to map it member by member rather than
            /// derive it from the number.
            /// </summary>
            [DevicePropertyValue(Description = "Wiegand output 32bit, LSB first", Name = "Wiegand 32 bit LSB", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bitLSB = 2,
            [DevicePropertyValue(Description = "Wiegand output 32bit, MSB first", Name = "Wiegand 32 bit MSB", Order = 3)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bitMSB = 3,
            [DevicePropertyValue(Description = "Wiegand output 32bit, CSN (card serial number)", Name = "Wiegand 34 bit CSN", Order = 4)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W34bitCSN = 4,
            [DevicePropertyValue(Description = "Wiegand output 37bit, LSB first", Name = "Wiegand 37 bit LSB", Order = 5)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W37bitLSB = 5,
            /// <summary>
            /// W26bitCSNwithDefaultFacility (6) comes before W26bitCSN (7), and both follow the
            /// 37-bit member at 5. The numbering is therefore not ordered by output width, and a
            /// range test on the value cannot select formats by size.
            /// </summary>
            [DevicePropertyValue(Description = "Wiegand output 26bit, using facility code", Name = "Wiegand 26 bit with Facility code", Order = 6)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bitCSNwithDefaultFacility = 6,
            [DevicePropertyValue(Description = "Wiegand output 26bit, CSN (card serial number)", Name = "Wiegand 26 bit CSN", Order = 7)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bitCSN = 7,
            [DevicePropertyValue(Description = "Wiegand output 40bit, CSN (card serial number)", Name = "Wiegand 40 bit CSN", Order = 8)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W40bitCSN = 8,
            /// <summary>
            /// The 56-bit pair puts MSB before LSB (9, then 10), the reverse of the 32-bit pair,
            /// where LSB is 2 and MSB is 3. No rule such as "LSB has the lower value" holds across
            /// this enum.
            /// </summary>
            [DevicePropertyValue(Description = "Wiegand output 56bit, MSB first", Name = "Wiegand 56 bit MSB", Order = 9)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W56bitMSB = 9,
            [DevicePropertyValue(Description = "Wiegand output 56bit, LSB first", Name = "Wiegand 56 bit LSB", Order = 10)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W56bitLSB = 10,
        }

        /// <summary>
        /// Uses the same layout as the UID enum, numbered from 1 with Disabled first and Order
        /// equal to the value. Here the five output members rise in width from 26 to 64 bits as the
        /// value rises from 2 to 6, and there are no LSB, MSB or CSN variants.
        /// </summary>
        public enum NFC_WiegandFormatsForIMEI
        {
            /// <summary>
            /// Disabled is 1 in each of the four enums that have it, this one included. Each enum
            /// is still a distinct type, though, so comparing Disabled across them needs a cast to
            /// int first.
            /// </summary>
            [DevicePropertyValue(Description = "IDs in selected format are disabled", Name = "Disabled", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,
            [DevicePropertyValue(Description = "Wiegand output 26bit", Name = "Wiegand 26 bit", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bit = 2,
            [DevicePropertyValue(Description = "Wiegand output 32bit", Name = "Wiegand 32 bit", Order = 3)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bit = 3,
            [DevicePropertyValue(Description = "Wiegand output 40bit", Name = "Wiegand 40 bit", Order = 4)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W40bit = 4,
            [DevicePropertyValue(Description = "Wiegand output 56bit", Name = "Wiegand 56 bit", Order = 5)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W56bit = 5,
            /// <summary>
            /// W64bit = 6 is the widest option in any of these format enums. The UID enum stops at
            /// 56 bits and the RFID enum at 44.
            /// </summary>
            [DevicePropertyValue(Description = "Wiegand output 64bit", Name = "Wiegand 64 bit", Order = 6)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W64bit = 6,
        }

        /// <summary>
        /// Also numbered from 1 with Order equal to the value, so zero names no member. One
        /// Disabled member is followed by three active functions, two for tamper and one for card
        /// reads.
        /// </summary>
        public enum OutputFunctions
        {
            [DevicePropertyValue(Description = "Output is disabled", Name = "Disabled", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,
            /// <summary>
            /// Tamper_Level and Tamper_Pulse are alternatives within one OutputFunctions value. The
            /// enum has no [Flags] attribute, and 2 | 3 is 3, so OR-ing members does not combine
            /// functions; it just yields Tamper_Pulse.
            /// </summary>
            [DevicePropertyValue(Description = "Output signals the status of the tamper"
                                 , Name = "Tamper - level", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Tamper_Level = 2,
            [DevicePropertyValue(Description = "Output signals the tamper with a pulse when it occurs"
                                 , Name = "Tamper - pulse", Order = 3)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Tamper_Pulse = 3,
            /// <summary>
            /// CardIdRead_Pulse is the only member tied to ID reads. Unlike the tamper pair above,
            /// it has no level counterpart.
            /// </summary>
            [DevicePropertyValue(Description = "Output signals the ID reading with a pulse when it occurs", Name = "Card ID reading - pulse", Order = 4)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            CardIdRead_Pulse = 4,
        }

        /// <summary>
        /// Offers four widths, 26, 32, 42 and 44 bits, at values 2 to 5. Because the format enums
        /// number their members independently, casting one to another by number changes its
        /// meaning: value 4 is W42bit here, W40bit in the IMEI enum and W34bitCSN in the UID enum.
        /// </summary>
        public enum RFID_WiegandFormats
        {
            [DevicePropertyValue(Description = "IDs in selected format are disabled", Name = "Disabled", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,
            [DevicePropertyValue(Description = "Wiegand output 26bit", Name = "Wiegand 26 bit", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bit = 2, 

            [DevicePropertyValue(Description = "Wiegand output 32bit", Name = "Wiegand 32 bit", Order = 3)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bit = 3, 

            [DevicePropertyValue(Description = "Wiegand output 42bit", Name = "Wiegand 42 bit", Order = 4)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W42bit = 4, 

            [DevicePropertyValue(Description = "Wiegand output 44bit", Name = "Wiegand 44 bit", Order = 5)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W44bit = 5, 
        }

        /// <summary>
        /// The four members form a two-by-two grid: 1 and 2 keep reading, 3 and 4 suppress it, even
        /// values signal tamper and odd ones do not. Subtracting one gives a bit view of the same
        /// grid, with bit 0 for signal and bit 1 for suppress. For example,
        /// SupressReadAndSignalTamper is 4, and 4 - 1 = 3 sets both bits. This pattern holds for
        /// these values, but the enum is not declared as flags.
        /// </summary>
        public enum ReadWhileTamperActiveOptions
        {
            /// <summary>
            /// Read is 1, not 0, so it is not the type's default. A field left at default holds 0,
            /// which is none of these options.
            /// </summary>
            [DevicePropertyValue(Description = "The reader operates standardly, tamper is not signalized", Name = "Read", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Read = 1,

            [DevicePropertyValue(Description = "The reader operates standardly, tamper is signalized", Name = "Read and signal tamper", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            ReadAndSignalTamper = 2,

            /// <summary>
            /// Going from Read to SupressRead (1 to 3), or from 2 to 4, changes only whether
            /// reading continues. The tamper signalling choice stays the same.
            /// </summary>
            [DevicePropertyValue(Description = "The reader reading is supressed, tamper is not signalized", Name = "Supress read", Order = 3)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            SupressRead = 3, 

            [DevicePropertyValue(Description = "The reader reading is supressed, tamper is signalized", Name = "Supress read and signal tamper", Order = 4)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            SupressReadAndSignalTamper = 4,
        }

        /// <summary>
        /// Has no attributes and no member at 0, and every code fits in one byte. Casting a
        /// received byte that matches none of them yields an unnamed enum value rather than
        /// Unknown, because C# enum casts do not check membership.
        /// </summary>
        public enum RequestTypes
        {
            SendCommand = 0x44, //initiator sends data to PICC
            GetProximityReaderStatus = 0x45, //initiator gets information from PICC
            TranscieveToCard = 0x54, //bidirectional data transfer

            /// <summary>
            /// Sorted by value, the groups interleave: 0x42 beep, 0x43 clear bits, 0x44 and 0x45
            /// card requests, 0x4C LED, 0x52 read, 0x53 set bits, 0x54 transceive, 0x57 write. The
            /// blank lines group by role, not by numeric range.
            /// </summary>
            ControlBeep = 0x42, //reader beep control
            ControlLED = 0x4C, //reader LED control

            WriteConfiguration = 0x57, //configuration write operation
            ReadConfiguration = 0x52, //configuration read operation
            /// <summary>
            /// All ten values, Unknown included, are distinct, so ToString or Enum.GetName on a
            /// matching byte returns exactly one member name.
            /// </summary>
            SetBits = 0x53, //configuration bit setting operation
            ClearBits = 0x43, //configuration bit clearing operation
            /// <summary>
            /// 0xFF is the largest byte value, above every other code here. Unknown therefore
            /// cannot overlap a real request code and still survives a cast to byte.
            /// </summary>
            Unknown = 0xFF, //unknown reader request
        }

        /// <summary>
        /// Maps durations in 50 ms steps from 50 to 800 ms onto multiples of 16 using value = (ms /
        /// 50 - 1) * 16. For 300 ms that gives (6 - 1) * 16 = 80, matching Millies300. Every value
        /// lies between 0x00 and 0xF0 with the low four bits clear, so the step count sits in the
        /// upper four bits of a byte, and sixteen lengths are all this layout can name.
        /// </summary>
        public enum SignalLengths
        { 
            /// <summary>
            /// The shortest length, 50 ms, has the value 0. default(SignalLengths) is therefore
            /// Millies050, a valid member, unlike the enums numbered from 1.
            /// </summary>
            Millies050 = 0,
            Millies100 = 16,
            Millies150 = 32,
            Millies200 = 48,
            Millies250 = 64,
            Millies300 = 80,
            Millies350 = 96,
            Millies400 = 112,
            Millies450 = 128,
            Millies500 = 144,
            Millies550 = 160,
            Millies600 = 176,
            Millies650 = 192,
            Millies700 = 208,
            Millies750 = 224,
            /// <summary>
            /// Millies800 = 240 (0xF0) is the last step that fits. One more step of 16 would give
            /// 256, which does not fit in one byte.
            /// </summary>
            Millies800 = 240,
        }

        /// <summary>
        /// Members run from 1 to 7, but the period they name is not proportional to the value:
        /// T5Seconds is 6 and T10Seconds is 7. Converting a member to seconds needs a per-member
        /// mapping, not arithmetic on the number.
        /// </summary>
        public enum SignalizationCollisionPeriods
        {
            /// <summary>
            /// LastSignalWins, at 1, is the only member without a switching period. Each of the
            /// other six alternates signals at the period its Name gives, from 0.5 to 10 seconds.
            /// </summary>
            [DevicePropertyValue(Description = "The reader signals the last active signal when collision occurs", Name = "Last signal wins", Order = 1)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            LastSignalWins = 1, 
            
            [DevicePropertyValue(Description = "The signal is switched in 0.5 second period when collision occurs", Name = "0.5 second", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            THalfSecond = 2,

            [DevicePropertyValue(Description = "The signal is switched in 1 second period when collision occurs", Name = "1 second", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            T1Second = 3,
            
            [DevicePropertyValue(Description = "The signal is switched in 2 seconds period when collision occurs", Name = "2 seconds", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            T2Seconds = 4,

            [DevicePropertyValue(Description = "The signal is switched in 3 seconds period when collision occurs", Name = "3 seconds", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            T3Seconds = 5,

            [DevicePropertyValue(Description = "The signal is switched in 5 seconds period when collision occurs", Name = "5 seconds", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            T5Seconds = 6,

            /// <summary>
            /// T10Seconds = 7 is both the longest period and the highest value. Like 0, any value
            /// above 7 names no member.
            /// </summary>
            [DevicePropertyValue(Description = "The signal is switched in 10 seconds period when collision occurs", Name = "10 seconds", Order = 2)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120,
                DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            T10Seconds = 7,
        }
    }
}
