/*
 * Vendor settings produced by VendorParametersParser: vendor, version, session limit, block move
 * size and private data of a vendor-specific type. The values are fixed after construction;
 * Version is filled from the DLLVersion element.
 */
namespace RalmeRen.Common.Model
{
    public class VendorParameters<TPrivateData>
    {
        public string Vendor { get; private set; }
        public string Version { get; private set; }
        public int MaxSessions { get; private set; }
        public int BlockMoveSize { get; private set; }
        public TPrivateData PrivateData { get; private set; }

        public VendorParameters(string vendor, string version, int maxSessions, int blockMoveSize, TPrivateData privateData)
        {
            Vendor = vendor;
            Version = version;
            MaxSessions = maxSessions;
            BlockMoveSize = blockMoveSize;
            PrivateData = privateData;
        }
    }
}
