/*
 * Runs PageBase's cookie step, then CheckPower against MenuPage. A nonzero result registers the
 * reason through MessageBack, writes the registered scripts in place of any earlier output, and
 * ends the response.
 */
using System;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 需验证的页面基类：在页面自身的 Init/Load 之前按 MenuPage 检查登录、产品期限与权限
    /// </summary>
    public class AuthPageBase : PageBase, IAuthPageBase
    {
        // Index is the CheckPower result: 1 未登录, 3 无权限, 4 产品过期.
        private static readonly string[] Reasons = { "", "用户未登录", "", "用户无权限", "用户产品过期" };
        private int _pageScope;

        public int PageScope
        {
            get { return _pageScope; }
        }

        /// <summary>
        /// 页面的权限代码，0 只要求登录且产品未过期
        /// </summary>
        public virtual int MenuPage
        {
            get { return 0; }
        }

        public int CheckPower(int power)
        {
            // PageUtility fills _pageScope, so PageScope reflects the last check.
            return PageUtility.CheckPower(UserInfo, power, out _pageScope);
        }

        /// <summary>
        /// 检查未通过时提示原因并结束请求，页面自身的代码不再执行
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // The base runs first: it loads the login cookie into Context.User before the check.
            base.OnPreInit(e);
            int result = CheckPower(MenuPage);
            if (result != 0)
            {
                MessageBack(Reasons[result]);
                // Render never runs after End, so the registered script is written here once
                // earlier output is cleared.
                Response.Clear();
                WriteScriptBlocks(Response.Output);
                Response.End();
            }
        }
    }
}
