namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// 模型基类接口
    /// </summary>
    /// <typeparam name="T">泛型</typeparam>
    public interface IModelBase<T>
    {
        #region 定义属性、方法===================================

        /// <summary>
        /// ID
        /// </summary>
        T Id { get; set; }


        /// <summary>
        /// 判断ModelBase泛型的类型是否与obj相同
        /// </summary>
        bool Equals(object obj);

        /// <summary>
        /// 返回ModelBase泛型的Hash值

        /// </summary>
        int GetHashCode();


        #endregion
    }
}
