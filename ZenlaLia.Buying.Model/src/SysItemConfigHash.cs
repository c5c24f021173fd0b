namespace ZenlaLia.Buying.Model
{
    /// <summary>
    /// <para>系统标段默认项</para>
    /// <para>Buying_SysItemConfig</para>
    /// </summary>
    public static class SysItemConfigHash
    {
        /// <summary>
        /// 名称标题
        /// </summary>
        public const string Name = "Name";

        /// <summary>
        /// 名称描述
        /// </summary>
        public const string Description = "Description";

        /// <summary>
        /// 是否需要资质
        /// </summary>
        public const string Qualify = "Qualify";

        /// <summary>
        /// 需要资质描述
        /// </summary>
        public const string QualifyDesc = "QualifyDesc";

        /// <summary>
        /// 是否需要样品
        /// </summary>
        public const string Sample = "Sample";

        /// <summary>
        /// 需要样品描述
        /// </summary>
        public const string SampleDesc = "SampleDesc";

        /// <summary>
        /// 是否默认可以咨询
        /// </summary>
        public const string Consult = "Consult";

        /// <summary>
        /// 可以咨询描述
        /// </summary>
        public const string ConsultDesc = "ConsultDesc";

        /// <summary>
        /// 是否公开审核结果
        /// </summary>
        public const string ShowResult = "ShowResult";

        /// <summary>
        /// 公开审核结果描述
        /// </summary>
        public const string ResultDesc = "ResultDesc";

        /// <summary>
        /// 中标规则配置(1:比价法,2:均价法,3:最低价)
        /// </summary>
        public const string AuditWay = "AuditWay";
    }
}
