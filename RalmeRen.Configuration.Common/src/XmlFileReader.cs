using System.Xml.Linq;

namespace RalmeRen.Configuration.Common
{
    /// <summary>
    /// Reads an Xml File given a location and a parser
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class XmlFileReader<T> : IXmlFileReader<T>
    {

        /// <summary>
        /// The parser decides which elements are required and how their values are converted.
        /// </summary>
        private readonly IParser<T> _parser;
        private readonly string _fileLocation;

        /// <summary>
        /// The constructor that sets up this file reader
        /// </summary>
        /// <param name="parser">The parser that interprets the xml file</param>
        /// <param name="fileLocation">The location of the xml file</param>
        public XmlFileReader(IParser<T> parser, string fileLocation)
        {
            _parser = parser;
            _fileLocation = fileLocation;
        }

        /// <summary>
        /// Reads the Xml file
        /// </summary>
        /// <returns>The parsed XML file as a <typeparamref name="T"/></returns>
        public T Read()
        {
            // The file is loaded again on every Read with nothing cached, and a missing file
            // throws from Load.
            var doc = XDocument.Load(_fileLocation);
            // The root element itself is handed to the parser, so the settings must be direct
            // children of the root.
            return _parser.Parse(doc.Root);
        }
    }
}
