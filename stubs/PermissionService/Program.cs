// Stands in for the remote permission service that ValtaVel's PermissionsClient calls (the
// PermissionService setting): answers GetUserRightByGroupId, GetParamInfo, GetGroupById and
// GetConsignGroupByGroupId as JSON from the data file it ships, on 127.0.0.1.
// Start: mono PermissionService.exe PORT [DATAFILE]
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PermissionService
{
    static class Program
    {
        static void Main(string[] args)
        {
            var port = int.Parse(args[0]);
            var file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "permissions.json");
            var data = JObject.Parse(File.ReadAllText(file));
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("PermissionService on http://127.0.0.1:{0}/", port);
            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var reply = Answer(data, context.Request.Url.Segments.Last(), HttpUtility.ParseQueryString(body));
                if (reply == null)
                    context.Response.StatusCode = 404;
                var bytes = Encoding.UTF8.GetBytes(reply == null ? "" : JsonConvert.SerializeObject(reply));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        // An entry's empty franId/cityId applies to every franchise/city.
        static bool Applies(JToken entry, string value)
        {
            return string.IsNullOrEmpty((string)entry) || (string)entry == value;
        }

        static object Answer(JObject data, string method, NameValueCollection form)
        {
            var groups = data["groups"].Children<JObject>();
            switch (method)
            {
                case "GetUserRightByGroupId":
                    return string.Join(",", data["rights"]
                        .Where(r => (string)r["userid"] == form["userid"] && (string)r["groupid"] == form["groupid"])
                        .Select(r => (string)r["right"]));
                case "GetParamInfo":
                    return data["params"]
                        .Where(p => Applies(p["franId"], form["franId"]) && Applies(p["cityId"], form["cityId"]))
                        .Select(p => new { ParamId = (string)p["ParamId"], ParamValue = (string)p["ParamValue"] }).ToArray();
                case "GetGroupById":
                    return groups.FirstOrDefault(g => (string)g["GroupId"] == form["groupid"]) ?? (JToken)JValue.CreateNull();
                case "GetConsignGroupByGroupId":
                    return groups.Where(g => (string)g["ConsignOf"] == form["groupid"]).ToArray();
            }
            return null; // unknown method: 404
        }
    }
}
