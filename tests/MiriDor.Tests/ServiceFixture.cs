extern alias stub;

using MiriDor.LCService;
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Xunit;

namespace MiriDor.Tests
{
    /// <summary>
    /// Hosts the stand-in service at the program's endpoint, answering with the version in the
    /// stand-in's own config, and builds clients from the endpoint's binding and address.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private readonly ServiceHost host;
        private readonly ChannelEndpointElement endpoint;

        public ServiceFixture()
        {
            endpoint = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0];
            Configuration stubConfig = ConfigurationManager.OpenExeConfiguration(typeof(stub::LCServiceStub.Program).Assembly.Location);
            host = stub::LCServiceStub.Program.Open(endpoint.Address.ToString(), stubConfig.AppSettings.Settings["LastVersion"].Value);
        }

        public LCServiceClient NewClient()
        {
            return new LCServiceClient(new BasicHttpBinding(endpoint.BindingConfiguration), new EndpointAddress(endpoint.Address));
        }

        /// <summary>
        /// Registers a new account and logs it in, as WinRegistryUser and WinLogin do.
        /// </summary>
        public Customer NewCustomer(LCServiceClient client)
        {
            string account = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            client.AddRegistry("Company " + account, account, "secret1");
            return client.GetCustomer(account, "secret1");
        }

        /// <summary>
        /// A new 18-character device number starting with P, as WinAdd accepts.
        /// </summary>
        public static string NewDeviceNo()
        {
            return "P" + Guid.NewGuid().ToString("N").Substring(0, 17).ToUpper();
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
