using System;
using log4net;
using SpectraLogic.SpectraRioBrokerClient;
using RalmeRen.Configuration.Common.Model;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Builds the individual SpectraRio wrapper interfaces from a connection and arguments info
    /// </summary>
    internal class SpectraRioBrokerProvider : ISpectraRioBrokerProvider
    {
        private readonly ILog _log;

        /// <summary>
        /// Provided constructor
        /// </summary>
        /// <param name="log">The <see cref="ILog"/> provider</param>
        public SpectraRioBrokerProvider(ILog log) {
            _log = log;
        }

        /// <summary>
        /// Builds the SpectraRioBrokerClient for use during runtime from the information derived from the config file
        /// </summary>
        /// <param name="connectionInfo">The <see cref="SpectraRioBrokerClientConnectionInfo"/></param>
        /// <param name="argumentsInfo">The <see cref="SpectraRioBrokerClientArgumentsInfo"/></param>
        /// <returns><see cref="ISpectraRioBrokerInterfaces"/></returns>
        public ISpectraRioBrokerInterfaces Build(SpectraRioBrokerClientConnectionInfo connectionInfo, SpectraRioBrokerClientArgumentsInfo argumentsInfo)
        {
            // An empty password counts as an unconfigured plugin, so the build stops before any
            // client is created.
            if(string.IsNullOrEmpty(connectionInfo.Password))
            {
                throw new Exception(ResourceStrings.PluginNotConfigured);
            }

            // The connection info ToString leaves out the password, so this log line does not
            // write it.
            _log.InfoFormat(ResourceStrings.BuildingSpectraRioBrokerClient, connectionInfo);

            // Port is stored as a string, and a value that is not a number throws FormatException
            // here.
            var builder = new SpectraRioBrokerClientBuilder(connectionInfo.Endpoint, int.Parse(connectionInfo.Port));
            // A blank or whitespace proxy means no proxy is configured.
            if(!string.IsNullOrWhiteSpace(connectionInfo.Proxy))
            {
                builder.WithProxy(connectionInfo.Proxy);
            }

            return new SpectraRioBrokerInterfaces(connectionInfo, argumentsInfo, builder.Build());
        }
    }
}
