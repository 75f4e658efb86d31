/*
 * Gives each device model a one-byte code from 0x00 to 0xFF, held in an int. The same code is the
 * high byte of the matching HardwareSubTypes members, so RRF12 = 0x0C = 12 lines up with RRF12__ =
 * (12 << 8) | 0, and the two enums agree only while those numbers match. Declaration order is not
 * numeric order.
 */
using System;

namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        public enum HardwareTypes : int
        {
            Unknown = 0x00,
            RRF12 = 0x0C,
            IO22 = 0x16,
            DEM31 = 0x1F,
            RIF32 = 0x20,
            WGD46 = 0x2E,
            WGD46XT = 0x2F,
            WGD46Lift = 0x30,
            ABA46 = 0x92,
            ABA46XT = 0x93,
            ABA46Lift = 0x94,
            REM53 = 0x35,
            REM54 = 0x36,
            REM55 = 0x37,
            REM56 = 0x38,
            REM57 = 0x39,
            REM58 = 0x3A,
            REM59 = 0x3B,
            REM63 = 0x3F,
            REM64 = 0x40,
            REM65 = 0x41,
            REM66 = 0x42,
            REM67 = 0x43,
            REM73 = 0x49,
            REM80 = 0x50,
            REM81 = 0x51,
            /// <summary>
            /// 0x52 is 82, the model byte of the whole REM82 subtype run from 20992 to 21053, which
            /// covers REM82, REM82EM, REP82 and other prefixes, not just MF.
            /// </summary>
            REM82MF = 0x52,
            REM76 = 0x4C,
            REM77 = 0x4D,
            REM78 = 0x4E,
            REM79 = 0x4F,
            REM58MF = 0x9E,
            /// <summary>
            /// 0xA3 is 163, the model byte of REF163__ in HardwareSubTypes, although the name here
            /// reads REF63.
            /// </summary>
            REF63 = 0xA3,
            REM66MF = 0xA6,
            REM67MF = 0xA7,
            REM80MF = 0xB4,
            CON211 = 0xD3,
            KER222 = 0xDE,
            RIF232 = 0xE8,
            WGD46V24 = 0x06,
            WGD46XTV24 = 0x07,
            WGD46LiftV24 = 0x08,
            ABA46V24 = 0xF6,
            ABA46XTV24 = 0xF7,
            ABA46LiftV24 = 0xF8,
            /// <summary>
            /// Model codes the programs name besides the ones above, one code each from 0x5E up.
            /// </summary>
            APB_AtQbit = 0x5E,
            APB_AtXbitLED = 0x5F,
            APB_Attendance = 0x60,
            APB_DAC = 0x61,
            APB_HID = 0x62,
            APB_HID_50A_E7A = 0x63,
            APB_HID_708 = 0x64,
            APB_HID_PRX_SLIM = 0x65,
            APB_LPFX_PxS = 0x66,
            APB_MPC = 0x67,
            APB_PRP_LF = 0x68,
            APB_PRP_LF_LEDBUZ = 0x69,
            APB_PRP_WGLED = 0x6A,
            APB_PrX_MF = 0x6B,
            APB_ProxAtQbit = 0x6C,
            APB_ProxPass = 0x6D,
            APB_Prox_MF = 0x6E,
            APB_Prox_MF_Qbit = 0x6F,
            APB_Prox_MF_Qbit_PP = 0x70,
            APB_Prox_WG = 0x71,
            /// <summary>
            /// 0x72 is 114, the model byte of APB_Pxpsau_Qbit in HardwareSubTypes; likewise 0x66
            /// above is 102 for APB_LPFX_Pxpsau.
            /// </summary>
            APB_PxPs_Qbit = 0x72,
            APB_PxPs_Qbit_PP = 0x73,
            APB_Qbit = 0x74,
            APB_Qbit_PP = 0x75,
            Elevator = 0x76,
            Elevator_Qbit = 0x77,
            AdvancedFunction = 0x78,
            Aperio = 0x79,
            ECO = 0x7A,
            Empty = 0x7B,
            EntryReader = 0x7C,
            GT5_E_ST_NA = 0x7D,
            HiT = 0x7E,
            KeypadInput = 0x7F,
            M2_FAM = 0x80,
            NotUsed = 0x81,
            Nothing = 0x82,
            PS_RUD3_7 = 0x83,
            RD4_1 = 0x84,
            RD4_4 = 0x85,
            RT22 = 0x86,
            T100FP = 0x87,
            T100ID = 0x88,
            T200FP = 0x89,
            T200ID = 0x8A,
            T5_FP = 0x8B,
            T5_ID = 0x8C,
            T5_Universal = 0x8D,
            WallSwitch = 0x8E,
            /// <summary>
            /// 0xFE is 254, the model byte of TESTER_KER222_, and 0xFF below is the model byte of
            /// NotSet__.
            /// </summary>
            TESTER = 0xFE,
            NotSet = 0xFF
        }
    }
}
