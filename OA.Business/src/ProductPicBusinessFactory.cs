/*
 * Returns a newly constructed ProductPicBLL as IProductPicBusiness on each
 * CreateProductPicBusiness call.
 */
using OA.Business.Default;

namespace OA.Business
{
    public class ProductPicBusinessFactory : IProductPicBusinessFactory
    {
        public IProductPicBusiness CreateProductPicBusiness()//用于装配抽象数据和具体数据的映射
        {
            return new ProductPicBLL();
        }
    }
}
