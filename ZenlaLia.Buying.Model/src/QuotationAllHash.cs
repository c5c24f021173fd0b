namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>报价总列表</para>
    /// <para>Buying_QuotationAll</para>
    /// </summary>
    public static class QuotationAllHash
    {
        /// <summary>
        /// 序号
        /// </summary>
        public const string Id = "Id";

        /// <summary>
        /// 报价编号
        /// </summary>
        public const string UI_Id = "UI_Id";

        /// <summary>
        /// 标段编号
        /// </summary>
        public const string BI_Id = "BI_Id";

        /// <summary>
        /// 报价用户
        /// </summary>
        public const string U_Id = "U_Id";

        /// <summary>
        /// 报价公司
        /// </summary>
        public const string Company = "Company";

        /// <summary>
        /// 联系电话
        /// </summary>
        public const string Telephone = "Telephone";

        /// <summary>
        /// 报价方式(0.专家登录报价1.专家在线报价2.扫描上传)
        /// </summary>
        public const string QuoteWay = "QuoteWay";

        /// <summary>
        /// 货款总额
        /// </summary>
        public const string BillSum = "BillSum";

        /// <summary>
        /// 运费
        /// </summary>
        public const string Carriage = "Carriage";

        /// <summary>
        /// 其他费用
        /// </summary>
        public const string OtherMoney = "OtherMoney";

        /// <summary>
        /// 总报价
        /// </summary>
        public const string AllMoney = "AllMoney";

        /// <summary>
        /// 报价时间
        /// </summary>
        public const string QuoteTime = "QuoteTime";

        /// <summary>
        /// 备注
        /// </summary>
        public const string Remark = "Remark";

        /// <summary>
        /// 第几轮报价
        /// </summary>
        public const string QuoteNum = "QuoteNum";

        /// <summary>
        /// 报价展示方式(三种) 0.单价制 1.总价制 3.文本制
        /// </summary>
        public const string ShowPrice = "ShowPrice";
    }
}
