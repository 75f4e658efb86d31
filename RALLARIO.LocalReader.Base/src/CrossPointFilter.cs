/*
 * Reorders the low 24 bits of an id by a fixed permutation. ProxFilter.Convert calls it when the
 * masked value matches its crosspoint pattern. Each source bit 0..23 goes to a distinct target bit
 * 0..23 through MoveBit, and the results are OR-ed together, so every bit above 23 is dropped.
 */
namespace RALLARIO.LocalReader.Base
{
    public class CrossPointFilter
    {
        /// <summary>
        /// Returns a value with only targetPosition set when bit sourcePostion of id is set, and 0
        /// otherwise. C# uses only the low 6 bits of a ulong shift count, so positions are
        /// meaningful only in 0..63.
        /// </summary>
        private static ulong MoveBit(int sourcePostion, int targetPosition, ulong id)
        {
            ulong result = 0;

            if ((id & (1ul << sourcePostion)) == (1ul << sourcePostion))
            {
                result |= 1ul << targetPosition;
            }

            return result;
        }

        /// <summary>
        /// For example, input bit 0 (0x1) becomes bit 9 (0x200), and input bit 23 (0x800000)
        /// becomes bit 21 (0x200000).
        /// </summary>
        public static ulong Descramble(ulong id)
        {
            ulong result = 0;

            result |=
                MoveBit(23, 21, id) |
                MoveBit(22, 23, id) |
                MoveBit(21, 20, id) |
                MoveBit(20, 22, id) |
                MoveBit(19, 18, id) |
                MoveBit(18, 16, id) |
                MoveBit(17, 19, id) |
                MoveBit(16, 17, id) |
                MoveBit(15, 13, id) |
                MoveBit(14, 15, id) |
                MoveBit(13, 12, id) |
                MoveBit(12, 14, id) |
                MoveBit(11, 6, id) |
                MoveBit(10, 2, id) |
                MoveBit(9, 7, id) |
                MoveBit(8, 1, id) |
                MoveBit(7, 0, id) |
                MoveBit(6, 8, id) |
                MoveBit(5, 11, id) |
                MoveBit(4, 3, id) |
                MoveBit(3, 10, id) |
                MoveBit(2, 4, id) |
                MoveBit(1, 5, id) |
                MoveBit(0, 9, id)
                ;
            return result;
        }
    }
}
