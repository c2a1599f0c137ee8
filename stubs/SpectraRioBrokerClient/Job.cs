// Stand-in for the broker server (see README.md): an archive or restore job that copies its
// files one after another in the background, and the snapshots that GetJob reports of it.
using System;
using System.Collections.Generic;
using System.Linq;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace SpectraLogic.SpectraRioBrokerClient
{
    internal class JobStep
    {
        public string Name { get; private set; }
        public long Size { get; private set; }
        public Action Transfer { get; private set; }

        public JobStep(string name, long size, Action transfer)
        {
            Name = name;
            Size = size;
            Transfer = transfer;
        }
    }

    internal class Job
    {
        private readonly object _lock = new object();
        private readonly IList<JobStep> _steps;
        private readonly JobFileStatus[] _files;
        private JobStatusEnum _status = JobStatusEnum.InProgress;
        private string _message = "Job is in progress";
        private int _done;

        public Guid JobId { get; private set; }

        private bool IsCanceled
        {
            get { lock (_lock) { return _status == JobStatusEnum.Canceled; } }
        }

        public Job(IList<JobStep> steps)
        {
            JobId = Guid.NewGuid();
            _steps = steps;
            _files = steps.Select(s => new JobFileStatus { Name = s.Name, Status = "Pending", StatusMessage = string.Empty }).ToArray();
        }

        /// <summary>
        /// A file that fails does not stop the others; a cancel stops before the next file.
        /// </summary>
        public void Run()
        {
            for (var i = 0; i < _steps.Count && !IsCanceled; i++)
            {
                var file = new JobFileStatus { Name = _steps[i].Name, Status = "Completed", StatusMessage = string.Empty };
                try
                {
                    _steps[i].Transfer();
                }
                catch (Exception e)
                {
                    file.Status = "Failed";
                    file.StatusMessage = e.Message;
                }
                lock (_lock)
                {
                    if (_status == JobStatusEnum.Canceled)
                    {
                        return;
                    }
                    _files[i] = file;
                    _done++;
                }
            }

            lock (_lock)
            {
                var failed = _files.Count(f => f.Status != "Completed");
                _status = failed == 0 ? JobStatusEnum.Completed : failed == _files.Length ? JobStatusEnum.Failed : JobStatusEnum.Completed_With_Errors;
                _message = failed == 0 ? "Job completed" : failed + " of " + _files.Length + " files failed";
            }
        }

        /// <summary>
        /// A job that has already ended keeps its status.
        /// </summary>
        public void Cancel()
        {
            lock (_lock)
            {
                if (_status == JobStatusEnum.InProgress)
                {
                    _status = JobStatusEnum.Canceled;
                    _message = "Job was canceled";
                }
            }
        }

        public IJob Snapshot()
        {
            lock (_lock)
            {
                return new JobSnapshot
                {
                    JobId = JobId,
                    Status = new JobStatus { Status = _status, Message = _message },
                    FilesTransferred = _files.Count(f => f.Status == "Completed"),
                    Progress = _files.Length == 0 ? 1 : (double)_done / _files.Length,
                    TotalSizeInBytes = _steps.Sum(s => s.Size),
                    NumberOfFiles = _files.Length,
                    Files = _files.ToList()
                };
            }
        }

        private class JobSnapshot : IJob
        {
            public Guid JobId { get; set; }
            public JobStatus Status { get; set; }
            public int FilesTransferred { get; set; }
            public double Progress { get; set; }
            public long TotalSizeInBytes { get; set; }
            public int NumberOfFiles { get; set; }
            public IEnumerable<JobFileStatus> Files { get; set; }
        }
    }
}
