/*
 * Converts between non-negative numbers and base-36 text that uses the digits 0-9 followed by
 * upper-case A-Z.
 */
using System;
using System.Linq;
using System.Text;

namespace NORRAREL.ThirdParty.IndustrialControl.Lockey
{
    internal class BASE36
    {
        const String _charList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        static readonly char[] _charArray = _charList.ToCharArray();


        /// <summary>
        /// Reads from right to left, weighting each character by 36 raised to its distance from the
        /// end: "1Z" gives 35 + 1*36 = 71. A lower-case letter or any other character outside the
        /// list returns -1.
        /// </summary>
        public static long Decode(String input)
        {
            long result = 0;
            Double pow = 0;

            for (Int32 i = input.Length - 1; i >= 0; i--)
            {
                char digit = input[i];
                int index = _charList.IndexOf(digit);
                if (index > -1)
                    result += index * (Int64)Math.Pow(_charList.Length, pow);
                else
                    return -1;

                pow++;
            }

            return result;
        }

        /// <summary>
        /// Emits the lowest digit first and reverses the result at the end, so 71 produces "Z1" and
        /// then "1Z". The do-while loop makes 0 encode as "0".
        /// </summary>
        public static string Encode(UInt64 input)
        {
            var sb = new System.Text.StringBuilder();

            do
            {
                sb.Append(_charArray[input % (UInt64)_charList.Length]);

                input /= (UInt64)_charList.Length;
            }
            while (input != 0);

            return Reverse(sb.ToString());
        }

        static String Reverse(String s)
        {
            var charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
