/*
 * Class1 returns a fixed greeting, writes Init... to the response of the current HTTP request and
 * holds a UserInfo. UserInfo's Print writes a fixed line to the console.
 */
using System;
using System.Web;

namespace ZenlaLia_Buying
{
    public class Class1
    {
        public string SayHello()
        {
            return "Hello, World!";
        }
        public void Init()
        {
            System.Web.HttpContext.Current.Response.Write("Init...");
        }

        private UserInfo userInfo;
        public UserInfo UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }        
    }
    public class UserInfo
    {
        public void Print()
        { 
            Console.WriteLine("111111111");
        }
    }
}
