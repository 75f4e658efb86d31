/*
 * Adds a GetBytes extension that parses hex text into a byte list. The text can be one unbroken
 * run of digit pairs or pieces separated by '-'.
 */
using System;
using System.Collections.Generic;

namespace RALLARIO.LocalReader.Base
{
    public static class StringExtensions
    {
        public static List<byte> GetBytes(this string text)
        {
            try
            {
                string[] spl = text.Split("-".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                List<byte> bytes = new List<byte>();

                // A single piece of at least two chars is read two hex digits at a time, so "1A2B"
                // gives 0x1A, 0x2B. An odd length throws ArgumentException.
                if (spl.Length == 1 && spl[0].Length >= 2)
                {
                    if (text.Length % 2 == 0)
                    {
                        for (int i = 0; i < text.Length; i += 2)
                        {
                            bytes.Add(Convert.ToByte(text.Substring(i, 2), 16));
                        }
                    }
                    else
                    {
                        throw new ArgumentException();
                    }

                    return bytes;
                }

                // Joins consecutive pieces two at a time into one byte, so "1-A-2-B" gives 0x1A,
                // 0x2B. An odd piece count throws, and empty text gives an empty list.
                for (int i = 0; i < spl.Length; i += 2)
                {
                    bytes.Add(Convert.ToByte(spl[i] + spl[i + 1], 16));
                }

                return bytes;
            }
            catch
            {
                // Rethrows, so parse errors reach the caller with their original type and stack.
                throw;
            }
        }

    }
}
