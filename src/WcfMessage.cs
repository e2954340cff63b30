/*
 * Pairs a queue ticket with a window and exposes their fields as strings. Each getter returns an
 * empty string when its source object is null, or when the ticket's biz is null. isFirstCall
 * starts true and is not read in this class.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Media;
using System.ServiceModel;
using QueuingSystemSDK;


namespace CallClient
{
    public class WcfMessage
    {
        public ticket Tkt;
        public window Win;

        public bool isFirstCall = true;

        public WcfMessage(ticket tkt, window win)
        {
            Tkt = tkt;
            Win = win;
        }

        public string getBizName()
        {
            if (Tkt != null && Tkt.biz != null)
            {
                return Tkt.biz.NAME;
            }
            return "";
        }

        public string getTicketID()
        {
            if (Tkt != null)
            {
                return Tkt.TKT_ID;
            }
            return "";
        }

        public string getTicketStatus()
        {
            if (Tkt != null)
            {
                // Convert.ToString turns STATUS into text whatever its type.
                return Convert.ToString(Tkt.STATUS);
            }
            return "";
        }

        public string getVerifyPhone()
        {
            if (Tkt !=null)
            {
                return Tkt.getVerifyPhone();
            }
            return "";
        }

        public string getWinNo()
        {
            if (Win != null)
            {
                return Win.NAME;
            }
            return "";
        }
    }
}
