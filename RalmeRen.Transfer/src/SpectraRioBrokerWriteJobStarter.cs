/*
 * Starts a broker archive job for a push action. StartJob builds one archive request covering all
 * files and submits it through Execute. The request names the action's Partition as the broker
 * when one is set, and otherwise the broker name from the interfaces' arguments. Each file is sent
 * keyed by its Id, with its file URI, size and a five-entry metadata dictionary. Response files
 * echo each pushed file as completed with no segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using RalmeRen.Common;
using RalmeRen.Common.Model;
using RalmeRen.Configuration.Common;
using RalmeRen.Transfer.Lang;
using RalmeRen.Transfer.Model;
using SpectraLogic.SpectraRioBrokerClient.Calls;
using SpectraLogic.SpectraRioBrokerClient.Model;

namespace RalmeRen.Transfer
{
  class SpectraRioBrokerWriteJobStarter:ISpectraRioBrokerJobStarter<PushAction<Unit>, PushFile>
  {
    private readonly ILog _log;

    public SpectraRioBrokerWriteJobStarter(ILog log)
    {
      _log = log;
    }

    public Type GetJobStarterType()
    {
      return GetType();
    }

    public IEnumerable<ResponseFile> GetResponseFiles(PushAction<Unit> action)
    {
      // Unlike the read starter, this is not materialised, so each enumeration rebuilds the
      // response objects.
      return action.Files.Select(f => new ResponseFile(f.Id, f.FileName, true, Enumerable.Empty<ResponseSegment>()));
    }

    public IJob StartJob(ISpectraRioBrokerInterfaces spectraRioBrokerInterfaces, PushAction<Unit> action, IEnumerable<PushFile> files)
    {
      // Count() enumerates files once for this log line, and the request enumerates them again
      // later.
      _log.DebugFormat(Resource.LogCheckingObjectStatus, files.Count());
      var rioJob = spectraRioBrokerInterfaces.Execute(() =>
      {
        ArchiveRequest request;
        // Any non-null Partition wins, including an empty string; only null falls back to the
        // configured broker name.
        if (action.Partition != null)
        {
          _log.Info("Using the partition '" + action.Partition + "' to archive this request");
          request = BuildArchiveRequest(action.Partition, files);
        }
        else
        {
          request = BuildArchiveRequest(spectraRioBrokerInterfaces.ArgumentsInfo.BrokerName, files);
        }
        return spectraRioBrokerInterfaces.Client.Archive(request);
      });

      _log.InfoFormat(Resource.LogCreateArchiveSpectraRioBrokerJob, rioJob.JobId, action.JobId);

      return rioJob;
    }

    static ArchiveRequest BuildArchiveRequest(string brokerName, IEnumerable<PushFile> files)
    {
      var archiveFiles = files
        .Select(f =>
                  {
                    // These keys match those returned by MetadataAccess.GetMetadataValue, so both
                    // describe a file with the same fields.
                    var metadata = new Dictionary<string, string>
                                     {
                                       {"clipId", f.ClipId},
                                       {"fileId", f.Id},
                                       {"fileName", f.FileName},
                                       {"fileSize", f.FileSize.ToString()},
                                       {"fileResolution", f.Resolution}
                                     };
                    return new ArchiveFile(f.Id, f.FileName.ToFileUri(), f.FileSize, metadata, false);
                  });
      // All files go into a single request with autoEject set.
      return new ArchiveRequest(brokerName, archiveFiles, autoEject: true);
    }
  }
}
