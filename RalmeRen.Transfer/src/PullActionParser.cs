/*
 * Turns a DET XML element into a PullAction, reading its required children with ElementOrThrow and
 * handing DETVendorParams to an injected parser. The file list comes in one of two formats, chosen
 * by whether the first File has an ID child. In the current format each File carries an ID, a
 * Filename and optional byte segments. Otherwise every File is read as a legacy entry, and the
 * broker is asked, through its Execute wrapper, for the objects related to that entry's ArchiveID;
 * each returned object becomes a whole-file PullFile under the entry's MediaDirectory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using log4net;
using RalmeRen.Configuration.Common;
using RalmeRen.Common.Model;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Model;
using RalmeRen.Transfer.Model;

namespace RalmeRen.Transfer
{
  class PullActionParser<TPrivateData>:IParser<PullAction<TPrivateData>>
  {
    private readonly ILog _log;
    private readonly IParser<VendorParameters<TPrivateData>> _vendorParametersParser;
    private readonly ISpectraRioBrokerInterfaces _spectraRioBrokerInterfaces;
    /// <summary>
    /// Sent as the broker name of every relationship request in the legacy path.
    /// </summary>
    private readonly string ALL_BROKERS = "*";
    public PullActionParser(ILog log, IParser<VendorParameters<TPrivateData>> vendorParametersParser, IResource<ISpectraRioBrokerInterfaces> resource)
    {
      _log = log;
      _vendorParametersParser = vendorParametersParser;
      // The broker interfaces are fetched once here and reused by every Parse call on this
      // instance.
      _spectraRioBrokerInterfaces = resource.GetResource();
    }

    public PullAction<TPrivateData> Parse(XContainer doc)
    {
      XElement detElement = doc.ElementOrThrow("DET");

      XElement metadata = detElement.ElementOrThrow("Metadata");

      return new PullAction<TPrivateData>(
          _vendorParametersParser.Parse(detElement.ElementOrThrow("DETVendorParams")),
          metadata.ElementOrThrow("ID").Value,
          metadata.ElementOrThrow("Name").Value,
          detElement.ElementOrThrow("SessionID").Value,
          detElement.ElementOrThrow("JobID").Value,
          detElement.Element("BestEffortRestore") != null,
          GetFilesToRestore(detElement));
    }

    private IEnumerable<PullFile> GetFilesToRestore(XElement root)
    {
      var files = root.ElementOrThrow("Filelist").Elements("File");
      // Only the first File decides the format, so a list that mixes formats is read entirely in
      // whichever format the first File uses.
      if (IsLegacyXmlPayload(files))
      {

        var legacyPullFiles = files.Select(ParseLegacyPullFile).ToList();

        IList<PullFile> processedPullFiles = new List<PullFile>();
        foreach (var legacyPullFile in legacyPullFiles)
        {
          // Each legacy entry costs one broker call, and its objects are appended in entry order.
          var objects = _spectraRioBrokerInterfaces.Execute(() =>
          {
            var request = new GetBrokerRelationshipRequest(ALL_BROKERS, legacyPullFile.ArchiveID);
            return _spectraRioBrokerInterfaces.Client.GetBrokerRelationship(request).Objects;
          });
          foreach (var obj in objects)
          {
            var id = obj.Name;
            // Path.Combine joins the directory and the object's stored name, so "D:\media" and
            // "clip.mxf" give "D:\media\clip.mxf"; a rooted name replaces the directory entirely.
            var filename = Path.Combine(legacyPullFile.MediaDirectory, obj.Metadata["Name"]);
            // With no segments, the read job starter restores each such object whole.
            processedPullFiles.Add(new PullFile(id, filename, Enumerable.Empty<Segment>()));
          }
        }

        return processedPullFiles;
      }

      // ToList forces every File to be parsed here, so a malformed entry fails inside Parse rather
      // than on later enumeration.
      return files.Select(ParsePullFile).ToList();
    }

    /// <summary>
    /// Any exception means legacy, including InvalidOperationException from First on an empty list;
    /// that case then returns an empty result without any broker call. The exception is logged at
    /// error level before falling back.
    /// </summary>
    private bool IsLegacyXmlPayload(IEnumerable<XElement> files)
    {
      try
      {
        files.First().ElementOrThrow("ID");
        return false;
      }
      catch (Exception e)
      {
        if (_log.IsErrorEnabled)
        {
          _log.Error(e.Message, e);
        }
        if (_log.IsInfoEnabled)
        {
          _log.Info("Trying to restore using legacy xml payload");
        }
        return true;
      }
    }

    private static PullFile ParsePullFile(XElement file)
    {
      var segments = file.Element("Segments");
      var id = file.ElementOrThrow("ID").Value;
      var name = file.ElementOrThrow("Filename").Value;
      // Segments is optional; when it is absent the file gets an empty segment list and is later
      // restored whole.
      var partialFiles = segments == null
                           ? Enumerable.Empty<Segment>()
                           : segments.Elements("Segment").Select(ParseSegment).ToList();

      return new PullFile(id, name, partialFiles);
    }

    private static LegacyPullFile ParseLegacyPullFile(XElement file)
    {
      return new LegacyPullFile(
        type: file.ElementOrThrow("Type").Value,
        archiveID: file.ElementOrThrow("ArchiveID").Value,
        tapeName: file.ElementOrThrow("TapeName").Value,
        mediaDirectory: file.ElementOrThrow("MediaDirectory").Value);
    }

    /// <summary>
    /// long.Parse throws FormatException on non-numeric offsets. EndOffset is stored as given, and
    /// the read job starter treats it as one past the last byte.
    /// </summary>
    private static Segment ParseSegment(XElement segment)
    {
      return new Segment(
        startOffset: long.Parse(segment.ElementOrThrow("StartOffset").Value),
        endOffset: long.Parse(segment.ElementOrThrow("EndOffset").Value),
        partialFileName: segment.ElementOrThrow("PartialFilename").Value);
    }
  }
}
