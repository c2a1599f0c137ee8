using SpectraLogic.SpectraRioBrokerClient;
using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Outward facing class that contains the configuration state of this plugin
    /// </summary>
    public class SpectraRioBrokerInterfaces : ISpectraRioBrokerInterfaces
    {
        /// <summary>
        /// The <see cref="SpectraRioBrokerClientConnectionInfo"/>
        /// </summary>
        public SpectraRioBrokerClientConnectionInfo ConnectionInfo { get; private set; }

        /// <summary>
        /// The <see cref="SpectraRioBrokerClientArgumentsInfo"/>
        /// </summary>
        public SpectraRioBrokerClientArgumentsInfo ArgumentsInfo { get; private set; }

        /// <summary>
        /// The SpectraRio REST API Client wrapper, handles authentication and up/download
        /// </summary>
        public ISpectraRioBrokerClient Client { get; private set; }

        /// <summary>
        /// Passes the class properties to this object to be stored
        /// </summary>
        /// <param name="connectionInfo">The <see cref="SpectraRioBrokerClientConnectionInfo"/></param>
        /// <param name="argumentsInfo">The <see cref="SpectraRioBrokerClientArgumentsInfo"/></param>
        /// <param name="client">The SpectraRio Client</param>
        public SpectraRioBrokerInterfaces(
            SpectraRioBrokerClientConnectionInfo connectionInfo,
            SpectraRioBrokerClientArgumentsInfo argumentsInfo,
            ISpectraRioBrokerClient client)
        {
            // The constructor only stores its arguments. ConnectionInfo keeps the password, which
            // UpdateToken needs to log in again after the login expires.
            ConnectionInfo = connectionInfo;
            // ArgumentsInfo is held here so SaveResource can write it back along with the
            // connection settings.
            ArgumentsInfo = argumentsInfo;
            // Every user of this instance shares this one client and the token it holds.
            Client = client;
        }
    }
}
