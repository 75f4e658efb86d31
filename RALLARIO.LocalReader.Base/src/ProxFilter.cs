/*
 * Holds a configurable transform for prox card ids, whose settings are XmlSerializable for the
 * XmlLoadSave base. When Enabled, Convert cuts out bits FirstBit..LastBit and may pass the result
 * through CrossPointFilter.Descramble. It then optionally reverses bytes, reverses the bits within
 * each nibble and swaps the nibbles within each byte, in that order. ConfigurationInfo reports the
 * settings as one text line. UIDFromATR separately derives a 24-bit id from an ATR byte array.
 */
using System;
using System.Text;

using RALLARIO.XmlLoadSave;

namespace RALLARIO.LocalReader.Base
{
    public class ProxFilter : RALLARIO.XmlLoadSave.XmlLoadSave
    {

        public ProxFilter() { }
        public ProxFilter(int firstBit, int lastBit, bool reverseDataBytes, bool disableCrosspoint, bool mirrorSingleNibbleBits, bool mirrorSingleByteNibbles, bool enabled)
            : this()
        {
            _firstBit = firstBit;
            _lastBit = lastBit;
            _reverseDataBytes = reverseDataBytes;
            _disableCrosspoint = disableCrosspoint;
            _mirrorSingleNibbleBits = mirrorSingleNibbleBits;
            _mirrorSingleByteNibbles = mirrorSingleByteNibbles;
            _enabled = enabled;
        }

        private int _firstBit = 0;
        [XmlSerializable()]
        public int FirstBit { get { return _firstBit; } set { _firstBit = value; } }

        /// <summary>
        /// Together with FirstBit 0, this default selects a 27-bit window.
        /// </summary>
        private int _lastBit = 26;
        [XmlSerializable()]
        public int LastBit { get { return _lastBit; } set { _lastBit = value; } }

        private bool _disableCrosspoint = false;
        [XmlSerializable()]
        public bool DisableCrosspoint { get { return _disableCrosspoint; } set { _disableCrosspoint = value; } }


        private bool _reverseDataBytes = false;
        [XmlSerializable()]
        public bool ReverseDataBytes { get { return _reverseDataBytes; } set { _reverseDataBytes = value; } }

        private bool _mirrorSingleNibbleBits = false;
        [XmlSerializable()]
        public bool MirrorSingleNibbleBytes { get { return _mirrorSingleNibbleBits; } set { _mirrorSingleNibbleBits = value; } }

        private bool _mirrorSingleByteNibbles = false;
        [XmlSerializable()]
        public bool MirrorSingleByteNibbles { get { return _mirrorSingleByteNibbles; } set { _mirrorSingleByteNibbles = value; } }
        
        private bool _enabled = false;
        
        [XmlSerializable()]
        public bool Enabled { get { return _enabled; } set { _enabled = value; } }
        

        /// <summary>
        /// Uses fixed labels that differ from the property names, and bools print as True or False.
        /// </summary>
        public string ConfigurationInfo
        {
            get
            {
                return string.Format("ProxFilterEnabled = {0}, " +
                "ProxFilterFirstDataBit = {1}, " +
                "ProxFilterLastDataBit = {2}, " +
                "ProxFilterDisableCrossPointIterpretation = {3}, " +
                "ProxFilterReverseDataBytes = {4}, " +
                "ProxFilterMirrorSingleNibbleBits = {5}, " +
                "ProxFilterMirrorSingleByteNibbles = {6}", _enabled,_firstBit,_lastBit, _disableCrosspoint,_reverseDataBytes,_mirrorSingleNibbleBits,_mirrorSingleByteNibbles);
            }
        }
        /// <summary>
        /// When disabled, returns the input unchanged. Any exception inside the transform also
        /// returns the original value.
        /// </summary>
        public ulong Convert(ulong value)
        {
            if (_enabled)
            {
                ulong result = value;

                try
                {
                    // C# uses only the low 6 bits of the shift count, so a FirstBit of 64 shifts
                    // by 0.
                    result >>= _firstBit;

                    // The window width is |LastBit + 1 - FirstBit|, capped at 64, and bytes is
                    // that width rounded up to whole bytes. With the defaults 0 and 26 the width
                    // is 27, so bytes = 3 + 1 = 4, and the loop builds the mask 0x7FFFFFF.
                    int bitMask = Math.Abs((_lastBit + 1) - _firstBit);
                    if (bitMask > 64)
                    {
                        bitMask = 64;
                    }

                    int bytes = bitMask / 8 + ((bitMask % 8) > 0 ? 1 : 0);
                    ulong temp = 0;
                    for (int i = 0; i < bitMask; i++)
                    {
                        temp = (temp << 1) + 1;
                    }
                    result &= temp;
                    // Matches only when bits 24..31 are zero and bits 32..39 are 0x0F or 0x01. The
                    // window must therefore be at least 33 bits wide. Descramble then keeps just
                    // the low 24 bits, which drops that marker.
                    if ((result & 0x000000FFFF000000) == 0x0F00000000 || (result & 0x000000FFFF000000) == 0x0100000000)
                    {
                        //if implies crosspoint scrambling then only convert ids that are 40 bit
                        if (!_disableCrosspoint)
                        {
                            result = CrossPointFilter.Descramble(result);
                        }
                    }
                    // Reverses the low bytes of the little-endian byte form in place and zeroes
                    // all higher bytes. With bytes = 4 on a little-endian machine, 0x00123456
                    // becomes 0x56341200.
                    if (_reverseDataBytes)
                    {
                        byte[] source = BitConverter.GetBytes(result);
                        byte[] converted = new byte[8];
                        for (int i = 0; i < bytes; i++)
                        {
                            converted[i] = source[bytes - i - 1];
                        }
                        result = BitConverter.ToUInt64(converted, 0);
                    }
                    // The first step swaps adjacent bits and the second swaps bit pairs, which
                    // together reverse the bit order of each nibble. For example, 0x12 becomes
                    // 0x21 and then 0x84.
                    if (_mirrorSingleNibbleBits)
                    {
                        byte[] source = BitConverter.GetBytes(result);
                        for (int i = 0; i < bytes; i++)
                        {
                            //Bits are swapped first !!
                            source[i] = (byte)(((source[i] >> 1) & 0x55) | ((source[i] << 1) & 0xAA));
                            source[i] = (byte)(((source[i] >> 2) & 0x33) | ((source[i] << 2) & 0xCC));
                        }
                        result = BitConverter.ToUInt64(source, 0);
                    }
                    if (_mirrorSingleByteNibbles)
                    {
                        byte[] source = BitConverter.GetBytes(result);
                        for (int i = 0; i < bytes; i++)
                        {
                            // Swaps the two nibbles of each of the low bytes, so 0x12 becomes
                            // 0x21.
                            source[i] = (byte)(((source[i] >> 4) & 0x0F) | ((source[i] << 4) & 0xF0));
                        }
                        result = BitConverter.ToUInt64(source, 0);
                    }
                }
                catch (System.Exception)
                {
                    return value;
                }
                return result;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Reads the bytes from index 4 to the end as a big-endian number, with the last byte least
        /// significant. It then drops one low bit and keeps 24 bits. For example, with bytes 12 34
        /// 56 at indexes 4..6 of a 7-byte array, 0x123456 &gt;&gt; 1 gives 0x091A2B. Arrays of 4
        /// bytes or fewer give 0.
        /// </summary>
        public static ulong UIDFromATR(byte[] atr)
        {
            ulong result = 0;

            for (int i = 4; i < atr.Length; i++)
            {
                result = result + ((ulong)atr[i] << ((atr.Length - 1 - i) * 8));
            }
            return (result >> 1) & 0xffffff;
        }

    }
}
