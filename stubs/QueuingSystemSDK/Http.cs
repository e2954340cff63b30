// Stand-in for the queuing system SDK's HTTP and JSON helpers (on WebClient and Newtonsoft.Json).
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace QueuingSystemSDK
{
    public static class JsonUtils
    {
        public static string JsonSerializer(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T JsonDeserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public static class HttpHelper
    {
        /// <summary>Posts the fields as a form; returns the reply's text.</summary>
        public static string HttpPost(string url, Dictionary<string, string> form)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                var values = new NameValueCollection();
                foreach (var pair in form)
                {
                    values.Add(pair.Key, pair.Value);
                }
                return Encoding.UTF8.GetString(client.UploadValues(url, values));
            }
        }

        public static string httpGet(string url)
        {
            return HttpUtils.Get(url);
        }
    }

    public static class HttpUtils
    {
        public static string Get(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }
    }

    /// <summary>A reply of the update server: code 0 is success.</summary>
    public class ApiResponse<T>
    {
        public int code { get; set; }
        public string msg { get; set; }
        public T data { get; set; }
    }

    /// <summary>A package on the update server.</summary>
    public class VersionsPackage
    {
        public string version { get; set; }
        /// <summary>Where it is downloaded from.</summary>
        public string path { get; set; }
    }
}
