/*
 * Gives generic handlers the same query and form helpers as PageBase, backed by a PageUtility made
 * with each instance. IsReusable is false, so ASP.NET does not reuse a handler across requests and
 * that state is never shared. Subclasses override ProcessRequest, which does nothing here.
 */
using System.Web;
using ValtaVel.Utils;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 一般处理程序基类，提供 PageBase 的请求方法；实例保存每个请求的状态，不重用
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
            // A missing or empty value falls back to defValue through RequestParams.Text.
            return RequestParams.Text(_utility.GetQueryValue(name), defValue);
        }

        public int QueryParamInt32(string name)
        {
            return QueryParamInt32(name, 0);
        }

        public int QueryParamInt32(string name, int defValue)
        {
            // Parsing and the fallback to defValue are left to Function.SafeInt32.
            return Function.SafeInt32(_utility.GetQueryValue(name), defValue);
        }

        public string FormParam(string name)
        {
            return FormParam(name, string.Empty);
        }

        public string FormParam(string name, string defValue)
        {
            return RequestParams.Text(_utility.GetFormValue(name), defValue);
        }
    }
}
