/*
 * Returns user-facing texts by key. An embedded resource named strings is parsed into a static
 * dictionary on the first call and reused afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Com.Evletro.Common.I18n
{
    public static class I18n
    {
        private static Dictionary<string, string> _texts;

        /// <summary>The text of a key in the strings file, whose lines read key=text.</summary>
        public static string Get(string key)
        {
            if (_texts == null)
            {
                using (var reader = new StreamReader(typeof(I18n).Assembly.GetManifestResourceStream("strings")))
                {
                    // Each line is split at its first '=' only and the text is trimmed, so "a=b=c"
                    // maps a to "b=c". Lines without '=' are skipped, and a repeated key makes
                    // ToDictionary throw.
                    _texts = reader.ReadToEnd().Split('\n').Select(line => line.Split('=', 2)).Where(pair => pair.Length == 2)
                        .ToDictionary(pair => pair[0], pair => pair[1].Trim());
                }
            }
            return _texts[key];
        }
    }
}
