namespace ZenlaLia_Buying.AdapterMode
{
    /// <summary>
    /// 对象适配器模式
    /// 适配器类的方法内部有被适配者类的引用
    /// </summary>
    public abstract class Adapter
    {
        /// <summary>
        /// 发送货物
        /// </summary>
        /// <returns></returns>
        public abstract bool SendOrder();
    }
}
