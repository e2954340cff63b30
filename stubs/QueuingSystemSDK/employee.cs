// Stand-in for the queuing system SDK's employee entity: one row of [employee].
using System.Collections.Generic;

namespace QueuingSystemSDK
{
    public class employee
    {
        public int UID { get; set; }
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public string NAME { get; set; }
        /// <summary>Staff number.</summary>
        public string ID { get; set; }
        /// <summary>1 logged in, 0 not.</summary>
        public int STATUS { get; set; }
        /// <summary>The user's account in the tax service's management system.</summary>
        public string NSFWID { get; set; }
        public int ACCESS { get; set; }
        public int ENABLED { get; set; }
        public string IMAGE { get; set; }
        public string IMAGE_BASE64 { get; set; }

        public employee()
        {
        }

        /// <summary>Loads the employee of that user name; UID stays 0 when there is none.</summary>
        public employee(string username)
        {
            DbHelperSQL.Load(this, "SELECT * FROM [employee] WHERE USERNAME = @p0", username);
        }

        public static List<employee> GetList(string where)
        {
            return DbHelperSQL.GetList<employee>(where);
        }

        public void Add()
        {
            UID = DbHelperSQL.Insert(this);
        }

        public void Update()
        {
            DbHelperSQL.Update(this, UID);
        }
    }
}
