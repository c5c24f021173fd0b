using System;
using ValtaVel.Utility.Web;

namespace ValtaVel.Utility.Service.Permissions
{
    public class PermissionsClient : IPermissionsClient
    {
        public GroupInfo[] GetConsignGroupByGroupId(string groupid) { throw new NotImplementedException(); }
        public GroupInfo GetGroupById(int groupid) { throw new NotImplementedException(); }
        public string GetUserRightByGroupId(string userid, string groupid) { throw new NotImplementedException(); }
        public ParamInfo[] GetParamInfo(string franId, string cityId) { throw new NotImplementedException(); }
    }
}
