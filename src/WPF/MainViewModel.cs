/*
 * Runs one counter window of a queuing client as a WPF view model. Its commands move the current
 * ticket through calling, handling and rating and back to waiting, and each step is pushed to the
 * LED screens, LedVideoService, SMS notification and the rating device that RankMode selects.
 * Settings are read once from SystemControl in the constructor, and Windows Forms timers drive the
 * periodic work: waiting-count polling, auto call, auto start, the handling-time display and the
 * rating countdown and report polling. CurrentTicket, Status, RankValue and the pause snapshot are
 * the shared state, so CallCommand must set a ticket before StartCommand, EndCommand or
 * RankCommand run. EndRateCommand or CallAbandonCommand then return the window to waiting, while
 * announcements, queue counts and SMS posts run on BackgroundWorker or Task threads.
 */
using BaiShuiSDK.Common.Utils;
using BaiShuiSDK.Model;
using BaiShuiSDK.Request;
using HandyControl.Controls;
using QueuingSystemSDK;
using QueuingSystemSDK.AndroidRankSDK;
using Scode.Capture;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Windows.Forms;
using Window = System.Windows.Window;
using System.Threading.Tasks;
using AndroidRankSDK;
using log4net;
using System.IO;
using System.Drawing;

namespace CallClient.WPF
{
    /// <summary>
    /// Bindable properties are stored through ViewModelBase's GetValue/SetValue. Most commands
    /// dereference MainBar, CurrentWindow, CurrentEmployee and CurrentTicket without checks, so
    /// these must be set before the commands that use them run.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// These raw setting strings are copied from SystemControl only in the constructor. Pause
        /// reasons, transfer and notification code read these copies, so a setting changed later
        /// takes effect only in a newly built view model.
        /// </summary>
        private string PAUSE_REASON = null;
        private string CALL_NOTIFY_FORWARD = null;
        private string CALL_NOTIFY_MODE = null;
        private string CALL_NOTIFY_SMS = null;
        private string CALL_TRANSFER = null;
        private string BS_SWJG_MC = null;

        /// <summary>
        /// The main window, assigned from outside. History, snapshot, exit, visibility and
        /// ExceptionHandle all use it as owner or dispatcher, so it must be set before any of them
        /// runs.
        /// </summary>
        public MainBar MainBar;       
        public string MQServiceUrl;

        /// <summary>
        /// Message captured when RankCommand starts. RankWatcher_Tick appends the remaining seconds
        /// to it on every tick.
        /// </summary>
        private string rankStartText;
        /// <summary>
        /// True only while CallWorker_DoWork is running, and reset when the worker completes.
        /// </summary>
        private bool isWaiting;
        /// <summary>
        /// Set by PauseCommand and cleared by ContinueCommand. While it is true, the auto-call and
        /// auto-start countdowns hold their values, and a second pause does not overwrite the saved
        /// state below.
        /// </summary>
        private bool isPause;
        /// <summary>
        /// PauseMessage and PauseStatus hold ShowMessage and Status from the moment of the first
        /// pause, so that ContinueCommand can restore them exactly.
        /// </summary>
        private string PauseMessage;
        private CallStatus PauseStatus;

        private List<ToolStripItem> PauseReasonBtns = new List<ToolStripItem>();

        /// <summary>
        /// Rating time in seconds, read from RANK_WAIT_SECONDS. It is read again on reconnect and
        /// after a device update, and RankCommand scales it into RankWait ticks.
        /// </summary>
        private int rankSecond = 15;
        /// <summary>
        /// Both ticket-info windows are created up front. TicketInfo_Version, read from
        /// BS_SHOW_INFO_VER, decides which one the commands fill, show and hide: "0" selects the
        /// form and "1" selects the window. Any other value selects neither.
        /// </summary>
        public TaxerInfo TicketInfo_v1 = new TaxerInfo();
        public TicketInfoForm TicketInfo_v0 = new TicketInfoForm();
        public string TicketInfo_Version = "0";
        /// <summary>
        /// Holds "RESUME" between a resumed start and its end, so that EndCommand writes log 905 to
        /// pair with the log 904 from StartCommand.
        /// </summary>
        public string RESUME_STRING = "";
        /// <summary>
        /// A value of -1 means no rating has arrived. EndCommand asks for a rating only while the
        /// value is negative, a positive value ends the rating countdown early, and every return to
        /// waiting resets it to -1.
        /// </summary>
        public int RankValue = -1;
        /// <summary>
        /// These are passed with the rating when RankWatcher_Tick records a result.
        /// </summary>
        public string RankUserName = "";
        public string RankUserPhone = "";
        /// <summary>
        /// Rating countdown counted in RankWatcher ticks. A tick is 100 ms in device mode 1 and
        /// 1000 ms in mode 3, so the same number means different times.
        /// </summary>
        public int RankWait = 300;
        public System.Media.SoundPlayer speech = new System.Media.SoundPlayer();

        /// <summary>
        /// CallWorker performs call announcements, and WaitingWorker counts waiting tickets, both
        /// away from the UI thread.
        /// </summary>
        private BackgroundWorker CallWorker = new BackgroundWorker();
        private BackgroundWorker WaitingWorker = new BackgroundWorker();
        /// <summary>
        /// These are Windows Forms timers, so their Tick handlers run on the message loop of the
        /// thread that created them rather than on pool threads.
        /// </summary>
        private System.Windows.Forms.Timer autoCaller = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer autoStarter = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer StartCounter = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer RankReportCollector = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer RankWatcher = new System.Windows.Forms.Timer();
        private System.Windows.Forms.Timer WaitingTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Set when handling starts. StartCounter shows the time elapsed since this moment.
        /// </summary>
        private DateTime LocalStartTime = DateTime.Now;

        private static ILog logger = LogManager.GetLogger(typeof(MainViewModel));

        public MainViewModel()
        {
            ShowMessage = "待机中...";
            WindowVisible = "visible";

            autoCaller.Interval = 1000;
            autoCaller.Tick += AutoCaller_Tick;
            // Convert.ToInt32 throws on a non-numeric AUTO_CALL_WT, so an invalid value fails
            // construction.
            AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
            // With the switch set to "1", the countdown starts at once. After that, the Status
            // setter starts and stops it.
            if (SystemControl.Get("AUTO_CALL_SW", "0") == "1")
            {
                IsAutoCallerEnabled = true;
                autoCaller.Start();
            }
            else
            {
                IsAutoCallerEnabled = false;
            }

            autoStarter.Interval = 1000;
            autoStarter.Tick += AutoStarter_Tick;
            // The auto starter is only started by CallCommand. Its countdown length is reloaded
            // after each run.
            AutoStarterRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_START_WT", "10"));

            StartCounter.Interval = 1000;
            StartCounter.Tick += StartCounter_Tick;

            WaitingTimer.Interval = 1000;
            WaitingTimer.Tick += WaitingTimer_Tick;
            // This timer runs for the life of the model, including before CurrentWindow is set. A
            // query that fails then is logged in WaitingWorker_DoWork and yields no result, so the
            // count stays unchanged.
            WaitingTimer.Start();

            RankWatcher.Interval = 1000;
            RankWatcher.Tick += RankWatcher_Tick;

            // Polls every 30 s for late rating reports. CallCommand starts it only in device mode
            // 3.
            RankReportCollector.Interval = 30000;
            RankReportCollector.Tick += RankReportCollector_Tick;

            PAUSE_REASON = SystemControl.Get("WIN_PAUSE_REASON", "");
            TicketInfo_Version = SystemControl.Get("BS_SHOW_INFO_VER", "0");
            CALL_NOTIFY_FORWARD = SystemControl.Get("CALL_NOTIFY_FORWARD", "0");
            CALL_NOTIFY_MODE = SystemControl.Get("CALL_NOTIFY_MODE", "1");
            CALL_NOTIFY_SMS = SystemControl.Get("CALL_NOTIFY_SMS", "");
            CALL_TRANSFER = SystemControl.Get("CALL_TRANSFER", "0");
            BS_SWJG_MC = SystemControl.Get("BS_SWJG_MC", "税务局");
            // The default is 15 seconds. RankCommand converts it into countdown ticks.
            rankSecond = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));

            CallWorker.DoWork += CallWorker_DoWork;
            CallWorker.RunWorkerCompleted += CallWorker_RunWorkerCompleted;
            WaitingWorker.DoWork += WaitingWorker_DoWork;
            WaitingWorker.RunWorkerCompleted += WaitingWorker_RunWorkerCompleted;

            // Only the exact value "1" enables transfer; any other value leaves it at the property
            // default.
            if (CALL_TRANSFER == "1")
            {
                AllowCallTransfer = true;
            }
            try
            {
                // Empty entries are dropped, so "a||b|" gives ["a","b"]. If the setting came back
                // null, Split would throw and the catch falls back to an empty list.
                PauseReasons = PAUSE_REASON.Split('|').Where(o => !string.IsNullOrEmpty(o)).ToList();
            }
            catch (Exception)
            {
                PauseReasons = new List<string>();
            }
            // Both lists are loaded once here, and only rows with ENABLED = 1 are kept.
            Businesses = business.GetList("ENABLED = 1", false);
            Windows = window.GetList("ENABLED = 1");
        }

        public ticket CurrentTicket
        {
            get => GetValue(() => CurrentTicket);
            set
            {
                // Calls are counted per ticket: the first call of each ticket is the first call.
                if (value != CurrentTicket)
                {
                    CallRepeatCount = 0;
                }
                SetValue(() => CurrentTicket, value);
            }
        }
        public employee CurrentEmployee
        {
            get => GetValue(() => CurrentEmployee);
            set => SetValue(() => CurrentEmployee, value);
        }
        public window CurrentWindow
        {
            get => GetValue(() => CurrentWindow);
            set => SetValue(() => CurrentWindow, value);
        }
        public string Language
        {
            get => GetValue(() => Language);
            set => SetValue(() => Language, value);
        }
        public string Theme
        {
            get => GetValue(() => Theme);
            set => SetValue(() => Theme, value);
        }
        public string WindowVisible
        {
            get => GetValue(() => WindowVisible);
            set => SetValue(() => WindowVisible, value);
        }
        public bool AllowCallTransfer
        {
            get => GetValue(() => AllowCallTransfer);
            set => SetValue(() => AllowCallTransfer, value);
        }
        public int RankMode
        {
            get => GetValue(() => RankMode);
            set => SetValue(() => RankMode, value);
        }
        public bool DesktopSync
        {
            get => GetValue(() => DesktopSync);
            set => SetValue(() => DesktopSync, value);
        }
        public bool SnapshotSync
        {
            get => GetValue(() => SnapshotSync);
            set => SetValue(() => SnapshotSync, value);
        }
        public int CallRepeatCount
        {
            get => GetValue(() => CallRepeatCount);
            set => SetValue(() => CallRepeatCount, value);
        }
        public int WaitingNums
        {
            get => GetValue(() => WaitingNums);
            set => SetValue(() => WaitingNums, value);
        }
        public RateWindow RateWin
        {
            get => GetValue(() => RateWin);
            set => SetValue(() => RateWin, value);
        }

        public string ShowMessage
        {
            get => GetValue(() => ShowMessage);
            set => SetValue(() => ShowMessage, value);
        }


        public string AutoCallerRemainSecondsText
        {
            get => GetValue(() => AutoCallerRemainSecondsText);
            set => SetValue(() => AutoCallerRemainSecondsText, value);
        }
        public string AutoStarterRemainSecondsText
        {
            get => GetValue(() => AutoStarterRemainSecondsText);
            set => SetValue(() => AutoStarterRemainSecondsText, value);
        }
        public List<String> PauseReasons
        {
            get => GetValue(() => PauseReasons);
            set => SetValue(() => PauseReasons, value);
        }
        public List<business> Businesses
        {
            get => GetValue(() => Businesses);
            set => SetValue(() => Businesses, value);
        }
        public List<window> Windows
        {
            get => GetValue(() => Windows);
            set => SetValue(() => Windows, value);
        }
        public bool IsAutoCallerEnabled
        {
            get => GetValue(() => IsAutoCallerEnabled);
            set => SetValue(() => IsAutoCallerEnabled, value);
        }

        /// <summary>
        /// Each status change also drives the auto-call countdown when auto call is on. Entering
        /// waiting reloads AUTO_CALL_WT and restarts the countdown, so every return to waiting gets
        /// a full fresh wait, and any other status stops it. The new status is stored first, so an
        /// error in the timer handling is swallowed without undoing the status change.
        /// </summary>
        public CallStatus Status
        {
            get => GetValue(() => Status);
            set
            {
                SetValue(() => Status, value);
                try
                {
                    if (IsAutoCallerEnabled)
                    {
                        if (value == CallStatus.waiting)
                        {
                            AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
                            autoCaller.Start();
                        }
                        else
                        {
                            autoCaller.Stop();
                        }
                    }
                }
                catch (Exception)
                {
                    //ignore
                }
            }
        }
        public bool HasError
        {
            get => GetValue(() => HasError);
            set => SetValue(() => HasError, value);
        }
        public List<string> Errors
        {
            get => GetValue(() => Errors);
            set => SetValue(() => Errors, value);
        }


        /// <summary>
        /// The token is null for a manual click, "AUTO_CALL" from AutoCaller_Tick, or "RESUME" from
        /// TryResumeTicket.
        /// </summary>
        public ICommand CallCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    if (CurrentTicket == null)
                    {
                        // CallOne fetches the next ticket for this window. Assigning it resets
                        // CallRepeatCount to 0, so the increment below makes it 1, and Read then
                        // marks the announcement as a first call.
                        CurrentTicket = ticket.CallOne(CurrentWindow.UID);
                        if (CurrentTicket == null)
                        {
                            // No ticket is waiting. Setting waiting restarts the auto-call
                            // countdown, so auto mode keeps polling.
                            ShowMessage = "暂时没有排队等待的号码。";
                            Status = CallStatus.waiting;
                            return;
                        }
                        else
                        {
                            Status = CallStatus.calling;
                        }
                    }
                    else
                    {
                        // A ticket is already held, so it is called again. CallRepeatCount keeps
                        // rising, which means the announcement below is not a first call.
                        Status = CallStatus.calling;
                    }
                    if (token != null && Convert.ToString(token) == "AUTO_CALL")
                    {
                        // Marks the ticket as auto-called and stops the countdown, so it cannot
                        // fire again while this ticket is being called.
                        CurrentTicket.MarkAsAuto();
                        autoCaller.Stop();
                    }

                    // The call is recorded with the window and employee before any announcement is
                    // made.
                    CurrentTicket.Call(CurrentWindow, CurrentEmployee);

                    ShowMessage = string.Format("正在呼叫序号{0}，即将办理业务【{1}】，取号时间{2}", CurrentTicket.TKT_ID, CurrentTicket.biz.NAME, CurrentTicket.TKT_TIME);
                    CallRepeatCount++;
                    try
                    {
                        // A resumed ticket was already called earlier, so it skips both the
                        // read-out and the info popup.
                        if (token == null || (Convert.ToString(token) != "RESUME"))
                        {
                            Read(CurrentTicket);
                            showExtraInfo(false);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                    try
                    {
                        // Mode 1 shows the call text on the Android evaluator. Mode 3 pushes a
                        // "call" message to the window's RANK_ADDRESS and starts the report
                        // poller, which then keeps running.
                        if (RankMode == 1)
                        {
                            var tips = "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID);
                            EvaluateClient.ShowString(CurrentWindow.LED_TEXT, tips, System.Drawing.Brushes.Red);
                        }
                        if (RankMode == 3)
                        {
                            var tips = "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID);
                            RankV3.Push(CurrentWindow.RANK_ADDRESS, "call", new { tips = tips, ticket = CurrentTicket });
                            RankReportCollector.Start();
                        }

                        // Auto start requires both auto call and AUTO_START_SW; the countdown
                        // lives in AutoStarter_Tick.
                        if (IsAutoCallerEnabled && SystemControl.Get("AUTO_START_SW", "0") == "1")
                        {
                            autoStarter.Start();
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                    }
                });
            }
        }
        public ICommand HistoryCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // The history window is modal and owned by MainBar, so the command returns
                    // only when it closes.
                    var historyWindow = new History(this);
                    historyWindow.Owner = MainBar;
                    historyWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    historyWindow.ShowDialog();
                });
            }
        }
        public ICommand LanguageCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    var lang = token as string;
                    if (string.IsNullOrEmpty(lang))
                    {
                        return;
                    }
                    // The choice is saved to the local config before the property changes, so it
                    // survives a restart. CallWorker_DoWork, StartCommand and PauseCommand read
                    // Lang from that file each time.
                    var local = LocalConfig.Load();
                    local.Lang = lang;
                    local.Save();
                    Language = lang;
                    Utils.Info("外接屏幕的显示将切换为：" + lang);
                });
            }
        }
        public ICommand SyncFullCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    var op = token as string;
                    if (string.IsNullOrEmpty(op))
                    {
                        return;
                    }
                    // Only "start" and "stop" are acted on; any other token does nothing.
                    if (op == "start")
                    {
                        startSyncAction();
                        Utils.Info("已开始显示同步屏幕，评价器可能会稍有延迟，请耐心等待一会儿。");
                    }
                    if (op == "stop")
                    {
                        stopSyncAction();
                        Utils.Info("已结束显示同步屏幕。");
                    }
                });
            }
        }
        public ICommand ReconnectCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // Only device mode 1 has a reconnect. In other modes the command does nothing.
                    if (RankMode == 1)
                    {
                        try
                        {
                            String headTips = QueuingSystemSDK.SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                            // Reading RANK_WAIT_SECONDS again here also changes the countdown
                            // length of the next RankCommand.
                            this.rankSecond = Convert.ToInt32(QueuingSystemSDK.SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                            EvaluateClient.initialize(headTips, CurrentEmployee, this.rankSecond);
                            Utils.Info("已发送重连请求");
                        }
                        catch (Exception ex)
                        {
                            logger.Error(ex);
                            Utils.Error("未检测到安卓评价器。\n请检查设备电源是否开启以及线路是否连接正确。");
                        }
                    }
                });
            }
        }
        public ICommand TaxerCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    showExtraInfo(true);
                });
            }
        }
        public ICommand ManualCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                });
            }
        }
        public ICommand SyncSnapshotCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // SnapshotSync guards against re-entry, so a second invocation during a
                    // capture returns at once.
                    if (SnapshotSync)
                    {
                        return;
                    }
                    try
                    {
                        SnapshotSync = true;
                        // The main bar is hidden so that it does not appear in the captured
                        // screen.
                        MainBar.Hide();
                        AnyCapture anyCapture = new AnyCapture();
                        // Each recorded frame that is a Bitmap is streamed to the evaluator;
                        // frames of any other type are dropped.
                        anyCapture.OnRecording += (image, eve) => {
                            if (image is Bitmap)
                            {
                                EvaluateClient.CaptureScreen((Bitmap)image);
                            }
                        };
                        anyCapture.OnRecordComplete += (s, eve) => {
                            EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", System.Drawing.Brushes.Red);
                        };
                        // ShowDialog blocks until the capture dialog closes. The final
                        // ResultImage, if there is one, is then sent once more.
                        anyCapture.ShowDialog();
                        if (anyCapture.ResultImage != null)
                        {
                            EvaluateClient.CaptureScreen(anyCapture.ResultImage);    //这里发送这一次截屏。
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        // The finally block still runs after this return, so the bar reappears and
                        // the guard is cleared even after a failure.
                        return;
                    }
                    finally
                    {
                        // The show is queued on MainBar's dispatcher, while the guard flag is
                        // cleared immediately.
                        MainBar.Dispatcher.BeginInvoke(new Action(() => {
                            MainBar.Show();
                        }));
                        SnapshotSync = false;
                    }
                });
            }
        }
        public ICommand ExitCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // The position is saved before the checks, so even a refused exit stores where
                    // the bar was.
                    var local = LocalConfig.Load();
                    local.StartX = MainBar.Left;
                    local.StartY = MainBar.Top;
                    local.Save();

                    // Exit is refused while a ticket is held; the ticket must be ended or
                    // abandoned first.
                    if (CurrentTicket != null)
                    {
                        Utils.AlertWarning("当前仍有客户正在接受您的服务\n不能立即退出程序");
                        return;
                    }
                    if (Utils.Confirm("确定要退出吗？", "确认") == MessageBoxResult.Yes)
                    {
                        MainBar.Hide();
                        // Marks the employee offline with STATUS 0, logs the logout and reports
                        // window status 2. Pause reports 3 and continue reports 1.
                        if (CurrentEmployee != null)
                        {
                            CurrentEmployee.STATUS = 0;
                            CurrentEmployee.Update();
                            SystemControl.Log(2, string.Format("用户退出成功;用户名:{0},窗口:{1}", CurrentEmployee.USERNAME, CurrentWindow.NAME));
                            SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 2);
                        }
                        if (RankMode == 1 ) {
                            EvaluateClient.Exit();
                        }
                        // Ends the process immediately with exit code 0.
                        System.Environment.Exit(0);
                    }
                });
            }
        }
        public ICommand WindowVisibleCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    var op = token as string;
                    if (string.IsNullOrEmpty(op))
                    {
                        return;
                    }
                    // The token is stored even when it is neither "visible" nor "hide"; only those
                    // two values change the bar.
                    WindowVisible = op;
                    if (op == "visible")
                    {
                        MainBar.Topmost = true;
                        MainBar.Show();
                        Utils.Info("已将主界面显示到最前面。");
                    }
                    if (op == "hide")
                    {
                        MainBar.Topmost = false;
                        MainBar.Hide();
                        Utils.Info("主界面已收至系统托盘");
                    }
                });
            }
        }
        public ICommand UpdateCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    try
                    {
                        // CLIENT_UPDATE is a URL template: {PRODUCT_KEY} becomes
                        // "AndroidRankClient" and {BS_TAX_REGNUM} becomes the unit code, which
                        // defaults to "common". A blank template skips the update silently.
                        String updateUrl = SystemControl.Get("CLIENT_UPDATE", (string)null);
                        String unitCode = SystemControl.Get("BS_TAX_REGNUM", "common");
                        if (!string.IsNullOrWhiteSpace(updateUrl))
                        {
                            updateUrl = updateUrl.Replace("{PRODUCT_KEY}", "AndroidRankClient");
                            updateUrl = updateUrl.Replace("{BS_TAX_REGNUM}", unitCode);

                            // A networked evaluator receives the URL and updates itself, after
                            // screen sync is stopped. Otherwise this client fetches the version
                            // package and pushes it itself.
                            if (EvaluateClient.IsNetwork())
                            {
                                stopSyncAction();
                                EvaluateClient.updateversion(updateUrl,unitCode);
                            }
                            else
                            {
                                string ret = HttpUtils.Get(updateUrl);
                                if (!string.IsNullOrWhiteSpace(ret))
                                {
                                    var apiResponse = JsonUtils.JsonDeserialize<ApiResponse<VersionsPackage>>(ret);
                                    if (apiResponse != null && apiResponse.code == 0 && apiResponse.data != null)
                                    {
                                        // The update runs when no version is saved in
                                        // AndroidVersion.txt or when the saved version differs
                                        // from the server's.
                                        String savedVersion = LogHelper.ReadConfig("AndroidVersion.txt");
                                        if (string.IsNullOrEmpty(savedVersion) || savedVersion != apiResponse.data.version)
                                        {
                                            UpdateAndroidClient(apiResponse.data, unitCode);
                                        }
                                    }
                                }
                            }
                            // This message appears on both paths, including when the offline check
                            // found nothing newer.
                            Utils.Info("已发起更新请求，请留意评价器界面的提示信息");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure, whether HTTP, JSON or device related, ends here with its
                        // message shown.
                        Utils.Error("检测失败：\n" + ex.Message);
                    }
                });
            }
        }
        /// <summary>
        /// Acts only in device mode 1; in any other mode it does nothing.
        /// </summary>
        private void UpdateAndroidClient(VersionsPackage pkg, string unitCode)
        {
            if (RankMode == 1)
            {
                try
                {
                    var downloadDir = Path.Combine(Logger.RootPath, "Download");
                    if (!Directory.Exists(downloadDir))
                    {
                        Directory.CreateDirectory(downloadDir);
                    }
                    // For example, version "2.3" is saved as Download\AndroidClient.2.3.apk under
                    // Logger.RootPath, which is created if missing.
                    downloadDir = Path.Combine(downloadDir, "AndroidClient." + pkg.version + ".apk");
                    logger.DebugFormat("从{0}，下载保存到：{1}", pkg.path, downloadDir);
                    ResourceHelper.HttpDownloadFile(pkg.path, downloadDir);
                    logger.DebugFormat("准备安装文件：{0}...", downloadDir);
                    // After installing, the evaluator is initialised again with the header text
                    // and rating seconds, in the same way as ReconnectCommand.
                    EvaluateClient.Update(downloadDir);
                    logger.Debug("EvaluateClient.start()");
                    String headTips = QueuingSystemSDK.SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                    this.rankSecond = Convert.ToInt32(QueuingSystemSDK.SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                    logger.Debug("EvaluateClient.initialize()");
                    EvaluateClient.initialize(headTips, CurrentEmployee, this.rankSecond);
                    
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    Utils.AlertError("安卓评价器更新失败。\n" + ex.Message + "\n请检查设备电源是否开启以及线路是否连接正确。");
                }
            }
        }

        /// <summary>
        /// These defaults are overwritten in the constructor from AUTO_CALL_WT and AUTO_START_WT.
        /// </summary>
        private int AutoCallerRemainSeconds = 10;
        private int AutoStarterRemainSeconds = 10;

        public ICommand CallRepeatCommand
        {
            get
            {
                // Without a ticket, nothing is announced, but the status still becomes repeating.
                return new RelayCommand(token =>
                {
                    if (CurrentTicket != null)
                    {
                        // The count is incremented before Read, so the message sees a value of 2
                        // or more. It is therefore not a first call, which skips the combined LED
                        // and the related-ticket SMS.
                        CallRepeatCount++;
                        Read(CurrentTicket);
                    }
                    if (RankMode == 1 && CurrentTicket != null)
                    {
                        var tips = "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID);
                        EvaluateClient.ShowString(CurrentWindow.LED_TEXT,tips, System.Drawing.Brushes.Red);
                    }

                    if (RankMode == 3 && CurrentTicket != null)
                    {
                        var tips = "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID);
                        RankV3.Push(CurrentWindow.RANK_ADDRESS, "call", new { tips = tips, ticket = CurrentTicket });
                    }
                    // Repeating stops the auto-call countdown, and AutoStarter_Tick still accepts
                    // this status for an automatic start.
                    Status = CallStatus.repeating;
                });
            }
        }
        public ICommand CallAbandonCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    if (CurrentTicket == null)
                    {
                        ShowMessage = "当前没有排队的号。";
                        Status = CallStatus.waiting;
                        return;
                    }
                    if (Utils.Confirm(string.Format("确定要放弃呼叫{0}吗？", CurrentTicket.TKT_ID), "确认") == MessageBoxResult.Yes)
                    {
                        // The ticket is abandoned and the status set to waiting, which restarts
                        // the auto-call countdown when it is enabled.
                        CurrentTicket.Abandon();
                        Status = CallStatus.waiting;
                        ShowMessage = string.Format("放弃呼叫{0}。若继续请按【呼叫】按钮。", CurrentTicket.TKT_ID);
                        // The window's LED_TEXT is used, or LED_WIN_TXT_WAIT when it is empty.
                        // {ticket} and {window} are replaced, so "{window}" for window "5" shows
                        // "5".
                        var txt = CurrentWindow.LED_TEXT;
                        if (string.IsNullOrEmpty(txt))
                        {
                            txt = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
                        }
                        txt = txt.Replace("{ticket}", CurrentTicket.TKT_ID);
                        txt = txt.Replace("{window}", CurrentWindow.NAME);
                        
                        LedVideoService.ShowOnWinLED(txt);
                        LedVideoService.ShowOnSyncLED(txt);

                        // The notification is built from the ticket before it is cleared. Clearing
                        // it then resets CallRepeatCount through the setter.
                        Notify(new WcfMessage(CurrentTicket, CurrentWindow));
                        CurrentTicket = null;

                        // The info windows are closed only when BS_SHOW_INFO is "1", and the
                        // new-style model is also emptied so that the next ticket starts clean.
                        if (SystemControl.Get("BS_SHOW_INFO", "0") == "1")
                        {
                            logger.InfoFormat("办税员信息弹窗：已启用！");
                            //如果是旧版窗口
                            if (this.TicketInfo_Version == "0")
                            {
                                logger.InfoFormat("办税员信息弹窗：旧版！");
                                if (this.TicketInfo_v0 != null)
                                {
                                    logger.InfoFormat("办税员信息弹窗：旧版-已创建！");
                                    this.TicketInfo_v0.Hide();
                                }
                            }
                            //如果是新版窗口
                            if (this.TicketInfo_Version == "1")
                            {
                                logger.InfoFormat("办税员信息弹窗：新版！");
                                if (this.TicketInfo_v1 != null)
                                {
                                    logger.InfoFormat("办税员信息弹窗：旧版-未创建！");
                                    this.TicketInfo_v1.Model.IsStarted = false;
                                    this.TicketInfo_v1.Hide();
                                    this.TicketInfo_v1.Model.End();
                                    this.TicketInfo_v1.Model.TicketList = null;
                                    this.TicketInfo_v1.Model.CurrentTicket = null;
                                    this.TicketInfo_v1.Model.CompareCode = null;
                                }
                            }
                        }
                        if (RankMode == 1)
                        {
                            // Mode 1 stops screen sync and shows the fixed greeting. Mode 3 pushes
                            // "standby" with the media list for RANK_MEDIA_TYPE, using an empty
                            // list when none is found.
                            stopSyncAction();
                            EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", System.Drawing.Brushes.Red);
                        }

                        if (RankMode == 3)
                        {
                            var mediaType = SystemControl.Get("RANK_MEDIA_TYPE", 0);
                            var mediaList = resources.GetList("RANK_MEDIA", mediaType);
                            if (mediaList == null)
                            {
                                mediaList = new List<resources>();
                            }
                            RankV3.Push(CurrentWindow.RANK_ADDRESS, "standby", new
                            {
                                tips = "欢迎光临",
                                mediaList = new
                                {
                                    mediaType = mediaType,
                                    mediaUri = mediaList.Select(p => new
                                    {
                                        mediaUri = p.URL
                                    })
                                }
                            });

                        }
                    }
                });
            }
        }
        /// <summary>
        /// 开始办理 method to change ticket status from calling to doing.
        /// </summary>
        public ICommand StartCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // A resumed ticket logs 904 and leaves RESUME_STRING set so that EndCommand
                    // logs the matching 905.
                    if (Convert.ToString(token) == "RESUME")
                    {
                        RESUME_STRING = "RESUME";
                        SystemControl.Log(904, "RESUME START", CurrentWindow.UID, CurrentEmployee.UID, CurrentTicket.TKT_ID);
                    }
                    // Expects a called ticket with its business loaded, as CallCommand or
                    // TryResumeTicket leave it.
                    ShowMessage = string.Format("正在办理业务【{0}】 序号{1}", CurrentTicket.biz.NAME, CurrentTicket.TKT_ID);
                    CurrentTicket.Start(); // 办理时间 也就是　开始服务时间
                    // The doing status stops the auto-call countdown and keeps StartCounter's
                    // display running.
                    Status = CallStatus.doing;
                    // LED_WIN_TXT_START is used, or the _EN variant when the saved language is
                    // english, with {ticket} and {window} filled in.
                    String start = SystemControl.Get("LED_WIN_TXT_START", "正在受理{ticket}");
                    var local = LocalConfig.Load();
                    if (local.Lang == "english")
                    {
                        start = SystemControl.Get("LED_WIN_TXT_START_EN", "Processing {ticket}");
                    }
                    start = start.Replace("{ticket}", CurrentTicket.TKT_ID);
                    start = start.Replace("{window}", CurrentWindow.NAME);
                    LedVideoService.ShowOnWinLED(start);
                    LedVideoService.ShowOnSyncLED(start);
                    // The info window opens only when it is enabled and the ticket's verification
                    // has a compare code.
                    if (SystemControl.Get("BS_SHOW_INFO", "0") == "1" && CurrentTicket.TicketVerify != null && !string.IsNullOrEmpty(CurrentTicket.TicketVerify.COMPARECODE))
                    {
                        //如果是新版窗口
                        if (this.TicketInfo_Version == "1")
                        {
                            if (this.TicketInfo_v1 != null)
                            {
                                this.TicketInfo_v1.Model.IsStarted = true;
                                if (this.TicketInfo_v1.Model.TicketList != null)
                                {
                                    // The first sub-ticket is selected and started on the
                                    // new-style model. Without a list, the window is only shown.
                                    this.TicketInfo_v1.Model.SelectedSubTicket = this.TicketInfo_v1.Model.TicketList.FirstOrDefault();
                                    this.TicketInfo_v1.Model.StartCommand.Execute(this.TicketInfo_v1.Model.SelectedSubTicket);
                                }
                                this.TicketInfo_v1.Show();
                                if (this.TicketInfo_v1.WindowState == System.Windows.WindowState.Minimized)
                                {
                                    this.TicketInfo_v1.WindowState = System.Windows.WindowState.Normal;
                                }
                            }
                        }
                        //如果是旧版窗口
                        if (this.TicketInfo_Version == "0" && this.TicketInfo_v0 != null)
                        {
                            this.TicketInfo_v0.Show();
                            if (this.TicketInfo_v0.WindowState == FormWindowState.Minimized)
                            {
                                this.TicketInfo_v0.WindowState = FormWindowState.Normal;
                            }
                        }
                    }

                    if (RankMode == 1)
                    {
                        // Mode 1 stops screen sync before sending the welcome card with the
                        // employee's name, id and head image. Mode 3 pushes "welcome". Any other
                        // mode plays a local sound.
                        stopSyncAction();
                        String headTips = QueuingSystemSDK.SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                        var tips = "受理{ticket}".Replace("{ticket}", CurrentTicket.TKT_ID);
                        EvaluateClient.welcome(CurrentWindow.LED_TEXT, tips, new Person()
                        {
                            name = CurrentEmployee.NAME,
                            id = CurrentEmployee.ID,
                            sex = "",
                            grade = 0,
                            part = "窗口业务员",
                            avatar = EvaluateClient.GetHead(CurrentEmployee)
                        });
                    }
                    else if (RankMode == 3)
                    {
                        var tips = "受理{ticket}".Replace("{ticket}", CurrentTicket.TKT_ID);
                        RankV3.Push(CurrentWindow.RANK_ADDRESS, "welcome", new { tips = tips, ticket = CurrentTicket });
                    }
                    else
                    {
                        speech.SoundLocation = @"resource/welcome.wav";//设置语音的路径
                        speech.Play();//播放软件中自带的音乐
                    }
                    // Resets the start time, and StartCounter then refreshes the elapsed time
                    // every second.
                    LocalStartTime = DateTime.Now;
                    StartCounter.Start();
                });
            }
        }
        /// <summary>
        /// 办理完成 -> waiting
        /// </summary>
        public ICommand EndCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // Pairs the resume log 905 with the 904 written at start, then clears the
                    // marker.
                    if (RESUME_STRING == "RESUME")
                    {
                        SystemControl.Log(905, "RESUME END", CurrentWindow.UID, CurrentEmployee.UID, CurrentTicket.TKT_ID);
                    }
                    RESUME_STRING = "";
                    ShowMessage = string.Format("结束办理业务【{0}】 序号{1}，等待客户评价...", CurrentTicket.biz.NAME, CurrentTicket.TKT_ID);
                    // Stop records the end time. The ranking status that follows stops the
                    // auto-call countdown.
                    CurrentTicket.Stop(DateTime.Now);
                    Status = CallStatus.ranking;
                    var txt = CurrentWindow.LED_TEXT;
                    if (string.IsNullOrEmpty(txt))
                    {
                        txt = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
                    }
                    txt = txt.Replace("{ticket}", CurrentTicket.TKT_ID);
                    txt = txt.Replace("{window}", CurrentWindow.NAME);

                    LedVideoService.ShowOnWinLED(txt);
                    LedVideoService.ShowOnSyncLED(txt);

                    // Sends the end-of-service notification with the ticket still set.
                    Notify(new WcfMessage(CurrentTicket, CurrentWindow));

                    // The info windows are hidden and cleared here whether or not BS_SHOW_INFO is
                    // on.
                    if (this.TicketInfo_Version == "1")
                    {
                        if (this.TicketInfo_v1 != null)
                        {
                            this.TicketInfo_v1.Model.IsStarted = false;
                            this.TicketInfo_v1.Hide();
                            this.TicketInfo_v1.Model.End();
                            this.TicketInfo_v1.Model.TicketList = null;
                            this.TicketInfo_v1.Model.CurrentTicket = null;
                            this.TicketInfo_v1.Model.CompareCode = null;
                        }
                    }
                    if (this.TicketInfo_Version == "0" && this.TicketInfo_v0 != null)
                    {
                        this.TicketInfo_v0.Hide();
                        this.TicketInfo_v0.CompareCode = null;
                    }

                    if (SystemControl.Get("BS_END_CHECK", "0") == "1")
                    {
                        // Taken here: the end below may clear CurrentTicket before the task runs.
                        ticket t = CurrentTicket;
                        Task.Run(() =>
                        {
                            try
                            {
                                if (t == null)
                                {
                                    return;
                                }
                                // The check runs off the UI thread. A result code other than "00"
                                // that carries a message is logged and shown as a global warning,
                                // and any exception is only logged.
                                BaishuiModel model = new BaishuiModel(SystemControl.Get("REALNAME_CHECK_API", (string)null));
                                SmzJhxtCkbjChknsrRequest req = new SmzJhxtCkbjChknsrRequest();
                                req.tkt_uid = Convert.ToString(t.UID);
                                req.qhhm = t.TKT_ID;
                                var resp = model.SmzJhxtCkbjChknsr(req);
                                if (resp.result != null && resp.result.code != "00")
                                {
                                    string msg = resp.result.mess;
                                    if (!string.IsNullOrEmpty(msg))
                                    {
                                        logger.Info(msg);
                                        Growl.WarningGlobal(msg);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                logger.Error(ex);
                            }
                        });
                    }
                    // A negative RankValue, the normal case after the -1 reset, starts rating. A
                    // value of 0 or more set beforehand skips rating and finishes the ticket at
                    // once.
                    if (RankValue < 0)
                    {
                        //需要评价
                        RankCommand.Execute(null);
                    }
                    else
                    {
                        //办结
                        Status = CallStatus.waiting;
                        CurrentTicket = null;
                        RankValue = -1;
                        ShowMessage = "待机中...";
                    }
                });


            }
        }
        /// <summary>
        /// 继续 -> 恢复暂停前的状态
        /// </summary>
        public ICommand ContinueCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // Restores the status and message saved by the first pause. Restoring waiting
                    // also restarts the auto-call countdown through the setter.
                    Status = this.PauseStatus;
                    ShowMessage = this.PauseMessage;
                    this.isPause = false;
                    var txt = CurrentWindow.LED_TEXT;
                    if (string.IsNullOrEmpty(txt))
                    {
                        txt = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
                    }
                    // {ticket} is replaced only when a ticket is held; {window} is always
                    // replaced.
                    if (CurrentTicket != null)
                    {
                        txt = txt.Replace("{ticket}", CurrentTicket.TKT_ID);
                    }
                    txt = txt.Replace("{window}", CurrentWindow.NAME);
                    LedVideoService.ShowSyncAndWinLed(txt);
                    if (RankMode == 1)
                    {
                        EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", System.Drawing.Brushes.Red);
                    }
                    if (RankMode == 3)
                    {
                        RankV3.Push(CurrentWindow.RANK_ADDRESS, "continue", new
                        {
                            tips = "欢迎光临"
                        });
                    }
                    // Writes the resume log entries and reports window status 1.
                    if (CurrentEmployee != null && CurrentWindow != null)
                    {
                        SystemControl.Log(1, string.Format("窗口(uid={0})由{1}恢复服务", CurrentWindow.UID, CurrentEmployee.NAME));
                        //detail log
                        SystemControl.Log(802, "恢复服务", CurrentWindow.UID, CurrentEmployee.UID);
                        SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 1);
                    }
                });
            }
        }
        /// <summary>
        /// 转移至其他业务办理
        /// </summary>
        public ICommand TransferCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // Only a business token is accepted; with no current ticket, nothing happens
                    // either.
                    var target = token as business;
                    if (target == null)
                    {
                        return;
                    }
                    if (CurrentTicket != null)
                    {
                        if (Utils.Confirm(string.Format("您要把{0}转移至【{1}】办理,确定吗？\n", CurrentTicket.TKT_ID, target.NAME), "确认") == MessageBoxResult.No)
                        {
                            return;
                        }
                        //检查转移的ticket的来源是否已经转移过！
                        //不允许转移因转移而创建的ticket
                        if (CurrentTicket.IS_TRANSFER == 1 && CurrentTicket.TRANSFER_FROM>0)
                        {
                            var lastTicket = new ticket(CurrentTicket.TRANSFER_FROM.Value);
                            if (lastTicket != null)
                            {
                                if (lastTicket.IS_TRANSFER == 1 && lastTicket.TRANSFER_FROM > 0)
                                {
                                    if (new ticket(lastTicket.TRANSFER_FROM.Value) != null)
                                    {
                                        Utils.AlertError(string.Format("{0}已被转移达到2次，不允许继续转移。", CurrentTicket.TKT_ID));
                                        return;
                                    }
                                }
                            }
                        }

                        // insert 新来一条Ticket
                        var t = new ticket(CurrentTicket.UID.Value)
                        {
                            UID = null
                            , STATUS = 0
                            , WIN_ID = null
                            , EMP_UID = null
                            , IS_TRANSFER = 1
                            , BIZ_UID = target.UID
                            , TRANSFER_FROM = CurrentTicket.UID
                            , START_TIME = null
                            , END_TIME = null
                            , IS_LINK = 0
                            , IS_AUTO = 0
                        };
                        // Add inserts the copy and returns its new UID, which the verification
                        // copy below points to.
                        var newUid = t.Add();
                        // The verification row is copied to the new ticket. Failures are ignored,
                        // so the transfer goes ahead without it.
                        if (t.TicketVerify != null)
                        {
                            try
                            {
                                var toInsert = new ticket_verify(CurrentTicket.UID.Value)
                                {
                                    TKT_UID = newUid
                                };
                                toInsert.Add();
                            }
                            catch (Exception) { }
                        }
                        Utils.Info(string.Format("{0}已转移至【{1}】办理", CurrentTicket.TKT_ID, target.NAME));
                        // The original ticket is ended through EndCommand, which includes the
                        // rating step.
                        EndCommand.Execute(CurrentTicket);
                    }
                });
            }
        }
        /// <summary>
        /// 暂停 -> paused
        /// </summary>
        public ICommand PauseCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    string reason = token as string;
                    // An empty reason is ignored, so a pause always carries a reason from the
                    // menu.
                    if (string.IsNullOrEmpty(reason))
                    {
                        return;
                    }
                    // Pausing while calling or handling a ticket needs confirmation; a "No" answer
                    // leaves everything unchanged.
                    if (CurrentTicket != null && Status == CallStatus.calling)
                    {
                        if (Utils.Confirm("您正在呼叫" + CurrentTicket.TKT_ID + ",确定暂停吗？", "确认") == MessageBoxResult.No)
                        {
                            return;
                        }
                    }
                    if (CurrentTicket != null && Status == CallStatus.doing)
                    {
                        if (Utils.Confirm("您正在办理" + CurrentTicket.TKT_ID + ",确定暂停吗？", "确认") == MessageBoxResult.No)
                        {
                            return;
                        }
                    }

                    // Only the first pause saves state. Pausing again while paused does nothing,
                    // so ContinueCommand still restores the state from before the first pause.
                    if (!isPause)
                    {
                        this.PauseMessage = ShowMessage;
                        this.PauseStatus = Status;
                        // The pause status stops the auto-call countdown, and isPause freezes the
                        // auto-start countdown.
                        Status = CallStatus.pause;
                        ShowMessage = string.Format("暂停业务办理中({0})...", reason);
                        isPause = true;
                        var ledText = SystemControl.Get("LED_WIN_TXT_PAUSE", "\u3000业务暂停");
                        var local = LocalConfig.Load();
                        if (local.Lang == "english")
                        {
                            ledText = SystemControl.Get("LED_WIN_TXT_PAUSE_EN", "Pause");
                        }
                        LedVideoService.ShowSyncAndWinLed(ledText);
                        if (RankMode == 1)
                        {
                            EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "业务暂停", System.Drawing.Brushes.Red);
                        }
                        if (RankMode == 3)
                        {
                            RankV3.Push(CurrentWindow.RANK_ADDRESS, "pause", new
                            {
                                tips = "业务暂停"
                            });
                        }
                        // Writes pause logs 3 and 801 with the reason and reports window status 3.
                        if (CurrentEmployee != null && CurrentWindow != null)
                        {
                            SystemControl.Log(3, string.Format("窗口由{0},因{1}暂停服务", CurrentEmployee.NAME, reason));
                            //detail log
                            SystemControl.Log(801, reason, CurrentWindow.UID, CurrentEmployee.UID);
                            SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 3);
                        }
                    }
                });
            }
        }
        /// <summary>
        /// rank
        /// </summary>
        public ICommand RankCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // "RERANK" needs a current ticket for its message; otherwise the current
                    // message becomes the countdown prefix.
                    if (token != null && token is string && token.ToString() == "RERANK")
                    {
                        rankStartText = string.Format("正在重新评价{0}", CurrentTicket.TKT_ID);
                    }
                    else
                    {
                        rankStartText = ShowMessage;
                    }
                    if (RankMode == 0)
                    {
                        // Mode 0 rates in the local RateWin. Without it, the command returns and
                        // the status is left unchanged.
                        if (RateWin == null)
                        {
                            return;
                        }
                        RateWin.StartRank(CurrentTicket, CurrentEmployee);
                        Status = CallStatus.ranking;
                    }
                    else if (RankMode == 1)
                    {
                        stopSyncAction();
                        try
                        {
                            // Wait blocks the calling thread until the evaluator calls return. A
                            // failure inside the task arrives as an exception on Wait and takes
                            // the fallback below.
                            Task.Run(() =>
                            {
                                EvaluateClient.cancelPrintScreen(0);
                                EvaluateClient.evaluate(CurrentTicket, CurrentEmployee, UiCallBack);
                            }).Wait();
                            RankValue = -1;
                            // With rankSecond 15 this gives 225 ticks of 100 ms, which is 22.5 s,
                            // and the display shows 225/10 = 22 seconds.
                            this.RankWait = this.rankSecond * 15;
                            logger.InfoFormat("评价倒计初始设定时：RankWait=" + this.RankWait);
                        }
                        catch (Exception ex)
                        {
                            logger.DebugFormat("未检测到安卓评价器 : {0}  ", ex.Message);
                            Growl.WarningGlobal("未检测到安卓评价器:\n" + ex.Message);
                            ShowMessage = "未检测到安卓评价器！";
                            // RankValue 0 is not positive, so the countdown of 15*10 = 150 ticks
                            // (15 s) runs out and records a rating of 0.
                            RankValue = 0;
                            this.RankWait = this.rankSecond * 10;
                        }
                        RankWatcher.Interval = 100;
                        RankWatcher.Start();
                        logger.InfoFormat("评价倒计开始：" + this.RankWait);
                        Status = CallStatus.ranking;
                    }
                    else if (RankMode == 3)
                    {
                        RankV3.Push(CurrentWindow.RANK_ADDRESS, "rank", new { ticket = CurrentTicket });
                        RankValue = -1;
                        // Mode 3 counts whole seconds: rankSecond 15 gives 20 one-second ticks
                        // while RankWatcher_Tick polls for the device's report.
                        this.RankWait = this.rankSecond + 5;
                        RankWatcher.Interval = 1000;
                        RankWatcher.Start();
                        logger.InfoFormat("评价倒计开始：" + this.RankWait);
                    }
                    else
                    {
                        // Other modes have no rating device, so the rating ends at once.
                        EndRateCommand.Execute(null);
                    }
                });
            }
        }
        /// <summary>
        /// A static event shared by every instance, raised from UiCallBack with the rater and
        /// ticket data.
        /// </summary>
        public static event EvaluateEndHander EvaluateEnd;
        /// <summary>
        /// 安卓评价器的消息处理，用来收集评价结果
        /// </summary>
        /// <param name="result"></param>
        private void UiCallBack(String result)
        {
            // A message counts as a rating result only when it contains "cmdId":2 after its first
            // character; any other message is ignored.
            if (result.IndexOf("\"cmdId\":2") > 0)
            {
                
                logger.InfoFormat("++++ \n ++++ 收到评价:{0}", result);
                
                SocketMsg msg  = JsonUtils.JsonDeserialize<SocketMsg>(result.Trim());
                EvaluateEnd(msg.msg.person, msg.msg.ticketinfo);
            }

        }
        public ICommand EndRateCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    try
                    {
                            // Resetting the device screen is best effort. Its errors are swallowed
                            // so that the state reset below still runs.
                            ShowMessage = string.Format("正在办理业务【{0}】 序号{1} 客户评价完成", CurrentTicket.biz.NAME, CurrentTicket.TKT_ID);
                        if (RankMode == 1)
                        {
                            EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", System.Drawing.Brushes.Red);
                        }
                        if (RankMode == 3)
                        {
                            var mediaType = SystemControl.Get("RANK_MEDIA_TYPE", 0);
                            var mediaList = resources.GetList("RANK_MEDIA", mediaType);
                            if (mediaList == null)
                            {
                                mediaList = new List<resources>();
                            }
                            RankV3.Push(CurrentWindow.RANK_ADDRESS, "standby", new
                            {
                                tips = "欢迎光临",
                                mediaList = new
                                {
                                    mediaType = mediaType,
                                    mediaUri = mediaList.Select(p => new {
                                        mediaUri = p.URL
                                    })
                                }
                            });
                        }
                    }
                    catch (Exception)
                    { }
                    if (CurrentTicket != null)
                    {
                        //查询当前的状态
                        var t = new ticket(CurrentTicket.UID.Value);
                        if (t != null)
                        {
                            if (t.STATUS == 4)
                            {
                                //当前的ticket已经办结了，就不需要设置状态了
                                return;
                            }
                        }
                    }
                    // Waiting restarts the auto-call countdown, and clearing the ticket resets
                    // CallRepeatCount.
                    Status = CallStatus.waiting;
                    CurrentTicket = null;
                    RankValue = -1;
                    ShowMessage = "待机中...";
                });
            }
        }
        /// <summary>
        /// 皮肤 -- THEME
        /// </summary>
        public ICommand ThemeCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // A null token leaves the theme unchanged; any other token is switched to as
                    // text.
                    if (token != null)
                    {
                        var theme = token.ToString();
                        Utils.SwitchTheme(theme);
                        Theme = theme;
                    }
                });
            }
        }
        public void TryResumeTicket()
        {
            // CONVERT style 23 gives yyyy-mm-dd, so this finds today's tickets at this window with
            // STATUS 3 or 4. The last one in the returned list is offered.
            var sameTicket = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND WIN_ID=" + CurrentWindow.UID + " AND STATUS in (3,4)", 0, true);
            if (sameTicket.Count > 0)
            {
                var last = sameTicket.Last();
                if (Utils.Confirm(string.Format("当前窗口呼叫过的{0}号处于办理中，是否载入此号码继续办理？", last.TKT_ID), "确认") == MessageBoxResult.Yes)
                {
                    // The business and verification are loaded here because CallCommand and
                    // StartCommand read biz.NAME and TicketVerify.
                    last.biz = new business(last.BIZ_UID.Value);
                    last.TicketVerify = new ticket_verify(last.UID.Value);
                    CurrentTicket = last;
                    // "RESUME" sets calling without a new read-out or info popup.
                    CallCommand.Execute("RESUME");
                }
            }
        }
        private void stopSyncAction()
        {
            // The flag is always cleared and the device told to stop, even when no sync was
            // running. Mode 0 requires RateWin to be set.
            DesktopSync = false;
            if (RankMode == 0)
            {
                RateWin.CaptureRunning = false;
                RateWin.StopCapture();
            }
            if (RankMode == 1)
            {
                EvaluateClient.cancelPrintScreen(0);
                EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", System.Drawing.Brushes.Red);
            }
        }

        private void startSyncAction()
        {
            // Starting is skipped while sync is already on, so a repeated start sends nothing.
            if (!DesktopSync)
            {
                DesktopSync = true;
                if (RankMode == 0)
                {
                    RateWin.CaptureRunning = true;
                    RateWin.ShowCapture();
                }

                if (RankMode == 1)
                {
                    EvaluateClient.printScreen(null);
                }
            }
        }

        private void WaitingTimer_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync on a busy BackgroundWorker throws, so a tick is skipped while the
            // previous count is still running.
            if (!WaitingWorker.IsBusy)
            {
                WaitingWorker.RunWorkerAsync();
            }
        }

        private void WaitingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on a pool thread. On failure, e.Result stays null.
                e.Result = ticket.GetWaitingNums(CurrentWindow);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        private void WaitingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or empty query leaves WaitingNums unchanged.
            if (e == null || e.Result == null)
            {
                return;
            }

            WaitingNums = Convert.ToInt32(e.Result);
            // Only the waiting status shows the count, so call, handling and countdown messages
            // are not overwritten.
            if (Status == CallStatus.waiting)
            {
                if(WaitingNums > 0)
                {
                    ShowMessage =string.Format("当前窗口有{0}人正在等候...", WaitingNums);
                }
                else
                {
                    ShowMessage = "当前窗口没有人员等候。";
                }
            }
            
        }
        private void RankReportCollector_Tick(object sender, EventArgs e)
        {
            try
            {
                // While RankWatcher runs it consumes the reports, so this poller waits to avoid
                // taking the same report.
                if(RankWatcher.Enabled)
                {
                    return;
                }
                var report = CollectRankReport();
                if (report != null && report.ticketUID > 0)
                {
                    // The ticket is loaded by the report's UID because it may no longer be the
                    // current one. It is rated with the report's own name and phone.
                    var t = new ticket(report.ticketUID);
                    if (t != null)
                    {
                        t.Rank(report.rankResult, report.taxerName, report.taxerPhone);
                    }
                }
            }
            catch(Exception ex)
            {
                logger.Error(ex);
            }
        }

        private RankReport CollectRankReport()
        {
            var report = RankV3.GetReport(CurrentWindow.RANK_ADDRESS);
            // Acknowledge and Commit run only when the report has a guid. The report is returned
            // either way, so callers check the guid again.
            if (report != null && !string.IsNullOrEmpty(report.guid))
            {
                logger.InfoFormat("获取到评价报告：ticketUID={0}, rankResult={1}", report.ticketUID, report.rankResult);
                RankV3.Acknowledge(report.guid);
                RankV3.Commit(report.guid);
            }
            return report;
        }

        private void RankWatcher_Tick(object sender, EventArgs e)
        {
            // Without a ticket, the tick returns without stopping the timer.
            if(CurrentTicket == null)
            {
                return;
            }
            if(RankMode == 3)
            {
                // In mode 3, every one-second tick polls the device for a report before counting
                // down.
                var report = CollectRankReport();
                if (report != null && !string.IsNullOrEmpty(report.guid))
                {
                    try
                    {
                        
                        // The device's result becomes RankValue and is recorded with RankUserName
                        // and RankUserPhone before the rating ends.
                        RankValue = report.rankResult;
                        RankWatcher.Stop();

                        CurrentTicket.Rank(RankValue,RankUserName,RankUserPhone);
                        EndRateCommand.Execute(null);
                    }
                    catch(Exception ex)
                    {
                        logger.Error(ex);
                        // Recording failed before the end cleared the ticket: end the rating anyway.
                        if (CurrentTicket != null) EndRateCommand.Execute(null);
                    }
                    finally
                    {
                        // The guid is committed again whether recording succeeded or failed.
                        RankV3.Commit(report.guid);
                    }
                    return;
                }
            }
            // A positive RankValue ends the countdown early and records that rating.
            if (RankValue > 0)
            {
                logger.InfoFormat("评价倒计时：RankValue=" + this.RankValue);
                RankWatcher.Stop();
                CurrentTicket.Rank(RankValue,RankUserName,RankUserPhone);
                EndRateCommand.Execute(null);
            }
            else
            {
                this.RankWait--;
                if (RankMode == 3)
                {
                    ShowMessage = rankStartText + "(" + this.RankWait.ToString() + "秒)";
                }
                else
                {
                    // Mode 1 ticks every 100 ms, so ten ticks make one displayed second; 225 shows
                    // as 22.
                    ShowMessage = rankStartText + "(" + (this.RankWait / 10).ToString() + "秒)";
                }
                logger.InfoFormat("评价倒计时：RankWait=" + this.RankWait);
                // When time runs out, a rating of 0 is recorded and the rating ends.
                if (this.RankWait <= 0)
                {
                    RankWatcher.Stop();
                    logger.InfoFormat("评价倒计时 结束");
                    CurrentTicket.Rank(0);
                    EndRateCommand.Execute(null);
                }
            }
        }

        private void StartCounter_Tick(object sender, EventArgs e)
        {
            // The counter stops itself once the ticket is cleared or the status leaves doing.
            if(CurrentTicket ==null)
            {
                StartCounter.Stop();
                return;
            }
            if(Status == CallStatus.doing)
            {
                TimeSpan ts = DateTime.Now - LocalStartTime;
                var time = "";
                // Convert.ToInt32 rounds the seconds, so 75 s shows as 1分15秒 and 59.6 s shows as
                // 1分0秒.
                int seconds = Convert.ToInt32(ts.TotalSeconds);
                if (seconds < 60)
                {
                    time = string.Format("{0}秒", seconds);
                }
                else
                {
                    time = string.Format("{0}分{1}秒", seconds / 60, seconds % 60);
                }
                ShowMessage = string.Format("正在办理[{0}] 序号[{1}] 办理时长[{2}]", 
                    CurrentTicket.biz.NAME, 
                    CurrentTicket.TKT_ID,
                    time
                   );
            }
            else
            {
                StartCounter.Stop();
            }
        }

        private void AutoStarter_Tick(object sender, EventArgs e)
        {
            // The text shows the value before the decrement. With AUTO_START_WT 10 it shows 10
            // down to 0, and the 11th tick reaches -1 and fires.
            AutoStarterRemainSecondsText = string.Format("{0}", AutoStarterRemainSeconds);
            // While paused, the text refreshes but the countdown holds its value.
            if (isPause)
            {
                return;
            }
            AutoStarterRemainSeconds--;
            if (AutoStarterRemainSeconds < 0)
            {
                // Starts handling only if the ticket is still being called. The timer stops and
                // reloads its length either way.
                if (this.Status == CallStatus.calling || this.Status == CallStatus.repeating)
                {
                    this.StartCommand.Execute("AUTO_START");
                }
                autoStarter.Stop();
                AutoStarterRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_START_WT", "10"));
            }
        }

        private void AutoCaller_Tick(object sender, EventArgs e)
        {
            // Counts like the auto starter: with AUTO_CALL_WT 10, the 11th tick triggers the call.
            // The timer keeps running, and a successful call stops it in CallCommand.
            AutoCallerRemainSecondsText = string.Format("{0}", AutoCallerRemainSeconds);
            if (isPause)
            {
                return;
            }
            AutoCallerRemainSeconds--;
            if (AutoCallerRemainSeconds < 0)
            {
                if (this.Status == CallStatus.waiting)
                {
                    this.CallCommand.Execute("AUTO_CALL");
                }
                // Reloads the wait for the next round, after CallCommand may already have reset it
                // through the Status setter.
                AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
            }
        }

        private void Read(WcfMessage message)
        {
            // If an announcement is still running, this one is dropped rather than queued.
            if (!CallWorker.IsBusy)
            {
                CallWorker.RunWorkerAsync(message);
            }
        }
        private void Read(ticket t)
        {
            WcfMessage message = new WcfMessage(t, CurrentWindow);
            // The message is a first call only when CallRepeatCount is exactly 1, that is, on the
            // first call of a ticket.
            message.isFirstCall = CallRepeatCount == 1;
            Read(message);
        }
        /// <summary>
        /// 发送SMS提醒
        /// </summary>
        /// <param name="message">通知原始消息</param>
        private void NotifyRelated(WcfMessage message)
        {
            // Runs on a pool thread. Failures are logged and shown as a global warning.
            Task.Run(() =>
            {
                try
                {
                    // Only the first call of a ticket triggers the related notice, and only when
                    // CALL_NOTIFY_FORWARD is non-zero. Recalled tickets are skipped.
                    if (message.isFirstCall)
                    {
                        if (String.IsNullOrEmpty(CALL_NOTIFY_FORWARD) || "0" == CALL_NOTIFY_FORWARD)
                        {
                            return;
                        }
                        var parent = message.Tkt;
                        if (parent != null)
                        {
                            if (parent.IS_RECALL)
                            {
                                return;
                            }
                            // The related ticket lies the configured number of places ahead. For
                            // example, TKT_INTID 12 with a forward value of 3 looks for number 15
                            // in the same business today.
                            int relatedInt = parent.TKT_INTID.Value + Convert.ToInt32(CALL_NOTIFY_FORWARD);
                            string where = "TKT_INTID = " + relatedInt +  " AND BIZ_UID="+parent.BIZ_UID + " AND CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23)";
                            logger.Info("查找关联ticket：");
                            var tickets = ticket.GetList(where, 0, true);
                            // Only the first match is notified, after its business and
                            // verification are loaded for the message.
                            if (tickets.Count > 0)
                            {
                                var t = tickets.ElementAtOrDefault(0);
                                t.biz = new business(t.BIZ_UID.Value);
                                t.TicketVerify = new ticket_verify(t.UID.Value);

                                WcfMessage m = new WcfMessage(t, CurrentWindow);
                                logger.InfoFormat("找到ticket：{0},{1}", t.UID, t.TKT_ID);
                                Notify(m);
                            }
                        }
                    }
                }
                catch(Exception ex) 
                {
                    logger.Error(ex);
                    Growl.WarningGlobal("发送关联的SMS通知发生异常:\n" + ex.Message);
                }
            });
        }

        private void Notify(WcfMessage message)
        {
            Task.Run(() =>
            {
                try
                {
                    // SMS is sent only in notify modes 2 and 3. Without CALL_NOTIFY_SMS, an error
                    // is logged and shown and nothing is posted.
                    if (CALL_NOTIFY_MODE == "2" || CALL_NOTIFY_MODE == "3")
                    {
                        logger.Info("发送SMS通知");
                        if (String.IsNullOrEmpty(CALL_NOTIFY_SMS))
                        {
                            logger.Error("CALL_NOTIFY_SMS未配置");
                            Growl.ErrorGlobal("因CALL_NOTIFY_SMS未配置无法发送短信，请管理员检查。");
                            return;
                        }
                        // The form fields posted to CALL_NOTIFY_SMS include the hall name,
                        // business, ticket, window, phone, ticket status and the forward distance
                        // as remind_num.
                        Dictionary<String, String> dic = new Dictionary<string, string>();
                        dic.Add("taxhall", BS_SWJG_MC);
                        dic.Add("biz_name", message.getBizName());
                        dic.Add("tkt_id", message.getTicketID());
                        dic.Add("win_name", message.getWinNo());
                        dic.Add("remind_num", CALL_NOTIFY_FORWARD);
                        dic.Add("phone_num", message.getVerifyPhone());
                        dic.Add("flag", message.getTicketStatus());
                        String res = HttpHelper.HttpPost(CALL_NOTIFY_SMS, dic);
                        logger.DebugFormat("url:{0};param:{1}; result:{2}", CALL_NOTIFY_SMS, JsonUtils.JsonSerializer(dic), res);
                        logger.Info("发送SMS通知结束");
                    }
                }
                catch(Exception ex)
                {
                    logger.Error(ex);
                    Growl.WarningGlobal("发送SMS通知发生异常:\n" + ex.Message);
                }
            });
        }
        private void CallWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            isWaiting = true;
            try
            {
                WcfMessage message = (WcfMessage)e.Argument;
                // The combined LED text is shown only on a first call. The window and sync LEDs
                // use the configured template, or its english variant.
                var zhText = string.Format("请{0}号到{1}", message.Tkt.TKT_ID, message.Win.NAME);
                var ledText = SystemControl.Get("LED_WIN_TXT_CALLING", "请{ticket}到{window}");
                var local = LocalConfig.Load();
                if (local.Lang == "english")
                {
                    ledText = SystemControl.Get("LED_WIN_TXT_CALL_EN", "{ticket},Please go to {window}");
                }
                ledText = ledText.Replace("{ticket}", message.Tkt.TKT_ID);
                ledText = ledText.Replace("{window}", message.Win.NAME);
                
                LedMessage winLed = new LedMessage(message.Win.SID, null, ledText);

                if (message.isFirstCall)
                {
                    LedVideoService.ShowOnZHLED(zhText, true);
                }
                LedVideoService.ShowOnWinLED(winLed);
                LedVideoService.ShowOnSyncLED(ledText);
                LedVideoService.Read(message.Tkt);
                // Notify and NotifyRelated each start their own task, so the worker does not wait
                // for the SMS posts.
                Notify(message);
                NotifyRelated(message);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                Console.WriteLine(ex);
            }
        }

        private void CallWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Clears the running flag once the announcement work has finished.
            isWaiting = false;
        }
        private void showExtraInfo(bool showTips)
        {
            // When the popup is disabled, only a manual request (showTips) gets a hint. A missing
            // ticket always gets one.
            if (SystemControl.Get("BS_SHOW_INFO", "0") != "1")
            {
                logger.DebugFormat("办税员弹窗：未启用！");
                if(showTips)
                {
                    Growl.InfoGlobal("办税人信息弹窗未启用，请联系管理员设置");
                }
                return;
            }
            if (CurrentTicket == null)
            {
                logger.DebugFormat("办税员弹窗：获取不到票号信息！");
                Growl.InfoGlobal("您必须在叫号之后才能查看办税人信息。");
                return;
            }

            // A window opens only when the verification has a compare code; otherwise the method
            // does nothing.
            if (CurrentTicket.TicketVerify != null)
            {
                logger.DebugFormat("办税员弹窗：匹配到正确的TicketVerify值！");
                if (!string.IsNullOrEmpty(CurrentTicket.TicketVerify.COMPARECODE))
                {
                    logger.DebugFormat("办税员弹窗：匹配到正确的TicketVerify COMPARECODE值:{0}！", CurrentTicket.TicketVerify.COMPARECODE);
                    //如果是新版窗口
                    if (this.TicketInfo_Version == "1")
                    {
                        // The new-style window receives the employee, window and ticket, is shown
                        // and restored, and then loads data by compare code.
                        this.TicketInfo_v1.Model.CurrentEmployee = this.CurrentEmployee;
                        this.TicketInfo_v1.Model.CurrentWindow = this.CurrentWindow;
                        this.TicketInfo_v1.Model.CurrentTicket = this.CurrentTicket;
                        this.TicketInfo_v1.Show();
                        if (this.TicketInfo_v1.WindowState == System.Windows.WindowState.Minimized)
                        {
                            this.TicketInfo_v1.WindowState = System.Windows.WindowState.Normal;
                        }
                        this.TicketInfo_v1.Model.LoadInfo(CurrentTicket.TicketVerify.COMPARECODE);
                    }
                    //如果是旧版窗口
                    if (this.TicketInfo_Version == "0")
                    {
                        // The old-style form loads its data before it is restored and shown.
                        this.TicketInfo_v0.CurrentEmployee = this.CurrentEmployee;
                        this.TicketInfo_v0.CurrentWindow = this.CurrentWindow;
                        this.TicketInfo_v0.CurrentTicket = this.CurrentTicket;
                        this.TicketInfo_v0.LoadInfo(CurrentTicket.TicketVerify.COMPARECODE);
                        if (this.TicketInfo_v0.WindowState == FormWindowState.Minimized)
                        {
                            this.TicketInfo_v0.WindowState = FormWindowState.Normal;
                        }
                        this.TicketInfo_v0.Show();
                    }

                }
            }
        }

        public void ExceptionHandle(IEnumerable<Exception> exceptions, bool showAlert = true)
        {
            // A null or empty list clears the error state directly, without the dispatcher.
            if (exceptions == null || exceptions.Count() == 0)
            {
                this.HasError = false;
                this.Errors = new List<string>();
                return;
            }
            // Invoke runs synchronously on MainBar's dispatcher. All messages are stored, and only
            // the last exception's message is shown in the dialog.
            this.MainBar.Dispatcher.Invoke(() =>
            {
                this.HasError = true;
                this.Errors = exceptions.Select(o => o.Message).ToList();
                if(showAlert)
                {
                    Dialog.Show(exceptions.LastOrDefault().Message, "");
                }
            });
        }
    }
}
