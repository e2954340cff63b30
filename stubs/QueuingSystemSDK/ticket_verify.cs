// Stand-in for the queuing system SDK's ticket_verify entity: the person verified when the
// ticket was taken (one row of [ticket_verify]).
namespace QueuingSystemSDK
{
    public class ticket_verify
    {
        public int UID { get; set; }
        public int TKT_UID { get; set; }
        /// <summary>Key of the person in the tax bureau's real-name system.</summary>
        public string COMPARECODE { get; set; }
        /// <summary>ID card number.</summary>
        public string CODE { get; set; }
        public string NAME { get; set; }
        public string PHONE { get; set; }

        public ticket_verify()
        {
        }

        /// <summary>Loads the verify data of a ticket; UID stays 0 when it has none.</summary>
        public ticket_verify(int ticketUid)
        {
            DbHelperSQL.Load(this, "SELECT * FROM [ticket_verify] WHERE TKT_UID = @p0 ORDER BY UID", ticketUid);
        }

        public int Add()
        {
            UID = DbHelperSQL.Insert(this);
            return UID;
        }
    }
}
