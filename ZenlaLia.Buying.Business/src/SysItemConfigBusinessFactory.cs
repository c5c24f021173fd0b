/*
 * Each CreateSysItemConfigBusiness call builds a new SysItemConfigBusiness and returns it as
 * ISysItemConfigBusiness, keeping no instance between calls; other members come unchanged from
 * BusinessFactory.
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
    public class SysItemConfigBusinessFactory : BusinessFactory, ISysItemConfigBusinessFactory
    {
        /// <summary>
        /// 获取实体类SysItemConfig工厂方法
        /// </summary>
        /// <returns></returns>
        public ISysItemConfigBusiness CreateSysItemConfigBusiness()
        {
            return new SysItemConfigBusiness();
        }
    }
}
