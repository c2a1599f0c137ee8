/*
 * Builds VendorParameters from an element's Vendor, DLLVersion, MaxSessions, BlockMoveSize and
 * PrivateData children. PrivateData is passed to the injected parser for the vendor-specific type.
 */
using System.Xml.Linq;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;

namespace RalmeRen.Common
{
    public class VendorParametersParser<TPrivateData> : IParser<VendorParameters<TPrivateData>>
    {
        private readonly IParser<TPrivateData> _privateDataParser;

        public VendorParametersParser(IParser<TPrivateData> privateDataParser)
        {
            _privateDataParser = privateDataParser;
        }

        public VendorParameters<TPrivateData> Parse(XContainer vendorParametersElement)
        {
            // If a child is missing, Element returns null and .Value throws
            // NullReferenceException. Non-numeric or out-of-range counts make int.Parse throw.
            return new VendorParameters<TPrivateData>(
                vendorParametersElement.Element("Vendor").Value,
                vendorParametersElement.Element("DLLVersion").Value,
                int.Parse(vendorParametersElement.Element("MaxSessions").Value),
                int.Parse(vendorParametersElement.Element("BlockMoveSize").Value),
                _privateDataParser.Parse(vendorParametersElement.Element("PrivateData")));
        }
    }
}
