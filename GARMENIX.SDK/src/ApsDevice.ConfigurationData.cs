/*
 * Exposes device settings as nullable enum properties. Each property is backed by one slot of the
 * shared _configurationElements array and is read and written as byte 0 of that slot. A getter
 * returns null while its slot's IsDefined flag is false, and otherwise casts byte 0 to the
 * property's enum. A setter given a value writes a one-byte array, marks the slot defined and sets
 * Changed, but only when the slot was undefined or held a different byte. A setter given null
 * writes 0xFF, clears IsDefined and sets Changed on every call. The attributes on each property
 * record its slot Index, display group and order, device type and subtype availability, minimum
 * firmware value and default, while the accessors read only the slot.
 */
using System;

namespace GARMENIX.SDK
{
	public partial class ApsDevice
	{
		public partial class ConfigurationData : global::RALLARIO.XmlLoadSave.XmlLoadSave, global::System.ICloneable
		{
			/// <summary>
			/// The DeviceProperty Index of 12 is the same number the accessors pass to
			/// _configurationElements. Every property in this class keeps that pairing, and no two
			/// of them use the same slot. If one changes without the other, the attribute names a
			/// slot other than the one the accessors read and write. DefaultValueAttribute only
			/// records Enabled as metadata and does not put a byte in the slot, so an undefined
			/// slot still reads as null.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 12, Order = (Int32)6,
				GroupName = "RFIDWiegand",
				Name = "HID Prox other ID media",
				Description = "Enable or disable other HID Prox ID media support",
				ResourceType = typeof(Nullable<RFID_WiegandFormats>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Enabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? RFID_HID_ProxLong
			{
				// The getter has three possible results: null for an undefined slot, Disabled or
				// Enabled. Callers must not treat null as either of the other two.
				get
				{
					// Only byte 0 is read, and the cast from Byte to the enum does no range check.
					// A stored byte with no matching enum member therefore comes back as that raw
					// number typed as the enum.
					if(_configurationElements[12].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[12].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				// Assignment goes down one of two paths. A non-null value is written only when it
				// differs from what is stored, while null always clears the slot.
				set
				{
					// This guard also keeps the explicit (Byte)value conversion below from running
					// on a null nullable, which would throw.
					if(value != null)
					{
						// The || short-circuits, so for an undefined slot the stored bytes are
						// never read and the write always happens. For a defined slot, the write
						// happens only when byte 0 differs from the new value's byte.
						if(_configurationElements[12].IsDefined == false || _configurationElements[12].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							// SetBytes receives a freshly built array holding just the value's
							// byte. It is never handed an array shared with another slot or
							// property.
							_configurationElements[12].SetBytes(new Byte[] { (Byte)(Byte)value });
							// The slot is marked defined after the bytes are set, and this is what
							// lets the getter return the value instead of null.
							_configurationElements[12].IsDefined = true;
							// On the non-null path Changed is raised only inside this block, so
							// assigning the value already stored leaves Changed as it was.
							Changed = true;
						}
					}
					else
					{
						// Null clears the setting by writing the single byte 0xFF. Because
						// IsDefined becomes false next, the getter returns null and does not
						// surface that byte.
						_configurationElements[12].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[12].IsDefined = false;
						// This path has no comparison, so assigning null to a slot that is already
						// undefined still sets Changed to true.
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 13. Its recorded default is Disabled, yet an
			/// undefined slot 13 reads as null. Assigning Disabled to that undefined slot takes the
			/// IsDefined == false side of the setter check, so the byte is written and Changed is
			/// set even if the same byte was already stored.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 13, Order = (Int32)8,
				GroupName = "RFIDWiegand",
				Name = "Synchronization 125 kHz",
				Description = "Send RALLARIO proprietary Wiegand signal for 125 kHz readers synchronization",
				ResourceType = typeof(Nullable<RFID_WiegandFormats>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Disabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? RFID_SendSynchronizationSignal
			{
				// The getter reads slot 13 only and shares no state with the other RFID accessors
				// apart from the array itself.
				get
				{
					if(_configurationElements[13].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[13].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[13].IsDefined == false || _configurationElements[13].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[13].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[13].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[13].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[13].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// Slot numbers are not contiguous within a group. This property uses slot 54, while
			/// its RFIDWiegand neighbours use 12, 13 and 55. Its place in the group is given by
			/// Order 3, not by the slot number.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 54, Order = (Int32)3,
				GroupName = "RFIDWiegand",
				Name = "EM Marin ID media",
				Description = "Enable or disable EM Marin ID media support",
				ResourceType = typeof(Nullable<RFID_WiegandFormats>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Enabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? RFID_EMMarin
			{
				get
				{
					if(_configurationElements[54].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[54].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// Worked case: if slot 54 is defined and byte 0 equals (Byte)value, the
						// block is skipped and neither the stored bytes nor Changed are touched.
						if(_configurationElements[54].IsDefined == false || _configurationElements[54].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[54].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[54].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[54].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[54].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 55 with Order 7 in the RFIDWiegand group, and both
			/// listed subtypes of the WRE120 carry it.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 55, Order = (Int32)7,
				GroupName = "RFIDWiegand",
				Name = "Prastel ID Media",
				Description = "Enable or disable Prastel ID media support",
				ResourceType = typeof(Nullable<RFID_WiegandFormats>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Enabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? RFID_Prastel
			{
				get
				{
					if(_configurationElements[55].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[55].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				// Clearing slot 55 with null and then assigning a value again always writes,
				// because IsDefined is false at that point.
				set
				{
					if(value != null)
					{
						if(_configurationElements[55].IsDefined == false || _configurationElements[55].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[55].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[55].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[55].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[55].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// Only the keypad subtype is listed in DeviceTypeAvailability here, not Basic. The
			/// accessors themselves do no device type or subtype check, so the property can be read
			/// and written on any instance and the availability lives only in the metadata. The
			/// property is backed by slot 14.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 14, Order = (Int32)1,
				GroupName = "Keypad",
				Name = "Wiegand format",
				Description = "Select Wiegand output format for keypad",
				ResourceType = typeof(Nullable<Keypad_WiegandFormats>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Keypad_WiegandFormats.B1key_4bit)]
			public global::GARMENIX.SDK.ApsDevice.Keypad_WiegandFormats? Keypad_WiegandFormat
			{
				get
				{
					// An undefined slot 14 yields null, not the B1key_4bit default named in the
					// attribute.
					if(_configurationElements[14].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Keypad_WiegandFormats)_configurationElements[14].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[14].IsDefined == false || _configurationElements[14].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[14].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[14].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[14].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[14].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This is a keypad-only setting backed by slot 15. It uses the Disabled_Enabled enum
			/// in the same way as the RFID switches above, and its default is Enabled.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 15, Order = (Int32)2,
				GroupName = "Keypad",
				Name = "Sound feedback",
				Description = "Enable or disable sound feedback for keypress",
				ResourceType = typeof(Nullable<Disabled_Enabled>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Enabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? Keypad_SoundFeedback
			{
				get
				{
					if(_configurationElements[15].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[15].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					// Any non-null Disabled_Enabled value, including a cast number with no named
					// member, passes this check and is stored as its byte.
					if(value != null)
					{
						if(_configurationElements[15].IsDefined == false || _configurationElements[15].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[15].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[15].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[15].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[15].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This is a keypad-only setting backed by slot 35. It holds a
			/// KeypadBacklightIntensityLevels value in one byte, with Light recorded as the
			/// default.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 35, Order = (Int32)3,
				GroupName = "Keypad",
				Name = "Keypad backlight",
				Description = "Keypad backlight intensity level",
				ResourceType = typeof(Nullable<KeypadBacklightIntensityLevels>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.KeypadBacklightIntensityLevels.Light)]
			public global::GARMENIX.SDK.ApsDevice.KeypadBacklightIntensityLevels? Keypad_Backlight
			{
				get
				{
					// The getter returns whatever enum value byte 0 casts to. No value is limited
					// to the named intensity levels on the way out.
					if(_configurationElements[35].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.KeypadBacklightIntensityLevels)_configurationElements[35].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[35].IsDefined == false || _configurationElements[35].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[35].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[35].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[35].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[35].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This is a keypad-only setting backed by slot 51, with a recorded default of
			/// KeypadBacklightTimeoutRange.Value_255. Like every property here, it stores just the
			/// enum's byte.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 51, Order = (Int32)4,
				GroupName = "Keypad",
				Name = "Keypad backlight timeout",
				Description = "Keypad backlight activation after touch timeout",
				ResourceType = typeof(Nullable<KeypadBacklightTimeoutRange>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.KeypadBacklightTimeoutRange.Value_255)]
			public global::GARMENIX.SDK.ApsDevice.KeypadBacklightTimeoutRange? Keypad_BacklightTimeout
			{
				get
				{
					if(_configurationElements[51].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.KeypadBacklightTimeoutRange)_configurationElements[51].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// Only byte 0 of slot 51 takes part in the comparison, so any further
						// bytes the slot might hold do not affect whether a write happens.
						if(_configurationElements[51].IsDefined == false || _configurationElements[51].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[51].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[51].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[51].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[51].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 16 and is available on both listed subtypes. It is
			/// typed as HundredsOfMicrosecondByteRange with a recorded default of Value_020, and it
			/// shares that enum type with Wiegand_SyncPeriod while using a separate slot.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 16, Order = (Int32)1,
				GroupName = "Wiegand",
				Name = "Wiegand period",
				Description = "Period of a single bit",
				ResourceType = typeof(Nullable<HundredsOfMicrosecondByteRange>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange.Value_020)]
			public global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange? Wiegand_Period
			{
				get
				{
					if(_configurationElements[16].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange)_configurationElements[16].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// Worked case: suppose slot 16 is defined and holds byte 5. Assigning a
						// value whose byte is 5 skips the write and leaves Changed as it was.
						// Assigning one whose byte is 6 replaces the array, keeps IsDefined true
						// and sets Changed.
						if(_configurationElements[16].IsDefined == false || _configurationElements[16].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[16].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[16].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[16].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[16].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 17 and typed as TensOfMicrosecondByteRange, with a
			/// recorded default of Value_010. Wiegand_SyncPulseWidth uses the same enum type in its
			/// own slot.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 17, Order = (Int32)2,
				GroupName = "Wiegand",
				Name = "Wiegand pulse width",
				Description = "Width of a single pulse",
				ResourceType = typeof(Nullable<TensOfMicrosecondByteRange>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange.Value_010)]
			public global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange? Wiegand_PulseWidth
			{
				get
				{
					// A defined slot 17 returns its byte 0 cast to TensOfMicrosecondByteRange.
					if(_configurationElements[17].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange)_configurationElements[17].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[17].IsDefined == false || _configurationElements[17].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[17].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[17].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[17].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[17].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 18. It has the same enum type as Wiegand_Period in
			/// slot 16, but its recorded default is Value_010 rather than Value_020, so the two are
			/// set independently.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 18, Order = (Int32)3,
				GroupName = "Wiegand",
				Name = "Synchronization - period",
				Description = "Synchronization period of 1 bit",
				ResourceType = typeof(Nullable<HundredsOfMicrosecondByteRange>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange.Value_010)]
			public global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange? Wiegand_SyncPeriod
			{
				get
				{
					if(_configurationElements[18].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.HundredsOfMicrosecondByteRange)_configurationElements[18].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				// Writing this property never touches slot 16. Each Wiegand timing value changes
				// only its own slot and the shared Changed flag.
				set
				{
					if(value != null)
					{
						if(_configurationElements[18].IsDefined == false || _configurationElements[18].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[18].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[18].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[18].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[18].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 19 and is typed TensOfMicrosecondByteRange with a
			/// recorded default of Value_010, the same default as Wiegand_PulseWidth in slot 17.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 19, Order = (Int32)4,
				GroupName = "Wiegand",
				Name = "Synchronization - pulse",
				Description = "Synchronization of pulse width",
				ResourceType = typeof(Nullable<TensOfMicrosecondByteRange>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange.Value_010)]
			public global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange? Wiegand_SyncPulseWidth
			{
				get
				{
					if(_configurationElements[19].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.TensOfMicrosecondByteRange)_configurationElements[19].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[19].IsDefined == false || _configurationElements[19].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[19].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[19].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						// Clearing slot 19 does not reset slot 17 or any other Wiegand slot.
						_configurationElements[19].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[19].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This is the first of three LEDBarColors settings, backed by slot 20. Its recorded
			/// default is Red, the same as LEDBar_TamperAlarm in slot 22.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 20, Order = (Int32)1,
				GroupName = "Notification",
				Name = "Power supply LED",
				Description = "Optical signalization of power supply on LED bar (lit)",
				ResourceType = typeof(Nullable<LEDBarColors>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.LEDBarColors.Red)]
			public global::GARMENIX.SDK.ApsDevice.LEDBarColors? LEDBar_PowerSupply
			{
				get
				{
					// If slot 20 is defined and byte 0 is 2, the getter returns (LEDBarColors)2,
					// whichever member that number is.
					if(_configurationElements[20].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.LEDBarColors)_configurationElements[20].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[20].IsDefined == false || _configurationElements[20].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[20].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[20].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[20].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[20].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 21 and holds an LEDBarColors value, with Green
			/// recorded as the default and Order 2 in the Notification group.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 21, Order = (Int32)2,
				GroupName = "Notification",
				Name = "ID reading LED",
				Description = "Optical signalization of ID reading on LED bar (flash)",
				ResourceType = typeof(Nullable<LEDBarColors>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.LEDBarColors.Green)]
			public global::GARMENIX.SDK.ApsDevice.LEDBarColors? LEDBar_CardReading
			{
				get
				{
					if(_configurationElements[21].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.LEDBarColors)_configurationElements[21].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// Because IsDefined is checked first, a slot that holds a leftover byte
						// from a previous null assignment is still rewritten when any value is
						// assigned.
						if(_configurationElements[21].IsDefined == false || _configurationElements[21].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[21].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[21].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[21].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[21].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 22 and also records Red as its default. Nothing in
			/// the accessors ties it to LEDBar_PowerSupply, so both can hold the same colour byte.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 22, Order = (Int32)3,
				GroupName = "Notification",
				Name = "Tamper alarm LED",
				Description = "Optical signalization of tamper alarm on LED bar (lit)",
				ResourceType = typeof(Nullable<LEDBarColors>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.LEDBarColors.Red)]
			public global::GARMENIX.SDK.ApsDevice.LEDBarColors? LEDBar_TamperAlarm
			{
				// The getter reads slot 22 alone and never falls back to the attribute default.
				get
				{
					if(_configurationElements[22].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.LEDBarColors)_configurationElements[22].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[22].IsDefined == false || _configurationElements[22].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[22].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[22].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[22].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[22].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 23 and uses the Disabled_Enabled enum with a
			/// recorded default of Enabled. It sits in the Notification group at Order 4, after the
			/// three LED settings.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 23, Order = (Int32)4,
				GroupName = "Notification",
				Name = "ID reading beep",
				Description = "Acoustic signalization of ID reading",
				ResourceType = typeof(Nullable<Disabled_Enabled>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Enabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? Beeper_CardReading
			{
				get
				{
					if(_configurationElements[23].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[23].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// Reassigning Enabled to a slot already holding Enabled's byte is a no-op,
						// so a repeated assignment does not leave Changed newly set.
						if(_configurationElements[23].IsDefined == false || _configurationElements[23].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[23].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[23].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[23].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[23].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 24, with Disabled recorded as the default, unlike
			/// Beeper_CardReading whose default is Enabled.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 24, Order = (Int32)5,
				GroupName = "Notification",
				Name = "Tamper alarm beep",
				Description = "Acoustic signalization of tamper alarm",
				ResourceType = typeof(Nullable<Disabled_Enabled>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.Disabled_Enabled.Disabled)]
			public global::GARMENIX.SDK.ApsDevice.Disabled_Enabled? Beeper_TamperAlarm
			{
				get
				{
					if(_configurationElements[24].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.Disabled_Enabled)_configurationElements[24].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						if(_configurationElements[24].IsDefined == false || _configurationElements[24].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[24].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[24].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						// Like every null path here, this writes 0xFF and clears IsDefined, so the
						// property reads null until a value is assigned again.
						_configurationElements[24].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[24].IsDefined = false;
						Changed = true;
					}
				}
			}
			/// <summary>
			/// This property is backed by slot 25 and holds an InputToSignalMappings value with Red
			/// recorded as the default. It is the only IOMapping setting in this class.
			/// </summary>
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Basic)]
			[global::GARMENIX.SDK.DeviceTypeAvailability(DeviceType = global::GARMENIX.SDK.ApsDevice.DeviceTypes.WRE120, DeviceSubType = global::GARMENIX.SDK.ApsDevice.DeviceSubtypes.Keypad_123_456_789_Star0Lock_BrasadexLogo)]
			[global::GARMENIX.SDK.MinFWVersionAvailability(FWVersionUint32 = 0)]
			[global::GARMENIX.SDK.DeviceProperty(Index = 25, Order = (Int32)1,
				GroupName = "IOMapping",
				Name = "IN1 to signal",
				Description = "Select signalization for INPUT 1 = ON status",
				ResourceType = typeof(Nullable<InputToSignalMappings>))]
			[global::System.ComponentModel.DefaultValueAttribute(global::GARMENIX.SDK.ApsDevice.InputToSignalMappings.Red)]
			public global::GARMENIX.SDK.ApsDevice.InputToSignalMappings? IOMapping_Input1Signal
			{
				get
				{
					// An undefined slot 25 returns null, so a caller that needs a concrete mapping
					// must supply its own value when the result is null.
					if(_configurationElements[25].IsDefined)
						return (global::GARMENIX.SDK.ApsDevice.InputToSignalMappings)_configurationElements[25].GetBytes()[(Int32)0x00];
					else
						return null;
				}

				set
				{
					if(value != null)
					{
						// The same compare-then-write rule as the other setters applies. The first
						// assignment to an undefined slot 25 always writes and sets Changed, and
						// later equal assignments do nothing.
						if(_configurationElements[25].IsDefined == false || _configurationElements[25].GetBytes()[(Int32)0x00] != (Byte)value)
						{
							_configurationElements[25].SetBytes(new Byte[] { (Byte)(Byte)value });
							_configurationElements[25].IsDefined = true;
							Changed = true;
						}
					}
					else
					{
						_configurationElements[25].SetBytes(new Byte[] { (Byte)((Byte)(0xFF)) });
						_configurationElements[25].IsDefined = false;
						Changed = true;
					}
				}
			}
		}
	}
}
