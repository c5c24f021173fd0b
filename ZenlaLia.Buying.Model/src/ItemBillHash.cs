namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>询单规格书记录</para>
    /// <para>Buying_ItmeBill</para>
    /// </summary>
    public static class ItemBillHash
    {
        /// <summary>
        /// 询价单号
        /// </summary>
        public const string BI_Id = "BI_Id";

        /// <summary>
        /// 父id
        /// </summary>
        public const string PId = "PId";

        /// <summary>
        /// 物料名称
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 配件名称
        /// </summary>
        public const string Equipment = "Equipment";

        /// <summary>
        /// 规格
        /// </summary>
        public const string Spec = "Spec";

        /// <summary>
        /// 型号
        /// </summary>
        public const string Model = "Model";

        /// <summary>
        /// 计量单位
        /// </summary>
        public const string Meter = "Meter";

        /// <summary>
        /// 数量
        /// </summary>
        public const string Amount = "Amount";

        /// <summary>
        /// 品牌及技术标准
        /// </summary>
        public const string Brand = "Brand";

        /// <summary>
        /// 交货期
        /// </summary>
        public const string Period = "Period";

        /// <summary>
        /// 接收部门
        /// </summary>
        public const string ReceiveDept = "ReceiveDept";

        /// <summary>
        /// 地点
        /// </summary>
        public const string Address = "Address";

        /// <summary>
        /// 备注
        /// </summary>
        public const string Remark = "Remark";

        /// <summary>
        /// 插入时间
        /// </summary>
        public const string AddTime = "AddTime";
    }
}
