/*
 * Decodes a device's raw info block, a byte array paired with per-byte read flags, into typed
 * hardware, firmware and license properties. Each decoding getter first checks Read, which is true
 * when every byte's read flag is set or while ToString has suppressed the check; otherwise the
 * getter throws, so all flags must be set before properties are used. The firmware version is
 * combined from bytes 6 and 7 as major * 256 + minor, and many properties compare it against
 * thresholds to decide whether a byte or bit applies or a default is returned. Capabilities such
 * as extra inputs and outputs, overload sensing and card memory size come from public static
 * helpers keyed on hardware type or subtype, which the instance properties call with their decoded
 * values. ToString lists the categorized, browsable properties by reflection, and Clone copies the
 * bytes, flags and build number into a new instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;

namespace JalvoNix.ELDARA
{
    /// <summary>
    /// Class represents the device info
    /// </summary>
    public partial class DeviceInfo : ICloneable
    {
        #region Public properties

        /// <summary>
        /// Gets the hardware type
        /// </summary>
        [Category("Hardware"), Description("Gets the hardware type.")]
        public HardwareTypes HardwareType
        {
            // Byte 0 holds the hardware type code; a code that is not a defined HardwareTypes
            // member maps to Unknown instead of being cast through, so callers never receive an
            // undeclared enum value.
            get
            {
                if (Read)
                    if (Enum.IsDefined(typeof(HardwareTypes), (HardwareTypes)_infoBytes[0]))
                        return (HardwareTypes)_infoBytes[0];
                    else return HardwareTypes.Unknown;
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the serial number
        /// </summary>
        [Category("Hardware"), Description("Gets the serial number.")]
        public UInt32 SerialNumber
        {
            get
            {
                // Assembles a little-endian 32-bit value from bytes 1 to 4, with byte 1 least
                // significant; for example bytes 0x78, 0x56, 0x34, 0x12 give 0x12345678.
                if (Read)
                    return _infoBytes[1] + (UInt32)(_infoBytes[2] << 8) + (UInt32)(_infoBytes[3] << 16) + (UInt32)(_infoBytes[4] << 24);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the serial number as hexadecimal string.
        /// </summary>
        [Category("Hardware"), Description("Gets the serial number as hexadecimal string.")]
        public string SerialNumberHex
        {
            get
            {
                if (Read)
                {
                    // Concatenates bytes 1 to 4 as two-digit uppercase hex in index order, so the
                    // least significant byte comes first: bytes 0x78, 0x56, 0x34, 0x12 give
                    // "78563412", not the "12345678" that SerialNumber formatted as hex would
                    // show.
                    return _infoBytes[1].ToString("X2") +
                        _infoBytes[2].ToString("X2") +
                        _infoBytes[3].ToString("X2") +
                        _infoBytes[4].ToString("X2");
                }
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Device memory configuration
        /// </summary>
        [Category("Hardware"), Description("Gets the device memory configuration.")]
        public MemoryConfigurations MemoryConfiguration
        {
            get
            {
                if (Read)
                {
                    // 1280 is major 5, minor 0 under the major * 256 + minor encoding; below it
                    // the configuration is fixed at IDOnly32K, and from it on bit 0 of byte 8
                    // chooses between the ID-and-flags layouts, a set bit giving 32K and a clear
                    // bit 64K.
                    if (FirmwareVersion < 1280)
                        return MemoryConfigurations.IDOnly32K;
                    else
                        if ((_infoBytes[8] & 1) == 1)
                        return MemoryConfigurations.IDAndFlags32K;
                    else
                        return MemoryConfigurations.IDAndFlags64K;
                }
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is enabled events archive
        /// </summary>
        [Category("Licenses"), Description("Gets true if the events archive is enabled.")]
        public bool Licence_MLE
        {
            get
            {
                // Byte 5 is a bit field of licenses: this one is bit 0 (mask 1), and the next
                // seven getters read bits 1 to 7 with masks 2, 4, 8, 0x10, 0x20, 0x40 and 0x80.
                if (Read)
                    return (_infoBytes[5] & 1) == 1;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present T&A license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the T&A license is present.")]
        public bool Licence_MLA
        {
            get
            {
                if (Read)
                    return (_infoBytes[5] & 2) == 2;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present MLC license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the MLC license is present.")]
        public bool Licence_MLC
        {
            get
            {
                if (Read)
                    return (_infoBytes[5] & 4) == 4;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present NDW license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the NDW license is present.")]
        public bool License_NDW
        {
            get
            {
                if (Read)
                    return ((_infoBytes[5] & 8) == 8);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present VIS license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the VIS license is present.")]
        public bool License_VIS
        {
            get
            {
                if (Read)
                    return ((_infoBytes[5] & 0x10) == 0x10);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present STUD license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the STUD license is present.")]
        public bool License_STUD
        {
            get
            {
                if (Read)
                    return ((_infoBytes[5] & 0x20) == 0x20);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present OPN license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the OPN license is present.")]
        public bool License_OPN
        {
            get
            {
                if (Read)
                    return ((_infoBytes[5] & 0x40) == 0x40);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present GS license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the GS license is present.")]
        public bool License_GS
        {
            get
            {
                if (Read)
                    return ((_infoBytes[5] & 0x80) == 0x80);
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present GDC license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the GDC license is present.")]
        public bool License_GDC
        {
            get
            {
                // Unlike the byte-5 flags this license takes the whole of byte 15, and only the
                // exact value 1 counts; any other nonzero value reads as absent.
                if (Read)
                    return _infoBytes[15] == 1;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the device firmware version
        /// </summary>
        [Category("Firmware"), Description("Gets the minor part of the firmware version.")]
        public byte FirmwareVersion_Minor
        {
            get
            {
                if (Read)
                {
                    // Byte 7 is the minor part and byte 6 the major part; FirmwareVersion combines
                    // the two.
                    return _infoBytes[7];
                }
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the device firmware version
        /// </summary>
        [Category("Firmware"), Description("Gets the major part of the firmware version.")]
        public byte FirmwareVersion_Major
        {
            get
            {
                if (Read)
                {
                    return _infoBytes[6];
                }
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the device firmware version
        /// </summary>
        [Category("Firmware"), Description("Gets the firmware version as integer.")]
        public int FirmwareVersion
        {
            get
            {
                // Packs major and minor into one comparable integer, major * 256 + minor; for
                // example version 5.8 gives 1288, 5.11 gives 1291 and 6.1 gives 1537, the
                // thresholds used by the license and capability getters below.
                if (Read)
                    return FirmwareVersion_Major * 256 + FirmwareVersion_Minor;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the build number
        /// </summary>
        [Category("Firmware"), Description("Gets the firmware build number (available in fw version 7.0 and higher).")]
        public UInt16 BuildNumber { get; internal set; }

        /// <summary>
        /// Returns true if all information in the class is read from the device
        /// </summary>
        [Browsable(false)]
        public bool Read
        {
            get
            {
                // While ToString is enumerating properties this flag is set so that getters return
                // values from whatever bytes are present instead of throwing; it affects every
                // getter on this instance for that time.
                if (_ignoreReadStatus)
                    return true;
                // Read is all-or-nothing: a single unset per-byte flag makes every decoding getter
                // throw, and an empty flag array counts as read.
                for (int i = 0; i < _infoBytesRead.Length; i++)
                    if (!_infoBytesRead[i])
                        return false;
                return true;
            }
        }

        public override string ToString()
        {
            // Sorting by property name, case-insensitively in the current culture, makes the
            // output order independent of the order reflection returns properties in.
            SortedList<string, string> properties =
                new SortedList<string, string>(StringComparer.CurrentCultureIgnoreCase);

            // Read is captured before the check is suppressed, so the string reports the real read
            // state even though values are then listed for unread data too.
            string s = string.Format("Read = {0}", Read.ToString());

            try
            {
                // From here until the flag is cleared, getters skip the read check, so an instance
                // that has not been read still prints, with values decoded from the bytes as they
                // currently are.
                _ignoreReadStatus = true;

                // Only properties carrying a CategoryAttribute and not marked Browsable(false) are
                // listed; Read, HasOutput3 and the two overload-detection properties have no
                // category and are left out.
                PropertyInfo[] pi = this.GetType().GetProperties();
                foreach (PropertyInfo p in pi)
                {
                    bool propAdd = false;
                    bool browsable = true;
                    // Inherited attributes are included because GetCustomAttributes is called with
                    // true; a property without a BrowsableAttribute stays browsable.
                    object[] attrs = p.GetCustomAttributes(true);
                    foreach (Object attr in attrs)
                    {
                        if (attr is CategoryAttribute)
                            propAdd = true;
                        if (attr is BrowsableAttribute)
                            browsable = (attr as BrowsableAttribute).Browsable;
                    }
                    // If any getter throws here, the loop ends and the catch below clears the flag
                    // before rethrowing, so the instance does not stay with its read check
                    // bypassed.
                    if (propAdd && browsable)
                        properties.Add(p.Name, p.GetValue(this, null).ToString());
                }

                _ignoreReadStatus = false;

                // Produces "Read = True; Name = Value; ..." by appending each sorted pair after a
                // semicolon.
                foreach (KeyValuePair<string, string> kvp in properties)
                    s = string.Format("{0}; {1} = {2}", s, kvp.Key, kvp.Value);
            }
            catch
            {
                _ignoreReadStatus = false;
                // A bare throw rethrows the original exception with its stack trace after the flag
                // has been reset.
                throw;
            }

            return s;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Copies index by index over the length of this instance's byte array into both the
            // new byte array and the new read-flag array, so a new DeviceInfo must have arrays at
            // least that long; the read-suppression flag is not copied and starts at its default.
            DeviceInfo devInfo = new DeviceInfo();
            for (int i = 0; i < _infoBytes.Length; i++)
            {
                devInfo._infoBytes[i] = _infoBytes[i];
                // The read flags are copied along with the bytes, so cloning a partly read source
                // gives a clone that is also not Read.
                devInfo._infoBytesRead[i] = _infoBytesRead[i];
            }
            // BuildNumber is kept outside the byte array and has to be copied separately.
            devInfo.BuildNumber = BuildNumber;
            return devInfo;
        }

        #endregion

        // Licences

        /// <summary>
        /// Indicates whether there is present GT license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the GT license is present.")]
        public bool LicenseGT
        {
            get
            {
                // Bits of byte 10 count only from firmware 1288 (5.8) on; older firmware reports
                // this license, and the two below with masks 2 and 4, as absent regardless of the
                // byte.
                if (Read)
                    return FirmwareVersion >= 1288 ? (_infoBytes[10] & 1) == 1 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present DV license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the DV license is present.")]
        public bool LicenseDV
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1288 ? (_infoBytes[10] & 2) == 2 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present ONLINE license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the ONLINE license is present.")]
        public bool LicenseONLINE
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1288 ? (_infoBytes[10] & 4) == 4 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present HiT license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the HiT license is present.")]
        public bool LicenseHiT
        {
            get
            {
                // From firmware 1291 (5.11) on, bits 3 to 7 of byte 10 (masks 8 to 0x80) carry
                // this and the next four licenses; earlier firmware reports all of them absent.
                if (Read)
                    return FirmwareVersion >= 1291 ? (_infoBytes[10] & 8) == 8 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present HTP license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the HTP license is present.")]
        public bool LicenseHTP
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1291 ? (_infoBytes[10] & 0x10) == 0x10 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present HEA license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the HEA license is present.")]
        public bool LicenseHEA
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1291 ? (_infoBytes[10] & 0x20) == 0x20 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present PM license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the PM license is present.")]
        public bool LicensePM
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1291 ? (_infoBytes[10] & 0x40) == 0x40 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present CR license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the CR license is present.")]
        public bool LicenseCR
        {
            get
            {
                if (Read)
                    return FirmwareVersion >= 1291 ? (_infoBytes[10] & 0x80) == 0x80 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets whether the reader is a system (master) or parallel (slave) reader
        /// </summary>
        [Category("Licenses"), Description("Gets true if the reader is system reader.")]
        public bool LicenseSystemReader
        {
            get
            {
                // Below firmware 1537 (6.1) every reader counts as a system reader; from there bit
                // 0 of byte 11 decides. CardsMemorySize returns 0 for a non-system reader at that
                // firmware.
                if (Read)
                    return FirmwareVersion >= 1537 ? (_infoBytes[11] & 1) == 1 : true;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Indicates whether there is present EHS license
        /// </summary>
        [Category("Licenses"), Description("Gets true if the EHS license is present.")]
        public bool LicenseEHS
        {
            get
            {
                // Inverted bit: the license counts as present when bit 1 of byte 11 is clear, and
                // only from firmware 1537 on; earlier firmware reports it absent.
                if (Read)
                    return FirmwareVersion >= 1537 ? (_infoBytes[11] & 2) == 0 : false;
                else throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets whether the 102 license is set.
        /// </summary>
        [Category("Licenses"), Description("Gets true if 102 license is present.")]
        public bool License102
        {
            get
            {
                // True either when byte 12 is exactly 1 or when IsCfg102Available reports false
                // for this type, version and subtype, so a device on which that configuration is
                // not available is treated as licensed.
                if (Read)
                    return _infoBytes[12] == 1
                                || ! IsCfg102Available(HardwareType, FirmwareVersion, HardwareSubType);
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets whether the 104 license is set.
        /// </summary>
        [Category("Licenses"), Description("Gets true if 104 license is present.")]
        public bool License104
        {
            get
            {
                // Same pattern with byte 13, using the availability check that also takes
                // BuildNumber; License105 below does the same with byte 14.
                if (Read)
                    return _infoBytes[13] == 1
                                || ! IsCfg104And105Available(HardwareType, FirmwareVersion, BuildNumber, HardwareSubType);
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets whether the 105 license is set.
        /// </summary>
        [Category("Licenses"), Description("Gets true if 105 license is present.")]
        public bool License105
        {
            get
            {
                if (Read)
                    return _infoBytes[14] == 1
                                || ! IsCfg104And105Available(HardwareType, FirmwareVersion, BuildNumber, HardwareSubType);
                throw new Exception("Device info not read.");
            }
        }



        /// <summary>
        /// Gets the hardware type
        /// </summary>
        [Category("Hardware"), Description("Gets the hardware type. Available in devices with firmware version 5.08 and higher.")]
        public HardwareSubTypes HardwareSubType
        {
            get
            {
                if (Read)
                {
                    // The subtype is decoded only from firmware _fwVersion4_13 on or for the
                    // firmware values 1 and 2; any other firmware yields Unknown__ without looking
                    // at byte 9.
                    if (FirmwareVersion >= ELDARA.Device._fwVersion4_13 || FirmwareVersion == 1 || FirmwareVersion == 2)
                    {
                        // The subtype code uses byte 0 as high byte and byte 9 as low byte, so
                        // each subtype value sits under its hardware type code; for example byte 0
                        // = 0x12 and byte 9 = 0x03 give 0x1203 (4611).
                        int maskedHw = _infoBytes[0] * 256 + _infoBytes[9];
                        // An undefined combination whose byte 9 is 255 is reported as NotSet__;
                        // any other undefined combination is reported as Unknown__.
                        if (Enum.IsDefined(typeof(HardwareSubTypes), (HardwareSubTypes)maskedHw))
                            return (HardwareSubTypes)maskedHw;
                        else if (_infoBytes[9] == 255)
                            return HardwareSubTypes.NotSet__;
                        else
                            return HardwareSubTypes.Unknown__;
                    }
                    else
                        return HardwareSubTypes.Unknown__;
                }
                throw new Exception("Device info not read.");
            }
        }
        /// <summary>
        /// Gets whether the card hardware has the third logical input.
        /// </summary>
        [Category("Hardware"), Description("True if hardware contains third logical input.")]
        public bool HasInput3
        {
            get
            {
                if (Read)
                {
                    // Decided from the decoded subtype alone; the static Input3Available helper
                    // can also be called directly with any subtype.
                    return Input3Available(HardwareSubType);
                }
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Gets the cards memory size.
        /// </summary>
        [Category("Hardware"), Description("Gets cards memory size.")]
        public int MaxIDsCount
        {
            get
            {
                // LicenseSystemReader is always true on firmware below 1537, so the
                // parallel-reader rule in CardsMemorySize takes effect only from that version.
                if (Read)
                    return CardsMemorySize(HardwareType, FirmwareVersion, LicenseSystemReader);
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Calculates cards memory size from hardware type, firmware version and system reader setting.
        /// </summary>
        /// <param name="hardwareType"></param>
        /// <param name="firmwareVersion"></param>
        /// <param name="licenseSystemReader"></param>
        /// <returns></returns>
        public static int CardsMemorySize(HardwareTypes hardwareType, int firmwareVersion, bool licenseSystemReader)
        {
            // Checks run in order and the first match wins: 0 for unknown, unset, KER222 and IO22
            // types and for non-system readers from firmware 1537; 748 for the Lift and XT
            // variants at any firmware; then the rules below. For example DEM31 at firmware 1290
            // gets 2000, while DEM31 at 1289 falls through every later rule to 748.
            if (hardwareType == HardwareTypes.Unknown || hardwareType == HardwareTypes.NotSet 
                    || hardwareType == HardwareTypes.KER222 || hardwareType == HardwareTypes.IO22
                    || (firmwareVersion >= 1537 && !licenseSystemReader))
                return 0;
            if (hardwareType == HardwareTypes.ABA46Lift || hardwareType == HardwareTypes.ABA46XT ||
                    hardwareType == HardwareTypes.WGD46Lift || hardwareType == HardwareTypes.WGD46XT ||
                    hardwareType == HardwareTypes.ABA46LiftV24 || hardwareType == HardwareTypes.ABA46XTV24 ||
                    hardwareType == HardwareTypes.WGD46LiftV24 || hardwareType == HardwareTypes.WGD46XTV24)
                return 748;
            if (firmwareVersion >= 1290 && hardwareType == HardwareTypes.DEM31)
                return 2000;
            // These types get 10000 at any firmware, provided the first rule has not already
            // returned 0.
            if (hardwareType == HardwareTypes.REM67 || hardwareType == HardwareTypes.REM67MF || 
                    hardwareType == HardwareTypes.REM77 || hardwareType == HardwareTypes.REM82MF || hardwareType == HardwareTypes.REM58MF)
                return 10000;
            // Every type not caught above gets 2000 from firmware 1291 on and 748 before it; for
            // example such a type gives 2000 at 1291 and 748 at 1290.
            if (firmwareVersion >= 1291)
                return 2000;
            return 748;
        }


        /// <summary>
        /// Gets whether the card hardware has the output1 overload sensing.
        /// </summary>
        public bool HasOutput1OverloadDetection
        {
            get
            {
                if (Read)
                {
                    // Delegates to the static helper with the decoded subtype; this property has
                    // no Category attribute, so ToString does not list it.
                    return Output1OverloadDetectionAvailable(HardwareSubType);
                }
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the condition reads as: a REM82MF subtype not
        /// in the first exclusion list, or a REM77 subtype not in the second. MXDoorControlSingle
        /// is excluded here but not in Output2OverloadDetectionAvailable, so a subtype can have
        /// overload sensing on output 2 only.
        /// </summary>
        public static bool Output1OverloadDetectionAvailable(HardwareSubTypes hardwareSubType)
        {
            var hwType = FromSubtype(hardwareSubType);

            if (hwType == HardwareTypes.REM82MF && hardwareSubType != HardwareSubTypes.MXDoorControlSingle 
                    && hardwareSubType != HardwareSubTypes.MXDoorRelayControl && hardwareSubType != HardwareSubTypes.RMC82_DISGRT_xxxxx
                    && hardwareSubType != HardwareSubTypes.WGD82_DISGRT_xxxxx && hardwareSubType != HardwareSubTypes.RMC82_DISGRT_xxxxx 
                    && hardwareSubType != HardwareSubTypes.RMC82_EISGRT_xxxxx 
                    && hardwareSubType != HardwareSubTypes.RMC82_FISGRT_xxxxx && hardwareSubType != HardwareSubTypes.REM82_MTMBOX_
                    && hardwareSubType != HardwareSubTypes.APC82_DISGRT_
                || hwType == HardwareTypes.REM77
                    && !(hardwareSubType == HardwareSubTypes.REM77EM_EISGRP_xxxxx || hardwareSubType == HardwareSubTypes.REM77EM_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EISGRP_xxxxx || hardwareSubType == HardwareSubTypes.REM77_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EISGRP_xxxxx || hardwareSubType == HardwareSubTypes.REM77MF_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOGBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOPBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77_EOPBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKP_xxxxx || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKT_xxxxx)
               )
                return true;

            return false;
        }


        /// <summary>
        /// Gets whether the card hardware has the output2 overload sensing.
        /// </summary>
        public bool HasOutput2OverloadDetection
        {
            get
            {
                if (Read)
                {
                    return Output2OverloadDetectionAvailable(HardwareSubType);
                }
                throw new Exception("Device info not read.");
            }
        }

        public static bool Output2OverloadDetectionAvailable(HardwareSubTypes hardwareSubType)
        {
            var hwType = FromSubtype(hardwareSubType);

            // Uses the same REM82MF exclusions as output 1 except MXDoorControlSingle, and every
            // subtype whose type is REM77 qualifies with no exclusions.
            if (hwType == HardwareTypes.REM82MF && hardwareSubType != HardwareSubTypes.MXDoorRelayControl
                    && hardwareSubType != HardwareSubTypes.RMC82_DISGRT_xxxxx && hardwareSubType != HardwareSubTypes.RMC82_DISGRT_xxxxx
                    && hardwareSubType != HardwareSubTypes.RMC82_EISGRT_xxxxx
                    && hardwareSubType != HardwareSubTypes.RMC82_FISGRT_xxxxx && hardwareSubType != HardwareSubTypes.REM82_MTMBOX_
                    && hardwareSubType != HardwareSubTypes.APC82_DISGRT_
                    || hwType == HardwareTypes.REM77)
               return true;

            return false;
        }



        /// <summary>
        /// True for any subtype whose type, as returned by FromSubtype, is in the first list;
        /// subtypes not covered by that list qualify only when named individually, so for those the
        /// type alone does not decide.
        /// </summary>
        public static bool Input3Available(HardwareSubTypes hardwareSubType)
        {
            var type = FromSubtype(hardwareSubType);
            return (type == HardwareTypes.ABA46
                || type == HardwareTypes.ABA46V24
                || type == HardwareTypes.REM58
                || type == HardwareTypes.REM59
                || type == HardwareTypes.REM64
                || type == HardwareTypes.REM65
                || type == HardwareTypes.REM66
                || type == HardwareTypes.REM67
                || type == HardwareTypes.REM73
                || type == HardwareTypes.REM76
                || type == HardwareTypes.REM78
                || type == HardwareTypes.REM79
                || type == HardwareTypes.RIF32
                || type == HardwareTypes.WGD46
                || type == HardwareTypes.WGD46V24
                || type == HardwareTypes.REM66MF
                || type == HardwareTypes.REM67MF
                || type == HardwareTypes.REM58MF
                || hardwareSubType == HardwareSubTypes.REM77EM_EISGRP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EISGRP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EISGRP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOGBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOPBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_EOPBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77_FISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77EM_FISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_FISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.RMC82_DISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.RMC82_EISGRT_xxxxx
                    || hardwareSubType == HardwareSubTypes.RMC82_FISGRT_xxxxx
            );
        }



        /// <summary>
        /// Gets whether the card hardware has the third logical output.
        /// </summary>
        public bool HasOutput3
        {
            get
            {
                if (Read)
                {
                    // Delegates to Output3Available with the decoded subtype; like the overload
                    // properties it has no Category, so ToString leaves it out.
                    return Output3Available(HardwareSubType);
                }
                throw new Exception("Device info not read.");
            }
        }



        /// <summary>
        /// Names the same individual subtypes as Input3Available but uses a different type list:
        /// DEM31 qualifies here, while ABA46, ABA46V24, REM67, REM67MF, WGD46 and WGD46V24 qualify
        /// for input 3 but not for output 3.
        /// </summary>
        public static bool Output3Available(HardwareSubTypes hardwareSubType)
        {
            var type = FromSubtype(hardwareSubType);
            return (type == HardwareTypes.DEM31 
                || type == HardwareTypes.REM58
                || type == HardwareTypes.REM59 
                || type == HardwareTypes.REM64 
                || type == HardwareTypes.REM65 
                || type == HardwareTypes.REM66 
                || type == HardwareTypes.REM73 
                || type == HardwareTypes.REM76 
                || type == HardwareTypes.REM78 
                || type == HardwareTypes.REM79 
                || type == HardwareTypes.RIF32
                || type == HardwareTypes.REM66MF
                || type == HardwareTypes.REM58MF
                || hardwareSubType == HardwareSubTypes.REM77EM_EISGRP_xxxxx
                    || hardwareSubType == HardwareSubTypes.REM77MF_EISGRP_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77_EISGRP_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77EM_EISGRT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77MF_EISGRT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77_EISGRT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKP_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOGBKT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKP_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77MF_EOPBKT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77_EOGBKP_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77_EOGBKT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77_EOPBKP_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77_EOPBKT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKP_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOGBKT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKP_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77EM_EOPBKT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77_FISGRT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.REM77EM_FISGRT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.REM77MF_FISGRT_xxxxx  
                    || hardwareSubType == HardwareSubTypes.RMC82_DISGRT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.RMC82_EISGRT_xxxxx    
                    || hardwareSubType == HardwareSubTypes.RMC82_FISGRT_xxxxx
            );
        }



        /// <summary>
        /// Gets whether the card hardware has the second logical input.
        /// </summary>
        [Category("Hardware"), Description("True if hardware contains second logical input.")]
        public bool HasInput2
        {
            get
            {
                if (Read)
                {
                    // Delegates to Input2Available with the decoded subtype and, like the other
                    // getters, throws when the info has not been read.
                    return Input2Available(HardwareSubType);
                }
                throw new Exception("Device info not read.");
            }
        }
    }
}
