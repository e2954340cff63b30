/*
 * Runs one service window's counter terminal through its call cycle: call the next ticket, repeat
 * or abandon it, start and end service, then collect a customer rating before going back to
 * waiting. Each step updates the ticket through its own methods and switches which toolbar buttons
 * are visible and enabled. Each step also sends text to the window, sync and combined LED screens
 * and talks to the rating device chosen by RankMode. CurrentTicket and the status property are the
 * shared state, and the status setter also starts or stops the auto-call timer. Timers and
 * background workers poll the queue length, count down auto-call, auto-start and rating, and
 * collect late rating reports. CurrentWindow, CurrentEmployee and RankMode are read almost
 * everywhere, so they have to be set before the form loads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AndroidRankSDK;
using BaiShuiSDK.Common.Utils;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;
using CallClient.WPF;
using log4net;
using QueuingSystemSDK;
using Scode.Capture;
using static SocketHelper;
using Timer = System.Windows.Forms.Timer;
using WindowState = System.Windows.WindowState;

namespace CallClient
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Pipe-separated pause reasons from WIN_PAUSE_REASON. The constructor adds one drop-down
        /// item to BtnPause for each non-empty part, and CONTINUE_BIZ is appended as the last part.
        /// </summary>
        private string PAUSE_REASON;
        private string CALL_NOTIFY_FORWARD;//CALL_NOTIFY_FORWARD: 叫号自动提醒页前剩余号数
        private string CALL_NOTIFY_MODE;//CALL_NOTIFY_MODE: 叫号提醒方式 0-无提醒 1-激活实时叫号 2-激活SMS提醒 1,2-两种方式都激活
        private string CALL_NOTIFY_SMS;//CALL_NOTIFY_SMS: 提醒接口
        private string BS_SWJG_MC;//BS_SWJG_MC: 税务机关名称
        private readonly ILog logger = LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// Drop-down items built once in the constructor. Pausing removes them from BtnPause and
        /// resuming adds these same objects back, so this list keeps them and their Click hooks
        /// alive while paused.
        /// </summary>
        private List<System.Windows.Forms.ToolStripItem> PauseReasonBtns = new List<ToolStripItem>();

        public delegate void UIcallBack(string msg);
        /// <summary>
        /// Menu text that BtnPause_Click compares against to tell the continue entry apart from
        /// real pause reasons. A configured reason with exactly this text would behave as the
        /// continue entry.
        /// </summary>
        public const string CONTINUE_BIZ = "继续业务办理";

        private Task msgBox;
        /// <summary>
        /// True while backgroundWorker is announcing a call. It is raised at the start of its
        /// DoWork and cleared in RunWorkerCompleted.
        /// </summary>
        public bool isWaiting = false;
        public window CurrentWindow;
        /// <summary>
        /// Businesses served by CurrentWindow, loaded in MainForm_Load. It stays null when no
        /// window is set, and BtnTransfer_Click then does nothing.
        /// </summary>
        public List<business> CurrentBusiness = null;
        public employee CurrentEmployee;


        public CallClient.WPF.RateWindow RateWin;        //普通大屏评价器

        /// <summary>
        /// Only 0, 1 and 3 have their own branches in the code. Any other value makes BtnRank_Click
        /// end the rating at once through EndRate.
        /// </summary>
        public int RankMode = 0;//0.普通评价；1.安卓评价；3.蓝牙评价
        private CallStatus _status;//窗口当前的状态 这个只表示前端的窗口状态

        public string AudioServiceUrl;
        /// <summary>
        /// Service endpoints that showOnWinLED, showOnZHLED and showOnSyncLED pass to WcfHelper.
        /// Each endpoint is contacted only when the matching client list is non-empty.
        /// </summary>
        public string LedServiceUrlForWin;
        public string MQServiceUrl;
        public string LedServiceUrlForZH;//  综合屏的服务
        public string LedServiceUrlForSync;
        /// <summary>
        /// Front-end window state. When MainForm_Load has enabled auto-call, assigning this
        /// property also drives the auto-call timer: entering waiting reloads the AUTO_CALL_WT
        /// countdown (default 10) and starts the timer, and any other state stops it. A non-numeric
        /// setting throws inside the try, is ignored, and leaves the timer as it was.
        /// </summary>
        public CallStatus status
        {
            get => _status;
            set
            {
                _status = value;
                try
                {
                    if (this.IsAutoCallerEnabled)
                    {
                        if (_status == CallStatus.waiting)
                        {
                            this.AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
                            this.autoCaller.Start();
                        }
                        else
                        {
                            this.autoCaller.Stop();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Ticket being called, served or rated; null means the window is idle. BtnCall_Click or
        /// the resume prompt in MainForm_Load set it, and BtnNext_Click and EndRate clear it. Exit
        /// and close are refused while it is set.
        /// </summary>
        public ticket CurrentTicket = null;
        /// <summary>
        /// Last cursor position seen on the primary screen. MouseWatcher_Tick moves the cursor back
        /// here when it strays to the right of that screen.
        /// </summary>
        private Point LastMousePosAtMainScreen;
        /// <summary>
        /// Toolbar item last highlighted by SetButtonActive. Btn_MouseLeave skips this item, so the
        /// highlight survives the mouse leaving it.
        /// </summary>
        private ToolStripItem ActiveButton;
        /// <summary>
        /// Set from AUTO_CALL_SW in MainForm_Load. Until then it is false, so status changes made
        /// before loading never touch autoCaller.
        /// </summary>
        private bool IsAutoCallerEnabled;
        /// <summary>
        /// The intervals and handlers of these four timers are set in the constructor. Each ticks
        /// once a second, except RankReportCollector, which ticks every 30 seconds.
        /// </summary>
        private Timer autoCaller = new Timer();
        private Timer autoStarter = new Timer();
        private Timer StartCounter = new Timer();
        private Timer RankReportCollector = new Timer();
        private InvestigationWeb investigationWeb;
        /// <summary>
        /// Prefix for the rating countdown that RankWatcher_Tick writes to LblMessage. It is
        /// captured when BtnRank_Click starts the rating.
        /// </summary>
        private string rankStartText;
        /// <summary>
        /// True while the window is paused, and also while the continue-business dialog is open.
        /// The auto-call and auto-start ticks still show their count but stop decrementing while it
        /// is set.
        /// </summary>
        private bool isPause;
        /// <summary>
        /// Enabled state of each action button, saved by name when pausing and restored by the same
        /// keys on resume. Null when not paused.
        /// </summary>
        private Dictionary<string, bool> PauseStatus;
        /// <summary>
        /// Status line text saved when pausing and put back on resume.
        /// </summary>
        private string PauseMessage;
        /// <summary>
        /// True while the desktop is being mirrored to the evaluator. startSyncAction toggles it
        /// and stopSyncAction clears it.
        /// </summary>
        public bool DesktopSync = false;

        //下面是用于窗体移动的代码
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键

        /// <summary>
        /// Two separate history windows. History lists today's calls without blocking the toolbar.
        /// EndedHistory lists called but unfinished tickets in a modal dialog opened from the
        /// continue entry. Each is recreated once it has been disposed.
        /// </summary>
        private HistoryForm History;
        private HistoryForm EndedHistory;
        public TicketInfoForm TicketInfo_v0 = new TicketInfoForm();
        public CallClient.WPF.TaxerInfo TicketInfo_v1 = new CallClient.WPF.TaxerInfo();
        /// <summary>
        /// BS_SHOW_INFO_VER chooses the info window: "0" uses the WinForms TicketInfoForm and "1"
        /// the WPF TaxerInfo. Both objects are created regardless, and both are closed in
        /// MainForm_FormClosed.
        /// </summary>
        public string TicketInfo_Version = "0";
        /// <summary>
        /// Guards BtnCapture_Click against starting a second capture while one is in progress.
        /// </summary>
        private bool isCapturing = false;

        /// <summary>
        /// Rating wait in seconds from RANK_WAIT_SECONDS, reread in MainForm_Load and whenever the
        /// Android evaluator is initialised. BtnRank_Click scales it into RankWait according to the
        /// rating mode.
        /// </summary>
        private int rankSecond = 15;
        /// <summary>
        /// Moment service started. StartCounter_Tick measures the elapsed time shown in the label
        /// from this value.
        /// </summary>
        private DateTime LocalStartTime = DateTime.Now;
        /// <summary>
        /// Rating score, -1 while a rating is awaited. RankWatcher_Tick records any positive value
        /// on its next tick and ends the countdown.
        /// </summary>
        public int RankValue = -1;
        public string RankUserName = "";
        public string RankUserPhone = "";
        /// <summary>
        /// Remaining countdown, counted in RankWatcher ticks. That means tenths of a second in
        /// Android mode and whole seconds in mode 3.
        /// </summary>
        public int RankWait = 300;
        /// <summary>
        /// When it equals "RESUME", the start and end of service are logged with codes 904 and 905.
        /// BtnEnd_Click clears it after use.
        /// </summary>
        public string RESUME_STRING = "";

        /// <summary>
        /// Sets up the four timers created in code and reads the pause reasons and notification
        /// settings. The CALL_NOTIFY_* settings and BS_SWJG_MC are read only here. The AUTO_*
        /// countdowns are reread whenever a countdown restarts. The Convert.ToInt32 calls here are
        /// outside any try, so a non-numeric AUTO_CALL_WT or AUTO_START_WT throws out of the
        /// constructor.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            autoCaller.Interval = 1000;
            autoCaller.Tick += AutoCaller_Tick;
            AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
            autoStarter.Interval = 1000;
            autoStarter.Tick += AutoStarter_Tick;
            AutoStarterRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_START_WT", "10"));
            StartCounter.Interval = 1000;
            StartCounter.Tick += StartCounter_Tick;
            RankReportCollector.Interval = 30000;//30秒获取一次评价
            RankReportCollector.Tick += RankReportCollector_Tick;

            PAUSE_REASON = SystemControl.Get("WIN_PAUSE_REASON", "");
            TicketInfo_Version = SystemControl.Get("BS_SHOW_INFO_VER", "0");
            // CALL_NOTIFY_FORWARD must be numeric, because NotifyRelated adds it to a ticket's
            // sequence number. "0" turns the advance notice off.
            CALL_NOTIFY_FORWARD = SystemControl.Get("CALL_NOTIFY_FORWARD", "0");
            CALL_NOTIFY_MODE = SystemControl.Get("CALL_NOTIFY_MODE", "1");
            CALL_NOTIFY_SMS = SystemControl.Get("CALL_NOTIFY_SMS", "");
            BS_SWJG_MC = SystemControl.Get("BS_SWJG_MC", "税务局");
            // Appending the continue entry means a configured WIN_PAUSE_REASON of "A|B" yields the
            // drop-down items A, B and CONTINUE_BIZ. Empty parts produced by leading or doubled
            // separators are skipped in the loop below.
            PAUSE_REASON += "|" + CONTINUE_BIZ;
            if (string.IsNullOrEmpty(PAUSE_REASON))
            {
                this.BtnPause.Click += BtnPause_Click;
            }
            else
            {
                try
                {
                    foreach (string text in PAUSE_REASON.Split('|'))
                    {
                        if (!string.IsNullOrEmpty(text))
                        {
                            ToolStripItem item = new ToolStripMenuItem();
                            item.Text = text;
                            item.Size = new System.Drawing.Size(150, 24);
                            item.BackColor = System.Drawing.Color.FromArgb(62, 62, 64);
                            item.ForeColor = System.Drawing.Color.White;
                            // Each item routes to BtnPause_Click, which uses the item's text as
                            // the pause reason.
                            item.Click += BtnPause_Click;
                            this.PauseReasonBtns.Add(item);
                            this.BtnPause.DropDownItems.Add(item);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Picks up rating reports that reach the mode-3 device outside an active countdown, such
        /// as a rating given after RankWatcher has already recorded zero. It yields while
        /// RankWatcher runs, so only one poller consumes reports at a time. It records the score
        /// against the ticket named in the report rather than CurrentTicket, because that ticket
        /// may already be finished.
        /// </summary>
        private void RankReportCollector_Tick(object sender, EventArgs e)
        {
            try
            {

                if (RankWatcher.Enabled)
                    return;

                var report = CollectRankReport();
                if (report != null && report.ticketUID > 0)
                {
                    // Loads the ticket by the UID carried in the report, so the rating lands on
                    // the ticket that was actually rated.
                    ticket tkt = new ticket(report.ticketUID);
                    if (tkt != null)
                    {
                        tkt.Rank(report.rankResult, report.taxerName, report.taxerPhone);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }


        /// <summary>
        /// Refreshes the elapsed-service text once a second. It stops itself as soon as the ticket
        /// is cleared or the status leaves doing. Example: 125 seconds after LocalStartTime the
        /// label reads 2分5秒; under 60 seconds only seconds are shown.
        /// </summary>
        private void StartCounter_Tick(object sender, EventArgs e)
        {
            if (CurrentTicket == null)
            {
                this.StartCounter.Stop();
                return;
            }

            if (this.status == CallStatus.doing)
            {
                var ts = (DateTime.Now - LocalStartTime);
                string timeText = "";
                // Convert.ToInt32 rounds rather than truncates, so 59.6 seconds already reads as
                // 1分0秒.
                int seconds = Convert.ToInt32(ts.TotalSeconds);
                if (seconds < 60)
                {
                    timeText = $"{seconds}秒";
                }
                else
                {
                    timeText = $"{(seconds / 60)}分{seconds % 60}秒";
                }
                this.LblMessage.Text = $"正在办理[{this.CurrentTicket.biz.NAME}] 序号[{this.CurrentTicket.TKT_ID}] 办理时长[{timeText}]";
            }
            else
            {
                this.StartCounter.Stop();
            }
        }



        #region AutoStarter
        /// <summary>
        /// 自动开始办理间隔时间，默认10秒
        /// </summary>
        int AutoStarterRemainSeconds = 10;

        /// <summary>
        /// Counts down to an automatic click on BtnStart after a call. The label shows the value
        /// before decrementing, so with AUTO_START_WT 10 the button reads 10 down to 0. The click
        /// happens on the eleventh tick, about 11 seconds after the call. The click fires only if
        /// the window is still calling. Either way the timer stops and the count reloads for the
        /// next call.
        /// </summary>
        private void AutoStarter_Tick(object sender, EventArgs e)
        {
            this.BtnStart.Text = string.Format("开始({0})", this.AutoStarterRemainSeconds);

            if (this.isPause) // 暂停中不在调用
            {
                return;
            }

            this.AutoStarterRemainSeconds--;

            if (this.AutoStarterRemainSeconds < 0)
            {
                if (status == CallStatus.calling || status == CallStatus.repeating)
                {
                    this.BtnStart.PerformClick();
                }

                this.autoStarter.Stop();
                this.AutoStarterRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_START_WT", "10"));
            }
        }
        #endregion

        #region AutoCaller
        /// <summary>
        /// 自动呼叫间隔时间，默认10秒
        /// </summary>
        int AutoCallerRemainSeconds = 10;

        /// <summary>
        /// Same kind of countdown for calling the next ticket, but here the timer is not stopped:
        /// on expiry it reloads the count and keeps ticking. When it does call, BtnCall_Click sets
        /// status to calling, and the status setter stops the timer. Returning to waiting later
        /// restarts it with a fresh count.
        /// </summary>
        private void AutoCaller_Tick(object sender, EventArgs e)
        {

            this.BtnCall.Text = string.Format("呼叫({0})", this.AutoCallerRemainSeconds);

            if (this.isPause) // 暂停中不在调用
            {
                return;
            }

            this.AutoCallerRemainSeconds--;

            if (this.AutoCallerRemainSeconds < 0)
            {
                if (status == CallStatus.waiting)
                {
                    // The "AUTO_CALL" sender makes BtnCall_Click mark the ticket as auto-called
                    // and stop this timer explicitly.
                    this.BtnCall_Click("AUTO_CALL", null);
                }

                this.AutoCallerRemainSeconds = Convert.ToInt32(SystemControl.Get("AUTO_CALL_WT", "10"));
            }
        }
        #endregion

        /// <summary>
        /// 按钮 激活的情况
        /// </summary>
        /// <param name="btn"></param>
        private void SetButtonActive(ToolStripItem btn)
        {

            // Gives the highlight to exactly one toolbar item. Every item first gets its normal
            // Name.png image and white text, then the chosen item gets its Name.hover.png image
            // and green text. Images are swapped only on items that already have one, so text-only
            // items just change colour. Storing ActiveButton keeps Btn_MouseLeave from undoing the
            // highlight.
            foreach (ToolStripItem item in ToolStrip.Items)
            {
                if (item.Image != null)
                {
                    item.Image = ResourceHelper.LoadResources(item.Name + ".png");
                }

                item.ForeColor = Color.White;
            }
            if (btn.Image != null)
            {
                btn.Image = ResourceHelper.LoadResources(btn.Name + ".hover.png");
            }
            btn.ForeColor = System.Drawing.Color.FromArgb(102, 255, 102);
            this.ActiveButton = btn;
        }


        /// <summary>
        /// Abandons the current ticket after confirmation and returns the window to waiting. With
        /// no ticket it only resets the status and message. The LED text and the notification are
        /// built from CurrentTicket, so the field is cleared only after Parallel.Invoke has
        /// returned. The three outputs run concurrently, and their errors are gathered into one
        /// message box instead of stopping at the first.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (CurrentTicket == null)
            {
                if (CurrentTicket == null)
                {
                    LblMessage.Text = "当前没有排队的号。";
                    this.status = CallStatus.waiting;
                    return;
                }
            }

            if (MessageBox.Show(string.Format("确定要放弃呼叫{0}吗？", CurrentTicket.TKT_ID), "确认", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                CurrentTicket.Abandon();
                // Setting waiting restarts the auto-call countdown when auto-call is enabled.
                this.status = CallStatus.waiting;
                LblMessage.Text = string.Format("放弃呼叫{0}。若继续请按【呼叫】按钮。", this.CurrentTicket.TKT_ID);
                // Idle LED text is the window's own LED_TEXT, falling back to LED_WIN_TXT_WAIT.
                // {ticket} and {window} are placeholders: a template "{window}: after {ticket}" at
                // window W3 with ticket A012 becomes "W3: after A012".
                var msg = this.CurrentWindow.LED_TEXT;
                if (string.IsNullOrEmpty(msg))
                {
                    msg = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
                }
                msg = msg.Replace("{ticket}", CurrentTicket.TKT_ID);
                msg = msg.Replace("{window}", CurrentWindow.NAME);

                try
                {
                    ConcurrentQueue<Exception> exceptions = new ConcurrentQueue<Exception>();
                    // Parallel.Invoke waits for all three actions to finish. Each action catches
                    // its own exception into the concurrent queue, so one failing screen does not
                    // hide failures of the others.
                    Parallel.Invoke(
                        () =>
                        {
                            try { showOnWinLED(msg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                        },
                        () =>
                        {
                            try { showOnSyncLED(msg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                        },
                        () =>
                        {
                            try
                            {
                                Notify(new WcfMessage(CurrentTicket, CurrentWindow));
                            }
                            catch (Exception ex) { exceptions.Enqueue(ex); }
                        }
                    );

                    if (exceptions.Count > 0)
                    {
                        var message = string.Join(Environment.NewLine, exceptions.Select(o => o.Message));
                        foreach (var item in exceptions)
                        {
                            logger.Error(item);
                        }

                        MessageBox.Show(message, "服务异常");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


                this.CurrentTicket = null;

                // Back to the idle toolbar: Call is shown, and Start is shown but stays disabled
                // until a ticket is called.
                this.BtnCall.Visible = true;
                this.BtnRepeat.Visible = false;
                this.BtnStart.Visible = true;
                this.BtnEnd.Visible = false;

                this.BtnCall.Enabled = true;
                this.BtnRepeat.Enabled = true;
                this.BtnStart.Enabled = false;
                this.BtnEnd.Enabled = false;
                this.BtnNext.Enabled = false;
                this.BtnPause.Enabled = true;

                // Hides whichever info window TicketInfo_Version selects. For the WPF window it
                // also ends the session and drops the ticket data, so the next call starts from a
                // clean model.
                if (TicketInfo_Version == "0" && TicketInfo_v0 != null)
                {
                    TicketInfo_v0.Hide();
                }

                if (TicketInfo_Version == "1" && TicketInfo_v1 != null)
                {
                    TicketInfo_v1.Model.IsStarted = false;
                    TicketInfo_v1.Hide();
                    TicketInfo_v1.Model.End();
                    TicketInfo_v1.Model.TicketList = null;
                    TicketInfo_v1.Model.CurrentTicket = null;
                    TicketInfo_v1.Model.CompareCode = null;
                }

                // Mode 1 stops desktop mirroring before showing the greeting on the Android
                // evaluator.
                if (RankMode == 1)
                {
                    this.stopSyncAction();
                    AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
                }

                if (RankMode == 3)
                {
                    // Mode 3 pushes a standby command carrying the configured media type and the
                    // URLs of the RANK_MEDIA resources. When the lookup returns null, an empty
                    // list is sent.
                    int mediaType = SystemControl.Get("RANK_MEDIA_TYPE", 0);
                    var list = resources.GetList("RANK_MEDIA", mediaType);
                    if (list == null)
                        list = new List<resources> { };

                    QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "standby", new
                    {
                        text = "欢迎光临",
                        media = new
                        {
                            type = mediaType,
                            list = list.Select(p => new { url = p.URL })
                        }
                    });
                }
            }
        }


        /// <summary>
        /// Plays the welcome sound in BtnStart_Click when no Android or mode-3 device handles the
        /// greeting.
        /// </summary>
        public SoundPlayer speech = new SoundPlayer();

        /// <summary>
        /// Calls the next queued ticket, or calls again a ticket already held, as after the resume
        /// prompt. The sender string selects variants: "AUTO_CALL" marks the ticket as auto-called
        /// and stops the timer, and "RESUME" skips the announcement and info window. The
        /// announcement has to run while BtnCall is still visible, because Read uses that
        /// visibility to flag a first call. The buttons are switched only afterwards.
        /// </summary>
        public void BtnCall_Click(object sender, EventArgs e)
        {
            this.SetButtonActive(this.BtnCall);

            if (CurrentTicket == null)
            {
                // CallOne picks the next waiting ticket for this window. Null means the queue is
                // empty, and setting waiting then restarts the auto-call countdown.
                CurrentTicket = ticket.CallOne(CurrentWindow.UID);
                if (CurrentTicket == null)
                {
                    LblMessage.Text = "暂时没有排队等待的号码。";
                    this.status = CallStatus.waiting;
                    return;
                }
                else
                {
                    this.status = CallStatus.calling;
                }
            }
            else
            {
                this.status = CallStatus.calling;
            }
            if (sender != null && Convert.ToString(sender) == "AUTO_CALL")
            {
                this.CurrentTicket.MarkAsAuto();
                this.autoCaller.Stop();
            }
            // Records the call against this window and employee before any display or announcement
            // happens.
            this.CurrentTicket.Call(CurrentWindow, CurrentEmployee);

            LblMessage.Text = $"正在呼叫序号{CurrentTicket.TKT_ID}，即将办理业务【{CurrentTicket.biz.NAME}】，取号时间{CurrentTicket.TKT_TIME}";

            try
            {
                // Failures in the announcement or the info window are only logged, so the toolbar
                // still switches to the calling state below.
                if (!(sender != null && Convert.ToString(sender) == "RESUME"))
                {
                    this.Read();
                    this.showExtraInfo();
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }

            // Calling state: Repeat replaces Call, Start and Next become usable, and pausing is
            // blocked until the ticket is started or abandoned.
            this.BtnCall.Visible = false;
            this.BtnRepeat.Visible = true;
            this.BtnStart.Visible = true;
            this.BtnEnd.Visible = false;

            this.BtnCall.Enabled = true;
            this.BtnNext.Enabled = true;
            this.BtnRepeat.Enabled = true;
            this.BtnStart.Enabled = true;
            this.BtnEnd.Enabled = false;
            this.BtnPause.Enabled = false;

            try
            {
                if (RankMode == 1)
                {
                    AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID), Brushes.Red);
                }

                // Mode 3 also starts the 30-second report collector here, to catch ratings that
                // arrive outside a countdown.
                if (RankMode == 3)
                {
                    QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "call", new { text = "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID), ticket = CurrentTicket });
                    this.RankReportCollector.Start();
                }

                //启动自动办理功能
                if (SystemControl.Get("AUTO_START_SW", "0") == "1")
                {
                    this.autoStarter.Start();
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Opens the customer-info window for the current ticket, but only when BS_SHOW_INFO is "1"
        /// and the ticket's verification record has a non-empty COMPARECODE; otherwise nothing
        /// opens. The window first receives the employee, window and ticket. The WPF version is
        /// shown and un-minimised before LoadInfo runs. The WinForms version loads first and is
        /// shown afterwards.
        /// </summary>
        private void showExtraInfo()
        {
            if (SystemControl.Get("BS_SHOW_INFO", "0") != "1")
            {
                return;
            }

            if (CurrentTicket == null)
            {
                MessageBox.Show("您必须在叫号之后才能查看办税人信息。", "提示");
                return;
            }

            // COMPARECODE is the key passed to LoadInfo; without it no info window is opened.
            var verify = CurrentTicket.TicketVerify;
            if (verify != null && !string.IsNullOrEmpty(verify.COMPARECODE))
            {
                string compareCode = verify.COMPARECODE;
                if (TicketInfo_Version == "1")
                {
                    TicketInfo_v1.Model.CurrentEmployee = CurrentEmployee;
                    TicketInfo_v1.Model.CurrentWindow = CurrentWindow;
                    TicketInfo_v1.Model.CurrentTicket = CurrentTicket;

                    TicketInfo_v1.Show();
                    if (TicketInfo_v1.WindowState == System.Windows.WindowState.Minimized)
                    {
                        TicketInfo_v1.WindowState = System.Windows.WindowState.Normal;
                    }

                    TicketInfo_v1.Model.LoadInfo(compareCode);
                }
                if (TicketInfo_Version == "0")
                {
                    TicketInfo_v0.CurrentEmployee = CurrentEmployee;
                    TicketInfo_v0.CurrentWindow = CurrentWindow;
                    TicketInfo_v0.CurrentTicket = CurrentTicket;
                    TicketInfo_v0.LoadInfo(compareCode);
                    if (TicketInfo_v0.WindowState == FormWindowState.Minimized)
                    {
                        TicketInfo_v0.WindowState = FormWindowState.Normal;
                    }
                    TicketInfo_v0.Show();
                }
            }
        }

        /// <summary>
        /// Asks the BaiShui service whether to show a survey page about how the business was
        /// handled for the current ticket. BS_INVEST_URL, when set, replaces REALNAME_CHECK_API as
        /// the endpoint. A result code other than "00" shows the service's message. With "00",
        /// sfwin "N" means no survey; otherwise the returned URL, size and close delay are passed
        /// on. Any exception, including a non-numeric size parsed later, is logged and shown.
        /// </summary>
        private void showBsInvestigationRequest()
        {
            try
            {
                if (SystemControl.Get("BS_INVEST_SWITCH", "0") == "1")
                {
                    string url = SystemControl.Get("REALNAME_CHECK_API");
                    string bsurl = SystemControl.Get("BS_INVEST_URL", "");
                    if (!string.IsNullOrEmpty(bsurl))
                    {
                        url = bsurl;
                    }
                    BaiShuiSDK.Model.BaishuiModel model = new BaiShuiSDK.Model.BaishuiModel(url);

                    SmzJhxtCkbjYwbldcRequest request = new SmzJhxtCkbjYwbldcRequest();
                    request.tkt_uid = CurrentTicket.UID.ToString();
                    request.qhhm = CurrentTicket.TKT_ID;
                    SmzJhxtCkbjYwbldcResponse response = model.SmzJhxtCkbjYwbldc(request);
                    if (response.result.code != "00")
                    {
                        MessageBox.Show(response.result.mess, "业务事项办理情况调查");
                    }
                    else
                    {
                        if (response.result.sfwin == "N")
                        {
                            return;
                        }
                        logger.Info("do showBsInvestigationWeb");
                        showBsInvestigationWeb(response.result.winurl, response.result.cstime, response.result.winwidth, response.result.winheight);
                    }
                }
                else
                {
                    logger.Info("skip showBsInvestigationWeb");
                }

            }
            catch (Exception ex)
            {
                logger.Error(ex);
                MessageBox.Show(ex.Message, "业务事项办理情况调查");
            }
        }


        /// <summary>
        /// Opens the survey page at the size the service returned and schedules it to close after
        /// cstime seconds. All three values arrive as strings and go through int.Parse. A bad width
        /// or height throws before the window opens; a bad cstime throws after it is already shown.
        /// </summary>
        private void showBsInvestigationWeb(string winurl, string cstime, string winwidth, string winheight)
        {

            investigationWeb = new InvestigationWeb();
            investigationWeb.investigationURL = winurl;
            investigationWeb.Height = int.Parse(winheight);
            investigationWeb.Width = int.Parse(winwidth);
            investigationWeb.Show();

            //启动自动关闭窗口 
            StartCloseTimer(int.Parse(cstime));
        }

        /// <summary>
        /// Uses a WPF DispatcherTimer, which ticks on the dispatcher of the thread that created it.
        /// Each call creates a new timer, and TimerTick stops and unhooks it so it fires exactly
        /// once.
        /// </summary>
        private void StartCloseTimer(int cstime)
        {
            var timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(cstime);
            timer.Tick += TimerTick;
            timer.Start();
        }

        /// <summary>
        /// Closes whichever survey window investigationWeb refers to at the moment the timer fires.
        /// </summary>
        private void TimerTick(object sender, EventArgs e)
        {
            var timer = (System.Windows.Threading.DispatcherTimer)sender;
            timer.Stop();
            timer.Tick -= TimerTick;
            investigationWeb.Close();
        }

        /// <summary>
        /// Hands the message to backgroundWorker so the LED, voice and notification work runs off
        /// the UI thread. If an announcement is still running, this request is dropped rather than
        /// queued, so a rapid repeat may announce nothing.
        /// </summary>
        private void Read(WcfMessage message)
        {
            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync(message);
            }
        }

        /// <summary>
        /// Marks the message as a first call only while BtnCall is still visible, which is the case
        /// when reached from BtnCall_Click before it hides the button. From BtnRepeat_Click the
        /// button is already hidden, so the message counts as a repeat. backgroundWorker_DoWork
        /// uses this flag to decide whether the combined screen and the advance notice are used.
        /// </summary>
        private void Read(ticket t)
        {
            WcfMessage message = new WcfMessage(t, CurrentWindow);
            if (this.BtnCall.Visible) // 当前按钮切换为“重呼”，叫号成功
            {
                message.isFirstCall = true;
            }
            else
            {
                message.isFirstCall = false;
            }
            this.Read(message);
        }

        private void Read()
        {
            this.Read(CurrentTicket);
        }

        /// <summary>
        /// Finishes setup once CurrentWindow, CurrentEmployee and RankMode have been assigned. It
        /// sets the title, business list, auto-call, rating-mode menu entries, button images and
        /// states, toolbar width and polling timers. Last, it offers to resume a ticket left in
        /// progress today. The resume query reads CurrentWindow.UID without a null check, so a
        /// window has to be assigned before the form loads.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            logger.Debug("MainForm_Load");

            if (CurrentWindow != null)
            {
                this.Text = this.Text + "-" + CurrentWindow.NAME;
                this.CurrentBusiness = window.GetBusinessList(CurrentWindow.UID);
            }
            if (CurrentEmployee != null)
            {
                this.Text = this.Text + "-" + CurrentEmployee.NAME;
            }

            // With AUTO_CALL_SW on, the auto-call timer starts right away, before any status
            // change.
            if (SystemControl.Get("AUTO_CALL_SW", "0") == "1")
            {
                this.IsAutoCallerEnabled = true;
                this.autoCaller.Start();
            }
            else
            {
                this.IsAutoCallerEnabled = false;
            }

            // The Android maintenance entries are shown for mode 1 and hidden for mode 0. Any
            // other mode leaves them as the designer set them and hides the show-evaluator entry
            // instead.
            if (RankMode == 1)
            {
                this.toolStripSeparator5.Visible = true;
                this.CheckAndroidUpdate.Visible = true;
                this.BtnReboot.Visible = true;
                this.BtnRnkerStart.Visible = true;
            }
            else if (RankMode == 0)
            {
                this.toolStripSeparator5.Visible = false;
                this.CheckAndroidUpdate.Visible = false;
                this.BtnReboot.Visible = false;
                this.BtnRnkerStart.Visible = false;
            }
            else
            {
                this.BtnShowRate.Visible = false;
            }

            if (SystemControl.Get("BS_SHOW_GUIDE", "0") == "1")
            {
                this.Width = this.Width + 80;
                this.BtnGuide.Visible = true;
            }
            if (SystemControl.Get("BS_SHOW_INFO", "0") == "1")
            {
                this.Width = this.Width + 80;
                this.BtnTaxInfo.Visible = true;
            }
            // Kept out of the taskbar; the tray icon and its menu show and hide the form.
            this.ShowInTaskbar = false;

            // Images are loaded here rather than in the designer. SetButtonActive and the hover
            // handlers later swap them using Name + ".png" and Name + ".hover.png", so each
            // button's Name doubles as its resource key.
            this.BtnMenu.Image = ResourceHelper.LoadResources("BtnMenu.png");
            this.BtnCall.Image = ResourceHelper.LoadResources("BtnCall.png");
            this.BtnRepeat.Image = ResourceHelper.LoadResources("BtnRepeat.png");
            this.BtnStart.Image = ResourceHelper.LoadResources("BtnStart.png");
            this.BtnEnd.Image = ResourceHelper.LoadResources("BtnEnd.png");
            this.BtnNext.Image = ResourceHelper.LoadResources("BtnNext.png");
            this.BtnPause.Image = ResourceHelper.LoadResources("BtnPause.png");
            this.BtnTaxInfo.Image = ResourceHelper.LoadResources("BtnTaxInfo.png");
            this.BtnGuide.Image = ResourceHelper.LoadResources("BtnGuide.png");
            this.BtnHistory.Image = ResourceHelper.LoadResources("BtnHistory.png");

            // The third separator appears only when at least one of the optional guide and info
            // buttons is visible.
            if (this.BtnGuide.Visible || this.BtnTaxInfo.Visible)
            {
                this.toolStripSeparator3.Visible = true;
            }
            else
            {
                this.toolStripSeparator3.Visible = false;
            }

            this.BtnCall.Visible = true;
            this.BtnRepeat.Visible = false;
            this.BtnStart.Visible = true;
            this.BtnEnd.Visible = false;

            this.BtnCall.Enabled = true;
            this.BtnNext.Enabled = false;
            this.BtnRepeat.Enabled = false;
            this.BtnStart.Enabled = false;
            this.BtnEnd.Enabled = false;
            this.BtnPause.Enabled = true;


            #region 菜单和按钮宽度和位置调整
            // Sizes the borderless form to its toolbar: the widths of the visible items, plus the
            // panel's 5-pixel padding on each side, plus 30. Example: visible items totalling 600
            // px give a form 640 px wide.
            var totalwidth = 0;
            foreach (ToolStripItem item in this.ToolStrip.Items)
            {
                if (item.Visible)
                    totalwidth += item.Width;
            }

            this.Width = totalwidth + this.panel.Padding.Left + this.panel.Padding.Right + 30;

            #endregion
            // MouseWatcher runs at the default WinForms timer interval of 100 ms, since the
            // designer sets none. WaitingTimer polls the queue length once a second.
            this.MouseWatcher.Start();

            this.WaitingTimer.Start();

            // Looks for today's tickets at this window with STATUS 3 or 4, which the prompt treats
            // as still being handled; only the first match is offered. Accepting reloads the
            // ticket's business and verification records and replays the call with the "RESUME"
            // sender, so the customer is not announced again.
            var list = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND WIN_ID=" + CurrentWindow.UID + " AND STATUS in (3,4)");
            if (list.Count > 0)
            {
                var tkt = list.First();
                if (MessageBox.Show($"当前窗口呼叫过的{tkt.TKT_ID}号处于办理中，是否载入此号码继续办理？", "确认框", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    tkt.biz = new business(tkt.BIZ_UID.Value);
                    tkt.TicketVerify = new ticket_verify(tkt.UID.Value);
                    this.CurrentTicket = tkt;
                    BtnCall_Click("RESUME", null);
                }
            }

            // Read last, so the rating countdown uses the configured wait even if the evaluator is
            // never initialised.
            rankSecond = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
            logger.Debug("MainForm_Load end");
        }
        /// <summary>
        /// Closes the rating stage and returns the window to idle: clears the ticket, restores the
        /// idle toolbar and puts the rating device back to its greeting. Setting waiting also
        /// restarts auto-call when it is enabled. It does not record a score itself; callers call
        /// ticket.Rank first when a score exists.
        /// </summary>
        public void EndRate()
        {
            LblMessage.Text = "待机中...";
            this.status = CallStatus.waiting;
            CurrentTicket = null;

            this.BtnCall.Visible = true;
            this.BtnRepeat.Visible = false;
            this.BtnStart.Visible = true;
            this.BtnEnd.Visible = false;

            this.BtnCall.Enabled = true;
            this.BtnNext.Enabled = false;
            this.BtnRepeat.Enabled = false;
            this.BtnStart.Enabled = false;
            this.BtnEnd.Enabled = false;
            this.BtnPause.Enabled = true;

            if (RankMode == 1)
            {
                AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
            }

            if (RankMode == 3)
            {
                int mediaType = SystemControl.Get("RANK_MEDIA_TYPE", 0);
                var list = resources.GetList("RANK_MEDIA", mediaType);
                if (list == null)
                    list = new List<resources> { };

                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "standby", new
                {
                    text = "欢迎光临",
                    media = new
                    {
                        type = mediaType,
                        list = list.Select(p => new { url = p.URL })
                    }
                });
            }
        }

        /// <summary>
        /// Starts the customer rating for CurrentTicket in the way RankMode requires. Mode 0 hands
        /// the ticket to RateWin and waits in the ranking state. Mode 1 asks the Android evaluator
        /// and counts down in 100 ms ticks. Mode 3 pushes a rank command and counts whole seconds.
        /// Any other mode ends the rating at once. The "RERANK" sender replaces the countdown
        /// prefix with a re-rating message instead of the current label.
        /// </summary>
        public void BtnRank_Click(object sender, EventArgs e)
        {
            if (sender != null && sender is string && sender.ToString() == "RERANK")
            {
                rankStartText = string.Format("正在重新评价{0}", CurrentTicket.TKT_ID);
            }
            else
            {
                rankStartText = this.LblMessage.Text;
            }

            this.SetButtonActive(this.BtnRank);

            if (RankMode == 0)
            {
                // Without RateWin the method returns and leaves the status as BtnEnd_Click set it.
                if (RateWin == null)
                    return;
                RateWin.StartRank(CurrentTicket, CurrentEmployee);
                this.status = CallStatus.ranking;
                return;
            }
            if (RankMode == 1)
            {
                this.stopSyncAction();
                try
                {
                    // Cancels any screen mirroring so the evaluator can show the rating page.
                    // UiCallBack receives the device's messages, including the finished rating.
                    AndroidRankSDK.EvaluateClient.cancelPrintScreen();
                    AndroidRankSDK.EvaluateClient.evaluate(CurrentTicket, CurrentEmployee, UiCallBack);
                    RankValue = -1;
                    // Mode 1 counts in 100 ms ticks: rankSecond 15 gives 225 ticks, about 22.5
                    // seconds, shown as 22 seconds after the first tick.
                    RankWait = rankSecond * 15;
                    logger.InfoFormat("评价倒计初始设定时：RankWait=" + RankWait);
                }
                catch (Exception ex)
                {
                    logger.DebugFormat("未检测到安卓评价器 : {0}  ", ex.Message);
                    MessageBox.Show("未检测到安卓评价器。\n  " + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LblMessage.Text = "未检测到安卓评价器！";
                    // With no device found, RankValue 0 keeps the countdown running without a
                    // score. rankSecond 15 gives 150 ticks (15 seconds), after which
                    // RankWatcher_Tick records a zero rating.
                    RankValue = 0;
                    RankWait = rankSecond * 10;
                }

                RankWatcher.Interval = 100;//毫秒
                RankWatcher.Start();
                logger.InfoFormat("评价倒计开始：" + RankWait);
                status = CallStatus.ranking;
                return;
            }

            if (RankMode == 3)
            {
                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "rank", new { ticket = CurrentTicket});
                RankValue = -1;
                // Mode 3 counts whole seconds, adding five seconds to the configured wait:
                // rankSecond 15 gives 20 one-second ticks. Status is not changed here, so it stays
                // as the caller left it.
                RankWait = this.rankSecond + 5;
                RankWatcher.Interval = 1000;//毫秒
                RankWatcher.Start();
                logger.InfoFormat("评价倒计开始：" + RankWait);
                return;
            }

            this.EndRate();
        }

        /// <summary>
        /// Announces the current ticket again. BtnCall is hidden during calling, so Read flags this
        /// as a repeat, and the combined screen and advance notice are skipped. The rating device
        /// shows the call text again, and CurrentTicket must be set.
        /// </summary>
        private void BtnRepeat_Click(object sender, EventArgs e)
        {
            this.SetButtonActive(this.BtnRepeat);

            this.Read();

            if (RankMode == 1)
            {
                AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID), Brushes.Red);
            }
            if (RankMode == 3)
            {
                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "call", new { text= "请{ticket}号".Replace("{ticket}", CurrentTicket.TKT_ID), ticket= CurrentTicket });
            }

            this.status = CallStatus.calling;
        }

        /// <summary>
        /// One handler serves three kinds of click. The CONTINUE_BIZ entry opens the list of
        /// today's called but unfinished tickets in a modal dialog and does not pause. Any other
        /// drop-down entry pauses, with its text as the reason. While paused the drop-down is
        /// emptied and the button's own Click is hooked here, so the next click on the button
        /// resumes. Resuming unhooks that Click and puts the reason items back.
        /// </summary>
        private void BtnPause_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripItem;
            var reason = string.Empty;
            if (menuItem != null)
            {
                reason = menuItem.Text;
            }
            if (menuItem != null && menuItem.Text == CONTINUE_BIZ)
            {
                // isPause stays raised while the modal dialog is open, so the auto-call and
                // auto-start countdowns freeze. The finally clears it even if the dialog throws.
                this.isPause = true;
                try
                {
                    if (EndedHistory == null || EndedHistory.IsDisposed)
                    {
                        EndedHistory = new HistoryForm();
                    }
                    EndedHistory.CurrentEmployee = CurrentEmployee;
                    EndedHistory.CurrentWindow = CurrentWindow;
                    EndedHistory.ParentWindow = this;
                    EndedHistory.Owner = this;
                    EndedHistory.TopMost = true;
                    //显示 所有当日呼叫过的未办理结束的顾客
                    EndedHistory.ShowAll = true;
                    EndedHistory.LoadData();

                    if (History != null)
                    {
                        History.Hide();
                    }
                    EndedHistory.ShowDialog();
                }
                finally
                {
                    this.isPause = false;
                }
                return;
            }

            this.SetButtonActive(this.BtnPause);

            if (!isPause)
            {
                // Snapshots each action button's enabled state by name. Resume restores exactly
                // these keys, so a new action button has to be added both here and in the restore
                // code.
                this.PauseStatus = new Dictionary<string, bool>();
                this.PauseStatus.Add("BtnCall", this.BtnCall.Enabled);
                this.PauseStatus.Add("BtnRepeat", this.BtnRepeat.Enabled);
                this.PauseStatus.Add("BtnStart", this.BtnStart.Enabled);
                this.PauseStatus.Add("BtnEnd", this.BtnEnd.Enabled);
                this.PauseStatus.Add("BtnNext", this.BtnNext.Enabled);
                this.PauseStatus.Add("BtnRank", this.BtnRank.Enabled);
                this.PauseStatus.Add("BtnPause", this.BtnPause.Enabled);

                this.PauseMessage = this.LblMessage.Text;
                this.LblMessage.Text = "暂停业务办理中...";

                this.BtnCall.Enabled = false;
                this.BtnRepeat.Enabled = false;
                this.BtnStart.Enabled = false;
                this.BtnEnd.Enabled = false;
                this.BtnNext.Enabled = false;
                this.BtnPause.Enabled = true;
                this.BtnPause.Text = "恢复(&P)";
                // From now on, a click on the button itself rather than a menu item re-enters this
                // handler with BtnPause as the sender and takes the resume branch.
                this.BtnPause.Click += BtnPause_Click;
                this.BtnPause.DropDownItems.Clear();

                this.isPause = true;
                // The pause text comes from LED_WIN_TXT_PAUSE, or from LED_WIN_TXT_PAUSE_EN when
                // the local language is english. LED errors are shown but do not stop the pause.
                var msg = SystemControl.Get("LED_WIN_TXT_PAUSE", "　业务暂停");
                if (LocalConfig.Load().Lang == "english")
                {
                    msg = SystemControl.Get("LED_WIN_TXT_PAUSE_EN", "Pause");
                }
                try
                {
                    this.showOnWinLED(msg);
                    this.showOnSyncLED(msg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                if (RankMode == 1)
                {
                    AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "业务暂停", Brushes.Red);
                }
                if (RankMode == 3)
                {
                    QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "pause", new { text = "业务暂停" });
                }
                // Logs the pause as code 3 and as code 801 with the reason, then reports window
                // status 3. Resuming uses codes 1 and 802 and window status 1.
                if (CurrentEmployee != null && CurrentWindow != null)
                {
                    SystemControl.Log(3, string.Format("窗口由{0},因{1}暂停服务", CurrentEmployee.NAME, reason));
                    SystemControl.Log(801, reason, CurrentWindow.UID, CurrentEmployee.UID, "");
                    SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 3);
                }
            }
            else
            {
                // Resuming restores the saved message and button states, then drops PauseStatus so
                // the next pause takes a fresh snapshot.
                this.LblMessage.Text = this.PauseMessage;
                this.BtnCall.Enabled = this.PauseStatus["BtnCall"];
                this.BtnRepeat.Enabled = this.PauseStatus["BtnRepeat"];
                this.BtnStart.Enabled = this.PauseStatus["BtnStart"];
                this.BtnEnd.Enabled = this.PauseStatus["BtnEnd"];
                this.BtnNext.Enabled = this.PauseStatus["BtnNext"];
                this.BtnRank.Enabled = this.PauseStatus["BtnRank"];
                this.BtnPause.Enabled = true;
                this.PauseStatus.Clear();
                this.PauseStatus = null;
                this.BtnPause.Text = "暂停(&P)";

                if (!string.IsNullOrEmpty(PAUSE_REASON))
                {
                    // The Click hook is removed only when reasons exist, so that clicking the
                    // button again opens the reason list instead of pausing without a reason.
                    // PAUSE_REASON is never empty after the constructor, so this always runs.
                    this.BtnPause.Click -= BtnPause_Click;
                }
                // Adds back the same item objects built in the constructor, so their Click hooks
                // carry over.
                this.BtnPause.DropDownItems.AddRange(this.PauseReasonBtns.ToArray());

                this.Refresh();

                this.isPause = false;
                // The idle text may contain {ticket}, which is replaced only when a ticket is
                // held.
                var msg = CurrentWindow.LED_TEXT;
                if (string.IsNullOrEmpty(msg))
                {
                    msg = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
                }
                if (CurrentTicket != null)
                {
                    msg = msg.Replace("{ticket}", CurrentTicket.TKT_ID);
                }
                msg = msg.Replace("{window}", CurrentWindow.NAME);

                try
                {
                    this.showOnWinLED(msg);
                    this.showOnSyncLED(msg);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                if (RankMode == 1)
                {
                    AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
                }
                if (RankMode == 3)
                {
                    QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "continue", new { text = "欢迎光临" });
                }

                if (CurrentEmployee != null && CurrentWindow != null)
                {
                    SystemControl.Log(1, string.Format("窗口(uid={0})由{1}恢复服务", CurrentWindow.UID, CurrentEmployee.NAME));
                    SystemControl.Log(802, "恢复服务", CurrentWindow.UID, CurrentEmployee.UID, "");
                    SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 1);
                }
            }
        }

        public void Message(string msg)
        {
            LblMessage.Text = msg;
        }

        /// <summary>
        /// Sends an advance notice to the customer a fixed number of places behind the ticket just
        /// called. Only first calls of tickets that are not recalls qualify, and
        /// CALL_NOTIFY_FORWARD has to be a non-zero number. The target is today's ticket in the
        /// same business whose TKT_INTID equals the called one plus the forward count. Example:
        /// calling TKT_INTID 20 with CALL_NOTIFY_FORWARD 3 looks up ticket 23 and notifies it
        /// through Notify.
        /// </summary>
        private void NotifyRelated(WcfMessage message)
        {
            if (message.isFirstCall)
            {
                //CALL_NOTIFY_FORWARD: 叫号自动提醒页前剩余号数
                if (string.IsNullOrEmpty(CALL_NOTIFY_FORWARD) || CALL_NOTIFY_FORWARD == "0")
                {
                    return;
                }
                var tkt = message.Tkt;
                if (tkt != null)
                {

                    //如果是异常重叫的，不会触发提前提醒
                    if (tkt.IS_RECALL)
                    {
                        return;
                    }

                    //找提醒剩余数量的的票
                    var seqId = tkt.TKT_INTID.Value + Convert.ToInt32(CALL_NOTIFY_FORWARD);

                    // Only the first match is used; if no such ticket has been issued yet, nothing
                    // is sent.
                    string strWhere = $"TKT_INTID = {seqId} AND BIZ_UID={tkt.BIZ_UID} AND CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23)";
                    logger.Info($"查找关联ticket：");
                    var list = ticket.GetList(strWhere);
                    if (list.Count > 0)
                    {
                        var relatedTkt = list.ElementAtOrDefault(0);
                        relatedTkt.biz = new business(relatedTkt.BIZ_UID.Value);
                        relatedTkt.TicketVerify = new ticket_verify(relatedTkt.UID.Value);

                        WcfMessage messageNotify = new WcfMessage(relatedTkt, CurrentWindow);
                        logger.Info($"找到ticket：{relatedTkt.UID},{relatedTkt.TKT_ID}");
                        Notify(messageNotify);

                    }
                }
            }
        }

        /// <summary>
        /// Posts a ticket event to the SMS interface when CALL_NOTIFY_MODE is "2" or "3"; any other
        /// mode does nothing here. The form fields carry the hall name, the forward count and
        /// values from the message's getters, with the ticket status as flag. A missing
        /// CALL_NOTIFY_SMS is only logged. Any other failure is logged and rethrown, so the
        /// parallel callers can include it in their combined error message.
        /// </summary>
        private void Notify(WcfMessage message)
        {
            try
            {
                //CALL_NOTIFY_MODE: 叫号提醒方式 0-无提醒 1-激活实时叫号 2-激活SMS提醒 1,2-两种方式都激活
                if (CALL_NOTIFY_MODE == "2" || CALL_NOTIFY_MODE == "3")
                {
                    logger.Info($"发送SMS通知");
                    //向提醒接口传参   
                    if (string.IsNullOrEmpty(CALL_NOTIFY_SMS))
                    {
                        logger.Error($"CALL_NOTIFY_SMS未配置");
                        return;
                    }

                    var pars = new Dictionary<string, string>
                    {
                        { "taxhall",BS_SWJG_MC},
                        { "biz_name",message.getBizName()},
                        { "tkt_id",message.getTicketID()},
                        { "win_name",message.getWinNo()},
                        { "remind_num",CALL_NOTIFY_FORWARD},
                        { "phone_num",message.getVerifyPhone()},
                        { "flag",message.getTicketStatus()}
                    };
                    //发送POST请求
                    string postResult = HttpHelper.HttpPost(CALL_NOTIFY_SMS, pars);
                    logger.Debug($"url:{CALL_NOTIFY_SMS};param:{JsonUtils.JsonSerializer(pars)}; result:{postResult}");
                    logger.Info($"发送SMS通知结束");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw ex;
            }
        }

        /// <summary>
        /// Runs the announcement for one call off the UI thread and fans out to six outputs at
        /// once: combined screen (first call only), window LED, sync LED, voice (notify mode 1 or
        /// 3), SMS notice and advance notice. Each output queues its own error; afterwards the
        /// messages are joined into one box and every exception is logged. Example: the template
        /// "请{ticket}到{window}" with ticket A012 at window W3 becomes "请A012到W3". Errors outside
        /// the parallel block are only logged.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            try
            {
                isWaiting = true;
                WcfMessage message = (WcfMessage)e.Argument;

                // The combined screen always gets this fixed wording, regardless of the LED
                // templates or the language setting.
                string zh_ledMsg = $"请{message.Tkt.TKT_ID}号到{message.Win.NAME}";
                var msg = SystemControl.Get("LED_WIN_TXT_CALLING", "请{ticket}到{window}");
                if (LocalConfig.Load().Lang == "english")
                {
                    msg = SystemControl.Get("LED_WIN_TXT_CALL_EN", "{ticket},Please go to {window}");
                }
                msg = msg.Replace("{ticket}", message.Tkt.TKT_ID);
                msg = msg.Replace("{window}", message.Win.NAME);

                // Only the window LED message carries the window's SID; the sync screen gets plain
                // text.
                var ledmsg = new LedMessage(message.Win.SID, null, msg);

                var exceptions = new ConcurrentQueue<Exception>();

                Parallel.Invoke(
                    () =>
                    {
                        try
                        {
                            if (message.isFirstCall)
                            {
                                showOnZHLED(zh_ledMsg);
                            }
                        }
                        catch (Exception ex) { exceptions.Enqueue(ex); }
                    },
                    () =>
                    {
                        try { showOnWinLED(ledmsg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                    },
                    () =>
                    {
                        try { showOnSyncLED(msg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                    },
                    () =>
                    {

                        try
                        {
                            // Voice goes to the Read method of the service at AudioServiceUrl. An
                            // empty URL is raised as an error so it appears in the combined
                            // message.
                            if (CALL_NOTIFY_MODE == "1" || CALL_NOTIFY_MODE == "3")
                            {
                                string audio = $"请{message.Tkt.TKT_ID}号到{message.Win.NAME}办理";
                                logger.Info("发送语音信息");
                                if (string.IsNullOrEmpty(this.AudioServiceUrl))
                                {
                                    throw new Exception("语音播报服务未定义");
                                }
                                WcfHelper.ExecuteMethod<IWCFService>(this.AudioServiceUrl, "Read", audio);
                            }
                        }
                        catch (Exception ex)
                        {
                            exceptions.Enqueue(new Exception("语音播报服务连接异常。\n" + ex.Message));
                        }
                    },
                    () =>
                    {

                        try { Notify(message); } catch (Exception ex) { exceptions.Enqueue(new Exception("无声叫号通知服务连接异常。\n" + ex.Message)); }
                    },
                   () =>
                   {
                       try { NotifyRelated(message); } catch (Exception ex) { exceptions.Enqueue(new Exception("无声叫号通知服务连接异常。\n" + ex.Message)); }
                   }
                );

                if (exceptions.Count > 0)
                {
                    var message1 = string.Join(Environment.NewLine, exceptions.Select(o => o.Message));
                    foreach (var item in exceptions)
                    {
                        logger.Error(item);
                    }
                    MessageBox.Show(message1, "服务异常");
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                Console.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sends text to every combined-screen client from getZHClients and sends nothing when none
        /// are configured. Errors are logged and rethrown with a combined-screen prefix, so callers
        /// that collect errors can tell the screens apart.
        /// </summary>
        private void showOnZHLED(string message)
        {
            try
            {
                var zhClients = getZHClients();
                logger.Info($"在综合屏显示信息");
                if (zhClients.Count > 0)
                {
                    var ledMsg = new LedMessage(null, null, message);
                    WcfHelper.ExecuteMethod<IWCFService>(this.LedServiceUrlForZH, "Send", zhClients, JsonUtils.JsonSerializer(ledMsg));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("LED服务连接综合屏出错。\n" + ex.Message);
            }
        }
        /// <summary>
        /// Same pattern for the sync screen at LedServiceUrlForSync. getSyncClients addresses the
        /// window's LED address through the sync driver.
        /// </summary>
        private void showOnSyncLED(string message)
        {
            try
            {
                var syncClients = getSyncClients();
                logger.Info($"在同步LED屏显示信息");
                if (syncClients.Count > 0)
                {
                    var ledMsg = new LedMessage(null, null, message);
                    WcfHelper.ExecuteMethod<IWCFService>(this.LedServiceUrlForSync, "Send", syncClients, JsonUtils.JsonSerializer(ledMsg));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("LED服务连接同步屏出错。\n" + ex.Message);
            }
        }
        /// <summary>
        /// Wraps plain text in a LedMessage without SID for the window screen.
        /// </summary>
        public void showOnWinLED(string message)
        {
            this.showOnWinLED(new LedMessage(null, null, message));
        }
        /// <summary>
        /// Sends to the single window LED client when LED_WINDOW_USE is "1". Errors come back with
        /// a window-screen prefix.
        /// </summary>
        public void showOnWinLED(LedMessage ledMsg)
        {
            try
            {
                var winClients = getWinClients();
                if (winClients.Count > 0)
                {

                    WcfHelper.ExecuteMethod<IWCFService>(this.LedServiceUrlForWin, "Send", winClients, JsonUtils.JsonSerializer(ledMsg));
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw new Exception("LED服务连接窗口屏出错。\n" + ex.Message);
            }
        }

        /// <summary>
        /// Clears the flag raised at the start of backgroundWorker_DoWork once the announcement has
        /// finished.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            isWaiting = false;
        }

        /// <summary>
        /// 开始办理按钮
        /// 
        /// 点击 ”开始“按钮后
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        public void BtnStart_Click(object sender, EventArgs e)
        {
            // Starts serving the called ticket. It records the start, moves to doing (which stops
            // auto-call) and leaves only End enabled. It then updates the LEDs, opens the info
            // window when the ticket has a compare code, greets through the rating device or the
            // welcome sound, and starts the elapsed-time display. CurrentTicket has to be set; the
            // auto-starter clicks this button only while calling.
            this.SetButtonActive(this.BtnStart);

            if (this.RESUME_STRING == "RESUME")
            {
                SystemControl.Log(904, "RESUME START", CurrentWindow.UID, CurrentEmployee.UID, this.CurrentTicket.TKT_ID);
            }

            LblMessage.Text = $"正在办理业务【{CurrentTicket.biz.NAME}】 序号{CurrentTicket.TKT_ID}";
            CurrentTicket.Start();
            this.status = CallStatus.doing;

            this.BtnCall.Visible = false;
            this.BtnRepeat.Visible = true;
            this.BtnStart.Visible = false;
            this.BtnEnd.Visible = true;

            this.BtnCall.Enabled = false;
            this.BtnNext.Enabled = false;
            this.BtnRepeat.Enabled = false;
            this.BtnStart.Enabled = false;
            this.BtnEnd.Enabled = true;
            this.BtnPause.Enabled = false;

            // Start text from LED_WIN_TXT_START, or LED_WIN_TXT_START_EN in english, with {ticket}
            // and {window} filled in.
            var msg = SystemControl.Get("LED_WIN_TXT_START", "正在受理{ticket}");
            if (LocalConfig.Load().Lang == "english")
            {
                msg = SystemControl.Get("LED_WIN_TXT_START_EN", "Processing {ticket}");
            }
            msg = msg.Replace("{ticket}", CurrentTicket.TKT_ID);
            msg = msg.Replace("{window}", CurrentWindow.NAME);
            try
            {
                this.showOnWinLED(msg);
                this.showOnSyncLED(msg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // When the call loaded a sub-ticket list, the WPF window marks the session started and
            // runs StartCommand on the first sub-ticket.
            if (CurrentTicket.TicketVerify != null && !string.IsNullOrEmpty(CurrentTicket.TicketVerify.COMPARECODE))
            {
                if (TicketInfo_Version == "1" && TicketInfo_v1 != null)
                {
                    TicketInfo_v1.Model.IsStarted = true;
                    if (TicketInfo_v1.Model.TicketList != null)
                    {
                        TicketInfo_v1.Model.SelectedSubTicket = TicketInfo_v1.Model.TicketList.FirstOrDefault();
                        TicketInfo_v1.Model.StartCommand.Execute(TicketInfo_v1.Model.SelectedSubTicket);
                    }
                    TicketInfo_v1.Show();
                    if (TicketInfo_v1.WindowState == System.Windows.WindowState.Minimized)
                    {
                        TicketInfo_v1.WindowState = System.Windows.WindowState.Normal;
                    }
                }
                if (TicketInfo_Version == "0" && TicketInfo_v0 != null)
                {
                    TicketInfo_v0.Show();
                    if (TicketInfo_v0.WindowState == FormWindowState.Minimized)
                    {
                        TicketInfo_v0.WindowState = FormWindowState.Normal;
                    }

                }
            }

            // Mode 1 greets on the Android evaluator with the employee's name, ID and head
            // picture; mode 3 pushes a welcome command with the ticket.
            if (RankMode == 1)
            {
                this.stopSyncAction();
                var evTitle = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                AndroidRankSDK.EvaluateClient.welcome(CurrentWindow.LED_TEXT, "受理{ticket}".Replace("{ticket}", CurrentTicket.TKT_ID),
                    new Person
                    {
                        name = CurrentEmployee.NAME,
                        id = CurrentEmployee.ID,
                        sex = "",
                        grade = 0,
                        part = "窗口业务员",
                        avatar = AndroidRankSDK.EvaluateClient.GetHead(CurrentEmployee)
                    });
            }
            else if (RankMode == 3)
            {
                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "welcome", new { text= "受理{ticket}".Replace("{ticket}", CurrentTicket.TKT_ID), ticket = CurrentTicket });
                
            }
            else
            {
                // With no rating device, the welcome sound plays from resource/welcome.wav;
                // SoundPlayer.Play does not block.
                speech.SoundLocation = @"resource/welcome.wav";
                speech.Play();
            }
            // The service clock starts after the displays, and StartCounter_Tick rebuilds the
            // label from it every second.
            LocalStartTime = DateTime.Now;
            this.StartCounter.Start();
        }

        public static event EvaluateEndHander EvaluateEnd;

        /// <summary>
        /// Callback from the Android evaluator. Only messages that contain "cmdId":2 after their
        /// first character count as a finished rating. Those are trimmed, deserialised and passed
        /// to EvaluateEnd with the person and ticket info; all other messages are ignored.
        /// </summary>
        private void UiCallBack(String result)
        {
            if (result.IndexOf("\"cmdId\":2") > 0)
            {
                logger.InfoFormat("++++ \n ++++ 收到评价:{0}", result);
                SocketMsg resultMsg = JsonUtils.JsonDeserialize<AndroidRankSDK.SocketMsg>(result.Trim());
                EvaluateEnd(resultMsg.msg.person, resultMsg.msg.ticketinfo);
            }
        }

        /// <summary>
        /// 业务转移：在本窗口的业务中选择一项，当前票号转为该业务的新票排队，本次办理结束
        /// </summary>
        private void BtnTransfer_Click(object sender, EventArgs e)
        {
            // Does nothing without a held ticket and the window's business list. It builds a fresh
            // pop-up with one entry per business and opens it just below the transfer button. Each
            // foreach iteration captures its own target, so each entry transfers to its own
            // business.
            if (CurrentTicket == null || CurrentBusiness == null)
            {
                return;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (business target in CurrentBusiness)
            {
                menu.Items.Add(target.NAME, null, (s, ev) => TransferTo(target));
            }
            menu.Show(this.ToolStrip, BtnTransfer.Bounds.Left, BtnTransfer.Bounds.Bottom);
        }

        /// <summary>
        /// Creates a new queued ticket for the chosen business from the current one, then ends the
        /// current service through BtnEnd_Click, which moves on to rating. The new ticket is loaded
        /// by the current UID and then given status 0 and no window, employee or times. It also
        /// gets IS_TRANSFER 1 and a TRANSFER_FROM that points at the current ticket.
        /// </summary>
        private void TransferTo(business target)
        {
            if (MessageBox.Show(string.Format("您要把{0}转移至【{1}】办理,确定吗？", CurrentTicket.TKT_ID, target.NAME), "确认", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            //不允许转移因转移而创建的ticket超过2次
            if (CurrentTicket.IS_TRANSFER == 1 && CurrentTicket.TRANSFER_FROM > 0)
            {
                // Example: A is transferred to B, then B to C. At C both C and its source B have
                // IS_TRANSFER 1, so C is refused, while B could still have been transferred.
                var lastTicket = new ticket(CurrentTicket.TRANSFER_FROM.Value);
                if (lastTicket.IS_TRANSFER == 1 && lastTicket.TRANSFER_FROM > 0)
                {
                    MessageBox.Show(string.Format("{0}已被转移达到2次，不允许继续转移。", CurrentTicket.TKT_ID), "提示");
                    return;
                }
            }
            var t = new ticket(CurrentTicket.UID.Value) { UID = null, STATUS = 0, WIN_ID = null, EMP_UID = null, IS_TRANSFER = 1, BIZ_UID = target.UID, TRANSFER_FROM = CurrentTicket.UID, START_TIME = null, END_TIME = null, IS_LINK = 0, IS_AUTO = 0 };
            var newUid = t.Add();
            // When the copy carries a verification record, the current ticket's record is added
            // again under newUid.
            if (t.TicketVerify != null)
            {
                new ticket_verify(CurrentTicket.UID.Value) { TKT_UID = newUid }.Add();
            }
            WPF.Utils.Info(string.Format("{0}已转移至【{1}】办理", CurrentTicket.TKT_ID, target.NAME));
            // The original ticket is ended only after the new ticket and its verification copy
            // have been added.
            BtnEnd_Click(null, null);
        }

        /// <summary>
        /// 结束办理按钮
        /// 
        /// 点击 “结束”按钮后
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void BtnEnd_Click(object sender, EventArgs e)
        {
            // Finishes service for the current ticket and moves straight into rating. Status
            // becomes ranking, which stops auto-call, and every action button except Pause stays
            // disabled until EndRate restores them. After the LED update, notification and
            // info-window cleanup, an optional BS_END_CHECK query runs in the background.
            // BtnRank_Click then starts the rating, which still needs CurrentTicket, so the field
            // is not cleared here.
            this.SetButtonActive(this.BtnEnd);

            if (RESUME_STRING == "RESUME")
            {
                SystemControl.Log(905, "RESUME END", CurrentWindow.UID, CurrentEmployee.UID, this.CurrentTicket.TKT_ID);
            }
            // Clears the resume marker so the next ticket starts and ends without the resume log
            // entries.
            RESUME_STRING = "";

            LblMessage.Text = $"结束办理业务【{CurrentTicket.biz.NAME}】 序号{CurrentTicket.TKT_ID}，等待客户评价...";
            CurrentTicket.Stop(DateTime.Now);
            this.status = CallStatus.ranking;

            this.BtnCall.Visible = true;
            this.BtnRepeat.Visible = false;
            this.BtnStart.Visible = true;
            this.BtnEnd.Visible = false;

            this.BtnCall.Enabled = false;
            this.BtnNext.Enabled = false;
            this.BtnRepeat.Enabled = false;
            this.BtnStart.Enabled = false;
            this.BtnEnd.Enabled = false;
            this.BtnPause.Enabled = true;

            var msg = this.CurrentWindow.LED_TEXT;
            if (string.IsNullOrEmpty(msg))
            {
                msg = SystemControl.Get("LED_WIN_TXT_WAIT", "欢迎光临");
            }
            msg = msg.Replace("{ticket}", CurrentTicket.TKT_ID);
            msg = msg.Replace("{window}", CurrentWindow.NAME);

            try
            {
                var exceptions = new ConcurrentQueue<Exception>();
                Parallel.Invoke(
                    () =>
                    {
                        try { showOnWinLED(msg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                    },
                    () =>
                    {
                        try { showOnSyncLED(msg); } catch (Exception ex) { exceptions.Enqueue(ex); }
                    },
                    () =>
                    {
                        try
                        {
                            Notify(new WcfMessage(CurrentTicket, CurrentWindow));
                        }
                        catch (Exception ex) { exceptions.Enqueue(ex); }
                    }
                );


                if (exceptions.Count > 0)
                {
                    var message = string.Join(Environment.NewLine, exceptions.Select(o => o.Message));
                    foreach (var item in exceptions)
                    {
                        logger.Error(item);
                    }

                    MessageBox.Show(message, "服务异常");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // 关闭办税人信息
            if (TicketInfo_Version == "1" && TicketInfo_v1 != null)
            {
                TicketInfo_v1.Model.IsStarted = false;
                TicketInfo_v1.Hide();
                TicketInfo_v1.Model.End();
                TicketInfo_v1.Model.TicketList = null;
                TicketInfo_v1.Model.CurrentTicket = null;
                TicketInfo_v1.Model.CompareCode = null;
            }
            if (TicketInfo_Version == "0" && TicketInfo_v0 != null)
            {
                TicketInfo_v0.Hide();
                TicketInfo_v0.CompareCode = null;
            }

            // The check runs on its own worker so the toolbar stays responsive while the BaiShui
            // query is pending. The ticket is passed as the argument because EndRate can clear
            // CurrentTicket before the worker reads it. A code other than "00", or an exception,
            // becomes the text shown when the worker completes.
            if (SystemControl.Get("BS_END_CHECK", "0") == "1")
            {
                var work = new BackgroundWorker();
                work.RunWorkerCompleted += (s, et) =>
                {
                    var message = et.Result as string;
                    if (!string.IsNullOrEmpty(message))
                    {
                        MessageBox.Show(message, "信息");
                    }
                };
                work.DoWork += (s, et) =>
                {
                    try
                    {
                        ticket tkt = et.Argument as ticket;
                        if (tkt == null)
                        {
                            return;
                        }

                        string url = SystemControl.Get("REALNAME_CHECK_API");
                        BaiShuiSDK.Model.BaishuiModel model = new BaiShuiSDK.Model.BaishuiModel(url);

                        SmzJhxtCkbjChknsrRequest request = new SmzJhxtCkbjChknsrRequest();
                        request.tkt_uid = Convert.ToString(tkt.UID);
                        request.qhhm = tkt.TKT_ID;
                        var response = model.SmzJhxtCkbjChknsr(request);
                        if (response.result != null && response.result.code != "00")
                        {
                            et.Result = response.result.mess;
                        }
                    }
                    catch (Exception ex)
                    {
                        et.Result = ex.Message;
                    }
                };
                work.RunWorkerAsync(CurrentTicket);
            }

            // Rating starts last, after the LEDs and info windows already reflect the finished
            // service.
            this.BtnRank_Click(null, null);
        }
 
        /// <summary>
        /// Returns one client for the window's LED_ADDRESS using LED_WINDOW_DRIVER (default PD101)
        /// when LED_WINDOW_USE is "1". Otherwise it returns an empty list, and showOnWinLED sends
        /// nothing.
        /// </summary>
        private List<LedClient> getWinClients()
        {
            var list = new List<LedClient>();
            string isUsed = SystemControl.Get("LED_WINDOW_USE");
            string driver = SystemControl.Get("LED_WINDOW_DRIVER", "PD101");
            if (isUsed != "1")
            {
                return list;
            }
            var client = new LedClient(CurrentWindow.LED_ADDRESS, driver);
            list.Add(client);
            return list;
        }
        /// <summary>
        /// Same address as the window LED but with LED_SYNC_DRIVER (default SOCKET), switched on by
        /// LED_SYNC_USE "1".
        /// </summary>
        private List<LedClient> getSyncClients()
        {
            var list = new List<LedClient>();
            string isUsed = SystemControl.Get("LED_SYNC_USE", "0");
            string driver = SystemControl.Get("LED_SYNC_DRIVER", "SOCKET");
            if (isUsed != "1")
            {
                return list;
            }
            var client = new LedClient(CurrentWindow.LED_ADDRESS, driver);
            list.Add(client);
            return list;
        }
        /// <summary>
        /// Builds the combined-screen clients when LED_ZONGHE_USE is "1". Mappings stored for the
        /// window take priority. Without them, the comma lists LED_ZONGHE_DRIVER, LED_ZONGHE_COM
        /// and LED_ZONGHE_SERIAL are paired by index. Any exception is swallowed and the list as
        /// built so far is returned.
        /// </summary>
        private List<LedClient> getZHClients()
        {
            var list = new List<LedClient>();
            string isUsed = SystemControl.Get("LED_ZONGHE_USE");
            if (isUsed != "1")
            {
                return list;
            }
            try
            {
                list = window.GetMappingParamsAsLedClient(CurrentWindow.UID, ServiceType.综合);
                if (list.Count > 0)
                {
                    return list;
                }

                string drivers = SystemControl.Get("LED_ZONGHE_DRIVER", "CK16A");
                string ids = SystemControl.Get("LED_ZONGHE_COM", "");
                string ipports = SystemControl.Get("LED_ZONGHE_SERIAL", "");
                var driverList = drivers.Split(',').ToList();
                var idList = ids.Split(',').ToList();
                var ipportList = ipports.Split(',').ToList();

                // Shorter lists are padded with their own last element. allList holds the same
                // list objects, so the padding shows through driverList, idList and ipportList.
                // Example: drivers "CK16A", COM "1,2,3" and serial "a,b" give three clients, 1,a /
                // 2,b / 3,b, all using CK16A.
                var allList = new List<List<string>>() { driverList, idList, ipportList };
                var maxCount = allList.Max(x => x.Count);
                foreach (var item in allList)
                {
                    if (item.Count < maxCount)
                    {
                        for (int i = item.Count; i < maxCount; i++)
                        {
                            item.Add(item.LastOrDefault()) ;
                        }
                    }
                }
                for (int i = 0; i < maxCount; i++)
                {
                    // The address is formed as "<LED_ZONGHE_COM item>,<LED_ZONGHE_SERIAL item>".
                    LedClient client = new LedClient($"{idList[i]},{ipportList[i]}", driverList[i]);
                    list.Add(client);
                }
            }
            catch { }

            return list;
        }

        /// <summary>
        /// Closes both info windows when the form is closed; errors while closing them are ignored.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (TicketInfo_v1 != null)
                {
                    TicketInfo_v1.Close();
                }

                if (TicketInfo_v0 != null)
                {
                    TicketInfo_v0.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Restores the form to normal size and shows it from the tray icon.
        /// </summary>
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Show();
        }
        /// <summary>
        /// Exit from the tray menu, refused while a ticket is held. After confirmation it hides the
        /// form and marks the employee offline with STATUS 0. It then logs code 2, reports window
        /// status 2, shuts the Android client in mode 1 and ends the process with exit code 0.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {

            if (CurrentTicket != null)
            {
                MessageBox.Show("当前仍有客户正在接受您的服务\n不能立即退出程序", "提示");
                return;
            }
            if (MessageBox.Show("确定要退出吗？", "确认", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                this.Hide();

                if (CurrentEmployee != null)
                {
                    CurrentEmployee.STATUS = 0;
                    CurrentEmployee.Update();
                    SystemControl.Log(2
                        , string.Format("用户退出成功;用户名:{0},窗口:{1}", CurrentEmployee.USERNAME, CurrentWindow.NAME));
                    SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 2);
                }
                if (RankMode == 1)
                {
                    AndroidRankSDK.EvaluateClient.Exit();
                }

                Environment.Exit(0);
            }
        }


        /// <summary>
        /// Brings up the rating device for the current mode. Mode 0 shows RateWin maximised on a
        /// second monitor and refuses when only one screen exists. Mode 1 reinitialises the Android
        /// evaluator with the title and wait time and shows the greeting. Mode 3 pushes a rank
        /// command with the wait time in seconds.
        /// </summary>
        private void BtnShowRate_Click(object sender, EventArgs e)
        {
            if (RankMode == 0)
            {
                if (Screen.AllScreens.Count() == 1)
                {
                    MessageBox.Show("检测到您当前只有1个屏幕，请检查设备连接及显示器扩展模式。", "提示");
                    return;
                }
                if (Screen.AllScreens.Count() > 1)
                {
                    RateWin.Show();
                    RateWin.MaximizeToSecondaryMonitor();
                    RateWin.Show();
                }
            }

            if (RankMode == 1)
            {
                var evTitle = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                rankSecond = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                AndroidRankSDK.EvaluateClient.initialize(evTitle, CurrentEmployee, rankSecond);
                AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
            }

            if (RankMode == 3)
            {
                QueuingSystemSDK.AndroidRankSDK.RankV3.Push(CurrentWindow.RANK_ADDRESS, "rank", new { waitTime = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15")), ticket=CurrentTicket });
            }
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resetting WindowState before hiding means a later show brings the form back at normal
        /// size.
        /// </summary>
        private void BtnHide_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.Hide();
        }

        /// <summary>
        /// Restores, raises and shows the form from the tray menu.
        /// </summary>
        private void BtnShow_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.BringToFront();
            this.Show();
        }

        /// <summary>
        /// Keeps the cursor off screens lying to the right of the primary one. Each tick stores a
        /// position on the primary screen; when the cursor's X exceeds the primary width, it is
        /// moved back there. Example: with a primary width of 1920, a cursor at X 2100 jumps back,
        /// while X 1920 itself still counts as primary.
        /// </summary>
        private void MouseWatcher_Tick(object sender, EventArgs e)
        {
            Point curPos = new Point();
            int firstScreenBoundWidth = Screen.PrimaryScreen.Bounds.Width;
            if (WinAPIHelper.GetCursorPos(ref curPos))
            {
                if (curPos.X > firstScreenBoundWidth)
                {
                    WinAPIHelper.SetCursorPos(LastMousePosAtMainScreen.X, LastMousePosAtMainScreen.Y);
                }
                else
                {
                    LastMousePosAtMainScreen = curPos;
                }
            }
        }

        /// <summary>
        /// Applies the same guard and sign-off as BtnExit_Click to a normal close. The close is
        /// refused while a ticket is held and cancelled if the user declines. Sign-off errors are
        /// ignored so the close still goes ahead.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CurrentTicket != null)
            {
                MessageBox.Show("当前仍有客户正在接受您的服务\n不能立即退出程序", "提示");
                e.Cancel = true;
                return;
            }
            if (MessageBox.Show("确定要退出吗？", "确认", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                try
                {
                    if (CurrentEmployee != null)
                    {
                        CurrentEmployee.STATUS = 0;
                        CurrentEmployee.Update();
                        SystemControl.Log(2
                            , string.Format("用户退出成功;用户名:{0},窗口:{1}", CurrentEmployee.USERNAME, CurrentWindow.NAME));
                        SystemControl.ReportWindowStatus(CurrentWindow.UID, CurrentEmployee.UID, 2);
                    }
                    if (RankMode == 1)
                    {
                        AndroidRankSDK.EvaluateClient.Exit();
                    }
                }
                catch (Exception) { }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Fetches the latest report from the mode-3 device at RANK_ADDRESS. A report with a
        /// non-empty guid is logged, acknowledged and committed before it is returned. A null
        /// report, or one without a guid, is returned untouched, so callers check guid again before
        /// using it.
        /// </summary>
        private QueuingSystemSDK.AndroidRankSDK.RankReport CollectRankReport()
        {
            var report = QueuingSystemSDK.AndroidRankSDK.RankV3.GetReport(CurrentWindow.RANK_ADDRESS);

            if (report != null && !string.IsNullOrEmpty(report.guid))
            {
                logger.InfoFormat("获取到评价报告：ticketUID={0}, rankResult={1}", report.ticketUID, report.rankResult);

                QueuingSystemSDK.AndroidRankSDK.RankV3.Acknowledge(report.guid);
                QueuingSystemSDK.AndroidRankSDK.RankV3.Commit(report.guid);
            }

            return report;
        }

        /// <summary>
        /// Drives the rating countdown that BtnRank_Click started, and does nothing while no ticket
        /// is held. In mode 3 each tick first asks the device for a report and records its score.
        /// In every mode a positive RankValue is recorded with RankUserName and RankUserPhone.
        /// Otherwise RankWait drops by one and the label shows what remains, and at zero a rating
        /// of 0 is recorded. Each recorded outcome ends through EndRate.
        /// </summary>
        private void RankWatcher_Tick(object sender, EventArgs e)
        {
            if (this.CurrentTicket == null)
            {
                return;
            }
            if (RankMode == 3)
            {
                var report = CollectRankReport();
                if (report != null && !string.IsNullOrEmpty(report.guid))
                {
                    try
                    {
                        RankValue = report.rankResult;
                        RankWatcher.Stop();
                        CurrentTicket.Rank(RankValue, RankUserName, RankUserPhone);
                        EndRate();
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex);
                        // Recording failed before EndRate cleared the ticket: end the rating anyway.
                        if (CurrentTicket != null) EndRate();
                    }
                    finally
                    {
                        // The report's guid is committed again here, even when recording the score
                        // failed.
                        QueuingSystemSDK.AndroidRankSDK.RankV3.Commit(report.guid);
                    }
                    return;
                }
            }
            if (this.RankValue > 0)
            {
                logger.InfoFormat("评价倒计时：RankValue=" + RankValue);
                RankWatcher.Stop();
                CurrentTicket.Rank(RankValue, RankUserName, RankUserPhone);
                EndRate();
                return;
            }
            else
            {
                // Example: in mode 1, RankWait 225 becomes 224 after one tick and shows as 22
                // seconds; in mode 3, 20 becomes 19 and shows as 19 seconds.
                RankWait--;
                if (RankMode == 3)
                {
                    LblMessage.Text = rankStartText + "(" + RankWait + "秒)";
                }
                else
                {
                    LblMessage.Text = rankStartText + "(" + RankWait / 10 + "秒)";
                }
                logger.InfoFormat("评价倒计时：RankWait=" + RankWait);
                if (this.RankWait <= 0)  //  已经倒计时到0
                {
                    this.RankWatcher.Stop();
                    logger.InfoFormat("评价倒计时 结束");
                    CurrentTicket.Rank(0);
                    this.EndRate();
                }
            }
        }



        /// <summary>
        /// Ends desktop mirroring. It clears the flag, cancels screen printing on the Android
        /// client, resets the menu text and, in mode 0, stops RateWin's capture.
        /// </summary>
        private void stopSyncAction()
        {
            this.DesktopSync = false;
            AndroidRankSDK.EvaluateClient.cancelPrintScreen();
            this.BtnSync.Text = "显示同步桌面";

            if (RankMode == 0)
            {
                this.RateWin.CaptureRunning = false;
                this.RateWin.StopCapture();
            }
        }
        /// <summary>
        /// Toggles mirroring. Starting sets the flag and menu text, hides the capture entry, starts
        /// RateWin's capture in mode 0 and asks the Android client to print the screen. A second
        /// call stops it through stopSyncAction.
        /// </summary>
        private void startSyncAction()
        {
            if (!this.DesktopSync)
            {
                this.DesktopSync = true;
                this.BtnSync.Text = "关闭同步桌面";
                this.BtnCapture.Visible = false;
                if (RankMode == 0)
                {
                    this.RateWin.CaptureRunning = true;
                    this.RateWin.ShowCapture();
                }
                AndroidRankSDK.EvaluateClient.printScreen();
            }
            else
            {
                this.stopSyncAction();
            }
        }

        private void BtnSync_Click(object sender, EventArgs e)
        {
            this.startSyncAction();
        }

        #region WaitingWorker
        /// <summary>
        /// Starts a background count of waiting tickets once a second, unless the previous query is
        /// still running. A slow query therefore makes later ticks skip rather than pile up.
        /// </summary>
        private void WaitingTimer_Tick(object sender, EventArgs e)
        {
            if (!this.WaitingWorker.IsBusy)
            {
                this.WaitingWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Errors are logged and leave Result null, which the completion handler ignores.
        /// </summary>
        private void WaitingWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                e.Result = ticket.GetWaitingNums(CurrentWindow);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
        }

        /// <summary>
        /// Updates the queue count only while waiting, so calling and serving messages are left
        /// alone. If the label starts with "[", the bracketed part is replaced; otherwise the count
        /// is added as a prefix. The greedy pattern spans from the first [ to the last ], so
        /// "[3位排队]暂时没有排队等待的号码。" becomes "[5位排队]暂时没有排队等待的号码。" when 5 are waiting.
        /// </summary>
        private void WaitingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e == null || e.Result == null)
            {
                return;
            }
            if (this.status == CallStatus.waiting)
            {
                string text = this.LblMessage.Text;
                if (text.StartsWith("["))
                {
                    text = Regex.Replace(text, "\\[.*\\]", "[" + e.Result.ToString() + "位排队]");
                }
                else
                {
                    text = "[" + e.Result.ToString() + "位排队]" + text;
                }
                this.LblMessage.Text = text;
            }
        }
        #endregion

        /// <summary>
        /// Highlights the button and opens the info window for the current ticket; without a
        /// ticket, showExtraInfo shows a prompt instead.
        /// </summary>
        private void BtnTaxInfo_Click(object sender, EventArgs e)
        {
            this.SetButtonActive(this.BtnTaxInfo);
            this.showExtraInfo();
        }

        /// <summary>
        /// Only highlights the guide button.
        /// </summary>
        private void BtnGuide_Click(object sender, EventArgs e)
        {
            this.SetButtonActive(this.BtnGuide);
        }


        /// <summary>
        /// Starts dragging the borderless form from the form, the toolbar or the label. mouseOff is
        /// the negative distance from the form's top-left corner to the cursor, so adding it to the
        /// screen cursor position gives the new form location. Example: a click at (10, 5) inside
        /// LblMessage, whose Left and Top are 5 and 36, gives an offset of (-15, -41).
        /// </summary>
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control senderControl = sender as Control;
                int xOff = -e.X;
                int yOff = -e.Y;
                if (senderControl is System.Windows.Forms.Form == false)
                {
                    xOff -= senderControl.Left;
                    yOff -= senderControl.Top;
                }
                // Only matters if a border is added; the designer sets none.
                if (this.FormBorderStyle != System.Windows.Forms.FormBorderStyle.None)
                {
                    xOff -= SystemInformation.FrameBorderSize.Width;
                    yOff -= SystemInformation.FrameBorderSize.Height + SystemInformation.CaptionHeight;
                }
                this.mouseOff = new Point(xOff, yOff);
                this.leftFlag = true;
                this.Cursor = Cursors.SizeAll;
            }
        }

        /// <summary>
        /// While the left button is held, moves the form so the grab point stays under the cursor.
        /// </summary>
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                Point curPos = Control.MousePosition;
                curPos.Offset(this.mouseOff.X, this.mouseOff.Y);
                base.Location = curPos;
            }
        }

        /// <summary>
        /// Ends the drag and restores the default cursor.
        /// </summary>
        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.leftFlag)
            {
                this.leftFlag = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws a one-pixel light grey frame because the form has no border. Width and height
        /// minus one keep the right and bottom edges inside the drawable area.
        /// </summary>
        private void Form_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(Pens.LightGray, 0, 0, this.Width - 1, this.Height - 1);
        }

        /// <summary>
        /// With the System renderer, clips the paint graphics to the toolbar minus its bottom two
        /// pixel rows.
        /// </summary>
        private void ToolStrip_Paint(object sender, PaintEventArgs e)
        {
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                Rectangle rect = new Rectangle(0, 0, this.ToolStrip.Width, this.ToolStrip.Height - 2);
                e.Graphics.SetClip(rect);
            }
        }

        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            // Undoes the hover look by reloading Name + ".png", the same image SetButtonActive
            // gives inactive items.
            var btn = (ToolStripItem)sender;
            //活动菜单中的按钮就不鼠标离开了就恢复白色字体
            if (this.ActiveButton == btn)
            {
                return;
            }
            if (btn.Image != null)
            {
                btn.Image = ResourceHelper.LoadResources(btn.Name + ".png");
            }
            btn.ForeColor = Color.White;
        }

        /// <summary>
        /// Hover uses the same .hover.png image and green text as the active button, so hovered and
        /// active items look alike.
        /// </summary>
        private void Btn_MouseEnter(object sender, EventArgs e)
        {
            var btn = sender as ToolStripItem;
            if (btn.Image != null)
            {
                btn.Image = ResourceHelper.LoadResources(btn.Name + ".hover.png");
            }
            btn.ForeColor = Color.FromArgb(102, 255, 102);
        }

        /// <summary>
        /// Shows today's call list without blocking the toolbar. The same HistoryForm is reused
        /// until it is disposed, and its data is reloaded on every click.
        /// </summary>
        private void BtnHistory_Click(object sender, EventArgs e)
        {
            //获取这个对话框
            if (History == null || History.IsDisposed)
            {
                History = new HistoryForm();
            }
            History.CurrentEmployee = CurrentEmployee;
            History.CurrentWindow = CurrentWindow;
            History.ParentWindow = this;
            History.Owner = this;
            History.TopMost = true;
            //显示当日叫号记录
            History.ShowAll = false; 
            History.LoadData();
            History.Show();
        }

        /// <summary>
        /// Checks for a newer evaluator app. CLIENT_UPDATE is a URL template whose {PRODUCT_KEY}
        /// and {BS_TAX_REGNUM} placeholders are filled in. When the evaluator is reachable over the
        /// network, the SDK's updateversion does the whole check. Otherwise the URL is fetched
        /// here, and UpdateAndroidClient installs the package if the API returns code 0 with a
        /// version that differs from AndroidVersion.txt or that file is empty. An empty
        /// CLIENT_UPDATE does nothing, and any error is shown.
        /// </summary>
        private void CheckAndroidUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                var applicationUpdateUrl = SystemControl.Get("CLIENT_UPDATE");
                var bsTaxRegistNumber = SystemControl.Get("BS_TAX_REGNUM", "common");

                //更新应用程序
                if (!string.IsNullOrWhiteSpace(applicationUpdateUrl))
                {
                    applicationUpdateUrl = applicationUpdateUrl.Replace("{PRODUCT_KEY}", "AndroidRankClient");

                    applicationUpdateUrl = applicationUpdateUrl.Replace("{BS_TAX_REGNUM}", bsTaxRegistNumber);

                    //安卓评价器
                    if (AndroidRankSDK.EvaluateClient.IsNetwork())
                    {
                        this.stopSyncAction();
                        //如果有新版本，则下载

                        AndroidRankSDK.EvaluateClient.updateversion(applicationUpdateUrl, bsTaxRegistNumber);
                    }
                    else
                    {
                        var responseJson = HttpUtils.Get(applicationUpdateUrl);

                        if (!string.IsNullOrWhiteSpace(responseJson))
                        {
                            ApiResponse<VersionsPackage> resModel = JsonUtils.JsonDeserialize<ApiResponse<VersionsPackage>>(responseJson);

                            if (resModel != null && resModel.code == 0 && resModel.data != null)
                            {
                                var currentVersion = LogHelper.ReadConfig("AndroidVersion.txt");
                                if (string.IsNullOrEmpty(currentVersion) || currentVersion != resModel.data.version)
                                {
                                    UpdateAndroidClient(resModel.data, bsTaxRegistNumber);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("检测失败：\n" + ex.Message, "提示");
            }
        }

        /// <summary>
        /// Runs only in mode 1. It downloads the package into a Download folder under
        /// Logger.RootPath, naming the file with the package version, and creates the folder if
        /// needed. It then installs the file through the evaluator SDK and reinitialises the
        /// evaluator with the current title and wait time. A failure at any step shows a device
        /// check prompt.
        /// </summary>
        private void UpdateAndroidClient(VersionsPackage pkg, string unitCode)
        {
            if (RankMode == 1)
            {
                //安卓评价器
                try
                {
                    //如果有新版本，则下载
                    var downloadPath = Path.Combine(Logger.RootPath, "Download");
                    if (!System.IO.Directory.Exists(downloadPath))
                    {
                        System.IO.Directory.CreateDirectory(downloadPath);
                    }
                    downloadPath = Path.Combine(downloadPath, $"AndroidClient.{pkg.version}.apk");

                    logger.DebugFormat("从{0}，下载保存到：{1}", pkg.path, downloadPath);
                    ResourceHelper.HttpDownloadFile(pkg.path, downloadPath);

                    //下载后安装
                    logger.DebugFormat("准备安装文件：{0}...", downloadPath);
                    AndroidRankSDK.EvaluateClient.Update(downloadPath);

                    logger.Debug($"EvaluateClient.start()");
                    var evTitle = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                    rankSecond = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                    logger.Debug($"EvaluateClient.initialize()");
                    AndroidRankSDK.EvaluateClient.initialize(evTitle, CurrentEmployee, rankSecond);

                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    MessageBox.Show("安卓评价器更新失败。\n" + ex.Message + "\n请检查设备电源是否开启以及线路是否连接正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Sends a captured screen area to the Android evaluator. isCapturing blocks a second
        /// capture while the dialog is open. The form hides during capture, each recorded frame is
        /// pushed as a bitmap, completion brings the greeting back, and a final result image, if
        /// any, is sent once more. The finally shows the form again and clears the flag even when
        /// capture fails.
        /// </summary>
        private void BtnCapture_Click(object sender, EventArgs e)
        {
            if (isCapturing)
            {
                return;
            }
            try
            {
                isCapturing = true;
                AnyCapture capture = new AnyCapture();
                this.Hide();
                capture.OnRecording += (image, eve) =>
                {
                    var bitmap = image as System.Drawing.Bitmap;
                    if (bitmap != null)
                    {
                        AndroidRankSDK.EvaluateClient.CaptureScreen(bitmap);
                    }
                };
                capture.OnRecordComplete += (s, eve) =>
                {
                    AndroidRankSDK.EvaluateClient.ShowString(CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red);
                };
                capture.ShowDialog();
                if (capture.ResultImage != null)
                {
                    AndroidRankSDK.EvaluateClient.CaptureScreen(capture.ResultImage);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                this.Show();
                isCapturing = false;
            }
        }

        /// <summary>
        /// In mode 1, reinitialises the Android evaluator with the current title and rereads the
        /// wait time. A failure shows a device check prompt.
        /// </summary>
        private void BtnRnkerStart_Click(object sender, EventArgs e)
        {
            if (RankMode == 1)
            {
                try
                {
                    var evTitle = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
                    rankSecond = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
                    AndroidRankSDK.EvaluateClient.initialize(evTitle, CurrentEmployee, rankSecond);
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    MessageBox.Show("未检测到安卓评价器。\n请检查设备电源是否开启以及线路是否连接正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// In mode 1, only shows a notice that this operation is not supported in network mode;
        /// nothing is sent to the device.
        /// </summary>
        private void BtnReboot_Click(object sender, EventArgs e)
        {
            if (RankMode == 1)
            {
                try
                {

                    MessageBox.Show("网络模式下不支持该操作。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    MessageBox.Show("未检测到安卓评价器。\n请检查设备电源是否开启以及线路是否连接正确。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Stores chinese as the local language and checks this menu item. LED texts read
        /// LocalConfig each time they are built, so the change applies from the next message.
        /// </summary>
        private void ChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnglishToolStripMenuItem.Checked = false;
            ChineseToolStripMenuItem.Checked = true;
            var config = LocalConfig.Load();
            config.Lang = "chinese";
            config.Save();
        }

        /// <summary>
        /// Stores english, which selects the _EN LED templates used when calling, starting and
        /// pausing.
        /// </summary>
        private void EnglishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnglishToolStripMenuItem.Checked = true;
            ChineseToolStripMenuItem.Checked = false;
            var config = LocalConfig.Load();
            config.Lang = "english";
            config.Save();
        }
    }
}
