using System.Net.Mail;
using System.Security.Cryptography;
using System.Web;
using System.Data.Common;

namespace ValtaVel.Utils
{
    /// <summary>
    /// HEAD | GET | POST
    /// </summary>
    public enum Verb
    {
        GET = 0,

        /// <summary>
        /// JSONClientInterceptor uses POST, setting PostData before GetResponseData.
        /// </summary>
        POST = 1,

        /// <summary>
        /// 不返回Body
        /// </summary>
        HEAD = 2
    }
}
