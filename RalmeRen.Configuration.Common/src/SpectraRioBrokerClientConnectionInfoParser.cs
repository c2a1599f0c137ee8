using System.Xml.Linq;
using RalmeRen.Configuration.Common.Model;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Parses an Xml Element and returns a <see cref="SpectraRioBrokerClientConnectionInfo"/>
    /// </summary>
    internal class SpectraRioBrokerClientConnectionInfoParser : IParser<SpectraRioBrokerClientConnectionInfo>
    {

        /// <summary>
        /// Given an xml element, parse and build a SpectraRioBrokerClientConnectionInfo
        /// </summary>
        /// <param name="privateDataElement">The Xml element containing configuration information for SpectraRio in an Avid ATTOArchive</param>
        /// <returns>A SpectraRioBrokerClientConnectionInfo</returns>
        public SpectraRioBrokerClientConnectionInfo Parse(XContainer privateDataElement)
        {
            // Every connection field is required, and a missing element throws
            // ArchiveProviderException.
            return new SpectraRioBrokerClientConnectionInfo(
                privateDataElement.ElementOrThrow(ResourceStrings.Endpoint).Value,
                privateDataElement.ElementOrThrow(ResourceStrings.Port).Value,
                privateDataElement.ElementOrThrow(ResourceStrings.Proxy).Value,
                privateDataElement.ElementOrThrow(ResourceStrings.Username).Value,
                privateDataElement.ElementOrThrow(ResourceStrings.Password).Value
            );
        }
    }
}
