/*
 * Lenient conversions that never throw and fall back to default values.
 */
using System;

namespace EvreTix.Common
{
    public static class DataConverter
    {
        public static int CLng(object input)
        {
            int result;
            // For example " 42 " gives 42, while "4.2", "abc" or a number beyond int range gives
            // 0.
            if (input == null || input == DBNull.Value || !int.TryParse(input.ToString().Trim(), out result))
            {
                return 0;
            }
            return result;
        }

        public static DateTime CDate(object input)
        {
            DateTime result;
            // Null becomes "", and a failed parse leaves DateTime.MinValue.
            DateTime.TryParse(input + "", out result);
            return result;
        }
    }
}
