/*
 * A login window that first checks the database and lists the enabled windows. It then signs the
 * employee in, either against the local employee table or through a remote login API, and on
 * success builds and shows the main bar. Login_Loaded shows a loading state and starts
 * loadAndCheck, whose worker returns a numeric status that decides whether to exit or reveal the
 * form. Login_Click validates the input and checks the credentials on a worker. On success it
 * queues loginSuccess to the UI thread, which wires the view model, LedVideoService's shared state
 * and the configured rating device before closing this window. The employee field is shared across
 * all of these steps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;
using QueuingSystemSDK;
using BaiShuiSDK.Response;
using log4net;
using static SocketHelper;
using MessageBox = HandyControl.Controls.MessageBox;
using Window = System.Windows.Window;
using System.Drawing;
using System.Linq;
using QueuingSystemSDK.AndroidRankSDK;
using AndroidRankSDK;

namespace CallClient.WPF
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : Window
    {

        /// <summary>
        /// Overwritten from the RANK_WAIT_SECONDS setting in loginSuccess. The fallback there is 17
        /// for rating mode 1 and 15 for mode 3.
        /// </summary>
        private int RANK_WAIT_SECONDS = 15;
        public const string ProductCode = "{E0699B05-DCFF-4481-A143-B74879E60998}";
        /// <summary>
        /// Assigned on the login worker thread and read later on the UI thread by loginSuccess and
        /// Login_Closing.
        /// </summary>
        private employee employee;
        private ILog logger;
        /// <summary>
        /// Lets the error path in loginSuccess report a failed device start through the same
        /// handler the device uses.
        /// </summary>
        private DG_CallBack ui_callback;
        /// <summary>
        /// Holds the last device-error growl task. A new one starts only when none is running, so
        /// repeated failures do not stack up.
        /// </summary>
        private Task msgBox;
        public Login()
        {
            logger = LogManager.GetLogger(typeof(Login));
            InitializeComponent();
            this.MouseLeftButtonDown += UIElement_OnMouseLeftButtonDown;
            Loaded += Login_Loaded;
            Closing += Login_Closing;
            ui_callback = UiCallBack;
        }

        private void Login_Closing(object sender, CancelEventArgs e)
        {
            // After a successful login the main bar is the main window and the employee stays
            // logged in.
            if (employee != null && Application.Current.MainWindow == this)
            {
                employee.STATUS = 0;
                employee.Update();
            }
        }

        private void loadAndCheck()
        {
            List<window> wins = new List<window>();

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (o, ev) =>
            {
                // Status codes returned by the worker: 0 means no connection string, 1 server
                // unreachable, 2 schema update failed, 4 window list failed, and 9 client update
                // check failed. A later step can overwrite 4 with 9.
                string connString = DbHelperSQL.GetConnectionString("");
                if (string.IsNullOrEmpty(connString))
                {
                    ev.Result = 0;
                    return;
                }
                try
                {
                    // Any exception from GetServerTime is reported as code 1, which the completion
                    // handler treats the same as a missing connection string.
                    DbHelperSQL.GetServerTime(true);
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    ev.Result = 1;
                    return;
                }
                try
                {
                    DBUpdateManager.CheckUpdate();
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    ev.Result = 2;
                    return;
                }

                try
                {
                    var ws = window.GetList("ENABLED = 1");
                    foreach (window w in ws)
                    {
                        // Filled on the worker thread but bound to the combo box only in the
                        // completion handler, after the worker has finished.
                        wins.Add(w);
                    }
                }
                catch (Exception e)
                {
                    ev.Result = 4;
                    logger.Error(e);
                }

                try
                {
                    string url = SystemControl.Get("CLIENT_UPDATE");
                    string BS_TAX_REGNUM = SystemControl.Get("BS_TAX_REGNUM", "common");
                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        // The placeholders in the CLIENT_UPDATE URL are replaced with the module
                        // name and BS_TAX_REGNUM, which defaults to "common".
                        url = url.Replace("{PRODUCT_KEY}", Logger.ModuleName);
                        url = url.Replace("{BS_TAX_REGNUM}", BS_TAX_REGNUM);
                        UpdateHelper.RunCheck(url, VersionHelper.EntryAssemblyVersion, false);
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e);
                    ev.Result = 9;
                }
            };
            bgw.RunWorkerCompleted += (o, ev) =>
            {
                // A null Result, meaning every step passed, becomes -1 and falls through to
                // showing the form. Code 4 also falls through, with whatever windows were read.
                int ret = ev.Result != null ? (int)ev.Result : -1;
                if (ret == 0 || ret == 1)
                {
                    if (Utils.Confirm("数据库连接失败，是否需要重新设置？", "确认") == MessageBoxResult.Yes)
                    {
                        DBConfig setting = new DBConfig();
                        setting.ShowDialog();
                    }
                    // The process exits even after the settings dialog closes, so any new settings
                    // apply on the next start.
                    Environment.Exit(-1);
                }

                if (ret == 2)
                {
                    HandyControl.Controls.Growl.ErrorGlobal("数据库更新错误，程序退出。");
                    Environment.Exit(-1);
                }

                if (ret == 9)
                {
                    string str = "";
                    // For code 9 the worker caught its own exception, so ev.Error is null here and
                    // the details are only in the log.
                    if (ev.Error != null)
                    {
                        str = ev.Error.Message;
                        logger.Error(ev.Error);
                    }
                    HandyControl.Controls.Growl.ErrorGlobal("客户端更新错误:\n" + str);
                    Environment.Exit(-1);
                }

                CmbWindow.ItemsSource = wins;
                CmbWindow.DisplayMemberPath = "NAME";
                CmbWindow.SelectedValuePath = "UID";
                Loading.Visibility = Visibility.Collapsed;
                MainPanel.Visibility = Visibility.Visible;
            };
            bgw.RunWorkerAsync();
        }

        //评价器请求响应
        private void UiCallBack(WKSTATE stage, int ret,string errMsg, byte[] data)
        {
            string jsonstr = "";
            if (data != null && data.Length != 0)
            {
                // The data bytes are decoded as UTF-8 only for the log line. Null or empty data
                // logs as an empty string.
                jsonstr = System.Text.Encoding.UTF8.GetString(data);
            }
            logger.DebugFormat("login callback {0} : [{1}] --- 错误信息: [{2}] 返回数据: [{3}] --- 线程:{4} --- 发送时间:{5}",
                    stage.ToString(), ret == 0 ? "成功" : "失败", errMsg, jsonstr,
                    Thread.CurrentThread.ManagedThreadId.ToString(),DateTime.Now);

            switch (stage)
            {
                case WKSTATE.Inited:
                    // Only a failed Inited stage is acted on. All other stages are just logged
                    // above.
                    if(ret != 0)
                    {
                        string err = string.Format("连接评价器失败: {0}", errMsg);
                        logger.Error(err);

                        if (msgBox == null || msgBox.IsCompleted)
                        {
                            msgBox = Task.Run(() =>
                            {
                                HandyControl.Controls.Growl.ErrorGlobal("未检测到安卓评价器:\n" + err);
                            });
                        }
                    }
                    break;
                case WKSTATE.Timeout:
                    break;
                case WKSTATE.Closed:
                    break;
                default:
                    break;
            }
        }

        private void Login_Loaded(object sender, RoutedEventArgs e)
        {
            Loading.Visibility = Visibility.Visible;
            MainPanel.Visibility = Visibility.Collapsed;

            loadAndCheck();

            // Restores the last account, password, window and login mode saved by a successful
            // login.
            LocalConfig config = LocalConfig.Load();
            TxtAccount.Text = config.LastUser;
            TxtPWD.Password = config.LastPwd;
            txtVersion.Text = " V" + VersionHelper.GetVersion(ProductCode);


            // BS_LOGIN_TYPE chooses which panels are shown. "1" shows local login only, "2" (the
            // default) shows remote login only, and both override the saved mode. "3" shows the
            // type chooser with the radio buttons left as saved.
            string loginType = SystemControl.Get("BS_LOGIN_TYPE", "2");
            if (config.LoginMode == "V2")
            {
                MultiSys.IsChecked = true;
                SelfSys.IsChecked = false;
            }
            else
            {
                SelfSys.IsChecked = true;
                MultiSys.IsChecked = false;
            }
            if ("1" == loginType)
            {
                AccountTypePanel.Visibility = Visibility.Collapsed;
                SelfSysPanel.Visibility = Visibility.Visible;
                MultiSysPanel.Visibility = Visibility.Collapsed;

                SelfSys.IsChecked = true;
                MultiSys.IsChecked = false;
            }
            if ("2" == loginType)
            {
                AccountTypePanel.Visibility = Visibility.Collapsed;
                SelfSysPanel.Visibility = Visibility.Collapsed;
                MultiSysPanel.Visibility = Visibility.Visible;

                MultiSys.IsChecked = true;
                SelfSys.IsChecked = false;
            }
            if ("3" == loginType)
            {
                AccountTypePanel.Visibility = Visibility.Visible;
                SelfSysPanel.Visibility = Visibility.Collapsed;
                MultiSysPanel.Visibility = Visibility.Collapsed;
            }
            if (config.LastWindow != null)
            {
                CmbWindow.SelectedValue = config.LastWindow;
            }
        }

        private void UIElement_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Login_Click(object sender, RoutedEventArgs e)
        {
            string ErrorMessage = "";

            // The checks run in order and show only the first problem found.
            if (CmbWindow.SelectedValue == null)
            {
                ErrorMsg.Text = "请选择一个窗口";
                return;
            }
            if (string.IsNullOrEmpty(TxtAccount.Text))
            {
                ErrorMsg.Text = "请填写账号信息";
                return;
            }
            if (string.IsNullOrEmpty(TxtPWD.Password))
            {
                ErrorMsg.Text = "请填写密码";
                return;
            }
            // The control values are copied here because the worker below cannot read UI elements.
            string Account = TxtAccount.Text;
            string Password = TxtPWD.Password;
            string WindowId = Convert.ToString(CmbWindow.SelectedValue);
            // V2 selects the remote API login, and V1 selects the local employee table.
            string LoginMode = MultiSys.IsChecked == true ? "V2" : "V1";
            Loading.Visibility = Visibility.Visible;

            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += (o, ev) =>
            {
                try
                {
                    LocalConfig config = LocalConfig.Load();
                    bool loginSuccess = false;
                    if ("V1" == LoginMode)
                    {
                        // V1 looks the account up through the employee constructor and compares
                        // the stored PASSWORD with the typed text exactly.
                        employee = new employee(Account);
                        if (employee.PASSWORD == Password)
                        {
                            loginSuccess = true;
                            // loginSuccess reads CmbWindow and creates windows, so it is queued to
                            // the UI thread. The config save below runs on the worker and may
                            // finish before or after it.
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                this.loginSuccess();
                            }));
                        }
                        else
                        {
                            ErrorMessage = "用户名密码错误";
                        }
                    }
                    if ("V2" == LoginMode)
                    {
                        config.ApiAddress = SystemControl.Get("BS_LOGIN_API");
                        if (string.IsNullOrEmpty(config.ApiAddress))
                        {
                            ErrorMessage = "请先配置纳税服务综合管理系统的登录接口信息";
                        }
                        else
                        {
                            // Sends the account, password, window id, BS_TAX_REGNUM and the
                            // database server time formatted as yyyy-MM-dd HH:mm:ss.
                            var result = new BaiShuiSDK.Model.BaishuiModel(config.ApiAddress).nsfw<BaiShuiSDK.Request.JhjkJhxtCkloginResponse>(new BaiShuiSDK.Request.JhjkJhxtCkloginRequest()
                            {
                                YHM = Account,
                                PWD = Password,
                                CKBM = WindowId,
                                BSDT_DJXH = SystemControl.Get("BS_TAX_REGNUM"),
                                DLSJ = DbHelperSQL.GetServerTime(false).ToString("yyyy-MM-dd HH:mm:ss")
                            });
                            if (result.IsSuccess())
                            {
                                // bindEmployee runs before loginSuccess is queued, because
                                // loginSuccess uses the employee it sets.
                                bindEmployee(result.CZRY_MC, result.CZRY_PIC, Account);
                                loginSuccess = true;
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    this.loginSuccess();
                                }));
                            }
                            else
                            {
                                ErrorMessage = result.mess;
                            }
                        }
                    }
                    if (loginSuccess)
                    {
                        // Saved only on success, so the next start prefills these values.
                        config.LoginMode = LoginMode;
                        config.LastWindow = Convert.ToInt32(WindowId);
                        config.LastUser = Account;
                        config.LastPwd = Password;
                        config.Save();
                    }



                }
                catch(Exception exc)
                {
                    logger.Error(exc);
                    ErrorMessage = exc.Message;
                }
            };
            bgw.RunWorkerCompleted += (o, ev) =>
            {
                // Runs on the UI thread. On success ErrorMessage is empty, so any earlier message
                // is cleared.
                ErrorMsg.Text = ErrorMessage;
                Loading.Visibility = Visibility.Collapsed;
            };
            bgw.RunWorkerAsync();
        }

        private void loginSuccess()
        {
            logger.Debug("loginSuccess");
            // SelectedItem is read when the queued call runs on the UI thread.
            window window = (window)CmbWindow.SelectedItem;
            MainBar mainBar = new MainBar();
            MainViewModel viewModel = new MainViewModel();
            mainBar.DataContext = viewModel;
            viewModel.CurrentWindow = window;
            viewModel.MainBar = mainBar;
            viewModel.CurrentEmployee = employee;

            //RANK_MODE：根据评价器类型判断，扩展屏：0；安卓APP：1；WebSocket：3；
            string RANK_MODE = SystemControl.Get("RANK_MODE", "0");
            // A window's own RANK_MODE wins when it is 0, 1, 3 or 99. Any other value falls back
            // to the system RANK_MODE setting, which defaults to "0". For example, window mode 5
            // with the setting "3" gives mode 3.
            if (window.RANK_MODE == 0 || window.RANK_MODE == 1 || window.RANK_MODE == 3 || window.RANK_MODE == 99)
            {
                RANK_MODE = Convert.ToString(window.RANK_MODE);
            }
            viewModel.RankMode = Convert.ToInt32(RANK_MODE);

            // LedVideoService needs this dispatcher, window and these URLs before any send,
            // including the ShowOnWinLED call further down.
            LedVideoService.Dispatcher = this.Dispatcher;
            LedVideoService.CurrentWindow = window;
            LedVideoService.AudioServiceUrl = QueuingSystemSDK.window.GetServiceAddress(window.UID, ServiceType.Audio);
            LedVideoService.LedServiceUrlForSync = QueuingSystemSDK.window.GetServiceAddress(window.UID, ServiceType.LedWinStandy);
            LedVideoService.LedServiceUrlForZH = QueuingSystemSDK.window.GetServiceAddress(window.UID, ServiceType.LedJH);
            LedVideoService.LedServiceUrlForWin = QueuingSystemSDK.window.GetServiceAddress(window.UID, ServiceType.LedWinBack);
            viewModel.MQServiceUrl = QueuingSystemSDK.window.GetServiceAddress(window.UID, ServiceType.LedWorking);
            // When there is no LedWorking address, the MQ URL falls back to the window LED service
            // address.
            if (string.IsNullOrEmpty(viewModel.MQServiceUrl))
            {
                viewModel.MQServiceUrl = LedVideoService.LedServiceUrlForWin;
            }

            if (RANK_MODE == "0")
            {
                logger.Debug("扩展屏模式");
                RateWindow rateWindow = new RateWindow(viewModel);
                rateWindow.SetEmployee(employee);
                // On a single screen the rating window is created and stored but not shown.
                if (WPFHelper.HasSecondaryScreen(this))
                {
                    rateWindow.Show();
                    WPFHelper.MaximizeToSecondaryMonitor(rateWindow);
                }
                viewModel.RateWin = rateWindow;
            }

            if (RANK_MODE == "1")
            {
                logger.Debug("安卓APP模式");

                AndroidRankSDK.EvaluateClient.CurrentWindow = window;
                try
                {
                    logger.InfoFormat("评价器地址:{0}", window.RANK_ADDRESS);

                    logger.Debug("Start EvaluateClient Async-1");
                    logger.Debug("EvaluateClient.start()");
                    string timeHead = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                    RANK_WAIT_SECONDS = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "17"));

                    logger.Debug("EvaluateClient.initialize()");
                    // Device callbacks go through UiCallBack for logging and for error growls.
                    EvaluateClient.initialize(timeHead, employee, RANK_WAIT_SECONDS, true, (state, ret, msg, data) =>
                    {
                        UiCallBack(state, ret, msg, data);
                        logger.Debug("EvaluateClient.ShowString(欢迎光临)");
                    });

                    EvaluateClient.ShowString(viewModel.CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
                    // Subscribed to a static event. When an evaluation ends, this handler copies
                    // the grade and contact fields into the view model and closes the evaluation.
                    // A null TicketInfo gives 0 and empty strings.
                    MainViewModel.EvaluateEnd += (AndroidRankSDK.Person p, AndroidRankSDK.TicketInfo t) =>
                    {
                        viewModel.RankValue = t == null ? 0 : t.grade;
                        viewModel.RankUserName = t == null ? "" : t.contactname;
                        viewModel.RankUserPhone = t == null ? "" : t.contactphone;
                        EvaluateClient.closeEvaluate();
                    };

                    logger.Debug("Start EvaluateClient Async-2");

                }
                catch (Exception e)
                {
                    logger.Error(e.Message);
                    // A start failure is reported as a failed Inited stage. The return then skips
                    // the rest, so the main bar is not shown and the login window stays open.
                    ui_callback?.Invoke(WKSTATE.Inited, 2, e.Message, null);
                    return;
                }
            }

            //MQ手持评价器
            if (RANK_MODE == "3")
            {
                logger.DebugFormat("初始化WS版评价器，WS服务地址:{0} 频道：{1}", viewModel.MQServiceUrl, viewModel.CurrentWindow.RANK_ADDRESS);

                RANK_WAIT_SECONDS = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                QueuingSystemSDK.AndroidRankSDK.RankV3.ServiceUrl = viewModel.MQServiceUrl;
                // RANK_MEDIA_TYPE selects which RANK_MEDIA resources are loaded. It is also sent
                // as the media type in both payloads.
                int mediaType = SystemControl.Get("RANK_MEDIA_TYPE", 0);
                List<resources> resources = QueuingSystemSDK.resources.GetList("RANK_MEDIA", mediaType);
                // Init sends the device its settings on the RANK_ADDRESS channel. Push then shows
                // the standby screen with the same media files.
                QueuingSystemSDK.AndroidRankSDK.RankV3.Init(viewModel.CurrentWindow.RANK_ADDRESS, new
                {
                    timeHead = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价"),
                    waitSeconds = RANK_WAIT_SECONDS,
                    employee = employee,
                    notice = new
                    {
                        noticeType = SystemControl.Get("RANK_NOTICE_TYPE", 0),
                        noticeContent = SystemControl.Get("RANK_NOTICE_CONTENT", "")
                    },
                    secondary = new
                    {
                        type = mediaType,
                        files = resources.Select(p => new { URL = p.URL })
                    },
                    BS_TAX_REGNUM = SystemControl.Get("BS_TAX_REGNUM", "")
                });

                if (resources == null) resources = new List<resources>();
                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(viewModel.CurrentWindow.RANK_ADDRESS, "standby", new
                {
                    promptText = "欢迎光临",
                    secondary = new
                    {
                        type = mediaType,
                        files = resources.Select(p => new { URL = p.URL })
                    }
                });
            }
            // Logs the login and reports status 1 for this window and employee.
            if (viewModel.CurrentWindow != null && viewModel.CurrentEmployee != null)
            {
                logger.Debug("ReportWindowStatus");
                SystemControl.Log(1, string.Format("用户登录成功;用户名:{0},窗口:{1}", viewModel.CurrentEmployee.USERNAME, viewModel.CurrentWindow.NAME));
                SystemControl.ReportWindowStatus(viewModel.CurrentWindow.UID, viewModel.CurrentEmployee.UID, 1);
            }
            logger.Debug("尝试发屏");
            try
            {
                // Unlike the plain-text overload, this includes the window SID and the employee.
                // The call only queues a task, so the catch covers just building the message.
                LedVideoService.ShowOnWinLED(new LedMessage(viewModel.CurrentWindow.SID, null, viewModel.CurrentWindow.LED_TEXT) { EmployeeInfo = viewModel.CurrentEmployee }, true);
            }
            catch (Exception exc)
            {
                logger.Error(exc);
            }

            LocalConfig local_config = LocalConfig.Load();
            // A missing language or theme defaults to chinese or light and is saved. A theme that
            // was already saved is applied here; the new default is not.
            if (string.IsNullOrEmpty(local_config.Lang))
            {
                local_config.Lang = "chinese";
                viewModel.Language = local_config.Lang;
                local_config.Save();
            }
            else
            {
                viewModel.Language = local_config.Lang;
            }

            if (string.IsNullOrEmpty(local_config.Theme))
            {
                local_config.Theme = "light";
                viewModel.Theme = local_config.Theme;
                local_config.Save();
            }
            else
            {
                viewModel.Theme = local_config.Theme;
                Utils.SwitchTheme(local_config.Theme);
            }
            // Saved coordinates of 0 or less are ignored, which leaves the main bar at its default
            // position.
            if (local_config.StartX > 0)
            {
                mainBar.Left = local_config.StartX;
            }
            if (local_config.StartY > 0)
            {
                mainBar.Top = local_config.StartY;
            }
            // MainWindow is switched before Close so that Login_Closing no longer sees this window
            // as the main window.
            App.Current.MainWindow = mainBar;
            this.Close();
            mainBar.Show();
        }

        /// <summary>
        /// 导入纳服客户端职员编号和头像
        /// </summary>
        /// <param name="username"></param>
        /// <param name="image"></param>
        /// <param name="nsfwid"></param>
        private void bindEmployee(string username, string image, string nsfwid)
        {
            try
            {
                // Takes the first employee whose NAME or NSFWID matches. If its NSFWID differs
                // from the account, it is updated to the account.
                var empList = employee.GetList("");
                bool isNew = true;
                if (empList != null)
                {
                    var emp = empList.Where(o => o.NAME == username || o.NSFWID == nsfwid).FirstOrDefault();
                    if (emp != null)
                    {
                        if (emp.NSFWID != nsfwid)
                        {
                            emp.NSFWID = nsfwid;
                            emp.Update();
                        }
                        isNew = false;
                        employee = emp;
                    }
                }


                if (isNew)
                {
                    // For a new account, the constructor is given the account. If that yields a
                    // stored UID the record is updated; otherwise a new record is added with
                    // ACCESS 0 and ENABLED 1.
                    employee = new employee(nsfwid);
                    employee.NSFWID = nsfwid;
                    employee.USERNAME = nsfwid;
                    employee.NAME = username;
                    employee.ACCESS = 0;
                    employee.ENABLED = 1;
                    if (employee.UID != 0)
                    {
                        employee.Update();
                    }
                    else
                    {
                        employee.Add();
                    }
                }
                if (employee != null)
                {
                    //这个标记是取登录用的
                    employee.STATUS = 1;
                    employee.Update();
                }
                if(employee!= null)
                {
                    // The picture is resized with a size argument of 200 and set after the last
                    // Update in this method.
                    employee.IMAGE_BASE64 = ResourceHelper.Resize(image, 200);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so the caller still queues loginSuccess with whatever
                // employee was set.
                logger.Error(e);
            }
        }

        private void TxtPWD_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Pressing Enter in the password box runs the same path as the login button. The
                // null sender and arguments are not read.
                Login_Click(null, null);
            }
        }
    }
}
