// Stand-in for the queuing system SDK's LED and voice service client: the service contract the
// LED screens' and the voice server's WCF services offer, the LED message, and a helper that
// calls an operation over BasicHttpBinding.
using System.Collections.Generic;
using System.ServiceModel;

namespace QueuingSystemSDK
{
    [ServiceContract]
    public interface IWCFService
    {
        /// <summary>Speaks the text (voice server).</summary>
        [OperationContract]
        void Read(string text);

        /// <summary>Shows the message (JSON of a LedMessage) on the screens.</summary>
        [OperationContract]
        void Send(List<LedClient> clients, string json);
    }

    /// <summary>What an LED screen shows.</summary>
    public class LedMessage
    {
        /// <summary>The window's number on the screen.</summary>
        public string SID { get; set; }
        public string TicketID { get; set; }
        public string Text { get; set; }
        /// <summary>The clerk at the window, shown beside the text.</summary>
        public employee EmployeeInfo { get; set; }

        public LedMessage(string sid, string ticketId, string text)
        {
            SID = sid;
            TicketID = ticketId;
            Text = text;
        }
    }

    public static class WcfHelper
    {
        /// <summary>Calls the operation of the service at url. Failures come as a
        /// TargetInvocationException around the WCF one (e.g. EndpointNotFoundException).</summary>
        public static object ExecuteMethod<T>(string url, string operation, params object[] args)
        {
            var factory = new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(url));
            try
            {
                return typeof(T).GetMethod(operation).Invoke(factory.CreateChannel(), args);
            }
            finally
            {
                factory.Abort();
            }
        }
    }
}
