namespace ZenlaLia_Buying.Code
{
    /// <summary>
    /// 当要增加的Handler对API的要求区别比较大时，才从ApiBase进行区分，作成HandlerBase类
    /// </summary>
    public class HandlerBase : ValtaVel.Utility.Web.HandlerBase
    {

    }
}
