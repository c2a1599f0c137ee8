/*
 * Builds a PushAction from the DET element of a document, reading required children with
 * ElementOrThrow. It passes DETVendorParams to the injected parser and turns each File under
 * Filelist into a PushFile through ParsePushFile.
 */
using System.Linq;
using System.Xml.Linq;
using RalmeRen.Configuration.Common;
using RalmeRen.Common.Model;
using RalmeRen.Transfer.Model;

namespace RalmeRen.Transfer
{
  /// <summary>
  /// Parses the archive XML into a push action.
  /// </summary>
  class PushActionParser<TPrivateData>:IParser<PushAction<TPrivateData>>
  {
    /// <summary>
    /// Injected parser for the DETVendorParams element, so this parser works for any TPrivateData
    /// type.
    /// </summary>
    private readonly IParser<VendorParameters<TPrivateData>> _vendorParametersParser;

    public PushActionParser(IParser<VendorParameters<TPrivateData>> vendorParametersParser)
    {
      _vendorParametersParser = vendorParametersParser;
    }

    public PushAction<TPrivateData> Parse(XContainer doc)
    {
      XElement detElement = doc.ElementOrThrow("DET");

      XElement metadata = detElement.ElementOrThrow("Metadata");
      // Partition is optional; null means the configured broker name is used.
      XElement partition = detElement.Element("Partition");
      // Files keep the document order of the File elements, and an empty Filelist gives an empty
      // list. ToList makes the file parsing run here rather than lazily later.
      return new PushAction<TPrivateData>(
        vendorParameters: _vendorParametersParser.Parse(detElement.ElementOrThrow("DETVendorParams")),
        id: metadata.ElementOrThrow("ID").Value,
        name: metadata.ElementOrThrow("Name").Value,
        sessionId: detElement.ElementOrThrow("SessionID").Value,
        jobId: detElement.ElementOrThrow("JobID").Value,
        partition: partition == null ? null : partition.Value,
        files: detElement.ElementOrThrow("Filelist").Elements("File").Select(ParsePushFile).ToList());
    }

    private static PushFile ParsePushFile(XElement fileElement)
    {
      // long.Parse uses the current culture: "1048576" becomes 1048576, a non-numeric value throws
      // FormatException, and a value beyond the long range throws OverflowException.
      return new PushFile(

        clipId: fileElement.Attribute("ClipID").Value,
        id: fileElement.ElementOrThrow("ID").Value,
        fileName: fileElement.ElementOrThrow("Filename").Value,
        resolution: fileElement.ElementOrThrow("Resolution").Value,
        fileSize: long.Parse(fileElement.ElementOrThrow("Filesize").Value)
        );
    }
  }
}
