/*
 * Turns a sequence of response files into an XML document, a DET root wrapping a Filelist, and
 * returns it as a byte buffer through the injected serializer. Build maps each file through
 * ConvertFileToXml, wraps the root with Doc, then hands the document to the serializer. Every node
 * comes from the two Element overloads: a single string argument binds to the string overload, and
 * anything else goes through the params overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RalmeRen.Common.Model;

namespace RalmeRen.Common
{
    internal class ResponseBuilder : IResponseBuilder
    {
        private readonly IXmlSerializer _xmlSerializer;

        public ResponseBuilder(IXmlSerializer xmlSerializer)
        {
            _xmlSerializer = xmlSerializer;
        }

        /// <summary>
        /// Builds &lt;DET&gt;&lt;Filelist&gt; with one &lt;File&gt; per response file, serialized
        /// to UTF-8 bytes.
        /// </summary>
        public ArraySegment<byte> Build(IEnumerable<ResponseFile> responseFileList)
        {
            // ToArray enumerates the files once, here; an empty sequence still yields an empty
            // Filelist element.
            return _xmlSerializer.BuildBufferFromDoc(
                Doc(
                    Element("DET",
                        Element("Filelist", responseFileList.Select(ConvertFileToXml).ToArray()))));
        }

        private static XElement ConvertFileToXml(ResponseFile responseFile)
        {
            // Booleans are written as "1" or "0", not as true or false.
            var file = Element("File",
                Element("ID", responseFile.Id),
                Element("Filename", responseFile.FileName),
                Element("Status", responseFile.Status ? "1" : "0"));

            // The Segments element is left out when segments are null or empty.
            if (responseFile.Segments != null && responseFile.Segments.Any())
            {
                var fragmentElement = new XElement("Segments");
                foreach (var segment in responseFile.Segments)
                {
                    // The "D" format writes plain decimal digits with no separators, so an offset
                    // of 1024 becomes "1024".
                    fragmentElement.Add(
                        Element("Segment",
                            Element("StartOffset", segment.StartOffset.ToString("D")),
                            Element("EndOffset", segment.EndOffset.ToString("D")),
                            Element("PartialFilename", segment.PartialFileName),
                            Element("Status", segment.Status ? "1" : "0")));
                }

                // Segments is added after Status, so it is always the last child of File.
                file.Add(fragmentElement);
            }

            return file;
        }

        private static XDocument Doc(XElement rootElement)
        {
            var doc = new XDocument
            {
                Declaration = new XDeclaration("1.0", "utf-8", "no")
            };
            doc.Add(rootElement);
            return doc;
        }

        private static XElement Element(string tag, params object[] values)
        {
            var element = new XElement(tag);
            // Add enumerates an array argument, so the Filelist's element array becomes one child
            // per file, and a null value adds nothing.
            element.Add(values);
            return element;
        }

        /// <summary>
        /// This overload catches direct string arguments so the string becomes element text; a
        /// null string gives an empty element.
        /// </summary>
        private static XElement Element(string tag, string value)
        {
            var element = new XElement(tag);
            if (value != null)
            {
                element.SetValue(value);
            }
            return element;
        }
    }
}
