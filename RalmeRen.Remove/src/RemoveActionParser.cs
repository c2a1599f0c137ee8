/*
 * Builds a RemoveAction from an XML document by reading its DET element. The vendor parameters
 * block goes to an injected parser, and each File entry under Filelist becomes a RemoveFile.
 */
using System.Linq;
using System.Xml.Linq;
using RalmeRen.Configuration.Common;
using RalmeRen.Remove.Model;

namespace RalmeRen.Remove
{
    internal class RemoveActionParser<TPrivateData> : IParser<RemoveAction<TPrivateData>>
    {
        private readonly IParser<Common.Model.VendorParameters<TPrivateData>> _vendorParametersParser;

        public RemoveActionParser
        (
            IParser<Common.Model.VendorParameters<TPrivateData>> vendorParametersParser
        )
        {
            _vendorParametersParser = vendorParametersParser;
        }

        /// <summary>
        /// The file list is materialized with ToList, so every File element is parsed here. Callers
        /// can count and iterate the files more than once without re-reading the XML. A Filelist
        /// with no File children gives an empty list.
        /// </summary>
        public RemoveAction<TPrivateData> Parse(XContainer doc)
        {
            var det = doc.ElementOrThrow("DET");
            return new RemoveAction<TPrivateData>
            (
                _vendorParametersParser.Parse(det.ElementOrThrow("DETVendorParams")),
                det
                    .ElementOrThrow("Filelist")
                    .Elements("File")
                    .Select(ParseRemoveFile).ToList()
            );
        }

        private static RemoveFile ParseRemoveFile(XElement fileElement)
        {
            // ClipID is an optional attribute, so a missing attribute maps to a null clip id,
            // while ID and Filename are read as child elements.
            var clipIdAttribute = fileElement.Attribute("ClipID");
            return new RemoveFile
            (
                fileElement.ElementOrThrow("ID").Value,
                fileElement.ElementOrThrow("Filename").Value,
                clipIdAttribute == null
                    ? null
                    : clipIdAttribute.Value
            );
        }
    }
}
