namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>报价记录</para>
    /// <para>Buying_BillQuotation</para>
    /// </summary>
    public static class BillQuotationHash
    {
        /// <summary>
        /// Id
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 询单规格书Id
        /// </summary>
        public const string BI_Id = "BI_Id";

        /// <summary>
        /// 询价详细Id
        /// </summary>
        public const string IB_Id = "IB_Id";

        /// <summary>
        /// 用户Id
        /// </summary>
        public const string U_Id = "U_Id";

        /// <summary>
        /// 报价
        /// </summary>
        public const string Price = "Price";

        /// <summary>
        /// 报价数量
        /// </summary>
        public const string Amount = "Amount";

        /// <summary>
        /// 备注
        /// </summary>
        public const string Remark = "Remark";

        /// <summary>
        /// 品牌
        /// </summary>
        public const string Brand = "Brand";

        /// <summary>
        /// 交货期
        /// </summary>
        public const string Period = "Period";

        /// <summary>
        /// 报价时间
        /// </summary>
        public const string QuoTime = "QuoTime";

        /// <summary>
        /// 交易结果状态(1:已中标,2:已落标)
        /// </summary>
        public const string State = "State";

        /// <summary>
        /// 无交易结果状态(1:你不在该标段内,2:该标已结束,3:试样未通过)
        /// </summary>
        public const string NoState = "NoState";

        /// <summary>
        /// 接收确认（1：已接收）
        /// </summary>
        public const string QA_Id = "QA_Id";
    }
}
