using System;
using System.IO;

namespace BelteTix.findpath
{
    /// <summary>
    /// データファイルは実行ファイルの横にある
    /// </summary>
    internal static class FindPath
    {
        internal static string GetDataFilePath(string fileName)
        {
            // Resolves against the application base directory, so the working directory at launch
            // does not matter.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }
    }
}
