/*
 * Each CreateAreaBusiness call builds a new AreaBusiness and returns it typed as IAreaBusiness;
 * nothing is cached, so no two calls hand back the same object.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZenlaLia.Buying.Business.Default;

namespace ZenlaLia.Buying.Business
{
    public class AreaBusinessFactory : IAreaBusinessFactory 
    {
        /// <summary>
        /// 获取实体类Area工厂方法
        /// </summary>
        /// <returns></returns>
        public IAreaBusiness CreateAreaBusiness()
        {
            return new AreaBusiness();
        }
    }
}
