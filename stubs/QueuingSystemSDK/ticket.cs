// Stand-in for the queuing system SDK's ticket entity: one row of the [ticket] table, with the
// data access the program calls. Statuses are TicketStatus values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace QueuingSystemSDK
{
    public class ticket
    {
        /// <summary>The ticket's columns with the verified person's name, ID number and phone
        /// (VERIFY_NAME, VERIFY_ID, VERIFY_PHONE) from its ticket_verify row.</summary>
        private const string WithVerify = "(SELECT T.*, V.NAME AS VERIFY_NAME, V.CODE AS VERIFY_ID, V.PHONE AS VERIFY_PHONE FROM [ticket] T"
            + " LEFT JOIN [ticket_verify] V ON V.UID = (SELECT MIN(UID) FROM [ticket_verify] WHERE TKT_UID = T.UID))";

        /// <summary>Today's waiting tickets (已取号, 已改号) of a window's businesses.</summary>
        private const string WaitingOfWindow = " FROM [ticket] T JOIN [window_business] WB ON WB.BIZ_UID = T.BIZ_UID AND WB.WIN_UID = @p0"
            + " WHERE T.STATUS IN (0, 2) AND IFNULL(T.IS_LINK, 0) <> 1"
            + " AND CONVERT(varchar(100), T.TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23)";

        public int? UID { get; set; }
        public string TKT_ID { get; set; }
        public int? TKT_INTID { get; set; }
        public DateTime? TKT_DATE { get; set; }
        public string TKT_TIME { get; set; }
        public int? BIZ_UID { get; set; }
        public int? WIN_ID { get; set; }
        public int? EMP_UID { get; set; }
        public int STATUS { get; set; }
        public DateTime? CALL_TIME { get; set; }
        public DateTime? START_TIME { get; set; }
        public DateTime? END_TIME { get; set; }
        public int RANK { get; set; }
        public string RANK_NAME { get; set; }
        public string RANK_PHONE { get; set; }
        public int IS_AUTO { get; set; }
        public bool IS_RECALL { get; set; }
        public int IS_TRANSFER { get; set; }
        public int? TRANSFER_FROM { get; set; }
        public int IS_LINK { get; set; }
        public int IS_ENTERPRISE { get; set; }
        public string ENTERPRISE_ID { get; set; }
        public string ENTERPRISE_NAME { get; set; }

        public string VERIFY_NAME { get; set; }
        public string VERIFY_ID { get; set; }
        public string VERIFY_PHONE { get; set; }
        /// <summary>The booking's start, filled by queries that join [ticket_book].</summary>
        public DateTime? BOOK_TIME { get; set; }

        public business biz { get; set; }
        public ticket_verify TicketVerify { get; set; }
        public window win { get; set; }
        public ticket transferSource { get; set; }

        public string STATUS_STRING
        {
            get { return Enum.IsDefined(typeof(TicketStatus), STATUS) ? ((TicketStatus)STATUS).ToString() : STATUS.ToString(); }
        }

        /// <summary>From taking the ticket to its call (or until now while it waits).</summary>
        public string WAITING_TIME
        {
            get
            {
                if (TKT_DATE == null) return "";
                TimeSpan span = (CALL_TIME ?? DateTime.Now) - TKT_DATE.Value;
                return string.Format("{0}分{1}秒", (int)span.TotalMinutes, span.Seconds);
            }
        }

        public string START_TIME_STRING
        {
            get { return START_TIME?.ToString("HH:mm:ss") ?? ""; }
        }

        public string END_TIME_STRING
        {
            get { return END_TIME?.ToString("HH:mm:ss") ?? ""; }
        }

        public ticket()
        {
        }

        /// <summary>Loads the ticket with its business and verify data; UID stays null when there is no such ticket.</summary>
        public ticket(int uid)
        {
            if (!DbHelperSQL.Load(this, "SELECT * FROM " + WithVerify + " WHERE UID = @p0", uid))
            {
                return;
            }
            if (BIZ_UID.HasValue)
            {
                biz = new business(BIZ_UID.Value);
            }
            var verify = new ticket_verify(uid);
            TicketVerify = verify.UID > 0 ? verify : null;
        }

        /// <summary>Takes today's next waiting ticket of the window: by the window's business
        /// priority, transferred tickets first, then in order of issue. It is marked called at
        /// this window and returned with biz and TicketVerify; null when nobody waits.</summary>
        public static ticket CallOne(int winUid)
        {
            while (true)
            {
                object uid = DbHelperSQL.ExecuteScalar("SELECT T.UID" + WaitingOfWindow + " ORDER BY WB.PRIORITY, T.IS_TRANSFER DESC, T.UID LIMIT 1", winUid);
                if (uid == null || uid == DBNull.Value)
                {
                    return null;
                }
                // Another window may take the same ticket first; then the next one is tried.
                if (DbHelperSQL.ExecuteNonQuery("UPDATE [ticket] SET STATUS = @p0, WIN_ID = @p1, CALL_TIME = @p2 WHERE UID = @p3 AND STATUS IN (0, 2)",
                    (int)TicketStatus.办理暂停, winUid, DateTime.Now, uid) == 1)
                {
                    return new ticket(Convert.ToInt32(uid));
                }
            }
        }

        public static List<ticket> GetList(string where)
        {
            return GetList(where, 0, false);
        }

        /// <summary>Tickets that fit the where text (which may end in ORDER BY); at most top of
        /// them unless top is 0. withVerify also fills VERIFY_NAME, VERIFY_ID and VERIFY_PHONE.</summary>
        public static List<ticket> GetList(string where, int top, bool withVerify)
        {
            return DbHelperSQL.Query<ticket>(DbHelperSQL.Select(withVerify ? WithVerify : "[ticket]", where, top));
        }

        /// <summary>Runs a whole SELECT whose columns fill tickets.</summary>
        public static List<ticket> Query(string sql)
        {
            return DbHelperSQL.Query<ticket>(sql);
        }

        /// <summary>How many tickets wait for the window today.</summary>
        public static int GetWaitingNums(window win)
        {
            return Convert.ToInt32(DbHelperSQL.ExecuteScalar("SELECT COUNT(*)" + WaitingOfWindow, win.UID));
        }

        private void Set(string assignments, params object[] values)
        {
            DbHelperSQL.ExecuteNonQuery("UPDATE [ticket] SET " + assignments + " WHERE UID = @p" + values.Length, values.Concat(new object[] { UID }).ToArray());
        }

        /// <summary>Called by the employee at the window, not yet started.</summary>
        public void Call(window win, employee emp)
        {
            STATUS = (int)TicketStatus.办理暂停;
            WIN_ID = win.UID;
            EMP_UID = emp.UID;
            CALL_TIME = DateTime.Now;
            Set("STATUS = @p0, WIN_ID = @p1, EMP_UID = @p2, CALL_TIME = @p3", STATUS, WIN_ID, EMP_UID, CALL_TIME);
        }

        public void MarkAsAuto()
        {
            IS_AUTO = 1;
            Set("IS_AUTO = @p0", IS_AUTO);
        }

        public void Start()
        {
            STATUS = (int)TicketStatus.办理中;
            START_TIME = DateTime.Now;
            Set("STATUS = @p0, START_TIME = @p1", STATUS, START_TIME);
        }

        public void Stop(DateTime time)
        {
            STATUS = (int)TicketStatus.已办结;
            END_TIME = time;
            Set("STATUS = @p0, END_TIME = @p1", STATUS, END_TIME);
        }

        public void Abandon()
        {
            STATUS = (int)TicketStatus.已过号;
            Set("STATUS = @p0", STATUS);
        }

        /// <summary>Stores the rating (0: none given).</summary>
        public void Rank(int value)
        {
            Rank(value, null, null);
        }

        public void Rank(int value, string name, string phone)
        {
            RANK = value;
            RANK_NAME = name;
            RANK_PHONE = phone;
            Set("RANK = @p0, RANK_NAME = @p1, RANK_PHONE = @p2", RANK, RANK_NAME, RANK_PHONE);
        }

        public string getVerifyPhone()
        {
            return !string.IsNullOrEmpty(VERIFY_PHONE) ? VERIFY_PHONE : TicketVerify?.PHONE;
        }

        /// <summary>Inserts the ticket as a new row; returns its UID.</summary>
        public int Add()
        {
            UID = DbHelperSQL.Insert(this);
            return UID.Value;
        }

        public void Update()
        {
            DbHelperSQL.Update(this, UID.Value);
        }
    }
}
