using System.IO;
using Xunit;

namespace ZenlaLia.Tests
{
    [Collection("Site")]
    public class SiteTests
    {
        private readonly SiteFixture _site;
        public SiteTests(SiteFixture site) { _site = site; }

        [Fact]
        public void AdminIndex_Answers_AfterGlobalConfiguredLog4net()
        {
            Assert.Contains("<h1>Admin</h1>", _site.Get("Admin/Index.aspx"));
            // Global.asax's Application_Start configured log4net, whose file appender made its file.
            Assert.True(File.Exists(Path.Combine(_site.SitePath, "App_Data", "logs", "ZenlaLia.log")));
        }
    }
}
