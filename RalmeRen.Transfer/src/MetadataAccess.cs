/*
 * Finds the push file whose Id equals a given key and returns its clip id, file id, name, size and
 * resolution as a string dictionary, using the same five keys as the archive metadata built in
 * BuildArchiveRequest.
 */
using System.Collections.Generic;
using System.Linq;
using RalmeRen.Transfer.Model;

namespace RalmeRen.Transfer
{
  class MetadataAccess
  {
    private readonly IEnumerable<PushFile> _pushFiles;

    public MetadataAccess(IEnumerable<PushFile> pushFiles)
    {
      _pushFiles = pushFiles;
    }
    public IDictionary<string, string> GetMetadataValue(string key)
    {
      // First throws if no file's Id equals key, and if several match, the earliest in the
      // sequence wins; a file with a null Id throws before any comparison.
      var matchedFile = _pushFiles.First(f=>f.Id.Equals(key));
      return new Dictionary<string, string>
             {
               {"clipId", matchedFile.ClipId},
               {"fileId", matchedFile.Id},
               {"fileName", matchedFile.FileName},
               {"fileSize", matchedFile.FileSize.ToString()},
               {"fileResolution", matchedFile.Resolution}
             };
    }
  }
}
