/*
 * Holds one parsed remove request: the vendor parameters and the list of files to delete, both set
 * once by the constructor and exposed read-only.
 */
using System.Collections.Generic;

// ReSharper disable CheckNamespace
namespace RalmeRen.Remove.Model
{
    public class RemoveAction<TPrivateData>
    {
        public Common.Model.VendorParameters<TPrivateData> VendorParameters { get; private set; }
        public IEnumerable<RemoveFile> Files { get; private set; }

        public RemoveAction(Common.Model.VendorParameters<TPrivateData> vendorParameters, IEnumerable<RemoveFile> files)
        {
            VendorParameters = vendorParameters;
            Files = files;
        }
    }
}
