/*
 * Holds an origin type, an interface type and the dynamic type built for that pair, so a caller
 * can find an already generated type by asking IsFrom with the origin and interface.
 */
using System;

namespace ValtaVel.Utility.Emit
{
    public class ProxyTypeBag
    {
        private Type _dynamicType;
        private Type _interfaceType;
        private Type _originType;

        public ProxyTypeBag() { }

        public ProxyTypeBag(Type origin, Type interf, Type dynamic)
        {
            _originType = origin;
            _interfaceType = interf;
            _dynamicType = dynamic;
        }

        /// <summary>
        /// Both types must match by Type equality; a bag made with the empty constructor matches
        /// only when both arguments are null.
        /// </summary>
        public bool IsFrom(Type origin, Type interf) { return _originType == origin && _interfaceType == interf; }

        public Type DynamicType { get { return _dynamicType; } set { _dynamicType = value; } }
        public Type InterfaceType { get { return _interfaceType; } set { _interfaceType = value; } }
        public Type OriginType { get { return _originType; } set { _originType = value; } }
    }
}
