/*
 * Answers, for a hardware subtype and firmware version, which optional device features a unit
 * supports. It also builds DeviceInfo records from known values and keeps a table of subtypes that
 * cannot be produced. Each feature has a static predicate taking subtype and firmware version, and
 * sometimes an address index, plus an instance property that passes the object's own
 * HardwareSubType and FirmwareVersion into it. Most predicates map the subtype to its broader
 * hardware type with FromSubtype, then combine a minimum firmware number with type or subtype
 * lists and exclusions for box, ABA, Aperio or Wiegand controllers. Only HasIDSControl and
 * HasAdvancedFunction refuse to answer until Read is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        /// <summary>
        /// Does no work of its own; the field initializers give every new instance 16 zero bytes in
        /// _infoBytes and 16 false flags in _infoBytesRead.
        /// </summary>
        public DeviceInfo()
        {
        }

        /// <summary>
        /// Raw 16-byte device information buffer; DeviceInformationHelper writes slots 0, 5, 6, 7,
        /// 9, 10 and 11 directly, and the remaining slots stay zero there.
        /// </summary>
        public byte[] _infoBytes = new byte[16];
        /// <summary>
        /// One flag per slot of _infoBytes, kept at the same length of 16 so the two arrays can be
        /// indexed together.
        /// </summary>
        public bool[] _infoBytesRead = new bool[16];

        private bool _ignoreReadStatus = false;

        public static bool RemoveXInBusinessName = true;

        private object _tag = null;

        public string FirmwareVersionString
        {
            get
            {
                try
                {
                    // BuildNumber decides between a three-part and a two-part string; zero or a
                    // negative build gives the short form. For example, major 4, minor 5, build 12
                    // gives "4.05.12", and with build 0 it gives "4.05".
                    return BuildNumber > 0 ?
                        string.Format("{0}.{1}.{2}",
                        this.FirmwareVersion_Major,
                        this.FirmwareVersion_Minor.ToString("00"),
                        this.BuildNumber
                        ) :
                         string.Format("{0}.{1}",
                        this.FirmwareVersion_Major,
                        this.FirmwareVersion_Minor.ToString("00")
                        );
                }
                catch
                {
                    // Rethrows unchanged, so any exception raised while reading the version parts
                    // reaches the caller as it was.
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds an instance from known values instead of bytes read from a device, writing each
        /// argument into its fixed slot of _infoBytes.
        /// </summary>
        public static DeviceInfo DeviceInformationHelper(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion, byte license1, byte license2, byte license3)
        {
            DeviceInfo info = new DeviceInfo();
            // Slot 0 receives the broader hardware type derived from the subtype, cast to a byte,
            // not the subtype itself.
            info._infoBytes[0] = (byte)FromSubtype(hardwareSubType);
            info._infoBytes[5] = license1;
            // The firmware version is split big-endian over slots 6 and 7. For example, 1037 gives
            // 1037 >> 8 = 4 in slot 6 and 1037 & 255 = 13 in slot 7. Bits above 16 are lost by the
            // byte casts.
            info._infoBytes[6] = (byte)((firmwareVersion >> 8));
            info._infoBytes[7] = (byte)(firmwareVersion & 255);
            // Only the low byte of the subtype's numeric enum value is kept in slot 9.
            info._infoBytes[9] = (byte)((int)hardwareSubType & 255);
            info._infoBytes[10] = license2;
            info._infoBytes[11] = license3;
            // Sets every read flag to true, because the buffer is filled from arguments rather
            // than from partial device reads.
            for (int i = 0; i < info._infoBytesRead.Length; i++)
            {
                info._infoBytesRead[i] = true;
            }
            return info;
        }

        /// <summary>
        /// Unlike most feature properties in this file, this one checks Read first and throws a
        /// plain Exception when the info has not been read, instead of returning false.
        /// </summary>
        public bool HasIDSControl
        {
            get
            {
                if (Read)
                {
                    return IDSControlAvailable(this);
                }
                throw new Exception("Device info not read.");
            }
        }

        #region Advanced features

        #region IDS control

        /// <summary>
        /// Checks if a REMs with given sub-type and version have an IDS input ("input" has too many aliases...). 
        /// </summary>
        /// <param name="hardwareSubType"></param>
        /// <param name="firmwareVersion"></param>
        /// <returns></returns>
        public static bool IDSControlAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            // The firmware ranges are checked against the broader hardware type. The second range
            // also accepts one exact subtype, REP73__, and does not accept every REM73-type
            // subtype.
            var hardwareType = DeviceInfo.FromSubtype(hardwareSubType);
            // The windows are half-open. 1037 through 1287 accepts REM78 and REM73 types, and 1288
            // through 1290 accepts REM78 types or the REP73__ subtype. Anything below 1037 or from
            // 1291 up returns false. For example, firmware 1289 with a REM73-type subtype other
            // than REP73__ gives false.
            if (firmwareVersion >= 1037 && firmwareVersion < 1288)
                return hardwareType == DeviceInfo.HardwareTypes.REM78 || hardwareType == DeviceInfo.HardwareTypes.REM73;
            else if (firmwareVersion >= 1288 && firmwareVersion < 1291)
                return hardwareType == DeviceInfo.HardwareTypes.REM78 || hardwareSubType == DeviceInfo.HardwareSubTypes.REP73__;
            else
                return false;
        }

        /// <summary>
        /// Convenience overload that takes the subtype and firmware version from an existing
        /// instance; a null deviceInfo fails on the property access.
        /// </summary>
        public static bool IDSControlAvailable(DeviceInfo deviceInfo)
        {
            return IDSControlAvailable(deviceInfo.HardwareSubType, deviceInfo.FirmwareVersion);
        }

        #endregion

        #region hidden extended functions - START

        /// <summary>
        /// Guards on Read like HasIDSControl and throws the same "Device info not read." exception
        /// before evaluating the subtype and firmware.
        /// </summary>
        public bool HasAdvancedFunction
        {
            get
            {
                if (Read)
                {
                    return AdvancedFunctionAvailable(HardwareSubType, FirmwareVersion);
                }
                throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Requires firmware at or above Device._fwVersion4_10 and a hardware type among ABA46,
        /// ABA46V24, WGD46, WGD46V24, RRF12 and DEM31; both conditions must hold.
        /// </summary>
        public static bool AdvancedFunctionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            var hardwareType = DeviceInfo.FromSubtype(hardwareSubType);
            return
                (firmwareVersion >= Device._fwVersion4_10) &&
                (
                    (hardwareType == DeviceInfo.HardwareTypes.ABA46) ||
                    (hardwareType == DeviceInfo.HardwareTypes.ABA46V24) ||
                    (hardwareType == DeviceInfo.HardwareTypes.WGD46) ||
                    (hardwareType == DeviceInfo.HardwareTypes.WGD46V24) ||
                    (hardwareType == DeviceInfo.HardwareTypes.RRF12) ||
                    (hardwareType == DeviceInfo.HardwareTypes.DEM31)
                );
        }

        #endregion hidden extended functions - END

        #region strike pulse

        /// <summary>
        /// Does not check Read, so it evaluates whatever HardwareSubType and FirmwareVersion
        /// currently hold.
        /// </summary>
        public bool SupportsStrikePulseControl
        {
            get
            {
                try
                {
                    return IsStrikePulseControlAvailable(HardwareSubType, FirmwareVersion);
                }
                catch
                {
                    // Rethrows unchanged, so exceptions from the subtype or firmware getters pass
                    // straight to the caller.
                    throw;
                }
            }
        }

        /// <summary>
        /// Combines a firmware floor of 1280, a 256-aligned value whose high byte is 5 in the split
        /// DeviceInformationHelper uses, with three exclusions and a list of 22 REM hardware types.
        /// </summary>
        public static bool IsStrikePulseControlAvailable(HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            var hardwareType = DeviceInfo.FromSubtype(hardwareSubType);

            // The box, Wiegand and ABA exclusions are tested on the subtype, so a subtype whose
            // hardware type is in the list below still returns false if one of those checks
            // matches it.
            return
                (firmwareVersion >= 1280) && (!DeviceInfo.IsBox(hardwareSubType)) && (!DeviceInfo.IsWiegandController(hardwareSubType)) && (!DeviceInfo.IsABAController(hardwareSubType)) &&
                (
                    (hardwareType == DeviceInfo.HardwareTypes.REM53) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM54) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM55) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM56) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM57) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM58) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM59) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM63) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM64) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM65) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM66) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM66MF) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM67) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM67MF) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM73) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM76) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM77) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM78) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM79) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM80) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM81) ||
                    (hardwareType == DeviceInfo.HardwareTypes.REM82MF)
                );
        }

        #endregion strike pulse

        #region led-bar

        /// <summary>
        /// Depends only on the subtype; firmware version plays no part in LED bar availability.
        /// </summary>
        public bool HasLedBar
        {
            get
            {
                return IsLedBarAvailable(HardwareSubType);
            }
        }

        /// <summary>
        /// REM77 types are matched by enum member name and REM82MF types by an explicit subtype
        /// list. Every other hardware type returns false.
        /// </summary>
        public static bool IsLedBarAvailable(HardwareSubTypes hardwareSubType)
        {
            string hardwareSubTypeString = hardwareSubType.ToString();
            var hardwareType = DeviceInfo.FromSubtype(hardwareSubType);

            if (hardwareType == DeviceInfo.HardwareTypes.REM77)
            {
                // Enum ToString yields the member name, so any REM77-type subtype whose name
                // contains "_N" anywhere, for example one with "_NIGBKP", counts as having the
                // bar. An undefined numeric value prints as digits and never matches.
                return hardwareSubType.ToString().Contains("_N");
            }
            else if (hardwareType == DeviceInfo.HardwareTypes.REM82MF)
            {
                // Only the six REP82 MTM and MTMBOX subtypes qualify here. The REM82 MTMBOX and
                // MTMVR subtypes accepted by IsAlsSensorAvailable are not in this list.
                return
                    hardwareSubType == HardwareSubTypes.REP82_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REP82MF_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REP82EM_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REP82_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REP82MF_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REP82EM_MTMBOX_;
            }
            else
            {
                return false;
            }
        }

        #endregion led-bar

        #region entry reader

        /// <summary>
        /// Takes the firmware version as uint, unlike the int used by the other predicates. The
        /// result is true only when EntryReaderAvailable accepts the subtype and address index and
        /// the firmware is at least 1796, which splits as high byte 7, low byte 4.
        /// </summary>
        public static bool EntryReaderKeypadFunctionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, uint firmwareVersion, byte zeroBasedAddressIndex)
        {
            return EntryReaderAvailable(hardwareSubType, zeroBasedAddressIndex) && (firmwareVersion >= 1796u);
        }

        #endregion entry reader

        #region als sensor

        /// <summary>
        /// Always passes address index 0, the only index IsAlsSensorAvailable accepts, so for the
        /// instance the answer turns on subtype and firmware alone.
        /// </summary>
        public bool HasAlsSensor
        {
            get
            {
                return IsAlsSensorAvailable(HardwareSubType, FirmwareVersion, 0);
            }
        }

        /// <summary>
        /// Both supported hardware types require firmware 1796 or higher and zeroBasedAddressIndex
        /// 0. Any hardware type without a case falls through to false.
        /// </summary>
        public static bool IsAlsSensorAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion, byte zeroBasedAddressIndex)
        {
            var hardwareType = DeviceInfo.FromSubtype(hardwareSubType);
            switch (hardwareType)
            {
                case DeviceInfo.HardwareTypes.REM77:
                    // A REM77-type subtype qualifies when its member name contains "_N" or "_L".
                    // This is a broader name test than the "_N"-only check for the LED bar.
                    return (hardwareSubType.ToString().Contains("_N") || hardwareSubType.ToString().Contains("_L")) && ((firmwareVersion >= 1796) && (zeroBasedAddressIndex == 0));
                
                case DeviceInfo.HardwareTypes.REM82MF:
                    // The REM82MF case accepts 11 subtypes: the six LED-bar ones plus
                    // REM82_MTMBOX_, REM82MF_MTMBOX_ and three REP82 MTMVR subtypes. For example,
                    // REP82_MTMVR_ at firmware 1796 and index 0 gives true here but false in
                    // IsLedBarAvailable.
                    return
                            ((firmwareVersion >= 1796) && (zeroBasedAddressIndex == 0)) && 
                            (
                                hardwareSubType == HardwareSubTypes.REP82_MTM_ ||
                                hardwareSubType == HardwareSubTypes.REP82MF_MTM_ ||
                                hardwareSubType == HardwareSubTypes.REP82EM_MTM_ ||
                                hardwareSubType == HardwareSubTypes.REP82_MTMBOX_ ||
                                hardwareSubType == HardwareSubTypes.REP82MF_MTMBOX_ ||
                                hardwareSubType == HardwareSubTypes.REP82EM_MTMBOX_ ||
                                hardwareSubType == HardwareSubTypes.REM82_MTMBOX_ ||
                                hardwareSubType == HardwareSubTypes.REM82MF_MTMBOX_ ||
                                hardwareSubType == HardwareSubTypes.REP82_MTMVR_ ||
                                hardwareSubType == HardwareSubTypes.REP82MF_MTMVR_ ||
                                hardwareSubType == HardwareSubTypes.REP82EM_MTMVR_
                            );
            }

            // Reached for every hardware type other than REM77 and REM82MF.
            return false;
        }

        #endregion als sensor

    #region power saving

        /// <summary>
        /// Evaluates for address index 0 only, mirroring HasAlsSensor.
        /// </summary>
        public bool SupportsPowersaving
        {
            get
            {
                return IsPowersaveFunctionAvailable(HardwareSubType, FirmwareVersion, 0);
            }
        }

        /// <summary>
        /// Delegates entirely to IsAlsSensorAvailable, so any change to the sensor rule changes
        /// power saving availability too.
        /// </summary>
        public static bool IsPowersaveFunctionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion, byte zeroBasedAddressIndex)
        {
            return IsAlsSensorAvailable(hardwareSubType, firmwareVersion, zeroBasedAddressIndex);
        }
        #endregion power saving

        #region OUT2 function

        /// <summary>
        /// Reads the instance's subtype and firmware without checking Read.
        /// </summary>
        public bool SupportsOutput2FunctionConfiguration
        {
            get
            {
                return IsOutput2FunctionConfigurable(HardwareSubType, FirmwareVersion);
            }
        }

        /// <summary>
        /// Requires firmware 1797 or higher, one above the sensor threshold, and excludes box, ABA
        /// and Aperio controllers. It has no positive list, so any other subtype at that firmware
        /// qualifies.
        /// </summary>
        public static bool IsOutput2FunctionConfigurable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            return 
                (firmwareVersion >= 1797) && 
                (!DeviceInfo.IsBox(hardwareSubType)) && (!DeviceInfo.IsABAController(hardwareSubType)) && (!DeviceInfo.IsAperioController(hardwareSubType));
        }

        #endregion OUT2 function

        #region Holding magnet function

        /// <summary>
        /// Reads the instance's subtype and firmware without checking Read.
        /// </summary>
        public bool SupportsHoldingMagnetFunction
        {
            get
            {
                return IsHoldingMagnetFunctionAvailable(HardwareSubType, FirmwareVersion);
            }
        }

        /// <summary>
        /// Same firmware floor of 1797 as the OUT2 check but with only the box and Aperio
        /// exclusions, so an ABA controller that is neither can still return true here.
        /// </summary>
        public static bool IsHoldingMagnetFunctionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            return (firmwareVersion >= 1797) && (!DeviceInfo.IsBox(hardwareSubType)) && (!DeviceInfo.IsAperioController(hardwareSubType));
        }
        #endregion Holding magnet function

        #region Input 3 request to exit button function

        /// <summary>
        /// Where this function is available, there is also the IO3 line..
        /// </summary>
        public bool SupportsInput3RequestToExitButtonFunction
        {
            // Reads the instance's subtype and firmware without checking Read.
            get
            {
                // The method called here has an IO3 name while this property has an Input3 name;
                // both refer to the same check.
                return IsIO3RequestToExitButtonFunctionAvailable(HardwareSubType, FirmwareVersion);
            }
        }

        public static bool IsIO3RequestToExitButtonFunctionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            // Adds Input3Available to the holding magnet conditions, so a subtype must have the
            // third input line as well as firmware 1797 or higher and must be neither a box nor an
            // Aperio controller.
            return (firmwareVersion >= 1797) && Input3Available(hardwareSubType) && (!DeviceInfo.IsBox(hardwareSubType)) && (!DeviceInfo.IsAperioController(hardwareSubType));
        }
        #endregion Input 3 request to exit button function


        #endregion

        #region Non manufacturable variants

        /// <summary>
        /// Built on first access and kept in the static field, so every caller shares and can
        /// modify the same dictionary instance. Keys are subtypes and values are human-readable
        /// reason texts, with four distinct texts in use.
        /// </summary>
        public static Dictionary<HardwareSubTypes, string> NonmanufacturableVatriants
        {
            get
            {
                // The null check is the only guard, so the table is filled once; assigning null to
                // the backing field would make the next access rebuild it.
                if (_nonmanufacturableVariants == null)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so listing a
                    // subtype twice below would make the first access to this property fail.
                    _nonmanufacturableVariants = new Dictionary<HardwareSubTypes, string>();

                    // Three subtypes in the E-O-G-B-K-P family, across the REM77EM, REM77 and
                    // REM77MF prefixes, share the first reason text.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77EM_EOGBKP_xxxxx, "Nelze vyrobit outdoor variantu.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_EOGBKP_xxxxx, "Nelze vyrobit outdoor variantu.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_EOGBKP_xxxxx, "Nelze vyrobit outdoor variantu.");

                    // The same reason text is repeated for the matching E-O-G-B-K-T subtypes of
                    // those three prefixes.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77EM_EOGBKT_xxxxx, "Nelze vyrobit outdoor variantu.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_EOGBKT_xxxxx, "Nelze vyrobit outdoor variantu.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_EOGBKT_xxxxx, "Nelze vyrobit outdoor variantu.");

                    // The two RCM77 outdoor subtypes use the same text as the REM77 groups above.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_EOGBKP_xxxxx, "Nelze vyrobit outdoor variantu.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_EOGBKT_xxxxx, "Nelze vyrobit outdoor variantu.");

                    // The second reason text starts here and covers the EISGRP subtypes, the RCM77
                    // one included.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_EISGRP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77EM_EISGRP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_EISGRP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");

                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_EISGRP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");

                    // NIGBKP subtypes in both xxxxx and xWxxx suffixes use the same second text.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIGBKP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIGBKP_xWxxx, "Nelze vyrobit, vždy je tam svorkovnice.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIGBKP_xxxxx, "Nelze vyrobit, vždy je tam svorkovnice.");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIGBKP_xWxxx, "Nelze vyrobit, vždy je tam svorkovnice.");

                    // Backlit kablikovych varint 77P je k nicemu a vyradil jsem se z nich
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    // These entries and those that follow up to the last RCP77MF line share one
                    // reason text, applied across the REM77, REM77MF, RCM77, RCP77MF, REB77MF,
                    // REP77MF and RED77MF prefixes.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NOGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_EOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_EOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NIGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NIPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NOGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // REM77MF, REB77MF, REP77MF and RED77MF subtypes are listed under the same
                    // text as the REM77 and RCM77 entries above.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NOGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REB77MF_NOGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REP77MF_NIGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RED77MF_NIGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // xWxxx suffix versions of the REM77MF entries, kept separate because each
                    // suffix is its own enum member.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NOPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NOGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // Single entry with the xWBxx suffix; like every entry, it matches only that
                    // exact subtype.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NOGBKP_xWBxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // xWxxx suffix versions of the REM77, REP77MF and RED77MF entries.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NOPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NOGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REP77MF_NIGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RED77MF_NIGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // EOPBKP subtypes for the REM77MF and REM77EM prefixes.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_EOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77EM_EOPBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // xWxxx suffix versions of the RCM77 entries.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NIGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NIPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NOGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCM77_NOPBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // RCP77MF entries in both suffixes close the group that shares this text.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCP77MF_NOGBKP_xxxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.RCP77MF_NOGBKP_xWxxx, "Všechny kablíkové verze 77 \"P\" jsou disabled = rozhodnuto, že nebudou(mail od Karla ze dne 2022-02-15");

                    // The fourth reason text covers the NIGBKT subtypes for REM77, REM77MF and
                    // REM77EM.
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIGBKT_xWxxx, "Zrušeno v tabulce od Karla (mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77_NIGBKT_xxxxx, "Zrušeno v tabulce od Karla (mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIGBKT_xWxxx, "Zrušeno v tabulce od Karla (mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77MF_NIGBKT_xxxxx, "Zrušeno v tabulce od Karla (mail od Karla ze dne 2022-02-15");
                    _nonmanufacturableVariants.Add(HardwareSubTypes.REM77EM_NIGBKT_xxxxx, "Zrušeno v tabulce od Karla (mail od Karla ze dne 2022-02-15");
                }
                // Returns the shared cached instance, not a copy.
                return _nonmanufacturableVariants;
            }
        }

        /// <summary>
        /// Stays null until the first read of NonmanufacturableVatriants fills it.
        /// </summary>
        private static Dictionary<HardwareSubTypes, string> _nonmanufacturableVariants = null;

        #endregion
    }
}
