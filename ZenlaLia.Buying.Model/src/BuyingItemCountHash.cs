namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>标段参与数</para>
    /// <para>Buying_BuyingItemCount</para>
    /// </summary>
    public static class BuyingItemCountHash
    {
        /// <summary>
        /// Id
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 浏览次数
        /// </summary>
        public const string BrowseNum = "BrowseNum";

        /// <summary>
        /// 参与人数
        /// </summary>
        public const string JoinNum = "JoinNum";

        /// <summary>
        /// 资质人数
        /// </summary>
        public const string QualifyNum = "QualifyNum";

        /// <summary>
        /// 已提交样品人数
        /// </summary>
        public const string SampleNum = "SampleNum";

        /// <summary>
        /// 已提交保证金人数
        /// </summary>
        public const string SecurityNum = "SecurityNum";

        /// <summary>
        /// 报价人数
        /// </summary>
        public const string PriceNum = "PriceNum";

        /// <summary>
        /// 接收报价人数
        /// </summary>
        public const string AgreeNum = "AgreeNum";
    }
}
