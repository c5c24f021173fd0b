/*
 * Serializable holders: GroupInfo pairs a group id with an expiry time, and ParamInfo pairs a
 * parameter id with its value.
 */
using System;

namespace ValtaVel.Utility.Service.Permissions
{
    [Serializable]
    public class GroupInfo
    {
        public string GroupId { get; set; }
        public DateTime Expires { get; set; }
    }

    [Serializable]
    public class ParamInfo
    {
        public string ParamId { get; set; }
        public string ParamValue { get; set; }
    }
}
