/*
 * A segment together with the success flag reported for it in a command's response.
 */
namespace RalmeRen.Common.Model
{
    public class ResponseSegment : Segment
    {
        public bool Status { get; private set; }

        public ResponseSegment(long startOffset, long endOffset, string partialFileName, bool status) 
            : base(startOffset, endOffset, partialFileName)
        {
            Status = status;
        }
    }
}
