using System.Collections.Generic;
using System.Linq;

namespace RalmeRen.Transfer.Lang
{
    static class StringExtensions
    {
        public static string ToFileUri(this string str)
        {
            var delimitersToBeEscaped = new Dictionary<string, string> {
                { "<", "%3C" },
                { ">", "%3E" },
                { "#", "%23" },
                { "\"", "%22" },
            };
            var unwiseCharsToBeEscaped = new Dictionary<string, string> {
                { "{", "%7B" },
                { "}", "%7D" },
                { "|", "%7C" },
                { "\\", "%5C" },
                { "^", "%5E" },
                { "[", "%5B" },
                { "]", "%5D" },
                { "`", "%60" },
            };
            // The two maps share no keys, so the merged dictionary holds all twelve entries.
            var charsToBeEscaped = delimitersToBeEscaped.Union(unwiseCharsToBeEscaped).ToDictionary(k => k.Key, v => v.Value);

            // Percent signs are encoded before any %XX is inserted, so the escapes added here and
            // in the loop are not encoded a second time.
            var fileUri = string.Format("{0}{1}", "file://", str.Replace("\\", "/").Replace("%", "%25").Replace(" ", "%20"));
            foreach (KeyValuePair<string, string> kvp in charsToBeEscaped)
            {
                fileUri = fileUri.Replace(kvp.Key, kvp.Value);
            }
            return fileUri;
        }
    }
}
