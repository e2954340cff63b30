// Stands in for the servers the program talks to, on 127.0.0.1 only:
//   - the LED screens' and the voice server's WCF service (IWCFService): prints every Read and Send;
//   - an HTTP port: prints every form posted to /sms (the CALL_NOTIFY_SMS gateway).
// Usage: StandInServices.exe <wcf port> <http port>
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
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
                Console.Error.WriteLine("usage: StandInServices.exe <wcf port> <http port>");
                return 2;
            }
            var host = new ServiceHost(new LedAndVoiceService(), new Uri("http://127.0.0.1:" + wcfPort + "/"));
            host.AddServiceEndpoint(typeof(IWCFService), new BasicHttpBinding(), "");
            host.Open();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            listener.Start();
            Print("LED/语音服务: http://127.0.0.1:" + wcfPort + "/");
            Print("短信: http://127.0.0.1:" + httpPort + "/sms");
            while (true)
            {
                Answer(listener.GetContext());
            }
        }

        private static void Answer(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string reply;
            if (context.Request.Url.AbsolutePath.TrimEnd('/') == "/sms")
            {
                var form = HttpUtility.ParseQueryString(body);
                Print("短信 " + string.Join(" ", form.AllKeys.Select(k => k + "=" + form[k])));
                reply = "{\"code\":0}";
            }
            else
            {
                context.Response.StatusCode = 404;
                reply = "{\"code\":404}";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
