/*
 * A file to pull. It adds a segment sequence to the common id and name, and keeps the reference it
 * was given.
 */
using System.Collections.Generic;
using RalmeRen.Common.Model;

namespace RalmeRen.Transfer.Model
{
    class PullFile : RalmeRen.Common.Model.File
    {
        public IEnumerable<Segment> Segments { get; private set; }

        public PullFile(string id, string fileName, IEnumerable<Segment> segments)
            :base(id , fileName)
        {
            Segments = segments;
        }
    }
}
