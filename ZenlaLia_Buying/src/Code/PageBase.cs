/*
 * Abstract page base whose OnInit only defers to the library PageBase.
 */
using System;

namespace ZenlaLia_Buying.Code
{
    /// <summary>
    /// 后台管理页，非登陆页继承的基类
    /// </summary>
    public abstract class PageBase : ValtaVel.Utility.Web.PageBase
    {
        override protected void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
    }
}
