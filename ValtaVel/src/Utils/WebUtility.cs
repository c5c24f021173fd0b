/*
 * Obsolete forwarding layer that holds no state: each logging overload and the property comparison
 * pass their arguments on to the same-named method on Function. For each log level, the
 * message-only and exception-only overloads call that level's two-argument overload, and only that
 * overload calls Function, so each level has one point of contact with Function. The
 * exception-only overloads use a fixed default message. Because of the Obsolete attributes,
 * callers get compiler warnings that point them to Function.
 */
using System.Web;
using System.Web.Security;
using System;
using System.Messaging;
using System.Net;
using System.Net.NetworkInformation;
using log4net;
using Newtonsoft.Json.Linq;

namespace ValtaVel.Utils
{
    public static class WebUtility
    {
        /// <summary>
        /// 调试日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteDebugLog")]
        public static void WriteDebugLog(string message)
        {
            // Passes null as the exception, so this call differs from the two-argument form only
            // in having no exception argument.
            WriteDebugLog(message, null);
        }

        /// <summary>
        /// 调试日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteDebugLog")]
        public static void WriteDebugLog(Exception ex)
        {
            // Uses the same fixed default message as the exception-only info and error overloads,
            // so those entries can be told apart only by log level and exception.
            WriteDebugLog("程序错误", ex);
        }

        /// <summary>
        /// 调试日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteDebugLog")]
        public static void WriteDebugLog(string message, Exception ex)
        {
            // This is the only place where debug logging reaches Function. Redirecting it here
            // also changes both debug overloads above.
            Function.WriteDebugLog(message, ex);
        }

        /// <summary>
        /// 信息日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteInfoLog")]
        public static void WriteInfoLog(string message)
        {
            WriteInfoLog(message, null);
        }

        /// <summary>
        /// 信息日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteInfoLog")]
        public static void WriteInfoLog(Exception ex)
        {
            WriteInfoLog("程序错误", ex);
        }

        /// <summary>
        /// 信息日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteInfoLog")]
        public static void WriteInfoLog(string message, Exception ex)
        {
            // This is the single forwarding point for info-level calls. Any output or failure
            // comes from Function.WriteInfoLog.
            Function.WriteInfoLog(message, ex);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteErrorLog")]
        public static void WriteErrorLog(string message)
        {
            WriteErrorLog(message, null);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteErrorLog")]
        public static void WriteErrorLog(Exception ex)
        {
            WriteErrorLog("程序错误", ex);
        }

        /// <summary>
        /// 错误日志
        /// </summary>
        [Obsolete("新的方法在Function.WriteErrorLog")]
        public static void WriteErrorLog(string message, Exception ex)
        {
            // This is the single forwarding point for error-level calls.
            Function.WriteErrorLog(message, ex);
        }

        /// <summary>
        /// 两个对象的属性的比较结果
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="oldObject">目前的值</param>
        /// <param name="newObject">要修改成的值</param>
        /// <returns>返回两个值的不同部分</returns>
        [Obsolete("新的方法在Function.CompareProperties")]
        public static string CompareProperties<T>(T oldObject, T newObject) where T : class
        {
            // Passes T through explicitly. The class constraint limits callers to reference types,
            // and the returned text and handling of null objects come from
            // Function.CompareProperties.
            return Function.CompareProperties<T>(oldObject, newObject);
        }
    }
}
