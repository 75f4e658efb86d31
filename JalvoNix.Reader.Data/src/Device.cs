namespace JalvoNix.Reader.Data
{
	using JalvoNix.Reader.Interfaces;
	using System.Xml;
	using JalvoNix.Reader.Data;

	/// <summary>
	/// Device class mitigate information about reader data.
	/// </summary>
	public class Device : IChangedInfo, IXmlLoadSave
	{
		/// <summary>
		/// returnes strike type
		/// </summary>
		public enum StrikeControl {Direct,Reverse,Toggle};

		/// <summary>
		/// return type of the beeper
		/// Silent value disables beeper to make any noise
		/// CopyStrik value enables sounds
		/// </summary>
		public enum BeepTypes {CopyStrike,Silent};

		/// <summary>
		/// returns kind o0f Input2 function
		/// Handle value enables an operation of the reader in a specialized mode
		/// REXButton enables outer device connected to input 2 to open door
		/// </summary>
		public enum Input2Functions {Handle,REXButton};

		/// <summary>
		/// returns kind of valid format
		/// </summary>
		public enum WiegandOutputTypes {None,Wiegand26,Wiegand42,Wiegand32,Wiegand44,Input,External,Wiegand56};

		/// <summary>
		/// local variable for changed flag
		/// </summary>
		private bool _changed = true;

		/// <summary>
		/// local member variables for a strike control
		/// </summary>
		private StrikeControl _strikeControl;

		/// <summary>
		/// local member variables for strike time
		/// </summary>
		private byte _strikeTime = 7;

		/// <summary>
		/// local member variables for keypad lock time
		/// </summary>
		private int _keypadLockTime = 300;

		/// <summary>
		/// public property for a strike control
		/// </summary>
		public StrikeControl StrikeCtrl
		{
			get {return _strikeControl;}
			set
			{
				if (_strikeControl != value)
				{
					_strikeControl = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// local member variables for t input2 function
		/// </summary>
		private Input2Functions _input2Function = Input2Functions.REXButton;

		/// <summary>
		/// public property for the Input2Function
		/// </summary>
		public Input2Functions Input2Function
		{
			get {return _input2Function;}
			set
			{
				if (_input2Function != value)
				{
					_changed = true;
					_input2Function = value;
				}
			}
		}

		/// <summary>
		/// local member variables for a beeper type
		/// </summary>
		private BeepTypes _beepType;

		/// <summary>
		/// public property for the BeepType
		/// </summary>
		public BeepTypes BeepType
		{
			get {return _beepType;}
			set
			{
				if (value != _beepType)
				{
					_beepType = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// local member variables for ajar time
		/// </summary>
		private byte _ajarTime = 20;

		/// <summary>
		/// public property for the AjarTime
		/// </summary>
		public byte AjarTime
		{
			get {return _ajarTime;}
			set
			{
				if (_ajarTime != value)
				{
					_ajarTime = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// local memeber variable for Wiegand/Clock&Data option
		/// </summary>
		private WiegandOutputTypes _wiegandOutputType;

		/// <summary>
		/// public property for the WiegendOutputType
		/// </summary>
		public WiegandOutputTypes WiegandOutputType
		{
			get {return _wiegandOutputType;}
			set
			{
				if (_wiegandOutputType != value)
				{
					_wiegandOutputType = value;
					_changed = true;
				}
			}
		}


		/// <summary>
		/// local memeber variable for tamper alarm
		/// </summary>
		private byte _tamperAlarm = 30;

		/// <summary>
		/// the public property for alocal memeber variable for a tamper alarm
		/// </summary>
		public byte TamperAlarm
		{
			get {return _tamperAlarm;}
			set
			{
				if (_tamperAlarm != value)
				{
					_tamperAlarm = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// the local member variable for a forced door alarm
		/// </summary>
		private byte _forcedDoorAlarm = 30;

		/// <summary>
		/// the public property for a forced door alarm
		/// </summary>
		public byte ForcedDoorAlarm
		{
			get {return _forcedDoorAlarm;}
			set
			{
				if (_forcedDoorAlarm != value)
				{
					_forcedDoorAlarm = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// local member variable for a door ajar alarm
		/// </summary>
		private byte _doorAjarAlarm = 0;
		
		/// <summary>
		/// public property for a door ajar alarm 
		/// </summary>
		public byte DoorAjarAlarm
		{
			get {return _doorAjarAlarm;}
			set
			{
				if (_doorAjarAlarm != value)
				{
					_doorAjarAlarm = value;
					_changed = true;
				}
			}
		}

		//###################################
		//EAS events
		//###################################


		private bool _eas_DoorOpenedEnabled = true;
		public bool EAS_DoorOpenedEnabled
		{
			get {return _eas_DoorOpenedEnabled;}
			set
			{
				if (_eas_DoorOpenedEnabled != value)
				{
					_eas_DoorOpenedEnabled = value;
					_changed = true;
				}
			}
		}

		private bool _eas_DoorClosedEnabled = true;
		public bool EAS_DoorClosedEnabled
		{
			get {return _eas_DoorClosedEnabled;}
			set
			{
				if (_eas_DoorClosedEnabled != value)
				{
					_eas_DoorClosedEnabled = value;
					_changed = true;
				}
			}

		}

		private bool _eas_Input2OnEnabled = true;
		public bool EAS_Input2OnEnabled
		{
			get {return _eas_Input2OnEnabled;}
			set
			{
				if (_eas_Input2OnEnabled != value)
				{
					_eas_Input2OnEnabled = value;
					_changed = true;
				}
			}

		}

		private bool _eas_Input2OffEnabled = true;
		public bool EAS_Input2OffEnabled
		{
			get {return _eas_Input2OffEnabled;}
			set
			{
				if (_eas_Input2OffEnabled != value)
				{
					_eas_Input2OffEnabled = value;
					_changed = true;
				}
			}
		}

		private bool _eas_StrikeReleasedEnabled = true;
		public bool EAS_StrikeReleasedEnabled
		{
			get {return _eas_StrikeReleasedEnabled;}
			set
			{
				if (_eas_StrikeReleasedEnabled != value)
				{
					_eas_StrikeReleasedEnabled = value;
					_changed = true;
				}
			}
		}

		private bool _eas_StrikeClosedEnabled = true;
		public bool EAS_StrikeClosedEnabled
		{
			get {return _eas_StrikeClosedEnabled;}
			set
			{
				if (_eas_StrikeClosedEnabled != value)
				{
					_eas_StrikeClosedEnabled = value;
					_changed = true;
				}
			}
		}

		private bool _autoAdjustSummerTimeEnabled = true;
		public bool AutoAdjustSummerTimeEnabled
		{
			get {return _autoAdjustSummerTimeEnabled;}
			set
			{
				if (_autoAdjustSummerTimeEnabled != value)
				{
					_autoAdjustSummerTimeEnabled = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// determines if reader will read user card data as a Wiegand packet
		/// </summary>
		private bool _wdi_Enabled = false;
		public bool WDI_Enabled
		{
			get {return _wdi_Enabled;}
			set
			{
				if (_wdi_Enabled != value)
				{											  
					_wdi_Enabled = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// determines reverse of Wiegand data output
		/// </summary>
		private bool _wdi_Reverse = false;
		public bool WDI_Reverse
		{
			get {return _wdi_Reverse;}
			set
			{
				if (_wdi_Reverse != value)
				{											  
					_wdi_Reverse = value;
					_changed = true;
				}
			}
		}

		/// <summary>
		/// the first data bit that will be used in a valid data stream
		/// </summary>
		private byte _wdi_FirstDataBit = 0;
		public byte WDI_FirstDataBit
		{
			get {return _wdi_FirstDataBit;}
			set
			{
				if (_wdi_FirstDataBit != value)
				{											  
					_wdi_FirstDataBit = value;
					_changed = true;
				}
			}
		}  

		/// <summary>
		/// the last data bit that will be used in a data stream
		/// </summary>
		private byte _wdi_LastDataBit = 56;
		public byte WDI_LastDataBit
		{
			get {return _wdi_LastDataBit;}
			set
			{
				if (_wdi_LastDataBit != value)
				{											  
					_wdi_LastDataBit = value;
					_changed = true;
				}
			}
		}
  

	


		public byte StrikeTime
		{
			get {return _strikeTime;}
			set
			{
				if (_strikeTime != value)
				{
					_strikeTime = value;
					_changed = true;
				}
			}
		}

		public int KeypadLockTime
		{
			get {return _keypadLockTime;}
			set
			{
				if (_keypadLockTime != value)
				{
					_keypadLockTime = value;
					_changed = true;
				}
			}
		}

		public bool Changed()
		{
			return _changed;
		}

		public void SetChanged(bool status)
		{
			_changed = status;
		}

		public XmlElement SaveToXml(XmlDocument doc)
		{
			XmlElement this_node = doc.CreateElement(this.GetType().Name);

			return this_node;
		}

		public void LoadFromXml(XmlNode node)
		{
		}

	}
}
