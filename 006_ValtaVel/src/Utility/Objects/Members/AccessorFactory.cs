using System;
using ValtaVel.Utility.Objects.Members.Accessor.Get;
using ValtaVel.Utility.Objects.Members.Accessor.Set;
using ValtaVel.Utility.Objects.Members.Accessor.Method;

namespace ValtaVel.Utility.Objects.Members
{
    public interface IGetAccessor : Accessor.IAccessor, IGet { }
    public interface ISetAccessor : Accessor.IAccessor, ISet { }
    public interface IMethodAccessor : Accessor.IAccessor, IMethod { }

    public class AccessorFactory
    {
        public AccessorFactory(ISetAccessorFactory set, IGetAccessorFactory get) { throw new NotImplementedException(); }
    }
    public class SetAccessorFactory : ISetAccessorFactory
    {
        public SetAccessorFactory(bool allowCodeGeneration) { }
        public ISetAccessor CreateSetAccessor(Type targetType, string name) { throw new NotImplementedException(); }
    }
    public class GetAccessorFactory : IGetAccessorFactory
    {
        public GetAccessorFactory(bool allowCodeGeneration) { }
        public IGetAccessor CreateGetAccessor(Type targetType, string name) { throw new NotImplementedException(); }
    }
    public class ReflectionInfo
    {
        public static ReflectionInfo GetInstance(Type type) { throw new NotImplementedException(); }
        public string[] ReadableSimpleMemberNames { get { throw new NotImplementedException(); } }
    }
    public static class ObjectProbe
    {
        public static object GetMember(object obj, string name, AccessorFactory factory) { throw new NotImplementedException(); }
    }
}
