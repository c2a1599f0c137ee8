// Stand-in for the broker's .NET client library (see README.md): the requests, each holding what
// its caller passes.
using System;
using System.Collections.Generic;
using System.Linq;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace SpectraLogic.SpectraRioBrokerClient.Calls
{
    public class CreateTokenRequest
    {
        public string Username { get; private set; }
        public string Password { get; private set; }

        public CreateTokenRequest(string username, string password)
        {
            Username = username;
            Password = password;
        }
    }

    public class ArchiveRequest
    {
        public string BrokerName { get; private set; }
        public IList<ArchiveFile> Files { get; private set; }
        public bool AutoEject { get; private set; }

        public ArchiveRequest(string brokerName, IEnumerable<ArchiveFile> files, bool autoEject)
        {
            BrokerName = brokerName;
            Files = files.ToList();
            AutoEject = autoEject;
        }
    }

    public class RestoreRequest
    {
        public string BrokerName { get; private set; }
        public IList<RestoreFile> Files { get; private set; }
        public bool AutoEject { get; private set; }

        public RestoreRequest(string brokerName, IEnumerable<RestoreFile> files, bool autoEject)
        {
            BrokerName = brokerName;
            Files = files.ToList();
            AutoEject = autoEject;
        }
    }

    public class GetJobRequest
    {
        public Guid JobId { get; private set; }

        public GetJobRequest(Guid jobId)
        {
            JobId = jobId;
        }
    }

    public class CancelRequest
    {
        public Guid JobId { get; private set; }

        public CancelRequest(Guid jobId)
        {
            JobId = jobId;
        }
    }

    public class DeleteFileRequest
    {
        public string BrokerName { get; private set; }
        public string FileName { get; private set; }

        public DeleteFileRequest(string brokerName, string fileName)
        {
            BrokerName = brokerName;
            FileName = fileName;
        }
    }

    public class GetBrokerRequest
    {
        public string BrokerName { get; private set; }

        public GetBrokerRequest(string brokerName)
        {
            BrokerName = brokerName;
        }
    }

    public class GetBrokerRelationshipRequest
    {
        public string BrokerName { get; private set; }
        public string Relationship { get; private set; }

        public GetBrokerRelationshipRequest(string brokerName, string relationship)
        {
            BrokerName = brokerName;
            Relationship = relationship;
        }
    }
}
