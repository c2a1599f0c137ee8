using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// It is bound as a singleton, yet each Build call creates a new client.
    /// </summary>
    internal interface ISpectraRioBrokerProvider
    {
        /// <summary>
        /// Builds the SpectraRioBrokerClient for use during runtime from the information derived from the config file
        /// </summary>
        /// <param name="connectionInfo">The <see cref="SpectraRioBrokerClientConnectionInfo"/></param>
        /// <param name="argumentsInfo">The <see cref="SpectraRioBrokerClientArgumentsInfo"/></param>
        /// <returns><see cref="ISpectraRioBrokerInterfaces"/></returns>
        ISpectraRioBrokerInterfaces Build(
            SpectraRioBrokerClientConnectionInfo connectionInfo,
            SpectraRioBrokerClientArgumentsInfo argumentsInfo);
    }
}
