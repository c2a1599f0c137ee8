using System.Collections.Generic;
using RalmeRen.Configuration.Common.Resource;

namespace RalmeRen.Configuration.Common.Model
{
    /// <summary>
    /// Stores connection info data for reading and writing to
    /// </summary>
    public class SpectraRioBrokerClientConnectionInfo
    {
        /// <summary>
        /// The REST API Endpoint
        /// </summary>
        public string Endpoint { get; set; }
        /// <summary>
        /// The port of that endpoint
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// If blank, no proxy will be used
        /// </summary>
        public string Proxy { get; set; }
        /// <summary>
        /// The username that the plugin will use to authenticate
        /// </summary>
        public string Username { get; set; }
        /// <summary>
        /// The password associated with this username
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// The constructor for this class
        /// </summary>
        /// <param name="endpoint">The REST API Endpoint</param>
        /// <param name="port">The port of that endpoint</param>
        /// <param name="proxy">Proxy to connect to, if any</param>
        /// <param name="username">The username of the user the plugin runs as</param>
        /// <param name="password">The password of that user</param>
        public SpectraRioBrokerClientConnectionInfo(
            string endpoint,
            string port,
            string proxy,
            string username,
            string password)
        {
            Endpoint = endpoint;
            Port = port;
            Proxy = proxy;
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Convenience method for logging
        /// </summary>
        /// <returns>A string representation of this class</returns>
        public override string ToString()
        {
            // The password is left out of this string so the object can be logged.
            return string.Format(ResourceStrings.SpectraRioBrokerConnectionInfoToString, Endpoint, Port, Proxy, Username);
        }

        /// <summary>
        /// Converts the SpectraRioBrokerClientConnectionInfo into a dictionary
        /// </summary>
        /// <returns>A dictionary of key/value properties in this class</returns>
        public Dictionary<string, string> ToDictionary()
        {
            // The password is included here, so saving writes it back to the file as plain text.
            return new Dictionary<string, string>
            {
                { ResourceStrings.Endpoint, Endpoint },
                { ResourceStrings.Port, Port },
                { ResourceStrings.Proxy, Proxy },
                { ResourceStrings.Username, Username },
                { ResourceStrings.Password, Password }
            };
        }
    }
}
