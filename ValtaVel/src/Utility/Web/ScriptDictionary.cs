/*
 * ScriptKey lets a type and a string together serve as a dictionary key, equal when both parts
 * match. ScriptDictionary adds nothing to OrderedDictionary.
 */
using System;
using System.Collections.Specialized;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 脚本块的键：类型加标识
    /// </summary>
    public class ScriptKey
    {
        private readonly Type _type;
        private readonly string _key;

        public ScriptKey(Type type, string key)
        {
            _type = type;
            // A null key becomes an empty key, so null and "" compare equal and hashing never
            // meets null.
            _key = key ?? string.Empty;
        }

        public override bool Equals(object obj)
        {
            var other = obj as ScriptKey;
            return other != null && other._type == _type && other._key == _key;
        }

        public override int GetHashCode()
        {
            return Utils.Function.CombineHashCodes(_type == null ? 0 : _type.GetHashCode(), _key.GetHashCode());
        }
    }

    /// <summary>
    /// 已注册的脚本块，按注册顺序；未注册的键读出 null
    /// </summary>
    public class ScriptDictionary : OrderedDictionary
    {
    }
}
