namespace OA.Business
{
    /// <summary>
    /// 产品分类表业务类工厂类的抽象接口
    /// </summary>
    /// <remarks>
    /// 主要实现对整体的业务逻辑实现类的统一管理
    /// 通过实现工厂类的模式当切换具体数据库时
    /// 也可以直接通过修改配置文件直接应用不同的逻辑类
    /// 实现直接切换底层的业务逻辑
    /// 进行这种设计的目的是为了实现在多层的架构过程中
    /// 便于具体的实现之间的切换，而不需要进行重新的编译工作
    /// 达到提高软件的可变性和扩展性的做法
    /// </remarks>
    public interface IProductCateBusinessFactory
    {
        /// <summary>
        /// 产生具体的对应于数据下的业务逻辑实现对象
        /// </summary>
        /// <returns>返回具体的业务逻辑实现对象</returns>
        IProductCateBusiness CreateProductCateBusiness();
    }
}
