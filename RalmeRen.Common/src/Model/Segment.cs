/*
 * A range of a file, given by start and end offsets, with an associated partial file name.
 */
namespace RalmeRen.Common.Model
{
    public class Segment
    {
        public long StartOffset { get; private set; }
        public long EndOffset { get; private set; }
        public string PartialFileName { get; private set; }

        public Segment(long startOffset, long endOffset, string partialFileName)
        {
            StartOffset = startOffset;
            EndOffset = endOffset;
            PartialFileName = partialFileName;
        }
    }
}
