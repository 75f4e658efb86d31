/*
 * Classifies device hardware by its subtype enum value, telling which form and which reader,
 * Wiegand and WIO22 connections a model has. Most static checks first reduce a subtype to its
 * model type through FromSubtype, which reads the second byte of the subtype value. They then
 * match the model type, the exact subtype or both, and for Wiegand input also a firmware version.
 * Instance members run the same static checks on this object's HardwareSubType and
 * FirmwareVersion. The external reader and Wiegand properties need Read to be true and throw
 * otherwise, while IsBox, IsAperioController and HasWIO22Interface do not check it.
 */
namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : System.ICloneable
    {
        /// <summary>
        /// Indicates whether is a certain enum subtype is a box device or a board device
        /// </summary>
        /// <returns>True if is a box device, false if is a board device</returns>
        public static bool IsBox(HardwareSubTypes hardwareSubType)
        {
            // Matches exact subtypes, not model types, so each box variant is listed as its own
            // enum member. MXDoorRelayControl counts as a box while MXDoorControlSingle does not.
            // Any subtype not listed, including a value with no named member, falls to default and
            // yields false.
            switch (hardwareSubType)
            {
                case HardwareSubTypes.RCM77_EISGRP_xxxxx:
                case HardwareSubTypes.RCM77_EISGRT_xxxxx:
                case HardwareSubTypes.RCM77_EOGBKP_xxxxx:
                case HardwareSubTypes.RCM77_EOGBKT_xxxxx:
                case HardwareSubTypes.RCM77_EOPBKP_xxxxx:
                case HardwareSubTypes.RCM77_EOPBKT_xxxxx:
                case HardwareSubTypes.RCM77_FISGRT_xxxxx:
                case HardwareSubTypes.RCM77_NIGBKP_xxxxx:
                case HardwareSubTypes.RCM77_NIGBKP_xWxxx:
                case HardwareSubTypes.RCM77_NIGBKT_xxxxx:
                case HardwareSubTypes.RCM77_NIGBKT_xWxxx:
                case HardwareSubTypes.RCM77_NIPBKP_xxxxx:
                case HardwareSubTypes.RCM77_NIPBKP_xWxxx:
                case HardwareSubTypes.RCM77_NIPBKT_xxxxx:
                case HardwareSubTypes.RCM77_NIPBKT_xWxxx:
                case HardwareSubTypes.RCM77_NOGBKP_xxxxx:
                case HardwareSubTypes.RCM77_NOGBKP_xWxxx:
                case HardwareSubTypes.RCM77_NOGBKT_xxxxx:
                case HardwareSubTypes.RCM77_NOGBKT_xWxxx:
                case HardwareSubTypes.RCM77_NOPBKP_xxxxx:
                case HardwareSubTypes.RCM77_NOPBKP_xWxxx:
                case HardwareSubTypes.RCM77_NOPBKT_xxxxx:
                case HardwareSubTypes.RCM77_NOPBKT_xWxxx:
                case HardwareSubTypes.RCM77MF_NOPBKT_xxxxx:
                case HardwareSubTypes.RCM77MF_NOPBKT_xWxxx:
                case HardwareSubTypes.RCM77_LIGBKT_xxxxx:
                case HardwareSubTypes.RCM77_LOGBKT_xxxxx:
                case HardwareSubTypes.RCP77MF_NOGBKT_xxxxx:
                case HardwareSubTypes.RCP77MF_NOGBKT_xWxxx:
                case HardwareSubTypes.RCP77MF_NOGBKP_xxxxx:
                case HardwareSubTypes.RCP77MF_NOGBKP_xWxxx:
                case HardwareSubTypes.RMC82_DISGRT_xxxxx:
                case HardwareSubTypes.RMC82_EISGRT_xxxxx:
                case HardwareSubTypes.RMC82_FISGRT_xxxxx:
                case HardwareSubTypes.RCM82_NIGBKP_:
                case HardwareSubTypes.RCM82_NOGBKP_:
                case HardwareSubTypes.REM82MF_MTMBOX_:
                case HardwareSubTypes.REM82_MTMBOX_:
                case HardwareSubTypes.REP82_MTMBOX_:
                case HardwareSubTypes.REP82MF_MTMBOX_:
                case HardwareSubTypes.REP82EM_MTMBOX_:
                case HardwareSubTypes.MXDoorRelayControl:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only APC82_DISGRT_ counts. WiegandInputAvailable, EntryReaderAvailable and
        /// WiegandOutputAvailable single out the same subtype by name rather than calling this
        /// method.
        /// </summary>
        public static bool IsAperioController(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.APC82_DISGRT_:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Indicates whether this device is a certain enum subtype is a box device or a board device
        /// </summary>
        /// <returns>True if is a box device, false if is a board device</returns>
        public bool IsBox()
        {
            // Forwards the stored HardwareSubType without checking Read. The bare throw rethrows
            // with the original stack, so any exception reaches the caller unchanged.
            try
            {
                return IsBox(HardwareSubType);
            }
            catch
            {
                throw;
            }
        }

        public bool IsAperioController()
        {
            try
            {
                return IsAperioController(HardwareSubType);
            }
            catch
            {
                throw;
            }
        }

        // https://stackoverflow.com/questions/2613634/in-c-is-it-possible-to-define-inline-method
        public static bool IsWgdOrAbaV12(HardwareSubTypes hardwareSubType) => IsWgdOrAbaV12(FromSubtype(hardwareSubType));
        /// <summary>
        /// Covers the six ABA46 and WGD46 types without the V24 suffix. The subtype overload above
        /// maps through FromSubtype first, so a subtype whose second byte names no type becomes
        /// Unknown and returns false. No V24 type is listed, so for any one type at most one of
        /// this and IsWgdOrAbaV24 is true.
        /// </summary>
        public static bool IsWgdOrAbaV12(HardwareTypes hardwareType)
        {
            switch (hardwareType)
            {
                case HardwareTypes.ABA46:
                case HardwareTypes.ABA46XT:
                case HardwareTypes.ABA46Lift:
                case HardwareTypes.WGD46:
                case HardwareTypes.WGD46XT:
                case HardwareTypes.WGD46Lift:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Same shape as the V12 pair: the subtype overload reduces to a type through FromSubtype,
        /// and the type overload accepts only the six V24 variants.
        /// </summary>
        public static bool IsWgdOrAbaV24(HardwareSubTypes hardwareSubType) => IsWgdOrAbaV24(FromSubtype(hardwareSubType));
        public static bool IsWgdOrAbaV24(HardwareTypes hardwareType)
        {
            switch (hardwareType)
            {
                case HardwareTypes.ABA46V24:
                case HardwareTypes.ABA46XTV24:
                case HardwareTypes.ABA46LiftV24:
                case HardwareTypes.WGD46V24:
                case HardwareTypes.WGD46XTV24:
                case HardwareTypes.WGD46LiftV24:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Decided by exact subtype rather than by model type: the twelve ABA46 and WGD46 IP
        /// subtypes across both voltage lines, plus DEM31__IP. Other subtypes of the same models
        /// return false.
        /// </summary>
        public static bool HasIpInterface(DeviceInfo.HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.ABA46__IP:
                case HardwareSubTypes.ABA46V24__IP:
                case HardwareSubTypes.ABA46_XT_IP:
                case HardwareSubTypes.ABA46V24_XT_IP:
                case HardwareSubTypes.ABA46_Lift_IP:
                case HardwareSubTypes.ABA46V24_Lift_IP:
                case HardwareSubTypes.WGD46__IP:
                case HardwareSubTypes.WGD46V24__IP:
                case HardwareSubTypes.WGD46_XT_IP:
                case HardwareSubTypes.WGD46V24_XT_IP:
                case HardwareSubTypes.WGD46_Lift_IP:
                case HardwareSubTypes.WGD46V24_Lift_IP:
                case HardwareSubTypes.DEM31__IP:
                    return true;
                default:
                    return false;
            }
        }

        public bool HasWIO22Interface
        {
            get
            {
                // Reports for whatever HardwareSubType currently holds, with no Read check, unlike
                // HasExternalReader and the Wiegand properties.
                try
                {
                    return WIO22ConnectionAvailable(HardwareSubType);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs up to four tests in order and returns true at the first match. It tries the model
        /// type against a list of types, then two lists of exact subtypes, then REM58MF as a last
        /// type check. Example: a subtype whose model type is REM77 returns true at the first
        /// switch whatever its low byte. A model type missing from that list depends on the exact
        /// subtype.
        /// </summary>
        public static bool WIO22ConnectionAvailable(DeviceInfo.HardwareSubTypes hardwareSubType)
        {
            HardwareTypes modelType = FromSubtype(hardwareSubType);

            switch (modelType)
            {
                case HardwareTypes.RRF12:
                case HardwareTypes.DEM31:
                case HardwareTypes.REM53:
                case HardwareTypes.REM54:
                case HardwareTypes.REM55:
                case HardwareTypes.REM56:
                case HardwareTypes.REM58:
                case HardwareTypes.REM59:
                case HardwareTypes.REM63:
                case HardwareTypes.REM64:
                case HardwareTypes.REM65:
                case HardwareTypes.REM66:
                case HardwareTypes.REM67:
                case HardwareTypes.REM66MF:
                case HardwareTypes.REM67MF:
                case HardwareTypes.REM73:
                case HardwareTypes.REM76:
                case HardwareTypes.REM77:
                case HardwareTypes.REM78:
                case HardwareTypes.REM79:
                case HardwareTypes.REM81:
                    return true;
                default:
                    break;
            }

            // Reached only when the model type was not in the first list. Each subtype here is
            // matched by name, so an unlisted variant is false unless the next switch or the final
            // check accepts it.
            switch (hardwareSubType)
            {
                case HardwareSubTypes.REM82MF_MTM_:
                case HardwareSubTypes.REM82MF_MTMVR_:
                case HardwareSubTypes.REM82MF_HIK_:
                case HardwareSubTypes.REM82MF_PRF_:
                case HardwareSubTypes.REM82_MTM_:
                case HardwareSubTypes.REM82_MTMVR_:
                case HardwareSubTypes.REM82_HIK_:
                case HardwareSubTypes.REM82_MTMBOX_:
                case HardwareSubTypes.REM82_PRF_:
                case HardwareSubTypes.REP82_MTM_:
                case HardwareSubTypes.REM82MF__:
                // Unified RCS82 new format -
                case HardwareSubTypes.REM82_UNIa_:
                case HardwareSubTypes.REM82_TeslaVR_VIS:
                case HardwareSubTypes.REM82_TeslaVR_:
                case HardwareSubTypes.REM82MF_UNIa_:
                case HardwareSubTypes.REM82_UNIb_:
                case HardwareSubTypes.REM82MF_UNIb_:
                case HardwareSubTypes.REM82_UNIb_ABB:
                case HardwareSubTypes.REM82MF_UNIb_ABB:
                case HardwareSubTypes.REM82EM_UNIb_ABB:
                case HardwareSubTypes.REM82EM_HIK_:
                case HardwareSubTypes.REM82EM_MTM_:
                case HardwareSubTypes.REM82EM_MTMVR_:
                case HardwareSubTypes.REM82_NOGBKP_:
                case HardwareSubTypes.REM82EM_NOGBKP_:
                case HardwareSubTypes.REM82MF_NOGBKP_:
                case HardwareSubTypes.REM82EM_UNIa_:
                case HardwareSubTypes.REM82EM_UNIb_:
                case HardwareSubTypes.REM82_NIGBKP_:
                case HardwareSubTypes.REM82EM_NIGBKP_:
                case HardwareSubTypes.REM82MF_NIGBKP_:
                case HardwareSubTypes.REP82_MTMBOX_:
                case HardwareSubTypes.REP82MF_MTM_:
                case HardwareSubTypes.REP82EM_MTM_:
                    return true;
                default:
                    break;
            }
            // Of these five, REM82MF_MTM_ and REM82EM_MTM_ already returned true in the previous
            // switch. Only the three REP82 MTMVR subtypes can change the result here.
            switch (hardwareSubType)
            {
                case HardwareSubTypes.REM82MF_MTM_:
                case HardwareSubTypes.REM82EM_MTM_:
                case HardwareSubTypes.REP82_MTMVR_:
                case HardwareSubTypes.REP82MF_MTMVR_:
                case HardwareSubTypes.REP82EM_MTMVR_:
                    return true;
                default:
                    break;
            }
            // The fallback compares the model type alone: any subtype mapping to REM58MF is true,
            // and everything else, Unknown included, is false.
            return modelType == HardwareTypes.REM58MF;
        }

        public bool HasExternalReader
        {
            get
            {
                // Returns a result only when Read is true. Otherwise it throws a plain
                // System.Exception, so callers either set Read first or catch the exception.
                if (Read)
                {
                    return ExternalReaderAvailable(HardwareSubType);
                }

                throw new System.Exception("Device info not read.");
            }
        }

        public bool HasWiegandInput
        {
            get
            {
                if (Read)
                {
                    // Passes FirmwareVersion as well, because for most model types the Wiegand
                    // input test depends on the firmware.
                    return WiegandInputAvailable(HardwareSubType, FirmwareVersion);
                }

                throw new System.Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Combines three kinds of rule in one boolean expression. DEM31 needs firmware 1034 or
        /// later, RIF32 and the six WGD46 types pass at any firmware, and the listed REM types need
        /// 1037 or later. REM82MF and REM77 also need 1037, but then named subtypes are excluded:
        /// APC82_DISGRT_ for REM82MF. For REM77 the excluded ones are the RCM77 subtypes also
        /// listed in IsBox, except RCM77_LIGBKT_xxxxx and RCM77_LOGBKT_xxxxx.
        /// </summary>
        public static bool WiegandInputAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, int firmwareVersion)
        {
            HardwareTypes modelType = FromSubtype(hardwareSubType);
            // Example: DEM31 at firmware 1033 is false and at 1034 true, REM58 at 1036 is false
            // and at 1037 true, and WGD46XT at firmware 0 is true. A REM77 subtype on the
            // exclusion list is false at any firmware.
            return (modelType == HardwareTypes.DEM31 && firmwareVersion >= 1034) ||
                modelType == HardwareTypes.RIF32 || modelType == HardwareTypes.WGD46 || modelType == HardwareTypes.WGD46V24 ||
                modelType == HardwareTypes.WGD46XT || modelType == HardwareTypes.WGD46XTV24 || modelType == HardwareTypes.WGD46Lift ||
                modelType == HardwareTypes.WGD46LiftV24 ||
                (modelType == HardwareTypes.REM58 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM59 && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM64 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM65 && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM66 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM67 && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM66MF && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM67MF && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM73 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM76 && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM78 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM79 && firmwareVersion >= 1037) ||
                (modelType == HardwareTypes.REM81 && firmwareVersion >= 1037) || (modelType == HardwareTypes.REM58MF && firmwareVersion >= 1037) ||
                // APC82 does not have a Wiegand (Tranzact) reader interface, it is a green-red, data-clock interface
                (modelType == HardwareTypes.REM82MF && firmwareVersion >= 1037 && hardwareSubType != DeviceInfo.HardwareSubTypes.APC82_DISGRT_) ||
                (modelType == HardwareTypes.REM77 && firmwareVersion >= 1037 &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EISGRP_xxxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EISGRT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EOGBKP_xxxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EOGBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EOPBKP_xxxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_EOPBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_FISGRT_xxxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIGBKP_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIGBKP_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIGBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIGBKT_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIPBKP_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIPBKP_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIPBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NIPBKT_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOGBKP_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOGBKP_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOGBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOGBKT_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOPBKP_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOPBKP_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOPBKT_xxxxx && hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77_NOPBKT_xWxxx &&
                                hardwareSubType != DeviceInfo.HardwareSubTypes.RCM77MF_NOPBKT_xxxxx && !(hardwareSubType == DeviceInfo.HardwareSubTypes.RCM77MF_NOPBKT_xWxxx));
        }

        /// <summary>
        /// Returns true only when zeroBasedAddressIndex is 0 and the model type is one of those
        /// listed, so any nonzero index gives false. The expression negates a chain of clauses of
        /// the form (type differs or index is not 0), so it is true exactly when one clause fails.
        /// For REM82MF the clause also holds when the subtype is one of seven named subtypes, so
        /// those return false even at index 0.
        /// </summary>
        public static bool EntryReaderAvailable(DeviceInfo.HardwareSubTypes hardwareSubType, byte zeroBasedAddressIndex)
        {
            HardwareTypes modelType = FromSubtype(hardwareSubType);
            // Trace: REM64 at index 0 makes its clause false, so the chain is false and the result
            // is true. REM64 at index 1 leaves every clause true, so the result is false. REM82MF
            // at index 0 with subtype APC82_DISGRT_ keeps its clause true and also returns false.
            return !((modelType != HardwareTypes.REM58 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.DEM31 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM59 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM64 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM65 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM66 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM67 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM66MF || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM67MF || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM73 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM76 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM78 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM79 || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM81 || zeroBasedAddressIndex != 0) &&
                (modelType != HardwareTypes.REM82MF || zeroBasedAddressIndex != 0 || hardwareSubType == HardwareSubTypes.MXDoorControlSingle ||
                    hardwareSubType == HardwareSubTypes.MXDoorRelayControl || hardwareSubType == HardwareSubTypes.WGD82_DISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RMC82_DISGRT_xxxxx || hardwareSubType == HardwareSubTypes.RMC82_EISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RMC82_FISGRT_xxxxx || hardwareSubType == HardwareSubTypes.APC82_DISGRT_) &&
                (modelType != HardwareTypes.REM58MF || zeroBasedAddressIndex != 0) && (modelType != HardwareTypes.REM77 || zeroBasedAddressIndex != 0));
        }

        public static bool ExternalReaderAvailable(DeviceInfo.HardwareSubTypes hardwareSubType)
        {
            HardwareTypes modelType = FromSubtype(hardwareSubType);
            // DEM31 is true regardless of subtype, and every other model type is decided by
            // IsWiegandController on the exact subtype.
            return modelType == HardwareTypes.DEM31 || IsWiegandController(hardwareSubType);
        }

        public bool HasWiegandOutput
        {
            get
            {
                if (Read)
                {
                    // Unlike HasWiegandInput, the firmware version plays no part here, and only
                    // the subtype is passed on.
                    return WiegandOutputAvailable(HardwareSubType);
                }
                throw new System.Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Matches on the model type, so every subtype of a listed type qualifies. The exceptions
        /// are REM82MF and REM77, whose when guards reject named subtypes. The REM77 guard excludes
        /// the same 25 RCM77 subtypes as WiegandInputAvailable, but no firmware version is checked
        /// here.
        /// </summary>
        public static bool WiegandOutputAvailable(DeviceInfo.HardwareSubTypes hardwareSubType)
        {
            HardwareTypes type = FromSubtype(hardwareSubType);
            // Each when guard belongs only to its own case label. When a guard is false no other
            // label matches that type, so control leaves the switch, which has no default, and
            // reaches return false. Example: a REM82MF subtype other than the eight named ones
            // returns true.
            switch (type)
            {
                case DeviceInfo.HardwareTypes.DEM31:
                case DeviceInfo.HardwareTypes.REF63:
                case DeviceInfo.HardwareTypes.REM53:
                case DeviceInfo.HardwareTypes.REM54:
                case DeviceInfo.HardwareTypes.REM55:
                case DeviceInfo.HardwareTypes.REM56:
                case DeviceInfo.HardwareTypes.REM63:
                case DeviceInfo.HardwareTypes.REM64:
                case DeviceInfo.HardwareTypes.REM65:
                case DeviceInfo.HardwareTypes.REM66:
                case DeviceInfo.HardwareTypes.REM67:
                case DeviceInfo.HardwareTypes.RRF12:
                case DeviceInfo.HardwareTypes.RIF232:
                case DeviceInfo.HardwareTypes.REM58:
                case DeviceInfo.HardwareTypes.REM59:
                case DeviceInfo.HardwareTypes.REM66MF:
                case DeviceInfo.HardwareTypes.REM67MF:
                case DeviceInfo.HardwareTypes.REM73:
                case DeviceInfo.HardwareTypes.REM76:
                case DeviceInfo.HardwareTypes.REM78:
                case DeviceInfo.HardwareTypes.REM79:
                case DeviceInfo.HardwareTypes.RIF32:
                case DeviceInfo.HardwareTypes.REM81:
                case DeviceInfo.HardwareTypes.REM58MF:
                case DeviceInfo.HardwareTypes.REM82MF when !(hardwareSubType == HardwareSubTypes.WGD82_DISGRT_xxxxx || // A4S - Green/Red + Data/Clock reader (RCM82! in one location)
                                                                hardwareSubType == HardwareSubTypes.REM82MF_MTMBOX_ ||    // AMOS + VR (Tranzact + RCP) in one location
                                                                hardwareSubType == HardwareSubTypes.REM82_MTMBOX_ ||       // AMOS + VR (Tranzact + RCP) in one location
                                                                hardwareSubType == HardwareSubTypes.MXDoorRelayControl ||
                                                                hardwareSubType == HardwareSubTypes.MXDoorControlSingle ||
                                                                hardwareSubType == HardwareSubTypes.RCM82_NIGBKP_ ||
                                                                hardwareSubType == HardwareSubTypes.RCM82_NOGBKP_ ||
                                                                hardwareSubType == HardwareSubTypes.APC82_DISGRT_):
                case DeviceInfo.HardwareTypes.REM77 when (hardwareSubType != HardwareSubTypes.RCM77_EISGRP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_EISGRT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_EOGBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_EOGBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_EOPBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_EOPBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_FISGRT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIGBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIGBKP_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIGBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIGBKT_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIPBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIPBKP_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIPBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NIPBKT_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOGBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOGBKP_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOGBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOGBKT_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOPBKP_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOPBKP_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOPBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77_NOPBKT_xWxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77MF_NOPBKT_xxxxx &&
                                                                    hardwareSubType != HardwareSubTypes.RCM77MF_NOPBKT_xWxxx):
                    return true;
            }
            // Reached for every type not listed, for Unknown, and for REM82MF or REM77 subtypes
            // rejected by their guards.
            return false;
        }

        /// <summary>
        /// Bits 8 to 15 of the subtype value hold the model type number. The low byte is dropped,
        /// so all subtypes that share the second byte map to one type.
        /// </summary>
        public static HardwareTypes FromSubtype(HardwareSubTypes hardwareSubType)
        {
            // Masking with 0xFF00 keeps bits 8 to 15, and dividing by 0x0100 shifts them down. A
            // subtype value of 0x1234 gives 0x1200 / 0x0100 = 0x12, that is 18. Bits above 15 are
            // masked away too.
            int typeAsNum = (int)(hardwareSubType & (HardwareSubTypes)0xFF00) / 0x0100;
            // Enum.IsDefined guards the cast, so a number with no named HardwareTypes member
            // becomes Unknown rather than an unnamed enum value. The type comparisons in this
            // class then fail for such subtypes.
            return System.Enum.IsDefined(typeof(DeviceInfo.HardwareTypes), typeAsNum) ? (DeviceInfo.HardwareTypes)typeAsNum : DeviceInfo.HardwareTypes.Unknown;
        }

        /// <summary>
        /// True when the model type is REM77 or REM82MF, whatever the low byte.
        /// </summary>
        private static bool KnownFrom2020_11(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes modelType = FromSubtype(hardwareSubType);
            return modelType == HardwareTypes.REM77 || modelType == HardwareTypes.REM82MF;
        }

        public string BusinessName_400
        {
            get
            {
                // Both name properties pass this object to GetBusinessName. They differ only in
                // the second argument, which is 'N' here and null in BusinessName.
                return GetBusinessName(this, 'N');
            }
        }

        public string BusinessName
        {
            get
            {
                return GetBusinessName(this, null);
            }
        }

        /// <summary>
        /// Lists the same two subtypes as GetNotGenericName, which returns "???" for anything else.
        /// A caller that checks this first never gets that placeholder.
        /// </summary>
        public static bool IsNotGenericName(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.MXDoorControlSingle:
                case HardwareSubTypes.MXDoorRelayControl:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fixed display names for the two MX subtypes. Any other value yields "???" rather than
        /// throwing.
        /// </summary>
        public static string GetNotGenericName(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.MXDoorControlSingle:
                    return "MX Door Control Single";
                case HardwareSubTypes.MXDoorRelayControl:
                    return "MX Door Relay Control";
                default:
                    return "???";
            }
        }
    }
}
