/*
 * Builds the arguments settings from the config root element: broker name and polling interval are
 * required, and the system name falls back to this machine's name.
 */
using System;
using System.Xml.Linq;
using RalmeRen.Configuration.Common.Model;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common
{
    internal class SpectraRioBrokerClientArgumentsInfoParser : IParser<SpectraRioBrokerClientArgumentsInfo>
    {

        public SpectraRioBrokerClientArgumentsInfo Parse(XContainer privateDataElement)
        {
            // A plain Element lookup, so a missing system name gives null instead of throwing.
            var systemNameElement = privateDataElement.Element(ResourceStrings.SystemName);

            // An empty or missing system name becomes Environment.MachineName, and int.Parse
            // throws on non-numeric interval text such as "abc".
            return new SpectraRioBrokerClientArgumentsInfo(
                privateDataElement.ElementOrThrow(ResourceStrings.BrokerName).Value,
                string.IsNullOrEmpty(systemNameElement?.Value) ? Environment.MachineName : systemNameElement.Value,
                int.Parse(privateDataElement.ElementOrThrow(ResourceStrings.PollingInterval).Value));
        }
    }
}
