// Stand-in for the broker's .NET client library (see README.md): what the calls return.
using System;
using System.Collections.Generic;

namespace SpectraLogic.SpectraRioBrokerClient.Model
{
    public enum JobStatusEnum
    {
        InProgress,
        Completed,
        Completed_With_Errors,
        Failed,
        Canceled
    }

    public interface IJob
    {
        Guid JobId { get; }
        JobStatus Status { get; }
        int FilesTransferred { get; }
        /// <summary>
        /// The fraction of the job's files that are done, from 0 to 1.
        /// </summary>
        double Progress { get; }
        long TotalSizeInBytes { get; }
        int NumberOfFiles { get; }
        IEnumerable<JobFileStatus> Files { get; }
    }

    public class JobStatus
    {
        public JobStatusEnum Status { get; internal set; }
        public string Message { get; internal set; }

        public override string ToString()
        {
            return Status + ": " + Message;
        }
    }

    public class JobFileStatus
    {
        public string Name { get; internal set; }
        /// <summary>
        /// "Completed", "Failed", or "Pending" while the job has not reached the file.
        /// </summary>
        public string Status { get; internal set; }
        public string StatusMessage { get; internal set; }
    }

    public class CreateTokenResponse
    {
        public string Token { get; internal set; }
    }

    public class Broker
    {
        public string Name { get; internal set; }
    }

    public class BrokerObject
    {
        public string Name { get; internal set; }
        public IDictionary<string, string> Metadata { get; internal set; }
    }

    public class BrokerRelationship
    {
        public IEnumerable<BrokerObject> Objects { get; internal set; }
    }
}
