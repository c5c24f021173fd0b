/*
 * Each CreateBillQuotationBusiness call builds a new BillQuotationBusiness and returns it as
 * IBillQuotationBusiness, keeping no instance between calls; every other member comes unchanged
 * from BusinessFactory.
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
    public class BillQuotationBusinessFactory : BusinessFactory, IBillQuotationBusinessFactory
    {
        /// <summary>
        /// 获取实体类BillQuotation工厂方法
        /// </summary>
        /// <returns></returns>
        public IBillQuotationBusiness CreateBillQuotationBusiness()
        {
            return new BillQuotationBusiness();
        }
    }
}
