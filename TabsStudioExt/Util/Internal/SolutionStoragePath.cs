/*
 * Picks the file that per-solution settings are saved to and loaded from. Three candidates are
 * tried in a fixed order: a hashed file in a directory set in the registry, a file in the
 * solution's .vs version subdirectory, and a file next to the solution. Saving takes the first
 * candidate that can be computed and creates its directory. Loading takes the first candidate
 * whose file already exists, so load can fall back further than save does.
 */
using System.IO;
using System.Text;

using EnvDTE80;

using Microsoft.Win32;

namespace TabsStudioExt.Util.Internal
{
    internal class SolutionStoragePath
    {
        DTE2 dte;
        string solutionFileExtension;
        string commonFileExtension;
        VsVersion version;

        public SolutionStoragePath(DTE2 dte, string solutionFileExtension, string commonFileExtension)
        {
            this.dte = dte;
            this.solutionFileExtension = solutionFileExtension;
            this.commonFileExtension = commonFileExtension;
            this.version = new VsVersion(dte);
        }

        /// <summary>
        /// The registry candidate wins whenever that value is set, even if its directory does not
        /// exist yet. The solution-root candidate always produces a path, so the result is never
        /// null here.
        /// </summary>
        public string FindSavePath()
        {
            string path = GetCommonSolutionSettingsFile();
            if (path == null)
            {
                path = GetVSSubdirFile();
                if (path == null)
                {
                    path = GetSolutionRootFile();
                }
            }

            CreateDirectoryForFile(path);

            return path;
        }

        public string FindLoadPath()
        {
            string path = GetCommonSolutionSettingsFile();
            if (path != null && File.Exists(path))
                return path;
            path = GetVSSubdirFile();
            if (path != null && File.Exists(path))
                return path;
            path = GetSolutionRootFile();
            if (path != null && File.Exists(path))
                return path;
            return null;
        }

        string GetSolutionRootFile()
        {
            // Path.ChangeExtension supplies the dot, so C:\src\Foo.sln with extension "tss"
            // becomes C:\src\Foo.tss. The .vs candidate likewise expects solutionFileExtension
            // without a leading dot.
            return Path.ChangeExtension(dte.Solution.FullName, solutionFileExtension);
        }

        string GetCommonSolutionSettingsFile()
        {
            string settingsDir = GetCommonSolutionSettingsDir();
            if (settingsDir != null)
            {
                // The path is upper-cased before hashing, so solution paths that differ only in
                // letter case map to the same file. commonFileExtension is appended as given, so
                // it must carry its own dot.
                return Path.Combine(settingsDir, GetStringHash(dte.Solution.FullName.ToUpperInvariant()) + commonFileExtension);
            }
            return null;
        }

        string GetCommonSolutionSettingsDir()
        {
            try
            {
                // If the key does not exist, key is null and the call below throws. The catch
                // turns that, or a missing value, into null.
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Example Vendor\Tabs Studio"))
                {
                    return key.GetValue("SolutionSettingsDir") as string;
                }
            }
            catch (System.Exception)
            {
            }
            return null;
        }

        string GetVSSubdirFile()
        {
            string dir = GetVSSubdir();
            if (dir != null)
                return Path.Combine(dir, "TabsStudio." + solutionFileExtension);
            return null;
        }

        string GetVSSubdir()
        {
            // Only the VS14 group keeps solution user options in a .vs subdirectory.
            if (!version.IsSUOSubdir())
                return null;

            string filenameWithoutExtension = Path.GetFileNameWithoutExtension(dte.Solution.FullName);
            string vsVersion = dte.Version.Substring(0, 2);
            // The first two characters of the host version form the folder suffix. For example,
            // version "14.0" and C:\src\Foo.sln give C:\src\.vs\Foo\v14.
            string subdir = @".vs\" + filenameWithoutExtension + @"\v" + vsVersion;

            string fullPath = Path.Combine(Path.GetDirectoryName(dte.Solution.FullName), subdir);
            // The folder is not created here. If the IDE has not made it, this candidate is
            // skipped.
            if (!Directory.Exists(fullPath))
                return null;

            return fullPath;
        }

        static string GetStringHash(string s)
        {
            var sha1 = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            // Returns the SHA-1 of the string's UTF-16 bytes as 40 uppercase hex digits, with
            // BitConverter's dashes removed.
            return System.BitConverter.ToString(sha1.ComputeHash(Encoding.Unicode.GetBytes(s))).Replace("-", "");
        }

        static void CreateDirectoryForFile(string file)
        {
            string dir = Path.GetDirectoryName(file);
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
        }
    }
}
