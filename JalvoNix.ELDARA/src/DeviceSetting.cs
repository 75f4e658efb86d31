/*
 * Keeps a device's configuration bytes in a dictionary keyed by byte index and exposes them as
 * typed properties, each of which reads or writes either one whole byte or one bit inside a byte.
 * Bytes come in through the constructor or the setters, and GetConfigurationBytes hands back every
 * byte present, sorted by index, as index/value pairs. A getter whose byte was never loaded or set
 * throws unless IgnoreNotReadStatus is true, in which case it reads 0. Bit setters create a
 * missing byte starting from 0. Enum getters cast the stored byte without checking that it names a
 * defined member.
 */
using System;
using System.Collections.Generic;

namespace JalvoNix.ELDARA
{
	/// <summary>
	/// Device settings: configuration bytes by their index (read with RequestTypes.ReadCfgByte, written
	/// with RequestTypes.SendCfgByte, data [index] and [index, value]) and typed properties over them.
	/// Index map: 0 lock release time, 1 lock pulse width, 2 lock control, 3 lock mode, 4 door ajar time,
	/// 5 option bits, 6..8 tamper/forced door/door ajar signal times, 9 event saving bits, 10 keypad function,
	/// 11 Wiegand output, 12..14 input functions, 15..16 input disable statuses, 17 reading synchronization,
	/// 18..19 schedule indexes, 20 EM format, 21 IDS pulse width, 22 EM and 125 kHz bits, 23 online timeout,
	/// 24 keypad lock time, 25 WDI bits, 26..29 WDI data bits, 30 APB bits, 31 APB flag mode, 32..34 APB and
	/// card alarm times, 35, 38, 39 13.56 MHz ID formats, 36, 74..77 raw, 37 disarm schedule index,
	/// 40..42 entry reader keypad, 43..46 powersave, 47..50 output 2, 79 overload alarm time,
	/// 100..101 overload blanking, 103 addresses count.
	/// </summary>
	public class DeviceSetting
	{
		/// <summary>
		/// Stored as the raw byte at index 11; a byte outside 0..19 still casts to this type, as an
		/// unnamed value.
		/// </summary>
		public enum WiegandOutputSettings : byte
		{
			WG26 = 0,
			WG32 = 1,
			WG42 = 2,
			WG44 = 3,
			WG26SYNC = 4,
			WG32SYNC = 5,
			WG42SYNC = 6,
			WG44SYNC = 7,
			Card = 8,
			Pin = 9,
			CardOrPIN = 10,
			CardAndPin = 11,
			PinANDCardToBeMapped = 12,
			ControllerMode = 13,
			ControllerWithSyncSeparatedModeAPB = 14,
			PulseControl = 15,
			StatusControl = 16,
			DefaultAuxIsWIO = 17,
			EntryReader = 18,
			NoSignalization = 19,
		}
		public enum KeypadFunctionSettings : byte
		{
			Keypad = 0,
			KeypadOrCardReader = 1,
			KeypadOperationCodeMode = 2,
			IDReader = 3,
			PINReader = 4,
			Nothing = 5,
			Keycode = 6,
			PIN = 7,
			IDNumber = 8,
		}
		public enum DoorLockModeSetting : byte
		{
			Bistable = 0,
			Monostable = 1,
			TimeControlMode = 2,
			PulseMode = 3,
			StandardMode = 4,
			ToggleMode = 5,
			HoldingMagnet = 6,
		}
		public enum DoorLockControlSettings : byte
		{
			DoorLock = 0,
			ElectricStrike = 1,
			DoorLockPlus = 2,
			DoorLockMinus = 3,
			RelayPermanentlyActivated = 4,
		}
		public enum FirstInputFunctionSettings : byte
		{
			DoorContact = 0,
			RequestToExitButton = 1,
			DoorMonitoring = 2,
			IDSAlarmConfirmation = 3,
			IFS_BUTTON = 4,
		}
		public enum SecondInputFunctionSettings : byte
		{
			None = 0,
			HandleContact = 1,
			Disabling = 2,
			RequestToExitButton = 3,
			CloseDoorAndReleaseRelay = 4,
			IDSAlarmConfirmation = 5,
			StatusMonitoring = 6,
		}
		public enum ThirdInputFunctionSettings : byte
		{
			Tamper = 0,
			Disabling = 1,
			Synchronizing = 2,
			RequestToExitButton = 3,
			ReadingSynchronization = 4,
			OperateAsMasterModuleForSynchronization = 5,
		}
		public enum EMFormatSettings : byte
		{
			EM24 = 0,
			EM32 = 1,
			EM40 = 2,
			EM44 = 3,
			HID = 4,
			HID_IClass_RemoveMinus = 5,
		}
		public enum IOStatuses : byte
		{
			DisabledSignalIsLow = 0,
			CelkoveBeep_Otevreno = 1,
			ZkratovaniZemTmel_Zavreno = 2,
		}
		public enum ReadingSynchronizationModes : byte
		{
			Master = 0,
			Slave = 1,
			TF = 2,
		}
		public enum APBCommonSetFlagModes : byte
		{
			APBZone = 0,
			IDS = 1,
			ButtonMode = 2,
		}
		public enum RFID_1356bit_UID_Formats : byte
		{
			Mifare_Sektor_02 = 0,
			ISO15693_UID = 1,
			AllCards_HexNumber = 2,
		}
		public enum Output2Functions : byte
		{
			Buzzer = 0,
			NormalOutput = 1,
			None = 2,
		}
		public enum AlsSensitivitySettings : byte
		{
			Off = 0,
			Low = 1,
			Middle = 2,
			High = 3,
		}
		public enum PowersaveTimeouts : byte
		{
			Off = 0,
			Timeout_5_Seconds = 1,
			Timeout_10_Seconds = 2,
			Timeout_30_Seconds = 3,
			Timeout_1_Minute = 4,
			Timeout_5_Minutes = 5,
			Timeout_15_Minutes = 6,
			Timeout_1_Hour = 7,
			Timeout_1_Second = 8,
		}
		/// <summary>
		/// Each member is one bit of byte 43, so members combine by OR, e.g. KeypadBacklight |
		/// Read125KHz stores 10.
		/// </summary>
		[Flags]
		public enum PowersaveSettings : byte
		{
			ForBatteryBackup = 1,
			KeypadBacklight = 2,
			KeypadFunction = 4,
			Read125KHz = 8,
			Read1356MHz = 16,
			LogoBacklight = 32,
			LockKeyBacklight = 64,
			VuMeter = 128,
		}
		/// <summary>
		/// All is the four low bits, 15; bits 4..7 of byte 44 have no name here.
		/// </summary>
		[Flags]
		public enum WakeupTriggers : byte
		{
			ReaderMedia = 1,
			ReaderKey = 2,
			WiegandMedia = 4,
			WiegandKey = 8,
			All = ReaderMedia | ReaderKey | WiegandMedia | WiegandKey,
		}
		/// <summary>
		/// Bits of byte 50; bits 5..7 have no name here.
		/// </summary>
		[Flags]
		public enum Output2FunctionResponseSignals : byte
		{
			Beeping = 1,
			OpticalConfirmation = 2,
			AcousticConfirmation = 4,
			Strobe = 8,
			PurposedForAlarmMode = 16,
		}
		/// <summary>
		/// Blanking times of the output overload detection, in tens of milliseconds.
		/// </summary>
		public enum OutputOverloadBlankingFilter : byte
		{
			/// <summary>
			/// GetNearest uses these values to map a raw blanking time from byte 100 or 101 to a
			/// name.
			/// </summary>
			Off = 0,
			Short = 1,
			Medium = 5,
			Long = 20,
			ExtraLong = 100,
		}

		/// <summary>
		/// Indexes of the configuration bytes the properties use, in order.
		/// </summary>
		internal static readonly byte[] Indexes = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 74, 75, 76, 77, 79, 100, 101, 103 };
		/// <summary>
		/// Indexes of the ID format bytes (EM format, 125 kHz and 13.56 MHz formats).
		/// </summary>
		internal static readonly byte[] IDFormatIndexes = new byte[] { 20, 22, 35, 38, 39 };

		/// <summary>
		/// Holds only the indexes that were loaded or set; Get relies on a missing key to tell that
		/// a byte was not read.
		/// </summary>
		private Dictionary<byte, byte> _bytes = new Dictionary<byte, byte>();

		/// <summary>
		/// Starts empty, so every getter throws until its byte is set, unless IgnoreNotReadStatus
		/// is true.
		/// </summary>
		public DeviceSetting()
		{
		}

		/// <summary>
		/// Creates the settings from configuration bytes.
		/// </summary>
		/// <param name="cfgBytes">Value by configuration byte index</param>
		public DeviceSetting(Dictionary<byte, byte> cfgBytes)
		{
			// Entries are copied into this instance's own dictionary, so later changes to cfgBytes
			// do not affect it; a null cfgBytes throws in the foreach.
			foreach (KeyValuePair<byte, byte> item in cfgBytes)
				_bytes[item.Key] = item.Value;
		}

		/// <summary>
		/// User settable tag field.
		/// </summary>
		public object Tag { get; set; }
		/// <summary>
		/// When true, a byte which is not set reads as 0 instead of throwing.
		/// </summary>
		public bool IgnoreNotReadStatus { get; set; }

		/// <summary>
		/// Set configuration bytes, sorted by index: [i, 0] index, [i, 1] value.
		/// </summary>
		public byte[,] GetConfigurationBytes()
		{
			// Dictionary order is not defined, so the keys are sorted to give ascending indexes;
			// e.g. bytes {5: 3, 0: 10} give rows [0, 10] and [5, 3]. With nothing set the result
			// is a 0 by 2 array.
			List<byte> keys = new List<byte>(_bytes.Keys);
			keys.Sort();
			byte[,] result = new byte[keys.Count, 2];
			for (int i = 0; i < keys.Count; i++)
			{
				result[i, 0] = keys[i];
				result[i, 1] = _bytes[keys[i]];
			}
			return result;
		}

		/// <summary>
		/// Named blanking filter nearest to a blanking time.
		/// </summary>
		public static OutputOverloadBlankingFilter GetNearest(byte blankingTime)
		{
			// Starts from Off and replaces it only on a strictly smaller distance, so on a tie the
			// member earlier in Enum.GetValues order wins; that order ascends by value. Example: 3
			// is 2 from Short and 2 from Medium and stays Short; 50 is 30 from Long and 50 from
			// ExtraLong, giving Long; 255 gives ExtraLong.
			OutputOverloadBlankingFilter nearest = OutputOverloadBlankingFilter.Off;
			foreach (OutputOverloadBlankingFilter filter in Enum.GetValues(typeof(OutputOverloadBlankingFilter)))
				if (Math.Abs(blankingTime - (int)filter) < Math.Abs(blankingTime - (int)nearest))
					nearest = filter;
			return nearest;
		}

		private byte Get(byte index)
		{
			byte value;
			// TryGetValue leaves value at 0 when the index is missing, and that 0 is what
			// IgnoreNotReadStatus returns.
			if (_bytes.TryGetValue(index, out value) || IgnoreNotReadStatus)
				return value;
			// The message names the index, e.g. "Device setting 23 not read.".
			throw new Exception(string.Format("Device setting {0} not read.", index));
		}

		private void Set(byte index, byte value)
		{
			// Adds the index or overwrites it; the value is not range checked.
			_bytes[index] = value;
		}

		private bool GetBit(byte index, int bit)
		{
			// Bit 0 is the least significant; e.g. byte 5 = 0x24 has bits 2 and 5 set, so
			// YellowLEDIndicatesDoorLockStatus and
			// StandaloneAuthorizationEnabledAfterOnlineTimeout read true. An unset byte throws as
			// in Get.
			return (Get(index) & (1 << bit)) != 0;
		}

		private void SetBit(byte index, int bit, bool value)
		{
			byte b;
			// Unlike Get, a missing byte does not throw: it starts at 0, so setting one flag on an
			// unread byte also writes 0 into that byte's other bits.
			_bytes.TryGetValue(index, out b);
			// Setting bit 3 of 0x05 gives 0x0D, and clearing bit 0 of 0x05 gives 0x04. The int
			// result is cast back to byte, so only bits 0..7 can change; the callers use 0..6.
			_bytes[index] = (byte)(value ? b | (1 << bit) : b & ~(1 << bit));
		}

		/// <summary>
		/// Byte properties pass the raw value through with no units or range check; their getters
		/// throw as in Get when the byte is unset.
		/// </summary>
		public byte DoorLockReleaseTime { get { return Get(0); } set { Set(0, value); } }
		public byte DoorLockPulseWidth { get { return Get(1); } set { Set(1, value); } }
		/// <summary>
		/// Enum properties cast the raw byte both ways, so a value with no member, such as 9, reads
		/// back as (DoorLockControlSettings)9 instead of failing.
		/// </summary>
		public DoorLockControlSettings DoorLockControl { get { return (DoorLockControlSettings)Get(2); } set { Set(2, (byte)value); } }
		public DoorLockModeSetting DoorLockMode { get { return (DoorLockModeSetting)Get(3); } set { Set(3, (byte)value); } }
		public byte DoorAjarTime { get { return Get(4); } set { Set(4, value); } }
		/// <summary>
		/// Bits 0..6 of byte 5 map to the seven flags that follow; bit 7 has no property, and each
		/// setter changes only its own bit.
		/// </summary>
		public bool DoorLockAcousticSignalForRelease { get { return GetBit(5, 0); } set { SetBit(5, 0, value); } }
		public bool AdvancedFunction { get { return GetBit(5, 1); } set { SetBit(5, 1, value); } }
		public bool YellowLEDIndicatesDoorLockStatus { get { return GetBit(5, 2); } set { SetBit(5, 2, value); } }
		public bool AutoAdjustSummerTimeEnabled { get { return GetBit(5, 3); } set { SetBit(5, 3, value); } }
		public bool AperioAutoDetectSectorData { get { return GetBit(5, 4); } set { SetBit(5, 4, value); } }
		public bool StandaloneAuthorizationEnabledAfterOnlineTimeout { get { return GetBit(5, 5); } set { SetBit(5, 5, value); } }
		public bool ReleaseLockWithREXButtonWhileTamperEnabled { get { return GetBit(5, 6); } set { SetBit(5, 6, value); } }
		public byte TamperAlarmAcousticSignalizationTime { get { return Get(6); } set { Set(6, value); } }
		public byte ForcedDoorAcousticSignalizationTime { get { return Get(7); } set { Set(7, value); } }
		public byte DoorAjarAcousticSignalizationTime { get { return Get(8); } set { Set(8, value); } }
		/// <summary>
		/// Bits 0..5 of byte 9; bits 6 and 7 have no property.
		/// </summary>
		public bool EAS_DoorOpenedEnabled { get { return GetBit(9, 0); } set { SetBit(9, 0, value); } }
		public bool EAS_DoorClosedEnabled { get { return GetBit(9, 1); } set { SetBit(9, 1, value); } }
		public bool EAS_Input2OnEnabled { get { return GetBit(9, 2); } set { SetBit(9, 2, value); } }
		public bool EAS_Input2OffEnabled { get { return GetBit(9, 3); } set { SetBit(9, 3, value); } }
		public bool EAS_StrikeReleasedEnabled { get { return GetBit(9, 4); } set { SetBit(9, 4, value); } }
		public bool EAS_StrikeClosedEnabled { get { return GetBit(9, 5); } set { SetBit(9, 5, value); } }
		public KeypadFunctionSettings KeypadFunctionSetting { get { return (KeypadFunctionSettings)Get(10); } set { Set(10, (byte)value); } }
		public WiegandOutputSettings WiegandOutputSetting { get { return (WiegandOutputSettings)Get(11); } set { Set(11, (byte)value); } }
		public FirstInputFunctionSettings FirstInputFunction { get { return (FirstInputFunctionSettings)Get(12); } set { Set(12, (byte)value); } }
		public SecondInputFunctionSettings SecondInputFunction { get { return (SecondInputFunctionSettings)Get(13); } set { Set(13, (byte)value); } }
		public ThirdInputFunctionSettings ThirdInputFunction { get { return (ThirdInputFunctionSettings)Get(14); } set { Set(14, (byte)value); } }
		public IOStatuses Input2DisableStatus { get { return (IOStatuses)Get(15); } set { Set(15, (byte)value); } }
		public IOStatuses Input3DisableStatus { get { return (IOStatuses)Get(16); } set { Set(16, (byte)value); } }
		public ReadingSynchronizationModes ReadingSynchronizationMode { get { return (ReadingSynchronizationModes)Get(17); } set { Set(17, (byte)value); } }
		public byte SuppressPINDemand_ScheduleIndex { get { return Get(18); } set { Set(18, value); } }
		public byte PermanentDoorLockRelease_ScheduleIndex { get { return Get(19); } set { Set(19, value); } }
		public EMFormatSettings EMFormatSetting { get { return (EMFormatSettings)Get(20); } set { Set(20, (byte)value); } }
		public byte IDSControlPulseWidth { get { return Get(21); } set { Set(21, value); } }
		/// <summary>
		/// Bits 0..5 of byte 22, which is also listed among the ID format indexes.
		/// </summary>
		public bool EMBytesMirroring { get { return GetBit(22, 0); } set { SetBit(22, 0, value); } }
		public bool EMSingleByteNibblesMirroring { get { return GetBit(22, 1); } set { SetBit(22, 1, value); } }
		public bool EMSingleNibbleBitsMirroring { get { return GetBit(22, 2); } set { SetBit(22, 2, value); } }
		public bool EMDisableCrosspointCodeInterpretation { get { return GetBit(22, 3); } set { SetBit(22, 3, value); } }
		public bool RFID125_HID_Enabled { get { return GetBit(22, 4); } set { SetBit(22, 4, value); } }
		public bool RFID125_Jablotron_Enabled { get { return GetBit(22, 5); } set { SetBit(22, 5, value); } }
		public byte OnlineAuthorizationTimeout { get { return Get(23); } set { Set(23, value); } }
		public byte KeypadLockTime { get { return Get(24); } set { Set(24, value); } }
		/// <summary>
		/// Bits 0..3 of byte 25 turn the main and aux WDI on and reverse them; bytes 26..29 hold
		/// their data bit limits.
		/// </summary>
		public bool WDI_Enabled { get { return GetBit(25, 0); } set { SetBit(25, 0, value); } }
		public bool WDI_Reverse { get { return GetBit(25, 1); } set { SetBit(25, 1, value); } }
		public bool WDI_Aux_Enabled { get { return GetBit(25, 2); } set { SetBit(25, 2, value); } }
		public bool WDI_Aux_Reverse { get { return GetBit(25, 3); } set { SetBit(25, 3, value); } }
		public byte WDI_FirstDataBit { get { return Get(26); } set { Set(26, value); } }
		public byte WDI_LastDataBit { get { return Get(27); } set { Set(27, value); } }
		public byte WDI_Aux_FirstDataBit { get { return Get(28); } set { Set(28, value); } }
		public byte WDI_Aux_LastDataBit { get { return Get(29); } set { Set(29, value); } }
		/// <summary>
		/// APBSetting is all of byte 30, and the flags below are its bits 0..6; writing APBSetting
		/// replaces every flag at once, while writing a flag changes one bit of the same byte.
		/// </summary>
		public byte APBSetting { get { return Get(30); } set { Set(30, value); } }
		public bool APBZoneSetFlagEnabled { get { return GetBit(30, 0); } set { SetBit(30, 0, value); } }
		public bool APBZoneClearOpositeFlag { get { return GetBit(30, 1); } set { SetBit(30, 1, value); } }
		public bool APBZoneOfflineEnabled { get { return GetBit(30, 2); } set { SetBit(30, 2, value); } }
		public bool APBZoneOpenDoorAfterAlarm { get { return GetBit(30, 3); } set { SetBit(30, 3, value); } }
		public bool APBZoneSetOpositeFlagAfterAPBAlarm { get { return GetBit(30, 4); } set { SetBit(30, 4, value); } }
		public bool APBTimeOpenDoorAfterAlarm { get { return GetBit(30, 5); } set { SetBit(30, 5, value); } }
		public bool APBTimeResetTimerAfterIDReadOnExitReader { get { return GetBit(30, 6); } set { SetBit(30, 6, value); } }
		public APBCommonSetFlagModes APBCommonSetFlagMode { get { return (APBCommonSetFlagModes)Get(31); } set { Set(31, (byte)value); } }
		public byte APBAlarmAcousticSignalizationTime { get { return Get(32); } set { Set(32, value); } }
		public byte APBTimeInitialTimerValue { get { return Get(33); } set { Set(33, value); } }
		public byte CardAlarmTime { get { return Get(34); } set { Set(34, value); } }
		/// <summary>
		/// Indexes 35, 38 and 39 share this enum type, so a value valid for one is stored the same
		/// way in the others.
		/// </summary>
		public RFID_1356bit_UID_Formats RFID_32bitUID_Format { get { return (RFID_1356bit_UID_Formats)Get(35); } set { Set(35, (byte)value); } }
		/// <summary>
		/// Raw byte with no typed meaning here.
		/// </summary>
		public byte Cfg36 { get { return Get(36); } set { Set(36, value); } }
		public byte SuppressPINForDisarm_ScheduleIndex { get { return Get(37); } set { Set(37, value); } }
		public RFID_1356bit_UID_Formats RFID_56bitUID_Format { get { return (RFID_1356bit_UID_Formats)Get(38); } set { Set(38, (byte)value); } }
		public RFID_1356bit_UID_Formats NFC_TFMobileID_Format { get { return (RFID_1356bit_UID_Formats)Get(39); } set { Set(39, (byte)value); } }
		public KeypadFunctionSettings EntryReaderKeypadFunction { get { return (KeypadFunctionSettings)Get(40); } set { Set(40, (byte)value); } }
		public byte EntryReaderKeypadLockTime { get { return Get(41); } set { Set(41, value); } }
		public byte EntryReaderKeypadSuppressPINDemand_ScheduleIndex { get { return Get(42); } set { Set(42, value); } }
		/// <summary>
		/// PowersaveSetting and WakeupTrigger are flags enums over whole bytes, so their setters
		/// replace every bit at once; e.g. setting WakeupTrigger to All stores 15.
		/// </summary>
		public PowersaveSettings PowersaveSetting { get { return (PowersaveSettings)Get(43); } set { Set(43, (byte)value); } }
		public WakeupTriggers WakeupTrigger { get { return (WakeupTriggers)Get(44); } set { Set(44, (byte)value); } }
		public PowersaveTimeouts PowersaveTimeout { get { return (PowersaveTimeouts)Get(45); } set { Set(45, (byte)value); } }
		public AlsSensitivitySettings AlsSensitivitySetting { get { return (AlsSensitivitySettings)Get(46); } set { Set(46, (byte)value); } }
		public Output2Functions Output2Function { get { return (Output2Functions)Get(47); } set { Set(47, (byte)value); } }
		public byte Output2PulseTime { get { return Get(48); } set { Set(48, value); } }
		public byte Output2FunctionTriggerKeyCode { get { return Get(49); } set { Set(49, value); } }
		public Output2FunctionResponseSignals Output2FunctionResponseSignal { get { return (Output2FunctionResponseSignals)Get(50); } set { Set(50, (byte)value); } }
		/// <summary>
		/// Bytes 74..77 are exposed raw, with no typed meaning here.
		/// </summary>
		public byte Cfg74 { get { return Get(74); } set { Set(74, value); } }
		public byte Cfg75 { get { return Get(75); } set { Set(75, value); } }
		public byte Cfg76 { get { return Get(76); } set { Set(76, value); } }
		public byte Cfg77 { get { return Get(77); } set { Set(77, value); } }
		public byte OutputOverloadAlarmAcousticSignalizationTime { get { return Get(79); } set { Set(79, value); } }
		/// <summary>
		/// Raw blanking times for the two outputs; GetNearest maps one to the nearest
		/// OutputOverloadBlankingFilter, e.g. 7 gives Medium.
		/// </summary>
		public byte Output1OverloadDetectionBlankingTime { get { return Get(100); } set { Set(100, value); } }
		public byte Output2OverloadDetectionBlankingTime { get { return Get(101); } set { Set(101, value); } }
		/// <summary>
		/// Last index in the map; like the other byte properties it is not range checked.
		/// </summary>
		public byte AddressesCount { get { return Get(103); } set { Set(103, value); } }
	}
}
