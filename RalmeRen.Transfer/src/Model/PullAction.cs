/*
 * A transfer action for pulling files that adds one flag to the shared action fields. Pull actions
 * carry no partition, so the base always gets an empty string.
 */
using System.Collections.Generic;
using RalmeRen.Common.Model;

namespace RalmeRen.Transfer.Model
{
    internal class PullAction<TPrivateData> : TransferAction<TPrivateData, PullFile>
    {
        public bool BestEffortRestore { get; private set; }

        public PullAction(VendorParameters<TPrivateData> vendorParameters, string id, string name, string sessionId, string jobId, bool bestEffortRestore, IEnumerable<PullFile> files)
            : base(vendorParameters, id, name, sessionId, jobId, string.Empty, files)
        {
            BestEffortRestore = bestEffortRestore;
        }
    }
}
