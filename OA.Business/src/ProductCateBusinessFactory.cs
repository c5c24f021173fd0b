/*
 * Builds a fresh ProductCateBLL on every call and returns it as IProductCateBusiness.
 */
using OA.Business.Default;

namespace OA.Business
{
    public class ProductCateBusinessFactory : IProductCateBusinessFactory
    {
        public IProductCateBusiness CreateProductCateBusiness()//用于装配抽象数据和具体数据的映射
        {
            return new ProductCateBLL();
        }
    }
}
