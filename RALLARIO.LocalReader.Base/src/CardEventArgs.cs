/*
 * Maps a MIFARE card's ATQA and SAK answer values to a CardTypes value. It also carries a read
 * card's type, 64-bit id and optional OCR bytes to handlers of CardReadEventHandler.
 * GetMifareIdentification is static and uses no instance state. CardString and ToString both
 * render the id as 16 uppercase hex digits.
 */
using System;

namespace RALLARIO.LocalReader.Base
{
    public class CardEventArgs
    {
        /// <summary>
        /// Checks the ATQA group first, then the SAK within that group. Any pair not listed returns
        /// MIFARE_Unknown, including ATQA 0x344 with a SAK other than 0x20. For example, ATQA 4
        /// with SAK 0x08 yields the combined Classic 1k / Plus 2k value, while ATQA 4 with SAK 0x00
        /// stays unknown.
        /// </summary>
        public static CardTypes GetMifareIdentification(int ATQA, byte SAK)
        {
            //FM1208-xx should be over serial interface reported as UNKNOWN
            CardTypes ret = CardTypes.MIFARE_Unknown;

            // 68 is 0x44, and this group returns the CL2 types. The 0x42 group below is its 4k
            // counterpart.
            if (ATQA == 68)
            {

                if (SAK == 0x00)
                {
                    ret = CardTypes.MIFARE_Ultralight_CL2;
                }
                else if (SAK == 0x09)
                {
                    ret = CardTypes.MIFARE_Mini_CL2;
                }
                else if (SAK == 0x08)
                {
                    ret = CardTypes.MIFARE_Classic_1k_CL2__MIFARE_Plus_2k_CL2__MIFARE_Plus_EV1_2k_CL2;
                }
                else if (SAK == 0x10)
                {
                    ret = CardTypes.MIFARE_Plus_2k_SecLevel2_CL2;
                }
                else if (SAK == 0x20)
                {
                    ret = CardTypes.MIFARE_Plus_2k_SecLevel3_CL2__MIFARE_Plus_EV1_2k_SecLevel3_CL2;
                }
            }
            else if (ATQA == 4)
            {

                if (SAK == 0x09)
                {
                    ret = CardTypes.MIFARE_Mini;
                }
                else if (SAK == 0x08)
                {
                    ret = CardTypes.MIFARE_Classic_1k__MIFARE_Plus_2k__MIFARE_Plus_EV1_2k;
                }
                else if (SAK == 0x10)
                {
                    ret = CardTypes.MIFARE_Plus_2k_SecLevel2;
                }
                else if (SAK == 0x20)
                {
                    ret = CardTypes.MIFARE_Plus_2k_SecLevel3__MIFARE_Plus_EV1_2k_SecLevel3;
                }
            }
            else if (ATQA == 0x02)
            {

                if (SAK == 0x18)
                {
                    ret = CardTypes.MIFARE_Classic_4k__MIFARE_Plus_4k__MIFARE_Plus_EV1_4k;
                }
                else if (SAK == 0x11)
                {
                    ret = CardTypes.MIFARE_Plus_4k_SecLevel2;
                }
                else if (SAK == 0x20)
                {
                    ret = CardTypes.MIFARE_Plus_4k_SecLevel3__MIFARE_Plus_EV1_4k_SecLevel3;
                }
            }
            else if (ATQA == 0x42)
            {

                if (SAK == 0x18)
                {
                    ret = CardTypes.MIFARE_Classic_4k_CL2__MIFARE_Plus_4k_CL2__MIFARE_Plus_EV1_4k_CL2;
                }
                else if (SAK == 0x11)
                {
                    ret = CardTypes.MIFARE_Plus_4k_SecLevel2_CL2;
                }
                else if (SAK == 0x20)
                {
                    ret = CardTypes.MIFARE_Plus_4k_SecLevel3_CL2__MIFARE_Plus_EV1_4k_SecLevel3_CL2;
                }
            }
            else if (ATQA == 0x344 && SAK == 0x20)
            {

                //4.2 NXP MIFARE DESFire Type 4 5-Byte UID-only
                //MF3ICD83, MF3ICD80, MF3ICD84, MF3ICD81 Mifare Desfire
                ret = CardTypes.MIFARE_DESFire;
            }
            return ret;
        }

        /// <summary>
        /// Leaves CardId at 0 and OcrData null, and CardType takes the enum's zero value.
        /// </summary>
        public CardEventArgs() { }
        public CardEventArgs(CardTypes cardType, ulong cardId)
            : this()
        {
            _cardType = cardType;
            _cardId = cardId;
        }

        /// <summary>
        /// Stores the caller's array reference itself, so later changes the caller makes to that
        /// array show through OcrData.
        /// </summary>
        public CardEventArgs(CardTypes cardType, ulong cardId, byte[] ocrData)
            : this(cardType, cardId)
        {
            _ocrData = ocrData;
        }

        private CardTypes _cardType;
        public CardTypes CardType { get { return _cardType; } set { _cardType = value; } }

        private ulong _cardId;
        public ulong CardId { get { return _cardId; } set { _cardId = value; } }

        private byte[] _ocrData;
        public byte[] OcrData { get { return _ocrData; } set { _ocrData = value; } }

        /// <summary>
        /// The id is zero-padded to 16 uppercase hex digits, so 0x1A2B becomes "0000000000001A2B".
        /// </summary>
        public string CardString { get { return _cardId.ToString("X16"); } }

        public override string ToString()
        {
            // Uses the same hex form as CardString followed by the type name in parentheses, for
            // example "0000000000001A2B (MIFARE_Mini)".
            return string.Format("{0:X16} ({1})", this.CardId, this.CardType.ToString());
        }
    }
    /// <summary>
    /// Signature for handlers that receive a card read along with its CardEventArgs.
    /// </summary>
    public delegate void CardReadEventHandler(object sender, CardEventArgs e);

}
