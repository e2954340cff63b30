// Stand-in for the queuing system SDK's ticket operations beyond one row.
using System;

namespace QueuingSystemSDK
{
    public static class TicketControl
    {
        /// <summary>The ticket as it is in the database now; null when there is none.</summary>
        public static ticket GetTicket(int uid)
        {
            var t = new ticket(uid);
            return t.UID.HasValue ? t : null;
        }

        /// <summary>Adds a sub-ticket of the parent for one company (djxh): same number, business
        /// and day, IS_LINK = 1, waiting.</summary>
        public static ticket CreateLinkTicket(ticket parent, int seq, string djxh)
        {
            var link = new ticket
            {
                TKT_ID = parent.TKT_ID + "-" + seq,
                TKT_INTID = parent.TKT_INTID,
                TKT_DATE = parent.TKT_DATE ?? DateTime.Now,
                TKT_TIME = parent.TKT_TIME,
                BIZ_UID = parent.BIZ_UID,
                STATUS = (int)TicketStatus.已取号,
                IS_LINK = 1,
                IS_ENTERPRISE = 1,
                ENTERPRISE_ID = djxh,
                biz = parent.biz
            };
            link.Add();
            return link;
        }
    }
}
