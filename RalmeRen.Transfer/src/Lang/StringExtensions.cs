using System.Collections.Generic;
using System.Linq;

namespace RalmeRen.Transfer.Lang
{
    static class StringExtensions
    {
        public static string ToFileUri(this string str)
        {
            var PathCharsToBeEscaped = new Dictionary<string, string> {
                { "<", "%3C" },
                { ">", "%3E" },
                { "#", "%23" },
                { "\"", "%22" },
            };
            var PathCharsToBeEscaped2 = new Dictionary<string, string> {
                { "{", "%7B" },
                { "}", "%7D" },
                { "|", "%7C" },
                { "\\", "%5C" },
                { "^", "%5E" },
                { "[", "%5B" },
                { "]", "%5D" },
                { "`", "%60" },
            };
            var fedCharsToBeEscaped = PathCharsToBeEscaped.Union(PathCharsToBeEscaped2).ToDictionary(k => k.Key, v => v.Value);

            var fileUri = System.String.Format("{0}{1}", "file://", str.Replace("\\", "/").Replace("%", "%25").Replace(" ", "%20"));
            foreach (KeyValuePair<string, string> kvp in fedCharsToBeEscaped)
            {
                fileUri = fileUri.Replace(kvp.Key, kvp.Value);
            }
            return fileUri;
        }
    }
}
