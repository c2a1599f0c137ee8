/*
 * Per-file outcome returned by a command: the file's id and name, a success flag, and the outcome
 * of each of its segments.
 */
using System.Collections.Generic;

namespace RalmeRen.Common.Model
{
    public class ResponseFile : File
    {
        public bool Status { get; private set; }
        public IEnumerable<ResponseSegment> Segments { get; private set; }

        public ResponseFile(string id, string fileName, bool status, IEnumerable<ResponseSegment> segments) : base(id, fileName)
        {
            Status = status;
            Segments = segments;
        }
    }
}
