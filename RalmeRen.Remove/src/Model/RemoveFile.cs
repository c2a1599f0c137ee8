// ReSharper disable once CheckNamespace
namespace RalmeRen.Remove.Model
{
    /// <summary>
    /// A file entry for removal that adds an optional clip id to the base file's id and file name.
    /// </summary>
    public class RemoveFile : Common.Model.File
    {
        /// <summary>
        /// Null when the source File element has no ClipID attribute.
        /// </summary>
        public string ClipId { get; private set; }

        public RemoveFile(string id, string fileName, string clipId) : base(id, fileName)
        {
            ClipId = clipId;
        }
    }
}
