using System;
using System.Xml.Linq;

namespace RalmeRen.Common
{
    /// <summary>
    /// Public contract for turning a byte segment into an XML document; callers may pass an empty
    /// segment but should not pass a default one.
    /// </summary>
    public interface IXmlParser
    {
        /// <summary>
        /// Generates an XML document using a byte array as the import source.
        /// A non-null ArraySegment must be passed in even if the ArraySegment itself is empty. 
        /// </summary>
        XDocument ReadDocFromBuffer(ArraySegment<byte> buffer);
    }

    /// <summary>
    /// Internal, so only this assembly can implement or call the write-back side, unlike the public
    /// parser.
    /// </summary>
    internal interface IXmlSerializer
    {
        /// <summary>
        /// Write the XML document as a new byte array and return the value as an ArraySegment
        /// </summary>
        ArraySegment<byte> BuildBufferFromDoc(XDocument doc);
    }
}
