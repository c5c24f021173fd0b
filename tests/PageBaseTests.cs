/*
 * Drives the running site shared through the "Site" collection over HTTP, carrying cookies between
 * requests in a CookieContainer. The constructor writes two pages into the site folder: a sign-in
 * page that calls AddUserInfo with a group that expires tomorrow, and a probe page behind
 * AuthPageBase that takes its MenuPage from the power query value and writes PageScope, ParamsInfo
 * and a message box. Each test signs in through one of these pages, the shipped sign-in page, a
 * tampered cookie or not at all, then requests a page and checks the text it returns.
 */
using System;
using System.IO;
using System.Net;
using Xunit;

namespace ZenlaLia.Tests
{
    /// <summary>
    /// The login, expiry and permission check of ValtaVel's AuthPageBase through the started site.
    /// </summary>
    [Collection("Site")]
    public class PageBaseTests
    {
        // This test's own sign-in: it calls the real AddUserInfo with a subscription that has not
        // expired. It exists only in the test's site folder, written here.
        private const string OwnLogin = @"<%@ Page Language=""C#"" Inherits=""ValtaVel.Utility.Web.PageBase"" %>
<script runat=""server"">
protected override void OnLoad(EventArgs e)
{
    var g = new ValtaVel.Utility.Service.Permissions.GroupInfo { GroupId = ""7"", Expires = DateTime.Today.AddDays(1) };
    AddUserInfo(new ValtaVel.Utility.Web.UserInfo { Id = ""admin"", UserId = ""admin"", GroupId = ""7"", Group = new[] { g }, LastTime = DateTime.Now.ToString(""s"") }, null, null);
}
</script>";

        // A page behind AuthPageBase whose power comes from ?power=.
        private const string Probe = @"<%@ Page Language=""C#"" Inherits=""ValtaVel.Utility.Web.AuthPageBase"" %>
<script runat=""server"">
public override int MenuPage { get { return QueryParamInt32(""power""); } }
protected override void OnLoad(EventArgs e)
{
    Response.Write(""scope="" + PageScope + "";"");
    foreach (var p in ParamsInfo) Response.Write(p.Key + ""="" + p.Value + "";"");
    MessageBox(QueryParam(""msg""));
}
</script>";

        private readonly SiteFixture _site;

        public PageBaseTests(SiteFixture site)
        {
            _site = site;
            // The pages are written only when the folder is missing, so later instances and
            // CurrentLogin reuse them.
            if (!Directory.Exists(Path.Combine(site.SitePath, "PageBaseTests")))
            {
                site.WritePage("PageBaseTests/Login.aspx", OwnLogin);
                site.WritePage("PageBaseTests/Probe.aspx", Probe);
            }
        }

        /// <summary>Cookies of this test's own current login (see OwnLogin).</summary>
        public static CookieContainer CurrentLogin(SiteFixture site)
        {
            // A throwaway instance ensures the pages exist and returns the cookies set by this
            // class's own sign-in, so other test classes can reuse it.
            return new PageBaseTests(site).Login("PageBaseTests/Login.aspx");
        }

        private CookieContainer Login(string page)
        {
            // A null page returns empty cookies, meaning no login.
            var cookies = new CookieContainer();
            if (page != null)
                _site.Get(page, cookies);
            return cookies;
        }

        [Theory]
        [InlineData(null, "用户未登录")]
        [InlineData("SignIn/Login.aspx?name=admin", "用户产品过期")]   // the stand-in: always unpaid
        [InlineData("tampered", "用户未登录")]
        [InlineData("PageBaseTests/Login.aspx", "Checked printer")]
        public void AdminProductList_ShowsTheProducts_OnlyToACurrentLogin(string login, string expected)
        {
            // The insert is skipped when the row exists, so repeated runs keep a single 'Checked
            // printer'.
            _site.Sql("INSERT INTO Product (ProName) SELECT 'Checked printer' WHERE NOT EXISTS (SELECT 1 FROM Product WHERE ProName = 'Checked printer')");
            var cookies = Login(login == "tampered" ? "PageBaseTests/Login.aspx" : login);
            if (login == "tampered")
            {
                Cookie lv = cookies.GetCookies(new Uri(_site.Url))["__lv__"];
                // Signs in normally, then flips the first character of the __lv__ cookie between
                // '0' and '1' (anything else becomes '0'), so it no longer matches and counts as
                // no login.
                lv.Value = (lv.Value[0] == '0' ? "1" : "0") + lv.Value.Substring(1);
            }
            string page = _site.Get("Admin/ProductList.aspx", cookies);
            Assert.Contains(expected, page);
            // The product list markup must appear only for the current login, never beside an
            // error message.
            Assert.Equal(expected == "Checked printer", page.Contains("<ul class=\"products\">"));
        }

        [Theory]
        [InlineData(205, "scope=3;")]    // the service's "205|3|0|1"
        [InlineData(206, "用户无权限")]  // "206|1|0|0": its last field is not 1
        [InlineData(207, "用户无权限")]  // "1207|2|0|1" is another power
        public void PowerAbove100_IsGrantedByTheServiceRights(int power, string expected)
        {
            // For MenuPage above 100 the service's rights decide: 205 is granted and its second
            // field, 3, becomes PageScope.
            Assert.Contains(expected, _site.Get("PageBaseTests/Probe.aspx?power=" + power, Login("PageBaseTests/Login.aspx")));
        }

        [Fact]
        public void PermissionsClient_SendsEachArgumentWhole()
        {
            // The started site's permission service, on its port + 2000 (the test's App.config).
            Assert.Equal("205|1|0|1", new ValtaVel.Utility.Service.Permissions.PermissionsClient().GetUserRightByGroupId("li+wang", "7"));
        }

        [Fact]
        public void MessageBoxReachesThePageAsScript_ParamsInfoHoldsTheServiceParams()
        {
            // The quotes in the message must reach the alert escaped as \", and ParamsInfo must
            // list the service's SiteName and PageSize.
            string page = _site.Get("PageBaseTests/Probe.aspx?msg=" + Uri.EscapeDataString("Saved \"1\""), Login("PageBaseTests/Login.aspx"));
            Assert.Contains("<script type=\"text/javascript\">window.alert(\"Saved \\\"1\\\"\");</script>", page);
            Assert.Contains("SiteName=ZenlaLia;PageSize=15;", page);
        }
    }
}
