// A stand-in for the remote LCService web service, which is not to be had: a small SOAP server
// (basicHttpBinding) that answers the client's calls from data it keeps in memory.
using System;
using System.Configuration;
using System.ServiceModel;
using System.Threading;

namespace LCServiceStub
{
    public class Program
    {
        public static void Main()
        {
            string address = ConfigurationManager.AppSettings["ServiceAddress"];
            ServiceHost host = Open(address, ConfigurationManager.AppSettings["LastVersion"]);
            Console.WriteLine("LCService stand-in listening at " + address + ". Press Enter to stop.");
            // Without a console to read from, it runs until it is ended.
            if (Console.ReadLine() == null)
                Thread.Sleep(Timeout.Infinite);
            host.Close();
        }

        /// <summary>
        /// Starts the service at the address, answering GetLastVersion with lastVersion.
        /// </summary>
        public static ServiceHost Open(string address, string lastVersion)
        {
            BasicHttpBinding binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            ServiceHost host = new ServiceHost(new LCService(lastVersion), new Uri(address));
            host.AddServiceEndpoint(typeof(ILCService), binding, "");
            host.Open();
            return host;
        }
    }
}
