/*
 * Packs each device variant into one int as a model code times 256 plus a variant number, so the
 * high byte holds the model and the low byte separates variants of that model. The high byte of
 * every member equals a code in HardwareTypes, for example 12 for RRF12, 0x52 = 82 for REM82MF and
 * 0xFF for NotSet, so shifting a value right by 8 gives back its model code. Every low byte here
 * stays below 256, which is what lets masking with 0xFF recover the variant without touching the
 * model. Members are grouped by model, not sorted by value.
 */
using System;

namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        public enum HardwareSubTypes : int
        {
            /// <summary>
            /// Both bytes are zero, so the whole value is 0, which is also what an uninitialised
            /// field of this enum type holds.
            /// </summary>
            Unknown__ = (0 << 8) | 0,
            /// <summary>
            /// Worked value: 12 &lt;&lt; 8 is 3072, and OR 0 leaves 3072; RRF12_BNC_ below is 3073,
            /// differing only in the low byte.
            /// </summary>
            RRF12__ = (12 << 8) | 0,
            RRF12_BNC_ = (12 << 8) | 1,
            IO22__ = (22 << 8) | 0,
            DEM31__ = (31 << 8) | 0,
            DEM31__IP = (31 << 8) | 1,
            RIF32__ = (32 << 8) | 0,
            RIF32__IP = (32 << 8) | 1,
            WGD46__ = (46 << 8) | 0,
            WGD46__IP = (46 << 8) | 1,
            /// <summary>
            /// The XT and Lift forms get their own model bytes, 47 and 48, matching WGD46XT and
            /// WGD46Lift, rather than another low byte under 46; so WGD46_XT_ is 12032 while
            /// WGD46__IP is 11777.
            /// </summary>
            WGD46_XT_ = (47 << 8) | 0,
            WGD46_XT_IP = (47 << 8) | 1,
            WGD46_Lift_ = (48 << 8) | 0,
            WGD46_Lift_IP = (48 << 8) | 1,
            /// <summary>
            /// Model byte 146 is 0x92, the ABA46 code, giving 37376 here; the XT, Lift and IP forms
            /// follow the same pattern as the WGD46 entries.
            /// </summary>
            ABA46__ = (146 << 8) | 0,
            ABA46__IP = (146 << 8) | 1,
            ABA46_XT_ = (147 << 8) | 0,
            ABA46_XT_IP = (147 << 8) | 1,
            ABA46_Lift_ = (148 << 8) | 0,
            ABA46_Lift_IP = (148 << 8) | 1,
            REM53__ = (53 << 8) | 0,
            /// <summary>
            /// RED53 and REP53 share model byte 53 with REM53, so the high byte alone does not
            /// separate these name prefixes; only the low byte, 0 to 2, does.
            /// </summary>
            RED53__ = (53 << 8) | 1,
            REP53__ = (53 << 8) | 2,
            REM54__ = (54 << 8) | 0,
            REM55_GR_ = (55 << 8) | 0,
            REM55_GH_ = (55 << 8) | 1,
            REM56__ = (56 << 8) | 0,
            REM56_E_ = (56 << 8) | 1,
            REM56_BTS_ = (56 << 8) | 2,
            REM56_BTW_ = (56 << 8) | 3,
            REM57__ = (57 << 8) | 0,
            REM57_U_ = (57 << 8) | 1,
            REM57_L_ = (57 << 8) | 2,
            REM58__ = (58 << 8) | 0,
            REM58_SferAN_ = (58 << 8) | 1,
            REM58_SferUN_ = (58 << 8) | 2,
            REM58_SferON_ = (58 << 8) | 3,
            REM59__ = (59 << 8) | 0,
            REM63_BK_ = (63 << 8) | 0,
            REM63_GR_ = (63 << 8) | 1,
            REM64_BK_ = (64 << 8) | 0,
            REM64_GR_ = (64 << 8) | 1,
            REM65_BK_ = (65 << 8) | 0,
            REM65_GR_ = (65 << 8) | 1,
            REM66_BK_ = (66 << 8) | 0,
            REM66_GR_ = (66 << 8) | 1,
            REM67__ = (67 << 8) | 0,
            REM73__ = (73 << 8) | 0,
            RED73__ = (73 << 8) | 1,
            REP73__ = (73 << 8) | 2,
            REM76__ = (76 << 8) | 0,
            REM76_E_ = (76 << 8) | 1,
            REM76_BTS_ = (76 << 8) | 2,
            REM76_BTW_ = (76 << 8) | 3,
            REM76_SintSI_ = (76 << 8) | 4,
            REM76_LK_ = (76 << 8) | 5,

            /// <summary>
            /// All the REM77-family names, including the RED, REP, REB, RCM, RCP and RES prefixes
            /// and the MF, EM and ECO forms, share model byte 77 (19712), so the low byte is the
            /// only thing that tells them apart; the count starts at low byte 1, and no member
            /// equals 77 &lt;&lt; 8 itself.
            /// </summary>
            REM77MF_EISGRP_xxxxx = (77 << 8) | 1,
            REM77MF_NOPBKP_xxxxx = (77 << 8) | 2,
            REM77MF_NIPBKP_xxxxx = (77 << 8) | 3,
            REM77MF_NOGBKP_xxxxx = (77 << 8) | 4,
            REM77MF_NIGBKP_xxxxx = (77 << 8) | 5,
            REB77MF_NOGBKP_xxxxx = (77 << 8) | 6,
            REM77_NOPBKP_xxxxx = (77 << 8) | 7,
            REM77_NIPBKP_xxxxx = (77 << 8) | 8,
            REM77_NOGBKP_xxxxx = (77 << 8) | 9,
            REM77_NIGBKP_xxxxx = (77 << 8) | 10,
            REP77MF_NIGBKP_xxxxx = (77 << 8) | 11,
            RED77MF_NIGBKP_xxxxx = (77 << 8) | 12,
            REM77MF_NOPBKP_xWxxx = (77 << 8) | 13,
            REM77MF_NIPBKP_xWxxx = (77 << 8) | 14,
            REM77MF_NOGBKP_xWxxx = (77 << 8) | 15,
            REM77MF_NIGBKP_xWxxx = (77 << 8) | 16,
            REM77MF_NOGBKP_xWBxx = (77 << 8) | 17,
            REM77_NOPBKP_xWxxx = (77 << 8) | 18,
            REM77_NIPBKP_xWxxx = (77 << 8) | 19,
            REM77_NOGBKP_xWxxx = (77 << 8) | 20,
            REM77_NIGBKP_xWxxx = (77 << 8) | 21,
            REP77MF_NIGBKP_xWxxx = (77 << 8) | 22,
            RED77MF_NIGBKP_xWxxx = (77 << 8) | 23,
            REM77EM_EISGRP_xxxxx = (77 << 8) | 24,
            REM77_EISGRP_xxxxx = (77 << 8) | 25,

            /// <summary>
            /// This block, low bytes 26 to 50, repeats the one above with the final P of the middle
            /// segment turned into T, each at an offset of 25: REM77MF_EISGRP_xxxxx is 1 and
            /// REM77MF_EISGRT_xxxxx is 26, RED77MF_NIGBKP_xWxxx is 23 and RED77MF_NIGBKT_xWxxx is
            /// 48.
            /// </summary>
            REM77MF_EISGRT_xxxxx = (77 << 8) | 26,
            REM77MF_NOPBKT_xxxxx = (77 << 8) | 27,
            REM77MF_NIPBKT_xxxxx = (77 << 8) | 28,
            REM77MF_NOGBKT_xxxxx = (77 << 8) | 29,
            REM77MF_NIGBKT_xxxxx = (77 << 8) | 30,
            REB77MF_NOGBKT_xxxxx = (77 << 8) | 31,
            REM77_NOPBKT_xxxxx = (77 << 8) | 32,
            REM77_NIPBKT_xxxxx = (77 << 8) | 33,
            REM77_NOGBKT_xxxxx = (77 << 8) | 34,
            REM77_NIGBKT_xxxxx = (77 << 8) | 35,
            REP77MF_NIGBKT_xxxxx = (77 << 8) | 36,
            RED77MF_NIGBKT_xxxxx = (77 << 8) | 37,
            REM77MF_NOPBKT_xWxxx = (77 << 8) | 38,
            REM77MF_NIPBKT_xWxxx = (77 << 8) | 39,
            REM77MF_NOGBKT_xWxxx = (77 << 8) | 40,
            REM77MF_NIGBKT_xWxxx = (77 << 8) | 41,
            REM77MF_NOGBKT_xWBxx = (77 << 8) | 42,
            REM77_NOPBKT_xWxxx = (77 << 8) | 43,
            REM77_NIPBKT_xWxxx = (77 << 8) | 44,
            REM77_NOGBKT_xWxxx = (77 << 8) | 45,
            REM77_NIGBKT_xWxxx = (77 << 8) | 46,
            REP77MF_NIGBKT_xWxxx = (77 << 8) | 47,
            RED77MF_NIGBKT_xWxxx = (77 << 8) | 48,
            REM77EM_EISGRT_xxxxx = (77 << 8) | 49,
            REM77_EISGRT_xxxxx = (77 << 8) | 50,

            /// <summary>
            /// Low bytes 51 to 116 run on in one count across several middle segments and the RCM,
            /// RCP and RES prefixes, so a name's prefix cannot be read from its number;
            /// RCM77_EISGRP_xxxxx, for example, is 19712 + 71 = 19783.
            /// </summary>
            REM77MF_EOGBKP_xxxxx = (77 << 8) | 51,
            REM77MF_EOGBKT_xxxxx = (77 << 8) | 52,
            REM77MF_EOPBKP_xxxxx = (77 << 8) | 53,
            REM77MF_EOPBKT_xxxxx = (77 << 8) | 54,
            REM77_EOGBKP_xxxxx = (77 << 8) | 55,
            REM77_EOGBKT_xxxxx = (77 << 8) | 56,
            REM77_EOPBKP_xxxxx = (77 << 8) | 57,
            REM77_EOPBKT_xxxxx = (77 << 8) | 58,
            REM77EM_EOGBKP_xxxxx = (77 << 8) | 59,
            REM77EM_EOGBKT_xxxxx = (77 << 8) | 60,
            REM77EM_EOPBKP_xxxxx = (77 << 8) | 61,
            REM77EM_EOPBKT_xxxxx = (77 << 8) | 62,
            REM77_FISGRT_xxxxx = (77 << 8) | 63,
            REM77EM_FISGRT_xxxxx = (77 << 8) | 64,
            REM77MF_FISGRT_xxxxx = (77 << 8) | 65,
            REP77MF_NOGBKT_xxxxx = (77 << 8) | 66,
            REP77MF_NOGBKT_xWxxx = (77 << 8) | 67,
            RED77MF_NOGBKT_xxxxx = (77 << 8) | 68,
            RED77MF_NOGBKT_xWxxx = (77 << 8) | 69,
            REM77EM_NIGBKT_xxxxx = (77 << 8) | 70,
            RCM77_EISGRP_xxxxx = (77 << 8) | 71,
            RCM77_EISGRT_xxxxx = (77 << 8) | 72,
            RCM77_EOGBKP_xxxxx = (77 << 8) | 73,
            RCM77_EOGBKT_xxxxx = (77 << 8) | 74,
            RCM77_EOPBKP_xxxxx = (77 << 8) | 75,
            RCM77_EOPBKT_xxxxx = (77 << 8) | 76,
            RCM77_FISGRT_xxxxx = (77 << 8) | 77,
            RCM77_NIGBKP_xxxxx = (77 << 8) | 78,
            RCM77_NIGBKP_xWxxx = (77 << 8) | 79,
            RCM77_NIGBKT_xxxxx = (77 << 8) | 80,
            RCM77_NIGBKT_xWxxx = (77 << 8) | 81,
            RCM77_NIPBKP_xxxxx = (77 << 8) | 82,
            RCM77_NIPBKP_xWxxx = (77 << 8) | 83,
            RCM77_NIPBKT_xxxxx = (77 << 8) | 84,
            RCM77_NIPBKT_xWxxx = (77 << 8) | 85,
            RCM77_NOGBKP_xxxxx = (77 << 8) | 86,
            RCM77_NOGBKP_xWxxx = (77 << 8) | 87,
            RCM77_NOGBKT_xxxxx = (77 << 8) | 88,
            RCM77_NOGBKT_xWxxx = (77 << 8) | 89,
            RCM77_NOPBKP_xxxxx = (77 << 8) | 90,
            RCM77_NOPBKP_xWxxx = (77 << 8) | 91,
            RCM77_NOPBKT_xxxxx = (77 << 8) | 92,
            RCM77_NOPBKT_xWxxx = (77 << 8) | 93,
            RCP77MF_NOGBKT_xxxxx = (77 << 8) | 94,
            RCP77MF_NOGBKT_xWxxx = (77 << 8) | 95,
            RCP77MF_NOGBKP_xxxxx = (77 << 8) | 96,
            RCP77MF_NOGBKP_xWxxx = (77 << 8) | 97,
            RCM77MF_NOPBKT_xxxxx = (77 << 8) | 98,
            RCM77MF_NOPBKT_xWxxx = (77 << 8) | 99,
            REM77_LIGBKT_xxxxx = (77 << 8) | 100,
            REM77EM_LIGBKT_xxxxx = (77 << 8) | 101,
            REM77MF_LIGBKT_xxxxx = (77 << 8) | 102,
            REM77_LOGBKT_xxxxx = (77 << 8) | 103,
            REM77EM_LOGBKT_xxxxx = (77 << 8) | 104,
            REM77MF_LOGBKT_xxxxx = (77 << 8) | 105,
            RCM77_LIGBKT_xxxxx = (77 << 8) | 106,
            RCM77_LOGBKT_xxxxx = (77 << 8) | 107,
            RES77_NISBKT_ = (77 << 8) | 108,
            RES77EM_NISBKT_ = (77 << 8) | 109,
            RES77MF_NISBKT_ = (77 << 8) | 110,
            RES77_NISWHT_ = (77 << 8) | 111,
            RES77EM_NISWHT_ = (77 << 8) | 112,
            RES77MF_NISWHT_ = (77 << 8) | 113,
            RES77_NISATT_ = (77 << 8) | 114,
            RES77EM_NISATT_ = (77 << 8) | 115,
            RES77MF_NISATT_ = (77 << 8) | 116,

            REM77ECO_NOGBKT_ = (77 << 8) | 117,
            REM77ECOMF_NOGBKT_ = (77 << 8) | 118,
            REM77ECOEM_NOGBKT_ = (77 << 8) | 119,
            REM77ECO_NOGANT_ = (77 << 8) | 120,
            REM77ECOMF_NOGANT_ = (77 << 8) | 121,
            REM77ECOEM_NOGANT_ = (77 << 8) | 122,
            REM77ECO_NOGWHT_ = (77 << 8) | 123,
            REM77ECOMF_NOGWHT_ = (77 << 8) | 124,
            REM77ECOEM_NOGWHT_ = (77 << 8) | 125,

            REM77ECOMF_NOGBKT_xxBxx = (77 << 8) | 126,
            REM77ECOMF_NOGANT_xxBxx = (77 << 8) | 127,
            REM77ECOMF_NOGWHT_xxBxx = (77 << 8) | 128,
            REM77ECO_NOGBKT_xxBxx = (77 << 8) | 129,
            REM77ECO_NOGWHT_xxBxx = (77 << 8) | 130,
            REM77ECO_NOGANT_xxBxx = (77 << 8) | 131,

            REM77ECO_NIGBKT_ = (77 << 8) | 129,
            REM77ECOMF_NIGBKT_ = (77 << 8) | 130,
            REM77ECOEM_NIGBKT_ = (77 << 8) | 131,
            REM77ECO_NIGANT_ = (77 << 8) | 132,
            REM77ECOMF_NIGANT_ = (77 << 8) | 133,
            REM77ECOEM_NIGANT_ = (77 << 8) | 134,
            REM77ECO_NIGWHT_ = (77 << 8) | 135,
            REM77ECOMF_NIGWHT_ = (77 << 8) | 136,
            REM77ECOEM_NIGWHT_ = (77 << 8) | 137,

            REM77ECO_NIGBKT_xxBxx= (77 << 8) | 138,
            REM77ECOMF_NIGBKT_xxBxx = (77 << 8) | 139,
            REM77ECOEM_NIGBKT_xxBxx = (77 << 8) | 140,

            /// <summary>
            /// The REM77 run ends at low byte 153, which leaves 154 to 255 inside the single low
            /// byte before a value would spill into model byte 78.
            /// </summary>
            REM77MF_NOGANT_ = (77 << 8) | 141,
            REM77MF_NOGWHT_ = (77 << 8) | 142,
            REP77MF_NOGANT_ = (77 << 8) | 143,
            REP77MF_NOGWHT_ = (77 << 8) | 144,
            REM77MF_NOGBKT_xxBxx = (77 << 8) | 145,
            REM77MF_NOGANT_xxBxx = (77 << 8) | 146,
            REM77MF_NOGWHT_xxBxx = (77 << 8) | 147,
            REP77MF_NOGBKT_xxBxx = (77 << 8) | 148,
            REP77MF_NOGANT_xxBxx = (77 << 8) | 149,
            REP77MF_NOGWHT_xxBxx = (77 << 8) | 150,
            RED77MF_NOGBKT_xxBxx = (77 << 8) | 151,
            RED77MF_NOGANT_xxBxx = (77 << 8) | 152,
            RED77MF_NOGWHT_xxBxx = (77 << 8) | 153,

            /// <summary>
            /// Model byte 78 is REM78 in HardwareTypes, although every name here begins with REP78;
            /// the low byte, 0 to 3, picks the suffix.
            /// </summary>
            REP78__ = (78 << 8) | 0,
            REP78_X_ = (78 << 8) | 1,
            REP78_E_ = (78 << 8) | 2,
            REP78_R_ = (78 << 8) | 3,
            REM79__ = (79 << 8) | 0,
            REM80_ThanGH_ = (80 << 8) | 0,
            REM80_LithGH_ = (80 << 8) | 1,
            REM80_TargGR_ = (80 << 8) | 2,
            REM80_TargGH_ = (80 << 8) | 3,
            REM80_SmylTR_ = (80 << 8) | 4,
            REM80_AgorGR_ = (80 << 8) | 5,
            REM81_MTM_ = (81 << 8) | 0,
            REM81_MTMVR_ = (81 << 8) | 1,
            /// <summary>
            /// From here the REM82 family is written as plain numbers but keeps the same layout:
            /// 20992 is 82 &lt;&lt; 8, the REM82MF code 0x52, so this entry has low byte 0, and the
            /// list runs up to 21053, low byte 61. Names with the REM82, REM82EM, REP82, RMC82,
            /// WGD82, APC82 and MX prefixes all sit under this one model byte, and any value above
            /// 21247 would carry into model byte 83.
            /// </summary>
            REM82MF_MTM_ = 20992,
            REM82MF_MTMVR_ = 20993,
            REM82MF_HIK_ = 20994,
            REM82MF_MTMBOX_ = 20995,
            REM82MF_PRF_ = 20996,
            RMC82_DISGRT_xxxxx = 20997,
            RMC82_EISGRT_xxxxx = 20998,
            RMC82_FISGRT_xxxxx = 20999,
            WGD82_DISGRT_xxxxx = 21000,
            REM82_MTM_ = 21001,
            REM82_MTMVR_ = 21002,
            REM82_HIK_ = 21003,
            REM82_MTMBOX_ = 21004,
            REM82_PRF_ = 21005,
            REP82_MTM_ = 21006,
            REM82MF__ = 21007,
            REM82_UNIa_ = 21008,
            REM82_TeslaVR_VIS = 21009,
            REM82_TeslaVR_ = 21010,
            /// <summary>
            /// Not every entry in this run carries the 82 prefix; 21011 is 20992 + 19, so this
            /// entry is still a variant of model byte 82.
            /// </summary>
            MXDoorControlSingle = 21011,
            REM82MF_UNIa_ = 21012,
            REM82_UNIb_ = 21013,
            REM82MF_UNIb_ = 21014,
            MXDoorRelayControl = 21015,
            REM82_UNIb_ABB = 21016,
            REM82MF_UNIb_ABB = 21017,
            REM82EM_UNIb_ABB = 21018,
            REM82EM_HIK_ = 21019,
            REM82EM_MTM_ = 21020,
            REM82EM_MTMVR_ = 21021,
            REM82MF_NOGBKP_ = 21022,
            REM82EM_NOGBKP_ = 21023,
            REM82_NOGBKP_ = 21024,
            REM82EM_UNIa_ = 21025,
            REM82EM_UNIb_ = 21026,
            REM82_NIGBKP_ = 21027,
            REM82EM_NIGBKP_ = 21028,
            REM82MF_NIGBKP_ = 21029,
            RCM82_NIGBKP_ = 21030,
            RCM82_NOGBKP_ = 21031,
            REM82_UNIb_ComelitUltra = 21032,
            REM82EM_UNIb_ComelitUltra = 21033,
            REM82MF_UNIb_ComelitUltra = 21034,

            REP82_MTMBOX_ = 21035,
            REP82MF_MTMBOX_ = 21036,
            REP82EM_MTMBOX_ = 21037,
            REP82MF_MTM_ = 21038,
            REP82EM_MTM_ = 21039,

            REM82MF_NOGWHP_ = 21040,
            REM82EM_NOGWHP_ = 21041,
            REM82_NOGWHP_ = 21042,
            REM82_NIGWHP_ = 21043,
            REM82EM_NIGWHP_ = 21044,
            REM82MF_NIGWHP_ = 21045,

            APC82_DISGRT_ = 21046,
            REP82_MTMVR_ = 21047,
            REP82EM_MTMVR_ = 21048,
            REP82MF_MTMVR_ = 21049,
            REM82_UNIb_Vline = 21050,
            REM82MF_UNIb_Vline = 21051,
            REM82EM_UNIb_Vline = 21052,
            REM82MF_UNIb_Linea = 21053,

            /// <summary>
            /// The MF versions of REM58, REM66, REM67 and REM80 take their own model bytes 158,
            /// 166, 167 and 180 (0x9E, 0xA6, 0xA7, 0xB4) rather than a low byte under 58, 66, 67 or
            /// 80; REM58MF__ is 158 &lt;&lt; 8 = 40448.
            /// </summary>
            REM58MF__ = (158 << 8) | 0,
            REM58MF_A_ = (158 << 8) | 1,
            REF163__ = (163 << 8) | 0,
            REM66MF_BK_ = (166 << 8) | 0,
            REM66MF_GR_ = (166 << 8) | 1,
            REM67MF__ = (167 << 8) | 0,
            /// <summary>
            /// Low bytes 0 to 5 mirror REM80_ThanGH_ to REM80_AgorGR_ one for one, differing only
            /// in the model byte, 180 instead of 80.
            /// </summary>
            REM80MF_ThanGH_ = (180 << 8) | 0,
            REM80MF_LithGH_ = (180 << 8) | 1,
            REM80MF_TargGR_ = (180 << 8) | 2,
            REM80MF_TargGH_ = (180 << 8) | 3,
            REM80MF_SmylTR_ = (180 << 8) | 4,
            REM80MF_AgorGR_ = (180 << 8) | 5,
            CON211__USB = (211 << 8) | 0,
            KER222__ = (222 << 8) | 0,
            KEY222__ = (222 << 8) | 1,
            RIF232_GP_ = (232 << 8) | 0,
            RIF232_IB_ = (232 << 8) | 1,
            RIF232_BCE13_ = (232 << 8) | 2,
            RIF232_BCI8_ = (232 << 8) | 3,

            /// <summary>
            /// The V24 models use model bytes 6, 7 and 8, below every other nonzero model byte
            /// here, so numeric order and declaration order differ; WGD46V24__ is 1536.
            /// </summary>
            WGD46V24__ = (6 << 8) | 0,
            WGD46V24__IP = (6 << 8) | 1,
            WGD46V24_XT_ = (7 << 8) | 0,
            WGD46V24_XT_IP = (7 << 8) | 1,
            WGD46V24_Lift_ = (8 << 8) | 0,
            WGD46V24_Lift_IP = (8 << 8) | 1,

            /// <summary>
            /// ABA46V24 uses model bytes 246 to 248, each 100 above the 146 to 148 of ABA46, with
            /// IP again in low byte 1.
            /// </summary>
            ABA46V24__ = (246 << 8) | 0,
            ABA46V24__IP = (246 << 8) | 1,
            ABA46V24_XT_ = (247 << 8) | 0,
            ABA46V24_XT_IP = (247 << 8) | 1,
            ABA46V24_Lift_ = (248 << 8) | 0,
            ABA46V24_Lift_IP = (248 << 8) | 1,

            /// <summary>
            /// Model byte 254 is TESTER, and the low byte 222 equals the KER222 code, so this value
            /// is 65024 + 222 = 65246, and masking with 0xFF yields a number that also names a
            /// model.
            /// </summary>
            TESTER_KER222_ = (254 << 8) | 222,

            /// <summary>
            /// Model byte 114 is 0x72, APB_PxPs_Qbit in HardwareTypes, so this is 29184 + 1 =
            /// 29185; no member uses low byte 0 under that model.
            /// </summary>
            APB_Pxpsau_Qbit = (114 << 8) | 1,
            /// <summary>
            /// Model byte 102 is 0x66, APB_LPFX_PxS, giving 26113.
            /// </summary>
            APB_LPFX_Pxpsau = (102 << 8) | 1,
            /// <summary>
            /// Both bytes are 0xFF, which makes this the largest value here at 65535 and pairs it
            /// with NotSet = 0xFF in HardwareTypes; unlike Unknown__, it is not the default 0.
            /// </summary>
            NotSet__ = (255 << 8) | 0xFF,
        }
    }
}
