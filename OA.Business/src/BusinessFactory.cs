namespace OA.Business
{
    /// <summary>
    /// 业务类工厂基类
    /// </summary>
    public abstract class BusinessFactory : IBusinessFactory
    {
        /// <summary>
        /// 工厂的缺省构造函数，并制定只有抽象工厂类的派生类才可以引用其构造函数
        /// 减少错误的操作
        /// </summary>
        protected BusinessFactory()
        {

        }
    }
}
