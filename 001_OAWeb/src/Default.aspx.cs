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
        /// <summary>
        /// Not assigned here; must be set before Page_Load runs, or the call below throws
        /// NullReferenceException.
        /// </summary>
        public IProductCateBusiness ProCateBll
        {
            set;
            get;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Result is kept only in a local and dropped when the method returns.
            IList<ProductCate> li = ProCateBll.GetAllRecord();

        }

    }
}
