// Stand-in for the maker's LID57x programs (Soft57x, Custom Names, Menu creator, History extractor,
// LID57x Wizard) and for the toolbox's setup, none of which can be had here: it says which program it
// stands in for (its own path and arguments) on standard output, adds that line to the file that the
// environment variable LID57X_TOOL_LOG names, if any, and exits.
using System;
using System.IO;
using System.Reflection;

namespace LID57xTool
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var line = "Stand-in for " + Assembly.GetEntryAssembly().Location + " " + string.Join(" ", args);
            Console.WriteLine(line);
            var log = Environment.GetEnvironmentVariable("LID57X_TOOL_LOG");
            if (!string.IsNullOrEmpty(log))
            {
                File.AppendAllText(log, line + Environment.NewLine);
            }
        }
    }
}
