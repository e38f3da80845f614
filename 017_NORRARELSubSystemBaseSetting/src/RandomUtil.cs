/*
 * Random digit strings, such as the three-part test code of the smart-cabinet test.
 */
using System;
using System.Text;

namespace NORRAREL.SubSystem.BaseSetting
{
    public static class RandomUtil
    {
        private static readonly Random Random = new Random();

        /// <summary>
        /// length random digits, e.g. 3 gives "048".
        /// </summary>
        public static string CreateNumString(int length)
        {
            var builder = new StringBuilder(length);
            lock (Random)
            {
                for (int i = 0; i < length; i++)
                {
                    builder.Append(Random.Next(10));
                }
            }
            return builder.ToString();
        }
    }
}
