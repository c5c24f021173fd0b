using System;
using System.Collections.Generic;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// IPageBase
    /// </summary>
    public interface IPageBase
    {
        #region 用户信息及cookie
        /// <summary>
        /// 用户信息
        /// </summary>
        UserInfo UserInfo { get; set; }

        /// <summary>
        /// 添加用户信息
        /// </summary>
        /// <param name="user">用户信息</param>
        /// <param name="domain">域名</param>
        /// <param name="expires">过期日期</param>
        int AddUserInfo(UserInfo user, string domain, DateTime? expires);

        /// <summary>
        /// 是否登录
        /// </summary>
        bool IsAuthenticated { get; }

        #region SetCookie
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value);

        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="domain">域名</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, string domain);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="httpOnly">httpOnly</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, bool httpOnly);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="expires">过期时间</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, DateTime? expires);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="httpOnly">httpOnly</param>
        /// <param name="domain">.域名</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, bool httpOnly, string domain);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="httpOnly">httpOnly</param>
        /// <param name="expires">过期时间</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, bool httpOnly, DateTime? expires);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>
        /// <param name="domain">.域名</param>
        /// <param name="expires">过期时间</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, string domain, DateTime? expires);
        
        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>        
        /// <param name="httpOnly">httpOnly</param>
        /// <param name="domain">.域名</param>
        /// <param name="expires">过期时间</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, bool httpOnly, string domain, DateTime? expires);

        /// <summary>
        /// 设置Cookie
        /// </summary>
        /// <param name="name">名</param>
        /// <param name="value">值</param>        
        /// <param name="httpOnly">httpOnly</param>
        /// <param name="path">路径</param>
        /// <param name="domain">.域名</param>
        /// <param name="expires">过期时间</param>
        /// <returns>true:成功,false:失败</returns>
        bool SetCookie(string name, string value, bool httpOnly, string path, string domain, DateTime? expires);
        #endregion

        #region QueryParam
        /// <summary>
        /// QueryParam
        /// </summary>
        string QueryParam(string name);

        /// <summary>
        /// QueryParam
        /// </summary>
        string QueryParam(string name, string defValue);

        /// <summary>
        /// QueryParamGuid
        /// </summary>
        string QueryParamGuid(string name);

        /// <summary>
        /// QueryParamGuid
        /// </summary>
        string QueryParamGuid(string name, string defaultVal);

        /// <summary>
        /// QueryParamInt16
        /// </summary>
        int QueryParamInt16(string name);

        /// <summary>
        /// QueryParamInt16
        /// </summary>
        int QueryParamInt16(string name, short defValue);

        /// <summary>
        /// QueryParamInt32
        /// </summary>
        int QueryParamInt32(string name);

        /// <summary>
        /// QueryParamInt32
        /// </summary>
        int QueryParamInt32(string name, int defValue);

        /// <summary>
        /// QueryParamFloat
        /// </summary>
        double QueryParamFloat(string name);

        /// <summary>
        /// QueryParamFloat
        /// </summary>
        double QueryParamFloat(string name, double defValue);

        /// <summary>
        /// FormParam
        /// </summary>
        string FormParam(string name);

        /// <summary>
        /// FormParam
        /// </summary>
        string FormParam(string name, string defValue);

        /// <summary>
        /// FormParamGuid
        /// </summary>
        string FormParamGuid(string name);

        /// <summary>
        /// FormParamGuid
        /// </summary>
        string FormParamGuid(string name, string defaultVal);

        /// <summary>
        /// FormParamInt16
        /// </summary>
        int FormParamInt16(string name);

        /// <summary>
        /// FormParamInt16
        /// </summary>
        int FormParamInt16(string name, short defValue);

        /// <summary>
        /// FormParamInt32
        /// </summary>
        int FormParamInt32(string name);

        /// <summary>
        /// FormParamInt32
        /// </summary>
        int FormParamInt32(string name, int defValue);

        /// <summary>
        /// FormParamFloat
        /// </summary>
        double FormParamFloat(string name);

        /// <summary>
        /// FormParamFloat
        /// </summary>
        double FormParamFloat(string name, double defValue);
        #endregion

        #endregion        

        #region 请求信息

        /// <summary>
        /// IP地址
        /// </summary>
        string IPAddress { get; }

        /// <summary>
        /// 是否是Post提交
        /// </summary>
        bool IsPost { get; }

        /// <summary>
        /// 是否是Get提交
        /// </summary>
        bool IsGet { get; }
        #endregion

        #region 请求参数 Params
        /// <summary>
        /// 请求参数列表
        /// </summary>
        IDictionary<string, string> ParamsInfo { get; }

        /// <summary>
        /// 请求参数
        /// </summary>
        /// <param name="param">参数名</param>
        string GetParamsInfo(string param);
        #endregion

        #region 验证
        /// <summary>
        /// 对象新旧值比较
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="oldObject">旧对象</param>
        /// <param name="newObject">新对象</param>
        string CompareProperties<T>(T oldObject, T newObject) where T : class;
        #endregion

        #region 页面跳转
        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="url">url</param>
        void Page_GoTo(string url);

        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="url">url</param>
        /// <param name="endResponse">终止当前页的执行</param>
        void Page_GoTo(string url, bool endResponse);
        
        /// <summary>
        /// 页面跳转
        /// </summary>
        void Page_GoToErr(string ID);

        /// <summary>
        /// 页面跳转
        /// </summary>
        /// <param name="endResponse">终止当前页的执行</param>
        void Page_GoToErr(string ID, bool endResponse);
        #endregion

        #region 日志

        /// <summary>
        /// 保存错误日志
        /// </summary>
        void WriteErrorLog(Exception ex);

        /// <summary>
        /// 保存错误日志
        /// </summary>
        void WriteErrorLog(string message);
        #endregion
        
        #region 文件上传
		/// <summary>
		/// 上传文件
		/// </summary>
		UploadFileCollection UploadFiles { get; }
        #endregion

        #region 缓存
        /// <summary>
        /// 添加缓存：绝对过期
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="item">item</param>
        void AddCacheObject(object key, object item);

        /// <summary>
        /// 添加缓存：相对过期
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="item">item</param>
        /// <param name="expire">分</param>
        void AddCacheObject(object key, object item, int expire);

        /// <summary>
        /// 添加缓存：绝对过期
        /// </summary>
        /// <param name="key">key</param>
        /// <param name="item">item</param>
        /// <param name="expire">过期</param>
        void AddCacheObject(object key, object item, DateTime expire);

        /// <summary>
        /// 查询缓存
        /// </summary>
        /// <param name="key">key</param>
        object GetCacheObject(object key);

        /// <summary>
        /// 删除指定缓存
        /// </summary>
        /// <param name="key">key</param>
        void RemoveCacheObject(object key);

        /// <summary>
        /// 多应用服务器异步缓存
        /// </summary>
        /// <param name="isSyncKey">是否消息主键</param>
        void SyncCache(string key, bool isSyncKey);

        #endregion
    }
}
