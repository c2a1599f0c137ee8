// Stand-in for the broker's .NET client library (see README.md): the files that archive and
// restore requests name.
using System;
using System.Collections.Generic;

namespace SpectraLogic.SpectraRioBrokerClient.Model
{
    public class ArchiveFile
    {
        public string Name { get; private set; }
        public string Uri { get; private set; }
        public long Size { get; private set; }
        public IDictionary<string, string> Metadata { get; private set; }
        public bool IndexMedia { get; private set; }

        public ArchiveFile(string name, string uri, long size, IDictionary<string, string> metadata, bool indexMedia)
        {
            Name = name;
            Uri = uri;
            Size = size;
            Metadata = metadata;
            IndexMedia = indexMedia;
        }
    }

    public class RestoreFile
    {
        public string Name { get; private set; }
        public string Uri { get; private set; }
        /// <summary>
        /// Null restores the whole object.
        /// </summary>
        public ByteRange ByteRange { get; private set; }

        public RestoreFile(string name, string uri)
        {
            Name = name;
            Uri = uri;
        }

        public RestoreFile(string name, string uri, ByteRange byteRange) : this(name, uri)
        {
            ByteRange = byteRange;
        }
    }

    /// <summary>
    /// A range of bytes whose last byte is included; equal ranges are equal values.
    /// </summary>
    public class ByteRange : IEquatable<ByteRange>
    {
        public long StartingIndex { get; private set; }
        public long EndingIndex { get; private set; }

        public ByteRange(long startingIndex, long endingIndex)
        {
            StartingIndex = startingIndex;
            EndingIndex = endingIndex;
        }

        public bool Equals(ByteRange other)
        {
            return other != null && other.StartingIndex == StartingIndex && other.EndingIndex == EndingIndex;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteRange);
        }

        public override int GetHashCode()
        {
            return StartingIndex.GetHashCode() * 31 + EndingIndex.GetHashCode();
        }
    }
}
