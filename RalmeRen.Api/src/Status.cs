/*
 * Progress snapshot returned by GetStatus: error code and severity, run state, and transfer
 * counters in kilobytes, percent and files.
 */
namespace RalmeRen.Api
{
    public class Status
    {
        public Error Code { get; set; }
        public ErrorType ErrorType { get; set; }
        public RunState State { get; set; }
        public long TotalKBytesToXfer { get; set; }
        public long KBytesXferred { get; set; }
        public int PercentXferComplete { get; set; }
        public int NumFilesXfer { get; set; }
    }
}
