/*
 * Caches, once per type, the names of public instance properties and fields whose type holds a
 * single value. The list is built on the first request and then shared.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace ValtaVel.Utility.Objects
{
    /// <summary>
    /// 类型的成员信息（每个类型一份）
    /// </summary>
    public class ReflectionInfo
    {
        /// <summary>
        /// GetOrAdd may run the builder twice under a race, but only one result is kept.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, ReflectionInfo> Instances =
            new ConcurrentDictionary<Type, ReflectionInfo>();

        private ReflectionInfo(Type type)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance;
            // Properties come first, then fields; write-only properties and indexers are left out.
            ReadableSimpleMemberNames = type.GetProperties(flags)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && IsSimple(p.PropertyType))
                .Select(p => p.Name)
                .Concat(type.GetFields(flags).Where(f => IsSimple(f.FieldType)).Select(f => f.Name))
                .ToArray();
        }

        /// <summary>
        /// 取类型的成员信息
        /// </summary>
        public static ReflectionInfo GetInstance(Type type)
        {
            return Instances.GetOrAdd(type, t => new ReflectionInfo(t));
        }

        /// <summary>
        /// 可读的简单类型（基元、枚举、字符串、decimal、日期、Guid 及其可空类型）公共属性和字段名
        /// </summary>
        public string[] ReadableSimpleMemberNames { get; private set; }

        /// <summary>
        /// 简单类型：一个值，而非有成员的对象（DataSession 据此绑定参数、映射行）
        /// </summary>
        internal static bool IsSimple(Type type)
        {
            // Nullable types are judged by their underlying type, so int? counts like int; arrays
            // such as byte[] never count.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                   || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan)
                   || type == typeof(Guid);
        }
    }
}
