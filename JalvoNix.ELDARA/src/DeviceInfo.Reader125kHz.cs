/*
 * Decides whether a device counts as a 125 kHz reader by checking its hardware type and subtype
 * against a fixed list of HardwareTypes and HardwareSubTypes values. The subtype-only overload
 * first derives a type with FromSubtype and then hands both values to the two-argument check, so
 * the membership lists are kept in a single method. Both members are static and read no instance
 * fields of DeviceInfo, so they hold no state and can be called in any order without a DeviceInfo
 * instance.
 */
using System;
using System.Collections.Concurrent;

namespace JalvoNix.ELDARA
{
    /// <summary>
    /// Class made to hold commonly used device data.
    /// </summary>
    public partial class DeviceInfo : ICloneable
    {
        /// <summary>
        /// Returns true when either argument is listed: the hardware type alone, or the subtype
        /// alone, is enough, because every clause is joined by OR. For example, REM53 with any
        /// subtype gives true, and REM77_NOGBKP_xxxxx gives true whatever type is passed beside it.
        /// The result is false only when neither value appears. The REM77, REM82, RCM and RES
        /// families are recognised only through their subtypes, since no type clause names them.
        /// When adding a new reader model, extend this method, because the one-argument overload
        /// also relies on it.
        /// </summary>
        public static bool Is125kHzReader(HardwareTypes hardwareType, HardwareSubTypes hardwareSubType)
        {
            // The || chain short-circuits at the first match, so the order of the clauses only
            // changes how many comparisons run before the answer is found, never the answer
            // itself. A subtype that appears twice in the list has no effect on the result. Each
            // comparison is a plain enum equality on the underlying value, so a subtype value that
            // is absent from the list falls through to false unless its paired type matched
            // earlier in the chain.
            return (hardwareType == HardwareTypes.DEM31 ||
                    hardwareType == HardwareTypes.REM53 ||
                    hardwareType == HardwareTypes.REM54 ||
                    hardwareType == HardwareTypes.REM55 ||
                    hardwareType == HardwareTypes.REM56 ||
                    hardwareType == HardwareTypes.REM57 ||
                    hardwareType == HardwareTypes.REM58 ||
                    hardwareType == HardwareTypes.REM59 ||
                    hardwareType == HardwareTypes.REM63 ||
                    hardwareType == HardwareTypes.REM64 ||
                    hardwareType == HardwareTypes.REM65 ||
                    hardwareType == HardwareTypes.REM66 ||
                    hardwareType == HardwareTypes.REM67 ||
                    hardwareType == HardwareTypes.REM73 ||
                    hardwareType == HardwareTypes.REM80 ||
                    hardwareType == HardwareTypes.REM81 ||
                    hardwareType == HardwareTypes.REM76 ||
                    hardwareType == HardwareTypes.REM78 ||
                    hardwareType == HardwareTypes.REM79 ||
                    hardwareType == HardwareTypes.REF63 ||
                    hardwareSubType == HardwareSubTypes.REM77_NOPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOPBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIPBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOGBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIGBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EISGRP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EISGRP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOPBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIPBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NOGBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_NIGBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EOGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EOPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_EOPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EOGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EOPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_EOPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_FISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_FISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_NIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_LIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_LIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77_LOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM77EM_LOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.REM82_HIK_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTMVR_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REM82_PRF_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTMVR_ ||
                    hardwareSubType == HardwareSubTypes.REM82_HIK_ ||
                    hardwareSubType == HardwareSubTypes.REM82_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REM82_PRF_ ||
                    hardwareSubType == HardwareSubTypes.REP82_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REP82EM_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIa_ ||
                    hardwareSubType == HardwareSubTypes.REM82_TeslaVR_VIS ||
                    hardwareSubType == HardwareSubTypes.REM82_TeslaVR_ ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIb_ ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIb_ABB ||
                    hardwareSubType == HardwareSubTypes.REM82EM_UNIb_ABB ||
                    hardwareSubType == HardwareSubTypes.REM82EM_HIK_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_MTMVR_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_NOGBKP_ ||
                    hardwareSubType == HardwareSubTypes.REM82_NOGBKP_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_UNIa_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_UNIb_ ||
                    hardwareSubType == HardwareSubTypes.REM82_NIGBKP_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_NIGBKP_ ||
                    hardwareSubType == HardwareSubTypes.RCM82_NIGBKP_ ||
                    hardwareSubType == HardwareSubTypes.RCM82_NOGBKP_ ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIb_ComelitUltra ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIb_ComelitUltra ||
                    hardwareSubType == HardwareSubTypes.REM82EM_UNIb_ComelitUltra ||
                    hardwareSubType == HardwareSubTypes.REP82_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REP82EM_MTMBOX_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_MTM_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_NOGWHP_ ||
                    hardwareSubType == HardwareSubTypes.REM82_NOGWHP_ ||
                    hardwareSubType == HardwareSubTypes.REM82_NIGWHP_ ||
                    hardwareSubType == HardwareSubTypes.REM82EM_NIGWHP_ ||
                    hardwareSubType == HardwareSubTypes.REP82_MTMVR_ ||
                    hardwareSubType == HardwareSubTypes.REP82EM_MTMVR_ ||
                    hardwareSubType == HardwareSubTypes.REM82_UNIb_Vline ||
                    hardwareSubType == HardwareSubTypes.REM82EM_UNIb_Vline ||
                    hardwareSubType == HardwareSubTypes.RCM77_EISGRP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_EISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_EOGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_EOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_EOPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_EOPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_FISGRT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIGBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIGBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIPBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NIPBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOGBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOGBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOGBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOPBKP_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOPBKP_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOPBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_NOPBKT_xWxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_LIGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RCM77_LOGBKT_xxxxx ||
                    hardwareSubType == HardwareSubTypes.RES77_NISBKT_ ||
                    hardwareSubType == HardwareSubTypes.RES77EM_NISBKT_ ||
                    hardwareSubType == HardwareSubTypes.RES77_NISWHT_ ||
                    hardwareSubType == HardwareSubTypes.RES77EM_NISWHT_ ||
                    hardwareSubType == HardwareSubTypes.RES77_NISATT_ ||
                    hardwareSubType == HardwareSubTypes.RES77EM_NISATT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NOGBKT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NOGBKT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NOGANT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NOGANT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NOGWHT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NOGWHT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NOGBKT_xxBxx ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NOGANT_xxBxx ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NIGANT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NIGANT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NIGWHT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NIGWHT_ ||
                    hardwareSubType == HardwareSubTypes.REM77ECO_NIGBKT_xxBxx ||
                    hardwareSubType == HardwareSubTypes.REM77ECOEM_NIGBKT_xxBxx);
        }
        /// <summary>
        /// Overload for callers that know only the subtype. It lets one subtype value answer the
        /// question while still taking part in the main-type checks, because it computes a type
        /// from the subtype instead of asking the caller for one. The result therefore depends on
        /// both FromSubtype and the lists in the two-argument method. If FromSubtype maps a subtype
        /// to a listed type such as DEM31 or REM53, the reader is recognised even when that subtype
        /// is not named in the subtype clauses.
        /// </summary>
        public static bool Is125kHzReader(HardwareSubTypes hardwareSubType)
        {
            // The derived type is what lets the type clauses apply when only a subtype is known.
            // If the mapping yields a type that is not in the list, the outcome rests entirely on
            // whether the subtype itself is listed.
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);
            // The original subtype is passed along with the derived type so that both halves of
            // the OR are evaluated. Passing only the type would lose every subtype-based match,
            // which covers all the REM77, REM82, RCM and RES entries, and those readers would then
            // report false.
            return Is125kHzReader(hardwareType, hardwareSubType);
        }
    }
}
