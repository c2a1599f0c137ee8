/*
 * Holds four strings for a pull file, set only by the constructor. ToString prints them after the
 * type name, in constructor order.
 */
namespace RalmeRen.Transfer.Model
{
    class LegacyPullFile
    {
        public string Type { get; private set; }
        public string ArchiveID { get; private set; }
        public string TapeName { get; private set; }
        public string MediaDirectory { get; private set; }

        public LegacyPullFile(string type, string archiveID, string tapeName, string mediaDirectory)
        {
            Type = type;
            ArchiveID = archiveID;
            TapeName = tapeName;
            MediaDirectory = mediaDirectory;
        }

        public override string ToString()
        {
            // Example: new LegacyPullFile("a", "b", "c", "d") gives "LegacyPullFile (a, b, c, d)".
            // A null value prints as empty text.
            return $"{nameof(LegacyPullFile)} ({Type}, {ArchiveID}, {TapeName}, {MediaDirectory})";
        }
    }
}
