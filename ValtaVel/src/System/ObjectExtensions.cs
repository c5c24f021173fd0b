/*
 * Extension methods for objects, strings, dates, streams and sequences. They cover JSON and binary
 * or XML serialization, conversion by parsing text or through type converters, reflection over
 * public members, exact-type checks, and helpers that run delegates. The only shared state is the
 * JSON settings object, built lazily on first use and then reused by every JSON call. The
 * serialization and conversion helpers catch their own errors and return null, false or a supplied
 * default instead. The property and method lookups throw ArgumentException when the named member
 * is absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Linq;
using System.Xml.Serialization;
using Newtonsoft.Json;


namespace System
{
    /// <summary>
    /// It is declared in the System namespace, so these extensions are in scope wherever a file has
    /// a using System directive, without importing anything else.
    /// </summary>
    public static class ObjectExtensions
    {
        #region 系列化
        /// <summary>
        /// Guards only the one-time creation of _jsonSettings.
        /// </summary>
        private static readonly object LockHelper = new object();
        /// <summary>
        /// Stays null until the first read of JsonSettings; after that it always holds the same
        /// instance.
        /// </summary>
        private static JsonSerializerSettings _jsonSettings;
        public static JsonSerializerSettings JsonSettings
        {
            get
            {
                // The unlocked check means reads after initialisation take no lock. The second
                // check inside the lock stops two threads that both saw null from each building
                // and publishing their own settings.
                if (_jsonSettings == null)
                {
                    lock (LockHelper)
                    {
                        if (_jsonSettings == null)
                        {
                            // Dates are written as "yyyy-MM-dd HH:mm:ss": a space instead of 'T',
                            // whole seconds only, and no time-zone offset.
                            var isoDate = new Newtonsoft.Json.Converters.IsoDateTimeConverter();
                            isoDate.DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                            // Published only once the converter is in, for the unlocked read above.
                            var settings = new JsonSerializerSettings
                            {
                                MissingMemberHandling = MissingMemberHandling.Ignore,
                                NullValueHandling = NullValueHandling.Ignore,
                                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
                            };
                            settings.Converters.Add(isoDate);
                            _jsonSettings = settings;
                        }
                    }
                }
                return _jsonSettings;
            }
        }

        /// <summary>
        /// 对象转换为Json格式的字符串
        /// </summary>
        /// <param name="obj">对象</param>
        /// <returns>Json格式的字符串</returns>
        public static string SerializeJson(this object obj) {
            try {
                // A null object gives null without calling the serializer, and any serializer
                // exception also gives null, so a null result cannot tell the two cases apart.
                // Null properties are omitted from the output, and a reference back to an object
                // already being written is skipped instead of raising an error.
                return obj == null ? null : JsonConvert.SerializeObject(obj, Newtonsoft.Json.Formatting.None, JsonSettings);
            } catch { return null; }
        }

        /// <summary>
        /// 将Json格式的字符串转换为指定对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="json">Json格式的字符串</param>
        /// <returns>指定对象</returns>
        public static T DeserializeJson<T>(this string json) {
            try {
                // Any failure, including a null or malformed string, yields default(T), so for a
                // value type such as int a failure looks the same as JSON that really held 0. JSON
                // properties with no matching member are ignored.
                return JsonConvert.DeserializeObject<T>(json, JsonSettings);
            } catch { return default(T); }
        }

        /// <summary>
        /// 将Json格式的字符串转换为指定对象
        /// </summary>
        /// <param name="json">Json格式的字符串</param>
        /// <param name="type">对象类型</param>
        /// <returns>指定对象</returns>
        public static object DeserializeJson(this string json, Type type) {
            try {
                // Like the generic overload, but a failure always gives null, even when type is a
                // value type.
                return JsonConvert.DeserializeObject(json, type, JsonSettings);
            } catch { return null; }
        }

        /// <summary>
        /// 尝试将当前对象转换为指定的类型。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType">目标类型</param>
        /// <returns>转换后的对象。</returns>
        /// <remarks>
        /// 此方法仅提供基本类型、枚举类型及公共静态转换操作符转换。
        /// 此方法会尝试直接转换或逆向转换。
        /// 当转换为值类型，且无法转换成功时，返回 null 将导致程序异常。
        /// 方法中禁止直接返回 <c>value</c>，而应该根据目标类型返回默认值。
        /// </remarks>
        public static object ConvertTo(this object value, Type targetType) {
            // The default is null, so a failed conversion to a value type returns null, and a
            // caller that unboxes the result will fail.
            return ConvertTo(value, targetType, null);
        }

        /// <summary>
        /// 尝试将当前对象转换为指定的类型。
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType">目标类型</param>
        /// <param name="defaultValue">转换失败时的默认值。</param>
        /// <returns>转换后的对象。</returns>
        /// <remarks>
        /// 此方法仅提供基本类型、枚举类型及公共静态转换操作符转换。
        /// 此方法会尝试直接转换或逆向转换。
        /// </remarks>
        public static object ConvertTo(this object value, Type targetType, object defaultValue) {
            // A null value skips both converters and returns defaultValue.
            if (value != null) {
                try {
                    // First the target type's converter is asked to convert from the value's
                    // runtime type. Example: "12" to typeof(int) uses Int32Converter, which
                    // accepts string, and gives 12.
                    var converter = TypeDescriptor.GetConverter(targetType);
                    if (converter != null && converter.CanConvertFrom(value.GetType())) {
                        // If this throws, for example "abc" to int, the catch below returns
                        // defaultValue and the reverse converter is never tried.
                        return converter.ConvertFrom(value);
                    }
                    // This is the reverse attempt: the converter for the value instance is asked
                    // to convert to the target type.
                    converter = TypeDescriptor.GetConverter(value);
                    if (converter != null && converter.CanConvertTo(targetType)) {
                        return converter.ConvertTo(value, targetType);
                    }
                } catch { }
            }
            return defaultValue;
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        public static byte ToTinyInt(this object objValue)
        {
            return ToTinyInt(objValue, 0);
        }
        /// <summary>
        /// 数据转换（如果不成功返回默认值）
        /// </summary>
        public static byte ToTinyInt(this object objValue, byte defValue)
        {
            byte ret;
            // Every numeric, bool and date parser below follows this pattern. The value's
            // ToString() text is parsed with the current culture, and null, unparsable or
            // out-of-range input gives the default. Example: 300 is outside byte's range, so the
            // result is defValue.
            return byte.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        public static short ToSmallInt(this object objValue)
        {
            return ToSmallInt(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static short ToSmallInt(this object objValue, short defValue)
        {
            short ret;
            return short.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static int ToInt(this object objValue)
        {
            return ToInt(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static int ToInt(this object objValue, int defValue)
        {
            int ret;
            // No rounding or truncation happens: ToInt(3.9) parses the text "3.9", fails, and
            // returns defValue. An enum value gives its name as text, which also fails.
            return int.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static long ToLong(this object objValue)
        {
            return ToLong(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static long ToLong(this object objValue, long defValue)
        {
            long ret;
            return long.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static float ToFloat(this object objValue)
        {
            return ToFloat(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static float ToFloat(this object objValue, float defValue)
        {
            float ret;
            return float.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static decimal ToDecimal(this object objValue)
        {
            return ToDecimal(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static decimal ToDecimal(this object objValue, decimal defValue)
        {
            decimal ret;
            return decimal.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static double ToDouble(this object objValue)
        {
            return ToDouble(objValue, 0);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static double ToDouble(this object objValue, double defValue)
        {
            double ret;
            return double.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static bool ToBool(this object objValue)
        {
            return ToBool(objValue, false);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static bool ToBool(this object objValue, bool defValue)
        {
            bool ret;
            // bool.TryParse accepts only "true" or "false", in any case and with surrounding
            // whitespace, so "1" or "yes" returns defValue.
            return bool.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static DateTime ToDateTime(this object objValue)
        {
            // The fallback is today's date at midnight, read when the call is made.
            return ToDateTime(objValue, DateTime.Today);
        }
        /// <summary>
        /// 数据转换
        /// </summary>
        public static DateTime ToDateTime(this object objValue, DateTime defValue)
        {
            DateTime ret;
            // Formats are those DateTime.TryParse accepts under the current culture.
            return DateTime.TryParse(objValue?.ToString(), out ret) ? ret : defValue;
        }
        #endregion

        #region 反射

        /// <summary>
        /// 调用对象指定方法
        /// </summary>
        /// <param name="obj">对象实例。</param>
        /// <param name="methodName">方法名。</param>
        /// <param name="parameters">方法参数。</param>
        /// <returns></returns>
        public static object InvokeMethod(this object obj, string methodName, params object[] parameters) {
            // Delegates to the generic overload with TValue = object, so the raw return value
            // comes back, or null for a void method.
            return InvokeMethod<object>(obj, methodName, parameters);
        }
        
        /// <summary>
        /// 调用对象指定方法。
        /// </summary>
        /// <typeparam name="TValue">返回值类型。</typeparam>
        /// <param name="obj">对象实例。</param>
        /// <param name="methodName">方法名。</param>
        /// <returns></returns>
        public static TValue InvokeMethod<TValue>(this object obj, string methodName) {
            // Passes a null argument array, which reflection accepts for a method that takes no
            // parameters.
            return InvokeMethod<TValue>(obj, methodName, null);
        }

        /// <summary>
        /// 调用对象指定方法。
        /// </summary>
        /// <typeparam name="TValue">返回值类型。</typeparam>
        /// <param name="obj">对象实例。</param>
        /// <param name="methodName">方法名。</param>
        /// <param name="parameters">方法参数。</param>
        /// <returns></returns>
        public static TValue InvokeMethod<TValue>(this object obj, string methodName, params object[] parameters) {
            var type = obj.GetType();
            // GetMethod(string) finds only public methods and throws AmbiguousMatchException when
            // the name is overloaded. A null obj fails earlier, on GetType().
            var method = type.GetMethod(methodName);
            if (method == null) {
                throw new ArgumentException(string.Format("Method '{0}' not found.", methodName), methodName);
            }
            // Exceptions thrown by the called method reach the caller wrapped in
            // TargetInvocationException.
            var value = method.Invoke(obj, parameters);
            // A result that is not exactly a TValue, including null from a void method, becomes
            // default(TValue). No conversion is attempted.
            return value is TValue ? (TValue)value : default(TValue);
        }
        
        /// <summary>
        /// 返回对象指定属性的值。
        /// </summary>
        /// <param name="obj">对象实例</param>
        /// <param name="propertyName">属性名</param>
        public static object GetPropertyValue(this object obj, string propertyName) {
            // TValue is object here, so the value is returned unless the property yields null.
            return GetPropertyValue<object>(obj, propertyName, null);
        }

        /// <summary>
        /// 返回对象指定属性的值。
        /// </summary>
        /// <typeparam name="TValue">返回值类型。</typeparam>
        /// <param name="obj">对象实例</param>
        /// <param name="propertyName">属性名</param>
        public static TValue GetPropertyValue<TValue>(this object obj, string propertyName) {
            return GetPropertyValue<TValue>(obj, propertyName, default(TValue));
        }

        /// <summary>
        /// 返回对象指定属性的值。
        /// </summary>
        /// <typeparam name="TValue">返回值类型。</typeparam>
        /// <param name="obj">对象实例</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="defaultValue">返回值类型</param>
        public static TValue GetPropertyValue<TValue>(this object obj, string propertyName, TValue defaultValue) {
            var type = obj.GetType();
            // Only public properties are found. A missing property throws ArgumentException
            // instead of returning the default.
            var property = type.GetProperty(propertyName);
            if (property == null) {
                throw new ArgumentException(string.Format("Property '{0}' not found.", propertyName), propertyName);
            }
            var value = property.GetValue(obj, null);
            // The check is on the boxed runtime type, so no numeric widening happens: an int
            // property read as TValue long gives defaultValue, not the number.
            return value is TValue ? (TValue)value : defaultValue;
        }

        /// <summary>
        /// 返回类型指定属性的类型。
        /// </summary>
        /// <param name="type">类型。</param>
        /// <param name="propertyName">属性名。</param>
        public static Type GetPropertyType(this Type type, string propertyName) {
            var property = type.GetProperty(propertyName);
            if (property == null) {
                throw new ArgumentException(string.Format("Property '{0}' not found.", propertyName), propertyName);
            }
            var realType = property.PropertyType;
            // For a nullable property the wrapped type is returned. Example: int? gives int, while
            // string, which is not Nullable<T>, comes back unchanged.
            var underlyingType = Nullable.GetUnderlyingType(realType);

            return underlyingType ?? realType;
        }

        /// <summary>
        /// 设置对象指定属性的值。
        /// </summary>
        /// <param name="obj">对象实例</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="value">属性值</param>
        public static void SetPropertyValue(this object obj, string propertyName, object value) {
            var type = obj.GetType();
            var property = type.GetProperty(propertyName);
            if (property == null) {
                throw new ArgumentException(string.Format("Property '{0}' not found.", propertyName), propertyName);
            }
            // The value is passed through without conversion, so it must already be assignable to
            // the property type. ConvertTo above can produce a value of the type that
            // GetPropertyType reports.
            property.SetValue(obj, value, null);
        }

        /// <summary>
        /// 返回对象上定义的指定类型的自定义特性。
        /// </summary>
        /// <typeparam name="TAttr">特性类型。</typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static TAttr GetAttribute<TAttr>(this ICustomAttributeProvider obj) where TAttr : Attribute {
            // Ancestors are searched by default.
            return GetAttribute<TAttr>(obj, true);
        }

        /// <summary>
        /// 返回对象上定义的指定类型的自定义特性。
        /// </summary>
        /// <typeparam name="TAttr">特性类型。</typeparam>
        /// <param name="obj"></param>
        /// <param name="includeInherited"></param>
        /// <returns></returns>
        public static TAttr GetAttribute<TAttr>(this ICustomAttributeProvider obj, bool includeInherited) where TAttr : Attribute {
            // Only the first match is kept. The result is null when the provider carries no
            // attribute of that type.
            var attr = obj.GetAttributes<TAttr>(includeInherited).FirstOrDefault();
            return attr.IsNotNull() ? attr : default(TAttr);
        }

        /// <summary>  
        /// 返回对象上定义的指定类型的自定义特性。
        /// </summary> 
        /// <typeparam name="TAttr">特性类型。</typeparam>
        public static IEnumerable<TAttr> GetAttributes<TAttr>(this ICustomAttributeProvider obj) where TAttr : Attribute {
            return obj.GetAttributes<TAttr>(true);
        }

        /// <summary>  
        /// 返回对象上定义的指定类型的自定义特性。
        /// </summary> 
        /// <typeparam name="TAttr">特性类型。</typeparam>
        /// <param name="obj"></param>
        /// <param name="includeInherited">true以在对象的祖先上搜索属性；否则为false。</param>
        public static IEnumerable<TAttr> GetAttributes<TAttr>(this ICustomAttributeProvider obj, bool includeInherited) where TAttr : Attribute {
            // This is a lazy iterator: GetCustomAttributes is called only when the result is first
            // enumerated, and again on each new enumeration.
            foreach (var attr in obj.GetCustomAttributes(typeof(TAttr), includeInherited)) {
                if (attr is TAttr) {
                    yield return (TAttr)attr;
                }
            }
        }
        #endregion

        #region Object 方法
        /// <summary>
        /// 判断类型
        /// </summary>
        /// <typeparam name="T">被校验类型</typeparam>
        /// <returns></returns>
        public static bool InstanceOf<T>(this object value)
        {
            return IsType(value, typeof(T));
        }
        /// <summary>
        /// 判断类型
        /// </summary>
        public static bool IsType(this object obj, Type type)
        {
            // This compares exact runtime types, not assignability: "abc".IsType(typeof(object))
            // is false, and an instance of a derived class does not match its base type. Null is
            // always false.
            return obj != null && obj.GetType().Equals(type);
        }
        /// <summary>
        /// 数组类型
        /// </summary>
        public static bool IsArray(this object obj)
        {
            return obj != null && obj.GetType().IsArray;
        }
        /// <summary>
        /// DBNull
        /// </summary>
        public static bool IsDbNull(this object obj)
        {
            // This relies on the exact-type comparison above, so only the DBNull instance matches,
            // and a null reference does not.
            return IsType(obj, typeof(DBNull));
        }
        /// <summary>
        /// null
        /// </summary>
        public static bool IsNull(this object @this)
        {
            return @this == null;
        }
        /// <summary>
        /// null
        /// </summary>
        public static bool IsNotNull(this object @this)
        {
            return @this != null;
        }
        ///<summary>
        ///判断字符串是否为空
        ///</summary>
        public static bool IsNullOrEmpty(this string @this)
        {
            return string.IsNullOrEmpty(@this);
        }
        ///<summary>
        ///判断字符串是否为空
        ///</summary>
        public static bool IsNotNullAndEmpty(this string @this)
        {
            return !string.IsNullOrEmpty(@this);
        }
        #endregion

        #region 对象系列化
        /// <summary>
        /// 二进制系列化
        /// </summary>
        public static byte[] SerializeObject(this object value)
        {
            // Null input returns null before a stream is created.
            if (value.IsNull()) return null;

            byte[] bytes = null;
            try
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    IFormatter formatter = new BinaryFormatter();
                    // Any failure, such as a type that cannot be serialized, is caught below, and
                    // the method returns null.
                    formatter.Serialize(ms, value);
                    ms.Position = 0;
                    // ToArray copies all written bytes, no matter where the position is.
                    bytes = ms.ToArray();
                    ms.Close();
                }
            }
            catch { }
            return bytes;
        }
        /// <summary>
        /// 二进制反系列化.
        /// </summary>
        public static object DeserializeObject(this byte[] pBytes)
        {
            if (pBytes.IsNull()) return null;

            object result = null;
            try
            {
                using (MemoryStream ms = new MemoryStream(pBytes))
                {
                    IFormatter formatter = new BinaryFormatter();
                    ms.Position = 0;
                    // A bad or truncated byte array is caught below and yields null, as does null
                    // input.
                    result = formatter.Deserialize(ms);
                    ms.Close();
                }
            }
            catch { }
            return result;
        }


        /// <summary>
        /// XML文件系列化 
        /// </summary>
        public static bool SerializeXmlFile(this object value, string fileName)
        {
            bool isSuccess = false;
            FileStream stream = null;
            try
            {
                // FileMode.Create creates the file or truncates an existing one before
                // serialization starts, so a failure later in the call can leave the file empty or
                // partly written. FileShare.ReadWrite lets other handles open the file while it is
                // being written.
                stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                // A null value throws here, inside the try, so it returns false instead of
                // raising.
                var x = new XmlSerializer(value.GetType());
                x.Serialize(stream, value);
                isSuccess = true;
            }
            catch
            {
                isSuccess = false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            // True only when the whole object was written without an exception.
            return isSuccess;

        }
        /// <summary>
        /// XML文件反序列化
        /// </summary>
        public static object DeserializeXmlFile(this string fileName, Type type)
        {
            FileStream fs = null;
            try
            {
                // A missing or locked file, or XML that does not match type, is caught below and
                // yields null.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                var xs = new XmlSerializer(type);
                // The finally block closes the stream after the object is fully read and before
                // the caller receives it.
                return xs.Deserialize(fs);
            }
            catch
            {
                return null;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// XML系列化
        /// </summary>
        public static string SerializeXml(this object value)
        {
            if (value.IsNull()) return null;

            try
            {
                // The serializer is built for the value's runtime type, so a derived instance is
                // written with its own members.
                var xmldes = new XmlSerializer(value.GetType());
                var writer = new StringWriter();
                xmldes.Serialize(writer, value);
                // Because a StringWriter reports UTF-16, the XML declaration in the returned text
                // names utf-16 as its encoding.
                return writer.ToString();
            }
            catch { }
            return null;
        }
        /// <summary>
        /// XML反系列化.
        /// </summary>
        public static object DeserializeXml(this string xml, Type type)
        {
            // Both null and "" return null without building a serializer.
            if (xml.IsNullOrEmpty()) return null;

            try
            {
                using (TextReader sr = new StringReader(xml))
                {
                    var xmldes = new XmlSerializer(type);
                    return xmldes.Deserialize(sr);
                }
            }
            catch { }
            return null;
        }

        #endregion

        #region String
        /// <summary>
        /// 分隔字符串
        /// </summary>
        public static IEnumerable<string> Split(this string self, char separator)
        {
            // An instance method takes precedence over an extension method, so this calls
            // string.Split(char[]) and not this extension again.
            return self.Split(new char[] { separator });
        }

        public static IEnumerable<string> Split(this string self, string separator)
        {
            // Each character of separator is a separate delimiter, not the whole string. Example:
            // "a;b,c".Split(",;") gives "a", "b", "c".
            return self.Split(separator.ToCharArray());
        }

        /// <summary>
        /// 简单验证一个email地址
        /// </summary>
        public static bool IsValidEmailAddress(this string self)
        {
            // A new Regex is built on every call. The pattern expects a local part, an '@', one or
            // more labels each ending in '.', and a final part of 2 to 4 characters.
            var regex = new Regex(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$");
            return regex.IsMatch(self);
        }
        #endregion

        #region DateTime
        /// <summary>
        /// 把提供的这个日期﹝和时间﹞加上 7 天;
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime AddWeek(this DateTime dateTime)
        {
            // Uses plain calendar days, with no time-zone handling; the Kind is kept.
            return dateTime.AddDays(7);
        }
        /// <summary>
        /// 转化为UnixTime
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static long ToUnixTimestamp(this DateTime date)
        {
            var epoch = new System.DateTime(1970, 1, 1, 0, 0, 0);
            // Local and unspecified values are treated as local time and shifted to UTC, while UTC
            // values stay as they are. The subtraction ignores Kind. Example: 00:01:00 UTC on the
            // epoch day gives 60.
            var tp = date.ToUniversalTime() - epoch;
            // The cast drops fractional seconds, so 59.9 seconds after the epoch gives 59.
            return (long)tp.TotalSeconds;
        }


        /// <summary>
        /// RFC822
        /// </summary>
        public static string ToRFC822Time(this DateTime time)
        {
            // The invariant culture keeps day and month names in English, whatever the thread
            // culture is.
            string dt = time.ToString("ddd, dd MMM yyyy HH':'mm':'ss", System.Globalization.CultureInfo.InvariantCulture);
            // The offset from the "zzz" format has its colon removed, so "+08:00" becomes "+0800".
            dt += time.ToString(" zzz").Replace(":", "");
            return dt;
        }
        #endregion

        #region Stream
        /// <summary>
        /// 读取所有字符串的二进制数据。
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string ReadAllText(this Stream stream
          , Encoding encoding)
        {
            // Reading starts at the stream's current position. Disposing the reader also closes
            // the caller's stream, so the stream can't be used after this returns.
            using (var reader = new StreamReader(stream, encoding))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 读取所有字符串的二进制数据。
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static string ReadAllText(this Stream stream)
        {
            // UTF-8 is only the fallback. The reader still detects a byte-order mark and switches
            // encoding when one is present.
            return ReadAllText(stream, Encoding.UTF8);
        }

        /// <summary>
        /// 将流转换为二进制数据。
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] ToByteArray(this Stream stream)
        {
            // The whole stream, from its start, whatever its position; Read may return fewer bytes
            // than asked, so it is called until the buffer is full.
            var buffer = new byte[stream.Length];
            // Length and Position both require a seekable stream.
            stream.Position = 0;
            int read = 0, n;
            // If Read returns 0 before the buffer is full, the loop stops and the remaining bytes
            // stay zero.
            while (read < buffer.Length && (n = stream.Read(buffer, read, buffer.Length - read)) > 0)
                read += n;
            return buffer;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 循环执行参数中的action代理
        /// </summary>
        /// <param name="sequence"></param>
        /// <param name="action"></param>
        /// <typeparam name="T"></typeparam>
        public static void ExecEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            // Both arguments are checked before any item is visited, so a null action fails even
            // for an empty sequence.
            if (sequence == null)
            {
                throw new ArgumentNullException("sequence");
            }
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            foreach (var item in sequence)
            {
                // Items are handled in order on the calling thread. An exception from action stops
                // the loop, and later items are not visited.
                item.Exec(action);
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="action"></param>
        /// <typeparam name="T"></typeparam>
        public static void Exec<T>(this T obj, Action<T> action)
        {
            // The action is invoked directly; a null action throws NullReferenceException.
            action(obj);
        }


        /// <summary>
        /// This is not an iterator, so the null checks run when the method is called, but action
        /// runs only when the result is enumerated.
        /// </summary>
        public static IEnumerable<TResult> ExecEach<T, TResult>(this IEnumerable<T> sequence, Func<T, TResult> action)
        {
            if (sequence == null)
            {
                throw new ArgumentNullException("sequence");
            }
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }

            // Select is lazy, so each new enumeration calls action again for every item. Example:
            // calling Count() and then iterating runs action twice per item.
            return sequence.Select(_ => _.Exec(action));
        }
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="action"></param>
        /// <typeparam name="T"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        public static TResult Exec<T, TResult>(this T obj, Func<T, TResult> action)
        {
            return action(obj);
        }

        public static void AsyncExec<T>(this T obj, Action<T> action)
        {
            // This returns at once. With no callback and no EndInvoke call, the caller never
            // learns when the action finishes or whether it threw.
            action.BeginInvoke(obj, null, null);
        }

        public static void LockExec<T>(this T obj, Action<T> action)
            where T : class
        {
            // The object itself is the lock, so any other code that locks the same instance waits
            // for the action to finish. The class constraint rules out boxing, where each call
            // would lock a different copy.
            lock (obj)
            {
                action(obj);
            }
        }

        public static void ExecAndLogException<T>(this T obj, Action<T> action)
        {
            try
            {
                // Any exception is passed to the logging call and then rethrown, so callers still
                // see it. The other ExecAndLogException overloads below follow this pattern.
                action(obj);
            }
            catch (Exception ex)
            {
                ValtaVel.Utils.Function.WriteErrorLog(ex);

                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        public static void ExecAndLogException<T1, T2>(this T1 obj, T2 arg, Action<T1, T2> action)
        {
            try
            {
                // The extra argument is passed to the action unchanged, alongside obj.
                action(obj, arg);
            }
            catch (Exception ex)
            {
                ValtaVel.Utils.Function.WriteErrorLog(ex);

                throw;
            }
        }

        public static TResult ExecAndLogException<T, TResult>(this T obj, Func<T, TResult> func)
        {
            try
            {
                // On success the function's result is returned unchanged.
                return func(obj);
            }
            catch (Exception ex)
            {
                ValtaVel.Utils.Function.WriteErrorLog(ex);

                throw;
            }

        }

        public static TResult ExecAndLogException<T1, T2, TResult>(this T1 obj, T2 arg, Func<T1, T2, TResult> func)
        {
            try
            {
                // The two-argument form of the overload above, with the same log-then-rethrow
                // handling.
                return func(obj, arg);
            }
            catch (Exception ex)
            {
                ValtaVel.Utils.Function.WriteErrorLog(ex);

                throw;
            }

        }

        #endregion 方法
    }
}
