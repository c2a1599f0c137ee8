using System.Collections.Generic;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Interface for updating an Xml file
    /// </summary>
    public interface IXmlFileUpdater
    {
        /// <summary>
        /// Updates an XmlFile based on a dictionary and a fileLocation
        /// </summary>
        /// <param name="updates">Kvp with keys matching the xml file and values representing what to update</param>
        void Update(Dictionary<string, string> updates);
    }
}
