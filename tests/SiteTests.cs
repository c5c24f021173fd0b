/*
 * Drives the started site over HTTP through the shared SiteFixture and checks the pages, the
 * handlers and the database rows that the requests leave behind. Each test either posts listings
 * through Post or writes a page of its own into the site with WritePage. It then reads the results
 * back with Get/Send and with Sql on the site's SQLite file. All SiteTests share one fixture, so
 * rows from one test stay for the next. The tests use their own source-id ranges and sub-category
 * ids. OAWebTests start the OAWeb app on a fixture and port of its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZenlaLia.Tests
{
    /// <summary>
    /// Shares the one SiteFixture with UploadTests. Parallelization is turned off for the assembly,
    /// so the classes run one after another against the same site.
    /// </summary>
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture _site;
        public SiteTests(SiteFixture site) { _site = site; }

        /// <summary>A listing as the source site shows it, one item per source id.</summary>
        private static string Listing(int price, params int[] sourceIds)
        {
            var html = new StringBuilder();
            // Each item repeats its source id in the checkbox value, the ids and the title, and
            // carries the same price. For example, Listing(1200, 9101, 9102) gives two item blocks
            // titled Printer 9101 and Printer 9102, each priced 1200.
            foreach (int id in sourceIds)
                html.AppendFormat("<div class=\"item\">\n<label for=\"c{0}\"><input type=\"checkbox\" value=\"{0}\" name=\"c\"></label>\n"
                    + "<div class=\"pic\"><a href=\"#\"><img src=\"p{0}.jpg\" alt=\"\"></a></div>\n<a href=\"#\" class=\"title\" id=\"t{0}\">Printer {0}</a>\n"
                    + "<span class=\"price\">￥<b >{1}</b></span><span class=\"date\">￥1000至2000</span>\n<ul class=\"param\"><li>A4</li></ul>\n</div>\n", id, price);
            return html.ToString();
        }

        private void Post(int subcateId, string listing)
        {
            // The listing is HTML-encoded and then URL-escaped into the prolist field, so the
            // markup travels as encoded text inside the form body. manuId is fixed at 2. The
            // answer is ignored; the tests check only what the site stores.
            _site.Send("Post.aspx", "subcateId=" + subcateId + "&manuId=2&prolist=" + Uri.EscapeDataString(System.Net.WebUtility.HtmlEncode(listing)));
        }

        [Fact]
        public void AdminIndex_Answers_AfterGlobalConfiguredLog4net()
        {
            Assert.Contains("<h1>Admin</h1>", _site.Get("Admin/Index.aspx"));
            Assert.Contains("ProductList.aspx", _site.Get("Index.aspx"));
            // Global.asax's Application_Start configured log4net from Web.config: a refused login is
            // written to the file it names.
            _site.Get("Admin/ProductList.aspx");
            // FileShare.ReadWrite lets the test open the log while the running site still holds it
            // open for writing. A stricter share mode could fail to open the file.
            string log = Path.Combine(_site.SitePath, "App_Data", "logs", "ZenlaLia.log");
            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                Assert.Contains("用户未登录", reader.ReadToEnd());
        }

        [Fact]
        public void Post_StoresEachItem_AndUpdatesThemWhenPostedAgain_ProductListShowsThem()
        {
            // Both posts carry the same two source ids. The second post, at 1500, must update the
            // rows rather than add new ones.
            Post(3, Listing(1200, 9101, 9102));
            Post(3, Listing(1500, 9101, 9102));
            // The count stays 2, and both the lowest pro_Price and the highest price_Indication
            // read 1500. sqlite3 prints the three columns joined by |.
            Assert.Equal("2|1500|1500", _site.Sql("SELECT COUNT(*), MIN(pro_Price), MAX(price_Indication) FROM Product WHERE ProId IN (9101, 9102)"));
            string page = _site.Get("ProductList.aspx");
            Assert.Contains("Printer 9101", page);
            Assert.Contains("Printer 9102", page);
        }

        [Fact]
        public void Post_AtTheSameTime_EachRequestStoresItsOwnItem()
        {
            int[] ids = Enumerable.Range(9401, 12).ToArray();
            // The per-host connection limit is raised to the number of posts, so all twelve
            // requests can be in flight at once instead of queueing behind a small default.
            System.Net.ServicePointManager.FindServicePoint(new Uri(_site.Url)).ConnectionLimit = ids.Length;
            System.Threading.Tasks.Parallel.ForEach(ids, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 12 }, id => Post(4, Listing(300, id)));
            // The distinct ids, joined in order, must be exactly 9401 through 9412, so none is
            // missing. The following count of 12 rows shows that none was stored twice.
            Assert.Equal(string.Join(",", ids), _site.Sql("SELECT group_concat(ProId) FROM (SELECT DISTINCT ProId FROM Product WHERE ProId BETWEEN 9401 AND 9412 ORDER BY ProId)"));
            Assert.Equal("12", _site.Sql("SELECT COUNT(*) FROM Product WHERE ProId BETWEEN 9401 AND 9412"));
        }

        [Fact]
        public void HandlerProduct_GivesAtMostEightOfTheSubCategory_WithoutParams()
        {
            // Ten items go to sub-category 6. The handler, asked with cateId=6, must return only
            // eight of them, each of sub-category 6 and each with an empty main_param.
            Post(6, Listing(900, Enumerable.Range(9201, 10).ToArray()));
            JArray products = JArray.Parse(_site.Get("Ajax/HandlerProduct.ashx?cateId=6"));
            Assert.Equal(8, products.Count);
            Assert.All(products, p => Assert.Equal(6, (int)p["subcateId"]));
            Assert.All(products, p => Assert.Equal("", (string)p["main_param"]));
        }

        [Fact]
        public void AdminProductLists_ShowPageTwo_FifteenNewestFirst_WithPagerLinks()
        {
            Post(7, Listing(100, Enumerable.Range(9301, 31).ToArray()));
            // The expected ids come straight from the database. Page 2 at 15 a page skips the 15
            // newest rows by Id and takes the next 15. The 31 rows posted here guarantee more than
            // 30 rows, so a page 3 exists.
            string expected = _site.Sql("SELECT group_concat(Id) FROM (SELECT Id FROM Product ORDER BY Id DESC LIMIT 15 OFFSET 15)");
            foreach (string list in new[] { "Admin/ProductList.aspx", "Admin/ProductList1.aspx" })
            {
                // The CookieContainer from PageBaseTests.CurrentLogin is sent with each admin
                // request.
                string page = _site.Get(list + "?page=2", PageBaseTests.CurrentLogin(_site));
                // The data-id values, in page order and joined with commas, must equal the
                // group_concat string. This checks both which rows appear and their newest-first
                // order.
                Assert.Equal(expected, string.Join(",", Regex.Matches(page, "<li data-id=\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value)));
                Assert.Contains("href=\"/" + list + "?page=3\"", page);
                Assert.Contains("href=\"/" + list + "?page=1\"", page);
            }
        }

        [Fact]
        public void Pagination_RendersItsLinks_MessageAndGoBox_AndStaticUrls()
        {
            // A page of this test's own with two pagers on page 3 of 95 records, 10 a page, in a
            // folder whose name holds a quote. The go button is turned on at the first load only; a
            // postback brings it from view state.
            _site.WritePage("SiteTests/it's/Pager.aspx", @"<%@ Page Language=""C#"" %>
<%@ Register Assembly=""ZenlaLia.Public.Control"" Namespace=""ZenlaLia.Public.Control"" TagPrefix=""zl"" %>
<script runat=""server"">
protected override void OnLoad(EventArgs e)
{
    if (!IsPostBack) a.DisplayGoPageButton = true;
    a.PageStruct = new ValtaVel.Database.PageStructure { Counts = 95, PageSize = 10, CurrPage = 3 };
    b.PageStruct = new ValtaVel.Database.PageStructure { Counts = 95, PageSize = 10, CurrPage = 3 };
}
</script>
<form runat=""server""><div id=""a""><zl:Pagination ID=""a"" runat=""server"" DisplayPage=""5"" DisplayMessage=""true"" DisplayGoPage=""true"" /></div>
<div id=""b""><zl:Pagination ID=""b"" runat=""server"" DisplayPage=""5"" TargetUrlFormat=""{ThisPage}.htm"" /></div><asp:Button ID=""go"" runat=""server"" Text=""go"" /></form>");
            // The extra query x=1 checks that the pager keeps the existing query string: its links
            // put page= first, followed by &x=1.
            string page = _site.Get("SiteTests/it's/Pager.aspx?x=1");
            // Splitting at the second pager's div leaves pager a alone in a and pager b alone in
            // b, so links from one pager cannot satisfy checks on the other.
            string a = page.Substring(0, page.IndexOf("<div id=\"b\">")), b = page.Substring(a.Length);
            // With 95 records at 10 a page there are 10 pages, since the last page holds 5. The
            // current page 3 shows as a plain span rather than a link.
            foreach (int n in new[] { 1, 2, 4, 5, 6, 10 })   // first, previous, numbers, next, more, last
                Assert.Contains("href=\"/SiteTests/it's/Pager.aspx?page=" + n + "&x=1\"", a);
            Assert.Contains("<span>3</span>", a);
            Assert.Contains("<b>95</b>", a);
            Assert.Contains("window.location.href=('/SiteTests/it\\u0027s/Pager.aspx?page={ThisPagePlaceholder}", a);
            Assert.Contains("type=\"button\"", a);
            // Pager b formats its targets with {ThisPage}.htm, so page 4 becomes
            // /SiteTests/it's/4.htm in the page's own folder, and the last page becomes 10.htm.
            Assert.Contains("href=\"/SiteTests/it's/4.htm\"", b);
            Assert.Contains("href=\"/SiteTests/it's/10.htm\"", b);
            // Pulls a hidden field's value out of the first answer and escapes it for the form
            // body. ASP.NET needs __VIEWSTATE and __EVENTVALIDATION posted back to treat the
            // request as a click of the go button.
            Func<string, string> field = name => Uri.EscapeDataString(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
            page = _site.Send("SiteTests/it's/Pager.aspx?x=1", "__VIEWSTATE=" + field("__VIEWSTATE") + "&__EVENTVALIDATION=" + field("__EVENTVALIDATION") + "&go=go");
            // After the postback, both the text box and the button must still render.
            Assert.Contains("<input type=\"text\"", page);
            Assert.Contains("type=\"button\"", page);
        }

        [Fact]
        public void SyncCache_RemovesTheItemFromThePeerSite()
        {
            // A page of this test's own that caches a value in the site and shows it.
            _site.WritePage("SiteTests/Cache.aspx", @"<%@ Page Language=""C#"" Inherits=""ValtaVel.Utility.Web.PageBase"" %>
<script runat=""server"">
protected override void OnLoad(EventArgs e)
{
    if (QueryParam(""set"").Length > 0) AddCacheObject(""synced"", QueryParam(""set""));
    Response.Write(""cached="" + GetCacheObject(""synced"") + "";"");
}
</script>");
            // The first request stores v1 under the key synced and echoes it back.
            Assert.Contains("cached=v1;", _site.Get("SiteTests/Cache.aspx?set=v1"));
            // The test's App.config names this site in Cache.SyncDomain. SyncCache's URL encoding starts
            // System.Web's configuration, so it runs in a domain of its own.
            var domain = AppDomain.CreateDomain("sync", null, AppDomain.CurrentDomain.SetupInformation);
            try { domain.DoCallBack(() => ValtaVel.Utils.Function.SyncCache("synced", true)); }
            finally { AppDomain.Unload(domain); }
            // A request without set reads the key again. An empty value after cached= shows that
            // the site's cache no longer holds the key.
            Assert.Contains("cached=;", _site.Get("SiteTests/Cache.aspx"));
        }

        [Fact]
        public void CategoryPages_ShowTheCategories()
        {
            // The category is inserted directly through sqlite3, bypassing the site. WebForm1.aspx
            // must then list it by name.
            _site.Sql("INSERT INTO ProductCate (Name) VALUES ('Laser printers')");
            Assert.Contains("Laser printers", _site.Get("WebForm1.aspx"));
        }
    }
}

namespace ZenlaLia.Tests
{
    /// <summary>
    /// OAWeb gets a fixture of its own per class, on port 18001, outside the Site collection. It is
    /// stopped when this class's tests end.
    /// </summary>
    public class OAWebTests : IClassFixture<OAWebFixture>
    {
        private readonly OAWebFixture _site;
        public OAWebTests(OAWebFixture site) { _site = site; }

        [Fact]
        public void Default_ShowsTheCategories()
        {
            _site.Sql("INSERT INTO ProductCate (Name) VALUES ('Ink cartridges')");
            // The root URL of OAWeb must show the category inserted just before.
            Assert.Contains("Ink cartridges", _site.Get(""));
        }
    }
}
