/*
 * Converts between strings and UTF-8 byte segments, the form IArchiveProvider uses for its XML
 * requests and results.
 */
using System;
using System.Text;

namespace RalmeRen.Api
{
    public static class ByteArraySegment
    {
        /// <summary>
        /// No byte-order mark, so encoded strings get no prefix bytes.
        /// </summary>
        private static readonly Encoding _utf8 = new UTF8Encoding(false);

        public static string Utf8BytesToString(this ArraySegment<byte> segment)
        {
            // Decodes only Count bytes starting at Offset, not the whole backing array.
            return _utf8.GetString(segment.Array, segment.Offset, segment.Count);
        }

        public static ArraySegment<byte> StringToUtf8Bytes(string str)
        {
            return new ArraySegment<byte>(_utf8.GetBytes(str));
        }
    }
}
