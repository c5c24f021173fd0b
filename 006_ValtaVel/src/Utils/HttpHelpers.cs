using System;

namespace ValtaVel.Utils
{
    public class HttpHelpers
    {
        public HttpHelpers(Verb verb) { }
        public string Url { get; set; }
        public string PostData { get; set; }
        public string GetResponseData() { throw new NotImplementedException(); }
        public string GetResponseData(string url) { throw new NotImplementedException(); }
    }
}
