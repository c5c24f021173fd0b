using System;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// IMessageBase
    /// </summary>
    public interface IMessageBase
    {
        /// <summary>
        /// 注册客户端请求
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="key">标识</param>
        /// <param name="script">执行脚本</param>
        void RegisterClientScriptBlock(Type type, string key, string script);

        /// <summary>
        /// 错误
        /// </summary>
        void MessageBox();

        /// <summary>
        /// 异常
        /// </summary>
        void MessageBox(Exception ex);

        /// <summary>
        /// 在客户端弹出信息
        /// </summary>
        /// <param name="sMessage">提示信息</param>
        void MessageBox(string sMessage);

        /// <summary>
        /// 在客户端弹出信息
        /// </summary>
        /// <param name="sMessage">提示信息</param>
        /// <param name="close">关闭窗口</param>
        void MessageBox(string sMessage, bool close);

        /// <summary>
        /// 在客户端弹出信息
        /// </summary>
        /// <param name="sMessage">提示信息</param>
        /// <param name="url">要跳转的url</param>
        void MessageBoxGo(string sMessage, string url);

        /// <summary>
        /// 弹出信息并自动跳页
        /// </summary>
        void MessageBoxGo(string sMessage, bool rawurl);

        /// <summary>
        /// 消息提示框
        /// </summary>
        void MessageBack(string sMessage);
    }
}
