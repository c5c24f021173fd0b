/*
 * Exercises the static helpers of ValtaVel.Utils and the types beside them: safe conversions,
 * string cutting, solar terms, date and IP formatting, file and stream I/O, serialization,
 * property comparison, id generation, caching, hashing, logging, random strings and process
 * launching. Nearly every test calls the helpers directly and checks worked values. The client-IP
 * test is the exception: it builds an HttpContext inside a separate AppDomain, handing its inputs
 * and its result across through the domain's data slots. Item is the sample type for serialization
 * and comparison, with a public field beside its properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using ValtaVel.Utils;
using Xunit;

namespace ZenlaLia.Tests
{
    /// <summary>
    /// Serializable is required by the binary SerializeObject round trip.
    /// </summary>
    [Serializable]
    public class Item
    {
        public string Name { get; set; }
        /// <summary>
        /// A field, not a property; CompareProperties still reports it, so fields are compared as
        /// well.
        /// </summary>
        public int Count;
        public DateTime When { get; set; }
        public List<string> Tags { get; set; }
    }

    public class FunctionTests
    {
        [Fact]
        public void Conversions_FallBackToTheirDefaults()
        {
            // Null and DBNull fall back to 0, text that fails to parse takes the given default,
            // surrounding spaces are trimmed, and a null date becomes today.
            Assert.Equal(0, Function.SafeInt32(null));
            Assert.Equal(0, Function.SafeInt16(DBNull.Value));
            Assert.Equal(7, Function.SafeInt32("x", 7));
            Assert.Equal(42, Function.SafeInt32(" 42 "));
            Assert.Equal(1.5, Function.SafeFloat("1.5"));
            Assert.True(Function.SafeBool("True"));
            Assert.False(Function.SafeBool(null));
            Assert.Equal(DateTime.Today, Function.SafeDateTime(null));
            Assert.Equal(new DateTime(2024, 5, 6), Function.SafeDateTime("2024-05-06", DateTime.MinValue));
            Assert.Equal(-1L, ((object) null).ToLong(-1));
            var v = 0;
            Assert.False(Function.IsInt32("1a", ref v));
        }

        /// <summary>
        /// CutStringIn returns empty once start passes the end. Length 3 on "ab中文" stops before the
        /// first CJK character, so such a character takes more than one unit of length. CutString
        /// with length -2 at start 4 takes the two characters before it, "cd"; start -2 with length
        /// 5 shrinks to indexes 0..2, "abc"; both add ".." for the cut. StringCopy clamps to the
        /// end, giving "ef".
        /// </summary>
        [Theory]
        [InlineData("In", "abcdef", 3, 2, "de")]
        [InlineData("In", "abcdef", 4, 2, "ef")]
        [InlineData("In", "abcdef", 7, 2, "")]
        [InlineData("In", "ab中文", 0, 3, "ab")]
        [InlineData("Cut", "abcdef", 4, -2, "cd..")]
        [InlineData("Cut", "abcdef", -2, 5, "abc..")]
        [InlineData("Copy", "abcdef", 4, 10, "ef")]
        public void Strings_AreCut(string how, string s, int start, int length, string expected)
        {
            var cut = how == "In" ? Function.CutStringIn(s, start, length)
                : how == "Cut" ? Function.CutString(s, start, length)
                : Function.StringCopy(s, start, length);
            Assert.Equal(expected, cut);
        }

        /// <summary>
        /// A date that is not a term's day gives an empty string, as on 5 February, the day after
        /// the 4 February term.
        /// </summary>
        [Theory]
        [InlineData(2024, 12, 21, "冬至")]
        [InlineData(2024, 3, 20, "春分")]
        [InlineData(2024, 2, 4, "立春")]
        [InlineData(2024, 2, 5, "")]
        public void SolarTerm_FallsOnItsDay(int y, int m, int d, string term)
        {
            Assert.Equal(term, Function.GetSolarTerm(y, m, d));
        }

        [Fact]
        public void Dates_AreFormatted()
        {
            var utc = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The UTC instant is turned into local time and back, so the result does not depend on
            // the machine's zone: 10957 days × 86400 s = 946684800.
            Assert.Equal(946684800L, utc.ToLocalTime().ToUnixTimestamp());
            // 3723456 ms is 1 h (3600000), 2 min (120000), 3 s (3000) and 456 ms.
            Assert.Equal("01:02:03.456", Function.MillisecondToString(3723456, true));
            // 90 seconds ago counts as one whole minute.
            Assert.Equal("1分钟前", Function.GetDiffTime(DateTime.Now.AddSeconds(-90)));
            Assert.Equal("2024-05-06 07:08:09", Function.LongStringFromDate(new DateTime(2024, 5, 6, 7, 8, 9)));
        }

        [Fact]
        public void IpAddresses_AreParsedAndFormatted()
        {
            // 192×16777216 + 168×65536 + 1×256 + 1 = 3232235777; three parts give -1, and
            // IpToString pads each part to three digits unless its second argument is true.
            Assert.Equal(3232235777L, Function.IpToAddress("192.168.1.1"));
            Assert.Equal(-1L, Function.IpToAddress("1.2.3"));
            Assert.Equal("192.168.001.001", Function.IpToString(3232235777L));
            Assert.Equal("192.168.1.1", Function.IpToString(3232235777L, true));
            Assert.False(Function.IsIP("256.1.1.1"));
        }

        /// <summary>
        /// Fake request for a page in the base directory; the forwarded header and remote address
        /// come from the domain's data slots, so each case sets them before the callback runs.
        /// </summary>
        private class Request : SimpleWorkerRequest
        {
            public Request() : base("/", AppDomain.CurrentDomain.BaseDirectory, "a.aspx", "", new StringWriter()) { }
            public override string[][] GetUnknownRequestHeaders()
            {
                return new[] { new[] { "X-Forwarded-For", (string) AppDomain.CurrentDomain.GetData("xff") } };
            }
            public override string GetRemoteAddress() { return (string) AppDomain.CurrentDomain.GetData("remote"); }
        }

        /// <summary>
        /// Runs inside the created domain through DoCallBack, so it takes no captured state and
        /// returns its result through the "ip" slot.
        /// </summary>
        private static void ClientIp()
        {
            HttpContext.Current = new HttpContext(new Request());
            AppDomain.CurrentDomain.SetData("ip", Function.GetIPAddress());
        }

        // A web context switches the domain's configuration to System.Web's, so it runs in a domain of its own.
        // The forwarded header counts only when a proxy on this machine or the intranet sent it.
        [Theory]
        [InlineData("10.0.0.1, 8.8.8.8", "127.0.0.5", "8.8.8.8")]
        [InlineData("10.0.0.1, 192.168.1.2", "127.0.0.5", "127.0.0.5")]
        [InlineData("8.8.4.4", "127.0.0.5", "8.8.4.4")]
        [InlineData("unknown", "127.0.0.5", "127.0.0.5")]
        [InlineData("8.8.4.4", "203.0.113.9", "203.0.113.9")]
        public void ClientIp_IsTheFirstPublicForwardedAddress(string forwarded, string remote, string expected)
        {
            var setup = AppDomain.CurrentDomain.SetupInformation;
            // The new domain reuses this domain's setup so it finds the same assemblies and
            // config, and is unloaded in finally so the switched configuration never reaches the
            // test domain.
            var domain = AppDomain.CreateDomain("ip", null, setup);
            try
            {
                domain.SetData("xff", forwarded);
                domain.SetData("remote", remote);
                domain.DoCallBack(ClientIp);
                Assert.Equal(expected, domain.GetData("ip"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void File_IsWrittenAndReadBack()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                // Reading splits on both CRLF and LF; the size of 8 bytes is a, CR, LF, b, LF and
                // the three UTF-8 bytes of 中, so no preamble is written.
                Assert.True(Function.FileWriteData(path, "a\r\nb\n中"));
                var lines = new string[0];
                Assert.True(Function.FileReadData(path, ref lines));
                Assert.Equal(new[] { "a", "b", "中" }, lines);
                Assert.Equal(8L, Function.FileSize(path, ""));

                // The three-byte UTF-8 preamble plus 'A' reads back as four bytes, and
                // FileGetEncoding recognizes UTF-8 from that preamble.
                var bom = Encoding.UTF8.GetPreamble().Concat(new byte[] { 65 }).ToArray();
                Assert.True(Function.FileWriteData(path, bom));
                byte[] read = null;
                Assert.Equal(4, Function.FileReadData(path, ref read));
                Assert.Equal(bom, read);
                Assert.Equal(Encoding.UTF8, Function.FileGetEncoding(path));
                Assert.Equal(-1L, Function.FileSize(path + ".none", ""));
                // GetMapPath maps a rooted virtual path under the base directory when no web
                // context exists.
                Assert.Equal(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "a.txt"), Function.GetMapPath("/a.txt"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Streams_AreCopiedAndReadByteForByte()
        {
            // Zero, 0xFF, a newline and a high byte would not survive a text round trip, so the
            // copy must be byte for byte.
            var bytes = new byte[] { 0, 0xFF, 0x0A, 0xC3 };
            var to = new MemoryStream();
            Function.StreamCopy(new MemoryStream(bytes), to);
            Assert.Equal(bytes, to.ToArray());
            Assert.Equal(bytes, to.ToByteArray());   // from the start, though the copy left it at the end
        }

        [Fact]
        public void Serialization_RoundTrips()
        {
            var item = new Item { Name = "名", Count = 3, When = new DateTime(2024, 5, 6, 7, 8, 9), Tags = new List<string> { "t" } };

            // Dates are written as "yyyy-MM-dd HH:mm:ss", and ToJson of a list must wrap exactly
            // that text in brackets, so both paths format alike.
            var json = item.SerializeJson();
            Assert.Contains("\"When\":\"2024-05-06 07:08:09\"", json);
            var back = json.DeserializeJson<Item>();
            Assert.Equal(new object[] { "名", 3, item.When, "t" }, new object[] { back.Name, back.Count, back.When, back.Tags[0] });
            Assert.Equal("[" + json + "]", Json.ToJson<Item>(new List<Item> { item }));

            var xml = (Item) item.SerializeXml().DeserializeXml(typeof(Item));
            Assert.Equal(item.When, xml.When);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            Assert.True(item.SerializeXmlFile(file));
            Assert.Equal("名", ((Item) file.DeserializeXmlFile(typeof(Item))).Name);
            File.Delete(file);

            var bin = (Item) item.SerializeObject().DeserializeObject();
            Assert.Equal("t", bin.Tags[0]);
        }

        [Fact]
        public void CompareProperties_NamesTheSimpleMembersThatDiffer()
        {
            var a = new Item { Name = null, Count = 1, Tags = new List<string>() };
            var b = new Item { Name = "x", Count = 2, Tags = new List<string>() };
            // Output is name:old=>new; per member, with null shown as empty; Tags holds different
            // list objects yet is not listed.
            Assert.Equal("Name:=>x;Count:1=>2;", Function.CompareProperties(a, b));
            // Tags is a list on one side and null on the other, still unreported, so only simple
            // members are compared.
            Assert.Equal("", WebUtility.CompareProperties(b, new Item { Name = "x", Count = 2 }));
        }

        [Fact]
        public void GetIntId_IsUniqueAndIncreasing()
        {
            var ids = new long[4][];
            // Four threads draw 2000 ids each at once; each thread's run must rise strictly and
            // all 8000 must be distinct.
            Parallel.For(0, 4, t => ids[t] = Enumerable.Range(0, 2000).Select(_ => Function.GetIntId()).ToArray());
            foreach (var run in ids)
                Assert.True(run.Zip(run.Skip(1), (x, y) => y > x).All(up => up));
            Assert.Equal(8000, ids.SelectMany(x => x).Distinct().Count());
        }

        [Fact]
        public void Cache_AddsExpiresAndRemoves()
        {
            // A missing setting gives an empty string, not null.
            Assert.Equal("", Function.Setting("No.Such.Setting"));
            Function.AddCacheObject("/t/a", "A");
            Function.AddCacheObject("/t/b", "B", DateTime.Now.AddMilliseconds(300));
            Function.AddCacheObject("/t/c", "C", 1);
            Assert.Equal("ABC", "" + Function.GetCacheObject("/t/a") + Function.GetCacheObject("/t/b") + Function.GetCacheObject("/t/c"));
            // 800 ms outlasts the 300 ms absolute expiry of b, while c, added with the number 1,
            // must still be present.
            Thread.Sleep(800);
            Assert.Null(Function.GetCacheObject("/t/b"));
            Function.RemoveCacheObject("/t/a");
            Assert.Null(Function.GetCacheObject("/t/a"));
            // A key already built by CacheUtility.GetCacheKey must find the same entry as the
            // plain path.
            Assert.Equal("C", Function.GetCacheObject(Function.CacheUtility.GetCacheKey("/t/c")));
        }

        [Fact]
        public void Crypto_RoundTripsAndSigns()
        {
            const string text = "1|张三|2|城$7|131";
            var enc = DataCrypto.SimpleEncryp(text);
            Assert.DoesNotContain("张三", enc);
            Assert.Equal(text, DataCrypto.SimpleDecryp(enc));

            // The expected signature is the lowercase hex, without dashes, of HMAC-MD5 keyed with
            // the UTF-8 DataCrypto.Key setting over the UTF-8 ciphertext.
            var hmac = new HMACMD5(Encoding.UTF8.GetBytes(Function.Setting("DataCrypto.Key")));
            var expected = BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(enc))).Replace("-", "").ToLowerInvariant();
            Assert.Equal(expected, DataCrypto.HMACMD5(enc));
        }

        [Fact]
        public void Log_LinesReachTheConfiguredFile()
        {
            // A fresh mark tells this run's lines apart in a shared log file.
            var mark = Guid.NewGuid().ToString("N");
            Function.WriteDebugLog("debug " + mark);
            WebUtility.WriteErrorLog("error " + mark, new InvalidOperationException("boom " + mark));
            // ExecAndLogException logs the exception and lets it escape to the caller.
            Assert.Throws<ArgumentException>(() => 1.ExecAndLogException<int, int>(_ => throw new ArgumentException("exec " + mark)));

            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logs/ValtaVel.log");
            string log;
            // FileShare.ReadWrite lets the file be read while the logger may still hold it open
            // for writing.
            using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                log = new StreamReader(s).ReadToEnd();
            Assert.Contains("DEBUG ValtaVel.Utils.Function - debug " + mark, log);
            Assert.Contains("ERROR ValtaVel.Utils.Function - error " + mark, log);
            Assert.Contains("InvalidOperationException: boom " + mark, log);
            Assert.Contains("ArgumentException: exec " + mark, log);

            var ex = new HException(null, 12, "x", new InvalidOperationException("inner"), false);
            // The message is prefixed with the code as "(Code=12) ", and FormatExceptions writes
            // the inner exception's type and message in brackets.
            Assert.Equal("(Code=12) x", ex.Message);
            Assert.Contains("[System.InvalidOperationException: inner]", HException.FormatExceptions(ex));
        }

        [Fact]
        public void RandomAlphaNumString_DrawsEveryDigitAndLetter()
        {
            // 4000 draws are expected to cover all 62 digits and letters; each character must be a
            // letter or digit.
            var s = Function.RandomAlphaNumString(4000);
            Assert.Equal(4000, s.Length);
            Assert.Equal(62, s.Distinct().Count());
            Assert.True(s.All(char.IsLetterOrDigit));
        }

        [Fact]
        public void RunProcess_RunsInTheGivenFolder()
        {
            var dir = Path.GetTempPath();
            var name = Guid.NewGuid() + ".out";
            // The relative file name lands in the given working folder; a nonzero exit code makes
            // RunProcess return false.
            Assert.True(Function.RunProcess("sh", "-c \"echo x > " + name + "\"", dir));
            Assert.True(File.Exists(Path.Combine(dir, name)));
            File.Delete(Path.Combine(dir, name));
            Assert.False(Function.RunProcess("sh", "-c \"exit 3\"", dir));
        }
    }
}
