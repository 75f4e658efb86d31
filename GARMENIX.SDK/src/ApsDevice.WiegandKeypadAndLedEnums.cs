/*
 * Declares, inside the partial ApsDevice class, the value sets for Wiegand output formats, keypad
 * functions, LEDs, lock and logo backlights and the LED bar. Most members carry three attributes:
 * a DevicePropertyValue with display order, name and description; DeviceTypeAvailability entries
 * naming a device type and subtype; and a MinFWVersionAvailability whose FWVersionUint32 is 0 on
 * every member that has one. In every attributed enum, Disabled is the first member with value 1
 * and Order 1, and Order equals the numeric value throughout. Keypad_WiegandFormats lists only the
 * keypad subtype, while the other attributed enums list both subtypes.
 */
namespace GARMENIX.SDK
{
    public partial class ApsDevice
    {
        #region Enumerators

        /// <summary>
        /// Available Wiegand data formats
        /// </summary>
        public enum NFC_WiegandFormatsFor32bitUID
        {
            /// <summary>
            /// Disabled
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "IDs in selected format are disabled")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,

            /// <summary>
            /// 32 bit LSB
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "Wiegand 32 bit LSB", Description = "Wiegand output 32bit, LSB first")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bitLSB = 2,

            /// <summary>
            /// 32 bit MSB
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "Wiegand 32 bit MSB", Description = "Wiegand output 32bit, MSB first")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W32bitMSB = 3,

            /// <summary>
            /// 34 bit CSN
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "Wiegand 34 bit CNS", Description = "Wiegand output 32bit, CSN (card serial number)")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W34bitCSN = 4,

            /// <summary>
            /// 37 bit LSB
            /// </summary>
            [DevicePropertyValue(Order = 5, Name = "Wiegand 37 bit LSB", Description = "Wiegand output 37bit, LSB first")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W37bitLSB = 5,

            /// <summary>
            /// 26 bit with Facility code
            /// </summary>
            [DevicePropertyValue(Order = 6, Name = "Wiegand 26 bit with Facility code", Description = "Wiegand output 26bit, using facility code")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bitCSNwithDefaultFacility = 6,

            /// <summary>
            /// 26 bit CSN
            /// </summary>
            [DevicePropertyValue(Order = 7, Name = "Wiegand 26 bit CSN", Description = "Wiegand output 26bit, CSN (card serial number)")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W26bitCSN = 7,

            /// <summary>
            /// 40 bit CSN
            /// </summary>
            [DevicePropertyValue(Order = 8, Name = "Wiegand 40 bit CSN", Description = "Wiegand output 40bit, CSN (card serial number)")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            W40bitCSN = 8,
        }

        /// <summary>
        /// Available Wiegand data formats
        /// </summary>
        public enum Keypad_WiegandFormats
        {
            /// <summary>
            /// Disabled
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Keypad is disabled")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 1,

            /// <summary>
            /// 1 key, 4 bit
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "1 key, 4bit", Description = "Send key after pressed in 4-bit burst")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B1key_4bit = 2,

            /// <summary>
            /// 1 key, 8 bit
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "1 key, 8bit", Description = "Send key after pressed in 8-bit burst (4-bit key and 4-bit compliment) = Dorado")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B1key_8bit = 3,

            /// <summary>
            /// 6 keys, parity
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "6 keys, parity", Description = "Buffer 6 keys, add parity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B6keys_parity = 4,

            /// <summary>
            /// 1 key, parity
            /// </summary>
            [DevicePropertyValue(Order = 5, Name = "1 key, parity", Description = "Send key after pressed, add parity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B1key_parity = 5,

            /// <summary>
            /// 1-5 keys, 26 bit
            /// </summary>
            [DevicePropertyValue(Order = 6, Name = "1-5 keys, 26bit", Description = "Buffer 1-5 keys, send in 26-bit burst")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B1_5keys_26bit = 6,

            /// <summary>
            /// 4 keys, parity
            /// </summary>
            [DevicePropertyValue(Order = 7, Name = "4 keys, parity", Description = "Buffer 4 keys, parity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B4keys_parity = 7,

            /// <summary>
            /// Single key buffer
            /// </summary>
            [DevicePropertyValue(Order = 8, Name = "Single key buffer", Description = "Buffer single key")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            SingleKeyBuffer = 8,

            /// <summary>
            /// 1-11 keys
            /// </summary>
            [DevicePropertyValue(Order = 9, Name = "1-11 keys", Description = "Buffer 1-11 keys")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            B1_11keys = 9,
        }

        /// <summary>
        /// Available functions for a keypad
        /// </summary>
        public enum KeypadFunctions
        {
            /// <summary>
            /// Disabled
            /// </summary>
            Disabled = 0x01,
            /// <summary>
            /// Reason
            /// </summary>
            Reason = 0x02,
            /// <summary>
            /// Code
            /// </summary>
            Code = 0x03,
            /// <summary>
            /// PIN
            /// </summary>
            PIN = 0x04,
            /// <summary>
            /// Unknown
            /// </summary>
            Unknown = 0xFF
        }

        /// <summary>
        /// Plain LED selector with no attributes, unlike the lighting enums below, so it has no
        /// display name, order or device availability. It is the only enum here that gives 0 a
        /// name, None.
        /// </summary>
        public enum LEDs
        {
            /// <summary>
            /// Zero is a named member here, so a default-initialised LEDs field reads as None
            /// rather than an unnamed value.
            /// </summary>
            None = 0x00,
            /// <summary>
            /// Red is 1 here but 2 in LockColors and LEDBarColors. Casting LockColors.Red to LEDs
            /// gives Green, so convert between these enums by member name, not by number.
            /// </summary>
            Red = 0x01,
            /// <summary>
            /// The values 1 and 2 are distinct bits, but the enum has no Flags attribute, so the
            /// sum 3 has no name and ToString on it returns "3".
            /// </summary>
            Green = 0x02
        }

        /// <summary>
        /// Colour choices for the lock backlight. Numbering starts at 1, so default(LockColors),
        /// which is 0, matches no member, and Enum.IsDefined returns false for it.
        /// </summary>
        public enum LockColors
        {
            /// <summary>
            /// Off is encoded as 1, not 0. This matches every enum here except LEDs, where Disabled
            /// or its equivalent never takes 0.
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Lock backlight is OFF")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 0x01,

            /// <summary>
            /// Red has the same value and Order (2) as LEDBarColors.Red, so a numeric cast between
            /// the two enums happens to keep this colour.
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "Red", Description = "Lock color is set to RED")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Red = 0x02,

            /// <summary>
            /// Green is 3 in both LockColors and LEDBarColors, so a cast keeps the colour here too.
            /// LEDs.Green, by contrast, is 2.
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "Green", Description = "Lock color is set to GREEN")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Green = 0x03,

            /// <summary>
            /// Yellow is 4 here but 5 in LEDBarColors, where 4 is Blue. Casting LockColors.Yellow
            /// to LEDBarColors yields Blue, so the matching values seen for Red and Green stop at
            /// this member.
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "Yellow", Description = "Lock color is set to YELLOW")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Yellow = 0x04
        }

        /// <summary>
        /// Four brightness steps for the lock backlight, with Disabled as the lowest. Values 1 to 4
        /// and their names match the first four members of LogoBacklightIntensityLevels, but the
        /// logo's Breathe (5) has no counterpart here.
        /// </summary>
        public enum LockIntensityLevels
        {
            /// <summary>
            /// This member has the same description text as LockColors.Disabled, so both the colour
            /// setting and the intensity setting can turn the lock backlight off.
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Lock backlight is OFF")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 0x01,

            /// <summary>
            /// Light is the lowest lit step. Values rise in the same order as the described
            /// brightness (Light 2, Medium 3, High 4), so a comparison such as level &gt;= Medium
            /// follows the descriptions.
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "Light", Description = "Lock backlight is set to low intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Light = 0x02,

            /// <summary>
            /// Medium is value 3 and Order 3. It sits between Light and High both in number and in
            /// display order.
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "Medium", Description = "Lock backlight is set to medium intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Medium = 0x03,

            /// <summary>
            /// High is the top value, 4. Any number above 4 cast to this type is not a named
            /// member.
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "High", Description = "Lock backlight is set to high intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            High = 0x04
        }

        /// <summary>
        /// Colour choices for the LED bar: fourteen members numbered 1 to 14 with no gaps. It is
        /// the only colour set here with Blue, Purple, Cyan, White, Orange, Black and the four
        /// custom slots.
        /// </summary>
        public enum LEDBarColors
        {
            /// <summary>
            /// Disabled (1) and Black (10) are distinct values with distinct descriptions, so a
            /// check against one does not match the other.
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "LED bar is disabled")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 0x01,

            /// <summary>
            /// Red is value 2 and Order 2, the same number as LockColors.Red.
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "Red", Description = "LED bar is set to RED color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Red = 0x02,

            /// <summary>
            /// Green is 3, again matching LockColors.Green by number.
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "Green", Description = "LED bar is set to GREEN color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Green = 0x03,

            /// <summary>
            /// Blue is 4, the value LockColors uses for Yellow. From this member on, the two enums
            /// no longer line up by number.
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "Blue", Description = "LED bar is set to BLUE color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Blue = 0x04,

            /// <summary>
            /// Yellow is 5 here against 4 in LockColors. Carrying a Yellow setting between the lock
            /// and the bar therefore needs a name-based mapping, for example Enum.Parse on the
            /// member name.
            /// </summary>
            [DevicePropertyValue(Order = 5, Name = "Yellow", Description = "LED bar is set to YELLOW color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Yellow = 0x05,

            /// <summary>
            /// Purple is 6. Like every member from Blue onward, it has no same-named member in
            /// LockColors or LEDs.
            /// </summary>
            [DevicePropertyValue(Order = 6, Name = "Purple", Description = "LED bar is set to PURPLE color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Purple = 0x06,

            /// <summary>
            /// Cyan is 7 and Order 7. Order keeps tracking the value one for one.
            /// </summary>
            [DevicePropertyValue(Order = 7, Name = "Cyan", Description = "LED bar is set to CYAN color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Cyan = 0x07,

            /// <summary>
            /// White is 8. The hex literal 0x08 equals the decimal Order 8, following the same
            /// one-for-one rule.
            /// </summary>
            [DevicePropertyValue(Order = 8, Name = "White", Description = "LED bar is set to WHITE color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            White = 0x08,

            /// <summary>
            /// Orange is 9, the last named colour before Black. The next literal, 0x0A, is decimal
            /// 10.
            /// </summary>
            [DevicePropertyValue(Order = 9, Name = "Orange", Description = "LED bar is set to ORANGE color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Orange = 0x09,

            /// <summary>
            /// Black is 0x0A, decimal 10, matching Order = 10. When adding a member, keeping Order
            /// equal to the value preserves the pattern every attributed member here follows.
            /// </summary>
            [DevicePropertyValue(Order = 10, Name = "Black", Description = "LED bar is set to BLACK color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Black = 0x0A,

            /// <summary>
            /// Custom1 is 0x0B (11). The four custom slots take 11 to 14 in sequence, and the enum
            /// does not state what colour any of them shows.
            /// </summary>
            [DevicePropertyValue(Order = 11, Name = "Custom #1", Description = "LED bar is set to CUSTOM #1 color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Custom1 = 0x0B,

            /// <summary>
            /// Custom2 is 0x0C, decimal 12, Order 12.
            /// </summary>
            [DevicePropertyValue(Order = 12, Name = "Custom #2", Description = "LED bar is set to CUSTOM #2 color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Custom2 = 0x0C,

            /// <summary>
            /// Custom3 is 0x0D, decimal 13, Order 13.
            /// </summary>
            [DevicePropertyValue(Order = 13, Name = "Custom #3", Description = "LED bar is set to CUSTOM #3 color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Custom3 = 0x0D,

            /// <summary>
            /// Custom4 is 0x0E, decimal 14, the highest LED bar value. It has no trailing comma, so
            /// a member added after it needs a comma inserted here.
            /// </summary>
            [DevicePropertyValue(Order = 14, Name = "Custom #4", Description = "LED bar is set to CUSTOM #4 color")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Custom4 = 0x0E
        }

        /// <summary>
        /// Brightness settings for the logo backlight: the same four steps as LockIntensityLevels
        /// plus Breathe, giving five members numbered 1 to 5, each listed for both subtypes.
        /// </summary>
        public enum LogoBacklightIntensityLevels
        {
            /// <summary>
            /// Disabled is 1, matching LockIntensityLevels.Disabled by value and name. Its
            /// description refers to the logo rather than the lock.
            /// </summary>
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Logo backlight is OFF")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Disabled = 0x01,

            /// <summary>
            /// Light is 2, the lowest lit step, with the same value as the lock's Light.
            /// </summary>
            [DevicePropertyValue(Order = 2, Name = "Light", Description = "Logo backlight is set to low intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Light = 0x02,

            /// <summary>
            /// Medium is 3, the same value as the lock's Medium.
            /// </summary>
            [DevicePropertyValue(Order = 3, Name = "Medium", Description = "Logo backlight is set to medium intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Medium = 0x03,

            /// <summary>
            /// High is 4. For values 1 to 4, a cast between this enum and LockIntensityLevels keeps
            /// the meaning; for example, (LockIntensityLevels)LogoBacklightIntensityLevels.High is
            /// LockIntensityLevels.High.
            /// </summary>
            [DevicePropertyValue(Order = 4, Name = "High", Description = "Logo backlight is set to high intensity")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            High = 0x04,

            /// <summary>
            /// Breathe is 5 and, by its description, varies the intensity rather than holding one
            /// level, so level comparisons against it do not reflect brightness. Cast to
            /// LockIntensityLevels it gives 5, which names no member there and fails
            /// Enum.IsDefined.
            /// </summary>
            [DevicePropertyValue(Order = 5, Name = "Breathe", Description = "Logo backlight is set to variable intensity to evocate breathe-like behavior")]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            Breathe = 0x05
        }
        #endregion Enumerators
    }
}
