using System.Web;
using ValtaVel.Utils;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 一般处理程序基类，提供与 PageBase 相同的请求参数方法；实例保存每个请求的状态，不重用
    /// </summary>
    public class HandlerBase : IHttpHandler
    {
        private readonly PageUtility _utility = new PageUtility();

        public virtual bool IsReusable
        {
            get { return false; }
        }

        public virtual void ProcessRequest(HttpContext context)
        {
        }

        public string IPAddress
        {
            get { return _utility.GetIPAddress(); }
        }

        public bool IsPost
        {
            get { return _utility.IsPost; }
        }

        public bool IsGet
        {
            get { return _utility.IsGet; }
        }

        public string QueryParam(string name)
        {
            return QueryParam(name, string.Empty);
        }

        public string QueryParam(string name, string defValue)
        {
            return RequestParams.Text(_utility.GetQueryValue(name), defValue);
        }

        public string QueryParamGuid(string name)
        {
            return QueryParamGuid(name, System.Guid.Empty.ToString());
        }

        public string QueryParamGuid(string name, string defaultVal)
        {
            return RequestParams.Guid(_utility.GetQueryValue(name), defaultVal);
        }

        public int QueryParamInt16(string name)
        {
            return QueryParamInt16(name, 0);
        }

        public int QueryParamInt16(string name, short defValue)
        {
            return Function.SafeInt16(_utility.GetQueryValue(name), defValue);
        }

        public int QueryParamInt32(string name)
        {
            return QueryParamInt32(name, 0);
        }

        public int QueryParamInt32(string name, int defValue)
        {
            return Function.SafeInt32(_utility.GetQueryValue(name), defValue);
        }

        public double QueryParamFloat(string name)
        {
            return QueryParamFloat(name, 0);
        }

        public double QueryParamFloat(string name, double defValue)
        {
            return Function.SafeFloat(_utility.GetQueryValue(name), defValue);
        }

        public string FormParam(string name)
        {
            return FormParam(name, string.Empty);
        }

        public string FormParam(string name, string defValue)
        {
            return RequestParams.Text(_utility.GetFormValue(name), defValue);
        }

        public string FormParamGuid(string name)
        {
            return FormParamGuid(name, System.Guid.Empty.ToString());
        }

        public string FormParamGuid(string name, string defaultVal)
        {
            return RequestParams.Guid(_utility.GetFormValue(name), defaultVal);
        }

        public int FormParamInt16(string name)
        {
            return FormParamInt16(name, 0);
        }

        public int FormParamInt16(string name, short defValue)
        {
            return Function.SafeInt16(_utility.GetFormValue(name), defValue);
        }

        public int FormParamInt32(string name)
        {
            return FormParamInt32(name, 0);
        }

        public int FormParamInt32(string name, int defValue)
        {
            return Function.SafeInt32(_utility.GetFormValue(name), defValue);
        }

        public double FormParamFloat(string name)
        {
            return FormParamFloat(name, 0);
        }

        public double FormParamFloat(string name, double defValue)
        {
            return Function.SafeFloat(_utility.GetFormValue(name), defValue);
        }
    }
}
