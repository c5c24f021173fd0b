namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>参标情况</para>
    /// <para>Buying_UserItem</para>
    /// </summary>
    public static class UserItemHash
    {
        /// <summary>
        /// ID
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 用户ID
        /// </summary>
        public const string U_Id = "U_Id";

        /// <summary>
        /// 标段ID
        /// </summary>
        public const string BI_Id = "BI_Id";

        /// <summary>
        /// 是否允许参与报价
        /// </summary>
        public const string AllowQuote = "AllowQuote";

        /// <summary>
        /// 是否通过资质审核
        /// </summary>
        public const string QualifyState = "QualifyState";

        /// <summary>
        /// 是否通过样品审核
        /// </summary>
        public const string SampleState = "SampleState";

        /// <summary>
        /// 是否通过保证金审核
        /// </summary>
        public const string SecurityState = "SecurityState";

        /// <summary>
        /// 参与报价轮数
        /// </summary>
        public const string QuoteItem = "QuoteItem";

        /// <summary>
        /// 是否允许申请咨询
        /// </summary>
        public const string AllowChat = "AllowChat";

        /// <summary>
        /// 是否中标
        /// </summary>
        public const string WinItem = "WinItem";

        /// <summary>
        /// 加入时间
        /// </summary>
        public const string JoinTime = "JoinTime";
    }
}
