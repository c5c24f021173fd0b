namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>标段扩展</para>
    /// <para>Buying_BuyingItemMore</para>
    /// </summary>
    public static class BuyingItemMoreHash
    {
        /// <summary>
        /// Id
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 摘牌规则(1.金额2.数量3.按比例)
        /// </summary>
        public const string InputType = "InputType";

        /// <summary>
        /// 是否需要资质审核(0.不需要1.需要)
        /// </summary>
        public const string NeedQualify = "NeedQualify";

        /// <summary>
        /// 是否需要缴纳保证金(0.不需要1.需要)
        /// </summary>
        public const string NeedSecurity = "NeedSecurity";

        /// <summary>
        /// 保证金
        /// </summary>
        public const string Security = "Security";

        /// <summary>
        /// 是否需要试样(0.不需要1.需要)
        /// </summary>
        public const string NeedSample = "NeedSample";

        /// <summary>
        /// 报价记录公开(0.密封)
        /// </summary>
        public const string ShowPrice = "ShowPrice";

        /// <summary>
        /// 审核结果公开(0.密封)
        /// </summary>
        public const string ShowResult = "ShowResult";
    }
}
