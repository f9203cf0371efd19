/*
 * Compares two byte arrays by length and then each element in order.
 */
using System.Linq;

namespace JalviRa.Helpers
{
    public static class ByteHelper
    {
        public static bool IsEqual(byte[] value1, byte[] value2)
        {
            return value1.SequenceEqual(value2);
        }
    }
}
