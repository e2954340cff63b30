/*
 * Static helper that pushes text to the LED screens of the selected service window and sends call
 * announcements to an audio service. Login sets the shared state first: the UI Dispatcher,
 * CurrentWindow and one service URL per screen kind. Each send method runs inside Task.Run, builds
 * a client list from SystemControl settings, and calls the remote Send or Read through WcfHelper.
 * Failures are logged and shown as a global growl on the UI dispatcher, with a separate message
 * when the inner exception is EndpointNotFoundException. An empty client list, caused by a
 * disabled screen setting, means nothing is sent.
 */
using log4net;
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;

namespace CallClient.WPF
{
    /// <summary>
    /// 显示屏服务
    /// </summary>
    public class LedVideoService
    {
        private static ILog logger = LogManager.GetLogger(typeof(LedVideoService));

        public static string LedServiceUrlForZH;
        public static string LedServiceUrlForSync;
        public static string LedServiceUrlForWin;

        public static string AudioServiceUrl;

        /// <summary>
        /// Set by Login. Read and the window and sync client builders dereference it, so a call
        /// made before login fails inside its task and is reported through GrowlMessage.
        /// </summary>
        public static window CurrentWindow;
        /// <summary>
        /// Required because GrowlMessage is called from worker tasks. While it is null, growl
        /// messages are dropped.
        /// </summary>
        public static System.Windows.Threading.Dispatcher Dispatcher;

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="message"></param>
        public static void ShowSyncAndWinLed(string message)
        {
            // Each call only queues a task, so the order in which the two screens update is not
            // fixed.
            ShowOnWinLED(message, alert: false);
            ShowOnSyncLED(message, alert: false);
        }

        public static void GrowlMessage(string text)
        {
            if(Dispatcher != null)
            {
                // Invoke blocks the calling worker task until the UI thread has shown the growl.
                Dispatcher.Invoke(()=> { HandyControl.Controls.Growl.WarningGlobal(text); });
            }
        }
        public static void GrowlMessage(Exception ex)
        {
            if (ex != null)
            {
                GrowlMessage(ex.Message);
            }
        }
        public static void GrowlMessage(IEnumerable<Exception> exceptions)
        {
            if (exceptions != null)
            {
                // Messages are joined one per line. An empty sequence produces an empty string, so
                // no growl is shown.
                var text = string.Join(Environment.NewLine, exceptions.Select(o => o.Message));
                if (!string.IsNullOrEmpty(text))
                {
                    GrowlMessage(text);
                }
            }
        }

        /// <summary>
        /// 根据营业厅参数表配置的窗口id和驱动类型，给综合屏发送数据。
        /// </summary>
        /// <param name="message">要给显示屏发送的信息</param>
        public static void ShowOnZHLED(string message, bool alert = true)
        {
            //多线程执行显示信息任务
            Task.Run(() =>
            {
                try
                {
                    //获取所有显示设备
                    List<LedClient> clientList = GetZHClients();
                    logger.Info("在综合屏显示信息");
                    if (clientList.Count > 0)
                    {
                        LedMessage ledMsg = new LedMessage(null, null, message);
                        // The message is serialized to JSON and passed with the client list to the
                        // remote Send. The sync and window methods follow the same pattern with
                        // their own URLs.
                        WcfHelper.ExecuteMethod<IWCFService>(LedServiceUrlForZH, "Send", clientList, JsonUtils.JsonSerializer(ledMsg));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    //如果无路链接，提示信息
                    if (ex.InnerException is EndpointNotFoundException)
                    {
                        GrowlMessage("LED服务(综合屏)无法访问。\n" + LedServiceUrlForZH);
                    }
                    else
                    {
                        GrowlMessage("LED服务连接综合屏发生异常:\n  " + ex.Message);
                    }
                }
            }
                );
        }

        /// <summary>
        /// 根据营业厅参数表配置的窗口id和驱动类型，给led发送数据。
        /// </summary>
        /// <param name="message">要给显示屏发送的信息</param>
        public static void ShowOnSyncLED(string message, bool alert = true)
        {
            //多线程执行显示信息任务
            Task.Run(() =>
            {
                try
                {
                    //获取所有显示设备
                    List<LedClient> clientList = GetSyncClients();
                    logger.Info("在同步LED屏显示信息");
                    if (clientList.Count > 0)
                    {
                        LedMessage ledMsg = new LedMessage(null, null, message);
                        WcfHelper.ExecuteMethod<IWCFService>(LedServiceUrlForSync, "Send", clientList, JsonUtils.JsonSerializer(ledMsg));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    //如果无路链接，提示信息
                    if (ex.InnerException is EndpointNotFoundException)
                    {
                        GrowlMessage("LED服务(同步屏)无法访问。\n" + LedServiceUrlForSync);
                    }
                    else
                    {
                        GrowlMessage("LED服务连接同步屏发生异常:\n  " + ex.Message);
                    }
                }
            }
            );
        }

        /// <summary>
        /// 把叫号信息转为声音输出
        /// </summary>
        /// <param name="ticket"></param>
        public static void Read(ticket ticket)
        {
            //多线程执行语音任务
            Task.Run(() =>
            {
                try
                {
                    //通知方式：1=呼叫 | 2=显示 | 3=呼叫+显示
                    string mode = SystemControl.Get("CALL_NOTIFY_MODE", "1");
                    // Only modes "1" and "3" speak, and "1" is the default when the setting is
                    // absent. Mode "2" does nothing here.
                    if ( mode == "1" || mode == "3")
                    {
                        // For example, TKT_ID "12" at a window named "W1" gives the text
                        // 请12号到W1办理.
                        var message = $"请{ticket.TKT_ID}号到{CurrentWindow.NAME}办理";
                        logger.Info("发送语音信息");
                        // This check runs after the message is built, so CurrentWindow must
                        // already be set even when no audio URL exists.
                        if (string.IsNullOrEmpty(AudioServiceUrl))
                        {
                            GrowlMessage("语音服务未定义");
                            return;
                        }
                        WcfHelper.ExecuteMethod<IWCFService>(AudioServiceUrl, "Read", message);
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    if (ex.InnerException is EndpointNotFoundException)
                    {
                        GrowlMessage("语音服务无法访问。\n" + AudioServiceUrl);
                    }
                    else
                    {
                        GrowlMessage("语音服务调用发生异常:\n  " + ex.Message);
                    }
                }
            }
            );

        }
        public static void ShowOnWinLED(string message, bool alert = true)
        {
            // Wraps plain text in a LedMessage with the first two arguments null. Login uses the
            // other overload to include the window SID and employee data.
            ShowOnWinLED(new LedMessage(null, null, message), alert: alert);
        }
        public static void ShowOnWinLED(LedMessage ledMsg, bool alert = true)
        {
            //多线程执行显示信息任务
            Task.Run(() =>
            {
                try
                {
                    //获取所有显示设备
                    List<LedClient> clientList = GetWinClients();
                    if (clientList.Count > 0)
                    {
                        WcfHelper.ExecuteMethod<IWCFService>(LedServiceUrlForWin, "Send", clientList, JsonUtils.JsonSerializer(ledMsg));
                    }
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    //如果无路链接，提示信息
                    if (ex.InnerException is EndpointNotFoundException)
                    {
                        GrowlMessage("LED服务(窗口屏)无法访问。\n" + LedServiceUrlForWin);
                    }
                    else
                    {
                        GrowlMessage("LED服务连接窗口屏出错:\n  " + ex.Message);
                    }
                }
            }
            );
        }

        /// <summary>
        /// 获取所有窗口屏客户端
        /// </summary>
        /// <returns>所有窗口屏客户端</returns>
        public static List<LedClient> GetWinClients()
        {
            List<LedClient> clientList = new List<LedClient>();
            string use = SystemControl.Get("LED_WINDOW_USE", null);
            string driver = SystemControl.Get("LED_WINDOW_DRIVER", "PD101");
            // Only the exact string "1" enables the window screen. An unset key returns null,
            // which disables it.
            if (use != "1")
            {
                //不使用窗口屏，直接返回空的clientList
                return clientList;
            }

            // Builds exactly one client from the current window's LED_ADDRESS and the configured
            // driver, which defaults to PD101.
            LedClient client = new LedClient(CurrentWindow.LED_ADDRESS, driver);
            clientList.Add(client);

            return clientList;
        }

        /// <summary>
        /// 获取所有同步屏幕客户端
        /// </summary>
        /// <returns>同步屏幕客户端</returns>
        public static List<LedClient> GetSyncClients()
        {
            List<LedClient> clientList = new List<LedClient>();
            string use = SystemControl.Get("LED_SYNC_USE", "0");
            string driver = SystemControl.Get("LED_SYNC_DRIVER", "SOCKET");
            // The sync screen defaults to off ("0"). When it is on, it uses the same LED_ADDRESS
            // with a driver that defaults to SOCKET.
            if (use != "1")
            {
                //不使用同步屏，直接返回空的clientList
                return clientList;
            }

            LedClient client = new LedClient(CurrentWindow.LED_ADDRESS, driver);
            clientList.Add(client);

            return clientList;
        }

        /// <summary>
        /// 获取综合LED客户端
        /// </summary>
        /// <returns>LED客户端列表</returns>
        public static List<LedClient> GetZHClients()
        {
            List<LedClient> clientList = new List<LedClient>();
            //获取配置的LED 开关
            string ledZH = SystemControl.Get("LED_ZONGHE_USE", null);

            if (ledZH != "1")
            {
                //不使用综合屏，直接返回空的clientList
                return clientList;
            }
            try
            {
                // Per-window mappings take priority. The LED_ZONGHE_* settings are used only when
                // no mapping exists.
                clientList = window.GetMappingParamsAsLedClient(CurrentWindow.UID, ServiceType.综合服务);
                if (clientList.Count > 0)
                {
                    return clientList;
                }

                //获取综合屏LED驱动方式，如果没有配置，则为CK16A
                //LED驱动方式
                string zhLedDriver = SystemControl.Get("LED_ZONGHE_DRIVER", "CK16A");
                //LED串口
                string zhLedCom = SystemControl.Get("LED_ZONGHE_COM", "");
                //LED地址
                string zhLedAddress = SystemControl.Get("LED_ZONGHE_SERIAL", "");

                // The three settings are comma lists read position by position. Shorter lists are
                // padded with their last entry. For example, driver "CK16A", address "1,2" and COM
                // "COM3" give two clients, "COM3,1" and "COM3,2", both using CK16A.
                List<string> driverList = zhLedDriver.Split(',').ToList();
                List<string> addressList = zhLedAddress.Split(',').ToList();
                List<string> comList = zhLedCom.Split(',').ToList();
                var alllist = new List<List<string>>() { driverList, addressList, comList };
                // Split always returns at least one entry, so maxcnt is at least 1. With COM and
                // address both unset, one client with the address "," is still created.
                var maxcnt = alllist.Max(x => x.Count);
                foreach (var item in alllist)
                {
                    if (item.Count < maxcnt)
                    {
                        for (int i = item.Count; i < maxcnt; i++)
                        {
                            item.Add(item.LastOrDefault());
                        }
                    }
                }
                for (int i = 0; i < maxcnt; i++)
                {
                    LedClient led = new LedClient($"{comList[i]},{addressList[i]}", driverList[i]);
                    clientList.Add(led);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the list built so far is returned. That list may be empty
                // or partial.
                logger.Error(ex);
            }

            return clientList;
        }
    }
}
