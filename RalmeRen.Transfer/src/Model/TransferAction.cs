/*
 * Shared base for push and pull actions: vendor parameters, identifiers, partition and the file
 * sequence. The constructor sets all of them. TFile must derive from the common file type.
 */
using System.Collections.Generic;
using RalmeRen.Common.Model;

namespace RalmeRen.Transfer.Model
{
    abstract class TransferAction<TPrivateData, TFile> where TFile : RalmeRen.Common.Model.File
    {
        public VendorParameters<TPrivateData> VendorParameters { get; private set; }
        public string Id { get; private set; }
        public string Name { get; private set; }
        public string SessionId { get; private set; }
        public string JobId { get; private set; }
        public string Partition { get; private set; }
        /// <summary>
        /// Only Files can be replaced after construction, through its protected internal setter, so
        /// derived classes or code in the same assembly may swap the file list.
        /// </summary>
        public IEnumerable<TFile> Files { get; protected internal set; }

        public TransferAction(VendorParameters<TPrivateData> vendorParameters, string id, string name, string sessionId, string jobId, string partition, IEnumerable<TFile> files)
        {
            VendorParameters = vendorParameters;
            Id = id;
            Name = name;
            SessionId = sessionId;
            JobId = jobId;
            Partition = partition;
            Files = files;
        }
    }
}
