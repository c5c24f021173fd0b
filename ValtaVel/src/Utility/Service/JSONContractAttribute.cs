/*
 * A method-only attribute carrying three strings: a request URL, a configuration name and a
 * method.
 */
using System;

namespace ValtaVel.Utility.Service
{
    [AttributeUsage(AttributeTargets.Method)]
    public class JSONContractAttribute : Attribute
    {
        public string RequestUrl { get; set; }
        public string ConfigurationName { get; set; }
        public string Method { get; set; }
    }
}
