using RalmeRen.Configuration.Common.Model;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Class that reads and updates the SpectraRio configuration file
    /// </summary>
    internal class SpectraRioBrokerFileResource : IResource<ISpectraRioBrokerInterfaces>
    {

        private readonly IXmlFileReader<SpectraRioBrokerClientConnectionInfo> _connectionInfoReader;
        private readonly IXmlFileReader<SpectraRioBrokerClientArgumentsInfo> _argumentsInfoReader;
        private readonly ISpectraRioBrokerProvider _provider;
        private readonly IXmlFileUpdater _fileUpdater;

        /// <summary>
        /// The constructor for this Resource
        /// </summary>
        /// <param name="connectionInfoReader">Reads the SpectraRio ConnectionInfo</param>
        /// <param name="argumentsInfoReader">Reads the SpectraRio ArgumentsInfo</param>
        /// <param name="provider">The SpectraRio provider for building individual classes</param>
        /// <param name="fileUpdater">Class that updates the config file</param>
        public SpectraRioBrokerFileResource(
            IXmlFileReader<SpectraRioBrokerClientConnectionInfo> connectionInfoReader,
            IXmlFileReader<SpectraRioBrokerClientArgumentsInfo> argumentsInfoReader,
            ISpectraRioBrokerProvider provider,
            IXmlFileUpdater fileUpdater)
        {
            _connectionInfoReader = connectionInfoReader;
            _argumentsInfoReader = argumentsInfoReader;
            _provider = provider;
            _fileUpdater = fileUpdater;
        }

        /// <summary>
        /// Builds a resource from these classes
        /// </summary>
        /// <returns>The SpectraRioBrokerInterfaces</returns>
        public ISpectraRioBrokerInterfaces GetResource()
        {
            // The file is read again on every call, once by each reader, so edits made on disk
            // show up in the next resource that gets built.
            return _provider.Build(_connectionInfoReader.Read(), _argumentsInfoReader.Read());
        }

        /// <summary>
        /// Saves the state of the interfaces
        /// </summary>
        /// <param name="resource">The SpectraRio Interfaces</param>
        public void SaveResource(ISpectraRioBrokerInterfaces resource)
        {
            // Saving writes back only the settings, not the client or its token.
            var connectionInfo = resource.ConnectionInfo;
            var argumentsInfo = resource.ArgumentsInfo;

            // Each Update call loads and saves the file on its own, so saving settings means two
            // full read and write passes.
            _fileUpdater.Update(connectionInfo.ToDictionary());
            _fileUpdater.Update(argumentsInfo.ToDictionary());
        }
    }
}
