using System;
using System.Collections.Generic;

namespace ValtaVel.Utils
{
    /// <summary>
    /// JSON
    /// </summary>
    public static class Json
    {
        /// <summary>
        /// 列表转换为 JSON 数组（ObjectExtensions.SerializeJson 的设置）
        /// </summary>
        public static string ToJson<T>(IList<T> list)
        {
            return list.SerializeJson();
        }
    }
}
