/*
 * Defines the codes used to talk to the reader: card categories, reader command bytes, MFRC522
 * commands and registers, Mifare card commands and transceive results. Packets are framed with
 * DLE, STX and ETX. ReplaceSpecialChars escapes payload bytes equal to these, so a frame boundary
 * is not misread. SendBytes turns a Command into a host-to-client ApsPointToPointPacket in one of
 * two forms. The first is command byte, key-flag byte and payload, with a packet number and
 * session id. The second is the command's raw TFCFG block.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

using GARMENIX.SDK;

namespace REM181USBConnector
{
    public class Communication
    {
        #region ENUMS

        public enum CardType
        {
            None,
            ShortUID,
            LongUID,
            LongUID4K,
            DesFire
        }

        /// <summary>
        /// These are the command bytes placed first in each packet body that SendBytes builds.
        /// Command.MifarePolling and Command.EMPolling use the TransceiveToCard and EMCardGetStatus
        /// values.
        /// </summary>
        public enum CommandTypes : int
        {
            CommanD = 0x44,
            WriteReg = 0x57,
            ReadReg = 0x52,
            SetRegBits = 0x53,
            ClearRegBits = 0x43,
            TransceiveToCard = 0x54,
            Beep = 0x42,
            LedStatus = 0x4C,
            LedFlash = 0x46,
            EMCardGetStatus = 0x45,
            XNotDefinedCommand = 0x58,
        }

        public enum CommunicationStatus
        {
            Closed,
            Closing,
            Errors,
            Opened,
            Opening
        }

        #region Communication codes

        /// <summary>
        /// Escape byte for special characters in packets sent and received via USB cable
        /// </summary>
        public const byte DLE = 0xF0;

        /// <summary>
        /// Start of packet for sending and receiving commands via USB cable
        /// </summary>
        public const byte STX = 0xF1;

        /// <summary>
        /// End of packet for sending and receiving commands via USB cable
        /// </summary>
        public const byte ETX = 0xF2;

        #endregion

        public enum MF522Commands : int
        {
            PCD_IDLE = 0x00,
            PCD_AUTHENT = 0x0E,
            PCD_RECEIVE = 0x08,
            PCD_TRANSMIT = 0x04,
            PCD_TRANSCEIVE = 0x0C,
            PCD_RESETPHASE = 0x0F,
            PCD_CALCCRC = 0x03
        }

        /// <summary>
        /// PICC_ANTICOLL and PICC_SELECTTAG share 0x93, and PICC_ANTICOLL2 and PICC_SELECTTAG2
        /// share 0x95. Casting one of these bytes back to the enum therefore cannot tell which name
        /// was meant.
        /// </summary>
        public enum MifareCommands : int
        {
            PICC_REQIDL = 0x26, // find the antenna area does not enter hibernation
            PICC_REQALL = 0x52, // find all the cards antenna area
            PICC_ANTICOLL = 0x93, // anti-collision
            PICC_ANTICOLL2 = 0x95,
            PICC_ANTICOLL3 = 0x97,
            PICC_SELECTTAG = 0x93, // select card
            PICC_SELECTTAG2 = 0x95,
            PICC_AUTHENT1A = 0x60, // authentication key A
            PICC_AUTHENT1B = 0x61, // authentication key B
            PICC_READ = 0x30, // Read Block
            PICC_WRITE = 0xA0, // write block
            PICC_DECREMENT = 0xC0, // debit
            PICC_INCREMENT = 0xC1, // recharge
            PICC_RESTORE = 0xC2, // transfer block data to the buffer
            PICC_TRANSFER = 0xB0, // save the data in the buffer
            PICC_HALT = 0x50, // Sleep Mode
            PICC_RATS = 0xE0 // only used with desfire cards
        }

        /// <summary>
        /// Register addresses run from 0x00 to 0x3F in four blocks of sixteen; the Reserved entries
        /// keep every address named.
        /// </summary>
        public enum MFRC522Register : int
        {
            Reserved00 = 0x00,
            CommandReg = 0x01,
            CommIEnReg = 0x02,
            DivlEnReg = 0x03,
            CommIrqReg = 0x04,
            DivIrqReg = 0x05,
            ErrorReg = 0x06,
            Status1Reg = 0x07,
            Status2Reg = 0x08,
            FIFODataReg = 0x09,
            FIFOLevelReg = 0x0A,
            WaterLevelReg = 0x0B,
            ControlReg = 0x0C,
            BitFramingReg = 0x0D,
            CollReg = 0x0E,
            Reserved01 = 0x0F,

            Reserved10 = 0x10,
            ModeReg = 0x11,
            TxModeReg = 0x12,
            RxModeReg = 0x13,
            TxControlReg = 0x14,
            TxAutoReg = 0x15,
            TxSelReg = 0x16,
            RxSelReg = 0x17,
            RxThresholdReg = 0x18,
            DemodReg = 0x19,
            Reserved11 = 0x1A,
            Reserved12 = 0x1B,
            MifareReg = 0x1C,
            Reserved13 = 0x1D,
            Reserved14 = 0x1E,
            SerialSpeedReg = 0x1F,

            Reserved20 = 0x20,
            CRCResultRegM = 0x21,
            CRCResultRegL = 0x22,
            Reserved21 = 0x23,
            ModWidthReg = 0x24,
            Reserved22 = 0x25,
            RFCfgReg = 0x26,
            GsNReg = 0x27,
            CWGsPReg = 0x28,
            ModGsPReg = 0x29,
            TModeReg = 0x2A,
            TPrescalerReg = 0x2B,
            TReloadRegH = 0x2C,
            TReloadRegL = 0x2D,
            TCounterValueRegH = 0x2E,
            TCounterValueRegL = 0x2F,

            Reserved30 = 0x30,
            TestSel1Reg = 0x31,
            TestSel2Reg = 0x32,
            TestPinEnReg = 0x33,
            TestPinValueReg = 0x34,
            TestBusReg = 0x35,
            AutoTestReg = 0x36,
            VersionReg = 0x37,
            AnalogTestReg = 0x38,
            TestDAC1Reg = 0x39,
            TestDAC2Reg = 0x3A,
            TestADCReg = 0x3B,
            Reserved31 = 0x3C,
            Reserved32 = 0x3D,
            Reserved33 = 0x3E,
            Reserved34 = 0x3F,
        }

        /// <summary>
        /// MI_OK is zero; the other two values tell a missing tag apart from a general error.
        /// </summary>
        public enum TransceiveReturnValue : int
        {
            MI_OK = 0,
            MI_NOTAGERR = 1,
            MI_ERR = 2
        }

        #endregion

        #region STATIC METHODS

        /// <summary>
        /// Each DLE, STX or ETX byte becomes two bytes: DLE followed by 0x00, 0x01 or 0x02
        /// respectively. All other bytes pass through unchanged, so the output length is the input
        /// length plus the number of special bytes. An empty array gives an empty array.
        /// </summary>
        public static byte[] ReplaceSpecialChars(byte[] data)
        {
            List<byte> validEscapedData = data.ToList();

            // The loop walks from the end, so inserting a DLE at i shifts only bytes already
            // handled while indices below i still point at unvisited input. For example, {0x10,
            // 0xF1, 0x20} becomes {0x10, 0xF0, 0x01, 0x20}.
            for (int i = data.Length - 1; i >= 0; i--)
            {
                switch (validEscapedData[i])
                {
                    case DLE:
                        validEscapedData[i] = 0x00;
                        // need to add another character (DLE) before byte read
                        validEscapedData.Insert(i, DLE);
                        break;
                    case STX:
                        validEscapedData[i] = 0x01;
                        // need to add another character (DLE) before byte read
                        validEscapedData.Insert(i, DLE);
                        break;
                    case ETX:
                        validEscapedData[i] = 0x02;
                        // need to add another character (DLE) before byte read
                        validEscapedData.Insert(i, DLE);
                        break;
                }
            }

            return validEscapedData.ToArray();
        }

        /// <summary>
        /// The packet body is Cmd, one key-flag byte, then Data, with no escaping applied here. For
        /// example, Command.MifarePolling() without flags gives {0x54, 0x00, 0x01, 0x0C, 0x26}.
        /// </summary>
        internal static BasePacket SendBytes(Command command, uint packetNo, byte sessionId)
        {
            List<byte> buffer = new List<byte>();
            buffer.Add(command.Cmd);

            // ReplaceKeyA matters only when APSKeyFlag is set.
            if (command.APSKeyFlag)
            {
                if (command.ReplaceKeyA)
                {
                    buffer.Add((byte)0x03);
                }
                else
                {
                    buffer.Add((byte)0x01);
                }
            }
            else
            {
                buffer.Add((byte)0x00);
            }

            buffer.AddRange(command.Data);

            return new ApsPointToPointPacket(BasePacket.PacketDirections.HostToClient, packetNo, sessionId, buffer);
        }

        /// <summary>
        /// For commands built with the TFCFG constructor, the block is passed as it is, with no
        /// command byte, flag byte, packet number or session id.
        /// </summary>
        internal static BasePacket SendBytes(Command command)
        {
            return new ApsPointToPointPacket(BasePacket.PacketDirections.HostToClient, command.TFCFGData.ToList());
        }

        #endregion
    }
}
