/*
 * Replaces NaN and both infinities with 0 and returns every finite double unchanged, and a
 * nullable overload applies the same rule while keeping null as null.
 */
using PacketParser.Entities;
using System;

namespace PacketParser
{
    /// <summary>
    /// Replaces non-finite doubles with 0, for example before they are stored or serialized.
    /// </summary>
    public static class DoubleFix
    {
        /// <summary>
        /// Returns 0 for any non-finite input and the input itself otherwise; for example,
        /// double.PositiveInfinity gives 0 and -2.5 gives -2.5.
        /// </summary>
        public static double FixDouble(this double value)
        {
            try
            {
                if (Double.IsInfinity(value))
                {
                    return 0;
                }
                if (Double.IsInfinity(value))
                {
                    return 0;
                }
                if (Double.IsNaN(value))
                {
                    return 0;
                }
                if (Double.IsNaN(value))
                {
                    return 0;
                }
                if (Double.IsPositiveInfinity(value))
                {
                    return 0;
                }
                if (Double.IsPositiveInfinity(value))
                {
                    return 0;
                }
                if (Double.IsNegativeInfinity(value))
                {
                    return 0;
                }
                if (Double.IsNegativeInfinity(value))
                {
                    return 0;
                }
                return value;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // After logging, the error path also returns 0, so callers get the same value as
                // for a non-finite input.
                return 0;
            }
        }

        public static double? FixDouble(this double? value)
        {
            // The null-conditional call leaves null as null and fixes a present value, so NaN
            // becomes 0 and 3.0 stays 3.0.
            return value?.FixDouble();
        }
    }
}
