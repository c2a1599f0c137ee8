// Stand-in for the broker's .NET client library (see README.md): the calls that the plug-in and
// the configuration tool make.
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace SpectraLogic.SpectraRioBrokerClient
{
    public interface ISpectraRioBrokerClient
    {
        CreateTokenResponse CreateToken(CreateTokenRequest request);
        void UpdateToken(string token);
        IJob Archive(ArchiveRequest request);
        IJob Restore(RestoreRequest request);
        IJob GetJob(GetJobRequest request);
        IJob Cancel(CancelRequest request);
        void DeleteFile(DeleteFileRequest request);
        Broker GetBroker(GetBrokerRequest request);
        BrokerRelationship GetBrokerRelationship(GetBrokerRelationshipRequest request);
    }
}
