/*
 * For the ticket code passed to LoadInfo, runs one background load at a time. That load makes
 * three calls to the service at REALNAME_CHECK_API, the first keyed on the code and the next two
 * on the sfzhm it returns, then queries today's linked tickets. The completion handler turns the
 * responses into the card, images, phone and memo shown. It then points the embedded Browser at
 * the BS_NSR_URL template filled from the chosen ticket. LoadingCode and CompareCode together
 * catch a code that changed mid-load, and StartCommand, EndCommand and End update ticket status
 * and the browser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using QueuingSystemSDK;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using BaiShuiSDK.Model;
using Scode.Capture;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;
using HandyControl.Controls;
using System.Windows.Threading;
using log4net;

namespace CallClient.WPF
{
    public class TaxerInfoViewModel : ViewModelBase
    {
        private ILog logger = LogManager.GetLogger(typeof(TaxerInfoViewModel));
        /// <summary>
        /// These response fields are written by loadWorker_DoWork on the worker thread and read by
        /// loadWorker_RunWorkerCompleted and ConvertToTaxNo; a failed call stores an empty response
        /// instead of keeping the previous one.
        /// </summary>
        public SmzJhxtGetBsyxxByqhhmResponse BsyxxByqhhm;

        public SmzJhxtGetSmzcjxxResponse Smzcjxx;

        public SmzJhxtGetBdNsrxxResponse BdNsrxx;

        /// <summary>
        /// Only one load runs at a time: LoadInfo checks IsBusy, and the completion handler
        /// restarts the worker when the code changed.
        /// </summary>
        private BackgroundWorker loadWorker = new BackgroundWorker();

        public TaxerInfoViewModel()
        {
            loadWorker.DoWork += loadWorker_DoWork;
            loadWorker.RunWorkerCompleted += loadWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// When null, every browser update in this class is skipped.
        /// </summary>
        public WebBrowser Browser;

        /// <summary>
        /// Rebuilt or set to null on each completed load; Analyze_URL fills {sfzhm} from its Code,
        /// or with an empty string when it is null.
        /// </summary>
        public IDCard Card;

        public window CurrentWindow;
        public employee CurrentEmployee;

        /// <summary>
        /// Re-read from SystemControl at the start of every load.
        /// </summary>
        public string ApiUrl = string.Empty;

        /// <summary>The code that the running load looks up.</summary>
        private string LoadingCode;


        /// <summary>
        /// The code last passed to LoadInfo; the worker sends it as qhhm.
        /// </summary>
        public string CompareCode
        {
            get { return GetValue<string>(() => CompareCode); }
            set { SetValue(() => CompareCode, value); }
        }

        public string CurrentTicketID
        {
            get { return GetValue<string>(() => CurrentTicketID); }
            set { SetValue(() => CurrentTicketID, value); }
        }

        public ImageSource IDCardImage
        {
            get { return GetValue<ImageSource>(() => IDCardImage); }
            set { SetValue(() => IDCardImage, value); }
        }

        public ImageSource HeadImage
        {
            get { return GetValue<ImageSource>(() => HeadImage); }
            set { SetValue(() => HeadImage, value); }
        }

        public bool IsLoading
        {
            get { return GetValue<bool>(() => IsLoading); }
            set { SetValue(() => IsLoading, value); }
        }

        public Visibility IsEnterpriseVisibility
        {
            get { return GetValue<Visibility>(() => IsEnterpriseVisibility); }
            set { SetValue(() => IsEnterpriseVisibility, value); }
        }
        public Visibility IsPersonVisibility
        {
            get { return GetValue<Visibility>(() => IsPersonVisibility); }
            set { SetValue(() => IsPersonVisibility, value); }
        }
        public string Name
        {
            get { return GetValue<string>(() => Name); }
            set { SetValue(() => Name, value); }
        }
        public string CurrentCompany
        {
            get { return GetValue<string>(() => CurrentCompany); }
            set { SetValue(() => CurrentCompany, value); }
        }
        public string PhoneNo
        {
            get { return GetValue<string>(() => PhoneNo); }
            set { SetValue(() => PhoneNo, value); }
        }
        public string Memo
        {
            get { return GetValue<string>(() => Memo); }
            set { SetValue(() => Memo, value); }
        }
        public Visibility CaijiVisibility
        {
            get { return GetValue<Visibility>(() => CaijiVisibility); }
            set { SetValue(() => CaijiVisibility, value); }
        }
        public ImageSource CaijiImage
        {
            get { return GetValue<ImageSource>(() => CaijiImage); }
            set { SetValue(() => CaijiImage, value); }
        }
        public bool IsStarted
        {
            get { return GetValue<bool>(() => IsStarted); }
            set { SetValue(() => IsStarted, value); }
        }

        /// <summary>
        /// Setter: a non-null ticket with IS_ENTERPRISE 1 shows the enterprise panel; any other
        /// value shows the person panel and, when there is a Browser, loads its URL. A null ticket
        /// is stored without touching the panels or CurrentTicketID.
        /// </summary>
        public ticket CurrentTicket
        {
            get { return GetValue<ticket>(() => CurrentTicket); }
            set 
            {
                SetValue(() => CurrentTicket, value); 

                if (value != null)
                {
                    if (value.IS_ENTERPRISE == 1)
                    {
                        this.IsEnterpriseVisibility = Visibility.Visible;
                        this.IsPersonVisibility = Visibility.Hidden;
                    }
                    else
                    {
                        this.IsEnterpriseVisibility = Visibility.Hidden;
                        this.IsPersonVisibility = Visibility.Visible;
                        if (Browser != null)
                        {
                            Load_BS_NSR_URL(value);
                        }
                    }
                    CurrentTicketID = value.TKT_ID;
                }
            }
        }

        /// <summary>
        /// Each read returns a new command. Given a ticket, it stamps CurrentWindow,
        /// CurrentEmployee and the server time, sets STATUS to 4 and saves, so both of those must
        /// be set first; without a ticket the browser falls back to CurrentTicket.
        /// </summary>
        public ICommand StartCommand
        {
            get
            {
                return new RelayCommand((sender) =>
                {
                    logger.Debug("StartCommand..");
                    ticket _ticket = sender as ticket;
                    if (_ticket != null)
                    {
                        _ticket.WIN_ID = CurrentWindow.UID;
                        _ticket.EMP_UID = CurrentEmployee.UID;
                        _ticket.START_TIME = DbHelperSQL.GetServerTime(false);
                        _ticket.STATUS = 4;
                        _ticket.Update();
                        CurrentCompany = "正在办理:" + string.Format("{0} {1}", _ticket.ENTERPRISE_NAME, ConvertToTaxNo(_ticket.ENTERPRISE_ID));
                    }
                    if (Browser != null)
                    {
                        if (_ticket == null)
                        {
                            _ticket = this.CurrentTicket;
                        }
                        Load_BS_NSR_URL(_ticket);
                    }
                });
            }
        }

        /// <summary>
        /// Tickets in STATUS 4 are stopped at local time and tickets in STATUS 0 are abandoned;
        /// every other status is left alone, and nothing happens when TicketList is null.
        /// </summary>
        public void End()
        {
            if (this.TicketList != null)
            {
                foreach (var t in this.TicketList)
                {
                    if (t.STATUS == 4)
                    {
                        t.Stop(DateTime.Now);
                    }
                    if (t.STATUS == 0)
                    {
                        t.Abandon();
                    }
                }
            }
        }


        /// <summary>
        /// Replaces each placeholder in turn. Example: "q?qhhm={qhhm}&amp;sflb={sflb}" with TKT_ID
        /// "A01" and IS_ENTERPRISE 0 gives "q?qhhm=A01&amp;sflb=2". A null ticket gives
        /// "about:blank"; a null or empty url comes back unchanged.
        /// </summary>
        public string Analyze_URL(string url, ticket t)
        {
            if (t == null)
            {
                return "about:blank";
            }
            if (!string.IsNullOrEmpty(url))
            {
                url = url.Replace("{djxh}", t.ENTERPRISE_ID);
                url = url.Replace("{sfzhm}", Card != null ? Card.Code : "");
                url = url.Replace("{sflb}", t.IS_ENTERPRISE == 1 ? "1" : "2");
                url = url.Replace("{swjgDm}", QueuingSystemSDK.SystemControl.Get("BS_TAX_AUTHORITY_NUM", null));
                url = url.Replace("{qhhm}", t.TKT_ID);
                url = url.Replace("{sjhm}", this.PhoneNo);
            }
            return url;
        }
        /// <summary>
        /// Runs synchronously through the UI dispatcher, so the worker thread can reach it through
        /// SelectedSubTicket. When the Browser already shows the same absolute URI, navigation is
        /// skipped, so reselecting a ticket does not reload the page. Any exception, such as one
        /// from building the Uri, is logged and not rethrown.
        /// </summary>
        public void Load_BS_NSR_URL(ticket t)
        {
            try
            {
                App.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (Browser != null)
                    {
                        string url = Analyze_URL(QueuingSystemSDK.SystemControl.Get("BS_NSR_URL", null), t);
                        if (Browser.Source != null)
                        {
                            string current_url = Browser.Source.AbsoluteUri;
                            if (current_url == url)
                            {
                                return;
                            }
                        }
                        Browser.Source = new Uri(url);

                    }
                }));
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            
        }
        /// <summary>
        /// Stops the ticket passed as parameter at local time and blanks the browser; the status
        /// line is left unchanged.
        /// </summary>
        public ICommand EndCommand
        {
            get
            {
                return new RelayCommand((sender) =>
                {
                    logger.Debug("EndCommand..");
                    ticket _ticket = sender as ticket;
                    if (_ticket != null)
                    {
                        _ticket.Stop(DateTime.Now);
                    }
                    if (Browser != null)
                    {
                        Browser.Navigate("about:blank");
                    }
                });
            }
        }

        /// <summary>
        /// Looks up djxh in the third response's dataList and returns its nsrsbh. It returns an
        /// empty string for an empty code, a missing list or no match. It reads BdNsrxx.result, so
        /// a load must already have assigned BdNsrxx.
        /// </summary>
        public string ConvertToTaxNo(string djxh)
        {
            string result = string.Empty;
            if (!string.IsNullOrEmpty(djxh) && BdNsrxx.result != null && BdNsrxx.result.dataList != null)
            {
                var t = BdNsrxx.result.dataList.Where(o => o.djxh == djxh).FirstOrDefault();
                if (t != null)
                {
                    result = t.nsrsbh;
                }
            }
            return result;
        }

        /// <summary>
        /// Setter: the status line gets a prefix for STATUS 0, 4 or 5 and none for other values,
        /// then the name and tax number. Example: STATUS 5, name "X", no match gives "办结：X ". The
        /// browser then follows this ticket.
        /// </summary>
        public ticket SelectedSubTicket
        {
            get { return GetValue<ticket>(() => SelectedSubTicket); }
            set {
                SetValue(() => SelectedSubTicket, value);
                if (value != null)
                {
                    CurrentCompany = "";
                    if(value.STATUS == 0)
                    {
                        CurrentCompany = "待办：";
                    }
                    if(value.STATUS == 4)
                    {
                        CurrentCompany = "正在办理：";
                    }
                    if(value.STATUS == 5)
                    {
                        CurrentCompany = "办结：";
                    }    
                    CurrentCompany += string.Format("{0} {1}",value.ENTERPRISE_NAME, ConvertToTaxNo(value.ENTERPRISE_ID));
                    Load_BS_NSR_URL(value);
                }
            }
        }

        public ObservableCollection<ticket> TicketList
        {
            get { return GetValue<ObservableCollection<ticket>>(() => TicketList); }
            set { SetValue(() => TicketList, value); }
        }
        
        public ObservableCollection<Enterprise> EnterpriseList
        {
            get { return GetValue<ObservableCollection<Enterprise>>(() => EnterpriseList); }
            set { SetValue(() => EnterpriseList, value); }
        }

        /// <summary>
        /// Raised on the thread that started the worker. A stale result triggers a restart;
        /// otherwise the three responses are applied, and IsLoading is cleared even if applying
        /// them fails.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // LoadInfo came with another code while this ran: that one is loaded instead.
            if (LoadingCode != CompareCode)
            {
                // IsBusy is already false inside this handler, so the worker can restart here; the
                // new run reads the latest CompareCode.
                loadWorker.RunWorkerAsync();
                return;
            }
            try
            {
                // Card is only built when the identity lookup returned a result; otherwise the
                // previous person's card and pictures are cleared.
                if (BsyxxByqhhm.result != null)
                {
                    Card = new IDCard();
                    Card.Name = BsyxxByqhhm.result.xm;
                    // "1" and "2" map to the two gender labels; any other value is copied as it
                    // is.
                    if (BsyxxByqhhm.result.xb == "1")
                    {
                        Card.Gender = "男";
                    }
                    else if (BsyxxByqhhm.result.xb == "2")
                    {
                        Card.Gender = "女";
                    }
                    else
                    {
                        Card.Gender = BsyxxByqhhm.result.xb;
                    }
                    Card.Nation = BsyxxByqhhm.result.mz;
                    Card.Code = BsyxxByqhhm.result.sfzhm;
                    Card.Address = BsyxxByqhhm.result.zz;
                    if (!string.IsNullOrEmpty(BsyxxByqhhm.result.csrq))
                    {
                        try
                        {
                            // A parsable date such as "1990-05-01" becomes "19900501"; one that
                            // fails to parse leaves BirthDay unset.
                            Card.BirthDay = Convert.ToDateTime(BsyxxByqhhm.result.csrq).ToString("yyyyMMdd");
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Card.Head = ResourceHelper.Base64ToBitmap(BsyxxByqhhm.result.sfzzmPic);
                    // Card.GetCardImage builds the picture from the idcard.png resource once Head
                    // has been set from sfzzmPic.
                    IDCardImage = ResourceHelper.LoadBitmapSource(Card.GetCardImage(ResourceHelper.LoadResources("idcard.png")));
                    HeadImage = ResourceHelper.LoadBitmapSourceByBase64(BsyxxByqhhm.result.headPic);
                }
                else
                {
                    Card = null;
                    IDCardImage = null;
                    HeadImage = null;
                }
                // When the second response has no result, PhoneNo, Memo and the registration image
                // keep the previous person's values. VERIFY_PHONE is set on the ticket object
                // only; no Update is called here.
                if (Smzcjxx != null && Smzcjxx.result != null)
                {
                    PhoneNo = Smzcjxx.result.sjhm;
                    if (CurrentTicket != null)
                    {
                        CurrentTicket.VERIFY_PHONE = Smzcjxx.result.sjhm;
                    }
                    Memo = Smzcjxx.result.bz;
                    // Only the code "00" hides the prompt.
                    if (Smzcjxx.result.code == "00")
                    {
                        CaijiImage = ResourceHelper.LoadBitmapSource("Registerd.png");
                        CaijiVisibility = Visibility.Hidden;
                    }
                    else
                    {
                        CaijiImage = ResourceHelper.LoadBitmapSource("UnRegisterd.png");
                        CaijiVisibility = Visibility.Visible;
                    }
                }
               
                // The browser follows the selected linked ticket and falls back to CurrentTicket.
                if (SelectedSubTicket != null)
                {
                    Load_BS_NSR_URL(SelectedSubTicket);
                }
                else
                {
                    Load_BS_NSR_URL(CurrentTicket);
                }
                // Null when no card was built.
                Name = Card?.Name;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
            }
            finally
            {
                // Runs even after an exception, so the loading flag never stays set.
                this.IsLoading = false;
                DoEvents();
            }
        }


        /// <summary>
        /// The background load runs only when the code changes and no load is running. A code that
        /// arrives while a load is busy is stored, and fetched when that load completes. The
        /// delegated-company list refreshes on every call.
        /// </summary>
        public void LoadInfo(string comparecode)
        {
            if (this.CompareCode != comparecode)
            {
                this.CompareCode = comparecode;
                if (!loadWorker.IsBusy)
                {
                    loadWorker.RunWorkerAsync();
                }
            }
            // Runs synchronously on the caller's thread on every call, and needs CurrentTicket to
            // be set.
            GetDelegaterInfo();


            // Reset on each call; a later selection of a linked ticket, including the one the load
            // makes, overwrites it.
            CurrentCompany = "请选择您要办理的企业，点击【开始】按钮开始办理";

        }

        /// <summary>
        /// GETs today's enterprises for CurrentTicket.TKT_ID from ZIYUN_SERVICE_URL. With code 200
        /// and data, the list is replaced by a new one built from serialNumber, serviceTarget and
        /// serviceTargetCode. Otherwise an existing list is emptied and a null list stays null.
        /// </summary>
        public void GetDelegaterInfo() 
        {
            string json = QueuingSystemSDK.HttpHelper.httpGet(SystemControl.Get("ZIYUN_SERVICE_URL", "") + "/agentInfo/today-enterprises/" + CurrentTicket.TKT_ID);
            ApiResponse apiResponse = JsonUtils.JsonDeserialize<ApiResponse>(json);
            if (apiResponse?.code==200 && apiResponse.data != null)
            {
                EnterpriseList = new ObservableCollection<Enterprise>
                (
                    apiResponse.data.Select(item => 
                    new Enterprise 
                    { 
                        SerialNumber = item.serialNumber, 
                        EnterpriseName = item.serviceTarget, 
                        TaxpayerId = item.serviceTargetCode
                    })
                );
            }
            else
            {
                EnterpriseList?.Clear(); // 如果请求失败，清空企业列表
            }
        }

        /// <summary>
        /// Pushes a nested dispatcher frame and queues a Background-priority callback that ends it.
        /// Work queued at higher priority, such as binding and render updates, therefore runs
        /// before it returns.
        /// </summary>
        public void DoEvents()
        {
            DispatcherFrame f = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(delegate (object g)
                {
                    ((DispatcherFrame)g).Continue = false;
                    return null;
                }), f);
            Dispatcher.PushFrame(f);
        }
        /// <summary>
        /// Runs on the worker thread. Each of the three calls is wrapped on its own, so one failure
        /// does not stop the others.
        /// </summary>
        public void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.IsLoading = true;
            DoEvents();
            ApiUrl = SystemControl.Get("REALNAME_CHECK_API", null);
            BaishuiModel baishuiModel = new BaishuiModel(ApiUrl);
            try
            {
                SmzJhxtGetBsyxxByqhhmRequest request = new SmzJhxtGetBsyxxByqhhmRequest();
                request.qhhm = this.CompareCode;
                // Recorded so the completion handler can tell whether CompareCode changed during
                // this run.
                LoadingCode = request.qhhm;

                BsyxxByqhhm = baishuiModel.SmzJhxtGetBsyxxByqhhm(request);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                BsyxxByqhhm = new SmzJhxtGetBsyxxByqhhmResponse();
            }

            try
            {
                SmzJhxtGetSmzcjxxRequest request = new SmzJhxtGetSmzcjxxRequest();
                // If the first call returned no result, reading result.sfzhm throws here and an
                // empty response is stored; the third call behaves the same way.
                request.sfzhm = BsyxxByqhhm.result.sfzhm;

                Smzcjxx = baishuiModel.SmzGetSmzcjxx(request);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                Smzcjxx = new SmzJhxtGetSmzcjxxResponse();
            }

            try
            {
                SmzJhxtGetBdNsrxxRequest request = new SmzJhxtGetBdNsrxxRequest();
                request.sfzhm = BsyxxByqhhm.result.sfzhm;

                BdNsrxx = baishuiModel.SmzJhxtGetBdNsrxx(request);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                BdNsrxx = new SmzJhxtGetBdNsrxxResponse();
            }
            StringBuilder sql = new StringBuilder();
            // Selects tickets with the same TKT_INTID and BIZ_UID as CurrentTicket, IS_LINK 1 and
            // a TKT_DATE of today, ordered by UID; style 23 compares only yyyy-mm-dd.
            // CurrentTicket must not be null.
            sql.AppendLine("TKT_INTID = " + this.CurrentTicket.TKT_INTID.ToString() + " AND BIZ_UID=" + this.CurrentTicket.BIZ_UID.ToString() + " AND ");
            sql.AppendLine("IS_LINK = 1 AND");
            sql.AppendLine("CONVERT(varchar(100), TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) ORDER BY UID");
            List<ticket> t_list = QueuingSystemSDK.ticket.GetList(sql.ToString(), 0, false);
            foreach (var t in t_list)
            {
                t.biz = new business(t.BIZ_UID.Value);

                // A match in the third response gives the ticket its nsrmc, and a miss shows the
                // ENTERPRISE_ID itself. An empty ENTERPRISE_ID or a missing list leaves the name
                // as loaded.
                if (!string.IsNullOrEmpty(t.ENTERPRISE_ID) && BdNsrxx.result != null && BdNsrxx.result.dataList != null)
                {
                    var company = BdNsrxx.result.dataList.Where(o => o.djxh == t.ENTERPRISE_ID).FirstOrDefault();
                    if (company != null)
                    {
                        t.ENTERPRISE_NAME = company.nsrmc;
                    }
                    else
                    {
                        t.ENTERPRISE_NAME = t.ENTERPRISE_ID;
                    }
                }
            }
            // The list is replaced on every load and its first ticket is selected, which sets the
            // status line and the browser through SelectedSubTicket.
            TicketList = new ObservableCollection<ticket>(t_list);
            if (t_list != null)
            {
                SelectedSubTicket = t_list.FirstOrDefault();
            }
        }
    }
}
