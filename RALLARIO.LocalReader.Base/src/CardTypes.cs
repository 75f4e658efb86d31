namespace RALLARIO.LocalReader.Base
{
    /// <summary>
    /// Values are stored and compared as numbers, so never renumber an existing member; add new
    /// ones only at free values.
    /// </summary>
    public enum CardTypes
    {
        /* Specification version 2.5 - reader lib library version 59
         * keep this list alphabetically(ascending int TagType) ordered after Tagtype (when updating)! (for new types add type after equal range end)!
         * (for mifare CL2 card types replace the missing first 3 digits(for example 2xx) with leading 2or 3!) */

        UNKNOWN = 0x000,
        // Mifare_Standard_1K (ISO14443A, PHILIPS MIFARE, Memory area separated in 16 Sectors, 4 Blocks(block 0..2 user memory and block 3 auth keys and access rights))
        Mifare_Standard_1K = 0x001,
        // Mifare_Standard_4K (ISO14443A, PHILIPS MIFARE)
        Mifare_Standard_4K = 0x002,
        // Mifare_Ultra_light (ISO14443A, PHILIPS MIFARE)
        Mifare_Ultra_light = 0x003,
        // SLE55R_XXXX (ISO14443B, ST-MICROELECTRONICS)
        SLE55R_XXXX = 0x004,
        /// <summary>
        /// The value 0x005 is left free, so the range is not contiguous.
        /// </summary>
        SR176 = 0x006,
        SRI_X4K = 0x007,
        AT88RF020 = 0x008,
        AT88SC0204CRF = 0x009,
        AT88SC0808CRF = 0x00A,
        AT88SC1616CRF = 0x00B,
        AT88SC3216CRF = 0x00C,
        AT88SC6416CRF = 0x00D,
        SRF55V10P = 0x00E,
        SRF55V02P = 0x00F,
        SRF55V10S = 0x010,
        SRF55V02S = 0x011,
        TAG_IT = 0x012,
        LRI512 = 0x013,
        ICODESLI = 0x014,
        /// <summary>
        /// Gaps such as 0x015, 0x017, 0x019 and 0x01B are unused, so do not treat the range as a
        /// dense index.
        /// </summary>
        I_CODE1 = 0x016,
        ICLASS2KS = 0x018,
        ICLASS16KS = 0x01A,
        ICLASS8x2KS = 0x01C,
        ICLASS32KS_16_16 = 0x01D,
        ICLASS32KS_16_8x2 = 0x01E,
        ICLASS32KS_8x2_16 = 0x01F,
        ICLASS32KS_8x2_8x2 = 0x020,
        LRI64 = 0x021,

        // Carrier services and custom application card types

        Mifare_DESFire = 0x1001,
        HIDProximity = 0x1002,
        Picotag = 0x1003,
        Mifare_Unknown = 0x1004,
        EM = 0x1005,
        EM_BRASADEX = 0x1006,
        EM_Crosspoint = 0x1007,
        Test = 0x1008,
        ABATrackII = 0x1009,
        OCRData = 0x100A,
        BarCode4Bytes = 0x100B,
        BarCode6Bytes = 0x100C,
        Jablotron = 0x100D,
        Prastel = 0x100E,
        BarCodeOther = 0x100F,

        // normal mifare cards
        MIFARE_Ultralight_CL2 = 0x1101,
        MIFARE_Mini = 0x1102,
        MIFARE_Mini_CL2 = 0x1103,
        MIFARE_Classic_1k__MIFARE_Plus_2k__MIFARE_Plus_EV1_2k = 0x1104,
        MIFARE_Classic_4k__MIFARE_Plus_4k__MIFARE_Plus_EV1_4k = 0x1105,
        MIFARE_Classic_1k_CL2__MIFARE_Plus_2k_CL2__MIFARE_Plus_EV1_2k_CL2 = 0x1106,
        MIFARE_Classic_4k_CL2__MIFARE_Plus_4k_CL2__MIFARE_Plus_EV1_4k_CL2 = 0x1107,
        MIFARE_Plus_2k_SecLevel2 = 0x1108,
        MIFARE_Plus_4k_SecLevel2 = 0x1109,
        MIFARE_Plus_2k_SecLevel2_CL2 = 0x110A,
        MIFARE_Plus_4k_SecLevel2_CL2 = 0x110B,
        MIFARE_Plus_2k_SecLevel3__MIFARE_Plus_EV1_2k_SecLevel3 = 0x110C,
        MIFARE_Plus_4k_SecLevel3__MIFARE_Plus_EV1_4k_SecLevel3 = 0x110D,
        MIFARE_Plus_2k_SecLevel3_CL2__MIFARE_Plus_EV1_2k_SecLevel3_CL2 = 0x110E,
        MIFARE_Plus_4k_SecLevel3_CL2__MIFARE_Plus_EV1_4k_SecLevel3_CL2 = 0x110F,
        /// <summary>
        /// MIFARE_DESFire at 0x1110 is separate from Mifare_DESFire at 0x1001; the two names differ
        /// only in case.
        /// </summary>
        MIFARE_DESFire = 0x1110,
        // command service or CCE application returns type unknown -> better mark as unknown so the content can handle it accordingly
        MIFARE_Unknown = 0x11FF,

        // names the desk readers (REM181.USB, USBREM02) use: the same card under another name
        Unknown = UNKNOWN,
        MifareClassic1K = MIFARE_Classic_1k__MIFARE_Plus_2k__MIFARE_Plus_EV1_2k,
        MifareStandard4K = MIFARE_Classic_4k__MIFARE_Plus_4k__MIFARE_Plus_EV1_4k,
        // card types the desk readers tell apart themselves, and the groups their filters are kept under
        MifarePlusX4 = 0x1201,
        MifarePlus40 = 0x1202,
        TF_4KMifareClassic = 0x1203,
        TF_Mifare = 0x1204,
        MifareClassic = 0x1205,
        MifareAny = 0x1206,
        TF_PROX = 0x1301,
        TF_PROX33 = 0x1302,
        TF_PROXPlus = 0x1303,
        TF_PROXConfig01 = 0x1304,
        TF_PROXSocrates = 0x1305,
        TF_PROXSocratesConfig = 0x1306,
        t5577_ParallelOOK_128 = 0x1401,
        t5577_Paradox_128 = 0x1402,

        /// <summary>
        /// Catch-all at the top of the 16-bit range, above every listed value.
        /// </summary>
        _ALL_OTHER = 0xFFFF
    }
}
