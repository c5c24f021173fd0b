namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 验证接口
    /// </summary>
    public interface IAuthPageBase
    {
        /// <summary>
        /// 验证权限
        /// </summary>
        int CheckPower(int power);

		/// <summary>
		/// 页面范围
		/// </summary>
        int PageScope { get; }

		/// <summary>
		/// 页面
		/// </summary>
        int MenuPage { get; }
    }
}
