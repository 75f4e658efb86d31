/*
 * Builds human-readable product names and numeric ordering codes for a device from its hardware
 * type, hardware subtype, firmware version, licence flags and reader-module flags. Devices whose
 * subtype passes KnownFrom2020_11 are named by parsing the subtype enum name. That name is split
 * on underscores into a reader part, a variant part and an option part. Other devices go through
 * GetOldBusinessName, which branches on firmware version and hardware type. Ordering codes are put
 * together character by character, and a fixed table for some REM82/RMC82 subtypes takes
 * precedence. LicenseString lists the active licences as text.
 */
using System;
using System.Diagnostics;

namespace JalvoNix.ELDARA
{
    /// <summary>
    /// Other informations
    /// </summary>
    public partial class DeviceInfo : ICloneable
    {
        /// <summary>
        /// Returns the marketing name. For subtypes that KnownFrom2020_11 accepts, the name is
        /// parsed from the subtype enum name; all others fall back to GetOldBusinessName.
        /// systemLiteral, when given, replaces the M/A prefix that is otherwise chosen from
        /// Licence_MLE for system readers. Trace: "REM77ECOMF_NOGBKT_xxBxx", not a system reader,
        /// RemoveXInBusinessName on, only the 13.56 MHz module. The reader part becomes "REM77ECO",
        /// nr is 77, hardware is "WREM" and the x's are stripped to "B". The result is "WREM 77ECO
        /// NOGBKT B-MF".
        /// </summary>
        public static string GetBusinessName(DeviceInfo deviceInfo, char? systemLiteral)
        {
            // The same KnownFrom2020_11 test also selects the parsing path in GetModelName and
            // GetOrderingCode.
            if (KnownFrom2020_11(deviceInfo.HardwareSubType))
            {
                // Splitting on '_' yields exactly three parts only for names with two underscores.
                // An empty part arises where two underscores are adjacent or the name ends with
                // one, e.g. "X__" gives "X", "" and "".
                string[] items = deviceInfo.HardwareSubType.ToString().Split("_".ToCharArray());
                string name = string.Empty;

                // Subtypes with a fixed name return before the three-part check, so they need not
                // follow the underscore layout.
                if (IsNotGenericName(deviceInfo.HardwareSubType))
                {
                    return GetNotGenericName(deviceInfo.HardwareSubType);
                }
                // Any name that does not split into exactly three parts is rejected with
                // ArgumentException.
                if (items.Length != 3)
                {
                    throw new ArgumentException("Invalid hadware subtype format (\"" + deviceInfo.HardwareSubType.ToString() + "\").");
                }

                // Writes the subtype to debug output for this one subtype only; the result is not
                // affected.
                if (deviceInfo.HardwareSubType == HardwareSubTypes.REM77ECOMF_NOGBKT_xxBxx) Debug.WriteLine(string.Format("{0}", deviceInfo.HardwareSubType));
                // The reader part must be at least five characters long. The suffix checks below
                // read the last two and last three characters, and the number is read from
                // positions 3 and 4, so a shorter part throws ArgumentOutOfRangeException.
                string reader = items[0];
                byte nr = 0;
                string hardware = string.Empty;
                bool isEco = false;

                // A trailing "MF" or "EM" (case-insensitive) is cut off so that an "ECO" marker in
                // front of it becomes the end of the string. For example, "REM77ECOMF" becomes
                // "REM77ECO".
                if (string.Compare(reader.Substring(reader.Length - 2, 2), "MF", true) == 0 || string.Compare(reader.Substring(reader.Length - 2, 2), "EM", true) == 0)
                {
                    reader = reader.Substring(0, reader.Length - 2);
                }

                // This comparison is case-sensitive, unlike the one above, so only upper-case
                // "ECO" sets the flag.
                if (reader.Substring(reader.Length - 3, 3) == "ECO") isEco = true;

                // Characters 3 and 4 are the two-digit number, e.g. "77" in "REM77ECO". A parse
                // failure throws unless the subtype's numeric value is zero. In that case TryParse
                // has left nr at 0 and the name shows "00".
                if (!byte.TryParse(reader.Substring(3, 2), out nr) && (uint)deviceInfo.HardwareSubType != 0)
                {
                    throw new ArgumentException("Invalid hadware subtype format (\"" + deviceInfo.HardwareSubType.ToString() + "\").");
                }

                // Unknown__ is checked before the licence flag, so it gives "???" even for system
                // readers.
                if (deviceInfo.HardwareSubType == HardwareSubTypes.Unknown__)
                {
                    hardware = "???";
                }
                else if (deviceInfo.LicenseSystemReader)
                {
                    // System readers keep the first three letters of the reader part and get a
                    // one-letter prefix. The prefix is the caller's systemLiteral if supplied,
                    // otherwise "M" with Licence_MLE and "A" without. For example, "REM" becomes
                    // "MREM".
                    hardware = reader.Substring(0, 3);

                    if (systemLiteral.HasValue)
                    {
                        hardware = systemLiteral.Value.ToString() + hardware;
                    }
                    else
                    {
                        if (deviceInfo.Licence_MLE) hardware = "M" + hardware;
                        else hardware = "A" + hardware;
                    }
                }
                else
                {
                    // Other devices are named by the third letter of the reader part; any unlisted
                    // letter gives "WRE?".
                    switch (reader[2])
                    {
                        case 'B':
                            hardware = "WREB";
                            break;
                        case 'D':
                            hardware = "WRED";
                            break;
                        case 'M':
                            hardware = "WREM";
                            break;
                        case 'P':
                            hardware = "WREP";
                            break;
                        case 'S':
                            hardware = "WRES";
                            break;
                        case 'C':
                            hardware = "WAPC";
                            break;
                        default:
                            hardware = "WRE?";
                            break;
                    }
                }

                // There are three layouts. With no variant and no option (empty or the placeholder
                // "xxxxx"), the result is "WREM 77" or "WREM 77ECO". With a variant only, it is
                // "WREM 77 NOGBKT". With both, it is "WREM 77 NOGBKT B". In every layout, ECO sits
                // directly after the number.
                if (string.IsNullOrEmpty(items[1]) && (string.IsNullOrEmpty(items[2]) || items[2] == "xxxxx"))
                {
                    name = hardware + " " + nr.ToString("00");
                    if (isEco) name += "ECO";
                }
                else if (string.IsNullOrEmpty(items[2]) || items[2] == "xxxxx")
                {
                    if (isEco) name = hardware + " " + nr.ToString("00") + "ECO " + items[1];
                    else name = hardware + " " + nr.ToString("00") + " " + items[1];
                }
                else
                {
                    // With RemoveXInBusinessName set, every lower-case 'x' is removed from the
                    // option part, e.g. "xxBxx" becomes "B"; an upper-case 'X' is kept. Each
                    // removal is followed by a new search from the start, so the loop ends when no
                    // 'x' remains.
                    if (RemoveXInBusinessName)
                    {
                        int removeXPos = items[2].IndexOf('x');
                        while (removeXPos >= 0)
                        {
                            items[2] = items[2].Remove(removeXPos, 1);
                            removeXPos = items[2].IndexOf('x');
                        }
                    }

                    if (isEco) name = hardware + " " + nr.ToString("00") + "ECO " + items[1] + " " + items[2];
                    else name = hardware + " " + nr.ToString("00") + " " + items[1] + " " + items[2];
                }

                // A technology suffix is added only when exactly one of the two reader modules is
                // present. It is "-MF" for 13.56 MHz only; for 125 kHz only it is "-EM" with
                // Licence_MLC or "-TF" without. With both modules or neither, nothing is appended.
                bool havemf = deviceInfo.Is13_56MHzReaderModule;
                bool havett = deviceInfo.Is125kHzReaderModule;

                if (havemf && !havett)
                {
                    name += "-MF";
                }
                else if (!havemf && havett)
                {
                    if (deviceInfo.Licence_MLC) name += "-EM";
                    else name += "-TF";
                }

                return name;
            }
            else
            {
                return GetOldBusinessName(deviceInfo);
            }
        }

        /// <summary>
        /// Builds the model name with the same subtype parsing and layouts as GetBusinessName, with
        /// three differences. The hardware code has no leading 'W' ("REM" rather than "WREM"),
        /// system readers get no letter prefix, and no technology suffix is appended. Subtypes not
        /// accepted by KnownFrom2020_11 give a fixed legacy text instead of a computed name.
        /// </summary>
        public static string GetModelName(DeviceInfo deviceInfo, char? systemLiteral)
        {
            if (KnownFrom2020_11(deviceInfo.HardwareSubType))
            {
                string[] items = deviceInfo.HardwareSubType.ToString().Split("_".ToCharArray());
                string name = string.Empty;

                // The order matches GetBusinessName: fixed names first, then the three-part check.
                if (IsNotGenericName(deviceInfo.HardwareSubType))
                {
                    return GetNotGenericName(deviceInfo.HardwareSubType);
                }
                if (items.Length != 3)
                {
                    throw new ArgumentException("Invalid hadware subtype format (\"" + deviceInfo.HardwareSubType.ToString() + "\").");
                }

                if (deviceInfo.HardwareSubType == HardwareSubTypes.REM77ECOMF_NOGBKT_xxBxx) Debug.WriteLine(string.Format("{0}", deviceInfo.HardwareSubType));
                string reader = items[0];
                byte nr = 0;
                string hardware = string.Empty;
                bool isEco = false;

                // Reader trimming and ECO detection are the same as in GetBusinessName, and the
                // five-character minimum on the reader part applies here too.
                if (string.Compare(reader.Substring(reader.Length - 2, 2), "MF", true) == 0 || string.Compare(reader.Substring(reader.Length - 2, 2), "EM", true) == 0)
                {
                    reader = reader.Substring(0, reader.Length - 2);
                }

                if (reader.Substring(reader.Length - 3, 3) == "ECO") isEco = true;

                if (!byte.TryParse(reader.Substring(3, 2), out nr) && (uint)deviceInfo.HardwareSubType != 0)
                {
                    throw new ArgumentException("Invalid hadware subtype format (\"" + deviceInfo.HardwareSubType.ToString() + "\").");
                }

                if (deviceInfo.HardwareSubType == HardwareSubTypes.Unknown__)
                {
                    hardware = "???";
                }
                else if (deviceInfo.LicenseSystemReader)
                {
                    // System readers keep just the first three letters, with no M/A or
                    // systemLiteral prefix.
                    hardware = reader.Substring(0, 3);
                }
                else
                {
                    // An unlisted third letter is embedded in the result, e.g. 'X' gives "RE?X?",
                    // so the unexpected letter stays visible in the model name.
                    switch (reader[2])
                    {
                        case 'B':
                            hardware = "REB";
                            break;
                        case 'D':
                            hardware = "RED";
                            break;
                        case 'M':
                            hardware = "REM";
                            break;
                        case 'P':
                            hardware = "REP";
                            break;
                        case 'S':
                            hardware = "RES";
                            break;
                        case 'C':
                            hardware = "APC";
                            break;
                        default:
                            hardware = "RE?" + reader[2] + "?";
                            break;
                    }
                }

                // The layouts match GetBusinessName; the subtype traced there gives "REM 77ECO
                // NOGBKT B" here.
                if (string.IsNullOrEmpty(items[1]) && (string.IsNullOrEmpty(items[2]) || items[2] == "xxxxx"))
                {
                    name = hardware + " " + nr.ToString("00");
                    if (isEco) name += "ECO";
                }
                else if (string.IsNullOrEmpty(items[2]) || items[2] == "xxxxx")
                {
                    if (isEco) name = hardware + " " + nr.ToString("00") + "ECO " + items[1];
                    else name = hardware + " " + nr.ToString("00") + " " + items[1];
                }
                else
                {
                    // Lower-case 'x' removal works as in GetBusinessName and is controlled by the
                    // same RemoveXInBusinessName flag.
                    if (RemoveXInBusinessName)
                    {
                        int removeXPos = items[2].IndexOf('x');
                        while (removeXPos >= 0)
                        {
                            items[2] = items[2].Remove(removeXPos, 1);
                            removeXPos = items[2].IndexOf('x');
                        }
                    }

                    if (isEco) name = hardware + " " + nr.ToString("00") + "ECO " + items[1] + " " + items[2];
                    else name = hardware + " " + nr.ToString("00") + " " + items[1] + " " + items[2];
                }

                return name;
            }
            else
            {
                // Subtypes outside the parsed scheme are not analysed; callers get this constant
                // text.
                return "Unknown (legacy product)";
            }
        }

        /// <summary>
        /// Names devices whose subtype is not in the parsed scheme. Below firmware 1291, the name
        /// starts with an "M"/"A" letter and each hardware type gets its own name. From 1291 on,
        /// the name is derived from the subtype name. From firmware 1537, non-system readers switch
        /// to the "WRE " form instead. The "/TA" check at the end applies to the result of both
        /// branches.
        /// </summary>
        private static string GetOldBusinessName(DeviceInfo deviceInfo)
        {
            string name = string.Empty;

            if (deviceInfo.FirmwareVersion < 1291)
            {
                if (deviceInfo.Licence_MLE)
                {
                    name = "M";
                }
                else
                {
                    name = "A";
                }
                string hardware = string.Empty;
                string subHardware = string.Empty;
                // From firmware 1288 with a three-part subtype name, the hardware text comes from
                // the first part with a space inserted after the letters, and the other parts form
                // subHardware. For example, "REM53_AB_C" gives hardware "REM 53" and subHardware "
                // AB.C". An empty variant with a non-empty option gives just ".C".
                string[] items = deviceInfo.HardwareSubType.ToString().Split("_".ToCharArray());
                if (deviceInfo.FirmwareVersion >= 1288 && items.Length == 3)
                {
                    // A zero or NotSet__ subtype keeps the first part unsplit.
                    if ((uint)deviceInfo.HardwareSubType == 0 || deviceInfo.HardwareSubType == HardwareSubTypes.NotSet__)
                    {
                        hardware = items[0];
                    }
                    else
                    {
                        // IO22 names have a two-letter prefix and all others three letters, so a
                        // first part shorter than that throws.
                        if (deviceInfo.HardwareType == HardwareTypes.IO22) hardware = items[0].Substring(0, 2) + " " + items[0].Substring(2, items[0].Length - 2);
                        else hardware = items[0].Substring(0, 3) + " " + items[0].Substring(3, items[0].Length - 3);
                    }
                    if (items[1] != string.Empty) subHardware = " " + items[1];
                    if (items[2] != string.Empty) subHardware = subHardware + "." + items[2];
                }
                // Most cases fill in a default hardware text only when the subtype gave none, then
                // append their suffix. The WGD 46 and ABA 46 cases always overwrite it, and KER222
                // replaces the whole name.
                switch (deviceInfo.HardwareType)
                {
                    case HardwareTypes.RRF12:
                        if (hardware == string.Empty) hardware = "RRF 12";

                        // Major and minor are packed as Major*256+Minor, so 0x0407 means major 4,
                        // minor 7 or later. Below that, RRF12 gets no suffix. From there on, it
                        // gets "-ENK" with Licence_MLC and "-TF" without.
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                        {
                            if (deviceInfo.Licence_MLC) name = name + hardware + subHardware + "-ENK";
                            else name = name + hardware + subHardware + "-TF";
                        }
                        else
                        {
                            name = name + hardware + subHardware;
                        }
                        break;
                    case HardwareTypes.IO22:
                        if (hardware == string.Empty) hardware = "I0 22";
                        name = name + hardware + subHardware;
                        break;
                    case HardwareTypes.RIF232:
                        if (hardware == string.Empty) hardware = "RIF 232";
                        name = name + hardware + subHardware;
                        break;
                    case HardwareTypes.DEM31:
                        if (hardware == string.Empty) hardware = "DEM 31";
                        name = name + hardware + subHardware;
                        if (deviceInfo.Licence_MLC) name += "-EM";
                        else name += "-TF";
                        break;
                    // The WGD 46 types ignore subHardware and differ only by a fixed ending: "
                    // 12V", " XT 12V" or " Lift 12V", and for the V24 types nothing, " XT" or "
                    // Lift".
                    case HardwareTypes.WGD46:
                        hardware = "WGD 46";
                        name = name + hardware + " 12V";
                        break;
                    case HardwareTypes.WGD46XT:
                        hardware = "WGD 46";
                        name = name + hardware + " XT 12V";
                        break;
                    case HardwareTypes.WGD46Lift:
                        hardware = "WGD 46";
                        name = name + hardware + " Lift 12V";
                        break;
                    case HardwareTypes.WGD46V24:
                        hardware = "WGD 46";
                        name += hardware;
                        break;
                    case HardwareTypes.WGD46XTV24:
                        hardware = "WGD 46";
                        name = name + hardware + " XT";
                        break;
                    case HardwareTypes.WGD46LiftV24:
                        hardware = "WGD 46";
                        name = name + hardware + " Lift";
                        break;
                    // The three ABA 46 12 V types share one name, as do the three V24 types. Only
                    // the " 12V" ending separates the two groups.
                    case HardwareTypes.ABA46:
                    case HardwareTypes.ABA46XT:
                    case HardwareTypes.ABA46Lift:
                        hardware = "ABA 46";
                        name = name + hardware + subHardware + " 12V";
                        break;
                    case HardwareTypes.ABA46V24:
                    case HardwareTypes.ABA46XTV24:
                    case HardwareTypes.ABA46LiftV24:
                        hardware = "ABA 46";
                        name = name + hardware + subHardware;
                        break;
                    case HardwareTypes.REM53:
                        if (hardware == string.Empty) hardware = "REM 53";
                        name = name + hardware + subHardware;
                        // Without braces, the else belongs to the inner if. So below 0x0407
                        // nothing is appended, and from there on "-EM" or "-TF" is chosen by
                        // Licence_MLC. The same pattern repeats in each REM case below.
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM54:
                        if (hardware == string.Empty) hardware = "REM 54";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM55:
                        if (hardware == string.Empty) hardware = "REM 55";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM56:
                        if (hardware == string.Empty) hardware = "REM 56";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM57:
                        if (hardware == string.Empty) hardware = "REM 57";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM58:
                        if (hardware == string.Empty) hardware = "REM 58";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM59:
                        if (hardware == string.Empty) hardware = "REM 59";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM63:
                        if (hardware == string.Empty) hardware = "REM 63";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM64:
                        if (hardware == string.Empty) hardware = "REM 64";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM65:
                        if (hardware == string.Empty) hardware = "REM 65";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM73:
                        if (hardware == string.Empty) hardware = "REM 73";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM76:
                        if (hardware == string.Empty) hardware = "REM 76";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM78:
                        if (hardware == string.Empty) hardware = "REM 78";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.REM79:
                        if (hardware == string.Empty) hardware = "REM 79";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    // REM81 shares REM80's case, including its default text "REM 80".
                    case HardwareTypes.REM80:
                    case HardwareTypes.REM81:
                        if (hardware == string.Empty) hardware = "REM 80";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    // NotSet replaces the whole name, dropping the M/A letter set above.
                    case HardwareTypes.NotSet:
                        name = "???";
                        break;
                    case HardwareTypes.REF63:
                        if (hardware == string.Empty) hardware = "REM 63";
                        name = name + hardware + subHardware;
                        if (deviceInfo.FirmwareVersion_Major * 256 + deviceInfo.FirmwareVersion_Minor >= 0x0407)
                            if (deviceInfo.Licence_MLC) name += "-EM";
                            else name += "-TF";
                        break;
                    case HardwareTypes.RIF32:
                        if (hardware == string.Empty) hardware = "RIF 32";
                        name = name + hardware + subHardware;
                        break;
                    // KER222 also replaces the whole name. The text depends only on the subtype,
                    // and any other subtype gives "??? 222".
                    case HardwareTypes.KER222:
                        switch (deviceInfo.HardwareSubType)
                        {
                            case HardwareSubTypes.KER222__:
                                name = "KER 222-MF";
                                break;
                            case HardwareSubTypes.KEY222__:
                                name = "KEY 222-MF";
                                break;
                            default:
                                name = "??? 222";
                                break;
                        }
                        break;
                    // Unlisted hardware types give "???", and the '?' also blocks the "/TA" suffix
                    // at the end.
                    default:
                        name = "???";
                        break;
                }
            }
            else
            {
                // shortHardware holds the part after the letter prefix, e.g. "53" from "REM53". It
                // stays empty for a zero or NotSet__ subtype, for TESTER, and when the subtype
                // name lacks three parts. In those cases the "WRE " and "GO" forms carry no
                // number.
                string hardware = string.Empty;
                string subHardware = string.Empty;
                string shortHardware = string.Empty;
                string[] items = deviceInfo.HardwareSubType.ToString().Split("_".ToCharArray());
                if (deviceInfo.FirmwareVersion >= 1288 && items.Length == 3)
                {
                    if ((uint)deviceInfo.HardwareSubType == 0 || deviceInfo.HardwareSubType == HardwareSubTypes.NotSet__)
                    {
                        hardware = items[0];
                    }
                    else
                    {
                        // TESTER uses the hardware type name as it stands and leaves shortHardware
                        // empty.
                        if (deviceInfo.HardwareType == HardwareTypes.TESTER)
                        {
                            shortHardware = string.Empty;
                            hardware = HardwareTypes.TESTER.ToString();
                        }
                        else if (deviceInfo.HardwareType == HardwareTypes.IO22)
                        {
                            shortHardware = items[0].Substring(2, items[0].Length - 2);
                            hardware = items[0].Substring(0, 2) + " " + shortHardware;
                        }
                        else if (deviceInfo.HardwareType == HardwareTypes.REM66MF ||
                            deviceInfo.HardwareType == HardwareTypes.REM67MF ||
                            deviceInfo.HardwareType == HardwareTypes.REM80MF ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_HIK_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTMBOX_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTMVR_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTM_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_PRF_)
                        {
                            // Reader types ending in "MF" drop those two letters as well as the
                            // three-letter prefix. Length - 5 skips three characters at the front
                            // and two at the end, so "REM82MF" gives shortHardware "82" and
                            // hardware "REM 82".
                            shortHardware = items[0].Substring(3, items[0].Length - 5);
                            hardware = items[0].Substring(0, 3) + " " + shortHardware;
                        }
                        else if (deviceInfo.HardwareType == HardwareTypes.REM58MF)
                        {
                            shortHardware = items[0].Substring(3, items[0].Length - 5);
                            hardware = items[0].Substring(0, 3) + " " + shortHardware;
                        }
                        else if (IsWgdOrAbaV24(deviceInfo.HardwareType))
                        {
                            // V24 WGD/ABA names drop three trailing characters along with the
                            // prefix (Length - 6). For example, a first part "WGD46V24" would give
                            // "46" and "WGD 46".
                            shortHardware = items[0].Substring(3, items[0].Length - 6);
                            hardware = items[0].Substring(0, 3) + " " + shortHardware;
                        }
                        else
                        {
                            shortHardware = items[0].Substring(3, items[0].Length - 3);
                            hardware = items[0].Substring(0, 3) + " " + shortHardware;
                        }
                    }
                    // For REM58MF the variant part is left out, so at most the option part (".X")
                    // follows the hardware text.
                    if (items[1] != string.Empty && deviceInfo.HardwareType != HardwareTypes.REM58MF) subHardware = " " + items[1];
                    if (items[2] != string.Empty) subHardware = subHardware + "." + items[2];
                }
                else
                {
                    // Without a usable three-part subtype name, the hardware type name is used
                    // whole.
                    hardware = deviceInfo.HardwareType.ToString();
                }

                // From firmware 1537, devices that are not system readers get "WRE " plus the
                // number and subHardware, followed by technology suffixes. A 125 kHz module gives
                // "-EM"/"-TF". Otherwise a 13.56 MHz module gives "-MF", or "-1356A"/"-1356" for
                // REM58MF. Example: REM58MF with subtype REM58MF_A_ and the 13.56 MHz module. The
                // first part "REM58MF" gives "58", the variant is skipped and the option is empty,
                // so the name is "WRE 58-1356A".
                if (deviceInfo.FirmwareVersion >= 1537 && !deviceInfo.LicenseSystemReader)
                {
                    name = "WRE " + shortHardware + subHardware;
                    // RRF12 gets its "-ENK"/"-TF" suffix before, and independently of, the module
                    // checks below.
                    if (deviceInfo.HardwareType == HardwareTypes.RRF12) name += deviceInfo.Licence_MLC ? "-ENK" : "-TF";

                    if (deviceInfo.Is125kHzReaderModule)
                        name += deviceInfo.Licence_MLC ? "-EM" : "-TF";
                    else if (deviceInfo.Is13_56MHzReaderModule)
                    {
                        if (deviceInfo.HardwareType == HardwareTypes.REM58MF)
                        {
                            switch (deviceInfo.HardwareSubType)
                            {
                                case HardwareSubTypes.REM58MF_A_:
                                    name += "-1356A";
                                    break;

                                default:
                                    name += "-1356";
                                    break;
                            }
                        }
                        else
                            name += "-MF";
                    }
                }
                else
                {
                    // With the HiT licence, the name is "GO" plus the number without a space.
                    // subHardware is added only for REM80, REM81, REM80MF, REM82MF and REM58MF.
                    // Without HiT, the full hardware text is used with the M/A letter, except for
                    // CON211, KER222 and TESTER.
                    if (deviceInfo.LicenseHiT)
                    {
                        name = "GO" + shortHardware;
                        if (deviceInfo.HardwareType == HardwareTypes.REM80 || deviceInfo.HardwareType == HardwareTypes.REM81 || deviceInfo.HardwareType == HardwareTypes.REM80MF || deviceInfo.HardwareType == HardwareTypes.REM82MF || deviceInfo.HardwareType == HardwareTypes.REM58MF)
                            name += subHardware;
                    }
                    else
                    {
                        name = hardware;
                        if (deviceInfo.HardwareType != HardwareTypes.CON211 && deviceInfo.HardwareType != HardwareTypes.KER222 && deviceInfo.HardwareType != HardwareTypes.TESTER)
                            name = deviceInfo.Licence_MLE ? "M" + name : "A" + name;
                        name += subHardware;
                    }

                    // These per-type suffixes apply to both the GO form and the M/A form. Types
                    // not listed here, such as RIF32 or IO22, get no suffix.
                    switch (deviceInfo.HardwareType)
                    {
                        case HardwareTypes.RRF12:
                            if (deviceInfo.LicenseHiT)
                                name += deviceInfo.Licence_MLC ? "-ENK" : "-TF";
                            else
                                name += deviceInfo.Licence_MLC ? "-ENK" : "-TF";
                            break;
                        case HardwareTypes.DEM31:
                        case HardwareTypes.REM53:
                        case HardwareTypes.REM54:
                        case HardwareTypes.REM55:
                        case HardwareTypes.REM56:
                        case HardwareTypes.REM57:
                        case HardwareTypes.REM58:
                        case HardwareTypes.REM59:
                        case HardwareTypes.REM63:
                        case HardwareTypes.REM64:
                        case HardwareTypes.REM65:
                        case HardwareTypes.REM66:
                        case HardwareTypes.REM67:
                        case HardwareTypes.REM73:
                        case HardwareTypes.REM76:
                        case HardwareTypes.REM78:
                        case HardwareTypes.REM79:
                        case HardwareTypes.REM80:
                        case HardwareTypes.REM81:
                        case HardwareTypes.REF63:
                            name += deviceInfo.Licence_MLC ? "-EM" : "-TF";
                            break;
                        case HardwareTypes.REM82MF:
                        case HardwareTypes.REM66MF:
                        case HardwareTypes.REM67MF:
                        case HardwareTypes.REM80MF:
                            // For the REM82MF, REM66MF, REM67MF and REM80MF types, "-MF" is added
                            // only for the five listed REM82MF subtypes; other subtypes get no
                            // suffix.
                            if (deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_HIK_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTMBOX_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTMVR_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_MTM_ ||
                            deviceInfo.HardwareSubType == HardwareSubTypes.REM82MF_PRF_)
                            {
                                name += "-MF";
                            }
                            break;
                        case HardwareTypes.REM58MF:
                            switch (deviceInfo.HardwareSubType)
                            {
                                case HardwareSubTypes.REM58MF_A_:
                                    name += "-1356A";
                                    break;

                                default:
                                    name += "-1356";
                                    break;
                            }
                            break;
                        case HardwareTypes.KER222:
                            name += "-MF";
                            break;
                        case HardwareTypes.TESTER:
                            break;
                        case HardwareTypes.WGD46V24:
                        case HardwareTypes.WGD46XTV24:
                        case HardwareTypes.WGD46LiftV24:
                        case HardwareTypes.WGD46:
                        case HardwareTypes.WGD46XT:
                        case HardwareTypes.WGD46Lift:
                        case HardwareTypes.ABA46:
                        case HardwareTypes.ABA46XT:
                        case HardwareTypes.ABA46Lift:
                        case HardwareTypes.ABA46V24:
                        case HardwareTypes.ABA46XTV24:
                        case HardwareTypes.ABA46LiftV24:
                            // Only the 12 V WGD/ABA types get " 12V" appended; the V24 types keep
                            // the name as built.
                            if (IsWgdOrAbaV12(deviceInfo.HardwareType))
                            {
                                name += " 12V";
                            }
                            else if (IsWgdOrAbaV24(deviceInfo.HardwareType))
                            {
                            }
                            break;
                    }
                }
            }
            // "/TA" is appended only when all of these hold: both Licence_MLE and Licence_MLA are
            // set, the firmware is from 1031 up to but not including 1288, and the name contains
            // no '?'. Names such as "???" or "??? 222" therefore never get it.
            if (deviceInfo.Licence_MLE)
            {
                if (deviceInfo.Licence_MLA)
                {
                    if (deviceInfo.FirmwareVersion < 1288 && deviceInfo.FirmwareVersion >= 1031)
                    {
                        if (name.IndexOf("?", StringComparison.OrdinalIgnoreCase) == -1)
                        {
                            name += "/TA";
                        }
                    }
                }
            }
            return name;
        }

        /// <summary>
        /// The four ordering-code properties combine '2' or '5' as the first character with either
        /// a derived system character or, in the _400 variants, a forced '4'.
        /// </summary>
        public string OrderingCodeCZ_400 => GetOrderingCode(this, '2', '4');

        public string OrderingCodeEN_400 => GetOrderingCode(this, '5', '4');

        public string OrderingCodeCZ => GetOrderingCode(this, '2');

        public string OrderingCodeEN => GetOrderingCode(this, '5');

        /// <summary>
        /// Checks run in order and the first match wins. Both reader modules give '3' and 13.56 MHz
        /// only gives '2'. A 125 kHz module with Licence_MLC gives '1', a Wiegand controller module
        /// gives '9', and anything else gives '0'. A 125 kHz module without Licence_MLC falls
        /// through to the Wiegand check.
        /// </summary>
        public static char GetOrderingCodeIdTechnologyChar(DeviceInfo deviceInfo)
        {
            if (deviceInfo.Is125kHzReaderModule && deviceInfo.Is13_56MHzReaderModule)
                return '3';

            if (deviceInfo.Is13_56MHzReaderModule && !deviceInfo.Is125kHzReaderModule)
                return '2';

            if (deviceInfo.Licence_MLC && deviceInfo.Is125kHzReaderModule)
                return '1';

            if (deviceInfo.IsWiegandControllerModule)
                return '9';

            return '0';
        }

        /// <summary>
        /// System readers give '3' with Licence_MLE and '2' without; every other device gives '1'.
        /// </summary>
        public static char GetOrderingCodeSystemChar(DeviceInfo deviceInfo)
        {
            if (deviceInfo.LicenseSystemReader)
            {
                if (deviceInfo.Licence_MLE)
                {
                    return '3';
                }
                else
                {
                    return '2';
                }
            }
            else
            {
                return '1';
            }
        }

        /// <summary>
        /// Returns a fixed six-character tail for the listed REM82MF and RMC82 subtypes.
        /// GetOrderingCode puts the first and system characters in front, giving eight characters.
        /// An empty result tells GetOrderingCode to compute the code normally.
        /// </summary>
        public static string GetOrderingCodeREM82Exception(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.REM82MF_MTM_:
                    return "482004";
                case HardwareSubTypes.REM82MF_MTMVR_:
                    return "482014";
                case HardwareSubTypes.REM82MF_PRF_:
                    return "482044";
                case HardwareSubTypes.REM82MF_HIK_:
                    return "482024";
                case HardwareSubTypes.REM82MF_MTMBOX_:
                    return "482034";

                case HardwareSubTypes.RMC82_DISGRT_xxxxx:
                    return "482100";
                case HardwareSubTypes.RMC82_EISGRT_xxxxx:
                    return "482110";
                case HardwareSubTypes.RMC82_FISGRT_xxxxx:
                    return "482120";
                default:
                    // no exception
                    return string.Empty;
            }
        }

        /// <summary>
        /// Passes null as systemLiteral, so the system character is derived from the device's
        /// licences.
        /// </summary>
        public static string GetOrderingCode(DeviceInfo deviceInfo, char firstLiteral)
        {
            return GetOrderingCode(deviceInfo, firstLiteral, null);
        }

        /// <summary>
        /// A fixed REM82/RMC82 tail wins over everything else. For subtypes accepted by
        /// KnownFrom2020_11, the code is built in this order: first literal, system character, '4',
        /// two-digit hardware type number, the subtype's low byte as two hex digits, technology
        /// character. Other subtypes give an empty string.
        /// </summary>
        public static string GetOrderingCode(DeviceInfo deviceInfo, char firstLiteral, char? systemLiteral)
        {
            string restrictedOrderingCode = GetOrderingCodeREM82Exception(deviceInfo.HardwareSubType);

            if (!string.IsNullOrEmpty(restrictedOrderingCode))
            {
                if (systemLiteral.HasValue)
                {
                    return string.Format("{0}{1}{2}", firstLiteral, systemLiteral, restrictedOrderingCode);
                }
                else
                {
                    return string.Format("{0}{1}{2}", firstLiteral, GetOrderingCodeSystemChar(deviceInfo), restrictedOrderingCode);
                }
            }
            else if (KnownFrom2020_11(deviceInfo.HardwareSubType))
            {
                // The system character is the caller's systemLiteral when present, otherwise the
                // one from GetOrderingCodeSystemChar.
                string result = string.Empty + firstLiteral;

                if (systemLiteral.HasValue)
                    result = string.Format("{0}{1}", result, systemLiteral.Value);
                else
                    result = string.Format("{0}{1}", result, GetOrderingCodeSystemChar(deviceInfo));

                result += "4";

                // The hardware type number must format to exactly two characters. Values from 100
                // upward, or negative ones, make the whole code "?".
                string prefix = ((int)deviceInfo.HardwareType).ToString("00");
                if (prefix.Length == 2)
                    result += prefix;
                else
                    return "?";

                // Only the low eight bits of the subtype value are used, written as upper-case
                // hex. Example: first literal '5', system character '2', hardware type 7, subtype
                // low byte 0x3A and technology '2' give "5", "2", "4", "07", "3A", "2", i.e.
                // "524073A2".
                result += ((byte)((int)deviceInfo.HardwareSubType & 0xFF)).ToString("X2");
                result = string.Format("{0}{1}", result, GetOrderingCodeIdTechnologyChar(deviceInfo));

                if (result.Length != 8)
                    return "!!!!!!!!";

                return result;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Licence a module info
        /// </summary>
        public string LicenseString
        {
            // Starts with "MLE" when that licence is set, otherwise "-". It then appends ", " plus
            // a short code for each further licence flag. The later codes appear only from the
            // firmware values in their conditions (0x050B, 0x601, 0x708). Example: MLE and MLC
            // with firmware below 0x050B give "MLE, MLC", while MLA alone gives "-, MLA".
            get
            {
                try
                {
                    string licenseString = Licence_MLE ? "MLE" : "-";//zakladni MLE licence

                    if (Licence_MLA) licenseString += ", MLA";
                    if (Licence_MLC) licenseString += ", MLC";
                    if (License_NDW) licenseString += ", NDW";
                    if (License_OPN) licenseString += ", OPN";
                    if (License_NDW) licenseString += ", NDW";
                    if (License_STUD) licenseString += ", STUD";
                    if (License_VIS) licenseString += ", VIS";
                    if (License_GS) licenseString += ", GS";
                    if (LicenseGT) licenseString += ", GT";
                    if (LicenseDV) licenseString += ", DV";
                    // LicenseONLINE is listed as "MLO", not by its property name.
                    if (LicenseONLINE && FirmwareVersion >= 0x050B) licenseString += ", MLO";
                    if (LicenseHiT && FirmwareVersion >= 0x050B) licenseString += ", HIT";
                    if (LicenseHTP && FirmwareVersion >= 0x050B) licenseString += ", HTP";
                    if (LicenseHEA && FirmwareVersion >= 0x050B) licenseString += ", HEA";
                    if (LicensePM && FirmwareVersion >= 0x050B) licenseString += ", PM";
                    if (LicenseCR && FirmwareVersion >= 0x050B) licenseString += ", CR";
                    if (LicenseEHS && FirmwareVersion >= 0x601) licenseString += ", EHS";
                    if (License_GDC && FirmwareVersion >= 0x708) licenseString += ", GDC";

                    return licenseString;
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
