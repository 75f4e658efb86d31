/*
 * Holds one reader command: a command byte with its payload, a Type tag and two key flags, or,
 * through the other constructor, a raw TFCFG byte block. Each instance also tracks its sending. It
 * starts Ready, CommandSent stamps the local time and marks it Sent, and CommandReset returns it
 * to Ready. Communication.SendBytes reads Cmd, APSKeyFlag, ReplaceKeyA and Data to build a packet,
 * or only TFCFGData in its other overload.
 */
using System;

namespace REM181USBConnector
{
    class Command
    {
        /// <summary>
        /// Ready is the enum default, so every constructor, including the TFCFG one, yields a Ready
        /// command.
        /// </summary>
        public enum Status
        {
            Ready,
            Sent
        }

        public enum Type
        {
            General,
            InitMifareReader,
            Beep,
            LEDChange,
            LEDFlash,
            Halt,
            HaltPrep1,
            HaltPrep2,
            MifarePolling,
            MifarePollingPrep1,
            MifarePollingPrep2,
            RequestMifareSN,
            RequestMifareSNPrep1,
            RequestMifareSNPrep2,
            RequestMifareLongSN,
            RequestMifareLongSNPrep1,
            RequestMifareLongSNPrep2,
            SelectTag,
            SelectTagPrep1,
            SelectTagPrep2,
            SelectTag2,
            RequestMifareAuthorize,
            RequestMifareAuthorizePrep1,
            RequestMifareRead,
            RequestMifareReadPrep1,
            RequestMifareWrite,
            RequestMifareWritePrep1,
            RequestMifareWriteData,
            EMPolling,
            ReadFactoryData,
            ReadFirmwareInformation,
            ReadLicenseData,
            ReadTFCFGindex,
            ResetPN512,
            JumpToBootloader,
            Reset
        }

        /// <summary>
        /// Only the byte-array constructor sets TFCFGCommand; every other constructor leaves the
        /// default StandardCommand.
        /// </summary>
        public enum GeneralType
        {
            StandardCommand,
            TFCFGCommand
        };

        private byte _cmd;
        private byte[] _data;
        private Status _status;
        /// <summary>
        /// Keeps its default until CommandSent first runs, and CommandReset does not clear it.
        /// </summary>
        private DateTime _sentOn;
        private Type _type;
        private bool _apsKeyFlag;
        private bool _replaceKeyA;
        private byte[] _tfcfgData;
        private GeneralType _generalType;

        public Command(byte cmd, byte[] data)
        {
            _cmd = cmd;
            _data = data;
            _status = Status.Ready;
        }

        public byte[] TFCFGData
        {
            get { return _tfcfgData; }
        }

        /// <summary>
        /// On this path Cmd stays 0, Data stays null and ComType stays General, so such a command
        /// goes through the SendBytes overload that reads only TFCFGData.
        /// </summary>
        public Command(byte[] tfcfgData)
        {
            _tfcfgData = tfcfgData;
            _generalType = GeneralType.TFCFGCommand;
        }

        public GeneralType GType
        {
            get { return _generalType; }
        }
        
        public Command(byte cmd, byte[] data, Type type)
            : this(cmd, data)
        {
            _type = type;
        }
        
        public bool APSKeyFlag
        {
            get { return _apsKeyFlag; }
        }

        public bool ReplaceKeyA
        {
            get { return _replaceKeyA; }
        }

        public Command(byte cmd, byte[] data, Type type, bool APSKeyFlag)
            : this(cmd, data, type)
        {
            _apsKeyFlag = APSKeyFlag;
        }

        /// <summary>
        /// Communication.SendBytes turns the flags into the byte after Cmd: 0x00 when APSKeyFlag is
        /// false (ReplaceKeyA is then ignored), 0x01 with APSKeyFlag alone, and 0x03 with both.
        /// </summary>
        public Command(byte cmd, byte[] data, Type type, bool APSKeyFlag, bool ReplaceKeyA)
            : this(cmd, data, type, APSKeyFlag)
        {
            _replaceKeyA = ReplaceKeyA;
        }

        /// <summary>
        /// Call this method just before sending the command
        /// </summary>
        public void CommandSent()
        {
            _sentOn = DateTime.Now;
            _status = Status.Sent;
        }

        /// <summary>
        /// Call this when the acknowledgement is received and we are ready to send the next command
        /// </summary>
        public void CommandReset()
        {
            _status = Status.Ready;
        }

        public Type ComType
        {
            get { return _type; }
        }

        public DateTime SentOn
        {
            get { return _sentOn; }
        }

        public Status CommandStatus
        {
            get { return _status; }
            // The public setter changes the state without touching SentOn.
            set { _status = value; }
        }

        public byte[] Data
        {
            get { return _data; }            
        }

        public byte Cmd
        {
            get { return _cmd; }            
        }

        public static Command MifarePolling()
        {
            // 84 is 0x54, the value of Communication.CommandTypes.TransceiveToCard. In the
            // payload, 0x0C matches MF522Commands.PCD_TRANSCEIVE and 0x26 matches
            // MifareCommands.PICC_REQIDL.
            return new Command(84, new byte[] { 0x01, 0x0C, 0x26 }, Type.MifarePolling);
        }

        public static Command EMPolling()
        {
            // 69 is 0x45, the value of Communication.CommandTypes.EMCardGetStatus; the payload is
            // empty, so the packet body ends after the flag byte.
            return new Command(69, new byte[] { }, Type.EMPolling);
        }
    }
}
