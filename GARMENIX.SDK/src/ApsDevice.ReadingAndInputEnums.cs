using System.Linq;

namespace GARMENIX.SDK
{
    public partial class ApsDevice
    {
        /// <summary>
        /// Setting of ID reading timeout
        /// </summary>
        public enum IDReadingCardTimeouts : int
        {
            /// <summary>
            /// ID reading timeout value disabled (device will NOT determine ID card ID, reading process,
            /// if controlled by reader, will return correct ID card, but device will not recognize it
            /// as valid ID card)
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "ID reading timeout is disabled")]
            Disabled = 1,
            /// <summary>
            /// ID reading timeout value set to 0.5 second
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 2, Name = "0.5 second", Description = "ID reading timeout is set to 0.5 second")]
            DHalfSecond = 2,
            /// <summary>
            /// ID reading timeout value set to 1 second
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 3, Name = "1 second", Description = "ID reading timeout is set to 1 second")]
            D1Second = 3,
            /// <summary>
            /// ID reading timeout value set to 2 seconds
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 4, Name = "2 seconds", Description = "ID reading timeout is set to 2 seconds")]
            D2Seconds = 4,
            /// <summary>
            /// ID reading timeout value set to 3 seconds
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 5, Name = "3 seconds", Description = "ID reading timeout is set to 3 seconds")]
            D3Seconds = 5,

            /// <summary>
            /// ID reading timeout value set to 5 seconds
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 6, Name = "5 seconds", Description = "ID reading timeout is set to 5 seconds")]
            D5Seconds = 6,
            /// <summary>
            /// ID reading timeout value set to 10 seconds
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 7, Name="10 seconds", Description = "ID reading timeout is set to 10 seconds")]
            D10Seconds = 7,
        }

        /// <summary>
        /// ID media types
        /// </summary>
        public enum IdMediaTypes
        {
            /// <summary>
            /// none (unknown) card type
            /// </summary>
            None = 0,

            /// <summary>
            /// Low frequency 125 kHz ASK/FSK card type 
            /// </summary>
            EMMarin = 1,

            /// <summary>
            /// Low frequency 125 kHz ASK/FSK Hid Prox. card type 
            /// </summary>
            HIDProximity = 2,

            /// <summary>
            /// Low frequency 125 kHz ASK/FSK Jablotron card type 
            /// </summary>
            Jablotron = 3,

            /// <summary>
            /// Low frequency 125 kHz ASK/FSK Prastel card type 
            /// </summary>
            Prastel = 4,


            /********************************************/
            /* Mifare compatible high frequency 13,56 MHz */

            /// <summary>
            /// MIFARE Ultralight, level 2, 512-bits (64 bytes) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Ultralight_CL2 = 4353,
            /// <summary>
            /// MIFARE Mini, 320-bit (40 bytes) card type (with "collision level" 1)
            /// </summary>
            MIFARE_Mini = 4354,
            /// <summary>
            /// MIFARE Mini, 320-bit card type (with "collision level" 2)
            /// </summary>
            MIFARE_Mini_CL2 = 4355,
            /// <summary>
            /// MIFARE Classic 1k (1kb, 16 sectors), MIFARE Plus 2k, MIFARE Plus EV1 2k (2kb, 32 sectors) card type (with "collision level" 1)
            /// </summary>
            MIFARE_Classic_1k__MIFARE_Plus_2k__MIFARE_Plus_EV1_2k = 4356,
            /// <summary>
            /// MIFARE Classic 4k (4kb, 40 sectors), MIFARE Plus 4k, MIFARE Plus EV1 4k (4kb, 40 sectors) card type (with "collision level" 1)
            /// </summary>
            MIFARE_Classic_4k__MIFARE_Plus_4k__MIFARE_Plus_EV1_4k = 4357,
            /// <summary>
            /// MIFARE Classic 1k (1kb, 16 sectors), MIFARE Plus 2k, MIFARE Plus EV1 2k (2kb, 32 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Classic_1k_CL2__MIFARE_Plus_2k_CL2__MIFARE_Plus_EV1_2k_CL2 = 4358,
            /// <summary>
            /// MIFARE Classic 4k (4kb, 40 sectors), MIFARE Plus 4k, MIFARE Plus EV1 4k (4kb, 40 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Classic_4k_CL2__MIFARE_Plus_4k_CL2__MIFARE_Plus_EV1_4k_CL2 = 4359,
            /// <summary>
            /// MIFARE Plus 2k, Security Level 2 (2kb, 32 sectors)
            /// </summary>
            MIFARE_Plus_2k_SecLevel2 = 4360,
            /// <summary>
            /// MIFARE Plus 4k, Security Level 2 (4kb, 40 sectors)
            /// </summary>
            MIFARE_Plus_4k_SecLevel2 = 4361,
            /// <summary>
            /// MIFARE Plus 2k, Security Level 2 (2kb, 32 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Plus_2k_SecLevel2_CL2 = 4362,
            /// <summary>
            /// MIFARE Plus 4k, Security Level 2 (4kb, 40 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Plus_4k_SecLevel2_CL2 = 4363,
            /// <summary>
            /// MIFARE Plus 2k, Security Level 3, MIFARE Plus EV1 2k, Security Level 3 (2kb, 32 sectors) card type (with "collision level" 1)
            /// </summary>
            MIFARE_Plus_2k_SecLevel3__MIFARE_Plus_EV1_2k_SecLevel3 = 4364,
            /// <summary>
            /// MIFARE Plus 4k, Security Level 3, MIFARE Plus EV1 4k, Security Level 3 (4kb, 40 sectors) card type (with "collision level" 1)
            /// </summary>
            MIFARE_Plus_4k_SecLevel3__MIFARE_Plus_EV1_4k_SecLevel3 = 4365,
            /// <summary>
            /// MIFARE Plus 2k, Security Level 3, MIFARE Plus EV1 2k, Security Level 3 (2kb, 32 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Plus_2k_SecLevel3_CL2__MIFARE_Plus_EV1_2k_SecLevel3_CL2 = 4366,
            /// <summary>
            /// MIFARE Plus 4k, Security Level 3, MIFARE Plus EV1 4k, Security Level 3 (4kb, 40 sectors) card type (with "collision level" 2)
            /// </summary>
            MIFARE_Plus_4k_SecLevel3_CL2__MIFARE_Plus_EV1_4k_SecLevel3_CL2 = 4367,
            /// <summary>
            /// MIFARE DESFire card type
            /// </summary>
            MIFARE_DESFire = 4368,

            /********************************************************/
            /* Unknown MIFARE card (but at least some MIFARE card). */
            /* No data can be read from this type of MIFARE card.   */


            /// <summary>
            /// Unknown MIFARE card type. Card is MIFARE but we are not able to determine its MIFARE chip type.
            /// </summary>
            MIFARE_Unknown = 0x11FF,
        }

        /// <summary>
        /// Setting of input mapping
        /// </summary>
        public enum InputToSignalMappings : int
        {
            /// <summary>
            /// Input mapping is disabled
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Input mapping is disabled")]
            Disabled = 1,
            /// <summary>
            /// Input is mapped to the red color. Input mapping will render the LED bar to RED.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 2, Name = "Red", Description = "Input is mapped to render the LED bar to RED")]
            Red = 2,
            /// <summary>
            /// Input is mapped to the green color. Input mapping will render the LED bar to GREEN.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 3, Name = "Green", Description = "Input is mapped to render the LED bar to GREEN")]
            Green = 3,
            /// <summary>
            /// Input is mapped to the blue color. Input mapping will render the LED bar to BLUE.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 4, Name = "Blue", Description = "Input is mapped to render the LED bar to BLUE")]
            Blue = 4,
            /// <summary>
            /// Input is mapped to the yellow color. Input mapping will render the LED bar to YELLOW.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 5, Name = "Yellow", Description = "Input is mapped to render the LED bar to YELLOW")]
            Yellow = 5,
            /// <summary>
            /// Input is mapped to the purple color. Input mapping will render the LED bar to PURPLE.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 6, Name = "Purple", Description = "Input is mapped to render the LED bar to PURPLE")]
            Purple = 6,
            /// <summary>
            /// Input is mapped to the cyan color. Input mapping will render the LED bar to CYAN.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 7, Name = "Cyan", Description = "Input is mapped to render the LED bar to CYAN")]
            Cyan = 7,
            /// <summary>
            /// Input is mapped to the white color. Input mapping will render the LED bar to WHITE.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 8, Name = "White", Description = "Input is mapped to render the LED bar to WHITE")]
            White = 8,
            /// <summary>
            /// Input is mapped to the orange color. Input mapping will render the LED bar to ORANGE.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 9, Name = "Orange", Description = "Input is mapped to render the LED bar to ORANGE")]
            Orange = 9,
            /// <summary>
            /// Input is mapped to the black color. Input mapping will render the LED bar to BLACK.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 10, Name = "Black", Description = "Input is mapped to render the LED bar to BLACK")]
            Black = 10,
            /// <summary>
            /// Input is mapped to the custom #1 color. Input mapping will render the LED bar to custom #1 color.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 11, Name = "Custom #1", Description = "Input is mapped to render the LED bar to CUSTOM #1")]
            Custom1 = 11,
            /// <summary>
            /// Input is mapped to the custom #2 color. Input mapping will render the LED bar to custom #2 color.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 12, Name = "Custom #2", Description = "Input is mapped to render the LED bar to CUSTOM #2")]
            Custom2 = 12,
            /// <summary>
            /// Input is mapped to the custom #3 color. Input mapping will render the LED bar to custom #3 color.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 13, Name = "Custom #3", Description = "Input is mapped to render the LED bar to CUSTOM #3")]
            Custom3 = 13,
            /// <summary>
            /// Input is mapped to the custom #4 color. Input mapping will render the LED bar to custom #4 color.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 14, Name = "Custom #4", Description = "Input is mapped to render the LED bar to CUSTOM #4")]
            Custom4 = 14,
            /// <summary>
            /// Input is mapped to the buzzer. Input mapping will beep by buzzer.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 15, Name = "Buzzer", Description = "Input is mapped to beep with the buzzer")]
            Buzzer = 15,
            /// <summary>
            /// Input is mapped to the lock-red icon. Input mapping will render the lock icon to red.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 16, Name = "Lock - red", Description = "Input is mapped to render the lock icon to RED")]
            Lock_Red = 16,
            /// <summary>
            /// Input is mapped to the lock-green icon. Input mapping will render the lock icon to green.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 17, Name = "Lock - green", Description = "Input is mapped to render the lock icon to GREEN")]
            Lock_Green = 17,
            /// <summary>
            /// Input is mapped to the lock-yellow icon. Input mapping will render the lock icon to yellow.
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 18, Name = "Lock - yellow", Description = "Input is mapped to render the lock icon to YELLOW")]
            Lock_Yellow = 18,
        }

        /// <summary>
        /// Setting of keypad backlight intensity level
        /// </summary>
        public enum KeypadBacklightIntensityLevels : int
        {
            /// <summary>
            /// Keypad backlight level set to OFF
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 1, Name = "Disabled", Description = "Keypad backlight is OFF")]
            Disabled = 1,
            /// <summary>
            /// Keypad backlight level set to low
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 2, Name = "Light", Description = "Keypad backlight is set to low intensity")]
            Light = 2,
            /// <summary>
            /// Keypad backlight level set to medium
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 3, Name = "Medium", Description = "Keypad backlight is set to medium intensity")]
            Medium = 3,
            /// <summary>
            /// Keypad backlight level set to high
            /// </summary>
            [DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
            [MinFWVersionAvailability(FWVersionUint32 = 0)]
            [DevicePropertyValue(Order = 4, Name = "High", Description = "Keypad backlight is set to high intensity")]
            High = 4,
        }
    }

}
