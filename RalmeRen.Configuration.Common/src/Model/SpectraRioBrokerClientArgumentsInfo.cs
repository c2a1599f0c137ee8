using System.Collections.Generic;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common.Model
{
    /// <summary>
    /// Stores configuration arguments info
    /// </summary>
    public class SpectraRioBrokerClientArgumentsInfo
    {
        /// <summary>
        /// The Broker that we're going to connect to
        /// </summary>
        public string BrokerName { get; set; }

        /// <summary>
        /// The name of the system that this archive is running on
        /// </summary>
        public string SystemName { get; set; }

        /// <summary>
        /// The polling interval of the archive manager to poll for needing to be ready
        /// </summary>
        public int PollingInterval { get; set; }

        /// <summary>
        /// Constructor that accepts the properties of this class
        /// </summary>
        /// <param name="brokerName">The name of the Broker</param>
        /// <param name="systemName">The name of the host</param>
        /// <param name="pollingInterval">The polling interval for SpectraRio Broker to respond in an online state</param>
        public SpectraRioBrokerClientArgumentsInfo(
            string brokerName,
            string systemName,
            int pollingInterval)
        {
            BrokerName = brokerName;
            SystemName = systemName;
            PollingInterval = pollingInterval;
        }

        /// <summary>
        /// Convenience method for logging
        /// </summary>
        /// <returns>A string representation of this class</returns>
        public override string ToString()
        {
            // The format string expects three placeholders, in the order of the arguments given
            // here.
            return string.Format(
                ResourceStrings.SpectraRioBrokerArgumentsInfoToString,
                BrokerName,
                SystemName,
                PollingInterval);
        }

        /// <summary>
        /// Converts the SpectraRioBrokerClientArgumentsInfo into a dictionary
        /// </summary>
        /// <returns>A dictionary of key/value properties in this class</returns>
        public Dictionary<string, string> ToDictionary()
        {
            // The keys match the element names the parser reads, so the updater writes to those
            // same elements.
            return new Dictionary<string, string>
            {
                { ResourceStrings.BrokerName, BrokerName },
                { ResourceStrings.SystemName, SystemName },
                { ResourceStrings.PollingInterval, PollingInterval.ToString() }
            };
        }
    }
}
