/*
 * Shortens a four-part dotted version string by dropping trailing "0" parts, keeping the first
 * part.
 */
using System;

namespace BralaTix
{
    public class ParizFileVersion
    {
        public static string ProcessFileVersion(string fileVersion)
        {
            string[] parts = fileVersion.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            // Empty segments are discarded before counting, so input without exactly four segments
            // is returned unchanged.
            if (parts.Length != 4) return fileVersion;

            string correctedFileVersion = parts[0];
            if (parts[1] != "0" || parts[2] != "0" || parts[3] != "0")
            {
                correctedFileVersion += "." + parts[1];
                if (parts[2] != "0" || parts[3] != "0")
                {
                    correctedFileVersion += "." + parts[2];
                    if (parts[3] != "0")
                    {
                        correctedFileVersion += "." + parts[3];
                    }
                }
            }

            return correctedFileVersion;
        }
    }
}
