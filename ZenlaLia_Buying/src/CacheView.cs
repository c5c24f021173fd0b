using System.Web;
using ValtaVel.Utils;
using ZenlaLia_Buying.Code;

namespace ZenlaLia_Buying
{
    /// <summary>
    /// The peer of Function.SyncCache: CacheView.ashx?DeleteItem=key removes that item from this
    /// site's cache.
    /// </summary>
    public class CacheView : HandlerBase
    {
        public override void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            string key = QueryParam("DeleteItem");
            if (!string.IsNullOrEmpty(key))
            {
                Function.RemoveCacheObject(key);
            }
        }
    }
}
