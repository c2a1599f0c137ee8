/*
 * A file to push that adds a clip id, a resolution and a size to the common id and name. The
 * constructor takes the clip id before the id.
 */
namespace RalmeRen.Transfer.Model
{
    class PushFile : RalmeRen.Common.Model.File
    {
        public string ClipId { get; private set; }
        public string Resolution { get; private set; }
        public long FileSize { get; private set; }

        public PushFile(string clipId, string id, string fileName, string resolution, long fileSize)
            :base(id , fileName)
        {
            ClipId = clipId;
            Resolution = resolution;
            FileSize = fileSize;
        }
    }
}
