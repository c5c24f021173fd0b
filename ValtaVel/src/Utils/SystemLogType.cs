using System.Net.Mail;
using System.Security.Cryptography;

namespace ValtaVel.Utils
{
	#region 系统类型常量

	/// <summary>
	/// 日志类型
	/// </summary>
	public enum SystemLogType
	{
		/// <summary>
		/// 登录
		/// </summary>
		Login = 1,
		/// <summary>
		/// 退出
		/// </summary>
		Logout = 2,
		/// <summary>
		/// 添加
		/// </summary>
		New = 3,
		/// <summary>
		/// 修改
		/// </summary>
		Edit = 4,
		/// <summary>
		/// 查询
		/// </summary>
		Query = 5,
		/// <summary>
		/// 显示
		/// </summary>
		View = 6,
		/// <summary>
		/// 删除
		/// </summary>
		Delete = 7
	}

	#endregion
}
