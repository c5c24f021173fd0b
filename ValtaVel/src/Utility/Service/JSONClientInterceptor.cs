/*
 * Replaces a proxied interface call with an HTTP POST whose form body carries the call's
 * arguments, then turns the JSON reply into the method's return type. AroundCall reads the
 * JSONContractAttribute on the intercepted method to build the URL, encodes each argument in
 * parameter order, sends the request and deserializes the response. Any failure along the way,
 * including a missing attribute, ends in the catch and yields null.
 */
using System;

namespace ValtaVel.Utility.Service
{
    /// <summary>
    /// JSON客户端替代WebService
    /// </summary>
    class JSONClientInterceptor : ValtaVel.Utility.Emit.Aop.IAroundInterceptor
    {
        public object AroundCall(ValtaVel.Utility.Emit.InterceptedMethod intercepted)
        {
            var method = intercepted.Method;
            // Without a method there is nothing to route, so the call is only logged and answers
            // null.
            if(method == null)
            {                             
                ValtaVel.Utils.Function.WriteDebugLog(string.Format("{0}=null", intercepted));
                return null;
            }
            ValtaVel.Utils.HttpHelpers helper = null;

            try
            {
                var attribute = method.GetAttribute<JSONContractAttribute>();
                if (attribute != null)
                {
                    helper = new ValtaVel.Utils.HttpHelpers(ValtaVel.Utils.Verb.POST);
                    // An explicit RequestUrl wins over the configured one. For GetGroupById,
                    // marked only with ConfigurationName = "PermissionService", the URL is the
                    // Setting value for that name followed by "/GetGroupById".
                    helper.Url = (attribute.RequestUrl.IsNullOrEmpty() ? ValtaVel.Utils.Function.Setting(attribute.ConfigurationName) : attribute.RequestUrl) 
                        +"/" + (attribute.Method.IsNullOrEmpty() ? method.Name : attribute.Method); 
                }
                else
                {
                    // Thrown only to reach the catch below, so a method without the attribute
                    // returns null rather than failing.
                    throw new System.ArgumentNullException("JSONContractAttribute");
                }

                ValtaVel.Utils.Function.WriteDebugLog(string.Format("JSONClient url = {0}", helper.Url)); 

                //Post参数
                var parameterInfos = method.GetParameters();
                // With no parameters, PostData is never set here.
                if (parameterInfos.Length > 0)
                {
                    var parameters = intercepted.Arguments;
                    for (int i = 0; i < parameterInfos.Length; i++)
                    {
                        string value;
                        //基本类型
                        if (parameterInfos[i].ParameterType == typeof(string) || parameterInfos[i].ParameterType.IsValueType)
                        {
                            // A null string argument throws here, so the whole call returns null.
                            value = parameters[i].ToString();
                        }
                        //复合类型
                        else
                        {
                            value = parameters[i].SerializeJson();
                        }

                        // Pairs follow parameter order, for example userid=5&groupid=7; each value is
                        // URL-encoded as the form body needs.
                        value = System.Net.WebUtility.UrlEncode(value);
                        if (i == 0)
                        {
                            helper.PostData = parameterInfos[i].Name + "=" + value;
                        }
                        else
                        {
                            helper.PostData += "&" + parameterInfos[i].Name + "=" + value;
                        }
                    }
                }

                ValtaVel.Utils.Function.WriteDebugLog(string.Format("JSONClient PostData = {0}", helper.PostData)); 

                string responseValue = helper.GetResponseData();
                ValtaVel.Utils.Function.WriteDebugLog(string.Format("responseValue={0}", responseValue)); 

                return responseValue.DeserializeJson(method.ReturnType);
            }
            catch {
				// Callers cannot tell a failed call from a service that returned null.
				return null;
			}
        }		
    }
}
