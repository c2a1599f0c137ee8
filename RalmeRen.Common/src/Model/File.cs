/*
 * Identifies a file by id and name; it is the base of ResponseFile.
 */
namespace RalmeRen.Common.Model
{
    public class File
    {
        public string Id { get; private set; }
        public string FileName { get; private set; }
        
        public File(string id, string fileName)
        {
            Id = id;
            FileName = fileName;
        }
    }
}
