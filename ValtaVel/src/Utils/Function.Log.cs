/*
 * Three log writers, each of which binds a LogUtility method into a cached field on first use and
 * then passes the message and exception through it.
 */
using System;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 日志：写入 LogUtility（log4net，配置取自应用程序配置文件的 log4net 节）
    /// </summary>
    public static partial class Function
    {
        /// <summary>
        /// 写调试日志
        /// </summary>
        public static void WriteDebugLog(string message, Exception ex)
        {
            // The field is filled lazily and never reset, so later calls reuse the first bound
            // delegate; the info and error writers follow the same pattern.
            if (_dlog == null)
                _dlog = LogUtility.Debug;
            _dlog(message, ex);
        }

        /// <summary>
        /// 写信息日志
        /// </summary>
        public static void WriteInfoLog(string message, Exception ex)
        {
            if (_ilog == null)
                _ilog = LogUtility.Info;
            _ilog(message, ex);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        public static void WriteErrorLog(string message, Exception ex)
        {
            if (_elog == null)
                _elog = LogUtility.Error;
            _elog(message, ex);
        }
    }
}
