/*
 * Contract for polling and cancelling one broker job.
 */
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace RalmeRen.Common
{
    public interface ISpectraRioBrokerJobUtils
    {
        IJob Check(IProgressService progressService);
        void Cancel();
    }
}
