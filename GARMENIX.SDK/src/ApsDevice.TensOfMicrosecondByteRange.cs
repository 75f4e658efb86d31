/*
 * Maps each whole number from 1 to 255 to a duration in steps of 10 microseconds, as an enum
 * nested inside ApsDevice. Every member carries the same attributes: two device-type and subtype
 * pairs, a minimum firmware version of 0u, a display Order and a Name with its Description. A
 * member's numeric value is its count of ten-microsecond units, so value n stands for n × 10 µs;
 * for example, 25 stands for 250 µs. Only Value_001 has an explicit number, and each later member
 * takes the previous value plus one, which keeps values, Order numbers and Names in step.
 */
using TF.XmlLoadSave;

namespace GARMENIX.SDK
{
    public partial class ApsDevice
    {
        /// <summary>
        /// No base type is given, so the underlying type is int, although the values only span 1 to
        /// 255, the range of an unsigned byte. There is no member for 0, so
        /// default(TensOfMicrosecondByteRange) and a cast from byte 0 both give a value that
        /// Enum.IsDefined reports as undefined. Every member after the first relies on implicit
        /// numbering. Inserting or removing a member in the middle would shift every later value
        /// away from its Order and Name, so add members only at the end or give them explicit
        /// values.
        /// </summary>
        public enum TensOfMicrosecondByteRange
        {

            /// <summary>
            /// The only explicit assignment in the enum. Starting at 1 instead of the implicit 0
            /// leaves zero unmapped and makes the value equal the tens count, so 1 × 10 µs = 10 µs.
            /// All members repeat the same two availability pairs for one device type, with a
            /// firmware minimum of 0u.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 1, Name = "10 us", Description = "microseconds")]
            Value_001 = 1,

            /// <summary>
            /// Implicitly 2, one more than Value_001; 2 × 10 µs = 20 µs, and Order 2 matches the
            /// numeric value.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 2, Name = "20 us", Description = "microseconds")]
            Value_002,

            /// <summary>
            /// Value 3 by implicit increment; 3 tens of microseconds is 30 µs, so a stored byte of
            /// 3 selects this entry.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 3, Name = "30 us", Description = "microseconds")]
            Value_003,

            /// <summary>
            /// Implicit value 4; the Name follows from 4 × 10 = 40 µs, and Order 4 keeps display
            /// order equal to numeric order.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 4, Name = "40 us", Description = "microseconds")]
            Value_004,

            /// <summary>
            /// Value 5, the fifth step; 5 × 10 µs = 50 µs, which is 0.05 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 5, Name = "50 us", Description = "microseconds")]
            Value_005,

            /// <summary>
            /// Implicitly 6, so casting the integer 6 yields this member; 6 × 10 gives the 60 µs
            /// Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 6, Name = "60 us", Description = "microseconds")]
            Value_006,

            /// <summary>
            /// Value 7 follows Value_006 by one; seven ten-microsecond units make 70 µs, with Order
            /// 7 matching.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 7, Name = "70 us", Description = "microseconds")]
            Value_007,

            /// <summary>
            /// Implicit value 8; 8 × 10 µs = 80 µs, the Name shown for this entry.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 8, Name = "80 us", Description = "microseconds")]
            Value_008,

            /// <summary>
            /// Value 9, the last single-digit count; 9 × 10 µs = 90 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 9, Name = "90 us", Description = "microseconds")]
            Value_009,

            /// <summary>
            /// Implicitly 10; 10 × 10 µs = 100 µs, or 0.1 ms, and this is the first Name with three
            /// digits.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 10, Name = "100 us", Description = "microseconds")]
            Value_010,

            /// <summary>
            /// Value 11 by implicit increment; 11 × 10 µs = 110 µs, Order 11.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 11, Name = "110 us", Description = "microseconds")]
            Value_011,

            /// <summary>
            /// Implicit value 12; twelve units of 10 µs give the 120 µs Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 12, Name = "120 us", Description = "microseconds")]
            Value_012,

            /// <summary>
            /// Value 13; 13 × 10 µs = 130 µs, and the Order matches the value, as it does for every
            /// member.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 13, Name = "130 us", Description = "microseconds")]
            Value_013,

            /// <summary>
            /// Implicitly 14, so byte 14 maps here; 14 × 10 = 140 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 14, Name = "140 us", Description = "microseconds")]
            Value_014,

            /// <summary>
            /// Value 15, hexadecimal 0x0F; 15 × 10 µs = 150 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 15, Name = "150 us", Description = "microseconds")]
            Value_015,

            /// <summary>
            /// Implicit value 16, hexadecimal 0x10; 16 × 10 µs = 160 µs, Order 16.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 16, Name = "160 us", Description = "microseconds")]
            Value_016,

            /// <summary>
            /// Value 17 follows 16 by one; seventeen tens of microseconds is 170 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 17, Name = "170 us", Description = "microseconds")]
            Value_017,

            /// <summary>
            /// Implicitly 18; 18 × 10 µs = 180 µs, which is 0.18 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 18, Name = "180 us", Description = "microseconds")]
            Value_018,

            /// <summary>
            /// Value 19; 19 × 10 µs gives the 190 µs Name, and Order 19 keeps the sequence.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 19, Name = "190 us", Description = "microseconds")]
            Value_019,

            /// <summary>
            /// Implicit value 20; 20 × 10 µs = 200 µs, or 0.2 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 20, Name = "200 us", Description = "microseconds")]
            Value_020,

            /// <summary>
            /// Value 21 by implicit increment; 21 × 10 = 210 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 21, Name = "210 us", Description = "microseconds")]
            Value_021,

            /// <summary>
            /// Implicitly 22; twenty-two units of 10 µs make 220 µs, with Order 22.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 22, Name = "220 us", Description = "microseconds")]
            Value_022,

            /// <summary>
            /// Value 23; casting 23 gives this member, whose Name reads 230 µs because 23 × 10 =
            /// 230.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 23, Name = "230 us", Description = "microseconds")]
            Value_023,

            /// <summary>
            /// Implicit value 24; 24 × 10 µs = 240 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 24, Name = "240 us", Description = "microseconds")]
            Value_024,

            /// <summary>
            /// Value 25, a quarter of the way to 100; 25 × 10 µs = 250 µs, or 0.25 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 25, Name = "250 us", Description = "microseconds")]
            Value_025,

            /// <summary>
            /// Implicitly 26; 26 × 10 µs = 260 µs, Order 26.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 26, Name = "260 us", Description = "microseconds")]
            Value_026,

            /// <summary>
            /// Value 27 follows 26; twenty-seven tens of microseconds is 270 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 27, Name = "270 us", Description = "microseconds")]
            Value_027,

            /// <summary>
            /// Implicit value 28; 28 × 10 = 280 µs, matching the Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 28, Name = "280 us", Description = "microseconds")]
            Value_028,

            /// <summary>
            /// Value 29; 29 × 10 µs = 290 µs, and Order 29 equals the numeric value.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 29, Name = "290 us", Description = "microseconds")]
            Value_029,

            /// <summary>
            /// Implicitly 30; 30 × 10 µs = 300 µs, or 0.3 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 30, Name = "300 us", Description = "microseconds")]
            Value_030,

            /// <summary>
            /// Value 31, hexadecimal 0x1F; 31 × 10 µs = 310 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 31, Name = "310 us", Description = "microseconds")]
            Value_031,

            /// <summary>
            /// Implicit value 32, hexadecimal 0x20; 32 × 10 µs = 320 µs, Order 32.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 32, Name = "320 us", Description = "microseconds")]
            Value_032,

            /// <summary>
            /// Value 33 by implicit increment; 33 × 10 = 330 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 33, Name = "330 us", Description = "microseconds")]
            Value_033,

            /// <summary>
            /// Implicitly 34; thirty-four units of 10 µs give 340 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 34, Name = "340 us", Description = "microseconds")]
            Value_034,

            /// <summary>
            /// Value 35; 35 × 10 µs = 350 µs, which is 0.35 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 35, Name = "350 us", Description = "microseconds")]
            Value_035,

            /// <summary>
            /// Implicit value 36; a byte of 36 maps here, and 36 × 10 = 360 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 36, Name = "360 us", Description = "microseconds")]
            Value_036,

            /// <summary>
            /// Value 37 follows 36; 37 × 10 µs = 370 µs, Order 37.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 37, Name = "370 us", Description = "microseconds")]
            Value_037,

            /// <summary>
            /// Implicitly 38; 38 × 10 µs gives the 380 µs Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 38, Name = "380 us", Description = "microseconds")]
            Value_038,

            /// <summary>
            /// Value 39; 39 × 10 = 390 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 39, Name = "390 us", Description = "microseconds")]
            Value_039,

            /// <summary>
            /// Implicit value 40; 40 × 10 µs = 400 µs, or 0.4 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 40, Name = "400 us", Description = "microseconds")]
            Value_040,

            /// <summary>
            /// Value 41 by implicit increment; 41 × 10 µs = 410 µs, Order 41.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 41, Name = "410 us", Description = "microseconds")]
            Value_041,

            /// <summary>
            /// Implicitly 42; forty-two tens of microseconds make 420 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 42, Name = "420 us", Description = "microseconds")]
            Value_042,

            /// <summary>
            /// Value 43; 43 × 10 = 430 µs, matching the Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 43, Name = "430 us", Description = "microseconds")]
            Value_043,

            /// <summary>
            /// Implicit value 44; 44 × 10 µs = 440 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 44, Name = "440 us", Description = "microseconds")]
            Value_044,

            /// <summary>
            /// Value 45; 45 × 10 µs = 450 µs, which is 0.45 ms, with Order 45.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 45, Name = "450 us", Description = "microseconds")]
            Value_045,

            /// <summary>
            /// Implicitly 46; 46 × 10 µs gives 460 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 46, Name = "460 us", Description = "microseconds")]
            Value_046,

            /// <summary>
            /// Value 47 follows 46 by one; 47 × 10 = 470 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 47, Name = "470 us", Description = "microseconds")]
            Value_047,

            /// <summary>
            /// Implicit value 48, hexadecimal 0x30; 48 × 10 µs = 480 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 48, Name = "480 us", Description = "microseconds")]
            Value_048,

            /// <summary>
            /// Value 49; forty-nine units of 10 µs make 490 µs, Order 49.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 49, Name = "490 us", Description = "microseconds")]
            Value_049,

            /// <summary>
            /// Implicitly 50, the midpoint of the 1 to 100 span; 50 × 10 µs = 500 µs, half a
            /// millisecond.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 50, Name = "500 us", Description = "microseconds")]
            Value_050,

            /// <summary>
            /// Value 51 by implicit increment; 51 × 10 µs = 510 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 51, Name = "510 us", Description = "microseconds")]
            Value_051,

            /// <summary>
            /// Implicit value 52; 52 × 10 = 520 µs, and Order 52 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 52, Name = "520 us", Description = "microseconds")]
            Value_052,

            /// <summary>
            /// Value 53; casting 53 lands here, Named 530 µs because 53 × 10 = 530.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 53, Name = "530 us", Description = "microseconds")]
            Value_053,

            /// <summary>
            /// Implicitly 54; 54 × 10 µs = 540 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 54, Name = "540 us", Description = "microseconds")]
            Value_054,

            /// <summary>
            /// Value 55; 55 × 10 µs = 550 µs, or 0.55 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 55, Name = "550 us", Description = "microseconds")]
            Value_055,

            /// <summary>
            /// Implicit value 56; fifty-six tens of microseconds is 560 µs, Order 56.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 56, Name = "560 us", Description = "microseconds")]
            Value_056,

            /// <summary>
            /// Value 57 follows 56; 57 × 10 = 570 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 57, Name = "570 us", Description = "microseconds")]
            Value_057,

            /// <summary>
            /// Implicitly 58; 58 × 10 µs gives the 580 µs Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 58, Name = "580 us", Description = "microseconds")]
            Value_058,

            /// <summary>
            /// Value 59; 59 × 10 µs = 590 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 59, Name = "590 us", Description = "microseconds")]
            Value_059,

            /// <summary>
            /// Implicit value 60; 60 × 10 µs = 600 µs, or 0.6 ms, with Order 60.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 60, Name = "600 us", Description = "microseconds")]
            Value_060,

            /// <summary>
            /// Value 61 by implicit increment; 61 × 10 = 610 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 61, Name = "610 us", Description = "microseconds")]
            Value_061,

            /// <summary>
            /// Implicitly 62; 62 × 10 µs = 620 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 62, Name = "620 us", Description = "microseconds")]
            Value_062,

            /// <summary>
            /// Value 63, hexadecimal 0x3F; 63 × 10 µs = 630 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 63, Name = "630 us", Description = "microseconds")]
            Value_063,

            /// <summary>
            /// Implicit value 64, hexadecimal 0x40; 64 × 10 µs = 640 µs, Order 64.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 64, Name = "640 us", Description = "microseconds")]
            Value_064,

            /// <summary>
            /// Value 65; sixty-five units of 10 µs give 650 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 65, Name = "650 us", Description = "microseconds")]
            Value_065,

            /// <summary>
            /// Implicitly 66; 66 × 10 = 660 µs, matching the Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 66, Name = "660 us", Description = "microseconds")]
            Value_066,

            /// <summary>
            /// Value 67 follows 66 by one; 67 × 10 µs = 670 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 67, Name = "670 us", Description = "microseconds")]
            Value_067,

            /// <summary>
            /// Implicit value 68; 68 × 10 µs = 680 µs, and Order 68 equals the value.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 68, Name = "680 us", Description = "microseconds")]
            Value_068,

            /// <summary>
            /// Value 69; 69 × 10 = 690 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 69, Name = "690 us", Description = "microseconds")]
            Value_069,

            /// <summary>
            /// Implicitly 70; 70 × 10 µs = 700 µs, or 0.7 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 70, Name = "700 us", Description = "microseconds")]
            Value_070,

            /// <summary>
            /// Value 71 by implicit increment; 71 × 10 µs = 710 µs, Order 71.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 71, Name = "710 us", Description = "microseconds")]
            Value_071,

            /// <summary>
            /// Implicit value 72; seventy-two tens of microseconds make 720 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 72, Name = "720 us", Description = "microseconds")]
            Value_072,

            /// <summary>
            /// Value 73; a byte of 73 maps here, and 73 × 10 = 730 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 73, Name = "730 us", Description = "microseconds")]
            Value_073,

            /// <summary>
            /// Implicitly 74; 74 × 10 µs = 740 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 74, Name = "740 us", Description = "microseconds")]
            Value_074,

            /// <summary>
            /// Value 75, three quarters of the way to 100; 75 × 10 µs = 750 µs, or 0.75 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 75, Name = "750 us", Description = "microseconds")]
            Value_075,

            /// <summary>
            /// Implicit value 76; 76 × 10 µs gives 760 µs, Order 76.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 76, Name = "760 us", Description = "microseconds")]
            Value_076,

            /// <summary>
            /// Value 77 follows 76; 77 × 10 = 770 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 77, Name = "770 us", Description = "microseconds")]
            Value_077,

            /// <summary>
            /// Implicitly 78; 78 × 10 µs = 780 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 78, Name = "780 us", Description = "microseconds")]
            Value_078,

            /// <summary>
            /// Value 79, hexadecimal 0x4F; 79 × 10 µs = 790 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 79, Name = "790 us", Description = "microseconds")]
            Value_079,

            /// <summary>
            /// Implicit value 80, hexadecimal 0x50; 80 × 10 µs = 800 µs, or 0.8 ms, Order 80.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 80, Name = "800 us", Description = "microseconds")]
            Value_080,

            /// <summary>
            /// Value 81 by implicit increment; 81 × 10 = 810 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 81, Name = "810 us", Description = "microseconds")]
            Value_081,

            /// <summary>
            /// Implicitly 82; eighty-two units of 10 µs give 820 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 82, Name = "820 us", Description = "microseconds")]
            Value_082,

            /// <summary>
            /// Value 83; 83 × 10 µs = 830 µs, matching the Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 83, Name = "830 us", Description = "microseconds")]
            Value_083,

            /// <summary>
            /// Implicit value 84; 84 × 10 µs = 840 µs, with Order 84.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 84, Name = "840 us", Description = "microseconds")]
            Value_084,

            /// <summary>
            /// Value 85; 85 × 10 = 850 µs, which is 0.85 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 85, Name = "850 us", Description = "microseconds")]
            Value_085,

            /// <summary>
            /// Implicitly 86; 86 × 10 µs = 860 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 86, Name = "860 us", Description = "microseconds")]
            Value_086,

            /// <summary>
            /// Value 87 follows 86 by one; 87 × 10 µs gives 870 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 87, Name = "870 us", Description = "microseconds")]
            Value_087,

            /// <summary>
            /// Implicit value 88; 88 × 10 = 880 µs, Order 88.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 88, Name = "880 us", Description = "microseconds")]
            Value_088,

            /// <summary>
            /// Value 89; eighty-nine tens of microseconds is 890 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 89, Name = "890 us", Description = "microseconds")]
            Value_089,

            /// <summary>
            /// Implicitly 90; 90 × 10 µs = 900 µs, or 0.9 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 90, Name = "900 us", Description = "microseconds")]
            Value_090,

            /// <summary>
            /// Value 91 by implicit increment; 91 × 10 µs = 910 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 91, Name = "910 us", Description = "microseconds")]
            Value_091,

            /// <summary>
            /// Implicit value 92; 92 × 10 = 920 µs, and Order 92 matches.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 92, Name = "920 us", Description = "microseconds")]
            Value_092,

            /// <summary>
            /// Value 93; casting 93 yields this member, Named 930 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 93, Name = "930 us", Description = "microseconds")]
            Value_093,

            /// <summary>
            /// Implicitly 94; 94 × 10 µs = 940 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 94, Name = "940 us", Description = "microseconds")]
            Value_094,

            /// <summary>
            /// Value 95; 95 × 10 µs = 950 µs, or 0.95 ms, Order 95.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 95, Name = "950 us", Description = "microseconds")]
            Value_095,

            /// <summary>
            /// Implicit value 96, hexadecimal 0x60; 96 × 10 = 960 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 96, Name = "960 us", Description = "microseconds")]
            Value_096,

            /// <summary>
            /// Value 97 follows 96; 97 × 10 µs = 970 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 97, Name = "970 us", Description = "microseconds")]
            Value_097,

            /// <summary>
            /// Implicitly 98; ninety-eight units of 10 µs make 980 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 98, Name = "980 us", Description = "microseconds")]
            Value_098,

            /// <summary>
            /// Value 99, the last two-digit count; 99 × 10 µs = 990 µs, Order 99.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 99, Name = "990 us", Description = "microseconds")]
            Value_099,

            /// <summary>
            /// Implicitly 100; 100 × 10 µs = 1000 µs, exactly 1 ms, and the first four-digit Name.
            /// An ordinal string sort would place "1000 us" before "110 us" and "20 us", so order
            /// these entries by Order or by value, not by Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 100, Name = "1000 us", Description = "microseconds")]
            Value_100,

            /// <summary>
            /// Value 101 by implicit increment; 101 × 10 µs = 1010 µs, or 1.01 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 101, Name = "1010 us", Description = "microseconds")]
            Value_101,

            /// <summary>
            /// Implicit value 102; 102 × 10 = 1020 µs, Order 102.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 102, Name = "1020 us", Description = "microseconds")]
            Value_102,

            /// <summary>
            /// Value 103; 103 × 10 µs gives the 1030 µs Name.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 103, Name = "1030 us", Description = "microseconds")]
            Value_103,

            /// <summary>
            /// Implicitly 104; 104 × 10 µs = 1040 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 104, Name = "1040 us", Description = "microseconds")]
            Value_104,

            /// <summary>
            /// Value 105; 105 × 10 = 1050 µs, which is 1.05 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 105, Name = "1050 us", Description = "microseconds")]
            Value_105,

            /// <summary>
            /// Implicit value 106; a byte of 106 selects this entry, 1060 µs, Order 106.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 106, Name = "1060 us", Description = "microseconds")]
            Value_106,

            /// <summary>
            /// Value 107 follows 106; 107 × 10 µs = 1070 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 107, Name = "1070 us", Description = "microseconds")]
            Value_107,

            /// <summary>
            /// Implicitly 108; 108 × 10 = 1080 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 108, Name = "1080 us", Description = "microseconds")]
            Value_108,

            /// <summary>
            /// Value 109; 109 × 10 µs = 1090 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 109, Name = "1090 us", Description = "microseconds")]
            Value_109,

            /// <summary>
            /// Implicit value 110; 110 × 10 µs = 1100 µs, or 1.1 ms, with Order 110.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 110, Name = "1100 us", Description = "microseconds")]
            Value_110,

            /// <summary>
            /// Value 111, hexadecimal 0x6F; 111 × 10 = 1110 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 111, Name = "1110 us", Description = "microseconds")]
            Value_111,

            /// <summary>
            /// Implicitly 112, hexadecimal 0x70; 112 × 10 µs = 1120 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 112, Name = "1120 us", Description = "microseconds")]
            Value_112,

            /// <summary>
            /// Value 113 by implicit increment; 113 × 10 µs = 1130 µs, Order 113.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 113, Name = "1130 us", Description = "microseconds")]
            Value_113,

            /// <summary>
            /// Implicit value 114; 114 × 10 = 1140 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 114, Name = "1140 us", Description = "microseconds")]
            Value_114,

            /// <summary>
            /// Value 115; 115 × 10 µs = 1150 µs, which is 1.15 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 115, Name = "1150 us", Description = "microseconds")]
            Value_115,

            /// <summary>
            /// Implicitly 116; 116 × 10 µs gives 1160 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 116, Name = "1160 us", Description = "microseconds")]
            Value_116,

            /// <summary>
            /// Value 117 follows 116; 117 × 10 = 1170 µs, Order 117.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 117, Name = "1170 us", Description = "microseconds")]
            Value_117,

            /// <summary>
            /// Implicit value 118; 118 × 10 µs = 1180 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 118, Name = "1180 us", Description = "microseconds")]
            Value_118,

            /// <summary>
            /// Value 119; 119 × 10 µs = 1190 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 119, Name = "1190 us", Description = "microseconds")]
            Value_119,

            /// <summary>
            /// Implicitly 120; 120 × 10 µs = 1200 µs, or 1.2 ms, with Order 120.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 120, Name = "1200 us", Description = "microseconds")]
            Value_120,

            /// <summary>
            /// Value 121 by implicit increment; 121 × 10 = 1210 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 121, Name = "1210 us", Description = "microseconds")]
            Value_121,

            /// <summary>
            /// Implicit value 122; 122 × 10 µs = 1220 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 122, Name = "1220 us", Description = "microseconds")]
            Value_122,

            /// <summary>
            /// Value 123; casting 123 gives this member, Named 1230 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 123, Name = "1230 us", Description = "microseconds")]
            Value_123,

            /// <summary>
            /// Implicitly 124; 124 × 10 µs = 1240 µs, Order 124.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 124, Name = "1240 us", Description = "microseconds")]
            Value_124,

            /// <summary>
            /// Value 125; 125 × 10 = 1250 µs, which is 1.25 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 125, Name = "1250 us", Description = "microseconds")]
            Value_125,

            /// <summary>
            /// Implicit value 126; 126 × 10 µs = 1260 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 126, Name = "1260 us", Description = "microseconds")]
            Value_126,

            /// <summary>
            /// Value 127, the largest value an sbyte can hold; 127 × 10 µs = 1270 µs, Order 127.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 127, Name = "1270 us", Description = "microseconds")]
            Value_127,

            /// <summary>
            /// Implicitly 128, hexadecimal 0x80, one past the sbyte range but still within byte;
            /// 128 × 10 µs = 1280 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 128, Name = "1280 us", Description = "microseconds")]
            Value_128,

            /// <summary>
            /// Value 129 by implicit increment; 129 × 10 = 1290 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 129, Name = "1290 us", Description = "microseconds")]
            Value_129,

            /// <summary>
            /// Implicit value 130; 130 × 10 µs = 1300 µs, or 1.3 ms, Order 130.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 130, Name = "1300 us", Description = "microseconds")]
            Value_130,

            /// <summary>
            /// Value 131; 131 × 10 µs = 1310 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 131, Name = "1310 us", Description = "microseconds")]
            Value_131,

            /// <summary>
            /// Implicitly 132; 132 × 10 = 1320 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 132, Name = "1320 us", Description = "microseconds")]
            Value_132,

            /// <summary>
            /// Value 133 follows 132; 133 × 10 µs = 1330 µs, with Order 133.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 133, Name = "1330 us", Description = "microseconds")]
            Value_133,

            /// <summary>
            /// Implicit value 134; 134 × 10 µs gives 1340 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 134, Name = "1340 us", Description = "microseconds")]
            Value_134,

            /// <summary>
            /// Value 135; 135 × 10 = 1350 µs, which is 1.35 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 135, Name = "1350 us", Description = "microseconds")]
            Value_135,

            /// <summary>
            /// Implicitly 136; a byte of 136 maps here, 1360 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 136, Name = "1360 us", Description = "microseconds")]
            Value_136,

            /// <summary>
            /// Value 137; 137 × 10 µs = 1370 µs, Order 137.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 137, Name = "1370 us", Description = "microseconds")]
            Value_137,

            /// <summary>
            /// Implicit value 138; 138 × 10 = 1380 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 138, Name = "1380 us", Description = "microseconds")]
            Value_138,

            /// <summary>
            /// Value 139; 139 × 10 µs = 1390 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 139, Name = "1390 us", Description = "microseconds")]
            Value_139,

            /// <summary>
            /// Implicitly 140; 140 × 10 µs = 1400 µs, or 1.4 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 140, Name = "1400 us", Description = "microseconds")]
            Value_140,

            /// <summary>
            /// Value 141 by implicit increment; 141 × 10 = 1410 µs, Order 141.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 141, Name = "1410 us", Description = "microseconds")]
            Value_141,

            /// <summary>
            /// Implicit value 142; 142 × 10 µs = 1420 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 142, Name = "1420 us", Description = "microseconds")]
            Value_142,

            /// <summary>
            /// Value 143, hexadecimal 0x8F; 143 × 10 µs = 1430 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 143, Name = "1430 us", Description = "microseconds")]
            Value_143,

            /// <summary>
            /// Implicitly 144, hexadecimal 0x90; 144 × 10 = 1440 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 144, Name = "1440 us", Description = "microseconds")]
            Value_144,

            /// <summary>
            /// Value 145; 145 × 10 µs = 1450 µs, or 1.45 ms, Order 145.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 145, Name = "1450 us", Description = "microseconds")]
            Value_145,

            /// <summary>
            /// Implicit value 146; 146 × 10 µs gives 1460 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 146, Name = "1460 us", Description = "microseconds")]
            Value_146,

            /// <summary>
            /// Value 147 follows 146; 147 × 10 = 1470 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 147, Name = "1470 us", Description = "microseconds")]
            Value_147,

            /// <summary>
            /// Implicitly 148; 148 × 10 µs = 1480 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 148, Name = "1480 us", Description = "microseconds")]
            Value_148,

            /// <summary>
            /// Value 149; 149 × 10 µs = 1490 µs, Order 149.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 149, Name = "1490 us", Description = "microseconds")]
            Value_149,

            /// <summary>
            /// Implicit value 150; 150 × 10 µs = 1500 µs, which is 1.5 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 150, Name = "1500 us", Description = "microseconds")]
            Value_150,

            /// <summary>
            /// Value 151 by implicit increment; 151 × 10 = 1510 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 151, Name = "1510 us", Description = "microseconds")]
            Value_151,

            /// <summary>
            /// Implicitly 152; 152 × 10 µs = 1520 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 152, Name = "1520 us", Description = "microseconds")]
            Value_152,

            /// <summary>
            /// Value 153; casting 153 yields this member, Named 1530 µs, Order 153.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 153, Name = "1530 us", Description = "microseconds")]
            Value_153,

            /// <summary>
            /// Implicit value 154; 154 × 10 = 1540 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 154, Name = "1540 us", Description = "microseconds")]
            Value_154,

            /// <summary>
            /// Value 155; 155 × 10 µs = 1550 µs, or 1.55 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 155, Name = "1550 us", Description = "microseconds")]
            Value_155,

            /// <summary>
            /// Implicitly 156; 156 × 10 µs = 1560 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 156, Name = "1560 us", Description = "microseconds")]
            Value_156,

            /// <summary>
            /// Value 157 follows 156; 157 × 10 = 1570 µs, Order 157.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 157, Name = "1570 us", Description = "microseconds")]
            Value_157,

            /// <summary>
            /// Implicit value 158; 158 × 10 µs gives 1580 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 158, Name = "1580 us", Description = "microseconds")]
            Value_158,

            /// <summary>
            /// Value 159, hexadecimal 0x9F; 159 × 10 µs = 1590 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 159, Name = "1590 us", Description = "microseconds")]
            Value_159,

            /// <summary>
            /// Implicitly 160, hexadecimal 0xA0; 160 × 10 = 1600 µs, or 1.6 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 160, Name = "1600 us", Description = "microseconds")]
            Value_160,

            /// <summary>
            /// Value 161 by implicit increment; 161 × 10 µs = 1610 µs, Order 161.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 161, Name = "1610 us", Description = "microseconds")]
            Value_161,

            /// <summary>
            /// Implicit value 162; 162 × 10 µs = 1620 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 162, Name = "1620 us", Description = "microseconds")]
            Value_162,

            /// <summary>
            /// Value 163; 163 × 10 = 1630 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 163, Name = "1630 us", Description = "microseconds")]
            Value_163,

            /// <summary>
            /// Implicitly 164; 164 × 10 µs = 1640 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 164, Name = "1640 us", Description = "microseconds")]
            Value_164,

            /// <summary>
            /// Value 165; 165 × 10 µs = 1650 µs, which is 1.65 ms, Order 165.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 165, Name = "1650 us", Description = "microseconds")]
            Value_165,

            /// <summary>
            /// Implicit value 166; a byte of 166 maps here, 1660 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 166, Name = "1660 us", Description = "microseconds")]
            Value_166,

            /// <summary>
            /// Value 167 follows 166; 167 × 10 = 1670 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 167, Name = "1670 us", Description = "microseconds")]
            Value_167,

            /// <summary>
            /// Implicitly 168; 168 × 10 µs = 1680 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 168, Name = "1680 us", Description = "microseconds")]
            Value_168,

            /// <summary>
            /// Value 169; 169 × 10 µs = 1690 µs, Order 169.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 169, Name = "1690 us", Description = "microseconds")]
            Value_169,

            /// <summary>
            /// Implicit value 170; 170 × 10 = 1700 µs, or 1.7 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 170, Name = "1700 us", Description = "microseconds")]
            Value_170,

            /// <summary>
            /// Value 171 by implicit increment; 171 × 10 µs = 1710 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 171, Name = "1710 us", Description = "microseconds")]
            Value_171,

            /// <summary>
            /// Implicitly 172; 172 × 10 µs gives 1720 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 172, Name = "1720 us", Description = "microseconds")]
            Value_172,

            /// <summary>
            /// Value 173; 173 × 10 = 1730 µs, Order 173.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 173, Name = "1730 us", Description = "microseconds")]
            Value_173,

            /// <summary>
            /// Implicit value 174; 174 × 10 µs = 1740 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 174, Name = "1740 us", Description = "microseconds")]
            Value_174,

            /// <summary>
            /// Value 175; 175 × 10 µs = 1750 µs, which is 1.75 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 175, Name = "1750 us", Description = "microseconds")]
            Value_175,

            /// <summary>
            /// Implicitly 176, hexadecimal 0xB0; 176 × 10 = 1760 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 176, Name = "1760 us", Description = "microseconds")]
            Value_176,

            /// <summary>
            /// Value 177 follows 176; 177 × 10 µs = 1770 µs, Order 177.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 177, Name = "1770 us", Description = "microseconds")]
            Value_177,

            /// <summary>
            /// Implicit value 178; 178 × 10 µs = 1780 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 178, Name = "1780 us", Description = "microseconds")]
            Value_178,

            /// <summary>
            /// Value 179; 179 × 10 = 1790 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 179, Name = "1790 us", Description = "microseconds")]
            Value_179,

            /// <summary>
            /// Implicitly 180; 180 × 10 µs = 1800 µs, or 1.8 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 180, Name = "1800 us", Description = "microseconds")]
            Value_180,

            /// <summary>
            /// Value 181 by implicit increment; 181 × 10 µs = 1810 µs, Order 181.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 181, Name = "1810 us", Description = "microseconds")]
            Value_181,

            /// <summary>
            /// Implicit value 182; 182 × 10 = 1820 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 182, Name = "1820 us", Description = "microseconds")]
            Value_182,

            /// <summary>
            /// Value 183; casting 183 gives this member, Named 1830 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 183, Name = "1830 us", Description = "microseconds")]
            Value_183,

            /// <summary>
            /// Implicitly 184; 184 × 10 µs = 1840 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 184, Name = "1840 us", Description = "microseconds")]
            Value_184,

            /// <summary>
            /// Value 185; 185 × 10 µs = 1850 µs, or 1.85 ms, Order 185.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 185, Name = "1850 us", Description = "microseconds")]
            Value_185,

            /// <summary>
            /// Implicit value 186; 186 × 10 = 1860 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 186, Name = "1860 us", Description = "microseconds")]
            Value_186,

            /// <summary>
            /// Value 187 follows 186; 187 × 10 µs = 1870 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 187, Name = "1870 us", Description = "microseconds")]
            Value_187,

            /// <summary>
            /// Implicitly 188; 188 × 10 µs gives 1880 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 188, Name = "1880 us", Description = "microseconds")]
            Value_188,

            /// <summary>
            /// Value 189; 189 × 10 = 1890 µs, Order 189.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 189, Name = "1890 us", Description = "microseconds")]
            Value_189,

            /// <summary>
            /// Implicit value 190; 190 × 10 µs = 1900 µs, or 1.9 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 190, Name = "1900 us", Description = "microseconds")]
            Value_190,

            /// <summary>
            /// Value 191, hexadecimal 0xBF; 191 × 10 µs = 1910 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 191, Name = "1910 us", Description = "microseconds")]
            Value_191,

            /// <summary>
            /// Implicitly 192, hexadecimal 0xC0; 192 × 10 = 1920 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 192, Name = "1920 us", Description = "microseconds")]
            Value_192,

            /// <summary>
            /// Value 193 by implicit increment; 193 × 10 µs = 1930 µs, Order 193.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 193, Name = "1930 us", Description = "microseconds")]
            Value_193,

            /// <summary>
            /// Implicit value 194; 194 × 10 µs = 1940 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 194, Name = "1940 us", Description = "microseconds")]
            Value_194,

            /// <summary>
            /// Value 195; 195 × 10 = 1950 µs, which is 1.95 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 195, Name = "1950 us", Description = "microseconds")]
            Value_195,

            /// <summary>
            /// Implicitly 196; a byte of 196 maps here, 1960 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 196, Name = "1960 us", Description = "microseconds")]
            Value_196,

            /// <summary>
            /// Value 197 follows 196; 197 × 10 µs = 1970 µs, Order 197.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 197, Name = "1970 us", Description = "microseconds")]
            Value_197,

            /// <summary>
            /// Implicit value 198; 198 × 10 = 1980 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 198, Name = "1980 us", Description = "microseconds")]
            Value_198,

            /// <summary>
            /// Value 199; 199 × 10 µs = 1990 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 199, Name = "1990 us", Description = "microseconds")]
            Value_199,

            /// <summary>
            /// Implicitly 200; 200 × 10 µs = 2000 µs, exactly 2 ms, Order 200.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 200, Name = "2000 us", Description = "microseconds")]
            Value_200,

            /// <summary>
            /// Value 201 by implicit increment; 201 × 10 = 2010 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 201, Name = "2010 us", Description = "microseconds")]
            Value_201,

            /// <summary>
            /// Implicit value 202; 202 × 10 µs = 2020 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 202, Name = "2020 us", Description = "microseconds")]
            Value_202,

            /// <summary>
            /// Value 203; casting 203 yields this member, Named 2030 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 203, Name = "2030 us", Description = "microseconds")]
            Value_203,

            /// <summary>
            /// Implicitly 204; 204 × 10 µs = 2040 µs, Order 204.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 204, Name = "2040 us", Description = "microseconds")]
            Value_204,

            /// <summary>
            /// Value 205; 205 × 10 = 2050 µs, which is 2.05 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 205, Name = "2050 us", Description = "microseconds")]
            Value_205,

            /// <summary>
            /// Implicit value 206; 206 × 10 µs gives 2060 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 206, Name = "2060 us", Description = "microseconds")]
            Value_206,

            /// <summary>
            /// Value 207, hexadecimal 0xCF; 207 × 10 µs = 2070 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 207, Name = "2070 us", Description = "microseconds")]
            Value_207,

            /// <summary>
            /// Implicitly 208, hexadecimal 0xD0; 208 × 10 = 2080 µs, Order 208.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 208, Name = "2080 us", Description = "microseconds")]
            Value_208,

            /// <summary>
            /// Value 209; 209 × 10 µs = 2090 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 209, Name = "2090 us", Description = "microseconds")]
            Value_209,

            /// <summary>
            /// Implicit value 210; 210 × 10 µs = 2100 µs, or 2.1 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 210, Name = "2100 us", Description = "microseconds")]
            Value_210,

            /// <summary>
            /// Value 211 by implicit increment; 211 × 10 = 2110 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 211, Name = "2110 us", Description = "microseconds")]
            Value_211,

            /// <summary>
            /// Implicitly 212; 212 × 10 µs = 2120 µs, Order 212.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 212, Name = "2120 us", Description = "microseconds")]
            Value_212,

            /// <summary>
            /// Value 213; 213 × 10 µs gives 2130 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 213, Name = "2130 us", Description = "microseconds")]
            Value_213,

            /// <summary>
            /// Implicit value 214; 214 × 10 = 2140 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 214, Name = "2140 us", Description = "microseconds")]
            Value_214,

            /// <summary>
            /// Value 215; 215 × 10 µs = 2150 µs, which is 2.15 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 215, Name = "2150 us", Description = "microseconds")]
            Value_215,

            /// <summary>
            /// Implicitly 216; a byte of 216 maps here, 2160 µs, Order 216.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 216, Name = "2160 us", Description = "microseconds")]
            Value_216,

            /// <summary>
            /// Value 217 follows 216; 217 × 10 = 2170 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 217, Name = "2170 us", Description = "microseconds")]
            Value_217,

            /// <summary>
            /// Implicit value 218; 218 × 10 µs = 2180 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 218, Name = "2180 us", Description = "microseconds")]
            Value_218,

            /// <summary>
            /// Value 219; 219 × 10 µs = 2190 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 219, Name = "2190 us", Description = "microseconds")]
            Value_219,

            /// <summary>
            /// Implicitly 220; 220 × 10 = 2200 µs, or 2.2 ms, Order 220.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 220, Name = "2200 us", Description = "microseconds")]
            Value_220,

            /// <summary>
            /// Value 221 by implicit increment; 221 × 10 µs = 2210 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 221, Name = "2210 us", Description = "microseconds")]
            Value_221,

            /// <summary>
            /// Implicit value 222; 222 × 10 µs gives 2220 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 222, Name = "2220 us", Description = "microseconds")]
            Value_222,

            /// <summary>
            /// Value 223, hexadecimal 0xDF; 223 × 10 = 2230 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 223, Name = "2230 us", Description = "microseconds")]
            Value_223,

            /// <summary>
            /// Implicitly 224, hexadecimal 0xE0; 224 × 10 µs = 2240 µs, Order 224.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 224, Name = "2240 us", Description = "microseconds")]
            Value_224,

            /// <summary>
            /// Value 225; 225 × 10 µs = 2250 µs, which is 2.25 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 225, Name = "2250 us", Description = "microseconds")]
            Value_225,

            /// <summary>
            /// Implicit value 226; 226 × 10 = 2260 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 226, Name = "2260 us", Description = "microseconds")]
            Value_226,

            /// <summary>
            /// Value 227 follows 226; 227 × 10 µs = 2270 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 227, Name = "2270 us", Description = "microseconds")]
            Value_227,

            /// <summary>
            /// Implicitly 228; 228 × 10 µs = 2280 µs, Order 228.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 228, Name = "2280 us", Description = "microseconds")]
            Value_228,

            /// <summary>
            /// Value 229; 229 × 10 = 2290 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 229, Name = "2290 us", Description = "microseconds")]
            Value_229,

            /// <summary>
            /// Implicit value 230; 230 × 10 µs = 2300 µs, or 2.3 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 230, Name = "2300 us", Description = "microseconds")]
            Value_230,

            /// <summary>
            /// Value 231 by implicit increment; 231 × 10 µs gives 2310 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 231, Name = "2310 us", Description = "microseconds")]
            Value_231,

            /// <summary>
            /// Implicitly 232; 232 × 10 = 2320 µs, Order 232.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 232, Name = "2320 us", Description = "microseconds")]
            Value_232,

            /// <summary>
            /// Value 233; casting 233 gives this member, Named 2330 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 233, Name = "2330 us", Description = "microseconds")]
            Value_233,

            /// <summary>
            /// Implicit value 234; 234 × 10 µs = 2340 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 234, Name = "2340 us", Description = "microseconds")]
            Value_234,

            /// <summary>
            /// Value 235; 235 × 10 µs = 2350 µs, which is 2.35 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 235, Name = "2350 us", Description = "microseconds")]
            Value_235,

            /// <summary>
            /// Implicitly 236; 236 × 10 = 2360 µs, Order 236.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 236, Name = "2360 us", Description = "microseconds")]
            Value_236,

            /// <summary>
            /// Value 237 follows 236; 237 × 10 µs = 2370 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 237, Name = "2370 us", Description = "microseconds")]
            Value_237,

            /// <summary>
            /// Implicit value 238; 238 × 10 µs gives 2380 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 238, Name = "2380 us", Description = "microseconds")]
            Value_238,

            /// <summary>
            /// Value 239, hexadecimal 0xEF; 239 × 10 = 2390 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 239, Name = "2390 us", Description = "microseconds")]
            Value_239,

            /// <summary>
            /// Implicitly 240, hexadecimal 0xF0; 240 × 10 µs = 2400 µs, or 2.4 ms, Order 240.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 240, Name = "2400 us", Description = "microseconds")]
            Value_240,

            /// <summary>
            /// Value 241 by implicit increment; 241 × 10 µs = 2410 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 241, Name = "2410 us", Description = "microseconds")]
            Value_241,

            /// <summary>
            /// Implicit value 242; 242 × 10 = 2420 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 242, Name = "2420 us", Description = "microseconds")]
            Value_242,

            /// <summary>
            /// Value 243; 243 × 10 µs = 2430 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 243, Name = "2430 us", Description = "microseconds")]
            Value_243,

            /// <summary>
            /// Implicitly 244; 244 × 10 µs = 2440 µs, Order 244.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 244, Name = "2440 us", Description = "microseconds")]
            Value_244,

            /// <summary>
            /// Value 245; 245 × 10 = 2450 µs, which is 2.45 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 245, Name = "2450 us", Description = "microseconds")]
            Value_245,

            /// <summary>
            /// Implicit value 246; a byte of 246 maps here, 2460 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 246, Name = "2460 us", Description = "microseconds")]
            Value_246,

            /// <summary>
            /// Value 247 follows 246; 247 × 10 µs = 2470 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 247, Name = "2470 us", Description = "microseconds")]
            Value_247,

            /// <summary>
            /// Implicitly 248; 248 × 10 = 2480 µs, Order 248.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 248, Name = "2480 us", Description = "microseconds")]
            Value_248,

            /// <summary>
            /// Value 249; 249 × 10 µs gives 2490 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 249, Name = "2490 us", Description = "microseconds")]
            Value_249,

            /// <summary>
            /// Implicit value 250; 250 × 10 µs = 2500 µs, or 2.5 ms.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 250, Name = "2500 us", Description = "microseconds")]
            Value_250,

            /// <summary>
            /// Value 251 by implicit increment; 251 × 10 = 2510 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 251, Name = "2510 us", Description = "microseconds")]
            Value_251,

            /// <summary>
            /// Implicitly 252; 252 × 10 µs = 2520 µs, Order 252.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 252, Name = "2520 us", Description = "microseconds")]
            Value_252,

            /// <summary>
            /// Value 253; 253 × 10 µs = 2530 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 253, Name = "2530 us", Description = "microseconds")]
            Value_253,

            /// <summary>
            /// Implicit value 254, hexadecimal 0xFE; 254 × 10 = 2540 µs.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 254, Name = "2540 us", Description = "microseconds")]
            Value_254,

            /// <summary>
            /// Value 255, equal to byte.MaxValue and the last member, so the longest duration is
            /// 255 × 10 µs = 2550 µs, or 2.55 ms. An int such as 256 can still be cast to this enum
            /// type but matches no member, and a following member with no initializer would take
            /// 256, which a byte cannot hold.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0u)]
            [DevicePropertyValue(Order = 255, Name = "2550 us", Description = "microseconds")]
            Value_255,
        };

    }
}
