namespace OA.Business
{
    /// <summary>
    /// 产品基础信息表业务类工厂类的抽象接口
    /// </summary>
    public interface IProductBusinessFactory
    {
        /// <summary>
        /// 产生具体的对应于数据下的业务逻辑实现对象
        /// </summary>
        /// <returns>返回具体的业务逻辑实现对象</returns>
        IProductBusiness CreateProductBusiness();
    }
}
