/*
 * Serves as a per-request helper for an ASP.NET page: it reads the current HttpContext for the
 * request method, the signed-in user, the client IP, query and form values and uploaded files, and
 * it writes cookies, redirects and alert scripts. Login and permission checks share a cache entry
 * keyed by user Id. AddUserInfo writes the login cookies, caches the user and stores the remote
 * permission string under "/Cache/Utility/PermitInfos/{Id}". CheckPower reads that entry back and
 * calls the remote service itself on a miss. The instance fields are filled lazily on first access
 * and then reused.
 */
using System;
using System.Web;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Security.Principal;
using ValtaVel.Utility.Service.Permissions;
using System.Text;

namespace ValtaVel.Utility.Web
{
	internal class PageUtility 
	{
        /// <summary>
        /// Static, so the lock in GetParamsInfo is shared by every instance and only one thread at
        /// a time loads the parameters.
        /// </summary>
        private readonly static object lockHelper = new object();
        private UserInfo _userinfo;
        private ScriptDictionary _scriptBlocks;
        private UploadFileCollection _files;
        public bool IsPost
        {
            get
            {
                // string.Equals is ordinal and case-sensitive, so only the exact upper-case method
                // name matches; IsGet below works the same way.
                return HttpContext.Current.Request.HttpMethod.Equals("POST");
            }
        }

        public bool IsGet
        {
            get
            {
                return HttpContext.Current.Request.HttpMethod.Equals("GET");
            }
        }
        
        /// <summary>
        /// 写错误日志
        /// </summary>
        /// <param name="ex">异常</param>
        public void WriteErrorLog(Exception ex)
        {
            Utils.Function.WriteErrorLog("程序错误", ex);
        }
        /// <summary>
        /// 写错误日志
        /// </summary>
        public void WriteErrorLog(string message, Exception ex)
        {
            Utils.Function.WriteErrorLog(message, ex);
        }

        /// <summary>
        /// 权限检查方法
        /// </summary>
        /// <param name="userInfo">用户信息</param>
        /// <param name="power">权限代码</param>
        /// <returns>
        /// 0    成功
        /// 1    未登录
        /// 3    无权限
        /// 4    产品过期
        /// </returns>
        public static int CheckPower(UserInfo userInfo, int power, out int pageScope)
        {
            // The checks run in a fixed order: not logged in gives 1, no unexpired group gives 4,
            // then the permission lookup gives 0 or 3; code 2 is never returned.
            pageScope = 0;
            if (userInfo == null)
            {
                Utils.Function.WriteInfoLog("用户未登录");
                return 1;
            }

            // A group is valid through the whole of its Expires day. An empty Group array has no
            // valid group, so it yields 4.
            var expires = userInfo.Group.Any(p => p.Expires >= DateTime.Today);
            if (!expires)
            {
                Utils.Function.WriteInfoLog(string.Format("用户{0}产品过期", userInfo.UserId));
                return 4;
            }

            // A power code of 100 or less needs no permission string and passes with pageScope 0.
            if (power > 100)
            {
                Utils.Function.WriteDebugLog(string.Format("从缓存读取用户{0}权限字符", userInfo.UserId));
                string pmtStr = Utils.Function.GetCacheObject("/Cache/Utility/PermitInfos/" + userInfo.Id) as string;
                // Only non-empty strings are cached, so a user whose remote answer is empty goes
                // back to the remote service on every check.
                if (pmtStr == null || pmtStr.IsNullOrEmpty())
                {
                    PermissionsClient client = null;
                    try
                    {
                        Utils.Function.WriteDebugLog(string.Format("从远程读取用户{0}权限字符", userInfo.UserId));
                        client = new PermissionsClient();
                        pmtStr = client.GetUserRightByGroupId(userInfo.Id, userInfo.GroupId);
                        if (pmtStr.IsNotNullAndEmpty())
                        {
                            Utils.Function.WriteDebugLog(string.Format("用户{0}权限字符{1}加入缓存", userInfo.UserId, pmtStr));
                            Utils.Function.AddCacheObject("/Cache/Utility/PermitInfos/" + userInfo.Id, pmtStr);
                        }
                    }
                    catch
                    {
                        // A failed remote call counts as having no rights and ends at return 3.
                        pmtStr = string.Empty;
                    }
                }
                if (pmtStr.IsNotNullAndEmpty())
                {
                    Utils.Function.WriteDebugLog(string.Format("用户{0}权限字符{1}", userInfo.UserId, pmtStr));
                    // Looks for "power|scope|digit|1" anywhere in the string, the power not preceded
                    // by a digit (so "1205|..." is not 205). For power 205 and "205|3|0|1", group 1
                    // is "3", so pageScope becomes 3. A last field other than 1 fails the match.
                    Match m = Regex.Match(pmtStr, @"(?<!\d)" + power + @"\|(\d{1,2})\|\d{1}\|1");
                    if (m.Success)
                    {
                        // The scope group allows one or two digits, so pageScope is 0 to 99.
                        pageScope = Convert.ToInt32(m.Groups[1].Value);
                        return 0;
                    }
                }
                return 3;
            }

            return 0;
        }
        
        /// <summary>
        /// 加入登录信息
        /// </summary>
        /// <param name="user">登录信息</param>
        /// <param name="expires">过期时间</param>
        /// <returns>无法保存Cookie的原因,0为正常</returns>
        public int AddUserInfo(UserInfo user, string domain, DateTime? expires)
        {
            // A null user logs out by overwriting all four cookies with placeholder values. The
            // given expires is still applied, so the caller decides how long the cleared cookies
            // persist.
            if (user == null)
            {
                Utils.Function.WriteDebugLog("清除用户登录");
                SetCookie("_currentUserName", "", false, "", domain, expires);
                SetCookie("__lv__", "null", true, "", domain, expires);
                SetCookie("__cv__", "null", true, "", domain, expires);
                SetCookie("__lt__", "0", true, "", domain, expires);
                return 0;
            }
            else
            {
                StringBuilder builder = new StringBuilder();
                // The payload is Id|UserId|CityId|CityName|Lastip|LastTime$ followed by
                // GroupId|FileTime pairs joined with "|". With two groups the tail is
                // "g1|t1|g2|t2", with no "|" before the first pair.
                builder.AppendFormat("{0}|{1}|{2}|{3}|{4}|{5}$", user.Id, user.UserId, user.CityId, 
                    user.CityName, user.Lastip, user.LastTime);
                if (user.Group != null)
                {
                    for (var i = 0; i < user.Group.Length; i++)
                    {
                        builder.AppendFormat(i == 0 ? "{0}|{1}" : "|{0}|{1}", user.Group[i].GroupId, user.Group[i].Expires.ToFileTime());
                    }
                }
                
                Utils.Function.WriteDebugLog("增加用户登录User＝" + builder);   
                // The HMAC is computed over the encrypted text, not over the plain payload. __lv__
                // and __cv__ are written as a pair.
                string spv = Utils.DataCrypto.SimpleEncryp(builder.ToString());
                string strHMAC = Utils.DataCrypto.HMACMD5(spv);
                
                // The user name is URL-encoded as GB2312 and is the only cookie not marked
                // HttpOnly, so page scripts can read it. The results of these SetCookie calls are
                // ignored.
                SetCookie("_currentUserName", HttpUtility.UrlEncode(user.UserId, Encoding.GetEncoding("gb2312")), false, "", domain, expires);
                SetCookie("__lv__", spv, true, "", domain, expires);
                SetCookie("__cv__", strHMAC, true, "", domain, expires);
                SetCookie("__lt__", user.LastTime.ToString(), true, "", domain, expires);

                Utils.Function.WriteDebugLog("增加用户登录缓存User＝" + user.Id);
                // The user is cached before the permission fetch. Any failure in that fetch is
                // swallowed, and CheckPower then loads the string itself on its next cache miss.
                Utils.Function.AddCacheObject("/Cache/Utility/UserInfos/" + user.Id, user);
                PermissionsClient client = null;
                try
                {
                    Utils.Function.WriteDebugLog(string.Format("从远程读取用户{0}权限字符", user.UserId));
                    client = new PermissionsClient();
                    string pmtStr = client.GetUserRightByGroupId(user.Id, user.GroupId);
                    if (pmtStr.IsNotNullAndEmpty())
                    {
                        Utils.Function.WriteDebugLog(string.Format("用户{0}权限字符{1}加入缓存", user.UserId, pmtStr));
                        Utils.Function.AddCacheObject("/Cache/Utility/PermitInfos/" + user.Id, pmtStr);
                        Utils.Function.WriteDebugLog(string.Format("用户{0}同步站点权限缓存", user.UserId));
                        // The cache is synced only after a non-empty permission string has been
                        // stored.
                        Utils.Function.SyncCache("/Cache/Utility/PermitInfos/" + user.Id, true);
                    }
                }
                catch
                {
                }
                return 0;
            }
        }

        /// <summary>
        /// 获取或设置当前线程中的登录用户信息
        /// </summary>
        public UserInfo GetUserInfo 
        {
            get
            {
                // The user is read from HttpContext only when the identity is a UserInfo.
                // Otherwise the field stays null and is checked again on every read, until the
                // setter assigns a value.
                if (_userinfo == null
                    && HttpContext.Current.User != null)
                {
                    _userinfo = HttpContext.Current.User.Identity as UserInfo;
                }
                return _userinfo;
            }
            set
            {
                _userinfo = value;
            }
        }

        /// <summary>
        /// 是否被验证过
        /// </summary>
        public bool IsAuthenticated
        {
            get
            {
                // Each part is null-checked before the next is dereferenced, so a request with no
                // principal reads as not authenticated.
                return HttpContext.Current.User != null 
                    && HttpContext.Current.User.Identity != null
                    && HttpContext.Current.User.Identity.IsAuthenticated;
            }
        }

        public ScriptDictionary ScriptBlocks
        {
            get
            {
                return _scriptBlocks;
            }
        }

        public void RegisterClientScriptBlock(Type type, string key, string script)
        {
            // The dictionary is created only on the first registration, so ScriptBlocks returns
            // null until then.
            if (_scriptBlocks == null)
            {
                _scriptBlocks = new ScriptDictionary();
            }
            ScriptKey sk = new ScriptKey(type, key);
            // The first script registered for a (type, key) pair is kept when the indexer gives
            // null for a new key; later scripts with the same pair are dropped.
            if (_scriptBlocks[sk] == null)
            {
                _scriptBlocks.Add(sk, script);
            }
        }

        public string MessageBox(string sMessage, bool close)
        {
            string str;
            if (close)
            {
                // doCloseWin is expected to exist in the page's own script, since nothing here
                // defines it.
                str = "window.alert(\"" + JsStringEncode(sMessage) + "\");doCloseWin();";
            }
            else
            {
                str = "window.alert(\"" + JsStringEncode(sMessage) + "\");";
            }
            return str;
        }

        public string MessageBoxGo(string sMessage, string url)
        {
            return "alert(\"" + JsStringEncode(sMessage) + "\");window.open(\"" + JsStringEncode(url) + "\",\"_self\");";
        }


        public string MessageBack(string sMessage)
        {
            return "alert(\"" + JsStringEncode(sMessage) + "\");history.back();";
        }

        private static string JsStringEncode(string value)
        {
            // Null and empty input both produce an empty string, so the alert shows nothing.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    // The output is meant to sit inside a double-quoted JavaScript literal, so
                    // backslash and both quote kinds are escaped first.
                    case '\\': sb.Append("\\\\"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\'': sb.Append("\\'"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '<':
                    case '>':
                    case '&':
                    case '\u2028':
                    case '\u2029':
                        sb.AppendFormat("\\u{0:x4}", (int)c);
                        break;
                    default:
                        if (c < ' ')
                        {
                            sb.AppendFormat("\\u{0:x4}", (int)c);
                        }
                        else
                        {
                            sb.Append(c);
                        }
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 页面重定向
        /// </summary>
        /// <param name="url">要重定向的url</param>
        /// <param name="endResponse">是否终止HTTP响应流程</param>
        public void PageRedirect(string url, bool endResponse)
        {
            // When endResponse is true, Response.Redirect stops the page by throwing
            // ThreadAbortException, so code after this call does not run.
            HttpContext.Current.Response.Redirect(url, endResponse);
        }

        public bool SetCookie(string name, string value, bool httpOnly, 
            string path, string domain, DateTime? expires)
        {
            try
            {
                HttpCookie co = new HttpCookie(name);
                co.Value = value;
                co.HttpOnly = httpOnly;
                // An empty path or domain leaves the HttpCookie default in place.
                if (path.IsNotNullAndEmpty())
                {
                    co.Path = path;
                }
                if (domain.IsNotNullAndEmpty())
                {
                    co.Domain = domain;
                }
                // A null expires produces a session cookie.
                if (expires != null)
                {
                    co.Expires = (DateTime)expires;
                }
                HttpContext.Current.Response.Cookies.Add(co);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 得用户IP
        /// </summary>
        public string GetIPAddress()
        {
            // The forwarded header counts only when the request came through a proxy (see
            // Function.IsFromProxy); a client could send any value in it.
            string _UserIP = Utils.Function.IsFromProxy() ? HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] : null;
            if (_UserIP.IsNotNullAndEmpty())
            {
                // A forwarded value with no "." is dropped, and the address falls back to
                // REMOTE_ADDR.
                if (_UserIP.IndexOf(".") == -1)
                    _UserIP = null;
                else if (_UserIP.IndexOf(",") != -1)//有,，估计多个代理。取第一个不是内网的IP。   
                {
                    _UserIP = _UserIP.Replace(" ", "");
                    string[] ips = _UserIP.Split(new Char[] { ',', ';' });
                    foreach (string IPstr in ips)
                    {
                        if (Utils.Function.IsIP(IPstr) && IPstr.Substring(0, 3) != "10." && IPstr.Substring(0, 7) != "172.16." && IPstr.Substring(0, 7) != "192.168")
                        {
                            return IPstr;//找到不是内网的地址   
                        }
                    }
                    // If every entry is private or invalid, the code falls through to the server
                    // variables below.
                    _UserIP = null;
                }
                else if (Utils.Function.IsIP(_UserIP)) //代理即是IP格式   
                {
                    return _UserIP;
                }
                else
                {
                    _UserIP = null;
                }//代理中的内容  非IP，取IP 
            }

            // Fallback order: the forwarded header, then REMOTE_ADDR, then UserHostAddress.
            if (_UserIP.IsNullOrEmpty())
            {
                _UserIP = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            }
            if (_UserIP.IsNullOrEmpty())
            {
                _UserIP = HttpContext.Current.Request.UserHostAddress;
            }
            return _UserIP;
        }

        public string GetQueryValue(string name)
        {
            // Returns null when the key is absent from the query string.
            return HttpContext.Current.Request.QueryString[name];
        }

        public string GetFormValue(string name)
        {
            return HttpContext.Current.Request.Form[name];
        }
        public UploadFileCollection Files 
        { 
            get
            {
                // The collection is built once per instance. It stays empty when the request has
                // no files.
                if (_files == null)
                {
                    _files = new UploadFileCollection();
                    if (HttpContext.Current.Request.Files.Count > 0)
                    {
                        FillInFilesCollection();
                    }
                }
                return _files;
            }
        }

        private void FillInFilesCollection()
        {
            HttpFileCollection hfc = HttpContext.Current.Request.Files;
            foreach (string key in hfc.AllKeys)
            {
                // Each key in the request's file collection gets one entry, wrapped in UploadFile.
                _files.AddFile(key, new UploadFile(hfc[key]));
            }
        }

        public Dictionary<string, string> GetParamsInfo()
        {
            // Double-checked locking: the first read skips the lock. The second read inside the
            // lock keeps threads that were waiting from calling the remote service again.
            Dictionary<string, string> dict = Utils.Function.GetCacheObject("/Cache/Utility/ParamsInfos") as Dictionary<string, string>;
            if (dict == null)
            {
                lock (lockHelper)
                {
                    dict = Utils.Function.GetCacheObject("/Cache/Utility/ParamsInfos") as Dictionary<string, string>;
                    if (dict == null)
                    {
                        try
                        {
                            PermissionsClient client = new PermissionsClient();
                            ParamInfo[] paramInfos = client.GetParamInfo(string.Empty, string.Empty);
                            // ToDictionary throws on a duplicate ParamId. That error, like any
                            // remote failure, is caught below and gives an empty dictionary.
                            dict = paramInfos.ToDictionary(info => info.ParamId, info => info.ParamValue);
                            Utils.Function.AddCacheObject("/Cache/Utility/ParamsInfos", dict);
                        }
                        catch
                        {
                            // The empty fallback is not cached, so the next call retries the
                            // remote load.
                            dict = new Dictionary<string, string>(0);
                        }
                    }
                }
            }
            return dict;
        }
	}
}
