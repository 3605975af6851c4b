// Stand-in for the maker's template library's talk with the LID57x reader (a device that can't be had
// here): the firmware line that the plugged-in reader answers is read afresh on each call from the file
// that the environment variable LID57X_READER names. No variable, no file or an empty file: no reader.
using System;
using System.IO;

namespace CysavexIdTemplate
{
    public static class VersionChecker
    {
        public static string GetReaderVersion()
        {
            var path = Environment.GetEnvironmentVariable("LID57X_READER");
            return string.IsNullOrEmpty(path) || !File.Exists(path) ? "" : File.ReadAllText(path).Trim();
        }
    }
}
