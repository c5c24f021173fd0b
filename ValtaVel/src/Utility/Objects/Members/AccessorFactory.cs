/*
 * Get and set accessors both come from MemberAccessor, which finds a public instance property by
 * name, falls back to a public field, and reads or writes through reflection. The two factories
 * ignore their flag and build a fresh accessor on every call. AccessorFactory just holds one of
 * each, and ObjectProbe reads through it.
 */
using System;
using System.Reflection;
using ValtaVel.Utility.Objects.Members.Accessor.Get;
using ValtaVel.Utility.Objects.Members.Accessor.Set;
using ValtaVel.Utility.Objects.Members.Accessor.Method;

namespace ValtaVel.Utility.Objects.Members
{
    /// <summary>
    /// 读取访问器
    /// </summary>
    public interface IGetAccessor : Accessor.IAccessor, IGet { }

    /// <summary>
    /// 设置访问器
    /// </summary>
    public interface ISetAccessor : Accessor.IAccessor, ISet { }

    /// <summary>
    /// 方法访问器
    /// </summary>
    public interface IMethodAccessor : Accessor.IAccessor, IMethod { }

    /// <summary>
    /// 访问器工厂：成员的读取与设置
    /// </summary>
    public class AccessorFactory
    {
        /// <summary>
        /// The two factories are kept as given, with no null check.
        /// </summary>
        public AccessorFactory(ISetAccessorFactory setAccessorFactory, IGetAccessorFactory getAccessorFactory)
        {
            SetAccessorFactory = setAccessorFactory;
            GetAccessorFactory = getAccessorFactory;
        }

        public ISetAccessorFactory SetAccessorFactory { get; private set; }

        public IGetAccessorFactory GetAccessorFactory { get; private set; }
    }

    /// <summary>
    /// 设置访问器工厂（反射）
    /// </summary>
    public class SetAccessorFactory : ISetAccessorFactory
    {
        /// <param name="allowCodeGeneration">不生成代码，总是使用反射</param>
        public SetAccessorFactory(bool allowCodeGeneration) { }

        /// <summary>
        /// Each call repeats the reflection lookup; an unknown name throws MissingMemberException
        /// here, not at Set.
        /// </summary>
        public ISetAccessor CreateSetAccessor(Type targetType, string name)
        {
            return new MemberAccessor(targetType, name);
        }
    }

    /// <summary>
    /// 读取访问器工厂（反射）
    /// </summary>
    public class GetAccessorFactory : IGetAccessorFactory
    {
        /// <param name="allowCodeGeneration">不生成代码，总是使用反射</param>
        public GetAccessorFactory(bool allowCodeGeneration) { }

        public IGetAccessor CreateGetAccessor(Type targetType, string name)
        {
            return new MemberAccessor(targetType, name);
        }
    }

    /// <summary>
    /// 公共实例属性或字段的反射访问器
    /// </summary>
    internal class MemberAccessor : IGetAccessor, ISetAccessor
    {
        /// <summary>
        /// Static and non-public members are never found.
        /// </summary>
        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance;
        private readonly PropertyInfo _property;
        private readonly FieldInfo _field;

        public MemberAccessor(Type targetType, string name)
        {
            Name = name;
            // The lookup is case-sensitive, and a property wins over a field of the same name.
            _property = targetType.GetProperty(name, Flags);
            if (_property != null)
                MemberType = _property.PropertyType;
            else
            {
                _field = targetType.GetField(name, Flags);
                if (_field == null)
                    throw new MissingMemberException(targetType.FullName, name);
                MemberType = _field.FieldType;
            }
        }

        public string Name { get; private set; }

        public Type MemberType { get; private set; }

        /// <summary>
        /// A null target throws, since both kinds of member are instance members.
        /// </summary>
        public object Get(object target)
        {
            return _property != null ? _property.GetValue(target, null) : _field.GetValue(target);
        }

        public void Set(object target, object value)
        {
            // A property without a setter makes SetValue throw, and so does a value of the wrong
            // type.
            if (_property != null)
                _property.SetValue(target, value, null);
            else
                _field.SetValue(target, value);
        }
    }
}
