/*
 * Static helpers for type conversion, string cutting, IP address handling, time formatting, file
 * I/O and lazily created shared services. Most methods stand alone and keep no state. The
 * exceptions are CacheUtility, LogUtility and AccessorUtility: each builds one shared instance on
 * first read, under the single LockHelper lock with a double null check. The cache wrappers and
 * SyncCache all go through CacheUtility, and configuration values come through Setting, which
 * turns a missing key into an empty string. The file-reading and file-writing helpers catch
 * exceptions and report failure with -1, false or Encoding.Default instead of throwing.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using log4net;
using ValtaVel.Cache;
using ValtaVel.Utility.Objects;
using ValtaVel.Utility.Objects.Members;
using Newtonsoft.Json;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 常用工具类
    /// </summary>
    public static partial class Function
    {
        /// <summary>
        /// 回车换行
        /// </summary>
        private const string LineBreak = "\r\n";

        /// <summary>
        /// 缓存
        /// </summary>
        private static ICache _ics;

        /// <summary>
        /// debug
        /// </summary>
        private static Action<object, Exception> _dlog;

        /// <summary>
        /// info
        /// </summary>
        private static Action<object, Exception> _ilog;

        /// <summary>
        /// error
        /// </summary>
        private static Action<object, Exception> _elog;

        /// <summary>
        /// 日志
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// 一些奇怪的锁
        /// </summary>
        private static readonly object LockHelper = new object();

        /// <summary>
        /// 访问器
        /// </summary>
        private static AccessorFactory _accessor;

        /// <summary>
        /// 系统时间
        /// </summary>
        /// <param name="lpSystemTime"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME lpSystemTime);

        /// <summary>
        /// 执行一个进程，如果进程正常返回true
        /// </summary>
        /// <param name="exe">命令行</param>
        /// <param name="arguments">参数</param>
        /// <param name="path">当前目录</param>
        /// <returns></returns>
        public static bool RunProcess(string exe, string arguments, string path)
        {
            var result = false;
            var startInfo = new System.Diagnostics.ProcessStartInfo();
            startInfo.FileName = exe;
            startInfo.Arguments = arguments;
            // The window is hidden and no output is redirected.
            startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
            startInfo.WorkingDirectory = path;
            var proc = new System.Diagnostics.Process {StartInfo = startInfo};

            // WaitForExit has no timeout, so the caller blocks until the child process ends.
            // Nothing here catches exceptions from Start, such as one for a missing executable, so
            // they reach the caller.
            proc.Start();
            proc.WaitForExit();

            // The process counts as normal when it ran to completion with exit code 0.
            if (proc.HasExited && proc.ExitCode == 0)
                result = true;
            // Close releases the Process resources. The exit code has already been read above, so
            // it is no longer needed.
            proc.Close();

            return result;
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string Setting(string name)
        {
            // AppSettings returns null for an absent key. When the IsNullOrEmpty extension holds
            // for the value, string.Empty comes back instead, so callers such as CacheUtility and
            // SyncCache only test for emptiness.
            var result = System.Configuration.ConfigurationManager.AppSettings[name];
            return !result.IsNullOrEmpty() ? result : string.Empty;
        }

        /// <summary>
        /// 在一维数组中找指定的值存在与否，存在返回位置，从0开始，否则返回-1
        /// </summary>
        /// <param name="list">数组</param>
        /// <param name="value">值</param>
        /// <returns></returns>
        public static int ArraySearch(int[] list, int value)
        {
            // Linear scan from index 0, and the first match wins: for {4, 7, 7} and 7 the result
            // is 1.
            for (var i = 0; i < list.Length; i++)
                if (list[i] == value)
                    return i;

            return -1;
        }

        /// <summary>
        /// 整数数据转换成字符串
        /// </summary>
        /// <param name="list">数组</param>
        /// <returns></returns>
        public static string ArrayToString(int[] list)
        {
            string result = "";

            // A comma goes before every element except the first, so {1, 2, 3} gives "1,2,3" and
            // an empty array gives an empty string.
            for (var i = 0; i < list.Length; i++)
            {
                if (i > 0)
                    result += ",";
                result += list[i];
            }
            return result;
        }

        /// <summary>
        /// 整数次方
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="power">次方</param>
        /// <returns></returns>
        public static int Power(int value, int power)
        {
            // Repeated multiplication, power times: Power(3, 4) is 3*3*3*3 = 81. A power of zero
            // or below skips the loop and returns 1.
            var val = 1;
            for (var i = 0; i < power; i++) val *= value;

            return val;
        }

        /// <summary>
        /// 整数次方
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="power">次方</param>
        /// <returns></returns>
        public static string Power(string value, int power)
        {
            // Concatenates value power times, so ("ab", 3) gives "ababab". A power of zero or
            // below gives an empty string.
            var result = "";
            for (var i = 0; i < power; i++)
                result = result + value;
            return result;
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool IsInt16(string src, ref short val)
        {
            // Surrounding whitespace is trimmed, so " 12 " parses. TryParse always writes its out
            // argument, so on failure val becomes 0 rather than keeping its earlier value.
            src = src.Trim();
            return short.TryParse(src, out val);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool IsInt32(string src, ref int val)
        {
            src = src.Trim();
            return int.TryParse(src, out val);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool IsDateTime(string src, out DateTime val)
        {
            // Parsing follows the current culture's date rules. On failure val is
            // DateTime.MinValue.
            src = src.Trim();
            return DateTime.TryParse(src, out val);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public static bool IsFloat(string src, ref double val)
        {
            // Uses current-culture number rules, so the decimal separator depends on the culture.
            // On failure val becomes 0.
            src = src.Trim();
            return double.TryParse(src, out val);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static short SafeInt16(object src)
        {
            // Uses 0 as the fallback through the ToSmallInt extension. The string overload below
            // lets the caller pick the fallback.
            return src.ToSmallInt(0);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static short SafeInt16(string src, short defValue)
        {
            return src.ToSmallInt(defValue);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static int SafeInt32(object src)
        {
            // Same as SafeInt16, but for int, with 0 as the fallback.
            return src.ToInt(0);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static int SafeInt32(string src, int defValue)
        {
            return src.ToInt(defValue);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static double SafeFloat(object src)
        {
            return src.ToDouble(0);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static double SafeFloat(string src, double defValue)
        {
            return src.ToDouble(defValue);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static DateTime SafeDateTime(object src)
        {
            // Here the fallback is DateTime.Today, midnight of the current local date, rather than
            // a fixed value.
            return src.ToDateTime(DateTime.Today);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static DateTime SafeDateTime(string src, DateTime defValue)
        {
            return src.ToDateTime(defValue);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static bool SafeBool(object src)
        {
            // The object overload falls back to false.
            return src.ToBool(false);
        }

        /// <summary>
        /// 安全转换
        /// </summary>
        /// <param name="src"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        public static bool SafeBool(string src, bool defValue)
        {
            return src.ToBool(defValue);
        }

        /// <summary>
        /// 屏蔽判断
        /// </summary>
        /// <param name="src"></param>
        /// <param name="mask"></param>
        /// <param name="checkPos"></param>
        /// <returns></returns>
        public static bool StringMask(string src, string mask, int checkPos)
        {
            // An index that is negative or past the end of either string returns false instead of
            // throwing.
            if ((checkPos >= src.Length) || (checkPos >= mask.Length) || (checkPos < 0))
                return false;

            // Compares the single character at checkPos in both strings, using ordinal equality.
            // ("abc", "xbc", 1) is true; ("abc", "xbc", 0) is false.
            if (src.Substring(checkPos, 1) == mask.Substring(checkPos, 1))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 随机串
        /// </summary>
        /// <param name="strLength">串长度</param>
        /// <returns></returns>
        public static string RandomAlphaNumString(int strLength)
        {
            var res = new StringBuilder();
            // The seed is the hash of a fresh Guid, so calls made within the same clock tick do
            // not share a seed taken from the clock.
            var ran = new Random(Guid.NewGuid().GetHashCode());
            var i = 0;
            while (i < strLength)
            {
                // Next excludes its upper bound, so codes run from 48 to 122. The test below
                // rejects the punctuation codes 58–64 and 91–96, leaving only digits and upper-
                // and lower-case letters. Rejected draws don't advance i, so the loop runs until
                // strLength characters are accepted; a length of zero or below returns an empty
                // string.
                var code = ran.Next(48, 123);
                if ((code >= 48 && code <= 57) || ((code >= 65 && code <= 90) || (code >= 97 && code <= 122)))
                {
                    res.Append(Convert.ToChar(code));
                    i++;
                }
            }
            return res.ToString();
        }

        /// <summary>
        /// 安全截取
        /// </summary>
        /// <param name="src"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string StringCopy(string src, int startIndex, int length)
        {
            // Clamps instead of throwing. A start outside the string gives an empty string, and a
            // length that runs past the end is cut at the end, so ("hello", 3, 10) gives "lo".
            if ((startIndex < 0) || (startIndex >= src.Length))
                return "";
            else if ((startIndex + length) >= src.Length)
                return src.Substring(startIndex, src.Length - startIndex);
            else
                return src.Substring(startIndex, length);
        }

        /// <summary>
        /// 判断一个账号是否由字母、数字、_组成
        /// </summary>
        /// <param name="account">账号</param>
        /// <returns></returns>
        public static string StringIsAccount(string account)
        {
            //账号的第一个字符必须是字母
            if ("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(account.Substring(0, 1)) == -1)
                return "第一个字符必须以字母开头。";

            //剩余的字符
            for (var i = 1; i < account.Length; i++)
                if ("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_".IndexOf(account.Substring(i, 1)) == -1)
                    return "所有字符必须是字母、数字和下划线，发现无效字符“" + account.Substring(i, 1) + "”。";

            // An empty string means the account is valid. Any other result is a message naming the
            // first character not found in the allowed lists: "a-b" reports "-". Because the lists
            // hold only ASCII, letters from other scripts are rejected too.
            return "";
        }

        /// <summary>
        /// 日期转换
        /// </summary>
        /// <returns></returns>
        public static string ShortStringFromDate(DateTime src)
        {
            // Fixed pattern, year-month-day separated by dashes. The culture does not change the
            // field order.
            return src.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 日期转换
        /// </summary>
        /// <returns></returns>
        public static string LongStringFromDate(DateTime src)
        {
            // HH is the 24-hour clock. In a custom format, ':' is the culture's time separator.
            return src.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="str">原字符串体</param>
        /// <param name="startIndex">截取开始位置</param>
        /// <returns></returns>
        public static string CutString(string str, int startIndex)
        {
            // Passing str.Length as the length takes everything from startIndex to the end, and
            // the three-argument overload then appends "..". So ("abcdef", 2) gives "cdef..".
            return CutString(str, startIndex, str.Length);
        }

        /// <summary>
        /// 截取字符串
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="startIndex">截取开始位置</param>
        /// <param name="length">要截取的长度</param>
        /// <returns></returns>
        public static string CutString(string str, int startIndex, int length)
        {
            //若起始为正，表示从左向右弹出
            if (startIndex >= 0)
            {
                //如果要弹出的数量为负，则弹出方向反向。
                if (length < 0)
                {
                    // A negative length means taking characters to the left of startIndex:
                    // ("abcdef", 4, -3) becomes start 1, length 3 and yields "bcd..". If fewer
                    // characters exist to the left, all of them are taken, so ("abcdef", 2, -5)
                    // gives "ab..".
                    length = length*(-1);
                    //如果弹出方向反向后，左侧也没有这么多数量可弹出，则进行对应处理。
                    if ((startIndex - length) < 0)
                    {
                        length = startIndex;
                        startIndex = 0;
                    }
                    else
                        startIndex = startIndex - length;
                }

                //如果捡出数位置比字符串长度大，则返回空
                if (startIndex > str.Length)
                    return "";
            }
            else
            //起始为负，表示从右向左弹出
            {
                //如果要弹出数为正，则弹出方向反向。
                if ((length >= 0) && (((length + startIndex) > 0)))
                {
                    // A negative start counts characters cut from the front of a window that
                    // begins at 0. ("abcdef", -2, 5) keeps 5 - 2 = 3 characters and gives "abc..".
                    // If the length is negative or no larger than the cut, the result is empty,
                    // with no "..".
                    length = length + startIndex;
                    startIndex = 0;
                }
                else
                    return "";
            }
            //如果弹出的左侧数不足，则使用左侧的数量。
            if (str.Length - startIndex < length)
                length = str.Length - startIndex;

            // Every result that reaches here gets "..", even when the whole string fits. A
            // startIndex equal to str.Length gives just "..".
            return str.Substring(startIndex, length) + "..";
        }

        /// <summary>
        /// 取指定长度的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string CutStringIn(string str, int start, int length)
        {
            // Null or empty input returns String.Empty before any width is computed.
            if (String.IsNullOrEmpty(str))
            {
                return String.Empty;
            }

            // A start at or past the string's width gives an empty result.
            if (start >= GetBytes(str.Trim()))
            {
                return String.Empty;
            }

            // Trimming and removing the ideographic (full-width) space happen after the start
            // check. So start is compared with the width of the trimmed string before those spaces
            // are removed.
            str = str.Trim();
            // 去掉中文空格  
            str = str.Replace("　", "");

            var temp = str;
            int q = 0; // 字节数  
            int i = 0; // 截取的字符数  
            int j = 0; // 截取开始位置  

            //实例化字符迭代器  
            var CharEnumerator = temp.GetEnumerator();

            while (CharEnumerator.MoveNext())
            {
                // Width rule here: a character with code 1–254 counts one, any other counts two. q
                // is the running width up to and including the current character.
                q += CharEnumerator.Current > 0 && CharEnumerator.Current < 255 ? 1 : 2;

                // Characters whose end falls at or before start are skipped, and j counts them to
                // become the Substring start. A two-wide character that straddles start is
                // therefore kept whole.
                if (q <= start)
                {
                    j++;
                    continue;
                }

                //如果截取后为最后一位  
                if (q == GetBytes(temp) && q <= length + start)
                {
                    // When the current character ends the string and still fits, it is counted too
                    // (i + 1) and the rest of the string is taken. GetBytes(temp) is recomputed on
                    // every pass of the loop.
                    temp = temp.Substring(j, i + 1);
                    break;
                }

                // A character that ends within start + length is kept. The first one that would
                // overrun ends the loop, so a two-wide character at the edge is dropped rather
                // than split.
                if (q <= length + start)
                {
                    i++;
                    continue;
                }

                // Example: "ab中文c" has widths 1, 1, 2, 2, 1. With start 1 and length 4, 'a' is
                // skipped (j = 1) and 'b' and '中' fit (q = 2, 4). '文' reaches 6 > 5, so
                // Substring(1, 2) returns "b中".
                temp = temp.Substring(j, i);
                break;
            }

            return temp;
        }

        /// <summary>  
        /// 计算出真实长度， 1个中文算2个字符  
        /// </summary>  
        /// <param name="aOrgStr">指定字符串</param>  
        /// <returns></returns>  
        public static int GetBytes(string aOrgStr)
        {
            // Starts from the character count and adds one for each character above code 255. So
            // "a中" counts 3, and codes 0–255 count one each.
            int length = aOrgStr.Length;

            foreach (char c in aOrgStr.ToCharArray())
            {
                if (Convert.ToInt32(c) > 255)
                {
                    length++;
                }
            }

            return length;
        }

        public static string RemoveHtml(string content)
        {
            // Removes each run from '<' to the next '>' and keeps the text between tags, so
            // "<b>x</b>" becomes "x". A '<' with no later '>' stays, and entities such as &amp;
            // are left as they are.
            return Regex.Replace(content, "<[^>]*>", string.Empty, RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// 安全SQL语句
        /// </summary>
        /// <param name="inputSql">输入语句</param>
        /// <returns></returns>
        public static string SafeSqlLiteral(string inputSql)
        {
            // Doubles single quotes for a quoted SQL literal, and wraps '[', '%' and '_' in
            // brackets so a LIKE pattern treats them as plain characters: "a'b_%" becomes
            // "a''b[_][%]". '[' is replaced first so that the brackets added around % and _ are
            // not escaped again. Null gives an empty string.
            return (inputSql == null) ? string.Empty : inputSql.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]");
        }

        /// <summary>
        /// 获取客户端IP地址
        /// </summary>
        public static string GetIPAddress()
        {
            // X-Forwarded-For is read only when IsFromProxy holds. A client that reaches the
            // server directly could set that header itself.
            String result = IsFromProxy() ? HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] : null;
            // X-Forwarded-For, when a proxy sent the request, is read before REMOTE_ADDR. A header
            // value that contains no '.' is discarded.
            if (result.IsNotNullAndEmpty())
            {
                if (result.IndexOf(".") == -1)
                    result = null;
                else if (result.IndexOf(",") != -1)
                {
                    // With several entries, spaces are removed and the list is split on ',' or
                    // ';'. The first entry that IsIP accepts and that does not begin with "10.",
                    // "172.16." or "192.168" is returned. If none qualifies, result is cleared and
                    // the REMOTE_ADDR fallback runs.
                    result = result.Replace(" ", "");
                    string[] ips = result.Split(",;".ToCharArray());
                    foreach (string strIp in ips)
                        if (IsIP(strIp) &&
                            strIp.Substring(0, 3) != "10." &&
                            strIp.Substring(0, 7) != "172.16." &&
                            strIp.Substring(0, 7) != "192.168")
                            return strIp;
                    result = null;
                }
                else if (IsIP(result))
                    return result;
                else
                    result = null;
            }
            else
                result = null;

            // Fallback order is REMOTE_ADDR, then Request.UserHostAddress. Every branch reads
            // HttpContext.Current, so this method works only within a web request.
            if (result.IsNullOrEmpty())
                result = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            if (result.IsNullOrEmpty())
                result = HttpContext.Current.Request.UserHostAddress;

            return result;
        }

        /// <summary>
        /// 请求是否经本机或内网的代理（REMOTE_ADDR 为回环或内网地址）而来；只有这时 X-Forwarded-For 可信
        /// </summary>
        internal static bool IsFromProxy()
        {
            // A missing REMOTE_ADDR becomes "", which matches no prefix, so the request counts as
            // not proxied.
            string peer = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"] ?? "";
            return peer == "::1" || peer.StartsWith("127.") || peer.StartsWith("10.") || peer.StartsWith("172.16.") || peer.StartsWith("192.168");
        }

        /// <summary>
        /// 判断是否回返IP
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IpIsLoopback(string ip)
        {
            return ip == "127.0.0.1";
        }

        /// <summary>
        /// 长整数转换为字符串形式IP地址
        /// </summary>
        /// <param name="ip">32位的IP地址</param>
        /// <returns></returns>
        public static string IpToString(long ip)
        {
            // Shortcut for the padded form, where each group has three digits.
            return IpToString(ip, false);
        }

        /// <summary>
        /// 长整数转换为字符串形式IP地址
        /// </summary>
        /// <param name="ip">长整数形式的ip地址</param>
        /// <param name="compact">使用紧凑格式</param>
        /// <returns></returns>
        public static string IpToString(long ip, bool compact)
        {
            var p1 = (int) (ip%256);
            ip = ip/256;
            var p2 = (int) (ip%256);
            ip = ip/256;
            var p3 = (int) (ip%256);
            ip = ip/256;
            var p4 = (int) (ip%256);

            var S4 = p4.ToString();
            var S3 = p3.ToString();
            var S2 = p2.ToString();
            var S1 = p1.ToString();

            if (!compact)
            {
                // 保证4组IP地址，每组总是长度为3
                if (p4 < 10)
                    S4 = "00" + S4;
                else if (p4 < 100)
                    S4 = "0" + S4;

                if (p3 < 10)
                    S3 = "00" + S3;
                else if (p3 < 100)
                    S3 = "0" + S3;

                if (p2 < 10)
                    S2 = "00" + S2;
                else if (p2 < 100)
                    S2 = "0" + S2;

                if (p1 < 10)
                    S1 = "00" + S1;
                else if (p1 < 100)
                    S1 = "0" + S1;
            }

            return S4 + "." + S3 + "." + S2 + "." + S1;
        }

        /// <summary>
        /// IP地址转换为数字形式
        /// </summary>
        /// <param name="sip">以字符串形式的IP地址</param>
        /// <returns></returns>
        public static long IpToAddress(string sip)
        {
            // Any number of parts other than four returns -1. So does a part that fails int
            // parsing after trimming.
            var iip = sip.Split('.');

            if (iip.Length != 4)
                return -1;

            int p4 = 0; // 每一部分取值，应在0～255之间
            int p3 = 0;
            int p2 = 0;
            int p1 = 0;

            if (!IsInt32(iip[0], ref p4)) return -1;
            if (!IsInt32(iip[1], ref p3)) return -1;
            if (!IsInt32(iip[2], ref p2)) return -1;
            if (!IsInt32(iip[3], ref p1)) return -1;

            // 将每段IP地址数相加，得到总和。
            long ip = p4;
            ip = (ip*256) + p3;
            ip = (ip*256) + p2;
            ip = (ip*256) + p1;
            return ip;
        }

        /// <summary>
        /// 判断是否为IP
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static bool IsIP(string ip)
        {
            // Anchored pattern: exactly four dot-separated decimal parts, each 0–255 with up to
            // three digits, so "01" and "001" match. Surrounding spaces and IPv6 forms do not
            // match.
            return Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }

        /// <summary>
        /// 与当前的时间差
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        public static string GetDiffTime(DateTime time)
        {
            // Ticks are compared as they are, with no regard to DateTimeKind, so a UTC input is
            // measured against local DateTime.Now.
            var then = new TimeSpan(time.Ticks);
            var now = new TimeSpan(DateTime.Now.Ticks);
            var elapsed = now.Subtract(then);
            // A time in the future gives the fixed text instead of a negative count. Each unit is
            // floored: 90 seconds gives "1分钟前" and 47 hours gives "1天前".
            if (elapsed.TotalMilliseconds < 0) return "你穿越了";
            if (elapsed.TotalSeconds < 60) return Math.Floor(elapsed.TotalSeconds) + "秒前";
            if (elapsed.TotalMinutes < 60) return Math.Floor(elapsed.TotalMinutes) + "分钟前";
            if (elapsed.TotalHours < 24) return Math.Floor(elapsed.TotalHours) + "小时前";
            if (elapsed.TotalDays < 365) return Math.Floor(elapsed.TotalDays) + "天前";
            
            // Past 365 days the year count is rounded, not floored. 550 days is about 1.51 years
            // and gives "2年前"; 500 days (about 1.37) gives "1年前".
            return Math.Floor(Math.Round(elapsed.TotalDays/365)) + "年前";
        }

        /// <summary>
        /// 获取当前日期是属于哪个节气
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static string GetSolarTerm(DateTime day)
        {
            // The 24 names and the offsets below pair by index. The offsets are compared with
            // minutes counted from the year's start point computed below.
            var solarTerm = new[]
            {
                "小寒", "大寒", "立春", "雨水", "惊蛰", "春分", "清明", "谷雨", "立夏", "小满", "芒种", "夏至", "小暑", "大暑", "立秋",
                "处暑", "白露", "秋分", "寒露", "霜降", "立冬", "小雪", "大雪", "冬至"
            };
            var solarTermInfo = new[]
            {
                0, 21208, 42467, 63836, 85337, 107014, 128867, 150921, 173149, 195551, 218072, 240693, 263343, 285989, 308563, 331033,
                353350, 375494, 397447, 419210, 440795, 462224, 483532, 504758
            };

            var baseDateAndTime = DateTime.Parse("1900-1-6 02:05:00");
            // The start point for day.Year is the base instant plus a fixed number of milliseconds
            // for each year since 1900. The time of day in day stays in the difference.
            var thisYear0 = baseDateAndTime.AddMilliseconds(31556925974.7*(day.Year - 1900));
            var timeSpan = day - thisYear0;
            var num = timeSpan.TotalMinutes;
            // num is the number of minutes from that start point to day, and num1 is one day (1440
            // minutes) later.
            var num1 = num + 1440;

            for (var i = 0; i < solarTerm.Length; i++)
            {
                // A term matches when its offset lies in [num, num1), that is, within the 24 hours
                // starting at day. With num = 21000, offset 21208 falls inside and "大寒" is
                // returned.
                if ((num <= solarTermInfo[i]) && (num1 > solarTermInfo[i]))
                    return solarTerm[i];
            }

            // Days that contain no term offset give an empty string.
            return "";
        }

        /// <summary>
        /// 获取当前日期是属于哪个节气
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        // ReSharper disable once UnusedMember.Global
        public static string GetSolarTerm(int year, int month, int day)
        {
            // Builds a "year-month-day 00:00:00" text and parses it with the current culture, so
            // the lookup covers the whole calendar day from midnight. An invalid date makes
            // DateTime.Parse throw.
            var date = DateTime.Parse(year + "-" + month + "-" + day+" 00:00:00");

            return GetSolarTerm(date);
        }

        /// <summary>
        /// 毫秒时间转换为字符串：hh:mm:ss.mmm
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="bIncludeMs"></param>
        /// <returns></returns>
        public static string MillisecondToString(long ms, bool bIncludeMs)
        {
            // Splits off milliseconds, then whole hours, minutes and seconds, and hours are not
            // wrapped at 24. Example: 3723004 gives "01:02:03", or "01:02:03.004" with
            // milliseconds. Fields are zero-padded to two digits (three for milliseconds), and an
            // hour count of 100 or more prints in full.
            var n_ms = ms%1000;
            ms = ms/1000;
            var n_h = ms/3600;
            ms = ms%3600;
            var n_m = ms/60;
            ms = ms%60;
            var n_s = ms;

            var S = (n_h > 9 ? n_h.ToString() : "0" + n_h) + ":"
                         + (n_m > 9 ? n_m.ToString() : "0" + n_m) + ":"
                         + (n_s > 9 ? n_s.ToString() : "0" + n_s);
            if (bIncludeMs == true)
                S = S + "." + (n_ms > 9 ? (n_ms > 99 ? n_ms.ToString() : "0" + n_ms) : "00" + n_ms);
            return S;
        }

        /// <summary>
        /// 复制流
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public static void StreamCopy(Stream from, Stream to)
        {
            // The bytes are copied as they are. Neither stream is closed here.
            from.CopyTo(to);
            // Copying starts at from's current position and writes at to's current position. Flush
            // pushes buffered bytes through to to's underlying store.
            to.Flush();
        }

        /// <summary>
        /// 获取完整IIS路径
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns></returns>
        public static string GetMapPath(string strPath)
        {
            // Inside a web request, Server.MapPath resolves the path. The code below runs only
            // when HttpContext.Current is null.
            if (HttpContext.Current != null)
                return HttpContext.Current.Server.MapPath(strPath);

            ////非web程序引用
            strPath = strPath.Replace("/", "\\");

            if (strPath.StartsWith("\\"))
            {
                // Outside a web request, the first path segment after a leading slash is dropped
                // before the path is combined with the application base directory. For example,
                // "/site/files/a.txt" becomes BaseDirectory + "files\a.txt".
                // A path with one segment only ("/a.txt") keeps it.
                strPath = strPath.Substring(Math.Max(strPath.IndexOf('\\', 1), 0)).TrimStart('\\');
            }
            // By now forward slashes have become backslashes. A path with no leading separator is
            // combined with the base directory unchanged.
            return
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strPath);
        }

        /// <summary>
        /// 读取文件大小
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static long FileSize(string localFile, string unit)
        {
            // -1 stands for either a missing file or an error while opening or reading it.
            if (!File.Exists(localFile))
                return -1;
            try
            {
                var stream = new FileStream(localFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                var size = stream.Length;
                stream.Close();
                // Integer division truncates: 1536 bytes gives 1 with "K" and 0 with "M". Units
                // match case-sensitively, and any other unit, including null, returns the size in
                // bytes.
                return unit == "K" ? size/1024 : (unit == "M" ? size/1024/1024 : size);
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 读文件编码
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static Encoding FileGetEncoding(string file)
        {
            try
            {
                // FileShare.Read lets other readers keep the file open while it is probed.
                var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read);
                var byte1 = 0;
                var byte2 = 0;
                var byte3 = 0;
                // Up to three leading bytes are read. Bytes past the end of a short file stay 0,
                // so a file shorter than a marker cannot match that marker.
                if (stream.Length > 0)
                    byte1 = stream.ReadByte();
                if (stream.Length > 1)
                    byte2 = stream.ReadByte();
                if (stream.Length > 2)
                    byte3 = stream.ReadByte();
                stream.Close();

                // Byte-order marks: FF FE is UTF-16 little-endian, FE FF is UTF-16 big-endian, and
                // EF BB BF is UTF-8. With no mark, or on any exception such as a missing file,
                // Encoding.Default is returned.
                if ((byte1 == 255) && (byte2 == 254))
                    return Encoding.Unicode;
                if ((byte1 == 254) && (byte2 == 255))
                    return Encoding.BigEndianUnicode;
                if ((byte1 == 239) && (byte2 == 187) && (byte3 == 191))
                    return Encoding.UTF8;
                return Encoding.Default;
            }
            catch
            {
                return Encoding.Default;
            }
        }

        /// <summary>
        /// 读二进制流
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static int FileReadData(string localFile, ref byte[] buffer)
        {
            if (!File.Exists(localFile))
                return -1;
            try
            {
                // The caller's buffer is replaced with one sized to the whole file. For a missing
                // file it is left as it was.
                var stream = new FileStream(localFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                var num = stream.Length;
                buffer = new byte[(int) num];
                // The return value is what a single Read call delivered. The length is cast to
                // int, so the file has to fit in one int-sized array.
                num = stream.Read(buffer, 0, (int) num);
                stream.Close();
                return (int) num;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 读取文本文件
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="lines"></param>
        /// <returns></returns>
        // ReSharper disable once RedundantAssignment
        public static bool FileReadData(string localFile, ref string[] lines)
        {
            // Returns false for a missing file or any read error; lines is assigned only after a
            // successful read.
            if (!File.Exists(localFile))
                return false;
            try
            {
                using (var reader = new StreamReader(localFile))
                {
                    // CRLF becomes LF before the split on LF, so both line endings work, while a
                    // lone CR stays in the text. A trailing line break leaves an empty last
                    // element: "a\r\nb\n" gives "a", "b", "".
                    lines = reader.ReadToEnd().Replace(LineBreak, "\n").Split("\n".ToCharArray(), int.MaxValue);
                    reader.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 写二进制流
        /// </summary>
        /// <param name="localFile"></param>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static bool FileWriteData(string localFile, byte[] buffer)
        {
            try
            {
                // FileMode.Create makes a new file or truncates an existing one, so old contents
                // are replaced, not appended to.
                using (var stream = new FileStream(localFile, FileMode.Create))
                {
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the text with StreamWriter's default encoding (UTF-8 without a byte-order mark)
        /// and replaces any existing file. Any exception gives false instead of being thrown.
        /// </summary>
        public static bool FileWriteData(string localFile, string lines)
        {
            try
            {
                using (var stream = new StreamWriter(localFile))
                {
                    stream.Write(lines);
                    stream.Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 唯一字符
        /// </summary>
        /// <returns></returns>
        public static string GetRowId()
        {
            // Default "D" format: 36 characters, lower-case hex in 8-4-4-4-12 groups.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 唯一数字
        /// </summary>
        /// <returns></returns>
        public static long GetIntId()
        {
            // Delegates to the Identity singleton's GetIdentity.
            return Identity.Instance().GetIdentity();
        }

        /// <summary>
        /// 获取百分比
        /// </summary>
        /// <param name="a">子数</param>
        /// <param name="total">总数</param>
        /// <returns></returns>
        public static string GetPercent(double a, double total)
        {
            // If either operand is zero the result is "-", which also avoids dividing by zero.
            // Otherwise one decimal place is shown: (1, 3) gives "33.3%", with the decimal
            // separator taken from the current culture.
            if ((a == 0) || (total == 0))
                return "-";
            return ((a*100d/total)).ToString("f1") + "%";
        }

        /// <summary>
        /// 组合HashCode
        /// </summary>
        /// <param name="h1"></param>
        /// <param name="h2"></param>
        /// <returns></returns>
        public static int CombineHashCodes(int h1, int h2)
        {
            // (h1 << 5) + h1 is h1 * 33, then XOR with h2: (1, 2) gives 33 ^ 2 = 35. Order
            // matters, so (2, 1) gives 66 ^ 1 = 67.
            return (((h1 << 5) + h1) ^ h2);
        }

        /// <summary>
        /// 组合HashCode
        /// </summary>
        /// <param name="o1"></param>
        /// <param name="o2"></param>
        /// <returns></returns>
        public static int CombineHashCodes(object o1, object o2)
        {
            // Hashes each object with GetHashCode and combines the results in argument order.
            return CombineHashCodes(o1.GetHashCode(), o2.GetHashCode());
        }

        #region 缓存

        public static ICache CacheUtility
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the cache exists, and
                // the inner test stops two threads that both saw null from creating two caches.
                // LockHelper is shared with LogUtility and AccessorUtility.
                if (_ics == null)
                    lock (LockHelper)
                        if (_ics == null)
                        {
                            var kind = Setting("Cache.Utility");
                            // The cache kind comes from the Cache.Utility setting. When that
                            // setting is empty no cache is made, _ics stays null, and every later
                            // read takes the lock and reads the setting again.
                            if (kind.IsNotNullAndEmpty())
                                _ics = CacheFactory.CreateCache(kind, "Utility");
                        }

                return _ics;
            }
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="item"></param>
        public static void AddCacheObject(object key, object item)
        {
            // Each cache wrapper goes through CacheUtility, so whichever wrapper is called first
            // builds the cache.
            CacheUtility.AddObject(key, item);
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="item"></param>
        /// <param name="expire"></param>
        public static void AddCacheObject(object key, object item, int expire)
        {
            CacheUtility.AddObject(key, item, expire);
        }

        /// <summary>
        /// 写入缓存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="item"></param>
        /// <param name="expire"></param>
        public static void AddCacheObject(object key, object item, DateTime expire)
        {
            CacheUtility.AddObject(key, item, expire);
        }

        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetCacheObject(object key)
        {
            return (CacheUtility.GetObject(key));
        }

        /// <summary>
        /// 移除缓存
        /// </summary>
        /// <param name="key"></param>
        public static void RemoveCacheObject(object key)
        {
            CacheUtility.RemoveObject(key);
        }

        /// <summary>
        /// 缓存同步
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isSyncKey"></param>
        public static void SyncCache(string key, bool isSyncKey)
        {
            string realKey;
            // With isSyncKey, the cache's own GetCacheKey maps key to the stored key; otherwise
            // key is used as given.
            if (isSyncKey)
                realKey = CacheUtility.GetCacheKey(key);
            else
                realKey = key;
            string domain = Setting("Cache.SyncDomain");

            // Nothing is sent when the key or the Cache.SyncDomain setting is empty.
            if (realKey.IsNotNullAndEmpty() && domain.IsNotNullAndEmpty())
            {
                // Cache.SyncDomain is a comma-separated list. Each entry is put directly in front
                // of "CacheView.ashx", so it must end with its own path separator.
                var domains = domain.Split(',');
                var h = new HttpHelpers(Verb.GET);

                foreach (string d in domains)
                {
                    // One GET per entry asks that host to delete the URL-encoded key. The response
                    // is discarded, and the same HttpHelpers is reused for every host.
                    h.GetResponseData(d + "CacheView.ashx" + "?DeleteItem=" + HttpUtility.UrlEncode(realKey));
                }
            }
        }
        #endregion

        #region 日志

        public static ILog LogUtility
        {
            get
            {
                // Same double-checked pattern as CacheUtility. XmlConfigurator.Configure reads the
                // log4net settings from the application configuration file once, before the logger
                // named after this class is fetched.
                if (_logger == null)
                    lock (LockHelper)
                        if (_logger == null)
                        {
                            log4net.Config.XmlConfigurator.Configure();
                            _logger = LogManager.GetLogger(typeof(Function));
                        }

                return _logger;
            }
        }

        /// <summary>
        /// 写调试日志
        /// </summary>
        /// <param name="message"></param>
        public static void WriteDebugLog(string message)
        {
             // Passes a null exception to the two-argument overload.
             WriteDebugLog(message, null);
        }

        /// <summary>
        /// 写调试日志
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteDebugLog(Exception ex)
        {
            // Pairs the exception with a fixed message text.
            WriteDebugLog("程序错误", ex);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message"></param>
        public static void WriteInfoLog(string message)
        {
            // Same null-exception shortcut as WriteDebugLog, at the info level.
            WriteInfoLog(message, null);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteInfoLog(Exception ex)
        {
            WriteInfoLog("程序错误", ex);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="message"></param>
        public static void WriteErrorLog(string message)
        {
            // Same shortcut again, at the error level.
            WriteErrorLog(message, null);
        }

        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="ex"></param>
        public static void WriteErrorLog(Exception ex)
        {
            WriteErrorLog("程序错误", ex);
        }
        #endregion

        public static AccessorFactory AccessorUtility
        {
            get
            {
                // Built once under LockHelper. Both factories are constructed with true, and the
                // getter does not change them afterwards.
                if (_accessor == null)
                    lock (LockHelper)
                        if (_accessor == null)
                            _accessor = new AccessorFactory(
                                new SetAccessorFactory(true),
                                new GetAccessorFactory(true));

                return _accessor;
            }
        }

        /// <summary>
        /// 比较对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="oldObject"></param>
        /// <param name="newObject"></param>
        /// <returns></returns>
        public static string CompareProperties<T>(this T oldObject, T newObject) where T : class
        {
            // If IsNull holds for either object, the result is an empty string, the same as when
            // nothing differs.
            if (oldObject.IsNull() || newObject.IsNull())
                return string.Empty;

            // Member names come from T, the static type, so members that exist only on a derived
            // runtime type are not compared.
            var names = ReflectionInfo.GetInstance(typeof (T)).ReadableSimpleMemberNames;
            if (names.Length<=0)
                return string.Empty;

            var sb = new StringBuilder();
            foreach (var name in names)
            {
                // Both values are read with the shared AccessorUtility, so the first comparison
                // creates that factory.
                var val1 = ObjectProbe.GetMember(oldObject, name, AccessorUtility);
                var val2 = ObjectProbe.GetMember(newObject, name, AccessorUtility);
                // A change is recorded when the old value is null and the new one is not, or when
                // the old value is not null and Equals(new) is false. That second case includes a
                // value going to null, while two nulls count as equal.
                if ((val1.IsNull() && val2.IsNotNull()) || (val1.IsNotNull() && !val1.Equals(val2)))
                    sb.Append($"{name}:{val1}=>{val2};");
            }

            // Entries look like "name:old=>new;" in member order, with null printed as nothing. A
            // Name change from "A" to "B" gives "Name:A=>B;".
            return sb.ToString();
        }
    }
}
