// Stand-in for the maker's communication library (libhpsmtcomm1): number formatting.
using System;

namespace libhpsmtcomm1.util
{
    public static class NumericalData
    {
        /// <summary>Upper-case hex, padded with zeros to digits.</summary>
        public static string toHexString(UInt32 value, int digits)
        {
            return value.ToString("X" + digits);
        }
    }
}
