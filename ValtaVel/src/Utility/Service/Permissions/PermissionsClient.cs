/*
 * Each method hands its own name and arguments to Call. Call looks up the IPermissionsClient
 * method of that name, wraps it with the arguments in an InterceptedMethod, and returns whatever
 * the interceptor's AroundCall yields, cast to the method's return type.
 */
using ValtaVel.Utility.Emit;
using ValtaVel.Utility.Emit.Aop;

namespace ValtaVel.Utility.Service.Permissions
{
    /// <summary>
    /// 权限服务客户端：每个调用经 JSONClientInterceptor 按接口方法上的 JSONContract 发出
    /// </summary>
    public class PermissionsClient : IPermissionsClient
    {
        private readonly IAroundInterceptor _interceptor = new JSONClientInterceptor();

        private object Call(string name, params object[] arguments)
        {
            // The lookup is by name alone, so an overload on the interface would make GetMethod
            // throw.
            return _interceptor.AroundCall(new InterceptedMethod(typeof(IPermissionsClient).GetMethod(name), arguments));
        }

        public GroupInfo[] GetConsignGroupByGroupId(string groupid)
        {
            return (GroupInfo[])Call(nameof(GetConsignGroupByGroupId), groupid);
        }

        public GroupInfo GetGroupById(int groupid)
        {
            return (GroupInfo)Call(nameof(GetGroupById), groupid);
        }

        public string GetUserRightByGroupId(string userid, string groupid)
        {
            return (string)Call(nameof(GetUserRightByGroupId), userid, groupid);
        }

        public ParamInfo[] GetParamInfo(string franId, string cityId)
        {
            return (ParamInfo[])Call(nameof(GetParamInfo), franId, cityId);
        }
    }
}
