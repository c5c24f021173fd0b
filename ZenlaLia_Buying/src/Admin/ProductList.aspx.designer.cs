namespace ZenlaLia_Buying.Admin
{
    public partial class ProductList
    {
        /// <summary>
        /// pager 控件。
        /// </summary>
        protected global::ZenlaLia.Public.Control.Pagination pager;
    }
}
