/*
 * Each CreateBuyingItemBusiness call builds a new BuyingItemBusiness and returns it as
 * IBuyingItemBusiness, keeping no instance between calls; every other member comes unchanged from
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
    public class BuyingItemBusinessFactory : BusinessFactory, IBuyingItemBusinessFactory
    {
        /// <summary>
        /// 获取实体类BuyingItem工厂方法
        /// </summary>
        /// <returns></returns>
        public IBuyingItemBusiness CreateBuyingItemBusiness()
        {
            return new BuyingItemBusiness();
        }
    }
}
