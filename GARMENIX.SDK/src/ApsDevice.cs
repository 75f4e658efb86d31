#if _WIN32
#pragma warning disable 1591
#pragma warning disable 0168
#pragma warning disable 0169
#pragma warning disable 0219
#elif __IPHONE_OS_VERSION_MIN_REQUIRED
#elif __ANDROID_API__
#elif __MACOS__
#elif UNITY_STANDALONE
#pragma warning disable 1591
#pragma warning disable 0168
#pragma warning disable 0169
#pragma warning disable 0219
#endif

#region ---- Using Directives (Preprocessed) ----

#if _WIN32
#elif __IPHONE_OS_VERSION_MIN_REQUIRED
#elif __ANDROID_API__
#elif __MACOS__
#elif UNITY_STANDALONE
#endif

#endregion

namespace GARMENIX.SDK
{
	#region ---- Root Class: ApsDevice ----
	public partial class ApsDevice

	{

	   #region WreDevice

		public enum HundredsOfMicrosecondByteRange : int
		{
			[DeviceTypeAvailability(DeviceType=DeviceTypes.WRE120, DeviceSubType=DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 1, Name = "0.1 ms", Description = "milliseconds")] Value_001 = 1,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 2, Name = "0.2 ms", Description = "milliseconds")] Value_002 = 2,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 3, Name = "0.3 ms", Description = "milliseconds")] Value_003 = 3,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 4, Name = "0.4 ms", Description = "milliseconds")] Value_004 = 4,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 5, Name = "0.5 ms", Description = "milliseconds")] Value_005 = 5,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 6, Name = "0.6 ms", Description = "milliseconds")] Value_006 = 6,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 7, Name = "0.7 ms", Description = "milliseconds")] Value_007 = 7,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 8, Name = "0.8 ms", Description = "milliseconds")] Value_008 = 8,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 9, Name = "0.9 ms", Description = "milliseconds")] Value_009 = 9,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 10, Name = "1 ms", Description = "milliseconds")] Value_010 = 10,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 11, Name = "1.1 ms", Description = "milliseconds")] Value_011 = 11,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 12, Name = "1.2 ms", Description = "milliseconds")] Value_012 = 12,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 13, Name = "1.3 ms", Description = "milliseconds")] Value_013 = 13,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 14, Name = "1.4 ms", Description = "milliseconds")] Value_014 = 14,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 15, Name = "1.5 ms", Description = "milliseconds")] Value_015 = 15,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 16, Name = "1.6 ms", Description = "milliseconds")] Value_016 = 16,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 17, Name = "1.7 ms", Description = "milliseconds")] Value_017 = 17,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 18, Name = "1.8 ms", Description = "milliseconds")] Value_018 = 18,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 19, Name = "1.9 ms", Description = "milliseconds")] Value_019 = 19,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 20, Name = "2 ms", Description = "milliseconds")] Value_020 = 20,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 21, Name = "2.1 ms", Description = "milliseconds")] Value_021 = 21,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 22, Name = "2.2 ms", Description = "milliseconds")] Value_022 = 22,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 23, Name = "2.3 ms", Description = "milliseconds")] Value_023 = 23,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 24, Name = "2.4 ms", Description = "milliseconds")] Value_024 = 24,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 25, Name = "2.5 ms", Description = "milliseconds")] Value_025 = 25,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 26, Name = "2.6 ms", Description = "milliseconds")] Value_026 = 26,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 27, Name = "2.7 ms", Description = "milliseconds")] Value_027 = 27,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 28, Name = "2.8 ms", Description = "milliseconds")] Value_028 = 28,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 29, Name = "2.9 ms", Description = "milliseconds")] Value_029 = 29,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 30, Name = "3 ms", Description = "milliseconds")] Value_030 = 30,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 31, Name = "3.1 ms", Description = "milliseconds")] Value_031 = 31,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 32, Name = "3.2 ms", Description = "milliseconds")] Value_032 = 32,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 33, Name = "3.3 ms", Description = "milliseconds")] Value_033 = 33,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 34, Name = "3.4 ms", Description = "milliseconds")] Value_034 = 34,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 35, Name = "3.5 ms", Description = "milliseconds")] Value_035 = 35,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 36, Name = "3.6 ms", Description = "milliseconds")] Value_036 = 36,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 37, Name = "3.7 ms", Description = "milliseconds")] Value_037 = 37,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 38, Name = "3.8 ms", Description = "milliseconds")] Value_038 = 38,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 39, Name = "3.9 ms", Description = "milliseconds")] Value_039 = 39,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 40, Name = "4 ms", Description = "milliseconds")] Value_040 = 40,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 41, Name = "4.1 ms", Description = "milliseconds")] Value_041 = 41,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 42, Name = "4.2 ms", Description = "milliseconds")] Value_042 = 42,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 43, Name = "4.3 ms", Description = "milliseconds")] Value_043 = 43,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 44, Name = "4.4 ms", Description = "milliseconds")] Value_044 = 44,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 45, Name = "4.5 ms", Description = "milliseconds")] Value_045 = 45,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 46, Name = "4.6 ms", Description = "milliseconds")] Value_046 = 46,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 47, Name = "4.7 ms", Description = "milliseconds")] Value_047 = 47,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 48, Name = "4.8 ms", Description = "milliseconds")] Value_048 = 48,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 49, Name = "4.9 ms", Description = "milliseconds")] Value_049 = 49,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 50, Name = "5 ms", Description = "milliseconds")] Value_050 = 50,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 51, Name = "5.1 ms", Description = "milliseconds")] Value_051 = 51,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 52, Name = "5.2 ms", Description = "milliseconds")] Value_052 = 52,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 53, Name = "5.3 ms", Description = "milliseconds")] Value_053 = 53,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 54, Name = "5.4 ms", Description = "milliseconds")] Value_054 = 54,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 55, Name = "5.5 ms", Description = "milliseconds")] Value_055 = 55,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 56, Name = "5.6 ms", Description = "milliseconds")] Value_056 = 56,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 57, Name = "5.7 ms", Description = "milliseconds")] Value_057 = 57,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 58, Name = "5.8 ms", Description = "milliseconds")] Value_058 = 58,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 59, Name = "5.9 ms", Description = "milliseconds")] Value_059 = 59,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 60, Name = "6 ms", Description = "milliseconds")] Value_060 = 60,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 61, Name = "6.1 ms", Description = "milliseconds")] Value_061 = 61,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 62, Name = "6.2 ms", Description = "milliseconds")] Value_062 = 62,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 63, Name = "6.3 ms", Description = "milliseconds")] Value_063 = 63,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 64, Name = "6.4 ms", Description = "milliseconds")] Value_064 = 64,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 65, Name = "6.5 ms", Description = "milliseconds")] Value_065 = 65,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 66, Name = "6.6 ms", Description = "milliseconds")] Value_066 = 66,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 67, Name = "6.7 ms", Description = "milliseconds")] Value_067 = 67,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 68, Name = "6.8 ms", Description = "milliseconds")] Value_068 = 68,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 69, Name = "6.9 ms", Description = "milliseconds")] Value_069 = 69,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 70, Name = "7 ms", Description = "milliseconds")] Value_070 = 70,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 71, Name = "7.1 ms", Description = "milliseconds")] Value_071 = 71,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 72, Name = "7.2 ms", Description = "milliseconds")] Value_072 = 72,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 73, Name = "7.3 ms", Description = "milliseconds")] Value_073 = 73,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 74, Name = "7.4 ms", Description = "milliseconds")] Value_074 = 74,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 75, Name = "7.5 ms", Description = "milliseconds")] Value_075 = 75,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 76, Name = "7.6 ms", Description = "milliseconds")] Value_076 = 76,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 77, Name = "7.7 ms", Description = "milliseconds")] Value_077 = 77,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 78, Name = "7.8 ms", Description = "milliseconds")] Value_078 = 78,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 79, Name = "7.9 ms", Description = "milliseconds")] Value_079 = 79,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 80, Name = "8 ms", Description = "milliseconds")] Value_080 = 80,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 81, Name = "8.1 ms", Description = "milliseconds")] Value_081 = 81,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 82, Name = "8.2 ms", Description = "milliseconds")] Value_082 = 82,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 83, Name = "8.3 ms", Description = "milliseconds")] Value_083 = 83,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 84, Name = "8.4 ms", Description = "milliseconds")] Value_084 = 84,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 85, Name = "8.5 ms", Description = "milliseconds")] Value_085 = 85,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 86, Name = "8.6 ms", Description = "milliseconds")] Value_086 = 86,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 87, Name = "8.7 ms", Description = "milliseconds")] Value_087 = 87,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 88, Name = "8.8 ms", Description = "milliseconds")] Value_088 = 88,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 89, Name = "8.9 ms", Description = "milliseconds")] Value_089 = 89,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 90, Name = "9 ms", Description = "milliseconds")] Value_090 = 90,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 91, Name = "9.1 ms", Description = "milliseconds")] Value_091 = 91,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 92, Name = "9.2 ms", Description = "milliseconds")] Value_092 = 92,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 93, Name = "9.3 ms", Description = "milliseconds")] Value_093 = 93,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 94, Name = "9.4 ms", Description = "milliseconds")] Value_094 = 94,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 95, Name = "9.5 ms", Description = "milliseconds")] Value_095 = 95,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 96, Name = "9.6 ms", Description = "milliseconds")] Value_096 = 96,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 97, Name = "9.7 ms", Description = "milliseconds")] Value_097 = 97,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 98, Name = "9.8 ms", Description = "milliseconds")] Value_098 = 98,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 99, Name = "9.9 ms", Description = "milliseconds")] Value_099 = 99,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 100, Name = "10 ms", Description = "milliseconds")] Value_100 = 100,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 101, Name = "10.1 ms", Description = "milliseconds")] Value_101 = 101,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 102, Name = "10.2 ms", Description = "milliseconds")] Value_102 = 102,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 103, Name = "10.3 ms", Description = "milliseconds")] Value_103 = 103,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 104, Name = "10.4 ms", Description = "milliseconds")] Value_104 = 104,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 105, Name = "10.5 ms", Description = "milliseconds")] Value_105 = 105,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 106, Name = "10.6 ms", Description = "milliseconds")] Value_106 = 106,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 107, Name = "10.7 ms", Description = "milliseconds")] Value_107 = 107,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 108, Name = "10.8 ms", Description = "milliseconds")] Value_108 = 108,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 109, Name = "10.9 ms", Description = "milliseconds")] Value_109 = 109,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 110, Name = "11 ms", Description = "milliseconds")] Value_110 = 110,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 111, Name = "11.1 ms", Description = "milliseconds")] Value_111 = 111,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 112, Name = "11.2 ms", Description = "milliseconds")] Value_112 = 112,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 113, Name = "11.3 ms", Description = "milliseconds")] Value_113 = 113,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 114, Name = "11.4 ms", Description = "milliseconds")] Value_114 = 114,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 115, Name = "11.5 ms", Description = "milliseconds")] Value_115 = 115,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 116, Name = "11.6 ms", Description = "milliseconds")] Value_116 = 116,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 117, Name = "11.7 ms", Description = "milliseconds")] Value_117 = 117,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 118, Name = "11.8 ms", Description = "milliseconds")] Value_118 = 118,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 119, Name = "11.9 ms", Description = "milliseconds")] Value_119 = 119,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 120, Name = "12 ms", Description = "milliseconds")] Value_120 = 120,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 121, Name = "12.1 ms", Description = "milliseconds")] Value_121 = 121,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 122, Name = "12.2 ms", Description = "milliseconds")] Value_122 = 122,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 123, Name = "12.3 ms", Description = "milliseconds")] Value_123 = 123,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 124, Name = "12.4 ms", Description = "milliseconds")] Value_124 = 124,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 125, Name = "12.5 ms", Description = "milliseconds")] Value_125 = 125,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 126, Name = "12.6 ms", Description = "milliseconds")] Value_126 = 126,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 127, Name = "12.7 ms", Description = "milliseconds")] Value_127 = 127,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 128, Name = "12.8 ms", Description = "milliseconds")] Value_128 = 128,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 129, Name = "12.9 ms", Description = "milliseconds")] Value_129 = 129,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 130, Name = "13 ms", Description = "milliseconds")] Value_130 = 130,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 131, Name = "13.1 ms", Description = "milliseconds")] Value_131 = 131,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 132, Name = "13.2 ms", Description = "milliseconds")] Value_132 = 132,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 133, Name = "13.3 ms", Description = "milliseconds")] Value_133 = 133,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 134, Name = "13.4 ms", Description = "milliseconds")] Value_134 = 134,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 135, Name = "13.5 ms", Description = "milliseconds")] Value_135 = 135,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 136, Name = "13.6 ms", Description = "milliseconds")] Value_136 = 136,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 137, Name = "13.7 ms", Description = "milliseconds")] Value_137 = 137,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 138, Name = "13.8 ms", Description = "milliseconds")] Value_138 = 138,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 139, Name = "13.9 ms", Description = "milliseconds")] Value_139 = 139,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 140, Name = "14 ms", Description = "milliseconds")] Value_140 = 140,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 141, Name = "14.1 ms", Description = "milliseconds")] Value_141 = 141,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 142, Name = "14.2 ms", Description = "milliseconds")] Value_142 = 142,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 143, Name = "14.3 ms", Description = "milliseconds")] Value_143 = 143,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 144, Name = "14.4 ms", Description = "milliseconds")] Value_144 = 144,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 145, Name = "14.5 ms", Description = "milliseconds")] Value_145 = 145,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 146, Name = "14.6 ms", Description = "milliseconds")] Value_146 = 146,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 147, Name = "14.7 ms", Description = "milliseconds")] Value_147 = 147,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 148, Name = "14.8 ms", Description = "milliseconds")] Value_148 = 148,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 149, Name = "14.9 ms", Description = "milliseconds")] Value_149 = 149,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 150, Name = "15 ms", Description = "milliseconds")] Value_150 = 150,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 151, Name = "15.1 ms", Description = "milliseconds")] Value_151 = 151,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 152, Name = "15.2 ms", Description = "milliseconds")] Value_152 = 152,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 153, Name = "15.3 ms", Description = "milliseconds")] Value_153 = 153,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 154, Name = "15.4 ms", Description = "milliseconds")] Value_154 = 154,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 155, Name = "15.5 ms", Description = "milliseconds")] Value_155 = 155,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 156, Name = "15.6 ms", Description = "milliseconds")] Value_156 = 156,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 157, Name = "15.7 ms", Description = "milliseconds")] Value_157 = 157,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 158, Name = "15.8 ms", Description = "milliseconds")] Value_158 = 158,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 159, Name = "15.9 ms", Description = "milliseconds")] Value_159 = 159,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 160, Name = "16 ms", Description = "milliseconds")] Value_160 = 160,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 161, Name = "16.1 ms", Description = "milliseconds")] Value_161 = 161,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 162, Name = "16.2 ms", Description = "milliseconds")] Value_162 = 162,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 163, Name = "16.3 ms", Description = "milliseconds")] Value_163 = 163,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 164, Name = "16.4 ms", Description = "milliseconds")] Value_164 = 164,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 165, Name = "16.5 ms", Description = "milliseconds")] Value_165 = 165,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 166, Name = "16.6 ms", Description = "milliseconds")] Value_166 = 166,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 167, Name = "16.7 ms", Description = "milliseconds")] Value_167 = 167,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 168, Name = "16.8 ms", Description = "milliseconds")] Value_168 = 168,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 169, Name = "16.9 ms", Description = "milliseconds")] Value_169 = 169,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 170, Name = "17 ms", Description = "milliseconds")] Value_170 = 170,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 171, Name = "17.1 ms", Description = "milliseconds")] Value_171 = 171,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 172, Name = "17.2 ms", Description = "milliseconds")] Value_172 = 172,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 173, Name = "17.3 ms", Description = "milliseconds")] Value_173 = 173,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 174, Name = "17.4 ms", Description = "milliseconds")] Value_174 = 174,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 175, Name = "17.5 ms", Description = "milliseconds")] Value_175 = 175,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 176, Name = "17.6 ms", Description = "milliseconds")] Value_176 = 176,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 177, Name = "17.7 ms", Description = "milliseconds")] Value_177 = 177,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 178, Name = "17.8 ms", Description = "milliseconds")] Value_178 = 178,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 179, Name = "17.9 ms", Description = "milliseconds")] Value_179 = 179,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 180, Name = "18 ms", Description = "milliseconds")] Value_180 = 180,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 181, Name = "18.1 ms", Description = "milliseconds")] Value_181 = 181,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 182, Name = "18.2 ms", Description = "milliseconds")] Value_182 = 182,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 183, Name = "18.3 ms", Description = "milliseconds")] Value_183 = 183,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 184, Name = "18.4 ms", Description = "milliseconds")] Value_184 = 184,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 185, Name = "18.5 ms", Description = "milliseconds")] Value_185 = 185,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 186, Name = "18.6 ms", Description = "milliseconds")] Value_186 = 186,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 187, Name = "18.7 ms", Description = "milliseconds")] Value_187 = 187,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 188, Name = "18.8 ms", Description = "milliseconds")] Value_188 = 188,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 189, Name = "18.9 ms", Description = "milliseconds")] Value_189 = 189,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 190, Name = "19 ms", Description = "milliseconds")] Value_190 = 190,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 191, Name = "19.1 ms", Description = "milliseconds")] Value_191 = 191,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 192, Name = "19.2 ms", Description = "milliseconds")] Value_192 = 192,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 193, Name = "19.3 ms", Description = "milliseconds")] Value_193 = 193,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 194, Name = "19.4 ms", Description = "milliseconds")] Value_194 = 194,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 195, Name = "19.5 ms", Description = "milliseconds")] Value_195 = 195,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 196, Name = "19.6 ms", Description = "milliseconds")] Value_196 = 196,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 197, Name = "19.7 ms", Description = "milliseconds")] Value_197 = 197,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 198, Name = "19.8 ms", Description = "milliseconds")] Value_198 = 198,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 199, Name = "19.9 ms", Description = "milliseconds")] Value_199 = 199,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 200, Name = "20 ms", Description = "milliseconds")] Value_200 = 200,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 201, Name = "20.1 ms", Description = "milliseconds")] Value_201 = 201,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 202, Name = "20.2 ms", Description = "milliseconds")] Value_202 = 202,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 203, Name = "20.3 ms", Description = "milliseconds")] Value_203 = 203,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 204, Name = "20.4 ms", Description = "milliseconds")] Value_204 = 204,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 205, Name = "20.5 ms", Description = "milliseconds")] Value_205 = 205,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 206, Name = "20.6 ms", Description = "milliseconds")] Value_206 = 206,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 207, Name = "20.7 ms", Description = "milliseconds")] Value_207 = 207,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 208, Name = "20.8 ms", Description = "milliseconds")] Value_208 = 208,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 209, Name = "20.9 ms", Description = "milliseconds")] Value_209 = 209,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 210, Name = "21 ms", Description = "milliseconds")] Value_210 = 210,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 211, Name = "21.1 ms", Description = "milliseconds")] Value_211 = 211,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 212, Name = "21.2 ms", Description = "milliseconds")] Value_212 = 212,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 213, Name = "21.3 ms", Description = "milliseconds")] Value_213 = 213,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 214, Name = "21.4 ms", Description = "milliseconds")] Value_214 = 214,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 215, Name = "21.5 ms", Description = "milliseconds")] Value_215 = 215,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 216, Name = "21.6 ms", Description = "milliseconds")] Value_216 = 216,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 217, Name = "21.7 ms", Description = "milliseconds")] Value_217 = 217,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 218, Name = "21.8 ms", Description = "milliseconds")] Value_218 = 218,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 219, Name = "21.9 ms", Description = "milliseconds")] Value_219 = 219,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 220, Name = "22 ms", Description = "milliseconds")] Value_220 = 220,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 221, Name = "22.1 ms", Description = "milliseconds")] Value_221 = 221,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 222, Name = "22.2 ms", Description = "milliseconds")] Value_222 = 222,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 223, Name = "22.3 ms", Description = "milliseconds")] Value_223 = 223,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 224, Name = "22.4 ms", Description = "milliseconds")] Value_224 = 224,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 225, Name = "22.5 ms", Description = "milliseconds")] Value_225 = 225,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 226, Name = "22.6 ms", Description = "milliseconds")] Value_226 = 226,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 227, Name = "22.7 ms", Description = "milliseconds")] Value_227 = 227,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 228, Name = "22.8 ms", Description = "milliseconds")] Value_228 = 228,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 229, Name = "22.9 ms", Description = "milliseconds")] Value_229 = 229,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 230, Name = "23 ms", Description = "milliseconds")] Value_230 = 230,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 231, Name = "23.1 ms", Description = "milliseconds")] Value_231 = 231,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 232, Name = "23.2 ms", Description = "milliseconds")] Value_232 = 232,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 233, Name = "23.3 ms", Description = "milliseconds")] Value_233 = 233,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 234, Name = "23.4 ms", Description = "milliseconds")] Value_234 = 234,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 235, Name = "23.5 ms", Description = "milliseconds")] Value_235 = 235,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 236, Name = "23.6 ms", Description = "milliseconds")] Value_236 = 236,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 237, Name = "23.7 ms", Description = "milliseconds")] Value_237 = 237,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 238, Name = "23.8 ms", Description = "milliseconds")] Value_238 = 238,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 239, Name = "23.9 ms", Description = "milliseconds")] Value_239 = 239,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 240, Name = "24 ms", Description = "milliseconds")] Value_240 = 240,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 241, Name = "24.1 ms", Description = "milliseconds")] Value_241 = 241,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 242, Name = "24.2 ms", Description = "milliseconds")] Value_242 = 242,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 243, Name = "24.3 ms", Description = "milliseconds")] Value_243 = 243,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 244, Name = "24.4 ms", Description = "milliseconds")] Value_244 = 244,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 245, Name = "24.5 ms", Description = "milliseconds")] Value_245 = 245,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 246, Name = "24.6 ms", Description = "milliseconds")] Value_246 = 246,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 247, Name = "24.7 ms", Description = "milliseconds")] Value_247 = 247,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 248, Name = "24.8 ms", Description = "milliseconds")] Value_248 = 248,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 249, Name = "24.9 ms", Description = "milliseconds")] Value_249 = 249,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 250, Name = "25 ms", Description = "milliseconds")] Value_250 = 250,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 251, Name = "25.1 ms", Description = "milliseconds")] Value_251 = 251,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 252, Name = "25.2 ms", Description = "milliseconds")] Value_252 = 252,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 253, Name = "25.3 ms", Description = "milliseconds")] Value_253 = 253,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 254, Name = "25.4 ms", Description = "milliseconds")] Value_254 = 254,
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Basic)]
			[DeviceTypeAvailability(DeviceType = DeviceTypes.WRE120, DeviceSubType = DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[MinFWVersionAvailability(FWVersionUint32 = 0x00000000)]
			[DevicePropertyValue(Order = 255, Name = "25.5 ms", Description = "milliseconds")] Value_255 = 255,		
		}

	   #endregion WreDevice
	}
	#endregion Root Class: ApsDevice
}
