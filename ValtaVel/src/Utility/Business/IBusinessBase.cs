using System;
using System.Collections.Generic;

namespace ValtaVel.Utility.Business
{
    /// <summary>
    /// IBusinessBase
    /// </summary>
    public interface IBusinessBase
    {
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

        #region 缓存
        /// <summary>
        /// 添加缓存：绝对过期
        /// </summary>
        void AddCacheObject(object key, object item);

        /// <summary>
        /// 添加缓存：相对过期
        /// </summary>
        /// <param name="expire">分</param>
        void AddCacheObject(object key, object item, int expire);

        /// <summary>
        /// 添加缓存：绝对过期
        /// </summary>
        void AddCacheObject(object key, object item, DateTime expire);

        /// <summary>
        /// 查询缓存
        /// </summary>
        object GetCacheObject(object key);

        /// <summary>
        /// 删除指定缓存
        /// </summary>
        void RemoveCacheObject(object key);

        /// <summary>
        /// 多应用服务器异步缓存
        /// </summary>
        /// <param name="isSyncKey">是否消息主键</param>
        void SyncCache(string key, bool isSyncKey);

        #endregion
    }
}
