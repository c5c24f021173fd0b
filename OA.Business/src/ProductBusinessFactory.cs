/*
 * Hands out a new ProductBLL, typed as IProductBusiness, each time CreateProductBusiness is
 * called.
 */
using OA.Business.Default;

namespace OA.Business
{
    public class ProductBusinessFactory : IProductBusinessFactory
    {
        public IProductBusiness CreateProductBusiness()//用于装配抽象数据和具体数据的映射
        {
            return new ProductBLL();
        }
    }
}
