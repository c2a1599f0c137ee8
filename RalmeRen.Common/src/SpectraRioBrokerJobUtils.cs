/*
 * Polls and cancels one job on the broker by its job id, sending each request through the
 * interfaces wrapper's Execute. Check fetches the job again, copies its transferred-file count and
 * progress into the given progress service, and returns the fresh job so the caller can read its
 * state.
 */
using System;
using log4net;
using log4net.Config;
using SpectraLogic.SpectraRioBrokerClient;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Model;
using RalmeRen.Configuration.Common;

namespace RalmeRen.Common
{
    public class SpectraRioBrokerJobUtils : ISpectraRioBrokerJobUtils
    {
        private readonly ISpectraRioBrokerInterfaces _spectraRioBrokerInterfaces;
        private readonly ILog _log = LogManager.GetLogger("SpectraRioBrokerClientJobUtils");

        public SpectraRioBrokerJobUtils(ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces, IJob job)
        {
            _spectraRioBrokerInterfaces = spectraRioBrokerInterfaces;
            Job = job;
        }

        private IJob Job { get; set; }

        public IJob Check(IProgressService progressService)
        {
            _log.Debug($"Checking SpectraRioBroker job {Job.JobId} status");
            var checkJob = _spectraRioBrokerInterfaces.Execute(() =>
            {
                var getJobRequest = new GetJobRequest(Job.JobId);
                return _spectraRioBrokerInterfaces.Client.GetJob(getJobRequest);
            });

            // UpdateProgress replaces the earlier values, so each check reports the broker's
            // latest totals for this job.
            progressService.UpdateProgress(checkJob.FilesTransferred, checkJob.Progress);

            return checkJob;
        }
 
        public void Cancel()
        {
            _log.Debug($"Cancel SpectraRioBroker job {Job.JobId}");
            _spectraRioBrokerInterfaces.Execute(() =>
            {
                var cancel = new CancelRequest(Job.JobId);
                return _spectraRioBrokerInterfaces.Client.Cancel(cancel);
            });
        }
    }
}
