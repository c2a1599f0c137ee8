using SpectraLogic.SpectraRioBrokerClient;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Tool.Model
{
    /// <summary>
    /// Checks the entered settings against the broker server before they are saved.
    /// </summary>
    public class SpectraRioBrokerClientVerifyConfiguration
    {
        private readonly SpectraRioBrokerClientConnectionInfo _connectionInfo;

        public SpectraRioBrokerClientVerifyConfiguration(SpectraRioBrokerClientConnectionInfo connectionInfo)
        {
            _connectionInfo = connectionInfo;
        }

        /// <summary>
        /// Logs in with the connection settings and looks the broker up; the client library's
        /// exceptions tell what failed.
        /// </summary>
        public void VerifyBrokerName(SpectraRioBrokerClientArgumentsInfo argumentsInfo)
        {
            var builder = new SpectraRioBrokerClientBuilder(_connectionInfo.Endpoint, int.Parse(_connectionInfo.Port));
            if (!string.IsNullOrWhiteSpace(_connectionInfo.Proxy))
            {
                builder.WithProxy(_connectionInfo.Proxy);
            }
            var client = builder.Build();
            client.UpdateToken(client.CreateToken(new CreateTokenRequest(_connectionInfo.Username, _connectionInfo.Password)).Token);
            client.GetBroker(new GetBrokerRequest(argumentsInfo.BrokerName));
        }
    }
}
