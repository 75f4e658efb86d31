/*
 * Holds the saved configuration and the live communication state of one reader on the bus, and
 * converts that configuration to and from JalvoNix.ELDARA.DeviceSetting. Every serialized property
 * setter works the same way: it stores a value only when it differs from the current one and then
 * sets Changed, whose own setter raises OnChanged only when the flag actually flips. A few setters
 * also raise tree-view or address-count events. Capability properties are derived from
 * HardwareType, HardwareSubType, FirmwareVersion and the license flags, mostly by calling
 * DeviceInfo helpers. A small packet window, filled by AddPacket and reset by CommunicationOpened
 * and CommunicationClosed, feeds QualityOfCommunication and CommunicationStatus. The DeviceSetting
 * getter builds a fresh settings object from these properties plus fixed values, and its setter
 * copies a settings object back through the public setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace RenvaRex.Classes
{
  /// <summary>
  /// Třída popisující jednu čtečku
  /// </summary>
  public class Reader : TF.XmlLoadSave.XmlLoadSave, IChanged, IHiTClass
  {
    #region Constants

    /// <summary>
    /// Minimální verze firmwaru čtečky HiT
    /// </summary>
    public const Int32 MinHiTFirmwareVersion = 1291;
    #endregion

    #region IHiTClass

    /// <summary>
    /// Kopie ikony ze stromu v TreeView
    /// </summary>
    private System.Drawing.Image _comboBoxImage;

    /// <summary>
    /// Vyvolá se při změně stavu <see cref="Changed"/>
    /// </summary>
    public event System.EventHandler OnChanged;

    /// <summary>
    /// Hodnota identifikující, zda prvek z poslední načtení/uložení došla změna jeho dat
    /// </summary>
    public bool Changed
    {
      // Reads the backing flag, which starts as true, so a freshly constructed reader reports
      // itself as changed until something assigns false.
      get { return this._changed; }
      set
      {
        // The comparison makes OnChanged a transition event. The many setters below assign Changed
        // = true on every edit, but only the first edit after a reset raises OnChanged.
        if (this.Changed != value)
        {
          this._changed = value;
          // The new value is stored before handlers run, so a handler that reads Changed sees the
          // updated state. Handlers run synchronously on the thread that made the assignment.
          if (this.OnChanged != null) this.OnChanged(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// True from construction; only an explicit assignment of false clears it.
    /// </summary>
    private bool _changed = true;

    /// <summary>
    /// Vyvolá se při změně textu, který se zobrazí v TreeView
    /// </summary>
    public event System.EventHandler OnTreeViewTextChanged;

    /// <summary>
    /// Název prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public string Name
    {
      // Plain read; the text shown in the tree is built from this together with HWAddress in
      // TreeViewText.
      get { return this._name; }
      set
      {
        // Assigning the same string is a no-op: neither Changed nor OnTreeViewTextChanged is
        // raised.
        if (this._name != value)
        {
          this._name = value;
          this.Changed = true;
          // Name is the only property that raises OnTreeViewTextChanged. HWAddress and
          // UseForNewIDsRegistration, which also appear in TreeViewText, raise
          // OnTreeViewQuickInfoChanged instead.
          if (this.OnTreeViewTextChanged != null) this.OnTreeViewTextChanged(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Starts as an empty string. If null is assigned, String.Format in TreeViewText and ToString
    /// renders it as empty text.
    /// </summary>
    private string _name = String.Empty;

    /// <summary>
    /// Poznámka k prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public string Note
    {
      get { return this._note; }
      set
      {
        // String comparison by value, so re-entering identical note text does not mark the reader
        // changed.
        if (this._note != value)
        {
          this._note = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts empty; the note is only stored and serialized here and does not appear in any display
    /// text of this class.
    /// </summary>
    private string _note = String.Empty;

    /// <summary>
    /// Zkratka prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public string Shortcut
    {
      get { return this._shortcut; }
      set
      {
        // The shortcut appears only through ToString and ComboBoxString, and changing it raises no
        // display event, only Changed.
        if (this._shortcut != value)
        {
          this._shortcut = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Empty means no shortcut: ToString then omits the bracketed suffix.
    /// </summary>
    private string _shortcut = String.Empty;

    /// <summary>
    /// Vyvolá se při změně rychlých informací zobrazených v TreeView
    /// </summary>
    public event System.EventHandler OnTreeViewQuickInfoChanged;

    /// <summary>
    /// Text, který se zobrazí v TreeView - standardně název zařízení
    /// </summary>
    public string TreeViewText
    {
      get
      {
        // Example: address 5 and name "Door" give "05 - Door". With UseForNewIDsRegistration set,
        // the static rsUseForNewIDsRegistration text is appended, giving "05 - Door (use for
        // collecting IDs)".
        if (!UseForNewIDsRegistration)
          return String.Format("{0} - {1}", this._hwAddress.ToString("00"), this._name);
        else
          return String.Format("{0} - {1} {2}", this._hwAddress.ToString("00"), this._name, rsUseForNewIDsRegistration);
      }
    }

    /// <summary>
    /// Kopie ikony ze stromu v TreeView
    /// </summary>
    public System.Drawing.Image ComboBoxImage
    {
      // A plain holder for an image copied from the tree; setting it does not touch Changed and it
      // is not marked for serialization.
      get { return this._comboBoxImage; }
      set { this._comboBoxImage = value; }
    }

    /// <summary>
    /// Text, který se zobrazí ve vybírací krabičce hodinovek - standardně název zařízení
    /// </summary>
    public string ComboBoxString
    {
      // Delegates to ToString, so the combo text carries the shortcut but never the registration
      // marker that TreeViewText adds.
      get { return this.ToString(); }
    }

    /// <summary>
    /// Texrová reprezentace zařízení
    /// </summary>
    /// <returns>Textový řetězec</returns>
    public override string ToString()
    {
      // Example: address 5, name "Door", shortcut "D1" give "05 - Door (D1)". With an empty or
      // null shortcut the result is "05 - Door".
      return String.Format("{0} - {1}{2}", this.HWAddress.ToString("00"), this.Name, String.IsNullOrEmpty(this.Shortcut) ? String.Empty : String.Format(" ({0})", Shortcut));
    }
    #endregion

    #region Vlastnosti

    /// <summary>
    /// Adresa zařízení na lince
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte HWAddress
    {
      // A byte, so the address ranges 0..255. The "00" format pads single digits (7 becomes "07")
      // and leaves wider values as they are (200 stays "200").
      get { return this._hwAddress; }
      set
      {
        // Only a real change proceeds, so repeated writes of the same address raise no events.
        if (this._hwAddress != value)
        {
          this._hwAddress = value;
          this.Changed = true;
          // The address is part of TreeViewText, but this setter signals it through
          // OnTreeViewQuickInfoChanged rather than OnTreeViewTextChanged.
          if (this.OnTreeViewQuickInfoChanged != null) this.OnTreeViewQuickInfoChanged(this, EventArgs.Empty);
        }
      }
    }
    private byte _hwAddress;


    /// <summary>
    /// Identifikátor prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public Guid Id
    {
      // Identity of the reader within the configuration; it is unrelated to the bus address or the
      // serial number.
      get { return this._id; }
      set
      {
        if (this._id != value)
        {
          this._id = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Each new instance gets a fresh random Guid, which stays until Id is assigned.
    /// </summary>
    private Guid _id = Guid.NewGuid();

    /// <summary>
    /// Identifikátor, zda se v aplikaci zobrazuje daná čtečka
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool Enabled
    {
      // The enabled flag is only stored, serialized and reported to the tree here; no capability
      // or DeviceSetting mapping reads it.
      get { return this._enabled; }
      set
      {
        if (this._enabled != value)
        {
          this._enabled = value;
          this.Changed = true;
          // Enabled state is treated as quick info, the same channel as the address.
          if (this.OnTreeViewQuickInfoChanged != null) this.OnTreeViewQuickInfoChanged(this, EventArgs.Empty);
        }
      }
    }
    private bool _enabled = true;


    /// <summary>
    /// Hodnota určující dobu otevření dveří po předání karty. Od verze FW 7.5 je i nula platná.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)5)]
    public byte StrikeTime
    {
      // Written unchanged to DeviceSetting.DoorLockReleaseTime and read back from it. No range
      // check is made, so 0 and 255 are both stored as given.
      get { return this._strikeTime; }
      set
      {
        if (this._strikeTime != value)
        {
          this._strikeTime = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Matches the DefaultValue attribute of 5.
    /// </summary>
    private byte _strikeTime = 5;

    /// <summary>
    /// Šířka pulzu ovládání zámku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)20)]
    public byte StrikePulseWidth
    {
      // Written unchanged to DeviceSetting.DoorLockPulseWidth and read back from it; no range
      // check.
      get { return this._strikePulseWidth; }
      set
      {
        if (this._strikePulseWidth != value)
        {
          this._strikePulseWidth = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Matches the DefaultValue attribute of 20.
    /// </summary>
    private byte _strikePulseWidth = 20;

    /// <summary>
    /// Hodnota určující sekvenci pípnutí při odemčení dveří
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(true)]
    public bool BeepOnStrikeRelease
    {
      // Maps one-to-one to DeviceSetting.DoorLockAcousticSignalForRelease in both directions.
      get { return this._beepOnStrikeRelease; }
      set
      {
        if (this._beepOnStrikeRelease != value)
        {
          this._beepOnStrikeRelease = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts true, matching its DefaultValue attribute.
    /// </summary>
    private bool _beepOnStrikeRelease = true;

    /// <summary>
    /// Hodnota určující, zda žlutá LED indikuje stav zámku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(true)]
    public bool LedOnStrikeRelease
    {
      // Maps one-to-one to DeviceSetting.YellowLEDIndicatesDoorLockStatus in both directions. The
      // backing field starts at false.
      get { return this._ledOnStrikeRelease; }
      set
      {
        if (this._ledOnStrikeRelease != value)
        {
          this._ledOnStrikeRelease = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Hodnota určující, zda žlutá LED indikuje stav zámku
    /// </summary>
    private bool _ledOnStrikeRelease;


    /// <summary>
    /// Funkce prvního vstupu
    /// </summary>
    public enum Input1Functions : int { DoorContact, RequestToExitButton, DigitalInput = DoorContact, SignalReceiving = DoorContact };
    /// <summary>
    /// Funkce prvního vstupu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(Input1Functions.DoorContact)]
    public Input1Functions Input1Function
    {
      // Input1Functions has only two distinct values: DigitalInput and SignalReceiving are aliases
      // of DoorContact, so comparing against any of them is the same test. DeviceSetting writes
      // RequestToExitButton as such and everything else as DoorContact.
      get { return _input1Function; }
      set
      {
        if (_input1Function != value)
        {
          _input1Function = value;
          Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at the enum's zero value, DoorContact.
    /// </summary>
    private Input1Functions _input1Function;

    /// <summary>
    /// Funkce druhého vstupu
    /// </summary>
    public enum Input2Functions : int { RequestToExitButton, None, HandleContact, Disabling, RequestToExit = RequestToExitButton, Handle = HandleContact, Tamper = None, Undefined = None, AdditionKeypadForReasonCode = None };
    /// <summary>
    /// Funkce druhého vstupu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(Input2Functions.RequestToExitButton)]
    public Input2Functions Input2Function
    {
      // Input2Functions has four distinct values, RequestToExitButton 0, None 1, HandleContact 2
      // and Disabling 3. Tamper, Undefined and AdditionKeypadForReasonCode all equal None, so
      // selecting any of them is stored and sent to the device as None.
      get { return _input2Function; }
      set
      {
        if (_input2Function != value)
        {
          _input2Function = value;
          Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at zero, which is RequestToExitButton, matching the DefaultValue attribute.
    /// </summary>
    private Input2Functions _input2Function;

    /// <summary>
    /// Tmel nebo Odzamknutí
    /// </summary>
    public enum IOStatuses : int { Off, On, Close = Off, LOW_Status = Off, Ignored = On };
    /// <summary>
    /// Tmel nebo Odzamknutí
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(IOStatuses.On)]
    public IOStatuses Input2DisabledStatus
    {
      // IOStatuses has two values: Close and LOW_Status equal Off, and Ignored equals On.
      // DeviceSetting maps On to CelkoveBeep_Otevreno and anything else to
      // ZkratovaniZemTmel_Zavreno.
      get { return this._input2DisabledStatus; }
      set
      {
        if (this._input2DisabledStatus != value)
        {
          this._input2DisabledStatus = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts On, matching the DefaultValue attribute.
    /// </summary>
    private IOStatuses _input2DisabledStatus = IOStatuses.On;

    /// <summary>
    /// Funkce třetího vstupu
    /// </summary>
    public enum IO3Functions : int { Tamper = 0, Disabling, Synchronizing, RequestToExitButton, None = Tamper, NoFunction = Tamper, DisableInput = Disabling, SyncReaderOutput = Synchronizing };
    /// <summary>
    /// Funkce třetího vstupu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(IO3Functions.Tamper)]
    public IO3Functions IO3Function
    {
      // IO3Functions values are Tamper 0, Disabling 1, Synchronizing 2 and RequestToExitButton 3.
      // None and NoFunction are aliases of Tamper, so choosing "none" sends
      // ThirdInputFunctionSettings.Tamper to the device.
      get { return _io3Function; }
      set
      {
        if (_io3Function != value)
        {
          _io3Function = value;
          Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at zero, which is Tamper.
    /// </summary>
    private IO3Functions _io3Function;

    /// <summary>
    /// Tmel nebo Odzamknutí
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(IOStatuses.On)]
    public IOStatuses IO3DisabledStatus
    {
      // Maps to DeviceSetting.Input3DisableStatus with the same On/other rule as
      // Input2DisabledStatus.
      get { return this._io3DisabledStatus; }
      set
      {
        if (this._io3DisabledStatus != value)
        {
          this._io3DisabledStatus = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts On, matching the DefaultValue attribute.
    /// </summary>
    private IOStatuses _io3DisabledStatus = IOStatuses.On;

    /// <summary>
    /// Funkce rozdělení čteček na master a slave
    /// </summary>
    public enum SynchronizationRoles : int { Master, Slave };
    /// <summary>
    /// Funkce rozdělení čteček na master a slave
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(SynchronizationRoles.Slave)]
    public SynchronizationRoles IO3SynchronizationRole
    {
      // Only Master maps to ReadingSynchronizationModes.Master; every other value, including
      // Slave, is sent as Slave.
      get { return this._io3SynchronizationRole; }
      set
      {
        if (this._io3SynchronizationRole != value)
        {
          this._io3SynchronizationRole = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at the enum's zero value, which is Master.
    /// </summary>
    private SynchronizationRoles _io3SynchronizationRole;

    /// <summary>
    /// Hodnota určující, zda je zem připojena na výstup +, nebo -
    /// </summary>
    public enum StrikeControls : int { Direct, Reverse };
    /// <summary>
    /// Hodnota určující, zda je zem připojena na výstup +, nebo -
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(StrikeControls.Direct)]
    public StrikeControls StrikeControl
    {
      // Reverse is sent as DoorLockMinus and Direct as DoorLockPlus. On reading back, only
      // DoorLockMinus yields Reverse; any other value yields Direct.
      get { return this._strikeControl; }
      set
      {
        if (this._strikeControl != value)
        {
          this._strikeControl = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at zero, Direct.
    /// </summary>
    private StrikeControls _strikeControl;

    /// <summary>
    /// Typ přivírače
    /// </summary>
    public enum StrikeControlTypes : int { Standard, Toggle, Pulse, HoldingMagnet, Simple = Standard, ElectricStrike = Standard, Permanently = Standard, Beep = Toggle, StrikePulsed = Pulse, Lock = HoldingMagnet };
    /// <summary>
    /// Typ přivírače
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(StrikeControlTypes.Standard)]
    public StrikeControlTypes StrikeControlType
    {
      // StrikeControlTypes has four distinct values: Standard 0, Toggle 1, Pulse 2 and
      // HoldingMagnet 3. Simple, ElectricStrike and Permanently equal Standard, Beep equals
      // Toggle, StrikePulsed equals Pulse, and Lock equals HoldingMagnet.
      get { return this._strikeControlType; }
      set
      {
        if (this._strikeControlType != value)
        {
          this._strikeControlType = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at Standard, which DeviceSetting sends as StandardMode.
    /// </summary>
    private StrikeControlTypes _strikeControlType;

    /// <summary>
    /// Index trvalého odemčení dveří 0..8
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte PermanentStrikeReleaseScheduleIndex
    {
      // The setter does not enforce the 0..8 range; any byte goes straight to
      // DeviceSetting.PermanentDoorLockRelease_ScheduleIndex.
      get { return this._permanentStrikeReleaseScheduleIndex; }
      set
      {
        if (this._permanentStrikeReleaseScheduleIndex != value)
        {
          this._permanentStrikeReleaseScheduleIndex = value;
          this.Changed = true;
        }
      }
    }
    private byte _permanentStrikeReleaseScheduleIndex;

    /// <summary>
    /// Hodnota určující délku trvání zvukového signálu v sekundách.
    /// Rozsah 0 - 255, kde 0 nebo 255 = konstantní signalizace.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte TamperAlarmTime
    {
      // Sent as DeviceSetting.TamperAlarmAcousticSignalizationTime without conversion.
      get { return this._tamperAlarmTime; }
      set
      {
        if (this._tamperAlarmTime != value)
        {
          this._tamperAlarmTime = value;
          this.Changed = true;
        }
      }
    }
    private byte _tamperAlarmTime;

    /// <summary>
    /// Hodnota určující délku trvání zvukového signálu v sekundách.
    /// Rozsah 0 - 255, kde 0 nebo 255 = konstantní signalizace.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte ForcedDoorAlarmTime
    {
      // Sent as DeviceSetting.ForcedDoorAcousticSignalizationTime without conversion.
      get { return this._forcedDoorAlarmTime; }
      set
      {
        if (this._forcedDoorAlarmTime != value)
        {
          this._forcedDoorAlarmTime = value;
          this.Changed = true;
        }
      }
    }
    private byte _forcedDoorAlarmTime;

    /// <summary>
    /// Doba, po jejímž uplynutí se otevřené dveře vyhodnotí jako neuzavřené
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte DoorAjarTime
    {
      // Sent as DeviceSetting.DoorAjarTime without conversion.
      get { return this._doorAjarTime; }
      set
      {
        if (this._doorAjarTime != value)
        {
          this._doorAjarTime = value;
          this.Changed = true;
        }
      }
    }
    private byte _doorAjarTime;

    /// <summary>
    /// Délka trvání zvukového signálu v sekundách. Rozsah 0 - 255, kde 0 nebo 255 = konstantní signalizace.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte DoorAjarAlarmTime
    {
      // Sent as DeviceSetting.DoorAjarAcousticSignalizationTime without conversion.
      get { return this._doorAjarAlarmTime; }
      set
      {
        if (this._doorAjarAlarmTime != value)
        {
          this._doorAjarAlarmTime = value;
          this.Changed = true;
        }
      }
    }
    private byte _doorAjarAlarmTime;

    /// <summary>
    /// Délka trvání zvukového signálu v sekundách při přetížení výstupu. Rozsah 0-255, kde 0 nebo 255 = konstantní signalizace.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte OutputOverloadAlarmTime
    {
      // Sent as DeviceSetting.OutputOverloadAlarmAcousticSignalizationTime. Unlike its siblings it
      // carries no DefaultValue attribute.
      get { return this._outputOverloadAlarmTime; }
      set
      {
        if (this._outputOverloadAlarmTime != value)
        {
          this._outputOverloadAlarmTime = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at 30.
    /// </summary>
    private byte _outputOverloadAlarmTime = 30;

    /// <summary>
    /// Hodnota určující, zda při aktivním tamperu v nastaveném intervalu odemknout dveře.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(true)]
    public bool EnableREXButtonWhileTamperActive
    {
      // Sent as DeviceSetting.ReleaseLockWithREXButtonWhileTamperEnabled in both directions.
      get { return this._enableREXButtonWhileTamperActive; }
      set
      {
        if (this._enableREXButtonWhileTamperActive != value)
        {
          this._enableREXButtonWhileTamperActive = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts true, matching the DefaultValue attribute.
    /// </summary>
    private bool _enableREXButtonWhileTamperActive = true;

    /// <summary>
    /// Reakce klávesnice
    /// </summary>
    public enum KeypadTypes : int { KeyCode, PIN, ID, Standard = KeyCode, ProgrammableKeycode = KeyCode, Numeric = KeyCode, OnlyDigits = KeyCode, FixedKeycode = PIN, IDRedirector = ID, DMFKeypad = ID };
    /// <summary>
    /// Reakce klávesnice
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(KeypadTypes.ID)]
    public KeypadTypes KeypadType
    {
      // KeypadTypes values are KeyCode 0, PIN 1 and ID 2, and the remaining names are aliases of
      // these three. DeviceSetting uses this property only when HasKeypad is true.
      get { return this._keypadType; }
      set
      {
        if (this._keypadType != value)
        {
          this._keypadType = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at the enum's zero value, KeyCode.
    /// </summary>
    private KeypadTypes _keypadType;

    /// <summary>
    /// Délka trvání zablokování klávesnice při menším počtu číslic, než je potřeba. Rozsah 0 až 60 [vteřin] (po uplynutí času se vyvolá událost Keypad stuck event). Od FW 6.6 lze uvést i číslo 0, které čeká na číslici DOREQ|enter.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)30)]
    public byte KeypadLockTime
    {
      // The 0..60 range is not enforced; the byte goes straight to DeviceSetting.KeypadLockTime.
      get { return this._keypadLockTime; }
      set
      {
        if (this._keypadLockTime != value)
        {
          this._keypadLockTime = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at 30, matching the DefaultValue attribute.
    /// </summary>
    private byte _keypadLockTime = 30;

    /// <summary>
    /// Index potlačeni PIN kódu 0..8
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte SuppressPINScheduleIndex
    {
      // Sent as DeviceSetting.SuppressPINDemand_ScheduleIndex. The separate disarm schedule index
      // is always written as 0.
      get { return this._suppressPINScheduleIndex; }
      set
      {
        if (this._suppressPINScheduleIndex != value)
        {
          this._suppressPINScheduleIndex = value;
          this.Changed = true;
        }
      }
    }
    private byte _suppressPINScheduleIndex;

    /// <summary>
    /// Hodnota určující, zda jsou dostupné pokročilé funkce (false = nejsou dostupné pokročilé funkce, true = pokročilé funkce jsou dostupné).
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool AdvancedFunction
    {
      // Besides being copied to DeviceSetting, for an RD4_1 device this flag decides
      // REXButtonAvailable.
      get { return this._advancedFunction; }
      set
      {
        if (this._advancedFunction != value)
        {
          this._advancedFunction = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts false, so an RD4_1 reader reports a REX button until the flag is set.
    /// </summary>
    private bool _advancedFunction = false;


    /// <summary>
    /// Výběr funkce
    /// </summary>
    public enum WiegandInterfaceFunctions : int { Standard, EntryReader, ExternalReader, IDOnly = Standard, Output3 = Standard, ConnectReader = ExternalReader };
    /// <summary>
    /// Výběr funkce
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(WiegandInterfaceFunctions.Standard)]
    public WiegandInterfaceFunctions WiegandInterfaceFunction
    {
      // Used only for devices that are neither Wiegand controllers nor boxes. There, EntryReader
      // is sent as EntryReader, ExternalReader as DefaultAuxIsWIO, and anything else as
      // NoSignalization. IDOnly and Output3 equal Standard, and ConnectReader equals
      // ExternalReader.
      get { return this._wiegandInterfaceFunction; }
      set
      {
        if (this._wiegandInterfaceFunction != value)
        {
          this._wiegandInterfaceFunction = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at Standard, which those devices send as NoSignalization.
    /// </summary>
    private WiegandInterfaceFunctions _wiegandInterfaceFunction = WiegandInterfaceFunctions.Standard;

    #region Verze software

    /// <summary>
    /// Podverze prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte FirmwareVersionMinor
    {
      // Low byte of the numeric FirmwareVersion.
      get { return this._firmwareVersionMinor; }
      set
      {
        if (this._firmwareVersionMinor != value)
        {
          this._firmwareVersionMinor = value;
          this.Changed = true;
        }
      }
    }
    private byte _firmwareVersionMinor;

    /// <summary>
    /// Verze prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte FirmwareVersionMajor
    {
      // High byte of the numeric FirmwareVersion; raising it by one adds 256 to that number.
      get { return this._firmwareVersionMajor; }
      set
      {
        if (this._firmwareVersionMajor != value)
        {
          this._firmwareVersionMajor = value;
          this.Changed = true;
        }
      }
    }
    private byte _firmwareVersionMajor;

    /// <summary>
    /// Build prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public UInt16 FirmwareVersionBuild
    {
      // Not part of FirmwareVersion, so no capability check depends on it; DeviceInfoString shows
      // it only when it is above zero.
      get { return this._firmwareVersionBuild; }
      set
      {
        if (this._firmwareVersionBuild != value)
        {
          this._firmwareVersionBuild = value;
          this.Changed = true;
        }
      }
    }
    private UInt16 _firmwareVersionBuild;

    /// <summary>
    /// Numerická verze firmwaru
    /// </summary>
    public Int32 FirmwareVersion
    {
      get
      {
        // Encodes major and minor as major * 256 + minor, giving a range of 0..65535. Example:
        // major 5 and minor 11 give 1291, which equals MinHiTFirmwareVersion. Version thresholds
        // elsewhere in this class compare against this same encoding.
        unchecked { return this._firmwareVersionMajor * 256 + this._firmwareVersionMinor; }
      }
    }

    #endregion

    #region SN a typ prvku

    /// <summary>
    /// Sériové číslo
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public UInt32 SerialNumber
    {
      // Source of both SerialNumberHex and TFFWFileName.
      get { return _serialNumber; }
      set
      {
        if (_serialNumber != value)
        {
          _serialNumber = value;
          Changed = true;
        }
      }
    }
    private UInt32 _serialNumber;

    /// <summary>
    /// Hexadecimální reprezentace sériového čísla
    /// </summary>
    public string SerialNumberHex
    {
      // Prints the bytes lowest first, two hex digits each. Example: 0x12345678 gives "78563412",
      // and 0x000000AB gives "AB000000".
      get { return ((this.SerialNumber >> 0) & 0xFF).ToString("X2") + ((this.SerialNumber >> 8) & 0xFF).ToString("X2") + ((this.SerialNumber >> 16) & 0xFF).ToString("X2") + ((this.SerialNumber >> 24) & 0xFF).ToString("X2"); }
    }

    /// <summary>
    /// Typ prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public JalvoNix.ELDARA.DeviceInfo.HardwareTypes HardwareType
    {
      // HardwareType and HardwareSubType drive nearly every Supports*, Has* and Is* property
      // below. Changing either one alters those answers without raising any event other than
      // OnChanged.
      get { return _hardwareType; }
      set
      {
        if (_hardwareType != value)
        {
          _hardwareType = value;
          Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceInfo.HardwareTypes _hardwareType;

    /// <summary>
    /// Podtyp prvku
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public JalvoNix.ELDARA.DeviceInfo.HardwareSubTypes HardwareSubType
    {
      // Most capability helpers take only the subtype; SupportsInput1, SupportsEntryReader and the
      // 13.56 MHz check in DeviceSetting also consult HardwareType.
      get { return _hardwareSubType; }
      set
      {
        if (_hardwareSubType != value)
        {
          _hardwareSubType = value;
          Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceInfo.HardwareSubTypes _hardwareSubType;

    #endregion

    #region Licence

    /// <summary>
    /// Je v reálu licencováno HiT
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseHiT
    {
      // Together with FirmwareVersion, this decides IsHiT.
      get { return this._licenseHiT; }
      set
      {
        if (this._licenseHiT != value)
        {
          this._licenseHiT = value;
          this.Changed = true;
        }
      }
    }
    private bool _licenseHiT = false;

    /// <summary>
    /// Je v reálu licencován MLC archiv událostí
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseMLC
    {
      // Within this class it is read only by HardwareTypeString, where it adds 4 to info byte 5.
      get { return this._licenseMLC; }
      set
      {
        if (this._licenseMLC != value)
        {
          this._licenseMLC = value;
          this.Changed = true;
        }
      }
    }
    private bool _licenseMLC = false;

    /// <summary>
    /// Je v reálu licencován MLE archiv událostí
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseMLE
    {
      // Decides EventsArchiveLicensed for a non-HiT reader and adds 1 to info byte 5 in
      // HardwareTypeString.
      get { return this._licenseMLE; }
      set
      {
        if (this._licenseMLE != value)
        {
          this._licenseMLE = value;
          this.Changed = true;
        }
      }
    }
    private bool _licenseMLE = false;

    /// <summary>
    /// Je v reálu licencován HEA archiv událostí
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseHEA
    {
      // Decides EventsArchiveLicensed only when the reader is HiT.
      get { return this._licenseHEA; }
      set
      {
        if (this._licenseHEA != value)
        {
          this._licenseHEA = value;
          this.Changed = true;
        }
      }
    }
    private bool _licenseHEA = false;

    /// <summary>
    /// Je v reálu licencována možnost používání HiT Pro Schedules
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseHTP
    {
      // Consulted by SchedulesLicensed only when the reader is HiT.
      get { return this._licenseHTP; }
      set
      {
        if (this._licenseHTP != value)
        {
          this._licenseHTP = value;
          this.Changed = true;
        }
      }
    }
    private bool _licenseHTP = false;

    /// <summary>
    /// Je v reálu licencován HiT System Reader
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool LicenseSystemReader
    {
      // Becomes info byte 11 (1 or 0) in HardwareTypeString.
      get { return this._licenseSystemReader; }
      set
      {
        if (this._licenseSystemReader != value)
        {
          this._licenseSystemReader = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Unlike the other license flags, this one starts true.
    /// </summary>
    private bool _licenseSystemReader = true;

    #endregion 

    #region HiT nastavení

    /// <summary>
    /// Indikuje, že do HW nemá být zapsána konfigurace formátu ID.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool DoNotWriteIDFormatConfiguration
    {
      // Nothing in this class reads the flag; it is stored, serialized and marks Changed.
      get { return this._doNotWriteIDFormatConfiguration; }
      set
      {
        if (this._doNotWriteIDFormatConfiguration != value)
        {
          this._doNotWriteIDFormatConfiguration = value;
          this.Changed = true;
        }
      }
    }
    private bool _doNotWriteIDFormatConfiguration = false;
    #endregion

    #region Dostupnosti vlastností pro čtečku

    /// <summary>
    /// Indikuje, zda je čtečka HiT
    /// </summary>
    public bool IsHiT
    {
      get
      {
        // Both conditions must hold. Example: firmware 5.11 (1291) with LicenseHiT false is not
        // HiT, and firmware 5.10 (1290) with the license is not HiT either.
        return (this.FirmwareVersion >= MinHiTFirmwareVersion) && LicenseHiT;
      }
    }

    /// <summary>
    /// Jsou licencovány HiT Pro Schedules pro čtečku
    /// </summary>
    public bool SchedulesLicensed
    {
      get
      {
        // Every non-HiT reader counts as licensed for schedules; a HiT reader needs LicenseHTP.
        return !this.IsHiT || this._licenseHTP;
      }
    }

    /// <summary>
    /// Jsou licencovány události vyšších typů
    /// </summary>
    public bool EventsArchiveLicensed
    {
      get
      {
        // Picks the license by reader generation: HEA for HiT readers and MLE for the rest.
        // LicenseMLC plays no part.
        return (this.IsHiT) ? this._licenseHEA : this._licenseMLE;
      }
    }

    /// <summary>
    /// Indikuje, zda je čtečka v novém pásmu čísel, a zda je strike pulse control v jejím firmwaru.
    /// </summary>
    public bool SupportsStrikePulseControl
    {
      // The decision lies entirely in DeviceInfo, which takes the subtype and the encoded firmware
      // number.
      get { return JalvoNix.ELDARA.DeviceInfo.IsStrikePulseControlAvailable(this.HardwareSubType, this.FirmwareVersion); }
    }

    /// <summary>
    /// Indikuje, zda je zařízení klávesnicové
    /// </summary>
    public bool HasKeypad
    {
      // Depends on the subtype alone, so it changes as soon as HardwareSubType is loaded.
      // DeviceSetting uses it to choose how the keypad function is written.
      get { return JalvoNix.ELDARA.DeviceInfo.KeypadAvailable(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, zda má zařízení klávesnici s volbou důvodu
    /// </summary>
    public bool HasReasonKeypad
    {
      get { return JalvoNix.ELDARA.DeviceInfo.ReasonKeypadInternalAvailable(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, zda má zařízení klávesnici se zvonkem
    /// </summary>
    public bool HasBellKeypad
    {
      get { return JalvoNix.ELDARA.DeviceInfo.BellKeypadInternalAvailable(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, zda je to čtečka (jde připojit druhá čtečka, nebo různá tlačítka)
    /// </summary>
    public bool SupportsWIO22
    {
      get
      {
        // Subtype-only check, delegated to DeviceInfo.
        return JalvoNix.ELDARA.DeviceInfo.WIO22ConnectionAvailable(this.HardwareSubType);
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení čtečka. Wiegand input je přítomný z 6.15 a výše.
    /// </summary>
    public bool SupportsWiegandInput
    {
      get
      {
        // Also used as the first alternative in SupportsEntryReader.
        return JalvoNix.ELDARA.DeviceInfo.WiegandInputAvailable(this.HardwareSubType, this.FirmwareVersion);
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení potomkem (externím čtecím zařízením)
    /// </summary>
    public bool SupportsExternalReader
    {
      get
      {
        return JalvoNix.ELDARA.DeviceInfo.ExternalReaderAvailable(this.HardwareSubType);
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení vstupní čtečkou od FW 6.15 u Wiegand vstupních zařízení, nebo čtecích zařízení.
    /// </summary>
    public bool SupportsEntryReader
    {
      get
      {
        // True in two cases. The first is when DeviceInfo reports Wiegand input and the encoded
        // firmware is at least 1796. The second is when HardwareType is one of the listed raw
        // values. Within that list, type 82 qualifies only when the subtype is not 21046, and
        // subtype 20995 qualifies only with firmware of at least 1795.
        return
          (JalvoNix.ELDARA.DeviceInfo.WiegandInputAvailable(this.HardwareSubType, this.FirmwareVersion) && this.FirmwareVersion >= 1796)
          || 
          (
            (int)this.HardwareType == 146 ||
            (int)this.HardwareType == 246 ||
            (int)this.HardwareType == 148 ||
            (int)this.HardwareType == 248 ||
            (int)this.HardwareType == 147 ||
            (int)this.HardwareType == 247 ||
            (int)this.HardwareType == 46 ||
            (int)this.HardwareType == 6 ||
            (int)this.HardwareType == 47 ||
            (int)this.HardwareType == 7 ||
            (int)this.HardwareType == 48 ||
            (int)this.HardwareType == 8 ||
            (int)this.HardwareType == 31 ||
            (int)this.HardwareType == 58 ||
            (int)this.HardwareType == 59 ||
            (int)this.HardwareType == 64 ||
            (int)this.HardwareType == 65 ||
            (int)this.HardwareType == 66 ||
            (int)this.HardwareType == 67 ||
            (int)this.HardwareType == 166 ||
            (int)this.HardwareType == 167 ||
            (int)this.HardwareType == 73 ||
            (int)this.HardwareType == 76 ||
            (int)this.HardwareType == 77 ||
            (int)this.HardwareType == 78 ||
            (int)this.HardwareType == 79 ||
            (int)this.HardwareType == 81 ||
            ((int)this.HardwareType == 82 && (int)this.HardwareSubType != 21046) ||
            (int)this.HardwareType == 158 ||
            ((int)this.HardwareSubType == 20995 && this.FirmwareVersion >= 1795)
          );
      }
    }

    /// <summary>
    /// Indikuje, zda je na čtečce tlačítko REX. Od FW 6.16 nemá REX čtečka Advanced funkci.
    /// </summary>
    public bool REXButtonAvailable
    {
      get
      {
        // An RD4_1 has the button unless AdvancedFunction is on. Any other type has it unless it
        // is an Aperio controller or a box, and AdvancedFunction is ignored for those.
        if (this.HardwareType != JalvoNix.ELDARA.DeviceInfo.HardwareTypes.RD4_1)
          return !this.IsAperioController && !this.IsBox;
        else
          return !this.AdvancedFunction;
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení se třetím výstupem
    /// </summary>
    public bool SupportsOutput3
    {
      // Subtype-only check, delegated to DeviceInfo.
      get { return JalvoNix.ELDARA.DeviceInfo.Output3Available(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, zda je zařízení s prvním vstupem
    /// </summary>
    public bool SupportsInput1
    {
      get
      {
        // Unlike SupportsInput2 and SupportsInput3, this check passes both the type and the
        // subtype.
        return JalvoNix.ELDARA.DeviceInfo.Input1Available(this.HardwareType, this.HardwareSubType);
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení se druhým vstupem
    /// </summary>
    public bool SupportsInput2
    {
      get
      {
        return JalvoNix.ELDARA.DeviceInfo.Input2Available(this.HardwareSubType);
      }
    }

    /// <summary>
    /// Indikuje, zda je zařízení se třetím vstupem
    /// </summary>
    public bool SupportsInput3
    {
      get
      {
        return JalvoNix.ELDARA.DeviceInfo.Input3Available(this.HardwareSubType);
      }
    }

    /// <summary>
    /// Indikuje, zda zařízení podporuje detekci přetížení prvního výstupu
    /// </summary>
    public bool SupportsOutput1BlankingFilter
    {
      // Tells whether Output1OverloadBlankingFilter has any effect on this device; the filter is
      // still written to DeviceSetting either way.
      get { return JalvoNix.ELDARA.DeviceInfo.Output1OverloadDetectionAvailable(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, zda zařízení podporuje detekci přetížení druhého výstupu
    /// </summary>
    public bool SupportsOutput2BlankingFilter
    {
      // The counterpart for Output2OverloadBlankingFilter.
      get { return JalvoNix.ELDARA.DeviceInfo.Output2OverloadDetectionAvailable(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, jestli zařízení je krabička (CEB...).
    /// </summary>
    public bool IsBox
    {
      // Also changes REXButtonAvailable and the Wiegand branch taken in the DeviceSetting getter.
      get { return JalvoNix.ELDARA.DeviceInfo.IsBox(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, jestli je zařízení Aperio Controller
    /// </summary>
    public bool IsAperioController
    {
      // Used by REXButtonAvailable for all non-RD4_1 devices.
      get { return JalvoNix.ELDARA.DeviceInfo.IsAperioController(this.HardwareSubType); }
    }

    /// <summary>
    /// Indikuje, jestli je zařízení Wiegand Controller
    /// </summary>
    public bool IsWiegandController
    {
      // When true, the DeviceSetting getter takes the Wiegand-controller branch first, ahead of
      // the box check.
      get { return JalvoNix.ELDARA.DeviceInfo.IsWiegandController(this.HardwareSubType); }
    }

    /// <summary>
    /// Předpokládá, že byly načteny všechny informace o zařízení a zjišťuje, zda zařízení podporuje Advanced Function.
    /// </summary>
    public bool SupportsAdvancedFunction
    {
      get
      {
        // Depends on HardwareSubType and FirmwareVersion both being loaded, because the check
        // reads whatever values they currently hold.
        return JalvoNix.ELDARA.DeviceInfo.AdvancedFunctionAvailable(this.HardwareSubType, this.FirmwareVersion);
      }
    }

    /// <summary>
    /// Indikuje, zda zařízení podporuje úsporný režim
    /// </summary>
    public bool SupportsPowersave
    {
      get
      {
        // Passes a fixed zero as the third argument to DeviceInfo.
        return JalvoNix.ELDARA.DeviceInfo.IsPowersaveFunctionAvailable(this.HardwareSubType, this.FirmwareVersion, (byte)0);
      }
    }

    /// <summary>
    /// Like SupportsPowersave, this asks DeviceInfo with the subtype, FirmwareVersion and a fixed
    /// zero third argument. AlsSensitivitySetting is the matching setting.
    /// </summary>
    public bool SupportsAls
    {
      get
      {
        return JalvoNix.ELDARA.DeviceInfo.IsAlsSensorAvailable(this.HardwareSubType, this.FirmwareVersion, (byte)0);
      }
    }

    /// <summary>
    /// Indikuje, jestli zařízení podporuje Request to exit button
    /// </summary>
    public bool SupportsInput3RequestToExitButtonFunction
    {
      // Delegates to DeviceInfo with the subtype and the encoded firmware number.
      get { return JalvoNix.ELDARA.DeviceInfo.IsIO3RequestToExitButtonFunctionAvailable(this.HardwareSubType, this.FirmwareVersion); }
    }

    /// <summary>
    /// Indikuje platnost prvku
    /// </summary>
    public bool Valid
    {
      // A constant; no state of the reader can make it false.
      get { return true; }
    }

    #endregion

    #region Threading

    /// <summary>
    /// Pole reprezentující všechny dostupné Operation Frame
    /// </summary>
    private List<JalvoNix.ELDARA.Packet> _packets = new List<JalvoNix.ELDARA.Packet>();

    /// <summary>
    /// datum a čas otevření komunikace.
    /// </summary>
    private DateTime _communicationOpenDateTime = DateTime.MinValue;

    /// <summary>
    /// Datum poslední události ze čtečky
    /// </summary>
    private DateTime _lastPacketDateTime = DateTime.MinValue;

    #endregion

    #region Parsed data

    /// <summary>
    /// Indikuje, zda ze čtečky bude či nebude číst události.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool ReadEventsArchive
    {
      // Stored and serialized here; the reading of events happens outside this class.
      get { return this._readEventsArchive; }
      set
      {
        if (this._readEventsArchive != value)
        {
          this._readEventsArchive = value;
          this.Changed = true;
        }
      }
    }

    /// <summary>
    /// Hodnota určující, zda se ze čtečky čtou události
    /// </summary>
    private bool _readEventsArchive = true;

    #endregion

    #region Cesty k souborům

    /// <summary>
    /// Indikuje, zda je čtečka použita k registraci nových IDček
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public bool UseForNewIDsRegistration
     {
      // The flag is rendered into TreeViewText through the static rsUseForNewIDsRegistration text.
      get { return this._useForNewIDsRegistration; }
      set
      {
        if (value != this._useForNewIDsRegistration)
        {
          this._useForNewIDsRegistration = value;
          this.Changed = true;
          // The tree is notified first, then subscribers of
          // OnUseReaderForNewIDsRegistrationChanged, so those subscribers run after the tree has
          // been updated.
          if (this.OnTreeViewQuickInfoChanged != null) this.OnTreeViewQuickInfoChanged(this, EventArgs.Empty);
          if (this.OnUseReaderForNewIDsRegistrationChanged != null) this.OnUseReaderForNewIDsRegistrationChanged(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// A static, mutable string shared by every reader. Reassigning it changes every TreeViewText
    /// but raises no event.
    /// </summary>
    public static string rsUseForNewIDsRegistration = "(use for collecting IDs)";
    /// <summary>
    /// Hodnota určující, zda je daná čtečka použita k čtení IDček při registraci
    /// </summary>
    private bool _useForNewIDsRegistration = false;

    /// <summary>
    /// Maximální počet IDček
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public int MaxIDCount
    {
      // No range check is made; it starts at 0 and takes whatever is assigned.
      get { return this._maxIDCount; }
      set
      {
        if (this._maxIDCount != value)
        {
          this._maxIDCount = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Maximální počet IDček
    /// </summary>
    private int _maxIDCount = 0;

    /// <summary>
    /// Vyvolá se při změně zda je čtečka použita k registraci nových IDček
    /// </summary>
    public event System.EventHandler OnUseReaderForNewIDsRegistrationChanged;

    /// <summary>
    /// Libovolná data připojená k čtečce
    /// </summary>
    public object Tag
    {
      // Free attachment for callers. It is not serialized and does not touch Changed. It is
      // distinct from the Tag that the DeviceSetting getter puts on the settings object.
      get { return this._tag; }
      set { this._tag = value; }
    }
    private object _tag;

    /// <summary>
    /// Název souboru FW tohoto prvku, se znaky SN
    /// </summary>
    public string TFFWFileName
    {
      get
      {
        // BitConverter uses the machine's byte order. On a little-endian platform the low byte
        // comes first, so the name equals SerialNumberHex plus ".tffw", for example 0x12345678
        // gives "78563412.tffw".
        byte[] byteA = BitConverter.GetBytes(this._serialNumber);
        string str = string.Empty;
        for (Int32 cnt = 0; cnt < byteA.Length; cnt++)
          str += byteA[cnt].ToString("X2");
        // String concatenation in a loop is fine here, since GetBytes of a UInt32 yields exactly
        // four bytes.
        return str + ".tffw";
      }
    }

    /// <summary>
    /// Vrátí kvalitu komunikace
    /// </summary>
    public Int32 QualityOfCommunication
    {
      // A cached value. It is recomputed only when CommunicationStatus is read, and it stays 0
      // until then.
      get { return this._qualityOfCommunication; }
    }
    
    /// <summary>
    /// Kvalita komunikace ze čtečkou
    /// </summary>
    private Int32 _qualityOfCommunication = 0;
    /// <summary>
    /// Minimum paketů z čtečky pro smysluplnost kvality komunikace
    /// </summary>
    public static Int32 MinQoCPackets = 19;

    /// <summary>
    /// Indikuje, zda je kvalita komunikace smysluplná. V prvních paketech komunikace se moc nevypovídá.
    /// </summary>
    public bool QualityOfCommunicationMeaningful
    {
      get 
      {
        Boolean ret = false;
        // The packet list itself serves as the lock object; it is never replaced, only cleared or
        // trimmed, so AddPacket, CommunicationClosed and these readers all share the same lock.
        lock (this._packets)
        {
          // AddPacket keeps at most MinQoCPackets + 1 entries, which is 20 with the default of 19.
          // The window therefore becomes meaningful at 19 packets and stays so until
          // CommunicationClosed empties it.
          ret = this._packets.Count >= MinQoCPackets;
        }
        return ret; 
      }
    }

    /// <summary>
    /// Vrátí datum a čas otevření komunikace
    /// </summary>
    public DateTime CommunicationOpenDateTime
    {
      // MinValue means communication is not open, either because it was never opened or because
      // CommunicationClosed reset it.
      get { return this._communicationOpenDateTime; }
    }

    /// <summary>
    /// Vrátí datum a čas posledního přijatého paketu
    /// </summary>
    public DateTime LastPacketDateTime
    {
      // MinValue means no packet has arrived since the last open or close.
      get { return this._lastPacketDateTime; }
    }

    /// <summary>
    /// Enum reprezentující statusy komunikace ze čtečkou
    /// </summary>
    public enum CommunicationStatuses : int { NotResponding, WaitingForResponse, Poor, OK, Ok = OK };

    /// <summary>
    /// Vrátí stav komunikace
    /// </summary>
    public CommunicationStatuses CommunicationStatus
    {
      get 
      {
        // Both counters are filled under the packet lock, so they describe one consistent snapshot
        // of the window.
        int cnt = 0;
        int cntSuccess = 0;
        lock (this._packets)
        {
          for (int packetAddress = 0; packetAddress < this._packets.Count; packetAddress++)
          {
            cnt++;
            // Only packets whose status is Success count as received; every other status counts as
            // a loss.
            if (this._packets[packetAddress].Status == JalvoNix.ELDARA.Packet.PacketStatus.Success)
              cntSuccess++;
          }
        }

        // Sn = Zs/Zcelkem * 100%
        // Zs – počet paketů přijatých v rámci sledovacího intervalu Trozp
        // Zcelkem – celkový počet paketů v rámci sledovacího intervalu Trozp
        // Vyhodnocení
        // Sn >= 90% - kvalita OK,
        // 10% < Sn < 90% - kvalita komunikace je nízká, objevují se výpadky,
        // Sn = 0% - kvalita komunikace je nízká, nekomunikuje
        if (cnt == 0)
          this._qualityOfCommunication = 0;
        else
          this._qualityOfCommunication = (int)((((float)cntSuccess) / (float)cnt) * 100);

        // Without any packet since the last open or close, the ratio is not used. There is a grace
        // period of 16 seconds after CommunicationOpened. If communication was never opened, the
        // open time is MinValue, the elapsed time is huge, and the result is NotResponding.
        if (this._lastPacketDateTime == DateTime.MinValue)
        {
          // Uses local time for both stamps. Example: read 10 seconds after opening with no packet
          // gives WaitingForResponse, and 20 seconds gives NotResponding.
          if ((DateTime.Now - this._communicationOpenDateTime).TotalSeconds < 16)
            return CommunicationStatuses.WaitingForResponse;
          else
            return CommunicationStatuses.NotResponding;
        }

        // The percentage is truncated by the int cast. Example: 18 of 20 gives 90, which is OK. 17
        // of 19 gives 89.47, truncated to 89, which is Poor. A full window with no success gives
        // NotResponding.
        if (this._qualityOfCommunication >= 90)
          return CommunicationStatuses.OK;
        else
          if (cntSuccess == 0)
            return CommunicationStatuses.NotResponding; // Nekomunikuje
        else
          return CommunicationStatuses.Poor;
      }
    }
    #endregion

    #region ReaderSetting

    /// <summary>
    /// Přidá přijatý paket do seznamu pro vyhodnocení kvality komunikace
    /// </summary>
    /// <param name="packet">Jeden přijatý paket ze čtečky s daty pro ni určenými</param>
    public void AddPacket(JalvoNix.ELDARA.Packet packet)
    {
      // Same lock as the readers, so trimming, adding and the timestamp update appear as one step
      // to them.
      lock (this._packets)
      {
        // Trimming happens before adding, so the list can reach MinQoCPackets + 1. Example with
        // 19: at 20 entries one is removed and the new one added, which keeps 20 packets, oldest
        // first.
        while (this._packets.Count > MinQoCPackets)
          this._packets.RemoveAt(0);

        this._packets.Add(packet);
        // Any packet, successful or not, stamps the time, which is what takes CommunicationStatus
        // out of the waiting state.
        this._lastPacketDateTime = DateTime.Now;
      }
    }

    /// <summary>
    /// Otevřela se komunikace s čtečkou
    /// </summary>
    public void CommunicationOpened()
    {
      // Packets already in the window are kept. Only the timestamps reset, so the status reports
      // WaitingForResponse until a new packet arrives.
      this._communicationOpenDateTime = DateTime.Now;
      this._lastPacketDateTime = DateTime.MinValue;
    }

    /// <summary>
    /// Zavřela se komunikace čtečkou
    /// </summary>
    public void CommunicationClosed()
    {
      // Both timestamps return to MinValue and the window is emptied, so the next
      // CommunicationStatus read reports NotResponding until communication is opened again.
      this._communicationOpenDateTime = DateTime.MinValue;
      this._lastPacketDateTime = DateTime.MinValue;

      lock (this._packets)
      {
        // Cleared under the same lock as AddPacket, so a concurrent add lands either before or
        // after the clear, never in the middle of it.
        this._packets.Clear();
      }
      
    }

    /// <summary>
    /// Indikuje, že jsou čtena data základního typu prvku a softwaru
    /// </summary>
    public void DeviceInfoRead()
    {
      // Only raises OnDeviceInfoRead, synchronously; the caller decides when the hardware and
      // firmware information counts as read.
      if (this.OnDeviceInfoRead != null)
        this.OnDeviceInfoRead(this, EventArgs.Empty);
    }

    /// <summary>
    /// Vyvolá se při načtení informací o zařízení
    /// </summary>
    public event System.EventHandler OnDeviceInfoRead;

    /// <summary>
    /// Vrátí typ prvku textem
    /// </summary>
    /// <returns>Text s popisem prvku</returns>
    public string HardwareTypeString()
    {
      // Builds a throwaway DeviceInfo from the stored properties so that its BusinessName can name
      // the device without contacting hardware.
      JalvoNix.ELDARA.DeviceInfo deviceInfo = new JalvoNix.ELDARA.DeviceInfo();
      deviceInfo._infoBytes[0] = (byte)this.HardwareType;
      // Only the low eight bits of HardwareSubType fit in info byte 9; higher bits are dropped by
      // the mask.
      deviceInfo._infoBytes[9] = (byte)((int)this.HardwareSubType & 0xFF);
      deviceInfo._infoBytes[6] = this.FirmwareVersionMajor;
      deviceInfo._infoBytes[7] = this.FirmwareVersionMinor;
      // License bits combine additively: MLE adds 1 and MLC adds 4. Example: both licenses give 5,
      // and MLC alone gives 4.
      deviceInfo._infoBytes[5] = (byte)((this.LicenseMLE ? 1 : 0) + (this.LicenseMLC ? 4 : 0));
      deviceInfo._infoBytes[11] = (byte)(this.LicenseSystemReader ? 1 : 0);
      // Every info byte is marked as read, including bytes this method never filled, which are
      // left at whatever the new DeviceInfo holds.
      for (int cnt = 0; cnt < deviceInfo._infoBytesRead.Length; cnt++)
        deviceInfo._infoBytesRead[cnt] = true;
      return deviceInfo.BusinessName;
    }

    /// <summary>
    /// Vrátí informace o zařízení textem
    /// </summary>
    /// <returns>Text s popisem zařízení</returns>
    public string DeviceInfoString()
    {
      // Example: major 7, minor 4 and build 0 give "FW 7.04". With build 12 the result is "FW
      // 7.04.12". The minor version is padded to two digits; the build is appended only when it is
      // positive.
      return this.HardwareTypeString() + ", SN " + this.SerialNumberHex + ", FW " + this.FirmwareVersionMajor.ToString() + "." + this.FirmwareVersionMinor.ToString("00") + ((this.FirmwareVersionBuild > 0) ? ("." + this.FirmwareVersionBuild.ToString()) : string.Empty);
    }


    /// <summary>
    /// Vyvolá se při změně adresního počtu
    /// </summary>
    public event System.EventHandler OnAddressCountChanged;

    #endregion

    #region Přetížení filtru vyplavání aktuací z počítačů, cinkání a pípání

    /// <summary>
    /// Filtr detekce přetížení prvního výstupu.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(OutputOverloadBlankingFilter.ExtraLong)]
    public OutputOverloadBlankingFilter Output1OverloadBlankingFilter
    {
      // Written to DeviceSetting.Output1OverloadDetectionBlankingTime as the byte of the library's
      // enum member with the same name, not as this enum's own number.
      get { return this._output1OverloadBlankingFilter; }
      set
      {
        if (this._output1OverloadBlankingFilter != value)
        {
          this._output1OverloadBlankingFilter = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts ExtraLong, matching the DefaultValue attribute.
    /// </summary>
    private OutputOverloadBlankingFilter _output1OverloadBlankingFilter = OutputOverloadBlankingFilter.ExtraLong;

    /// <summary>
    /// Filtr detekce přetížení druhého výstupu.
    /// </summary>
    /// <value>Nastavení filtrování.</value>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(OutputOverloadBlankingFilter.ExtraLong)]
    public OutputOverloadBlankingFilter Output2OverloadBlankingFilter
    {
      // The second-output counterpart, with the same mapping to
      // DeviceSetting.Output2OverloadDetectionBlankingTime.
      get { return this._output2OverloadBlankingFilter; }
      set
      {
        if (this._output2OverloadBlankingFilter != value)
        {
          this._output2OverloadBlankingFilter = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts ExtraLong, matching the DefaultValue attribute.
    /// </summary>
    private OutputOverloadBlankingFilter _output2OverloadBlankingFilter = OutputOverloadBlankingFilter.ExtraLong;

    /// <summary>
    /// Filtr přetížení výstupu
    /// </summary>
    public enum OutputOverloadBlankingFilter : byte { Off = (byte)0, Short = (byte)6, Medium = (byte)8, Long = (byte)10, ExtraLong = (byte)80,
      /// <summary>
      /// The aliases reuse the five values: NoBlankingFilter is Off, OverloadBlankingF6 and
      /// FiveOrGreaterAddress are Short, SevenOrGreaterAddress is Medium, NineOrGreaterAddress is
      /// Long, and BlankingFilterSwitchOffTime is ExtraLong.
      /// </summary>
      NoBlankingFilter = Off, OverloadBlankingF6 = Short, FiveOrGreaterAddress = Short, SevenOrGreaterAddress = Medium, NineOrGreaterAddress = Long, BlankingFilterSwitchOffTime = ExtraLong };

    #endregion

    #region Adresní prostor Multirelay čteček

    /// <summary>
    /// Volitelná hodnota definující pro multirelay zařízení, kolik je asociováno logických adres. Povolený rozsah je 1 až 32, jiná hodnota se nahradí 1.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte AddressesCount
    {
      get { return this._addressesCount; }
      set
      {
        // The comparison uses the raw requested value. Example: with a count of 1, assigning 0
        // passes this test, stores 1 again, and still sets Changed and raises
        // OnAddressCountChanged.
        if (this._addressesCount != value)
        {
          // Values from 1 to 32 are kept; anything else becomes 1. Example: 40 becomes 1, and 32
          // stays 32.
          if (value >= 1 && value <= 32)
            this._addressesCount = value;
          else
            this._addressesCount = 1;
          this.Changed = true;
          // Raised after the stored value and Changed are updated, so handlers read the clamped
          // count.
          if (this.OnAddressCountChanged != null) this.OnAddressCountChanged(this, EventArgs.Empty);
        }
      }
    }
    /// <summary>
    /// Starts at 1. The DeviceSetting setter writes this field directly, which skips the clamp,
    /// Changed and OnAddressCountChanged.
    /// </summary>
    private byte _addressesCount = 1;

    #endregion

    #region ProximityWioWrapper

    /// <summary>
    /// Reakce klávesnice
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(KeypadTypes.ID)]
    public KeypadTypes EntryReaderKeypadType
    {
      // Always sent as DeviceSetting.EntryReaderKeypadFunction, whether or not HasKeypad is true.
      get { return this._entryReaderKeypadType; }
      set
      {
        if (this._entryReaderKeypadType != value)
        {
          this._entryReaderKeypadType = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at the enum's zero value, KeyCode.
    /// </summary>
    private KeypadTypes _entryReaderKeypadType;

    /// <summary>
    /// Délka trvání zablokování klávesnice při menším počtu číslic, než je potřeba. Rozsah 0 až 60 [vteřin] (po uplynutí času se vyvolá událost Keypad stuck event). Od FW 6.6 lze uvést i číslo 0, které čeká na číslici DOREQ|enter.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    public byte EntryReaderKeypadLockTime
    {
      // Sent as DeviceSetting.EntryReaderKeypadLockTime without range checking. This property
      // carries no DefaultValue attribute.
      get { return this._entryReaderKeypadLockTime; }
      set
      {
        if (this._entryReaderKeypadLockTime != value)
        {
          this._entryReaderKeypadLockTime = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at 30.
    /// </summary>
    private byte _entryReaderKeypadLockTime = 30;

    /// <summary>
    /// Index potlačeni PIN kódu 0..8
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((byte)0)]
    public byte EntryReaderSuppressPINScheduleIndex
    {
      // Sent as DeviceSetting.EntryReaderKeypadSuppressPINDemand_ScheduleIndex; the 0..8 range is
      // not enforced.
      get { return this._entryReaderSuppressPINScheduleIndex; }
      set
      {
        if (this._entryReaderSuppressPINScheduleIndex != value)
        {
          this._entryReaderSuppressPINScheduleIndex = value;
          this.Changed = true;
        }
      }
    }
    private byte _entryReaderSuppressPINScheduleIndex;

    #endregion

    #region Powersave

    /// <summary>
    /// Nastavení úsporného režimu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.ForBatteryBackup)]
    public JalvoNix.ELDARA.DeviceSetting.PowersaveSettings PowersaveSetting
    {
      // The powersave and ambient-light properties use the library's own enum types, so
      // DeviceSetting copies them across in both directions without translation.
      get { return this._powersaveSetting; }
      set
      {
        if (this._powersaveSetting != value)
        {
          this._powersaveSetting = value;
          this.Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceSetting.PowersaveSettings _powersaveSetting = JalvoNix.ELDARA.DeviceSetting.PowersaveSettings.ForBatteryBackup;

    /// <summary>
    /// Zdroje probuzeni.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.All)]
    public JalvoNix.ELDARA.DeviceSetting.WakeupTriggers WakeupTrigger
    {
      // Starts at WakeupTriggers.All, matching the DefaultValue attribute.
      get { return this._wakeupTrigger; }
      set
      {
        if (this._wakeupTrigger != value)
        {
          this._wakeupTrigger = value;
          this.Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceSetting.WakeupTriggers _wakeupTrigger = JalvoNix.ELDARA.DeviceSetting.WakeupTriggers.All;

    /// <summary>
    /// Časový limit úsporného režimu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts.Timeout_1_Second)]
    public JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts PowersaveTimeout
    {
      // Starts at Timeout_1_Second, matching the DefaultValue attribute.
      get { return this._powersaveTimeout; }
      set
      {
        if (this._powersaveTimeout != value)
        {
          this._powersaveTimeout = value;
          this.Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts _powersaveTimeout = JalvoNix.ELDARA.DeviceSetting.PowersaveTimeouts.Timeout_1_Second;

    /// <summary>
    /// Nastavení citlivosti senzoru okolního světla
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings.Off)]
    public JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings AlsSensitivitySetting
    {
      // Starts Off; SupportsAls tells whether the device can use it.
      get { return this._alsSensitivitySetting; }
      set
      {
        if (this._alsSensitivitySetting != value)
        {
          this._alsSensitivitySetting = value;
          this.Changed = true;
        }
      }
    }
      
    private JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings _alsSensitivitySetting = JalvoNix.ELDARA.DeviceSetting.AlsSensitivitySettings.Off;

    #endregion 

    #region Automatícké sejmutí z licence - 6.19

    #region READ

    /// <summary>
    /// FW 6.19: Konkrétní zařízení podporuje FW
    /// </summary>
    public bool SupportsOutput2FunctionConfiguration
    {
      // Delegates to DeviceInfo with the subtype and the encoded firmware number; the Output2
      // settings below are written to DeviceSetting regardless of its answer.
      get { return JalvoNix.ELDARA.DeviceInfo.IsOutput2FunctionConfigurable(this.HardwareSubType, this.FirmwareVersion); } 
    }

    /// <summary>
    /// Funkce výstupu 2
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.Output2Functions.Buzzer)]
    public JalvoNix.ELDARA.DeviceSetting.Output2Functions Output2Function
    {
      // Uses the library's enum directly and is copied unchanged in both directions.
      get { return this._output2Function; }
      set
      {
        if (this._output2Function != value)
        {
          this._output2Function = value;
          this.Changed = true;
        }
      }
    }
    private JalvoNix.ELDARA.DeviceSetting.Output2Functions _output2Function = JalvoNix.ELDARA.DeviceSetting.Output2Functions.Buzzer;

    /// <summary>
    /// Funkce výstupu 2 - délka pulzu
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((Byte)2)]
    public Byte Output2PulseTime
    {
      get { return this._output2PulseTime; }
      set
      {
        if (this._output2PulseTime != value)
        {
          this._output2PulseTime = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at 2, matching the DefaultValue attribute.
    /// </summary>
    private Byte _output2PulseTime = (Byte)2;

    /// <summary>
    /// Funkce výstupu 2 - sekvence trigger klávesy
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue((Byte)255)]
    public Byte Output2FunctionTriggerKeyCode
    {
      get { return this._output2FunctionTriggerKeyCode; }
      set
      {
        if (this._output2FunctionTriggerKeyCode != value)
        {
          this._output2FunctionTriggerKeyCode = value;
          this.Changed = true;
        }
      }
    }
    /// <summary>
    /// Starts at 255, matching the DefaultValue attribute.
    /// </summary>
    private Byte _output2FunctionTriggerKeyCode = (Byte)255;

    /// <summary>
    /// Hodnota určující, jak reagovat na autorizaci, jestli bude chtít pípnutí, nebo blikání červenou ledkou.
    /// </summary>
    [TF.XmlLoadSave.XmlSerializable]
    [System.ComponentModel.DefaultValue(JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.Beeping)]
    public JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals Output2FunctionResponseSignal
    {
      get { return this._output2FunctionResponseSignal; }
      set 
      { 
        // The same change-only pattern as the other setters, with the comparison operands swapped.
        if (value != this._output2FunctionResponseSignal)
        {
          this._output2FunctionResponseSignal = value;
          this.Changed = true;
        } 
      }
    }
    /// <summary>
    /// No access modifier, so the field is private, like the other backing fields.
    /// </summary>
    JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals _output2FunctionResponseSignal = JalvoNix.ELDARA.DeviceSetting.Output2FunctionResponseSignals.Beeping;

    #endregion

    #region WRITE

    /// <summary>
    /// Převod nastavení čtečky na nastavení zařízení a zpět
    /// </summary>
    public JalvoNix.ELDARA.DeviceSetting DeviceSetting
    {
      get 
      {
        // A new settings object is built on every read, so edits to the returned object do not
        // reach this reader unless it is assigned back through the setter.
        JalvoNix.ELDARA.DeviceSetting deviceSetting = new JalvoNix.ELDARA.DeviceSetting();
        // Links the settings object back to this reader, so code that receives only the settings
        // can find its source.
        deviceSetting.Tag = this;
        deviceSetting.AdvancedFunction = this.AdvancedFunction;
        
        // The APB values are fixed here rather than taken from the reader, and the setter does not
        // read them back, so they cannot be configured through this class.
        deviceSetting.APBAlarmAcousticSignalizationTime = 0;
        deviceSetting.APBCommonSetFlagMode = JalvoNix.ELDARA.DeviceSetting.APBCommonSetFlagModes.ButtonMode;
        deviceSetting.APBTimeInitialTimerValue = 0;
        deviceSetting.APBTimeOpenDoorAfterAlarm = true;
        deviceSetting.APBTimeResetTimerAfterIDReadOnExitReader = true;
        deviceSetting.APBZoneClearOpositeFlag = true;
        deviceSetting.APBZoneOfflineEnabled = false;
        deviceSetting.APBZoneOpenDoorAfterAlarm = true;
        deviceSetting.APBZoneSetFlagEnabled = false;
        deviceSetting.APBZoneSetOpositeFlagAfterAPBAlarm = false;

        // Fixed values; no reader property holds them.
        deviceSetting.AperioAutoDetectSectorData = false;
        deviceSetting.CardAlarmTime = 0;
        deviceSetting.DoorAjarAcousticSignalizationTime = this.DoorAjarAlarmTime;
        deviceSetting.DoorAjarTime = this.DoorAjarTime;
        deviceSetting.DoorLockAcousticSignalForRelease = this.BeepOnStrikeRelease;
        
        // Only Reverse yields DoorLockMinus; Direct and any other value yield DoorLockPlus.
        deviceSetting.DoorLockControl = this.StrikeControl == StrikeControls.Reverse ? JalvoNix.ELDARA.DeviceSetting.DoorLockControlSettings.DoorLockMinus : JalvoNix.ELDARA.DeviceSetting.DoorLockControlSettings.DoorLockPlus;
        // Pulse, Toggle and HoldingMagnet map by name; Standard and its aliases fall to
        // StandardMode.
        switch (this.StrikeControlType)
        {
          case StrikeControlTypes.Pulse:
            deviceSetting.DoorLockMode = JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.PulseMode;
            break;
          case StrikeControlTypes.Toggle:
            deviceSetting.DoorLockMode = JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.ToggleMode;
            break;
          case StrikeControlTypes.HoldingMagnet:
            deviceSetting.DoorLockMode = JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.HoldingMagnet;
            break;
          default:
            deviceSetting.DoorLockMode = JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.StandardMode;
            break;
        }
        deviceSetting.DoorLockPulseWidth = this.StrikePulseWidth;
        deviceSetting.DoorLockReleaseTime = this.StrikeTime;

        // Every EAS event flag is enabled unconditionally.
        deviceSetting.EAS_DoorClosedEnabled = true;
        deviceSetting.EAS_DoorOpenedEnabled = true;
        deviceSetting.EAS_Input2OffEnabled = true;
        deviceSetting.EAS_Input2OnEnabled = true;
        deviceSetting.EAS_StrikeClosedEnabled = true;
        deviceSetting.EAS_StrikeReleasedEnabled = true;
        // The EM byte and nibble mirroring options are fixed off, and crosspoint code
        // interpretation is fixed as disabled.
        deviceSetting.EMBytesMirroring = false;
        deviceSetting.EMDisableCrosspointCodeInterpretation = true;

        // The EM format depends on the device: 13.56 MHz readers, judged from type and subtype,
        // get HID_IClass_RemoveMinus, and all others get HID.
        if (
          JalvoNix.ELDARA.DeviceInfo.Is13_56MHzReader(this.HardwareType, this.HardwareSubType)
         )
        {
          deviceSetting.EMFormatSetting = JalvoNix.ELDARA.DeviceSetting.EMFormatSettings.HID_IClass_RemoveMinus;
        }
        else
        {
          deviceSetting.EMFormatSetting = JalvoNix.ELDARA.DeviceSetting.EMFormatSettings.HID;
        }
        deviceSetting.EMSingleByteNibblesMirroring = false;
        deviceSetting.EMSingleNibbleBitsMirroring = false;

        // Only RequestToExitButton is named; DoorContact and its aliases are written as
        // DoorContact.
        if (this.Input1Function == Input1Functions.RequestToExitButton)
          deviceSetting.FirstInputFunction = JalvoNix.ELDARA.DeviceSetting.FirstInputFunctionSettings.RequestToExitButton;
        else
          deviceSetting.FirstInputFunction = JalvoNix.ELDARA.DeviceSetting.FirstInputFunctionSettings.DoorContact;

        deviceSetting.ForcedDoorAcousticSignalizationTime = this.ForcedDoorAlarmTime;
        // Fixed at 0; no reader property holds it.
        deviceSetting.IDSControlPulseWidth = 0;
        // On maps to CelkoveBeep_Otevreno and anything else to ZkratovaniZemTmel_Zavreno. The
        // third input below uses the same rule.
        deviceSetting.Input2DisableStatus = this.Input2DisabledStatus == IOStatuses.On ? JalvoNix.ELDARA.DeviceSetting.IOStatuses.CelkoveBeep_Otevreno : JalvoNix.ELDARA.DeviceSetting.IOStatuses.ZkratovaniZemTmel_Zavreno;
        deviceSetting.Input3DisableStatus = this.IO3DisabledStatus == IOStatuses.On ? JalvoNix.ELDARA.DeviceSetting.IOStatuses.CelkoveBeep_Otevreno : JalvoNix.ELDARA.DeviceSetting.IOStatuses.ZkratovaniZemTmel_Zavreno;
        // The KeypadType choice counts only for devices with a keypad. KeyCode and PIN map by
        // name, and ID or any other value becomes IDNumber.
        if (this.HasKeypad)
        {
          switch (this.KeypadType)
          {
            case KeypadTypes.KeyCode:
              deviceSetting.KeypadFunctionSetting = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.Keycode;
              break;
            case KeypadTypes.PIN:
              deviceSetting.KeypadFunctionSetting = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.PIN;
              break;
            default:
              deviceSetting.KeypadFunctionSetting = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.IDNumber;
              break;
          }
        }
        else
        {
          // Devices without a keypad ignore KeypadType. RD4_4 and PS_RUD3_7 get Nothing, and the
          // rest get IDNumber.
          if (
            this.HardwareType == JalvoNix.ELDARA.DeviceInfo.HardwareTypes.RD4_4 ||
            this.HardwareType == JalvoNix.ELDARA.DeviceInfo.HardwareTypes.PS_RUD3_7
            )
          {
            deviceSetting.KeypadFunctionSetting = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.Nothing;
          }
          else
          {
            deviceSetting.KeypadFunctionSetting = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.IDNumber;
          }
        }
        // Copied even when the device has no keypad.
        deviceSetting.KeypadLockTime = this.KeypadLockTime;
        // Fixed at 10; no reader property holds it, and the setter does not read it back.
        deviceSetting.OnlineAuthorizationTimeout = 10;
        deviceSetting.PermanentDoorLockRelease_ScheduleIndex = this.PermanentStrikeReleaseScheduleIndex;

        // Only Master is passed through; every other role is written as Slave.
        if (this.IO3SynchronizationRole == SynchronizationRoles.Master)
          deviceSetting.ReadingSynchronizationMode = JalvoNix.ELDARA.DeviceSetting.ReadingSynchronizationModes.Master;
        else
          deviceSetting.ReadingSynchronizationMode = JalvoNix.ELDARA.DeviceSetting.ReadingSynchronizationModes.Slave;
        deviceSetting.ReleaseLockWithREXButtonWhileTamperEnabled = this.EnableREXButtonWhileTamperActive;
        // None, HandleContact and Disabling map by name. RequestToExitButton and any other value
        // become RequestToExitButton.
        switch (this.Input2Function)
        {
          case Input2Functions.None:
            deviceSetting.SecondInputFunction = JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.None;
            break;
          case Input2Functions.HandleContact:
            deviceSetting.SecondInputFunction = JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.HandleContact;
            break;
          case Input2Functions.Disabling:
            deviceSetting.SecondInputFunction = JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.Disabling;
            break;
          default:
            deviceSetting.SecondInputFunction = JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.RequestToExitButton;
            break;
        }
        // Fixed true; the setter does not read it back.
        deviceSetting.StandaloneAuthorizationEnabledAfterOnlineTimeout = true;
        deviceSetting.SuppressPINDemand_ScheduleIndex = this.SuppressPINScheduleIndex;
        // The disarm schedule index is fixed at 0; only the PIN-demand index comes from the
        // reader.
        deviceSetting.SuppressPINForDisarm_ScheduleIndex = 0;
        deviceSetting.TamperAlarmAcousticSignalizationTime = this.TamperAlarmTime;
        // RequestToExitButton, Disabling and Synchronizing map by name; Tamper and its aliases
        // fall to Tamper.
        switch (this.IO3Function)
        {
          case IO3Functions.RequestToExitButton:
            deviceSetting.ThirdInputFunction = JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.RequestToExitButton;
            break;
          case IO3Functions.Disabling:
            deviceSetting.ThirdInputFunction = JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.Disabling;
            break;
          case IO3Functions.Synchronizing:
            deviceSetting.ThirdInputFunction = JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.Synchronizing;
            break;
          default:
            deviceSetting.ThirdInputFunction = JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.Tamper;
            break;
        }
        
        // Wiegand controllers take precedence over boxes. All three branches write the same
        // disabled WDI fields with bits 1..24 and differ only in WiegandOutputSetting. A Wiegand
        // controller always gets DefaultAuxIsWIO, whatever WiegandInterfaceFunction holds.
        if (this.IsWiegandController)
        {
          deviceSetting.WDI_Aux_Enabled = false;
          deviceSetting.WDI_Aux_FirstDataBit = 1;
          deviceSetting.WDI_Aux_LastDataBit = 24;
          deviceSetting.WDI_Aux_Reverse = false;
          deviceSetting.WDI_Enabled = false;
          deviceSetting.WDI_FirstDataBit = 1;
          deviceSetting.WDI_LastDataBit = 24;
          deviceSetting.WDI_Reverse = false;
          deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.DefaultAuxIsWIO;
        }
        else if (this.IsBox)
        {
          // For boxes, the firmware threshold in the encoded form decides between an entry-reader
          // Wiegand output (at or above 1795) and no signalization (below it).
          if (this.FirmwareVersion >= 1795)
          {
            deviceSetting.WDI_Aux_Enabled = false;
            deviceSetting.WDI_Aux_FirstDataBit = 1;
            deviceSetting.WDI_Aux_LastDataBit = 24;
            deviceSetting.WDI_Aux_Reverse = false;
            deviceSetting.WDI_Enabled = false;
            deviceSetting.WDI_FirstDataBit = 1;
            deviceSetting.WDI_LastDataBit = 24;
            deviceSetting.WDI_Reverse = false;
            if (this.IsWiegandController)
              deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.DefaultAuxIsWIO; // WiegandController
            else
              deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.EntryReader; // Box nebo Access controller, default
          }
          else
          {
            deviceSetting.WDI_Aux_Enabled = false;
            deviceSetting.WDI_Aux_FirstDataBit = 1;
            deviceSetting.WDI_Aux_LastDataBit = 24;
            deviceSetting.WDI_Aux_Reverse = false;
            deviceSetting.WDI_Enabled = false;
            deviceSetting.WDI_FirstDataBit = 1;
            deviceSetting.WDI_LastDataBit = 24;
            deviceSetting.WDI_Reverse = false;
            deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.NoSignalization;
          }
        }
        else
        {
          deviceSetting.WDI_Aux_Enabled = false;
          deviceSetting.WDI_Aux_FirstDataBit = 1;
          deviceSetting.WDI_Aux_LastDataBit = 24;
          deviceSetting.WDI_Aux_Reverse = false;
          deviceSetting.WDI_Enabled = false;
          deviceSetting.WDI_FirstDataBit = 1;
          deviceSetting.WDI_LastDataBit = 24;
          deviceSetting.WDI_Reverse = false;
          // Only readers that are neither Wiegand controllers nor boxes honour
          // WiegandInterfaceFunction here.
          switch (this.WiegandInterfaceFunction)
          {
            case WiegandInterfaceFunctions.EntryReader:
              deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.EntryReader;
              break;
            case WiegandInterfaceFunctions.ExternalReader:
              deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.DefaultAuxIsWIO;
              break;
            default:
              deviceSetting.WiegandOutputSetting = JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.NoSignalization;
              break;
          }
        }
        // Both values are copied unchanged.
        deviceSetting.YellowLEDIndicatesDoorLockStatus = this.LedOnStrikeRelease;
        deviceSetting.OutputOverloadAlarmAcousticSignalizationTime = this.OutputOverloadAlarmTime;

        // The RFID format choices are fixed; nothing in the reader configures them, and the setter
        // does not read them back.
        deviceSetting.RFID125_HID_Enabled = true;
        deviceSetting.RFID125_Jablotron_Enabled = true;
        deviceSetting.RFID125_HID_Enabled = true;
        deviceSetting.RFID_32bitUID_Format = JalvoNix.ELDARA.DeviceSetting.RFID_1356bit_UID_Formats.Mifare_Sektor_02;
        deviceSetting.RFID_56bitUID_Format = JalvoNix.ELDARA.DeviceSetting.RFID_1356bit_UID_Formats.ISO15693_UID;
        deviceSetting.NFC_TFMobileID_Format = JalvoNix.ELDARA.DeviceSetting.RFID_1356bit_UID_Formats.AllCards_HexNumber;
       
        // Each case writes the byte of the library member with the same name. A value outside the
        // five named members falls to the library's Off.
        switch (this.Output1OverloadBlankingFilter)
        {
          case OutputOverloadBlankingFilter.Short: deviceSetting.Output1OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Short; break;
          case OutputOverloadBlankingFilter.Medium: deviceSetting.Output1OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Medium; break;
          case OutputOverloadBlankingFilter.Long: deviceSetting.Output1OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Long; break;
          case OutputOverloadBlankingFilter.ExtraLong: deviceSetting.Output1OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.ExtraLong; break;
          default: deviceSetting.Output1OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Off; break;
        }
        switch (this.Output2OverloadBlankingFilter)
        {
          case OutputOverloadBlankingFilter.Short: deviceSetting.Output2OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Short; break;
          case OutputOverloadBlankingFilter.Medium: deviceSetting.Output2OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Medium; break;
          case OutputOverloadBlankingFilter.Long: deviceSetting.Output2OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Long; break;
          case OutputOverloadBlankingFilter.ExtraLong: deviceSetting.Output2OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.ExtraLong; break;
          default: deviceSetting.Output2OverloadDetectionBlankingTime = (byte)JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Off; break;
        }
        // Uses the clamped property, so the device receives 1..32.
        deviceSetting.AddressesCount = this.AddressesCount;

        // Written for every device, unlike KeypadFunctionSetting; KeyCode and PIN map by name and
        // anything else becomes IDNumber.
        switch (this.EntryReaderKeypadType)
        {
          case KeypadTypes.KeyCode:
            deviceSetting.EntryReaderKeypadFunction = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.Keycode;
            break;
          case KeypadTypes.PIN:
            deviceSetting.EntryReaderKeypadFunction = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.PIN;
            break;
          default:
            deviceSetting.EntryReaderKeypadFunction = JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.IDNumber;
            break;
        }
        deviceSetting.EntryReaderKeypadLockTime = this.EntryReaderKeypadLockTime;
        deviceSetting.EntryReaderKeypadSuppressPINDemand_ScheduleIndex = this.EntryReaderSuppressPINScheduleIndex;

        // Same-typed values copied as they are.
        deviceSetting.PowersaveSetting = this.PowersaveSetting;
        deviceSetting.WakeupTrigger = this.WakeupTrigger;
        deviceSetting.PowersaveTimeout = this.PowersaveTimeout;
        deviceSetting.AlsSensitivitySetting = this.AlsSensitivitySetting;

        // Same-typed values copied as they are.
        deviceSetting.Output2Function = this.Output2Function;
        deviceSetting.Output2PulseTime = this.Output2PulseTime;
        deviceSetting.Output2FunctionTriggerKeyCode = this.Output2FunctionTriggerKeyCode;
        deviceSetting.Output2FunctionResponseSignal = this.Output2FunctionResponseSignal;

        // The caller owns the new object; this reader keeps no reference to it.
        return deviceSetting;
      }
      set 
      {
        value.IgnoreNotReadStatus = true; // nastavuju výchozí prvky, takže bude spustěna událost o tom, že je má někdo změněné. Pokud chci v uživatelském rozhraní pouze vizualizovat cachovaná data, tak toto true, a nebudu je ukládat.

        // Every assignment goes through a public setter, so Changed becomes true only where an
        // incoming value differs. Loading identical settings leaves Changed untouched.
        this.AdvancedFunction = value.AdvancedFunction;

        // Fields such as the APB, EAS, RFID and EM options written by the getter are not read back
        // here.
        this.DoorAjarAlarmTime = value.DoorAjarAcousticSignalizationTime;
        this.DoorAjarTime = value.DoorAjarTime;
        this.BeepOnStrikeRelease = value.DoorLockAcousticSignalForRelease;

        // Only DoorLockMinus yields Reverse; DoorLockPlus and any other value yield Direct.
        this.StrikeControl = value.DoorLockControl == JalvoNix.ELDARA.DeviceSetting.DoorLockControlSettings.DoorLockMinus ? StrikeControls.Reverse : StrikeControls.Direct;
        // PulseMode, ToggleMode and HoldingMagnet map by name; any other mode becomes Standard.
        switch (value.DoorLockMode)
        {
          case JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.PulseMode:
            this.StrikeControlType = StrikeControlTypes.Pulse;
            break;
          case JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.ToggleMode:
            this.StrikeControlType = StrikeControlTypes.Toggle;
            break;
          case JalvoNix.ELDARA.DeviceSetting.DoorLockModeSetting.HoldingMagnet:
            this.StrikeControlType = StrikeControlTypes.HoldingMagnet;
            break;
          default:
            this.StrikeControlType = StrikeControlTypes.Standard;
            break;
        }
        this.StrikePulseWidth = value.DoorLockPulseWidth;
        this.StrikeTime = value.DoorLockReleaseTime;

        // Any first-input setting other than RequestToExitButton becomes DoorContact.
        if (value.FirstInputFunction == JalvoNix.ELDARA.DeviceSetting.FirstInputFunctionSettings.RequestToExitButton)
          this.Input1Function = Input1Functions.RequestToExitButton;
        else
          this.Input1Function = Input1Functions.DoorContact;

        this.ForcedDoorAlarmTime = value.ForcedDoorAcousticSignalizationTime;

        // Only CelkoveBeep_Otevreno reads back as On; every other status becomes Off.
        this.Input2DisabledStatus = value.Input2DisableStatus == JalvoNix.ELDARA.DeviceSetting.IOStatuses.CelkoveBeep_Otevreno ? IOStatuses.On : IOStatuses.Off;
        this.IO3DisabledStatus = value.Input3DisableStatus == JalvoNix.ELDARA.DeviceSetting.IOStatuses.CelkoveBeep_Otevreno ? IOStatuses.On : IOStatuses.Off;
        // The fallback is KeyCode. Example: the getter writes Nothing for an RD4_4 without a
        // keypad, and reading that back here sets KeypadType to KeyCode.
        switch (value.KeypadFunctionSetting)
        {
          case JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.PIN:
            this.KeypadType = KeypadTypes.PIN;
            break;
          case JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.IDNumber:
            this.KeypadType = KeypadTypes.ID;
            break;
          default:
            this.KeypadType = KeypadTypes.KeyCode;
            break;
        }
        this.SuppressPINScheduleIndex = value.SuppressPINDemand_ScheduleIndex;
        this.KeypadLockTime = value.KeypadLockTime;
        this.PermanentStrikeReleaseScheduleIndex = value.PermanentDoorLockRelease_ScheduleIndex;

        // Only Master reads back as Master; everything else becomes Slave.
        if (value.ReadingSynchronizationMode == JalvoNix.ELDARA.DeviceSetting.ReadingSynchronizationModes.Master)
          this.IO3SynchronizationRole = SynchronizationRoles.Master;
        else
          this.IO3SynchronizationRole = SynchronizationRoles.Slave;
        this.EnableREXButtonWhileTamperActive = value.ReleaseLockWithREXButtonWhileTamperEnabled;
        // None, HandleContact and Disabling map by name; the rest become RequestToExitButton.
        switch (value.SecondInputFunction)
        {
          case JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.None:
            this.Input2Function = Input2Functions.None;
            break;
          case JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.HandleContact:
            this.Input2Function = Input2Functions.HandleContact;
            break;
          case JalvoNix.ELDARA.DeviceSetting.SecondInputFunctionSettings.Disabling:
            this.Input2Function = Input2Functions.Disabling;
            break;
          default:
            this.Input2Function = Input2Functions.RequestToExitButton;
            break;
        }
        this.TamperAlarmTime = value.TamperAlarmAcousticSignalizationTime;
        // Disabling, Synchronizing and RequestToExitButton map by name; anything else becomes
        // Tamper.
        switch (value.ThirdInputFunction)
        {
          case JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.Disabling:
            this.IO3Function = IO3Functions.Disabling;
            break;
          case JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.Synchronizing:
            this.IO3Function = IO3Functions.Synchronizing;
            break;
          case JalvoNix.ELDARA.DeviceSetting.ThirdInputFunctionSettings.RequestToExitButton:
            this.IO3Function = IO3Functions.RequestToExitButton;
            break;
          default:
            this.IO3Function = IO3Functions.Tamper;
            break;
        }

        // EntryReader reads back as EntryReader and DefaultAuxIsWIO as ExternalReader;
        // NoSignalization and anything else become Standard. Example: a Wiegand controller's
        // DefaultAuxIsWIO comes back as ExternalReader.
        switch (value.WiegandOutputSetting)
        {
          case JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.EntryReader:
            this.WiegandInterfaceFunction = WiegandInterfaceFunctions.EntryReader;
            break;
          case JalvoNix.ELDARA.DeviceSetting.WiegandOutputSettings.DefaultAuxIsWIO:
            this.WiegandInterfaceFunction = WiegandInterfaceFunctions.ExternalReader;
            break;
          default:
            this.WiegandInterfaceFunction = WiegandInterfaceFunctions.Standard;
            break;
        }

        this.LedOnStrikeRelease = value.YellowLEDIndicatesDoorLockStatus;
        this.OutputOverloadAlarmTime = value.OutputOverloadAlarmAcousticSignalizationTime;

        // The raw blanking byte is first resolved by DeviceSetting.GetNearest, and the resulting
        // library member is then mapped by name; a result outside the four named filters becomes
        // Off.
        switch (JalvoNix.ELDARA.DeviceSetting.GetNearest(value.Output1OverloadDetectionBlankingTime))
        {
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.ExtraLong: this.Output1OverloadBlankingFilter = OutputOverloadBlankingFilter.ExtraLong; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Long: this.Output1OverloadBlankingFilter = OutputOverloadBlankingFilter.Long; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Medium: this.Output1OverloadBlankingFilter = OutputOverloadBlankingFilter.Medium; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Short: this.Output1OverloadBlankingFilter = OutputOverloadBlankingFilter.Short; break;
          default: this.Output1OverloadBlankingFilter = OutputOverloadBlankingFilter.Off; break;
        }
        // The same resolution as for the first output, applied to the second output's blanking
        // byte.
        switch (JalvoNix.ELDARA.DeviceSetting.GetNearest(value.Output2OverloadDetectionBlankingTime))
        {
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.ExtraLong: this.Output2OverloadBlankingFilter = OutputOverloadBlankingFilter.ExtraLong; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Long: this.Output2OverloadBlankingFilter = OutputOverloadBlankingFilter.Long; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Medium: this.Output2OverloadBlankingFilter = OutputOverloadBlankingFilter.Medium; break;
          case JalvoNix.ELDARA.DeviceSetting.OutputOverloadBlankingFilter.Short: this.Output2OverloadBlankingFilter = OutputOverloadBlankingFilter.Short; break;
          default: this.Output2OverloadBlankingFilter = OutputOverloadBlankingFilter.Off; break;
        }
        // Assigned to the field, not the property, so the 1..32 clamp, Changed and
        // OnAddressCountChanged are all skipped for this value.
        this._addressesCount = value.AddressesCount;

        // Here the fallback is ID, unlike KeypadType above, where the fallback is KeyCode.
        switch (value.EntryReaderKeypadFunction)
        {
          case JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.Keycode:
            this.EntryReaderKeypadType = KeypadTypes.KeyCode;
            break;
          case JalvoNix.ELDARA.DeviceSetting.KeypadFunctionSettings.PIN:
            this.EntryReaderKeypadType = KeypadTypes.PIN;
            break;
          default:
            this.EntryReaderKeypadType = KeypadTypes.ID;
            break;
        }
        // Copied without range checking.
        this.EntryReaderKeypadLockTime = value.EntryReaderKeypadLockTime;
        this.EntryReaderSuppressPINScheduleIndex = value.EntryReaderKeypadSuppressPINDemand_ScheduleIndex;

        // The powersave and ambient-light values use the same library types, so they are copied
        // directly.
        this.PowersaveSetting = value.PowersaveSetting;
        this.WakeupTrigger = value.WakeupTrigger;
        this.PowersaveTimeout = value.PowersaveTimeout;
        this.AlsSensitivitySetting = value.AlsSensitivitySetting;

        // Same-typed Output2 values copied directly.
        this.Output2Function = value.Output2Function;
        this.Output2PulseTime = value.Output2PulseTime;
        this.Output2FunctionTriggerKeyCode = value.Output2FunctionTriggerKeyCode;
        this.Output2FunctionResponseSignal = value.Output2FunctionResponseSignal;

        // Reset only after every assignment succeeds; an exception thrown part way through leaves
        // the flag true on the passed object.
        value.IgnoreNotReadStatus = false;
      }
    }

    #endregion
    #endregion
    #endregion
  }
}
