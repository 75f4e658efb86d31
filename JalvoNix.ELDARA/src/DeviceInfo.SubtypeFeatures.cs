/*
 * Answers capability questions about a device from its hardware subtype: which inputs, keypads,
 * reader bands and controller families it has. Each static check takes a HardwareSubTypes value
 * and may first map it through FromSubtype to a HardwareTypes family and match that, then match
 * the subtype itself against an explicit case list. The instance properties pass the device's
 * stored HardwareSubType or HardwareType to those checks, but only once Read is true; otherwise
 * they throw, so device info must be read before any of them is queried. Keypad checks are
 * layered: KeypadAvailable combines the external check with KeypadInternalAvailable, which in turn
 * combines the bell, reason and PIN lists.
 */
using System;

namespace JalvoNix.ELDARA
{
    public partial class DeviceInfo : ICloneable
    {
        /// <summary>
        /// The family check runs first: any subtype whose FromSubtype result is one of the four
        /// lift types has no second input, whatever its subtype. Every other subtype reports true
        /// unless the list below names it, so any subtype not listed, including one added to the
        /// enum later, is treated as having input 2.
        /// </summary>
        public static bool Input2Available(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);
            switch (hardwareType)
            {
                case HardwareTypes.ABA46Lift:
                case HardwareTypes.WGD46Lift:
                case HardwareTypes.ABA46LiftV24:
                case HardwareTypes.WGD46LiftV24:
                    return false;
            }
            // This list is the same as the one in Input1Available, so these subtypes lack both
            // inputs, while the lift families above lose only input 2. For example,
            // RCM77_NIGBKP_xxxxx returns false here, and REP82_MTM_ falls through to true unless
            // its family is a lift type.
            switch (hardwareSubType)
            {
                case HardwareSubTypes.REM82MF_MTMBOX_:
				case HardwareSubTypes.REM82_MTMBOX_:
				case HardwareSubTypes.RMC82_DISGRT_xxxxx:
				case HardwareSubTypes.RMC82_EISGRT_xxxxx:
				case HardwareSubTypes.RMC82_FISGRT_xxxxx:
				case HardwareSubTypes.MXDoorRelayControl:
				case HardwareSubTypes.RCM82_NIGBKP_:
				case HardwareSubTypes.RCM82_NOGBKP_:
				case HardwareSubTypes.APC82_DISGRT_:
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
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Like every hardware property here, it throws a plain Exception when Read is false, so a
        /// catch for a narrower exception type will not intercept it. The Category and Description
        /// attributes group and label it under Hardware in property-grid style designers.
        /// </summary>
        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has keypad.")]
        public bool HasKeypad
        {
            get
            {
                if (Read)
                    return KeypadAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has internal bell keypad.")]
        public bool HasBellKeypadInternal
        {
            get
            {
                if (Read)
                    return BellKeypadInternalAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Only the two REB77MF subtypes listed return true. The decision rests on the subtype
        /// alone, so every other subtype in any family yields false.
        /// </summary>
        public static bool BellKeypadInternalAvailable(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);

            switch (hardwareSubType)
            {
                case HardwareSubTypes.REB77MF_NOGBKP_xxxxx:
                case HardwareSubTypes.REB77MF_NOGBKT_xxxxx:
                    return true;
            }

            return false;
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has internal reason keypad.")]
        public bool HasReasonKeypadInternal
        {
            get
            {
                if (Read)
                    return ReasonKeypadInternalAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Matches the RED53 and RED73 subtypes and six RED77MF variants. The xWxxx and xxxxx forms
        /// of a model are separate enum members, so supporting a new model variant means listing
        /// each form.
        /// </summary>
        public static bool ReasonKeypadInternalAvailable(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);

            switch (hardwareSubType)
            {
                case HardwareSubTypes.RED53__:
				case HardwareSubTypes.RED73__:
                case HardwareSubTypes.RED77MF_NIGBKP_xxxxx:
                case HardwareSubTypes.RED77MF_NIGBKT_xxxxx:
                case HardwareSubTypes.RED77MF_NIGBKP_xWxxx:
                case HardwareSubTypes.RED77MF_NIGBKT_xWxxx:
                case HardwareSubTypes.RED77MF_NOGBKT_xxxxx:
                case HardwareSubTypes.RED77MF_NOGBKT_xWxxx:
                    return true;
            }

            return false;
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has internal PIN keypad.")]
        public bool HasPINKeypadInternal
        {
            get
            {
                if (Read)
                    return PINKeypadInternalAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Covers the REP53, REP73 and REP78 subtypes, the REP77MF and RCP77MF variants, and nine
        /// REP82 subtypes: plain, MF and EM, each in MTM, MTMBOX and MTMVR form. A subtype missing
        /// from all three internal lists returns false here and in KeypadInternalAvailable.
        /// </summary>
        public static bool PINKeypadInternalAvailable(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);

            switch (hardwareSubType)
            {
				case HardwareSubTypes.REP53__:
				case HardwareSubTypes.REP73__:
				case HardwareSubTypes.REP78_E_:
				case HardwareSubTypes.REP78_R_:
				case HardwareSubTypes.REP78_X_:
				case HardwareSubTypes.REP78__:
                case HardwareSubTypes.REP77MF_NIGBKP_xWxxx:
                case HardwareSubTypes.REP77MF_NIGBKT_xWxxx:
                case HardwareSubTypes.REP77MF_NIGBKP_xxxxx:
                case HardwareSubTypes.REP77MF_NIGBKT_xxxxx:
                case HardwareSubTypes.REP77MF_NOGBKT_xxxxx:
                case HardwareSubTypes.REP77MF_NOGBKT_xWxxx:
                case HardwareSubTypes.RCP77MF_NOGBKT_xxxxx:
                case HardwareSubTypes.RCP77MF_NOGBKT_xWxxx:
                case HardwareSubTypes.RCP77MF_NOGBKP_xxxxx:
                case HardwareSubTypes.RCP77MF_NOGBKP_xWxxx:
                case HardwareSubTypes.REP82_MTM_:
                case HardwareSubTypes.REP82MF_MTM_:
                case HardwareSubTypes.REP82EM_MTM_:
                case HardwareSubTypes.REP82_MTMBOX_:
                case HardwareSubTypes.REP82MF_MTMBOX_:
                case HardwareSubTypes.REP82EM_MTMBOX_:
                case HardwareSubTypes.REP82_MTMVR_:
                case HardwareSubTypes.REP82MF_MTMVR_:
                case HardwareSubTypes.REP82EM_MTMVR_:
                    return true;
            }

            return false;
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has internal keypad.")]
        public bool HasKeypadInternal
        {
            get
            {
                if (Read)
                    return KeypadInternalAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        public static bool KeypadInternalAvailable(HardwareSubTypes hardwareSubType)
        {
            // Evaluates bell, reason and PIN in that order and stops at the first true. For
            // example, RED73__ fails the bell list and matches the reason list, so the PIN list is
            // never consulted.
            return BellKeypadInternalAvailable(hardwareSubType) ||
                ReasonKeypadInternalAvailable(hardwareSubType) ||
                PINKeypadInternalAvailable(hardwareSubType);
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware has external keypad.")]
        public bool HasKeypadExternal
        {
            get
            {
                if (Read)
                    return KeypadExternalAvailable(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        public static bool KeypadExternalAvailable(HardwareSubTypes hardwareSubType)
        {
            // Any subtype of the WGD46 or WGD46V24 family has an external keypad. The XT and Lift
            // WGD46 families are not in this switch, so they pass only if their subtype is named
            // below.
            switch (FromSubtype(hardwareSubType))
            {
                case HardwareTypes.WGD46:
                case HardwareTypes.WGD46V24:
                    return true;
            }

            // All six of these subtypes also appear in IsWiegandController's subtype list. The
            // RMC82 ones and MXDoorRelayControl are also in the no-input lists of Input1Available
            // and Input2Available, so they report an external keypad but no logical inputs.
            switch (hardwareSubType)
            {
                case HardwareSubTypes.RMC82_DISGRT_xxxxx:
				case HardwareSubTypes.RMC82_EISGRT_xxxxx:
				case HardwareSubTypes.RMC82_FISGRT_xxxxx:
                case HardwareSubTypes.WGD82_DISGRT_xxxxx:
                case HardwareSubTypes.MXDoorRelayControl:
                case HardwareSubTypes.MXDoorControlSingle:
                    return true;
            }

            return false;
        }

        public static bool KeypadAvailable(HardwareSubTypes hardwareSubType)
        {
            // External is checked first. A WGD46-family subtype returns true there without the
            // internal lists being consulted, while REP78__ fails the external check and is found
            // by the PIN list.
            return KeypadExternalAvailable(hardwareSubType) ||
                KeypadInternalAvailable(hardwareSubType);
        }

        [System.ComponentModel.Category("Hardware"), System.ComponentModel.Description("True if hardware contains first logical input.")]
        public bool HasInput1
        {
            get
            {
                if (Read)
                    return Input1Available(HardwareType, HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        public static bool Input1Available(HardwareTypes hardwareType, HardwareSubTypes hardwareSubType)
        {
            return Input1Available(hardwareSubType);
        }

        /// <summary>
        /// Defaults to true. Only the listed REM82 box, RMC82, MXDoorRelayControl, RCM82, APC82 and
        /// RCM77 subtypes lack a first logical input. The same subtypes appear in Input2Available,
        /// so a new device with neither input has to be added to both lists, or it will report one
        /// input it does not have.
        /// </summary>
        public static bool Input1Available(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
                case HardwareSubTypes.REM82MF_MTMBOX_:
                case HardwareSubTypes.REM82_MTMBOX_:
                case HardwareSubTypes.RMC82_DISGRT_xxxxx:
                case HardwareSubTypes.RMC82_EISGRT_xxxxx:
                case HardwareSubTypes.RMC82_FISGRT_xxxxx:
                case HardwareSubTypes.MXDoorRelayControl:
                case HardwareSubTypes.RCM82_NIGBKP_:
                case HardwareSubTypes.RCM82_NOGBKP_:
                case HardwareSubTypes.APC82_DISGRT_:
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
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Passes both the stored HardwareType and HardwareSubType, whereas the 433 MHz property
        /// below passes only the HardwareType.
        /// </summary>
        public bool Is125kHzReaderModule
        {
            get
            {
                if (Read)
                    return Is125kHzReader(HardwareType, HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        public bool Is13_56MHzReaderModule
        {
            get
            {
                if (Read)
                    return Is13_56MHzReader(HardwareType, HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Uses the stored HardwareType directly rather than deriving the family from
        /// HardwareSubType, as the static subtype overload of Is433MHzReader does.
        /// </summary>
        public bool Is433MHzReaderModule
        {
            get
            {
                if (Read)
                    return Is433MHzReader(HardwareType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// True for every WGD46 and ABA46 family in its base, V24, XT and XTV24 form. The Lift
        /// families are left out, so a lift controller is not reported as an Aperio interface, even
        /// though IsWiegandController and IsABAController accept it.
        /// </summary>
        public static bool IsAperioInterface(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);
            switch (hardwareType)
            {
                case HardwareTypes.WGD46:
                case HardwareTypes.WGD46V24:
                case HardwareTypes.WGD46XT:
                case HardwareTypes.WGD46XTV24:
                case HardwareTypes.ABA46:
                case HardwareTypes.ABA46V24:
                case HardwareTypes.ABA46XT:
                case HardwareTypes.ABA46XTV24:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Maps the subtype to its family and defers to the family overload, so only subtypes whose
        /// family is RRF12 count.
        /// </summary>
        public static bool Is433MHzReader(HardwareSubTypes hardwareSubType)
        {
            return Is433MHzReader(FromSubtype(hardwareSubType));
        }

        public static bool Is433MHzReader(HardwareTypes hardwareType)
        {
            switch (hardwareType)
            {
                case HardwareTypes.RRF12:
                    return true;
            }

            return false;
        }

        public bool IsWiegandControllerModule
        {
            get
            {
                if (Read)
                    return IsWiegandController(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// The family switch accepts all six WGD46 families, Lift included. The subtype switch then
        /// accepts six more subtypes by name, whatever their family. For example,
        /// MXDoorControlSingle returns true at the second switch.
        /// </summary>
        public static bool IsWiegandController(HardwareSubTypes hardwareSubType)
        {
            switch (FromSubtype(hardwareSubType))
            {
                case HardwareTypes.WGD46:
                case HardwareTypes.WGD46XT:
                case HardwareTypes.WGD46V24:
                case HardwareTypes.WGD46XTV24:
                case HardwareTypes.WGD46Lift:
                case HardwareTypes.WGD46LiftV24:
                    return true;
            }

            switch (hardwareSubType)
            {
                case HardwareSubTypes.WGD82_DISGRT_xxxxx:
                case HardwareSubTypes.RMC82_DISGRT_xxxxx:
				case HardwareSubTypes.RMC82_EISGRT_xxxxx:
				case HardwareSubTypes.RMC82_FISGRT_xxxxx:
                case HardwareSubTypes.MXDoorControlSingle:
                case HardwareSubTypes.MXDoorRelayControl:
                    return true;
            }

            return false;
        }

        public bool IsEnergySaverModule
        {
            get
            {
                if (Read)
                    return IsEnergySaver(HardwareSubType);
                else
                    throw new Exception("Device info not read.");
            }
        }

        /// <summary>
        /// Accepts nine RES77 subtypes: the plain, EM and MF lines, each in NISATT, NISBKT and
        /// NISWHT form. The check is by subtype only, so other subtypes of the same family return
        /// false.
        /// </summary>
        public static bool IsEnergySaver(HardwareSubTypes hardwareSubType)
        {
            switch (hardwareSubType)
            {
				case HardwareSubTypes.RES77EM_NISATT_:
				case HardwareSubTypes.RES77EM_NISBKT_:
				case HardwareSubTypes.RES77EM_NISWHT_:
				case HardwareSubTypes.RES77MF_NISATT_:
				case HardwareSubTypes.RES77MF_NISBKT_:
				case HardwareSubTypes.RES77MF_NISWHT_:
				case HardwareSubTypes.RES77_NISATT_:
				case HardwareSubTypes.RES77_NISBKT_:
				case HardwareSubTypes.RES77_NISWHT_:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts all six ABA46 families, Lift included, and judges by family only, so no
        /// individual subtype is singled out.
        /// </summary>
        public static bool IsABAController(HardwareSubTypes hardwareSubType)
        {
            HardwareTypes hardwareType = FromSubtype(hardwareSubType);
            switch (hardwareType)
            {
                case HardwareTypes.ABA46:
                case HardwareTypes.ABA46Lift:
                case HardwareTypes.ABA46XT:
                case HardwareTypes.ABA46V24:
                case HardwareTypes.ABA46LiftV24:
                case HardwareTypes.ABA46XTV24:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the hardware properties, it has no Read guard and can be set or read at any time.
        /// It holds whatever object the caller supplies.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
    }
}
