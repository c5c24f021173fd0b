using System;

namespace ValtaVel.Utils
{
    /// <summary>
    /// Timestamp
    /// </summary>
    public enum TimestampStyle : long
    {
        /// <summary>
        /// 毫秒
        /// </summary>
        MillSecondTicks = TimeSpan.TicksPerMillisecond,

        /// <summary>
        /// 10milliseconds
        /// </summary>
        TenMillSecondTicks = TimeSpan.TicksPerMillisecond * 10,

        /// <summary>
        /// 100milliseconds
        /// </summary>
        HundredMillSecondTicks = TimeSpan.TicksPerSecond/10,

        /// <summary>
        /// 秒
        /// </summary>
        SecondTicks = TimeSpan.TicksPerSecond,

        /// <summary>
        /// 5seconds
        /// </summary>
        FiveSecondTicks = TimeSpan.TicksPerSecond * 5,

        /// <summary>
        /// 10seconds
        /// </summary>
        TenSecondTicks = TimeSpan.TicksPerSecond * 10,

        /// <summary>
        /// 分
        /// </summary>
        MinutesTicks = TimeSpan.TicksPerMinute,
    }
}
