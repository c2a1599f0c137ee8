// Stand-in for the broker's .NET client library (see README.md): builds the client of the
// folder-backed broker stand-in.
namespace SpectraLogic.SpectraRioBrokerClient
{
    public class SpectraRioBrokerClientBuilder
    {
        private readonly string _endpoint;
        private readonly int _port;

        public SpectraRioBrokerClientBuilder(string endpoint, int port)
        {
            _endpoint = endpoint;
            _port = port;
        }

        /// <summary>
        /// The stand-in reaches its server through the file system, so a proxy changes nothing.
        /// </summary>
        public SpectraRioBrokerClientBuilder WithProxy(string proxy)
        {
            return this;
        }

        /// <summary>
        /// Connects to nothing yet: any endpoint text builds, and the calls find out whether the
        /// server is there.
        /// </summary>
        public ISpectraRioBrokerClient Build()
        {
            return new SpectraRioBrokerClient(_endpoint, _port);
        }
    }
}
