/*
 * Application exception carrying an integer code whose message is prefixed with that code, for
 * example "(Code=5) Not found". All constructors except the parameterless one chain into the
 * five-argument one, which sets Source and Code and, when bLog is true, writes a formatted report
 * to System.Diagnostics.Trace at once, during construction and not when thrown. The static methods
 * build that report for any exception: a header with time and OS version, then each exception in
 * the inner chain with its type, message and stack frames. Writing happens only when the
 * GlobalSwitch trace switch is not Off.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 异常处理
    /// </summary>
    public class HException : ApplicationException
    {
        #region 属性
        /// <summary>
        /// 异常代码
        /// </summary>
        public int Code { get; set; }
        #endregion

        #region 构造函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public HException() { }
        /// <summary>
        /// 初始化 Fs.HException 类的新实例，使用指定的错误信息描述异常
        /// </summary>
        /// <param name="sMessage">描述错误信息的字符串</param>
        /// <param name="bLog">是否记录日志</param>
        public HException(string sMessage, bool bLog) : this(sMessage, null, bLog) { }

        /// <summary>
        /// 初始化 Fs.HException 类的新实例，指定错误信息和导致此次异常的异常
        /// </summary>
        /// <param name="sMessage">描述错误信息的字符串</param>
        /// <param name="oInnerException">导致此次异常的异常</param>
        /// <param name="bLog">是否记录日志</param>
        public HException(string sMessage, Exception oInnerException, bool bLog)
            : this(null, 0, sMessage, oInnerException, bLog) { }

        /// <summary>
        /// 初始化 Fs.HException 类的新实例，使用指定的异常产生的源，异常代码及错误信息描述异常
        /// </summary>
        /// <param name="oSource">异常引发的源</param>
        /// <param name="nCode">异常代码</param>
        /// <param name="sMessage">描述错误信息的字符串</param>
        /// <param name="bLog">是否记录日志</param>
        public HException(object oSource, int nCode, string sMessage, bool bLog) : this(oSource, nCode, sMessage, null, bLog) { }

        /// <summary>
        /// 初始化 Fs.HException 类的新实例，使用指定的错误信息和引发此异常的异常产生的源的实例
        /// </summary>
        /// <param name="oSource">异常产生的源</param>
        /// <param name="nCode">异常代码</param>
        /// <param name="sMessage">描述错误信息的字符串</param>
        /// <param name="oInnerException">导致此次异常的异常</param>
        /// <param name="bLog">是否记录日志</param>
        public HException(object oSource, int nCode, string sMessage, Exception oInnerException, bool bLog)
            : base("(Code=" + (nCode) + ") " + sMessage, oInnerException)
        {
            // Source is taken from the object's ToString only when an object is given; otherwise
            // the base value is kept.
            if (oSource.IsNotNull()) { base.Source = oSource.ToString(); }
            Code = nCode;
            // Logging happens here, before the exception is thrown, so this exception has no stack
            // frames yet and the report lists frames only for inner exceptions that were thrown.
            if (bLog) { TraceLog(this); }
        }

        #endregion

        #region 开关控制
        /// <summary>
        /// 全局跟踪开关
        /// </summary>
        private static readonly TraceSwitch GlobalSwitch = new TraceSwitch("GlobalSwitch", "应用程序全局跟踪开关");
        #endregion

        #region 方法
        /// <summary>
        /// 记录异常日志
        /// </summary>
        /// <param name="e">异常对象</param>
        public static void TraceLog(Exception e)
        {
            // TraceSwitch reads its level from configuration under the name "GlobalSwitch" and is
            // Off when it is not configured, so nothing is written by default.
            Trace.WriteLineIf(GlobalSwitch.Level != TraceLevel.Off, FormatExceptions(e));
        }
        /// <summary>
        /// 格式化异常信息
        /// </summary>
        /// <param name="e">异常对象</param>
        /// <returns>异常信息字符串</returns>
        public static string FormatExceptions(Exception e)
        {
            // The header uses local time and the operating system version so that separate reports
            // in the trace output can be told apart.
            string info = string.Format("##### {0:yyyy-MM-dd HH:mm:ss} - {1} #####\r\n", DateTime.Now, Environment.OSVersion);
            // Walks from the outer exception through each InnerException, so the outermost appears
            // first and the root cause last.
            for (Exception o = e; o.IsNotNull(); o = o.InnerException) { info += FormatException(o); }
            info += "\r\n";
            return info;
        }
        /// <summary>
        /// 格式化异常
        /// </summary>
        /// <param name="e">异常对象</param>
        /// <returns>异常信息字符串</returns>
        public static string FormatException(Exception e)
        {
            string exception = "\r\n[" + e.GetType().ToString() + ": " + e.Message + "]\r\n";
            // Passing true asks for file names and line numbers, which are present only when debug
            // symbols are available.
            StackTrace stackTrace = new StackTrace(e, true);
            for (int n = 0; n < stackTrace.FrameCount; n++)
            {
                StackFrame frame = stackTrace.GetFrame(n);
                MemberInfo method = frame.GetMethod();
                // Each frame is written as namespace, type name and method signature.
                exception += "   " + method.DeclaringType.Namespace + "." + method.DeclaringType.Name + ": " + method.ToString();
                if (!string.IsNullOrEmpty(frame.GetFileName()))
                {
                    // File and line are added only when the frame has a file name, so builds
                    // without symbols give method names only.
                    exception += " in " + frame.GetFileName() + ":" + frame.GetFileLineNumber();
                }
                exception += "\r\n";
            }
            return exception;
        }
        #endregion

        #region GetObjectData
        /// <summary>
        /// 实现 <see cref="T:System.Runtime.Serialization.ISerializable"/> 接口，
        /// 并返回该异常的序列化数据。
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
        #endregion

    }
}
