using SpectraLogic.SpectraRioBrokerClient;
using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Interface for exposing the state of this class of configuration
    /// </summary>
    public interface ISpectraRioBrokerInterfaces
    {
        /// <summary>
        /// The <see cref="SpectraRioBrokerClientConnectionInfo"/>
        /// </summary>
        SpectraRioBrokerClientConnectionInfo ConnectionInfo { get; }

        /// <summary>
        /// The <see cref="SpectraRioBrokerClientArgumentsInfo"/>
        /// </summary>
        SpectraRioBrokerClientArgumentsInfo ArgumentsInfo { get; }

        /// <summary>
        /// The SpectraRio REST API Client wrapper, handles authentication and up/download
        /// </summary>
        ISpectraRioBrokerClient Client { get; }
    }
}
