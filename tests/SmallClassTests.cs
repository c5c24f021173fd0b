/*
 * Exercises small classes of the buying app in process, without a started site. Tests capture what
 * these classes print by pointing Console.Out at a StringWriter, and restore the real writer in
 * finally so later output is not swallowed. Class1.Init needs an HttpContext, which is built by
 * hand in a separate AppDomain. The text it renders comes back through that domain's data slot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Xunit;
using ZenlaLia_Buying;
using ZenlaLia_Buying.AdapterMode;
using ZenlaLia_Buying.Delegate;

namespace ZenlaLia.Tests
{
    public class SmallClassTests
    {
        [Fact]
        public void Class1_SaysHello_InitWritesToResponse_UserInfoPrints()
        {
            var c = new Class1();
            Assert.Equal("Hello, World!", c.SayHello());

            // A web context switches the domain's configuration to System.Web's, so it runs in a domain of its own.
            var domain = AppDomain.CreateDomain("init", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // DoCallBack runs the static Init inside the new domain. SetData there and GetData
                // here carry the rendered page text across the domain boundary.
                domain.DoCallBack(Init);
                Assert.Equal("Init...", domain.GetData("page"));
            }
            finally { AppDomain.Unload(domain); }

            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { new ZenlaLia_Buying.UserInfo().Print(); }
            finally { Console.SetOut(console); }
            // Print must write exactly this text, apart from surrounding whitespace.
            Assert.Equal("111111111", output.ToString().Trim());
        }

        private static void Init()
        {
            var page = new StringWriter();
            // A request with an empty file name and query, pointed at a local URL, plus a response
            // that writes into page, is enough for code that reads HttpContext.Current.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(page));
            new Class1().Init();
            // Flush pushes the buffered response output into the StringWriter before it is read.
            HttpContext.Current.Response.Flush();
            AppDomain.CurrentDomain.SetData("page", page.ToString());
        }

        [Fact]
        public void Heater_RaisesBoiled_AboveNinetyFive_ToAlarmAndDisplay()
        {
            var heater = new Heater();
            var seen = new List<int>();
            heater.Boiled += new Alarm().MakeAlert;
            heater.Boiled += Display.ShowMsg;
            heater.Boiled += (sender, e) => seen.Add(e.temperature);

            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { heater.BoilWater(); }
            finally { Console.SetOut(console); }

            // The lambda is the last handler added, so it sees each raised event. Boiled must be
            // raised only for 96 through 99, and the printed text must show nothing for 95.
            Assert.Equal(new[] { 96, 97, 98, 99 }, seen);
            string text = output.ToString();
            Assert.Contains("Alarm: 嘀嘀嘀，水已经 99 度了", text);
            Assert.Contains("Display：水快烧开了，当前温度：96度。", text);
            Assert.DoesNotContain("95度", text);
        }

        [Fact]
        public void DeliveryAdapter_SendsThroughEachCarrier()
        {
            // The same DeliveryAdapter wraps each carrier in turn, and Send must return true for
            // all three.
            foreach (Adapter carrier in new Adapter[] { new SF(), new YD(), new ZJS() })
                Assert.True(new DeliveryAdapter(carrier).Send());
        }
    }
}
