/*
 * Contract through which a running command reports totals, job counts and per-job progress.
 */
namespace RalmeRen.Common
{
    public interface IProgressService
    {
        void Init(long bytes, int files);
        void SetNumberOfJobs(int numberOfJobs);
        void UpdateJobNumber(int jobNumber);
        void JobCompleted();
        void UpdateProgress(int fileCount, double progress);
    }
}
