using System.Collections.Generic;
using System.Xml.Linq;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Updates an Xml Config file
    /// </summary>
    internal class XmlFileUpdater : IXmlFileUpdater
    {

        private readonly string _fileLocation;

        /// <summary>
        /// Constructor that passes the file location
        /// </summary>
        /// <param name="fileLocation">The file Location</param>
        public XmlFileUpdater(string fileLocation)
        {
            _fileLocation = fileLocation;
        }

        /// <summary>
        /// Updates a set of keys with values
        /// </summary>
        /// <param name="updates">The keys being updated</param>
        public void Update(Dictionary<string, string> updates)
        {
            // The whole document is loaded and written back, which keeps any elements that are not
            // in the dictionary.
            var doc = XDocument.Load(_fileLocation);
            foreach(var kvp in updates)
            {
                // Keys with no matching child of the root are skipped, so Update never adds new
                // elements.
                if(doc.Root.Element(kvp.Key) != null)
                {
                    doc.Root.Element(kvp.Key).Value = kvp.Value;
                }
            }

            doc.Save(_fileLocation);
        }
    }
}
