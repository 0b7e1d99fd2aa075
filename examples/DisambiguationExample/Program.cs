using System;
using System.Collections.Generic;
using System.IO;
using TabsStudioDisambiguator;

namespace DisambiguationExample
{
    /// <summary>
    /// Prints the fewest directories that tell the paths given on the command line apart, and
    /// each path's title shortened to that level.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            List<string> paths = new List<string>(args);
            uint level = DirectoryPathDisambiguation.SelectDisambiguationLevel(paths);
            Console.WriteLine("level: " + level);
            foreach (string path in paths)
            {
                Console.WriteLine(path + " -> " + DirectoryPathDisambiguation.GetDirectoryPath(path, level, Path.DirectorySeparatorChar));
            }
        }
    }
}
