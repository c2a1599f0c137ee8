/*
 * Starts a broker restore job for a pull action and builds its response list. StartJob splits the
 * files into whole-file restores keyed by file Id and segment restores keyed by partial file name
 * plus byte range. It logs both counts and sends a single restore request covering both groups, on
 * the "*" broker name, through the interfaces' Execute wrapper. Response files are built
 * separately from the action's own files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using log4net;
using log4net.Util;
using RalmeRen.Common;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;
using RalmeRen.Transfer.Lang;
using RalmeRen.Transfer.Model;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace RalmeRen.Transfer
{
  class SpectraRioBrokerReadJobStarter : ISpectraRioBrokerJobStarter<PullAction<Unit>, PullFile>
  {
    private readonly ILog _log;
    private readonly string ALL_BROKERS="*";
    public SpectraRioBrokerReadJobStarter(ILog log)
    {
      _log = log;
    }

    public Type GetJobStarterType()
    {
      return GetType();
    }

    public IEnumerable<ResponseFile> GetResponseFiles(PullAction<Unit> action)
    {
      return action.Files.Select(ResponseFileForPullFile).ToArray();
    }

    public IJob StartJob(ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces, PullAction<Unit> action, IEnumerable<PullFile> files)
    {
      // A file with no segments, or with null Segments as response building also allows, is
      // restored whole; each segment of any file becomes its own partial restore.
      var fileNamesForFullObjects = GetFileNamesForFullObjects(files);
      var fileNamesForPartialObjects = GetFileNamesForPartialObjects(files);

      // The two counts are taken after grouping, so a file with three segments counts as three
      // partial objects.
      _log.DebugFormat(Resource.LogRequestingObjects, fileNamesForFullObjects.Count, fileNamesForPartialObjects.Count);

      var rioJob = spectraRioBrokerInterfaces.Execute(() =>
      {
        var request = CreateSpectraRioBrokerRestoreRequest(ALL_BROKERS, fileNamesForFullObjects, fileNamesForPartialObjects);
        return spectraRioBrokerInterfaces.Client.Restore(request);
      });

      _log.InfoFormat(Resource.LogCreateRestoreSpectraRioBrokerJob, rioJob.JobId, action.JobId);

      return rioJob;
    }

    /// <summary>
    /// Every response is marked completed regardless of job outcome; null Segments become an empty
    /// array.
    /// </summary>
    static ResponseFile ResponseFileForPullFile(PullFile file)
    {
      var id = file.Id;
      var name = file.FileName;
      const bool completed = true;
      var segments = file.Segments ?? new Segment[0];
      var responseSegments = segments.Select(SegmentToResponseSegment);
      return new ResponseFile(id, name, completed, responseSegments.ToArray());
    }

    static Dictionary<string, string> GetFileNamesForFullObjects(IEnumerable<PullFile> files)
    {
      // ToDictionary throws ArgumentException when two whole files share an Id.
      return files.Where(file => file.Segments == null || !file.Segments.Any()).ToDictionary(file => file.Id, file => file.FileName);
    }

    /// <summary>
    /// The key pairs the partial file name with its range, so one file Id can own many entries; two
    /// segments with the same partial name and offsets make Add throw ArgumentException.
    /// </summary>
    static Dictionary<Tuple<string, ByteRange>, string> GetFileNamesForPartialObjects(IEnumerable<PullFile> files)
    {
      var segmentToFile = new Dictionary<Tuple<string, ByteRange>, string>();

      foreach (var file in files)
        foreach (var segment in file.Segments ?? new Segment[0])
        {
          segmentToFile.Add(
            Tuple.Create(segment.PartialFileName, new ByteRange(segment.StartOffset, segment.EndOffset - 1)),
            file.Id);
        }

      return segmentToFile;
    }

    static ResponseSegment SegmentToResponseSegment(Segment segment)
    {
      // The response keeps the original EndOffset, not the reduced one sent to the broker.
      return new ResponseSegment(segment.StartOffset, segment.EndOffset, segment.PartialFileName, true);
    }

    /// <summary>
    /// Whole-file entries come first and carry the file Id and its file URI; segment entries
    /// follow, carrying the owning file Id, the partial file's URI and the byte range. Both lists
    /// are lazy and are enumerated only when the request consumes them.
    /// </summary>
    RestoreRequest CreateSpectraRioBrokerRestoreRequest(string brokerName, Dictionary<string, string> fileNamesForFullObjects, Dictionary<Tuple<string, ByteRange>, string> fileNamesForPartialObjects)
    {
      var restoreFiles = fileNamesForFullObjects
        .Select(f =>
        {
          return new RestoreFile(f.Key, f.Value.ToFileUri());
        });

      var restoreSegments = fileNamesForPartialObjects
        .Select(f =>
        {
          return new RestoreFile(f.Value, f.Key.Item1.ToFileUri(), f.Key.Item2);
        });

      return new RestoreRequest(brokerName, restoreFiles.Concat(restoreSegments), autoEject: true);
    }
  }
}
