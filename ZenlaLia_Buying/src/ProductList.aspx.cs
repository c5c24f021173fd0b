/*
 * Public product list page that loads every product through the business layer into _products on
 * each Page_Load, for the markup. ProBll lets another implementation be set before load.
 */
using System;
using System.Collections.Generic;
using OA.Model;
using OA.Business;

namespace ZenlaLia_Buying
{
    public partial class ProductList : System.Web.UI.Page
    {
        protected IList<Product> _products = new List<Product>();
        private IProductBusiness _proBll = new ProductBusinessFactory().CreateProductBusiness();
        /// <summary>
        /// 
        /// </summary>
        public IProductBusiness ProBll
        {
            get { return _proBll; }
            set { _proBll = value; }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            _products = ProBll.GetAllRecord();
        }
    }
}
