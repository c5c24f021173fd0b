namespace ZenlaLia.Buying.Business
{
    /// <summary>
    /// 业务类工厂接口
    /// </summary>
    public interface IBusinessFactory
    {
    }
}
