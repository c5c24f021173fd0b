/*
 * Gives every page a PageUtility, made with the page and so per request, and forwards request,
 * cookie, user, log and message helpers to it; cache helpers go to Function. In OnPreInit it first
 * rebuilds the logged-in user from the __lv__ and __cv__ cookies into Context.User. That happens
 * before Page's own PreInit and before AuthPageBase checks rights. Message helpers register script
 * blocks, which Render writes after the page's markup and which AuthPageBase writes itself when it
 * ends a request early.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Web;
using System.Web.UI;
using ValtaVel.Utility.Service.Permissions;
using ValtaVel.Utils;

namespace ValtaVel.Utility.Web
{
    /// <summary>
    /// 页面基类：请求参数、Cookie、登录信息、提示脚本、缓存与日志，工作由 PageUtility 完成
    /// </summary>
    public class PageBase : Page, IPageBase, IMessageBase
    {
        /// <summary>
        /// A Page instance serves one request, so this utility holds only that request's state.
        /// </summary>
        private readonly PageUtility _utility = new PageUtility();

        /// <summary>
        /// 每个请求先从登录 Cookie 读回用户信息
        /// </summary>
        protected override void OnPreInit(EventArgs e)
        {
            // Called before base.OnPreInit so that PreInit handlers and subclasses, AuthPageBase
            // included, already see the user.
            LoadUserInfo();
            base.OnPreInit(e);
        }

        /// <summary>
        /// __lv__ 须与其 HMAC __cv__ 相符，才还原为 UserInfo 并设为 HttpContext.User
        /// </summary>
        private void LoadUserInfo()
        {
            HttpCookie lv = Request.Cookies["__lv__"], cv = Request.Cookies["__cv__"];
            // A missing cookie, or an empty or literal "null" payload, leaves Context.User as it
            // was.
            if (lv == null || cv == null || lv.Value.IsNullOrEmpty() || lv.Value == "null")
                return;
            // Any malformed payload, such as one without a '$' or with a non-numeric time, throws
            // inside this block and is only logged, again leaving Context.User untouched.
            try
            {
                // The check runs on the raw cookie text before decrypting; a mismatch is logged
                // and the user is not set.
                if (DataCrypto.HMACMD5(lv.Value) != cv.Value)
                {
                    Function.WriteInfoLog("用户登录信息校验失败");
                    return;
                }
                // Payload "Id|UserId|CityId|CityName|Lastip|LastTime$GroupId|FileTime|..." (AddUserInfo).
                string[] parts = DataCrypto.SimpleDecryp(lv.Value).Split('$');
                // The user part needs at least six '|' fields; fewer throws
                // IndexOutOfRangeException, which is caught below.
                string[] u = parts[0].Split('|');
                // Empty pieces are dropped, so "g1|t1|g2|t2|" yields four entries and two groups.
                string[] g = parts[1].Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                // Entries are taken in id, time pairs; an odd leftover entry is ignored.
                var groups = new GroupInfo[g.Length / 2];
                for (int i = 0; i < groups.Length; i++)
                {
                    // The time is a Windows file time, converted to local time by FromFileTime.
                    groups[i] = new GroupInfo { GroupId = g[2 * i], Expires = DateTime.FromFileTime(long.Parse(g[2 * i + 1])) };
                }
                // The payload holds no GroupId: the user's group is the first one.
                var user = new UserInfo
                {
                    Id = u[0], UserId = u[1], CityId = u[2], CityName = u[3], Lastip = u[4], LastTime = u[5],
                    Group = groups, GroupId = groups.Length > 0 ? groups[0].GroupId : null
                };
                // GenericPrincipal takes an IIdentity, so UserInfo serves as the identity; the
                // principal carries no roles.
                Context.User = new GenericPrincipal(user, null);
            }
            catch (Exception ex)
            {
                Function.WriteInfoLog("用户登录信息无效", ex);
            }
        }

        /// <summary>
        /// 页面之后写出已注册的脚本块
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // Script blocks go after everything the page rendered, so they follow its markup.
            base.Render(writer);
            WriteScriptBlocks(writer);
        }

        /// <summary>
        /// 写出已注册的脚本块
        /// </summary>
        protected void WriteScriptBlocks(TextWriter writer)
        {
            // Null means nothing was registered in this request.
            if (_utility.ScriptBlocks == null)
                return;
            // Only the values are written; the keys just identify the blocks.
            foreach (string script in _utility.ScriptBlocks.Values)
            {
                writer.Write("<script type=\"text/javascript\">" + script + "</script>");
            }
        }

        #region 用户信息及cookie
        /// <summary>
        /// Reads and writes the user through PageUtility.GetUserInfo rather than through
        /// Context.User.
        /// </summary>
        public UserInfo UserInfo
        {
            get { return _utility.GetUserInfo; }
            set { _utility.GetUserInfo = value; }
        }

        public int AddUserInfo(UserInfo user, string domain, DateTime? expires)
        {
            return _utility.AddUserInfo(user, domain, expires);
        }

        /// <summary>
        /// Read from PageUtility, not directly from Context.User.
        /// </summary>
        public bool IsAuthenticated
        {
            get { return _utility.IsAuthenticated; }
        }

        /// <summary>
        /// The shorter SetCookie overloads fill in httpOnly false, domain "" and expires null, and
        /// every one of them passes path ""; only the six-argument form sets a path.
        /// </summary>
        public bool SetCookie(string name, string value)
        {
            return SetCookie(name, value, false, "", "", null);
        }

        public bool SetCookie(string name, string value, string domain)
        {
            return SetCookie(name, value, false, "", domain, null);
        }

        public bool SetCookie(string name, string value, bool httpOnly)
        {
            return SetCookie(name, value, httpOnly, "", "", null);
        }

        public bool SetCookie(string name, string value, DateTime? expires)
        {
            return SetCookie(name, value, false, "", "", expires);
        }

        public bool SetCookie(string name, string value, bool httpOnly, string domain)
        {
            return SetCookie(name, value, httpOnly, "", domain, null);
        }

        public bool SetCookie(string name, string value, bool httpOnly, DateTime? expires)
        {
            return SetCookie(name, value, httpOnly, "", "", expires);
        }

        public bool SetCookie(string name, string value, string domain, DateTime? expires)
        {
            return SetCookie(name, value, false, "", domain, expires);
        }

        public bool SetCookie(string name, string value, bool httpOnly, string domain, DateTime? expires)
        {
            return SetCookie(name, value, httpOnly, "", domain, expires);
        }

        public bool SetCookie(string name, string value, bool httpOnly, string path, string domain, DateTime? expires)
        {
            return _utility.SetCookie(name, value, httpOnly, path, domain, expires);
        }
        #endregion

        #region QueryParam / FormParam
        /// <summary>
        /// The string helpers fall back to defValue, or to an empty string, when the parameter is
        /// missing or empty.
        /// </summary>
        public string QueryParam(string name)
        {
            return QueryParam(name, string.Empty);
        }

        public string QueryParam(string name, string defValue)
        {
            return RequestParams.Text(_utility.GetQueryValue(name), defValue);
        }

        /// <summary>
        /// The default is Guid.Empty in string form; a parsable value is returned as sent, braces
        /// and case included.
        /// </summary>
        public string QueryParamGuid(string name)
        {
            return QueryParamGuid(name, Guid.Empty.ToString());
        }

        public string QueryParamGuid(string name, string defaultVal)
        {
            return RequestParams.Guid(_utility.GetQueryValue(name), defaultVal);
        }

        public int QueryParamInt16(string name)
        {
            return QueryParamInt16(name, 0);
        }

        /// <summary>
        /// The Int16 and Int32 variants both return int; parsing and the fallback are in Function.
        /// </summary>
        public int QueryParamInt16(string name, short defValue)
        {
            return Function.SafeInt16(_utility.GetQueryValue(name), defValue);
        }

        public int QueryParamInt32(string name)
        {
            return QueryParamInt32(name, 0);
        }

        public int QueryParamInt32(string name, int defValue)
        {
            return Function.SafeInt32(_utility.GetQueryValue(name), defValue);
        }

        /// <summary>
        /// The float variants return double, with 0 as the default.
        /// </summary>
        public double QueryParamFloat(string name)
        {
            return QueryParamFloat(name, 0);
        }

        public double QueryParamFloat(string name, double defValue)
        {
            return Function.SafeFloat(_utility.GetQueryValue(name), defValue);
        }

        public string FormParam(string name)
        {
            return FormParam(name, string.Empty);
        }

        public string FormParam(string name, string defValue)
        {
            return RequestParams.Text(_utility.GetFormValue(name), defValue);
        }

        public string FormParamGuid(string name)
        {
            return FormParamGuid(name, Guid.Empty.ToString());
        }

        public string FormParamGuid(string name, string defaultVal)
        {
            return RequestParams.Guid(_utility.GetFormValue(name), defaultVal);
        }

        public int FormParamInt16(string name)
        {
            return FormParamInt16(name, 0);
        }

        public int FormParamInt16(string name, short defValue)
        {
            return Function.SafeInt16(_utility.GetFormValue(name), defValue);
        }

        public int FormParamInt32(string name)
        {
            return FormParamInt32(name, 0);
        }

        public int FormParamInt32(string name, int defValue)
        {
            return Function.SafeInt32(_utility.GetFormValue(name), defValue);
        }

        public double FormParamFloat(string name)
        {
            return FormParamFloat(name, 0);
        }

        public double FormParamFloat(string name, double defValue)
        {
            return Function.SafeFloat(_utility.GetFormValue(name), defValue);
        }
        #endregion

        #region 请求信息
        /// <summary>
        /// Computed by PageUtility on each read.
        /// </summary>
        public string IPAddress
        {
            get { return _utility.GetIPAddress(); }
        }

        public bool IsPost
        {
            get { return _utility.IsPost; }
        }

        public bool IsGet
        {
            get { return _utility.IsGet; }
        }

        /// <summary>
        /// Each access calls PageUtility.GetParamsInfo again.
        /// </summary>
        public IDictionary<string, string> ParamsInfo
        {
            get { return _utility.GetParamsInfo(); }
        }

        public string GetParamsInfo(string param)
        {
            string value;
            // A missing key gives an empty string rather than null.
            return ParamsInfo.TryGetValue(param, out value) ? value : string.Empty;
        }

        public string CompareProperties<T>(T oldObject, T newObject) where T : class
        {
            return Function.CompareProperties(oldObject, newObject);
        }
        #endregion

        #region 页面跳转
        /// <summary>
        /// Passes endResponse true by default.
        /// </summary>
        public void Page_GoTo(string url)
        {
            Page_GoTo(url, true);
        }

        public void Page_GoTo(string url, bool endResponse)
        {
            _utility.PageRedirect(url, endResponse);
        }

        public void Page_GoToErr(string ID)
        {
            Page_GoToErr(ID, true);
        }

        /// <summary>
        /// 转到 ErrorPage 设置所指的错误页，带上错误号 ID
        /// </summary>
        public void Page_GoToErr(string ID, bool endResponse)
        {
            // The ID is URL-encoded, so "a b" is appended as ?ID=a+b to the ErrorPage setting.
            Page_GoTo(Function.Setting("ErrorPage") + "?ID=" + HttpUtility.UrlEncode(ID), endResponse);
        }
        #endregion

        #region 日志、上传与缓存
        public void WriteErrorLog(Exception ex)
        {
            _utility.WriteErrorLog(ex);
        }

        public void WriteErrorLog(string message)
        {
            // A message alone is logged with a null exception.
            _utility.WriteErrorLog(message, null);
        }

        public UploadFileCollection UploadFiles
        {
            get { return _utility.Files; }
        }

        /// <summary>
        /// The cache helpers go to Function and do not use this page's PageUtility.
        /// </summary>
        public void AddCacheObject(object key, object item)
        {
            Function.AddCacheObject(key, item);
        }

        public void AddCacheObject(object key, object item, int expire)
        {
            Function.AddCacheObject(key, item, expire);
        }

        public void AddCacheObject(object key, object item, DateTime expire)
        {
            Function.AddCacheObject(key, item, expire);
        }

        public object GetCacheObject(object key)
        {
            return Function.GetCacheObject(key);
        }

        public void RemoveCacheObject(object key)
        {
            Function.RemoveCacheObject(key);
        }

        public void SyncCache(string key, bool isSyncKey)
        {
            Function.SyncCache(key, isSyncKey);
        }
        #endregion

        #region 客户端提示
        /// <summary>
        /// Blocks are stored by PageUtility and emitted by WriteScriptBlocks, either from Render or
        /// from AuthPageBase.
        /// </summary>
        public void RegisterClientScriptBlock(Type type, string key, string script)
        {
            _utility.RegisterClientScriptBlock(type, key, script);
        }

        public void MessageBox()
        {
            // The parameterless form shows a fixed generic error text.
            MessageBox("程序错误");
        }

        public void MessageBox(Exception ex)
        {
            MessageBox(ex.Message);
        }

        public void MessageBox(string sMessage)
        {
            MessageBox(sMessage, false);
        }

        public void MessageBox(string sMessage, bool close)
        {
            // MessageBox, MessageBoxGo and MessageBack all register under this page's type and the
            // key "MessageBox", so they share one key.
            RegisterClientScriptBlock(GetType(), "MessageBox", _utility.MessageBox(sMessage, close));
        }

        public void MessageBoxGo(string sMessage, string url)
        {
            // The script is built by PageUtility.MessageBoxGo from the message and the target url.
            RegisterClientScriptBlock(GetType(), "MessageBox", _utility.MessageBoxGo(sMessage, url));
        }

        /// <summary>
        /// rawurl 为 true 时回到本页原始地址（含查询串），否则回到本页路径
        /// </summary>
        public void MessageBoxGo(string sMessage, bool rawurl)
        {
            MessageBoxGo(sMessage, rawurl ? Request.RawUrl : Request.Path);
        }

        public void MessageBack(string sMessage)
        {
            // AuthPageBase relies on this to report a failed check before ending the request.
            RegisterClientScriptBlock(GetType(), "MessageBox", _utility.MessageBack(sMessage));
        }
        #endregion
    }
}
