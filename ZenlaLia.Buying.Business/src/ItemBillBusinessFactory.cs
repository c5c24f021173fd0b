/*
 * Each CreateItemBillBusiness call returns a new ItemBillBusiness as IItemBillBusiness and caches
 * nothing; members inherited from BusinessFactory are used as they are.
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
    public class ItemBillBusinessFactory : BusinessFactory, IItemBillBusinessFactory
    {
        /// <summary>
        /// 获取实体类ItemBill工厂方法
        /// </summary>
        /// <returns></returns>
        public IItemBillBusiness CreateItemBillBusiness()
        {
            return new ItemBillBusiness();
        }
    }
}
