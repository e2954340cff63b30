// Stand-in for the queuing system SDK's LED endpoint: one screen, as the LED service takes it.
using System.Runtime.Serialization;

namespace QueuingSystemSDK
{
    [DataContract]
    public class LedClient
    {
        /// <summary>"ip:port", or "COM,serial" for a screen on a serial line.</summary>
        [DataMember]
        public string Address { get; set; }

        /// <summary>The screen's driver, e.g. PD101, SOCKET, CK16A.</summary>
        [DataMember]
        public string Driver { get; set; }

        public LedClient(string address, string driver)
        {
            Address = address;
            Driver = driver;
        }
    }
}
