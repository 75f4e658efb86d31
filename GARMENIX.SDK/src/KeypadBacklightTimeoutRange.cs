/*
 * Defines the keypad backlight timeout settings as an enum nested in ApsDevice, with one member
 * for each raw value from 0x01 through 0xFF. Each member carries attributes that tag it with the
 * same device type and two subtypes and a minimum firmware version. A DevicePropertyValue
 * attribute gives each member a display Order, Name and Description. For members 1 to 254, the
 * numeric value, the Order and the number in Name are equal and count seconds. Member 255 breaks
 * that pattern and is named "Always ON". The attributes are metadata that can be read only through
 * reflection, and the enum holds no logic of its own.
 */
namespace GARMENIX.SDK
{
    public partial class ApsDevice
    {
        /// <summary>
        /// No underlying type is given, so the enum is int-based, but every defined value lies in
        /// 1..255 and fits one byte. No member equals 0, so default(KeypadBacklightTimeoutRange) is
        /// an unnamed value. Casting any int outside 1..255 compiles but gives a value that
        /// Enum.IsDefined rejects. A new member must keep its value, Order and Name in step, as
        /// every existing entry does. Because it is nested in the partial class, outside code
        /// refers to it as ApsDevice.KeypadBacklightTimeoutRange.
        /// </summary>
        public enum KeypadBacklightTimeoutRange
        {
            /// <summary>
            /// This is the smallest defined value: 0x01 is 1, matching Order 1 and the "1 s" Name,
            /// so one second is the shortest timeout listed and no member stands for 0. Like every
            /// member below, it carries two DeviceTypeAvailability entries (the same device type,
            /// with subtype Basic and the longer-named subtype), one MinFWVersionAvailability, and
            /// one DevicePropertyValue giving Order, Name and Description.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 1, Name = "1 s", Description = "seconds")]
            Value_001 = 0x01,
            /// <summary>
            /// 0x02 is 2, and Order 2 and the "2 s" Name agree; Order rises by exactly one per
            /// member, so display order and numeric order are the same.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 2, Name = "2 s", Description = "seconds")]
            Value_002 = 0x02,
            /// <summary>
            /// 3 seconds: 0x03 is 3, and Value_003 pads the number to three digits so the
            /// identifiers sort in numeric order as text.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 3, Name = "3 s", Description = "seconds")]
            Value_003 = 0x03,
            /// <summary>
            /// Order 4 sits one above the previous member, just as 0x04 sits one above its value,
            /// and the "4 s" Name repeats the same 4.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 4, Name = "4 s", Description = "seconds")]
            Value_004 = 0x04,
            /// <summary>
            /// 0x05 is 5; its availability attributes are copies of every other member's, so
            /// support does not differ by timeout length.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 5, Name = "5 s", Description = "seconds")]
            Value_005 = 0x05,
            /// <summary>
            /// 0x06 is 6, so the value, Order 6 and the "6 s" Name all give the same count of
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 6, Name = "6 s", Description = "seconds")]
            Value_006 = 0x06,
            /// <summary>
            /// Raw value 7 (0x07); Order and Name repeat 7, and Description names the unit,
            /// seconds, as it does for members 1 through 254.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 7, Name = "7 s", Description = "seconds")]
            Value_007 = 0x07,
            /// <summary>
            /// 0x08 is 8; the enum has no [Flags] attribute, so members are single choices, not
            /// bits to combine, even where a value such as 8 is a power of two.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 8, Name = "8 s", Description = "seconds")]
            Value_008 = 0x08,
            /// <summary>
            /// 0x09 is 9, the last value written with a plain decimal digit before the letter
            /// digits start at 0x0A; Order 9 and "9 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 9, Name = "9 s", Description = "seconds")]
            Value_009 = 0x09,
            /// <summary>
            /// 0x0A is 10, since hex digit A stands for ten; Order 10 and "10 s" confirm this
            /// reading, and Value_010 keeps the zero padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 10, Name = "10 s", Description = "seconds")]
            Value_010 = 0x0A,
            /// <summary>
            /// 0x0B is 11 (B is eleven), so the value, Order 11 and the "11 s" Name give the same
            /// count of seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 11, Name = "11 s", Description = "seconds")]
            Value_011 = 0x0B,
            /// <summary>
            /// Raw value 12 (0x0C, where C is twelve); Order and Name repeat 12, and Description
            /// stays "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 12, Name = "12 s", Description = "seconds")]
            Value_012 = 0x0C,
            /// <summary>
            /// 13 seconds: 0x0D decodes as 13 (D is thirteen), matching Value_013 with its
            /// three-digit padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 13, Name = "13 s", Description = "seconds")]
            Value_013 = 0x0D,
            /// <summary>
            /// Order 14 is one above Order 13, as 0x0E (14) is one above 0x0D; the "14 s" Name
            /// repeats 14.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 14, Name = "14 s", Description = "seconds")]
            Value_014 = 0x0E,
            /// <summary>
            /// 0x0F is 15, the largest value held in a single hex digit; its attribute set is the
            /// same as on every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 15, Name = "15 s", Description = "seconds")]
            Value_015 = 0x0F,
            /// <summary>
            /// 0x10 is 1*16 + 0 = 16, the first value that needs a second hex digit; Order 16 and
            /// "16 s" still match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 16, Name = "16 s", Description = "seconds")]
            Value_016 = 0x10,
            /// <summary>
            /// 0x11 is 1*16 + 1 = 17, not eleven, so reading the literal as decimal would be wrong;
            /// Order 17 and "17 s" give the true number.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 17, Name = "17 s", Description = "seconds")]
            Value_017 = 0x11,
            /// <summary>
            /// Raw value 18 (0x12: one sixteen plus 2); Order and Name repeat 18, which keeps the
            /// member in place in any list sorted by Order.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 18, Name = "18 s", Description = "seconds")]
            Value_018 = 0x12,
            /// <summary>
            /// 19 seconds: 0x13 is 1*16 + 3 = 19, and Value_019 pads the number so the identifiers
            /// sort as numbers.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 19, Name = "19 s", Description = "seconds")]
            Value_019 = 0x13,
            /// <summary>
            /// 0x14 is 1*16 + 4 = 20; the value, Order 20 and the "20 s" Name all give 20 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 20, Name = "20 s", Description = "seconds")]
            Value_020 = 0x14,
            /// <summary>
            /// 0x15 = 21 (1*16 + 5); its availability attributes match every other member's, so no
            /// timeout length is restricted further.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 21, Name = "21 s", Description = "seconds")]
            Value_021 = 0x15,
            /// <summary>
            /// Order 22 sits one above the previous member, as 0x16 (1*16 + 6 = 22) sits one above
            /// 0x15; the Name repeats 22.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 22, Name = "22 s", Description = "seconds")]
            Value_022 = 0x16,
            /// <summary>
            /// 0x17 is 1*16 + 7 = 23, so the value, Order 23 and "23 s" agree on the number of
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 23, Name = "23 s", Description = "seconds")]
            Value_023 = 0x17,
            /// <summary>
            /// Raw value 24 (0x18: 16 + 8); Order and Name repeat 24, and Description gives the
            /// unit as seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 24, Name = "24 s", Description = "seconds")]
            Value_024 = 0x18,
            /// <summary>
            /// 25 seconds: 0x19 works out as 16 + 9 = 25, matched by Value_025 and Order 25.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 25, Name = "25 s", Description = "seconds")]
            Value_025 = 0x19,
            /// <summary>
            /// 0x1A is 1*16 + 10 = 26, with A again standing for ten; Order 26 and "26 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 26, Name = "26 s", Description = "seconds")]
            Value_026 = 0x1A,
            /// <summary>
            /// 0x1B = 27 (16 + 11); its two availability entries name the same device type and the
            /// same two subtypes as all other members.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 27, Name = "27 s", Description = "seconds")]
            Value_027 = 0x1B,
            /// <summary>
            /// Order 28 is one step above Order 27, as 0x1C (16 + 12 = 28) is one above 0x1B; the
            /// Name repeats 28.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 28, Name = "28 s", Description = "seconds")]
            Value_028 = 0x1C,
            /// <summary>
            /// 0x1D is 16 + 13 = 29, so the value, Order 29 and the "29 s" Name give the same
            /// count.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 29, Name = "29 s", Description = "seconds")]
            Value_029 = 0x1D,
            /// <summary>
            /// Raw value 30 (0x1E: 16 + 14); Order and Name repeat 30, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 30, Name = "30 s", Description = "seconds")]
            Value_030 = 0x1E,
            /// <summary>
            /// 31 seconds: 0x1F is 16 + 15 = 31, the largest value whose high hex digit is 1.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 31, Name = "31 s", Description = "seconds")]
            Value_031 = 0x1F,
            /// <summary>
            /// 0x20 is 2*16 + 0 = 32, the first value with high digit 2; Order 32 and "32 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 32, Name = "32 s", Description = "seconds")]
            Value_032 = 0x20,
            /// <summary>
            /// 0x21 = 33 (2*16 + 1); its attribute set is identical to every other member's, so 33
            /// s is offered wherever 1 s is.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 33, Name = "33 s", Description = "seconds")]
            Value_033 = 0x21,
            /// <summary>
            /// Order 34 sits one above Order 33, as 0x22 (32 + 2 = 34) sits one above 0x21; the
            /// Name repeats 34.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 34, Name = "34 s", Description = "seconds")]
            Value_034 = 0x22,
            /// <summary>
            /// 0x23 is 2*16 + 3 = 35, so the value, Order 35 and the "35 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 35, Name = "35 s", Description = "seconds")]
            Value_035 = 0x23,
            /// <summary>
            /// Raw value 36 (0x24: 32 + 4); Order and Name repeat 36, which keeps this member in
            /// numeric place when sorted by Order.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 36, Name = "36 s", Description = "seconds")]
            Value_036 = 0x24,
            /// <summary>
            /// 37 seconds: 0x25 decodes as 32 + 5 = 37, and Value_037 keeps the three-digit
            /// padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 37, Name = "37 s", Description = "seconds")]
            Value_037 = 0x25,
            /// <summary>
            /// 0x26 is 2*16 + 6 = 38; Order 38 and "38 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 38, Name = "38 s", Description = "seconds")]
            Value_038 = 0x26,
            /// <summary>
            /// 0x27 = 39 (32 + 7); the minimum firmware attribute has the same value here as on
            /// every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 39, Name = "39 s", Description = "seconds")]
            Value_039 = 0x27,
            /// <summary>
            /// Order 40 follows Order 39 by one, as 0x28 (32 + 8 = 40) follows 0x27; the Name
            /// repeats 40.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 40, Name = "40 s", Description = "seconds")]
            Value_040 = 0x28,
            /// <summary>
            /// 0x29 is 32 + 9 = 41, so the value, Order 41 and the "41 s" Name give the same count
            /// of seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 41, Name = "41 s", Description = "seconds")]
            Value_041 = 0x29,
            /// <summary>
            /// Raw value 42 (0x2A: 32 + 10); Order and Name repeat 42, and Description gives
            /// seconds as the unit.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 42, Name = "42 s", Description = "seconds")]
            Value_042 = 0x2A,
            /// <summary>
            /// 43 seconds: 0x2B works out as 32 + 11 = 43, matched by Value_043.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 43, Name = "43 s", Description = "seconds")]
            Value_043 = 0x2B,
            /// <summary>
            /// 0x2C is 2*16 + 12 = 44; Order 44 and "44 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 44, Name = "44 s", Description = "seconds")]
            Value_044 = 0x2C,
            /// <summary>
            /// 0x2D = 45 (32 + 13); both availability entries repeat the device type and subtypes
            /// used throughout the enum.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 45, Name = "45 s", Description = "seconds")]
            Value_045 = 0x2D,
            /// <summary>
            /// Order 46 sits one above Order 45, as 0x2E (32 + 14 = 46) sits one above 0x2D; the
            /// Name repeats 46.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 46, Name = "46 s", Description = "seconds")]
            Value_046 = 0x2E,
            /// <summary>
            /// 0x2F is 32 + 15 = 47, the last value with high hex digit 2; Order 47 and "47 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 47, Name = "47 s", Description = "seconds")]
            Value_047 = 0x2F,
            /// <summary>
            /// Raw value 48 (0x30: 3*16 + 0); Order and Name repeat 48, and this is the first
            /// member with high digit 3.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 48, Name = "48 s", Description = "seconds")]
            Value_048 = 0x30,
            /// <summary>
            /// 49 seconds: 0x31 decodes as 48 + 1 = 49, and Value_049 pads it to three digits.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 49, Name = "49 s", Description = "seconds")]
            Value_049 = 0x31,
            /// <summary>
            /// 0x32 is 3*16 + 2 = 50; the value, Order 50 and the "50 s" Name all give 50 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 50, Name = "50 s", Description = "seconds")]
            Value_050 = 0x32,
            /// <summary>
            /// 0x33 = 51 (48 + 3); the attributes are the same as on the other members, so only the
            /// value, Order and Name set it apart.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 51, Name = "51 s", Description = "seconds")]
            Value_051 = 0x33,
            /// <summary>
            /// Order 52 sits one above Order 51, as 0x34 (48 + 4 = 52) sits one above 0x33; the
            /// Name repeats 52.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 52, Name = "52 s", Description = "seconds")]
            Value_052 = 0x34,
            /// <summary>
            /// 0x35 is 48 + 5 = 53, so the value, Order 53 and "53 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 53, Name = "53 s", Description = "seconds")]
            Value_053 = 0x35,
            /// <summary>
            /// Raw value 54 (0x36: 48 + 6); Order and Name repeat 54, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 54, Name = "54 s", Description = "seconds")]
            Value_054 = 0x36,
            /// <summary>
            /// 55 seconds: 0x37 is 48 + 7 = 55, matched by Value_055 and Order 55.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 55, Name = "55 s", Description = "seconds")]
            Value_055 = 0x37,
            /// <summary>
            /// 0x38 is 3*16 + 8 = 56; Order 56 and "56 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 56, Name = "56 s", Description = "seconds")]
            Value_056 = 0x38,
            /// <summary>
            /// 0x39 = 57 (48 + 9); it has the same two availability entries and firmware minimum as
            /// every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 57, Name = "57 s", Description = "seconds")]
            Value_057 = 0x39,
            /// <summary>
            /// Order 58 follows Order 57 by one, as 0x3A (48 + 10 = 58) follows 0x39; the Name
            /// repeats 58.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 58, Name = "58 s", Description = "seconds")]
            Value_058 = 0x3A,
            /// <summary>
            /// 0x3B is 48 + 11 = 59, the last whole-second value below one minute; Order 59 and "59
            /// s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 59, Name = "59 s", Description = "seconds")]
            Value_059 = 0x3B,
            /// <summary>
            /// 0x3C is 48 + 12 = 60, so this member is one minute, though its Name still says "60
            /// s" rather than switching units.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 60, Name = "60 s", Description = "seconds")]
            Value_060 = 0x3C,
            /// <summary>
            /// 0x3D = 61 (48 + 13); Names keep counting in seconds past one minute, so 61 is not
            /// written as minutes plus seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 61, Name = "61 s", Description = "seconds")]
            Value_061 = 0x3D,
            /// <summary>
            /// Raw value 62 (0x3E: 48 + 14); Order and Name repeat 62.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 62, Name = "62 s", Description = "seconds")]
            Value_062 = 0x3E,
            /// <summary>
            /// 63 seconds: 0x3F is 48 + 15 = 63, the largest value that fits in six bits.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 63, Name = "63 s", Description = "seconds")]
            Value_063 = 0x3F,
            /// <summary>
            /// 0x40 is 4*16 + 0 = 64; Order 64 and "64 s" match, and as elsewhere this is a single
            /// choice, not a bit flag.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 64, Name = "64 s", Description = "seconds")]
            Value_064 = 0x40,
            /// <summary>
            /// 0x41 = 65 (64 + 1); its availability attributes are the same as on every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 65, Name = "65 s", Description = "seconds")]
            Value_065 = 0x41,
            /// <summary>
            /// Order 66 sits one above Order 65, as 0x42 (64 + 2 = 66) sits one above 0x41; the
            /// Name repeats 66.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 66, Name = "66 s", Description = "seconds")]
            Value_066 = 0x42,
            /// <summary>
            /// 0x43 is 64 + 3 = 67, so the value, Order 67 and the "67 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 67, Name = "67 s", Description = "seconds")]
            Value_067 = 0x43,
            /// <summary>
            /// Raw value 68 (0x44: 64 + 4); Order and Name repeat 68, and Description gives the
            /// unit as seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 68, Name = "68 s", Description = "seconds")]
            Value_068 = 0x44,
            /// <summary>
            /// 69 seconds: 0x45 decodes as 64 + 5 = 69, matched by Value_069.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 69, Name = "69 s", Description = "seconds")]
            Value_069 = 0x45,
            /// <summary>
            /// 0x46 is 4*16 + 6 = 70; Order 70 and "70 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 70, Name = "70 s", Description = "seconds")]
            Value_070 = 0x46,
            /// <summary>
            /// 0x47 = 71 (64 + 7); both availability entries repeat the device type and subtypes
            /// shared by the whole enum.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 71, Name = "71 s", Description = "seconds")]
            Value_071 = 0x47,
            /// <summary>
            /// Order 72 follows Order 71 by one, as 0x48 (64 + 8 = 72) follows 0x47; the Name
            /// repeats 72.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 72, Name = "72 s", Description = "seconds")]
            Value_072 = 0x48,
            /// <summary>
            /// 0x49 is 64 + 9 = 73, so the value, Order 73 and "73 s" give the same number of
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 73, Name = "73 s", Description = "seconds")]
            Value_073 = 0x49,
            /// <summary>
            /// Raw value 74 (0x4A: 64 + 10); Order and Name repeat 74.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 74, Name = "74 s", Description = "seconds")]
            Value_074 = 0x4A,
            /// <summary>
            /// 75 seconds: 0x4B works out as 64 + 11 = 75, and Value_075 keeps the three-digit
            /// padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 75, Name = "75 s", Description = "seconds")]
            Value_075 = 0x4B,
            /// <summary>
            /// 0x4C is 4*16 + 12 = 76; Order 76 and "76 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 76, Name = "76 s", Description = "seconds")]
            Value_076 = 0x4C,
            /// <summary>
            /// 0x4D = 77 (64 + 13); its firmware minimum and device tags are the same as on every
            /// other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 77, Name = "77 s", Description = "seconds")]
            Value_077 = 0x4D,
            /// <summary>
            /// Order 78 sits one above Order 77, as 0x4E (64 + 14 = 78) sits one above 0x4D; the
            /// Name repeats 78.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 78, Name = "78 s", Description = "seconds")]
            Value_078 = 0x4E,
            /// <summary>
            /// 0x4F is 64 + 15 = 79, the last value with high hex digit 4; Order 79 and "79 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 79, Name = "79 s", Description = "seconds")]
            Value_079 = 0x4F,
            /// <summary>
            /// Raw value 80 (0x50: 5*16 + 0); Order and Name repeat 80, and this is the first
            /// member with high digit 5.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 80, Name = "80 s", Description = "seconds")]
            Value_080 = 0x50,
            /// <summary>
            /// 81 seconds: 0x51 decodes as 80 + 1 = 81, matched by Order 81.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 81, Name = "81 s", Description = "seconds")]
            Value_081 = 0x51,
            /// <summary>
            /// 0x52 is 80 + 2 = 82; the value, Order 82 and the "82 s" Name all give 82 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 82, Name = "82 s", Description = "seconds")]
            Value_082 = 0x52,
            /// <summary>
            /// 0x53 = 83 (80 + 3); beyond Order, Name and Description, its attributes carry nothing
            /// specific to this timeout.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 83, Name = "83 s", Description = "seconds")]
            Value_083 = 0x53,
            /// <summary>
            /// Order 84 follows Order 83 by one, as 0x54 (80 + 4 = 84) follows 0x53; the Name
            /// repeats 84.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 84, Name = "84 s", Description = "seconds")]
            Value_084 = 0x54,
            /// <summary>
            /// 0x55 is 80 + 5 = 85, so the value, Order 85 and "85 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 85, Name = "85 s", Description = "seconds")]
            Value_085 = 0x55,
            /// <summary>
            /// Raw value 86 (0x56: 80 + 6); Order and Name repeat 86, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 86, Name = "86 s", Description = "seconds")]
            Value_086 = 0x56,
            /// <summary>
            /// 87 seconds: 0x57 is 80 + 7 = 87, matched by Value_087.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 87, Name = "87 s", Description = "seconds")]
            Value_087 = 0x57,
            /// <summary>
            /// 0x58 is 5*16 + 8 = 88; Order 88 and "88 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 88, Name = "88 s", Description = "seconds")]
            Value_088 = 0x58,
            /// <summary>
            /// 0x59 = 89 (80 + 9); it has the same two availability entries and firmware minimum as
            /// every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 89, Name = "89 s", Description = "seconds")]
            Value_089 = 0x59,
            /// <summary>
            /// 0x5A is 80 + 10 = 90, one and a half minutes, but it is still named "90 s" in
            /// seconds; Order 90 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 90, Name = "90 s", Description = "seconds")]
            Value_090 = 0x5A,
            /// <summary>
            /// 0x5B = 91 (80 + 11); the value, Order 91 and the Name all give 91.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 91, Name = "91 s", Description = "seconds")]
            Value_091 = 0x5B,
            /// <summary>
            /// Raw value 92 (0x5C: 80 + 12); Order and Name repeat 92.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 92, Name = "92 s", Description = "seconds")]
            Value_092 = 0x5C,
            /// <summary>
            /// 93 seconds: 0x5D decodes as 80 + 13 = 93, and Value_093 keeps the three-digit
            /// padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 93, Name = "93 s", Description = "seconds")]
            Value_093 = 0x5D,
            /// <summary>
            /// Order 94 sits one above Order 93, as 0x5E (80 + 14 = 94) sits one above 0x5D; the
            /// Name repeats 94.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 94, Name = "94 s", Description = "seconds")]
            Value_094 = 0x5E,
            /// <summary>
            /// 0x5F is 80 + 15 = 95, the last value with high hex digit 5; Order 95 and "95 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 95, Name = "95 s", Description = "seconds")]
            Value_095 = 0x5F,
            /// <summary>
            /// 0x60 is 6*16 + 0 = 96, the first value with high digit 6; Order 96 and "96 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 96, Name = "96 s", Description = "seconds")]
            Value_096 = 0x60,
            /// <summary>
            /// 0x61 = 97 (96 + 1); its availability attributes are the same as on every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 97, Name = "97 s", Description = "seconds")]
            Value_097 = 0x61,
            /// <summary>
            /// Raw value 98 (0x62: 96 + 2); Order and Name repeat 98.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 98, Name = "98 s", Description = "seconds")]
            Value_098 = 0x62,
            /// <summary>
            /// 0x63 is 96 + 3 = 99, and Value_099 is the last identifier that needs a leading zero
            /// to reach three digits.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 99, Name = "99 s", Description = "seconds")]
            Value_099 = 0x63,
            /// <summary>
            /// 0x64 is 96 + 4 = 100; from here the Name and Order have three digits, and Value_100
            /// needs no padding.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 100, Name = "100 s", Description = "seconds")]
            Value_100 = 0x64,
            /// <summary>
            /// 0x65 = 101 (96 + 5); the value, Order 101 and "101 s" give the same count of
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 101, Name = "101 s", Description = "seconds")]
            Value_101 = 0x65,
            /// <summary>
            /// Order 102 follows Order 101 by one, as 0x66 (96 + 6 = 102) follows 0x65; the Name
            /// repeats 102.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 102, Name = "102 s", Description = "seconds")]
            Value_102 = 0x66,
            /// <summary>
            /// 0x67 is 96 + 7 = 103, so the value, Order 103 and the "103 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 103, Name = "103 s", Description = "seconds")]
            Value_103 = 0x67,
            /// <summary>
            /// Raw value 104 (0x68: 96 + 8); Order and Name repeat 104, and Description gives
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 104, Name = "104 s", Description = "seconds")]
            Value_104 = 0x68,
            /// <summary>
            /// 105 seconds: 0x69 works out as 96 + 9 = 105, matched by Value_105.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 105, Name = "105 s", Description = "seconds")]
            Value_105 = 0x69,
            /// <summary>
            /// 0x6A is 6*16 + 10 = 106; Order 106 and "106 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 106, Name = "106 s", Description = "seconds")]
            Value_106 = 0x6A,
            /// <summary>
            /// 0x6B = 107 (96 + 11); both availability entries repeat the same device type and
            /// subtypes.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 107, Name = "107 s", Description = "seconds")]
            Value_107 = 0x6B,
            /// <summary>
            /// Order 108 sits one above Order 107, as 0x6C (96 + 12 = 108) sits one above 0x6B; the
            /// Name repeats 108.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 108, Name = "108 s", Description = "seconds")]
            Value_108 = 0x6C,
            /// <summary>
            /// 0x6D is 96 + 13 = 109, so the value, Order 109 and "109 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 109, Name = "109 s", Description = "seconds")]
            Value_109 = 0x6D,
            /// <summary>
            /// Raw value 110 (0x6E: 96 + 14); Order and Name repeat 110.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 110, Name = "110 s", Description = "seconds")]
            Value_110 = 0x6E,
            /// <summary>
            /// 111 seconds: 0x6F is 96 + 15 = 111, the last value with high hex digit 6.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 111, Name = "111 s", Description = "seconds")]
            Value_111 = 0x6F,
            /// <summary>
            /// 0x70 is 7*16 + 0 = 112, the first value with high digit 7; Order 112 and "112 s"
            /// match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 112, Name = "112 s", Description = "seconds")]
            Value_112 = 0x70,
            /// <summary>
            /// 0x71 = 113 (112 + 1); its firmware minimum is the same as on every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 113, Name = "113 s", Description = "seconds")]
            Value_113 = 0x71,
            /// <summary>
            /// Order 114 follows Order 113 by one, as 0x72 (112 + 2 = 114) follows 0x71; the Name
            /// repeats 114.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 114, Name = "114 s", Description = "seconds")]
            Value_114 = 0x72,
            /// <summary>
            /// 0x73 is 112 + 3 = 115, so the value, Order 115 and the "115 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 115, Name = "115 s", Description = "seconds")]
            Value_115 = 0x73,
            /// <summary>
            /// Raw value 116 (0x74: 112 + 4); Order and Name repeat 116, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 116, Name = "116 s", Description = "seconds")]
            Value_116 = 0x74,
            /// <summary>
            /// 117 seconds: 0x75 decodes as 112 + 5 = 117, matched by Value_117.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 117, Name = "117 s", Description = "seconds")]
            Value_117 = 0x75,
            /// <summary>
            /// 0x76 is 112 + 6 = 118; Order 118 and "118 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 118, Name = "118 s", Description = "seconds")]
            Value_118 = 0x76,
            /// <summary>
            /// 0x77 = 119 (112 + 7); it has the same availability attributes as every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 119, Name = "119 s", Description = "seconds")]
            Value_119 = 0x77,
            /// <summary>
            /// 0x78 is 112 + 8 = 120, which is two minutes, still written "120 s"; Order 120
            /// matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 120, Name = "120 s", Description = "seconds")]
            Value_120 = 0x78,
            /// <summary>
            /// 0x79 = 121 (112 + 9); the value, Order 121 and the Name all give 121 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 121, Name = "121 s", Description = "seconds")]
            Value_121 = 0x79,
            /// <summary>
            /// Raw value 122 (0x7A: 112 + 10); Order and Name repeat 122.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 122, Name = "122 s", Description = "seconds")]
            Value_122 = 0x7A,
            /// <summary>
            /// 123 seconds: 0x7B works out as 112 + 11 = 123, and Value_123 matches it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 123, Name = "123 s", Description = "seconds")]
            Value_123 = 0x7B,
            /// <summary>
            /// Order 124 sits one above Order 123, as 0x7C (112 + 12 = 124) sits one above 0x7B;
            /// the Name repeats 124.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 124, Name = "124 s", Description = "seconds")]
            Value_124 = 0x7C,
            /// <summary>
            /// 0x7D is 112 + 13 = 125, so the value, Order 125 and "125 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 125, Name = "125 s", Description = "seconds")]
            Value_125 = 0x7D,
            /// <summary>
            /// Raw value 126 (0x7E: 112 + 14); Order and Name repeat 126.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 126, Name = "126 s", Description = "seconds")]
            Value_126 = 0x7E,
            /// <summary>
            /// 0x7F is 112 + 15 = 127, equal to sbyte.MaxValue; every member up to this one has the
            /// top bit of its byte clear.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 127, Name = "127 s", Description = "seconds")]
            Value_127 = 0x7F,
            /// <summary>
            /// 0x80 is 8*16 + 0 = 128, the first member whose byte has its top bit set; above 127
            /// the value no longer fits sbyte, though the enum's int base holds it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 128, Name = "128 s", Description = "seconds")]
            Value_128 = 0x80,
            /// <summary>
            /// 0x81 = 129 (128 + 1); Order 129 and "129 s" keep the value-equals-seconds pattern
            /// past the top-bit boundary.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 129, Name = "129 s", Description = "seconds")]
            Value_129 = 0x81,
            /// <summary>
            /// Order 130 follows Order 129 by one, as 0x82 (128 + 2 = 130) follows 0x81; the Name
            /// repeats 130.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 130, Name = "130 s", Description = "seconds")]
            Value_130 = 0x82,
            /// <summary>
            /// 0x83 is 128 + 3 = 131, so the value, Order 131 and the "131 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 131, Name = "131 s", Description = "seconds")]
            Value_131 = 0x83,
            /// <summary>
            /// Raw value 132 (0x84: 128 + 4); Order and Name repeat 132, and Description gives
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 132, Name = "132 s", Description = "seconds")]
            Value_132 = 0x84,
            /// <summary>
            /// 133 seconds: 0x85 decodes as 128 + 5 = 133, matched by Value_133.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 133, Name = "133 s", Description = "seconds")]
            Value_133 = 0x85,
            /// <summary>
            /// 0x86 is 8*16 + 6 = 134; Order 134 and "134 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 134, Name = "134 s", Description = "seconds")]
            Value_134 = 0x86,
            /// <summary>
            /// 0x87 = 135 (128 + 7); both availability entries match every other member's.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 135, Name = "135 s", Description = "seconds")]
            Value_135 = 0x87,
            /// <summary>
            /// Order 136 sits one above Order 135, as 0x88 (128 + 8 = 136) sits one above 0x87; the
            /// Name repeats 136.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 136, Name = "136 s", Description = "seconds")]
            Value_136 = 0x88,
            /// <summary>
            /// 0x89 is 128 + 9 = 137, so the value, Order 137 and "137 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 137, Name = "137 s", Description = "seconds")]
            Value_137 = 0x89,
            /// <summary>
            /// Raw value 138 (0x8A: 128 + 10); Order and Name repeat 138.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 138, Name = "138 s", Description = "seconds")]
            Value_138 = 0x8A,
            /// <summary>
            /// 139 seconds: 0x8B works out as 128 + 11 = 139, and Value_139 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 139, Name = "139 s", Description = "seconds")]
            Value_139 = 0x8B,
            /// <summary>
            /// 0x8C is 8*16 + 12 = 140; Order 140 and "140 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 140, Name = "140 s", Description = "seconds")]
            Value_140 = 0x8C,
            /// <summary>
            /// 0x8D = 141 (128 + 13); it has the same firmware minimum and device tags as the other
            /// members.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 141, Name = "141 s", Description = "seconds")]
            Value_141 = 0x8D,
            /// <summary>
            /// Order 142 follows Order 141 by one, as 0x8E (128 + 14 = 142) follows 0x8D; the Name
            /// repeats 142.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 142, Name = "142 s", Description = "seconds")]
            Value_142 = 0x8E,
            /// <summary>
            /// 0x8F is 128 + 15 = 143, the last value with high hex digit 8; Order 143 and "143 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 143, Name = "143 s", Description = "seconds")]
            Value_143 = 0x8F,
            /// <summary>
            /// Raw value 144 (0x90: 9*16 + 0); Order and Name repeat 144, and this is the first
            /// member with high digit 9.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 144, Name = "144 s", Description = "seconds")]
            Value_144 = 0x90,
            /// <summary>
            /// 145 seconds: 0x91 decodes as 144 + 1 = 145, matched by Order 145.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 145, Name = "145 s", Description = "seconds")]
            Value_145 = 0x91,
            /// <summary>
            /// 0x92 is 144 + 2 = 146; the value, Order 146 and the "146 s" Name all give 146
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 146, Name = "146 s", Description = "seconds")]
            Value_146 = 0x92,
            /// <summary>
            /// 0x93 = 147 (144 + 3); its availability attributes are unchanged from every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 147, Name = "147 s", Description = "seconds")]
            Value_147 = 0x93,
            /// <summary>
            /// Order 148 sits one above Order 147, as 0x94 (144 + 4 = 148) sits one above 0x93; the
            /// Name repeats 148.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 148, Name = "148 s", Description = "seconds")]
            Value_148 = 0x94,
            /// <summary>
            /// 0x95 is 144 + 5 = 149, so the value, Order 149 and "149 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 149, Name = "149 s", Description = "seconds")]
            Value_149 = 0x95,
            /// <summary>
            /// 0x96 is 144 + 6 = 150, two and a half minutes, still named "150 s"; Order 150
            /// matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 150, Name = "150 s", Description = "seconds")]
            Value_150 = 0x96,
            /// <summary>
            /// 151 seconds: 0x97 is 144 + 7 = 151, matched by Value_151.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 151, Name = "151 s", Description = "seconds")]
            Value_151 = 0x97,
            /// <summary>
            /// 0x98 is 9*16 + 8 = 152; Order 152 and "152 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 152, Name = "152 s", Description = "seconds")]
            Value_152 = 0x98,
            /// <summary>
            /// 0x99 = 153 (144 + 9), not ninety-nine: both hex digits are 9, but the first counts
            /// sixteens, and Order 153 gives the true value.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 153, Name = "153 s", Description = "seconds")]
            Value_153 = 0x99,
            /// <summary>
            /// Order 154 follows Order 153 by one, as 0x9A (144 + 10 = 154) follows 0x99; the Name
            /// repeats 154.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 154, Name = "154 s", Description = "seconds")]
            Value_154 = 0x9A,
            /// <summary>
            /// 0x9B is 144 + 11 = 155, so the value, Order 155 and the "155 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 155, Name = "155 s", Description = "seconds")]
            Value_155 = 0x9B,
            /// <summary>
            /// Raw value 156 (0x9C: 144 + 12); Order and Name repeat 156.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 156, Name = "156 s", Description = "seconds")]
            Value_156 = 0x9C,
            /// <summary>
            /// 157 seconds: 0x9D decodes as 144 + 13 = 157, and Value_157 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 157, Name = "157 s", Description = "seconds")]
            Value_157 = 0x9D,
            /// <summary>
            /// 0x9E is 144 + 14 = 158; Order 158 and "158 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 158, Name = "158 s", Description = "seconds")]
            Value_158 = 0x9E,
            /// <summary>
            /// 0x9F = 159 (144 + 15), the last value with high hex digit 9; it has the same
            /// attributes as every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 159, Name = "159 s", Description = "seconds")]
            Value_159 = 0x9F,
            /// <summary>
            /// 0xA0 is 10*16 + 0 = 160, the first value whose high hex digit is a letter; Order 160
            /// and "160 s" match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 160, Name = "160 s", Description = "seconds")]
            Value_160 = 0xA0,
            /// <summary>
            /// 0xA1 = 161 (160 + 1); the value, Order 161 and the Name all give 161 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 161, Name = "161 s", Description = "seconds")]
            Value_161 = 0xA1,
            /// <summary>
            /// Raw value 162 (0xA2: 160 + 2); Order and Name repeat 162, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 162, Name = "162 s", Description = "seconds")]
            Value_162 = 0xA2,
            /// <summary>
            /// Order 163 sits one above Order 162, as 0xA3 (160 + 3 = 163) sits one above 0xA2; the
            /// Name repeats 163.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 163, Name = "163 s", Description = "seconds")]
            Value_163 = 0xA3,
            /// <summary>
            /// 0xA4 is 160 + 4 = 164, so the value, Order 164 and "164 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 164, Name = "164 s", Description = "seconds")]
            Value_164 = 0xA4,
            /// <summary>
            /// 165 seconds: 0xA5 works out as 160 + 5 = 165, matched by Value_165.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 165, Name = "165 s", Description = "seconds")]
            Value_165 = 0xA5,
            /// <summary>
            /// 0xA6 is 10*16 + 6 = 166; Order 166 and "166 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 166, Name = "166 s", Description = "seconds")]
            Value_166 = 0xA6,
            /// <summary>
            /// 0xA7 = 167 (160 + 7); both availability entries repeat the device type and subtypes
            /// used throughout.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 167, Name = "167 s", Description = "seconds")]
            Value_167 = 0xA7,
            /// <summary>
            /// Order 168 follows Order 167 by one, as 0xA8 (160 + 8 = 168) follows 0xA7; the Name
            /// repeats 168.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 168, Name = "168 s", Description = "seconds")]
            Value_168 = 0xA8,
            /// <summary>
            /// 0xA9 is 160 + 9 = 169, so the value, Order 169 and the "169 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 169, Name = "169 s", Description = "seconds")]
            Value_169 = 0xA9,
            /// <summary>
            /// Raw value 170 (0xAA: 10*16 + 10); Order and Name repeat 170.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 170, Name = "170 s", Description = "seconds")]
            Value_170 = 0xAA,
            /// <summary>
            /// 171 seconds: 0xAB decodes as 160 + 11 = 171, and Value_171 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 171, Name = "171 s", Description = "seconds")]
            Value_171 = 0xAB,
            /// <summary>
            /// 0xAC is 160 + 12 = 172; Order 172 and "172 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 172, Name = "172 s", Description = "seconds")]
            Value_172 = 0xAC,
            /// <summary>
            /// 0xAD = 173 (160 + 13); its firmware minimum is the same as on every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 173, Name = "173 s", Description = "seconds")]
            Value_173 = 0xAD,
            /// <summary>
            /// Order 174 sits one above Order 173, as 0xAE (160 + 14 = 174) sits one above 0xAD;
            /// the Name repeats 174.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 174, Name = "174 s", Description = "seconds")]
            Value_174 = 0xAE,
            /// <summary>
            /// 0xAF is 160 + 15 = 175, the last value with high hex digit A; Order 175 and "175 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 175, Name = "175 s", Description = "seconds")]
            Value_175 = 0xAF,
            /// <summary>
            /// Raw value 176 (0xB0: 11*16 + 0); Order and Name repeat 176, and this is the first
            /// member with high digit B.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 176, Name = "176 s", Description = "seconds")]
            Value_176 = 0xB0,
            /// <summary>
            /// 177 seconds: 0xB1 decodes as 176 + 1 = 177, matched by Order 177.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 177, Name = "177 s", Description = "seconds")]
            Value_177 = 0xB1,
            /// <summary>
            /// 0xB2 is 176 + 2 = 178; the value, Order 178 and the "178 s" Name all give 178
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 178, Name = "178 s", Description = "seconds")]
            Value_178 = 0xB2,
            /// <summary>
            /// 0xB3 = 179 (176 + 3); its availability attributes are the same as on every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 179, Name = "179 s", Description = "seconds")]
            Value_179 = 0xB3,
            /// <summary>
            /// 0xB4 is 176 + 4 = 180, which is three minutes, still written "180 s"; Order 180
            /// matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 180, Name = "180 s", Description = "seconds")]
            Value_180 = 0xB4,
            /// <summary>
            /// 0xB5 = 181 (176 + 5); the value, Order 181 and the Name all give 181.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 181, Name = "181 s", Description = "seconds")]
            Value_181 = 0xB5,
            /// <summary>
            /// Raw value 182 (0xB6: 176 + 6); Order and Name repeat 182.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 182, Name = "182 s", Description = "seconds")]
            Value_182 = 0xB6,
            /// <summary>
            /// 183 seconds: 0xB7 works out as 176 + 7 = 183, and Value_183 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 183, Name = "183 s", Description = "seconds")]
            Value_183 = 0xB7,
            /// <summary>
            /// Order 184 sits one above Order 183, as 0xB8 (176 + 8 = 184) sits one above 0xB7; the
            /// Name repeats 184.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 184, Name = "184 s", Description = "seconds")]
            Value_184 = 0xB8,
            /// <summary>
            /// 0xB9 is 176 + 9 = 185, so the value, Order 185 and "185 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 185, Name = "185 s", Description = "seconds")]
            Value_185 = 0xB9,
            /// <summary>
            /// Raw value 186 (0xBA: 176 + 10); Order and Name repeat 186, and Description gives
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 186, Name = "186 s", Description = "seconds")]
            Value_186 = 0xBA,
            /// <summary>
            /// 187 seconds: 0xBB decodes as 11*16 + 11 = 187, matched by Value_187.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 187, Name = "187 s", Description = "seconds")]
            Value_187 = 0xBB,
            /// <summary>
            /// 0xBC is 176 + 12 = 188; Order 188 and "188 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 188, Name = "188 s", Description = "seconds")]
            Value_188 = 0xBC,
            /// <summary>
            /// 0xBD = 189 (176 + 13); both availability entries match every other member's.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 189, Name = "189 s", Description = "seconds")]
            Value_189 = 0xBD,
            /// <summary>
            /// Order 190 follows Order 189 by one, as 0xBE (176 + 14 = 190) follows 0xBD; the Name
            /// repeats 190.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 190, Name = "190 s", Description = "seconds")]
            Value_190 = 0xBE,
            /// <summary>
            /// 0xBF is 176 + 15 = 191, the last value with high hex digit B; Order 191 and "191 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 191, Name = "191 s", Description = "seconds")]
            Value_191 = 0xBF,
            /// <summary>
            /// 0xC0 is 12*16 + 0 = 192, the first value with high digit C; Order 192 and "192 s"
            /// match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 192, Name = "192 s", Description = "seconds")]
            Value_192 = 0xC0,
            /// <summary>
            /// 0xC1 = 193 (192 + 1); it has the same firmware minimum and device tags as every
            /// other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 193, Name = "193 s", Description = "seconds")]
            Value_193 = 0xC1,
            /// <summary>
            /// Raw value 194 (0xC2: 192 + 2); Order and Name repeat 194.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 194, Name = "194 s", Description = "seconds")]
            Value_194 = 0xC2,
            /// <summary>
            /// 195 seconds: 0xC3 is 192 + 3 = 195, matched by Value_195.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 195, Name = "195 s", Description = "seconds")]
            Value_195 = 0xC3,
            /// <summary>
            /// Order 196 sits one above Order 195, as 0xC4 (192 + 4 = 196) sits one above 0xC3; the
            /// Name repeats 196.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 196, Name = "196 s", Description = "seconds")]
            Value_196 = 0xC4,
            /// <summary>
            /// 0xC5 is 192 + 5 = 197, so the value, Order 197 and the "197 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 197, Name = "197 s", Description = "seconds")]
            Value_197 = 0xC5,
            /// <summary>
            /// Raw value 198 (0xC6: 192 + 6); Order and Name repeat 198, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 198, Name = "198 s", Description = "seconds")]
            Value_198 = 0xC6,
            /// <summary>
            /// 199 seconds: 0xC7 decodes as 192 + 7 = 199, and Value_199 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 199, Name = "199 s", Description = "seconds")]
            Value_199 = 0xC7,
            /// <summary>
            /// 0xC8 is 192 + 8 = 200; Order 200 and "200 s" confirm it, so this member is three
            /// minutes twenty seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 200, Name = "200 s", Description = "seconds")]
            Value_200 = 0xC8,
            /// <summary>
            /// 0xC9 = 201 (192 + 9); its availability attributes are unchanged from every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 201, Name = "201 s", Description = "seconds")]
            Value_201 = 0xC9,
            /// <summary>
            /// Order 202 follows Order 201 by one, as 0xCA (192 + 10 = 202) follows 0xC9; the Name
            /// repeats 202.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 202, Name = "202 s", Description = "seconds")]
            Value_202 = 0xCA,
            /// <summary>
            /// 0xCB is 192 + 11 = 203, so the value, Order 203 and "203 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 203, Name = "203 s", Description = "seconds")]
            Value_203 = 0xCB,
            /// <summary>
            /// Raw value 204 (0xCC: 12*16 + 12); Order and Name repeat 204.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 204, Name = "204 s", Description = "seconds")]
            Value_204 = 0xCC,
            /// <summary>
            /// 205 seconds: 0xCD works out as 192 + 13 = 205, matched by Value_205.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 205, Name = "205 s", Description = "seconds")]
            Value_205 = 0xCD,
            /// <summary>
            /// 0xCE is 192 + 14 = 206; Order 206 and "206 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 206, Name = "206 s", Description = "seconds")]
            Value_206 = 0xCE,
            /// <summary>
            /// 0xCF = 207 (192 + 15), the last value with high hex digit C; it has the same
            /// attributes as the other members.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 207, Name = "207 s", Description = "seconds")]
            Value_207 = 0xCF,
            /// <summary>
            /// Raw value 208 (0xD0: 13*16 + 0); Order and Name repeat 208, and this is the first
            /// member with high digit D.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 208, Name = "208 s", Description = "seconds")]
            Value_208 = 0xD0,
            /// <summary>
            /// 209 seconds: 0xD1 decodes as 208 + 1 = 209, matched by Order 209.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 209, Name = "209 s", Description = "seconds")]
            Value_209 = 0xD1,
            /// <summary>
            /// 0xD2 is 208 + 2 = 210, three and a half minutes, still named "210 s"; Order 210
            /// matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 210, Name = "210 s", Description = "seconds")]
            Value_210 = 0xD2,
            /// <summary>
            /// 0xD3 = 211 (208 + 3); both availability entries repeat the device type and subtypes
            /// used throughout.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 211, Name = "211 s", Description = "seconds")]
            Value_211 = 0xD3,
            /// <summary>
            /// Order 212 sits one above Order 211, as 0xD4 (208 + 4 = 212) sits one above 0xD3; the
            /// Name repeats 212.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 212, Name = "212 s", Description = "seconds")]
            Value_212 = 0xD4,
            /// <summary>
            /// 0xD5 is 208 + 5 = 213, so the value, Order 213 and the "213 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 213, Name = "213 s", Description = "seconds")]
            Value_213 = 0xD5,
            /// <summary>
            /// Raw value 214 (0xD6: 208 + 6); Order and Name repeat 214.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 214, Name = "214 s", Description = "seconds")]
            Value_214 = 0xD6,
            /// <summary>
            /// 215 seconds: 0xD7 is 208 + 7 = 215, and Value_215 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 215, Name = "215 s", Description = "seconds")]
            Value_215 = 0xD7,
            /// <summary>
            /// 0xD8 is 13*16 + 8 = 216; Order 216 and "216 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 216, Name = "216 s", Description = "seconds")]
            Value_216 = 0xD8,
            /// <summary>
            /// 0xD9 = 217 (208 + 9); its firmware minimum is the same as on every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 217, Name = "217 s", Description = "seconds")]
            Value_217 = 0xD9,
            /// <summary>
            /// Order 218 follows Order 217 by one, as 0xDA (208 + 10 = 218) follows 0xD9; the Name
            /// repeats 218.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 218, Name = "218 s", Description = "seconds")]
            Value_218 = 0xDA,
            /// <summary>
            /// 0xDB is 208 + 11 = 219, so the value, Order 219 and "219 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 219, Name = "219 s", Description = "seconds")]
            Value_219 = 0xDB,
            /// <summary>
            /// Raw value 220 (0xDC: 208 + 12); Order and Name repeat 220, and Description gives
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 220, Name = "220 s", Description = "seconds")]
            Value_220 = 0xDC,
            /// <summary>
            /// 221 seconds: 0xDD decodes as 13*16 + 13 = 221, matched by Value_221.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 221, Name = "221 s", Description = "seconds")]
            Value_221 = 0xDD,
            /// <summary>
            /// 0xDE is 208 + 14 = 222; Order 222 and "222 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 222, Name = "222 s", Description = "seconds")]
            Value_222 = 0xDE,
            /// <summary>
            /// 0xDF = 223 (208 + 15), the last value with high hex digit D; its availability
            /// attributes match every other member's.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 223, Name = "223 s", Description = "seconds")]
            Value_223 = 0xDF,
            /// <summary>
            /// 0xE0 is 14*16 + 0 = 224, the first value with high digit E; Order 224 and "224 s"
            /// match.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 224, Name = "224 s", Description = "seconds")]
            Value_224 = 0xE0,
            /// <summary>
            /// 0xE1 = 225 (224 + 1); the value, Order 225 and the Name all give 225 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 225, Name = "225 s", Description = "seconds")]
            Value_225 = 0xE1,
            /// <summary>
            /// Raw value 226 (0xE2: 224 + 2); Order and Name repeat 226.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 226, Name = "226 s", Description = "seconds")]
            Value_226 = 0xE2,
            /// <summary>
            /// Order 227 sits one above Order 226, as 0xE3 (224 + 3 = 227) sits one above 0xE2; the
            /// Name repeats 227.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 227, Name = "227 s", Description = "seconds")]
            Value_227 = 0xE3,
            /// <summary>
            /// 0xE4 is 224 + 4 = 228, so the value, Order 228 and "228 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 228, Name = "228 s", Description = "seconds")]
            Value_228 = 0xE4,
            /// <summary>
            /// 229 seconds: 0xE5 works out as 224 + 5 = 229, matched by Value_229.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 229, Name = "229 s", Description = "seconds")]
            Value_229 = 0xE5,
            /// <summary>
            /// 0xE6 is 224 + 6 = 230; Order 230 and "230 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 230, Name = "230 s", Description = "seconds")]
            Value_230 = 0xE6,
            /// <summary>
            /// 0xE7 = 231 (224 + 7); both availability entries match those on every other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 231, Name = "231 s", Description = "seconds")]
            Value_231 = 0xE7,
            /// <summary>
            /// Order 232 follows Order 231 by one, as 0xE8 (224 + 8 = 232) follows 0xE7; the Name
            /// repeats 232.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 232, Name = "232 s", Description = "seconds")]
            Value_232 = 0xE8,
            /// <summary>
            /// 0xE9 is 224 + 9 = 233, so the value, Order 233 and the "233 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 233, Name = "233 s", Description = "seconds")]
            Value_233 = 0xE9,
            /// <summary>
            /// Raw value 234 (0xEA: 224 + 10); Order and Name repeat 234, and Description stays
            /// "seconds".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 234, Name = "234 s", Description = "seconds")]
            Value_234 = 0xEA,
            /// <summary>
            /// 235 seconds: 0xEB decodes as 224 + 11 = 235, and Value_235 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 235, Name = "235 s", Description = "seconds")]
            Value_235 = 0xEB,
            /// <summary>
            /// 0xEC is 224 + 12 = 236; Order 236 and "236 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 236, Name = "236 s", Description = "seconds")]
            Value_236 = 0xEC,
            /// <summary>
            /// 0xED = 237 (224 + 13); it has the same firmware minimum and device tags as every
            /// other member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 237, Name = "237 s", Description = "seconds")]
            Value_237 = 0xED,
            /// <summary>
            /// Order 238 sits one above Order 237, as 0xEE (14*16 + 14 = 238) sits one above 0xED;
            /// the Name repeats 238.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 238, Name = "238 s", Description = "seconds")]
            Value_238 = 0xEE,
            /// <summary>
            /// 0xEF is 224 + 15 = 239, the last value with high hex digit E; Order 239 and "239 s"
            /// agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 239, Name = "239 s", Description = "seconds")]
            Value_239 = 0xEF,
            /// <summary>
            /// 0xF0 is 15*16 + 0 = 240, which is four minutes and the first value with high digit
            /// F; the Name still reads "240 s".
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 240, Name = "240 s", Description = "seconds")]
            Value_240 = 0xF0,
            /// <summary>
            /// 0xF1 = 241 (240 + 1); the value, Order 241 and the Name all give 241 seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 241, Name = "241 s", Description = "seconds")]
            Value_241 = 0xF1,
            /// <summary>
            /// Raw value 242 (0xF2: 240 + 2); Order and Name repeat 242.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 242, Name = "242 s", Description = "seconds")]
            Value_242 = 0xF2,
            /// <summary>
            /// Order 243 follows Order 242 by one, as 0xF3 (240 + 3 = 243) follows 0xF2; the Name
            /// repeats 243.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 243, Name = "243 s", Description = "seconds")]
            Value_243 = 0xF3,
            /// <summary>
            /// 0xF4 is 240 + 4 = 244, so the value, Order 244 and "244 s" agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 244, Name = "244 s", Description = "seconds")]
            Value_244 = 0xF4,
            /// <summary>
            /// 245 seconds: 0xF5 works out as 240 + 5 = 245, matched by Value_245.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 245, Name = "245 s", Description = "seconds")]
            Value_245 = 0xF5,
            /// <summary>
            /// 0xF6 is 240 + 6 = 246; Order 246 and "246 s" confirm it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 246, Name = "246 s", Description = "seconds")]
            Value_246 = 0xF6,
            /// <summary>
            /// 0xF7 = 247 (240 + 7); its availability attributes are unchanged from every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 247, Name = "247 s", Description = "seconds")]
            Value_247 = 0xF7,
            /// <summary>
            /// Order 248 sits one above Order 247, as 0xF8 (240 + 8 = 248) sits one above 0xF7; the
            /// Name repeats 248.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 248, Name = "248 s", Description = "seconds")]
            Value_248 = 0xF8,
            /// <summary>
            /// 0xF9 is 240 + 9 = 249, so the value, Order 249 and the "249 s" Name agree.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 249, Name = "249 s", Description = "seconds")]
            Value_249 = 0xF9,
            /// <summary>
            /// Raw value 250 (0xFA: 240 + 10); Order and Name repeat 250, and Description gives
            /// seconds.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 250, Name = "250 s", Description = "seconds")]
            Value_250 = 0xFA,
            /// <summary>
            /// 251 seconds: 0xFB decodes as 240 + 11 = 251, and Value_251 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 251, Name = "251 s", Description = "seconds")]
            Value_251 = 0xFB,
            /// <summary>
            /// 0xFC is 240 + 12 = 252; Order 252 and "252 s" match it.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 252, Name = "252 s", Description = "seconds")]
            Value_252 = 0xFC,
            /// <summary>
            /// 0xFD = 253 (240 + 13); both availability entries repeat the shared device type and
            /// subtypes.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 253, Name = "253 s", Description = "seconds")]
            Value_253 = 0xFD,
            /// <summary>
            /// 0xFE is 240 + 14 = 254, the largest member whose value still counts seconds; Order
            /// 254 and "254 s" agree, at just over four minutes.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 254, Name = "254 s", Description = "seconds")]
            Value_254 = 0xFE,
            /// <summary>
            /// 0xFF is 15*16 + 15 = 255, which is byte.MaxValue and the highest value any member
            /// uses. Here the value-equals-seconds rule stops: Order is still 255, but Name is
            /// "Always ON" and Description says the backlight stays on, so 255 must not be read as
            /// 255 seconds. Code that turns member values into durations has to treat this member
            /// separately. Its availability and firmware attributes are the same as on every other
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
            [DevicePropertyValue(Order = 255, Name = "Always ON", Description = "The keypad backlight is always ON")]
            Value_255 = 0xFF,
        }
    }
}
