using System;
using System.Collections.Generic;

namespace ValtaVel.Utility.Web
{
    public class ScriptKey
    {
        public ScriptKey(Type type, string key) { }
    }
    public class ScriptDictionary
    {
        public string this[ScriptKey key] { get { throw new NotImplementedException(); } }
        public void Add(ScriptKey key, string script) { throw new NotImplementedException(); }
    }
}
