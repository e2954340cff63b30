/*
 * Checks LedVideoService's static state against a fresh database. It covers how the hall-screen
 * client list is built, first from the LED_ZONGHE_* settings and then from a window_service row,
 * and whether window LED text and spoken calls reach a WCF endpoint. Recorder hosts IWCFService on
 * a free loopback port and turns each incoming call into a string in a blocking queue, so a test
 * can wait for calls in arrival order with a timeout. CurrentWindow and the service URLs are
 * static and are assigned before any call that uses them.
 */
using CallClient.WPF;
using QueuingSystemSDK;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using Xunit;

namespace CallClient.Tests
{
    public class LedVideoServiceTests
    {
        /// <summary>An LED/voice service on 127.0.0.1 that records each call.</summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public class Recorder : IWCFService, IDisposable
        {
            /// <summary>
            /// A BlockingCollection lets the test wait with TryTake and a timeout while WCF threads
            /// add to it; ConcurrencyMode.Multiple lets those calls arrive concurrently.
            /// </summary>
            public readonly BlockingCollection<string> Calls = new BlockingCollection<string>();
            public readonly string Url = "http://127.0.0.1:" + TestDb.FreePort() + "/";
            private readonly ServiceHost host;

            public Recorder()
            {
                // Passing the instance itself makes this object the service singleton, which
                // ServiceHost accepts only with InstanceContextMode.Single as declared above.
                host = new ServiceHost(this, new Uri(Url));
                host.AddServiceEndpoint(typeof(IWCFService), new BasicHttpBinding(), "");
                // Opened on a thread of its own that then ends: under Mono, Open leaves a finished
                // TransactionScope on its thread, where a database connection would later fail to open
                // (a pool thread would carry it on to the next background worker).
                var opener = new Thread(() => host.Open());
                opener.Start();
                // Join makes the constructor return only after Open has finished, so Url is
                // listening before the test uses it.
                opener.Join();
            }

            public void Read(string text) => Calls.Add("Read " + text);
            /// <summary>
            /// Recorded as "Send addr/driver,addr/driver json"; clients are joined with commas, not
            /// spaces, so the JSON is always the third space-separated part.
            /// </summary>
            public void Send(List<LedClient> clients, string json) => Calls.Add("Send " + string.Join(",", clients.Select(c => c.Address + "/" + c.Driver)) + " " + json);
            public void Dispose() => host.Close();
        }

        [Fact]
        public void HallScreensComeFromTheWindowsMappingElseFromTheSettingsListsPaddedToTheLongest()
        {
            TestDb.Fresh();
            LedVideoService.CurrentWindow = new window { UID = 1, NAME = "3号窗口" };
            // With no settings and no window_service row, the list is empty.
            Assert.Empty(LedVideoService.GetZHClients());

            TestDb.Setting("LED_ZONGHE_USE", "1");
            TestDb.Setting("LED_ZONGHE_SERIAL", "1,2");
            TestDb.Setting("LED_ZONGHE_COM", "COM3");
            // Two serial numbers on one port give two clients whose address joins the port and the
            // serial, as "COM3,1", both with driver CK16A.
            Assert.Equal(new[] { "COM3,1/CK16A", "COM3,2/CK16A" }, LedVideoService.GetZHClients().Select(c => c.Address + "/" + c.Driver));

            // A window_service row of type 综合服务 for window 1 replaces the settings lists entirely;
            // the result holds just that one SOCKET client.
            TestDb.Exec("INSERT INTO window_service (WIN_UID, SERVICE_TYPE, LED_ADDRESS, LED_DRIVER) VALUES (1, @p0, '127.0.0.1:6000', 'SOCKET')", (int)ServiceType.综合服务);
            Assert.Equal(new[] { "127.0.0.1:6000/SOCKET" }, LedVideoService.GetZHClients().Select(c => c.Address + "/" + c.Driver));
        }

        [Fact]
        public void WindowLedTextAndSpokenCallReachTheServiceOnlyWhileTheWindowLedIsOn()
        {
            TestDb.Fresh();
            TestDb.Setting("LED_WINDOW_USE", "1");
            using (var recorder = new Recorder())
            {
                LedVideoService.CurrentWindow = new window { UID = 1, NAME = "3号窗口", LED_ADDRESS = "127.0.0.1:5005" };
                LedVideoService.LedServiceUrlForWin = recorder.Url;
                LedVideoService.AudioServiceUrl = recorder.Url;

                LedVideoService.ShowOnWinLED("请A001号到3号窗口");
                Assert.True(recorder.Calls.TryTake(out string sent, 10000));
                // The window's LED_ADDRESS is sent with driver PD101.
                Assert.StartsWith("Send 127.0.0.1:5005/PD101 ", sent);
                // Splitting with a limit of 3 keeps the JSON whole even if it contains spaces.
                Assert.Equal("请A001号到3号窗口", JsonUtils.JsonDeserialize<LedMessage>(sent.Split(new[] { ' ' }, 3)[2]).Text);

                LedVideoService.Read(new ticket { TKT_ID = "A001" });
                Assert.True(recorder.Calls.TryTake(out string spoken, 10000));
                // The spoken text combines the ticket id with the window's NAME.
                Assert.Equal("Read 请A001号到3号窗口办理", spoken);

                TestDb.Setting("LED_WINDOW_USE", "0");
                LedVideoService.ShowOnWinLED("欢迎光临");
                LedVideoService.Read(new ticket { TKT_ID = "A002" });
                Assert.True(recorder.Calls.TryTake(out spoken, 10000));
                Assert.Equal("Read 请A002号到3号窗口办理", spoken);
                // With the window LED off, only the Read arrives; the one-second wait confirms
                // that no Send follows.
                Assert.False(recorder.Calls.TryTake(out sent, 1000));
            }
        }
    }
}
