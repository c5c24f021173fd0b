/*
 * Marks a class or interface as a JSON service and carries an optional description.
 */
using System;

namespace ValtaVel.Utility.Service
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class JSONServiceAttribute : Attribute
    {
        private string _description;
        public string Description
        {
            // A stored value that IsNotNull rejects is read back as string.Empty.
            get { return _description.IsNotNull() ? _description : string.Empty; }
            set { _description = value; }
        }
    }
}
