namespace ValtaVel.Utility.Service.Permissions
{
	/// <summary>
	/// Each call is posted to the PermissionService setting plus the method name. Arguments go as
	/// form fields named after the parameters, so renaming a parameter changes the request.
	/// </summary>
	public interface IPermissionsClient 
	{
		/// <summary>
		/// 根据加盟商ID取得其代理加盟商信息：主要是代理施工队集合
		/// </summary>
		/// <param name="groupid">加盟商ID</param>
        [JSONContract(ConfigurationName = "PermissionService")]
		GroupInfo[] GetConsignGroupByGroupId(string groupid);

		/// <summary>
		/// 根据加盟商ID取得其加盟商信息：包括加盟商及代理施工队信息
		/// </summary>
		/// <param name="groupid">加盟商ID</param>
        [JSONContract(ConfigurationName = "PermissionService")]
		GroupInfo GetGroupById(int groupid);

		/// <summary>
		/// 根据加盟商ID，用户ID得登录用户具有的权限串
		/// </summary>
		/// <param name="userid">用户ID</param>
		/// <param name="groupid">加盟商ID</param>
        [JSONContract(ConfigurationName = "PermissionService")]
		string GetUserRightByGroupId(string userid, string groupid);

		/// <summary>
		/// 根据加盟商ID，城市ID使用获取参数存储包得参数内容
		/// </summary>
		/// <param name="franId">加盟商ID</param>
		/// <param name="cityId">城市ID</param>
        [JSONContract(ConfigurationName = "PermissionService")]
		ParamInfo[] GetParamInfo(string franId, string cityId);
	}
}
