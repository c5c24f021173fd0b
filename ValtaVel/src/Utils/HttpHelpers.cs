/*
 * Sends one HttpWebRequest per call and returns the response body as a string. The verb fixed at
 * construction selects the method, and POST sends PostData as a UTF-8 form body. The overload that
 * takes a url assigns the Url property first, so that address persists for later calls on the same
 * instance.
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ValtaVel.Utils
{
    /// <summary>
    /// 发送 HTTP 请求，返回响应正文
    /// </summary>
    public class HttpHelpers
    {
        private readonly Verb _verb;

        public HttpHelpers(Verb verb)
        {
            _verb = verb;
        }

        /// <summary>
        /// 请求地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// POST 的表单正文（a=1&amp;b=2）
        /// </summary>
        public string PostData { get; set; }

        /// <summary>
        /// 请求 Url，返回正文（HEAD 为空串）；出错时抛出 WebException
        /// </summary>
        public string GetResponseData()
        {
            var request = (HttpWebRequest) WebRequest.Create(Url);
            // The verb's ToString text becomes the HTTP method.
            request.Method = _verb.ToString();
            if (_verb == Verb.POST)
            {
                // A null PostData sends an empty body with Content-Length 0.
                var body = Encoding.UTF8.GetBytes(PostData ?? string.Empty);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = body.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
            }

            // GetResponse throws WebException for error status codes, so only successful responses
            // reach the reading code.
            using (var response = (HttpWebResponse) request.GetResponse())
            {
                // HEAD responses carry no body, so the stream is not read.
                if (_verb == Verb.HEAD)
                    return string.Empty;
                // UTF-8 unless the Content-Type names a charset.
                var encoding = (response.ContentType ?? "").IndexOf("charset=", StringComparison.OrdinalIgnoreCase) < 0
                    ? Encoding.UTF8
                    : Encoding.GetEncoding(response.CharacterSet);
                // When a charset is named, an unknown name makes Encoding.GetEncoding throw
                // ArgumentException before anything is read.
                using (var reader = new StreamReader(response.GetResponseStream(), encoding))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 请求 url，返回正文
        /// </summary>
        public string GetResponseData(string url)
        {
            Url = url;
            return GetResponseData();
        }
    }
}
