/*
 * Answers yes/no questions about reader hardware by matching HardwareTypes and HardwareSubTypes
 * values against fixed case lists, and decides from firmware version which configuration features
 * a device supports. The subtype-only overloads of Is13_56MHzReader and IsBTReader derive the
 * hardware type with FromSubtype and then defer to the two-argument forms. IsOldHardware, together
 * with Is125kHzReader, selects which firmware threshold the Cfg availability checks apply. Those
 * checks test their rules in a fixed order, and the first branch that matches decides the result.
 * Every member is static and keeps no state, except one instance wrapper that reads the device's
 * own properties.
 */
using System;

namespace JalvoNix.ELDARA
{
	public partial class DeviceInfo : ICloneable
	{
		/// <summary>
		/// Reports whether a device is a 13.56 MHz reader: true if either the hardware type or the
		/// subtype is in its list. Adding a new 13.56 MHz model means adding its type or subtype to
		/// one of the two switches below.
		/// </summary>
		public static bool Is13_56MHzReader(HardwareTypes hardwareType, HardwareSubTypes hardwareSubType)
		{
			// The hardware type is checked first, so these four types return true whatever subtype
			// is passed with them.
			switch (hardwareType)
			{
				case HardwareTypes.REM66MF:
				case HardwareTypes.REM67MF:
				case HardwareTypes.REM80MF:
				case HardwareTypes.REM58MF:
					return true;
			}

			// Reached only when the type alone did not match. Membership in this subtype list is
			// enough, so a subtype here returns true even when paired with a hardware type outside
			// the first switch.
			switch (hardwareSubType)
			{
				case HardwareSubTypes.REM77MF_EISGRP_xxxxx:
				case HardwareSubTypes.REM77MF_NOPBKP_xxxxx:
				case HardwareSubTypes.REM77MF_NIPBKP_xxxxx:
				case HardwareSubTypes.REM77MF_NOGBKP_xxxxx:
				case HardwareSubTypes.REM77MF_NIGBKP_xxxxx:
				case HardwareSubTypes.REB77MF_NOGBKP_xxxxx:
				case HardwareSubTypes.REM77_NOPBKP_xxxxx:
				case HardwareSubTypes.REM77_NIPBKP_xxxxx:
				case HardwareSubTypes.REM77_NOGBKP_xxxxx:
				case HardwareSubTypes.REM77_NIGBKP_xxxxx:
				case HardwareSubTypes.REP77MF_NIGBKP_xxxxx:
				case HardwareSubTypes.RED77MF_NIGBKP_xxxxx:
				case HardwareSubTypes.REM77MF_NOPBKP_xWxxx:
				case HardwareSubTypes.REM77MF_NIPBKP_xWxxx:
				case HardwareSubTypes.REM77MF_NOGBKP_xWxxx:
				case HardwareSubTypes.REM77MF_NIGBKP_xWxxx:
				case HardwareSubTypes.REM77MF_NOGBKP_xWBxx:
				case HardwareSubTypes.REM77_NOPBKP_xWxxx:
				case HardwareSubTypes.REM77_NIPBKP_xWxxx:
				case HardwareSubTypes.REM77_NOGBKP_xWxxx:
				case HardwareSubTypes.REM77_NIGBKP_xWxxx:
				case HardwareSubTypes.REP77MF_NIGBKP_xWxxx:
				case HardwareSubTypes.RED77MF_NIGBKP_xWxxx:
				case HardwareSubTypes.REM77_EISGRP_xxxxx:
				case HardwareSubTypes.REM77MF_EISGRT_xxxxx:
				case HardwareSubTypes.REM77MF_NOPBKT_xxxxx:
				case HardwareSubTypes.REM77MF_NIPBKT_xxxxx:
				case HardwareSubTypes.REM77MF_NOGBKT_xxxxx:
				case HardwareSubTypes.REP77MF_NOGBKT_xxxxx:
				case HardwareSubTypes.REP77MF_NOGBKT_xWxxx:
				case HardwareSubTypes.RED77MF_NOGBKT_xxxxx:
				case HardwareSubTypes.RED77MF_NOGBKT_xWxxx:
				case HardwareSubTypes.REM77MF_NIGBKT_xxxxx:
				case HardwareSubTypes.REB77MF_NOGBKT_xxxxx:
				case HardwareSubTypes.REM77_NOPBKT_xxxxx:
				case HardwareSubTypes.REM77_NIPBKT_xxxxx:
				case HardwareSubTypes.REM77_NOGBKT_xxxxx:
				case HardwareSubTypes.REM77_NIGBKT_xxxxx:
				case HardwareSubTypes.REP77MF_NIGBKT_xxxxx:
				case HardwareSubTypes.RED77MF_NIGBKT_xxxxx:
				case HardwareSubTypes.REM77MF_NOPBKT_xWxxx:
				case HardwareSubTypes.REM77MF_NIPBKT_xWxxx:
				case HardwareSubTypes.REM77MF_NOGBKT_xWxxx:
				case HardwareSubTypes.REM77MF_NIGBKT_xWxxx:
				case HardwareSubTypes.REM77MF_NOGBKT_xWBxx:
				case HardwareSubTypes.REM77_NOPBKT_xWxxx:
				case HardwareSubTypes.REM77_NIPBKT_xWxxx:
				case HardwareSubTypes.REM77_NOGBKT_xWxxx:
				case HardwareSubTypes.REM77_NIGBKT_xWxxx:
				case HardwareSubTypes.REP77MF_NIGBKT_xWxxx:
				case HardwareSubTypes.RED77MF_NIGBKT_xWxxx:
				case HardwareSubTypes.REM77_EISGRT_xxxxx:
				case HardwareSubTypes.REM77MF_EOGBKP_xxxxx:
				case HardwareSubTypes.REM77MF_EOGBKT_xxxxx:
				case HardwareSubTypes.REM77MF_EOPBKP_xxxxx:
				case HardwareSubTypes.REM77MF_EOPBKT_xxxxx:
				case HardwareSubTypes.REM77_EOGBKP_xxxxx:
				case HardwareSubTypes.REM77_EOGBKT_xxxxx:
				case HardwareSubTypes.REM77_EOPBKP_xxxxx:
				case HardwareSubTypes.REM77_EOPBKT_xxxxx:
				case HardwareSubTypes.REM77_FISGRT_xxxxx:
				case HardwareSubTypes.REM77MF_FISGRT_xxxxx:
				case HardwareSubTypes.REM77_LIGBKT_xxxxx:
				case HardwareSubTypes.REM77MF_LIGBKT_xxxxx:
				case HardwareSubTypes.REM77_LOGBKT_xxxxx:
				case HardwareSubTypes.REM77MF_LOGBKT_xxxxx:
				case HardwareSubTypes.REM82MF_MTM_:
				case HardwareSubTypes.REM82MF_MTMVR_:
				case HardwareSubTypes.REM82MF_HIK_:
				case HardwareSubTypes.REM82MF_MTMBOX_:
				case HardwareSubTypes.REM82MF_PRF_:
				case HardwareSubTypes.REM82_MTM_:
				case HardwareSubTypes.REM82_MTMVR_:
				case HardwareSubTypes.REM82_HIK_:
				case HardwareSubTypes.REM82_MTMBOX_:
				case HardwareSubTypes.REM82_PRF_:
				case HardwareSubTypes.REP82_MTM_:
				case HardwareSubTypes.REP82MF_MTM_:
				case HardwareSubTypes.REM82MF__:
				case HardwareSubTypes.REM82_UNIa_:
				case HardwareSubTypes.REM82MF_UNIa_:
				case HardwareSubTypes.REM82_TeslaVR_VIS:
				case HardwareSubTypes.REM82_TeslaVR_:
				case HardwareSubTypes.REM82_UNIb_:
				case HardwareSubTypes.REM82MF_UNIb_:
				case HardwareSubTypes.REM82_UNIb_ABB:
				case HardwareSubTypes.REM82MF_UNIb_ABB:
				case HardwareSubTypes.REM82_NOGBKP_:
				case HardwareSubTypes.REM82MF_NOGBKP_:
				case HardwareSubTypes.REM82_NIGBKP_:
				case HardwareSubTypes.REM82MF_NIGBKP_:
				case HardwareSubTypes.RCM82_NIGBKP_:
				case HardwareSubTypes.RCM82_NOGBKP_:
				case HardwareSubTypes.REM82_UNIb_ComelitUltra:
				case HardwareSubTypes.REM82MF_UNIb_ComelitUltra:
				case HardwareSubTypes.REP82_MTMBOX_:
				case HardwareSubTypes.REP82MF_MTMBOX_:
				case HardwareSubTypes.REM82MF_NOGWHP_:
				case HardwareSubTypes.REM82_NOGWHP_:
				case HardwareSubTypes.REM82_NIGWHP_:
				case HardwareSubTypes.REM82MF_NIGWHP_:
				case HardwareSubTypes.REP82_MTMVR_:
				case HardwareSubTypes.REP82MF_MTMVR_:
				case HardwareSubTypes.REM82_UNIb_Vline:
				case HardwareSubTypes.REM82MF_UNIb_Vline:
				case HardwareSubTypes.REM82MF_UNIb_Linea:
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
				case HardwareSubTypes.RCP77MF_NOGBKT_xxxxx:
				case HardwareSubTypes.RCP77MF_NOGBKT_xWxxx:
				case HardwareSubTypes.RCP77MF_NOGBKP_xxxxx:
				case HardwareSubTypes.RCP77MF_NOGBKP_xWxxx:
				case HardwareSubTypes.RCM77_LIGBKT_xxxxx:
				case HardwareSubTypes.RCM77_LOGBKT_xxxxx:
				case HardwareSubTypes.RES77_NISBKT_:
				case HardwareSubTypes.RES77MF_NISBKT_:
				case HardwareSubTypes.RES77_NISWHT_:
				case HardwareSubTypes.RES77MF_NISWHT_:
				case HardwareSubTypes.RES77_NISATT_:
				case HardwareSubTypes.RES77MF_NISATT_:
				case HardwareSubTypes.REM77ECO_NOGBKT_:
				case HardwareSubTypes.REM77ECOMF_NOGBKT_:
				case HardwareSubTypes.REM77ECO_NOGANT_:
				case HardwareSubTypes.REM77ECOMF_NOGANT_:
				case HardwareSubTypes.REM77ECO_NOGWHT_:
				case HardwareSubTypes.REM77ECOMF_NOGWHT_:
				case HardwareSubTypes.REM77ECOMF_NOGBKT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NOGANT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NOGWHT_xxBxx:
				case HardwareSubTypes.REM77ECO_NOGBKT_xxBxx:
				case HardwareSubTypes.REM77ECO_NOGWHT_xxBxx:
				case HardwareSubTypes.REM77ECO_NIGANT_:
				case HardwareSubTypes.REM77ECOMF_NIGANT_:
				case HardwareSubTypes.REM77ECO_NIGWHT_:
				case HardwareSubTypes.REM77ECOMF_NIGWHT_:
				case HardwareSubTypes.REM77ECO_NIGBKT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NIGBKT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGANT_:
				case HardwareSubTypes.REM77MF_NOGWHT_:
				case HardwareSubTypes.REP77MF_NOGANT_:
				case HardwareSubTypes.REP77MF_NOGWHT_:
				case HardwareSubTypes.REM77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGANT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGWHT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGANT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGWHT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGANT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGWHT_xxBxx:
					return true;
				// Any subtype not listed, including ones added to the enum later, is treated as
				// not 13.56 MHz.
				default:
					return false;
			}
		}

		/// <summary>
		/// REM77MF_NIGBKP_xWxxx returns true, as does every other subtype whose name contains
		/// the _xW marker.
		/// </summary>
		public static bool HasWiFiInterface(HardwareSubTypes hardwareSubType)
			=> (hardwareSubType == HardwareSubTypes.REM77MF_NIGBKP_xWxxx)
			   || hardwareSubType.ToString().Contains("_xW");

		/// <summary>
		/// Convenience overload for callers that hold only a subtype; the type comes from
		/// FromSubtype before the full check is made.
		/// </summary>
		public static bool IsBTReader(HardwareSubTypes hardwareSubType)
		{
			var hardwareType = FromSubtype(hardwareSubType);
			return IsBTReader(hardwareType, hardwareSubType);
		}
		
		/// <summary>
		/// The answer comes from the subtype switch below; every listed subtype carries a B in the
		/// last name segment (xxBxx or xWBxx).
		/// </summary>
		public static bool IsBTReader(HardwareTypes hardwareType, HardwareSubTypes hardwareSubType)
		{
			switch (hardwareSubType)
			{
				case HardwareSubTypes.REM77MF_NOGBKP_xWBxx:
				case HardwareSubTypes.REM77MF_NOGBKT_xWBxx:
				case HardwareSubTypes.REM77ECOMF_NOGBKT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NOGANT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NOGWHT_xxBxx:
				case HardwareSubTypes.REM77ECO_NOGWHT_xxBxx:
				case HardwareSubTypes.REM77ECO_NOGANT_xxBxx:
				case HardwareSubTypes.REM77ECO_NIGBKT_xxBxx:
				case HardwareSubTypes.REM77ECOMF_NIGBKT_xxBxx:
				case HardwareSubTypes.REM77ECOEM_NIGBKT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGANT_xxBxx:
				case HardwareSubTypes.REM77MF_NOGWHT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGANT_xxBxx:
				case HardwareSubTypes.REP77MF_NOGWHT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGBKT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGANT_xxBxx:
				case HardwareSubTypes.RED77MF_NOGWHT_xxBxx:
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Same pattern as the IsBTReader overload: derive the type from the subtype, then run both
		/// switches of the two-argument version.
		/// </summary>
		public static bool Is13_56MHzReader(HardwareSubTypes hardwareSubType)
		{
			var hardwareType = FromSubtype(hardwareSubType);
			return Is13_56MHzReader(hardwareType, hardwareSubType);
		}

		/// <summary>
		/// Marks the hardware generations that use the lower firmware thresholds in the Cfg
		/// availability checks. REM58MF is absent here, so it falls to the newer thresholds, for
		/// example 1794 rather than 1538 for configuration 102.
		/// </summary>
		public static bool IsOldHardware(HardwareTypes hardwareType)
		{
			switch (hardwareType)
			{
				case HardwareTypes.RRF12:
				case HardwareTypes.IO22:
				case HardwareTypes.DEM31:
				case HardwareTypes.RIF32:
				case HardwareTypes.WGD46:
				case HardwareTypes.WGD46V24:
				case HardwareTypes.WGD46XT:
				case HardwareTypes.WGD46XTV24:
				case HardwareTypes.WGD46Lift:
				case HardwareTypes.WGD46LiftV24:
				case HardwareTypes.ABA46:
				case HardwareTypes.ABA46V24:
				case HardwareTypes.ABA46XT:
				case HardwareTypes.ABA46XTV24:
				case HardwareTypes.ABA46Lift:
				case HardwareTypes.ABA46LiftV24:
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
				case HardwareTypes.REM80:
				case HardwareTypes.REM81:
				case HardwareTypes.REM76:
				case HardwareTypes.REM78:
				case HardwareTypes.REM79:
				case HardwareTypes.REF63:
				case HardwareTypes.REM66MF:
				case HardwareTypes.REM67MF:
				case HardwareTypes.REM80MF:
				case HardwareTypes.CON211:
				case HardwareTypes.KER222:
				case HardwareTypes.RIF232:
				case HardwareTypes.TESTER:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// Decides whether configuration 102 is available by testing four rules in order; the first
		/// that applies returns.
		/// </summary>
		public static bool IsCfg102Available(HardwareTypes hardwareType, int firmwareVersion, HardwareSubTypes hardwareSubType)
		{
			// A 125 kHz reader with firmware in 1293 to 1535 inclusive qualifies at once. Outside
			// that window it falls through to the later rules, so for example firmware 1290 on a
			// DEM31 then goes to the DEM31 test and fails there.
			if ((firmwareVersion < 1536) && (firmwareVersion > 1292) && Is125kHzReader(hardwareType, hardwareSubType))
			{
				return true;
			}
			else if (hardwareType == HardwareTypes.DEM31)
			{
				// DEM31 has its own lower threshold: 1290 gives false and 1291 gives true. This
				// branch is not reached when the first rule already returned.
				return (firmwareVersion >= 1291);
			}
			else if (IsOldHardware(hardwareType))
			{
				// Old hardware needs at least 1538; for example 1537 gives false.
				return (firmwareVersion >= 1538);
			}
			else
			{
				// All remaining hardware needs at least 1794.
				return (firmwareVersion >= 1794);
			}
		}

		/// <summary>
		/// Instance form that passes the device's current HardwareType, FirmwareVersion,
		/// BuildNumber and HardwareSubType to the static check, so those properties must already
		/// hold the values read from the device.
		/// </summary>
		public bool IsCfg104And105Available()
		{
			return IsCfg104And105Available(HardwareType, FirmwareVersion, (int)BuildNumber, HardwareSubType);
		}
		/// <summary>
		/// Decides whether configurations 104 and 105 are available, with the same rule order as
		/// IsCfg102Available. Each firmware threshold is one higher than for configuration 102,
		/// except DEM31, which keeps 1291 and adds a build-number condition.
		/// </summary>
		public static bool IsCfg104And105Available(HardwareTypes hardwareType, int firmwareVersion, int buildNumber, HardwareSubTypes hardwareSubType)
		{
			// The 125 kHz window here is 1294 to 1535 inclusive, so firmware 1293 qualifies for
			// configuration 102 but not for 104 and 105 through this branch.
			if ((firmwareVersion < 1536) && (firmwareVersion > 1293) && Is125kHzReader(hardwareType, hardwareSubType))
			{
				return true;
			}
			else if (hardwareType == HardwareTypes.DEM31)
			{
				// Both conditions must hold. Firmware 1291 with build 1241 gives false; firmware
				// 1291 with build 1242 gives true.
				return (firmwareVersion >= 1291) && (buildNumber > 1241);
			}
			else if (IsOldHardware(hardwareType))
			{
				// Old hardware needs at least 1539; for example 1538 supports configuration 102
				// but not 104 and 105.
				return (firmwareVersion >= 1539);
			}
			else
			{
				// All remaining hardware needs at least 1795, one above the configuration 102
				// threshold of 1794.
				return (firmwareVersion >= 1795);
			}
		}

		/// <summary>
		/// Here the result comes from the firmware version alone, for every hardware type: 1799
		/// gives false and 1800 gives true.
		/// </summary>
		public static bool IsCfg120And105Available(HardwareTypes hardwareType, int firmwareVersion, int buildNumber, HardwareSubTypes hardwareSubType)
		{
			return firmwareVersion >= 1800;
		}
	}
}
