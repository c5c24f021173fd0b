using System;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 字符串与 Guid 请求参数，PageBase 与 HandlerBase 共用：空值或不是 Guid 时取默认值
    /// </summary>
    internal static class RequestParams
    {
        public static string Text(string value, string defValue)
        {
            return value.IsNullOrEmpty() ? defValue : value;
        }

        public static string Guid(string value, string defValue)
        {
            System.Guid guid;
            return System.Guid.TryParse(value, out guid) ? value : defValue;
        }
    }
}
