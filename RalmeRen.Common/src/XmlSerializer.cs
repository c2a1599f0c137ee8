/*
 * Writes an XDocument as indented UTF-8 with no byte order mark and returns the bytes as a segment
 * over a new array.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using log4net;

namespace RalmeRen.Common
{
    internal class XmlSerializer : IXmlSerializer
    {
        private readonly ILog _log;

        public XmlSerializer(ILog log)
        {
            _log = log;
        }

        public ArraySegment<byte> BuildBufferFromDoc(XDocument doc)
        {
            _log.Debug(doc);

            using (var memoryStream = new MemoryStream())
            using (var xmlTextWriter = new XmlTextWriter(memoryStream, new UTF8Encoding(false)) { Formatting = Formatting.Indented })
            {
                doc.WriteTo(xmlTextWriter);
                // Flush must come before ToArray, or output still buffered in the writer would be
                // missing from the bytes.
                xmlTextWriter.Flush();
                return new ArraySegment<byte>(memoryStream.ToArray());
            }
        }
    }
}
