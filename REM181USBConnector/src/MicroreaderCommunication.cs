/*
 * Converts command codes and data to and from ASCII hexadecimal text for a second protocol framed
 * with SOH, STX, ETX and EOT. Each byte travels as two uppercase hex characters, so parsing halves
 * the length and encoding doubles it. Parse errors are swallowed: a bad code becomes
 * CommandType.None and bad data becomes zero bytes. Only the Status command gets a frame built
 * here.
 */
using System;
using System.Text;
using System.Linq;

namespace REM181USBConnector
{
    public class MicroreaderCommunication
    {
        public enum CommandType
        {
            Status = 0x00,
            WriteAPSKey = 0x01,
            CheckAPSKey = 0x02,
            WriteBlock = 0x03,
            ReadBlock = 0x04,
            WriteAPSKeyOpen = 0x05,
            CheckAPSKeyOpen = 0x06,
            ReleaseAPSKeyOpen = 0x07,
            ReleaseAPSKey = 0x08,
            WriteCFGCard = 0x09,
            EraseCFGCard = 0x0A,
            None = (byte)0xFF
        }

        #region MICROREADER COMMUNICATION CONTROL BYTES

        /// <summary>
        /// Start of command
        /// </summary>
        public const byte SOH = 0x01;

        /// <summary>
        /// Start of packet
        /// </summary>
        public const byte STX = 0x02;

        /// <summary>
        /// End of packet
        /// </summary>
        public const byte ETX = 0x03;

        /// <summary>
        /// End of command
        /// </summary>
        public const byte EOT = 0x04;

        #endregion

        /// <summary>
        /// Needs exactly two ASCII hex characters, so {'0','4'} gives ReadBlock. Any other length
        /// or non-hex text leaves 0xFF, which is None. Parsed values outside the enum are cast
        /// without any check.
        /// </summary>
        public static CommandType GetCommandTypeFromRaw(byte[] commandArray)
        {
            byte commandType = 0xFF;
            try
            {
                if (commandArray.Length == 2)
                {
                    commandType = byte.Parse(Encoding.ASCII.GetString(commandArray), System.Globalization.NumberStyles.HexNumber);
                }
                else
                {
                    throw new ArgumentException();
                }
            }
            catch
            {
            }

            return (CommandType)commandType;
        }

        public static byte[] GetDataFromRaw(byte[] dataArray)
        {
            // Changes the caller's array in place: zero bytes become the character '0' before
            // parsing.
            for (int i = 0; i < dataArray.Length; i++)
            {
                if (dataArray[i] == 0)
                {
                    dataArray[i] = Encoding.ASCII.GetBytes("0")[0];
                }
            }

            // This is what comes back when parsing fails, for example on an odd length or a
            // non-hex character: a zero-filled array of half the input length.
            byte[] retVal = new byte[dataArray.Length / 2];

            try
            {
                retVal = StringToByteArray(Encoding.ASCII.GetString(dataArray));
            }
            catch
            {
            }

            return retVal;
        }

        public static byte[] StringToByteArray(string hex)
        {
            // Takes each character pair from an even offset, so "0A1B" gives {0x0A, 0x1B}. An odd
            // length makes the last Substring throw.
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        public static byte[] GetCommandTypeToRaw(byte commandType)
        {
            byte[] retVal = new byte[2];
            try
            {
                // X2 always gives two uppercase digits, so 0x0A becomes "0A".
                string hex = commandType.ToString("X2");
                retVal = Encoding.ASCII.GetBytes(hex);
            }
            catch
            {
            }

            return retVal;
        }

        public static byte[] GetCommandDataToRaw(byte[] commandData)
        {
            byte[] retVal = new byte[0];

            try
            {
                // BitConverter gives "0A-1B", and removing the dashes leaves "0A1B". A null array
                // throws, and the empty array is returned instead.
                string hex = BitConverter.ToString(commandData).Replace("-", "");
                retVal = Encoding.ASCII.GetBytes(hex);
            }
            catch
            {
            }

            return retVal;
        }

        public static byte[] CommandToSend(CommandType type, byte[] data)
        {
            byte[] retVal = new byte[0];

            byte code = (byte)type;
            string hex = code.ToString("X2");
            byte[] retVal2 = Encoding.ASCII.GetBytes(hex);

            // Only Status gets a frame, {STX, ETX, '0', '0', EOT}. The data argument is ignored,
            // and every other type returns an empty array.
            if (type == CommandType.Status)
            {
                retVal = new byte[5];
                retVal[0] = STX;
                retVal[1] = ETX;
                retVal[2] = retVal2[0];
                retVal[3] = retVal2[1];
                retVal[4] = EOT;
            }

            return retVal;
        }
    }
}
