/*
 * Formats a time as a digits-only stamp from year down to ten-thousandths of a second; the
 * overload without arguments uses local now.
 */
using System;

namespace WelraTia.Ett.Common
{
    static class DateTimeUtil
    {
        public static string GetTimestamp(DateTime value)
        {
            return value.ToString("yyyyMMddHHmmssffff");
        }

        public static string GetTimestamp()
        {
            return GetTimestamp(DateTime.Now);
        }
    }
}
