/*
 * Holds one door module: its identity, line, areas and bus address, the facts its device info
 * reported, and a long set of integer CfgNN columns. Every setter stores a value only when it
 * differs and then marks the module changed. The named device settings are views over the Cfg
 * columns: some take a whole column, while others pack bits or bytes into one int through GetBit,
 * SetBit, GetByte and SetByte. All of them write through the CfgNN setters, so change tracking
 * follows automatically. FirmwareVersionInt, MaxIdsCount, HardwareTypeE and HardwareSubType are
 * derived on each read and never stored.
 */
using System;
using JalvoNix.ELDARA;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// A door module on a line (Modul): its bus address, areas, what its device info reported and
    /// its stored settings (Cfg columns). Flags bit 0x01 marks a deleted module, bit 0x02 a
    /// bypassed one, bit 0x04 a module whose settings were read from the device, bit 0x08 one
    /// whose event archive is not downloaded.
    /// </summary>
    public class Module
    {
        /// <summary>
        /// Licence bits of License
        /// </summary>
        [Flags]
        public enum Licences
        {
            /// <summary>
            /// Each member is a single bit, so several licences combine in the one License int and
            /// are tested with (License &amp; (int)member) != 0.
            /// </summary>
            MLE_ENABLED = 0x01,
            MLA_ENABLED = 0x02,
            MLC_ENABLED = 0x04,
            NDW_ENABLED = 0x08,
            VIS_ENABLED = 0x10,
            STUD_ENABLED = 0x20,
            OPN_ENABLED = 0x40,
            GS_ENABLED = 0x80
        }

        /// <summary>
        /// Highest firmware version the program supports (major * 256 + minor)
        /// </summary>
        public static int MaxSupportedFirmwareVersion = 0x0A63;

        /// <summary>
        /// Starts true, so a newly built module counts as changed until a caller clears Changed.
        /// </summary>
        private bool _changed = true;

        public Module()
        {
        }

        private int _id = 0;
        private int _idLine = 0;
        private int _idAreaFrom = 0;
        private int _idAreaTo = 0;
        private int _hwAddress = 0;
        private string _name = string.Empty;
        private string _note = string.Empty;
        private string _hardwareType = string.Empty;
        private string _firmwareVersion = string.Empty;
        private string _serialNumber = string.Empty;
        private int _license = 0;
        private int _flags = 0;
        private int _button = 0;
        private DateTime _hwInfoRead = DateTime.MinValue;
        /// <summary>
        /// With this default, MaxIdsCount reports 4096 until another configuration is set.
        /// </summary>
        private DeviceInfo.MemoryConfigurations _memoryConfiguration = DeviceInfo.MemoryConfigurations.IDOnly32K;

        public int Id { get { return _id; } set { if (_id != value) { _id = value; _changed = true; } } }
        public int IdLine { get { return _idLine; } set { if (_idLine != value) { _idLine = value; _changed = true; } } }

        /// <summary>
        /// The area a person leaves through this module (0: none)
        /// </summary>
        public int IdAreaFrom { get { return _idAreaFrom; } set { if (_idAreaFrom != value) { _idAreaFrom = value; _changed = true; } } }

        /// <summary>
        /// The area a person enters through this module (0: none)
        /// </summary>
        public int IdAreaTo { get { return _idAreaTo; } set { if (_idAreaTo != value) { _idAreaTo = value; _changed = true; } } }
        public int HWAddress { get { return _hwAddress; } set { if (_hwAddress != value) { _hwAddress = value; _changed = true; } } }
        public string Name { get { return _name; } set { if (_name != value) { _name = value; _changed = true; } } }
        public string Note { get { return _note; } set { if (_note != value) { _note = value; _changed = true; } } }
        public string HardwareType { get { return _hardwareType; } set { if (_hardwareType != value) { _hardwareType = value; _changed = true; } } }

        /// <summary>
        /// "major.minor", e.g. "5.03"
        /// </summary>
        public string FirmwareVersion { get { return _firmwareVersion; } set { if (_firmwareVersion != value) { _firmwareVersion = value; _changed = true; } } }
        public string SerialNumber { get { return _serialNumber; } set { if (_serialNumber != value) { _serialNumber = value; _changed = true; } } }

        /// <summary>
        /// Licence bits (Licences)
        /// </summary>
        public int License { get { return _license; } set { if (_license != value) { _license = value; _changed = true; } } }
        public int Flags { get { return _flags; } set { if (_flags != value) { _flags = value; _changed = true; } } }

        /// <summary>
        /// Position of the module's door button on the toolbar (0: no button)
        /// </summary>
        public int Button { get { return _button; } set { if (_button != value) { _button = value; _changed = true; } } }

        /// <summary>
        /// When the device info was last read
        /// </summary>
        public DateTime HwInfoRead { get { return _hwInfoRead; } set { if (_hwInfoRead != value) { _hwInfoRead = value; _changed = true; } } }
        public DeviceInfo.MemoryConfigurations MemoryConfiguration { get { return _memoryConfiguration; } set { if (_memoryConfiguration != value) { _memoryConfiguration = value; _changed = true; } } }

        /// <summary>
        /// Bypass, DeviceSettingRead and DisableEventsArchiveDownload write through Flags, so
        /// Changed is set only when the bit actually flips and the other bits are kept. For
        /// example, Flags 0x05 with Bypass set to true becomes 0x07, and clearing it returns 0x05.
        /// The deleted bit 0x01 has no property here and is reached only through Flags.
        /// </summary>
        public bool Bypass
        {
            get { return (_flags & 0x02) != 0; }
            set { Flags = value ? _flags | 0x02 : _flags & ~0x02; }
        }

        public bool DeviceSettingRead
        {
            get { return (_flags & 0x04) != 0; }
            set { Flags = value ? _flags | 0x04 : _flags & ~0x04; }
        }

        public bool DisableEventsArchiveDownload
        {
            get { return (_flags & 0x08) != 0; }
            set { Flags = value ? _flags | 0x08 : _flags & ~0x08; }
        }

        /// <summary>
        /// FirmwareVersion as major * 256 + minor; 0 when not known
        /// </summary>
        public int FirmwareVersionInt
        {
            get
            {
                // The string must split into exactly two integer parts. "5.03" gives major 5 and
                // minor 3, so 5 * 256 + 3 = 1283, and "5.3" gives the same value.
                string[] parts = _firmwareVersion.Split('.');
                int major, minor;
                if (parts.Length == 2 && int.TryParse(parts[0], out major) && int.TryParse(parts[1], out minor))
                    return major * 256 + minor;
                // Reached for an empty string, a single number such as "5", three parts such as
                // "5.0.1", or any non-numeric part.
                return 0;
            }
        }

        /// <summary>
        /// The device's hardware type, kept in Cfg13
        /// </summary>
        public DeviceInfo.HardwareTypes HardwareTypeE
        {
            // The enum cast does not check the value, so any integer stored in Cfg13 comes back
            // even if it names no member of HardwareTypes.
            get { return (DeviceInfo.HardwareTypes)Cfg13; }
        }

        /// <summary>
        /// The device's hardware subtype, kept in Cfg39
        /// </summary>
        public int HardwareSubType
        {
            get { return Cfg39; }
        }

        /// <summary>
        /// How many card IDs the module's memory holds: 8 bytes an ID alone, 16 bytes an ID with
        /// its flags.
        /// </summary>
        public int MaxIdsCount
        {
            get
            {
                // IDAndFlags32K gives 32768 / 16 = 2048 IDs and IDAndFlags64K gives 65536 / 16 =
                // 4096. IDOnly32K and any other configuration fall to the default of 32768 / 8 =
                // 4096.
                switch (_memoryConfiguration)
                {
                    case DeviceInfo.MemoryConfigurations.IDAndFlags32K: return 32768 / 16;
                    case DeviceInfo.MemoryConfigurations.IDAndFlags64K: return 65536 / 16;
                    default: return 32768 / 8;
                }
            }
        }

        #region Stored settings

        /// <summary>
        /// Antipassback setting (column Cfg30)
        /// </summary>
        public int APBSetting { get { return _cfg30; } set { if (_cfg30 != value) { _cfg30 = value; _changed = true; } } }

        /// <summary>
        /// Antipassback alarm time (column Cfg32)
        /// </summary>
        public int APBAlarmTime { get { return _cfg32; } set { if (_cfg32 != value) { _cfg32 = value; _changed = true; } } }

        /// <summary>
        /// Antipassback timer start value (column Cfg34)
        /// </summary>
        public int APBTimeInitialTimerValue { get { return _cfg34; } set { if (_cfg34 != value) { _cfg34 = value; _changed = true; } } }

        /// <summary>
        /// Card alarm time (column Cfg35)
        /// </summary>
        public int CardAlarmTime { get { return _cfg35; } set { if (_cfg35 != value) { _cfg35 = value; _changed = true; } } }

        /// <summary>
        /// These four fields back the named properties above and have no CfgNN property of their
        /// own, so columns 30, 32, 34 and 35 are reached only through APBSetting, APBAlarmTime,
        /// APBTimeInitialTimerValue and CardAlarmTime.
        /// </summary>
        private int _cfg30, _cfg32, _cfg34, _cfg35;
        private int _cfg00 = 0;
        /// <summary>
        /// Each CfgNN property keeps one column as a plain int with the same compare-then-mark
        /// setter; numbers absent from this list have no property in this class.
        /// </summary>
        public int Cfg00 { get { return _cfg00; } set { if (_cfg00 != value) { _cfg00 = value; _changed = true; } } }
        private int _cfg01 = 0;
        public int Cfg01 { get { return _cfg01; } set { if (_cfg01 != value) { _cfg01 = value; _changed = true; } } }
        private int _cfg02 = 0;
        public int Cfg02 { get { return _cfg02; } set { if (_cfg02 != value) { _cfg02 = value; _changed = true; } } }
        private int _cfg03 = 0;
        public int Cfg03 { get { return _cfg03; } set { if (_cfg03 != value) { _cfg03 = value; _changed = true; } } }
        private int _cfg04 = 0;
        public int Cfg04 { get { return _cfg04; } set { if (_cfg04 != value) { _cfg04 = value; _changed = true; } } }
        private int _cfg05 = 0;
        public int Cfg05 { get { return _cfg05; } set { if (_cfg05 != value) { _cfg05 = value; _changed = true; } } }
        private int _cfg10 = 0;
        public int Cfg10 { get { return _cfg10; } set { if (_cfg10 != value) { _cfg10 = value; _changed = true; } } }
        private int _cfg12 = 0;
        public int Cfg12 { get { return _cfg12; } set { if (_cfg12 != value) { _cfg12 = value; _changed = true; } } }
        private int _cfg13 = 0;
        /// <summary>
        /// Besides its own use, Cfg13 is read by HardwareTypeE.
        /// </summary>
        public int Cfg13 { get { return _cfg13; } set { if (_cfg13 != value) { _cfg13 = value; _changed = true; } } }
        private int _cfg14 = 0;
        public int Cfg14 { get { return _cfg14; } set { if (_cfg14 != value) { _cfg14 = value; _changed = true; } } }
        private int _cfg21 = 0;
        public int Cfg21 { get { return _cfg21; } set { if (_cfg21 != value) { _cfg21 = value; _changed = true; } } }
        private int _cfg22 = 0;
        public int Cfg22 { get { return _cfg22; } set { if (_cfg22 != value) { _cfg22 = value; _changed = true; } } }
        private int _cfg23 = 0;
        public int Cfg23 { get { return _cfg23; } set { if (_cfg23 != value) { _cfg23 = value; _changed = true; } } }
        private int _cfg24 = 0;
        public int Cfg24 { get { return _cfg24; } set { if (_cfg24 != value) { _cfg24 = value; _changed = true; } } }
        private int _cfg25 = 0;
        public int Cfg25 { get { return _cfg25; } set { if (_cfg25 != value) { _cfg25 = value; _changed = true; } } }
        private int _cfg26 = 0;
        public int Cfg26 { get { return _cfg26; } set { if (_cfg26 != value) { _cfg26 = value; _changed = true; } } }
        private int _cfg27 = 0;
        public int Cfg27 { get { return _cfg27; } set { if (_cfg27 != value) { _cfg27 = value; _changed = true; } } }
        private int _cfg28 = 0;
        public int Cfg28 { get { return _cfg28; } set { if (_cfg28 != value) { _cfg28 = value; _changed = true; } } }
        private int _cfg29 = 0;
        public int Cfg29 { get { return _cfg29; } set { if (_cfg29 != value) { _cfg29 = value; _changed = true; } } }
        private int _cfg31 = 0;
        /// <summary>
        /// Cfg31 is shared: bits 0 and 1 of its low byte are flags, and bytes 1 and 2 hold enum
        /// values, so code that writes this column directly must keep the parts it does not mean to
        /// change.
        /// </summary>
        public int Cfg31 { get { return _cfg31; } set { if (_cfg31 != value) { _cfg31 = value; _changed = true; } } }
        private int _cfg36 = 0;
        public int Cfg36 { get { return _cfg36; } set { if (_cfg36 != value) { _cfg36 = value; _changed = true; } } }
        private int _cfg37 = 0;
        public int Cfg37 { get { return _cfg37; } set { if (_cfg37 != value) { _cfg37 = value; _changed = true; } } }
        private int _cfg38 = 0;
        public int Cfg38 { get { return _cfg38; } set { if (_cfg38 != value) { _cfg38 = value; _changed = true; } } }
        private int _cfg39 = 0;
        /// <summary>
        /// Besides its own use, Cfg39 is returned by HardwareSubType.
        /// </summary>
        public int Cfg39 { get { return _cfg39; } set { if (_cfg39 != value) { _cfg39 = value; _changed = true; } } }
        private int _cfg40 = 0;
        public int Cfg40 { get { return _cfg40; } set { if (_cfg40 != value) { _cfg40 = value; _changed = true; } } }
        private int _cfg41 = 0;
        public int Cfg41 { get { return _cfg41; } set { if (_cfg41 != value) { _cfg41 = value; _changed = true; } } }
        private int _cfg42 = 0;
        public int Cfg42 { get { return _cfg42; } set { if (_cfg42 != value) { _cfg42 = value; _changed = true; } } }
        private int _cfg43 = 0;
        /// <summary>
        /// Cfg43 holds four separate fields, one in each of its bytes, so the top byte can set the
        /// int's sign bit and the column can be negative.
        /// </summary>
        public int Cfg43 { get { return _cfg43; } set { if (_cfg43 != value) { _cfg43 = value; _changed = true; } } }
        private int _cfg74 = 0;
        public int Cfg74 { get { return _cfg74; } set { if (_cfg74 != value) { _cfg74 = value; _changed = true; } } }
        private int _cfg75 = 0;
        public int Cfg75 { get { return _cfg75; } set { if (_cfg75 != value) { _cfg75 = value; _changed = true; } } }
        private int _cfg76 = 0;
        public int Cfg76 { get { return _cfg76; } set { if (_cfg76 != value) { _cfg76 = value; _changed = true; } } }
        private int _cfg77 = 0;
        public int Cfg77 { get { return _cfg77; } set { if (_cfg77 != value) { _cfg77 = value; _changed = true; } } }
        private int _cfg78 = 0;
        public int Cfg78 { get { return _cfg78; } set { if (_cfg78 != value) { _cfg78 = value; _changed = true; } } }
        private int _cfg79 = 0;
        public int Cfg79 { get { return _cfg79; } set { if (_cfg79 != value) { _cfg79 = value; _changed = true; } } }
        private int _cfg100 = 0;
        public int Cfg100 { get { return _cfg100; } set { if (_cfg100 != value) { _cfg100 = value; _changed = true; } } }
        private int _cfg101 = 0;
        public int Cfg101 { get { return _cfg101; } set { if (_cfg101 != value) { _cfg101 = value; _changed = true; } } }
        private int _cfg102 = 0;
        public int Cfg102 { get { return _cfg102; } set { if (_cfg102 != value) { _cfg102 = value; _changed = true; } } }
        private int _cfg103 = 0;
        public int Cfg103 { get { return _cfg103; } set { if (_cfg103 != value) { _cfg103 = value; _changed = true; } } }
        private int _cfg104 = 0;
        public int Cfg104 { get { return _cfg104; } set { if (_cfg104 != value) { _cfg104 = value; _changed = true; } } }
        private int _cfg105 = 0;
        public int Cfg105 { get { return _cfg105; } set { if (_cfg105 != value) { _cfg105 = value; _changed = true; } } }

        #endregion

        #region Device settings

        // The settings read from and written to the device, kept in the Cfg columns: StrikeTime
        // Cfg00, StrikeControl Cfg02, StrikeMode Cfg03, DoorAjarDelay Cfg04, BeepControl Cfg05,
        // KeypadFunctionSetting Cfg10, FirstInputFunction Cfg12, SecondInputFunction Cfg14,
        // WiegandOutputSetting Cfg22, EMFormatSetting Cfg23, Tamper/ForcedDoor/DoorAjar alarm
        // times Cfg25-27, the PIN and door release schedule indexes Cfg28-29, Cfg31 bits 0-1 and
        // bytes 1-2 (advanced function, yellow LED, input 2 and 3 disable status), Cfg40 the
        // WDI flags, Cfg41-42 the WDI data bits (first bit low byte, last bit next byte), Cfg43
        // bits 0-6 the EM and reader flags, byte 1 the third input function, byte 2 the reading
        // synchronization mode, byte 3 the online authorization timeout, Cfg100-101 the output
        // overload filters, Cfg103 the addresses count.

        public int StrikeTime { get { return Cfg00; } set { Cfg00 = value; } }
        /// <summary>
        /// These properties write through the CfgNN setters, so Changed is set only when the
        /// column's value really changes.
        /// </summary>
        public int StrikeControl { get { return Cfg02; } set { Cfg02 = value; } }
        public int StrikeMode { get { return Cfg03; } set { Cfg03 = value; } }
        public int DoorAjarDelay { get { return Cfg04; } set { Cfg04 = value; } }
        public int BeepControl { get { return Cfg05; } set { Cfg05 = value; } }
        /// <summary>
        /// The enum casts here do not validate, so whatever integer the column holds is returned as
        /// the enum type and written back unchanged.
        /// </summary>
        public DeviceSetting.KeypadFunctionSettings KeypadFunctionSetting { get { return (DeviceSetting.KeypadFunctionSettings)Cfg10; } set { Cfg10 = (int)value; } }
        public DeviceSetting.FirstInputFunctionSettings FirstInputFunction { get { return (DeviceSetting.FirstInputFunctionSettings)Cfg12; } set { Cfg12 = (int)value; } }
        public DeviceSetting.SecondInputFunctionSettings SecondInputFunction { get { return (DeviceSetting.SecondInputFunctionSettings)Cfg14; } set { Cfg14 = (int)value; } }
        public DeviceSetting.WiegandOutputSettings WiegandOutputSetting { get { return (DeviceSetting.WiegandOutputSettings)Cfg22; } set { Cfg22 = (int)value; } }
        public DeviceSetting.EMFormatSettings EMFormatSetting { get { return (DeviceSetting.EMFormatSettings)Cfg23; } set { Cfg23 = (int)value; } }
        public int TamperAlarmTime { get { return Cfg25; } set { Cfg25 = value; } }
        public int ForcedDoorAlarmTime { get { return Cfg26; } set { Cfg26 = value; } }
        public int DoorAjarAlarmTime { get { return Cfg27; } set { Cfg27 = value; } }
        /// <summary>
        /// The cast keeps only the low 8 bits, so a column value of 300 reads as 44, while the
        /// setter widens the byte and always stores 0 to 255.
        /// </summary>
        public byte SuppressPINDemand_ScheduleIndex { get { return (byte)Cfg28; } set { Cfg28 = value; } }
        public byte PermanentDoorLockRelease_ScheduleIndex { get { return (byte)Cfg29; } set { Cfg29 = value; } }
        /// <summary>
        /// SetBit changes only the named bit, so with Cfg31 at 0x0300 (Input2DisableStatus 3),
        /// setting AdvancedFunction gives 0x0301 and byte 1 is untouched.
        /// </summary>
        public bool AdvancedFunction { get { return GetBit(Cfg31, 0); } set { Cfg31 = SetBit(Cfg31, 0, value); } }
        public bool YellowLEDIndicatesDoorLockStatus { get { return GetBit(Cfg31, 1); } set { Cfg31 = SetBit(Cfg31, 1, value); } }
        /// <summary>
        /// Byte 1 is bits 8 to 15. SetByte(0x0301, 1, 5) gives 0x0501, which keeps the flag bits in
        /// byte 0.
        /// </summary>
        public DeviceSetting.IOStatuses Input2DisableStatus { get { return (DeviceSetting.IOStatuses)GetByte(Cfg31, 1); } set { Cfg31 = SetByte(Cfg31, 1, (byte)value); } }
        public DeviceSetting.IOStatuses Input3DisableStatus { get { return (DeviceSetting.IOStatuses)GetByte(Cfg31, 2); } set { Cfg31 = SetByte(Cfg31, 2, (byte)value); } }
        public bool WDI_Enabled { get { return GetBit(Cfg40, 0); } set { Cfg40 = SetBit(Cfg40, 0, value); } }
        public bool WDI_Reverse { get { return GetBit(Cfg40, 1); } set { Cfg40 = SetBit(Cfg40, 1, value); } }
        public bool WDI_Aux_Enabled { get { return GetBit(Cfg40, 2); } set { Cfg40 = SetBit(Cfg40, 2, value); } }
        public bool WDI_Aux_Reverse { get { return GetBit(Cfg40, 3); } set { Cfg40 = SetBit(Cfg40, 3, value); } }
        /// <summary>
        /// Each pair shares one column, so writing one value keeps the other. With Cfg41 at 0x2010,
        /// setting WDI_LastDataBit to 0x30 gives 0x3010.
        /// </summary>
        public byte WDI_FirstDataBit { get { return GetByte(Cfg41, 0); } set { Cfg41 = SetByte(Cfg41, 0, value); } }
        public byte WDI_LastDataBit { get { return GetByte(Cfg41, 1); } set { Cfg41 = SetByte(Cfg41, 1, value); } }
        public byte WDI_Aux_FirstDataBit { get { return GetByte(Cfg42, 0); } set { Cfg42 = SetByte(Cfg42, 0, value); } }
        public byte WDI_Aux_LastDataBit { get { return GetByte(Cfg42, 1); } set { Cfg42 = SetByte(Cfg42, 1, value); } }
        /// <summary>
        /// Bits 0 to 6 of Cfg43's low byte hold these flags and bit 7 has no property. Writing the
        /// byte-sized fields below leaves the flags as they are.
        /// </summary>
        public bool EMBytesMirroring { get { return GetBit(Cfg43, 0); } set { Cfg43 = SetBit(Cfg43, 0, value); } }
        public bool EMSingleByteNibblesMirroring { get { return GetBit(Cfg43, 1); } set { Cfg43 = SetBit(Cfg43, 1, value); } }
        public bool EMSingleNibbleBitsMirroring { get { return GetBit(Cfg43, 2); } set { Cfg43 = SetBit(Cfg43, 2, value); } }
        public bool EMDisableCrosspointCodeInterpretation { get { return GetBit(Cfg43, 3); } set { Cfg43 = SetBit(Cfg43, 3, value); } }
        public bool AperioAutoDetectSectorData { get { return GetBit(Cfg43, 4); } set { Cfg43 = SetBit(Cfg43, 4, value); } }
        public bool StandaloneAuthorizationEnbledAfterOnlineTimeout { get { return GetBit(Cfg43, 5); } set { Cfg43 = SetBit(Cfg43, 5, value); } }
        public bool ReleaseLockWithREXButtonWhileTamperEnabled { get { return GetBit(Cfg43, 6); } set { Cfg43 = SetBit(Cfg43, 6, value); } }
        public DeviceSetting.ThirdInputFunctionSettings ThirdInputFunction { get { return (DeviceSetting.ThirdInputFunctionSettings)GetByte(Cfg43, 1); } set { Cfg43 = SetByte(Cfg43, 1, (byte)value); } }
        public DeviceSetting.ReadingSynchronizationModes ReadingSynchronizationMode { get { return (DeviceSetting.ReadingSynchronizationModes)GetByte(Cfg43, 2); } set { Cfg43 = SetByte(Cfg43, 2, (byte)value); } }
        /// <summary>
        /// Byte 3 holds the top bits of the int. A timeout of 0x90 makes Cfg43 negative, but
        /// GetByte still returns 0x90, because after the arithmetic shift the cast keeps only the
        /// low 8 bits.
        /// </summary>
        public byte OnlineAuthorizationTimeout { get { return GetByte(Cfg43, 3); } set { Cfg43 = SetByte(Cfg43, 3, value); } }
        public DeviceSetting.OutputOverloadBlankingFilter Output1OverloadBlankingFilter { get { return (DeviceSetting.OutputOverloadBlankingFilter)Cfg100; } set { Cfg100 = (int)value; } }
        public DeviceSetting.OutputOverloadBlankingFilter Output2OverloadBlankingFilter { get { return (DeviceSetting.OutputOverloadBlankingFilter)Cfg101; } set { Cfg101 = (int)value; } }
        /// <summary>
        /// As with the schedule indexes, reading truncates to the low byte and writing stores 0 to
        /// 255.
        /// </summary>
        public byte AddressesCount { get { return (byte)Cfg103; } set { Cfg103 = value; } }

        /// <summary>
        /// The bit index is 0 to 31; the result is true when that bit is set, whatever the other
        /// bits hold.
        /// </summary>
        private static bool GetBit(int value, int bit)
        {
            return (value & (1 << bit)) != 0;
        }

        /// <summary>
        /// Returns a new value rather than changing anything: SetBit(0x05, 1, true) gives 0x07 and
        /// SetBit(0x07, 0, false) gives 0x06.
        /// </summary>
        private static int SetBit(int value, int bit, bool on)
        {
            return on ? value | (1 << bit) : value & ~(1 << bit);
        }

        /// <summary>
        /// Shifts the wanted byte down and keeps the low 8 bits, so GetByte(0x00123456, 1) gives
        /// 0x34.
        /// </summary>
        private static byte GetByte(int value, int index)
        {
            return (byte)(value >> (8 * index));
        }

        /// <summary>
        /// The mask clears the target byte and then b is ORed in, so SetByte(0x00123456, 1, 0xAB)
        /// gives 0x0012AB56. The index must be 0 to 3, because int shift counts are taken modulo 32
        /// and index 4 would act as index 0.
        /// </summary>
        private static int SetByte(int value, int index, byte b)
        {
            return (value & ~(0xFF << (8 * index))) | (b << (8 * index));
        }

        #endregion

        /// <summary>
        /// The setter stores the value without comparing it. Nothing in this class sets Changed
        /// back to false except this setter.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
            set { _changed = value; }
        }

        /// <summary>
        /// Name, hardware and bus address, e.g. "Door 1 (MREM53, 5)"
        /// </summary>
        public string GetHWDescription()
        {
            // An empty hardware type still keeps the punctuation, for example "Door 1 (, 5)".
            return string.Format("{0} ({1}, {2})", _name, _hardwareType, _hwAddress);
        }

        public override string ToString()
        {
            // Returns only the name, so an unnamed module shows as an empty string.
            return _name;
        }
    }
}
