/*
 * Admin index page; its load handler is empty, so it does no work.
 */
using System;
using System.Web.UI;
using OA.Model;
using OA.Business;

namespace ZenlaLia_Buying.Admin
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
