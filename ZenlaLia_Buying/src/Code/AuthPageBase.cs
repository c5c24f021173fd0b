/*
 * Site page base that adds nothing to the library AuthPageBase; OnLoad only calls the base.
 */
using System;

namespace ZenlaLia_Buying.Code
{
    /// <summary>
    /// 页面基类
    /// </summary>
    public class AuthPageBase : ValtaVel.Utility.Web.AuthPageBase
    {
        override protected void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }
    }
}
