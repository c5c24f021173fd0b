using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ZenlaLia.Tests
{
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture _site;
        public SiteTests(SiteFixture site) { _site = site; }

        /// <summary>A listing as the source site shows it, one item per source id.</summary>
        private static string Listing(int price, params int[] sourceIds)
        {
            var html = new StringBuilder();
            foreach (int id in sourceIds)
                html.AppendFormat("<div class=\"item\">\n<label for=\"c{0}\"><input type=\"checkbox\" value=\"{0}\" name=\"c\"></label>\n"
                    + "<div class=\"pic\"><a href=\"#\"><img src=\"p{0}.jpg\" alt=\"\"></a></div>\n<a href=\"#\" class=\"title\" id=\"t{0}\">Printer {0}</a>\n"
                    + "<span class=\"price\">￥<b >{1}</b></span><span class=\"date\">￥1000至2000</span>\n<ul class=\"param\"><li>A4</li></ul>\n</div>\n", id, price);
            return html.ToString();
        }

        private void Post(int subcateId, string listing)
        {
            _site.Send("Post.aspx", "subcateId=" + subcateId + "&manuId=2&prolist=" + WebUtility.UrlEncode(WebUtility.HtmlEncode(listing)));
        }

        [Fact]
        public void AdminIndex_Answers_AfterGlobalConfiguredLog4net()
        {
            Assert.Contains("<h1>Admin</h1>", _site.Get("Admin/Index.aspx"));
            Assert.Contains("ProductList.aspx", _site.Get("Index.aspx"));
            // Global.asax's Application_Start configured log4net, whose file appender made its file.
            Assert.True(File.Exists(Path.Combine(_site.SitePath, "App_Data", "logs", "ZenlaLia.log")));
        }

        [Fact]
        public void Post_StoresEachItem_AndUpdatesThemWhenPostedAgain_ProductListShowsThem()
        {
            Post(3, Listing(1200, 9101, 9102));
            Post(3, Listing(1500, 9101, 9102));
            Assert.Equal("2|1500|1500", _site.Sql("SELECT COUNT(*), MIN(pro_Price), MAX(price_Indication) FROM Product WHERE ProId IN (9101, 9102)"));
            string page = _site.Get("ProductList.aspx");
            Assert.Contains("Printer 9101", page);
            Assert.Contains("Printer 9102", page);
        }

        [Fact]
        public void HandlerProduct_GivesAtMostEightOfTheSubCategory_WithoutParams()
        {
            Post(6, Listing(900, Enumerable.Range(9201, 10).ToArray()));
            JArray products = JArray.Parse(_site.Get("Ajax/HandlerProduct.ashx?cateId=6"));
            Assert.Equal(8, products.Count);
            Assert.All(products, p => Assert.Equal(6, (int)p["subcateId"]));
            Assert.All(products, p => Assert.Equal("", (string)p["main_param"]));
        }

        [Fact]
        public void CategoryPages_ShowTheCategories()
        {
            _site.Sql("INSERT INTO ProductCate (Name) VALUES ('Laser printers')");
            Assert.Contains("Laser printers", _site.Get("WebForm1.aspx"));
        }
    }
}

namespace ZenlaLia.Tests
{
    public class OAWebTests : IClassFixture<OAWebFixture>
    {
        private readonly OAWebFixture _site;
        public OAWebTests(OAWebFixture site) { _site = site; }

        [Fact]
        public void Default_ShowsTheCategories()
        {
            _site.Sql("INSERT INTO ProductCate (Name) VALUES ('Ink cartridges')");
            Assert.Contains("Ink cartridges", _site.Get("Default.aspx"));
        }
    }
}
