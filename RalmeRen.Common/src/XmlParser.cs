/*
 * Loads an XDocument from just the byte range of an ArraySegment, without copying the array.
 */
using System;
using System.IO;
using System.Xml.Linq;

namespace RalmeRen.Common
{
    internal class XmlParser : IXmlParser
    {
        public XDocument ReadDocFromBuffer(ArraySegment<byte> buffer)
        {
            using (var stream = new MemoryStream(buffer.Array))
            {
                stream.Position = buffer.Offset;
                // Position skips the bytes before the offset, and SetLength cuts the stream at the
                // segment's end.
                stream.SetLength(buffer.Offset + buffer.Count);
                return XDocument.Load(stream);
            }
        }
    }
}
