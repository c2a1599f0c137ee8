/*
 * A transfer action for pushing files. Unlike a pull action it passes its partition through to the
 * shared base, and it adds no fields of its own.
 */
using System.Collections.Generic;
using RalmeRen.Common.Model;

namespace RalmeRen.Transfer.Model
{
    internal class PushAction<TPrivateData> : TransferAction<TPrivateData, PushFile>
    {
        public PushAction(VendorParameters<TPrivateData> vendorParameters, string id, string name, string sessionId, string jobId, string partition, IEnumerable<PushFile> files)
            : base(vendorParameters, id, name, sessionId, jobId, partition, files)
        {
        }
    }
}
