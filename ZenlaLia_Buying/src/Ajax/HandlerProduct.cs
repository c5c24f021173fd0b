/*
 * Answers GET requests for the product list slider with up to eight products of one subcategory,
 * serialized as JSON. The subcategory comes from the cateId query value. The limit of 8 is passed
 * as TopNum to GetRecords.
 */
using System.Collections;
using System.Collections.Generic;
using OA.Business;
using OA.Model;
using ValtaVel.Utils;

namespace ZenlaLia_Buying.Ajax
{
    /// <summary>
    /// 产品列表项页SuperSlide
    /// </summary>
    public class HandlerProduct : ValtaVel.Utility.Web.HandlerBase
    {
        private IProductBusiness ProBll = new ProductBusinessFactory().CreateProductBusiness();
        private Hashtable hashtable = new Hashtable();

        private IList<Product> _products = new List<Product>();
        /// <summary>
        /// 
        /// </summary>
        /// <param name="context"></param>
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Other request methods get this content type and an empty body.
            context.Response.ContentType = "text/plain";         
            if (IsGet)
            { 
                int cateId = QueryParamInt32("cateId");
                hashtable.Add(Em_Product.subcateId, cateId);
                hashtable.Add(Em_Product.TopNum, 8);
                _products = ProBll.GetRecords(hashtable);
                foreach (Product item in _products)
                {
                    // Both parameter fields are blanked before serializing, so the JSON carries
                    // empty strings in place of their contents.
                    item.main_param = "";
                    item.detail_param = "";
                }
                context.Response.Write(Json.ToJson<Product>(_products));
            }

        }
      
    }
}
