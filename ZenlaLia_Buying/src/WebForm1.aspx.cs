/*
 * Loads all product categories into categories on every Page_Load, for use by the page markup. The
 * category business object is created by ProductCateBusinessFactory when the page is built. It can
 * be swapped through ProCateBll before the load event runs.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using OA.Model;
using OA.Business;


namespace ZenlaLia_Buying
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        private IProductCateBusiness _proCateBll = new ProductCateBusinessFactory().CreateProductCateBusiness();
        /// <summary>
        /// 
        /// </summary>
        public IProductCateBusiness ProCateBll
        {
            get { return _proCateBll; }
            set { _proCateBll = value; }
        }
        /// <summary>
        /// Starts as an empty list, so the markup sees no categories if it renders before Page_Load
        /// fills this.
        /// </summary>
        protected IList<ProductCate> categories = new List<ProductCate>();
        protected void Page_Load(object sender, EventArgs e)
        {
            categories = ProCateBll.GetAllRecord();
        }
        
    }
}
