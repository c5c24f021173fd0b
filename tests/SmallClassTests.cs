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

            var page = new StringWriter();
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(page));
            try { c.Init(); HttpContext.Current.Response.Flush(); }
            finally { HttpContext.Current = null; }
            Assert.Equal("Init...", page.ToString());

            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { new ZenlaLia_Buying.UserInfo().Print(); }
            finally { Console.SetOut(console); }
            Assert.Equal("111111111", output.ToString().Trim());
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

            Assert.Equal(new[] { 96, 97, 98, 99 }, seen);
            string text = output.ToString();
            Assert.Contains("Alarm: 嘀嘀嘀，水已经 99 度了", text);
            Assert.Contains("Display：水快烧开了，当前温度：96度。", text);
            Assert.DoesNotContain("95度", text);
        }

        [Fact]
        public void DeliveryAdapter_SendsThroughEachCarrier()
        {
            foreach (Adapter carrier in new Adapter[] { new SF(), new YD(), new ZJS() })
                Assert.True(new DeliveryAdapter(carrier).Send());
        }
    }
}
