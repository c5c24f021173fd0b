/*
 * One shared instance hands out the values. The lock makes the read-compare-store of _last atomic
 * across threads, and nothing is persisted, so after a restart values come from the clock again.
 */
using System;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 唯一递增的长整数：自 2000-01-01（UTC）起的毫秒数乘以 1000，同一毫秒内依次加一；
    /// 不会小于或等于上一个值
    /// </summary>
    public class Identity
    {
        private static readonly Identity Default = new Identity();
        private static readonly long Epoch = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

        private long _last;

        /// <summary>
        /// 共用实例
        /// </summary>
        public static Identity Instance()
        {
            return Default;
        }

        /// <summary>
        /// 下一个标识
        /// </summary>
        public long GetIdentity()
        {
            var stamp = (DateTime.UtcNow.Ticks - Epoch) / (long) TimestampStyle.MillSecondTicks * 1000;
            lock (this)
            {
                // Example: with _last at 5000 and stamp at 5000 the result is 5001; a later stamp
                // of 6000 is taken as is.
                _last = Math.Max(stamp, _last + 1);
                return _last;
            }
        }
    }
}
