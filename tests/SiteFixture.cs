using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

// The tests share one process configuration and databases; they run one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaLia.Tests
{
    /// <summary>
    /// Starts a web app with the README's start command (scripts/start.sh) on its own port, and stops
    /// it at the end. Site tests share one started site through a collection.
    /// </summary>
    public class SiteFixture : IDisposable
    {
        public static readonly string Root = FindRoot();
        private readonly Process _process;
        public string Url { get; private set; }
        public string SitePath { get; private set; }

        public SiteFixture() : this("ZenlaLia_Buying", 18005) { }

        protected SiteFixture(string app, int port)
        {
            string run = Path.Combine(Root, "run", app + "-" + port);
            if (Directory.Exists(run)) Directory.Delete(run, true);
            SitePath = Path.Combine(run, "site");
            _process = Process.Start(new ProcessStartInfo("bash", "scripts/start.sh " + app + " " + port)
            {
                WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true
            });
            Url = _process.StandardOutput.ReadLine();
            if (Url == null) throw new InvalidOperationException("the site did not start");
            // nginx answers 502 until the FastCGI server listens.
            for (int i = 0; i < 120; i++)
            {
                try { Get(""); return; }
                catch (WebException ex) when (ex.Response != null && ((HttpWebResponse)ex.Response).StatusCode != HttpStatusCode.BadGateway) { return; }
                catch (WebException) { Thread.Sleep(1000); }
            }
        }

        public string Get(string path, CookieContainer cookies = null)
        {
            return Send(path, null, cookies);
        }

        /// <summary>GET, or a form POST when body is given; the body text of the answer.</summary>
        public string Send(string path, string body, CookieContainer cookies = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(Url + path);
            request.Timeout = 180000;
            request.CookieContainer = cookies;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                using (var writer = new StreamWriter(request.GetRequestStream())) writer.Write(body);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        /// <summary>Writes a page of a test's own into the started site (it does not ship with it).</summary>
        public void WritePage(string path, string text)
        {
            string file = Path.Combine(SitePath, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
        }

        /// <summary>Runs SQL on the site's database with the sqlite3 shell; its output.</summary>
        public string Sql(string sql)
        {
            var info = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(SitePath, "App_Data", "ZenlaLia.db") + "\" \"" + sql + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            using (var p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
            _process.WaitForExit(30000);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ZenlaLia.slnx"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    public class OAWebFixture : SiteFixture
    {
        public OAWebFixture() : base("OAWeb", 18001) { }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture> { }
}
