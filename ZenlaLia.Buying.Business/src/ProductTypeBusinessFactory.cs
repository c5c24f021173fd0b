/*
 * Each CreateProductTypeBusiness call builds a fresh ProductTypeBusiness and returns it as
 * IProductTypeBusiness. This factory has no base class besides object and keeps no instance.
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
    public class ProductTypeBusinessFactory : IProductTypeBusinessFactory
    {
        /// <summary>
        /// 获取实体类ProductType工厂方法
        /// </summary>
        /// <returns></returns>
        public IProductTypeBusiness CreateProductTypeBusiness()
        {
            return new ProductTypeBusiness();
        }
    }
}
