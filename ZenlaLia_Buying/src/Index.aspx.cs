/*
 * Home page built on PageBase. It holds a product-category business object, replaceable through
 * ProCateBll, and a log4net logger named ApplicationErrorLog. OnInit only runs the base init.
 */
using System;
using OA.Model;
using OA.Business;
using log4net;
using ZenlaLia_Buying.Code;

namespace ZenlaLia_Buying
{
    public partial class Index : PageBase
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

        private ILog log = log4net.LogManager.GetLogger("ApplicationErrorLog");
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
    }
}
