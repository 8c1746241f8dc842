using System;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 本地时钟: the one place the client reads the device's date and time.
    /// </summary>
    public static class MyDateTime
    {
        public static DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
