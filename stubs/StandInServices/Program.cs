// Stands in for the servers the program talks to, on 127.0.0.1 only:
//   - the LED screens' and the voice server's WCF service (IWCFService): prints every Read and Send;
//   - an HTTP port: prints every form posted to /sms (the CALL_NOTIFY_SMS gateway), and answers
//     the tax bureau's API: POST /<method> with a JSON request gets the reply file
//     <data folder>/<method>/<key>.json, where key is the request's qhhm, sfzhm, nsrsbh or YHM,
//     else <data folder>/<method>.json, else the API's error reply; and GET /<path> (the agent
//     service ZIYUN_SERVICE_URL, the pages BS_NSR_URL and BS_YHSCX_URL) gets
//     <data folder>/<path>.json, else <data folder>/<path> as a page, else that error reply;
//     every request is printed.
// Usage: StandInServices.exe <wcf port> <http port> [data folder, default ./data]
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Web;

namespace StandInServices
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class LedAndVoiceService : IWCFService
    {
        public void Read(string text)
        {
            Program.Print("语音 " + text);
        }

        public void Send(List<LedClient> clients, string json)
        {
            string screens = string.Join(", ", clients.Select(c => c.Address + " (" + c.Driver + ")"));
            Program.Print("LED [" + screens + "] " + json);
        }
    }

    public static class Program
    {
        private static readonly object output = new object();

        public static void Print(string line)
        {
            lock (output)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + line);
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int wcfPort) || !int.TryParse(args[1], out int httpPort))
            {
                Console.Error.WriteLine("usage: StandInServices.exe <wcf port> <http port> [data folder]");
                return 2;
            }
            var host = new ServiceHost(new LedAndVoiceService(), new Uri("http://127.0.0.1:" + wcfPort + "/"));
            host.AddServiceEndpoint(typeof(IWCFService), new BasicHttpBinding(), "");
            host.Open();
            string data = Path.GetFullPath(args.Length > 2 ? args[2] : "data");
            StartHttp(httpPort, data);
            Print("LED/语音服务: http://127.0.0.1:" + wcfPort + "/");
            Print("短信: http://127.0.0.1:" + httpPort + "/sms");
            Print("税务接口: http://127.0.0.1:" + httpPort + "/ (应答文件: " + data + ")");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>Serves the SMS gateway and the tax API on a background thread until the
        /// listener is stopped.</summary>
        public static HttpListener StartHttp(int port, string dataFolder)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        Answer(listener.GetContext(), dataFolder);
                    }
                    catch (Exception) when (!listener.IsListening)
                    {
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string dataFolder)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string method = context.Request.Url.AbsolutePath.Trim('/');
            string reply;
            string contentType = "application/json; charset=utf-8";
            if (context.Request.HttpMethod == "GET")
            {
                Print("GET " + context.Request.Url.PathAndQuery);
                string file = Path.Combine(dataFolder, Uri.UnescapeDataString(method));
                reply = NotFound;
                if (File.Exists(file + ".json"))
                {
                    reply = File.ReadAllText(file + ".json", Encoding.UTF8);
                }
                else if (File.Exists(file))
                {
                    reply = File.ReadAllText(file, Encoding.UTF8);
                    contentType = "text/html; charset=utf-8";
                }
            }
            else if (method == "sms")
            {
                var form = HttpUtility.ParseQueryString(body);
                Print("短信 " + string.Join(" ", form.AllKeys.Select(k => k + "=" + form[k])));
                reply = "{\"code\":0}";
            }
            else
            {
                Print("税务接口 " + method + " " + body);
                reply = TaxApiReply(method, body, dataFolder);
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = contentType;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string TaxApiReply(string method, string body, string dataFolder)
        {
            var request = Newtonsoft.Json.Linq.JObject.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body);
            string key = new[] { "qhhm", "sfzhm", "nsrsbh", "YHM" }.Select(k => (string)request[k]).FirstOrDefault(v => !string.IsNullOrEmpty(v));
            string name = Path.GetFileName(method);
            foreach (string file in new[] { Path.Combine(dataFolder, name, Path.GetFileName(key ?? "") + ".json"), Path.Combine(dataFolder, name + ".json") })
            {
                if (File.Exists(file))
                {
                    return File.ReadAllText(file, Encoding.UTF8);
                }
            }
            return NotFound;
        }

        private const string NotFound = "{\"code\":\"99\",\"mess\":\"未查询到数据\"}";
    }
}
