/*
 * Supplies the history window's data and actions. The constructor copies the current window,
 * business list and window list from the main view model. LoadCommand then queries today's tickets
 * for that window's businesses on a background task and publishes them to Tickets on the window's
 * dispatcher. CallCommand, ContinueCommand and RankCommand each check a chosen ticket, set it as
 * the main model's CurrentTicket, run the matching main-model command and close the window. None
 * of them goes ahead while the main model already holds a ticket.
 */
using log4net;
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace CallClient.WPF
{
    public class HistoryViewModel : ViewModelBase
    {
        private static ILog logger = LogManager.GetLogger(typeof(MainViewModel));

        /// <summary>
        /// Shared main view model; the commands here pass the chosen ticket to it through its
        /// CurrentTicket property.
        /// </summary>
        private MainViewModel MainViewModel { get; set; }

        /// <summary>
        /// Closed after an action succeeds, and its Dispatcher is used to set Tickets back on the
        /// UI thread.
        /// </summary>
        private History HistoryWindow { get; set; }

        public HistoryViewModel(MainViewModel viewModel, History history)
        {
            // A failure here is logged and shown to the user instead of thrown, which leaves the
            // properties after the failing line unset.
            try
            {
                this.MainViewModel = viewModel;
                CurrentWindow = viewModel.CurrentWindow;
                // LoadCommand resolves each ticket's biz and win by looking up UIDs in Businesses
                // and Windows.
                Businesses = viewModel.Businesses;
                Windows = viewModel.Windows;
                HistoryWindow = history;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                Utils.Error(ex.Message);
            }
        }

        /// <summary>
        /// 窗口业务
        /// </summary>
        public List<business> Businesses
        {
            get
            {
                return GetValue(() => Businesses);
            }
            set
            {
                SetValue(() => Businesses, value);
            }
        }

        /// <summary>
        /// 窗口
        /// </summary>
        public List<window> Windows
        {
            get
            {
                return GetValue(() => Windows);
            }
            set
            {
                SetValue(() => Windows, value);
            }
        }
        /// <summary>
        /// 票据
        /// </summary>
        public List<ticket> Tickets
        {
            get
            {
                return GetValue(() => Tickets);
            }
            set
            {
                SetValue(() => Tickets, value);
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public string FilterText
        {
            // Read by LoadCommand: a non-empty value limits both queries to ticket IDs containing
            // it, with single quotes doubled inside the SQL literal.
            get
            {
                return GetValue(() => FilterText);
            }
            set
            {
                SetValue(() => FilterText, value);
            }
        }

        /// <summary>
        /// The window whose tickets are listed. LoadCommand does nothing while it is null, and
        /// ContinueCommand compares it with a ticket's WIN_ID.
        /// </summary>
        public window CurrentWindow
        {
            get
            {
                return GetValue(() => CurrentWindow);
            }
            set
            {
                SetValue(() => CurrentWindow, value);
            }
        }

        /// <summary>
        /// 窗口业务是否设置完毕
        /// </summary>
        public bool IsAll
        {
            get
            {
                return GetValue(() => IsAll);
            }
            set
            {
                SetValue(() => IsAll, value);
            }
        }
        /// <summary>
        /// 呼叫
        /// </summary>
        public ICommand CallCommand
        {
            get
            {
                // Every read of this property builds a new RelayCommand; the token is the ticket
                // row being acted on.
                return new RelayCommand(token =>
                {
                    ticket ticket = token as ticket;

                    if (ticket == null)
                    {
                        return;
                    }

                    // Only one ticket can be in progress in the main model at a time, so calling
                    // another is refused.
                    if (MainViewModel.CurrentTicket != null)
                    {
                        Utils.Warn("有正在处理的票号，请先结束后再呼叫此号");
                        return;
                    }

                    if (ticket.BIZ_UID == null)
                    {
                        Utils.Warn("此票号的业务数据有误，暂不能呼叫。");
                        return;
                    }

                    string title = string.Format("呼叫:{0}", ticket.TKT_ID);

                    // Answering No leaves the ticket untouched and the window open.
                    if (MessageBoxResult.No == Utils.Confirm("请注意：\n并不推荐您从票池中指定一个票号呼叫，\n因为这有可能会打乱原本的呼叫顺序，\n您确定必须要这么做吗？", title))
                    {
                        return;
                    }

                    // biz is rebuilt from BIZ_UID and TicketVerify from UID before the status
                    // test; UID.Value throws if UID has no value.
                    ticket.biz = new business(ticket.BIZ_UID.Value);

                    ticket.TicketVerify = new ticket_verify(ticket.UID.Value);
                    // STATUS 3 or 4 counts as already being handled, so calling again is refused;
                    // ContinueCommand accepts exactly these two values.
                    if (ticket.STATUS == 3 || ticket.STATUS == 4)
                    {
                        Utils.Warn("不可重复呼叫，此票号正在办理中！");
                        return;
                    }
                    // The main CallCommand runs with a null parameter, so CurrentTicket, set
                    // first, is how the chosen ticket reaches it.
                    MainViewModel.CurrentTicket = ticket;

                    MainViewModel.CallCommand.Execute(null);

                    HistoryWindow.Close();


                });

            }
        }
        /// <summary>
        /// 继续
        /// </summary>
        public ICommand ContinueCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    ticket ticket = token as ticket;

                    if (ticket == null)
                    {
                        return;
                    }


                    if (MainViewModel.CurrentTicket != null )
                    {
                        // Continuing the ticket that is already in progress just closes the
                        // window; any other ticket gets a warning while one is in progress.
                        if (ticket.UID == MainViewModel.CurrentTicket.UID)
                        {
                            HistoryWindow.Close();
                        }
                        else
                        {
                            Utils.Warn("有正在处理的票号，请先结束后再呼叫此号");
                        }

                        return;
                    }

                 

                    if (ticket.BIZ_UID == null)
                    {
                        Utils.Warn("此票号的业务数据有误，暂不能呼叫。");
                        return;
                    }

                    ticket.biz = new business(ticket.BIZ_UID.Value);
                   
                    ticket.TicketVerify = new ticket_verify(ticket.UID.Value);
                    // Only tickets in status 3 or 4 can be continued; any other status is reported
                    // as changed.
                    if (ticket.STATUS != 3 && ticket.STATUS != 4)
                    {
                        Utils.Warn("不可呼叫，此票号已更新！");
                        return;
                    }
                    // A ticket last handled at another window needs confirmation. Declining skips
                    // the call, but the window still closes below.
                    if (ticket.WIN_ID != CurrentWindow.UID)
                    {
                        if (Utils.Confirm("该票号之前在窗口办理，确定要加载并处理它吗？", "确认") == MessageBoxResult.Yes)
                        {
                            MainViewModel.CurrentTicket = ticket;

                            MainViewModel.CallCommand.Execute(null);
                        }
                    }
                    else
                    {
                        MainViewModel.CurrentTicket = ticket;

                        MainViewModel.CallCommand.Execute(null);
                    }


                    HistoryWindow.Close();
                });

            }
        }
        /// <summary>
        /// 重评
        /// </summary>
        public ICommand RankCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    ticket ticket = token as ticket;

                    if (ticket == null)
                    {
                        return;
                    }


                    // Re-rating is refused while any ticket is in progress, the same guard as
                    // calling.
                    if (MainViewModel.CurrentTicket != null)
                    {
                        Utils.Warn("有正在处理的票号，请先结束后再重新评价");
                        return;
                    }


                    if (ticket.BIZ_UID == null)
                    {
                        Utils.Warn("此票号的业务数据有误，暂不能呼叫。");
                        return;
                    }

                    ticket.biz = new business(ticket.BIZ_UID.Value);

                    ticket.TicketVerify = new ticket_verify(ticket.UID.Value);
                    // Re-rating requires STATUS 5, which this command treats as finished.
                    if (ticket.STATUS != 5)
                    {
                        Utils.Warn("此票号未完成，无法重新评价！");
                        return;
                    }
                 
                    // As in CallCommand, the ticket reaches the main RankCommand only through
                    // CurrentTicket.
                    MainViewModel.CurrentTicket = ticket;

                    MainViewModel.RankCommand.Execute(null);


                    HistoryWindow.Close();
                });

            }
        }
        /// <summary>
        /// 加载完毕后执行
        /// </summary>
        public ICommand LoadCommand
        {
            get
            {
                return new RelayCommand(token =>
                {
                    // With no current window there is nothing to filter by, so Tickets keeps its
                    // previous value.
                    if (CurrentWindow == null)
                    {
                        return;
                    }
                    // The queries run off the UI thread. A fault in the task is only logged by the
                    // continuation, so Tickets keeps its old list.
                    Task.Run(() =>
                    {

                        string where = "WIN_UID = ";
                        List<ticket> ticketsAll = new List<ticket>();
                        List<ticket> allWaiting = new List<ticket>();
                        List<ticket> allCalled = new List<ticket>();

                        // Groups the window's business links by PRIORITY in ascending order. For
                        // example, links (biz 7, priority 2), (biz 3, priority 1) and (biz 9,
                        // priority 1) give groups [3,9] then [7], and each group is queried in
                        // turn.
                        var bizs = window_business.GetList(where + CurrentWindow.UID.ToString()).GroupBy(w => w.PRIORITY, w => w.BIZ_UID).Select(g => new
                        {
                            PRIORITY = g.Key,
                            BIZ_UID_LIST = g.ToList()
                        }).OrderBy(o => o.PRIORITY);

                        foreach (var bizGroup in bizs.ToList())
                        {
                            StringBuilder sb = new StringBuilder();
                            // First query: today's non-linked tickets for the group whose STATUS
                            // is not 0 or 2, oldest START_TIME first, with the booking start time
                            // joined in as BOOK_TIME.
                            sb.Append("select T.*, B.TIME_START AS BOOK_TIME");
                            sb.Append(" FROM [ticket] T ");
                            sb.Append("  LEFT JOIN [ticket_book] B ON T.UID = B.TKT_UID ");
                            sb.Append("  WHERE  T.BIZ_UID IN ( " + string.Join<int>(",", bizGroup.BIZ_UID_LIST) + ") ");
                            if (!string.IsNullOrEmpty(FilterText))
                            {
                                sb.Append(" AND T.TKT_ID LIKE '%" + FilterText.Replace("'", "''") + "%' ");
                            }
                            sb.Append(" 	AND T.STATUS not in (0,2) ");
                            // Style 23 renders dates as yyyy-mm-dd, so this comparison keeps
                            // tickets dated today whatever their time of day.
                            sb.Append(" AND T.IS_LINK <>1 AND CONVERT(varchar(100),T.TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) ");
                            sb.Append(" ORDER BY T.START_TIME ASC");

                            List<ticket> tickets_called_not_waiting = ticket.Query(sb.ToString());

                           
                           
                             // Second query: the same filters but STATUS 0 or 2. It orders
                             // transferred tickets first, then IDs starting with V, then Y, then
                             // the rest, with UID breaking ties.
                             sb = new StringBuilder();
                            sb.Append("select T.*, B.TIME_START AS BOOK_TIME");
                            sb.Append(" FROM [ticket] T ");
                            sb.Append("  LEFT JOIN [ticket_book] B ON T.UID = B.TKT_UID ");
                            sb.Append("  WHERE  T.BIZ_UID IN ( " + string.Join<int>(",", bizGroup.BIZ_UID_LIST) + ") ");
                            if (!string.IsNullOrEmpty(FilterText))
                            {
                                sb.Append(" AND T.TKT_ID LIKE '%" + FilterText.Replace("'", "''") + "%' ");
                            }
                            sb.Append(" 	AND T.STATUS in (0,2) ");
                            sb.Append(" AND T.IS_LINK <>1 AND CONVERT(varchar(100),T.TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) ");
                            sb.Append(" ORDER BY T.IS_TRANSFER DESC, CASE SUBSTRING(T.TKT_ID,1,1)  WHEN 'V' THEN 1 WHEN 'Y' THEN 2 ELSE 3 END ASC,T.UID ASC");
                            List<ticket> tickets_waiting = ticket.Query(sb.ToString());


                            // This combined list only drives the lookup loop below; the display
                            // order comes from allCalled and allWaiting.
                            List<ticket> tickets = new List<ticket>();
                            tickets.AddRange(tickets_called_not_waiting);
                            tickets.AddRange(tickets_waiting);

                            // allWaiting collects waiting tickets and allCalled collects handled ones
                            // across all groups. The final list therefore shows every handled
                            // ticket before any waiting one, with priority order kept within each
                            // part.
                            allWaiting.AddRange(tickets_waiting);

                            allCalled.AddRange(tickets_called_not_waiting);

                            // These lookups fill biz and win on the same objects already added to
                            // allWaiting and allCalled, so the grid sees them. A missing match leaves
                            // the field null.
                            foreach (ticket ticket in tickets.ToList())
                            {
                                try
                                {
                                    // A null or non-positive BIZ_UID makes the comparison false
                                    // and skips the lookup.
                                    if (ticket.BIZ_UID > 0)
                                    {
                                        ticket.biz = Businesses.Where(biz => biz.UID == ticket.BIZ_UID).FirstOrDefault();
                                    }
                                    if (ticket.WIN_ID > 0)
                                    {
                                        ticket.win = Windows.Where(w => w.UID == ticket.WIN_ID).FirstOrDefault();
                                    }
                                    if (ticket.IS_TRANSFER == 1)
                                    {
                                        if (ticket.TRANSFER_FROM > 0)
                                        {
                                            // A transferred ticket loads its source ticket by
                                            // TRANSFER_FROM and resolves that ticket's biz and win
                                            // the same way.
                                            ticket.transferSource = new ticket(ticket.TRANSFER_FROM.Value);
                                            if (ticket.transferSource != null && ticket.transferSource.BIZ_UID > 0)
                                            {
                                                ticket.transferSource.biz = Businesses.Where(biz => biz.UID == ticket.transferSource.BIZ_UID).FirstOrDefault();
                                            }
                                            if (ticket.transferSource != null && ticket.transferSource.WIN_ID > 0)
                                            {
                                                ticket.transferSource.win = Windows.Where(w => w.UID == ticket.transferSource.WIN_ID).FirstOrDefault();
                                            }
                                        }
                                    }


                                }
                                catch (Exception ex)
                                {
                                    // A failed lookup is logged and the loop moves on, so one bad
                                    // ticket does not stop the load.
                                    logger.Error(ex);
                                }
                            }


                        }
                        ticketsAll.AddRange(allCalled);
                        ticketsAll.AddRange(allWaiting);

                        // Tickets is set on the window's dispatcher because the bound grid must be
                        // updated on the UI thread; the whole list is replaced in one assignment.
                        HistoryWindow.Dispatcher.Invoke(() =>
                        {
                            Tickets = ticketsAll;
                        });
                    }).ContinueWith(task => logger.Error(task.Exception), TaskContinuationOptions.OnlyOnFaulted);

                });
            }
        }
    }
}
