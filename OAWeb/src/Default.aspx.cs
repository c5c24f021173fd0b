/*
 * Fills a protected category list on each page load, using a business object that a factory builds
 * when the page is constructed.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using OA.Model;
using OA.Business;


namespace OAWeb
{
    public partial class Default : System.Web.UI.Page
    {
        public IProductCateBusiness ProCateBll
        {
            set;
            get;
        } = new ProductCateBusinessFactory().CreateProductCateBusiness();
        protected IList<ProductCate> categories = new List<ProductCate>();
        protected void Page_Load(object sender, EventArgs e)
        {
            // There is no IsPostBack check, so the list is reloaded on postbacks as well.
            categories = ProCateBll.GetAllRecord();

        }

    }
}
