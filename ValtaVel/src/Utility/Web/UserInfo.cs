/*
 * Serializable identity record for a user: Name returns UserId, AuthenticationType is fixed, and
 * IsAuthenticated always returns true, so any instance reports itself authenticated. The other
 * properties are plain settable values.
 */
using System;
using System.Security.Principal;
using ValtaVel.Utility.Service.Permissions;

namespace ValtaVel.Utility.Web
{
    [Serializable]
    public class UserInfo : IIdentity
    {
        public string Id { get; set; }
        public string UserId { get; set; }
        public string CityId { get; set; }
        public string CityName { get; set; }
        public string Lastip { get; set; }
        public string LastTime { get; set; }
        public GroupInfo[] Group { get; set; }
        public string GroupId { get; set; }
        public string Name { get { return UserId; } }
        public string AuthenticationType { get { return "ValtaVel"; } }
        public bool IsAuthenticated { get { return true; } }
    }
}
