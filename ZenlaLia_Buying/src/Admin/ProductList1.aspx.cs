/*
 * Second admin product list page that pages through products 15 at a time. The current page comes
 * from the page query value, and the business layer fetches that page into _products for the
 * markup. Afterwards the paging figures from the query are copied to the pager control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ValtaVel.Database;
using OA.Model;
using OA.Business;
using ZenlaLia_Buying.Code;

namespace ZenlaLia_Buying.Admin
{
    public partial class ProductList1 : AuthPageBase
    {
        private Hashtable table = new Hashtable();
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
        override protected void OnLoad(EventArgs e)
        {
            PageStructure struc = new PageStructure()
            {
                PageSize = 15,
                CurrPage = 1
            };
            // A non-empty page value overrides the default of page 1.
            if (!string.IsNullOrEmpty(this.QueryParam("page")))
            {
                struc.CurrPage = this.QueryParam("page").ToInt(1);
            }
            // Emptied before adding because Hashtable.Add rejects a repeated key.
            table.Clear();
            table.Add("CurrPage", struc.CurrPage);
            table.Add("PageSize", struc.PageSize);
            _products = ProBll.GetRecordsforPage(table, struc);
            // Created after GetRecordsforPage so the pager sees the Counts and PageCount values
            // that struc holds at that point.
            pager.PageStruct = new PageStructure()
            {
                Counts = struc.Counts,
                CurrPage = struc.CurrPage,
                PageCount = struc.PageCount,
                PageSize = struc.PageSize
            };
        }
    }
}
